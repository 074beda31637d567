using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using tests.manager;
using vimPXE;
using Xunit;
using static tests.manager.ManagerFixture;

namespace tests.agent
{
    /// <summary>
    /// The agent (pelrera.exe -s) as a user runs it against the running manager, as root in a
    /// network namespace of its own (unshare -n: lo up, broadcast route on lo), bound to 127.0.0.1;
    /// the manager's port is relayed into that namespace. Builds and hosts are added through the
    /// manager as the client does; DHCP, HTTP, callbacks and WOL are tried from inside it.
    /// </summary>
    [Collection("manager")]
    public class AgentTests
    {
        const string Mac = "00:50:56:aa:bb:01", HostIp = "127.0.0.2";
        /// <summary>
        /// Static so the one agent and its GUIDs outlive each test instance; the constructor starts
        /// the agent only while this is null.
        /// </summary>
        static Process agent;
        static Guid agentGuid, buildGuid, hostGuid;
        static vimpxe p;
        /// <summary>
        /// Open handles to the test process's and the agent's network namespaces, kept for setns as
        /// long as the tests run.
        /// </summary>
        static FileStream rootNs, agentNs;
        readonly ManagerFixture m;
        readonly string repo;

        public AgentTests(ManagerFixture m)
        {
            this.m = m;
            repo = Path.Combine(m.CfgDir, "Repository");
            if (agent == null) Start();
        }

        static string Exe { get { return Path.Combine(ManagerFixture.Root, "pelrera/bin/Debug/pelrera.exe"); } }

        /// <summary>runs pelrera.exe with the given flags and typed input, checks its exit code, returns what it printed</summary>
        static string Output(string args, int code, string input = "")
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Exe + "\" " + args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = psi.RedirectStandardInput = true;
            Process r = Process.Start(psi);
            r.StandardInput.Write(input);
            r.StandardInput.Close();
            string o = r.StandardOutput.ReadToEnd();
            r.WaitForExit();
            Assert.Equal(code, r.ExitCode);
            return o;
        }

        [DllImport("libc", SetLastError = true)]
        static extern int setns(int fd, int nstype);

        static void Enter(FileStream ns)
        {
            // 0x40000000 is CLONE_NEWNET, so the handle must be a network namespace; setns moves
            // only the calling thread, which is why namespace work runs on threads made for it.
            if (setns(ns.SafeFileHandle.DangerousGetHandle().ToInt32(), 0x40000000) != 0) throw new Exception("setns failed " + Marshal.GetLastWin32Error());
        }

        /// <summary>runs a on a thread inside the agent's network namespace</summary>
        static void InNs(Action a)
        {
            Exception e = null;
            // The exception is carried out of the thread and rethrown below with its original
            // stack, so an assertion failing inside the namespace fails the test.
            Thread t = new Thread(() => { try { Enter(agentNs); a(); } catch (Exception x) { e = x; } });
            t.Start();
            t.Join();
            if (e != null) ExceptionDispatchInfo.Capture(e).Throw();
        }

        /// <summary>listens on the manager's port inside the agent's namespace and relays each connection to the manager</summary>
        static void Relay(int port)
        {
            Thread t = new Thread(() =>
            {
                Enter(agentNs);
                TcpListener l = new TcpListener(IPAddress.Loopback, port);
                l.Start();
                // The listener stays in the agent's namespace where it was made; switching back
                // here makes each outgoing TcpClient below reach the manager on the root
                // namespace's loopback.
                Enter(rootNs);
                while (true)
                {
                    TcpClient a = l.AcceptTcpClient(), b = new TcpClient("127.0.0.1", port);
                    foreach (TcpClient[] d in new[] { new[] { a, b }, new[] { b, a } })
                        d[0].GetStream().CopyToAsync(d[1].GetStream()).ContinueWith(_ => { a.Close(); b.Close(); });
                }
            });
            // Background, so the endless accept loop does not keep the test process alive.
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Rereads the whole agent log each time, so waits that count matches see everything
        /// written so far.
        /// </summary>
        string Log { get { return File.ReadAllText(Path.Combine(m.CfgDir, "log/pelrera.log")); } }

        void Start()
        {
            Output("-p " + m.Url, 0);
            string cfg = Path.Combine(m.CfgDir, "vmpxe.xml");
            string x = Regex.Replace(File.ReadAllText(cfg), "Name=\"Bind\" Value=\"[^\"]*\"", "Name=\"Bind\" Value=\"127.0.0.1\"");
            File.WriteAllText(cfg, x);
            // Read from the same configuration the -p run wrote; this is the GUID the manager
            // lists once the agent registers.
            agentGuid = new Guid(Regex.Match(x, "PXEServerGUID\" Value=\"([^\"]+)\"").Groups[1].Value);
            ProcessStartInfo psi = new ProcessStartInfo("unshare", "-n bash -c \"ip link set lo up; ip route add 255.255.255.255/32 dev lo; sleep 2; exec mono '" + Exe + "' -s\"");
            psi.UseShellExecute = false;
            agent = Process.Start(psi);
            Thread.Sleep(1000);
            // Opened before any thread switches, so this is the test process's own namespace, the
            // one the relay returns to.
            rootNs = File.OpenRead("/proc/self/ns/net");
            agentNs = File.OpenRead("/proc/" + agent.Id + "/ns/net");
            Relay(new Uri(m.Url).Port);
            // Killing may throw once the agent has already exited; that is ignored.
            m.Stopping += delegate { try { agent.Kill(); } catch (Exception) { } };
            p = m.LoggedOn();
            Until(() => p.getAgents().Any(a => a.GUID == agentGuid), 60, "agent registered");
            pxeGlobalSettings g = p.getSettings();
            // Set to the same 1000 bytes AddBuild splits files into; for 2500-byte files that
            // gives the three parts DownloadsTheBuildInBlocks finds in the log.
            g.DownloadBlockSize = 1000;
            Assert.True(p.setSettings(g));
            Assert.True(p.sendAgentCommand(agentGuid, pxeAgentDirective.Enable));
            // Enabling starts the agent's DHCP service; its log line shows the directive arrived.
            Until(() => Log.Contains("DHCP Start"), 60, "agent enabled");
            buildGuid = AddBuild(2500);
            hostGuid = AddHost(Mac, HostIp, buildGuid);
            Until(() => Log.Contains("End dowload Build:" + buildGuid), 120, "build downloaded");
            Until(() => File.Exists(Path.Combine(repo, "conf/" + hostGuid + "/boot.cfg")), 30, "boot files");
        }

        /// <summary>uploads a v5 build of three files of the given size, as the client's wizard does; returns the stored files' GUIDs too</summary>
        static Guid AddBuild(int size, Guid[] stored = null)
        {
            Guid b = Guid.NewGuid();
            Random r = new Random();
            string[] names = { "mboot.c32", "b.b00", "a.b00" };
            pxeFileListType[] files = new pxeFileListType[3];
            byte[][] data = new byte[3][];
            for (int i = 0; i < 3; i++)
            {
                r.NextBytes(data[i] = new byte[size]);
                // Each file starts as missing with the MD5 of its random data, which the agent
                // checks after download; the name order keeps a.b00 third, the FileList[2] the
                // tests compare.
                files[i] = new pxeFileListType { Name = names[i], GUID = Guid.NewGuid(), buildGuid = b, Size = size, MD5 = pxeutil.md5.MD5Hash(data[i]), State = pxefileListState.missing };
                if (stored != null) stored[i] = files[i].GUID;
            }
            Assert.True(p.buildAdd(new pxeHostBuild { GUID = b, name = "ESXi test", MajorVersion = 5, build = 469512, enabled = true, FileList = files }));
            for (int i = 0; i < 3; i++)
            {
                // totalNumberSplit rounds up: 2500 bytes give (2500 + 999) / 1000 = 3 splits, 1500
                // bytes give 2.
                pxeFileSplitInfo s = new pxeFileSplitInfo { blockSize = 1000, totalNumberSplit = (size + 999) / 1000 };
                Assert.True(p.buildFileAdd(files[i], s));
                // Split s takes at most 1000 bytes from offset s*1000, so the last split of 2500
                // bytes holds 500.
                for (s.split = 0; s.split < s.totalNumberSplit; s.split++)
                    Assert.True(p.buildFileAddSplit(data[i].Skip(s.split * 1000).Take(1000).ToArray(), files[i], s));
            }
            return b;
        }

        static Guid AddHost(string mac, string ip, Guid build)
        {
            Guid h = Guid.NewGuid();
            Assert.True(p.hostAdd(new pxeHostFields
            {
                GUID = h, Hostname = "esx" + ip.Split('.')[3] + ".pxe.test", pxeGUID = agentGuid, buildGUID = build, MACvmnic0 = mac, MACvmnic1 = string.Empty,
                installationType = pxeInstallationType.stateful, bootMode = pxeBootMode.Normal,
                networkConfig = new pxeHostNetworkConfig { ipAddress = ip, subnetMask = "255.0.0.0", defaultGateway = "127.0.0.1", server0 = "127.0.0.1", server1 = string.Empty },
                vCenterFolder = new pxevCenterFolder { vCenterGuid = p.getVCenters()[0].GUID, Name = "dc", Type = pxevCenterFolderType.Datacenter },
                Anaconda = new pxeAnaconda { enabled = true, keyboard = "US Default", BootDisk = "default", DeviceDrivers = string.Empty, post = string.Empty }
            }));
            return h;
        }

        /// <summary>a DHCP client on port 68: sends one message of the given type for the MAC, returns the answer or null</summary>
        static byte[] Dhcp(byte type, string mac)
        {
            using (UdpClient c = new UdpClient())
            {
                // ReuseAddress lets each call bind port 68 again right after the last; after 3 s
                // without a matching answer Receive throws and null is returned.
                c.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                c.Client.Bind(new IPEndPoint(IPAddress.Any, 68));
                c.EnableBroadcast = true;
                c.Client.ReceiveTimeout = 3000;
                byte[] q = new byte[244];
                // BOOTP header: op 1 (request), hardware type 1 with 6-byte addresses, and a
                // transaction id whose third byte is the DHCP message type, so a[6] below matches
                // replies to this request.
                q[0] = 1; q[1] = 1; q[2] = 6; q[4] = 0x12; q[5] = 0x34; q[6] = type; q[7] = 0x78;
                byte[] hw = mac.Split(':').Select(b => Convert.ToByte(b, 16)).ToArray();
                Array.Copy(hw, 0, q, 28, 6);
                new byte[] { 99, 130, 83, 99, 53, 1, type, 255 }.CopyTo(q, 236);
                c.Send(q, q.Length, new IPEndPoint(IPAddress.Broadcast, 67));
                IPEndPoint from = null;
                try
                {
                    byte[] a;
                    // Skips anything that is not a reply (op 2) for this message type, such as the
                    // request's own broadcast coming back on lo.
                    do a = c.Receive(ref from); while (a[0] != 2 || a[6] != type);
                    return a;
                }
                catch (SocketException) { return null; }
            }
        }

        [Fact]
        public void FlagsSetTheManagerTheGuidAndPrintVersionAndHelp()
        {
            // Without input an unusable URL exits 1; when a valid URL is typed after the complaint
            // the run exits 0, and -p alone asks for the URL.
            Assert.Contains("wrong parameter", Output("-p notaurl", 1));
            Assert.Contains("wrong parameter", Output("-p notaurl", 0, m.Url + "\n"));
            Assert.Contains("PXE Manager URL: " + m.Url, Output("-p", 0, m.Url + "\n"));
            // -g writes a new GUID into vmpxe.xml, where the next line finds it.
            string g = Regex.Match(Output("-g", 0), "New Guid : (\\S+)").Groups[1].Value;
            Assert.Contains("PXEServerGUID\" Value=\"" + g + "\"", File.ReadAllText(Path.Combine(m.CfgDir, "vmpxe.xml")));
            Assert.Contains("Version 1.0", Output("-v", 0));
            Assert.Contains("Usage: pelrera.exe", Output("-x", 1));
        }

        [Fact]
        public void WritesTheHostsBootFiles()
        {
            // pxelinux names a host's file 01- plus the MAC with dashes, 01 being the Ethernet
            // hardware type.
            string pxe = File.ReadAllText(Path.Combine(repo, "pxelinux.cfg/01-00-50-56-aa-bb-01"));
            Assert.Contains("APPEND -c /conf/" + hostGuid + "/boot.cfg", pxe);
            string conf = Path.Combine(repo, "conf/" + hostGuid);
            Assert.Contains("kernel=tftp://127.0.0.1/builds/" + buildGuid + "/mboot.c32", File.ReadAllText(Path.Combine(conf, "boot.cfg")));
            Assert.Contains("--ip=" + HostIp, File.ReadAllText(Path.Combine(conf, "ks.cfg")));
        }

        [Fact]
        public void AppliesAHostChange()
        {
            Guid h = AddHost("00:50:56:aa:bb:05", "127.0.0.5", buildGuid);
            string f = Path.Combine(repo, "pxelinux.cfg/01-00-50-56-aa-bb-05");
            Until(() => File.Exists(f), 30, "host added");
            Assert.True(p.hostBootMode(h, pxeBootMode.MemTest));
            // The memtest entry being the menu default shows the MemTest boot mode was written.
            Until(() => File.ReadAllText(f).Contains("LINUX bin/memtest86+.bin\n  MENU DEFAULT"), 30, "host changed");
        }

        [Fact]
        public void DownloadsTheBuildInBlocks()
        {
            Assert.Contains("File:a.b00 Part3/3 dowloaded", Log);
            // FileList[2] is a.b00; its MD5 on disk must equal the one uploaded.
            Assert.Equal(p.getBuild(buildGuid).FileList[2].MD5, pxeutil.md5.MD5Hash(Path.Combine(repo, "builds/" + buildGuid + "/a.b00")));
        }

        [Fact]
        public void AWrongMD5IsRetriedThenTheBuildIsDisabled()
        {
            Guid[] stored = new Guid[3];
            Guid b = AddBuild(1500, stored);
            // stored[1] is b.b00's GUID; its stored copy under the configuration folder is
            // overwritten so every download of it fails the MD5 check.
            File.WriteAllText(Directory.GetFiles(m.CfgDir, stored[1].ToString(), SearchOption.AllDirectories).Single(), "corrupt");
            AddHost("00:50:56:aa:bb:03", "127.0.0.3", b);
            Until(() => !p.getBuild(b).enabled, 120, "build disabled");
            // Only lines before the disabling message count: exactly four MD5 mismatches for b.b00
            // must precede it.
            string log = Log.Substring(0, Log.IndexOf("Build:" + b + " File:b.b00 MD5 Check Error disabling Build"));
            Assert.Equal(4, Regex.Matches(log, "Build:" + b + " File:b.b00 MD5:\\w+ instead of").Count);
        }

        [Fact]
        public void AnswersDhcpForAKnownMacOnly()
        {
            InNs(() =>
            {
                byte[] offer = Dhcp(1, Mac);
                Assert.NotNull(offer);
                // yiaddr at offset 16 carries the offered address and the 128-byte file field at
                // 108 the boot loader, gpxelinux.v5 for this v5 build.
                Assert.Equal(HostIp, new IPAddress(offer.Skip(16).Take(4).ToArray()).ToString());
                Assert.Equal("gpxelinux.v5", Encoding.ASCII.GetString(offer, 108, 128).TrimEnd('\0'));
                // A request (type 3) must get an ACK: byte 242 is read as the value of option 53
                // placed right after the cookie, at 240. An unknown MAC gets no answer within the
                // timeout.
                Assert.Equal(5, Dhcp(3, Mac)[242]);
                Assert.Null(Dhcp(1, "00:50:56:ff:ff:ff"));
            });
        }

        static string Get(string path)
        {
            // 8732 is the agent's HTTP port; the HTTP/1.0 request lets the server close the
            // connection, so ReadToEnd returns.
            using (TcpClient c = new TcpClient("127.0.0.1", 8732))
            {
                byte[] q = Encoding.ASCII.GetBytes("GET " + path + " HTTP/1.0\r\nHost: 127.0.0.1\r\n\r\n");
                c.GetStream().Write(q, 0, q.Length);
                return new StreamReader(c.GetStream()).ReadToEnd();
            }
        }

        [Fact]
        public void ServesTheRepositoryOverHttp()
        {
            InNs(() =>
            {
                Assert.Contains("--ip=" + HostIp, Get("/conf/" + hostGuid + "/ks.cfg"));
                Assert.StartsWith("HTTP/1.1 404", Get("/conf/none.cfg"));
            });
        }

        [Fact]
        public void CallbacksMoveAHostOnlineAndIntoInstalling()
        {
            Guid h = AddHost("00:50:56:aa:bb:04", "127.0.0.4", buildGuid);
            Until(() => Log.Contains("Host esx4.pxe.test: Created pxelinux.cfg"), 30, "host added");
            InNs(() =>
            {
                foreach (int port in new[] { 3333, 3334 })
                    using (TcpClient c = new TcpClient(new IPEndPoint(IPAddress.Parse("127.0.0.4"), 0)))
                    {
                        c.Connect("127.0.0.1", port);
                        byte[] b = new byte[64];
                        Assert.StartsWith("Helo", Encoding.ASCII.GetString(b, 0, c.GetStream().Read(b, 0, 64)));
                    }
            });
            // The host is reported online in ralroto.log, then its boot mode falls to None.
            Until(() => File.ReadAllText(Path.Combine(m.CfgDir, "log/ralroto.log")).Contains("report Host GUID " + h + " go online"), 30, "host online");
            Until(() => p.getHost(h).bootMode == pxeBootMode.None, 30, "host installing");
        }

        [Fact]
        public void PingsTheHostAndReportsItsNetworkState()
        {
            Until(() => p.getHost(hostGuid).hostStatus.networkState == pxeHostNetworkState.OnLine, 90, "network state");
        }

        [Fact]
        public void SendsAWakeOnLanPacket()
        {
            InNs(() =>
            {
                // Port 12287 inside the namespace receives the packet the agent sends on the
                // manager's hostWOL request.
                using (UdpClient u = new UdpClient(12287))
                {
                    u.Client.ReceiveTimeout = 30000;
                    Assert.True(p.hostWOL(hostGuid));
                    IPEndPoint from = null;
                    byte[] b = u.Receive(ref from);
                    // A magic packet is six 0xFF bytes then the MAC sixteen times; these two
                    // checks take the first copy and the last, at 6 + 15 × 6 = 96.
                    Assert.Equal(new byte[] { 255, 255, 255, 255, 255, 255, 0, 0x50, 0x56, 0xaa, 0xbb, 1 }, b.Take(12).ToArray());
                    Assert.Equal(b.Skip(6).Take(6), b.Skip(96).Take(6));
                }
            });
        }

        [Fact]
        public void RefreshEmptiesAndRebuildsTheRepository()
        {
            // A stray file in builds/ must be gone after the refresh, showing the repository was
            // emptied.
            string stray = Path.Combine(repo, "builds/stray.txt");
            File.WriteAllText(stray, "x");
            string[] loaders = { "gpxelinux.v5", "bin/5/mboot.c32", "bin/5/menu.c32" };
            byte[][] before = loaders.Select(f => File.ReadAllBytes(Path.Combine(repo, f))).ToArray();
            // Counted before the refresh, so the waits below look for new restart and download
            // lines, not the earlier ones.
            int restarts = Regex.Matches(Log, "Restarting  SubServices").Count, downloads = Regex.Matches(Log, "End dowload Build:" + buildGuid).Count;
            Assert.True(p.sendAgentCommand(agentGuid, pxeAgentDirective.Refresh));
            Until(() => Regex.Matches(Log, "Restarting  SubServices").Count > restarts, 60, "services restarted");
            Until(() => Regex.Matches(Log, "End dowload Build:" + buildGuid).Count > downloads, 120, "build downloaded again");
            Assert.False(File.Exists(stray));
            Assert.Equal(p.getBuild(buildGuid).FileList[2].MD5, pxeutil.md5.MD5Hash(Path.Combine(repo, "builds/" + buildGuid + "/a.b00")));
            Until(() => File.Exists(Path.Combine(repo, "conf/" + hostGuid + "/boot.cfg")), 30, "boot files");
            // The v5 boot loaders must come back byte for byte as they were before the refresh.
            Until(() => loaders.Select((f, i) => File.Exists(Path.Combine(repo, f)) && File.ReadAllBytes(Path.Combine(repo, f)).SequenceEqual(before[i])).All(b => b), 30, "v5 boot loaders written again");
        }
    }
}
