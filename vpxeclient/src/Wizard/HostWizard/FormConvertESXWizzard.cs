/*
 * Wizard dialog that imports a legacy ESX host as a new stateful host record. The constructor that
 * takes the main view seeds Host with a new GUID and a disconnected, powered-off, NewOne status.
 * Init then builds the remaining pages around that same Host object. AddPages fixes the page
 * order, BeforeActivate passes data from earlier pages to the page being entered, and DoFinish
 * copies every page's values into Host through CreateHost.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using vpxeclient.Builds;

namespace vpxeclient.Wizard.HostWizard
{
   public class FormConvertESXWizzard : TocWizard
   {
      /// <summary>
      /// The vCenter, import-check and first Anaconda pages come from the parameterless
      /// constructor; the rest come from Init.
      /// </summary>
      TocAddMode myTocAddMode;
      TocAddVC myTocAddVC;
      TocAgentsPage myTocAgentsPage;
      TocAnacondaPage myTocAnacondaPage;
      TocBoot myTocBoot;
      TocConnectionSettingsPage myTocConnectionSettingsPage;
      TocHostProfilesPage myTocHostProfilesPage;
      TocLockDown myTocLockDown;
      TocMACIPPage myTocMACIPPage;
      TocResetPasswdPage myTocResetPasswdPage;
      TocTimePage myTocTimePage;
      TocVersionPage myTocVersionPage;
      TocChoosevCenter myTocChoosevCenter;
      TocCheckLegacyESXImport myTocCheckImport;
      public vpxeclient.View.pvMainPXE mainParent;
      private System.ComponentModel.IContainer components;

      public FormConvertESXWizzard()
      {
         // Runs before the Text assignment below, so the title set in InitializeComponent is
         // replaced.
         InitializeComponent();

         myTocChoosevCenter = new TocChoosevCenter(this);
         myTocCheckImport = new TocCheckLegacyESXImport(this);
         // Init replaces this page with one bound to Host when the main-view constructor runs.
         myTocAnacondaPage = new TocAnacondaPage();
         Text = "Import Legacy ESX Hosts wizard";
      }

      public FormConvertESXWizzard(vpxeclient.View.pvMainPXE myParent)
         : this()
      {
         // Host must exist before Init, because every page built there receives this object.
         Host =  new ESXHost(Guid.NewGuid());
         Host.installationType = vimPXE.pxeInstallationType.stateful;
         Host.hostStatus.connectionState = vimPXE.HostSystemConnectionState.disconnected;
         Host.hostStatus.inMaintenanceMode = false;
         Host.hostStatus.networkState = vimPXE.pxeHostNetworkState.unknown;
         Host.hostStatus.powerState = vimPXE.HostSystemPowerState.poweredOff;
         Host.hostStatus.Status = vimPXE.pxeHostStatus.NewOne;
         mainParent = myParent;
         Init();
      }

      /// <summary>
      /// Looks up the full build in Globals.Build by the GUID of the build chosen on the version
      /// page.
      /// </summary>
      public clBuild Build
      {
         get { return (Globals.Build[myTocVersionPage.hostBuild.GUID]); }
      }

      public ESXHost Host { get; set; }

      public string IP
      {
         get { return myTocMACIPPage.ipAddress; }
      }

      public string MASK
      {
        get { return myTocMACIPPage.subnetMask; }
      }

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

      public vimPXE.pxeHostFields[] lhost
      {
         // Builds a new array from the import-check page's host list on each read.
         get { return myTocCheckImport.lhost.ToArray(); }
      }

      public string Password
      {
         get { 
            // Prefers the connection settings page, falls back to the reset-password page, and
            // returns an empty string when neither exists.
            if (myTocConnectionSettingsPage == null)
               return (myTocResetPasswdPage == null) ? string.Empty : myTocResetPasswdPage.Password;
            else
            return myTocConnectionSettingsPage.Password; 
         }
      }

      /// <summary>
      /// Each page constructed here receives the same Host instance.
      /// </summary>
      void Init()
      {
         myTocResetPasswdPage = new TocResetPasswdPage(this, Host);
         myTocMACIPPage = new TocMACIPPage(this, Host, TocMACIPPage.TocMACIPPageMode.editable);
         myTocVersionPage = new TocVersionPage(this, Host, Host.installationType);
         myTocLockDown = new TocLockDown(this, Host, true);
         myTocAddMode = new TocAddMode(this);
         myTocTimePage = new TocTimePage(this, Host, true);
         myTocAgentsPage = new TocAgentsPage(this, Host,false);
         myTocBoot = new TocBoot(this, Host, true);
         myTocAnacondaPage = new TocAnacondaPage(this, Host, true);
         myTocConnectionSettingsPage = new TocConnectionSettingsPage(this, Host);
         myTocAddVC = new TocAddVC(this,Host);
         myTocHostProfilesPage = new TocHostProfilesPage(this, Host, false);
      }

      /// <summary>
      /// Registers the pages in this order, then calls mPages.Initialize once all of them are
      /// added.
      /// </summary>
      public override void AddPages()
      {
         mPages.AddPage(myTocChoosevCenter);
         mPages.AddPage(myTocCheckImport);
         mPages.AddPage(myTocConnectionSettingsPage);
         mPages.AddPage(myTocVersionPage);   
         mPages.AddPage(myTocAgentsPage);
         mPages.AddPage(myTocMACIPPage);
         mPages.AddPage(myTocAddVC);
         mPages.AddPage(myTocHostProfilesPage);
         mPages.AddPage(myTocLockDown);
         mPages.AddPage(myTocTimePage);
         mPages.AddPage(myTocBoot);
         mPages.AddPage(myTocAnacondaPage);
         mPages.Initialize();
      }

      /// <summary>
      /// Copies every page's values into Host. Any exception is logged and the dialog result is
      /// cleared, so a partly filled Host is not returned with OK.
      /// </summary>
      void CreateHost()
      {
         try
         {
            Host.hostName = myTocConnectionSettingsPage.Hostname;            
            Host.networkConfig.ipAddress = IP;
            Host.networkConfig.defaultGateway = GW;
            Host.networkConfig.subnetMask = MASK;
            if (myTocMACIPPage.DNS1 == "0.0.0.0")
            {
               Host.networkConfig.server0 = string.Empty;
            }
            else
            {
               Host.networkConfig.server0 = myTocMACIPPage.DNS1;
            }
            if (myTocMACIPPage.DNS2 == "0.0.0.0")
            {
               Host.networkConfig.server1 = string.Empty;
            }
            else
            {
               Host.networkConfig.server1 = myTocMACIPPage.DNS2;
            }
            Host.networkConfig.dhcp = DHCP;
            Host.MACvmnic0 = myTocMACIPPage.MAC0;
            Host.MACvmnic1 = myTocMACIPPage.MAC1;
            Host.buildGUID = myTocVersionPage.hostBuild.GUID;
            Host.vCenterFolder = myTocAddVC.wizardFolder.folder;
            Host.hostProfile = myTocHostProfilesPage.hostProfile;
            // pVDC data is copied only when at least one cloud director is known and the current
            // one is connected.
            if (Globals.VMCloudDirectors.Count > 0 && Globals.VMCloudDirector.ConnectionState == vimPXE.HostSystemConnectionState.connected)
            {
               Host.pVDC.agentInstall = myTocAddVC.installVCDAgent;
               Host.pVDC.name = myTocAddVC.pVDCName;
               Host.pVDC.GUID = Globals.VMCloudDirector.GUID;
            }
            Host.syslogConfig = myTocTimePage.SyslogHostname;
            Host.ntpConfig.server0 = myTocTimePage.PrimaryTimeServer;
            Host.ntpConfig.server1 = myTocTimePage.SecondaryTimeServer;
            Host.Lockdown = myTocLockDown.LockdownMode;
            // Any exception while reading the chosen agent's GUID stores Guid.Empty instead.
            try
            {
               Host.pxeGUID = myTocAgentsPage.pxeAgent.GUID;
            }
            catch
            {
               Host.pxeGUID = Guid.Empty;
            }
            Host.hostStatus.networkState = vimPXE.pxeHostNetworkState.unknown;            
            Host.Anaconda.AddDefaultVMPortGroup = myTocBoot.chkAddDefaultVMPortGroup;
            Host.Anaconda.keyboard = myTocBoot.Keyboard;
            Host.Anaconda.BootDisk = myTocBoot.BootDisk;
            Host.Anaconda.DeviceDrivers = myTocBoot.DeviceDrivers;
            Host.Anaconda.FirstDiskOverwriteVMFS = myTocBoot.FirstDiskOverwriteVMFS;
            Host.Anaconda.post = myTocAnacondaPage.Anaconda;
            // Anaconda is enabled or disabled by the selected build's AnacondaSupport flag.
            Host.Anaconda.enabled = Host.getBuild().AnacondaSupport;
         }
         catch (System.Exception ex)
         {
            Globals.LogException(ex);
            DialogResult = DialogResult.None;
         }
      }

      public override void DoFinish()
      {
         // OK is set before CreateHost so that CreateHost's catch block can change the result to
         // None when copying fails.
         DialogResult = DialogResult.OK;
         CreateHost();
      }

      protected override void BeforeActivate()
      {
         // No page is being left on the first activation, so nothing is passed on then.
         if (mPageLeaving == null)
            return;

         switch (mPageEntering.Name)
         {
            case "TocAnacondaPage":
               myTocAnacondaPage.Build = this.Build;
               break;
            case "TocCheckLegacyESXImport":
               // Hands the hosts and the active vCenter chosen on the vCenter page to the import
               // check.
               myTocCheckImport.hosts = myTocChoosevCenter.hosts;
               myTocCheckImport.vCenterGuid = myTocChoosevCenter.activeVcenter;
               break;
            case "TocBoot":
               myTocBoot.Build = this.Build;
               break;
            case "TocHostProfilesPage":
               // Host profiles are disabled for builds with major version 3.
               myTocHostProfilesPage.Enabled = !(myTocVersionPage.hostBuild.MajorVersion == 3);
               myTocHostProfilesPage.wizardFolder = myTocAddVC.wizardFolder;
               break;
            case "TocConnectionSettingsPage":
               // Copies the imported host's fields into Host through its web-service export and
               // import methods. Then it takes the imported HostSystem, builds the Anaconda data,
               // and has the add-vCenter page fetch pVDC data.
               Host.UpdateFromWebService(myTocCheckImport.Host.UpdateToWebService());
               Host.HostSystem = myTocCheckImport.Host.HostSystem;
               Host.createAnaconda();
               myTocAddVC.getPVDC();
               break;
            default:
               break;
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region frm code

      /// <summary>
      /// Designer layout for the inherited wizard controls. The title set here is overwritten by
      /// the constructor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConvertESXWizzard));
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
         this.pnlHeading.SuspendLayout();
         this.pnlButtons.SuspendLayout();
         this.mPnlWait.SuspendLayout();
         this.SuspendLayout();
         // 
         // picWatermark
         // 
         this.picWatermark.Location = new System.Drawing.Point(64, 16);
         // 
         // tocTOC
         // 
         this.tocTOC.LineColor = System.Drawing.Color.Black;
         this.tocTOC.Size = new System.Drawing.Size(152, 242);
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
         this.pnlPage.Size = new System.Drawing.Size(296, 242);
         // 
         // mPnlWait
         // 
         this.mPnlWait.Location = new System.Drawing.Point(517, 15);
         // 
         // FormConvertESXWizzard
         // 
         this.ClientSize = new System.Drawing.Size(796, 491);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "FormConvertESXWizzard";
         this.Text = "Set Host Password";
         ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
         this.pnlHeading.ResumeLayout(false);
         this.pnlButtons.ResumeLayout(false);
         this.mPnlWait.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion
   }
}
