/*
 * Represents one ESXi host managed by the PXE service. It takes its settings from web-service
 * fields, follows the connection, power and maintenance state that vCenter reports, and keeps a
 * pool of firmware configuration backups, one of which can be selected as the config bundle.
 * GoOnline runs the on-line procedure on a thread-pool thread. A host without a bundle, or one
 * that is not stateless, gets a direct login that sets its password, syslog, time, NTP, address
 * and scratch, then joins vCenter and has its host profile applied. A stateless host with a bundle
 * is reconnected to vCenter and backed up again. A static counter limits how many procedures run
 * at once, and every status change is broadcast to clients and to the owning agent.
 */
using System;
using System.Text;
using System.Xml;
using System.IO;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Net;
using System.Globalization;
using VimApi;
using pxeutil;

namespace ralroto
{
    /// <summary>
    /// ESXi host class
    /// </summary>
    public partial class ESXHost:Hosts.HostFields
    {
        #region costant definition
        private const int __MAINTENANCEMODE_TIMEOUT = 20;
        // the default password when an ESX host is first installed
        private const string __STARTINGPWD = "";
        #endregion
        /// <summary>
        /// number of online procedures running at the same time
        /// </summary>
        private static int numTask;
        /// <summary>
        /// Create a new ESX object from the webservice fields
        /// </summary> 
        public ESXHost(pxeHostFields whost, string password)
            : this(whost.GUID)
        {
            // The chained Guid constructor runs first, so hostStatus and backupFiles exist before
            // UpdateFromWebService copies the fields. A non-empty password is stored in
            // connectSpec and also forces the status to NewOne.
            UpdateFromWebService(whost, password);
        }

        /// <summary>
        /// Same as the password overload, except that UpdateFromWebService gets an empty password.
        /// connectSpec.password is then left untouched and the status comes unchanged from the
        /// web-service fields.
        /// </summary>
        public ESXHost(pxeHostFields whost)
            : this(whost.GUID)
        {
            UpdateFromWebService(whost);
        }

        /// <summary>
        /// protected _ConfigBundleGuid
        /// </summary> 
        protected Guid _ConfigBundleGuid;
        /// <summary>
        /// Remembers the agent whose NFS scratch datastore stays mounted after an agent change in
        /// the restore path. The next restore pass removes that mount and resets this back to
        /// Guid.Empty, whether or not the removal succeeds.
        /// </summary>
        private Guid OldAgentScratchMountGuid = Guid.Empty;
        /// <summary>
        /// Create a new ESX object
        /// </summary> 
        public ESXHost(Guid lGuid)
            : base(lGuid)
        {
            // An empty bundle id makes ConfigBundle return null and BackupGUID return Guid.Empty
            // until setConfigBundle adopts a backup from the pool.
            _ConfigBundleGuid = Guid.Empty;
            // With an empty vCenter id, getVCenter returns null. The parameterless maintenance,
            // standby, disconnect, reboot and shutdown wrappers then return false until a folder
            // with a real vCenter id is copied in.
            vCenterFolder.vCenterGuid = Guid.Empty;
            // Lockdown is off by default, and _GoOnline only enters lockdown mode after a
            // successful join when this flag is true.
            Lockdown = false;
            // A status object must exist here because checkHostStatus and the Status property
            // dereference it. UpdateFromWebService later replaces it with the object sent by the
            // caller.
            hostStatus = new pxeHostSystemStatus();
            // The backup pool starts empty; Dispose releases it.
            backupFiles = new BackupFiles();
        }

        /// <summary>
        /// Create a new ESX object
        /// </summary> 
        public ESXHost(Guid lGuid, string lhostname)
            : this(lGuid)
        {
            hostName = lhostname;
            // Cleared so that ConfigureFromVcenter accepts vCenter refreshes. setPassword sets it
            // only while it removes the host from vCenter.
            removingFromVCenter = false;
        }


        /// <summary>
        /// Disposes this object
        /// </summary> 
        public void Dispose()
        {
            // Only the backup pool is released. The cached vCenter references and the on-line
            // message buffer are left as they are.
            backupFiles.Dispose();
            Globals.log.InfoFormat("Dispose host {0}", fullyQualifiedDomainName);
        }
        /// <summary>
        /// Host object pointer to Runtime
        /// </summary> 
        private HostRuntimeInfo mRuntimeInfo;
        /// <summary>
        /// Host object pointer to HostSystem
        /// </summary> 
        public ManagedObjectReference hostSystem { get; protected set; }
        /// <summary>
        /// Host object pointer to ConfigManager
        /// </summary> 
        public HostConfigManager configManager { get; protected set; }
        /// <summary>
        /// return the host GUID for backup file
        /// </summary> 
        public Guid BackupGUID
        {
            // ConfigBundle is null when no bundle is selected or the selected backup has left the
            // pool. Reading GUID then throws, and the catch turns that into Guid.Empty, which
            // callers treat as no bundle.
            get { try { return ConfigBundle.GUID; } catch { return Guid.Empty; } }
        }
        /// <summary>
        /// Host config bundle
        /// </summary> 
        public virtual pxeBackupFile ConfigBundle
        {
            get
            {
                // The bundle is looked up in the pool on every read. If the backup is removed from
                // backupFiles, this returns null even though _ConfigBundleGuid still holds its id.
                if (backupFiles.exist(_ConfigBundleGuid)) { return backupFiles[_ConfigBundleGuid]; }
                return null;
            }
        }
        /// <summary>
        /// Host object pointer to ConfigInfo
        /// </summary> 
        public HostConfigInfo configInfo{ get; protected set; }
        /// <summary>
        /// Backup file collection
        /// </summary> 
        public BackupFiles backupFiles { get; set; }


        /// <summary>
        /// Host object pointer to ESX online messages
        /// </summary> 
        public pxeStringBuilder onLineMessages { get; set; }

        /// <summary>
        /// Host object pointer to Runtime
        /// </summary> 
        public HostRuntimeInfo RuntimeInfo
        {
            get
            {
                return mRuntimeInfo;
            }
            protected set
            {
                mRuntimeInfo = value;
                // Every assignment re-runs checkHostStatus with the current network state. A new
                // runtime snapshot from vCenter therefore updates the power, connection and
                // maintenance fields at once, may move Status, and is broadcast if anything
                // changed.
                checkHostStatus();
            }
        }
        /// <summary>
        /// Host GUID object Agent
        /// </summary> 
        /// <exception cref="System.Exception">Error in object Agent</exception>
        public Guid pxeGUID
        {
            get
            {
                // Default agent field assignment
                if (Globals.Agents.exist(base.pxeGUID)) return base.pxeGUID;
                else
                {
                    // When the stored agent id is not in Globals.Agents, the first registered
                    // agent is taken and written back to the base field, so later reads return it
                    // directly. This property hides the base one, so code that goes through
                    // ESXHost gets the fallback.
                    base.pxeGUID=Globals.Agents[0].GUID;
                    return base.pxeGUID;
                }
            }
            set
            {
                base.pxeGUID = value;
            }
        }

        /// <summary>
        /// Host removing From VCenter
        /// </summary> 
        public bool removingFromVCenter { get; set; }
        /// <summary>
        /// Host joined to vCenter
        /// </summary> 
        private bool _joined2vCenter;
        #region Public fucntion
        /// <summary>
        /// Warning : Only for webservice read only purpose
        /// Checked Status of host : connected,disconnected,not responding
        /// </summary> 
        public pxeHostStatus Status
        {
            get
            {
                return hostStatus.Status;

            }
            protected set
            {
                // Only a real change is logged and broadcast to clients. Code that writes
                // hostStatus.Status directly, as checkHostStatus and ConfigureFromVcenter do,
                // skips this log line and sends its own update or none.
                if (hostStatus.Status != value)
                {
                    Globals.log.InfoFormat("Host:{0} Status changed to :{1}", hostName, HostStatus2String(value));
                    hostStatus.Status = value;
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.hostStatus, pxeUpdateType.updated, GUID, hostStatus));
                }
            }
        }

        /// <summary>
        /// Return the host status description
        /// </summary>
        public string HostStatus2String()
        {
            return HostStatus2String(Status);
        }

        /// <summary>
        /// Return the description of a host status
        /// </summary>
        public string HostStatus2String(pxeHostStatus lstatus)
        {
            // Maps each status to a fixed label. Statuses without a case, such as PasswordMissing,
            // failed2Connect or BackupFailed, fall to the default and read Undefined, the same
            // text as Unknow.
            string description = string.Empty;
            switch (lstatus)
            {
                case pxeHostStatus.Failed2ChangePassword:
                    description = "Failed to change password";
                    break;
                case pxeHostStatus.Disconnected:
                    description = "Disconnected from vCenter";
                    break;
                case pxeHostStatus.Connected:
                    description = "Connected to vCenter";
                    break;
                case pxeHostStatus.NotResponding:
                    description = "Not Responding to vCenter";
                    break;
                case pxeHostStatus.Unknow:
                    description = "Undefined";
                    break;
                case pxeHostStatus.JobInProgress:
                    description = "Job in progress";
                    break;
                case pxeHostStatus.Failed2Join:
                    description = "Failed to join vCenter";
                    break;
                case pxeHostStatus.pxeIPAssigned:
                    description = "Assigned networkConfig.ipAddress";
                    break;
                case pxeHostStatus.Restored:
                    description = "Restored";
                    break;
                case pxeHostStatus.waitIPPh:
                    description = "Wait BOOTP Address";
                    break;
                case pxeHostStatus.download:
                    description = "Downloading";
                    break;
                case pxeHostStatus.poweredOFF:
                    description = "Powered OFF";
                    break;
                case pxeHostStatus.Present:
                    description = "Online";
                    break;
                case pxeHostStatus.unreachable:
                    description = "Unreachable";
                    break;
                case pxeHostStatus.WakeOnLan:
                    description = "Wake On Lan";
                    break;
                case pxeHostStatus.NewOne:
                    description = "New One";
                    break;
                case pxeHostStatus.changedRootPWD:
                    description = "Changed root passwd";
                    break;
                case pxeHostStatus.Ready2Join:
                    description = "Ready to join";
                    break;
                case pxeHostStatus.Failed2Reconnect:
                    description = "Failed to Reconnect to vCenter";
                    break;
                default:
                    description = "Undefined";
                    break;
            }
            return description;
        }

        /// <summary>
        /// return hostSystem pointer , this is the preferred method for vCenter access
        /// </summary> 
        public ManagedObjectReference getHostSystem()
        {
            return hostSystem;
        }

        /// <summary>
        /// return configManager pointer , this is the preferred method for vCenter access
        /// </summary> 
        public HostConfigManager getConfigManager()
        {
            return configManager;
        }

        /// <summary>
        /// returns the ESXi host password
        /// </summary> 
        public string getPassword()
        {
            // Returns the password as stored in connectSpec. The overload with crypt set to true
            // returns Settings.Encrypt of the same value.
            return getPassword(false);
        }
        /// <summary>
        /// returns the ESXi host password
        /// </summary> 
        public string getPassword(bool crypt)
        {
            // Any failure, for example from Settings.Encrypt, is logged and then rethrown, so
            // callers still see the exception.
            try
            {
                if (crypt) { return Settings.Encrypt(connectSpec.password); }
                else { return connectSpec.password; }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw ex;
            }
        }
        /// <summary>
        /// return ESX runtime  object , this is the preferred method for vCenter access
        /// </summary> 
        public HostRuntimeInfo getRuntimeInfo()
        {
            return mRuntimeInfo;
        }
        /// <summary>
        /// returns the esxi host root username
        /// </summary> 
        public string getUserName()
        {
            return connectSpec.userName;
        }
        /// <summary>
        /// Return the vsphere for the parent Agent
        /// </summary> 
        public Agents.Agent getAgent()
        {
            try
            {
                // Goes through the pxeGUID property, so a host whose agent no longer exists
                // resolves to the first registered agent instead of failing the lookup.
                return Globals.Agents[pxeGUID];
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Return vCenter parent 
        /// </summary> 
        public VCenter getVCenter()
        {
            try
            {
                // An unassigned vCenter returns null without a lookup, and a failed lookup is
                // logged and also returns null. Callers must check for null; they cannot rely on
                // an exception.
                if (vCenterFolder.vCenterGuid == Guid.Empty) return null;
                return Globals.vCenter[vCenterFolder.vCenterGuid];
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return null;
            }
        }
        /// <summary>
        /// return ServiceContent object , this is the preferred method for vCenter access
        /// </summary> 
        public ServiceContent getServiceContent()
        {
            // A null parent vCenter makes this call throw, and the catch turns that into null. The
            // explicit vSphere overloads then see a null service and return false.
            try { return getVCenter().getServiceContent(); }
            catch { return null; }
        }
        /// <summary>
        /// return VimService object , this is the preferred method for vSphere access
        /// </summary> 
        public VimService getVimService()
        {
            // Same rule as getServiceContent: without a parent vCenter the result is null, and
            // wrappers that receive it return false.
            try { return getVCenter().getVimService(); }
            catch { return null; }
        }
        /// <summary>
        /// Host return Build Object by Build GUID
        /// </summary> 
        /// 
        public Builds.clBuild getBuild()
        {
            try
            {
                // A build id unknown to Globals.Build is logged and rethrown. KickstartSupport,
                // _GoOnline and the backup fallback all depend on a valid buildGUID, which
                // validate checks.
                return Globals.Build[buildGUID];
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw ex;
            }
        }
        /// <summary>
        /// Host return pxeBlade Object by pxeBld GUID
        /// </summary> 
        /// 
        public Blade getBlade()
        {
            try
            {
                // Resolves the blade object from the blade reference copied in by
                // UpdateFromWebService. Errors are logged and rethrown to the caller.
                return Globals.Blades[blade.GUID];
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Power the blade service profile of the host
        /// </summary>
        public bool hostPower(pxeBladePowerState powerState)
        {
            try
            {
                // A host without a blade reference cannot be powered this way and returns false.
                // Power is sent only when the blade reports itself connected, and any exception is
                // logged and returned as false.
                if (blade.GUID == Guid.Empty) { return false; }
                if (getBlade().ConnectionState == HostSystemConnectionState.connected)
                {
                    return getBlade().serviceProfilePower(blade.serviceProfileDn, powerState);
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
        /// Return true if the host build supports kickstart installation
        /// </summary>
        public bool KickstartSupport()
        {
            try
            {
                // Example: build 4.0 gives false, while 4.1 and any 5.x give true; a major version
                // of 6 or higher gives false. A missing build makes getBuild throw, which is
                // logged and returned as false.
                return (getBuild().MajorVersion == 4 && getBuild().MinorVersion > 0) || getBuild().MajorVersion == 5;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Configure the host object with the information read from vCenter
        /// </summary>
        public bool ConfigureFromVcenter(VCenter lVcenter, ManagedObjectReference lHostSystem, HostConfigManager lConfigManager, HostRuntimeInfo lRuntimeInfo, HostConfigInfo lConfigInfo, string lsslThumbprints)
        {
            // While setPassword is removing the host from vCenter, refreshes are ignored but
            // reported as handled. This keeps the host from being filled with vCenter objects
            // again during removal.
            if (removingFromVCenter) { return true; }
            // Only non-null arguments overwrite the cached vCenter objects, so a partial refresh
            // keeps the values from earlier calls.
            if (lHostSystem != null) { hostSystem = lHostSystem; }
            if (lConfigManager != null) { configManager = lConfigManager; }
            if (lsslThumbprints != string.Empty) { sslThumbprints = lsslThumbprints; }
            // Goes through the RuntimeInfo setter, which re-runs checkHostStatus with the new
            // snapshot.
            if (lRuntimeInfo != null) { RuntimeInfo = lRuntimeInfo; }
            if (lConfigInfo != null) { configInfo = lConfigInfo; }
            // A host waiting for a password is shown as powered off once vCenter reports it,
            // provided it has a config bundle or is not stateless. The direct write skips the
            // broadcast that the Status setter would send.
            if (hostStatus.Status == pxeHostStatus.PasswordMissing)
            {
                if (BackupGUID != Guid.Empty || installationType != pxeInstallationType.stateless)
                {
                    hostStatus.Status = pxeHostStatus.poweredOFF;
                }
            }
            if (sslThumbprints == string.Empty && lsslThumbprints != string.Empty)
            {
                sslThumbprints = lsslThumbprints;
                Globals.DBSQL.UpdateSSLThumbprintsHost(this);
            }
            // The first time vCenter reports a host still flagged as new, the flag is cleared and
            // the row is persisted through Update.
            if (hostStatus.newOne)
            {
                hostStatus.newOne = false;
                Update();
            }
            _joined2vCenter = true;
            // Recomputed last, after all the cached objects above are in place, so the status
            // reflects this refresh and is broadcast if it changed.
            checkHostStatus();
            return true;
        }

        /// <summary>
        /// Enter the ESXi host into LockDown Mode
        /// </summary>
        public bool EnterLockdownMode(VimService _vim_svc, ManagedObjectReference _HostSystem)
        {
            try
            {
                // Lockdown is a direct call rather than a task, so success means the call returned
                // without a fault. Failures are logged and returned as false.
                _vim_svc.EnterLockdownMode(_HostSystem);
                Globals.log.InfoFormat("Host:{0} Enter LockDown Mode", hostName);
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                Globals.log.ErrorFormat("Host:{0} Entering LockDown Mode failed", hostName);
                return false;
            }
        }

        #region "MaintenanceMode"

        /// <summary>
        /// Enter the ESXi host into Maintenance Mode
        /// </summary>
        public bool enterMaintenanceMode()
        {
           // Uses the objects of the parent vCenter session. _GoOnline calls the explicit overload
           // with its own direct host session instead.
           return enterMaintenanceMode(getVimService(), getServiceContent(), getHostSystem());
        }
        /// <summary>
        /// Enter the ESXi host into Maintenance Mode
        /// </summary>
        public bool enterMaintenanceMode(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference _HostSystem)
        {

            try
            {
                // Without a service or host object, the host is not contacted. The service content
                // may still be null and is only passed on to checkTask.
                if (_vim_svc == null || _HostSystem == null) { return false; }
                ManagedObjectReference task;
                // The timeout and the evacuate flag come from the global settings.
                // evacuatePoweredOffVmsSpecified tells the SOAP serializer whether the optional
                // flag is sent at all.
                task = _vim_svc.EnterMaintenanceMode_Task(_HostSystem,Settings.GlobalSettings.vimTimeout, Settings.GlobalSettings.evacuatePoweredOffVms, Settings.evacuatePoweredOffVmsSpecified);
                // checkTask waits for the task to finish and returns true only for the success
                // state.
                if (checkTask(_vim_svc, _vim_svc_content, task))
                {
                    Globals.log.InfoFormat("Host:{0} Entering maintenance mode succeeded", hostName);
                    return true;
                }
                else
                {
                    Globals.log.ErrorFormat("Host:{0} Entering maintenance failed", hostName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Exceptions here are logged and reported as false, unlike the exit, standby,
                // disconnect, reboot and shutdown wrappers, which rethrow. _GoOnline sends a false
                // result through getErrorMessage.
                Globals.LogException(ex);
                Globals.log.ErrorFormat("Host:{0} Entering maintenance mode failed", hostName);
                return false;
            }

        }
        /// <summary>
        /// Exit the ESXi host from Maintenance Mode
        /// </summary>
        public bool exitMaintenanceMode()
        {
            return exitMaintenanceMode(getVimService(), getServiceContent(), getHostSystem());
        }

        /// <summary>
        /// Exit the ESXi host from Maintenance Mode
        /// </summary>
        public bool exitMaintenanceMode(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference _HostSystem)
        {

            try
            {
                if (_vim_svc == null || _HostSystem == null) { return false; }
                ManagedObjectReference task;
                // Only the timeout is passed; leaving maintenance mode takes no evacuation
                // settings.
                task = _vim_svc.ExitMaintenanceMode_Task(_HostSystem, Settings.GlobalSettings.vimTimeout);
                if (checkTask(_vim_svc, _vim_svc_content, task))
                {
                    Globals.log.InfoFormat("Host:{0} Exiting maintenance mode succeeded", hostName);
                    return true;
                }
                else
                {
                    Globals.log.InfoFormat("Host:{0} Exiting maintenance mode failed", hostName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                Globals.log.InfoFormat("Host:{0} Exiting maintenance mode failed", hostName);
                // Unlike entering maintenance mode, a failure here is logged and then rethrown to
                // the caller.
                throw ex;
            }

        }
        #endregion
        /// <summary>
        /// Power the ESXi host into StandBy
        /// </summary>
        public bool PowerDownHostToStandBy()
        {
            return PowerDownHostToStandBy(getVimService(), getServiceContent(), getHostSystem());
        }
        /// <summary>
        /// Power the ESXi host into StandBy
        /// </summary>
        public bool PowerDownHostToStandBy(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference _HostSystem)
        {

            try
            {
                if (_vim_svc == null || _HostSystem == null) { return false; }
                ManagedObjectReference task;
                // Uses the same timeout and evacuation settings as entering maintenance mode.
                task = _vim_svc.PowerDownHostToStandBy_Task(_HostSystem, Settings.GlobalSettings.vimTimeout, Settings.GlobalSettings.evacuatePoweredOffVms, Settings.evacuatePoweredOffVmsSpecified);
                if (checkTask(_vim_svc, _vim_svc_content, task))
                {
                    Globals.log.InfoFormat("Host:{0} PowerDown Host To StandBy succeeded", hostName);
                    return true;
                }
                else
                {
                    Globals.log.ErrorFormat("Host:{0} PowerDown Host To StandBy failed", hostName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                Globals.log.ErrorFormat("Host:{0} PowerDown Host To StandBy failed", hostName);
                // Exceptions are logged and rethrown, so callers must catch them; a failed task
                // only returns false.
                throw ex;
            }

        }

        /// <summary>
        /// Power the ESXi host out of StandBy
        /// </summary>
        public bool PowerUpHostFromStandBy()
        {
            return PowerUpHostFromStandBy(getVimService(), getServiceContent(), getHostSystem());
        }

        /// <summary>
        /// Power the ESXi host out of StandBy
        /// </summary>
        public bool PowerUpHostFromStandBy(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference _HostSystem)
        {

            try
            {
                if (_vim_svc == null || _HostSystem == null) { return false; }
                ManagedObjectReference task;
                // Only the timeout is passed; the task result alone decides success.
                task = _vim_svc.PowerUpHostFromStandBy_Task(_HostSystem, Settings.GlobalSettings.vimTimeout);
                if (checkTask(_vim_svc, _vim_svc_content, task))
                {
                    Globals.log.InfoFormat("Host:{0} PowerUp Host From StandBy succeeded", hostName);
                    return true;
                }
                else
                {
                    Globals.log.InfoFormat("Host:{0} PowerUp Host From StandBy failed", hostName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                Globals.log.ErrorFormat("Host:{0} PowerUp Host From StandBy failed", hostName);
                throw ex;
            }

        }

        /// <summary>
        /// Disconnect
        /// </summary>
        public bool disconnectHost()
        {
            return disconnectHost(getVimService(), getServiceContent(), getHostSystem());
        }

        /// <summary>
        /// Disconnect
        /// </summary>
        public bool disconnectHost(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference _HostSystem)
        {

            try
            {
                if (_vim_svc == null || _HostSystem == null) { return false; }
                ManagedObjectReference task;
                // Disconnecting takes no timeout. The task state decides the result, and
                // exceptions are rethrown after logging.
                task = _vim_svc.DisconnectHost_Task(_HostSystem);
                if (checkTask(_vim_svc, _vim_svc_content, task))
                {
                    Globals.log.InfoFormat("Host:{0} Disconnect Host suceeded", hostName);
                    return true;
                }
                else
                {
                    Globals.log.ErrorFormat("Host:{0} Disconnect Host failed", hostName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                Globals.log.ErrorFormat("Host:{0} Disconnect Host failed", hostName);
                throw ex;
            }

        }

        /// <summary>
        /// Check host Status
        /// </summary>
        public bool checkHostStatus()
        {
            // Passes the current network state, so only the fields copied from the runtime
            // snapshot can change anything.
            return checkHostStatus(hostStatus.networkState);
        }
        /// <summary>
        /// Check host Status
        /// </summary>
        public bool checkHostStatus(pxeHostNetworkState newNetworkState)
        {
            bool updated = false;

            // A caller-supplied network state, such as OnLine from _GoOnline, is stored first so
            // that the branch choice below uses it.
            if (hostStatus.networkState != newNetworkState)
            {
                hostStatus.networkState = newNetworkState;
                updated = true;
            }

            // Without a runtime snapshot, as for a host never seen by vCenter or one just removed,
            // only the network state is compared and Status is left alone.
            if (mRuntimeInfo != null)
            {
                // Power, connection and maintenance fields are copied from vCenter's runtime
                // snapshot, and each change marks the status as updated.
                if (hostStatus.powerState != mRuntimeInfo.powerState)
                {
                    hostStatus.powerState = mRuntimeInfo.powerState;
                    updated = true;
                }
                if (hostStatus.connectionState != mRuntimeInfo.connectionState)
                {
                    hostStatus.connectionState = mRuntimeInfo.connectionState;
                    updated = true;
                }
                if (hostStatus.inMaintenanceMode != mRuntimeInfo.inMaintenanceMode)
                {
                    hostStatus.inMaintenanceMode = mRuntimeInfo.inMaintenanceMode;
                    updated = true;
                }
                // With the host on-line, Status follows vCenter's connection state as a small
                // state machine in which Connected, NotResponding and Disconnected move between
                // each other. Example: Connected with connectionState notResponding becomes
                // NotResponding, and a later connected state brings it back to Connected.
                if (hostStatus.networkState == pxeHostNetworkState.OnLine)
                {
                    switch (hostStatus.Status)
                    {
                        case pxeHostStatus.Connected:
                            switch (hostStatus.connectionState)
                            {
                                case HostSystemConnectionState.connected:
                                    //nothing to do
                                    break;
                                case HostSystemConnectionState.disconnected:
                                    hostStatus.Status = pxeHostStatus.Disconnected;
                                    updated = true;
                                    break;
                                case HostSystemConnectionState.notResponding:
                                    hostStatus.Status = pxeHostStatus.NotResponding;
                                    updated = true;
                                    break;
                            }
                            break;
                        case pxeHostStatus.NotResponding:
                            switch (hostStatus.connectionState)
                            {
                                case HostSystemConnectionState.connected:
                                    hostStatus.Status = pxeHostStatus.Connected;
                                    updated = true;
                                    break;
                                case HostSystemConnectionState.disconnected:
                                    hostStatus.Status = pxeHostStatus.Disconnected;
                                    updated = true;
                                    break;
                                case HostSystemConnectionState.notResponding:
                                    //nothing to do
                                    break;
                            }
                            break;
                        case pxeHostStatus.Disconnected:
                            switch (hostStatus.connectionState)
                            {
                                case HostSystemConnectionState.connected:
                                    hostStatus.Status = pxeHostStatus.Connected;
                                    updated = true;
                                    break;
                                case HostSystemConnectionState.disconnected:
                                    //nothing to do
                                    break;
                                case HostSystemConnectionState.notResponding:
                                    hostStatus.Status = pxeHostStatus.NotResponding;
                                    updated = true;
                                    break;
                            }
                            break;
                        // Any other status, such as changedRootPWD or Restored, moves to Connected
                        // or Disconnected. A host that is not responding is shown as Ready2Join
                        // instead.
                        default:
                            switch (hostStatus.connectionState)
                            {
                                case HostSystemConnectionState.connected:
                                    if (hostStatus.Status != pxeHostStatus.Connected)
                                    {
                                        hostStatus.Status = pxeHostStatus.Connected;
                                        updated = true;
                                    }
                                    break;
                                case HostSystemConnectionState.disconnected:
                                    if (hostStatus.Status != pxeHostStatus.Disconnected)
                                    {
                                        hostStatus.Status = pxeHostStatus.Disconnected;
                                        updated = true;
                                    }
                                    break;
                                case HostSystemConnectionState.notResponding:
                                    if (hostStatus.Status != pxeHostStatus.Ready2Join)
                                    {
                                        hostStatus.Status = pxeHostStatus.Ready2Join;
                                        updated = true;
                                    }
                                    break;
                            }
                            break;
                    }
                }
                else
                {


                    // Off-line, a host still flagged as new always shows NewOne, whatever vCenter
                    // reports.
                    if (hostStatus.newOne)
                    {
                        if (hostStatus.Status != pxeHostStatus.NewOne)
                        {
                            updated = true;
                            hostStatus.Status = pxeHostStatus.NewOne;
                        }
                    }
                    else
                    {
                        // Otherwise, a connected host is taken as on-line again, a disconnected
                        // one shows Disconnected, and one that is not responding is shown as
                        // poweredOFF.
                        switch (hostStatus.connectionState)
                        {
                            case HostSystemConnectionState.connected:
                                if ((hostStatus.Status != pxeHostStatus.Connected) || (hostStatus.networkState != pxeHostNetworkState.OnLine))
                                {
                                    hostStatus.Status = pxeHostStatus.Connected;
                                    hostStatus.networkState = pxeHostNetworkState.OnLine;
                                    updated = true;
                                }
                                break;
                            case HostSystemConnectionState.disconnected:
                                if (hostStatus.Status != pxeHostStatus.Disconnected)
                                {
                                    updated = true;
                                    hostStatus.Status = pxeHostStatus.Disconnected;
                                }
                                break;
                            case HostSystemConnectionState.notResponding:
                                if (hostStatus.Status != pxeHostStatus.poweredOFF)
                                {
                                    updated = true;
                                    hostStatus.Status = pxeHostStatus.poweredOFF;
                                }
                                break;
                        }

                    }

                }
            }


            // One broadcast covers all changes made in this call: clients get an updated message
            // and the owning agent gets a refresh. The return value tells callers such as
            // removedFromVCenter whether anything was sent.
            if (updated)
            {
                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.hostStatus, pxeUpdateType.updated, GUID, hostStatus));
                if (pxeGUID != Guid.Empty)
                    getAgent().AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.hostStatus, pxeUpdateType.refresh, GUID, hostStatus));
                Globals.log.InfoFormat("Host:{0} connectionState:{1} MaintenanceMode:{2} powerState:{3} status:{4}"
                    , hostName, hostStatus.connectionState.ToString(), hostStatus.inMaintenanceMode.ToString(), hostStatus.powerState.ToString(), hostStatus.Status.ToString());
            }
            return (updated);
        }

        /// <summary>
        /// Update the ESX object info from webservice update
        /// </summary> 
        public bool UpdateFromWebService(pxeHostFields lhost)
        {
            // Delegates with an empty password, so connectSpec.password and the incoming status
            // are kept as sent.
            return UpdateFromWebService(lhost, string.Empty);
        }
        /// <summary>
        /// Update the ESX object info from webservice update
        /// </summary> 
        public bool UpdateFromWebService(pxeHostFields lhost,string lPassword)
        {
            string shortName;
            try
            {
                // Copies the new-host flag first. The whole status object is replaced further
                // down, so the caller's value wins either way.
                hostStatus.newOne = lhost.hostStatus.newOne;

                buildGUID = lhost.buildGUID;
                pxeGUID = lhost.pxeGUID;
                vmToolGuid = lhost.vmToolGuid;
                vCenterFolder = lhost.vCenterFolder;
                scratchConfig = lhost.scratchConfig;
                networkConfig = lhost.networkConfig;
                pVDC = lhost.pVDC;
                ntpConfig = lhost.ntpConfig;
                syslogConfig = lhost.syslogConfig;
                Note = lhost.Note;
                // The caller's status object replaces the current one, including the connection,
                // power and network fields, until the next checkHostStatus refresh.
                hostStatus = lhost.hostStatus;

                connectSpec.userName = lhost.username;
                // A non-empty password is treated as a new credential: it is stored and the host
                // is shown as NewOne.
                if (lPassword != string.Empty)
                {
                    connectSpec.password = lPassword;
                    hostStatus.Status = pxeHostStatus.NewOne;
                }
                Lockdown = lhost.Lockdown;
                sslThumbprints = lhost.sslThumbprints;
                GUID = lhost.GUID;
                hostName = lhost.Hostname;

                // For an unqualified name, a reverse lookup of the configured IP is tried. The
                // result is adopted only if it begins with the short name, ignoring case. Example:
                // esx01 resolving to esx01.example.com is adopted, while other.example.com is not.
                // Parse or lookup failures keep the name as sent.
                if (!hostName.Contains("."))
                {
                    try
                    {
                        shortName = Dns.GetHostEntry(IPAddress.Parse(networkConfig.ipAddress)).HostName;
                        if (shortName.StartsWith(hostName, StringComparison.OrdinalIgnoreCase)) hostName = shortName;
                    }
                    catch { }
                }

                // The MAC strings are converted to MacAddr so that later matches against blade
                // tree entries compare MacAddr values.
                MACvmnic0 = (MacAddr)lhost.MACvmnic0;
                MACvmnic1 = (MacAddr)lhost.MACvmnic1;
                installationType = lhost.installationType;
                bootMode = lhost.bootMode;
                Anaconda = lhost.Anaconda;
                hostProfile = lhost.hostProfile;
                MACvmnic0 = (MacAddr)lhost.MACvmnic0;
                MACvmnic1 = (MacAddr)lhost.MACvmnic1;

                // Only a host with a blade reference takes part in blade tree bookkeeping. The
                // incoming blade object itself is copied after these checks.
                if (lhost.blade.GUID != Guid.Empty)
                {

                    if (lhost.blade.GUID != blade.GUID)
                    {
                        // Moving to another blade first frees this host's entry in the old tree,
                        // matched by host id, after that tree's refresh has finished; the refresh
                        // is polled once a second.
                        if ((blade.GUID != Guid.Empty) && Globals.Blades.exist(blade.GUID))
                        {
                            while (Globals.Blades[blade.GUID].getTreeRunning) Thread.Sleep(1000);

                            foreach (pxeBladeObjects elem in Globals.Blades[blade.GUID].BladeTree.treeElements)
                            {
                                if (elem.HostGuid == GUID)
                                {
                                    elem.HostGuid = Guid.Empty;
                                    break;
                                }
                            }
                        }
                        // The new blade's tree is then searched, once its refresh ends, for the
                        // entry whose first MAC equals vmnic0, and only that first match is
                        // claimed for this host.
                        if (Globals.Blades.exist(lhost.blade.GUID))
                        {
                            while (Globals.Blades[lhost.blade.GUID].getTreeRunning) Thread.Sleep(1000);
                            foreach (pxeBladeObjects elem in Globals.Blades[lhost.blade.GUID].BladeTree.treeElements)
                            {
                                if ((MacAddr)elem.MAC0 == MACvmnic0)
                                {
                                    elem.HostGuid = GUID;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same blade but a different DN: after waiting for the tree refresh, the
                        // entry whose first MAC matches vmnic0 is claimed for this host.
                        if (blade.DN != lhost.blade.DN)
                        {
                            while (Globals.Blades[blade.GUID].getTreeRunning) Thread.Sleep(1000);
                            foreach (pxeBladeObjects elem in Globals.Blades[blade.GUID].BladeTree.treeElements)
                            {
                                if ((MacAddr)elem.MAC0 == MACvmnic0 )
                                {
                                    elem.HostGuid = GUID;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Without a blade, the descriptive fields are blanked on the incoming object
                    // before it is copied, so no DN or service profile from the caller is kept.
                    lhost.blade.DN=string.Empty;
                    lhost.blade.UUID = string.Empty;
                    lhost.blade.serviceProfileDn = string.Empty;
                    lhost.blade.vendor=string.Empty;
                }

                blade = lhost.blade;

                // The bundle is changed only when the incoming backup id differs. A non-empty id
                // selects that backup if it is in the pool, an empty one clears the selection, and
                // each broadcasts when it takes effect.
                if (lhost.BackupGUID != BackupGUID)
                {
                    if (lhost.BackupGUID != Guid.Empty) { setConfigBundle(lhost.BackupGUID); }
                    else { clearConfigBundle(); }
                }
                // Creates the on-line log buffer once for hosts built from web-service data; later
                // calls leave the existing buffer alone.
                initonLineMessages();
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Initialize the esxi online messages
        /// </summary>
        public void initonLineMessages()
        {
            if (onLineMessages == null)
            {
                // The buffer is created once per object and seeded with the stored status message
                // and a header that names the host and its installation mode.
                onLineMessages = new pxeStringBuilder(1024, 4096, 3080, this);
                onLineMessages.AppendLine(hostStatus.message);
                onLineMessages.AppendFormat("Host {0} mode {1}  on-line log", hostName, installationType.ToString());
            }
        }

        /// <summary>
        /// bootMode setter
        /// </summary>
        /// <param name="lbootMode">pxeBootMode=PXELinux,NONE</param>
        public void setBootMode(pxeBootMode lbootMode)
        {
            // The new mode is written to the database at once. _GoOnline sets None after
            // configuring a non-stateless host of build 5 or later.
            bootMode = lbootMode;
            Globals.DBSQL.SetBootMode(this);
        }






        /// <summary>
        /// Set the esxi configuration using the backup file
        /// </summary>
        public pxeBackupFile setConfigBundle(Guid lGuid)
        {
            try
            {
                // Only a backup already in the pool can become the bundle. Otherwise null is
                // returned and the previous selection stays.
                if (backupFiles.exist(lGuid))
                {
                    _ConfigBundleGuid = lGuid;
                    // Status is recomputed before the agent and the clients are told that the host
                    // changed.
                    checkHostStatus();
                    Globals.Agents[pxeGUID].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));
                    return backupFiles[lGuid];
                }
                else return null;
            }
            catch (Exception ex)
            {
                // On any failure the selection is cleared rather than left pointing at an unusable
                // backup.
                _ConfigBundleGuid = Guid.Empty;
                Globals.LogException(ex);
                return null;
            }
        }



        /// <summary>
        /// Set the esxi configuration using the backupfile
        /// </summary>
        public pxeBackupFile setConfigBundle(pxeBackupFile lbck)
        {
            // Selection is by id, so the object passed need not be the instance held in the pool.
            return setConfigBundle(lbck.GUID);
        }
        /// <summary>
        /// Clear the esxi configuration bundle
        /// </summary>
        public void clearConfigBundle()
        {
            // A cleared bundle sends a stateless host through the full configuration path on its
            // next on-line procedure, because _GoOnline tests ConfigBundle for null.
            _ConfigBundleGuid = Guid.Empty;
            checkHostStatus();
            Globals.Agents[pxeGUID].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));
            Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));
        }
        /// <summary>
        /// Return true if esxi configuration is not empty
        /// </summary>
        public bool ConfigBundleExist()
        {
            // Checks only the stored id. Unlike ConfigBundle, it stays true when that backup has
            // since left the pool.
            return _ConfigBundleGuid != Guid.Empty;
        }

        /// <summary>
        /// Return the backup files as array
        /// </summary>
        public pxeBackupFile[] GetBackupArrayList()
        {
            return backupFiles.ConvertToArray();
        }

        /// <summary>
        /// Return the content of the configuration bundle file
        /// </summary>
        public byte[] GetBackupFile()
        {
            // With no bundle selected, ConfigBundle is null and this call throws.
            return GetBackupFile(ConfigBundle.GUID);
        }

        /// <summary>
        /// Return the content of a backup file
        /// </summary>
        public byte[] GetBackupFile(Guid lguid)
        {
            // The buffer is sized from the recorded backup size and filled by a single Read of the
            // file named after the backup id in the host-state folder, where
            // BackupFirmwareConfiguration writes it. A missing file returns null.
            byte[] data = new byte[backupFiles[lguid].Size];
            string fileName = Path.Combine(Settings.pathHostStates, lguid.ToString());
            if (File.Exists(fileName))
            {
                FileStream imagefile = new FileStream(fileName, FileMode.Open);
                imagefile.Read(data, 0, data.Length);
                imagefile.Close();
                return data;
            }
            return null;
        }


        /// <summary>
        /// Reset the esxi online messages
        /// </summary>
        public void resetMessage(Users.Client lclient)
        {
            // Empties the log, stamps it with the client's user name, and broadcasts a host
            // update.
            onLineMessages.clean();
            onLineMessages.AppendFormat("Cleaned by {0}\n",lclient.userName);
            Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));
        }

        /// <summary>
        /// Set crypt password
        /// </summary>
        public void setCryptPassword(string _password)
        {
            // The value arrives encrypted and is decrypted by _setPassword. If decryption fails,
            // the default Anaconda password is used instead.
            _setPassword(_password, true);
        }

        /// <summary>
        /// Set esxi password
        /// </summary>
        public void setPassword(string _password, bool removeFromvCenter)
        {
            try
            {
                try
                {
                    // The password is stored first, so it stays in place even when the removal
                    // that follows fails.
                    _setPassword(_password, false);
                    if (removeFromvCenter && joined2vCenter())
                    {
                        // Set while the host is being removed, so that ConfigureFromVcenter
                        // ignores refreshes. The finally block resets it whatever happens,
                        // including exceptions logged by the inner catch.
                        removingFromVCenter = true;
                        if (getVCenter().RemoveHost(GUID))
                        {
                            // A successful removal drops the cached vCenter objects, flags the
                            // host as new and broadcasts its status.
                            removedFromVCenter();
                            hostStatus.newOne = true;
                            Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.hostStatus, pxeUpdateType.updated, GUID, hostStatus));
                        }
                    }
                    else
                    {
                        // Without a removal, only the status is recomputed.
                        checkHostStatus();
                    }
                }
                catch (Exception ex) { Globals.LogException(ex); }
            }
            finally { removingFromVCenter = false; }
        }

        /// <summary>
        /// Set esxi password
        /// </summary>
        public void setPassword(string _password)
        {
            _setPassword(_password, false);
        }
        /// <summary>
        /// Reboot immediatly the ESXi host
        /// </summary>
        /// <param name="force">force (true) or not (false) the system shutdown while there are users connected</param>
        public bool Reboot(bool force)
        {
            // Uses the vCenter session objects. Without a parent vCenter, the explicit overload
            // gets null and returns false.
            return Reboot(getVimService(),getServiceContent(),getHostSystem(), force);
        }

        /// <summary>
        /// Reconnect the host from vCenter Inventory
        /// </summary>
        public bool reconnectHost(string password)
        {
            return reconnectHost(getVimService(),getServiceContent(), getHostSystem(), password);
        }


        /// <summary>
        /// Reconnect the host from vCenter Inventory
        /// </summary>
        public bool reconnectHost(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference _HostSystem, string password)
        {

            // The vSphere 5 reconnect spec is sent empty and only to a vSphere 5 vCenter.
            // Credentials are sent as root only when a password is given; otherwise the connect
            // spec carries none.
            HostSystemReconnectSpec connectSpecV5 = null;
            HostConnectSpec connectSpec=new HostConnectSpec();
            if (password != string.Empty)
            {
                connectSpec.userName = "root";
                connectSpec.password = password;
            }
            // A missing parent vCenter makes this line throw. There is no catch in this method, so
            // faults from the task call also reach the caller.
            if (getVCenter().vsphere5)
            {
                connectSpecV5 = new HostSystemReconnectSpec();
            }



            ManagedObjectReference task;
            task= _vim_svc.ReconnectHost_Task(_HostSystem, connectSpec, connectSpecV5);
            if (checkTask(_vim_svc, _vim_svc_content, task))
            {
                Globals.log.InfoFormat("Host:{0} Reconnect Host succeeded", hostName);
                return true;
            }
            else
            {
                Globals.log.ErrorFormat("Host:{0} Reconnect Host failed", hostName);
                return false;
            }
        }
        /// <summary>
        /// Mark the esxi host as removed from vCenter
        /// </summary>
        public void removedFromVCenter()
        {
            
            // Every cached vCenter reference is dropped, so getHostSystem returns null and the
            // vCenter wrappers return false until ConfigureFromVcenter runs again.
            _joined2vCenter = false;
            configInfo = null;
            configManager = null;
            hostSystem = null;
            // The field is cleared directly, bypassing the RuntimeInfo setter and its status
            // check.
            mRuntimeInfo = null;
            // Only the first removal flags the host as new and persists it. With no runtime
            // snapshot left, checkHostStatus usually changes nothing, and in that case the agent
            // and the clients are told explicitly.
            if (!hostStatus.newOne)
            {
                hostStatus.newOne = true;
                Update();
                if (!checkHostStatus())
                {
                    Globals.Agents[pxeGUID].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));
                }
            }

            Globals.log.InfoFormat("ESX:{0} removed from vCenter",hostName);
        }
        /// <summary>
        /// Remove the esxi datastore
        /// </summary>
        public bool removeScratch(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference _HostSystem, HostConfigManager _ConfigManager, Agents.Agent lagent)
        {
            try
            {
                if (_vim_svc == null || _vim_svc_content == null || lagent == null) { return false; }
                // The datastore name pairs with setScratch: scratch_ followed by the agent's
                // lower-cased short host name. Example: an agent named PXE01 gives scratch_pxe01.
                string scratchName = "scratch_" + lagent.unqualifiedHostName.ToLower();
                Globals.log.InfoFormat("Host {0}: umount /vmfs/volume/{1}", hostName, scratchName);

                ManagedObjectReference[] datastoreObject;
                string dsName;
                try
                {

                    // Lists every datastore of the host and removes each one whose name matches.
                    // When nothing matches, nothing is removed and the method still returns true.
                    datastoreObject = (ManagedObjectReference[])vimUtility.GetDynamicProperty(_vim_svc, _vim_svc_content, _HostSystem, "datastore");
                    foreach (ManagedObjectReference dsObject in datastoreObject)
                    {
                        dsName = vimUtility.GetDynamicProperty(_vim_svc, _vim_svc_content, dsObject, "name").ToString();
                        if (dsName == scratchName)
                        {
                            _vim_svc.RemoveDatastore(_ConfigManager.datastoreSystem, dsObject);
                        }
                    }

                }
                catch (SoapException exWSDL)
                {
                    Globals.log.InfoFormat("Host:{0}  umount /vmfs/volume/{1} Failed", hostName, scratchName);
                    Globals.LogException(exWSDL);
                    return false;
                }



                Globals.log.InfoFormat("Host:{0} umount /vmfs/volume/{1}", hostName, scratchName);
                return true;

            }
            catch (Exception ex)
            {
                Globals.log.InfoFormat("Host:{0} Failed to remove scratch",hostName);
                Globals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Restore the esxi firmware configuration from a backup file
        /// </summary>
        public bool RestoreFirmwareConfiguration(VimService _vim_svc, pxeBackupFile restoreState,pxeHostConnectSpec connectSpec,bool force)
        {
            return RestoreFirmwareConfiguration(_vim_svc,getConfigManager(), restoreState,connectSpec, force);
        }
        /// <summary>
        /// Restore the esxi firmware configuration from a backup file
        /// </summary>
        public bool RestoreFirmwareConfiguration(VimService _vim_svc, HostConfigManager _ConfigManager, pxeBackupFile restoreState, pxeHostConnectSpec connectSpec, bool force)
        {
            // Stateless hosts get an error log and false. The upload and restore below run only
            // for the other installation types.
            if (installationType != pxeInstallationType.stateless)
            {


                ManagedObjectReference FirmwareSystem = _ConfigManager.firmwareSystem;

                string URL = _vim_svc.QueryFirmwareConfigUploadURL(FirmwareSystem);

                byte[] backup = GetBackupFile(restoreState.GUID);

                // The backup bytes are uploaded with the given credentials before the restore
                // call. A failed upload returns false and nothing is restored.
                if (vimUtility.uploadData(URL.Replace("http://*", string.Format("https://{0}", networkConfig.ipAddress)), connectSpec, backup))
                {

                    // force is passed straight to the host's restore call. Faults are not caught
                    // here and reach the caller.
                    _vim_svc.RestoreFirmwareConfiguration(FirmwareSystem, force);

                    return true;
                }
                return false;
            }
            Globals.log.ErrorFormat("Host:{0} RestoreFirmwareConfiguration not allowed on stateless host",hostName);
            return false;
        }

        /// <summary>
        /// Restore the esxi firmware to Factory Default
        /// </summary>
        public bool ResetFirmwareToFactoryDefaults()
        {
            return ResetFirmwareToFactoryDefaults(getVimService(), getConfigManager());
        }
        /// <summary>
        /// Restore the esxi firmware to Factory Default
        /// </summary>
        public bool ResetFirmwareToFactoryDefaults(VimService _vim_svc)
        {
            return ResetFirmwareToFactoryDefaults(_vim_svc, getConfigManager());
        }
        /// <summary>
        /// Restore the esxi firmware to Factory Default
        /// </summary>
        public bool ResetFirmwareToFactoryDefaults(VimService _vim_svc, HostConfigManager _ConfigManager)
        {
            // The factory reset is a direct call with no catch, so any SOAP fault reaches the
            // caller. Stateless hosts are refused with an error log.
            if (installationType != pxeInstallationType.stateless)
            {
                ManagedObjectReference FirmwareSystem = _ConfigManager.firmwareSystem;
                _vim_svc.ResetFirmwareToFactoryDefaults(FirmwareSystem);
                return true;
            }
            Globals.log.ErrorFormat("Host:{0} RestoreFirmwareConfiguration not allowed on stateless host",hostName);
            return false;
        }
        /// <summary>
        /// Backup esxi firmware
        /// </summary>
        public pxeBackupFile BackupFirmwareConfiguration(string BackupName, string Note, bool setAsDefault, bool lmanual)
        {
            return BackupFirmwareConfiguration(getVimService(), getConfigManager(), BackupName, Note, setAsDefault, lmanual);
        }

        /// <summary>
        /// Backup esxi firmware
        /// </summary>
        public pxeBackupFile BackupFirmwareConfiguration(VimService _vim_svc, string BackupName, string Note, bool setAsDefault, bool lmanual)
        {
            return BackupFirmwareConfiguration(_vim_svc, getConfigManager(), BackupName, Note, setAsDefault, lmanual);
        }
        /// <summary>
        /// Backup esxi firmware
        /// </summary>
        public pxeBackupFile BackupFirmwareConfiguration(VimService _vim_svc, HostConfigManager _ConfigManager, string BackupName, string Note, bool setAsDefault, bool lmanual)
        {
            try
            {
                string url;
                byte[] data;
                FileStream imagefile;
                pxeBackupFile backUp;
                // Returns null without a config manager, or when a known runtime snapshot shows
                // the host as not connected. With no snapshot, as in _GoOnline's direct session,
                // the backup goes ahead.
                if (_ConfigManager == null) { return null; }
                if (getRuntimeInfo() != null && getRuntimeInfo().connectionState != HostSystemConnectionState.connected)
                {
                    return null;
                }
                ManagedObjectReference FirmwareSystem = _ConfigManager.firmwareSystem;
                // The host prepares the bundle and returns a download URL with a wildcard host.
                // After a one-second pause, every asterisk in the URL is replaced by the
                // configured IP.
                url = _vim_svc.BackupFirmwareConfiguration(FirmwareSystem);                
                Thread.Sleep(1000);
                //return url of host with in the place of * the host ip address
                string url_with_ip = url.Replace("*", networkConfig.ipAddress);



                // Up to four download attempts are made, two seconds apart, whenever the result is
                // null or empty. If all four fail, the method returns null and nothing is stored.
                Globals.log.InfoFormat("Host:{0} - downloading firmware from {1}",hostName,url_with_ip);
                //VMware quick fix for vCenter4, download fail
                for (int i = 0; i <= 3; i++)
                {
                    data = vimUtility.downloadData(url_with_ip);
                    if ((data != null) && (data.Length > 0))
                    {
                        backUp = new pxeBackupFile();
                        // An empty note is stored as None; only the local parameter changes.
                        if (Note == string.Empty)
                        {
                            Globals.log.Debug("Set Backup Note to \"None\"");
                            Note = "None";
                        }
                        backUp.Hostname = fullyQualifiedDomainName;
                        backUp.Date = System.DateTime.Now.ToString();
                        backUp.Description = Note;
                        backUp.Name = BackupName;
                        backUp.Size = data.Length;
                        backUp.HostGUID = GUID;
                        backUp.Manual = lmanual;
                        backUp.BuildGUID = buildGUID;
                        backUp.pxeGuid = pxeGUID;
                        // The version text comes from vCenter's product info when configInfo is
                        // known. Otherwise it comes from the build catalogue, with a warning,
                        // which is the case in _GoOnline's direct session before the join.
                        if (configInfo != null)
                        {
                            backUp.BuildVersion = configInfo.product.fullName;
                        }
                        else
                        {
                            backUp.BuildVersion = Globals.Build[buildGUID].ToString();
                            Globals.log.WarnFormat("Host:{0} missing ConfigInfo Value", hostName);
                        }
                        Globals.log.InfoFormat("Host:{0} GUID {1} Downloaded Firmware Configuration ({2}Bytes)", fullyQualifiedDomainName, GUID.ToString(), data.Length);
                        try
                        {
                            // The file is written first, replacing any file of that name, and only
                            // then is the backup added to the pool, so GetBackupFile finds it once
                            // the pool lists it.
                            imagefile = new FileStream(Path.Combine(Settings.pathHostStates, backUp.GUID.ToString()), FileMode.Create);
                            imagefile.Write(data, 0, data.Length);
                            imagefile.Close();


                            //insert backup file in list of backups
                            backupFiles.Add(backUp);

                            //set configuration bundle if required
                            if (setAsDefault && installationType == pxeInstallationType.stateless)
                            {
                                setConfigBundle(backUp);
                            }
                            else
                            {
                                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.hostState, pxeUpdateType.add, GUID, backUp));
                            }
                            // The host row is persisted after every successful backup.
                            Update();
                            return backUp;
                        }
                        catch (Exception ex)
                        {
                            // A write or pool failure is rethrown, leaves the retry loop, and is
                            // logged by the outer catch, which rethrows it as well.
                            throw ex;
                        }


                    }
                    else
                    {
                        Globals.log.WarnFormat("Downloaded from Host {0} file size = 0 - Retry", hostName);
                        Thread.Sleep(2000);
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                Globals.log.ErrorFormat("Error to Download from Host {0}", hostName);
                Globals.LogException(ex);
                throw ex;
            }

        }

        /// <summary>
        /// Power off the esxi host
        /// </summary>
        public bool Shutdown(bool force)
        {
            return Shutdown(getVimService(), getServiceContent(), getHostSystem(), force);
        }


        /// <summary>
        /// install esxi vendor firmware patch
        /// </summary>
        /// <param name="updateESXi">Update guid to install</param>
        public pxeUpdateFirmwareResult installHostPatch(Guid[] updateESXi)
        {
            // Installs through the host's own agent, which pxeGUID may have replaced with the
            // first registered agent.
            return installHostPatch(updateESXi, pxeGUID);
        }
        /// <summary>
        /// install esxi vendor firmware patch
        /// </summary>
        /// <param name="updatesESXiGuid">Update guid to install</param>
        /// <param name="agent">Agent guid assigned for update</param>
        public pxeUpdateFirmwareResult installHostPatch(Guid[] updatesESXiGuid, Guid agent)
        {
            // releases collects readable text for the logs. updateUrl gets one metadata URL per
            // requested update, in request order.
            StringBuilder releases = new StringBuilder();
            string[] updateUrl = new string[updatesESXiGuid.Length];
            pxeUpdateFirmwareResult rc = new pxeUpdateFirmwareResult();
            rc.updates = new pxeInstalledUpdates();


            // An unknown agent returns a failed result without contacting the host.
            if (Globals.Agents.exist(agent))
            {
                try
                {
                    HostPatchManagerPatchManagerOperationSpec hpmPatchMgrOpSpec = new HostPatchManagerPatchManagerOperationSpec();
                    for (int i = 0; i < updatesESXiGuid.Length; i++)
                    {

                        // An unknown update id stops the whole request before anything is
                        // installed, with the message placed in the result, the log and the
                        // on-line log.
                        if (Globals.UpdatesESXi.exist(updatesESXiGuid[i]))
                        {
                            releases.AppendFormat("({0}) {1}", Globals.UpdatesESXi[updatesESXiGuid[i]].property.updateType.ToString(), Globals.UpdatesESXi[updatesESXiGuid[i]].property.version);
                            releases.Append("  ");
                            if (Globals.UpdatesESXi[updatesESXiGuid[i]].property.releaseType != pxeUpdateESXiReleaseType.upgrade)
                            {
                                // Every update that is not a full upgrade adds its bulletin id to
                                // the command options. Example: two patches with ids A and B give
                                // "-b A -b B ". Concatenating onto the initially unset option
                                // yields just the appended text.
                                hpmPatchMgrOpSpec.cmdOption = hpmPatchMgrOpSpec.cmdOption + "-b " + Globals.UpdatesESXi[updatesESXiGuid[i]].property.id + " ";
                            }
                            // Each depot URL points at the agent's HTTP server: hostupdates/<pool
                            // guid>/metadata.zip on the agent's IP and configured port.
                            updateUrl[i] = string.Format("http://{0}:{1}/hostupdates/{2}/metadata.zip", Globals.Agents[agent].networkConfig.ipAddress, Globals.Agents[agent].Settings.HTTPPort, Globals.UpdatesESXi[updatesESXiGuid[i]].poolGuid);
                        }
                        else
                        {
                            rc.errorMessage = string.Format("Update firmware: update {0}   doesn't exist", updatesESXiGuid[i].ToString());
                            Globals.log.Error( rc.errorMessage);
                            onLineMessages.AppendLine( rc.errorMessage);
                            rc.success = false;
                            return rc;

                        }
                    }


                    Globals.log.InfoFormat("Host:{0} patch(es) {1}, starting patching",hostName,releases.ToString());
                    onLineMessages.AppendFormat("patch(es) {0}, starting patching\n", releases.ToString());
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));

                    // The install runs through the vCenter session against the host's patch
                    // manager, and the helper waits for the task to finish.
                    ManagedObjectReference task = getVimService().InstallHostPatchV2_Task(getConfigManager().patchManager, updateUrl, null, null, hpmPatchMgrOpSpec);
                    DynamicProperty[] result = vimUtility.CheckTask(getVimService(), getServiceContent(), task);
                    // The task result holds the requested properties in either order, so each
                    // index is chosen by testing the first entry's name and otherwise taking the
                    // second. success reflects only the task state; the XML text is logged without
                    // being parsed.
                    rc.success = ((TaskInfoState)result[result[0].name == "info.state" ? 0 : 1].val == TaskInfoState.success);
                    string Msg = ((HostPatchManagerResult)result[result[0].name == "info.result" ? 0 : 1].val).xmlResult;
                    Globals.log.InfoFormat("Host:{0} patch {1} Result:{2}",hostName,releases.ToString(), Msg);
                    onLineMessages.AppendLine("Result;");
                    onLineMessages.AppendLine(Msg);
                    // Clients get a host update both before and after the install so that they
                    // reload the on-line log.
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));
                    return rc;
                }
                catch (Exception ex)
                {
                    Globals.LogException(ex);
                    rc.success = false;
                    return rc;
                }
            }
            else
            {
                Globals.log.ErrorFormat("Update firmware:  Agent {0} doesn't exist",agent.ToString());
                rc.success = false;
                return rc;


            }
        }

        /// <summary>
        /// Scan the esxi hots for installed updates
        /// </summary>
        public pxeUpdateFirmwareResult queryHostPatch()
        {


            // Scans the host's installed bulletins and caches them on the host when the scan has
            // no errors.
            pxeUpdateFirmwareResult rc = new pxeUpdateFirmwareResult();

            try
            {
                string Msg= string.Empty;
                
                ManagedObjectReference task;
                onLineMessages.AppendLine("Scan patches");
                Globals.log.InfoFormat("Host:{0} scan patches",hostName);

                // The query runs through the vCenter session against the host's patch manager. A
                // failed task returns at once with the fault's localized message.
                task = getVimService().QueryHostPatch_Task(getConfigManager().patchManager, null);
                DynamicProperty[] result = vimUtility.CheckTask(getVimService(), getServiceContent(), task);
                rc.success = ((TaskInfoState)result[result[0].name == "info.state" ? 0 : 1].val == TaskInfoState.success);
                if (rc.success) { Msg = ((HostPatchManagerResult)result[result[0].name == "info.result" ? 0 : 1].val).xmlResult; }
                else
                {
                    rc.errorMessage = ((LocalizedMethodFault)result[result[0].name == "info.error" ? 0 : 1].val).localizedMessage;
                    return rc;
                }

                //check xml result
                XmlDocument xml = new XmlDocument();
                // The result is XML. If it contains any error element, the errors are reported and
                // nothing is cached. The three error lists are read by the same index, so each
                // error needs a matching errorCode and errorDesc.
                xml.LoadXml(Msg);
                XmlNodeList xmlE = xml.GetElementsByTagName("error");
                XmlNodeList xmlEC = xml.GetElementsByTagName("errorCode");
                XmlNodeList xmlED;
                xmlED = xml.GetElementsByTagName("errorDesc");
                if (xmlE.Count != 0)
                {
                    StringBuilder descr = new StringBuilder();
                    for (int i = 0; i < xmlE.Count; i++)
                    {
                        // Each entry reads "Code:<errorCode> -<errorClass>", with the description
                        // on the next line. success still reflects only the task state.
                        descr.AppendFormat("Code:{1} -{0}\n{2}", xmlE[i].Attributes["errorClass"].Value, xmlEC[i].InnerText, xmlED[i].InnerText);

                    }
                    rc.errorMessage = descr.ToString();
                    Globals.log.InfoFormat("Host scan {0} Result:{1}",hostName, rc.errorMessage);

                }
                else
                {
                    // Bulletin fields are read from parallel lists by index, so the i-th summary
                    // and dates belong to the i-th id.
                    XmlNodeList updateId = xml.GetElementsByTagName("id");
                    XmlNodeList updateSummary = xml.GetElementsByTagName("summary");
                    XmlNodeList updateRelease = xml.GetElementsByTagName("releaseDate");
                    XmlNodeList updateInstall = xml.GetElementsByTagName("installDate");

                    installedUpdates = rc.updates;
                    installedUpdates.updates = new pxeInstalledUpdate[updateId.Count];
                    for (int i = 0; i < updateId.Count; i++)
                    {
                        installedUpdates.updates[i] = new pxeInstalledUpdate();


                        // Description, vendor and knowledge-base link are filled from the first
                        // catalogue entry with the same id. Bulletins missing from the catalogue
                        // leave these fields unset.
                        foreach (pxeUpdateESXi updateInfo in Globals.UpdatesESXi)
                        {
                            if (updateInfo.property.id == updateId[i].InnerText)
                            {
                                installedUpdates.updates[i].description = updateInfo.property.description;
                                installedUpdates.updates[i].vendor = updateInfo.property.vendor;
                                installedUpdates.updates[i].kbUrl = updateInfo.property.kbUrl;
                                break;
                            }
                        }





                        installedUpdates.updates[i].id = updateId[i].InnerText;
                        installedUpdates.updates[i].summary = updateSummary[i].InnerText;
                        // Dates are parsed with Convert.ToDateTime under the current culture. A
                        // value it cannot read throws, and the whole scan returns a failed result.
                        installedUpdates.updates[i].releaseDate = Convert.ToDateTime(updateRelease[i].InnerText);
                        installedUpdates.updates[i].installDate = Convert.ToDateTime(updateInstall[i].InnerText);
                    }

                    rc.updates = installedUpdates;
                    // The scan time and flag are stored, the host row is persisted, and clients
                    // are told that the host changed.
                    installedUpdates.scanTime = DateTime.Now;
                    installedUpdates.IsScan = true;
                    Globals.log.InfoFormat("Host:{0} installed bulletin Result:{1}",hostName, Msg);
                    onLineMessages.AppendFormat("installed bulletin Result:{0}\n", Msg);
                    Update();
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));
                }
                return rc;

            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                rc.success = false;
                return rc;
            }
        }


		/// <summary>
		/// add the esxi host to the vCenter
		/// </summary> 
        public bool join2vCenter()
        {

            try
            {
                // The first attempt adds the host with extended information. The plain add is
                // tried only if that fails, and both failing returns false.
                if (!getVCenter().AddHost(this,true))   //add extended information

                {
                    if (!getVCenter().AddHost(this, false))//add cluster and standard information
                    {
                        return false;
                    }

                }
                // The new-host flag is cleared in memory only; later Update calls persist it.
                hostStatus.newOne = false;
                return true;

            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Start the online procedure of the esxi host in background
        /// </summary>
        public void GoOnline(bool wait)
        {
            // Returns at once and runs the procedure on a thread-pool thread. A failed procedure
            // clears the config bundle, so a stateless host takes the full configuration path next
            // time. The agent and clients are told the host changed either way, and exceptions are
            // swallowed.
            ThreadPool.QueueUserWorkItem(new WaitCallback((object state) =>
            {
                try
                {
                    if (!_GoOnline(wait))
                    {
                        Globals.log.InfoFormat("Host GUID {0} failed to go online", GUID);
                        clearConfigBundle();
                    }
                    Globals.Agents[pxeGUID].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));
                }
                catch { }
            }));
        }

        #endregion

        # region "Public Readonly"

        /// <summary>
        /// return true if esxi has joined the vCenter
        /// </summary>
        public bool joined2vCenter()
        {
            return _joined2vCenter;
        }

        #endregion

        #region    private function

        /// <summary>
        /// Change ESXi root password
        /// </summary>
        private void _setPassword(string _password, bool crypt)
        {
            try
            {
                // For an encrypted value, a decryption failure becomes an exception that the outer
                // catch handles by falling back to the default Anaconda password.
                if (crypt)
                {
                    try { _password = Settings.Decrypt(_password); }
                    catch { throw new Exception("Decrypt password problem"); }
                }
                // An empty value is accepted only on the encrypted path, where it also falls back
                // to the default. A plain empty password is refused and the old one is kept.
                if (_password == string.Empty)
                {
                    if (crypt)
                    {
                        Globals.log.InfoFormat("Host:{0} password cannot set to decrypt error - password set to default(anaconda)", hostName);
                        connectSpec.password = Settings.AnacondaDefaultPassword;
                        // A host not yet known to vCenter, with no host system object, is flagged
                        // as new whenever its password changes.
                        if (hostSystem == null) hostStatus.newOne = true;
                    }
                    else { Globals.log.InfoFormat("Host:{0} password cannot set to Empty", hostName); }
                }
                else
                {
                    // The log masks the new value; only the stored connectSpec holds it.
                    Globals.log.InfoFormat("Host:{0} password changed to :{1}", hostName, "************");
                    connectSpec.password = _password;
                    if (hostSystem == null) hostStatus.newOne = true;
                }
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                Globals.log.InfoFormat("Host:{0} password cannot set to decrypt error - password set to default(anaconda)", hostName);
                connectSpec.password = Settings.AnacondaDefaultPassword;
                if (hostSystem == null) hostStatus.newOne = true;
            }
        }

        /// <summary>
        /// Log an online procedure error and clean up the host
        /// </summary>
        private bool getErrorMessage(VimService _vim_svc, ServiceContent _vim_svc_content, string _error, pxeHostStatus _status, bool connected, bool removeOnFail = true, bool shutDownOnfail = true)
        {
            // Always returns false, so callers can return its result directly. The message and an
            // Exit line carrying the numeric status go to the log and the on-line log, and the
            // Status setter broadcasts the failure.
            Globals.log.InfoFormat("Host:{0} {1}", hostName, _error);
            onLineMessages.AppendLine(_error);
            Status = _status;
            onLineMessages.AppendFormat("Exit({0})\n", (int)Status);
            // An open direct host session is logged out first.
            if (connected)
            {
                connected = !vimUtility.Disconnect(_vim_svc, _vim_svc_content);
                Globals.log.InfoFormat("Host:{0} disconnected", hostName);
                onLineMessages.AppendLine("Disconnected");
            }
            // Without a parent vCenter, neither shutdown nor removal is attempted.
            if (getVCenter() == null)
            {
                _vim_svc = null;
                _vim_svc_content = null;
                try
                {
                    vimUtility.Disconnect(_vim_svc, _vim_svc_content);
                    Globals.log.InfoFormat("Host:{0} disconnected", hostName);
                    onLineMessages.AppendLine("Disconnected");
                }
                catch { }
            }
            else
            {
                try
                {
                    // Shutdown runs through the vCenter session and needs both the global setting
                    // and the caller's flag. Any error it raises is ignored.
                    if (Settings.GlobalSettings.shutdownHostOnFail && shutDownOnfail)
                    {
                        Shutdown(true);
                    }
                }
                catch { }
                // Removal needs both the caller's flag and the global setting. Each step is
                // isolated so one failure does not stop the rest: remove from vCenter, drop the
                // cached objects, clear the bundle, delete all backups, then show the host as
                // NewOne.
                if (removeOnFail && Settings.GlobalSettings.removeHostOnFail)
                {
                    try { getVCenter().RemoveHost(GUID); }
                    catch { }
                    try { removedFromVCenter(); }
                    catch { }
                    try { clearConfigBundle(); }
                    catch { }
                    try { backupFiles.RemoveAll(); }
                    catch { }
                    Status = pxeHostStatus.NewOne;
                }
            }
            return false;
        }

        /// <summary>
        /// Online procedure : configure the esxi host and join it to the vCenter or restore it
        /// </summary>
        private bool _GoOnline(bool wait)
        {
            // connected tracks the direct host session so that the finally block can log it out on
            // any exit.
            bool connected = false;
            bool backupDone = false;
            VimService lvimService = null;
            ServiceContent lserviceContent = null;
            try
            {
                onLineMessages.EoLN();
                // The counter is raised first; if the new value exceeds the limit, it is lowered
                // again and the call retries after 30 seconds. Example: with a limit of 3, a
                // fourth caller sees 4, backs off and waits. The finally block releases the slot
                // that was finally taken.
                while (Interlocked.Increment(ref numTask) > Settings.GlobalSettings.MaxSimultaneousTask)
                {
                    Interlocked.Decrement(ref numTask);
                    Globals.log.InfoFormat("Host:{0} is online - Max number of simultaneos tasks reached, Waiting 30 seconds...", hostName);
                    onLineMessages.AppendLine("Max number of simultaneos tasks reached, Waiting 30 seconds...");
                    Thread.Sleep(30000);
                }
                Globals.log.InfoFormat("Host:{0} is online - Task {1} - Waiting {2} seconds...", hostName, numTask, Settings.WaitHostOnlineProcedure);
                onLineMessages.AppendFormat("Online - Waiting {0} seconds...\n", Settings.WaitHostOnlineProcedure);
                // A fixed wait, in seconds from settings, comes before anything else is attempted.
                Thread.Sleep(Settings.WaitHostOnlineProcedure * 1000);
                // Non-stateless hosts are marked on-line now. A stateless host keeps whatever
                // network state was set elsewhere.
                if (installationType != pxeInstallationType.stateless)
                {
                    checkHostStatus(pxeHostNetworkState.OnLine);
                }

                // Full configuration runs for every non-stateless host and for a stateless host
                // without a bundle. A stateless host with a bundle takes the restore path below.
                if (ConfigBundle == null || installationType != pxeInstallationType.stateless)
                {
                    // wait only adds delays before configuration; it does not change which steps
                    // run.
                    if (wait)
                    {
                        switch (installationType)
                        {
                            case pxeInstallationType.stateless:
                                Globals.log.InfoFormat("Host:{0} Mode:Stateless, no previous configuration bundle", hostName);
                                onLineMessages.AppendLine("Install mode stateless, no previous configuration bundle");
                                Thread.Sleep(10000);
                                Globals.log.InfoFormat("Host:{0} starting configuration", hostName);
                                onLineMessages.AppendLine("Starting configuration");
                                break;
                            case pxeInstallationType.stateful:
                                // A stateful host for which PasswordIsClean reports true is
                                // treated as already configured. It stops with Exit(1) and without
                                // getErrorMessage cleanup.
                                if (PasswordIsClean())
                                {
                                    Globals.log.ErrorFormat("Host:{0} Mode:Statefull, already configured", hostName);
                                    onLineMessages.AppendLine("Install mode Statefull, already configured");
                                    onLineMessages.AppendLine("Exit(1)");
                                    return false;
                                }
                                if (!KickstartSupport())
                                {
                                    // Builds without kickstart get four one-minute waits, then the
                                    // network state is polled every two minutes. If the host is
                                    // still off-line at the tenth poll, about twenty minutes
                                    // later, the procedure ends with Exit(2).
                                    for (int minutes = 4; minutes > 0; minutes--)
                                    {
                                        Globals.log.InfoFormat("Host:{0} Mode:Statefull, waiting {1} minutes...", hostName, minutes);
                                        onLineMessages.AppendLine("No kickstart support");
                                        onLineMessages.AppendFormat("Install mode Statefull - Waiting {0} minutes...\n", minutes);
                                        Thread.Sleep(60000);
                                    }
                                    int retry = 0;
                                    while (hostStatus.networkState != pxeHostNetworkState.OnLine)
                                    {
                                        Globals.log.InfoFormat("Host:{0} Mode:Statefull, waiting 2 minutes...", hostName);
                                        onLineMessages.AppendLine("Waiting 2 minutes...");
                                        Thread.Sleep(120000);
                                        if (++retry == 10)
                                        {
                                            Globals.log.ErrorFormat("Host:{0} Mode:Statefull, Failed to come online - Timeout", hostName);
                                            onLineMessages.AppendLine(" Failed to come online - Timeout");
                                            onLineMessages.AppendLine("Exit(2)");
                                            return false;
                                        }
                                    }
                                }
                                Globals.log.InfoFormat("Host:{0} Mode:Statefull, waiting 30 seconds...", hostName);
                                onLineMessages.AppendLine("Waiting 30 seconds...");
                                Thread.Sleep(30000);
                                Globals.log.InfoFormat("Host:{0} Mode:Statefull, starting configuration ", hostName);
                                onLineMessages.AppendLine("Starting configuration");
                                break;
                        }
                    }

                    // A blank stored password cannot be set on the host. getErrorMessage records
                    // PasswordMissing and, depending on settings, shuts down or removes the host.
                    if (connectSpec.password == string.Empty)
                    {
                        return getErrorMessage(lvimService, lserviceContent, "Password is blank", pxeHostStatus.PasswordMissing, connected, true, true);
                    }
                    Thread.Sleep(4000);
                    lvimService = new VimService();
                    // The direct host endpoint uses http or https as set in settings, the
                    // configured IP and port, and the path /sdk.
                    lvimService.Url = string.Format(CultureInfo.CurrentCulture, "http{0}://{1}:{2}/sdk", Settings.HTTPSConnection ? "s" : string.Empty, networkConfig.ipAddress, Settings.StdESXPort);
                    Globals.log.InfoFormat("Connecting URL {0}", lvimService.Url);
                    onLineMessages.AppendFormat("Connecting URL {0}\n", lvimService.Url);
                    // The cookie container keeps the login session across the calls below.
                    lvimService.CookieContainer = new CookieContainer();
                    lserviceContent = vimUtility.getServiceContent(lvimService);
                    Thread.Sleep(2000);

                    // The first login uses the Anaconda default password for kickstart-capable
                    // stateful builds and an empty password otherwise. If that fails, the host's
                    // stored password is tried, and failing both ends with failed2Connect.
                    string firstPassword = KickstartSupport() && installationType == pxeInstallationType.stateful ? Settings.AnacondaDefaultPassword : "";
                    if (!vimUtility.Connect2ESXi(lvimService, lserviceContent, firstPassword))
                    {
                        Globals.log.WarnFormat("Host:{0} Login with default password failed.Trying with host password", hostName);
                        onLineMessages.AppendLine("Login with default password failed.Trying with host password");
                        if (!vimUtility.Connect2ESXi(lvimService, lserviceContent, getPassword()))
                        {
                            return getErrorMessage(lvimService, lserviceContent, "Failed to connect", pxeHostStatus.failed2Connect, connected, true, true);
                        }
                    }
                    connected = true;
                    Globals.log.InfoFormat("Host:{0} Connected", hostName);
                    onLineMessages.AppendLine("Connected");
                    Thread.Sleep(4000);

                    Globals.log.InfoFormat("Host:{0} changing password", hostName);
                    onLineMessages.AppendLine("Changing password");
                    // The root password is set to the stored one. On success the Status setter
                    // broadcasts changedRootPWD; on failure the procedure ends with
                    // Failed2ChangePassword.
                    if (vimUtility.ChangeRootPassword(lvimService, lserviceContent, getPassword()))
                    {
                        Globals.log.InfoFormat("Host:{0} password changed", hostName);
                        onLineMessages.AppendLine("Password changed");
                        Status = pxeHostStatus.changedRootPWD;
                        Thread.Sleep(4000);
                    }
                    else
                    {
                        return getErrorMessage(lvimService, lserviceContent, "Failed to change password", pxeHostStatus.Failed2ChangePassword, connected, true, true);
                    }
                    Thread.Sleep(2000);

                    // One query returns the host object, its config manager, runtime and summary.
                    // The SSL thumbprint from the summary is saved on this object.
                    string[] properties = new string[] { "configManager", "summary", "runtime" };
                    ObjectContent[] contents = vimUtility.getObjectContents(lvimService, lserviceContent, properties);
                    ManagedObjectReference lhostSystem = contents[0].obj;
                    HostConfigManager lconfigManager = vimUtility.getConfigManager(contents);
                    HostRuntimeInfo lruntimeInfo = vimUtility.getHostRuntimeInfo(contents);
                    sslThumbprints = vimUtility.getSummary(contents).config.sslThumbprint;
                    Globals.log.InfoFormat("Host:{0} sslThumbprints:{1}", hostName, sslThumbprints);
                    onLineMessages.AppendFormat("sslThumbprints:{0}\n", sslThumbprints);

                    // With hostStateOnStart set, a First Installation backup is taken through the
                    // direct session, with up to two attempts. If both fail, the procedure ends
                    // with BackupFailed.
                    if (Settings.GlobalSettings.hostStateOnStart)
                    {
                        backupDone = false;
                        for (int i = 0; i < 2; i++)
                        {
                            if (BackupFirmwareConfiguration(lvimService, lconfigManager, "First Installation", "Starting clean image - Address DHCP - root password set", false, false) != null)
                            {
                                backupDone = true;
                                break;
                            }
                        }
                        if (backupDone)
                        {
                            Globals.log.InfoFormat("Host:{0} Backup \"First Installation\" firmware succeeded", hostName);
                            onLineMessages.AppendLine("Backup \"First Installation\" firmware succeeded");
                        }
                        else
                        {
                            return getErrorMessage(lvimService, lserviceContent, "Backup \"First Installation\" firmware Failed", pxeHostStatus.BackupFailed, connected, true, true);
                        }
                    }
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));

                    if (syslogConfig != string.Empty)
                    {
                        // Syslog uses the pre-5 call for builds below major version 5 and the
                        // version 5 call otherwise. An empty syslogConfig skips the step.
                        if (getBuild().MajorVersion < 5)
                        {
                            if (vimUtility.setSyslogV4(lvimService, lconfigManager, syslogConfig))
                            {
                                onLineMessages.AppendFormat("Syslog changed to  {0} \n", syslogConfig);
                            }
                            else
                            {
                                return getErrorMessage(lvimService, lserviceContent, string.Format("Failed to change Syslog settings to {0} \n", syslogConfig), pxeHostStatus.failedSetSyslog, connected, true, true);
                            }
                        }
                        else if (vimUtility.setSyslogV5(lvimService, lconfigManager, syslogConfig))
                        {
                            onLineMessages.AppendFormat("Syslog changed to  {0} \n", syslogConfig);
                        }
                        else
                        {
                            return getErrorMessage(lvimService, lserviceContent, string.Format("Failed to change Syslog settings to {0}\n", syslogConfig), pxeHostStatus.failedSetSyslog, connected, true, true);
                        }
                    }
                    else
                    {
                        onLineMessages.AppendLine("No Syslog settings");
                    }

                    // setTime returns DateTime.MinValue on failure, which ends the procedure with
                    // failedSetTime.
                    DateTime hostTime = vimUtility.setTime(lvimService, lconfigManager);
                    if (hostTime != DateTime.MinValue)
                    {
                        onLineMessages.AppendFormat("Time set to {0}\n", hostTime);
                    }
                    else
                    {
                        return getErrorMessage(lvimService, lserviceContent, string.Format("Failed to set time to : {0}", hostTime), pxeHostStatus.failedSetTime, connected, true, true);
                    }

                    // NTP is set only when a first server is configured; both servers are passed
                    // in ntpConfig.
                    if (ntpConfig.server0 != string.Empty)
                    {
                        if (vimUtility.setNTP(lvimService, lconfigManager, ntpConfig))
                        {
                            onLineMessages.AppendFormat("Set NTP servers to : {0} {1}\n", ntpConfig.server0, ntpConfig.server1);
                        }
                        else
                        {
                            return getErrorMessage(lvimService, lserviceContent, string.Format("Failed to set NTP servers to : {0} {1}", ntpConfig.server0, ntpConfig.server1), pxeHostStatus.failedSetNTPServer, connected, true, true);
                        }
                    }
                    else
                    {
                        onLineMessages.AppendLine("No NTP settings");
                    }

                    // Uses the runtime read at login, so a host already in maintenance mode is not
                    // asked again.
                    if (lruntimeInfo.inMaintenanceMode)
                    {
                        onLineMessages.AppendLine("Host already in maintenance mode");
                    }
                    else if (enterMaintenanceMode(lvimService, lserviceContent, lhostSystem))
                    {
                        onLineMessages.AppendLine("Entered in maintenance mode");
                    }
                    else
                    {
                        return getErrorMessage(lvimService, lserviceContent, "Failed to enter in maintenance mode", pxeHostStatus.failedEnterMaintenanceMode, connected, true, true);
                    }

                    // Kickstart-capable stateful hosts already have their address from the
                    // kickstart install, so vmk0 is set to the static address only in the other
                    // cases.
                    if (KickstartSupport() && installationType == pxeInstallationType.stateful)
                    {
                        Globals.log.InfoFormat("Host:{0} ipAddress set by kickstart", hostName);
                        onLineMessages.AppendLine("ipAddress set by kickstart");
                    }
                    else if (vimUtility.setStaticIP(lvimService, lconfigManager, networkConfig))
                    {
                        onLineMessages.AppendFormat("Set vmk0 to static address:{0}/{1}\n", networkConfig.ipAddress, networkConfig.subnetMask);
                    }
                    else
                    {
                        return getErrorMessage(lvimService, lserviceContent, string.Format("Failed to set vmk0 to static address:{0}/{1}", networkConfig.ipAddress, networkConfig.subnetMask), pxeHostStatus.failedSetStaticIpAddress, connected, true, true);
                    }
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));

                    // Only stateless hosts get an NFS scratch datastore from their agent.
                    if (installationType == pxeInstallationType.stateless)
                    {
                        string scratchMessage;
                        if (setScratch(lvimService, lserviceContent, lconfigManager, out scratchMessage))
                        {
                            onLineMessages.AppendLine(scratchMessage);
                        }
                        else
                        {
                            return getErrorMessage(lvimService, lserviceContent, scratchMessage, pxeHostStatus.ScratchConfigFailed, connected, true, true);
                        }
                    }
                    else
                    {
                        Globals.log.InfoFormat("Host:{0} scratch configuration not necessary", hostName);
                        onLineMessages.AppendLine("Scratch configuration not necessary");
                    }
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));

                    // The direct session is logged out and dropped before the join, so the finally
                    // block has nothing left to close. From here on every call uses the vCenter
                    // session.
                    if (connected)
                    {
                        connected = !vimUtility.Disconnect(lvimService, lserviceContent);
                        Globals.log.InfoFormat("Host:{0} disconnected", hostName);
                        onLineMessages.AppendLine("Disconnected");
                    }
                    lvimService = null;
                    lserviceContent = null;

                    // Broadcast through the setter before the join, so clients see Ready2Join
                    // while vCenter adds the host.
                    Status = pxeHostStatus.Ready2Join;
                    Globals.log.InfoFormat("Host:{0} Ready to join", hostName);
                    onLineMessages.AppendLine("Ready to join");
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.updated, GUID));
                    Thread.Sleep(1000);

                    // After a successful join and a five-second pause, a Post Installation backup
                    // is taken and marked as default, so it becomes the bundle of a stateless
                    // host.
                    if (join2vCenter())
                    {
                        _joined2vCenter = true;
                        Thread.Sleep(5000);
                        backupDone = false;
                        for (int i = 0; i < 2; i++)
                        {
                            if (BackupFirmwareConfiguration(getVimService(), getConfigManager(), "Post Installation", "Customized image", true, false) != null)
                            {
                                backupDone = true;
                                break;
                            }
                        }
                        if (backupDone)
                        {
                            Globals.log.InfoFormat("Host:{0} Backup \"Post Installation\" firmware succeeded", hostName);
                            onLineMessages.AppendLine("Backup \"Post Installation\" firmware succeeded");
                        }
                        else
                        {
                            return getErrorMessage(getVimService(), getServiceContent(), "Backup \"Post Installation\" firmware Failed", pxeHostStatus.BackupFailed, false, true, true);
                        }

                        string profileMessage;
                        // A failed host profile aborts the procedure only when
                        // OnlineFailOnProfileFailure is set. Otherwise it is noted in the on-line
                        // log and the procedure continues.
                        if (executeHostProfile(getVimService(), getServiceContent(), getHostSystem(), vCenterFolder, out profileMessage))
                        {
                            onLineMessages.AppendLine(profileMessage);
                        }
                        else
                        {
                            if (Settings.GlobalSettings.OnlineFailOnProfileFailure)
                            {
                                return getErrorMessage(getVimService(), getServiceContent(), "Failed to apply host profile", pxeHostStatus.BackupFailed, false, true, true);
                            }
                            onLineMessages.AppendLine("Failed to apply profile");
                        }

                        // A failed pVDC agent install is reported through getErrorMessage with
                        // shutdown and removal disabled, and the procedure continues. Status is
                        // overwritten with Connected at the end.
                        if (pVDC.agentInstall)
                        {
                            onLineMessages.AppendLine("Installing VMware Cloud Director Agent");
                            if (Globals.VMCloudDirector[pVDC.GUID].addHost(fullyQualifiedDomainName, networkConfig.ipAddress, connectSpec.password))
                            {
                                onLineMessages.AppendLine("VMware Cloud Director Agent Installed");
                            }
                            else
                            {
                                getErrorMessage(getVimService(), getServiceContent(), "Failed to install  the VMware Cloud Director Agent", pxeHostStatus.failedInstallVCDAgent, false, false, false);
                            }
                        }

                        // A lockdown failure is reported but not returned, so the procedure goes
                        // on. The flags passed still let getErrorMessage shut down or remove the
                        // host when the global settings ask for it.
                        if (Lockdown)
                        {
                            if (EnterLockdownMode(getVimService(), getHostSystem()))
                            {
                                onLineMessages.AppendLine("Enabled LockDown Mode");
                            }
                            else
                            {
                                getErrorMessage(getVimService(), getServiceContent(), "Failed to enable lockdown mode", pxeHostStatus.failedLockDownMode, false, true, true);
                            }
                        }
                        else
                        {
                            Globals.log.InfoFormat("Host:{0} lockdown mode disabled", hostName);
                            onLineMessages.AppendLine("Lockdown mode disabled");
                        }

                        // A Post Profile backup, also marked as default, captures the host after
                        // the profile and lockdown steps. If both attempts fail, the procedure
                        // ends.
                        backupDone = false;
                        for (int i = 0; i < 2; i++)
                        {
                            if (BackupFirmwareConfiguration(getVimService(), getConfigManager(), "Post Profile", "Applied host profile", true, false) != null)
                            {
                                backupDone = true;
                                break;
                            }
                        }
                        if (backupDone)
                        {
                            Globals.log.InfoFormat("Host:{0} Backup \"Post Profile\" firmware succeeded", hostName);
                            onLineMessages.AppendLine("Backup \"Post Profile\" firmware succeeded");
                        }
                        else
                        {
                            return getErrorMessage(getVimService(), getServiceContent(), "Backup \"Post profile\" firmware Failed", pxeHostStatus.BackupFailed, false, true, true);
                        }

                        Globals.log.InfoFormat("Host:{0} Configuration terminated", hostName);
                        onLineMessages.AppendLine("Configuration terminated");
                        // Builds below 5 are rebooted. Later non-stateless builds get boot mode
                        // None, which is persisted, while stateless hosts keep their boot mode.
                        if (getBuild().MajorVersion < 5)
                        {
                            if (Reboot(getVimService(), getServiceContent(), getHostSystem(), true))
                            {
                                Globals.log.InfoFormat("Host:{0} Reboot", hostName);
                                onLineMessages.AppendLine("Reboot");
                            }
                        }
                        else if (installationType != pxeInstallationType.stateless)
                        {
                            setBootMode(pxeBootMode.None);
                            onLineMessages.AppendLine("Disable PXE Boot");
                        }
                        // Reached only after a successful join; the setter broadcasts Connected.
                        Status = pxeHostStatus.Connected;
                    }
                    else
                    {
                        return getErrorMessage(getVimService(), getServiceContent(), "Join to vCenter failed ", pxeHostStatus.Failed2Join, false, true, true);
                    }
                }
                else
                {
                    // Restore path: Restored and then Ready2Join are broadcast ten seconds apart
                    // before vCenter is asked to reconnect the host.
                    Status = pxeHostStatus.Restored;
                    Globals.log.InfoFormat("Host:{0} Restored", hostName);
                    onLineMessages.AppendLine("Restored");
                    Globals.log.InfoFormat("Host:{0} waiting 10 seconds...", hostName);
                    onLineMessages.AppendLine("Waiting 10 seconds...");
                    Thread.Sleep(10000);
                    Status = pxeHostStatus.Ready2Join;
                    Globals.log.InfoFormat("Host:{0} Reconnecting to vCenter", hostName);
                    onLineMessages.AppendLine("Reconnecting to vCenter");
                    if (getVCenter().ReconnectHost(GUID))
                    {
                        onLineMessages.AppendLine("Connected to vCenter");
                        // The bundle was taken under another agent. A scratch datastore is mounted
                        // from the current agent, and the result is ignored. If the old agent
                        // still exists, an Agent Change backup is taken, the host is rebooted, and
                        // the old agent is remembered so the next restore pass can unmount its
                        // scratch. A failed reboot falls through to return true.
                        if (ConfigBundle.pxeGuid != pxeGUID)
                        {
                            string oldAgentName = Globals.Agents.exist(ConfigBundle.pxeGuid) ? Globals.Agents[ConfigBundle.pxeGuid].hostname : ConfigBundle.pxeGuid.ToString();
                            onLineMessages.AppendFormat("Agent changed from {0} to {1}", oldAgentName, getAgent().hostname);
                            string note = string.Empty;
                            string scratchMessage;
                            setScratch(getVimService(), getServiceContent(), getConfigManager(), out scratchMessage);
                            if (Globals.Agents.exist(ConfigBundle.pxeGuid))
                            {
                                if (BackupFirmwareConfiguration(getVimService(), getConfigManager(), "Agent Change", note, true, false) != null)
                                {
                                    Globals.log.InfoFormat("Host:{0} Backup \"Agent Change\" firmware succeded", hostName);
                                    onLineMessages.AppendLine("Backup \"Agent Change\" firmware succeded");
                                    if (Reboot(getVimService(), getServiceContent(), getHostSystem(), true))
                                    {
                                        onLineMessages.AppendLine("Rebooted");
                                        Globals.log.InfoFormat("Host:{0} Rebooted", hostName);
                                        OldAgentScratchMountGuid = ConfigBundle.pxeGuid;
                                        return true;
                                    }
                                }
                                else
                                {
                                    return getErrorMessage(getVimService(), getServiceContent(), "Backup \"Agent Change\" firmware Failed", pxeHostStatus.BackupFailed, false, false, false);
                                }
                            }
                            else
                            {
                                // With the old agent gone there is no old mount to remember, so
                                // the host is only rebooted.
                                onLineMessages.AppendFormat("Old Agent Guid {0} missing\n", ConfigBundle.pxeGuid);
                                if (Reboot(getVimService(), getServiceContent(), getHostSystem(), true))
                                {
                                    onLineMessages.AppendLine("Rebooted");
                                    Globals.log.InfoFormat("Host:{0} Rebooted", hostName);
                                    return true;
                                }
                            }
                        }
                        else
                        {
                            string note = string.Empty;
                            // Next pass after an agent change: the old agent's scratch is removed
                            // if that agent still exists, the note records the change, and the
                            // remembered id is cleared whatever happens.
                            if (OldAgentScratchMountGuid != Guid.Empty)
                            {
                                try
                                {
                                    try
                                    {
                                        if (Globals.Agents.exist(OldAgentScratchMountGuid))
                                        {
                                            removeScratch(getVimService(), getServiceContent(), getHostSystem(), getConfigManager(), Globals.Agents[OldAgentScratchMountGuid]);
                                            note = string.Format("Agent changed from {0} to {1}", Globals.Agents[OldAgentScratchMountGuid].hostname, getAgent().hostname);
                                            onLineMessages.AppendLine("Removed old scratch mount");
                                        }
                                        else
                                        {
                                            note = string.Format("Agent changed to {0}", getAgent().hostname);
                                        }
                                    }
                                    catch
                                    {
                                        return getErrorMessage(getVimService(), getServiceContent(), "Remove old Scratch mount failed", pxeHostStatus.ScratchConfigFailed, false, false, false);
                                    }
                                }
                                finally
                                {
                                    OldAgentScratchMountGuid = Guid.Empty;
                                }
                            }
                            else
                            {
                                // A plain reconnect with no agent change is noted as a production
                                // image.
                                note = "Production image";
                            }

                            // Each successful reconnect saves a Reconnected Host backup as the new
                            // default bundle. A failure ends with BackupFailed without removing
                            // the host.
                            if (BackupFirmwareConfiguration(getVimService(), getConfigManager(), "Reconnected Host", note, true, false) != null)
                            {
                                Globals.log.InfoFormat("Host:{0} Backup \"Reconnected Host\" firmware succeded", hostName);
                                onLineMessages.AppendLine("Backup \"Reconnected Host\" firmware succeded");
                            }
                            else
                            {
                                return getErrorMessage(getVimService(), getServiceContent(), "Backup \"Reconnected Host\" firmware Failed", pxeHostStatus.BackupFailed, false, false, true);
                            }
                            onLineMessages.AppendLine("Configuration restored");
                            _joined2vCenter = true;
                            Status = pxeHostStatus.Connected;
                        }
                    }
                    else
                    {
                        // A failed reconnect clears the joined flag and reports Failed2Reconnect.
                        // Shutdown may follow depending on settings; removal does not.
                        _joined2vCenter = false;
                        return getErrorMessage(getVimService(), getServiceContent(), "Reconnection to vCenter Failed", pxeHostStatus.Failed2Reconnect, false, false, true);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any unexpected exception ends the procedure as failed, and GoOnline then clears
                // the bundle.
                Globals.LogException(ex);
                return false;
            }
            finally
            {
                // A direct session that is still open, as after an exception, is logged out here.
                if (connected && lvimService != null)
                {
                    Globals.log.InfoFormat("Host:{0} forced logout", lvimService.Url);
                    connected = !vimUtility.Disconnect(lvimService, lserviceContent);
                    lvimService = null;
                    lserviceContent = null;
                }
                // Releases the slot taken by the throttle loop on every exit path.
                Interlocked.Decrement(ref numTask);
            }
        }
                
        /// <summary>
        /// Reboot the ESXi host
        /// </summary>
        /// <param name="force">force (true) or not (false) the system shutdown while there are users connected</param>
        protected bool Reboot(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference _HostSystem, bool force)
        {

            try
            {
                if (_vim_svc == null || _HostSystem == null) { return false; }
                ManagedObjectReference task;
                // force is passed to the host's reboot task. A failed task returns false, while
                // exceptions are logged and rethrown.
                task = _vim_svc.RebootHost_Task(_HostSystem, force);
                if (checkTask(_vim_svc, _vim_svc_content, task))
                {
                    Globals.log.InfoFormat("Host:{0} Reboot succeeded",hostName);
                    return true;
                }
                else
                {
                    Globals.log.InfoFormat("Host:{0} Reboot failed",hostName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Globals.log.InfoFormat("Host:{0} Reboot failed",hostName);
                Globals.LogException(ex);
                throw ex;
            }

        }
        /// <summary>
        /// Powers the host off through a task, following the same pattern as Reboot: a failed task
        /// returns false, and exceptions are logged and rethrown. getErrorMessage uses the
        /// parameterless overload.
        /// </summary>
        protected bool Shutdown(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference _HostSystem, bool force)
        {

            try
            {
                if (_vim_svc == null || _HostSystem == null) { return false; }
                ManagedObjectReference task;
                task = _vim_svc.ShutdownHost_Task(_HostSystem, force);
                if (checkTask(_vim_svc, _vim_svc_content, task))
                {
                    Globals.log.InfoFormat("Host:{0} Shutdown succeeded", hostName);
                    return true;
                }
                else
                {
                    Globals.log.ErrorFormat("Host:{0} Shutdown failed", hostName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Globals.log.ErrorFormat("Host:{0} Shutdown failed", hostName);
                Globals.LogException(ex);
                throw ex;
            }

        }

        /// <summary>
        /// Check a task status ( true running , false => error)
        /// </summary>
        private bool checkTask(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference task)
        {
            try
            {
                // CheckTask waits for the task and returns its state and one other property in no
                // fixed order, so the state's index is chosen by name. Only success counts, and
                // any exception is logged and returned as false.
                DynamicProperty[] result = vimUtility.CheckTask(_vim_svc, _vim_svc_content, task);
                // Check the result for success or failure
                int lindex = result[0].name == "info.state" ? 0 : 1;
                return ((TaskInfoState)result[lindex].val == TaskInfoState.success);
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
        }
        /// <summary>
        /// Execute a host profile
        /// </summary>
        private bool executeHostProfile(VimService _vim_svc, ServiceContent _vim_svc_content, ManagedObjectReference _host, pxevCenterFolder _vCenterFolder, out string lmessage)
        {
            ManagedObjectReference clusterComputeResource = null;
            ManagedObjectReference hostProfileManager = null;
            ProfileExecuteResult profileExecuteResult = null;
            ProfileDeferredPolicyOptionParameter[] profileOptions;
            ManagedObjectReference pluginHostProfile = null;
            ManagedObjectReference[] pluginHostProfiles = null;
            ManagedObjectReference pluginTask;
            StringBuilder msg = new StringBuilder();
            lmessage = string.Empty;
            try
            {
                // Without a service the method returns false. A host without a profile name needs
                // nothing and returns true.
                if (_vim_svc == null) { return false; }
                if (hostProfile.name == string.Empty)
                {
                    Globals.log.Info("No Associated profile");
                    msg.Append("No Associated profile");
                    return true;
                }
                hostProfileManager = _vim_svc_content.hostProfileManager;
                // For a cluster folder, profiles associated with the cluster are tried first. If
                // there are none, every profile known to the profile manager is searched by name.
                if ((vCenterFolder.Type == pxevCenterFolderType.ClusterComputeResource))
                {
                    clusterComputeResource = getVCenter().getClusterComputeResource(_vim_svc, _vim_svc_content, _vCenterFolder);
                    pluginHostProfiles = _vim_svc.FindAssociatedProfile(hostProfileManager, clusterComputeResource);
                }
                if (pluginHostProfiles == null || pluginHostProfiles.Length == 0)
                {
                    pluginHostProfiles = (ManagedObjectReference[])vimUtility.getManagedEntityObject(_vim_svc, _vim_svc_content, _vim_svc_content.hostProfileManager, "profile");
                }


                // The first profile with exactly the configured name is used; if none is found,
                // the method returns false.
                for (int i = 0; i < pluginHostProfiles.Length; i++)
                {
                    if (vimUtility.getManagedEntityName(_vim_svc, _vim_svc_content, pluginHostProfiles[i]) == hostProfile.name)
                    {
                        pluginHostProfile = pluginHostProfiles[i];
                        break;
                    }
                }
                if (pluginHostProfile == null)
                {
                    Globals.log.ErrorFormat("Associated profile {0} missing", hostProfile.name);
                    msg.AppendFormat("Associated profile {0} missing", hostProfile.name);
                    return false;
                }
                msg.AppendFormat("Associated profile {0}", hostProfile.name);
                msg.AppendFormat("ExecuteHostProfile {0} on host", hostProfile.name);
                // The first execution passes no input, only to learn which inputs the profile
                // requires. Its errors are logged but do not stop the run.
                profileExecuteResult = _vim_svc.ExecuteHostProfile(pluginHostProfile, _host, null);

                string lmsg;
                if (profileExecuteResult.status != "success")
                {
                    lmsg = string.Format("Host profile {0} apply error", hostProfile.name);
                    Globals.log.Error(lmsg);
                    msg.AppendLine(lmsg);
                    if (profileExecuteResult.error != null)
                    {
                        for (int j = 0; j < profileExecuteResult.error.Length; j++)
                        {
                            lmsg = string.Format("Host profile path {0}:{1}", profileExecuteResult.error[j].path, profileExecuteResult.error[j].message);
                            Globals.log.Error(lmsg);
                            msg.AppendLine(lmsg);
                        }
                    }
                    if (profileExecuteResult.inapplicablePath != null)
                    {
                        for (int j = 0; j < profileExecuteResult.inapplicablePath.Length; j++)
                        {
                            lmsg = string.Format("Host profile inapplicable setting {0} ", profileExecuteResult.inapplicablePath[j]);
                            Globals.log.Error(lmsg);
                            msg.AppendLine(lmsg);
                        }
                    }
                }
                else
                {
                    msg.AppendFormat("ExecuteHostProfile {0} success\n", hostProfile.name);
                }

                // Inputs are filled by policy id: AD user and password from the host profile, IP
                // and mask per port group, and iSCSI IQN and alias from baseName. Unknown policies
                // are logged and left as returned.
                profileOptions = profileExecuteResult.requireInput;
                if (profileOptions != null)
                {
                    msg.AppendLine("Required parameters");
                    for (int i = 0; i < profileOptions.Length; i++)
                    {
                        switch (profileOptions[i].inputPath.policyId)
                        {
                            case "ADPasswordPolicy":
                                profileOptions[i].parameter[0].value = hostProfile.password;
                                break;

                            case "ADUserNamePolicy":
                                profileOptions[i].parameter[0].value = hostProfile.user;
                                break;

                            case "iscsi.iscsiPolicies.IscsiSoftwareInitiatorSelectionPolicy":
                                break;

                            case "IpAddressPolicy":
                                // The port group is matched by comparing the full profile path
                                // built from each configured network setting's name. The first
                                // match fills parameter 0 with the IP and parameter 1 with the
                                // mask.
                                for (int k = 0; k < hostProfile.hostProfileNetworkSettings.Length; k++)
                                {
                                    if (profileOptions[i].inputPath.profilePath == string.Format("network.hostPortGroup[\"key-vim-profile-host-HostPortgroupProfile-{0}\"].ipConfig", hostProfile.hostProfileNetworkSettings[k].name))
                                    {
                                        profileOptions[i].parameter[0].value = hostProfile.hostProfileNetworkSettings[k].ipAddress;
                                        profileOptions[i].parameter[1].value = hostProfile.hostProfileNetworkSettings[k].netMask;
                                        msg.AppendFormat("{0} {1} {2}\n", profileOptions[i].inputPath.profilePath, hostProfile.hostProfileNetworkSettings[k].ipAddress, hostProfile.hostProfileNetworkSettings[k].netMask);
                                        break;
                                    }
                                }
                                break;


                            case "iscsi.iscsiPolicies.Hba_InitiatorIqnSelectionPolicy":
                                for (int z = 0; z < profileOptions[i].parameter.Length; z++)
                                {
                                    switch (profileOptions[i].parameter[z].key)
                                    {
                                        case "iqn":
                                            // The IQN ends with baseName and the last four bytes
                                            // of the vmnic0 MAC as two-digit lowercase hex.
                                            // Example: bytes 0A, 1B, 2C and 3D give the suffix
                                            // <baseName>-0a1b2c3d.
                                            profileOptions[i].parameter[z].value = string.Format("iqn.1998-01.com.vmware:{0}-{1:x2}{2:x2}{3:x2}{4:x2}", baseName, MACvmnic0.ThirdByte, MACvmnic0.FourthByte, MACvmnic0.FifthByte, MACvmnic0.SixthByte);
                                            break;
                                    }
                                }
                                break;
                            case "iscsi.iscsiPolicies.Hba_InitiatorAliasSelectionPolicy":
                                for (int z = 0; z < profileOptions[i].parameter.Length; z++)
                                {
                                    switch (profileOptions[i].parameter[z].key)
                                    {
                                        case "alias":
                                            // The alias is baseName followed by .vmware.
                                            profileOptions[i].parameter[z].value = string.Format("{0}.vmware", baseName);
                                            break;
                                    }
                                }
                                break;

                            default:
                                Globals.log.WarnFormat("Policy {0} undefined", profileOptions[i].inputPath.policyId);
                                break;
                        }
                    }
                }
                else
                {
                    msg.AppendLine("No Extra parameters required");
                }


                // The second execution uses the filled inputs. Any status other than success
                // returns false, with its errors in the message.
                profileExecuteResult = _vim_svc.ExecuteHostProfile(pluginHostProfile, _host, profileOptions);
                if (profileExecuteResult.status != "success")
                {
                    lmsg = string.Format("Host profile {0} apply error", hostProfile.name);
                    Globals.log.Error(lmsg);
                    msg.AppendLine(lmsg);
                    if (profileExecuteResult.error != null)
                    {
                        for (int j = 0; j < profileExecuteResult.error.Length; j++)
                        {
                            lmsg = string.Format("Host profile path {0}:{1}", profileExecuteResult.error[j].path, profileExecuteResult.error[j].message);
                            Globals.log.Error(lmsg);
                            msg.AppendLine(lmsg);
                        }
                    }
                    return false;
                }


                Globals.log.Info("Applying profile");
                msg.AppendLine("Applying profile");
                ProfileDeferredPolicyOptionParameter[] reqInput = null;
                // The required inputs are passed to the apply task only on a vSphere 5 vCenter;
                // otherwise null is sent.
                if (getVCenter().vsphere5)
                {
                    reqInput = profileExecuteResult.requireInput;
                }
                pluginTask = _vim_svc.ApplyHostConfig_Task(hostProfileManager, _host, profileExecuteResult.configSpec, reqInput);

                DynamicProperty[] pluginTaskResult = vimUtility.CheckTask(_vim_svc, _vim_svc_content, pluginTask);
                // Only the error state counts as failure. The message is read best-effort from the
                // first result entry and stays empty if that read fails.
                int findex = pluginTaskResult[0].name == "info.state" ? 0 : 1;
                if ((TaskInfoState)pluginTaskResult[findex].val == TaskInfoState.error)
                {
                    string errMessage = string.Empty;
                    try
                    {
                        errMessage = ((LocalizedMethodFault)pluginTaskResult[0].val).fault.faultMessage[0].message;
                    }
                    catch { }

                    Globals.log.ErrorFormat("Apply profile Task failed: {0}", errMessage);
                    msg.AppendFormat("Apply profile Task failed: {0}\n", errMessage);
                    return false;
                }
                Globals.log.Info("Apply profile completed successfully");
                msg.AppendLine("Apply profile completed successfully");
                return true;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                return false;
            }
            finally
            {
                // Copies the collected text into the out parameter on every exit, including early
                // returns and exceptions.
                lmessage = msg.ToString();
            }
        }
        /// <summary>
        /// Set esxi scratch area
        /// </summary>
        public bool setScratch(VimService _vim_svc, ServiceContent _vim_svc_content, HostConfigManager _ConfigManager, out string message)
        {
            string msg = string.Empty;
            message = string.Empty;
            try
            {
                if (_vim_svc == null || _vim_svc_content == null) { return false; }
                // The datastore name matches removeScratch: scratch_ followed by the agent's
                // lower-cased short host name.
                string lscratchName = "scratch_" + Globals.Agents[pxeGUID].unqualifiedHostName.ToLower();
                HostNasVolumeSpec scratchNFS = new HostNasVolumeSpec();
                
                msg = string.Format("NFS volume {0}:{1} start to mount on /vmfs/volume/{2}", Globals.Agents[pxeGUID].networkConfig.ipAddress, Globals.Agents[pxeGUID].scratchExport, lscratchName);
                message = msg;
                
                // The agent's export is mounted read-write as an NFS datastore. A SOAP fault
                // returns false with both lines in message.
                scratchNFS.accessMode = "readWrite";
                scratchNFS.localPath = lscratchName;
                scratchNFS.remoteHost = Globals.Agents[pxeGUID].networkConfig.ipAddress;
                scratchNFS.remotePath = Globals.Agents[pxeGUID].scratchExport;
                try
                {
                    _vim_svc.CreateNasDatastore(_ConfigManager.datastoreSystem, scratchNFS);
                }
                catch (SoapException exWSDL)
                {
                    msg = string.Format("NFS volume {0}:{1} Failed to mount on /vmfs/volume/scratch ", Globals.Agents[pxeGUID].networkConfig.ipAddress, Globals.Agents[pxeGUID].scratchExport);
                    Globals.LogException(exWSDL);
                    message = string.Format("{0}\n{1}\n", message, msg);
                    return false;
                }


                msg = string.Format("NFS volume {0}:{1} mounted on /vmfs/volume/scratch", Globals.Agents[pxeGUID].hostname, Globals.Agents[pxeGUID].scratchExport);
                Globals.log.InfoFormat("Host:{0} {1}", hostName, msg);
                message = string.Format("{0}\n{1}\n", message, msg);
                // Two advanced options point the scratch location at a per-host directory on the
                // shared datastore and set swap from scratchConfig. Example: agent pxe01 and host
                // id g give /vmfs/volumes/scratch_pxe01/g.
                OptionValue[] scratchCFG = new OptionValue[2];
                scratchCFG[0] = new OptionValue();
                scratchCFG[0].key = "ScratchConfig.ConfiguredScratchLocation";
                scratchCFG[0].value = string.Format("/vmfs/volumes/{0}/{1}", lscratchName, GUID.ToString());
                scratchCFG[1] = new OptionValue();
                scratchCFG[1].key = "ScratchConfig.ConfiguredSwapState";
                scratchCFG[1].value = scratchConfig.swapEnable;
                try
                {
                    _vim_svc.UpdateOptions(_ConfigManager.advancedOption, scratchCFG);
                    msg = string.Format("Scratch changed to Location={0} ", ((OptionValue)scratchCFG[0]).value.ToString());
                    message = string.Format("{0}\n{1}\n", message, msg);
                }
                catch (SoapException exWSDL)
                {
                    msg = string.Format("Scratch failed to change to Location {0} ", ((OptionValue)scratchCFG[0]).value.ToString());
                    message = string.Format("{0}\n{1}\n", message, msg);
                    Globals.LogException(exWSDL);
                    return false;
                }


                // message has gathered one line per step, so callers can add it to the on-line log
                // as it is.
                return true;
            }
            catch (Exception ex)
            {
                msg = "Failed to set scratch";
                Globals.log.InfoFormat("Host:{0}  {1} ", hostName, msg);
                message = string.Format("{0}\n{1}\n", message, msg);
                Globals.LogException(ex);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// Convert this object to pxeHostField
        /// </summary>
        public pxeHostFields topxeHostFields()
        {
            return new pxeHostFields(this);
        }

        /// <summary>
        /// Write this object to database
        /// </summary>
        public int Update()
        {
            // Persists the whole host through the database layer and returns that layer's result.
            // It is called after changes to the bundle, backups, scans and the new-host flag.
            return Globals.DBSQL.UpdateHost(this);
        }

        /// <summary>
        /// Update the firmware into backup files pool
        /// </summary>
        public bool UpdateBackup(pxeBackupFile lbck)
        {
            return backupFiles.Update(lbck);
        }

        /// <summary>
        /// Validate esx host
        /// </summary>
        public static bool validate(pxeHostFields Host)
        {

            // The checks run in order, and the first failure throws with its message; the method
            // never returns false. The build and the agent must exist in their catalogues and must
            // not be Guid.Empty.
            if (!Globals.Build.exist(Host.buildGUID) || Host.buildGUID == Guid.Empty) { throw new Exception("Build missing or not exist"); }
            if (Host.networkConfig == null) { throw new Exception("Network configuration is missing"); }
            IPAddress lip;
            
            // The address, gateway and mask must parse as IP addresses. server0 and server1 are
            // checked only when they are not empty.
            if (!IPAddress.TryParse(Host.networkConfig.ipAddress, out lip)) { throw new Exception("Invalid ip Address"); }
            if (!IPAddress.TryParse(Host.networkConfig.defaultGateway, out lip)) { throw new Exception("Invalid defaultGateway"); }
            if (!IPAddress.TryParse(Host.networkConfig.subnetMask, out lip)) { throw new Exception("Invalid subnetMask"); }
            
            if ((Host.networkConfig.server0 != string.Empty)&& !IPAddress.TryParse(Host.networkConfig.server0, out lip)) { throw new Exception("Invalid server0"); }
            if ((Host.networkConfig.server1 != string.Empty) && !IPAddress.TryParse(Host.networkConfig.server1, out lip)) { throw new Exception("Invalid server1"); }
            
            if (!Globals.Agents.exist(Host.pxeGUID) || Host.pxeGUID == Guid.Empty) { throw new Exception("Agent missing or not exist"); }
            // A vCenter folder with a known, non-empty vCenter id is required. vmtools and the
            // second MAC are optional, while the first MAC must validate.
            if (Host.vCenterFolder == null) { throw new Exception("vCenter configuration is missing"); }
            if (!Globals.vCenter.exist(Host.vCenterFolder.vCenterGuid) || Host.vCenterFolder.vCenterGuid == Guid.Empty) { throw new Exception("vCenter guid missing or not exist"); }
            if (Host.vmToolGuid != Guid.Empty && !Globals.vmTools.exist(Host.vmToolGuid)) { throw new Exception("VMtools not exist"); }
            if (!MacAddr.validate(Host.MACvmnic0)) { throw new Exception("Mac 0 not valid"); }
            if ((Host.MACvmnic1!=string.Empty) && !MacAddr.validate(Host.MACvmnic1)) { throw new Exception("Mac 1 not valid"); }

            return true;
        }
    }
}
