/*
 * Hosts a one-page wizard that creates or edits a cloud director connection record. The
 * constructor that takes a pxeVCD builds the page and either wraps the given record or makes a
 * fresh disconnected one with a new GUID. AddPages then registers that page. DoFinish copies the
 * page's user, host, enabled flag, SSL flag and port into the record and closes with OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using vimPXE;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.AddVCD
{
	/// <summary>
	/// Wizard that adds or edits a cloud director connection.
	/// </summary>
	public class FormAddVCD : TocWizard
	{

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Only the constructor that takes a pxeVCD creates this page, and AddPages, Password and
        /// username all dereference it, so that constructor must be the one used.
        /// </summary>
        private TocVCDPage myTocVCDPage;
        private string _Hostname;
        public pxeVCD VMCloudDirector;

		#region Construction & Destruction
		public FormAddVCD() {
			InitializeComponent();
		}

		public FormAddVCD(pxeVCD lVMCloudDirector)
			: this()
		{
            myTocVCDPage = new TocVCDPage(this);
            // A null argument means add mode: the new record gets an empty connect spec so
            // DoFinish has somewhere to write, a fresh GUID as its identity, and a disconnected
            // state.
            if (lVMCloudDirector == null)
            {
                VMCloudDirector = new pxeVCD();
                VMCloudDirector.connectSpec = new pxeVCDConnectSpec();
                VMCloudDirector.GUID = Guid.NewGuid();
                VMCloudDirector.ConnectionState = HostSystemConnectionState.disconnected;
            }
            else
            {
                // In edit mode the caller's object is kept, so DoFinish changes it in place.
                VMCloudDirector = lVMCloudDirector;
            }
			this.Text = String.Format("Add new VCD", Hostname);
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
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddVCD));
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
			this.pnlHeading.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.mPnlWait.SuspendLayout();
			this.SuspendLayout();
			// 
			// tocTOC
			// 
			this.tocTOC.LineColor = System.Drawing.Color.Black;
			// 
			// FormAddVCD
			// 
			this.ClientSize = new System.Drawing.Size(632, 491);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormAddVCD";
			this.Text = "Add VMware Cloud Directory ";
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
			this.pnlHeading.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.mPnlWait.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion

		#region Exposed properties
        public string Hostname
        {
            get { return _Hostname; }
            set { _Hostname = value; }
        }
        /// <summary>
        /// This forwards to the page. DoFinish does not copy the password into the connect spec, so
        /// this property is the only way to read it.
        /// </summary>
        public string Password
        {
            get
            {
                return myTocVCDPage.Password;
            }
            set { myTocVCDPage.Password = value; }
        }
        public string username
        {
            get
            {
                return myTocVCDPage.User;
            }
            set { myTocVCDPage.User = value; }
        }
		#endregion

		#region Public Methods
		public override void AddPages()
		{
			mPages.AddPage(myTocVCDPage);

			mPages.Initialize();
		}

		public override void DoFinish()
		{
            VMCloudDirector.connectSpec.userName = myTocVCDPage.User;
            VMCloudDirector.connectSpec.hostName = myTocVCDPage.Hostname;
            VMCloudDirector.Enabled = myTocVCDPage.bladeEnabled;
            VMCloudDirector.connectSpec.SSL = myTocVCDPage.SSL;
            // Convert.ToUInt32 throws for a value that is not a whole number from 0 to 4294967295,
            // and then DialogResult is never set.
            VMCloudDirector.connectSpec.port = Convert.ToUInt32(myTocVCDPage.Port);
			DialogResult = DialogResult.OK;
		}
		#endregion
	}
}
