// Stand-in for the vSphere Web Services SDK proxy as the configurator uses it (namespace vpxecmd.VimApi); it works on the same VimStore.
using System.IO;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace vpxecmd.VimApi
{
    /// <summary>
    /// Unlike the SDK proxy, only five calls exist here, each forwarded to a VimApi.VimService at
    /// the same Url, with arguments and results converted by an XML round trip; the data classes
    /// carry only the fields shown.
    /// </summary>
    public class ManagedObjectReference { public string type; public string Value; }
    public class ServiceContent { public ManagedObjectReference sessionManager, extensionManager; }
    public class UserSession { public string key, userName; }
    public class Description { public string label, summary; }
    public class ExtensionClientInfo { public string version, company, type, url; public Description description; }
    public class ExtensionHealthInfo { public string url; }
    public class Extension { public string key; public Description description; public ExtensionClientInfo[] client; public ExtensionHealthInfo healthInfo; }

    [System.Web.Services.WebServiceBinding(Name = "VimBinding", Namespace = "urn:vim25")]
    public class VimService : SoapHttpClientProtocol
    {
        readonly global::VimApi.VimService svc = new global::VimApi.VimService();

        // Copies an object field by field (same XML shape) between the two proxy namespaces.
        static T To<T>(object o)
        {
            if (o == null) return default(T);
            StringWriter w = new StringWriter();
            new XmlSerializer(o.GetType(), new XmlRootAttribute("o")).Serialize(w, o);
            return (T)new XmlSerializer(typeof(T), new XmlRootAttribute("o")).Deserialize(new StringReader(w.ToString()));
        }
        global::VimApi.VimService S { get { svc.Url = Url; return svc; } }
        static global::VimApi.ManagedObjectReference M(ManagedObjectReference m) { return To<global::VimApi.ManagedObjectReference>(m); }

        public ServiceContent RetrieveServiceContent(ManagedObjectReference _this) { return To<ServiceContent>(S.RetrieveServiceContent(M(_this))); }
        public UserSession Login(ManagedObjectReference _this, string userName, string password, string locale) { return To<UserSession>(S.Login(M(_this), userName, password, locale)); }
        public void Logout(ManagedObjectReference _this) { S.Logout(M(_this)); }
        public Extension FindExtension(ManagedObjectReference _this, string extensionKey) { return To<Extension>(S.FindExtension(M(_this), extensionKey)); }
        public void UnregisterExtension(ManagedObjectReference _this, string extensionKey) { S.UnregisterExtension(M(_this), extensionKey); }
    }
}
