/*
 * Runs a host update wizard for one ESXHost: the constructor builds five TocUpdateHostPage
 * instances, one per update type, plus maintenance-mode, update-agents and bulletin pages.
 * AddPages then adds the update pages for which Globals.updatesESXi reports available updates,
 * with the upgrade flag deciding how the VMware and VMTools pages are chosen, then the
 * maintenance-mode page and, outside upgrade mode, the bulletin page. DoFinish closes with OK,
 * after which callers read the selected update GUIDs, the maintenance-mode and reboot choices and
 * the host's PXE GUID through the public properties.
 */
using System;
using System.Collections.Generic;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.UpdateHostWizard
{
	public class FormUpdateHostWizard: TocWizard
	{
		public ESXHost Host;
		private TocUpdateHostPage myTocAvocentUpdateHostPage;
		private TocBulletin myTocBulletin;
		private TocUpdateHostPage myTocCiscoUpdateHostPage;
		private TocUpdateHostPage myTocEMCUpdateHostPage;
		private TocMaintenanceModePage myTocMaintenanceModePage;
		private TocUpdateAgentsPage myTocUpdateAgentsPage;
		private TocUpdateHostPage myTocVMToolsUpdateHostPage;
		private TocUpdateHostPage myTocVMwareUpdateHostPage;
		private bool upgrade;
		private System.ComponentModel.IContainer components = null;

		public FormUpdateHostWizard()
		{
			InitializeComponent();
		}

		public FormUpdateHostWizard(ESXHost lHost, bool lupgrade) : this()
		{
			// Only the VMware page receives lupgrade; the other four update pages are always built
			// with false.
			myTocVMwareUpdateHostPage = new TocUpdateHostPage(this, lHost, vimPXE.pxeUpdateESXiType.VMware, lupgrade);
			myTocVMToolsUpdateHostPage = new TocUpdateHostPage(this, lHost, vimPXE.pxeUpdateESXiType.VMTools, false);
			myTocCiscoUpdateHostPage = new TocUpdateHostPage(this, lHost, vimPXE.pxeUpdateESXiType.Cisco, false);
			myTocEMCUpdateHostPage = new TocUpdateHostPage(this, lHost, vimPXE.pxeUpdateESXiType.EMC, false);
			myTocAvocentUpdateHostPage = new TocUpdateHostPage(this, lHost, vimPXE.pxeUpdateESXiType.Avocent, false);
			myTocMaintenanceModePage = new TocMaintenanceModePage(this);
			myTocUpdateAgentsPage = new TocUpdateAgentsPage(this);
			myTocBulletin = new TocBulletin(this);
			upgrade = lupgrade;
			Host = lHost;
			// Runs after InitializeComponent, so this caption replaces the one set there.
			this.Text = "Update Host wizard";
		}

		public bool maintenanceMode
		{
			get { return myTocMaintenanceModePage.maintenanceMode; }
		}

		public Guid pxeAgent
		{
			get { return Host.pxeGUID; }
		}

		public bool reboot
		{
			get { return myTocMaintenanceModePage.reboot; }
		}

		/// <summary>
		/// Concatenates in the order VMware, VMTools, EMC, Cisco, Avocent, reading every page
		/// whether or not AddPages added it. For example, two VMware GUIDs and one Cisco GUID give
		/// a three-item list with the VMware ones first.
		/// </summary>
		public List<Guid> updateESXiGuid
		{
			get
			{
				List<Guid> guids = new List<Guid>();
				guids.AddRange(myTocVMwareUpdateHostPage.updateESXiGuid);
				guids.AddRange(myTocVMToolsUpdateHostPage.updateESXiGuid);
				guids.AddRange(myTocEMCUpdateHostPage.updateESXiGuid);
				guids.AddRange(myTocCiscoUpdateHostPage.updateESXiGuid);
				guids.AddRange(myTocAvocentUpdateHostPage.updateESXiGuid);
				return guids;
			}
		}

		public List<Guid> updateESXiGuidAvocent
		{
			get { return myTocAvocentUpdateHostPage.updateESXiGuid; }
		}

		public List<Guid> updateESXiGuidCisco
		{
			get { return myTocCiscoUpdateHostPage.updateESXiGuid; }
		}

		public List<Guid> updateESXiGuidEMC
		{
			get { return myTocEMCUpdateHostPage.updateESXiGuid; }
		}

		public List<Guid> updateESXiGuidVMtools
		{
			get { return myTocVMToolsUpdateHostPage.updateESXiGuid; }
		}

		public List<Guid> updateESXiGuidVMware
		{
			get { return myTocVMwareUpdateHostPage.updateESXiGuid; }
		}

		public override void AddPages()
		{
			// In upgrade mode the VMware page depends on existVMwareUpgrades and the VMTools page
			// is not added; otherwise existVMwareUpdates and existVMToolsUpdates decide each page.
			if (upgrade)
			{
				if (Globals.updatesESXi.existVMwareUpgrades())
					mPages.AddPage(myTocVMwareUpdateHostPage);
			}
			else
			{
				if (Globals.updatesESXi.existVMwareUpdates())
					mPages.AddPage(myTocVMwareUpdateHostPage);
				if (Globals.updatesESXi.existVMToolsUpdates())
					mPages.AddPage(myTocVMToolsUpdateHostPage);
			}
			if (Globals.updatesESXi.existCiscoUpdates())
				mPages.AddPage(myTocCiscoUpdateHostPage);
			if (Globals.updatesESXi.existEMCUpdates())
				mPages.AddPage(myTocEMCUpdateHostPage);
			if (Globals.updatesESXi.existAvocentUpdates())
				mPages.AddPage(myTocAvocentUpdateHostPage);
			// The maintenance-mode page is added unconditionally, so in upgrade mode with no
			// upgrades or vendor updates available it is the only page.
			mPages.AddPage(myTocMaintenanceModePage);
			if (!upgrade)
				mPages.AddPage(myTocBulletin);
			// Called once every page has been added.
			mPages.Initialize();
		}

		public override void DoFinish()
		{
			// Only sets the dialog result; the caller collects the choices through the properties
			// afterwards.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms

		

		/// <summary>
		/// Adjusts sizes and positions of controls inherited from TocWizard to fit the larger form.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpdateHostWizard));
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
			this.pnlHeading.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.mPnlWait.SuspendLayout();
			this.SuspendLayout();
			// 
			// picWatermark
			// 
			this.picWatermark.Location = new System.Drawing.Point(64, 148);
			// 
			// tocTOC
			// 
			this.tocTOC.LineColor = System.Drawing.Color.Black;
			this.tocTOC.Size = new System.Drawing.Size(168, 374);
			// 
			// pnlHeading
			// 
			this.pnlHeading.Size = new System.Drawing.Size(805, 72);
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(605, 16);
			// 
			// lblSubtitle
			// 
			this.lblSubtitle.Size = new System.Drawing.Size(725, 27);
			// 
			// mGrayText
			// 
			this.mGrayText.Location = new System.Drawing.Point(647, 8);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 465);
			this.pnlButtons.Size = new System.Drawing.Size(805, 48);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(549, 8);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(630, 8);
			// 
			// BtnCancel
			// 
			this.BtnCancel.Location = new System.Drawing.Point(716, 8);
			// 
			// pnlPage
			// 
			this.pnlPage.Location = new System.Drawing.Point(174, 80);
			this.pnlPage.Size = new System.Drawing.Size(631, 374);
			// 
			// mPnlWait
			// 
			this.mPnlWait.Location = new System.Drawing.Point(526, 15);
			// 
			// FormUpdateHostWizard
			// 
			this.ClientSize = new System.Drawing.Size(805, 513);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormUpdateHostWizard";
			this.Text = "Update Host Wizard";
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
			this.pnlHeading.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.mPnlWait.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
