// Stand-in for the vSphere Web Services SDK VimService proxy and the vCenter / ESXi server behind it (works on VimStore; no SOAP, no network).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace VimApi
{
    public class ComputeResourceConfigSpec { }

    class VimFault : Exception
    {
        public readonly MethodFault Fault;
        public VimFault(MethodFault f, string msg) : base(msg) { Fault = f; f.faultMessage = new[] { new LocalizableMessage { key = f.GetType().Name, message = msg } }; }
    }

    /// <summary>
    /// No SOAP request is sent: Url only picks the store through VimStore.HostOf. A fault comes out
    /// as a SoapException whose message starts with the fault type name and that carries no fault
    /// detail, unlike the real proxy, which sends the fault in the SOAP detail.
    /// </summary>
    [System.Web.Services.WebServiceBinding(Name = "VimBinding", Namespace = "urn:vim25")]
    public class VimService : SoapHttpClientProtocol
    {
        class Filter { public PropertyFilterSpec spec; public Dictionary<string, KeyValuePair<ManagedObjectReference, Dictionary<string, object>>> last; }
        string sessionKey;
        readonly Dictionary<string, Filter> filters = new Dictionary<string, Filter>();
        volatile bool cancel;
        int version, filterId;

        string Name { get { return VimStore.HostOf(Url); } }
        static ManagedObjectReference Mor(string type, string value) { return new ManagedObjectReference { type = type, Value = value }; }
        static VimFault Fault(MethodFault f, string msg) { return new VimFault(f, msg); }

        // Runs a call on this server's store; write=true saves it afterwards. Faults come out as SoapException.
        T Call<T>(bool write, bool session, Func<VimStoreData, T> f)
        {
            return VimStore.Locked(() =>
            {
                VimStoreData d = VimStore.Load(Name);
                if (d == null && !write) throw new WebException("Unable to connect to the remote server " + Url, WebExceptionStatus.ConnectFailure);
                if (d != null && d.kind == "HostAgent" && d.host.powerState != HostSystemPowerState.poweredOn)
                    throw new WebException("Unable to connect to the remote server " + Url, WebExceptionStatus.ConnectFailure);
                try
                {
                    if (d == null) return VimStore.Update(Name, f);
                    if (session && (sessionKey == null || !d.session.Any(s => s.key == sessionKey)))
                        throw Fault(new NotAuthenticated(), "The session is not authenticated.");
                    T r = f(d);
                    if (write) VimStore.Save(Name, d);
                    return r;
                }
                catch (VimFault e) { throw new SoapException(e.Fault.GetType().Name + ": " + e.Message, SoapException.ServerFaultCode); }
            });
        }
        void Do(Action<VimStoreData> f) { Call(true, true, d => { f(d); return 0; }); }

        // ---- service instance, sessions, extensions
        public ServiceContent RetrieveServiceContent(ManagedObjectReference _this)
        {
            return Call(true, false, d =>
            {
                bool vc = d.kind == "VirtualCenter";
                return new ServiceContent
                {
                    about = d.about,
                    rootFolder = Mor("Folder", d.entity.First(e => e.parent == null).id),
                    propertyCollector = Mor("PropertyCollector", "propertyCollector"),
                    sessionManager = Mor("SessionManager", vc ? "SessionManager" : "ha-sessionmgr"),
                    extensionManager = Mor("ExtensionManager", vc ? "ExtensionManager" : "ha-extension-manager"),
                    accountManager = vc ? null : Mor("HostLocalAccountManager", "ha-localacctmgr"),
                    hostProfileManager = vc ? Mor("HostProfileManager", "HostProfileManager") : null
                };
            });
        }

        /// <summary>
        /// On a store whose kind is not HostAgent, any non-empty user name logs in and the password
        /// is not checked, unlike a real vCenter. The locale argument is ignored.
        /// </summary>
        public UserSession Login(ManagedObjectReference _this, string userName, string password, string locale)
        {
            return Call(true, false, d =>
            {
                if (string.IsNullOrEmpty(userName)) throw Fault(new InvalidLogin(), "Cannot complete login due to an incorrect user name or password.");
                if (d.kind == "HostAgent")
                {
                    string pwd = userName == "root" ? d.host.rootPassword : d.host.user.Where(u => u.id == userName).Select(u => u.password).FirstOrDefault();
                    if (pwd == null || (pwd != string.Empty && pwd != password)) throw Fault(new InvalidLogin(), "Cannot complete login due to an incorrect user name or password.");
                }
                d.session.RemoveAll(s => s.key == sessionKey);
                UserSession us = new UserSession { key = Guid.NewGuid().ToString(), userName = userName, fullName = userName, loginTime = DateTime.Now, lastActiveTime = DateTime.Now };
                d.session.Add(us);
                sessionKey = us.key;
                return us;
            });
        }

        public void Logout(ManagedObjectReference _this)
        {
            Do(d => d.session.RemoveAll(s => s.key == sessionKey));
            sessionKey = null;
        }

        public Extension FindExtension(ManagedObjectReference _this, string extensionKey)
        {
            return Call(false, true, d => d.extension.FirstOrDefault(e => e.key == extensionKey));
        }

        public void RegisterExtension(ManagedObjectReference _this, Extension extension)
        {
            Do(d =>
            {
                if (d.extension.Any(e => e.key == extension.key)) throw Fault(new AlreadyExists { name = extension.key }, "The extension " + extension.key + " already exists.");
                d.extension.Add(extension);
            });
        }

        public void UpdateExtension(ManagedObjectReference _this, Extension extension)
        {
            Do(d =>
            {
                int i = d.extension.FindIndex(e => e.key == extension.key);
                if (i < 0) throw Fault(new NotFound(), "The extension " + extension.key + " is not registered.");
                d.extension[i] = extension;
            });
        }

        public void UnregisterExtension(ManagedObjectReference _this, string extensionKey)
        {
            Do(d => { if (d.extension.RemoveAll(e => e.key == extensionKey) == 0) throw Fault(new NotFound(), "The extension " + extensionKey + " is not registered."); });
        }

        // ---- property collector
        public ObjectContent[] RetrieveProperties(ManagedObjectReference _this, PropertyFilterSpec[] specSet)
        {
            return Call(false, true, d =>
            {
                List<ObjectContent> r = new List<ObjectContent>();
                foreach (PropertyFilterSpec s in specSet) r.AddRange(Retrieve(d, s));
                return r.Count == 0 ? null : r.ToArray();
            });
        }

        /// <summary>
        /// partialUpdates is ignored: WaitForUpdates always reports only the properties that
        /// changed for objects already seen.
        /// </summary>
        public ManagedObjectReference CreateFilter(ManagedObjectReference _this, PropertyFilterSpec spec, bool partialUpdates)
        {
            Call(false, true, d => 0);
            lock (filters)
            {
                ManagedObjectReference m = Mor("PropertyFilter", "session[" + sessionKey + "]filter-" + (++filterId));
                filters[m.Value] = new Filter { spec = spec };
                return m;
            }
        }

        public void DestroyPropertyFilter(ManagedObjectReference _this)
        {
            lock (filters)
                if (_this == null || !filters.Remove(_this.Value)) throw new SoapException("ManagedObjectNotFound: the property filter does not exist", SoapException.ServerFaultCode);
        }

        public void CancelWaitForUpdates(ManagedObjectReference _this) { cancel = true; }

        /// <summary>
        /// The version argument is ignored. Each call compares every filter's objects with what
        /// this proxy reported for that filter on its previous call, comparing properties by their
        /// XML form, and polls the store every 250 ms until something differs. A real server
        /// instead works out changes from the given version and waits on the server side.
        /// </summary>
        public UpdateSet WaitForUpdates(ManagedObjectReference _this, string version)
        {
            while (true)
            {
                if (cancel) { cancel = false; throw new SoapException("RequestCanceled: the request was canceled", SoapException.ServerFaultCode); }
                List<PropertyFilterUpdate> sets = new List<PropertyFilterUpdate>();
                lock (filters)
                    foreach (KeyValuePair<string, Filter> f in filters)
                    {
                        var now = new Dictionary<string, KeyValuePair<ManagedObjectReference, Dictionary<string, object>>>();
                        foreach (ObjectContent oc in Call(false, true, d => Retrieve(d, f.Value.spec)))
                            now[oc.obj.type + ":" + oc.obj.Value] = new KeyValuePair<ManagedObjectReference, Dictionary<string, object>>(oc.obj, (oc.propSet ?? new DynamicProperty[0]).ToDictionary(p => p.name, p => p.val));
                        List<ObjectUpdate> ou = new List<ObjectUpdate>();
                        var last = f.Value.last ?? new Dictionary<string, KeyValuePair<ManagedObjectReference, Dictionary<string, object>>>();
                        foreach (var o in now)
                        {
                            KeyValuePair<ManagedObjectReference, Dictionary<string, object>> old;
                            bool had = last.TryGetValue(o.Key, out old);
                            PropertyChange[] pc = o.Value.Value.Where(p => !had || !old.Value.ContainsKey(p.Key) || Xml(old.Value[p.Key]) != Xml(p.Value))
                                .Select(p => new PropertyChange { name = p.Key, op = "assign", val = p.Value })
                                .Concat(had ? old.Value.Keys.Where(k => !o.Value.Value.ContainsKey(k)).Select(k => new PropertyChange { name = k, op = "remove" }) : new PropertyChange[0]).ToArray();
                            if (!had || pc.Length > 0) ou.Add(new ObjectUpdate { kind = had ? ObjectUpdateKind.modify : ObjectUpdateKind.enter, obj = o.Value.Key, changeSet = pc });
                        }
                        foreach (var o in last.Where(o => !now.ContainsKey(o.Key)))
                            ou.Add(new ObjectUpdate { kind = ObjectUpdateKind.leave, obj = o.Value.Key, changeSet = new PropertyChange[0] });
                        f.Value.last = now;
                        if (ou.Count > 0) sets.Add(new PropertyFilterUpdate { filter = Mor("PropertyFilter", f.Key), objectSet = ou.ToArray() });
                    }
                if (sets.Count > 0) return new UpdateSet { version = (++this.version).ToString(), filterSet = sets.ToArray() };
                Thread.Sleep(250);
            }
        }

        static string Xml(object o)
        {
            if (o == null) return string.Empty;
            StringWriter w = new StringWriter();
            new XmlSerializer(o.GetType()).Serialize(w, o);
            return w.ToString();
        }

        static bool IsA(string type, string baseType)
        {
            return type == baseType || (baseType == "ComputeResource" && type == "ClusterComputeResource")
                || (baseType == "ManagedEntity" && new[] { "Folder", "Datacenter", "ComputeResource", "ClusterComputeResource", "ResourcePool", "HostSystem" }.Contains(type));
        }

        IEnumerable<ObjectContent> Retrieve(VimStoreData d, PropertyFilterSpec spec)
        {
            Dictionary<string, TraversalSpec> named = new Dictionary<string, TraversalSpec>();
            Action<SelectionSpec[]> collect = null;
            collect = set =>
            {
                foreach (TraversalSpec t in (set ?? new SelectionSpec[0]).OfType<TraversalSpec>())
                    if (t.name == null || !named.ContainsKey(t.name)) { if (t.name != null) named[t.name] = t; collect(t.selectSet); }
            };
            foreach (ObjectSpec os in spec.objectSet) collect(os.selectSet);

            Dictionary<string, ManagedObjectReference> found = new Dictionary<string, ManagedObjectReference>();
            List<string> order = new List<string>();
            Action<ManagedObjectReference> add = m => { string k = m.type + ":" + m.Value; if (!found.ContainsKey(k)) { found[k] = m; order.Add(k); } };
            Action<ManagedObjectReference, SelectionSpec[], int> walk = null;
            walk = (m, set, depth) =>
            {
                if (set == null || depth > 64) return;
                foreach (SelectionSpec s in set)
                {
                    TraversalSpec t = s as TraversalSpec;
                    if (t == null && s.name != null) named.TryGetValue(s.name, out t);
                    if (t == null || !IsA(m.type, t.type)) continue;
                    object v;
                    if (!Props(d, m).TryGetValue(t.path, out v)) continue;
                    foreach (ManagedObjectReference c in v is ManagedObjectReference[] ? (ManagedObjectReference[])v : new[] { v as ManagedObjectReference })
                    {
                        if (c == null) continue;
                        if (!t.skip) add(c);
                        walk(c, t.selectSet, depth + 1);
                    }
                }
            };
            foreach (ObjectSpec os in spec.objectSet)
            {
                if (!os.skip) add(os.obj);
                walk(os.obj, os.selectSet, 0);
            }
            foreach (string k in order)
            {
                ManagedObjectReference m = found[k];
                PropertySpec ps = spec.propSet.FirstOrDefault(p => IsA(m.type, p.type));
                if (ps == null) continue;
                Dictionary<string, object> all = Props(d, m);
                IEnumerable<string> names = ps.all || ps.pathSet == null || ps.pathSet.Length == 0 ? all.Keys : ps.pathSet;
                DynamicProperty[] dp = names.Distinct().Where(n => all.ContainsKey(n)).OrderBy(n => n, StringComparer.Ordinal)
                    .Select(n => new DynamicProperty { name = n, val = all[n] }).ToArray();
                yield return new ObjectContent { obj = m, propSet = dp.Length == 0 ? null : dp };
            }
        }

        // All set properties of an object, as the property collector reports them (unset and empty ones left out).
        Dictionary<string, object> Props(VimStoreData d, ManagedObjectReference m)
        {
            Dictionary<string, object> p = new Dictionary<string, object>();
            Action<string, object> set = (n, v) => { if (v != null && !(v is Array && ((Array)v).Length == 0)) p[n] = v; };
            switch (m.type)
            {
                case "Task":
                    VimTask t = d.task.FirstOrDefault(x => x.id == m.Value);
                    if (t == null) throw Fault(new NotFound(), "ManagedObjectNotFound: " + m.Value);
                    set("info.state", t.state); set("info.result", t.result); set("info.error", t.error);
                    return p;
                case "SessionManager":
                    set("sessionList", d.session.ToArray());
                    return p;
                case "HostProfileManager":
                    set("profile", d.profile.Select(x => Mor("HostProfile", x.id)).ToArray());
                    return p;
                case "HostProfile":
                    set("name", d.profile.Where(x => x.id == m.Value).Select(x => x.name).FirstOrDefault());
                    return p;
                case "Datastore":
                    string[] part = m.Value.Split('/');
                    VimHostState dh = HostState(d, Entity(d, part[0]));
                    set("name", dh != null && dh.datastore.Any(x => x.localPath == part[2]) ? part[2] : null);
                    return p;
            }
            VimEntity e = d.entity.FirstOrDefault(x => x.id == m.Value);
            if (e == null) throw Fault(new NotFound(), "ManagedObjectNotFound: " + m.Value);
            Func<VimEntity, ManagedObjectReference> mor = x => Mor(x.type, x.id);
            List<VimEntity> kids = d.entity.Where(x => x.parent == e.id).ToList();
            VimEntity parent = d.entity.FirstOrDefault(x => x.id == e.parent);
            set("name", e.name);
            set("parent", parent == null ? null : mor(parent));
            switch (e.type)
            {
                case "Folder": set("childEntity", kids.Select(mor).ToArray()); break;
                case "Datacenter": set("hostFolder", kids.Where(x => x.type == "Folder").Select(mor).FirstOrDefault()); break;
                case "ComputeResource":
                case "ClusterComputeResource":
                    set("host", kids.Where(x => x.type == "HostSystem").Select(mor).ToArray());
                    set("resourcePool", kids.Where(x => x.type == "ResourcePool").Select(mor).FirstOrDefault());
                    break;
                case "ResourcePool":
                    VimEntity o = parent;
                    while (o != null && !IsA(o.type, "ComputeResource")) o = d.entity.FirstOrDefault(x => x.id == o.parent);
                    set("owner", o == null ? null : mor(o));
                    break;
                case "HostSystem":
                    VimHostState h = HostState(d, e);
                    if (h == null) break;
                    ManagedObjectReference me = mor(e);
                    HostRuntimeInfo rt = new HostRuntimeInfo { connectionState = Connection(d, e, h), powerState = h.powerState, inMaintenanceMode = h.inMaintenanceMode, bootTime = h.bootTime };
                    h.config.host = me;
                    h.config.sslThumbprintInfo = new HostSslThumbprintInfo { principal = h.thumbprint };
                    set("config", h.config);
                    set("configManager", new HostConfigManager
                    {
                        networkSystem = Mor("HostNetworkSystem", e.id + "/networkSystem"),
                        dateTimeSystem = Mor("HostDateTimeSystem", e.id + "/dateTimeSystem"),
                        advancedOption = Mor("OptionManager", e.id + "/advancedOption"),
                        datastoreSystem = Mor("HostDatastoreSystem", e.id + "/datastoreSystem"),
                        firmwareSystem = Mor("HostFirmwareSystem", e.id + "/firmwareSystem"),
                        patchManager = Mor("HostPatchManager", e.id + "/patchManager")
                    });
                    set("runtime", rt);
                    set("summary", new HostListSummary { host = me, runtime = rt, config = new HostListSummaryConfigInfo { name = e.name, sslThumbprint = h.thumbprint } });
                    set("datastore", h.datastore.Select(x => Mor("Datastore", e.id + "/ds/" + x.localPath)).ToArray());
                    break;
            }
            return p;
        }

        // ---- hosts
        static VimEntity Entity(VimStoreData d, string id)
        {
            VimEntity e = d.entity.FirstOrDefault(x => x.id == id);
            if (e == null) throw Fault(new NotFound(), "ManagedObjectNotFound: " + id);
            return e;
        }

        // The host a HostSystem or one of its managers refers to (on an ESXi host the account manager means itself).
        static VimEntity HostEntity(VimStoreData d, ManagedObjectReference m)
        {
            if (m == null) throw Fault(new NotFound(), "ManagedObjectNotFound: null");
            if (m.type == "HostLocalAccountManager") return d.entity.First(x => x.type == "HostSystem");
            VimEntity e = Entity(d, m.Value.Split('/')[0]);
            if (e.type != "HostSystem") throw Fault(new NotFound(), "ManagedObjectNotFound: " + m.Value);
            return e;
        }

        VimHostState HostState(VimStoreData d, VimEntity e)
        {
            if (d.kind == "HostAgent") return d.host;
            VimStoreData h = VimStore.Load(e.host);
            return h == null ? null : h.host;
        }

        static HostSystemConnectionState Connection(VimStoreData d, VimEntity e, VimHostState h)
        {
            if (d.kind == "HostAgent") return HostSystemConnectionState.connected;
            if (e.connectionState == HostSystemConnectionState.connected && h.powerState != HostSystemPowerState.poweredOn) return HostSystemConnectionState.notResponding;
            return e.connectionState;
        }

        // Changes the host behind m and saves its ESXi file; reach=true refuses hosts the server cannot talk to.
        T OnHost<T>(VimStoreData d, ManagedObjectReference m, bool reach, Func<VimHostState, VimEntity, T> f)
        {
            VimEntity e = HostEntity(d, m);
            VimStoreData hd = d.kind == "HostAgent" ? d : VimStore.Load(e.host);
            if (hd == null) throw Fault(new NoHost { name = e.host }, "Cannot contact the specified host (" + e.host + ").");
            if (reach && Connection(d, e, hd.host) != HostSystemConnectionState.connected)
                throw Fault(new InvalidState(), "The host " + e.name + " is not connected.");
            T r = f(hd.host, e);
            if (hd != d) VimStore.Save(e.host, hd);
            return r;
        }
        void HostDo(ManagedObjectReference m, Action<VimHostState> f) { Do(d => OnHost(d, m, true, (h, e) => { f(h); return 0; })); }

        /// <summary>
        /// The operation runs to its end before the task reference is returned, so the task is
        /// already in success or error state, where a real server may report it queued or running
        /// first. Once more than 100 tasks are stored, the oldest is dropped, so at most 100 are
        /// kept.
        /// </summary>
        ManagedObjectReference Task(Func<VimStoreData, object> op)
        {
            return Call(true, true, d =>
            {
                VimTask t = new VimTask { id = "task-" + d.nextId++ };
                try { t.result = op(d); t.state = TaskInfoState.success; }
                catch (VimFault f) { t.state = TaskInfoState.error; t.error = new LocalizedMethodFault { fault = f.Fault, localizedMessage = f.Message }; }
                d.task.Add(t);
                if (d.task.Count > 100) d.task.RemoveAt(0);
                return Mor("Task", t.id);
            });
        }
        ManagedObjectReference HostTask(ManagedObjectReference m, bool reach, Action<VimHostState, VimEntity> f)
        {
            return Task(d => OnHost<object>(d, m, reach, (h, e) => { f(h, e); return null; }));
        }

        static void Connect(VimHostState h, HostConnectSpec spec, string knownThumbprint)
        {
            string tp = spec.sslThumbprint ?? knownThumbprint;
            if (tp == null || !string.Equals(tp, h.thumbprint, StringComparison.OrdinalIgnoreCase))
                throw Fault(new SSLVerifyFault { selfSigned = true, thumbprint = h.thumbprint }, "Authenticity of the host's SSL certificate is not verified.");
            if (spec.userName != null && (spec.userName != "root" || (h.rootPassword != string.Empty && h.rootPassword != spec.password)))
                throw Fault(new InvalidLogin(), "Cannot complete login due to an incorrect user name or password.");
        }

        ManagedObjectReference Add(ManagedObjectReference parent, string parentType, HostConnectSpec spec, bool connected)
        {
            return Task(d =>
            {
                VimEntity p = Entity(d, parent.Value);
                if (d.kind != "VirtualCenter" || !IsA(p.type, parentType)) throw Fault(new InvalidState(), "Hosts cannot be added to " + p.name + ".");
                string name = VimStore.HostOf(spec.hostName);
                VimStoreData hd = VimStore.Load(name);
                if (hd == null || hd.kind != "HostAgent" || hd.host.powerState != HostSystemPowerState.poweredOn)
                    throw Fault(new NoHost { name = name }, "Cannot contact the specified host (" + name + ").");
                if (d.entity.Any(x => x.type == "HostSystem" && x.host == name)) throw Fault(new AlreadyExists { name = name }, "The host " + name + " is already managed.");
                Connect(hd.host, spec, null);
                if (parentType == "Folder") p = d.Add("ComputeResource", name, p.id, "domain-s" + d.nextId++);
                VimEntity e = d.Add("HostSystem", name, p.id, "host-" + d.nextId++);
                e.host = name;
                e.sslThumbprint = hd.host.thumbprint;
                e.connectionState = connected ? HostSystemConnectionState.connected : HostSystemConnectionState.disconnected;
                return Mor("HostSystem", e.id);
            });
        }

        /// <summary>
        /// The resourcePool and license arguments are ignored.
        /// </summary>
        public ManagedObjectReference AddHost_Task(ManagedObjectReference _this, HostConnectSpec spec, bool asConnected, ManagedObjectReference resourcePool, string license)
        {
            return Add(_this, "ClusterComputeResource", spec, asConnected);
        }

        /// <summary>
        /// The compResSpec and license arguments are ignored.
        /// </summary>
        public ManagedObjectReference AddStandaloneHost_Task(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected, string license)
        {
            return Add(_this, "Folder", spec, addConnected);
        }

        public ManagedObjectReference ReconnectHost_Task(ManagedObjectReference _this, HostConnectSpec cnxSpec, HostSystemReconnectSpec reconnectSpec)
        {
            return HostTask(_this, false, (h, e) =>
            {
                if (h.powerState != HostSystemPowerState.poweredOn) throw Fault(new NoHost { name = e.host }, "Cannot contact the specified host (" + e.host + ").");
                Connect(h, cnxSpec ?? new HostConnectSpec(), e.sslThumbprint);
                e.sslThumbprint = h.thumbprint;
                e.connectionState = HostSystemConnectionState.connected;
            });
        }

        public ManagedObjectReference DisconnectHost_Task(ManagedObjectReference _this)
        {
            return HostTask(_this, false, (h, e) => e.connectionState = HostSystemConnectionState.disconnected);
        }

        public ManagedObjectReference Destroy_Task(ManagedObjectReference _this)
        {
            return Task(d =>
            {
                VimEntity e = Entity(d, _this.Value);
                if (e.parent == null) throw Fault(new InvalidState(), "The root folder cannot be removed.");
                VimEntity p = d.entity.First(x => x.id == e.parent);
                if (e.type == "HostSystem" && p.type == "ComputeResource") e = p;
                List<string> gone = new List<string> { e.id };
                for (int i = 0; i < gone.Count; i++) gone.AddRange(d.entity.Where(x => x.parent == gone[i]).Select(x => x.id));
                d.entity.RemoveAll(x => gone.Contains(x.id));
                return null;
            });
        }

        /// <summary>
        /// The timeout and evacuation arguments are ignored, and the host enters maintenance mode
        /// at once.
        /// </summary>
        public ManagedObjectReference EnterMaintenanceMode_Task(ManagedObjectReference _this, int timeout, bool evacuatePoweredOffVms, bool evacuatePoweredOffVmsSpecified)
        {
            return HostTask(_this, true, (h, e) => h.inMaintenanceMode = true);
        }

        /// <summary>
        /// The timeout is ignored, and the host leaves maintenance mode at once.
        /// </summary>
        public ManagedObjectReference ExitMaintenanceMode_Task(ManagedObjectReference _this, int timeout)
        {
            return HostTask(_this, true, (h, e) => h.inMaintenanceMode = false);
        }

        /// <summary>
        /// The timeout and evacuation arguments are ignored, and the host is in standBy as soon as
        /// the task returns.
        /// </summary>
        public ManagedObjectReference PowerDownHostToStandBy_Task(ManagedObjectReference _this, int timeoutSec, bool evacuatePoweredOffVms, bool evacuatePoweredOffVmsSpecified)
        {
            return HostTask(_this, true, (h, e) => h.powerState = HostSystemPowerState.standBy);
        }

        /// <summary>
        /// timeoutSec is ignored, and the host is powered on at once.
        /// </summary>
        public ManagedObjectReference PowerUpHostFromStandBy_Task(ManagedObjectReference _this, int timeoutSec)
        {
            return HostTask(_this, false, (h, e) =>
            {
                if (h.powerState != HostSystemPowerState.standBy) throw Fault(new InvalidState(), "The host is not in standby mode.");
                h.powerState = HostSystemPowerState.poweredOn;
                h.bootTime = DateTime.Now;
            });
        }

        static void NeedMaintenance(VimHostState h, bool force)
        {
            if (!force && !h.inMaintenanceMode) throw Fault(new InvalidState(), "The operation is not allowed in the current state: the host is not in maintenance mode.");
        }

        /// <summary>
        /// The host does not go down: it stays powered on, and only its boot time moves to now.
        /// </summary>
        public ManagedObjectReference RebootHost_Task(ManagedObjectReference _this, bool force)
        {
            return HostTask(_this, true, (h, e) => { NeedMaintenance(h, force); h.bootTime = DateTime.Now; });
        }

        public ManagedObjectReference ShutdownHost_Task(ManagedObjectReference _this, bool force)
        {
            return HostTask(_this, true, (h, e) => { NeedMaintenance(h, force); h.powerState = HostSystemPowerState.poweredOff; });
        }

        public void EnterLockdownMode(ManagedObjectReference _this)
        {
            HostDo(_this, h => h.config.adminDisabled = true);
        }

        public void UpdateUser(ManagedObjectReference _this, HostAccountSpec user)
        {
            HostDo(_this, h =>
            {
                HostAccountSpec u = h.user.FirstOrDefault(x => x.id == user.id);
                if (user.id == "root") h.rootPassword = user.password ?? h.rootPassword;
                else if (u == null) throw Fault(new NotFound(), "The user " + user.id + " does not exist.");
                else u.password = user.password ?? u.password;
            });
        }

        public void UpdatePortGroup(ManagedObjectReference _this, string pgName, HostPortGroupSpec portgrp)
        {
            HostDo(_this, h =>
            {
                HostPortGroup pg = (h.config.network.portgroup ?? new HostPortGroup[0]).FirstOrDefault(x => x.spec.name == pgName);
                if (pg == null) throw Fault(new NotFound(), "The port group " + pgName + " does not exist.");
                pg.spec = portgrp;
                pg.key = "key-vim.host.PortGroup-" + portgrp.name;
            });
        }

        public void UpdateVirtualNic(ManagedObjectReference _this, string device, HostVirtualNicSpec nic)
        {
            HostDo(_this, h =>
            {
                HostVirtualNic v = (h.config.network.vnic ?? new HostVirtualNic[0]).FirstOrDefault(x => x.device == device);
                if (v == null) throw Fault(new NotFound(), "The virtual NIC " + device + " does not exist.");
                if (nic.ip != null) v.spec.ip = nic.ip;
                if (nic.mac != null) v.spec.mac = nic.mac;
            });
        }

        /// <summary>
        /// Only ntpConfig is taken from the given config; its other parts are ignored.
        /// </summary>
        public void UpdateDateTimeConfig(ManagedObjectReference _this, HostDateTimeConfig config)
        {
            HostDo(_this, h => { if (config.ntpConfig != null) h.config.dateTimeInfo.ntpConfig = config.ntpConfig; });
        }

        public void UpdateDateTime(ManagedObjectReference _this, DateTime dateTime)
        {
            HostDo(_this, h => h.clockOffset = (dateTime - DateTime.Now).TotalSeconds);
        }

        public void UpdateOptions(ManagedObjectReference _this, OptionValue[] changedValue)
        {
            HostDo(_this, h =>
            {
                List<OptionValue> o = (h.config.option ?? new OptionValue[0]).ToList();
                foreach (OptionValue v in changedValue)
                {
                    o.RemoveAll(x => x.key == v.key);
                    o.Add(v);
                }
                h.config.option = o.ToArray();
            });
        }

        /// <summary>
        /// No NAS volume is mounted, and the remote host and path are not checked. Only the local
        /// path is recorded, and it must be unique on the host.
        /// </summary>
        public ManagedObjectReference CreateNasDatastore(ManagedObjectReference _this, HostNasVolumeSpec spec)
        {
            return Call(true, true, d => OnHost(d, _this, true, (h, e) =>
            {
                if (h.datastore.Any(x => x.localPath == spec.localPath)) throw Fault(new AlreadyExists { name = spec.localPath }, "The datastore " + spec.localPath + " already exists.");
                h.datastore.Add(spec);
                return Mor("Datastore", e.id + "/ds/" + spec.localPath);
            }));
        }

        public void RemoveDatastore(ManagedObjectReference _this, ManagedObjectReference datastore)
        {
            HostDo(_this, h =>
            {
                string[] part = datastore.Value.Split('/');
                if (part.Length < 3 || h.datastore.RemoveAll(x => x.localPath == part[2]) == 0) throw Fault(new NotFound(), "The datastore " + datastore.Value + " does not exist.");
            });
        }

        // ---- firmware: a bundle is the host's VimHostState as XML, handed over through file:// URLs in the store folder
        static readonly XmlSerializer bundle = new XmlSerializer(typeof(VimHostState));

        public string BackupFirmwareConfiguration(ManagedObjectReference _this)
        {
            return Call(false, true, d => OnHost(d, _this, true, (h, e) =>
            {
                string p = VimStore.PathOf(e.host, ".bundle.tgz");
                using (FileStream f = new FileStream(p, FileMode.Create)) bundle.Serialize(f, h);
                return new Uri(p).AbsoluteUri;
            }));
        }

        public string QueryFirmwareConfigUploadURL(ManagedObjectReference _this)
        {
            return Call(false, true, d => OnHost(d, _this, true, (h, e) => new Uri(VimStore.PathOf(e.host, ".upload.tgz")).AbsoluteUri));
        }

        public void RestoreFirmwareConfiguration(ManagedObjectReference _this, bool force)
        {
            Do(d => OnHost(d, _this, true, (h, e) =>
            {
                string p = VimStore.PathOf(e.host, ".upload.tgz");
                if (!File.Exists(p)) throw Fault(new InvalidState(), "No configuration bundle was uploaded.");
                VimHostState b;
                try { using (FileStream f = File.OpenRead(p)) b = (VimHostState)bundle.Deserialize(f); }
                catch (InvalidOperationException) { throw Fault(new InvalidState(), "The uploaded file is not a configuration bundle."); }
                if (!force && b.thumbprint != h.thumbprint) throw Fault(new InvalidState(), "The bundle was taken from another host.");
                h.config = b.config; h.rootPassword = b.rootPassword; h.user = b.user; h.datastore = b.datastore;
                h.bootTime = DateTime.Now;
                File.Delete(p);
                return 0;
            }));
        }

        /// <summary>
        /// The host is not rebooted. The factory state is rebuilt from its current host name, first
        /// physical NIC MAC, first vNIC IP and product, the root password is emptied, and the boot
        /// time is set to now.
        /// </summary>
        public void ResetFirmwareToFactoryDefaults(ManagedObjectReference _this)
        {
            HostDo(_this, h =>
            {
                VimStore.Factory(h, h.config.network.dnsConfig.hostName, h.config.network.pnic[0].mac, h.config.network.vnic[0].spec.ip.ipAddress, h.config.product);
                h.rootPassword = string.Empty;
                h.config.adminDisabled = false;
                h.bootTime = DateTime.Now;
            });
        }

        // ---- patches
        public ManagedObjectReference InstallHostPatchV2_Task(ManagedObjectReference _this, string[] metaUrls, string[] bundleUrls, string[] vibUrls, HostPatchManagerPatchManagerOperationSpec spec)
        {
            return Task(d => OnHost(d, _this, true, (h, e) =>
            {
                // Nothing is downloaded, and bundleUrls and vibUrls are ignored. The bulletin IDs
                // are the words after each -b in spec.cmdOption, or, when there are none, the
                // metaUrls strings themselves. For example, "-b A -b B" records A and B as
                // installed now, replacing earlier entries with the same ID.
                string[] opt = (spec == null || spec.cmdOption == null ? string.Empty : spec.cmdOption).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                List<string> ids = opt.Select((x, i) => x == "-b" && i + 1 < opt.Length ? opt[i + 1] : null).Where(x => x != null).ToList();
                if (ids.Count == 0) ids.AddRange(metaUrls ?? new string[0]);
                if (ids.Count == 0) throw Fault(new InvalidState(), "No patch was given.");
                foreach (string id in ids) { h.bulletin.RemoveAll(x => x.id == id); h.bulletin.Add(new VimBulletin { id = id, installDate = DateTime.Now }); }
                return (object)new HostPatchManagerResult { version = "1.0", xmlResult = Bulletins(h.bulletin.Where(x => ids.Contains(x.id))) };
            }));
        }

        /// <summary>
        /// The spec is ignored, and every bulletin recorded on the host is listed.
        /// </summary>
        public ManagedObjectReference QueryHostPatch_Task(ManagedObjectReference _this, HostPatchManagerPatchManagerOperationSpec spec)
        {
            return Task(d => OnHost(d, _this, true, (h, e) => (object)new HostPatchManagerResult { version = "1.0", xmlResult = Bulletins(h.bulletin) }));
        }

        static string Bulletins(IEnumerable<VimBulletin> list)
        {
            StringBuilder s = new StringBuilder("<esxupdate-response><version>1.0</version>");
            // No real release date is kept, so releaseDate repeats installDate, and the summary
            // repeats the ID.
            foreach (VimBulletin b in list)
                s.AppendFormat("<bulletin><id>{0}</id><summary>{0}</summary><releaseDate>{1:s}</releaseDate><installDate>{1:s}</installDate></bulletin>", System.Security.SecurityElement.Escape(b.id), b.installDate);
            return s.Append("</esxupdate-response>").ToString();
        }

        // ---- host profiles
        public ManagedObjectReference[] FindAssociatedProfile(ManagedObjectReference _this, ManagedObjectReference entity)
        {
            return Call(false, true, d =>
            {
                ManagedObjectReference[] r = d.profile.Where(x => x.entity != null && x.entity.Contains(entity.Value)).Select(x => Mor("HostProfile", x.id)).ToArray();
                return r.Length == 0 ? null : r;
            });
        }

        /// <summary>
        /// Only option values are produced: the profile's stored options plus, for each required
        /// input, one option per given parameter, keyed profilePath.key. No other host
        /// configuration is built.
        /// </summary>
        public ProfileExecuteResult ExecuteHostProfile(ManagedObjectReference _this, ManagedObjectReference host, ProfileDeferredPolicyOptionParameter[] deferredParam)
        {
            return Call(false, true, d =>
            {
                VimProfile pr = d.profile.FirstOrDefault(x => x.id == _this.Value);
                if (pr == null) throw Fault(new NotFound(), "ManagedObjectNotFound: " + _this.Value);
                HostEntity(d, host);
                List<ProfileDeferredPolicyOptionParameter> given = (deferredParam ?? new ProfileDeferredPolicyOptionParameter[0]).ToList();
                List<ProfileDeferredPolicyOptionParameter> missing = new List<ProfileDeferredPolicyOptionParameter>();
                List<OptionValue> opt = (pr.option ?? new OptionValue[0]).ToList();
                foreach (ProfileDeferredPolicyOptionParameter need in pr.input ?? new ProfileDeferredPolicyOptionParameter[0])
                {
                    ProfileDeferredPolicyOptionParameter g = given.FirstOrDefault(x => x.inputPath != null && x.inputPath.policyId == need.inputPath.policyId && x.inputPath.profilePath == need.inputPath.profilePath);
                    if (g == null || g.parameter == null || need.parameter.Any(k => !g.parameter.Any(x => x.key == k.key && x.value != null)))
                        missing.Add(new ProfileDeferredPolicyOptionParameter { inputPath = need.inputPath, parameter = need.parameter.Select(k => new KeyAnyValue { key = k.key }).ToArray() });
                    else
                        opt.AddRange(g.parameter.Select(x => new OptionValue { key = need.inputPath.profilePath + "." + x.key, value = x.value }));
                }
                if (missing.Count > 0) return new ProfileExecuteResult { status = "needInput", requireInput = missing.ToArray() };
                return new ProfileExecuteResult { status = "success", configSpec = new HostConfigSpec { option = opt.ToArray() }, requireInput = deferredParam };
            });
        }

        /// <summary>
        /// Only configSpec.option is applied, each option replacing any with the same key;
        /// userInput and every other part of the spec are ignored.
        /// </summary>
        public ManagedObjectReference ApplyHostConfig_Task(ManagedObjectReference _this, ManagedObjectReference host, HostConfigSpec configSpec, ProfileDeferredPolicyOptionParameter[] userInput)
        {
            return HostTask(host, true, (h, e) =>
            {
                List<OptionValue> o = (h.config.option ?? new OptionValue[0]).ToList();
                foreach (OptionValue v in configSpec.option ?? new OptionValue[0]) { o.RemoveAll(x => x.key == v.key); o.Add(v); }
                h.config.option = o.ToArray();
            });
        }
    }
}
