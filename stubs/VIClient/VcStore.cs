// Binding of the client stand-in to the vCenter stand-in's store (stubs/vCenter VimStore): sessions, extensions, hosts and profiles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using V = VimApi;

namespace Vmomi
{
    public class HostData
    {
        public string Name, ConnectionState;
        public HostSystem.PowerState Power;
        public bool InMaintenanceMode;
        public Host.ConfigInfo Config;
        public Host.HardwareInfo Hardware;
    }

    public class ProfileArg { public string Key; public List<string> Values = new List<string>(); }
    public class ProfileMessage { public string Key, Message; public List<ProfileArg> Args = new List<ProfileArg>(); }
    public class ProfileData
    {
        public string Name, Annotation, Kind = "host";
        public DateTime Created, Modified;
        public List<string> Entities = new List<string>();
        public List<ProfileMessage> Messages = new List<ProfileMessage>();
    }

    internal static class VcStore
    {
        private static V.VimStoreData Server(string server) { return V.VimStore.Load(server) ?? V.VimStore.Update(server, d => d); }

        public static string Login(string server, string user)
        {
            if (string.IsNullOrEmpty(user)) throw new UnauthorizedAccessException("Empty user name");
            string key = Guid.NewGuid().ToString();
            V.VimStore.Update(server, d => { d.session.Add(new V.UserSession { key = key, userName = user, fullName = user, loginTime = DateTime.Now, lastActiveTime = DateTime.Now }); return 0; });
            return key;
        }

        public static string SessionUser(string server, string key)
        {
            var d = V.VimStore.Load(server);
            var s = d?.session.Find(u => string.Equals(u.key, key, StringComparison.OrdinalIgnoreCase));
            return s?.userName;
        }

        public static string ServerUuid(string server) { return Server(server).about.instanceUuid; }

        public static AboutInfo About(string server)
        {
            var a = Server(server).about;
            return new AboutInfo { Name = server, FullName = a.fullName, Version = a.version, Build = a.build, ProductLineId = a.productLineId, InstanceUuid = a.instanceUuid };
        }

        public static IEnumerable<KeyValuePair<string, string>> Settings(string server)
        {
            yield return new KeyValuePair<string, string>("VirtualCenter.InstanceName", V.VimStore.HostOf(server));
        }

        public static Extension FindExtension(string server, string key)
        {
            var e = V.VimStore.Load(server)?.extension.Find(x => x.key == key);
            if (e == null) return null;
            var r = new Extension { Key = e.key, Version = e.version };
            r.Server.AddRange((e.server ?? new V.ExtensionServerInfo[0]).Select(s => new ExtensionServerInfo { Url = s.url }));
            r.Client.AddRange((e.client ?? new V.ExtensionClientInfo[0]).Select(c => new ExtensionClientInfo { Url = c.url }));
            return r;
        }

        // Group membership: the vCenter stand-in keeps no directory, so it lives beside its file as "<name>.groups",
        // one line per group: "group: user, user".
        private static readonly object GroupsGate = new object();
        private static string GroupsFile(string server) { return V.VimStore.PathOf(server, ".groups"); }

        public static bool IsInGroup(string server, string user, string group)
        {
            string f = GroupsFile(server);
            if (!File.Exists(f)) return false;
            return File.ReadAllLines(f).Select(l => l.Split(new[] { ':' }, 2)).Any(p => p.Length == 2
                && string.Equals(p[0].Trim(), group, StringComparison.OrdinalIgnoreCase)
                && p[1].Split(',').Any(u => string.Equals(u.Trim(), user, StringComparison.OrdinalIgnoreCase)));
        }

        public static void AddToGroup(string server, string user, string group)
        {
            if (IsInGroup(server, user, group)) return;
            lock (GroupsGate)
            {
                var lines = File.Exists(GroupsFile(server)) ? File.ReadAllLines(GroupsFile(server)).ToList() : new List<string>();
                int i = lines.FindIndex(l => string.Equals(l.Split(':')[0].Trim(), group, StringComparison.OrdinalIgnoreCase));
                if (i < 0) lines.Add(group + ": " + user); else lines[i] += ", " + user;
                File.WriteAllLines(GroupsFile(server), lines);
            }
        }

        private static V.VimEntity Entity(V.VimStoreData d, string id)
        {
            var e = d.entity.Find(x => x.id == id && x.type == "HostSystem");
            if (e == null) throw new KeyNotFoundException("No host " + id);
            return e;
        }

        public static IEnumerable<string> HostIds(string server) { return Server(server).entity.Where(e => e.type == "HostSystem").Select(e => e.id).ToList(); }
        public static V.VimEntity Item(string server, string id) { return Server(server).entity.First(e => id == null ? e.parent == null : e.id == id); }
        public static List<V.VimEntity> Children(string server, string id) { return Server(server).entity.Where(e => e.parent == id).ToList(); }

        private static string HostFile(string server, string id) { var e = Entity(Server(server), id); return e.host ?? e.name; }

        public static HostData Host(string server, string id)
        {
            var e = Entity(Server(server), id);
            var h = V.VimStore.Load(e.host ?? e.name)?.host;
            var data = new HostData { Name = e.name, ConnectionState = e.connectionState.ToString() };
            if (h == null) { data.Power = HostSystem.PowerState.unknown; return data; }
            data.Power = (HostSystem.PowerState)Enum.Parse(typeof(HostSystem.PowerState), h.powerState.ToString());
            data.InMaintenanceMode = h.inMaintenanceMode;
            data.Config = ToConfig(h);
            return data;
        }

        public static void UpdateHost(string server, string id, Action<V.VimHostState> change)
        {
            V.VimStore.Update(HostFile(server, id), d =>
            {
                if (d.host == null) throw new InvalidOperationException("Host " + id + " does not answer");
                change(d.host);
                return 0;
            });
        }

        public static void SetConnection(string server, string id, V.HostSystemConnectionState state)
        {
            V.VimStore.Update(server, d => Entity(d, id).connectionState = state);
        }

        public static void RemoveHost(string server, string id)
        {
            V.VimStore.Update(server, d => d.entity.Remove(Entity(d, id)));
        }

        public static string BackupHost(string server, string id)
        {
            var h = V.VimStore.Load(HostFile(server, id))?.host;
            if (h == null) throw new InvalidOperationException("Host " + id + " does not answer");
            string path = V.VimStore.PathOf(HostFile(server, id), ".configBundle.xml");
            using (var f = File.Create(path)) new XmlSerializer(typeof(V.HostConfigInfo)).Serialize(f, h.config);
            return new Uri(path).AbsoluteUri;
        }

        public static IEnumerable<ProfileData> Profiles(string server)
        {
            var file = new FileInfo(V.VimStore.PathOf(server));
            foreach (var p in Server(server).profile)
            {
                // Every profile takes its created and modified times from the store file's times,
                // unlike real profiles, which keep their own.
                var d = new ProfileData { Name = p.name, Created = file.CreationTime, Modified = file.LastWriteTime };
                d.Annotation = (p.option ?? new V.OptionValue[0]).Where(o => o.key == "annotation").Select(o => Convert.ToString(o.value)).FirstOrDefault() ?? string.Empty;
                d.Entities.AddRange(p.entity ?? new string[0]);
                var input = p.input ?? new V.ProfileDeferredPolicyOptionParameter[0];
                var user = input.Where(i => i.inputPath.policyId == "ADUserNamePolicy").Select(i => Convert.ToString(i.parameter?.FirstOrDefault()?.value)).FirstOrDefault();
                if (user != null)
                    d.Messages.Add(new ProfileMessage { Key = "com.vmware.vim.profile.Profile.ActiveDirectoryProfile._briefDescription", Message = "Join the domain as user '" + user + "'" });
                const string pg = "network.hostPortGroup[\"key-vim-profile-host-HostPortgroupProfile-";
                var ips = input.Where(i => i.inputPath.policyId == "IpAddressPolicy" && i.inputPath.profilePath.StartsWith(pg))
                    .Select(i => i.inputPath.profilePath.Substring(pg.Length).Split('"')[0] + "[user specified IP address]").ToList();
                if (ips.Count > 0)
                {
                    var m = new ProfileMessage { Key = "com.vmware.vim.profile.Profile.HostPortGroupProfile._briefDescription", Message = "Port groups" };
                    m.Args.Add(new ProfileArg { Key = "portgroups", Values = ips });
                    d.Messages.Add(m);
                }
                yield return d;
            }
        }

        private static Host.ConfigInfo ToConfig(V.VimHostState h)
        {
            var c = h.config ?? new V.HostConfigInfo();
            var r = new Host.ConfigInfo();
            var a = c.product ?? new V.AboutInfo();
            r.Product = new AboutInfo { FullName = a.fullName, Version = a.version, Build = a.build, ProductLineId = a.productLineId, InstanceUuid = a.instanceUuid };
            var n = c.network ?? new V.HostNetworkInfo();
            var dns = n.dnsConfig ?? new V.HostDnsConfig();
            r.Network.DnsConfig = new Host.DnsConfig { Dhcp = dns.dhcp, HostName = dns.hostName, DomainName = dns.domainName, Address = (dns.address ?? new string[0]).ToList() };
            r.Network.IpRouteConfig.DefaultGateway = r.Network.ConsoleIpRouteConfig.DefaultGateway = n.ipRouteConfig?.defaultGateway;
            // IPv6 is always reported off, and the MTUs and port counts below are fixed at 1500
            // and 128 whatever the host's stored config holds; a real host reports its configured
            // values.
            r.Network.IpV6Enabled = false;
            r.Network.Pnic = (n.pnic ?? new V.PhysicalNic[0]).Select(p => new Host.PhysicalNic { Device = p.device, Mac = p.mac }).ToList();
            foreach (var v in n.vnic ?? new V.HostVirtualNic[0])
            {
                var ip = v.spec?.ip ?? new V.HostIpConfig();
                r.Network.Vnic.Add(new Host.VirtualNic { Device = v.device, Portgroup = v.portgroup, Spec = new Host.VirtualNic.Specification { Mac = v.spec?.mac, Mtu = 1500, Ip = new Host.IpConfig { Dhcp = ip.dhcp, IpAddress = ip.ipAddress, SubnetMask = ip.subnetMask } } });
            }
            r.Network.ConsoleVnic.AddRange(r.Network.Vnic.Where(v => v.Portgroup == "Management Network" || v.Portgroup == "Service Console"));
            foreach (var g in (n.portgroup ?? new V.HostPortGroup[0]).Where(p => p.spec != null).GroupBy(p => p.spec.vswitchName))
            {
                var sw = new Host.VirtualSwitch { Name = g.Key, NumPorts = 128, Mtu = 1500 };
                if (g.Key == "vSwitch0") sw.Pnic.AddRange(r.Network.Pnic);
                sw.Spec = new Host.VirtualSwitch.Specification { NumPorts = 128, Mtu = 1500, Bridge = new Host.VirtualSwitch.BondBridge { NicDevice = sw.Pnic.Select(p => p.Device).ToList() } };
                sw.Portgroup.AddRange(g.Select(p => new Host.PortGroup { Spec = new Host.PortGroup.Specification { Name = p.spec.name, VswitchName = p.spec.vswitchName, VlanId = p.spec.vlanId } }));
                r.Network.Vswitch.Add(sw);
            }
            r.DateTimeInfo.NtpConfig.Server = (c.dateTimeInfo?.ntpConfig?.server ?? new string[0]).ToList();
            r.Option = (c.option ?? new V.OptionValue[0]).Select(o => new Option.OptionValue { Key = o.key, Value = o.value }).ToList();
            foreach (var ds in h.datastore)
                r.FileSystemVolume.MountInfo.Add(new Host.FileSystemMountInfo { MountInfo = new Host.MountInfo { Path = "/vmfs/volumes/" + ds.localPath, AccessMode_ = ds.accessMode }, Volume = new Host.NasVolume { Name = ds.localPath, Type = "NFS", RemoteHost = ds.remoteHost, RemotePath = ds.remotePath } });
            return r;
        }
    }
}
