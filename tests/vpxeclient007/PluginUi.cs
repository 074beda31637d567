using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using tests.manager;
using vimPXE;
using VMware.VIClient.Plugins2;
using vpxeclient;
using vpxeclient.View;
using Xunit;

namespace tests.vpxeclient007
{
    /// <summary>
    /// The plug-in as the vSphere Client runs it, against the fixture's manager: a running agent
    /// (pelrera -s), hosts added through the manager, one of them installed and joined to the
    /// vCenter stand-in; the plug-in loaded in a window on its own UI thread. Modal forms the
    /// jobs open are handed to the handlers a step gives, in order; a message box nobody handles
    /// is answered Yes/OK and its text kept in Messages. With SHOTS set, each form is saved there.
    /// </summary>
    public class PluginUi
    {
        static PluginUi ui;
        public vimpxe P;
        public Guid Agent, Build;
        public readonly List<Guid> Hosts = new List<Guid>();
        string cfgDir;
        public string AgentLog { get { using (var r = new StreamReader(new FileStream(Path.Combine(cfgDir, "log/pelrera.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return r.ReadToEnd(); } }
        public vimPXEPlugin Plugin;
        public VIApp App;
        public Form Main;
        public readonly List<string> Messages = new List<string>();
        readonly Queue<Func<Form, bool>> handlers = new Queue<Func<Form, bool>>();
        readonly HashSet<Form> busy = new HashSet<Form>();
        int shot, tries;
        Exception handlerError;

        public static PluginUi Get(ManagerFixture m)
        {
            if (ui == null) { ui = new PluginUi(); ui.Start(m); }
            // another client host of the test run unloaded the plug-in's statics: load it again
            else if (Globals.PXEManager == null) ui.Reload();
            ManagerFixture.Until(() => Globals.ConnectionStatus == connectStatus.Connected && ui.Plugin.myPropViewPXE.ISInitialized && Field<Control>(ui.Plugin.myPropViewPXE, "_tabMain").Enabled, 90, "plug-in connected");
            return ui;
        }

        void Start(ManagerFixture m)
        {
            cfgDir = m.CfgDir;
            // the agent, registered and enabled, as a user starts it
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(ManagerFixture.Root, "pelrera/bin/Debug/pelrera.exe") + "\" -p " + m.Url) { UseShellExecute = false };
            Process.Start(psi).WaitForExit();
            string cfg = Path.Combine(m.CfgDir, "vmpxe.xml");
            string x = Regex.Replace(File.ReadAllText(cfg), "Name=\"Bind\" Value=\"[^\"]*\"", "Name=\"Bind\" Value=\"127.0.0.1\"");
            File.WriteAllText(cfg, x);
            Agent = new Guid(Regex.Match(x, "PXEServerGUID\" Value=\"([^\"]+)\"").Groups[1].Value);
            // esx01 installed and joined to vCenter, its first boot's call made from an agent
            // session of the test before the agent itself starts; esx02 installed only; esx03 added only
            P = m.LoggedOn();
            vimpxe a = m.NewProxy();
            Assert.True(a.agentAdd(new pxeAgent { GUID = Agent, hostname = "agent", networkConfig = new pxeHostNetworkConfig { ipAddress = "127.0.0.1" } }));
            Assert.True(P.sendAgentCommand(Agent, pxeAgentDirective.Enable));
            Build = AddBuild(P);
            for (int i = 1; i <= 3; i++)
            {
                pxeHostFields h = NewHost(P, Agent, Build, "esx0" + i + ".pxe.test", "10.0.0.2" + i);
                Assert.True(P.hostAdd(h));
                Assert.True(P.setHostPassword(h.GUID, "Esx.pwd1"));
                Hosts.Add(h.GUID);
            }
            VimApi.VimStore.AddEsxHost("10.0.0.21", "", P.getHost(Hosts[0]).MACvmnic0, "10.0.0.21");
            VimApi.VimStore.AddEsxHost("10.0.0.22", "Esx.pwd1", P.getHost(Hosts[1]).MACvmnic0, "10.0.0.22");
            Assert.True(a.hostIsOnline(Hosts[0]));
            psi.Arguments = psi.Arguments.Substring(0, psi.Arguments.IndexOf(" -p ")) + " -s";
            Process agent = Process.Start(psi);
            EventHandler stop = delegate { try { agent.Kill(); } catch (Exception) { } };
            AppDomain.CurrentDomain.ProcessExit += stop;
            AppDomain.CurrentDomain.DomainUnload += stop;
            ManagerFixture.Until(() => AgentLog.Contains("Agent is enabled"), 90, "agent registered");
            ManagerFixture.Until(() => P.getHost(Hosts[0]).hostStatus.Status == pxeHostStatus.Connected, 240, "esx01 connected");

            // the plug-in in the vSphere Client stand-in, on its own UI thread
            Exception failed = null;
            Thread t = new Thread(() =>
            {
                try
                {
                    Vmomi.Session.AddGroupMember(ManagerFixture.vCenterName, ManagerFixture.vCenterUser, "administrators");
                    Vmomi.Session session = Vmomi.Session.Login(ManagerFixture.vCenterName, ManagerFixture.vCenterUser);
                    VpxClient.Common.Globals.Vmomi.Connect(session);
                    App = new VIApp(new Inventory(mor => mor.Id));
                    App.ServerList.Add(new ServerInfo
                    {
                        ServiceInstance = new VMware.VIClient.Plugins2.ManagedObjectReference { Id = "ServiceInstance", ServerUuid = session.ServerUuid, WsdlTypeName = "ServiceInstance" },
                        ServiceUrl = "https://" + ManagerFixture.vCenterName + "/sdk",
                        UserSession = new UserSession { SessionCookie = session.Key }
                    });
                    Main = new Form { Width = 1100, Height = 760, Text = "vSphere Client stand-in" };
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
                    timer.Tick += (s, e) => Drive();
                    Main.Load += (s, e) =>
                    {
                        OnMain(LoadPlugin);
                        timer.Start();
                    };
                    Application.Run(Main);
                }
                catch (Exception ex) { failed = ex; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            ManagerFixture.Until(() => failed != null || (Plugin != null && Plugin.operative && Plugin.myPropViewPXE.ISInitialized), 90, "plug-in connected");
            if (failed != null) throw failed;
            ManagerFixture.Until(() => Globals.Hosts.Count == 3 && Globals.Hosts[Hosts[0]].HostSystem != null, 30, "hosts loaded");
            ui.Shot("loaded");
        }

        /// <summary>runs a on the window's thread with MainContext as its context (Mono installs its own on each new control unless told not to)</summary>
        void OnMain(Action a)
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new MainContext(Main));
            try { a(); }
            finally { WindowsFormsSynchronizationContext.AutoInstall = true; }
        }

        /// <summary>posts to the window's thread: Mono's WinForms context posts to the process's first UI thread, which may be another test's</summary>
        sealed class MainContext : SynchronizationContext
        {
            readonly Control c;
            public MainContext(Control c) { this.c = c; }
            public override void Post(SendOrPostCallback d, object state) { c.BeginInvoke(d, state); }
            public override void Send(SendOrPostCallback d, object state) { c.Invoke(d, state); }
            public override SynchronizationContext CreateCopy() { return this; }
        }

        void LoadPlugin()
        {
            Plugin = new vimPXEPlugin();
            Plugin.Load(App);
            Plugin.myPropViewPXE.Dock = DockStyle.Fill;
            Main.Controls.Add(Plugin.myPropViewPXE);
            Plugin.myPropViewPXE.OnActivate();
        }

        void Reload()
        {
            Main.Invoke((MethodInvoker)delegate { Main.Controls.Clear(); OnMain(LoadPlugin); });
            ManagerFixture.Until(() => Plugin.operative && Plugin.myPropViewPXE.ISInitialized && Globals.Hosts.Count >= 3, 90, "plug-in connected again");
        }

        // a v5 build of three small files, uploaded as the client's wizard does
        static Guid AddBuild(vimpxe client)
        {
            Guid b = Guid.NewGuid();
            string[] names = { "mboot.c32", "b.b00", "a.b00" };
            pxeFileListType[] files = names.Select(n => new pxeFileListType { buildGuid = b, GUID = Guid.NewGuid(), Name = n, MD5 = pxeutil.md5.MD5Hash(new byte[] { 1, 2, (byte)n[0] }), Size = 3, State = pxefileListState.missing }).ToArray();
            Assert.True(client.buildAdd(new pxeHostBuild { GUID = b, name = "esxi", MajorVersion = 5, build = 469512, enabled = true, stateless = false, FileList = files, note = "" }));
            foreach (pxeFileListType f in files)
            {
                pxeFileSplitInfo s = new pxeFileSplitInfo { split = 0, totalNumberSplit = 1, blockSize = 3 };
                Assert.True(client.buildFileAdd(f, s));
                Assert.True(client.buildFileAddSplit(new byte[] { 1, 2, (byte)f.Name[0] }, f, s));
            }
            return b;
        }

        public static pxeHostFields NewHost(vimpxe client, Guid agent, Guid build, string name, string ip)
        {
            pxevCenter vc = client.getVCenters()[0];
            return new pxeHostFields
            {
                GUID = Guid.NewGuid(), Hostname = name, MACvmnic0 = "00:50:56:01:02:" + ip.Split('.')[3].PadLeft(2, '0'), MACvmnic1 = "",
                buildGUID = build, pxeGUID = agent, Note = "", syslogConfig = "", sslThumbprints = "",
                networkConfig = new pxeHostNetworkConfig { ipAddress = ip, defaultGateway = "10.0.0.1", subnetMask = "255.255.255.0", server0 = "", server1 = "", dhcp = false },
                ntpConfig = new pxeHostNtpConfig { server0 = "", server1 = "" },
                vCenterFolder = new pxevCenterFolder { vCenterGuid = vc.GUID, datacenterName = "Datacenter", Name = "host", Type = pxevCenterFolderType.Folder },
                installationType = pxeInstallationType.stateful, bootMode = pxeBootMode.Normal,
                hostStatus = new pxeHostSystemStatus { newOne = true, Status = pxeHostStatus.NewOne }, blade = new pxeBlade(), pVDC = new pxePVDC(),
                scratchConfig = new pxeHostScratchConfig { swapEnable = true }, Anaconda = new pxeAnaconda { BootDisk = "Default", DeviceDrivers = "", post = "" },
                hostProfile = new pxeHostProfile { name = "", password = "", user = "" }, installedUpdates = new pxeInstalledUpdates()
            };
        }

        /// <summary>runs a job on the UI thread, its forms answered by the handlers in order; waits for it and its dialogs</summary>
        public void Run(Action job, params Func<Form, bool>[] forms)
        {
            Messages.Clear();
            handlers.Clear();
            handlerError = null;
            foreach (Func<Form, bool> f in forms) handlers.Enqueue(f);
            Exception failed = null;
            IAsyncResult r = Main.BeginInvoke((MethodInvoker)delegate { try { OnMain(job); } catch (Exception ex) { failed = ex; } });
            Assert.True(r.AsyncWaitHandle.WaitOne(120000), "job did not end");
            Main.EndInvoke(r);
            if (failed != null) throw failed;
            if (handlerError != null) throw handlerError;
            ManagerFixture.Until(() => handlers.Count == 0, 60, "forms answered");
        }

        /// <summary>
        /// the host tab (the details panel under the host list of its kind) of the host, with a link
        /// handler called as its click; with a state, that row of the host tab's archive is selected first
        /// </summary>
        public void Tab(Guid host, string state, string link, params Func<Form, bool>[] forms)
        {
            Run(() =>
            {
                pvMainPXE view = Plugin.myPropViewPXE;
                bool stateless = Globals.Hosts[host].installationType == pxeInstallationType.stateless;
                view.CurrentView = stateless ? ViewEnum.Stateless : ViewEnum.Stateful;
                TabPage page = Field<TabPage>(view, stateless ? "_pageStateless" : "_pageStateful");
                ListView lv = Field<ListView>(page, "_lvHosts");
                foreach (ListViewItem i in lv.Items) i.Selected = (Guid)i.Tag == host;
                panelDetails d = Field<panelDetails>(page, "_details");
                d.RefreshPanel(host);
                if (state != null)
                    foreach (DataGridViewRow r in Field<DataGridView>(d, "_gridArchive").Rows)
                        r.Selected = (string)r.Cells["_colName"].Value == state;
                Call(d, link, null, EventArgs.Empty);
            }, forms);
        }

        /// <summary>waits until a message box with this text was shown (answered Yes/OK)</summary>
        public void Saw(string text, int seconds = 60)
        {
            ManagerFixture.Until(() => { lock (Messages) return Messages.Any(s => s.Contains(text)); }, seconds, "message " + text + " (saw: " + string.Join(" | ", Messages) + ")");
        }

        public static void Until(Func<bool> ok, string what) { ManagerFixture.Until(ok, 120, what); }

        void Drive()
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (top == null || busy.Contains(top)) return;
            busy.Add(top);
            // handled outside the tick: Mono holds the timer while its tick runs, and a handler
            // may open a nested modal loop whose forms need the timer too
            Main.BeginInvoke((MethodInvoker)(() => Handle(top)));
        }

        void Handle(Form top)
        {
            try
            {
                if (top.GetType().FullName.Contains("MessageBox"))
                {
                    Shot(top.Text);
                    string text = top.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string))
                        .Select(f => (string)f.GetValue(top)).FirstOrDefault(s => !string.IsNullOrEmpty(s) && s != top.Text);
                    lock (Messages) Messages.Add(top.Text + ": " + text);
                    Click(top, "Yes", "OK");
                }
                else if (handlers.Count > 0)
                {
                    // a form not yet laid out is tried again on the next ticks; a handler failing
                    // for 6 s cancels the form and fails the job
                    if (tries == 0) Shot(top.Text);
                    try { if (handlers.Peek()(top)) { handlers.Dequeue(); tries = 0; } }
                    catch (Exception ex)
                    {
                        if (++tries < 20) return;
                        handlerError = ex;
                        handlers.Clear();
                        top.DialogResult = DialogResult.Cancel;
                    }
                }
            }
            finally { busy.Remove(top); }
        }

        public void Shot(string name)
        {
            string dir = Environment.GetEnvironmentVariable("SHOTS");
            if (string.IsNullOrEmpty(dir)) return;
            Directory.CreateDirectory(dir);
            Rectangle b = Screen.PrimaryScreen.Bounds;
            using (Bitmap bmp = new Bitmap(b.Width, b.Height))
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.CopyFromScreen(0, 0, 0, 0, b.Size);
                bmp.Save(Path.Combine(dir, string.Format("{0:D3}-{1}.png", ++shot, Regex.Replace(name ?? "", "[^A-Za-z0-9]+", "_"))), ImageFormat.Png);
            }
        }

        public static void Click(Control form, params string[] texts)
        {
            foreach (string t in texts)
            {
                Button b = All(form).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == t && x.Visible);
                if (b != null) { b.PerformClick(); return; }
            }
        }

        public static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>clicks the wizard's Next (Finish on the last page)</summary>
        public static void Next(Form wizard) { Field<Button>(wizard, "btnNext").PerformClick(); }
    }
}
