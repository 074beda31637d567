// Stand-in for the vSphere Client's host and profile data objects (Vmomi.Host, Vmomi.Profile), as kept in the vCenter stand-in's store.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Vmomi.Host
{
    public class ConnectSpec { public string HostName, UserName, Password, SslThumbprint; public bool Force; }
    public class FirmwareSystem
    {
        private readonly HostSystem host;
        internal FirmwareSystem(HostSystem host) { this.host = host; }
        public string BackupConfiguration() { return host.BackupFirmware(); }
    }
    public class ConfigManager
    {
        internal ConfigManager(HostSystem host) { FirmwareSystem = new FirmwareSystem(host); }
        public FirmwareSystem FirmwareSystem { get; private set; }
    }

    public class ConfigInfo
    {
        public AboutInfo Product = new AboutInfo();
        public NetworkInfo Network = new NetworkInfo();
        public List<Option.OptionValue> Option = new List<Option.OptionValue>();
        public FileSystemVolumeInfo FileSystemVolume = new FileSystemVolumeInfo();
        public StorageDeviceInfo StorageDevice = new StorageDeviceInfo();
        public DateTimeInfo DateTimeInfo = new DateTimeInfo();
    }
    public class DateTimeInfo { public NtpConfig NtpConfig = new NtpConfig(); }
    public class NtpConfig { public List<string> Server = new List<string>(); }

    public class NetworkInfo
    {
        public bool? IpV6Enabled;
        public IpRouteConfig IpRouteConfig = new IpRouteConfig(), ConsoleIpRouteConfig = new IpRouteConfig();
        public DnsConfig DnsConfig = new DnsConfig();
        public List<HostProxySwitch> ProxySwitch = new List<HostProxySwitch>();
        public List<VirtualSwitch> Vswitch = new List<VirtualSwitch>();
        public List<VirtualNic> Vnic = new List<VirtualNic>(), ConsoleVnic = new List<VirtualNic>();
        public List<PhysicalNic> Pnic = new List<PhysicalNic>();
    }
    public class IpRouteConfig { public string DefaultGateway, IpV6DefaultGateway; }
    public class DnsConfig { public bool Dhcp; public string HostName, DomainName; public List<string> Address = new List<string>(); }
    public class HostProxySwitch { public string DvsUuid, DvsName; }

    public class PhysicalNic { public string Device, Mac, Driver; public bool WakeOnLanSupported; public LinkSpeedDuplex LinkSpeed; }
    public class LinkSpeedDuplex { public int SpeedMb; public bool Duplex; }

    public class NicOrderPolicy { public List<string> ActiveNic = new List<string>(), StandbyNic = new List<string>(); }
    public class NicFailureCriteria { public bool? CheckBeacon; }
    public class NicTeamingPolicy { public bool? NotifySwitches, RollingOrder; public string Policy; public NicFailureCriteria FailureCriteria = new NicFailureCriteria(); public NicOrderPolicy NicOrder = new NicOrderPolicy(); }
    public class NetworkTrafficShapingPolicy { public bool? Enabled; public long? AverageBandwidth, PeakBandwidth, BurstSize; }
    public class NetworkSecurityPolicy { public bool? AllowPromiscuous, MacChanges, ForgedTransmits; }
    public class NetworkPolicy { public NicTeamingPolicy NicTeaming; public NetworkTrafficShapingPolicy ShapingPolicy = new NetworkTrafficShapingPolicy(); public NetworkSecurityPolicy Security = new NetworkSecurityPolicy(); }

    public class VirtualSwitch
    {
        [XmlInclude(typeof(BondBridge))] public class Bridge { }
        public class LinkDiscoveryProtocolConfig_ { public string Protocol, Operation; }
        public class BondBridge : Bridge { public List<string> NicDevice = new List<string>(); public LinkDiscoveryProtocolConfig_ LinkDiscoveryProtocolConfig = new LinkDiscoveryProtocolConfig_(); }
        public class Specification { public int NumPorts; public int? Mtu; public Bridge Bridge; public NetworkPolicy Policy = new NetworkPolicy(); }
        public string Name;
        public int NumPorts;
        public int? Mtu;
        public List<PhysicalNic> Pnic = new List<PhysicalNic>();
        public List<PortGroup> Portgroup = new List<PortGroup>();
        public Specification Spec = new Specification();
    }

    public class PortGroup
    {
        public class Specification { public string Name, VswitchName; public int VlanId; public NetworkPolicy Policy = new NetworkPolicy(); }
        public Specification Spec = new Specification();
    }

    public class DistributedVirtualSwitchPortConnection { public string SwitchUuid, PortgroupKey, PortKey; }
    public class IpV6Address { public string IpAddress; public int PrefixLength; }
    public class IpV6AddressConfiguration { public bool? AutoConfigurationEnabled, DhcpV6Enabled; public List<IpV6Address> IpV6Address = new List<IpV6Address>(); }
    public class IpConfig { public bool Dhcp; public string IpAddress, SubnetMask; public IpV6AddressConfiguration IpV6Config; }
    public class VirtualNic
    {
        public class Specification { public IpConfig Ip = new IpConfig(); public string Mac; public int? Mtu; public DistributedVirtualSwitchPortConnection DistributedVirtualPort; }
        public string Device, Portgroup;
        public Specification Spec = new Specification();
    }

    [XmlInclude(typeof(NasVolume))] public class FileSystemVolume { public string Name, Type; public long Capacity; }
    public class NasVolume : FileSystemVolume { public string RemoteHost, RemotePath; }
    public class MountInfo { public string Path, AccessMode_; public bool? Accessible; }
    public class FileSystemMountInfo { public MountInfo MountInfo = new MountInfo(); public FileSystemVolume Volume; }
    public class FileSystemVolumeInfo { public List<FileSystemMountInfo> MountInfo = new List<FileSystemMountInfo>(); }

    public class InternetScsiSendTarget { public string Address; public int? Port; }
    [XmlInclude(typeof(InternetScsiHba))] public class HostBusAdapter { public string Device, Model, Driver, Status; }
    public class InternetScsiHba : HostBusAdapter
    {
        public string IScsiName;
        public List<InternetScsiSendTarget> ConfiguredSendTarget = new List<InternetScsiSendTarget>(), ConfiguredStaticTarget = new List<InternetScsiSendTarget>();
    }
    public class StorageDeviceInfo { public bool SoftwareInternetScsiEnabled; public List<HostBusAdapter> HostBusAdapter = new List<HostBusAdapter>(); }

    public class SystemInfo { public string Vendor, Model, Uuid; }
    public class BiosInfo { public string BiosVersion; public DateTime? ReleaseDate; }
    public class HardwareInfo { public SystemInfo SystemInfo = new SystemInfo(); public BiosInfo BiosInfo; public long MemorySize; }
}

namespace Vmomi.Profile
{
    public class ProfileConfigInfo { public string Name, Annotation; public bool Enabled; }

    public class Profile
    {
        public class KeyAnyValue { public string Key; public object Value; }
        public class LocalizableMessage { public string Key, Message; public List<KeyAnyValue> Arg = new List<KeyAnyValue>(); }
        public class Description
        {
            public class Section { public LocalizableMessage Description; public List<LocalizableMessage> Message = new List<LocalizableMessage>(); }
            public List<Section> Section_ = new List<Section>();
        }

        private readonly Session s;
        internal readonly ProfileData data;
        internal Profile(Session s, ProfileData data) { this.s = s; this.data = data; }
        public string GetName() { s.Check(); return data.Name; }
        /// <summary>
        /// In this stub, Enabled is fixed at true. In the vSphere API, the profile's config reports
        /// whether that profile is enabled.
        /// </summary>
        public ProfileConfigInfo GetConfig() { s.Check(); return new ProfileConfigInfo { Name = data.Name, Annotation = data.Annotation, Enabled = true }; }
        public DateTime GetCreatedTime() { s.Check(); return data.Created; }
        public DateTime GetModifiedTime() { s.Check(); return data.Modified; }
        public Description RetrieveDescription()
        {
            s.Check();
            var d = new Description();
            foreach (var m in data.Messages)
            {
                var msg = new LocalizableMessage { Key = m.Key, Message = m.Message };
                msg.Arg.AddRange(m.Args.Select(a => new KeyAnyValue { Key = a.Key, Value = new VirtualInfrastructure.StringArray(a.Values) }));
                var section = new Description.Section();
                section.Message.Add(msg);
                d.Section_.Add(section);
            }
            return d;
        }
    }

    public class ProfileArray : List<Profile> { }

    public abstract class ProfileManagerBase
    {
        internal readonly Session s;
        private readonly string kind;
        internal ProfileManagerBase(Session s, string kind) { this.s = s; this.kind = kind; }
        public ProfileArray GetProfile() { return Select(p => true); }
        public ProfileArray FindAssociatedProfile(ManagedEntity entity) { return Select(p => p.Entities.Contains(entity.Id)); }
        private ProfileArray Select(Func<ProfileData, bool> which)
        {
            s.Check();
            var a = new ProfileArray();
            a.AddRange(VcStore.Profiles(s.Server).Where(p => p.Kind == kind && which(p)).Select(p => new Profile(s, p)));
            return a;
        }
    }
}

namespace Vmomi.Profile.Host { public class ProfileManager : ProfileManagerBase { internal ProfileManager(Session s) : base(s, "host") { } } }
namespace Vmomi.Profile.Cluster { public class ProfileManager : ProfileManagerBase { internal ProfileManager(Session s) : base(s, "cluster") { } } }
