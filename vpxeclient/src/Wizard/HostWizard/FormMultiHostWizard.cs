/*
 * A wizard for adding several ESX hosts at once. The constructor builds a template ESXHost with a
 * fresh GUID and a "new, state unknown" status, then Init creates the page objects, choosing NFS
 * and VM tools pages for stateless installs and boot and Anaconda pages otherwise. AddPages sets
 * the page order, and BeforeActivate copies values from earlier pages into a page as it is
 * entered. On finish, CreateHost builds one pxeHostFields in Hosts for each row on the multi-hosts
 * page. Each row supplies its own name, MACs, address, mask and blade, and all rows share the
 * network, vCenter, time, lockdown and agent settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using vimPXE;
using vpxeclient.View;
namespace vpxeclient.Wizard.HostWizard
{
	public class FormMultiHostWizard : TocWizard
	{
		public List<pxeHostFields> Hosts;
		public pvMainPXE mainParent;
		public List<ESXHost> retHosts;
		private TocAddBlade myTocAddBlade;
		private TocAddVC myTocAddVC;
		private TocAgentsPage myTocAgentsPage;
		private TocAnacondaPage myTocAnacondaPage;
		private TocBoot myTocBoot;
		private TocHostNameRex myTocHostNameRex;
		private TocHostProfilesPage myTocHostProfilesPage;
		private TocLockDown myTocLockDown;
		private TocMultiHosts myTocMultiHosts;
		private TocNetworkSettingsPage myTocNetworkSettingsPage;
		private TocNFS myTocNFS;
		private TocTimePage myTocTimePage;
		private TocVersionPage myTocVersionPage;
		private TocVMToolsVersionPage myTocVMToolsVersionPage;
		/// <summary>
		/// Template host that every page is constructed with; its installationType decides which
		/// pages Init creates and AddPages shows.
		/// </summary>
		private ESXHost _Host;
		private IContainer components;
		public FormMultiHostWizard(pvMainPXE myParent, pxeInstallationType installationType)
		{
			InitializeComponent();
			retHosts = new List<ESXHost>();
			_Host = new ESXHost(Guid.NewGuid());
			_Host.installationType = installationType;
			_Host.hostStatus.connectionState = HostSystemConnectionState.notResponding;
			_Host.hostStatus.inMaintenanceMode = false;
			_Host.hostStatus.networkState = pxeHostNetworkState.unknown;
			_Host.hostStatus.powerState = HostSystemPowerState.unknown;
			_Host.hostStatus.Status = pxeHostStatus.NewOne;
			mainParent = myParent;
			Init();
		}
		/// <summary>
		/// Sets nothing, including the page fields, so only the public constructor yields a wizard
		/// whose properties and pages can be used.
		/// </summary>
		private FormMultiHostWizard()
		{
		}
		public Agents.Agent Agent
		{
			get
			{
				// Returns the global agent entry keyed by the GUID chosen on the agents page, not
				// the page's own agent object.
				return Globals.pxeAgents[myTocAgentsPage.pxeAgent.GUID];
			}
		}
		public Builds.clBuild Build
		{
			get
			{
				return Globals.Build[myTocVersionPage.hostBuild.GUID];
			}
		}
		public bool DHCP
		{
			get
			{
				return myTocNetworkSettingsPage.DHCP;
			}
		}
		public string DNS
		{
			get
			{
				return myTocNetworkSettingsPage.DNS1;
			}
		}
		public string GW
		{
			get
			{
				return myTocNetworkSettingsPage.GW;
			}
		}
		public ESXHost Host
		{
			get
			{
				return _Host;
			}
			set
			{
				_Host = value;
			}
		}
		public string Password
		{
			get
			{
				return myTocNetworkSettingsPage.Password;
			}
		}
		public pxevCenterFolder vCenterFolder
		{
			get
			{
				// Any exception while reading the chosen folder, such as when wizardFolder is
				// null, is swallowed and reported as null.
				try {
					return myTocAddVC.wizardFolder.folder;
				} catch {
					return null;
				}
			}
		}
		public Vmomi.ManagedEntity vCenterFolderManagedEntity
		{
			get
			{
				try {
					return myTocAddVC.wizardFolder.me;
				} catch {
					return null;
				}
			}
		}
		public Guid VCHost
		{
			get
			{
				return myTocAddVC.VCenterGuid;
			}
		}
		public override void AddPages()
		{
			// Relies on the page fields set by Init; a page that Init did not create must not be
			// added here.
			mPages.AddPage(myTocVersionPage);
			if (_Host.installationType == pxeInstallationType.stateless)
			    mPages.AddPage(myTocVMToolsVersionPage);
			mPages.AddPage(myTocAgentsPage);
			mPages.AddPage(myTocHostNameRex);
			mPages.AddPage(myTocAddBlade);
			mPages.AddPage(myTocMultiHosts);
			mPages.AddPage(myTocNetworkSettingsPage);
			mPages.AddPage(myTocAddVC);
			mPages.AddPage(myTocHostProfilesPage);
			mPages.AddPage(myTocLockDown);
			if (_Host.installationType == pxeInstallationType.stateless)
			    mPages.AddPage(myTocNFS);
			mPages.AddPage(myTocTimePage);
			// Boot and Anaconda pages are added only for stateful installs, after the time page,
			// so they are the last steps.
			if (_Host.installationType == pxeInstallationType.stateful)
			{
				mPages.AddPage(myTocBoot);
				mPages.AddPage(myTocAnacondaPage);
			}
			mPages.Initialize();
		}
		/// <summary>
		/// CreateHost logs and rethrows its errors, so DialogResult is cleared if building the
		/// hosts failed.
		/// </summary>
		public override void DoFinish()
		{
			try {
				CreateHost();
				DialogResult = DialogResult.OK;
			} catch (Exception ex) {
				Globals.LogException(ex);
				DialogResult = DialogResult.None;
			}
		}
		protected override void BeforeActivate()
		{
			// With no page being left there is nothing to copy forward, so the entering page is
			// left untouched.
			if (mPageLeaving == null) {
				return;
			}
			switch (mPageEntering.Name) {
				case "TocAnacondaPage":
					myTocAnacondaPage.Build = Build;
					break;
				case "TocBoot":
					myTocBoot.Build = Build;
					break;
				case "TocHostProfilesPage":
					// Host profiles are disabled for builds with major version 3, and the page
					// reuses the folder chosen on the vCenter page.
					myTocHostProfilesPage.Enabled = (myTocVersionPage.hostBuild.MajorVersion != 3);
					myTocHostProfilesPage.wizardFolder = myTocAddVC.wizardFolder;
					break;
				case "TocMultiHosts":
					// The row list is generated here from the naming rule, start number, IP and
					// mask on the host name page plus the blades picked on the blade page. Going
					// back and changing those pages redraws the rows on the next entry.
					myTocMultiHosts.HostNameGenerator = myTocHostNameRex.HostNameGenerator;
					myTocMultiHosts.startNumber = myTocHostNameRex.startNumber;
					myTocMultiHosts.ip = myTocHostNameRex.IP;
					myTocMultiHosts.mask = myTocHostNameRex.MASK;
					myTocMultiHosts.Draw(myTocAddBlade.selectedBlades);
					// The vCenter page comes after this one in the page order, so getPVDC runs
					// before that page is shown.
					myTocAddVC.getPVDC();
					break;
				case "TocConnectionSettingsPage":
				case "TocHostNameRex":
					break;
				case "TocVMToolsVersionPage":
					myTocVMToolsVersionPage.hostBuild = myTocVersionPage.hostBuild;
					break;
			}
		}
		private void CreateHost()
		{
			try {
				Hosts = new List<pxeHostFields>();
				// Profiles are requested for as many rows as there are. A null result means no
				// profile was chosen, and each host then gets an empty one. Otherwise profiles[i]
				// pairs with the i-th row.
				pxeHostProfile[] profiles = myTocHostProfilesPage.hostProfiles(myTocMultiHosts.Hosts.Count);
				int i = 0;
				foreach (multiHostsClassTransfer host in myTocMultiHosts.Hosts) {
					pxeHostFields hostToAdd = new pxeHostFields();
					hostToAdd.Anaconda = new pxeAnaconda();
					hostToAdd.GUID = Guid.NewGuid();
					hostToAdd.installationType = Host.installationType;
					hostToAdd.hostStatus = new pxeHostSystemStatus();
					hostToAdd.hostStatus.connectionState = HostSystemConnectionState.notResponding;
					hostToAdd.hostStatus.inMaintenanceMode = false;
					hostToAdd.hostStatus.networkState = pxeHostNetworkState.unknown;
					hostToAdd.hostStatus.powerState = HostSystemPowerState.unknown;
					hostToAdd.hostStatus.Status = pxeHostStatus.NewOne;
					hostToAdd.Hostname = host.hostname;
					hostToAdd.MACvmnic0 = host.macEth0;
					hostToAdd.MACvmnic1 = host.macEth1;
					hostToAdd.networkConfig = new pxeHostNetworkConfig();
					hostToAdd.networkConfig.subnetMask = host.subnetMask;
					hostToAdd.networkConfig.ipAddress = host.ipAddress;
					hostToAdd.blade = host.blade;
					hostToAdd.networkConfig.defaultGateway = GW;
					if (myTocNetworkSettingsPage.DNS1 == "0.0.0.0") {
						hostToAdd.networkConfig.server0 = string.Empty;
					} else {
						hostToAdd.networkConfig.server0 = myTocNetworkSettingsPage.DNS1;
					}
					if (myTocNetworkSettingsPage.DNS2 == "0.0.0.0") {
						hostToAdd.networkConfig.server1 = string.Empty;
					} else {
						hostToAdd.networkConfig.server1 = myTocNetworkSettingsPage.DNS2;
					}
					hostToAdd.networkConfig.dhcp = DHCP;
					hostToAdd.buildGUID = myTocVersionPage.hostBuild.GUID;
					hostToAdd.vCenterFolder = vCenterFolder;
					
					// Every host gets a pVDC object, but it is filled only for stateful installs.
					// The cloud director values are used only when at least one director is
					// registered and the current one is connected; otherwise it gets no agent
					// install, an empty name and Guid.Empty.
					hostToAdd.pVDC = new pxePVDC();
					if (Host.installationType == pxeInstallationType.stateful) {
						if (Globals.VMCloudDirectors.Count > 0 && Globals.VMCloudDirector.ConnectionState == HostSystemConnectionState.connected) {
							hostToAdd.pVDC.agentInstall = myTocAddVC.installVCDAgent;
							hostToAdd.pVDC.name = myTocAddVC.pVDCName;
							hostToAdd.pVDC.GUID = Globals.VMCloudDirector.GUID;
						} else {
							hostToAdd.pVDC.agentInstall = false;
							hostToAdd.pVDC.name = string.Empty;
							hostToAdd.pVDC.GUID = Guid.Empty;
						}
					}
					
					if (profiles == null) {
						hostToAdd.hostProfile = new pxeHostProfile();
						hostToAdd.hostProfile.name = string.Empty;
						hostToAdd.hostProfile.authRequired = false;
						hostToAdd.hostProfile.password = string.Empty;
						hostToAdd.hostProfile.user = string.Empty;
					} else {
						hostToAdd.hostProfile = profiles[i];
					}
					// myTocNFS exists only for stateless installs, so scratch config is set only
					// for them.
					if (myTocNFS != null) {
						hostToAdd.scratchConfig = new pxeHostScratchConfig();
						hostToAdd.scratchConfig.swapEnable = myTocNFS.ConfiguredSwapState;
					}
					
					hostToAdd.syslogConfig = myTocTimePage.SyslogHostname;
					hostToAdd.ntpConfig = new pxeHostNtpConfig();
					hostToAdd.ntpConfig.server0 = myTocTimePage.PrimaryTimeServer;
					hostToAdd.ntpConfig.server1 = myTocTimePage.SecondaryTimeServer;
					hostToAdd.Lockdown = myTocLockDown.LockdownMode;
					// If reading the selected agent throws, for example when no agent is selected,
					// the host is stored with Guid.Empty.
					try {
						hostToAdd.pxeGUID = myTocAgentsPage.pxeAgent.GUID;
					} catch {
						hostToAdd.pxeGUID = Guid.Empty;
					}
					if (myTocVMToolsVersionPage != null) {
						hostToAdd.vmToolGuid = myTocVMToolsVersionPage.vmwareTool;
					}
					hostToAdd.hostStatus.networkState = pxeHostNetworkState.unknown;
					// Both pages exist only when Init took the non-stateless branch, so only those
					// hosts get Anaconda boot settings. Other hosts keep the empty pxeAnaconda
					// created above.
					if (myTocAnacondaPage != null && myTocBoot != null) {
						hostToAdd.Anaconda.AddDefaultVMPortGroup = myTocBoot.chkAddDefaultVMPortGroup;
						hostToAdd.Anaconda.keyboard = myTocBoot.Keyboard;
						hostToAdd.Anaconda.BootDisk = myTocBoot.BootDisk;
						hostToAdd.Anaconda.DeviceDrivers = myTocBoot.DeviceDrivers;
						hostToAdd.Anaconda.FirstDiskOverwriteVMFS = myTocBoot.FirstDiskOverwriteVMFS;
						hostToAdd.Anaconda.post = myTocAnacondaPage.Anaconda;
					}
					Hosts.Add(hostToAdd);
					// i advances in step with the foreach so it keeps indexing the profile for the
					// current row.
					i += 1;
				}
			} catch (Exception ex) {
				Globals.LogException(ex);
				throw;
			}
		}
		private void Init()
		{
			myTocVersionPage = new TocVersionPage(this, Host, _Host.installationType);
			myTocAddBlade = new TocAddBlade(this, Host, TocAddBlade.AddBladeFormMode.multi);
			myTocLockDown = new TocLockDown(this, Host, true);
			myTocMultiHosts = new TocMultiHosts(this, Host);
			myTocTimePage = new TocTimePage(this, Host, true);
			myTocAgentsPage = new TocAgentsPage(this, Host, true);
			myTocHostNameRex = new TocHostNameRex(this, Host);
			// Pages are created in this order, but the order the user sees comes from AddPages.
			if (_Host.installationType == pxeInstallationType.stateless) {
				myTocNFS = new TocNFS(this, Host);
				myTocVMToolsVersionPage = new TocVMToolsVersionPage(this, Host, mainParent);
			} else {
				myTocBoot = new TocBoot(this, Host, true);
				myTocAnacondaPage = new TocAnacondaPage(this, Host, true);
			}
			myTocNetworkSettingsPage = new TocNetworkSettingsPage(this, Host);
			myTocAddVC = new TocAddVC(this, Host);
			myTocHostProfilesPage = new TocHostProfilesPage(this, Host, true);
			// The title shows the installation type's enum name, for example "Add Multi Hosts -
			// (stateless)".
			Text = $"Add Multi Hosts - ({_Host.installationType.ToString()})";
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Only adjusts layout of controls inherited from TocWizard and loads the icon from a
		/// resource manager. Layout is suspended first and resumed at the end so the size changes
		/// apply together.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHostWizard));
			((System.ComponentModel.ISupportInitialize)picWatermark).BeginInit();
			pnlHeading.SuspendLayout();
			pnlButtons.SuspendLayout();
			mPnlWait.SuspendLayout();
			SuspendLayout();
			//
			//tocTOC
			//
			tocTOC.LineColor = System.Drawing.Color.Black;
			//
			//pnlHeading
			//
			pnlHeading.Size = new System.Drawing.Size(796, 72);
			//
			//lblTitle
			//
			lblTitle.Size = new System.Drawing.Size(596, 16);
			//
			//lblSubtitle
			//
			lblSubtitle.Size = new System.Drawing.Size(716, 27);
			//
			//mGrayText
			//
			mGrayText.Location = new System.Drawing.Point(638, 8);
			//
			//pnlButtons
			//
			pnlButtons.Size = new System.Drawing.Size(796, 48);
			//
			//btnBack
			//
			btnBack.Location = new System.Drawing.Point(540, 8);
			//
			//btnNext
			//
			btnNext.Location = new System.Drawing.Point(621, 8);
			//
			//BtnCancel
			//
			BtnCancel.Location = new System.Drawing.Point(707, 8);
			//
			//pnlPage
			//
			pnlPage.Size = new System.Drawing.Size(572, 352);
			//
			//mPnlWait
			//
			mPnlWait.Location = new System.Drawing.Point(517, 15);
			//
			//FormMultiHostWizard
			//
			ClientSize = new System.Drawing.Size(796, 491);
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			Name = "FormHostWizard";
			((System.ComponentModel.ISupportInitialize)picWatermark).EndInit();
			pnlHeading.ResumeLayout(false);
			pnlButtons.ResumeLayout(false);
			mPnlWait.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
