using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("vpxecmd")]
[assembly: AssemblyDescription("EvteTo component for PXE enviroment")]
[assembly: AssemblyProduct("EvteTo PXE")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
