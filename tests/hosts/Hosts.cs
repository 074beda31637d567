/*
 * Builds once per test run the client, agent and ESXi build that host tests share, and hands out
 * host records that differ in name, MAC and address. Get creates the single instance under a lock
 * and renews the agent's heartbeat and online state on every call. New only fills a record, Add
 * stores it with the manager, and Joined also sets the root password, registers the host in the
 * vCenter store and joins it. Db and Until poll until the manager's work becomes visible.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using Xunit;
using tests.manager;
using vimPXE;

namespace tests.hosts
{
    /// <summary>what the host tests share on the fixture's manager: a logged-on client, an enabled agent and a build</summary>
    internal class Hosts
    {
        /// <summary>
        /// Null until the first Get; every later Get returns this instance.
        /// </summary>
        static Hosts one;
        public readonly vimpxe c, a;
        readonly string db;
        public readonly Guid agent = Guid.NewGuid(), build = Guid.NewGuid();
        /// <summary>
        /// Host counter; the first New gets 21 because Interlocked.Increment returns the new value.
        /// </summary>
        static int next = 20;

        /// <summary>the shared client and agent; the agent beats as a running agent does</summary>
        public static Hosts Get(ManagerFixture m)
        {
            // The lock lets concurrent first calls build only one instance, so the agent and build
            // are added once per process.
            lock (typeof(Hosts)) one = one ?? new Hosts(m);
            // Runs on every Get, not only the first, so the agent reports a beat and the online
            // state each time a test asks for it.
            Assert.True(one.a.agentBeat(true));
            Assert.True(one.a.setAgentState(pxeAgentStatus.OnLine));
            return one;
        }

        Hosts(ManagerFixture m)
        {
            // SQLite connection string for the manager's database file in its config folder, which
            // Db reads directly.
            db = "URI=file:" + System.IO.Path.Combine(m.CfgDir, "data", "pxe.db");
            c = m.LoggedOn();
            a = m.NewProxy();
            // The agent registers through its own proxy and is enabled through the logged-on
            // client; the build then gets one four-byte file uploaded as split 0 of 1.
            Assert.True(a.agentAdd(new pxeAgent { GUID = agent, hostname = "agent01", scratchExport = "/export/scratch", networkConfig = new pxeHostNetworkConfig { ipAddress = "127.0.0.1" } }));
            Assert.True(c.sendAgentCommand(agent, pxeAgentDirective.Enable));
            byte[] data = { 1, 2, 3, 4 };
            pxeFileListType f = new pxeFileListType { buildGuid = build, GUID = Guid.NewGuid(), Name = "mboot.c32", MD5 = Md5(data), Size = data.Length, State = pxefileListState.missing };
            Assert.True(c.buildAdd(new pxeHostBuild { GUID = build, name = "esxi", MajorVersion = 5, build = 469512, enabled = true, FileList = new[] { f }, note = "" }));
            pxeFileSplitInfo s = new pxeFileSplitInfo { split = 0, totalNumberSplit = 1, blockSize = data.Length };
            Assert.True(c.buildFileAdd(f, s));
            Assert.True(c.buildFileAddSplit(data, f, s));
        }

        /// <summary>
        /// Uppercase hex of the MD5: 32 characters once the dashes are removed.
        /// </summary>
        public static string Md5(byte[] data) { return BitConverter.ToString(MD5.Create().ComputeHash(data)).Replace("-", ""); }

        /// <summary>a host as the client's wizard fills it</summary>
        public pxeHostFields New(string name = null)
        {
            // For n = 21 this gives esx421.pxe.test, a MAC ending in 15 (hex) and an address
            // ending in .21. The address octet is decimal while the MAC octet is hex. From 256 on,
            // the address octet is out of range and the MAC part grows to three digits.
            int n = Interlocked.Increment(ref next);
            return new pxeHostFields
            {
                GUID = Guid.NewGuid(), Hostname = name ?? "esx4" + n + ".pxe.test", MACvmnic0 = "00:50:56:04:00:" + n.ToString("X2"), MACvmnic1 = "",
                buildGUID = build, pxeGUID = agent, Note = "", syslogConfig = "", sslThumbprints = "",
                networkConfig = new pxeHostNetworkConfig { ipAddress = "10.0.4." + n, defaultGateway = "10.0.4.1", subnetMask = "255.255.255.0", server0 = "", server1 = "" },
                ntpConfig = new pxeHostNtpConfig { server0 = "", server1 = "" },
                vCenterFolder = new pxevCenterFolder { vCenterGuid = c.getVCenters()[0].GUID, datacenterName = "Datacenter", Name = "host", Type = pxevCenterFolderType.Folder },
                installationType = pxeInstallationType.stateful, bootMode = pxeBootMode.Normal,
                hostStatus = new pxeHostSystemStatus { newOne = true, Status = pxeHostStatus.NewOne }, blade = new pxeBlade(), pVDC = new pxePVDC(),
                scratchConfig = new pxeHostScratchConfig { swapEnable = true }, Anaconda = new pxeAnaconda { BootDisk = "Default", DeviceDrivers = "", post = "" },
                hostProfile = new pxeHostProfile { name = "", password = "", user = "" }, installedUpdates = new pxeInstalledUpdates()
            };
        }

        public pxeHostFields Add()
        {
            pxeHostFields h = New();
            Assert.True(c.hostAdd(h));
            return h;
        }

        /// <summary>an added host that is installed (in the stand-in) and joined to vCenter with vCenterAddHost</summary>
        public pxeHostFields Joined()
        {
            pxeHostFields h = Add();
            Assert.True(c.setHostPassword(h.GUID, "Esx.pwd1"));
            // The host enters the vCenter store under its address with the same password the
            // manager was just given.
            VimApi.VimStore.AddEsxHost(h.networkConfig.ipAddress, "Esx.pwd1", h.MACvmnic0, h.networkConfig.ipAddress);
            Assert.True(c.vCenterAddHost(h.GUID));
            // Joined returns only after the manager reports the host connected, within Until's
            // default 30 s.
            Until(() => c.getHostSystemStatus(h.GUID).connectionState == HostSystemConnectionState.connected);
            return h;
        }

        /// <summary>waits for a value in the manager's database (its writes are queued) and returns it</summary>
        public string Db(string sql, Guid g, Func<string, bool> ok)
        {
            // Keeps the last value read. Until calls the lambda once more after its loop, so the
            // value returned comes from that final check.
            string v = null;
            Until(() =>
            {
                using (System.Data.SQLite.SQLiteConnection con = new System.Data.SQLite.SQLiteConnection(db))
                {
                    con.Open();
                    System.Data.SQLite.SQLiteCommand cmd = con.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.Parameters.AddWithValue("@g", g.ToString());
                    // A null or DBNull result becomes an empty string through Convert.ToString, so
                    // ok sees "" when no row matches. The SQL must use @g, which is bound to the
                    // GUID's string form.
                    return ok(v = Convert.ToString(cmd.ExecuteScalar()));
                }
            });
            return v;
        }

        /// <summary>the vCenter stand-in's entity for the host, or null</summary>
        public static VimApi.VimEntity InVCenter(pxeHostFields h, VimApi.VimStoreData vc = null)
        {
            // Loads the store fresh unless a snapshot is passed, so callers can check several
            // hosts against one read. It matches HostSystem entries whose host equals the host's
            // address.
            return (vc ?? VimApi.VimStore.Load(ManagerFixture.vCenterName)).entity.FirstOrDefault(e => e.type == "HostSystem" && e.host == h.networkConfig.ipAddress);
        }

        public static void Until(Func<bool> done, int seconds = 30)
        {
            // Four checks per second: the default 30 gives 120 checks 250 ms apart, plus a final
            // asserting call.
            for (int i = 0; i < seconds * 4 && !done(); i++) Thread.Sleep(250);
            Assert.True(done());
        }
    }
}
