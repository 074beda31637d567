/*
 * Runs a one-page wizard that edits the two MAC addresses of an existing host. The two-argument
 * constructor stores the host and the parent view, then Init builds the page in MAC-only mode and
 * sets the caption from the host's name and installation type. AddPages registers that page, and
 * DoFinish writes the page's MAC values back onto the same host object.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using vimPXE;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.HostWizard
{
	/// <summary>
	/// Wizard that changes the MAC addresses of a host.
	/// </summary>
	public class FormChangeMACWizard : TocWizard
	{
		#region Private Members

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public vpxeclient.View.pvMainPXE mainParent;

		private TocMACIPPage myTocMACIPPage;
		private ESXHost _Host ;
		#endregion

		#region Construction & Destruction
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHostWizard));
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
			// pnlHeading
			// 
			this.pnlHeading.Size = new System.Drawing.Size(796, 72);
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(596, 16);
			// 
			// lblSubtitle
			// 
			this.lblSubtitle.Size = new System.Drawing.Size(716, 27);
			// 
			// mGrayText
			// 
			this.mGrayText.Location = new System.Drawing.Point(638, 8);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Size = new System.Drawing.Size(796, 48);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(540, 8);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(621, 8);
			// 
			// BtnCancel
			// 
			this.BtnCancel.Location = new System.Drawing.Point(707, 8);
			// 
			// pnlPage
			// 
			this.pnlPage.Size = new System.Drawing.Size(572, 352);
			// 
			// mPnlWait
			// 
			this.mPnlWait.Location = new System.Drawing.Point(517, 15);
			// 
			// FormHostWizard
			// 
			this.ClientSize = new System.Drawing.Size(796, 491);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormHostWizard";
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
			this.pnlHeading.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.mPnlWait.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		public FormChangeMACWizard(ESXHost lHost, vpxeclient.View.pvMainPXE myParent)
			: this()
		{
			_Host = lHost;
            mainParent = myParent;
			// Init reads Host, so it must run after _Host is assigned, and a null host fails here.
			Init();
			
		}
		#endregion

		#region Constructors
		public FormChangeMACWizard()
		{
			InitializeComponent();
		}
		#endregion

		#region Exposed properties
		/// <summary>
		/// These read-only properties pass the page's current network values straight through, and
		/// nothing is cached in the form.
		/// </summary>
		public bool DHCP
		{
			get { return myTocMACIPPage.DHCP; }
		}
		public string DNS
		{
			get { return myTocMACIPPage.DNS1; }
		}
		public string GW 
		{
			get { return myTocMACIPPage.defaultGateway; }
		}
		public ESXHost Host
		{
			get { return _Host; }
			set { _Host = value; }
		}
		public string IP
		{
			get { return myTocMACIPPage.ipAddress; }
		}
		public string MASK
		{
			get { return myTocMACIPPage.subnetMask; }
		}
		#endregion

		#region Public Methods
		public override void AddPages()
		{

			mPages.AddPage(myTocMACIPPage);
			mPages.Initialize();
		}

		public override void DoFinish()
		{
			// Any exception from updateHost is logged and swallowed, and DialogResult then stays
			// unset, so the wizard does not report OK. If the second assignment throws, MAC0 has
			// already been changed on the host.
			try
			{
                updateHost();
				DialogResult = DialogResult.OK;
			}
			catch (Exception Ex)
			{
				Globals.LogException(Ex);
			}
		}
		#endregion
		#region Private Methods
		private void Init()
		{
			myTocMACIPPage = new TocMACIPPage(this, Host, TocMACIPPage.TocMACIPPageMode.MacOnly);
            this.Text = String.Format("Edit Host {0} - ({1}) MAC", Host.fullyQualifiedDomainName, Host.installationType);
		}

		private void updateHost()
		{
            // The host object is changed in place, and nothing here saves or sends it anywhere.
            Host.MACvmnic0 = myTocMACIPPage.MAC0;
			Host.MACvmnic1 = myTocMACIPPage.MAC1;
			
		}
		#endregion
	}
}
