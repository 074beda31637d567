namespace vimPXE {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Each field below holds the SendOrPostCallback for one web method's asynchronous call.
        /// The fields are private to vimpxe but shared by every part of this partial class, so a
        /// rename has to be carried into every part that uses the field.
        /// </summary>
        private System.Threading.SendOrPostCallback getHostActiveBackup_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHostBackupFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHostBackupFile_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostIsOnlineOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostIsOnline_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback setHostNetworkStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback setHostNetworkState_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback setHostStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback setHostStatus_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHostBackupListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHostBackupList_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHostsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHostStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHostStatus_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHostSystemStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHostSystemStatus_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHosts_taskOperationCompleted;
        
        /// <summary>
        /// getHost_taskOperationCompleted pairs with getHostOperationCompleted, declared near the
        /// end of the list. They are separate fields, so assigning one leaves the other null until
        /// it is set itself.
        /// </summary>
        private System.Threading.SendOrPostCallback getHost_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostAdd_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostBootModeOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostBootMode_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostPowerOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostPower_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostReconnectOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostReconnect_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostsAddBulkOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostsAddBulk_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostUpdate_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostWOLOperationCompleted;
        
        private System.Threading.SendOrPostCallback hostWOL_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback resetMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback resetMessage_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback setHostActiveBackupOperationCompleted;
        
        private System.Threading.SendOrPostCallback setHostActiveBackup_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback setHostPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback setHostPassword_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback vCenterAddHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback vCenterAddHost_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getvmToolOperationCompleted;
        
        private System.Threading.SendOrPostCallback getvmToolsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getvmToolsFileOperationCompleted;
        
        /// <summary>
        /// The Split and non-Split fields of one operation, such as getvmToolsFile and
        /// getvmToolsFileSplit, are independent. Setting the delegate for one does not set it for
        /// the other.
        /// </summary>
        private System.Threading.SendOrPostCallback getvmToolsFileSplitOperationCompleted;
        
        private System.Threading.SendOrPostCallback getvmToolsFileSplit_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getvmToolsFile_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getvmTools_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getvmTool_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback vmToolsAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback vmToolsAddSplitOperationCompleted;
        
        private System.Threading.SendOrPostCallback vmToolsAddSplit_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback vmToolsAdd_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback vmToolsRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback vmToolsRemove_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback vmToolsUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback vmToolsUpdate_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBladesTree_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBlades_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBladeTreeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBladeTree_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBlade_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVCentersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVCenters_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback vCenterDisableOperationCompleted;
        
        private System.Threading.SendOrPostCallback vCenterDisable_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback vCenterEnableOperationCompleted;
        
        private System.Threading.SendOrPostCallback vCenterEnable_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback abortTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback abortUploadOperationCompleted;
        
        private System.Threading.SendOrPostCallback abortUpload_taskOperationCompleted;
        
        /// <summary>
        /// About starts with a capital letter while most fields here start lower-case. C# names are
        /// case-sensitive, so this field must be referenced with exactly this casing.
        /// </summary>
        private System.Threading.SendOrPostCallback AboutOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAgentUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAgentUpdate_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAnacondaPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAnacondaPassword_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getStandardIsosOperationCompleted;
        
        private System.Threading.SendOrPostCallback getStandardIsos_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClientUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getClientUpdate_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLogVerbosityOperationCompleted;
        
        private System.Threading.SendOrPostCallback getLogVerbosity_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScheduleHostStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getScheduleHostState_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getSettings_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTaskErrorOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTaskResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback getTaskStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback maintenanceDBOperationCompleted;
        
        private System.Threading.SendOrPostCallback maintenanceDB_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAnacondaPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAnacondaPassword_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback setLogVerbosityOperationCompleted;
        
        private System.Threading.SendOrPostCallback setLogVerbosity_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback setScheduleHostStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback setScheduleHostState_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setSettings_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback logoffOperationCompleted;
        
        private System.Threading.SendOrPostCallback logoff_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback logonOperationCompleted;
        
        private System.Threading.SendOrPostCallback connectedUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback connectedUsers_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getApiClientsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getApiClients_taskOperationCompleted;
        
        /// <summary>
        /// The ApiClients fields are capitalised differently from getApiClients. A reference
        /// written with a different case will not compile, because no field of that spelling
        /// exists.
        /// </summary>
        private System.Threading.SendOrPostCallback ApiClientsAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApiClientsAdd_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApiClientEnableOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApiClientEnable_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApiClientRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApiClientRemove_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback buildAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback buildAdd_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback buildDisableOperationCompleted;
        
        private System.Threading.SendOrPostCallback buildDisable_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback buildFileAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback buildFileAddSplitOperationCompleted;
        
        private System.Threading.SendOrPostCallback buildFileAddSplit_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback buildFileAdd_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback buildRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback buildRemove_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback buildUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback buildUpdate_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback existBuildOperationCompleted;
        
        private System.Threading.SendOrPostCallback existBuild_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBuildOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBuildFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBuildFileSplitOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBuildFileSplit_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBuildFile_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBuildsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBuilds_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBuild_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback configureHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback configureHost_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback destroyHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback destroyHostk_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback existHostOperationCompleted;
        
        private System.Threading.SendOrPostCallback existHost_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHostOperationCompleted;
        
        /// <summary>
        /// getHostActiveBackupOperationCompleted pairs with
        /// getHostActiveBackup_taskOperationCompleted, declared first in the list.
        /// </summary>
        private System.Threading.SendOrPostCallback getHostActiveBackupOperationCompleted;
        
        private System.Threading.SendOrPostCallback agentAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback agentBeatOperationCompleted;
        
        private System.Threading.SendOrPostCallback agentBeat_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback agentIsEnabledOperationCompleted;
        
        private System.Threading.SendOrPostCallback agentIsEnabled_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProxyPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback getProxyPassword_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAgentIsOnlineOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAgentIsOnline_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAgentStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAgentState_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback agentExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback agentExist_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback agentRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback agentRemove_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAgentOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAgentDownloaderSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAgentDownloaderSettings_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAgentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAgentSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAgentSettings_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAgents_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAgent_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendAgentCommandOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendAgentCommand_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAgentDownloaderSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAgentDownloaderSettings_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAgentSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback setAgentSettings_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPVDCOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPVDC_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVDCsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getVDCs_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback vcdAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback vcdAdd_taskOperationCompleted;
        
        /// <summary>
        /// VCDEnable and VCDRemove differ in case from vcdAdd and vcdUpdate. Because C# is
        /// case-sensitive, each must be matched exactly as declared here.
        /// </summary>
        private System.Threading.SendOrPostCallback VCDEnableOperationCompleted;
        
        private System.Threading.SendOrPostCallback VCDEnable_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback VCDRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback VCDRemove_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback vcdUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback vcdUpdate_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback backupFirmwareConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback backupFirmwareConfiguration_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback backupRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback backupRemoveAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback backupRemoveAll_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback backupRemove_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback backupUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback backupUpdate_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback installHostPatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback installHostPatch_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback queyHostPatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback queyHostPatch_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback resetFirmwareToFactoryDefaultsOperationCompleted;
        
        private System.Threading.SendOrPostCallback resetFirmwareToFactoryDefaults_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback restoreFirmwareConfigurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback restoreFirmwareConfiguration_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUpdateESXiOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUpdateESXiFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUpdateESXiFileSplitOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUpdateESXiFileSplit_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUpdateESXiFile_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUpdateMetadataOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUpdateMetadata_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUpdateESXi_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUpdatesESXiOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUpdatesESXi_taskOperationCompleted;
        
        /// <summary>
        /// UpdateESXiAdd, UpdateESXiSplit and UpdateESXiUpdate start upper-case, while
        /// updateESXiRemove and updateESXiRemovePool start lower-case. Code referring to them must
        /// keep each casing as declared.
        /// </summary>
        private System.Threading.SendOrPostCallback UpdateESXiAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateESXiAdd_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateESXiRemoveOperationCompleted;
        
        /// <summary>
        /// updateESXiRemovePool and updateESXiRemove each keep their own plain and _task fields.
        /// Completing one operation never uses the other's delegate through these fields.
        /// </summary>
        private System.Threading.SendOrPostCallback updateESXiRemovePoolOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateESXiRemovePool_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateESXiRemove_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateESXiSplitOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateESXiSplit_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateESXiUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateESXiUpdate_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback bladeAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback bladeAdd_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback bladeEnableOperationCompleted;
        
        private System.Threading.SendOrPostCallback bladeEnable_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback bladeRemoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback bladeRemove_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback bladeUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback bladeUpdate_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBladeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getBladesOperationCompleted;
        
        /// <summary>
        /// getBladesTreeOperationCompleted pairs with getBladesTree_taskOperationCompleted near the
        /// middle of the list. The plain and _task members of a pair may be declared in either
        /// order.
        /// </summary>
        private System.Threading.SendOrPostCallback getBladesTreeOperationCompleted;
    }
}
