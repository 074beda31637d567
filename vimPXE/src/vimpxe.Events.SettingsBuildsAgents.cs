#pragma warning disable 1591

namespace vimPXE {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// These events are raised only for calls started through the matching ...Async methods.
        /// Synchronous calls and Begin/End calls never raise them. A handler must be attached
        /// before the call completes. If none is attached at that moment, the result and any Error
        /// are dropped.
        /// </summary>
        public event getAnacondaPassword_taskCompletedEventHandler getAnacondaPassword_taskCompleted;
        
        /// <summary>
        /// A plain-named event and its _task counterpart are separate events, fed by separate
        /// calls. A handler on getStandardIsosCompleted sees nothing from
        /// getStandardIsos_taskAsync, and the reverse is also true.
        /// </summary>
        public event getStandardIsosCompletedEventHandler getStandardIsosCompleted;
        
        public event getStandardIsos_taskCompletedEventHandler getStandardIsos_taskCompleted;
        
        public event getClientUpdateCompletedEventHandler getClientUpdateCompleted;
        
        public event getClientUpdate_taskCompletedEventHandler getClientUpdate_taskCompleted;
        
        /// <summary>
        /// The sender passed to every handler is this client instance. Several calls of one
        /// operation can be pending at once, so the userState given to the Async call is the only
        /// way to tell their completions apart.
        /// </summary>
        public event getLogVerbosityCompletedEventHandler getLogVerbosityCompleted;
        
        public event getLogVerbosity_taskCompletedEventHandler getLogVerbosity_taskCompleted;
        
        public event getScheduleHostStateCompletedEventHandler getScheduleHostStateCompleted;
        
        public event getScheduleHostState_taskCompletedEventHandler getScheduleHostState_taskCompleted;
        
        public event getSettingsCompletedEventHandler getSettingsCompleted;
        
        public event getSettings_taskCompletedEventHandler getSettings_taskCompleted;
        
        /// <summary>
        /// InvokeAsync posts handlers through a SendOrPostCallback. They run on the synchronization
        /// context that was current when the Async call started, such as a forms UI thread, not on
        /// a network thread.
        /// </summary>
        public event getTaskCompletedEventHandler getTaskCompleted;
        
        public event getTaskErrorCompletedEventHandler getTaskErrorCompleted;
        
        public event getTaskResultCompletedEventHandler getTaskResultCompleted;
        
        public event getTaskStatusCompletedEventHandler getTaskStatusCompleted;
        
        public event maintenanceDBCompletedEventHandler maintenanceDBCompleted;
        
        public event maintenanceDB_taskCompletedEventHandler maintenanceDB_taskCompleted;
        
        public event setAnacondaPasswordCompletedEventHandler setAnacondaPasswordCompleted;
        
        public event setAnacondaPassword_taskCompletedEventHandler setAnacondaPassword_taskCompleted;
        
        public event setLogVerbosityCompletedEventHandler setLogVerbosityCompleted;
        
        public event setLogVerbosity_taskCompletedEventHandler setLogVerbosity_taskCompleted;
        
        public event setScheduleHostStateCompletedEventHandler setScheduleHostStateCompleted;
        
        public event setScheduleHostState_taskCompletedEventHandler setScheduleHostState_taskCompleted;
        
        public event setSettingsCompletedEventHandler setSettingsCompleted;
        
        public event setSettings_taskCompletedEventHandler setSettings_taskCompleted;
        
        public event logoffCompletedEventHandler logoffCompleted;
        
        public event logoff_taskCompletedEventHandler logoff_taskCompleted;
        
        /// <summary>
        /// Check the args' Error and Cancelled before reading a result, because a failed call still
        /// raises its event.
        /// </summary>
        public event logonCompletedEventHandler logonCompleted;
        
        public event connectedUsersCompletedEventHandler connectedUsersCompleted;
        
        public event connectedUsers_taskCompletedEventHandler connectedUsers_taskCompleted;
        
        public event getApiClientsCompletedEventHandler getApiClientsCompleted;
        
        public event getApiClients_taskCompletedEventHandler getApiClients_taskCompleted;
        
        public event ApiClientsAddCompletedEventHandler ApiClientsAddCompleted;
        
        public event ApiClientsAdd_taskCompletedEventHandler ApiClientsAdd_taskCompleted;
        
        public event ApiClientEnableCompletedEventHandler ApiClientEnableCompleted;
        
        public event ApiClientEnable_taskCompletedEventHandler ApiClientEnable_taskCompleted;
        
        public event ApiClientRemoveCompletedEventHandler ApiClientRemoveCompleted;
        
        public event ApiClientRemove_taskCompletedEventHandler ApiClientRemove_taskCompleted;
        
        public event buildAddCompletedEventHandler buildAddCompleted;
        
        public event buildAdd_taskCompletedEventHandler buildAdd_taskCompleted;
        
        public event buildDisableCompletedEventHandler buildDisableCompleted;
        
        public event buildDisable_taskCompletedEventHandler buildDisable_taskCompleted;
        
        public event buildFileAddCompletedEventHandler buildFileAddCompleted;
        
        public event buildFileAddSplitCompletedEventHandler buildFileAddSplitCompleted;
        
        public event buildFileAddSplit_taskCompletedEventHandler buildFileAddSplit_taskCompleted;
        
        public event buildFileAdd_taskCompletedEventHandler buildFileAdd_taskCompleted;
        
        public event buildRemoveCompletedEventHandler buildRemoveCompleted;
        
        public event buildRemove_taskCompletedEventHandler buildRemove_taskCompleted;
        
        public event buildUpdateCompletedEventHandler buildUpdateCompleted;
        
        public event buildUpdate_taskCompletedEventHandler buildUpdate_taskCompleted;
        
        public event existBuildCompletedEventHandler existBuildCompleted;
        
        public event existBuild_taskCompletedEventHandler existBuild_taskCompleted;
        
        public event getBuildCompletedEventHandler getBuildCompleted;
        
        public event getBuildFileCompletedEventHandler getBuildFileCompleted;
        
        public event getBuildFileSplitCompletedEventHandler getBuildFileSplitCompleted;
        
        public event getBuildFileSplit_taskCompletedEventHandler getBuildFileSplit_taskCompleted;
        
        public event getBuildFile_taskCompletedEventHandler getBuildFile_taskCompleted;
        
        public event getBuildsCompletedEventHandler getBuildsCompleted;
        
        public event getBuilds_taskCompletedEventHandler getBuilds_taskCompleted;
        
        public event getBuild_taskCompletedEventHandler getBuild_taskCompleted;
        
        public event configureHostCompletedEventHandler configureHostCompleted;
        
        public event configureHost_taskCompletedEventHandler configureHost_taskCompleted;
        
        public event destroyHostCompletedEventHandler destroyHostCompleted;
        
        public event destroyHostk_taskCompletedEventHandler destroyHostk_taskCompleted;
        
        public event existHostCompletedEventHandler existHostCompleted;
        
        public event existHost_taskCompletedEventHandler existHost_taskCompleted;
        
        public event getHostCompletedEventHandler getHostCompleted;
        
        public event getHostActiveBackupCompletedEventHandler getHostActiveBackupCompleted;
        
        public event agentAddCompletedEventHandler agentAddCompleted;
        
        public event agentBeatCompletedEventHandler agentBeatCompleted;
        
        public event agentBeat_taskCompletedEventHandler agentBeat_taskCompleted;
        
        public event agentIsEnabledCompletedEventHandler agentIsEnabledCompleted;
        
        public event agentIsEnabled_taskCompletedEventHandler agentIsEnabled_taskCompleted;
        
        public event getProxyPasswordCompletedEventHandler getProxyPasswordCompleted;
        
        public event getProxyPassword_taskCompletedEventHandler getProxyPassword_taskCompleted;
    }
}

#pragma warning restore 1591
