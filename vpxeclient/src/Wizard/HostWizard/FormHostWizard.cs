/*
 * Runs a page-based wizard that either adds a new ESX host or edits an existing one, choosing its
 * pages by mode, installation type, blade availability and the standalone flag. A constructor
 * fills Host and the mode flags, Init builds only the page objects that mode needs, and AddPages
 * then queues them in display order. As the user moves between pages, BeforeActivate copies
 * choices from earlier pages into the page being entered. On finish, DoFinish copies page values
 * back into Host through CreateHost or updateHost and sets the dialog result. Pages that Init does
 * not build stay null, so later steps either test for them or only touch them in modes where they
 * exist.
 */
using System;
using System.Windows.Forms;
using vimPXE;
using pxeutil;
using vpxeclient.Agents;
using vpxeclient.Builds;
using vpxeclient.View;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.HostWizard
{
   public class FormHostWizard : VpxClientCommon.WizardFramework.TocWizard
   {
      /// <summary>
      /// Main window passed to either parameterized constructor; Init hands it to the VM tools
      /// page, so it must be set before Init runs.
      /// </summary>
      public pvMainPXE mainParent;
      /// <summary>
      /// Filled by Init; a page the current mode or installation type does not use stays null.
      /// </summary>
      private TocAddBlade myTocAddBlade;
      private TocAddMode myTocAddMode;
      private TocAddVC myTocAddVC;
      private TocAgentsPage myTocAgentsPage;
      private TocAnacondaPage myTocAnacondaPage;
      private TocBoot myTocBoot;
      private TocConnectionSettingsPage myTocConnectionSettingsPage;
      private TocHostProfilesPage myTocHostProfilesPage;
      private TocLockDown myTocLockDown;
      private TocMACIPPage myTocMACIPPage;
      private TocNFS myTocNFS;
      private TocResetPasswdPage myTocResetPasswdPage;
      private TocTimePage myTocTimePage;
      private TocVersionPage myTocVersionPage;
      private TocVMToolsVersionPage myTocVMToolsVersionPage;
      /// <summary>
      /// Set only by the edit constructor; when true, AddPages puts the password reset page first.
      /// </summary>
      private bool resetPassword;
      /// <summary>
      /// When adding, this is copied from the new host. When editing, lStandalone can force it to
      /// true, or else it is copied from the host. It picks the MAC/IP page mode and decides how
      /// long the edit page list is.
      /// </summary>
      private bool Standalone;
      /// <summary>
      /// True for a new host and false when editing; it picks the page set, the window title, and
      /// whether DoFinish creates or updates.
      /// </summary>
      private bool toAdd;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Starts a new host with a fresh GUID and a disconnected, offline, powered-off status, so
      /// the pages read a known state before anything is entered.
      /// </summary>
      public FormHostWizard(pvMainPXE myParent, pxeInstallationType installationType)
         : this()
      {
         this.Host = new ESXHost(Guid.NewGuid());
         this.Host.installationType = installationType;
         this.Host.hostStatus.connectionState = HostSystemConnectionState.disconnected;
         this.Host.hostStatus.inMaintenanceMode = false;
         this.Host.hostStatus.networkState = pxeHostNetworkState.OffLine;
         this.Host.hostStatus.powerState = HostSystemPowerState.poweredOff;
         this.Host.hostStatus.Status = pxeHostStatus.poweredOFF;
         // The flags and parent must be in place before Init, because it passes them to the page
         // constructors.
         this.toAdd = true;
         this.mainParent = myParent;
         this.Standalone = this.Host.Standalone;
         this.Init();
      }

      /// <summary>
      /// Edits an existing host in place; updateHost writes the page values straight into lHost
      /// when the wizard finishes.
      /// </summary>
      public FormHostWizard(ESXHost lHost, pvMainPXE myParent, bool lStandalone = false, bool lresetPassword = false)
         : this()
      {
         this.Host = lHost;
         this.toAdd = false;
         this.mainParent = myParent;
         // lStandalone true overrides the host's own flag, while false leaves the host's flag in
         // force. For example, a host whose Standalone is false, opened with lStandalone true,
         // gets the full edit page list.
         if (lStandalone)
         {
            this.Standalone = true;
         }
         else
         {
            this.Standalone = this.Host.Standalone;
         }
         this.resetPassword = lresetPassword;
         this.Init();
      }

      /// <summary>
      /// Builds the base form layout only; both other constructors run this first, then set Host
      /// and call Init.
      /// </summary>
      public FormHostWizard()
      {
         this.InitializeComponent();
      }

      public Agent Agent
      {
         get
         {
            // Looks up the agent chosen on the agents page by its GUID in the global agent table.
            return Globals.pxeAgents[this.myTocAgentsPage.pxeAgent.GUID];
         }
      }

      public clBuild Build
      {
         get
         {
            // Looks up the build chosen on the version page by its GUID in the global build table.
            return Globals.Build[this.myTocVersionPage.hostBuild.GUID];
         }
      }

      public bool DHCP
      {
         get
         {
            return this.myTocMACIPPage.DHCP;
         }
      }

      public string DNS
      {
         get
         {
            // Returns only the first DNS server; CreateHost and updateHost read the second one
            // directly from the page.
            return this.myTocMACIPPage.DNS1;
         }
      }

      public string GW
      {
         get
         {
            return this.myTocMACIPPage.defaultGateway;
         }
      }

      public ESXHost Host { get; set; }

      public string hostName
      {
         get
         {
            // Editing builds no connection settings page, so the name comes from the stored host
            // instead.
            if (this.myTocConnectionSettingsPage == null)
            {
               return this.Host.hostName;
            }
            return this.myTocConnectionSettingsPage.Hostname;
         }
      }

      public string IP
      {
         get
         {
            return this.myTocMACIPPage.ipAddress;
         }
      }

      public string MASK
      {
         get
         {
            return this.myTocMACIPPage.subnetMask;
         }
      }

      public bool MultiHosts
      {
         get
         {
            return this.myTocAddMode.MultiHosts;
         }
      }

      public string Password
      {
         get
         {
            // Uses the connection settings page when adding and the reset password page when
            // editing. It returns an empty string if neither page exists, as with the
            // parameterless constructor, which skips Init.
            if (this.myTocConnectionSettingsPage == null)
            {
               if (this.myTocResetPasswdPage != null)
               {
                  return this.myTocResetPasswdPage.Password;
               }
               return string.Empty;
            }
            return this.myTocConnectionSettingsPage.Password;
         }
      }

      public bool RemoveAllState
      {
         get
         {
            return this.myTocResetPasswdPage.RemoveAllState;
         }
      }

      public Guid VCHost
      {
         get
         {
            // GUID of the vCenter chosen on the vCenter page; that page exists only when adding a
            // host or editing a standalone one.
            return this.myTocAddVC.VCenterGuid;
         }
      }

      /// <summary>
      /// Queues pages in the order the user sees them. For example, adding a stateless host with no
      /// blades gives ten pages: connection settings, version, VM tools, agents, MAC/IP, vCenter,
      /// host profiles, lockdown, NFS and time. A stateful host drops VM tools and NFS and appends
      /// boot and Anaconda.
      /// </summary>
      public override void AddPages()
      {
         if (this.toAdd)
         {
            // The add-mode page needs at least one active blade, while the blade page below only
            // needs any blade to exist.
            if (Globals.Blades.countActive() > 0)
            {
               this.mPages.AddPage(this.myTocAddMode);
            }
            this.mPages.AddPage(this.myTocConnectionSettingsPage);
            this.mPages.AddPage(this.myTocVersionPage);
            if (this.Host.installationType == pxeInstallationType.stateless)
            {
               this.mPages.AddPage(this.myTocVMToolsVersionPage);
            }
            this.mPages.AddPage(this.myTocAgentsPage);
            if (Globals.Blades.Count > 0)
            {
               this.mPages.AddPage(this.myTocAddBlade);
            }
            this.mPages.AddPage(this.myTocMACIPPage);
            this.mPages.AddPage(this.myTocAddVC);
            this.mPages.AddPage(this.myTocHostProfilesPage);
            this.mPages.AddPage(this.myTocLockDown);
            if (this.Host.installationType == pxeInstallationType.stateless)
            {
               this.mPages.AddPage(this.myTocNFS);
            }
            this.mPages.AddPage(this.myTocTimePage);
            if (this.Host.installationType == pxeInstallationType.stateful)
            {
               this.mPages.AddPage(this.myTocBoot);
               this.mPages.AddPage(this.myTocAnacondaPage);
            }
         }
         else
         {
            // Editing has no connection settings page and begins with the optional reset page.
            if (this.resetPassword)
            {
               this.mPages.AddPage(this.myTocResetPasswdPage);
            }
            this.mPages.AddPage(this.myTocVersionPage);
            if (this.Host.installationType == pxeInstallationType.stateless)
            {
               this.mPages.AddPage(this.myTocVMToolsVersionPage);
            }
            this.mPages.AddPage(this.myTocAgentsPage);
            // A non-standalone edit stops at the MAC/IP page, because Init builds no vCenter or
            // host profile page for it.
            if (this.Standalone)
            {
               if (Globals.Blades.Count > 0)
               {
                  // The blade page is kept when blades are active or when the host already has a
                  // blade link, so an existing link can be changed even when no blade is active.
                  if ((Globals.Blades.countActive() > 0) || (this.Host.blade.GUID != Guid.Empty))
                  {
                     this.mPages.AddPage(this.myTocAddBlade);
                  }
               }
               this.mPages.AddPage(this.myTocMACIPPage);
               this.mPages.AddPage(this.myTocAddVC);
               this.mPages.AddPage(this.myTocHostProfilesPage);
               this.mPages.AddPage(this.myTocLockDown);
               if (this.Host.installationType == pxeInstallationType.stateless)
               {
                  this.mPages.AddPage(this.myTocNFS);
               }
               this.mPages.AddPage(this.myTocTimePage);
               if (this.Host.installationType == pxeInstallationType.stateful)
               {
                  this.mPages.AddPage(this.myTocBoot);
                  this.mPages.AddPage(this.myTocAnacondaPage);
               }
            }
            else
            {
               this.mPages.AddPage(this.myTocMACIPPage);
            }
         }
         this.mPages.Initialize();
      }

      /// <summary>
      /// Failures are logged and the dialog result is cleared, so the caller sees no OK.
      /// CreateHost logs and rethrows its own exceptions, so a partly filled host does not end with OK.
      /// </summary>
      public override void DoFinish()
      {
         try
         {
            // Decides whether page values fill the new host or overwrite the one being edited.
            if (this.toAdd)
            {
               this.CreateHost();
            }
            else
            {
               this.updateHost();
            }
            this.DialogResult = DialogResult.OK;
         }
         catch (Exception Exc)
         {
            Globals.LogException(Exc);
            this.DialogResult = DialogResult.None;
         }
      }

      /// <summary>
      /// Runs as a page is about to show and prepares it from earlier pages' choices. The page is
      /// matched by its Name string, so a page whose Name matches no case gets no setup.
      /// </summary>
      protected override void BeforeActivate()
      {
         // When no page is being left, as when the first page is shown, nothing is prepared.
         if (this.mPageLeaving == null)
         {
            return;
         }
         switch (this.mPageEntering.Name)
         {
            case "TocAnacondaPage":
               this.myTocAnacondaPage.Build = this.Build;
               return;

            case "TocBoot":
               this.myTocBoot.Build = this.Build;
               return;

            case "TocHostProfilesPage":
               // Host profiles are disabled for builds with major version 3 and enabled otherwise,
               // and the page receives the folder chosen on the vCenter page.
               this.myTocHostProfilesPage.Enabled = this.myTocVersionPage.hostBuild.MajorVersion != 3;
               this.myTocHostProfilesPage.wizardFolder = this.myTocAddVC.wizardFolder;
               return;

            case "TocMACIPPage":
               // A blade chosen on the blade page supplies both MAC addresses and locks them on
               // the MAC/IP page.
               if (this.myTocAddBlade.selectedBlade != null)
               {
                  this.myTocMACIPPage.ForcedMacFromBlade = true;
                  this.myTocMACIPPage.MAC0 = (MacAddr)this.myTocAddBlade.selectedBlade.MAC0;
                  this.myTocMACIPPage.MAC1 = (MacAddr)this.myTocAddBlade.selectedBlade.MAC1;
                  return;
               }
               // If no blade is chosen but the powered-off host keeps an existing blade link, the
               // MAC addresses are cleared and locked.
               if ((this.Host.blade.GUID != Guid.Empty) && (this.Host.hostStatus.Status == pxeHostStatus.poweredOFF))
               {
                  this.myTocMACIPPage.ForcedMacFromBlade = true;
                  this.myTocMACIPPage.MAC0 = MacAddr.Empty;
                  this.myTocMACIPPage.MAC1 = MacAddr.Empty;
               }
               return;

            case "TocConnectionSettingsPage":
               // In multi-host mode, entering connection settings finishes the wizard at once;
               // otherwise the vCenter page loads its pVDC data.
               if (this.MultiHosts)
               {
                  this.DoFinish();
               }
               else
               {
                  this.myTocAddVC.getPVDC();
               }
               return;

            case "TocVMToolsVersionPage":
               this.myTocVMToolsVersionPage.hostBuild = this.myTocVersionPage.hostBuild;
               return;

            case "TocAgentsPage":
               // Editing has no connection settings page, so the pVDC data is loaded here instead,
               // and only when a vCenter page was built.
               if (!this.toAdd && (this.myTocAddVC != null))
               {
                  this.myTocAddVC.getPVDC();
               }
               return;

            default:
               return;
         }
      }

      /// <summary>
      /// Copies every page's values into the new host. Any exception stops the copy part way, is
      /// logged and is passed on to the caller.
      /// </summary>
      private void CreateHost()
      {
         try
         {
            this.Host.hostName = this.myTocConnectionSettingsPage.Hostname;
            this.Host.networkConfig.ipAddress = this.IP;
            this.Host.networkConfig.defaultGateway = this.GW;
            this.Host.networkConfig.subnetMask = this.MASK;
            if (this.myTocMACIPPage.DNS1 == "0.0.0.0")
            {
               this.Host.networkConfig.server0 = string.Empty;
            }
            else
            {
               this.Host.networkConfig.server0 = this.myTocMACIPPage.DNS1;
            }
            if (this.myTocMACIPPage.DNS2 == "0.0.0.0")
            {
               this.Host.networkConfig.server1 = string.Empty;
            }
            else
            {
               this.Host.networkConfig.server1 = this.myTocMACIPPage.DNS2;
            }
            this.Host.networkConfig.dhcp = this.DHCP;
            this.Host.MACvmnic0 = this.myTocMACIPPage.MAC0;
            this.Host.MACvmnic1 = this.myTocMACIPPage.MAC1;
            this.Host.buildGUID = this.myTocVersionPage.hostBuild.GUID;
            // These pages are read without null checks because Init builds all of them in add
            // mode.
            this.Host.vCenterFolder = this.myTocAddVC.wizardFolder.folder;
            this.Host.hostProfile = this.myTocHostProfilesPage.hostProfile;
            // pVDC settings are copied only for a stateful host while at least one cloud director
            // exists and the current one is connected.
            if (((this.Host.installationType == pxeInstallationType.stateful) && (Globals.VMCloudDirectors.Count > 0)) && (Globals.VMCloudDirector.ConnectionState == HostSystemConnectionState.connected))
            {
               this.Host.pVDC.agentInstall = this.myTocAddVC.installVCDAgent;
               this.Host.pVDC.name = this.myTocAddVC.pVDCName;
               this.Host.pVDC.GUID = Globals.VMCloudDirector.GUID;
            }
            // Blade details are copied only when a blade was picked; otherwise the host's blade
            // fields are left untouched.
            if (this.myTocAddBlade.selectedBlade != null)
            {
               this.Host.blade.GUID = this.myTocAddBlade.selectedBlade.bladeGuid;
               this.Host.blade.DN = this.myTocAddBlade.selectedBlade.dn;
               this.Host.blade.serviceProfileDn = this.myTocAddBlade.selectedBlade.serviceProfileDn;
               this.Host.blade.UUID = this.myTocAddBlade.selectedBlade.UUID;
               this.Host.blade.vendor = this.myTocAddBlade.selectedBlade.vendor;
            }
            // The NFS and VM tools pages exist only for stateless hosts, so these null checks skip
            // them for stateful ones.
            if (this.myTocNFS != null)
            {
               this.Host.scratchConfig.swapEnable = this.myTocNFS.ConfiguredSwapState;
            }
            this.Host.syslogConfig = this.myTocTimePage.SyslogHostname;
            this.Host.ntpConfig.server0 = this.myTocTimePage.PrimaryTimeServer;
            this.Host.ntpConfig.server1 = this.myTocTimePage.SecondaryTimeServer;
            this.Host.Lockdown = this.myTocLockDown.LockdownMode;
            // Any exception while reading the chosen agent's GUID stores Guid.Empty instead of
            // failing the whole copy.
            try
            {
               this.Host.pxeGUID = this.myTocAgentsPage.pxeAgent.GUID;
            }
            catch
            {
               this.Host.pxeGUID = Guid.Empty;
            }
            if (this.myTocVMToolsVersionPage != null)
            {
               this.Host.vmToolGuid = this.myTocVMToolsVersionPage.vmwareTool;
            }
            // The new host's network state becomes unknown, replacing the OffLine value set by the
            // constructor.
            this.Host.hostStatus.networkState = pxeHostNetworkState.unknown;
            // Boot and Anaconda pages exist only for stateful hosts; enabled follows the Anaconda
            // support of the chosen build.
            if ((this.myTocAnacondaPage != null) && (this.myTocBoot != null))
            {
               this.Host.Anaconda.AddDefaultVMPortGroup = this.myTocBoot.chkAddDefaultVMPortGroup;
               this.Host.Anaconda.keyboard = this.myTocBoot.Keyboard;
               this.Host.Anaconda.BootDisk = this.myTocBoot.BootDisk;
               this.Host.Anaconda.DeviceDrivers = this.myTocBoot.DeviceDrivers;
               this.Host.Anaconda.FirstDiskOverwriteVMFS = this.myTocBoot.FirstDiskOverwriteVMFS;
               this.Host.Anaconda.post = this.myTocAnacondaPage.Anaconda;
               this.Host.Anaconda.enabled = Host.getBuild().AnacondaSupport;
            }
         }
         catch (Exception Exc)
         {
            Globals.LogException(Exc);
            throw;
         }
      }

      /// <summary>
      /// Creates the page objects for the current mode and installation type and sets the window
      /// title. It needs Host, toAdd, Standalone and mainParent set first. The reset password,
      /// MAC/IP, version, blade, lockdown, add-mode, time and agents pages are always built.
      /// </summary>
      private void Init()
      {
         this.myTocResetPasswdPage = new TocResetPasswdPage(this, this.Host);
         this.myTocMACIPPage = new TocMACIPPage(this, this.Host, this.Standalone ? TocMACIPPage.TocMACIPPageMode.Standalone : TocMACIPPage.TocMACIPPageMode.Addhost);
         this.myTocVersionPage = new TocVersionPage(this, this.Host, this.Host.installationType);
         this.myTocAddBlade = new TocAddBlade(this, this.Host, this.toAdd ? TocAddBlade.AddBladeFormMode.single : TocAddBlade.AddBladeFormMode.edit);
         this.myTocLockDown = new TocLockDown(this, this.Host, this.Standalone);
         this.myTocAddMode = new TocAddMode(this);
         this.myTocTimePage = new TocTimePage(this, this.Host, this.Standalone);
         this.myTocAgentsPage = new TocAgentsPage(this, this.Host, this.toAdd);
         // Stateless hosts get the NFS and VM tools pages, and any other type gets the boot and
         // Anaconda pages, so exactly one of these pairs is built.
         if (this.Host.installationType == pxeInstallationType.stateless)
         {
            this.myTocNFS = new TocNFS(this, this.Host);
            this.myTocVMToolsVersionPage = new TocVMToolsVersionPage(this, this.Host, this.mainParent);
         }
         else
         {
            this.myTocBoot = new TocBoot(this, this.Host, this.Standalone);
            this.myTocAnacondaPage = new TocAnacondaPage(this, this.Host, this.Standalone);
         }
         if (this.toAdd)
         {
            this.myTocConnectionSettingsPage = new TocConnectionSettingsPage(this, this.Host);
            this.myTocAddVC = new TocAddVC(this, this.Host);
            this.myTocHostProfilesPage = new TocHostProfilesPage(this, this.Host, false);
            this.Text = string.Format("Add Host - ({0})", this.Host.installationType.ToString());
         }
         else
         {
            // A non-standalone edit builds no vCenter or host profile page; AddPages,
            // BeforeActivate and updateHost all avoid those pages in that case.
            if (this.Standalone)
            {
               this.myTocAddVC = new TocAddVC(this, this.Host);
               this.myTocHostProfilesPage = new TocHostProfilesPage(this, this.Host, false);
            }
            this.Text = string.Format("Edit Host {0} - ({1})", this.Host.fullyQualifiedDomainName, this.Host.installationType.ToString());
         }
      }

      /// <summary>
      /// Writes the edited values over the existing host. Unlike CreateHost, it neither catches nor
      /// logs, so its exceptions go straight to DoFinish.
      /// </summary>
      private void updateHost()
      {
         this.Host.networkConfig.ipAddress = this.IP;
         this.Host.networkConfig.defaultGateway = this.GW;
         this.Host.networkConfig.subnetMask = this.MASK;
         if (this.myTocMACIPPage.DNS1 == "0.0.0.0")
         {
            this.Host.networkConfig.server0 = string.Empty;
         }
         else
         {
            this.Host.networkConfig.server0 = this.myTocMACIPPage.DNS1;
         }
         if (this.myTocMACIPPage.DNS2 == "0.0.0.0")
         {
            this.Host.networkConfig.server1 = string.Empty;
         }
         else
         {
            this.Host.networkConfig.server1 = this.myTocMACIPPage.DNS2;
         }
         this.Host.networkConfig.dhcp = this.DHCP;
         this.Host.MACvmnic1 = this.myTocMACIPPage.MAC1;
         this.Host.buildGUID = this.myTocVersionPage.hostBuild.GUID;
         this.Host.MACvmnic0 = this.myTocMACIPPage.MAC0;
         this.Host.syslogConfig = this.myTocTimePage.SyslogHostname;
         this.Host.Lockdown = this.myTocLockDown.LockdownMode;
         try
         {
            this.Host.pxeGUID = this.myTocAgentsPage.pxeAgent.GUID;
         }
         catch
         {
            this.Host.pxeGUID = Guid.Empty;
         }
         // vCenter, host profile and blade values are written only for standalone hosts, the one
         // edit case where those pages exist.
         if (this.Standalone)
         {
            this.Host.vCenterFolder = this.myTocAddVC.wizardFolder.folder;
            this.Host.hostProfile = this.myTocHostProfilesPage.hostProfile;
            if (((this.Host.installationType == pxeInstallationType.stateful) && (Globals.VMCloudDirectors.Count > 0)) && (Globals.VMCloudDirector.ConnectionState == HostSystemConnectionState.connected))
            {
               this.Host.pVDC.agentInstall = this.myTocAddVC.installVCDAgent;
               this.Host.pVDC.name = this.myTocAddVC.pVDCName;
               this.Host.pVDC.GUID = Globals.VMCloudDirector.GUID;
            }
            if (this.myTocAddBlade.selectedBlade != null)
            {
               this.Host.blade.GUID = this.myTocAddBlade.selectedBlade.bladeGuid;
               this.Host.blade.DN = this.myTocAddBlade.selectedBlade.dn;
               this.Host.blade.serviceProfileDn = this.myTocAddBlade.selectedBlade.serviceProfileDn;
               this.Host.blade.UUID = this.myTocAddBlade.selectedBlade.UUID;
               this.Host.blade.vendor = this.myTocAddBlade.selectedBlade.vendor;
            }
            else
            {
               // With no blade picked, every blade field is cleared, detaching the host from any
               // blade it had.
               this.Host.blade.GUID = Guid.Empty;
               this.Host.blade.DN = string.Empty;
               this.Host.blade.UUID = string.Empty;
               this.Host.blade.serviceProfileDn = string.Empty;
               this.Host.blade.vendor = string.Empty;
            }
         }
         if (this.Host.installationType == pxeInstallationType.stateless)
         {
            // Read without null checks, which relies on Init building both pages for every
            // stateless host.
            this.Host.scratchConfig.swapEnable = this.myTocNFS.ConfiguredSwapState;
            this.Host.vmToolGuid = this.myTocVMToolsVersionPage.vmwareTool;
         }
         this.Host.ntpConfig.server0 = this.myTocTimePage.PrimaryTimeServer;
         this.Host.ntpConfig.server1 = this.myTocTimePage.SecondaryTimeServer;
         // Anaconda support is refreshed from the host's build even for stateless hosts; the other
         // Anaconda fields change only when the stateful pages exist.
         this.Host.Anaconda.enabled = Host.getBuild().AnacondaSupport;
         if ((this.myTocAnacondaPage != null) && (this.myTocBoot != null))
         {
            this.Host.Anaconda.AddDefaultVMPortGroup = this.myTocBoot.chkAddDefaultVMPortGroup;
            this.Host.Anaconda.keyboard = this.myTocBoot.Keyboard;
            this.Host.Anaconda.BootDisk = this.myTocBoot.BootDisk;
            this.Host.Anaconda.DeviceDrivers = this.myTocBoot.DeviceDrivers;
            this.Host.Anaconda.FirstDiskOverwriteVMFS = this.myTocBoot.FirstDiskOverwriteVMFS;
            this.Host.Anaconda.post = this.myTocAnacondaPage.Anaconda;
         }
      }

      protected override void Dispose(bool disposing)
      {
         // Designer components are released only on an explicit Dispose call; the base wizard then
         // frees its own resources.
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Resizes and moves the controls inherited from the base wizard to fit this form's 796 by
      /// 491 client area.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHostWizard));
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
         this.pnlHeading.SuspendLayout();
         this.pnlButtons.SuspendLayout();
         this.mPnlWait.SuspendLayout();
         this.SuspendLayout();
         this.tocTOC.LineColor = System.Drawing.Color.Black;
         this.pnlHeading.Size = new System.Drawing.Size(796, 72);
         this.lblTitle.Size = new System.Drawing.Size(596, 16);
         this.lblSubtitle.Size = new System.Drawing.Size(716, 27);
         this.mGrayText.Location = new System.Drawing.Point(638, 8);
         this.pnlButtons.Size = new System.Drawing.Size(796, 48);
         this.btnBack.Location = new System.Drawing.Point(540, 8);
         this.btnNext.Location = new System.Drawing.Point(621, 8);
         this.BtnCancel.Location = new System.Drawing.Point(707, 8);
         this.pnlPage.Size = new System.Drawing.Size(572, 352);
         this.mPnlWait.Location = new System.Drawing.Point(517, 15);
         this.ClientSize = new System.Drawing.Size(796, 491);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "FormHostWizard";
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
         this.pnlHeading.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.mPnlWait.ResumeLayout(false);
         this.ResumeLayout(false);
      }
   }
}
