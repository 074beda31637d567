/*
 * Builds a new host from a clone of an existing one and walks the user through pages for
 * connection settings, an optional blade, MAC and IP addresses and an optional host profile. The
 * constructor creates every page around the same newHost object, AddPages chooses which of them
 * are shown, and DoFinish copies the page values back into newHost and closes with
 * DialogResult.OK. While the user moves between pages, BeforeActivate passes MAC addresses from
 * the chosen blade to the MAC/IP page.
 */
using System;
using System.Windows.Forms;
using vimPXE;
using pxeutil;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.CloneHost
{
    public partial class CloneHostWizzard : TocWizard
    {
        public ESXHost newHost;

        private TocAddBlade myTocAddBlade;
        private TocCloneMACIPPage myTocCloneMACIPPage;
        private TocConnectionSettingsPage myTocConnectionSettingsPage;
        private TocHostProfilesPage myTocHostProfilesPage;


        public CloneHostWizzard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The pages and newHost are only set here, so AddPages, DoFinish, GUID and Password need a
        /// wizard built with this constructor.
        /// </summary>
        public CloneHostWizzard(ESXHost lHost):this()
        {
            newHost = new ESXHost(lHost.clone(), false);
            // The clone gets a fresh status marked connected, online, powered on and out of
            // maintenance mode, whatever the source host's state.
            newHost.hostStatus = new pxeHostSystemStatus();
            newHost.hostStatus.connectionState = HostSystemConnectionState.connected;
            newHost.hostStatus.inMaintenanceMode = false;
            newHost.hostStatus.networkState = pxeHostNetworkState.OnLine;
            newHost.hostStatus.powerState = HostSystemPowerState.poweredOn;
            newHost.hostStatus.Status = pxeHostStatus.Connected;
            
            this.myTocConnectionSettingsPage = new TocConnectionSettingsPage(this, newHost);
            this.myTocCloneMACIPPage = new TocCloneMACIPPage(this, newHost);
            myTocHostProfilesPage = new TocHostProfilesPage(this, newHost);
            myTocAddBlade = new TocAddBlade(this, newHost);
        
            Text = String.Format("Clone Host {0}", lHost.hostName); 
        }

        /// <summary>
        /// GUID of the cloned host
        /// </summary>
        public Guid GUID
        {
            get 
            { 
                return newHost.GUID;
            }
        } 

        /// <summary>
        /// Password set by "Connection Settings" Page
        /// </summary>
        public string Password
        {
            get 
            {
                return myTocConnectionSettingsPage.Password;
            }
        }

        public override void AddPages()
        {
            this.mPages.AddPage(myTocConnectionSettingsPage);
            // The blade page is only offered when at least one active blade exists, and its blade
            // list is loaded right after it is added.
            if(Globals.Blades.countActive() > 0)
            {
                this.mPages.AddPage(myTocAddBlade);
                myTocAddBlade.getBlades();
            }
            this.mPages.AddPage(myTocCloneMACIPPage);

            //if attached host profile set can be applied
		    if(newHost.hostProfile != null && newHost.hostProfile.name != string.Empty )
		    {
                this.mPages.AddPage(myTocHostProfilesPage);
		    }
        

            // Initialize runs once, after every page for this run has been added.
            mPages.Initialize();

        }

        public override void DoFinish()
        {
            this.newHost.hostName = this.myTocConnectionSettingsPage.Hostname;
            
            // With no blade selected, the blade fields keep the values copied from the source
            // host.
            if (this.myTocAddBlade.selectedBlade != null)
            {
                this.newHost.blade.GUID = this.myTocAddBlade.selectedBlade.bladeGuid;
                this.newHost.blade.DN = this.myTocAddBlade.selectedBlade.dn;
                this.newHost.blade.serviceProfileDn = this.myTocAddBlade.selectedBlade.serviceProfileDn;
                this.newHost.blade.UUID = this.myTocAddBlade.selectedBlade.UUID;
                this.newHost.blade.vendor = this.myTocAddBlade.selectedBlade.vendor;
            }

            this.newHost.networkConfig.ipAddress = this.myTocCloneMACIPPage.ipAddress;
            this.newHost.networkConfig.subnetMask = this.myTocCloneMACIPPage.subnetMask;
            this.newHost.networkConfig.defaultGateway = this.myTocCloneMACIPPage.defaultGateway;
            this.newHost.MACvmnic0 = this.myTocCloneMACIPPage.MAC0;
            this.newHost.MACvmnic1 = this.myTocCloneMACIPPage.MAC1;
            this.newHost.hostProfile = this.myTocHostProfilesPage.hostProfile;

            this.DialogResult = DialogResult.OK;
      
        }

        protected override void  BeforeActivate()
        {
        
            // With no page being left, as on the first activation, nothing is passed on.
            if (mPageLeaving == null)
                return;
        
            switch (mPageEntering.Name)
            {
                case "TocCloneMACIPPage":
                        //if MAC is forced by selected Blade write those MACs
                    if (myTocAddBlade.selectedBlade != null)
                    {
                        this.myTocCloneMACIPPage.ForcedMacFromBlade = true;
                        this.myTocCloneMACIPPage.MAC0 = (MacAddr)myTocAddBlade.selectedBlade.MAC0;
                        this.myTocCloneMACIPPage.MAC1 = (MacAddr)myTocAddBlade.selectedBlade.MAC1;
                    }
                    
                    break;

                default:
                    break;
            } 
        
        }
    }
}
