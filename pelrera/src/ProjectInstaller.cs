/*
 * Registers the pelrera Windows service for installation: a process installer runs it under the
 * LocalSystem account, and a ServiceInstallerEx sets its name, description, automatic start type
 * and recovery behaviour. The constructor builds both objects through InitializeComponent and only
 * then sets the recovery options, because the installer objects must exist first. Both are added
 * to Installers, so install and uninstall handle the pair together.
 */
using System.Configuration.Install;
using pxeutil;
using System.ServiceProcess;
using System.ComponentModel;

namespace pelrera
{
	[RunInstaller(true)]
	public class ProjectInstaller : System.Configuration.Install.Installer
	{
		private System.ComponentModel.IContainer components;
        private ServiceProcessInstaller serviceProcessInstaller1;
        private pxeutil.ServiceInstallerEx serviceInstaller1;

		public ProjectInstaller()
		{
			// This call is required by the Designer.
            InitializeComponent();
            // 86400 * 4 = 345,600, the number of seconds in four days.
            serviceInstaller1.FailCountResetTime = 86400 * 4;       // 4 day
            serviceInstaller1.FailRebootMsg = "pelrera service isn't able to continue";
            serviceInstaller1.FailRunCommand = "pelrera-cmd.exe";
            // The list holds three actions in order: a restart after 1 * 60 * 1000 = 60,000 ms,
            // the same restart again, then a reboot after 3,000 ms.
            serviceInstaller1.FailureActions.Add(new FailureAction(RecoverAction.Restart, 1 * 60 * 1000));
            serviceInstaller1.FailureActions.Add(new FailureAction(RecoverAction.Restart, 1 * 60 * 1000));
            serviceInstaller1.FailureActions.Add(new FailureAction(RecoverAction.Reboot, 3 * 1000));
            serviceInstaller1.StartOnInstall = false;
		}
		private void ProjectInstaller_AfterInstall(object sender,  
                                                   System.Configuration.Install.InstallEventArgs e)
        {
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller1 = new pxeutil.ServiceInstallerEx();
            // 
            // serviceProcessInstaller1
            // 
            this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            // 
            // serviceInstaller1
            // 
            this.serviceInstaller1.Description = "EvteTo component for PXE enviroment";
            ((System.ServiceProcess.ServiceInstaller)(this.serviceInstaller1)).DisplayName = "EvteTo PXE";
            ((System.ServiceProcess.ServiceInstaller)(this.serviceInstaller1)).ServiceName = "pelrera";
            ((System.ServiceProcess.ServiceInstaller)(this.serviceInstaller1)).StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstaller1});
            this.AfterInstall += new System.Configuration.Install.InstallEventHandler(this.ProjectInstaller_AfterInstall);

		}

		#endregion
	}
}
