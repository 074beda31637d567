// Stand-in for vCenter / ESXi server state: the store behind the VimService stand-in (no SOAP, no network).
//
// Store format: folder $VCENTER_STANDIN_DIR (else <temp>/vcenter-standin), one file "<name>.xml" per vCenter or
// ESXi host name (lower case; the host part of VimService.Url), an XmlSerializer dump of VimStoreData:
//   <VimStoreData><kind>VirtualCenter|HostAgent</kind><about>..</about><nextId>N</nextId>
//     <session><UserSession><key>guid</key><userName/>..</UserSession>..</session>
//     <extension><Extension><key>com.x</key><description><label/>..</description><client>..</client>..</Extension>..</extension>
//     <entity><VimEntity><type>Folder|Datacenter|ComputeResource|ClusterComputeResource|ResourcePool|HostSystem</type>
//       <id/><name/><parent>id of parent</parent><host>name of the ESXi file (HostSystem)</host><sslThumbprint/>
//       <connectionState/></VimEntity>..</entity>
//     <host>(HostAgent only) <rootPassword/><thumbprint/><config>HostConfigInfo</config><powerState/>
//       <inMaintenanceMode/><bootTime/><clockOffset/><user/><datastore/><bulletin/></host>
//     <task>..</task><profile>..</profile></VimStoreData>
// A name with no file is a fresh vCenter (one datacenter); an ESXi host exists once AddEsxHost wrote its file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Serialization;

namespace VimApi
{
    public class VimEntity
    {
        public string type, id, name, parent, host, sslThumbprint;
        public HostSystemConnectionState connectionState;
    }
    public class VimBulletin { public string id; public DateTime installDate; }
    public class VimHostState
    {
        public string rootPassword, thumbprint;
        public HostConfigInfo config;
        public HostSystemPowerState powerState;
        public bool inMaintenanceMode;
        public DateTime bootTime;
        public double clockOffset;
        public List<HostAccountSpec> user = new List<HostAccountSpec>();
        public List<HostNasVolumeSpec> datastore = new List<HostNasVolumeSpec>();
        public List<VimBulletin> bulletin = new List<VimBulletin>();
    }
    public class VimTask
    {
        public string id;
        public TaskInfoState state;
        [XmlElement("resultRef", typeof(ManagedObjectReference)), XmlElement("resultPatch", typeof(HostPatchManagerResult))]
        public object result;
        public LocalizedMethodFault error;
    }
    public class VimProfile
    {
        public string id, name;
        public string[] entity;
        public OptionValue[] option;
        public ProfileDeferredPolicyOptionParameter[] input;
    }
    public class VimStoreData
    {
        public string kind;
        public AboutInfo about;
        public int nextId = 10;
        public List<UserSession> session = new List<UserSession>();
        public List<Extension> extension = new List<Extension>();
        public List<VimEntity> entity = new List<VimEntity>();
        public VimHostState host;
        public List<VimTask> task = new List<VimTask>();
        public List<VimProfile> profile = new List<VimProfile>();

        public VimEntity Add(string type, string name, string parent, string id = null)
        {
            VimEntity e = new VimEntity { type = type, name = name, parent = parent, id = id ?? type.ToLower() + "-" + nextId++ };
            entity.Add(e);
            return e;
        }
    }

    public static class VimStore
    {
        internal static readonly object Gate = new object();
        static readonly XmlSerializer ser = new XmlSerializer(typeof(VimStoreData));

        public static string Dir
        {
            get
            {
                string d = Environment.GetEnvironmentVariable("VCENTER_STANDIN_DIR");
                if (string.IsNullOrEmpty(d)) d = Path.Combine(Path.GetTempPath(), "vcenter-standin");
                Directory.CreateDirectory(d);
                return d;
            }
        }

        public static string HostOf(string url)
        {
            Uri u;
            string s = (url ?? string.Empty).Trim();
            if (s.Contains("://") && Uri.TryCreate(s, UriKind.Absolute, out u)) s = u.Host;
            return s.ToLowerInvariant();
        }

        public static string PathOf(string name, string ext = ".xml")
        {
            return Path.Combine(Dir, HostOf(name) + ext);
        }

        public static VimStoreData Load(string name)
        {
            string p = PathOf(name);
            for (int i = 0; ; i++)
            {
                if (!File.Exists(p)) return null;
                try
                {
                    using (FileStream f = new FileStream(p, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                        return (VimStoreData)ser.Deserialize(f);
                }
                catch (Exception) when (i < 20) { Thread.Sleep(50); }
            }
        }

        public static void Save(string name, VimStoreData d)
        {
            string p = PathOf(name), tmp = p + "." + Guid.NewGuid().ToString("N") + ".tmp";
            using (FileStream f = new FileStream(tmp, FileMode.Create)) ser.Serialize(f, d);
            // replaced in one step: a reader in another process never finds the file missing
            if (File.Exists(p)) File.Replace(tmp, p, null);
            else File.Move(tmp, p);
        }

        static int depth;
        static FileStream held;

        /// <summary>Runs f under the store lock, also held against the other processes sharing the store (a lock on a file in Dir).</summary>
        internal static T Locked<T>(Func<T> f)
        {
            lock (Gate)
            {
                if (depth == 0)
                {
                    held = new FileStream(Path.Combine(Dir, ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                    for (int i = 0; ; i++)
                        try { held.Lock(0, 1); break; }
                        catch (IOException) when (i < 6000) { Thread.Sleep(5); }
                }
                depth++;
                try { return f(); }
                finally { if (--depth == 0) { held.Dispose(); held = null; } }
            }
        }

        /// <summary>Loads the named server under the store lock, creating a fresh vCenter when none exists.</summary>
        public static T Update<T>(string name, Func<VimStoreData, T> change)
        {
            return Locked(() =>
            {
                VimStoreData d = Load(name) ?? NewVCenter();
                T r = change(d);
                Save(name, d);
                return r;
            });
        }

        static VimStoreData NewVCenter()
        {
            VimStoreData d = new VimStoreData { kind = "VirtualCenter" };
            d.about = new AboutInfo { fullName = "vCenter Server stand-in 5.0.0", version = "5.0.0", build = "455964", apiType = "VirtualCenter", apiVersion = "5.0", instanceUuid = Guid.NewGuid().ToString().ToUpper(), productLineId = "vpx" };
            VimEntity root = d.Add("Folder", "Datacenters", null, "group-d1");
            VimEntity dc = d.Add("Datacenter", "Datacenter", root.id);
            // A real vCenter datacenter also has vm, datastore and network folders, with ids
            // beginning group- like the root's. Here only the host folder exists, and its id comes
            // from nextId. The root keeps its given id and uses no number, so with nextId at 10
            // the datacenter becomes datacenter-10 and this folder becomes folder-11.
            d.Add("Folder", "host", dc.id);
            return d;
        }

        /// <summary>Writes a freshly installed ESXi host (DHCP, no settings) as its own server file named <paramref name="name"/>.</summary>
        public static void AddEsxHost(string name, string rootPassword, string mac, string ipAddress)
        {
            lock (Gate)
            {
                VimStoreData d = new VimStoreData { kind = "HostAgent" };
                d.about = new AboutInfo { fullName = "ESXi stand-in 5.0.0 build-469512", version = "5.0.0", build = "469512", apiType = "HostAgent", apiVersion = "5.0", instanceUuid = Guid.NewGuid().ToString(), productLineId = "embeddedEsx" };
                VimEntity root = d.Add("Folder", "ha-folder-root", null, "ha-folder-root");
                VimEntity dc = d.Add("Datacenter", "ha-datacenter", root.id, "ha-datacenter");
                VimEntity hf = d.Add("Folder", "host", dc.id, "ha-folder-host");
                VimEntity cr = d.Add("ComputeResource", HostOf(name), hf.id, "ha-compute-res");
                VimEntity hs = d.Add("HostSystem", HostOf(name), cr.id, "ha-host");
                hs.host = HostOf(name);
                hs.connectionState = HostSystemConnectionState.connected;
                byte[] t = Guid.NewGuid().ToByteArray();
                // The thumbprint is 16 random bytes followed by four zero bytes. This gives it the
                // 20-byte colon-separated form of a real host's SHA-1 certificate thumbprint, but
                // it matches no certificate and changes each time the host is written.
                d.host = new VimHostState { rootPassword = rootPassword ?? string.Empty, thumbprint = BitConverter.ToString(t, 0, 16).Replace('-', ':') + ":00:00:00:00", powerState = HostSystemPowerState.poweredOn, bootTime = DateTime.Now };
                Factory(d.host, HostOf(name), mac, ipAddress, d.about);
                Save(name, d);
            }
        }

        /// <summary>Sets the configuration a host has after install or a factory reset.</summary>
        internal static void Factory(VimHostState h, string name, string mac, string ip, AboutInfo product)
        {
            h.config = new HostConfigInfo
            {
                product = product,
                network = new HostNetworkInfo
                {
                    dnsConfig = new HostDnsConfig { dhcp = true, hostName = name.Split('.')[0], domainName = string.Empty },
                    ipRouteConfig = new HostIpRouteConfig { defaultGateway = string.Empty },
                    pnic = new[] { new PhysicalNic { key = "key-vim.host.PhysicalNic-vmnic0", device = "vmnic0", mac = mac } },
                    vnic = new[] { new HostVirtualNic { device = "vmk0", portgroup = "Management Network", spec = new HostVirtualNicSpec { mac = mac, ip = new HostIpConfig { dhcp = true, ipAddress = ip, subnetMask = "255.255.255.0" } } } },
                    portgroup = new[] { new HostPortGroup { key = "key-vim.host.PortGroup-Management Network", spec = new HostPortGroupSpec { name = "Management Network", vswitchName = "vSwitch0" } },
                                        new HostPortGroup { key = "key-vim.host.PortGroup-VM Network", spec = new HostPortGroupSpec { name = "VM Network", vswitchName = "vSwitch0" } } }
                },
                dateTimeInfo = new HostDateTimeInfo { ntpConfig = new HostNtpConfig() },
                option = new OptionValue[0]
            };
            h.user.Clear();
            h.datastore.Clear();
            h.clockOffset = 0;
        }
    }
}
