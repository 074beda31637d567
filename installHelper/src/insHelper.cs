/*
 * An installer that setup tooling discovers through RunInstaller(true); almost every override just
 * defers to the base Installer. The real work happens before uninstall: it stops two Windows
 * services by name, then runs vpxecmd.exe with "-d" from this assembly's own folder and waits for
 * it to exit. Errors in that step are shown in a message box and swallowed, so they do not stop
 * the uninstall. Two static helpers install or uninstall a separate executable through
 * AssemblyInstaller.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.ServiceProcess;
using System.Reflection;
using System.Security.Permissions;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;


namespace installHelper
{
    /// <summary>
    /// Summary description for insHelper.
    /// </summary>
    [RunInstaller(true)]
    public class insHelper : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Service names handed to ServiceController; stopServices stops the services named by
        /// EvteToPXE and EvteToWeb_Service_Host.
        /// </summary>
        private const string Server_for_NFS = "NfsService";
        private const string EvteToPXE = "pelrera";
        private const string EvteToPXE_Http_Server = "vpxehttp";
        private const string EvteToPXE_tftp_Server = "vmtftpd";
        private const string EvteToWeb_Service_Host = "vgpxews";
                
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public insHelper()
        {
            // This call is required by the Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Defers to the base Installer, which runs the installers in its Installers collection
        /// with the given state dictionary.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand)]
        public override void Install(IDictionary stateSaver)
        {
            base.Install (stateSaver);
           
        }

        [SecurityPermission(SecurityAction.Demand)]
        public override void Commit(IDictionary savedState)
        {
            base.Commit (savedState);
        }

        [SecurityPermission(SecurityAction.Demand)]
        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall (savedState);
            
        }

        [SecurityPermission(SecurityAction.Demand)]
        public override void Rollback(IDictionary savedState)
        {
            base.Rollback (savedState);
        }

        [SecurityPermission(SecurityAction.Demand)]
        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall (savedState);
        }

        [SecurityPermission(SecurityAction.Demand)]
        protected override void OnAfterRollback(IDictionary savedState)
        {
            base.OnAfterRollback (savedState);
        }

        [SecurityPermission(SecurityAction.Demand)]
        protected override void OnAfterUninstall(IDictionary savedState)
        {
            base.OnAfterUninstall (savedState);
        }

        [SecurityPermission(SecurityAction.Demand)]
        protected override void OnBeforeRollback(IDictionary savedState)
        {
            base.OnBeforeRollback (savedState);
        }

        [SecurityPermission(SecurityAction.Demand)]
        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            // The base handler is called before the cleanup, so its BeforeUninstall event is
            // raised first.
            base.OnBeforeUninstall (savedState);
            // Any exception from stopping services, finding the tool or starting it is caught
            // below, so it cannot abort the uninstall.
            try
            {
                stopServices();
                Assembly assembly = Assembly.GetExecutingAssembly();
                // The tool's path is built from the executing assembly's location, so it is found
                // beside this DLL whatever the current directory is.
                string path = Path.Combine(Path.GetDirectoryName(assembly.Location), "vpxecmd.exe");

                ProcessStartInfo startInfo = new ProcessStartInfo(path);
                startInfo.WindowStyle = ProcessWindowStyle.Minimized;
                startInfo.Arguments = "-d";
                Trace.WriteLine("run the program " + path + startInfo.Arguments);

                // Start the cleanup tool.
                Process p = Process.Start(startInfo);

                // Wait for the tool to terminate.
                p.WaitForExit();
            }
            catch (Exception e)
            {
                // The failure is only reported to the user; the uninstall then goes on.
                MessageBox.Show(e.Message);
            }
        }

        [SecurityPermission(SecurityAction.Demand)]
        protected override void OnCommitted(IDictionary savedState)
        {
            base.OnCommitted (savedState);
        }

        [SecurityPermission(SecurityAction.Demand)]
        protected override void OnCommitting(IDictionary savedState)
        {
            base.OnCommitting (savedState);
        }

        [SecurityPermission(SecurityAction.Demand)]
        protected override void OnBeforeInstall(IDictionary savedState)
        {
            base.OnBeforeInstall (savedState);
        }
        
        /// <summary>
        /// Installs the assembly at ExeFilename, passing myString as its command-line options.
        /// UseNewContext makes the AssemblyInstaller build its own install context. Commit is
        /// called only after Install returns.
        /// </summary>
        public static void InstallService(string ExeFilename, string[] myString)
        {
            AssemblyInstaller AsmInstaller = new AssemblyInstaller(ExeFilename, myString);   
            AsmInstaller.UseNewContext = true;
            AsmInstaller.Install(null);
            AsmInstaller.Commit(null);            
        }

        /// <summary>
        /// Uninstalls the assembly at ExeFilename with its own new context; no commit step follows.
        /// </summary>
        public static void UninstallService(string ExeFilename, string[] myString)
        {
            AssemblyInstaller AsmInstaller = new AssemblyInstaller(ExeFilename, myString);   
            AsmInstaller.UseNewContext = true;
            AsmInstaller.Uninstall(null);
        }        

        private static void stopServices()
        {
            // Returns before any ServiceController is created when IsRunningOnMono reports true.
            if (pxeutil.enviroment.IsRunningOnMono())
                return;
            // Each service gets its own controller, which stopService closes. Services are stopped
            // one after the other, so the second waits for the first.
            stopService(new ServiceController(EvteToPXE));
            stopService(new ServiceController(EvteToWeb_Service_Host));
        }

        private static void stopService(ServiceController svc)
        {
            try
            {
                // Refresh makes Status show the service's current state and not a cached one.
                svc.Refresh();
                int timeout = 0;
                // Only a Paused or Running service is asked to stop. Any other state, such as
                // already stopped, is left alone.
                if (svc.Status == ServiceControllerStatus.Paused ||
                    svc.Status == ServiceControllerStatus.Running)
                {
                    // While stopping task, we need to wait it for a while.
                    svc.Stop();
                    timeout = 0;
                    while (svc.Status != ServiceControllerStatus.Stopped)
                    {
                        // timeout is raised before the check, so the loop sleeps at most 30 times,
                        // one second each, about 30 seconds. On the 31st pass it returns quietly
                        // without the "Stopped" message, and finally still closes the controller.
                        if ((++timeout) > 30) return;
                        System.Threading.Thread.Sleep(1000);
                        svc.Refresh();
                    }

                    Console.WriteLine("{0} Stopped", svc.DisplayName);
                }
            }
            catch
            {
            }
            finally
            {
                // Releases the controller on every path, including the early return and a
                // swallowed exception.
                svc.Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are disposed only on an explicit Dispose, not from a finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
