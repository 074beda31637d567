/*
 * Shows a one-page wizard that collects a new password for a host, plus a RemoveAllState flag. The
 * constructor that takes a host builds the page and puts the host name in the title. AddPages
 * registers the page, and DoFinish only closes with OK, so the entered values are available only
 * through Password and RemoveAllState, which read straight from the page.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.HostWizard
{
	/// <summary>
	/// Wizard that sets the password of a host.
	/// </summary>
	public class FormResetHostWizzard : TocWizard
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private TocResetPasswdPage myTocResetPasswdPage;

        private string _Hostname;

		#region Construction & Destruction
		public FormResetHostWizzard()
		{
			InitializeComponent();
		}

		public FormResetHostWizzard(ESXHost lHost)
			: this()
		{
            // The page needs the host, so a form built with the parameterless constructor has a
            // null page and AddPages would fail.
            myTocResetPasswdPage = new TocResetPasswdPage(this, lHost);
			Hostname = lHost.hostName ;
			this.Text = String.Format("Set Host {0} Password",Hostname);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormResetHostWizzard));
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
			this.pnlHeading.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// tocTOC
			// 
			this.tocTOC.LineColor = System.Drawing.Color.Black;
			// 
			// FormResetHostWizzard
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
		#endregion

		#region Exposed properties
		public string Hostname
		{
			get { return _Hostname; }
			set { _Hostname = value; }
		}
		/// <summary>
		/// The getter reads the page on every call, so it returns whatever the page holds when the
		/// form closes.
		/// </summary>
		public string Password
		{
			get { return myTocResetPasswdPage.Password ; }
			set {  }
		}
		public bool RemoveAllState
		{
			get { return myTocResetPasswdPage.RemoveAllState ; }
		}
		#endregion

		#region Public Methods
		public override void AddPages()
		{
			mPages.AddPage(myTocResetPasswdPage);
			mPages.Initialize();
		}

		public override void DoFinish()
		{
			// Nothing is applied to the host here, and the entered values stay on the page.
			DialogResult = DialogResult.OK;
		}
		#endregion
		
	}
}
