namespace vimPXE {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.Xml;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(pxeSerializer))]
    [System.Web.Services.WebServiceBindingAttribute(Name="vimpxeSoap", Namespace="http://pxe.vmware.com/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class vimpxe : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public event getHostActiveBackup_taskCompletedEventHandler getHostActiveBackup_taskCompleted;
        public event getHostBackupFileCompletedEventHandler getHostBackupFileCompleted;
        public event getHostBackupFile_taskCompletedEventHandler getHostBackupFile_taskCompleted;
        public event hostIsOnlineCompletedEventHandler hostIsOnlineCompleted;
        public event hostIsOnline_taskCompletedEventHandler hostIsOnline_taskCompleted;
        public event setHostNetworkStateCompletedEventHandler setHostNetworkStateCompleted;
        public event setHostNetworkState_taskCompletedEventHandler setHostNetworkState_taskCompleted;
        public event setHostStatusCompletedEventHandler setHostStatusCompleted;
        public event setHostStatus_taskCompletedEventHandler setHostStatus_taskCompleted;
        public event getHostBackupListCompletedEventHandler getHostBackupListCompleted;
        public event getHostBackupList_taskCompletedEventHandler getHostBackupList_taskCompleted;
        public event getHostsCompletedEventHandler getHostsCompleted;
        public event getHostStatusCompletedEventHandler getHostStatusCompleted;
        public event getHostStatus_taskCompletedEventHandler getHostStatus_taskCompleted;
        public event getHostSystemStatusCompletedEventHandler getHostSystemStatusCompleted;
        public event getHostSystemStatus_taskCompletedEventHandler getHostSystemStatus_taskCompleted;
        public event getHosts_taskCompletedEventHandler getHosts_taskCompleted;
        public event getHost_taskCompletedEventHandler getHost_taskCompleted;
        public event hostAddCompletedEventHandler hostAddCompleted;
        public event hostAdd_taskCompletedEventHandler hostAdd_taskCompleted;
        public event hostBootModeCompletedEventHandler hostBootModeCompleted;
        public event hostBootMode_taskCompletedEventHandler hostBootMode_taskCompleted;
        public event hostPowerCompletedEventHandler hostPowerCompleted;
        public event hostPower_taskCompletedEventHandler hostPower_taskCompleted;
        public event hostReconnectCompletedEventHandler hostReconnectCompleted;
        public event hostReconnect_taskCompletedEventHandler hostReconnect_taskCompleted;
        public event hostsAddBulkCompletedEventHandler hostsAddBulkCompleted;
        public event hostsAddBulk_taskCompletedEventHandler hostsAddBulk_taskCompleted;
        public event hostUpdateCompletedEventHandler hostUpdateCompleted;
        public event hostUpdate_taskCompletedEventHandler hostUpdate_taskCompleted;
        public event hostWOLCompletedEventHandler hostWOLCompleted;
        public event hostWOL_taskCompletedEventHandler hostWOL_taskCompleted;
        public event resetMessageCompletedEventHandler resetMessageCompleted;
        public event resetMessage_taskCompletedEventHandler resetMessage_taskCompleted;
        public event setHostActiveBackupCompletedEventHandler setHostActiveBackupCompleted;
        public event setHostActiveBackup_taskCompletedEventHandler setHostActiveBackup_taskCompleted;
        public event setHostPasswordCompletedEventHandler setHostPasswordCompleted;
        public event setHostPassword_taskCompletedEventHandler setHostPassword_taskCompleted;
        public event vCenterAddHostCompletedEventHandler vCenterAddHostCompleted;
        public event vCenterAddHost_taskCompletedEventHandler vCenterAddHost_taskCompleted;
        public event getvmToolCompletedEventHandler getvmToolCompleted;
        public event getvmToolsCompletedEventHandler getvmToolsCompleted;
        public event getvmToolsFileCompletedEventHandler getvmToolsFileCompleted;
        public event getvmToolsFileSplitCompletedEventHandler getvmToolsFileSplitCompleted;
        public event getvmToolsFileSplit_taskCompletedEventHandler getvmToolsFileSplit_taskCompleted;
        public event getvmToolsFile_taskCompletedEventHandler getvmToolsFile_taskCompleted;
        public event getvmTools_taskCompletedEventHandler getvmTools_taskCompleted;
        public event getvmTool_taskCompletedEventHandler getvmTool_taskCompleted;
        public event vmToolsAddCompletedEventHandler vmToolsAddCompleted;
        public event vmToolsAddSplitCompletedEventHandler vmToolsAddSplitCompleted;
        public event vmToolsAddSplit_taskCompletedEventHandler vmToolsAddSplit_taskCompleted;
        public event vmToolsAdd_taskCompletedEventHandler vmToolsAdd_taskCompleted;
        public event vmToolsRemoveCompletedEventHandler vmToolsRemoveCompleted;
        public event vmToolsRemove_taskCompletedEventHandler vmToolsRemove_taskCompleted;
        public event vmToolsUpdateCompletedEventHandler vmToolsUpdateCompleted;
        public event vmToolsUpdate_taskCompletedEventHandler vmToolsUpdate_taskCompleted;
        public event getBladesTree_taskCompletedEventHandler getBladesTree_taskCompleted;
        public event getBlades_taskCompletedEventHandler getBlades_taskCompleted;
        public event getBladeTreeCompletedEventHandler getBladeTreeCompleted;
        public event getBladeTree_taskCompletedEventHandler getBladeTree_taskCompleted;
        public event getBlade_taskCompletedEventHandler getBlade_taskCompleted;
        public event getVCentersCompletedEventHandler getVCentersCompleted;
        public event getVCenters_taskCompletedEventHandler getVCenters_taskCompleted;
        public event vCenterDisableCompletedEventHandler vCenterDisableCompleted;
        public event vCenterDisable_taskCompletedEventHandler vCenterDisable_taskCompleted;
        public event vCenterEnableCompletedEventHandler vCenterEnableCompleted;
        public event vCenterEnable_taskCompletedEventHandler vCenterEnable_taskCompleted;
        public event abortTaskCompletedEventHandler abortTaskCompleted;
        public event abortUploadCompletedEventHandler abortUploadCompleted;
        public event abortUpload_taskCompletedEventHandler abortUpload_taskCompleted;
        public event AboutCompletedEventHandler AboutCompleted;
        public event getAgentUpdateCompletedEventHandler getAgentUpdateCompleted;
        public event getAgentUpdate_taskCompletedEventHandler getAgentUpdate_taskCompleted;
        public event getAnacondaPasswordCompletedEventHandler getAnacondaPasswordCompleted;
        public vimpxe() {
            this.Url = "http://localhost:8733/ralroto/ralroto.asmx";
        }
    }
}
