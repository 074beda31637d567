// Stand-in for the vSphere Client's managed-object bindings (Vmomi, VmomiSupport, VirtualInfrastructure): objects read and change the vCenter stand-in's store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Vmomi.Host;

namespace VirtualInfrastructure
{
    public abstract class ArrayObject : IEnumerable
    {
        protected readonly ArrayList items = new ArrayList();
        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
    public class StringArray : ArrayObject
    {
        public StringArray(IEnumerable<string> values) { items.AddRange(values.ToArray()); }
        public string this[int i] { get { return (string)items[i]; } }
    }
    public class BoolArray : ArrayObject
    {
        public BoolArray(IEnumerable<bool> values) { items.AddRange(values.ToArray()); }
        public bool this[int i] { get { return (bool)items[i]; } }
    }
    public static class ManagedObject
    {
        public static string ToGuid(string serverUuid, string wsdlTypeName, string id) { return serverUuid + "/" + wsdlTypeName + "/" + id; }
    }
    public static class ManagedObjectReferenceImpl
    {
        public static VMware.VIClient.Plugins2.ManagedObjectReference ToManagedObjectReference(Vmomi.ManagedEntity entity)
        { return new VMware.VIClient.Plugins2.ManagedObjectReference { Id = entity.Id, ServerUuid = entity.ServerUuid, WsdlTypeName = entity.GetType().Name }; }
    }
}

namespace VmomiSupport
{
    public class UpdatesManager { public Vmomi.PropertyCollector PropertyCollector { get; set; } public bool Enabled { get; set; } }

    public class ManagedObjectTable
    {
        private readonly Vmomi.Session session;
        internal ManagedObjectTable(Vmomi.Session session) { this.session = session; }
        public object this[string key]
        {
            get
            {
                var p = key.Split('/');
                if (p.Length != 3 || p[0] != session.ServerUuid) throw new KeyNotFoundException(key);
                switch (p[1])
                {
                    case "ServiceInstance": return new Vmomi.ServiceInstance(session);
                    case "Folder": return new Vmomi.Folder(session, p[2]);
                    case "HostSystem": return new Vmomi.HostSystem(session, p[2]);
                }
                throw new KeyNotFoundException(key);
            }
        }
    }

    public class Service
    {
        internal Service(Vmomi.Session session) { ManagedObjects = new ManagedObjectTable(session); }
        public ManagedObjectTable ManagedObjects { get; private set; }
        public UpdatesManager UpdatesManager { get; } = new UpdatesManager();
    }

    public static class ServiceManager
    {
        public static Service GetService(Uri serviceUrl, string sessionCookie) { return new Service(Vmomi.Session.Resume(serviceUrl.Host, sessionCookie)); }
    }
}

namespace Vmomi
{
    // The user's session on one vCenter of the stand-in's store; every call checks it is still there.
    public class Session
    {
        public string Server { get; private set; }
        public string Key { get; private set; }
        public string UserName { get; private set; }
        /// <summary>
        /// In this stub the locale is fixed. In the vSphere API, a session's locale is the one
        /// chosen at login or set afterwards.
        /// </summary>
        public string Locale { get { return "en_US"; } }
        public string ServerUuid { get { return VcStore.ServerUuid(Server); } }

        public static Session Login(string server, string userName)
        { return new Session { Server = server, UserName = userName, Key = VcStore.Login(server, userName) }; }

        public static Session Resume(string server, string key)
        {
            string user = VcStore.SessionUser(server, key);
            if (user == null) throw new UnauthorizedAccessException("No session " + key + " on " + server);
            return new Session { Server = server, Key = key, UserName = user };
        }

        internal Session Check() { Resume(Server, Key); return this; }

        // The stand-in's user directory: records that the user belongs to the group on that vCenter.
        public static void AddGroupMember(string server, string userName, string group) { VcStore.AddToGroup(server, userName, group); }
    }

    public static class CurrentSession
    {
        public static string Key { get { return VpxClient.Common.Globals.Vmomi.CurrentSession.Key; } }
        public static string UserName { get { return VpxClient.Common.Globals.Vmomi.CurrentSession.UserName; } }
        public static string Locale { get { return VpxClient.Common.Globals.Vmomi.CurrentSession.Locale; } }
    }

    public static class ServiceContent
    {
        public static UserDirectory UserDirectory { get { return VpxClient.Common.Globals.Vmomi.ServiceContent.UserDirectory; } }
    }

    public class AboutInfo { public string Name, FullName, Version, Build, ProductLineId, InstanceUuid; }

    public class PropertyCollector { }

    public class ExtensionServerInfo { public string Url; }
    public class ExtensionClientInfo { public string Url; }
    public class Extension { public string Key, Version; public List<ExtensionServerInfo> Server = new List<ExtensionServerInfo>(); public List<ExtensionClientInfo> Client = new List<ExtensionClientInfo>(); }

    public class ExtensionManager
    {
        private readonly Session s;
        internal ExtensionManager(Session s) { this.s = s; }
        public Extension FindExtension(string key) { s.Check(); return VcStore.FindExtension(s.Server, key); }
    }

    public class UserDirectory
    {
        private readonly Session s;
        internal UserDirectory(Session s) { this.s = s; }
        public VirtualInfrastructure.BoolArray CheckGroupMembership(string userName, VirtualInfrastructure.StringArray groups)
        {
            s.Check();
            return new VirtualInfrastructure.BoolArray(groups.Cast<string>().Select(g => VcStore.IsInGroup(s.Server, userName, g)));
        }
    }

    public class OptionManager
    {
        private readonly Session s;
        internal OptionManager(Session s) { this.s = s; }
        public List<Option.OptionValue> GetSetting() { s.Check(); return VcStore.Settings(s.Server).Select(kv => new Option.OptionValue { Key = kv.Key, Value = kv.Value }).ToList(); }
    }

    public class ServiceInstanceContent
    {
        internal ServiceInstanceContent(Session s)
        {
            PropertyCollector = new PropertyCollector();
            Setting = new OptionManager(s);
            RootFolder = new Folder(s);
            ExtensionManager = new ExtensionManager(s);
            UserDirectory = new UserDirectory(s);
            HostProfileManager = new Profile.Host.ProfileManager(s);
            ClusterProfileManager = new Profile.Cluster.ProfileManager(s);
            About = VcStore.About(s.Server);
        }
        public PropertyCollector PropertyCollector { get; private set; }
        public OptionManager Setting { get; private set; }
        public Folder RootFolder { get; private set; }
        public ExtensionManager ExtensionManager { get; private set; }
        public UserDirectory UserDirectory { get; private set; }
        public Profile.Host.ProfileManager HostProfileManager { get; private set; }
        public Profile.Cluster.ProfileManager ClusterProfileManager { get; private set; }
        public AboutInfo About { get; private set; }
    }

    public class ServiceInstance
    {
        private readonly Session s;
        internal ServiceInstance(Session s) { this.s = s; }
        public ServiceInstanceContent RetrieveContent() { s.Check(); return new ServiceInstanceContent(s); }
    }

    public abstract class ManagedEntity
    {
        internal readonly Session s;
        internal ManagedEntity(Session s, string id) { this.s = s; Id = id; }
        public string Id { get; private set; }
        public string ServerUuid { get { return s.ServerUuid; } }
        /// <summary>the entity's name as the store holds it</summary>
        public virtual string GetName() { return VcStore.Item(s.Server, Id).name; }
    }

    public class HostSystemArray : List<HostSystem> { }

    /// <summary>children of a folder; read as a HostSystemArray it holds every host below the folder</summary>
    public class ManagedEntityArray : List<ManagedEntity>
    {
        public static implicit operator HostSystemArray(ManagedEntityArray a)
        {
            var h = new HostSystemArray();
            foreach (var e in a)
                if (e is HostSystem) h.Add((HostSystem)e);
                else h.AddRange((HostSystemArray)Folder.Children(e.s, e.Id));
            return h;
        }
    }

    public class Folder : ManagedEntity
    {
        internal Folder(Session s, string id = null) : base(s, id ?? VcStore.Item(s.Server, null).id) { }
        public ManagedEntityArray GetChildEntity() { s.Check(); return Children(s, Id); }
        internal static ManagedEntityArray Children(Session s, string id)
        {
            var a = new ManagedEntityArray();
            foreach (var e in VcStore.Children(s.Server, id))
                a.Add(e.type == "HostSystem" ? new HostSystem(s, e.id) : e.type == "Folder" ? new Folder(s, e.id) : e.type == "Datacenter" ? new Datacenter(s, e.id)
                    : e.type == "ClusterComputeResource" ? new ClusterComputeResource(s, e.id) : (ManagedEntity)new ComputeResource(s, e.id));
            return a;
        }
    }

    public class Datacenter : ManagedEntity
    {
        internal Datacenter(Session s, string id) : base(s, id) { }
        public Folder GetHostFolder() { return new Folder(s, VcStore.Children(s.Server, Id).First(e => e.type == "Folder" && e.name == "host").id); }
    }

    public class ComputeResource : ManagedEntity
    {
        internal ComputeResource(Session s, string id) : base(s, id) { }
    }

    public class ClusterComputeResource : ComputeResource { internal ClusterComputeResource(Session s, string id) : base(s, id) { } }

    public class HostRuntimeInfo { public HostSystem.PowerState PowerState; public bool InMaintenanceMode; public string ConnectionState; }

    public class HostSystem : ManagedEntity
    {
        public enum PowerState { poweredOn, poweredOff, standBy, unknown }
        internal HostSystem(Session s, string id) : base(s, id) { }

        private HostData Data() { s.Check(); return VcStore.Host(s.Server, Id); }
        private void Change(Action<VimApi.VimHostState> change) { RequireConnected(); VcStore.UpdateHost(s.Server, Id, change); }

        public override string GetName() { return Data().Name; }
        public ConfigInfo GetConfig() { return Data().Config; }
        public HardwareInfo GetHardware() { return Data().Hardware; }
        public HostRuntimeInfo GetRuntime() { var d = Data(); return new HostRuntimeInfo { PowerState = d.Power, InMaintenanceMode = d.InMaintenanceMode, ConnectionState = d.ConnectionState }; }
        public ConfigManager GetConfigManager() { return new ConfigManager(this); }
        internal string BackupFirmware() { RequireConnected(); return VcStore.BackupHost(s.Server, Id); }

        public void Destroy() { s.Check(); VcStore.RemoveHost(s.Server, Id); }
        public void Disconnect() { s.Check(); VcStore.SetConnection(s.Server, Id, VimApi.HostSystemConnectionState.disconnected); }
        /// <summary>
        /// In this stub, cnxSpec is ignored, and the outcome depends only on the stored power
        /// state. In the vSphere API, a reconnect spec can supply the host name and credentials
        /// used to reach the host.
        /// </summary>
        public Task Reconnect(ConnectSpec cnxSpec)
        {
            s.Check();
            var info = new TaskInfo { State_ = TaskInfo.State.success, Result = this };
            if (Data().Power != PowerState.poweredOn) info = new TaskInfo { State_ = TaskInfo.State.error, Error = new LocalizedMethodFault { LocalizedMessage = "Host " + GetName() + " does not answer" } };
            else VcStore.SetConnection(s.Server, Id, VimApi.HostSystemConnectionState.connected);
            return new Task(info);
        }
        /// <summary>
        /// The timeout and evacuatePoweredOffVms arguments are ignored in this stub, and the
        /// maintenance flag changes at once. In the vSphere API, the timeout limits how long
        /// entering maintenance mode may take before it fails.
        /// </summary>
        public void Reboot(bool force) { RequireMaintenance(force, "reboot"); Change(h => { h.powerState = VimApi.HostSystemPowerState.poweredOn; h.bootTime = DateTime.Now; }); }
        public void Shutdown(bool force) { RequireMaintenance(force, "shut down"); Change(h => h.powerState = VimApi.HostSystemPowerState.poweredOff); VcStore.SetConnection(s.Server, Id, VimApi.HostSystemConnectionState.notResponding); }
        public void EnterMaintenanceMode(int timeout, bool evacuatePoweredOffVms) { Change(h => h.inMaintenanceMode = true); }
        /// <summary>
        /// The timeout argument is ignored in this stub, and the flag clears at once. In the
        /// vSphere API, the timeout limits how long exiting maintenance mode may take before it
        /// fails.
        /// </summary>
        public void ExitMaintenanceMode(int timeout) { Change(h => h.inMaintenanceMode = false); }
        public void EnableAdmin() { Change(h => h.config.adminDisabled = false); }
        public void DisableAdmin() { Change(h => h.config.adminDisabled = true); }

        private void RequireConnected()
        {
            var d = Data();
            if (d.ConnectionState != "connected") throw new InvalidOperationException("Host " + d.Name + " is not connected");
        }

        private void RequireMaintenance(bool force, string what)
        {
            RequireConnected();
            if (!force && !Data().InMaintenanceMode) throw new InvalidOperationException("Host " + GetName() + " must be in maintenance mode to " + what);
        }
    }

    public class LocalizedMethodFault { public string LocalizedMessage; public override string ToString() { return LocalizedMessage; } }

    public class TaskInfo
    {
        public enum State { queued, running, success, error }
        public State State_;
        public object Result;
        public LocalizedMethodFault Error;
    }

    public class Task
    {
        private readonly TaskInfo info;
        internal Task(TaskInfo info) { this.info = info; }
        public TaskInfo GetInfo() { return info; }
    }
}

namespace Vmomi.Option
{
    public class OptionValue { public string Key; public object Value; }
}
