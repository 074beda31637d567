/*
 * Two-page wizard for restoring a saved host state: a restore-point page built for one ESXHost,
 * then a password page. Their selections are exposed as read-only properties after the dialog
 * closes. Only the ESXHost constructor creates the pages, so AddPages and those properties depend
 * on that constructor having been used. Finishing sets DialogResult to OK, which callers can test
 * before they read ConnectSpec, Force or hostState.
 */
using System ;
using System.Drawing ;
using System.ComponentModel ;
using System.Windows.Forms ;
using vimPXE;


namespace vpxeclient.Wizard.RestoreHostWizard
{
	public class FormRestoreHostWizzard : VpxClientCommon.WizardFramework.TocWizard
	{
	    public ESXHost Host;
	    private TocRestoreHostPage myTocRestorePage;
        private TocRestorePasswordPage myTocRestorePasswordPage;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormRestoreHostWizzard()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

		}
        public FormRestoreHostWizzard(ESXHost lHost) : this()
        {
            myTocRestorePage = new TocRestoreHostPage(this, lHost);
            myTocRestorePasswordPage = new TocRestorePasswordPage(this);
            Host = lHost;
            // This runs after this() has called InitializeComponent, so this title replaces the
            // Text the designer set.
            this.Text = "Restore Host State wizard";
        }

        public pxeHostConnectSpec ConnectSpec
        {
            get { return myTocRestorePasswordPage.ConnectSpec; }
        }
        public bool Force
        {
            get { return myTocRestorePasswordPage.Force; }
        }
        public pxeBackupFile hostState
        {
            // Looks up the backup file in the host's BckFileList, using the GUID selected on the
            // restore page.
            get { return Host.BckFileList[this.myTocRestorePage.hostStateGuid]; }
        }
        public Guid hostStateGuid
        {
            get { return this.myTocRestorePage.hostStateGuid; }
        }
        

		 /// <summary>
		/// Add our pages to the list of pages.
		/// </summary>
		public override void AddPages()
		{
            // Pages are added in display order, restore point before password, and Initialize runs
            // only after both are in.
            mPages.AddPage(myTocRestorePage);
            mPages.AddPage(myTocRestorePasswordPage);
			mPages.Initialize();
		}

        public override void DoFinish()
        {
            DialogResult = DialogResult.OK;
        }

		/// <summary>
		/// Do the clean up and dispose of stuff.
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

		#region Designer generated code
		///<summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRestoreHostWizzard));
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
			this.pnlHeading.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// tocTOC
			// 
			this.tocTOC.LineColor = System.Drawing.Color.Black;
			// 
			// FormRestoreHostWizzard
			// 
			this.ClientSize = new System.Drawing.Size(632, 491);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormResetHostWizzard";
			this.Text = "Set Host Password";
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
			this.pnlHeading.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
