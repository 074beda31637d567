// Stand-in for the vSphere Web Services SDK proxy data types (namespace VimApi): the members the manager calls.
using System;
using System.Xml.Serialization;

namespace VimApi
{
    public class ManagedObjectReference { public string type; public string Value; }
    public class AboutInfo { public string fullName, version, build, apiType, apiVersion, instanceUuid, productLineId; }
    public class ServiceContent
    {
        public AboutInfo about;
        public ManagedObjectReference rootFolder, propertyCollector, sessionManager, extensionManager, accountManager, hostProfileManager;
    }
    public class UserSession { public string key, userName, fullName; public DateTime loginTime, lastActiveTime; }

    public class SelectionSpec { public string name; }
    public class TraversalSpec : SelectionSpec { public string type, path; public bool skip; public SelectionSpec[] selectSet; }
    public class ObjectSpec { public ManagedObjectReference obj; public bool skip; public SelectionSpec[] selectSet; }
    public class PropertySpec { public string type; public bool all, allSpecified; public string[] pathSet; }
    public class PropertyFilterSpec { public PropertySpec[] propSet; public ObjectSpec[] objectSet; }
    public class DynamicProperty { public string name; public object val; }
    public class ObjectContent { public ManagedObjectReference obj; public DynamicProperty[] propSet; }
    public enum ObjectUpdateKind { modify, enter, leave }
    /// <summary>
    /// op is a plain string here, while in the SDK it is the PropertyChangeOp enum (add, remove,
    /// assign, indirectRemove).
    /// </summary>
    public class PropertyChange { public string name, op; public object val; }
    public class ObjectUpdate { public ObjectUpdateKind kind; public ManagedObjectReference obj; public PropertyChange[] changeSet; }
    public class PropertyFilterUpdate { public ManagedObjectReference filter; public ObjectUpdate[] objectSet; }
    public class UpdateSet { public string version; public PropertyFilterUpdate[] filterSet; }

    public enum TaskInfoState { queued, running, success, error }
    public enum HostSystemConnectionState { connected, notResponding, disconnected }
    public enum HostSystemPowerState { poweredOn, poweredOff, standBy, unknown }

    public class LocalizableMessage { public string key, message; }
    /// <summary>
    /// Every fault here derives straight from MethodFault, which has no faultCause here. In the SDK
    /// most of these sit under VimFault, SSLVerifyFault and NoHost under HostConnectFault, and
    /// NotAuthenticated under NoPermission, so code that tests for those intermediate types has
    /// nothing to match here.
    /// </summary>
    [XmlInclude(typeof(SSLVerifyFault)), XmlInclude(typeof(NoHost)), XmlInclude(typeof(InvalidLogin)), XmlInclude(typeof(InvalidState)), XmlInclude(typeof(NotFound)), XmlInclude(typeof(AlreadyExists)), XmlInclude(typeof(NotAuthenticated))]
    public class MethodFault { public LocalizableMessage[] faultMessage; }
    public class SSLVerifyFault : MethodFault { public bool selfSigned; public string thumbprint; }
    public class NoHost : MethodFault { public string name; }
    public class InvalidLogin : MethodFault { }
    public class InvalidState : MethodFault { }
    public class NotAuthenticated : MethodFault { }
    public class NotFound : MethodFault { }
    public class AlreadyExists : MethodFault { public string name; }
    public class LocalizedMethodFault { public MethodFault fault; public string localizedMessage; }

    public class HostConfigManager { public ManagedObjectReference networkSystem, dateTimeSystem, advancedOption, datastoreSystem, firmwareSystem, patchManager; }
    public class HostRuntimeInfo { public HostSystemConnectionState connectionState; public HostSystemPowerState powerState; public bool inMaintenanceMode; public DateTime bootTime; }
    public class HostListSummaryConfigInfo { public string name, sslThumbprint; }
    public class HostListSummary { public ManagedObjectReference host; public HostListSummaryConfigInfo config; public HostRuntimeInfo runtime; }
    public class HostSslThumbprintInfo { public string principal; }
    public class HostDnsConfig { public bool dhcp; public string hostName, domainName; public string[] address; }
    public class PhysicalNic { public string key, device, mac; }
    public class HostIpConfig { public bool dhcp; public string ipAddress, subnetMask; }
    public class HostVirtualNicSpec { public HostIpConfig ip; public string mac; }
    public class HostVirtualNic { public string device, portgroup; public HostVirtualNicSpec spec; }
    public class HostIpRouteConfig { public string defaultGateway; }
    public class HostPortGroupSpec { public string name, vswitchName; public int vlanId; }
    public class HostPortGroup { public string key; public HostPortGroupSpec spec; }
    public class HostNetworkInfo { public HostDnsConfig dnsConfig; public HostIpRouteConfig ipRouteConfig; public PhysicalNic[] pnic; public HostVirtualNic[] vnic; public HostPortGroup[] portgroup; }
    public class HostNtpConfig { public string[] server; }
    public class HostDateTimeConfig { public HostNtpConfig ntpConfig; }
    public class HostDateTimeInfo { public HostNtpConfig ntpConfig; }
    public class HostConfigInfo
    {
        public ManagedObjectReference host;
        public AboutInfo product;
        public HostNetworkInfo network;
        public HostDateTimeInfo dateTimeInfo;
        public bool adminDisabled;
        public HostSslThumbprintInfo sslThumbprintInfo;
        public OptionValue[] option;
    }
    public class HostConnectSpec { public string hostName, userName, password, sslThumbprint; public bool force; }
    public class HostSystemReconnectSpec { public bool syncState, syncStateSpecified; }
    public class HostAccountSpec { public string id, password, description; }
    public class HostNasVolumeSpec { public string remoteHost, remotePath, localPath, accessMode; }
    public class OptionValue { public string key; public object value; }
    public class KeyValue { public string key, value; }
    public class KeyAnyValue { public string key; public object value; }

    public class Description { public string label, summary; }
    public class ExtensionClientInfo { public string version, company, type, url; public Description description; }
    public class ExtensionServerInfo { public string url, company, type; public Description description; public string[] adminEmail; }
    public class ExtensionResourceInfo { public string locale, module; public KeyValue[] data; }
    public class ExtensionHealthInfo { public string url; }
    /// <summary>
    /// Both types are empty here, while the SDK types carry fields such as tab and smallIconUrl,
    /// and companyUrl, productUrl and managementUrl.
    /// </summary>
    public class ExtSolutionManagerInfo { }
    public class ExtExtendedProductInfo { }
    public class Extension
    {
        public Description description;
        public string key, company, type, version, subjectName;
        public ExtensionServerInfo[] server;
        public ExtensionClientInfo[] client;
        public ExtensionResourceInfo[] resourceList;
        public ExtensionHealthInfo healthInfo;
        public DateTime lastHeartbeatTime;
        public ExtSolutionManagerInfo solutionManagerInfo;
        public ExtExtendedProductInfo extendedProductInfo;
    }

    /// <summary>
    /// port is a string here, while in the SDK it is an int.
    /// </summary>
    public class HostPatchManagerPatchManagerOperationSpec { public string proxy, port, userName, password, cmdOption; }
    public class HostPatchManagerResult { public string version, xmlResult; }

    public class ProfilePropertyPath { public string profilePath, policyId; }
    public class ProfileDeferredPolicyOptionParameter { public ProfilePropertyPath inputPath; public KeyAnyValue[] parameter; }
    /// <summary>
    /// path and message are plain strings here, while in the SDK they are a ProfilePropertyPath and
    /// a LocalizableMessage.
    /// </summary>
    public class ProfileExecuteError { public string path, message; }
    public class HostConfigSpec { public OptionValue[] option; }
    public class ProfileExecuteResult
    {
        public string status;
        public HostConfigSpec configSpec;
        public string[] inapplicablePath;
        public ProfileDeferredPolicyOptionParameter[] requireInput;
        public ProfileExecuteError[] error;
    }
}
