using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("PXE Manager")]
[assembly: AssemblyDescription("PXE Manager client plug-in")]
[assembly: AssemblyProduct("vpxeclient")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: PluginPath("vpxeclient")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("tests")]
