namespace vimPXE {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeAboutInfo {
        public string description;
        public string name;
        public pxeVersion version;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeAgent {
        /// <summary>
        /// A freshly constructed pxeAgent reports Status OnLine, because OnLine is member 0 of
        /// pxeAgentStatus, so code creating an agent should set Status rather than rely on the
        /// default.
        /// </summary>
        public bool DownloaderAgent;
        public pxeAgentDownloaderSettings DownloaderSettings;
        public bool Enabled;
        public System.Guid GUID;
        public string hostname;
        public pxeHostTemplate hostTemplate;
        public System.DateTime LastBeat;
        public System.DateTime logonTime;
        public pxeHostNetworkConfig networkConfig;
        public bool Operative;
        /// <summary>
        /// Inside namespace vimPXE, the unqualified PlatformID resolves to the enum declared at the
        /// end of this file, not to System.PlatformID.
        /// </summary>
        public PlatformID OS;
        public string scratchExport;
        public pxeAgentStatus Status;
        public int build;
    }
    
    /// <summary>
    /// XmlSerializer writes an enum field as its member name, not its number, so renaming a member
    /// changes the XML that the other side must parse, while changing a number alone does not.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeAgentDirective {
        Enable,
        Disable,
        Refresh,
        Restart,
        Stop
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeAgentDownloaderSettings {
        public int hours;
        public int minutes;
        public string proxy;
        public string userName;
        public bool cisco;
        public bool vmware;
        public bool emc;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeAgentSettings : pxeSerializer {
        /// <summary>
        /// Derives from pxeSerializer, so an instance can be serialized where pxeSerializer is the
        /// declared type and is tagged with xsi:type there. LeaseTime is unsigned, so it cannot
        /// hold a negative lease.
        /// </summary>
        public int DDHostPort;
        public bool GPXEvsPXE;
        public int HTTPPort;
        public uint LeaseTime;
        public string Note;
        public int PBHostPort;
        public bool PXEDisabledOnBootNoneHost;
    }
    
    /// <summary>
    /// OnLine is 0, which makes it the value of any pxeAgentStatus field that was never assigned.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeAgentStatus {
        OnLine,
        OffLine,
        Changing
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeApiClient {
        public System.Guid Guid;
        public string ipAddress;
        public string name;
        public bool enabled;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeBackupFile {
        public System.Guid BuildGUID;
        public string BuildVersion;
        public string ConfigDir;
        public string Date;
        public string Description;
        public System.Guid GUID;
        public System.Guid HostGUID;
        public string Hostname;
        public bool Manual;
        public string Name;
        public System.Guid pxeGuid;
        public int Size;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeBlade {
        public string DN;
        public System.Guid GUID;
        public string serviceProfileDn;
        public string UUID;
        public string vendor;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeBladeConnectSpec {
        public string hostName;
        public uint port;
        public bool SSL;
        public string userName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeBladeEnclosureProducts {
        /// <summary>
        /// TelvoVia is 0, so a new pxeBladeSystem reports it as its product until product is set.
        /// </summary>
        TelvoVia,
        HP,
        IBM
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeBladeObjects {
        /// <summary>
        /// One node of a blade tree. element says whether the node is a system, chassis, blade or
        /// eth entry, and chassisId and slotId are unsigned, so they cannot be negative.
        /// </summary>
        public uint chassisId;
        public string dn;
        public pxeUCSelement element;
        public System.Guid HostGuid;
        public string MAC0;
        public string MAC1;
        public string serviceProfileDn;
        public uint slotId;
        public string UUID;
        public string vendor;
    }
    
    /// <summary>
    /// Members count from 0 up to soft_shut_down at 6, then jump: cmos_reset_immediate is 12,
    /// bmc_reset_immediate 13 and bmc_reset_wait 14, leaving 7 to 11 unassigned. A cast from an int
    /// must keep to these numbers.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeBladePowerState {
        down,
        up,
        cycle_immediate,
        cycle_wait,
        hard_reset_immediate,
        hard_reset_wait,
        soft_shut_down,
        cmos_reset_immediate = 12,
        bmc_reset_immediate,
        bmc_reset_wait
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeBladeSystem {
        /// <summary>
        /// BladeTree holds the whole enclosure as one pxeBladeClassObjects whose treeElements array
        /// lists every node side by side. The nesting is carried by the element kind and the
        /// chassis and slot ids, not by nested arrays.
        /// </summary>
        public pxeBladeClassObjects BladeTree;
        public HostSystemConnectionState ConnectionState;
        public pxeBladeConnectSpec connectSpec;
        public bool Enabled;
        public System.Guid GUID;
        public string name;
        public string Note;
        public pxeBladeEnclosureProducts product;
    }
    
    /// <summary>
    /// Normal is 0, so a host whose bootMode was never set boots in Normal mode.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeBootMode {
        Normal,
        MemTest,
        HDT,
        None,
        Custom,
        Manual
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeError {
        public int id;
        public string message;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeFileListType {
        /// <summary>
        /// clBuild.upload opens each file by Name under its local directory and uses Size as the
        /// byte count to split. It moves State from waiting_uploading to uploading, then to present
        /// once every block is accepted.
        /// </summary>
        public System.Guid buildGuid;
        public System.Guid GUID;
        public string MD5;
        public string Name;
        public int Size;
        public pxefileListState State;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeFileSplitInfo {
        /// <summary>
        /// split is the 0-based index of the block being sent, and totalNumberSplit is Max(1,
        /// ceiling(Size / blockSize)). Example: a 2500-byte file with blockSize 1000 gives 3 splits
        /// of 1000, 1000 and 500 bytes, and a 0-byte file still gives 1 split holding an empty
        /// block.
        /// </summary>
        public int split;
        public int totalNumberSplit;
        public int blockSize;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeGlobalSettings {
        public bool evacuatePoweredOffVms;
        public int AgentCheckTimeout;
        public int APICheckTimeout;
        public int AgentTimeout;
        /// <summary>
        /// clBuild.upload copies this into pxeFileSplitInfo.blockSize, so it sets how many bytes
        /// each upload call carries.
        /// </summary>
        public int DownloadBlockSize;
        public int MantenainceModeTimeout;
        public int MaxSimultaneousTask;
        public bool OnlineFailOnProfileFailure;
        public bool removeHostOnFail;
        public string ScratchExport;
        public bool shutdownHostOnFail;
        public bool Statefull;
        public bool Stateless;
        public pxeHostStateSchedule StateSchedule;
        public int UploadTimeout;
        public bool useVmomi;
        public string startMAC;
        public string endMAC;
        public string lastMAC;
        public int vimTimeout;
        public bool hostStateOnStart;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeHostBuild {
        /// <summary>
        /// clBuild.FromWebHostBuild and ToWebHostBuild copy each of these ten fields by hand. A
        /// field added here is dropped by both conversions unless it is also added there.
        /// </summary>
        public long build;
        public bool customInstall;
        public bool enabled;
        public pxeFileListType[] FileList;
        public string name;
        public System.Guid GUID;
        /// <summary>
        /// clBuild.AnacondaSupport compares these two fields. For a build that is not stateless,
        /// version 4.1 or 5.0 passes and 4.0 does not.
        /// </summary>
        public int MajorVersion;
        public int MinorVersion;
        public string note;
        /// <summary>
        /// A stateless build fails clBuild.AnacondaSupport whatever its version.
        /// </summary>
        public bool stateless;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeHostConnectSpec {
        public string password;
        public string userName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeHostFields {
        /// <summary>
        /// Full record of one host. Nested records such as networkConfig, hostProfile and
        /// hostStatus are references that stay null until assigned, and XmlSerializer leaves a null
        /// one out of the XML.
        /// </summary>
        public pxeBackupFile[] BackupFiles;
        public pxeInstalledUpdates installedUpdates;
        public pxeAnaconda Anaconda;
        public System.Guid BackupGUID;
        public pxeBlade blade;
        /// <summary>
        /// bootMode defaults to Normal and installationType to stateless, their zero members, when
        /// a host record is created without setting them.
        /// </summary>
        public pxeBootMode bootMode;
        public System.Guid buildGUID;
        public System.Guid GUID;
        public string Hostname;
        public pxeHostProfile hostProfile;
        public pxeHostSystemStatus hostStatus;
        public pxeInstallationType installationType;
        public bool Lockdown;
        public string MACvmnic0;
        public string MACvmnic1;
        public pxeHostNetworkConfig networkConfig;
        public string Note;
        public pxeHostNtpConfig ntpConfig;
        public bool PasswordIsClean;
        public pxePVDC pVDC;
        public System.Guid pxeGUID;
        public pxeHostScratchConfig scratchConfig;
        public string sslThumbprints;
        public string syslogConfig;
        public string username;
        public pxevCenterFolder vCenterFolder;
        public System.Guid vmToolGuid;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeHostNetworkConfig : pxeHostNetworkConfigTemplate {
        /// <summary>
        /// Adds the host's own address to the shared template fields. Because the template carries
        /// an XmlInclude for this type, a pxeHostNetworkConfig stored in a template-typed field
        /// such as pxeHostTemplate.networkConfig is written with its ipAddress and an xsi:type
        /// marker.
        /// </summary>
        public string ipAddress;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/"), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeHostNetworkConfig))]
    public partial class pxeHostNetworkConfigTemplate {
        /// <summary>
        /// Holds the network settings that hosts can share. dhcp and the address fields are
        /// separate values, and nothing in this type makes one depend on the other.
        /// </summary>
        public string defaultGateway;
        public bool dhcp;
        public string server0;
        public string server1;
        public string subnetMask;
    }
    
    /// <summary>
    /// OnLine is 0, so a status record whose networkState was never set reads as OnLine, not
    /// unknown.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeHostNetworkState {
        OnLine,
        OffLine,
        unknown
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeHostNtpConfig {
        public string server0;
        public string server1;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeHostProfile {
        public bool authRequired;
        public pxeHostProfileNetworkSettings[] hostProfileNetworkSettings;
        public string name;
        public string password;
        public string user;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeHostProfileNetworkSettings {
        public string ipAddress;
        public string name;
        public string netMask;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeHostScratchConfig {
        public bool swapEnable;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeHostStateSchedule {
        public int hours;
        public int minutes;
        public int retension;
        public bool setAsDefault;
    }
    
    /// <summary>
    /// Numbers are explicit at several points, so the gaps are fixed: Connected through Unknow run
    /// 0 to 11, Present is 13, download 18, WakeOnLan 21, PasswordMissing 23 and
    /// applyingHostProfile 27. The members from Failed2ChangePassword onward sit at 201 and above.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeHostStatus {
        Connected,
        NotResponding,
        Disconnected,
        NewOne,
        changedRootPWD,
        Ready2Join,
        pxeIPAssigned,
        Restored,
        poweredOFF,
        Failed2Join,
        JobInProgress,
        Unknow,
        Present=13,
        unreachable,
        waitIPPh,
        download=18,
        upload,
        WakeOnLan=21,
        PasswordMissing=23,
        applyingHostProfile=27,
        Failed2ChangePassword=201,
        Failed2Reconnect,
        BackupFailed,
        FailedHostProfile = 203,
        /// <summary>
        /// Counting on from FailedHostProfile at 203, failedEnterMaintenanceMode is 204 and
        /// failedLockDownMode is 211, so failed2Connect=212 continues the run without a gap and
        /// failedInstallVCDAgent is 213.
        /// </summary>
        failedEnterMaintenanceMode,
        failedExitMaintenanceMode,
        failedSetStaticIpAddress,
        failedSetNTPServer,
        failedSetTime,
        failedSetSyslog,
        ScratchConfigFailed,
        failedLockDownMode,
        failed2Connect=212,
        failedInstallVCDAgent
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeHostSystemStatus {
        /// <summary>
        /// Combines the vSphere-style connection and power states with this system's own Status and
        /// networkState. message holds free text alongside those values.
        /// </summary>
        public HostSystemConnectionState connectionState;
        public bool inMaintenanceMode;
        public string message;
        public pxeHostNetworkState networkState;
        public bool newOne;
        public HostSystemPowerState powerState;
        public pxeHostStatus Status;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeHostTemplate {
        public string DomainName;
        public bool Lockdown;
        public pxeHostNetworkConfigTemplate networkConfig;
        public string Note;
        public pxeHostNtpConfig ntpConfig;
        public bool SwapEnable;
        public string syslogConfig;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeHostsBulkAddResult {
        /// <summary>
        /// Counters for one bulk host add. Each is an int that starts at 0.
        /// </summary>
        public int duplicate;
        public int failed;
        public int success;
        public int total;
    }
    
    /// <summary>
    /// stateless is 0 and is therefore the default installation type.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeInstallationType {
        stateless,
        stateful
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeInstalledUpdate {
        public string description;
        public string id;
        public System.DateTime installDate;
        public string kbUrl;
        public System.DateTime releaseDate;
        public string summary;
        public string vendor;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeInstalledUpdates {
        public bool IsScan;
        public System.DateTime scanTime;
        public pxeInstalledUpdate[] updates;
    }
    
    /// <summary>
    /// Members rise from error at 0 to debug at 4, so comparing the numbers orders levels from
    /// least to most output.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeLogVerbosity {
        error,
        warn,
        info,
        verbose,
        debug
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxePVDC {
        public bool agentInstall;
        public System.Guid GUID;
        public string name;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/"), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeAgentSettings)), System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeUpdateESXiProperty))]
    public partial class pxeSerializer { }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeStandardIso {
        public string MD5;
        public long build;
        public bool customInstall;
        public int MajorVersion;
        public int MinorVersion;
        public string name;
        public string note;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeTask {
        public System.Guid client;
        public pxeError error;
        public int id;
        /// <summary>
        /// Typed as object, so XmlSerializer writes the runtime type with xsi:type. A value of a
        /// type the serializer cannot map makes serialization of the task fail.
        /// </summary>
        public object ret;
        public pxeTaskStatus status;
    }
    
    /// <summary>
    /// Values are declared out of numeric order. failed is 0, so a pxeTask whose status was never
    /// set reads as failed, not running.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeTaskStatus {
        running = 2,
        success = 1,
        failed = 0,
        notExist = 4,
        aborted = 3
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeUCSelement {
        system,
        chassis,
        blade,
        eth
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeUpdate {
        /// <summary>
        /// Like pxeTask.ret, the payload is an object whose runtime type the serializer must be
        /// able to map. obj names the kind of record that changed and type names the change.
        /// </summary>
        public object blob;
        public System.Guid Guid;
        public ulong ID;
        public pxeUpdateObject obj;
        public pxeUpdateType type;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeUpdateESXi {
        public pxeUpdateESXiProperty property;
        public System.Guid GUID;
        /// <summary>
        /// XmlSerializer writes a byte[] field as base64 text, so the XML grows by about a third
        /// over the raw metadata size.
        /// </summary>
        public byte[] MetadataBin;
        public System.Guid poolGuid;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeUpdateESXiProperty : pxeSerializer {
        /// <summary>
        /// Derives from pxeSerializer, so it can fill a pxeSerializer-typed slot and is tagged with
        /// xsi:type there. It repeats GUID, poolGuid and MetadataBin from pxeUpdateESXi, which
        /// holds it as property.
        /// </summary>
        public string category;
        public string description;
        public string filename;
        public System.Guid GUID;
        public string id;
        public string kbUrl;
        public bool maintenanceMode;
        public string MD5;
        public string Metadata;
        public byte[] MetadataBin;
        public string Note;
        public System.Guid poolGuid;
        public bool rebootRequired;
        public string relativePath;
        public System.DateTime releaseDate;
        public string releaseName;
        public pxeUpdateESXiReleaseType releaseType;
        public string severity;
        public int Size;
        public string summary;
        public pxeUpdateESXiType updateType;
        public string vendor;
        public string version;
        public string sha256;
        public bool groupOnly;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeUpdateESXiReleaseType {
        update,
        upgrade,
        patch
    }
    
    /// <summary>
    /// VMware through VMTools run 0 to 4, and Other is fixed at 100, leaving room for further
    /// vendors below it without renumbering.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeUpdateESXiType {
        VMware,
        Cisco,
        EMC,
        Avocent,
        VMTools,
        Other=100
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeUpdateFirmwareResult {
        public string errorMessage;
        public bool success;
        public pxeInstalledUpdates updates;
    }
    
    /// <summary>
    /// host through vcd run 0 to 12, and other is fixed at 100. host is 0, so a pxeUpdate whose obj
    /// was never set refers to a host.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeUpdateObject {
        host,
        hostStatus,
        build,
        agent,
        error,
        vmWareTool,
        hostState,
        scheduleSettings,
        globalSettings,
        vCenter,
        ESXiUpdate,
        blades,
        vcd,
        other =100
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxeUpdateType {
        add,
        removed,
        updated,
        refresh,
        WOL,
        nothing
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeUser {
        public System.Guid Guid;
        public string ipAddress;
        public string locale;
        public System.DateTime logonTime;
        public string userName;
        public bool enabled;
        public bool API;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeVCD {
        public HostSystemConnectionState ConnectionState;
        public pxeVCDConnectSpec connectSpec;
        public bool Enabled;
        public System.Guid GUID;
        public string Note;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeVCD2vCenterFolder {
        public int Datastores;
        public bool isEnabled;
        public int orgVDC;
        public string provideVDC;
        public pxevCenterFolder vCenterFolder;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeVCDConnectSpec {
        public string hostName;
        public uint port;
        public bool SSL;
        public string userName;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeVMwareTool {
        public System.Guid GUID;
        public string MD5;
        public string Note;
        public int Size;
        public string version;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeVersion {
        /// <summary>
        /// Holds the same six integer parts that System.Version exposes, as plain fields so that
        /// XmlSerializer can write them.
        /// </summary>
        public int Build;
        public int Major;
        public int MajorRevision;
        public int Minor;
        public int MinorRevision;
        public int Revision;
    }
    
    /// <summary>
    /// clBuild moves a file from waiting_uploading to uploading and then to present. missing is 0,
    /// so an unset State reads as missing.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxefileListState {
        missing,
        present,
        uploading,
        waiting_uploading
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxemaintenance {
        File,
        BlobFiles,
        Database
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxevCenter {
        public pxevCenterConnectSpec connectSpec;
        public HostSystemConnectionState ConnectionState;
        public bool Enabled;
        public System.Guid GUID;
        public string InstanceName;
        public string Note;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxevCenterConnectSpec {
        public string URI;
        public string userName;
        public string password;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxevCenterFolder {
        public string datacenterName;
        public string Name;
        public string path;
        public pxevCenterFolderType Type;
        public System.Guid vCenterGuid;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum pxevCenterFolderType {
        ClusterComputeResource,
        Datacenter,
        Folder,
        vCenter
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeAnaconda {
        public bool AddDefaultVMPortGroup;
        public string BootDisk;
        public string DeviceDrivers;
        public bool enabled;
        public bool FirstDiskOverwriteVMFS;
        public string keyboard;
        public string post;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public partial class pxeBladeClassObjects {
        public System.Guid GUID;
        /// <summary>
        /// Flat list of blade nodes. Each pxeBladeObjects names its kind in element and its place
        /// in chassisId and slotId.
        /// </summary>
        public pxeBladeObjects[] treeElements;
    }
    
    /// <summary>
    /// Declared here so that it serializes in this namespace. connected is 0, so an unset
    /// ConnectionState on a vCenter, VCD or blade system reads as connected.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum HostSystemConnectionState { connected, notResponding, disconnected }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum HostSystemPowerState { poweredOn, poweredOff, standBy, unknown }
    
    /// <summary>
    /// Members appear in the same order as System.PlatformID, Win32S 0 through MacOSX 6, so a cast
    /// between the two keeps the same platform.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pxe.vmware.com/")]
    public enum PlatformID { Win32S, Win32Windows, Win32NT, WinCE, Unix, Xbox, MacOSX }
}
