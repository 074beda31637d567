namespace ralroto {
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Net.Security;
    using System.Net.Sockets;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Threading;
    using pxeutil;
    using VimApi;
    using VMwareCloudDirector;

    /// <summary>
    /// Wraps one vCenter endpoint; GUID, InstanceName, connectSpec, ConnectionState, Enabled and
    /// Note come from pxevCenter, and the constructor taking a pxevCenter copies exactly those
    /// members into a live instance.
    /// </summary>
    public class VCenter: pxevCenter {
        /// <summary>
        /// Static, so it is shared by every VCenter instance: the watchdog waits while it is set,
        /// sets it before Connect and extension registration, and clears it in a finally block, so
        /// only one instance at a time goes through that sequence. It is a plain bool polled once a
        /// second.
        /// </summary>
        private static bool connectionLock = false;
        /// <summary>
        /// Lets myCertificateValidation log certificate details only on its first call; later calls
        /// only check the policy errors.
        /// </summary>
        private bool CertificateAlreadyVerified;
        /// <summary>
        /// Property filter created by monitorProperties for host properties; Disconnect cancels the
        /// pending WaitForUpdates and destroys this filter.
        /// </summary>
        private ManagedObjectReference hostFilterMonitor;
        /// <summary>
        /// Background thread running monitorProperties, replaced on each successful reconnect and
        /// aborted by Dispose.
        /// </summary>
        private Thread thCheckVC;
        /// <summary>
        /// Background thread running _ConnectionWatchDog, created by ConnectionWatchDog and aborted
        /// by Dispose.
        /// </summary>
        private Thread thConnectionWatchDog;
        private VimService vim_svc;
        private ServiceContent vim_svc_content;
        private string _ID;
        /// <summary>
        /// Static, so shared by all instances: addHostFromVCenter waits while it is set and clears
        /// it in a finally block, so imports from different vCenters and threads run one after
        /// another.
        /// </summary>
        private static bool addingFromVcenter;

        public VCenter(string lhostName) {
            connectSpec = new pxevCenterConnectSpec();
            connectSpec.Uri = new Uri(string.Format("http{0}://{1}:{2}/sdk", Settings.HTTPSConnection ? "s" : string.Empty, lhostName, Settings.StdESXPort));
            ConnectionState = HostSystemConnectionState.disconnected;
            CertificateAlreadyVerified = false;
            // Resolves the host name now so checkIp can match addresses later; a failed DNS lookup
            // is only logged and leaves ipAddress unset.
            setIPAddress();
        }

        public VCenter(pxevCenterConnectSpec lConnectSpec) {
            connectSpec = lConnectSpec;
            ConnectionState = HostSystemConnectionState.disconnected;
            CertificateAlreadyVerified = false;
            setIPAddress();
        }

        /// <summary>
        /// Unlike the other constructors this one does not resolve an address, so ipAddress stays
        /// null until setIPAddress is called, and checkIp cannot be used before then.
        /// </summary>
        public VCenter() {
            connectSpec = new pxevCenterConnectSpec();
            ConnectionState = HostSystemConnectionState.disconnected;
            CertificateAlreadyVerified = false;
        }

        /// <summary>
        /// Copies the stored identity, endpoint, state, enabled flag and note from a pxevCenter
        /// record, then resolves the endpoint's address.
        /// </summary>
        public VCenter(pxevCenter lpxeVcenter) {
            this.GUID = lpxeVcenter.GUID;
            this.InstanceName = lpxeVcenter.InstanceName;
            this.connectSpec = lpxeVcenter.connectSpec;
            this.ConnectionState = lpxeVcenter.ConnectionState;
            this.Enabled = lpxeVcenter.Enabled;
            this.Note = lpxeVcenter.Note;
            CertificateAlreadyVerified = false;
            setIPAddress();
        }

        /// <summary>
        /// Besides storing the value, the setter writes the same ID into Globals.Hosts, keeping the
        /// shared host list aligned with this vCenter's ID.
        /// </summary>
        public string ID {
            get {
                return this._ID;
            }
            set {
                this._ID = value;
                Globals.Hosts.ID = value;
            }
        }

        public IPHostEntry ipAddress {
            get;
            protected set;
        }

        /// <summary>
        /// True only for API version 5.0 and false only for 4.1; any other version, or a call
        /// before Connect has loaded the service content, throws. ReconnectHost and
        /// registerExtension use it to pick version-specific behaviour.
        /// </summary>
        public bool vsphere5 {
            get {
                if (this.vim_svc_content == null) {
                    throw new Exception("SVCContent not initialized");
                }
                switch (this.vim_svc_content.about.apiVersion) {
                    case "5.0":
                        return true;
                    case "4.1":
                        return false;
                }
                throw new Exception(string.Format("Unsupported Api Version {0}  ", this.vim_svc_content.about.apiVersion));
            }
        }

        /// <summary>
        /// Reads the server build string straight from the service content; unlike vsphere5 it has
        /// no null guard, so it needs Connect to have loaded the content first.
        /// </summary>
        public string build {
            get {
                return this.vim_svc_content.about.build;
            }
        }

        /// <summary>
        /// Adds an ESXi host to this vCenter as root with the host's password, addressing it by
        /// FQDN or by IP. The target depends on the host's vCenterFolder type: a cluster gets
        /// AddHost_Task, while a plain folder or a datacenter gets AddStandaloneHost_Task on the
        /// matching folder. Returns true only once the task succeeds and a following GetHosts sweep
        /// does not return -1; a missing target, a failed task or any exception gives false.
        /// </summary>
        public bool AddHost(ESXHost lhost, bool fqdn) {
            try {
                HostConnectSpec host_conn = new HostConnectSpec();
                ManagedObjectReference tsk = null;
                ManagedObjectReference cr = null;
                host_conn.userName = "root";
                host_conn.password = lhost.getPassword();
                if (fqdn) {
                    host_conn.hostName = lhost.fullyQualifiedDomainName;
                }
                else {
                    host_conn.hostName = lhost.networkConfig.ipAddress;
                }
                // A folder type outside these three cases leaves tsk null, and that null task is
                // still passed to CheckTask below.
                switch (lhost.vCenterFolder.Type) {
                    case pxevCenterFolderType.ClusterComputeResource:
                        cr = this.getClusterComputeResource(this.vim_svc, this.vim_svc_content, lhost.vCenterFolder);
                        if (cr == null) {
                            return false;
                        }
                        // The true argument asks vCenter to add the host in the connected state;
                        // no resource pool or license key is supplied.
                        tsk = this.vim_svc.AddHost_Task(cr, host_conn, true, null, null);
                        break;
                    case pxevCenterFolderType.Folder:
                        cr = this.getHostFolderResource(this.vim_svc, this.vim_svc_content, lhost.vCenterFolder);
                        if (cr == null) {
                            return false;
                        }
                        tsk = this.vim_svc.AddStandaloneHost_Task(cr, host_conn, null, true, null);
                        break;
                    case pxevCenterFolderType.Datacenter:
                        cr = this.getDatacenterFolderResource(this.vim_svc, this.vim_svc_content, lhost.vCenterFolder);
                        if (cr == null) {
                            return false;
                        }
                        tsk = this.vim_svc.AddStandaloneHost_Task(cr, host_conn, null, true, null);
                        break;
                }
                // CheckTask returns the task's finished properties; the loop reads info.state for
                // the outcome and info.error for the fault that explains a failure.
                DynamicProperty[] result = vimUtility.CheckTask(this.vim_svc, this.vim_svc_content, tsk);
                for (int i = 0; i < result.Length; i++) {
                    switch (result[i].name) {
                        case "info.state":
                            if ((TaskInfoState)result[i].val == TaskInfoState.error) {
                                Globals.log.Error("Task failed");
                                return false;
                            }
                            Globals.log.Info("Task completed successfully");
                            // On success the host list is refreshed so the new host is imported;
                            // if that sweep returns -1, the loop moves on to any remaining
                            // properties instead of reporting success.
                            if(GetHosts()==-1) {
                                continue;
                            }
                            return true;
                        case "info.error":
                            // The fault is matched by its full type name, including the VimApi
                            // namespace. NoHost is logged and scanning continues; other fault
                            // types fall through and end in the false result.
                            switch (((LocalizedMethodFault)result[i].val).fault.GetType().ToString()) {
                                case "VimApi.NoHost":
                                    Globals.log.ErrorFormat("Host {0} Not Found", lhost.hostName);
                                    continue;
                                case "VimApi.SSLVerifyFault":
                                    // An SSLVerifyFault carries the host certificate's thumbprint;
                                    // it is stored on both the connect spec and the host, and the
                                    // same add call is issued again so vCenter accepts that
                                    // certificate.
                                    host_conn.sslThumbprint = ((SSLVerifyFault)((LocalizedMethodFault)result[i].val).fault).thumbprint;
                                    lhost.sslThumbprints = host_conn.sslThumbprint;
                                    switch (lhost.vCenterFolder.Type) {
                                        case pxevCenterFolderType.ClusterComputeResource:
                                            tsk = this.vim_svc.AddHost_Task(cr, host_conn, true, null, null);
                                            break;
                                        case pxevCenterFolderType.Folder:
                                        case pxevCenterFolderType.Datacenter:
                                            tsk = vim_svc.AddStandaloneHost_Task(cr,host_conn, null, true, null); 
                                            break;
                                    }
                                    result = vimUtility.CheckTask(this.vim_svc, this.vim_svc_content, tsk);
                                    // Picks which of the two returned properties holds info.state,
                                    // since the code does not rely on their order: if the first is
                                    // not info.state, the second is used.
                                    int j = result[0].name == "info.state" ? 0 : 1;
                                    if ((TaskInfoState)result[j].val == TaskInfoState.error) {
                                        Globals.log.Error("Task failed");
                                        return false;
                                    }
                                    Globals.log.Info("Task completed successfully");
                                    if (GetHosts() != -1) {
                                        return true;
                                    }
                                    break;
                            }
                            break;
                    }
                }
                // Reached when no property led to a decision, for example a successful task whose
                // GetHosts refresh returned -1.
                return false;
            } catch (Exception e) {
                Globals.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// Passes this vCenter's service connection to the host, which performs the backup itself.
        /// </summary>
        public pxeBackupFile BackupFirmwareConfiguration(ESXHost lHost, string BackupName, string Note, bool setAsDefault, bool lmanual) {
            return lHost.BackupFirmwareConfiguration(this.vim_svc, BackupName, Note, setAsDefault, lmanual);
        }

        /// <summary>
        /// Looks up the com.vmware.pxe extension while connected and logs its description, key,
        /// first client entry and health URL. Returns the extension, null when it is not registered
        /// or the state is not connected, and also null when any call fails, including an extension
        /// with no client entries, because the first client is indexed directly.
        /// </summary>
        public Extension checkExtension() {
            try {
                if (ConnectionState == HostSystemConnectionState.connected) {
                    Extension ext = this.vim_svc.FindExtension(this.vim_svc_content.extensionManager, "com.vmware.pxe");
                    if (ext != null) {
                        Globals.log.InfoFormat("vCenter :{0} Checking server extension", this.InstanceName);

                        Globals.log.InfoFormat("vCenter :{0} Extension: {1}", this.InstanceName, ext.description.label);
                        Globals.log.InfoFormat("vCenter :{0} key: {1}", this.InstanceName, ext.key);
                        Globals.log.InfoFormat("vCenter :{0} Description: {1}", this.InstanceName, ext.client[0].description.label);
                        Globals.log.InfoFormat("vCenter :{0} Company: {1} ", this.InstanceName, ext.client[0].company);
                        Globals.log.InfoFormat("vCenter :{0} Type: {1}", this.InstanceName, ext.client[0].type);
                        Globals.log.InfoFormat("vCenter :{0} Version: {1}", this.InstanceName, ext.client[0].version);
                        Globals.log.InfoFormat("vCenter :{0} Url: {1}", this.InstanceName, ext.client[0].url, ext.client[0].version);
                        Globals.log.InfoFormat("vCenter :{0} Health Info: {1}", this.InstanceName, ext.healthInfo.url);
                    }
                    return ext;
                }
                return null;
            } catch (Exception e) {
                Globals.LogException(e);
                return null;
            }
        }

        public bool checkIp(string ip) {
            foreach (IPAddress ipaddress in this.ipAddress.AddressList) {
                if (ipaddress.AddressFamily == AddressFamily.InterNetwork) {
                    if (ip == ipaddress.ToString()) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the session manager's sessionList and reports whether any session key, lowercased,
        /// equals the user's GUID text. Guid.ToString produces lowercase hex, so the keys are
        /// compared case-insensitively in effect.
        /// </summary>
        public bool CheckUser(pxeUser luser) {
            UserSession[] uslist = (UserSession[])vimUtility.GetDynamicProperty(this.getVimService(), this.getServiceContent(), this.getServiceContent().sessionManager, "sessionList");
            foreach(UserSession us in uslist) {
                if(us.key.ToLower() == luser.Guid.ToString()) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates the VimService and loads its service content on first use; both are kept for
        /// later calls, so a reconnect reuses them. It accepts only a VirtualCenter API at version
        /// 5.0 or 4.1, logs in with connectSpec's credentials and sets the state to connected.
        /// Every failure is logged and leaves the state disconnected. The watchdog ignores the bool
        /// result and checks ConnectionState instead.
        /// </summary>
        public bool Connect() {
            try {
                if (this.vim_svc == null) {
                    this.vim_svc = vimUtility.initVimService(this.connectSpec.Uri);
                }
                if (this.vim_svc_content == null) {
                    this.vim_svc_content = vimUtility.getServiceContent(this.vim_svc);
                }
                try {
                    if (this.vim_svc_content != null) {
                        // Any other apiType, such as a standalone ESXi host, and any API version
                        // other than 5.0 and 4.1 throws a plain Exception; the inner catch handles
                        // only WebException, so the outer handler logs it and marks the state
                        // disconnected.
                        if (this.vim_svc_content.about.apiType == "VirtualCenter") {
                            switch (this.vim_svc_content.about.apiVersion) {
                                case "5.0":
                                    Globals.log.InfoFormat("vCenter Version 5.0  build {0}", this.build);
                                    Globals.log.InfoFormat("vCenter Api Version {0}", this.vim_svc_content.about.apiVersion);
                                    break;
                                case "4.1":
                                    // The two build strings matched here only choose a log
                                    // message; an unlisted 4.1 build is still accepted.
                                    switch (this.build) {
                                        case "345043":
                                            Globals.log.Info("vCenter Version 4.1 update 1 build 345043");
                                            break;
                                        case "258902":
                                            Globals.log.Info("vCenter Version 4.1 build 258902");
                                            break;
                                    }
                                    Globals.log.InfoFormat("vCenter Api Version {0}", this.vim_svc_content.about.apiVersion);
                                    break;
                                default:
                                    throw new Exception(string.Format("Unsupported Ap Version {0}  ", this.vim_svc_content.about.apiVersion));
                            }
                        }
                        else {
                            throw new Exception(string.Format("Unsupported Api Type {0}", this.vim_svc_content.about.apiType));
                        }
                        Globals.log.DebugFormat("Connecting to vCenter {0}", this.connectSpec.Uri.OriginalString);
                        // Login happens only after the version checks, so an unsupported server is
                        // never logged into.
                        this.vim_svc.Login(this.vim_svc_content.sessionManager, this.connectSpec.userName, this.connectSpec.password, null);
                        Globals.log.InfoFormat("Connected to vCenter {0}", this.connectSpec.Uri.OriginalString);
                        // A vCenter first known only by host name has an empty GUID; it takes the
                        // server's instanceUuid as its identity and is added to the database once.
                        // Later connections keep the stored GUID.
                        if (this.GUID == Guid.Empty) {
                            this.GUID = new Guid(this.vim_svc_content.about.instanceUuid);
                            Globals.DBSQL.vCenterAdd(this);
                        }
                        this.ConnectionState = HostSystemConnectionState.connected;
                        // Notifies clients with a fresh snapshot from topxevCenter so they see the
                        // connected state.
                        Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vCenter, pxeUpdateType.updated, this.GUID,this.topxevCenter()));
                    }
                } catch (WebException ex) {
                    if (ex.Status == WebExceptionStatus.ConnectFailure) {
                        Globals.log.ErrorFormat("Unable to connect to remote server {0}", this.connectSpec.Uri.OriginalString);
                    } else {
                        Globals.LogException(ex);
                    }
                    this.ConnectionState = HostSystemConnectionState.disconnected;
                }
            } catch (WebException ex) {
                Globals.LogException(ex);
                this.ConnectionState = HostSystemConnectionState.disconnected;
            } catch (Exception e) {
                Globals.LogException(e);
                this.ConnectionState = HostSystemConnectionState.disconnected;
            }

            // Returns true when the state is not connected after the attempt.
            return !(ConnectionState==HostSystemConnectionState.connected);
        }

        /// <summary>
        /// Installs myCertificateValidation as the process-wide certificate check only if no
        /// callback is set yet, so the first instance to get here supplies the callback for all
        /// HTTPS requests. Then starts the watchdog on a background thread named WatchDogVC_ plus
        /// the instance name, which does not keep the process alive.
        /// </summary>
        public void ConnectionWatchDog() {
            if (ServicePointManager.ServerCertificateValidationCallback == null) {
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(myCertificateValidation);
            }
            this.thConnectionWatchDog = new Thread(this._ConnectionWatchDog);
            this.thConnectionWatchDog.Name = "WatchDogVC_" + this.InstanceName;
            this.thConnectionWatchDog.IsBackground = true;
            this.thConnectionWatchDog.Start();
        }

        /// <summary>
        /// Each teardown step has its own try so one failure does not skip the rest: it cancels the
        /// pending WaitForUpdates, destroys the property filter, then marks the state disconnected
        /// before logging out, so the state is disconnected even if Logout throws.
        /// </summary>
        public void Disconnect() {
            try {
                vim_svc.CancelWaitForUpdates(hostFilterMonitor);
            } catch {
            }
            try {
                vim_svc.DestroyPropertyFilter(hostFilterMonitor);
            } catch {

            }
            try {
                this.ConnectionState = HostSystemConnectionState.disconnected;
                Globals.log.InfoFormat("VCenter {0} disconnected", this.InstanceName);
                this.vim_svc.Logout(this.vim_svc_content.sessionManager);
            } catch (Exception e) {
                Globals.LogException(e);
            }
        }

        /// <summary>
        /// Aborts the monitor and watchdog threads, ignoring errors such as a thread that was never
        /// started, and then disconnects.
        /// </summary>
        public void Dispose() {
            Globals.log.InfoFormat("Dispose VCenter {0}", this.InstanceName);
            try {
                thCheckVC.Abort();
                thCheckVC = null;
            } catch { }

            try {
                thConnectionWatchDog.Abort();
                thConnectionWatchDog = null;
            } catch {

            }
            this.Disconnect();
        }

        /// <summary>
        /// Finds a cluster by name inside the datacenter named in vcFolder; returns null when the
        /// folder is not of cluster type, no name matches, or a lookup throws.
        /// </summary>
        public ManagedObjectReference getClusterComputeResource(VimService _vim_svc, ServiceContent _vim_svc_content, pxevCenterFolder vcFolder) {
            try {
                if (vcFolder.Type != pxevCenterFolderType.ClusterComputeResource) {
                    return null;
                }
                ObjectContent[] dcs = vimUtility.getDatacenters(_vim_svc, _vim_svc_content);
                ManagedObjectReference dcmor = vimUtility.getDatacenter(dcs, vcFolder.datacenterName);
                ObjectContent[] objs = vimUtility.getComputeResource(_vim_svc, _vim_svc_content, dcmor);
                for (int i = 0; i < objs.Length; i++) {
                    // Only the first property of each object is checked, and only when it is the
                    // name property.
                    if (objs[i].propSet[0].name == "name") {
                        if (objs[i].propSet[0].val.ToString() == vcFolder.Name) {
                            return objs[i].obj;
                        }
                    }
                }
                return null;
            } catch (Exception e) {
                Globals.LogException(e);
                return null;
            }
        }

        public pxevCenterFolder getClusterFromHost(Dictionary<string, ReferencesType> hostReferences) {
            foreach (string host in hostReferences.Keys) {
                int indexH = Globals.Hosts.IndexOf(host);
                if (indexH >= 0) {
                    if (Globals.Hosts[indexH].vCenterFolder.vCenterGuid == this.GUID) {
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Walks up the inventory from a HostSystem using each object's name and parent. The first
        /// step sets the folder type from the host's direct parent. Each later step records a
        /// datacenter name when the parent is a Datacenter, otherwise fills Name first and then
        /// prepends to path. Example chain host, cluster C1, folder F, datacenter DC1, top folder
        /// R: Type is cluster, Name C1, datacenterName DC1, path DC1, final path ./DC1. The walk
        /// ends when a lookup returns only one property.
        /// </summary>
        public pxevCenterFolder getClusterFromHostSystem(ManagedObjectReference mor) {
            pxevCenterFolder folder = null; 
            while (true) {
                DynamicProperty[] dp = vimUtility.GetDynamicProperty(getVimService(), getServiceContent(), mor, new string[] { "name", "parent" });
                if (folder == null) {
                    folder = new pxevCenterFolder();
                    folder.vCenterGuid = this.GUID;
                    folder.Name = string.Empty;
                    folder.path = string.Empty;
                    // A parent type outside these three cases leaves the default Type. The first
                    // step reads dp[1] without a length check, so it needs the host to report a
                    // parent.
                    switch ((dp[1].val as ManagedObjectReference).type) {
                        case "Folder":
                            folder.Type = pxevCenterFolderType.Folder;
                            break;
                        case "Datacenter":
                            folder.Type = pxevCenterFolderType.Datacenter;
                            break;
                        case "ClusterComputeResource":
                            folder.Type = pxevCenterFolderType.ClusterComputeResource;
                            break;
                    }
                    mor = dp[1].val as ManagedObjectReference;
                } else {
                    // A single returned property means no parent came back, so this object is
                    // treated as the top of the tree.
                    if (dp.Length == 1) {
                        break;
                    }
                    if ((dp[1].val as ManagedObjectReference).type == "Datacenter") {
                        folder.datacenterName = vimUtility.GetDynamicProperty(getVimService(), getServiceContent(), dp[1].val as ManagedObjectReference, "name").ToString();
                    } else {
                        if (folder.Name == string.Empty) {
                            folder.Name = dp[0].val.ToString();
                        } else {
                            if (folder.path == string.Empty) {
                                folder.path = dp[0].val.ToString();
                            } else {
                                folder.path = string.Format("{0}/{1}", dp[0].val.ToString(), folder.path);
                            }
                        }
                    }
                    mor = dp[1].val as ManagedObjectReference;
                }
            }
            // The ./ prefix marks the path as relative, so an empty path becomes ./.
            folder.path = "./" + folder.path;

            return folder;
        }

        /// <summary>
        /// Takes the first entry whose type is RESOURCE_POOL, reads the pool's owner and walks
        /// upward like getClusterFromHostSystem, except that the type is fixed to cluster and the
        /// walk starts at the owner itself, so the owner's name becomes Name. Returns null when no
        /// entry is a resource pool.
        /// </summary>
        public pxevCenterFolder getClusterFromResource(Dictionary<string, VimObjectRef> resourcePoolRef) {
            foreach (string res in resourcePoolRef.Keys) {
                ManagedObjectReference mor = new ManagedObjectReference();
                mor.Value = resourcePoolRef[res].moRef;
                if (resourcePoolRef[res].vimObjectType == "RESOURCE_POOL") {
                    mor.type = "ResourcePool";
                    pxevCenterFolder folder = new pxevCenterFolder();
                    folder.vCenterGuid = this.GUID;
                    folder.Name = string.Empty;
                    folder.path = string.Empty;
                    folder.Type = pxevCenterFolderType.ClusterComputeResource;
                    // The owner of a resource pool is its compute resource, which is the starting
                    // point of the walk.
                    ManagedObjectReference mor2 = (ManagedObjectReference)vimUtility.GetDynamicProperty(getVimService(), getServiceContent(), mor, "owner");
                    while (true) {
                        DynamicProperty[] dp = vimUtility.GetDynamicProperty(getVimService(), getServiceContent(), mor2, new string[] { "name", "parent" });
                        if (dp.Length == 1) {
                            break;
                        }
                        if ((dp[1].val as ManagedObjectReference).type == "Datacenter") {
                            folder.datacenterName = vimUtility.GetDynamicProperty(getVimService(), getServiceContent(), dp[1].val as ManagedObjectReference, "name").ToString();
                        } else {
                            if (folder.Name == string.Empty) {
                                folder.Name = dp[0].val.ToString();
                            } else {
                                if (folder.path == string.Empty) {
                                    folder.path = dp[0].val.ToString();
                                } else {
                                    folder.path = string.Format("{0}/{1}", dp[0].val.ToString(), folder.path);
                                }
                            }
                        }
                        mor2 = dp[1].val as ManagedObjectReference;
                    }
                    folder.path = "./" + folder.path;
                    return folder;
                }
            }
            return null;
        }

        /// <summary>
        /// Lists, for every datacenter, the folder-level objects returned by getFolder as
        /// pxevCenterFolder entries tagged with their datacenter name and this vCenter's GUID.
        /// Returns null, not an empty array, when any lookup throws.
        /// </summary>
        public pxevCenterFolder[] getClustersTree() {
            List<pxevCenterFolder> vcFolders = new List<pxevCenterFolder>();
            try {
                ObjectContent[] dcs = vimUtility.getDatacenters(this.vim_svc, this.vim_svc_content);
                for (int i = 0; i < dcs.Length; i++) {
                    if (dcs[i].propSet[0].name == "name") {
                        ManagedObjectReference dcmor = vimUtility.getDatacenter(dcs, dcs[i].propSet[0].val.ToString());
                        ObjectContent[] objs = vimUtility.getFolder(this.vim_svc, this.vim_svc_content, dcmor);
                        // The first two entries returned by getFolder are skipped for each
                        // datacenter.
                        for (int j = 2; j < objs.Length; j++) {
                            if (objs[j].propSet[0].name == "name") {
                                pxevCenterFolder folder = new pxevCenterFolder();
                                folder.datacenterName = dcs[i].propSet[0].val.ToString();
                                folder.Name = objs[j].propSet[0].val.ToString();
                                folder.vCenterGuid = this.GUID;
                                switch (objs[j].obj.type) {
                                    case "ClusterComputeResource":
                                        folder.Type = pxevCenterFolderType.ClusterComputeResource;
                                        break;
                                    case "Datacenter":
                                        folder.Type = pxevCenterFolderType.Datacenter;
                                        break;
                                    case "Folder":
                                        folder.Type = pxevCenterFolderType.Folder;
                                        break;
                                }
                                vcFolders.Add(folder);
                            }                            
                        }
                    }
                }
                return vcFolders.ToArray();
            } catch (Exception e) {
                Globals.LogException(e);
                return null;
            }
        }

        /// <summary>
        /// For a Datacenter-type folder, returns the datacenter's folder named host, which AddHost
        /// uses as the target for standalone hosts; null for other types, for no match or on error.
        /// </summary>
        public ManagedObjectReference getDatacenterFolderResource(VimService _vim_svc, ServiceContent _vim_svc_content, pxevCenterFolder vcFolder) {
            try {
                if (vcFolder.Type != pxevCenterFolderType.Datacenter) {
                    return null;
                }
                ObjectContent[] dcs = vimUtility.getDatacenters(_vim_svc, _vim_svc_content);
                ManagedObjectReference dcmor = vimUtility.getDatacenter(dcs, vcFolder.datacenterName);
                ObjectContent[] objs = vimUtility.getFolder(_vim_svc, _vim_svc_content, dcmor);
                for (int i = 0; i < objs.Length; i++) {
                    if (objs[i].propSet[0].name == "name") {
                        if (objs[i].propSet[0].val.ToString() == "host") {
                            return objs[i].obj;
                        }
                    }
                }
                return null;
            } catch (Exception e) {
                Globals.LogException(e);
                return null;
            }
        }

        /// <summary>
        /// For a Folder-type entry, returns the object named vcFolder.Name inside the named
        /// datacenter; null for other types, for no match or on error.
        /// </summary>
        public ManagedObjectReference getHostFolderResource(VimService _vim_svc, ServiceContent _vim_svc_content, pxevCenterFolder vcFolder) {
            try {
                if (vcFolder.Type != pxevCenterFolderType.Folder) {
                    return null;
                }
                ObjectContent[] dcs = vimUtility.getDatacenters(_vim_svc, _vim_svc_content);
                ManagedObjectReference dcmor = vimUtility.getDatacenter(dcs, vcFolder.datacenterName);
                ObjectContent[] objs = vimUtility.getFolder(_vim_svc, _vim_svc_content, dcmor);
                for (int i = 0; i < objs.Length; i++) {
                    if (objs[i].propSet[0].name == "name") {
                        if (objs[i].propSet[0].val.ToString() == vcFolder.Name) {
                            return objs[i].obj;
                        }
                    }
                }
                return null;
            } catch (Exception e) {
                Globals.LogException(e);
                return null;
            }
        }

        /// <summary>
        /// Full sweep of every host the property collector reports. Known hosts, matched by name,
        /// are reconfigured from the fresh config, runtime and thumbprint; unknown hosts whose
        /// product line is embeddedEsx are imported through addHostFromVCenter. Returns the number
        /// of hosts imported, so 0 means nothing new, and -1 when the service is missing, no
        /// content came back, or a SOAP, web or other error occurs.
        /// </summary>
        public int GetHosts() {
            bool eccezioni = false;
            int NewESx = 0;
            try {
                if (this.vim_svc == null) {
                    return -1;
                }
                // These property names set which values each ObjectContent carries; the switch
                // below reads only these five.
                string[] strProp = { "name", "config", "configManager", "runtime", "summary" };
                ObjectContent[] acc = vimUtility.getObjectContents(this.vim_svc, this.vim_svc_content, strProp);
                
                if (acc != null) {
                    string hostName;
                    ManagedObjectReference systemMOR;
                    HostConfigInfo configInfo;
                    HostConfigManager hostConfigManager;
                    HostRuntimeInfo runtimeInfo;
                    string sslThumprints = string.Empty;
                    for (int i = 0; i < acc.Length; i++) {
                        hostName = string.Empty;
                        sslThumprints = string.Empty;
                        systemMOR = null;
                        configInfo = null;
                        hostConfigManager = null;
                        runtimeInfo = null;
                        for (int j = 0; j < acc[i].propSet.Length; j++) {
                            systemMOR = acc[i].obj;
                            switch (acc[i].propSet[j].name) {
                                case "name":
                                    hostName = acc[i].propSet[j].val.ToString();
                                    eccezioni = true;
                                    break;
                                case "config":
                                    configInfo = (HostConfigInfo)acc[i].propSet[j].val;
                                    eccezioni = true;
                                    break;
                                case "configManager":
                                    hostConfigManager = (HostConfigManager)acc[i].propSet[j].val;
                                    eccezioni = true;
                                    break;
                                case "runtime":
                                    runtimeInfo = (HostRuntimeInfo)acc[i].propSet[j].val;
                                    eccezioni = true;
                                    break;
                                case "summary":
                                    // A summary that cannot be read only loses the thumbprint; it
                                    // is logged and the sweep continues with the other properties.
                                    try {
                                        HostListSummary hls = (HostListSummary)acc[i].propSet[j].val;
                                        if (hls.config.sslThumbprint != null) {
                                            sslThumprints = hls.config.sslThumbprint;
                                        }

                                    } catch(Exception e) {
                                        Globals.LogException(e);
                                    }
                                    eccezioni = true;
                                    break;
                            }
                            if (!eccezioni) {
                                return -1;
                            }
                        }
                        // Existing hosts are refreshed in place and skipped for import, so a host
                        // already in the list is never added twice by this sweep.
                        if (Globals.Hosts.exist(hostName)) {
                            Globals.Hosts[hostName].ConfigureFromVcenter(this,systemMOR, hostConfigManager, runtimeInfo, configInfo,sslThumprints);
                            continue;
                        }
                        // Only embeddedEsx hosts are imported; others, and hosts whose config did
                        // not arrive, are just logged at debug level.
                        if (configInfo != null && configInfo.product.productLineId == "embeddedEsx") {
                            Globals.log.InfoFormat("Host {0} is not present on DB", hostName);
                            if (this.addHostFromVCenter(hostName, systemMOR, hostConfigManager, runtimeInfo, configInfo,sslThumprints)) {
                                NewESx++;
                            }
                        }
                        else {
                            Globals.log.DebugFormat("ESX:{0} unsupported product not in list ", hostName);
                        }

                        configInfo = null;
                        hostConfigManager = null;
                        sslThumprints = string.Empty;
                    }
                    return NewESx;
                }
            } catch (System.Web.Services.Protocols.SoapException ex) {
                Globals.LogException(ex);
            } catch (WebException ex) {
                Globals.LogException(ex);
            } catch (Exception e) {
                Globals.LogException(e);
            }
            // Also reached when the property query returned null.
            return -1;
        }

        public ServiceContent getServiceContent() {
            return this.vim_svc_content;
        }

        public VimService getVimService() {
            return this.vim_svc;
        }

        /// <summary>
        /// Runs on the monitor thread while Enabled is set: it registers a filter on host name,
        /// config, configManager, runtime and parent, then blocks in WaitForUpdates. Objects that
        /// leave are detached from vCenter, changes to known hosts reconfigure them, a parent-only
        /// change triggers a full GetHosts sweep, and unknown embeddedEsx hosts are imported.
        /// Transient web errors keep the loop going; any other web error drops the connection and
        /// returns so the watchdog can reconnect.
        /// </summary>
        public void monitorProperties() {
            try {
                string sslThumbprints = string.Empty;
                string[] strProp = { "name", "config", "configManager", "runtime", "parent" };
                // The filter handle is kept in a field so Disconnect can cancel the blocking wait
                // and destroy the filter.
                hostFilterMonitor = vimUtility.CreatePropertyFilter(vim_svc,vim_svc_content, strProp);
                string versionMonitor = "";
                while (Enabled) {
                    try {
                        // An empty version asks for the current state of all filtered objects;
                        // each later call passes the version from the previous set, so only
                        // changes made since then arrive.
                        UpdateSet upSet = vim_svc.WaitForUpdates(vim_svc_content.propertyCollector, versionMonitor);
                        // Checked right after the blocking call so shutdown does not process a
                        // late update.
                        if (Globals.application_Ending) {
                            return;
                        }
                        versionMonitor = upSet.version;
                        Globals.log.InfoFormat("monitorProperties Update received: {0}", versionMonitor);
                        PropertyFilterUpdate[] update = upSet.filterSet;
                        for (int i = 0; i < update.Length; i++) {
                            Globals.log.DebugFormat("Filter val: {0}:{1}", update[i].filter.type, update[i].filter.Value);
                            ObjectUpdate[] ou = update[i].objectSet;
                            for (int j = 0; j < ou.Length; j++) {
                                ManagedObjectReference hostSysMor = null;
                                PropertyChange[] pc = ou[j].changeSet;
                                hostSysMor = ou[j].obj;
                                if (hostSysMor == null) {
                                    Globals.log.Warn("HostSystem null");
                                }
                                // A leave update means the host is gone from this vCenter's view.
                                // It is detached and clients are told to refresh, unless the host
                                // is already being removed by this service or joined2vCenter
                                // reports it is not joined.
                                if (ou[j].kind == ObjectUpdateKind.leave) {
                                    if (Globals.Hosts.exist(hostSysMor)) {
                                        int index = Globals.Hosts.IndexOf(hostSysMor);
                                        if (!Globals.Hosts[index].removingFromVCenter) {
                                            Guid guid = Globals.Hosts[index].GUID;
                                            if (Globals.Hosts[index].joined2vCenter()) {
                                                Globals.Hosts[index].removedFromVCenter();
                                                Globals.log.InfoFormat("ESXi:{0} removed from vCenter", Globals.Hosts[index].hostName);
                                                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.refresh, guid));
                                            }
                                        }
                                    }
                                } else {
                                    HostConfigManager hostConfigManager = null;
                                    HostRuntimeInfo runtimeInfo = null;
                                    HostConfigInfo configInfo = null;
                                    object lHostParm = null;
                                    string hostName = string.Empty;
                                    // The host is looked up by managed object reference first,
                                    // then by the host reference inside config, and finally by
                                    // name.
                                    int index = Globals.Hosts.IndexOf(ou[j].obj);
                                    for (int k = 0; k < pc.Length; k++) {
                                        switch (pc[k].name) {
                                            case "name":
                                                hostName = pc[k].val.ToString();
                                                continue;
                                            case "config":
                                                configInfo = (HostConfigInfo)pc[k].val;
                                                if (configInfo != null) {
                                                    if (configInfo.sslThumbprintInfo != null) {
                                                        sslThumbprints = configInfo.sslThumbprintInfo.principal;
                                                    }
                                                }
                                                continue;
                                            case "configManager":
                                                hostConfigManager = (HostConfigManager)pc[k].val;
                                                continue;
                                            case "runtime":
                                                runtimeInfo = (HostRuntimeInfo)pc[k].val;
                                                continue;
                                            case "parent":
                                                lHostParm = pc[k].val;
                                                continue;
                                        }
                                    }
                                    // Lets a host that is only known by its HostSystem reference
                                    // be matched through config when its reference lookup failed.
                                    if (index == -1) {
                                        if (configInfo != null) {
                                            index = Globals.Hosts.IndexOf(configInfo.host);
                                        }
                                    }
                                    if (index != -1 || Globals.Hosts.exist(hostName)) {
                                        if (index == -1) {
                                            index = Globals.Hosts.IndexOf(hostName);
                                        }
                                        // Hosts being removed from vCenter or still marked new are
                                        // left alone, so their own workflow is not overwritten by
                                        // incoming updates.
                                        if (!Globals.Hosts[index].removingFromVCenter && !Globals.Hosts[index].hostStatus.newOne) {
                                            if (lHostParm != null) {
                                                // An update whose only change is parent means the
                                                // host moved in the inventory; a full GetHosts sweep
                                                // refreshes folder data and clients get a vCenter
                                                // refresh instead of a per-host update.
                                                if (pc.Length == 1) {
                                                    Globals.log.Info("Host changed parent- Refreshing Hosts");
                                                    GetHosts();
                                                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vCenter, pxeUpdateType.refresh, GUID));
                                                    continue;
                                                }
                                            }
                                            Globals.log.InfoFormat("ESX:{0} changed {1} property", Globals.Hosts[index].hostName, pc.Length);
                                            // Only configManager and runtime are passed on; config
                                            // and the thumbprint are given as null and empty for
                                            // hosts already known.
                                            Globals.Hosts[index].ConfigureFromVcenter(this,ou[j].obj, hostConfigManager, runtimeInfo,null,string.Empty);
                                        }
                                        else {
                                            Globals.log.DebugFormat("removingFromVCenter {0}  newOne {1}", Globals.Hosts[index].removingFromVCenter, Globals.Hosts[index].hostStatus.newOne);
                                        }
                                    } else {
                                        // An unknown host with no name in the change set cannot be
                                        // imported; a parent-only change still triggers the full
                                        // sweep that can pick it up.
                                        if (hostName == string.Empty) {
                                            if (lHostParm != null) {
                                                if (pc.Length == 1) {
                                                    Globals.log.Info("Host changed parent- Refreshing Hosts");
                                                    GetHosts();
                                                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vCenter, pxeUpdateType.refresh, GUID));
                                                    continue;
                                                }
                                                Globals.log.Warn("Monitor property: hostname empty");
                                            } else {
                                                Globals.log.Warn("Monitor property: hostname empty");
                                            }
                                        }
                                        else {
                                            // For an unknown named host, the product line read
                                            // from config decides whether it is imported.
                                            if (configInfo.product.productLineId == "embeddedEsx") {
                                                Globals.log.InfoFormat("ESX:{0} not in list", hostName);
                                                this.addHostFromVCenter(hostName, ou[j].obj, hostConfigManager, runtimeInfo, configInfo,sslThumbprints);
                                            } else {
                                                Globals.log.DebugFormat("ESX:{0} unsupported product not in list ", hostName);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    } catch (WebException ex) {
                        // Receive, cancel, keep-alive and timeout errors are logged and the wait
                        // is retried with the same version, so no update is skipped. Any other
                        // status marks the vCenter disconnected, tears the session down, notifies
                        // clients and returns.
                        switch (ex.Status) {
                            case WebExceptionStatus.ReceiveFailure:
                            case WebExceptionStatus.RequestCanceled:
                            case WebExceptionStatus.KeepAliveFailure:
                            case WebExceptionStatus.Timeout:
                                Globals.log.ErrorFormat("WaitForUpdates No: {0} {1}", versionMonitor, ex.Message);
                                break;
                            default:
                                Globals.log.ErrorFormat("Lost Connection to vCenter {0}", this.connectSpec.Uri.OriginalString);
                                this.ConnectionState = HostSystemConnectionState.disconnected;
                                this.Disconnect();
                                Globals.log.Warn("Try to reconnect");
                                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vCenter, pxeUpdateType.updated, GUID,this.topxevCenter()));
                                return;
                        }
                    } catch (ThreadAbortException tae) {
                        Globals.LogDebugException(tae);
                        Globals.log.InfoFormat("vCenter {0} Monitor Property aborted", this.InstanceName);
                    } catch (Exception e) {
                        Globals.LogException(e);
                    }
                }
                // Reached once Enabled turns false: every host belonging to this vCenter is
                // re-checked with an unknown network state.
                foreach (ESXHost host in Globals.Hosts) {
                    if (host.getVCenter().GUID == GUID) {
                        host.checkHostStatus(pxeHostNetworkState.unknown);
                    }
                }
                Globals.log.InfoFormat("vCenter {0} Monitor Property stopped", this.InstanceName);
            } catch (ThreadAbortException tae) {
                Globals.LogDebugException(tae);
                Globals.log.InfoFormat("vCenter {0} Monitor Property aborted", this.InstanceName);
            } catch (Exception e) {
                Globals.LogException(e);
            }
        }

        /// <summary>
        /// Reconnects a known host through vCenter with an empty connect spec. On 5.0 a reconnect
        /// spec asks for state sync; on 4.1 none is sent. If the first task fails, the other
        /// returned property is read as an SSLVerifyFault, its thumbprint is stored on the host and
        /// the task is retried once. Returns true only when the task succeeds and GetHosts does not
        /// return -1; any exception, including a fault that is not SSLVerifyFault, gives false.
        /// </summary>
        public bool ReconnectHost(Guid lguid) {
            try {
                HostConnectSpec connSpec = new HostConnectSpec();
                HostSystemReconnectSpec reconnectSpec = null;
                // vsphere5 throws for an unsupported API version, which lands in the catch below
                // and returns false.
                if (vsphere5) {
                    reconnectSpec = new HostSystemReconnectSpec();
                    reconnectSpec.syncState = true;
                    reconnectSpec.syncStateSpecified = true;    
                }
                ManagedObjectReference tsk = vim_svc.ReconnectHost_Task(Globals.Hosts[lguid].getHostSystem(), connSpec, reconnectSpec);

                DynamicProperty[] result = vimUtility.CheckTask(this.vim_svc, this.vim_svc_content, tsk);
                // With two returned properties, j is the index of info.state and 1 - j is the
                // index of info.error.
                int j = result[0].name == "info.state" ? 0 : 1;
                if ((TaskInfoState)result[j].val == TaskInfoState.error) {
                    connSpec.sslThumbprint = ((SSLVerifyFault)((LocalizedMethodFault)result[1 - j].val).fault).thumbprint;
                    Globals.Hosts[lguid].sslThumbprints = connSpec.sslThumbprint;
                    tsk = vim_svc.ReconnectHost_Task(Globals.Hosts[lguid].getHostSystem(), connSpec, reconnectSpec);
                    result = vimUtility.CheckTask(this.vim_svc, this.vim_svc_content, tsk);
                    j = result[0].name == "info.state" ? 0 : 1;
                    if ((TaskInfoState)result[j].val == TaskInfoState.error) {
                        Globals.log.Error("Task failed");
                        return false;
                    }
                    Globals.log.Info("Task completed successfully");
                    if (GetHosts() != -1) {
                        return true;
                    }
                } else {
                    if (GetHosts() != -1) {
                        Globals.log.Info("Task completed successfully");
                        return true;
                    }
                }
                return false;
            } catch (Exception e) {
                Globals.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// Builds the com.vmware.pxe extension record pointing at this service's SOAP URL, client
        /// download URL and health URL, then calls UpdateExtension when an extension was passed in
        /// and RegisterExtension when null was passed. Returns true after the call when connected,
        /// false when not connected or when the call throws.
        /// </summary>
        public bool registerExtension(Extension ext) {
            // Captured before ext is replaced below, so passing null always means a new
            // registration.
            bool update = ext != null;
            string url = string.Format("http{2}://{0}:{1}/ralroto/ralroto.asmx", Settings.URINameReachableFromClient, Settings.pxeManagerPort, Settings.pxeManagerSSL ? "s" : string.Empty);
            string company = "VMware, Inc.";
            string healthUrl = string.Format("http{2}://{0}:{1}/download/health.xml", Settings.URINameReachableFromClient, Settings.pxeHttpPort, string.Empty);
            string downloadUrl = string.Empty;
            // The two build strings Connect recognises for 4.1 get the 4.1 client; any other build
            // gets the 5.0 client when vsphere5 is true and the 4.1 client otherwise.
            switch (this.build) {
                case "345043":
                    downloadUrl = string.Format("http://{0}:{1}/download/{2}", Settings.URINameReachableFromClient, Settings.pxeHttpPort, "pelreRaClient41.exe");
                    Globals.log.Info("vCenter Version 4.1 update 1 build 345043");
                    break;
                case "258902":
                    Globals.log.Info("vCenter Version 4.1 build 258902");
                    downloadUrl = string.Format("http://{0}:{1}/download/{2}", Settings.URINameReachableFromClient, Settings.pxeHttpPort, "pelreRaClient41.exe");
                    break;
                default:
                    // vsphere5 is read outside the try block, so an unsupported API version throws
                    // to the caller here.
                    downloadUrl = string.Format("http://{0}:{1}/download/{2}", Settings.URINameReachableFromClient, Settings.pxeHttpPort, this.vsphere5 ? "pelreRaClient50.exe" : "pelreRaClient41.exe");
                    break;
            }

            StringBuilder exttxt = new StringBuilder("<extension xsi:type=\"Extension\">");
            exttxt.AppendLine("<description xsi:type=\"Description\">\n");
            exttxt.AppendFormat("   <label>{0}</label>\n", "VMware vCenter PXE Manager");
            exttxt.AppendFormat("   <summary>{0}</summary>\n", "Support Automatic ESXi Deployment");
            exttxt.AppendLine("</description>");
            exttxt.AppendFormat("<key>{0}</key>", "com.vmware.pxe");
            exttxt.AppendLine("<!--optional-->");
            exttxt.AppendFormat("<company>{0}</company>", company);
            exttxt.AppendLine("<!--optional-->");
            exttxt.AppendLine("<type>SOAP</type>");
            exttxt.AppendFormat("<version>{0}.{1}</version>", this.vim_svc_content.about.apiVersion, Settings.serverVersion.version.Build);
            exttxt.AppendLine("<!--optional-->");
            exttxt.AppendLine("<subjectName></subjectName>");
            exttxt.AppendLine("<!--optional-->");
            exttxt.AppendLine("<!--array start-->");
            exttxt.AppendLine("<server xsi:type=\"ExtensionServerInfo\">");
            exttxt.AppendFormat("<url>{0}</url>", url.ToLower());
            exttxt.AppendLine("<description xsi:type=\"Description\">");
            exttxt.AppendFormat("<label>{0}</label>", "VMware vCenter PXE Manager SOAP server");
            exttxt.AppendFormat("<summary>{0}</summary>", "VMware vCenter PXE Manager SOAP server");
            exttxt.AppendLine("</description>");
            exttxt.AppendFormat("<company>{0}</company>", company);
            exttxt.AppendLine("<type>SOAP</type>");
            exttxt.AppendLine("<!--array start-->");
            exttxt.AppendFormat("<adminEmail xsi:type=\"xsd:string\"></adminEmail>");
            exttxt.AppendLine("<!--array end-->");
            exttxt.AppendLine("</server>");
            exttxt.AppendLine("<!--array end-->");
            exttxt.AppendLine("<!--optional-->");
            exttxt.AppendLine("<!--array start-->");
            exttxt.AppendLine("<client xsi:type=\"ExtensionClientInfo\">");
            exttxt.AppendFormat("<version>{0}.{1}</version>", this.vim_svc_content.about.apiVersion, Settings.serverVersion.version.Build);
            exttxt.AppendLine("<description xsi:type=\"Description\">");
            exttxt.AppendFormat("<label>{0}</label>\n", "VMware vCenter PXE Manager Extension");
            exttxt.AppendFormat("<summary>{0}</summary>\n", "VMware vCenter PXE Manager Extension");
            exttxt.AppendLine("</description>");
            exttxt.AppendFormat("<company>{0}</company>", company);
            exttxt.AppendLine("<type>win32</type>");
            exttxt.AppendFormat("<url>{0}</url>", downloadUrl.ToLower());
            exttxt.AppendLine("</client>");
            exttxt.AppendLine("<!--array end-->");
            exttxt.AppendLine("<!--optional-->");
            exttxt.AppendLine("<healthInfo xsi:type=\"ExtensionHealthInfo\">");
            exttxt.AppendFormat("<url>{0}</url>", healthUrl.ToLower());
            exttxt.AppendLine("</healthInfo>");
            exttxt.AppendLine("</extension>");
            exttxt.AppendLine("<!--optional-->");
            exttxt.AppendLine("<!--array start-->");
            exttxt.AppendLine("<taskList xsi:type=\"ExtensionTaskTypeInfo\">");
            exttxt.AppendLine("<taskID></taskID>");
            exttxt.AppendLine("</taskList>");
            exttxt.AppendLine("<!--array end-->");
            exttxt.AppendLine("<!--optional-->");
            exttxt.AppendLine("<!--array start-->");
            exttxt.AppendLine("<eventList xsi:type=\"ExtensionEventTypeInfo\">");
            exttxt.AppendLine("<eventID></eventID>");
            exttxt.AppendLine("</eventList>");
            exttxt.AppendLine("<!--array end-->");
            exttxt.AppendLine("<!--optional-->");
            exttxt.AppendLine("<!--array start-->");
            exttxt.AppendLine("<faultList xsi:type=\"ExtensionFaultTypeInfo\">");
            exttxt.AppendLine("<faultID></faultID>");
            exttxt.AppendLine("</faultList>");
            exttxt.AppendLine("<!--array end-->");
            exttxt.AppendLine("<!--optional-->");
            exttxt.AppendLine("<!--array start-->");
            exttxt.AppendLine("<privilegeList xsi:type=\"ExtensionPrivilegeInfo\">");
            exttxt.AppendLine("<privID></privID>");
            exttxt.AppendLine("<privGroupName></privGroupName>");
            exttxt.AppendLine("</privilegeList>");
            exttxt.AppendLine("<!--array end-->");
            exttxt.AppendLine("<!--optional-->");
            exttxt.AppendLine("<!--array start-->");

            exttxt.AppendLine("<resourceList xsi:type=\"ExtensionResourceInfo\">");
            exttxt.AppendLine("<locale></locale>");
            exttxt.AppendLine("<module></module>");
            exttxt.AppendLine("<!--array start-->");
            exttxt.AppendLine("<data xsi:type=\"KeyValue\">");
            exttxt.AppendLine("<key></key>");
            exttxt.AppendLine("<value></value>");
            exttxt.AppendLine("</data>");
            exttxt.AppendLine("<!--array end-->");
            exttxt.AppendLine("</resourceList>");
            exttxt.AppendLine("<!--array end-->");
            exttxt.AppendLine("<lastHeartbeatTime>1970-01-01T00:00:00Z</lastHeartbeatTime>");
            exttxt.ToString();

            // A missing extension gets a fresh object with the fixed key and empty description and
            // health info, which are filled in below.
            if (ext == null) {
                ext = new Extension();
                ext.description = new Description();
                ext.key = "com.vmware.pxe";
                ext.healthInfo = new ExtensionHealthInfo();
            }

            try {
                if (ConnectionState == HostSystemConnectionState.connected) {

                    ExtensionClientInfo ec = new ExtensionClientInfo();
                    ec.company = company;
                    ec.description = new Description();
                    ec.description.label = "VMware vCenter PXE Manager Extension";
                    ec.description.summary = "VMware vCenter PXE Manager Extension";
                    ec.type = "win32";
                    // Major.Minor.Build of the server version, for example 2.1.36; this becomes
                    // ext.version and is the string the watchdog compares to decide whether to
                    // update.
                    ec.version = string.Format("{0}.{1}.{2}", Settings.serverVersion.version.Major, Settings.serverVersion.version.Minor, Settings.serverVersion.version.Build);
                    ec.url = downloadUrl.ToLower();

                    KeyValue kv2 = new KeyValue();
                    kv2.key = "com.vmware.pxe.client.win32.label";
                    kv2.value = "VMware vCenter pxeManager Win32 Client";
                    KeyValue kv3 = new KeyValue();
                    kv3.key = "com.vmware.pxe.client.win32.summary";
                    kv3.value = "VMware vCenter pxeManager Win32 Client";
                    KeyValue kv4 = new KeyValue();
                    kv4.key = "com.vmware.pxe.label";
                    kv4.value = "VMware vCenter PXE Manager Extension";
                    KeyValue kv5 = new KeyValue();
                    kv5.key = "com.vmware.pxe.summary";
                    kv5.value = "VMware vCenter PXE Manager Extension";
                    KeyValue kv6 = new KeyValue();
                    kv6.key = "com.vmware.pxe.server.SOAP.label";
                    kv6.value = "VMware vCenter PXE Manager Extension";
                    KeyValue kv7 = new KeyValue();
                    kv7.key = "com.vmware.pxe.server.SOAP.summary";
                    kv7.value = "VMware vCenter PXE Manager Extension";

                    ExtensionResourceInfo eri = new ExtensionResourceInfo();
                    eri.locale = "en";
                    eri.module = "extension";
                    eri.data = new KeyValue[] { kv2, kv3, kv4, kv5, kv6, kv7 };

                    ExtensionServerInfo es = new ExtensionServerInfo();
                    es.url = url.ToLower();
                    es.company = company;
                    es.description = new Description();
                    es.description.summary = "VMware vCenter PXE Manager SOAP Server";
                    es.description.label = "VMware vCenter PXE Manager SOAP server";
                    es.type = "SOAP";
                    es.adminEmail = new[] { "a.vmware.com", "b.vmware.com" };

                    ext.version = ec.version;
                    ext.description.label = "VMware PXE Manager";
                    ext.description.summary = "Support Automatic ESXi Deployment";
                    ext.lastHeartbeatTime = DateTime.Now;
                    ext.solutionManagerInfo = null;
                    ext.extendedProductInfo = null;
                    ext.company = company;
                    ext.client=new[] {ec};
                    ext.server=new []{es};
                    ext.resourceList=new[]{eri};
                    ext.healthInfo.url = healthUrl.ToLower();
                    


                    // UpdateExtension replaces the record already on the server; RegisterExtension
                    // creates it.
                    if (update) {
                        vim_svc.UpdateExtension(this.vim_svc_content.extensionManager, ext);
                    } else {
                        vim_svc.RegisterExtension(this.vim_svc_content.extensionManager, ext);
                    }
                    return true;
                }
                return false;
            } catch (Exception e) {
                Globals.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// Destroys the host's HostSystem in vCenter and reports whether the task state is error.
        /// Unlike the other task calls there is no try block, so a missing host or a failed call
        /// throws to the caller.
        /// </summary>
        public bool RemoveHost(Guid lguid) {
            ManagedObjectReference tsk = vim_svc.Destroy_Task(Globals.Hosts[lguid].getHostSystem());

            DynamicProperty[] result = vimUtility.CheckTask(this.vim_svc, this.vim_svc_content, tsk);
            // With two returned properties, j is the index of info.state, whichever order they
            // come back in.
            int j = result[0].name == "info.state" ? 0 : 1;
            if ((TaskInfoState)result[j].val == TaskInfoState.error) {
                Globals.log.ErrorFormat("Remove Host {0} Guid {1} - Task failed",Globals.Hosts[lguid].hostName,lguid);
                return false;
            }
            Globals.log.InfoFormat("Remove Host {0} Guid {1} - Task completed successfully",Globals.Hosts[lguid].hostName,lguid);
            return true;
        }

        /// <summary>
        /// Delegates to the host object with this vCenter's service connection.
        /// </summary>
        public bool ResetFirmwareToFactoryDefaults(Guid lguid) {
            return Globals.Hosts[lguid].ResetFirmwareToFactoryDefaults(this.vim_svc);
        }

        /// <summary>
        /// The host is found from the backup's HostGUID, not from a separate argument.
        /// </summary>
        public bool RestoreFirmwareConfiguration(pxeBackupFile restoreState, pxeHostConnectSpec connectSpec, bool force) {
            return Globals.Hosts[restoreState.HostGUID].RestoreFirmwareConfiguration(this.vim_svc, restoreState, connectSpec, force);
        }

        /// <summary>
        /// Looks up the endpoint host in DNS; a SocketException is logged and leaves the previous
        /// ipAddress in place.
        /// </summary>
        public void setIPAddress() {
            try {
                this.ipAddress = Dns.GetHostEntry(this.connectSpec.Uri.Host);
            } catch (SocketException ex) {
                Globals.log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Snapshot of the persisted fields sent to clients with vCenter updates; returns null if
        /// copying throws.
        /// </summary>
        public pxevCenter topxevCenter() {
            try {
                pxevCenter lvc = new pxevCenter();
                lvc.GUID = this.GUID;
                lvc.InstanceName = this.InstanceName;
                lvc.connectSpec = this.connectSpec;
                lvc.connectSpec.Uri = this.connectSpec.Uri;
                lvc.ConnectionState = this.ConnectionState;
                lvc.Enabled = this.Enabled;
                lvc.Note = this.Note;
                return lvc;
            } catch (Exception e) {
                Globals.LogException(e);
                return null;
            }
        }

        /// <summary>
        /// Removes the com.vmware.pxe extension; true only when connected and the call succeeds.
        /// </summary>
        public bool unRegisterExtension() {
            try {
                if (ConnectionState == HostSystemConnectionState.connected) {
                    this.vim_svc.UnregisterExtension(this.vim_svc_content.extensionManager, "com.vmware.pxe");
                    return true;
                }
                return false;
            } catch (Exception e) {
                Globals.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// Watchdog loop for this vCenter. While enabled and disconnected it waits for the shared
        /// connectionLock, connects, checks the extension, sweeps hosts and starts the monitor
        /// thread; a failed connect waits two minutes. While disabled it disconnects once and then
        /// polls every five seconds until re-enabled. It exits when the application is ending.
        /// </summary>
        public void _ConnectionWatchDog() {
            try {
                // Counter for periodic client notifications: starting at 90, the eleventh pass
                // reaches 101 and sends one, then it resets to 0, so later notices go out every
                // 101 passes, each pass waiting at least five seconds.
                int cw = 90;
                while (true) {
                    if (Enabled) {
                        if (Globals.application_Ending) {
                            return;
                        }
                        try {
                            if (++cw > 100) {
                                Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vCenter, pxeUpdateType.updated,GUID,this.topxevCenter()));
                                cw = 0;
                            }
                            if (ConnectionState != HostSystemConnectionState.connected) {
                                // Waits for other instances to finish their connect sequence,
                                // while still leaving promptly on application shutdown.
                                while (connectionLock) {
                                    if (Globals.application_Ending) { 
                                        return; }
                                    Thread.Sleep(1000);
                                }
                                connectionLock = true;
                                this.Connect();
                                if (ConnectionState == HostSystemConnectionState.connected) {
                                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vCenter, pxeUpdateType.updated, GUID,this.topxevCenter()));
                                    // A missing or unreadable extension makes checkExtension
                                    // return null, so registerExtension receives null and
                                    // registers a new one.
                                    Extension ext = this.checkExtension();
                                    if (ext == null) {
                                        this.registerExtension(ext);
                                        ext = this.checkExtension();
                                    } else {
                                        // An existing extension is updated only when its version
                                        // differs from this server's Major.Minor.Build, for
                                        // example 2.1.35 on the server against 2.1.36 here.
                                        if (ext == null || ext.version != string.Format("{0}.{1}.{2}",
                                            Settings.serverVersion.version.Major,
                                            Settings.serverVersion.version.Minor,
                                            Settings.serverVersion.version.Build)) {
                                            this.registerExtension(ext);
                                            this.checkExtension();
                                        }
                                    }
                                    // Result is the number of newly imported hosts, or -1 if the
                                    // sweep failed.
                                    int NewESx = this.GetHosts();
                                    Globals.log.InfoFormat("vCenter:{0} new {1} ESX Hosts Loaded", this.InstanceName, NewESx);
                                    // Each successful connection starts a new monitor thread and
                                    // overwrites thCheckVC; the monitor loop ends on its own when
                                    // it drops the connection or Enabled turns false.
                                    this.thCheckVC = new Thread(this.monitorProperties);
                                    this.thCheckVC.Name = "VCenterPropMonitor";
                                    this.thCheckVC.IsBackground = true;
                                    this.thCheckVC.Start();
                                    Globals.log.InfoFormat("vCenter {0} Monitor Properties started", this.InstanceName);
                                } else {
                                    Globals.log.Error("vCenter Connection Error");
                                    Globals.log.Warn("Try to reconnect in 2 minutes  ");
                                    // This wait happens before the finally block, so
                                    // connectionLock stays set for the whole two minutes and other
                                    // instances' watchdogs wait too.
                                    Thread.Sleep(120000);
                                }
                            }
                        } catch (Exception e) {
                            Globals.LogException(e);
                        } finally {
                            // Cleared in finally so an exception during connect or registration
                            // still releases the other instances.
                            connectionLock = false;
                        }
                        Thread.Sleep(5000);
                    } else {
                        // When disabled while connected, it disconnects once and tells clients;
                        // the inner loop then holds until Enabled is set again.
                        if (this.ConnectionState == HostSystemConnectionState.connected) {
                            Thread.Sleep(5000);
                            this.Disconnect();
                            Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.vCenter, pxeUpdateType.updated,GUID,this.topxevCenter()));
                        }
                        while (!Enabled) {
                            if (Globals.application_Ending) {
                                return;
                            }
                            Thread.Sleep(5000);
                        }
                    }
                }


            } catch (Exception e) {
                Globals.LogException(e);
            }
        }

        /// <summary>
        /// Imports an embeddedEsx host reported by vCenter as a stateful host. It copies MACs, DNS,
        /// host name, NTP, first vmkernel IP settings and lockdown; picks a catalog build and a PXE
        /// agent; derives the folder; then adds the host to Globals.Hosts and the database and
        /// notifies its agent and the clients. Returns false for other product lines, for a
        /// duplicate name or first-NIC MAC, or on any error.
        /// </summary>
        private bool addHostFromVCenter(string lhostname, ManagedObjectReference lHostSystem, HostConfigManager ConfigManager, HostRuntimeInfo RuntimeInfo, HostConfigInfo ConfigInfo, string sslThumbprints) {
            if (ConfigInfo.product.productLineId == "embeddedEsx") {
                try {
                    // Waits while another import holds the shared flag, then takes it; the finally
                    // block releases it on every exit, including the early duplicate returns.
                    while (addingFromVcenter) {
                        Thread.Sleep(1000);
                    }
                    addingFromVcenter = true;
                    // Rechecked after waiting, since the same host may have been imported by the
                    // sweep or monitor while this call waited.
                    if (Globals.Hosts.exist(lhostname)) {
                        Globals.log.WarnFormat("Host {0} already added", lhostname);
                        return false;
                    }
                    try {
                        // Duplicate check by the first physical NIC's MAC; any error reading or
                        // converting the MAC skips this check instead of failing the import.
                        if (Globals.Hosts.exist(MacAddr.toMAC(ConfigInfo.network.pnic[0].mac))) {
                            Globals.log.WarnFormat("Host {0} MAC address {1} already added", lhostname, ConfigInfo.network.pnic[0].mac);
                            return false;
                        }
                    } catch {
                    }
                    ESXHost lhost = new ESXHost(Guid.NewGuid(), lhostname);

                    lhost.installationType = pxeInstallationType.stateful;
                    lhost.initonLineMessages();
                    try {
                        lhost.MACvmnic0 = (MacAddr)ConfigInfo.network.pnic[0].mac;
                    } catch {
                    }
                    // A second physical NIC, when present, fills MACvmnic1; with one NIC it is
                    // left unset.
                    if (ConfigInfo.network.pnic.Length > 1) {
                        lhost.MACvmnic1 = (MacAddr)ConfigInfo.network.pnic[1].mac;
                    }
                    if (ConfigInfo.network.dnsConfig.address == null) {
                        lhost.networkConfig.server0 = string.Empty;
                        lhost.networkConfig.server1 = string.Empty;
                    } else {
                        // Exactly one or two DNS servers are copied; none, or three and more,
                        // leave both slots empty.
                        switch (ConfigInfo.network.dnsConfig.address.Length) {
                            case 2:
                                lhost.networkConfig.server0 = ConfigInfo.network.dnsConfig.address[0];
                                lhost.networkConfig.server1 = ConfigInfo.network.dnsConfig.address[1];
                                break;
                            case 1:
                                lhost.networkConfig.server0 = ConfigInfo.network.dnsConfig.address[0];
                                lhost.networkConfig.server1 = string.Empty;
                                break;
                            default:
                                lhost.networkConfig.server0 = string.Empty;
                                lhost.networkConfig.server1 = string.Empty;
                                break;
                        }
                    }
                    // With domain example.com and host name esx1 the stored name is
                    // esx1.example.com; an empty domain keeps just esx1.
                    if (ConfigInfo.network.dnsConfig.domainName != string.Empty) {
                        lhost.hostName = string.Format("{0}.{1}", ConfigInfo.network.dnsConfig.hostName, ConfigInfo.network.dnsConfig.domainName);
                    } else {
                        lhost.hostName = ConfigInfo.network.dnsConfig.hostName;
                    }
                    if (ConfigInfo.dateTimeInfo.ntpConfig.server == null) {
                        lhost.ntpConfig.server0 = string.Empty;
                        lhost.ntpConfig.server1 = string.Empty;
                    } else {
                        switch (ConfigInfo.dateTimeInfo.ntpConfig.server.Length) {
                            case 2:
                                lhost.ntpConfig.server0 = ConfigInfo.dateTimeInfo.ntpConfig.server[0];
                                lhost.ntpConfig.server1 = ConfigInfo.dateTimeInfo.ntpConfig.server[1];
                                break;
                            case 1:
                                lhost.ntpConfig.server0 = ConfigInfo.dateTimeInfo.ntpConfig.server[0];
                                lhost.ntpConfig.server1 = string.Empty;
                                break;
                            default:
                                lhost.ntpConfig.server0 = string.Empty;
                                lhost.ntpConfig.server1 = string.Empty;
                                break;
                        }
                    }
                    // Network settings come from the first virtual NIC, so a host with none fails
                    // here and the import returns false.
                    lhost.networkConfig.ipAddress = ConfigInfo.network.vnic[0].spec.ip.ipAddress;
                    lhost.networkConfig.subnetMask = ConfigInfo.network.vnic[0].spec.ip.subnetMask;
                    lhost.networkConfig.dhcp = ConfigInfo.network.vnic[0].spec.ip.dhcp;
                    lhost.networkConfig.defaultGateway = ConfigInfo.network.ipRouteConfig.defaultGateway;
                    lhost.Lockdown = ConfigInfo.adminDisabled;

                    // Chooses a non-stateless catalog build whose Major.Minor prefixes the host's
                    // version: an exact build number wins and stops the search, otherwise the
                    // highest catalog build below the host's is kept. Example with catalog builds
                    // 100, 200 and 300 and host build 250: 100 is taken, 200 replaces it, 300 is
                    // ignored. A non-numeric build is logged and leaves no build chosen.
                    int build, i;
                    try {
                        build = Convert.ToInt32(ConfigInfo.product.build);
                        for (i = 0; i < Globals.Build.Count; i++) {
                            if (!Globals.Build[i].stateless) {
                                if (ConfigInfo.product.version.StartsWith(string.Format("{0}.{1}", Globals.Build[i].MajorVersion, Globals.Build[i].MinorVersion))) {
                                    if (Globals.Build[i].build == build) {
                                        lhost.buildGUID = Globals.Build[i].GUID;
                                        break;
                                    }
                                    if (Globals.Build[i].build < build) {
                                        if (lhost.buildGUID != Guid.Empty) {
                                            if (Globals.Build[i].build > lhost.getBuild().build) {
                                                lhost.buildGUID = Globals.Build[i].GUID;
                                            }
                                        } else {
                                            lhost.buildGUID = Globals.Build[i].GUID;
                                        }
                                    }
                                }
                            }
                        }
                    } catch (Exception e) {
                        Globals.LogException(e);
                    }
                    
                    lhost.bootMode = pxeBootMode.None;
                    // Takes the first online agent from index 1 on; index 0 is used only when the
                    // list has a single entry. Examples: agents A0, A1 offline, A2 online gives
                    // A2; A0 and A1 both offline gives A1; only A0 gives A0.
                    for (i = 1; i < Globals.Agents.Count; i++) {
                        if (Globals.Agents[i].Status == pxeAgentStatus.OnLine) {
                            lhost.pxeGUID = Globals.Agents[i].GUID;
                            break;
                        }
                    }
                    if (lhost.pxeGUID == Guid.Empty) {
                        if (Globals.Agents.Count > 1) {
                            lhost.pxeGUID = Globals.Agents[1].GUID;
                        } else {
                            lhost.pxeGUID = Globals.Agents[0].GUID;
                        }
                    }
                    if (lhost.buildGUID == Guid.Empty) {
                        Globals.log.WarnFormat("Host {0} No build available", lhost.hostName);
                    }
                    // If the folder walk throws, the host keeps the folder it already had and only
                    // its vCenter GUID is set.
                    try {
                        lhost.vCenterFolder = this.getClusterFromHostSystem(lHostSystem);
                    } catch {
                        lhost.vCenterFolder.vCenterGuid = this.GUID;
                    }
                    // Applies the live config and runtime data before the host is added and saved,
                    // so the stored record starts from vCenter's current state.
                    lhost.ConfigureFromVcenter(this, lHostSystem, ConfigManager, RuntimeInfo, ConfigInfo,sslThumbprints);
                    Globals.Hosts.Add(lhost);
                    Globals.DBSQL.AddHost(lhost); 
                    Globals.Agents[lhost.pxeGUID].AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.add, lhost.GUID));
                    Globals.Clients.AddUpdate(new pxeUpdate(Globals.getUpdateID(), pxeUpdateObject.host, pxeUpdateType.add, lhost.GUID));
                    Globals.log.InfoFormat("Host {0} added", lhost.hostName);
                    return true;
                } catch (Exception e) {
                    Globals.LogException(e);
                    return false;
                } finally {
                    // Released on every exit path, including errors and the early duplicate
                    // returns.
                    addingFromVcenter = false;
                }
            }
            return false;
        }

        /// <summary>
        /// Certificate check used for HTTPS requests once ConnectionWatchDog installs it. On its
        /// first call it logs the certificate's subject, issuer, serial and validity dates, warns
        /// about expired, not-yet-valid or soon-expiring certificates, and logs chain details for
        /// chain and name errors. Every call accepts a certificate only when there are no policy
        /// errors.
        /// </summary>
        private bool myCertificateValidation(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors) {
            // After the first call nothing is logged; the result follows the same no-errors rule.
            if (this.CertificateAlreadyVerified) {
                return sslPolicyErrors == SslPolicyErrors.None;
            }
            CertificateAlreadyVerified = true;
            HttpWebRequest request = (HttpWebRequest)sender;
            Globals.log.InfoFormat("Host: {0} Checking pxeManager Certificate", request.Address.Host);
            Globals.log.InfoFormat("Host: {0} Subject       : {1}", request.Address.Host, certificate.Subject);
            Globals.log.InfoFormat("Host: {0} Issuer        : {1}", request.Address.Host, certificate.Issuer);
            Globals.log.InfoFormat("Host: {0} Serial        : {1}", request.Address.Host, certificate.GetSerialNumberString());
            Globals.log.InfoFormat("Host: {0} Expires       : {1}", request.Address.Host, certificate.GetExpirationDateString());
            Globals.log.InfoFormat("Host: {0} Effective Date: {1}", request.Address.Host, certificate.GetEffectiveDateString());
            X509Certificate2 x509 = new X509Certificate2(certificate);
            // The validity checks only log; they do not change the result. Example: a certificate
            // expiring in 10 days gets the 30-day warning but is still accepted if no policy
            // errors are reported.
            if (x509.NotAfter < DateTime.Now) {
                Globals.log.ErrorFormat("Host: {0} *** Certificate has expired !", this.InstanceName);
            } else if (x509.NotBefore > DateTime.Now) {
                Globals.log.ErrorFormat("Host: {0} *** Certificate is not effective yet !", this.InstanceName);
            } else if (x509.NotAfter.AddDays(-30) < DateTime.Now) {
                Globals.log.WarnFormat("Host: {0} *** Certificate expires in 30 days or less !", this.InstanceName);
            }
            // No policy errors means acceptance; any combination of errors is logged and rejected
            // below.
            if (sslPolicyErrors.Equals(SslPolicyErrors.None)) {
                return true;
            }
            if (sslPolicyErrors.Equals(SslPolicyErrors.RemoteCertificateChainErrors)) {
                Globals.log.ErrorFormat("Host: {0} Chain Status: {1}", request.Address.Host, chain.ChainStatus[0].Status);
                Globals.log.ErrorFormat("Host: {0} Chain Status Information: {1}", request.Address.Host, chain.ChainStatus[0].StatusInformation);
            }
            if (sslPolicyErrors.Equals(SslPolicyErrors.RemoteCertificateChainErrors | SslPolicyErrors.RemoteCertificateNameMismatch)) {
                Globals.log.ErrorFormat("Host: {0} CertificateErrors: {1}", request.Address.Host, SslPolicyErrors.RemoteCertificateNameMismatch);
                if (!chain.ChainStatus[0].Status.Equals(X509ChainStatusFlags.RevocationStatusUnknown)) {
                    Globals.log.ErrorFormat("Host: {0} Chain Status Information: {1}", request.Address.Host, chain.ChainStatus[0].StatusInformation);
                }
            }

            Globals.log.ErrorFormat("Host: {0} Certificate error: {1}", request.Address, sslPolicyErrors);
            Globals.log.ErrorFormat("Host: {0} Request URL: {1}", request.Address.Host, request.RequestUri);
            return false;
        }
    }
}
