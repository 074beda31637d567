namespace vimPXE {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="vimpxeSoap", Namespace="http://pxe.evteto.com/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeSerializer))]
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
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
        
        private System.Threading.SendOrPostCallback UpdateESXiAddOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateESXiAdd_taskOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateESXiRemoveOperationCompleted;
        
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
        
        private System.Threading.SendOrPostCallback getBladesTreeOperationCompleted;
        
        private getHostActiveBackup_taskCompletedEventHandler getHostActiveBackup_taskCompleted;
        
        private getHostBackupFileCompletedEventHandler getHostBackupFileCompleted;
        
        private getHostBackupFile_taskCompletedEventHandler getHostBackupFile_taskCompleted;
        
        private hostIsOnlineCompletedEventHandler hostIsOnlineCompleted;
        
        private hostIsOnline_taskCompletedEventHandler hostIsOnline_taskCompleted;
        
        private setHostNetworkStateCompletedEventHandler setHostNetworkStateCompleted;
        
        private setHostNetworkState_taskCompletedEventHandler setHostNetworkState_taskCompleted;
        
        private setHostStatusCompletedEventHandler setHostStatusCompleted;
        
        private setHostStatus_taskCompletedEventHandler setHostStatus_taskCompleted;
        
        private getHostBackupListCompletedEventHandler getHostBackupListCompleted;
        
        private getHostBackupList_taskCompletedEventHandler getHostBackupList_taskCompleted;
        
        private getHostsCompletedEventHandler getHostsCompleted;
        
        private getHostStatusCompletedEventHandler getHostStatusCompleted;
        
        private getHostStatus_taskCompletedEventHandler getHostStatus_taskCompleted;
        
        private getHostSystemStatusCompletedEventHandler getHostSystemStatusCompleted;
        
        private getHostSystemStatus_taskCompletedEventHandler getHostSystemStatus_taskCompleted;
        
        private getHosts_taskCompletedEventHandler getHosts_taskCompleted;
        
        private getHost_taskCompletedEventHandler getHost_taskCompleted;
        
        private hostAddCompletedEventHandler hostAddCompleted;
        
        private hostAdd_taskCompletedEventHandler hostAdd_taskCompleted;
        
        private hostBootModeCompletedEventHandler hostBootModeCompleted;
        
        private hostBootMode_taskCompletedEventHandler hostBootMode_taskCompleted;
        
        private hostPowerCompletedEventHandler hostPowerCompleted;
        
        private hostPower_taskCompletedEventHandler hostPower_taskCompleted;
        
        private hostReconnectCompletedEventHandler hostReconnectCompleted;
        
        private hostReconnect_taskCompletedEventHandler hostReconnect_taskCompleted;
        
        private hostsAddBulkCompletedEventHandler hostsAddBulkCompleted;
        
        private hostsAddBulk_taskCompletedEventHandler hostsAddBulk_taskCompleted;
        
        private hostUpdateCompletedEventHandler hostUpdateCompleted;
        
        private hostUpdate_taskCompletedEventHandler hostUpdate_taskCompleted;
        
        private hostWOLCompletedEventHandler hostWOLCompleted;
        
        private hostWOL_taskCompletedEventHandler hostWOL_taskCompleted;
        
        private resetMessageCompletedEventHandler resetMessageCompleted;
        
        private resetMessage_taskCompletedEventHandler resetMessage_taskCompleted;
        
        private setHostActiveBackupCompletedEventHandler setHostActiveBackupCompleted;
        
        private setHostActiveBackup_taskCompletedEventHandler setHostActiveBackup_taskCompleted;
        
        private setHostPasswordCompletedEventHandler setHostPasswordCompleted;
        
        private setHostPassword_taskCompletedEventHandler setHostPassword_taskCompleted;
        
        private vCenterAddHostCompletedEventHandler vCenterAddHostCompleted;
        
        private vCenterAddHost_taskCompletedEventHandler vCenterAddHost_taskCompleted;
        
        private getvmToolCompletedEventHandler getvmToolCompleted;
        
        private getvmToolsCompletedEventHandler getvmToolsCompleted;
        
        private getvmToolsFileCompletedEventHandler getvmToolsFileCompleted;
        
        private getvmToolsFileSplitCompletedEventHandler getvmToolsFileSplitCompleted;
        
        private getvmToolsFileSplit_taskCompletedEventHandler getvmToolsFileSplit_taskCompleted;
        
        private getvmToolsFile_taskCompletedEventHandler getvmToolsFile_taskCompleted;
        
        private getvmTools_taskCompletedEventHandler getvmTools_taskCompleted;
        
        private getvmTool_taskCompletedEventHandler getvmTool_taskCompleted;
        
        private vmToolsAddCompletedEventHandler vmToolsAddCompleted;
        
        private vmToolsAddSplitCompletedEventHandler vmToolsAddSplitCompleted;
        
        private vmToolsAddSplit_taskCompletedEventHandler vmToolsAddSplit_taskCompleted;
        
        private vmToolsAdd_taskCompletedEventHandler vmToolsAdd_taskCompleted;
        
        private vmToolsRemoveCompletedEventHandler vmToolsRemoveCompleted;
        
        private vmToolsRemove_taskCompletedEventHandler vmToolsRemove_taskCompleted;
        
        private vmToolsUpdateCompletedEventHandler vmToolsUpdateCompleted;
        
        private vmToolsUpdate_taskCompletedEventHandler vmToolsUpdate_taskCompleted;
        
        private getBladesTree_taskCompletedEventHandler getBladesTree_taskCompleted;
        
        private getBlades_taskCompletedEventHandler getBlades_taskCompleted;
        
        private getBladeTreeCompletedEventHandler getBladeTreeCompleted;
        
        private getBladeTree_taskCompletedEventHandler getBladeTree_taskCompleted;
        
        private getBlade_taskCompletedEventHandler getBlade_taskCompleted;
        
        private getVCentersCompletedEventHandler getVCentersCompleted;
        
        private getVCenters_taskCompletedEventHandler getVCenters_taskCompleted;
        
        private vCenterDisableCompletedEventHandler vCenterDisableCompleted;
        
        private vCenterDisable_taskCompletedEventHandler vCenterDisable_taskCompleted;
        
        private vCenterEnableCompletedEventHandler vCenterEnableCompleted;
        
        private vCenterEnable_taskCompletedEventHandler vCenterEnable_taskCompleted;
        
        private abortTaskCompletedEventHandler abortTaskCompleted;
        
        private abortUploadCompletedEventHandler abortUploadCompleted;
        
        private abortUpload_taskCompletedEventHandler abortUpload_taskCompleted;
        
        private AboutCompletedEventHandler AboutCompleted;
        
        private getAgentUpdateCompletedEventHandler getAgentUpdateCompleted;
        
        private getAgentUpdate_taskCompletedEventHandler getAgentUpdate_taskCompleted;
        
        private getAnacondaPasswordCompletedEventHandler getAnacondaPasswordCompleted;
        
        private getAnacondaPassword_taskCompletedEventHandler getAnacondaPassword_taskCompleted;
        
        private getStandardIsosCompletedEventHandler getStandardIsosCompleted;
        
        private getStandardIsos_taskCompletedEventHandler getStandardIsos_taskCompleted;
        
        private getClientUpdateCompletedEventHandler getClientUpdateCompleted;
        
        private getClientUpdate_taskCompletedEventHandler getClientUpdate_taskCompleted;
        
        private getLogVerbosityCompletedEventHandler getLogVerbosityCompleted;
        
        private getLogVerbosity_taskCompletedEventHandler getLogVerbosity_taskCompleted;
        
        private getScheduleHostStateCompletedEventHandler getScheduleHostStateCompleted;
        
        private getScheduleHostState_taskCompletedEventHandler getScheduleHostState_taskCompleted;
        
        private getSettingsCompletedEventHandler getSettingsCompleted;
        
        private getSettings_taskCompletedEventHandler getSettings_taskCompleted;
        
        private getTaskCompletedEventHandler getTaskCompleted;
        
        private getTaskErrorCompletedEventHandler getTaskErrorCompleted;
        
        private getTaskResultCompletedEventHandler getTaskResultCompleted;
        
        private getTaskStatusCompletedEventHandler getTaskStatusCompleted;
        
        private maintenanceDBCompletedEventHandler maintenanceDBCompleted;
        
        private maintenanceDB_taskCompletedEventHandler maintenanceDB_taskCompleted;
        
        private setAnacondaPasswordCompletedEventHandler setAnacondaPasswordCompleted;
        
        private setAnacondaPassword_taskCompletedEventHandler setAnacondaPassword_taskCompleted;
        
        private setLogVerbosityCompletedEventHandler setLogVerbosityCompleted;
        
        private setLogVerbosity_taskCompletedEventHandler setLogVerbosity_taskCompleted;
        
        private setScheduleHostStateCompletedEventHandler setScheduleHostStateCompleted;
        
        private setScheduleHostState_taskCompletedEventHandler setScheduleHostState_taskCompleted;
        
        private setSettingsCompletedEventHandler setSettingsCompleted;
        
        private setSettings_taskCompletedEventHandler setSettings_taskCompleted;
        
        private logoffCompletedEventHandler logoffCompleted;
        
        private logoff_taskCompletedEventHandler logoff_taskCompleted;
        
        private logonCompletedEventHandler logonCompleted;
        
        private connectedUsersCompletedEventHandler connectedUsersCompleted;
        
        private connectedUsers_taskCompletedEventHandler connectedUsers_taskCompleted;
        
        private getApiClientsCompletedEventHandler getApiClientsCompleted;
        
        private getApiClients_taskCompletedEventHandler getApiClients_taskCompleted;
        
        private ApiClientsAddCompletedEventHandler ApiClientsAddCompleted;
        
        private ApiClientsAdd_taskCompletedEventHandler ApiClientsAdd_taskCompleted;
        
        private ApiClientEnableCompletedEventHandler ApiClientEnableCompleted;
        
        private ApiClientEnable_taskCompletedEventHandler ApiClientEnable_taskCompleted;
        
        private ApiClientRemoveCompletedEventHandler ApiClientRemoveCompleted;
        
        private ApiClientRemove_taskCompletedEventHandler ApiClientRemove_taskCompleted;
        
        private buildAddCompletedEventHandler buildAddCompleted;
        
        private buildAdd_taskCompletedEventHandler buildAdd_taskCompleted;
        
        private buildDisableCompletedEventHandler buildDisableCompleted;
        
        private buildDisable_taskCompletedEventHandler buildDisable_taskCompleted;
        
        private buildFileAddCompletedEventHandler buildFileAddCompleted;
        
        private buildFileAddSplitCompletedEventHandler buildFileAddSplitCompleted;
        
        private buildFileAddSplit_taskCompletedEventHandler buildFileAddSplit_taskCompleted;
        
        private buildFileAdd_taskCompletedEventHandler buildFileAdd_taskCompleted;
        
        private buildRemoveCompletedEventHandler buildRemoveCompleted;
        
        private buildRemove_taskCompletedEventHandler buildRemove_taskCompleted;
        
        private buildUpdateCompletedEventHandler buildUpdateCompleted;
        
        private buildUpdate_taskCompletedEventHandler buildUpdate_taskCompleted;
        
        private existBuildCompletedEventHandler existBuildCompleted;
        
        private existBuild_taskCompletedEventHandler existBuild_taskCompleted;
        
        private getBuildCompletedEventHandler getBuildCompleted;
        
        private getBuildFileCompletedEventHandler getBuildFileCompleted;
        
        private getBuildFileSplitCompletedEventHandler getBuildFileSplitCompleted;
        
        private getBuildFileSplit_taskCompletedEventHandler getBuildFileSplit_taskCompleted;
        
        private getBuildFile_taskCompletedEventHandler getBuildFile_taskCompleted;
        
        private getBuildsCompletedEventHandler getBuildsCompleted;
        
        private getBuilds_taskCompletedEventHandler getBuilds_taskCompleted;
        
        private getBuild_taskCompletedEventHandler getBuild_taskCompleted;
        
        private configureHostCompletedEventHandler configureHostCompleted;
        
        private configureHost_taskCompletedEventHandler configureHost_taskCompleted;
        
        private destroyHostCompletedEventHandler destroyHostCompleted;
        
        private destroyHostk_taskCompletedEventHandler destroyHostk_taskCompleted;
        
        private existHostCompletedEventHandler existHostCompleted;
        
        private existHost_taskCompletedEventHandler existHost_taskCompleted;
        
        private getHostCompletedEventHandler getHostCompleted;
        
        private getHostActiveBackupCompletedEventHandler getHostActiveBackupCompleted;
        
        private agentAddCompletedEventHandler agentAddCompleted;
        
        private agentBeatCompletedEventHandler agentBeatCompleted;
        
        private agentBeat_taskCompletedEventHandler agentBeat_taskCompleted;
        
        private agentIsEnabledCompletedEventHandler agentIsEnabledCompleted;
        
        private agentIsEnabled_taskCompletedEventHandler agentIsEnabled_taskCompleted;
        
        private getProxyPasswordCompletedEventHandler getProxyPasswordCompleted;
        
        private getProxyPassword_taskCompletedEventHandler getProxyPassword_taskCompleted;
        
        private setAgentIsOnlineCompletedEventHandler setAgentIsOnlineCompleted;
        
        private setAgentIsOnline_taskCompletedEventHandler setAgentIsOnline_taskCompleted;
        
        private setAgentStateCompletedEventHandler setAgentStateCompleted;
        
        private setAgentState_taskCompletedEventHandler setAgentState_taskCompleted;
        
        private agentExistCompletedEventHandler agentExistCompleted;
        
        private agentExist_taskCompletedEventHandler agentExist_taskCompleted;
        
        private agentRemoveCompletedEventHandler agentRemoveCompleted;
        
        private agentRemove_taskCompletedEventHandler agentRemove_taskCompleted;
        
        private getAgentCompletedEventHandler getAgentCompleted;
        
        private getAgentDownloaderSettingsCompletedEventHandler getAgentDownloaderSettingsCompleted;
        
        private getAgentDownloaderSettings_taskCompletedEventHandler getAgentDownloaderSettings_taskCompleted;
        
        private getAgentsCompletedEventHandler getAgentsCompleted;
        
        private getAgentSettingsCompletedEventHandler getAgentSettingsCompleted;
        
        private getAgentSettings_taskCompletedEventHandler getAgentSettings_taskCompleted;
        
        private getAgents_taskCompletedEventHandler getAgents_taskCompleted;
        
        private getAgent_taskCompletedEventHandler getAgent_taskCompleted;
        
        private sendAgentCommandCompletedEventHandler sendAgentCommandCompleted;
        
        private sendAgentCommand_taskCompletedEventHandler sendAgentCommand_taskCompleted;
        
        private setAgentDownloaderSettingsCompletedEventHandler setAgentDownloaderSettingsCompleted;
        
        private setAgentDownloaderSettings_taskCompletedEventHandler setAgentDownloaderSettings_taskCompleted;
        
        private setAgentSettingsCompletedEventHandler setAgentSettingsCompleted;
        
        private setAgentSettings_taskCompletedEventHandler setAgentSettings_taskCompleted;
        
        private getPVDCCompletedEventHandler getPVDCCompleted;
        
        private getPVDC_taskCompletedEventHandler getPVDC_taskCompleted;
        
        private getVDCsCompletedEventHandler getVDCsCompleted;
        
        private getVDCs_taskCompletedEventHandler getVDCs_taskCompleted;
        
        private vcdAddCompletedEventHandler vcdAddCompleted;
        
        private vcdAdd_taskCompletedEventHandler vcdAdd_taskCompleted;
        
        private VCDEnableCompletedEventHandler VCDEnableCompleted;
        
        private VCDEnable_taskCompletedEventHandler VCDEnable_taskCompleted;
        
        private VCDRemoveCompletedEventHandler VCDRemoveCompleted;
        
        private VCDRemove_taskCompletedEventHandler VCDRemove_taskCompleted;
        
        private vcdUpdateCompletedEventHandler vcdUpdateCompleted;
        
        private vcdUpdate_taskCompletedEventHandler vcdUpdate_taskCompleted;
        
        private backupFirmwareConfigurationCompletedEventHandler backupFirmwareConfigurationCompleted;
        
        private backupFirmwareConfiguration_taskCompletedEventHandler backupFirmwareConfiguration_taskCompleted;
        
        private backupRemoveCompletedEventHandler backupRemoveCompleted;
        
        private backupRemoveAllCompletedEventHandler backupRemoveAllCompleted;
        
        private backupRemoveAll_taskCompletedEventHandler backupRemoveAll_taskCompleted;
        
        private backupRemove_taskCompletedEventHandler backupRemove_taskCompleted;
        
        private backupUpdateCompletedEventHandler backupUpdateCompleted;
        
        private backupUpdate_taskCompletedEventHandler backupUpdate_taskCompleted;
        
        private installHostPatchCompletedEventHandler installHostPatchCompleted;
        
        private installHostPatch_taskCompletedEventHandler installHostPatch_taskCompleted;
        
        private queyHostPatchCompletedEventHandler queyHostPatchCompleted;
        
        private queyHostPatch_taskCompletedEventHandler queyHostPatch_taskCompleted;
        
        private resetFirmwareToFactoryDefaultsCompletedEventHandler resetFirmwareToFactoryDefaultsCompleted;
        
        private resetFirmwareToFactoryDefaults_taskCompletedEventHandler resetFirmwareToFactoryDefaults_taskCompleted;
        
        private restoreFirmwareConfigurationCompletedEventHandler restoreFirmwareConfigurationCompleted;
        
        private restoreFirmwareConfiguration_taskCompletedEventHandler restoreFirmwareConfiguration_taskCompleted;
        
        private getUpdateESXiCompletedEventHandler getUpdateESXiCompleted;
        
        private getUpdateESXiFileCompletedEventHandler getUpdateESXiFileCompleted;
        
        private getUpdateESXiFileSplitCompletedEventHandler getUpdateESXiFileSplitCompleted;
        
        private getUpdateESXiFileSplit_taskCompletedEventHandler getUpdateESXiFileSplit_taskCompleted;
        
        private getUpdateESXiFile_taskCompletedEventHandler getUpdateESXiFile_taskCompleted;
        
        private getUpdateMetadataCompletedEventHandler getUpdateMetadataCompleted;
        
        private getUpdateMetadata_taskCompletedEventHandler getUpdateMetadata_taskCompleted;
        
        private getUpdateESXi_taskCompletedEventHandler getUpdateESXi_taskCompleted;
        
        private getUpdatesESXiCompletedEventHandler getUpdatesESXiCompleted;
        
        private getUpdatesESXi_taskCompletedEventHandler getUpdatesESXi_taskCompleted;
        
        private UpdateESXiAddCompletedEventHandler UpdateESXiAddCompleted;
        
        private UpdateESXiAdd_taskCompletedEventHandler UpdateESXiAdd_taskCompleted;
        
        private updateESXiRemoveCompletedEventHandler updateESXiRemoveCompleted;
        
        private updateESXiRemovePoolCompletedEventHandler updateESXiRemovePoolCompleted;
        
        private updateESXiRemovePool_taskCompletedEventHandler updateESXiRemovePool_taskCompleted;
        
        private updateESXiRemove_taskCompletedEventHandler updateESXiRemove_taskCompleted;
        
        private UpdateESXiSplitCompletedEventHandler UpdateESXiSplitCompleted;
        
        private UpdateESXiSplit_taskCompletedEventHandler UpdateESXiSplit_taskCompleted;
        
        private UpdateESXiUpdateCompletedEventHandler UpdateESXiUpdateCompleted;
        
        private UpdateESXiUpdate_taskCompletedEventHandler UpdateESXiUpdate_taskCompleted;
        
        private bladeAddCompletedEventHandler bladeAddCompleted;
        
        private bladeAdd_taskCompletedEventHandler bladeAdd_taskCompleted;
        
        private bladeEnableCompletedEventHandler bladeEnableCompleted;
        
        private bladeEnable_taskCompletedEventHandler bladeEnable_taskCompleted;
        
        private bladeRemoveCompletedEventHandler bladeRemoveCompleted;
        
        private bladeRemove_taskCompletedEventHandler bladeRemove_taskCompleted;
        
        private bladeUpdateCompletedEventHandler bladeUpdateCompleted;
        
        private bladeUpdate_taskCompletedEventHandler bladeUpdate_taskCompleted;
        
        private getBladeCompletedEventHandler getBladeCompleted;
        
        private getBladesCompletedEventHandler getBladesCompleted;
        
        private getBladesTreeCompletedEventHandler getBladesTreeCompleted;
    }
}
