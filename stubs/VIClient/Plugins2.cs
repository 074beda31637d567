// Stand-in for the vSphere Client plug-in interface (VMware.VIClient.Plugins2): the host records extensions, servers and inventory navigation.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VMware.VIClient.Plugins2
{
    public interface Plugin
    {
        void Load(VIApp viApp);
        void Unload();
    }

    public delegate void ExtensionEventHandler(Extension sender);

    public class ExtensionContext
    {
        public ExtensionContext(object o) { Object = o; }
        public object Object { get; private set; }
    }

    public class Extension
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public Image Image { get; set; }
        public Image SmallImage { get; set; }
        public object Content { get; set; }
        public ExtensionContext Context { get; private set; }
        public List<KeyValuePair<string, object>> Customizations { get; set; }
        public event ExtensionEventHandler Activated;
        public event ExtensionEventHandler ContextChanged;

        // Called by the host when the user opens the view or menu the extension stands for.
        public void Activate() { Activated?.Invoke(this); }

        // Called by the host when the selection the extension works on changes.
        public void SetContext(object o) { Context = new ExtensionContext(o); ContextChanged?.Invoke(this); }
    }

    public class ManagedObjectReference
    {
        public string Id { get; set; }
        public string ServerUuid { get; set; }
        public string WsdlTypeName { get; set; }
        public override string ToString() { return WsdlTypeName + ":" + Id; }
        public override bool Equals(object o) { var m = o as ManagedObjectReference; return m != null && m.ToString() == ToString() && m.ServerUuid == ServerUuid; }
        public override int GetHashCode() { return ToString().GetHashCode(); }
    }

    public class UserSession { public string SessionCookie { get; set; } }

    public class ServerInfo
    {
        public ManagedObjectReference ServiceInstance { get; set; }
        public string ServiceUrl { get; set; }
        public UserSession UserSession { get; set; }
    }

    public class Inventory
    {
        private readonly Func<ManagedObjectReference, string> nameOf;
        public Inventory(Func<ManagedObjectReference, string> nameOf) { this.nameOf = nameOf; }
        public event Action<ManagedObjectReference, string> Navigating;
        public string GetName(ManagedObjectReference mor) { return nameOf(mor); }
        public void NavigateTo(ManagedObjectReference mor, string navigationKey) { Navigating?.Invoke(mor, navigationKey); }
    }

    public class VIApp
    {
        public VIApp(Inventory inventory) { Inventory = inventory; }
        public List<ServerInfo> ServerList { get; } = new List<ServerInfo>();
        public Inventory Inventory { get; private set; }
        public List<KeyValuePair<string, Extension>> Extensions { get; } = new List<KeyValuePair<string, Extension>>();
        public event Action<List<ServerInfo>> Unloading;

        public Extension NewExtension() { return new Extension(); }

        public void AddExtension(string extensionPoint, Extension extension) { Extensions.Add(new KeyValuePair<string, Extension>(extensionPoint, extension)); }

        public void Unload(List<ServerInfo> servers) { Unloading?.Invoke(servers); }
    }

    public static class ExtensionPoints
    {
        public static class Menus
        {
            public static class Main
            {
                public const string Administration = "Menus.Main.Administration";
                public const string Help = "Menus.Main.Help";
            }
        }
        public static class Views
        {
            public static class Home { public const string Applications = "Views.Home.Applications"; }
            public static class Inventory { public const string Host = "Views.Inventory.Host"; }
        }
    }

    public static class NavigationKeys { public const string Hosts = "Hosts"; }
}
