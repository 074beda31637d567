/*
 * Tests the UCS and vCloud client classes over HTTP against two local stub programs, started once
 * per test class by the StandIns fixture. Each stub serves from its own copy of an inventory XML
 * file; tests also read that file to confirm that power changes and host preparation were written.
 * The tests cover login, refresh and logout, inventory queries, calls that change state, and the
 * error codes raised on a refused login or an unknown object.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using TelvoVia;
using VMwareCloudDirector;
using Xunit;

namespace tests.ucsvcd
{
    // Starts the UCS and VCD stand-ins (stubs/ucs, stubs/vcd) on free 127.0.0.1 ports, each on its own inventory copy.
    public class StandIns : IDisposable
    {
        /// <summary>
        /// A new temporary directory per fixture instance holds the inventory copies; Dispose
        /// deletes it.
        /// </summary>
        public readonly string dir = Path.Combine(Path.GetTempPath(), "ucsvcd-" + Guid.NewGuid().ToString("N"));
        public readonly int ucsPort, vcdPort;
        private readonly Process ucs, vcd;

        public StandIns()
        {
            Directory.CreateDirectory(dir);
            // Both stubs are running before any test starts, and ucsPort and vcdPort are filled
            // through out parameters.
            ucs = Start("ucs", "ucsstandin", out ucsPort);
            vcd = Start("vcd", "vcdstandin", out vcdPort);
        }

        public string Inventory(string name) { return Path.Combine(dir, name + ".xml"); }

        /// <summary>changes an inventory copy before its stand-in starts</summary>
        protected virtual void Prepare(string name, string file) { }

        private Process Start(string name, string exe, out int port)
        {
            // Maps the test binary's directory to the stub's bin directory by replacing
            // /tests/bin/ with /stubs/<name>/bin/, so the path must use forward slashes and the
            // stubs must be built beside the tests.
            string bin = AppDomain.CurrentDomain.BaseDirectory.Replace("/tests/bin/", "/stubs/" + name + "/bin/");
            File.Copy(Path.Combine(bin, "inventory.xml"), Inventory(name));
            Prepare(name, Inventory(name));
            // Binding to port 0 lets the operating system choose a free port; the listener is
            // stopped at once so the stub can bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // The stub runs under mono and receives its port and inventory path on the command
            // line.
            ProcessStartInfo psi = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(bin, exe + ".exe"), port, Inventory(name)));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            Process p = Process.Start(psi);
            // Reading that line blocks until the stub is ready, so no test connects before it
            // listens.
            p.StandardOutput.ReadLine(); // the stand-in prints one line once it listens
            return p;
        }

        public void Dispose()
        {
            // Kills any stub still running before deleting the directory that holds its inventory
            // file.
            foreach (Process p in new[] { ucs, vcd }) if (!p.HasExited) p.Kill();
            Directory.Delete(dir, true);
        }
    }

    public class UcsVcdTests : IClassFixture<StandIns>
    {
        private readonly StandIns s;
        public UcsVcdTests(StandIns fixture) { s = fixture; }

        /// <summary>
        /// Builds a client for the UCS stub; the password argument lets a test try a wrong one.
        /// </summary>
        private UCS Ucs(string password = "secret")
        {
            return new UCS(new Uri(string.Format("http://127.0.0.1:{0}//nuova", s.ucsPort)), "admin", password);
        }

        private vCloud Vcd(string password = "secret")
        {
            return new vCloud(new Uri(string.Format("http://127.0.0.1:{0}/api/v1.0/", s.vcdPort)), "administrator", "System", password);
        }

        [Fact]
        public void UcsLoginRefreshLogout()
        {
            UCS u = Ucs();
            TelvoVia.aaa.Login login = u.login();
            Assert.True(u.connected);
            // The refresh period and cookie come from the stub's reply, and refresh must return a
            // different cookie.
            Assert.Equal(600u, login.outRefreshPeriod);
            Assert.NotEqual(login.outCookie, u.refresh().outCookie);
            Assert.Equal(TelvoVia.aaa.outStatus.success, u.logout().outStatus);
            Assert.False(u.connected);
        }

        [Fact]
        public void UcsChassisBladesAndNics()
        {
            UCS u = Ucs();
            u.login();
            TelvoVia.equipment.Chassis c = u.getChassis().Single();
            Assert.Equal("sys/chassis-1", c.dn);
            Assert.Equal(1u, c.id);
            Assert.Equal(TelvoVia.equipment.Operability.operable, c.operability);
            var blades = u.getBlades();
            Assert.Equal(2, blades.Count);
            Assert.Equal("org-root/ls-esx01", blades[0].assignedToDn);
            Assert.Equal(2u, blades[1].slotId);
            Assert.Equal(TelvoVia.equipment.SlotStatus.equipped, blades[0].presence);
            // Keeps only the NICs of chassis 1, slot 1; Single requires ports 1 and 2 to appear
            // exactly once each.
            var nics = u.getHostEthIf().Where(n => n.chassisId == 1 && n.slotId == 1).ToList();
            Assert.Equal("02:00:00:01:01:01", nics.Single(n => n.portId == 1).mac.ToString());
            Assert.Equal("02:00:00:01:01:02", nics.Single(n => n.portId == 2).mac.ToString());
            u.logout();
        }

        [Fact]
        public void UcsPowerServiceProfileOnAndOff()
        {
            UCS u = Ucs();
            u.login();
            // Reads the power state straight from the stub's inventory file, so the assertion sees
            // what the stub wrote.
            Func<string> state = () => XElement.Load(s.Inventory("ucs")).Elements("lsPower").Single().Attribute("state").Value;
            Assert.True(u.lspower("org-root/ls-esx01", TelvoVia.ls.PowerState.up));
            Assert.Equal("up", state());
            Assert.True(u.lspower("org-root/ls-esx01", TelvoVia.ls.PowerState.down));
            Assert.Equal("down", state());
            u.logout();
        }

        [Fact]
        public void UcsRefusedLogin()
        {
            UCS u = Ucs("wrong");
            // The error code travels in UCSException.errorcode: 551 for the wrong password, after
            // which connected stays false.
            Assert.Equal(551u, Assert.Throws<UCSException>(() => u.login()).errorcode);
            Assert.False(u.connected);
        }

        [Fact]
        public void UcsErrorReply()
        {
            UCS u = Ucs();
            u.login();
            // An unknown service profile makes the stub answer with error code 102.
            Assert.Equal(102u, Assert.Throws<UCSException>(() => u.lspower("org-root/ls-none", TelvoVia.ls.PowerState.up)).errorcode);
            u.logout();
        }

        [Fact]
        public void VcdLoginLogout()
        {
            vCloud v = Vcd();
            // login returns a dictionary keyed by organisation name, which must include System.
            Assert.True(v.login().ContainsKey("System"));
            Assert.True(v.connected);
            v.refresh();
            v.logout();
            Assert.False(v.connected);
        }

        [Fact]
        public void VcdProviderVdcAndVimServer()
        {
            vCloud v = Vcd();
            v.login();
            var refs = v.getProvideVDCReferences();
            // References are looked up by name, here pvdc-gold, and resolved with a second call.
            ProviderVDC p = v.getProvideVDC(refs["pvdc-gold"]);
            Assert.True(p.isEnabled);
            Assert.Equal(24000u, p.cpu.total);
            Assert.Equal(98304u, p.memory.total);
            Assert.Equal(1, p.dataStoreRefs.Count);
            // resourcePoolRef is keyed by vim server name.
            Assert.Equal("RESOURCE_POOL", p.resourcePoolRef["vc01"].vimObjectType);
            Assert.Equal("resgroup-8", p.resourcePoolRef["vc01"].moRef);
            Assert.Equal(2, p.hostReferences.Count);
            VimServer vim = v.getVimServer(p.vimServer);
            Assert.Equal("vc01.lab.local", vim.Url.Host);
            Assert.True(vim.isConnected);
            v.logout();
        }

        [Fact]
        public void VcdPrepareHost()
        {
            vCloud v = Vcd();
            v.login();
            var hosts = v.getHostReferences();
            vcdTask task = v.PrepareHost(hosts["esx01.lab.local"], "root", "pw");
            // PrepareHost returns while the task is still running; WaitForTaskCompletion returns
            // its final status.
            Assert.Equal(TaskStatusType.running, task.status);
            Assert.Equal(TaskStatusType.success, v.WaitForTaskCompletion(task));
            // The prepared attribute in the inventory copy confirms that the stub carried out the
            // preparation.
            XElement h = XElement.Load(s.Inventory("vcd")).Elements("host").Single(e => e.Attribute("name").Value == "esx01.lab.local");
            Assert.Equal("true", h.Attribute("prepared").Value);
            v.logout();
        }

        [Fact]
        public void VcdRefusedLogin()
        {
            vCloud v = Vcd("wrong");
            // The refused login surfaces the HTTP 401 status in VCDException.errorcode, and
            // connected stays false.
            Assert.Equal(401u, Assert.Throws<VCDException>(() => v.login()).errorcode);
            Assert.False(v.connected);
        }
    }
}
