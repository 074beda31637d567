using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("EvteTo PXE Manager")]
[assembly: AssemblyDescription("EvteTo PXE Manager web service")]
[assembly: AssemblyProduct("EvteTo PXE")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
