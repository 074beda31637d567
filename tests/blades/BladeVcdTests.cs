using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using tests.manager;
using tests.ucsvcd;
using vimPXE;
using Xunit;

namespace tests.blades
{
    /// <summary>the UCS and VCD stand-ins, the VCD one naming the manager fixture's vCenter as its vim server</summary>
    public class BladeStandIns : StandIns
    {
        /// <summary>
        /// Only the VCD inventory is changed; the UCS one is left as it is. The text replacements
        /// are written first, so the XElement.Load below reads the rewritten file.
        /// </summary>
        protected override void Prepare(string name, string file)
        {
            if (name != "vcd") return;
            // Points the inventory's vim server at the fixture's vCenter name. It also moves one
            // address to the one VcdPreparesHostGoingOnline gives its host, so that the test finds
            // its host under that name in the VCD inventory.
            File.WriteAllText(file, File.ReadAllText(file).Replace("vc01.lab.local", ManagerFixture.vCenterName).Replace("10.0.0.22", "10.0.9.22"));
            // two more provider VDCs on the same resource pool
            XElement inv = XElement.Load(file), gold = inv.Element("providerVdc");
            // Each copy of the gold provider VDC is deep, child elements included. Silver and
            // bronze therefore keep gold's resource pool and differ only in id and name.
            // VcdProviderVdcMapsToCluster expects exactly these three names.
            foreach (string more in new[] { "silver", "bronze" })
            {
                XElement v = new XElement(gold);
                v.SetAttributeValue("id", more);
                v.SetAttributeValue("name", "pvdc-" + more);
                inv.Add(v);
            }
            inv.Save(file);
        }

        /// <summary>the cluster behind the VCD inventory's provider VDC resource pool; the running manager writes the same store, so look again</summary>
        public static void GoldCluster()
        {
            // Tries up to 20 times, 500 ms apart, about 10 s in all. Each pass adds a "gold"
            // cluster under the folder named "host" and a "Resources" pool with id resgroup-8
            // under it, then checks again. The loop ends without failing if the pool never stays,
            // and First throws if no folder is named "host".
            for (int i = 0; i < 20 && !VimApi.VimStore.Load(ManagerFixture.vCenterName).entity.Any(e => e.id == "resgroup-8"); i++)
            {
                VimApi.VimStore.Update(ManagerFixture.vCenterName, d => d.Add("ResourcePool", "Resources", d.Add("ClusterComputeResource", "gold", d.entity.First(e => e.type == "Folder" && e.name == "host").id).id, "resgroup-8"));
                Thread.Sleep(500);
            }
        }
    }

    /// <summary>
    /// Shares the "manager" collection's fixture. xUnit makes a new instance for every test, so the
    /// constructor logs on again and re-ensures the gold cluster each time, while BladeStandIns is
    /// built once for the class.
    /// </summary>
    [Collection("manager")]
    public class BladeVcdTests : IClassFixture<BladeStandIns>
    {
        private readonly ManagerFixture m;
        private readonly BladeStandIns s;
        private readonly vimpxe p;

        public BladeVcdTests(ManagerFixture m, BladeStandIns s)
        {
            this.m = m;
            this.s = s;
            p = m.LoggedOn();
            BladeStandIns.GoldCluster();
        }

        /// <summary>
        /// Polls up to 60 times at 500 ms, about 30 s. It then asserts with one more call, so a
        /// condition that turns true on that last check still passes. An exception from done fails
        /// the test at once.
        /// </summary>
        private static void Until(Func<bool> done)
        {
            for (int i = 0; i < 60 && !done(); i++) Thread.Sleep(500);
            Assert.True(done());
        }

        /// <summary>
        /// Opens with read-write sharing so the file can be read while the manager still writes it.
        /// It returns the whole log each time, so callers search it with Contains.
        /// </summary>
        private string Log() // the manager's log, as the user reads it
        {
            using (var r = new StreamReader(new FileStream(Path.Combine(m.CfgDir, "log/ralroto.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return r.ReadToEnd();
        }

        private XElement Inventory(string name) // as the stand-in last wrote it
        {
            for (int i = 0; ; i++)
                try { return XElement.Load(s.Inventory(name)); }
                catch (System.Xml.XmlException) when (i < 20) { Thread.Sleep(100); }
        }

        private pxeBladeSystem Blade(string password = "secret", bool enabled = true)
        {
            pxeBladeSystem b = new pxeBladeSystem { GUID = Guid.NewGuid(), name = "ucs", Note = "", Enabled = enabled, product = pxeBladeEnclosureProducts.TelvoVia,
                connectSpec = new pxeBladeConnectSpec { hostName = "127.0.0.1", port = (uint)s.ucsPort, userName = "admin" } };
            Assert.True(p.bladeAdd(b, password));
            return b;
        }

        /// <summary>
        /// The VCD is added disabled, so it stays disconnected until a test calls VCDEnable or
        /// vcdUpdate with Enabled set. The assert checks that the returned record carries the same
        /// GUID.
        /// </summary>
        private pxeVCD Vcd(string password = "secret")
        {
            pxeVCD v = new pxeVCD { GUID = Guid.NewGuid(), Note = "", Enabled = false, connectSpec = new pxeVCDConnectSpec { hostName = "127.0.0.1", port = (uint)s.vcdPort, userName = "administrator" } };
            Assert.Equal(v.GUID, p.vcdAdd(v, password).GUID);
            return v;
        }

        /// <summary>a host as the client's wizard adds it, with an enabled agent and a build of its own</summary>
        private pxeHostFields Host(string ip, out vimpxe agent)
        {
            // The agent is added through a fresh proxy of its own and enabled through the
            // logged-on client. The build holds one four-byte file, declared missing with its
            // uppercase hex MD5, then uploaded as split 0 of 1.
            Guid ag = Guid.NewGuid(), build = Guid.NewGuid();
            agent = m.NewProxy();
            Assert.True(agent.agentAdd(new pxeAgent { GUID = ag, hostname = "agent" + ip, networkConfig = new pxeHostNetworkConfig { ipAddress = "127.0.0.1" } }));
            Assert.True(p.sendAgentCommand(ag, pxeAgentDirective.Enable));
            byte[] data = { 1, 2, 3, 4 };
            pxeFileListType f = new pxeFileListType { buildGuid = build, GUID = Guid.NewGuid(), Name = "mboot.c32", MD5 = BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(data)).Replace("-", ""), Size = data.Length, State = pxefileListState.missing };
            Assert.True(p.buildAdd(new pxeHostBuild { GUID = build, name = "esxi", MajorVersion = 5, build = 469512, enabled = true, FileList = new[] { f }, note = "" }));
            pxeFileSplitInfo fs = new pxeFileSplitInfo { split = 0, totalNumberSplit = 1, blockSize = data.Length };
            Assert.True(p.buildFileAdd(f, fs));
            Assert.True(p.buildFileAddSplit(data, f, fs));
            // Hostname and MAC end in the address's last octet as written in decimal. For an
            // address ending in .22 this gives esx22.pxe.test and a MAC ending in :22. The folder
            // is the "host" folder of the first vCenter the manager lists, and blade and pVDC
            // start empty for tests to fill.
            return new pxeHostFields
            {
                GUID = Guid.NewGuid(), Hostname = "esx" + ip.Split('.')[3] + ".pxe.test", MACvmnic0 = "00:50:56:09:02:" + ip.Split('.')[3], MACvmnic1 = "",
                buildGUID = build, pxeGUID = ag, Note = "", syslogConfig = "", sslThumbprints = "",
                networkConfig = new pxeHostNetworkConfig { ipAddress = ip, defaultGateway = "10.0.9.1", subnetMask = "255.255.255.0", server0 = "", server1 = "" },
                ntpConfig = new pxeHostNtpConfig { server0 = "", server1 = "" },
                vCenterFolder = new pxevCenterFolder { vCenterGuid = p.getVCenters()[0].GUID, datacenterName = "Datacenter", Name = "host", Type = pxevCenterFolderType.Folder },
                installationType = pxeInstallationType.stateful, bootMode = pxeBootMode.Normal,
                hostStatus = new pxeHostSystemStatus { newOne = true, Status = pxeHostStatus.NewOne }, blade = new pxeBlade(), pVDC = new pxePVDC(),
                scratchConfig = new pxeHostScratchConfig { swapEnable = true }, Anaconda = new pxeAnaconda { BootDisk = "Default", DeviceDrivers = "", post = "" },
                hostProfile = new pxeHostProfile { name = "", password = "", user = "" }, installedUpdates = new pxeInstalledUpdates()
            };
        }

        /// <summary>
        /// Single throws unless exactly one VCD has the GUID, so it only works while the VCD
        /// exists. VcdRemove checks for absence with getVDCs directly.
        /// </summary>
        private pxeVCD Vdc(Guid g) { return p.getVDCs().Single(v => v.GUID == g); }

        /// <summary>
        /// Adding an enabled system is enough for the manager to connect by itself; the listed
        /// record then carries the stored port.
        /// </summary>
        [Fact]
        public void BladeAddConnects()
        {
            pxeBladeSystem b = Blade();
            Until(() => p.getBlade(b.GUID).ConnectionState == HostSystemConnectionState.connected);
            Assert.Contains(p.getBlades(), x => x.GUID == b.GUID && x.connectSpec.port == (uint)s.ucsPort);
        }

        /// <summary>
        /// After connecting, the tree has three elements. One is chassis-1, and one is blade-1,
        /// whose service profile and two MACs are checked. getBladesTree reports the same count for
        /// this system.
        /// </summary>
        [Fact]
        public void BladeTreeListsChassisBladesAndMacs()
        {
            pxeBladeSystem b = Blade();
            Until(() => p.getBlade(b.GUID).ConnectionState == HostSystemConnectionState.connected);
            pxeBladeClassObjects t = p.getBladeTree(b.GUID, true);
            Assert.Equal(3, t.treeElements.Length);
            Assert.Equal("sys/chassis-1", t.treeElements.Single(e => e.element == pxeUCSelement.chassis).dn);
            pxeBladeObjects b1 = t.treeElements.Single(e => e.dn == "sys/chassis-1/blade-1");
            Assert.Equal("org-root/ls-esx01", b1.serviceProfileDn);
            Assert.Equal("02:00:00:01:01:01", b1.MAC0);
            Assert.Equal("02:00:00:01:01:02", b1.MAC1);
            Assert.Equal(3, p.getBladesTree(false).Single(x => x.GUID == b.GUID).treeElements.Length);
        }

        /// <summary>
        /// An empty password in bladeUpdate keeps the stored one: the rename is saved and the
        /// system still reaches connected.
        /// </summary>
        [Fact]
        public void BladeUpdateKeepsPassword()
        {
            pxeBladeSystem b = Blade();
            b.name = "ucs-renamed";
            Assert.True(p.bladeUpdate(b, ""));
            Assert.Equal("ucs-renamed", p.getBlade(b.GUID).name);
            Until(() => p.getBlade(b.GUID).ConnectionState == HostSystemConnectionState.connected);
        }

        /// <summary>
        /// Disabling clears Enabled as soon as the call returns, while the drop to disconnected
        /// arrives later and is polled.
        /// </summary>
        [Fact]
        public void BladeEnableLogsOnAndOff()
        {
            pxeBladeSystem b = Blade(enabled: false);
            Assert.True(p.bladeEnable(true, b.GUID));
            Until(() => p.getBlade(b.GUID).ConnectionState == HostSystemConnectionState.connected);
            Assert.True(p.bladeEnable(false, b.GUID));
            Assert.False(p.getBlade(b.GUID).Enabled);
            Until(() => p.getBlade(b.GUID).ConnectionState == HostSystemConnectionState.disconnected);
        }

        /// <summary>
        /// Removal is seen right after bladeRemove returns, without polling.
        /// </summary>
        [Fact]
        public void BladeRemove()
        {
            pxeBladeSystem b = Blade();
            Assert.True(p.bladeRemove(b.GUID));
            Assert.DoesNotContain(p.getBlades(), x => x.GUID == b.GUID);
        }

        /// <summary>
        /// A wrong password appears as "Authentication failed" in the manager's log. The system
        /// stays disconnected and its tree has no elements. The blade is removed afterwards without
        /// asserting the result.
        /// </summary>
        [Fact]
        public void BladeRefusedLogin()
        {
            pxeBladeSystem b = Blade("wrong");
            Until(() => Log().Contains("Authentication failed"));
            Assert.Equal(HostSystemConnectionState.disconnected, p.getBlade(b.GUID).ConnectionState);
            Assert.Null(p.getBladeTree(b.GUID, true).treeElements);
            p.bladeRemove(b.GUID);
        }

        [Fact]
        public void BladeHostPower()
        {
            pxeBladeSystem b = Blade();
            Until(() => p.getBlade(b.GUID).ConnectionState == HostSystemConnectionState.connected);
            vimpxe a;
            pxeHostFields h = Host("10.0.9.21", out a);
            h.blade = new pxeBlade { GUID = b.GUID, DN = "sys/chassis-1/blade-1", serviceProfileDn = "org-root/ls-esx01", UUID = "", vendor = "" };
            Assert.True(p.hostAdd(h));
            Func<string> state = () => Inventory("ucs").Elements("lsPower").Single().Attribute("state").Value;
            Assert.True(p.hostPower(h.GUID, pxeBladePowerState.up));
            Assert.Equal("up", state());
            Assert.True(p.hostPower(h.GUID, pxeBladePowerState.down));
            Assert.Equal("down", state());
        }

        /// <summary>
        /// The host gets the gold provider VDC with agentInstall. It is placed in the vCenter store
        /// under its address and reported online by its agent, after which the manager must mark it
        /// prepared in the VCD inventory. The test polls once a second up to 240 times, about 4
        /// minutes, then asserts once more.
        /// </summary>
        [Fact]
        public void VcdPreparesHostGoingOnline()
        {
            pxeVCD v = Vcd();
            Assert.True(p.VCDEnable(true, v.GUID));
            Until(() => Vdc(v.GUID).ConnectionState == HostSystemConnectionState.connected);
            vimpxe a;
            pxeHostFields h = Host("10.0.9.22", out a);
            h.pVDC = new pxePVDC { GUID = v.GUID, name = "pvdc-gold", agentInstall = true };
            Assert.True(p.hostAdd(h));
            Assert.True(p.setHostPassword(h.GUID, "Esx.pwd1"));
            VimApi.VimStore.AddEsxHost("10.0.9.22", "", h.MACvmnic0, "10.0.9.22");
            Assert.True(a.hostIsOnline(h.GUID));
            Func<string> prepared = () => Inventory("vcd").Elements("host").Single(e => e.Attribute("name").Value == "10.0.9.22").Attribute("prepared").Value;
            for (int i = 0; i < 240 && prepared() != "true"; i++) Thread.Sleep(1000);
            Assert.Equal("true", prepared());
        }

        /// <summary>
        /// A freshly added VCD lists with its port and stays disconnected, since Vcd adds it
        /// disabled.
        /// </summary>
        [Fact]
        public void VcdAddAndList()
        {
            pxeVCD v = Vcd();
            Assert.Equal((uint)s.vcdPort, Vdc(v.GUID).connectSpec.port);
            Assert.Equal(HostSystemConnectionState.disconnected, Vdc(v.GUID).ConnectionState);
        }

        /// <summary>
        /// Unlike the blade test, disconnected is asserted right after VCDEnable(false) returns,
        /// with no polling.
        /// </summary>
        [Fact]
        public void VcdEnableConnects()
        {
            pxeVCD v = Vcd();
            Assert.True(p.VCDEnable(true, v.GUID));
            Until(() => Vdc(v.GUID).ConnectionState == HostSystemConnectionState.connected);
            Assert.True(p.VCDEnable(false, v.GUID));
            Assert.Equal(HostSystemConnectionState.disconnected, Vdc(v.GUID).ConnectionState);
        }

        /// <summary>
        /// The VCD is added with a wrong password and disabled, then updated with the right
        /// password and Enabled set. The note is saved and the connection comes up, so vcdUpdate
        /// both replaces the password and applies the enable.
        /// </summary>
        [Fact]
        public void VcdUpdate()
        {
            pxeVCD v = Vcd("wrong");
            v.Note = "lab";
            v.Enabled = true;
            Assert.True(p.vcdUpdate(v, "secret"));
            Assert.Equal("lab", Vdc(v.GUID).Note);
            Until(() => Vdc(v.GUID).ConnectionState == HostSystemConnectionState.connected);
        }

        /// <summary>
        /// A second VCDRemove for the same GUID returns false.
        /// </summary>
        [Fact]
        public void VcdRemove()
        {
            pxeVCD v = Vcd();
            Assert.True(p.VCDRemove(v.GUID));
            Assert.DoesNotContain(p.getVDCs(), x => x.GUID == v.GUID);
            Assert.False(p.VCDRemove(v.GUID));
        }

        /// <summary>
        /// Expects the three provider VDCs from Prepare, compared in name order. Gold must be
        /// enabled, have one datastore and map to the "gold" cluster that GoldCluster adds under
        /// Datacenter.
        /// </summary>
        [Fact]
        public void VcdProviderVdcMapsToCluster()
        {
            pxeVCD v = Vcd();
            Assert.True(p.VCDEnable(true, v.GUID));
            Until(() => Vdc(v.GUID).ConnectionState == HostSystemConnectionState.connected);
            pxeVCD2vCenterFolder[] all = p.getPVDC(v.GUID);
            Assert.Equal(new[] { "pvdc-bronze", "pvdc-gold", "pvdc-silver" }, all.Select(x => x.provideVDC).OrderBy(x => x));
            pxeVCD2vCenterFolder f = all.Single(x => x.provideVDC == "pvdc-gold");
            Assert.True(f.isEnabled);
            Assert.Equal(1, f.Datastores);
            Assert.Equal("gold", f.vCenterFolder.Name);
            Assert.Equal("Datacenter", f.vCenterFolder.datacenterName);
        }

        /// <summary>
        /// A refused login logs "Unauthorized", leaves the VCD disconnected and makes getPVDC
        /// return null. The VCD is removed afterwards without checking the result.
        /// </summary>
        [Fact]
        public void VcdRefusedLogin()
        {
            pxeVCD v = Vcd("wrong");
            Assert.True(p.VCDEnable(true, v.GUID));
            Until(() => Log().Contains("Unauthorized"));
            Assert.Equal(HostSystemConnectionState.disconnected, Vdc(v.GUID).ConnectionState);
            Assert.Null(p.getPVDC(v.GUID));
            p.VCDRemove(v.GUID);
        }
    }
}
