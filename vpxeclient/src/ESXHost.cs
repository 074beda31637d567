/*
 * Represents one ESX host in two ways. The first is the record kept by the PXE service, which
 * holds the inherited fields. The second is an optional live HostSystem handle. Power, boot-mode,
 * password, WOL and update actions go to Globals.PXEManager as tasks that formUtility.waitTask
 * blocks on. Maintenance mode, lockdown, reboot, shutdown and disconnect go straight to the
 * HostSystem, and only when hostStatus says the host is connected. Config, hardware, network and
 * config-manager objects are read lazily from the handle and cached. Replacing the handle clears
 * those caches. Related agent, blade, build, vCenter and tools objects are looked up in Globals
 * collections by GUID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using vpxeclient.Agents;
using VpxClientCommon.Util;
using vimPXE;
using pxeutil;
using Vmomi;
using Vmomi.Option;
using Vmomi.Host;
using VirtualInfrastructure;
using VMware.VIClient.Plugins2;
using log4net;
namespace vpxeclient
{
    /// <summary>
    /// Extends ESXHostFields, which supplies hostName, GUID, bootMode, hostStatus storage and the
    /// other persisted fields used here, and adds the live-host behaviour on top.
    /// </summary>
    public class ESXHost : ESXHostFields
    {
        /// <summary>
        /// Backup files known for this host. Every constructor path creates the list for this GUID,
        /// and Backup_Build_from_WebHostFields refreshes it. The active config bundle is picked
        /// from this list by GUID.
        /// </summary>
        public BackupFiles BckFileList;
        /// <summary>
        /// Starts as Unknow through Initialize.
        /// </summary>
        public vimPXE.pxeHostStatus _PXEStatus;
        /// <summary>
        /// Backing field for ConfigBundleFile. Set it through the property so the inherited
        /// BackupGUID stays in step.
        /// </summary>
        protected pxeBackupFile _ConfigBundleFile;

        /// <summary>
        /// Lazily filled caches read from _HostSystem. Null means "not fetched yet", so the next
        /// read of the matching property fetches again. Assigning HostSystem resets all four.
        /// </summary>
        private Vmomi.Host.ConfigInfo _ConfigInfo;
        private Vmomi.Host.ConfigManager _ConfigManager;
        private Vmomi.Host.HardwareInfo _HardwareInfo;
        private Vmomi.HostSystem _HostSystem;
        private Vmomi.Host.NetworkInfo _NetworkInfo;

        /// <summary>
        /// Called by every constructor. The GUID-plus-name constructor runs it twice, once through
        /// the chained constructor, which only re-sets the same status.
        /// </summary>
        private void Initialize() {
            _PXEStatus = pxeHostStatus.Unknow;
        }


        /// <summary>
        /// Builds a host known only by GUID. It starts unlocked and with an empty backup list.
        /// Setting Lockdown to its current value only stores it, so no host call is made here.
        /// </summary>
        public ESXHost(Guid lGuid)
            : base(lGuid)
        {
            this.Initialize();
            this.Lockdown = false;
            this.toConvert2ESXi = false;
            BckFileList = new BackupFiles(this.GUID);
        }
        /// <summary>
        /// Chains to the GUID constructor so BckFileList and Lockdown are set up there, then
        /// records the host name.
        /// </summary>
        public ESXHost(Guid lGuid, String lhostname): this(lGuid) {
            this.Initialize();
            this.toConvert2ESXi = false;
            this.hostName = lhostname;
        }
        /// <summary>
        /// Builds the host from a PXE service record. With refresh true it also loads the backup
        /// list and, for stateful installs, the active config bundle from that record.
        /// </summary>
        public ESXHost(vimPXE.pxeHostFields lhost, bool refresh) : base(lhost) {
            this.Initialize();
            this.toConvert2ESXi = false;
            BckFileList = new BackupFiles(this.GUID);
            if (refresh) {
                this.Backup_Build_from_WebHostFields(lhost);
            }
        }

        /// <summary>
        /// Reads the GUID of the current config bundle rather than the inherited field. When no
        /// bundle is set, the access throws and the catch turns that into Guid.Empty, so callers
        /// such as contain can test against Empty.
        /// </summary>
        public Guid BackupGUID {
            get {
                try {
                    return this.ConfigBundleFile.GUID;
                } catch {
                    return Guid.Empty;
                }
            }
        }

        /// <summary>
        /// When true, the instance HostStatus2String shows a conversion notice instead of the
        /// normal state text.
        /// </summary>
        public bool toConvert2ESXi { get; set; }

        // PROPERTY

        public virtual vimPXE.pxeBackupFile ConfigBundleFile {
            get {
                return this._ConfigBundleFile;
            }
            // Mirrors the bundle GUID into the inherited BackupGUID, with null becoming
            // Guid.Empty, so both views of the active backup agree.
            set {
                base.BackupGUID = value == null ? Guid.Empty : value.GUID;
                this._ConfigBundleFile = value;
            }
        }

        /// <summary>
        /// Fetched once per HostSystem and then reused. Unlike the other lazy getters there is no
        /// null guard, so reading it while HostSystem is null throws. updateFromVMOMI catches and
        /// shows that.
        /// </summary>
        public Vmomi.Host.ConfigInfo ConfigInfo {
            get {
                if (this._ConfigInfo == null) {
                    this._ConfigInfo = this.HostSystem.GetConfig(); ;
                }
                return this._ConfigInfo;
            }
        }
        public Vmomi.Host.ConfigManager ConfigManager {
            get {
                if (this._ConfigManager == null) {
                    // Stays null while no handle is set. Because null is the "not fetched" marker,
                    // a later read after HostSystem is assigned fetches it then.
                    this._ConfigManager = this._HostSystem == null ? null : this.HostSystem.GetConfigManager();
                }
                return this._ConfigManager;
            }
        }
        public Vmomi.Host.HardwareInfo HardwareInfo {
            get {
                if (this._HardwareInfo == null) {
                    // Same pattern as ConfigManager: null without a handle, fetched and kept once
                    // a handle exists.
                    this._HardwareInfo = this._HostSystem == null ? null : this.HostSystem.GetHardware();
                }
                return this._HardwareInfo;
            }
        }        
        public vimPXE.pxeHostSystemStatus hostStatus {
            get {
                return this._hostStatus;
            }
            // Logs connection, maintenance and power state only when a different status is
            // assigned. A null status is stored without logging. Many members read
            // hostStatus.connectionState, so a null status makes those throw into their own catch
            // blocks.
            set {
                if (this._hostStatus != value)
                {
                    if (value != null)
                        Globals.log.InfoFormat("Host:{0} connectionState:{1} MaintenanceMode:{2} powerState:{3}",
                            hostName,
                            value.connectionState.ToString(),
                            value.inMaintenanceMode.ToString(),
                            value.powerState.ToString()
                            );

                    this._hostStatus = value;
                }
            }
        }
        public Vmomi.HostSystem HostSystem
        {
            get
            {
                return this._HostSystem;
            }
            // Clears every cached object before storing the new handle, so ConfigInfo and the
            // others are fetched again from the new host object instead of showing data from the
            // old one. Assigning null, as reDeploy does, makes Standalone report true.
            set
            {
                try
                {
                    this._ConfigInfo = null;
                    this._NetworkInfo = null;
                    this._HardwareInfo = null;
                    this._ConfigManager = null;
                    this._HostSystem = value;
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                    this._HostSystem = null;
                }
            }
        }        
        public bool Lockdown
        {
            get
            {
                return base.Lockdown;
            }
            // On a real change, the new value is stored first and only then pushed to a connected
            // host, because _setLockDown reads this.Lockdown to choose between DisableAdmin and
            // EnableAdmin. An unchanged value, or a host that is not connected, only updates the
            // stored field.
            set
            {
                if (base.Lockdown != value)
                {
                    base.Lockdown = value;
                    if (this.hostStatus.connectionState == HostSystemConnectionState.connected)
                        this._setLockDown();
                }
                else
                {
                    base.Lockdown = value;
                }
            }
        }
        public bool MaintenanceMode
        {
            // Reports the last known status rather than asking the host. A null hostStatus throws,
            // and that is caught and reported as false.
            get
            {
                try {
                    return this.hostStatus.inMaintenanceMode;
                } catch {
                    return false;
                }
            }
            // Acts only on a connected host. Entering uses the global timeout and the
            // evacuate-powered-off setting, and leaving uses the same timeout. The getter changes
            // only once a new hostStatus arrives, not as a direct result of this call.
            set
            {
                try
                {
                    if (this.hostStatus.connectionState == HostSystemConnectionState.connected)
                    {
                        if (value)
                            this._EnterMaintenanceMode(Settings.GlobalSettings.MantenainceModeTimeout, Settings.GlobalSettings.evacuatePoweredOffVms);
                        else
                            this._ExitMaintenanceMode(Settings.GlobalSettings.MantenainceModeTimeout);
                    }
                }
                catch (Exception e)
                {
                    Globals.log.ErrorFormat("Failed Maintenance mode change Host {0}", this.hostName);
                    Globals.LogException(e);
                }
            }
        }
        public Vmomi.Host.NetworkInfo NetworkInfo
        {
            // Cached separately from ConfigInfo, using its own GetConfig call. With no handle it
            // stays null. A failed fetch returns null without caching, so the next read tries
            // again.
            get
            {
                if (this._NetworkInfo == null)
                {
                    try
                    {
                        if (this._HostSystem != null)
                            this._NetworkInfo = this._HostSystem.GetConfig().Network;
                    }
                    catch
                    {
                        return null;
                    }
                }
                return this._NetworkInfo;
            }
        }

        public bool Standalone {
            get {
                // Before answering, a host with no handle but a clean password, a config bundle
                // and a vCenter that has vmomi triggers a reload of that vCenter's host data. The
                // answer is whether HostSystem is still null after that reload.
                if (this.HostSystem == null && this.PasswordIsClean() && this.ConfigBundleFile != null && getVCenter().vmomiPresent) {
                    getVCenter().getHostsData();
                }
                return (this.HostSystem == null);
            }
        }

        /// <summary>
        /// Maps a PXE status to display text. Unknow gives a single space, and any value not listed
        /// gives "Undefined".
        /// </summary>
        public static string HostStatus2String(pxeHostStatus lstatus) {
            string result = string.Empty;

            switch (lstatus) {
                case pxeHostStatus.Failed2ChangePassword:
                    result = "Failed to change password"; break;
                case pxeHostStatus.PasswordMissing:
                    result = "Password Missing"; break;
                case pxeHostStatus.Disconnected: result = "Disconnected from vCenter"; break;
                case pxeHostStatus.Connected: result = "Connected to vCenter"; break;
                case pxeHostStatus.NotResponding: result = "Not Responding to vCenter"; break;
                case pxeHostStatus.Unknow: result = " "; break;
                case pxeHostStatus.JobInProgress: result = "Job in progress"; break;
                case pxeHostStatus.Failed2Join: result = "Failed to join vCenter"; break;
                case pxeHostStatus.pxeIPAssigned: result = "Assigned IP"; break;
                case pxeHostStatus.Restored: result = "Restored"; break;
                case pxeHostStatus.waitIPPh: result = "Wait BOOTP Address"; break;
                case pxeHostStatus.download: result = "Downloading"; break;
                case pxeHostStatus.poweredOFF: result = "Powered OFF"; break;
                case pxeHostStatus.Present: result = "ON Line"; break;
                case pxeHostStatus.unreachable: result = "Unreachable"; break;
                case pxeHostStatus.WakeOnLan: result = "Wake On Lan"; break;
                case pxeHostStatus.NewOne: result = "New Host"; break;
                case pxeHostStatus.changedRootPWD: result = "Changed root passwd"; break;
                case pxeHostStatus.Ready2Join: result = "Ready to join"; break;
                case pxeHostStatus.Failed2Reconnect: result = "Failed to Reconnect to vCenter"; break;
                default: result = "Undefined"; break;
            }
            return result;
        }
    
        // INSTANCE METHOD
        public MacAddr AddMAC(MacAddr MacID) {
            // Converts the MAC to text and uses the string overload from the base class.
            return AddMAC(MacID.ToString());
        }
        /// <summary>
        /// Refreshes the backup list from the service record. For stateful installs it also selects
        /// the active bundle by the record's BackupGUID; an Empty GUID clears the bundle and logs
        /// the host as new. Stateless installs leave ConfigBundleFile as it was. Any exception is
        /// logged and reported as false.
        /// </summary>
        public bool Backup_Build_from_WebHostFields(vimPXE.pxeHostFields lhost)
        {
            try
            {
                this.BckFileList.Refresh(lhost.BackupFiles);
                if (this.installationType == pxeInstallationType.stateful) {
                    Guid BckGuid = lhost.BackupGUID;
                    if (BckGuid != Guid.Empty)
                        this.ConfigBundleFile = this.BckFileList[BckGuid];
                    else {
                        this.ConfigBundleFile = null;
                        Globals.log.InfoFormat("Host:{0} GUID:{1} is a new one", this.hostName, lhost.GUID);
                    }
                        
                }
                return true;                
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                return false;
            }
        }
        public bool BladePowerManagement(vimPXE.pxeBladePowerState action)
        {
            try
            {
                // Starts the enclosure power task and blocks until waitTask returns. true.Equals
                // succeeds only when the returned object is the boolean true, so false, null or
                // any other result counts as failure.
                bool result = true.Equals(formUtility.waitTask(Globals.PXEManager, Globals.PXEManager.hostPower_task(GUID, action)));
                if (result)
                    Globals.log.InfoFormat("Host {0} {1} Success", this.hostName, action.ToString());
                else
                    Globals.log.ErrorFormat("Host {0} {1} failed", this.hostName, action.ToString());
                return result;
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                return false;
            }
        }

        public vimPXE.pxeHostStatus CheckState() {
            // Gives Unknow when no status object has been received yet, instead of throwing.
            if (this.hostStatus == null) return pxeHostStatus.Unknow;
            return this.hostStatus.Status;
        }
        /// <summary>
        /// Text search used for filtering. An empty filter matches every host. Each enabled filter
        /// category is tried in order, and the first hit returns true. Fields are lower-cased but
        /// the filter is not, so it must arrive lower-case to match names. For example, filter
        /// "esx" with Name enabled matches hostName "ESX01" because "esx01" contains "esx". IP and
        /// gateway text is compared as stored.
        /// </summary>
        public bool contain(string filter, filterMenu lfilter) {
            if (filter == String.Empty) return true;
            if (lfilter.Name && this.hostName.ToLower().Contains(filter)) return true;
            if (lfilter.MACvmnic && (MACvmnic0.ToString().ToLower().Contains(filter) || MACvmnic1.ToString().ToLower().Contains(filter))) return true;
            // The Guid.Empty checks stop the get* lookups from running for unset links. Those
            // lookups rethrow when the GUID is not in the Globals collection, and that exception
            // leaves contain.
            if (lfilter.Agent && (this.pxeGUID != Guid.Empty && getAgent().hostname.ToLower().Contains(filter))) return true;
            if (lfilter.Build && (this.buildGUID != Guid.Empty) && (this.getBuild().name.ToLower().Contains(filter))) return true;
            if (lfilter.IPAddress && (this.networkConfig.ipAddress.Contains(filter) || this.networkConfig.subnetMask.Contains(filter))) return true;
            if (lfilter.HostProfile && (this.hostProfile.name.ToLower().Contains(filter))) return true;
            if (lfilter.Blade && (this.blade.GUID != Guid.Empty) && (this.getBlade().name.ToLower().Contains(filter))) return true;
            if (lfilter.DefaultGW && (this.networkConfig.defaultGateway.Contains(filter))) return true;
            if (lfilter.PVDC && (this.pVDC.name.ToLower().Contains(filter)))return true;
            if (lfilter.VMTools && (this.vmToolGuid != Guid.Empty) && getVMTools().version.Contains(filter)) return true;
            if (lfilter.VCenter && (this.getVCenter().InstanceName.ToLower().Contains(filter))) return true;
            if (lfilter.Backup && (this.BackupGUID != Guid.Empty && this.ConfigBundleFile.Name.ToLower().Contains(filter))) return true;
            return false;
        }
        /// <summary>
        /// Skips hosts that are not connected. _Disconnect checks again and swallows its own
        /// failures, so this catch only sees errors from reading hostStatus.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (this.hostStatus.connectionState == HostSystemConnectionState.connected) {
                    Globals.log.InfoFormat("Disconnect Host {0}", this.hostName);
                    this._Disconnect();
                }
            }
            catch (Exception e)
            {
                Globals.log.ErrorFormat("Failed - Disconnect Host {0}", this.hostName);
                Globals.LogException(e);
            }
        }        
        /// <summary>
        /// Looks up the agent in Globals by pxeGUID. A failure, such as a GUID not present, is
        /// logged and then thrown again so the caller sees it. getBlade, getBuild, getVCD and
        /// getVCenter follow the same pattern with their own GUIDs.
        /// </summary>
        public vpxeclient.Agents.Agent getAgent()
        {
            try
            {
                return Globals.pxeAgents[this.pxeGUID];
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Keyed by the blade link's GUID. PowerON, Reboot and Shutdown call this only after
        /// checking that GUID is not Empty.
        /// </summary>
        public vimPXE.pxeBladeSystem getBlade()
        {
            try
            {
                return Globals.Blades[this.blade.GUID];
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw ex;
            }
        }
        public vpxeclient.Builds.clBuild getBuild()
        {
            try
            {
                return Globals.Build[this.buildGUID];
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw ex;
            }
        }
        public vimPXE.pxeVCD getVCD() {
            try {
                return Globals.VMCloudDirectors[this.pVDC.GUID];
            } catch (Exception ex) {
                Globals.LogException(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Keyed by the vCenter GUID stored on the host's folder. Standalone and contain reach the
        /// vCenter through this.
        /// </summary>
        public VCenter getVCenter() {
            try {
                return Globals.vCenter[this.vCenterFolder.vCenterGuid];
            } catch (Exception ex) {
                Globals.LogException(ex);
                throw ex;
            }
        }
        public vimPXE.pxeVMwareTool getVMTools()
        {
            try
            {
                // An unset tools link returns null instead of attempting the lookup. A set but
                // unknown GUID still throws.
                if (this.vmToolGuid != Guid.Empty)
                    return Globals.vmTools[this.vmToolGuid];
                return null;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw ex;
            }
        }
        public string HostStatus2String() {
            // The conversion flag takes priority over whatever state CheckState reports.
            if (this.toConvert2ESXi) return "Need Conversion to ESXi";
            return ESXHost.HostStatus2String(this.CheckState());
        }
        /// <summary>
        /// Turns the live handle into a plugin object reference and opens it in the Hosts view of
        /// the client inventory. If there is no handle but the status says connected, it reloads
        /// host data and calls itself once more only if a handle appeared. That second call takes
        /// the first branch, so the recursion stops there.
        /// </summary>
        public void NavigateTo()
        {
            try
            {
                if (this._HostSystem != null)
                {
                    VMware.VIClient.Plugins2.ManagedObjectReference moRef = VirtualInfrastructure.ManagedObjectReferenceImpl.ToManagedObjectReference(_HostSystem);
                    vimPXEPlugin.VIApplication.Inventory.NavigateTo(moRef, VMware.VIClient.Plugins2.NavigationKeys.Hosts);
                }
                else if (this.hostStatus.connectionState == HostSystemConnectionState.connected) {
                    Globals.vCenter.getHostData();
                    if (this._HostSystem != null) NavigateTo();
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }
        public bool PowerON()
        {
            try
            {
                // Blade hosts let the user choose between enclosure power-up and Wake-on-LAN. The
                // dialog is told whether the blade system itself is connected. Cancelling returns
                // false, and so does an OK with neither choice, which falls through to the final
                // return. Non-blade hosts go straight to WOL.
                if (this.blade.GUID != Guid.Empty)
                {
                    using (FormPower fpw = new FormPower(this.hostName, this.getBlade().ConnectionState == HostSystemConnectionState.connected))
                    {
                        if (fpw.ShowDialog() == DialogResult.OK)
                        {
                            if (fpw.DialogPowerResult == FormPower.powerType.Enclosure)
                                return this.BladePowerManagement(pxeBladePowerState.up);
                            if (fpw.DialogPowerResult == FormPower.powerType.Esx)
                                return this.WOL();
                        }
                        else
                            return false;
                    }
                }
                else
                    return this.WOL();
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
            return false;
        }
        public bool Reboot(bool force)
        {
            try
            {
                // Blade hosts offer an immediate hard reset through the enclosure or a software
                // reboot. Other hosts first get a Yes/No confirmation, and "No" returns false.
                if (this.blade.GUID != Guid.Empty)
                {
                    using (FormPowerReboot fbr = new FormPowerReboot(this.hostName))
                    {
                        if (fbr.ShowDialog() == DialogResult.OK)
                        {
                            if (fbr.DialogPowerResult == FormPowerReboot.powerType.Enclosure)
                                return this.BladePowerManagement(pxeBladePowerState.hard_reset_immediate);
                            if (fbr.DialogPowerResult == FormPowerReboot.powerType.Esx)
                                return this.softwareReset(force);
                        }
                        else
                            return false;
                    }
                }
                else if (MessageBox.Show("Are you sure?                   ", "Reboot" + this.hostName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    return this.softwareReset(force);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
            return false;
        }
        public bool Reconnect(String password) {
            try
            {
                // An already connected host returns true without contacting the service. Otherwise
                // the PXE manager performs the reconnect with the given password. Failures are
                // both logged and shown to the user.
                if (this.hostStatus.connectionState == HostSystemConnectionState.connected) return true;
                return Globals.PXEManager.hostReconnect(this.GUID, password);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                Dialogs.ShowException(e);
                return false;
            }
        }
        public bool Reconnect()
        {
            try
            {
                // Same as the password overload, but hands the service an empty password.
                if (this.hostStatus.connectionState == HostSystemConnectionState.connected) return true;
                return Globals.PXEManager.hostReconnect(this.GUID, String.Empty);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                Dialogs.ShowException(e);
                return false;
            }
        }
        /// <summary>
        /// Steps run in this order: set the new password, optionally delete every backup on the
        /// server and then empty the local list, switch boot mode to Normal, drop the live handle
        /// and its caches, and mark the host NewOne. A failure midway is only logged, so the
        /// earlier steps stay applied.
        /// </summary>
        public void reDeploy(clReDeploy redeploy)
        {
            try
            {
                this.setPassword(redeploy.Password);
                if (redeploy.RemoveAllState)
                {
                    Globals.PXEManager.backupRemoveAll(this.GUID);
                    this.BckFileList.Clear();
                }
                this.setBootMode(vimPXE.pxeBootMode.Normal);
                // setBootMode already stores the mode before starting its task, so this repeats
                // the same value.
                this.bootMode = vimPXE.pxeBootMode.Normal;
                this.HostSystem = null;
                this.hostStatus.Status = pxeHostStatus.NewOne;
                Globals.log.InfoFormat("Host {0} set boot mode to {1}", this.hostName, this.bootMode);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }
        /// <summary>
        /// Replaces the active bundle with whatever the service reports, which also updates the
        /// inherited BackupGUID. On failure it returns null and leaves the previous bundle in
        /// place.
        /// </summary>
        public vimPXE.pxeBackupFile RefreshActiveBackup() {
            try {
                this.ConfigBundleFile = Globals.PXEManager.getHostActiveBackup(this.GUID);
                return this.ConfigBundleFile;
            } catch (Exception ex) {
                Globals.LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// Removes the host from inventory only when it is connected, has a handle and is in
        /// maintenance mode; otherwise nothing happens. The status shows JobInProgress while
        /// Destroy runs. The handle and caches are then cleared directly, bypassing the setter, and
        /// the status returns to Unknow. Destroy is not wrapped in a try, so its exception reaches
        /// the caller with the status still JobInProgress.
        /// </summary>
        public void RemoveFromVC()
        {
            if (this.hostStatus.connectionState != HostSystemConnectionState.connected) return;
            if (this.HostSystem != null)
            {
                if (this.MaintenanceMode)
                {
                    this.hostStatus.Status = pxeHostStatus.JobInProgress;
                    this.HostSystem.Destroy();
                    this._HostSystem = null;
                    this._ConfigInfo = null;
                    this._NetworkInfo = null;
                    this._HardwareInfo = null;
                    this._ConfigManager = null;
                    this.hostStatus.Status = pxeHostStatus.Unknow;
                }
            }
        }
        public bool setActiveBackup(vimPXE.pxeBackupFile lbck)
        {
            try
            {
                // The service returns the bundle it made active, and null means it refused. That
                // return value, not lbck, becomes ConfigBundleFile.
                this.ConfigBundleFile = Globals.PXEManager.setHostActiveBackup(lbck);
                if (this.ConfigBundleFile == null)
                {
                    Globals.log.Error("Set Host Active Backup fail");
                    return false;
                }
                Globals.log.Error("Setted  Host Active Backup ");
               
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }
        public void setBootMode(vimPXE.pxeBootMode lbootMode)
        {
            // The local boot mode is updated before the task runs and is kept even when the task
            // fails; a failure is only logged.
            this.bootMode = lbootMode;
            bool result = true.Equals(formUtility.waitTask(Globals.PXEManager, Globals.PXEManager.hostBootMode_task(this.GUID, lbootMode)));
            if (result)
                Globals.log.InfoFormat("Host {0} boot mode to {1} Success", this.hostName, lbootMode.ToString());
            else
                Globals.log.ErrorFormat("Host {0} boot mode to {1} Failed", this.hostName, lbootMode.ToString());
        }
        public void setPassword(String pwd)
        {
            try
            {
                // A task that finishes with anything other than true shows an error dialog. An
                // exception from the task path instead leads to the catch, which offers a direct,
                // non-task password reset.
                bool result = true.Equals(formUtility.waitTask(Globals.PXEManager, Globals.PXEManager.setHostPassword_task(this.GUID, pwd)));
                if (result)
                {
                    Globals.log.InfoFormat("Host {0} change password Success", this.hostName);
                }
                else
                {
                    Dialogs.ShowError("Error to change password on Host " + this.hostName);                    
                    Globals.log.ErrorFormat("Host {0} change password Failed", this.hostName);
                }
            }
            catch (Exception ex)
            {
                // If the user agrees, the synchronous service call is tried, and its failure is
                // logged and shown. If the user declines, the original exception is logged and an
                // error is shown. The first exception is only logged on the decline path.
                if (Dialogs.ShowYesNoQs("Do you want reset the password anyway?", "There is a problem to remove the host") == DialogResult.Yes)
                    try
                    {
                        Globals.PXEManager.setHostPassword(this.GUID, pwd);
                    }
                    catch (Exception ex2)
                    {
                        Globals.LogException(ex2);
                        Dialogs.ShowError("Error to change password on Host " + this.hostName);
                    }
                else
                {
                    Globals.LogException(ex);
                    Globals.log.ErrorFormat(" Password for Host {0} failed ", this.hostName);
                    Dialogs.ShowError("Error to change password on Host " + this.hostName);
                }
            }
        }
        public bool Shutdown(bool force)
        {
            try
            {
                // Blade hosts choose between enclosure power-down and a software shutdown. Other
                // hosts get the software shutdown directly, with no confirmation.
                if (this.blade.GUID != Guid.Empty)
                {
                    using (FormPowerDown ffpd = new FormPowerDown(this.hostName))
                    {
                        if (ffpd.ShowDialog() == DialogResult.OK)
                        {
                            if (ffpd.DialogPowerResult == FormPowerDown.powerType.Enclosure)
                                return this.BladePowerManagement(pxeBladePowerState.down);
                            if (ffpd.DialogPowerResult == FormPowerDown.powerType.Esx)
                                return this.softwareShutdown(force);
                        }
                        else
                            return false;
                    }
                }
                else
                    return this.softwareShutdown(force);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
            return false;
        }
        /// <summary>
        /// Returns true as soon as the request has been issued to a connected host. _Shutdown
        /// swallows its own exceptions, so true means the request was attempted, not that the host
        /// went down. A host that is not connected gives false.
        /// </summary>
        public bool softwareShutdown(bool force)
        {
            try
            {
                if (this.hostStatus.connectionState == HostSystemConnectionState.connected)
                {
                    Globals.log.InfoFormat("ShutDown Host {0}", this.hostName);
                    this._Shutdown(force);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                Dialogs.ShowException(ex);
                return false;
            }
        }
        public void StartConfig()
        {
            try
            {
                // Starts configuration only for a host that has no live handle yet and whose
                // network state is OnLine. The task is started but not awaited.
                if (this.HostSystem == null && this.hostStatus.networkState == pxeHostNetworkState.OnLine)
                    Globals.PXEManager.configureHost_task(this.GUID);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }
        public bool Update(bool wait)
        {
            try
            {
                // Sends the host's fields as built by UpdateToWebService. With wait set, the
                // result follows the task outcome. Without it, true is returned right after
                // sending. Exceptions are not handled here and go to the caller.
                pxeTask ptsk = Globals.PXEManager.hostUpdate_task(this.UpdateToWebService());
                if (wait){
                    if (true.Equals(formUtility.waitTask(Globals.PXEManager,ptsk))) {
                        Globals.log.InfoFormat("Host {0} update Success", this.hostName);
                        return true;
                    } else {
                        Globals.log.ErrorFormat("Host {0} update failed", this.hostName);
                        return false;
                    }
                } else {
                    Globals.log.ErrorFormat("Host {0} update sent - No Wait", this.hostName);
                    return true;
                }
            }
            catch (Exception ex) {
                throw ex;
            }
        }
        public bool UpdateEverythingFromWebService(vimPXE.pxeHostFields lhost)
        {
            try
            {
                // The backup step runs only if the field update succeeded, and both must succeed
                // for true. A host the service now marks NewOne has been reset, so a live handle
                // held from before is dropped together with its caches.
                if (this.UpdateFromWebService(lhost) && this.Backup_Build_from_WebHostFields(lhost))
                {
                    if (this.hostStatus.Status == pxeHostStatus.NewOne && this._HostSystem != null){
                        this._HardwareInfo = null;
                        this._HostSystem = null;
                        this._ConfigManager = null;
                        this._ConfigInfo = null;
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }        
        /// <summary>
        /// Compares the stored configuration with the live host and offers to adopt the
        /// differences. Current values are copied into locals first. Each live value that is
        /// non-empty and differs replaces its local and adds a line to the message. Only after the
        /// user confirms are the locals written back and sent with Update. For example, stored
        /// vmnic0 "aa:bb:cc:00:00:01" against live "aa:bb:cc:00:00:02" adds one line and moves
        /// _mac0 to the live value.
        /// </summary>
        public void updateFromVMOMI() {
            String _mac0 = this.MACvmnic0.ToString();
            String _mac1 = this.MACvmnic1.ToString();
            String _dns0 = this.networkConfig.server0;
            String _dns1 = this.networkConfig.server1;
            String _ntp0 = this.ntpConfig.server0;
            String _ntp1 = this.ntpConfig.server1;
            String _syslog = this.syslogConfig;
            Guid   _buildGUID = this.buildGUID;
            try {
                // Holds one line per detected difference. If it is still empty at the end, no
                // change was found.
                StringBuilder sr = new StringBuilder();
                // Each NIC, DNS and NTP check first makes sure the live list is long enough, so a
                // host with fewer entries just leaves the stored value alone.
                if (ConfigInfo.Network.Pnic.Count > 0 && ConfigInfo.Network.Pnic[0].Mac != string.Empty && _mac0 != ConfigInfo.Network.Pnic[0].Mac) {
                    sr.AppendFormat("vmnic0 MAC : from {0} to {1}\n", _mac0, ConfigInfo.Network.Pnic[0].Mac);
                    _mac0 = ConfigInfo.Network.Pnic[0].Mac;
                }
                if (ConfigInfo.Network.Pnic.Count > 1 && ConfigInfo.Network.Pnic[1].Mac != string.Empty && _mac1 != ConfigInfo.Network.Pnic[1].Mac) {
                    sr.AppendFormat("vmnic1 MAC : from {0} to {1}\n", _mac1, ConfigInfo.Network.Pnic[1].Mac);
                    _mac1 = ConfigInfo.Network.Pnic[1].Mac;
                }
                if (ConfigInfo.Network.DnsConfig.Address.Count > 0 && ConfigInfo.Network.DnsConfig.Address[0] != string.Empty && _dns0 != ConfigInfo.Network.DnsConfig.Address[0]) {
                    sr.AppendFormat("Primary DNS Server: from {0} to {1}\n", _dns0, ConfigInfo.Network.DnsConfig.Address[0]);
                    _dns0 = ConfigInfo.Network.DnsConfig.Address[0];
                }
                if (ConfigInfo.Network.DnsConfig.Address.Count > 1 && ConfigInfo.Network.DnsConfig.Address[1] != string.Empty && _dns1 != ConfigInfo.Network.DnsConfig.Address[1]) {
                    sr.AppendFormat("Secondary DNS Server: from {0} to {1}\n", _dns1, ConfigInfo.Network.DnsConfig.Address[1]);
                    _dns1 = ConfigInfo.Network.DnsConfig.Address[1];
                }
                if (ConfigInfo.DateTimeInfo.NtpConfig.Server.Count > 0 && ConfigInfo.DateTimeInfo.NtpConfig.Server[0] != string.Empty && _ntp0 != ConfigInfo.DateTimeInfo.NtpConfig.Server[0]) {
                    sr.AppendFormat("Primary NTP Server: from {0} to {1}\n", _ntp0, ConfigInfo.DateTimeInfo.NtpConfig.Server[0]);
                    _ntp0 = ConfigInfo.DateTimeInfo.NtpConfig.Server[0];
                }
                if (ConfigInfo.DateTimeInfo.NtpConfig.Server.Count > 1 && ConfigInfo.DateTimeInfo.NtpConfig.Server[1] != string.Empty && _ntp1 != ConfigInfo.DateTimeInfo.NtpConfig.Server[1]) {
                    sr.AppendFormat("Primary NTP Server: from {0} to {1}\n", _ntp1, ConfigInfo.DateTimeInfo.NtpConfig.Server[1]);
                    _ntp1 = ConfigInfo.DateTimeInfo.NtpConfig.Server[1];
                }
                // Syslog and build checks run only when the host reports at least one advanced
                // option.
                if (ConfigInfo.Option.Count > 0) {
                    string syslogHost = string.Empty;
                    string syslogPort = string.Empty;
                    foreach (Vmomi.Option.OptionValue v in ConfigInfo.Option) {
                        if (v.Key.Contains("Syslog.Remote.Hostname")) {
                            if (v.Value.ToString() != string.Empty && !syslogConfig.Contains(v.Value.ToString())) {
                                sr.AppendFormat("Syslog Server: from {0} to {1}", syslogConfig, v.Value.ToString());
                                syslogHost = v.Value.ToString();
                            }
                        } else if (v.Key.Contains("Syslog.Remote.Port")) {
                            // The port is kept only when a syslog setting is already stored and
                            // does not already contain that port text.
                            if (syslogConfig != String.Empty && v.Value.ToString() != string.Empty && !syslogConfig.Contains(v.Value.ToString())) {
                                syslogPort = v.Value.ToString();
                            }
                        } else if (v.Key.Contains("Syslog.global.logHost") && syslogConfig != string.Empty && v.Value.ToString() != string.Empty) {
                            sr.AppendFormat("Syslog Server: from {0} to {1}", syslogConfig, v.Value.ToString());
                            _syslog = v.Value.ToString();
                        }
                    }
                    if(syslogHost!=string.Empty && syslogPort != string.Empty) {
                        _syslog = string.Format("udp:{0}:{1}", syslogHost, syslogPort);
                        sr.AppendFormat("Syslog Server: from {0} to {1}", syslogConfig, _syslog);
                    }
                    
                    
                    
                    // When the live build number differs from the assigned build's number, the
                    // first build in Globals.Build with the same number and a stateless flag
                    // matching the install type is chosen. The && pairs bind before ||, so
                    // stateful installs need a non-stateless build and stateless installs need a
                    // stateless one.
                    if (this.getBuild().build.ToString() != ConfigInfo.Product.Build) {
                        foreach (vpxeclient.Builds.clBuild bui in Globals.Build) {
                            if (bui.build.ToString() == ConfigInfo.Product.Build) {
                                if (this.installationType == pxeInstallationType.stateful && !bui.stateless ||
                                    this.installationType == pxeInstallationType.stateless && bui.stateless) {
                                        _buildGUID = bui.GUID;
                                        sr.AppendFormat("Build: from  {0} to {1}", this.getBuild().name, Globals.Build[_buildGUID].name);
                                        break;
                                }
                            }
                        }
                    }
                }
                
                // No differences produce an information dialog and nothing is sent.
                if (sr.Length == 0)
                    Dialogs.ShowInfo("No updated needed", "Host " + this.hostName + " Changed Configuation");
                else {
                    sr.AppendLine("Do you want change this settings?");
                    // On "Yes", every local is written back, including unchanged ones, which still
                    // hold the original values. The update is then sent without waiting.
                    if (Dialogs.ShowYesNoQs(sr.ToString(), "Host " + this.hostName + " Changed Configuation") == System.Windows.Forms.DialogResult.Yes) {
                        this.MACvmnic0 = _mac0;
                        this.MACvmnic1 = _mac1;
                        this.networkConfig.server0 = _dns0;
                        this.networkConfig.server1 = _dns1;
                        this.buildGUID = _buildGUID;
                        this.ntpConfig.server0 = _ntp0;
                        this.ntpConfig.server1 = _ntp1;
                        this.syslogConfig = _syslog;
                        this.Update(false);
                    }                    
                }
            } catch(Exception ex){
                // Any failure, such as a missing handle making ConfigInfo throw or an unknown
                // build GUID, is shown to the user. Nothing is written back if the failure happens
                // before confirmation.
                Dialogs.ShowException(ex);
            }
        }
        public bool WOL()
        {
            try
            {
                // Same task-and-wait pattern as BladePowerManagement: only a task result equal to
                // true counts as success.
                bool result = true.Equals(formUtility.waitTask(Globals.PXEManager, Globals.PXEManager.hostWOL_task(this.GUID))); ;
                if (result)
                    Globals.log.InfoFormat("Host {0} WOL Success", this.hostName);
                else
                    Globals.log.ErrorFormat("Host {0} WOL failed", this.hostName);
                return result;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Reconnects a host that is not connected but still has a handle. The status is
        /// JobInProgress while the vmomi Reconnect task runs with an empty ConnectSpec. The task is
        /// polled once a second while it is queued, and polling ends as soon as the state leaves
        /// queued. A HostSystem result becomes the new handle, which clears the caches, and sets
        /// Connected; anything else sets Failed2Join.
        /// </summary>
        private void reconnect2VC()
        {
            if (this.hostStatus.connectionState == HostSystemConnectionState.connected) return;
            if (this.HostSystem != null)
            {
                Vmomi.Task rTask = null;
                Vmomi.Host.ConnectSpec cnxSpec = new Vmomi.Host.ConnectSpec();
                this.hostStatus.Status = pxeHostStatus.JobInProgress;
                rTask = this.HostSystem.Reconnect(cnxSpec);
                Vmomi.TaskInfo tI = rTask.GetInfo();
                while (tI.State_ == Vmomi.TaskInfo.State.queued) {
                    tI = rTask.GetInfo();
                    System.Threading.Thread.Sleep(1000);
                }
                if (tI.Error != null)
                    Globals.log.Info(tI.Error.ToString());
                if (tI.Result is Vmomi.HostSystem) {
                    this.hostStatus.Status = pxeHostStatus.Connected;
                    this.HostSystem = tI.Result as Vmomi.HostSystem;
                    Globals.log.InfoFormat("{0} succesed to join", this.hostName);
                } else {                    
                    Globals.log.ErrorFormat("{0} failed to join", this.hostName);
                    this.hostStatus.Status = pxeHostStatus.Failed2Join;
                }
            }        
        }
        /// <summary>
        /// Returns true once the reboot request has been issued to a connected host. It returns
        /// false for any other connection state or when the call throws.
        /// </summary>
        private bool softwareReset(bool force)
        {
            try
            {
                if (this.hostStatus.connectionState != HostSystemConnectionState.connected) return false;
                Globals.log.InfoFormat("Reboot host {0}", this.hostName);
                this.HostSystem.Reboot(force);
                return true;
            }
            catch (Exception e)
            {
                Globals.LogException(e);
                return false;
            }
        }
        /// <summary>
        /// These private helpers each check the connection again, so they can be called without a
        /// prior check. They log and swallow exceptions, so callers cannot tell success from
        /// failure.
        /// </summary>
        private void _Disconnect()
        {
            try
            {
                if (this.hostStatus.connectionState != HostSystemConnectionState.connected) return;
                Globals.log.InfoFormat("Disconnect host {0}", this.hostName);
                this.HostSystem.Disconnect();
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }
        /// <summary>
        /// Passes the timeout and the evacuate flag through to the host call unchanged.
        /// </summary>
        private void _EnterMaintenanceMode(int timeout,bool evacuatePoweredOffVms)
        {
            try
            {
                if (this.hostStatus.connectionState != HostSystemConnectionState.connected) return;               
                Globals.log.InfoFormat("EnterMaintenanceMode host {0} TimeOut {1}", this.hostName, timeout);
                this.HostSystem.EnterMaintenanceMode(timeout, evacuatePoweredOffVms);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }
        /// <summary>
        /// Only the timeout applies when leaving maintenance mode.
        /// </summary>
        private void _ExitMaintenanceMode(int timeout)
        {
            try
            {
                if (this.hostStatus.connectionState != HostSystemConnectionState.connected) return;
                Globals.log.InfoFormat("ExitMaintenanceMode host {0} TimeOut {1}", this.hostName, timeout);
                this.HostSystem.ExitMaintenanceMode(timeout);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }
        /// <summary>
        /// Issues Reconnect with the given spec only when the host counts as connected. The
        /// returned task is not awaited.
        /// </summary>
        private void _Reconnect(ConnectSpec cnxSpec)
        {
            try
            {
                if (this.hostStatus.connectionState != HostSystemConnectionState.connected) return;
                Globals.log.InfoFormat("Reconnect host {0}", this.hostName);
                this.HostSystem.Reconnect(cnxSpec);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }
        /// <summary>
        /// Maps the stored flag to host calls: true calls DisableAdmin and false calls EnableAdmin.
        /// It reads this.Lockdown, so the new value must be stored before this runs.
        /// </summary>
        private void _setLockDown()
        {
            try
            {
                if (this.hostStatus.connectionState != HostSystemConnectionState.connected) return;
                Globals.log.InfoFormat("set lockdown host {0} to {1}", this.hostName, this.Lockdown);
                if (this.Lockdown)
                    this.HostSystem.DisableAdmin();
                else
                    this.HostSystem.EnableAdmin();
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }
        /// <summary>
        /// Forwards the force flag to the host's Shutdown call.
        /// </summary>
        private void _Shutdown(bool force)
        {
            try
            {
                if (this.hostStatus.connectionState != HostSystemConnectionState.connected) return;
                Globals.log.InfoFormat("Shutdown host {0}", this.hostName);
                this.HostSystem.Shutdown(force);
            }
            catch (Exception e)
            {
                Globals.LogException(e);
            }
        }        
        
        /// <summary>
        /// Builds a shell script that recreates the live host's network, NAS and iSCSI setup. The
        /// script is returned and also stored in Anaconda.post. Commands go into sr. Commands for
        /// distributed-switch vmknics go into sr1 as commented-out lines under their own header,
        /// and sr1 is appended at the very end.
        /// </summary>
        public string createAnaconda() {

            StringBuilder sr = new StringBuilder();
            StringBuilder sr1 = new StringBuilder("\n\n#Script not executable during boot, ex VDS Settings\n\n");

            try {
                bool ipv6Support = false;
                // Reads a fresh config from the handle instead of the ConfigInfo cache, so a
                // HostSystem is required; without one the catch returns only the error text.
                Vmomi.Host.ConfigInfo cI = this.HostSystem.GetConfig();
                Vmomi.Host.HardwareInfo hwI = this.HostSystem.GetHardware();
                // Comparing with true treats an unset IPv6 flag as disabled.
                ipv6Support = cI.Network.IpV6Enabled == true;
                Dictionary<String, String> vds = new Dictionary<string, string>();

                if (ipv6Support) {
                    sr.AppendLine("\n#Enable IPV6");
                    sr.AppendLine("esxcfg-vmknic --enable-ipv6 true");
                    sr.AppendLine("\n#Set IPV6 default Gateway");
                    sr.AppendFormat("esxcfg-route -f V6 -a default {0}", cI.Network.IpRouteConfig.IpV6DefaultGateway);
                }
                // Maps distributed switch UUIDs to names so the vmknic commands later can write
                // --dvs-name. A UUID reported twice makes Add throw, and a vmknic whose switch
                // UUID is not in the map throws at lookup; both end in the outer catch.
                if (cI.Network.ProxySwitch != null)
                    foreach (Vmomi.Host.HostProxySwitch pSw in cI.Network.ProxySwitch)
                        vds.Add(pSw.DvsUuid, pSw.DvsName);

                // For each standard vSwitch the order is: create it (vSwitch0 is not created, only
                // configured), link its NICs, set MTU when not 1500, set CDP, refresh, set the
                // port count, then teaming, shaping, security and portgroups.
                foreach (Vmomi.Host.VirtualSwitch vswitch in cI.Network.Vswitch) {
                    if (vswitch.Name != "vSwitch0") {
                        sr.AppendFormat("\n#Create vSwitch {0}\n", vswitch.Name);
                        sr.AppendFormat("vim-cmd hostsvc/net/vswitch_add \"{0}\"\n", vswitch.Name);
                    }
                    for (int nic = 0; nic < vswitch.Pnic.Count; nic++) {
                        sr.AppendFormat("\n#Add NIC {0} to vSwitch {1}\n", vswitch.Pnic[nic].Device, vswitch.Name);
                        sr.AppendFormat("esxcfg-vswitch --link={0} \"{1}\"\n", vswitch.Pnic[nic].Device, vswitch.Name);
                    }
                    if (vswitch.Mtu != 1500 || vswitch.Mtu == null) {
                        sr.AppendFormat("\n#Set MTU to {0}  frames on vSwitch {1}\n", vswitch.Mtu, vswitch.Name);
                        sr.AppendFormat("esxcfg-vswitch --mtu {0} \"{1}\"\n", vswitch.Mtu, vswitch.Name);
                    }
                    // Any failure while reading the bridge or discovery settings skips only the
                    // CDP line.
                    try {
                        if (vswitch.Spec.Bridge.GetType() == typeof(VirtualSwitch.BondBridge) && ((VirtualSwitch.BondBridge)vswitch.Spec.Bridge).LinkDiscoveryProtocolConfig.Operation != "listen") {
                            sr.AppendFormat("\n#Set CDP protocol  to {0}  frames on vSwitch {1}\n", ((VirtualSwitch.BondBridge)vswitch.Spec.Bridge).LinkDiscoveryProtocolConfig.Operation, vswitch.Name);
                            sr.AppendFormat("esxcfg-vswitch --set-cdp {0} \"{1}\"\n", ((VirtualSwitch.BondBridge)vswitch.Spec.Bridge).LinkDiscoveryProtocolConfig.Operation, vswitch.Name);
                        }
                    } catch{}
                    sr.AppendFormat("\n#Configuration refresh\n");
                    sr.Append("vim-cmd hostsvc/net/refresh\n");
                    sr.AppendFormat("\n#Set number of ports\n", vswitch.Name);
                    sr.AppendFormat("vim-cmd hostsvc/net/vswitch_setnumports   \"{0}\" {1}\n", vswitch.Name, vswitch.NumPorts);

                    // Teaming flags go onto one vswitch_setpolicy line that ends with the quoted
                    // switch name. For example, policy "loadbalance_srcid" with active NICs vmnic0
                    // and vmnic1 yields ' --nicteaming-policy=loadbalance_srcid
                    // --nicorderpolicy-active=vmnic0,vmnic1 "vSwitch1"'.
                    if (vswitch.Spec.Policy.NicTeaming != null) {
                        sr.AppendFormat("\n#Set policy for vSwitch {0}\n", vswitch.Name);
                        sr.Append("vim-cmd hostsvc/net/vswitch_setpolicy ");
                        if (vswitch.Spec.Policy.NicTeaming.NotifySwitches != null )
                            sr.AppendFormat(" --nicteaming-notify-switch={0}", vswitch.Spec.Policy.NicTeaming.NotifySwitches);
                        if (vswitch.Spec.Policy.NicTeaming.Policy != null)
                            sr.AppendFormat(" --nicteaming-policy={0}", vswitch.Spec.Policy.NicTeaming.Policy);
                        if (vswitch.Spec.Policy.NicTeaming.FailureCriteria.CheckBeacon != null)
                            sr.AppendFormat(" --failurecriteria-check-beacon={0}", vswitch.Spec.Policy.NicTeaming.FailureCriteria.CheckBeacon);
                        if (vswitch.Spec.Policy.NicTeaming.RollingOrder != null)
                            sr.AppendFormat(" --nicteaming-rollingorder={0}", vswitch.Spec.Policy.NicTeaming.RollingOrder);
                        if (vswitch.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Count > 0 || vswitch.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Count > 0) {
                            if(vswitch.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Count > 0)
                                sr.AppendFormat(" --nicorderpolicy-active={0}", string.Join(",",vswitch.Spec.Policy.NicTeaming.NicOrder.ActiveNic.ToArray()));
                            if (vswitch.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Count > 0)
                                sr.AppendFormat(" --nicorderpolicy-standby={0}", string.Join(",", vswitch.Spec.Policy.NicTeaming.NicOrder.StandbyNic.ToArray()));
                        }
                        sr.AppendFormat(" \"{0}\"\n", vswitch.Name);
                    }
                    // A shaping line is written when any one shaping field is set, and it carries
                    // only the fields that are set.
                    if(vswitch.Spec.Policy.ShapingPolicy.AverageBandwidth!=null || vswitch.Spec.Policy.ShapingPolicy.BurstSize!=null ||
                        vswitch.Spec.Policy.ShapingPolicy.PeakBandwidth!=null || vswitch.Spec.Policy.ShapingPolicy.Enabled!=null) {
                            sr.AppendFormat("\n#Set shaping setting vSwitch {0}\n", vswitch.Name);
                            sr.Append("vim-cmd hostsvc/net/vswitch_setpolicy ");
                            if (vswitch.Spec.Policy.ShapingPolicy.Enabled != null)
                                sr.AppendFormat(" --shapingpolicy-enabled={0}", vswitch.Spec.Policy.ShapingPolicy.Enabled);
                            if (vswitch.Spec.Policy.ShapingPolicy.AverageBandwidth != null)
                                sr.AppendFormat(" --shapingpolicy-average-bandwidth={0}", vswitch.Spec.Policy.ShapingPolicy.AverageBandwidth);
                            if (vswitch.Spec.Policy.ShapingPolicy.BurstSize != null)
                                sr.AppendFormat(" --shapingpolicy-burst-size={0}", vswitch.Spec.Policy.ShapingPolicy.BurstSize);
                            if (vswitch.Spec.Policy.ShapingPolicy.PeakBandwidth != null)
                                sr.AppendFormat(" --shapingpolicy-peak-bandwidth={0}", vswitch.Spec.Policy.ShapingPolicy.PeakBandwidth);

                            sr.AppendFormat(" \"{0}\"\n", vswitch.Name);
                    }
                    // Security flags follow the same rule: one line, containing only the flags
                    // that have values.
                    if (vswitch.Spec.Policy.Security.AllowPromiscuous != null || vswitch.Spec.Policy.Security.ForgedTransmits!=null ||
                        vswitch.Spec.Policy.Security.MacChanges != null) {
                            sr.AppendFormat("\n#Set security setting vSwitch {0}\n", vswitch.Name);
                            sr.Append("vim-cmd hostsvc/net/vswitch_setpolicy ");
                            if (vswitch.Spec.Policy.Security.AllowPromiscuous != null)
                                sr.AppendFormat(" --securepolicy-promisc={0}", vswitch.Spec.Policy.Security.AllowPromiscuous);
                            if (vswitch.Spec.Policy.Security.ForgedTransmits != null)
                                sr.AppendFormat(" --securepolicy-forgedxmit={0}", vswitch.Spec.Policy.Security.ForgedTransmits);
                            if (vswitch.Spec.Policy.Security.MacChanges != null)
                                sr.AppendFormat(" --securepolicy-macchange={0}", vswitch.Spec.Policy.Security.MacChanges);
                            sr.AppendFormat(" \"{0}\"\n", vswitch.Name);
                    }
                    // The "Service Console" portgroup is not added. Its name in the spec is
                    // changed to "Management Network" instead, so the policy commands below
                    // address that name.
                    foreach (PortGroup pg in vswitch.Portgroup) {
                        if (pg.Spec.Name != "Service Console") {
                            sr.AppendFormat("\n#Add {0} Portgroup to {1}\n",pg.Spec.Name ,vswitch.Name);
                            // The add command carries the VLAN ID from the spec, after the quoted
                            // switch and portgroup names.
                            sr.AppendFormat("vim-cmd hostsvc/net/portgroup_add \"{0}\" \"{1}\" {2} \n", vswitch.Name, pg.Spec.Name, pg.Spec.VlanId);
                        } else  pg.Spec.Name = "Management Network";
                        if (pg.Spec.Policy.Security != null) {
                            if (pg.Spec.Policy.Security.AllowPromiscuous != null || pg.Spec.Policy.Security.ForgedTransmits != null ||
                                pg.Spec.Policy.Security.MacChanges != null) {
                                    sr.AppendFormat("\n#Set security setting portgroup {0}\n", pg.Spec.Name);
                                    sr.Append("vim-cmd hostsvc/net/portgroup_set ");
                                    if (pg.Spec.Policy.Security.AllowPromiscuous != null)
                                        sr.AppendFormat(" --securepolicy-promisc={0}", pg.Spec.Policy.Security.AllowPromiscuous);
                                    if (pg.Spec.Policy.Security.ForgedTransmits != null)
                                        sr.AppendFormat(" --securepolicy-forgedxmit={0}", pg.Spec.Policy.Security.ForgedTransmits);
                                    if (pg.Spec.Policy.Security.MacChanges != null)
                                        sr.AppendFormat(" --securepolicy-macchange={0}", pg.Spec.Policy.Security.MacChanges);
                                sr.AppendFormat(" \"{0}\" \"{1}\"\n", vswitch.Name, pg.Spec.Name);
                            }
                        }
                        if (pg.Spec.Policy.ShapingPolicy != null) {
                            if (pg.Spec.Policy.ShapingPolicy.AverageBandwidth != null || pg.Spec.Policy.ShapingPolicy.BurstSize != null ||
                                pg.Spec.Policy.ShapingPolicy.PeakBandwidth != null || pg.Spec.Policy.ShapingPolicy.Enabled != null) {
                                    sr.AppendFormat("\n#Set shaping setting portgroup {0}\n", pg.Spec.Name);
                                    sr.Append("vim-cmd hostsvc/net/portgroup_set ");
                                    if (pg.Spec.Policy.ShapingPolicy.Enabled != null)
                                        sr.AppendFormat(" --shapingpolicy-enabled={0}", pg.Spec.Policy.ShapingPolicy.Enabled);
                                    if (pg.Spec.Policy.ShapingPolicy.AverageBandwidth != null)
                                        sr.AppendFormat(" --shapingpolicy-average-bandwidth={0}", pg.Spec.Policy.ShapingPolicy.AverageBandwidth);
                                    if (pg.Spec.Policy.ShapingPolicy.BurstSize != null)
                                        sr.AppendFormat(" --shapingpolicy-burst-size={0}", pg.Spec.Policy.ShapingPolicy.BurstSize);
                                    if (pg.Spec.Policy.ShapingPolicy.PeakBandwidth != null)
                                        sr.AppendFormat(" --shapingpolicy-peak-bandwidth={0}", pg.Spec.Policy.ShapingPolicy.PeakBandwidth);

                                    sr.AppendFormat(" \"{0}\" \"{1}\"\n", vswitch.Name, pg.Spec.Name);
                            }
                        }
                        // A teaming line is written when any teaming field is set. The NIC order
                        // flags appear only when the active or standby list is non-empty.
                        if (pg.Spec.Policy.NicTeaming != null) {
                            if (pg.Spec.Policy.NicTeaming.NotifySwitches != null ||
                                pg.Spec.Policy.NicTeaming.Policy != null ||
                                pg.Spec.Policy.NicTeaming.FailureCriteria.CheckBeacon != null ||
                                pg.Spec.Policy.NicTeaming.RollingOrder != null ||
                                pg.Spec.Policy.NicTeaming.NicOrder != null) {
                                    sr.AppendFormat("\n#Set NIC policy for portgroup {0}\n", pg.Spec.Name);
                                    sr.Append("vim-cmd hostsvc/net/portgroup_set ");
                                    if (pg.Spec.Policy.NicTeaming.NotifySwitches != null)
                                        sr.AppendFormat(" --nicteaming-notify-switch={0}", pg.Spec.Policy.NicTeaming.NotifySwitches);
                                    if (pg.Spec.Policy.NicTeaming.Policy != null)
                                        sr.AppendFormat(" --nicteaming-policy={0}", pg.Spec.Policy.NicTeaming.Policy);
                                    if (pg.Spec.Policy.NicTeaming.FailureCriteria.CheckBeacon != null)
                                        sr.AppendFormat(" --failurecriteria-check-beacon={0}", pg.Spec.Policy.NicTeaming.FailureCriteria.CheckBeacon);
                                    if (pg.Spec.Policy.NicTeaming.RollingOrder != null)
                                        sr.AppendFormat(" --nicteaming-rollingorder={0}", pg.Spec.Policy.NicTeaming.RollingOrder);
                                    if (pg.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Count > 0 || pg.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Count > 0) {
                                        if (pg.Spec.Policy.NicTeaming.NicOrder.ActiveNic.Count > 0)
                                            sr.AppendFormat(" --nicorderpolicy-active={0}", string.Join(",", pg.Spec.Policy.NicTeaming.NicOrder.ActiveNic.ToArray()));
                                        if (pg.Spec.Policy.NicTeaming.NicOrder.StandbyNic.Count > 0)
                                            sr.AppendFormat(" --nicorderpolicy-standby={0}", string.Join(",", pg.Spec.Policy.NicTeaming.NicOrder.StandbyNic.ToArray()));
                                    }
                                sr.AppendFormat(" \"{0}\" \"{1}\"\n", vswitch.Name, pg.Spec.Name);
                            }
                        }
                        // A blank line separates each portgroup's block in the script.
                        sr.AppendLine();
                    }
                }
                // Vmknics on a distributed port go to sr1, and only when they have a portgroup
                // key. Other vmknics become esxcfg-vmknic --add lines on their portgroup. In the
                // IP format the {0} argument is not referenced, so {1} and {2} take the address
                // and netmask.
                foreach (Vmomi.Host.VirtualNic vNic in cI.Network.Vnic) {
                    if (vNic.Spec.DistributedVirtualPort != null) {
                        sr1.Append("#esxcfg-vmknic --add");
                        if (vNic.Spec.DistributedVirtualPort.PortgroupKey != "") {
                            sr1.AppendFormat(" --dvs-name \"{0}\" --dvport-id {1}", vds[vNic.Spec.DistributedVirtualPort.SwitchUuid], vNic.Spec.DistributedVirtualPort.PortKey);
                            if (vNic.Spec.Mtu != 1500 || vNic.Spec.Mtu == null)
                                sr1.AppendFormat(" --mtu {0}", vNic.Spec.Mtu);
                            if (vNic.Spec.Ip.Dhcp)
                                sr1.Append(" --ip DHCP");
                            else
                                sr1.AppendFormat(" --ip {1} --netmask {2}", vNic.Portgroup, vNic.Spec.Ip.IpAddress, vNic.Spec.Ip.SubnetMask);

                            sr1.AppendLine();
                        }
                    } else {
                        sr.AppendFormat("esxcfg-vmknic --add --portgroup \"{0}\"", vNic.Portgroup);
                        if (vNic.Spec.Mtu != 1500 || vNic.Spec.Mtu == null)
                            sr.AppendFormat(" --mtu {0}", vNic.Spec.Mtu);
                        if (vNic.Spec.Ip.Dhcp)
                            sr.Append(" --ip DHCP");
                        else
                            sr.AppendFormat(" --ip {1} --netmask {2}", vNic.Portgroup, vNic.Spec.Ip.IpAddress, vNic.Spec.Ip.SubnetMask);

                        sr.AppendLine();
                    }
                    // IPv6 lines are written only when the host has IPv6 enabled and the vmknic
                    // has an IPv6 config using autoconfiguration, DHCPv6 or more than one address.
                    // DHCPv6 wins over autoconfiguration, which wins over static addresses. Static
                    // addresses are written from the second entry on, so the first entry never
                    // appears.
                    if (ipv6Support && vNic.Spec.Ip.IpV6Config != null) {
                        if (vNic.Spec.Ip.IpV6Config.AutoConfigurationEnabled.Value || vNic.Spec.Ip.IpV6Config.DhcpV6Enabled.Value || vNic.Spec.Ip.IpV6Config.IpV6Address.Count > 1) {
                            if (vNic.Spec.DistributedVirtualPort != null) {
                                if (vNic.Spec.DistributedVirtualPort.PortgroupKey != "") {
                                    sr1.AppendFormat("#esxcfg-vmknic --dvs-name \"{0}\" --dvport-id {1}", vds[vNic.Spec.DistributedVirtualPort.SwitchUuid], vNic.Spec.DistributedVirtualPort.PortKey);
                                    if (vNic.Spec.Ip.IpV6Config.DhcpV6Enabled.Value)
                                        sr1.Append(" --ip DHCPV6");
                                    else if (vNic.Spec.Ip.IpV6Config.AutoConfigurationEnabled.Value)
                                        sr1.Append(" --ip AUTOCONF");
                                    else {
                                        for (int i = 1; i < vNic.Spec.Ip.IpV6Config.IpV6Address.Count; i++)
                                            sr1.AppendFormat(" --ip {1}/{2}", vNic.Portgroup, vNic.Spec.Ip.IpV6Config.IpV6Address[i].IpAddress, vNic.Spec.Ip.IpV6Config.IpV6Address[i].PrefixLength);
                                    }
                                    sr1.AppendLine();
                                }
                            } else {
                                sr.AppendFormat("esxcfg-vmknic --portgroup \"{0}\"", vNic.Portgroup);
                                if (vNic.Spec.Ip.IpV6Config.DhcpV6Enabled.Value)
                                    sr.Append(" --ip DHCPV6");
                                else if (vNic.Spec.Ip.IpV6Config.AutoConfigurationEnabled.Value)
                                    sr.Append(" --ip AUTOCONF");
                                else {
                                    for (int i = 1; i < vNic.Spec.Ip.IpV6Config.IpV6Address.Count; i++)
                                        sr.AppendFormat(" --ip {1}/{2}", vNic.Portgroup, vNic.Spec.Ip.IpV6Config.IpV6Address[i].IpAddress, vNic.Spec.Ip.IpV6Config.IpV6Address[i].PrefixLength);
                                }
                                sr.AppendLine();
                            }
                        }
                    }
                }
                // After the vmknics exist, a refresh is followed by copying the FT and vMotion
                // vmknic advanced options. Any option whose key contains those names is copied.
                sr.AppendLine("\n#Refresh Network");
                sr.AppendLine("vim-cmd hostsvc/net/refresh\n");
                foreach(Vmomi.Option.OptionValue op in cI.Option){
                    if (op.Key.Contains("FT.Vmknic")) {
                        sr.AppendLine("\n#Set FT portgroup");
                        sr.AppendFormat("vim-cmd hostsvc/advopt/update FT.Vmknic string {0}\n", op.Value);
                    }
                    if (op.Key.Contains("Migrate.Vmknic")) {
                        sr.AppendLine("\n#Set vMotion portgroup");
                        sr.AppendFormat("vim-cmd hostsvc/advopt/update Migrate.Vmknic string {0}\n", op.Value);
                    }
                }
                // Only NAS mounts are recreated. A readWrite access mode adds no flag, and any
                // other mode adds --readonly.
                foreach (Vmomi.Host.FileSystemMountInfo mo in cI.FileSystemVolume.MountInfo) {
                    Vmomi.Host.FileSystemVolume vol = mo.Volume;
                    if (vol.GetType() == typeof(Vmomi.Host.NasVolume)) {
                        sr.AppendFormat("\n#Mount NAS Volume {0}\n", vol.Name);
                        sr.AppendFormat("esxcfg-nas --add --host {0} --share \"{1}\" {2} \"{3}\"\n",
                            ((Vmomi.Host.NasVolume)vol).RemoteHost,
                            ((Vmomi.Host.NasVolume)vol).RemotePath,
                            mo.MountInfo.AccessMode_ == "readWrite" ? string.Empty : "--readonly",
                            vol.Name
                            );
                    }
                }
                #region ISCSI
                // Enabling the software initiator is followed by a 10-second sleep before targets
                // are added. The target lines name the adapter with the fixed text vmhba33,
                // whichever adapter they were read from.
                Vmomi.Host.StorageDeviceInfo storInfo = cI.StorageDevice;
                if (cI.StorageDevice.SoftwareInternetScsiEnabled) {
                    sr.AppendLine("# Enable iSCSI Initiator");
                    sr.AppendLine("esxcfg-swiscsi -e");
                    sr.AppendLine("sleep 10");
                }
                foreach (Vmomi.Host.HostBusAdapter hba in storInfo.HostBusAdapter) {
                    if (hba.GetType() == typeof(Vmomi.Host.InternetScsiHba)) {
                        Vmomi.Host.InternetScsiHba iSCSIHba = hba as InternetScsiHba;
                        if (iSCSIHba.ConfiguredSendTarget.Count > 0) {
                            sr.AppendLine("# Add ISCSI Dynamic Targets");
                            // Send targets are written with -D and static targets with -S, one
                            // address:port line each.
                            for (int iSendTarget = 0; iSendTarget < iSCSIHba.ConfiguredSendTarget.Count; iSendTarget++) {
                                sr.AppendFormat("vmkiscsi-tool -D -a {0}:{1} vmhba33\n",
                                    iSCSIHba.ConfiguredSendTarget[iSendTarget].Address,
                                    iSCSIHba.ConfiguredSendTarget[iSendTarget].Port
                                    );
                            }
                        }
                        if (iSCSIHba.ConfiguredStaticTarget.Count > 0) {
                            sr.AppendLine("# Add ISCSI Static Targets");
                            for (int iSendTarget = 0; iSendTarget < iSCSIHba.ConfiguredStaticTarget.Count; iSendTarget++) {
                                sr.AppendFormat("vmkiscsi-tool -S -a {0}:{1} vmhba33\n",
                                    iSCSIHba.ConfiguredStaticTarget[iSendTarget].Address,
                                    iSCSIHba.ConfiguredStaticTarget[iSendTarget].Port
                                    );
                            }
                        }
                        sr.AppendLine();
                    }
                }
                #endregion
                // The commented distributed-switch lines are appended last, and the same full text
                // is stored in Anaconda.post and returned.
                sr.Append(sr1);
                Anaconda.post = sr.ToString();
                return sr.ToString();
            } catch(Exception ex){
                // On failure, Anaconda.post is left unchanged. The caller gets the partial script
                // built so far with the exception message appended.
                Globals.LogException(ex);
                sr.AppendLine(ex.Message);
                return sr.ToString();
            }
        }        
    }
}
