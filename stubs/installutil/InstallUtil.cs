// Stands in for the installer tool (installutil) that loads installHelper: "/u ASSEMBLY" runs the uninstall steps of its [RunInstaller(true)] installers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

static class InstallUtil
{
    // usage: installutil /u ASSEMBLY
    static int Main(string[] args)
    {
        if (args.Length != 2 || (args[0] != "/u" && args[0] != "-u"))
        {
            Console.WriteLine("Usage: installutil /u ASSEMBLY");
            return 1;
        }
        Assembly asm = Assembly.LoadFrom(args[1]);
        foreach (Type t in asm.GetTypes())
        {
            RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(t, typeof(RunInstallerAttribute));
            if (run == null || !run.RunInstaller || !typeof(Installer).IsAssignableFrom(t)) continue;
            Installer installer = (Installer)Activator.CreateInstance(t);
            installer.Context = new InstallContext(null, new string[0]);
            // Saved state starts as an empty table here, while the real installutil reads the
            // state that the install saved in the assembly's .InstallState file.
            IDictionary savedState = new Hashtable();
            Console.WriteLine("Uninstalling {0}", t.FullName);
            Call(installer, "OnBeforeUninstall", savedState);
            installer.Uninstall(savedState);
            Call(installer, "OnAfterUninstall", savedState);
        }
        Console.WriteLine("The uninstall has completed.");
        return 0;
    }

    static void Call(Installer installer, string method, IDictionary savedState)
    {
        installer.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(installer, new object[] { savedState });
    }
}
