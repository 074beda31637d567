/*
 * Drives the plug-in's host wizards end to end against the fixture's manager: each test opens a
 * wizard from the main view's host buttons or from the stateful host list's context menu, fills
 * each page and presses Next until Finish. It then reads the resulting host back from the manager.
 * Wizard turns a page filler into a form handler for ui.Run, OnView runs a job on the plug-in's
 * view with those handlers, and Button and Menu are the two ways a wizard is opened. Build
 * registers an extra build and reloads the client's build list, so that list must be refreshed
 * before a wizard can offer it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using tests.manager;
using vimPXE;
using vpxeclient;
using vpxeclient.View;
using vpxeclient.Wizard.HostWizard;
using VpxClientCommon.WizardFramework;
using Xunit;
using static tests.vpxeclient007.PageChecksTests;

namespace tests.vpxeclient007
{
    /// <summary>
    /// The host wizards run from the main view of the plug-in (PluginUi), against the fixture's
    /// manager: each page filled in turn, Next and then Finish pressed, and what the manager then
    /// holds read back.
    /// </summary>
    [Collection("manager")]
    public class HostWizardTests : IClassFixture<tests.blades.BladeStandIns>
    {
        readonly PluginUi ui;
        readonly tests.blades.BladeStandIns s;
        readonly ManagerFixture m;
        public HostWizardTests(ManagerFixture m, tests.blades.BladeStandIns s) { ui = PluginUi.Get(m); this.s = s; this.m = m; }

        /// <summary>fills the shown page of the wizard and presses Next; done once Finish was pressed</summary>
        static Func<Form, bool> Wizard(Action<TocWzPage> fill)
        {
            return f =>
            {
                // Only the visible page inside pnlPage is filled; First throws if no page is
                // visible.
                TocWzPage page = PluginUi.Field<Panel>(f, "pnlPage").Controls.OfType<TocWzPage>().First(p => p.Visible);
                fill(page);
                // The button's label is read before Next is pressed, because that press moves on
                // or finishes, so afterwards the label no longer belongs to the page just filled.
                bool last = PluginUi.Field<Button>(f, "btnNext").Text == "Finish";
                PluginUi.Next(f);
                return last;
            };
        }

        /// <summary>the pages of a new host: name, the first build and agent listed, network, the datacenter</summary>
        static Action<TocWzPage> NewHost(string name, string ip, string mac)
        {
            return page =>
            {
                // Pages not named here pass through untouched, which lets the same filler serve
                // Add, Clone and the multi-host wizard.
                switch (page.Name)
                {
                    case "TocConnectionSettingsPage": Set(page, "_txtHostname", name); Set(page, "_txtPassword", "Secret-12"); break;
                    // The first listed build is always taken: in AddHost_StatelessAndStateful the
                    // stateless host gets the new build and the stateful host gets the fixture's
                    // build.
                    case "TocVersionPage": PluginUi.Field<ListView>(page, "_lvBuilds").Items[0].Selected = true; break;
                    case "TocAgentsPage": PluginUi.Field<DataGridView>(page, "_gridAgents").Rows[0].Selected = true; break;
                    case "TocMACIPPage":
                    case "TocCloneMACIPPage":
                        ((TocMACIPPage)page).DHCP = false;
                        Set(page, "_txtMAC0", mac); Set(page, "_ipeIP", ip); Set(page, "_ipeMASK", "255.255.255.0"); Set(page, "_ipeGW", "10.0.0.1");
                        break;
                    // The first child of the first root node is chosen; the stateful add test
                    // expects a folder of type Datacenter.
                    case "TocAddVC": TreeView tv = PluginUi.Field<TreeView>(page, "_treeViewVCenter"); tv.SelectedNode = tv.Nodes[0].Nodes[0]; break;
                    // This NTP server is read back as ntpConfig.server0.
                    case "TocTimePage": Set(page, "_txtNTP1", "10.0.0.4"); break;
                }
            };
        }

        /// <summary>
        /// The job runs on the plug-in's property view inside ui.Run, with the handlers for the
        /// forms that the job opens.
        /// </summary>
        void OnView(Action<pvMainPXE> job, params Func<Form, bool>[] forms) { ui.Run(() => job(ui.Plugin.myPropViewPXE), forms); }

        /// <summary>a button of the view's host page: its private handler for the installation type</summary>
        static void Button(pvMainPXE v, string method, pxeInstallationType type)
        {
            // The private handler is looked up by name and by its single pxeInstallationType
            // parameter; if it is not found, GetMethod returns null and Invoke throws.
            typeof(pvMainPXE).GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { typeof(pxeInstallationType) }, null).Invoke(v, new object[] { type });
        }

        /// <summary>
        /// Single throws when no host or several hosts share the name, so each test uses its own
        /// host names.
        /// </summary>
        pxeHostFields Host(string name) { return ui.P.getHosts().Single(h => h.Hostname == name); }

        /// <summary>adds the host through the Add Host wizard of the view</summary>
        pxeHostFields Add(pxeInstallationType type, string name, string ip, string mac)
        {
            OnView(v => Button(v, "addHost", type), Wizard(NewHost(name, ip, mac)));
            return Host(name);
        }

        /// <summary>runs an item of the host list's menu on the host</summary>
        void Menu(string host, string item, params Func<Form, bool>[] forms)
        {
            OnView(v =>
            {
                // The stateful view is selected first, so the host list on the stateful tab is the
                // one used.
                v.CurrentView = ViewEnum.Stateful;
                ListView lv = PluginUi.Field<ListView>(PluginUi.Field<TabPage>(v, "_pageStateful"), "_lvHosts");
                // Every row is set, so only the named host stays selected and any earlier
                // selection is cleared.
                foreach (ListViewItem i in lv.Items) i.Selected = i.Text == host;
                // First throws if the menu has no item with this text.
                lv.ContextMenuStrip.Items.Cast<ToolStripItem>().First(x => x.Text == item).PerformClick();
            }, forms);
        }

        internal static Guid Build(PluginUi ui, bool stateless, int build)
        {
            // The four bytes are the file's whole content; its MD5 and Size are computed from
            // them.
            byte[] data = { 1, 2, 3, 4 };
            Guid b = Guid.NewGuid();
            pxeFileListType f = new pxeFileListType { buildGuid = b, GUID = Guid.NewGuid(), Name = "mboot.c32", MD5 = pxeutil.md5.MD5Hash(data), Size = data.Length, State = pxefileListState.missing };
            Assert.True(ui.P.buildAdd(new pxeHostBuild { GUID = b, name = "esxi " + build, MajorVersion = 5, build = build, enabled = true, stateless = stateless, FileList = new[] { f }, note = "" }));
            // The file is sent as one piece: split 0 of 1, with a block size of 4.
            pxeFileSplitInfo sp = new pxeFileSplitInfo { split = 0, totalNumberSplit = 1, blockSize = data.Length };
            // Because of &&, the data upload is skipped when adding the file entry fails.
            Assert.True(ui.P.buildFileAdd(f, sp) && ui.P.buildFileAddSplit(data, f, sp));
            // The client's build list is reloaded so that the wizards' build pages list the new
            // build.
            ui.Run(() => Globals.Build.load());
            return b;
        }

        [Fact]
        public void AddHost_StatelessAndStateful()
        {
            Guid b = Build(ui, true, 600001);
            pxeHostFields h = Add(pxeInstallationType.stateless, "esx61.pxe.test", "10.0.0.61", "00:50:56:aa:00:61");
            // The agent must be the fixture's agent and the NTP server the one NewHost typed.
            Assert.Equal(new object[] { pxeInstallationType.stateless, b, ui.Agent, "10.0.0.61", "00:50:56:aa:00:61", "10.0.0.4" },
                new object[] { h.installationType, h.buildGUID, h.pxeGUID, h.networkConfig.ipAddress, h.MACvmnic0, h.ntpConfig.server0 });
            h = Add(pxeInstallationType.stateful, "esx62.pxe.test", "10.0.0.62", "00:50:56:aa:00:62");
            // The stateful host gets the fixture's build, not the stateless build made above.
            Assert.Equal(new object[] { pxeInstallationType.stateful, ui.Build, pxevCenterFolderType.Datacenter },
                new object[] { h.installationType, h.buildGUID, h.vCenterFolder.Type });
            // No message box appeared during either wizard.
            Assert.Empty(ui.Messages);
        }

        [Fact]
        public void AddMultipleHosts_OnTwoBlades()
        {
            pxeBladeSystem ucs = new pxeBladeSystem { GUID = Guid.NewGuid(), name = "ucs", Note = "", Enabled = true, product = pxeBladeEnclosureProducts.TelvoVia,
                connectSpec = new pxeBladeConnectSpec { hostName = "127.0.0.1", port = (uint)s.ucsPort, userName = "admin" } };
            Assert.True(ui.P.bladeAdd(ucs, "secret"));
            // Waits until the manager reports the enclosure connected before any page lists its
            // blades.
            PluginUi.Until(() => ui.P.getBlade(ucs.GUID).ConnectionState == HostSystemConnectionState.connected, "enclosure connected");
            // a cloud director whose provider VDCs stand on the cluster gold: the hosts put there get one
            tests.blades.BladeStandIns.GoldCluster();
            pxeVCD vcd = new pxeVCD { GUID = Guid.NewGuid(), Note = "", connectSpec = new pxeVCDConnectSpec { hostName = "127.0.0.1", port = (uint)s.vcdPort, userName = "administrator" } };
            ui.P.vcdAdd(vcd, "secret");
            Assert.True(ui.P.VCDEnable(true, vcd.GUID));
            // Waits in the same way for the cloud director to connect.
            PluginUi.Until(() => ui.P.getVDCs().Single(v => v.GUID == vcd.GUID).ConnectionState == HostSystemConnectionState.connected, "director connected");
            try
            {
                // The client's blade and director lists are reloaded so the wizard pages show
                // both.
                ui.Run(() => { Globals.Blades.load(); Globals.VMCloudDirectors.load(); });
                // The filler is called on every page first, so the settings below add to or
                // override what it types.
                Action<TocWzPage> fill = NewHost("", "", "");
                OnView(v => Button(v, "addMultiHosts", pxeInstallationType.stateful), Wizard(page =>
                {
                    fill(page);
                    if (page.Name == "TocHostNameRex") { Set(page, "_txtPattern", "blade##.pxe.test"); Set(page, "_ipeIP", "10.0.0.71"); Set(page, "_ipeMASK", "255.255.255.0"); }
                    if (page.Name == "TocAddBlade")
                        foreach (DataGridViewRow r in PluginUi.Field<DataGridView>(page, "_gridBlades").Rows)
                            if (r.Cells["_colSystem"].Tag is BladeObjects && ((BladeObjects)r.Cells["_colSystem"].Tag).element == pxeUCSelement.blade)
                                r.Cells[0].Value = true;
                    if (page.Name == "TocNetworkSettingsPage") { Set(page, "textBoxGW", "10.0.0.1"); Set(page, "textBoxPassword", "Secret-12"); }
                    // Find searches every level of the tree for the node named gold; [0] throws if
                    // it is absent.
                    if (page.Name == "TocAddVC") { TreeView tv = PluginUi.Field<TreeView>(page, "_treeViewVCenter"); tv.SelectedNode = tv.Nodes.Find("gold", true)[0]; }
                }));
                // The summary must count both hosts as added.
                ui.Saw("Success 2 Failed 0");
                pxeHostFields[] hosts = { Host("blade01.pxe.test"), Host("blade02.pxe.test") };
                Assert.Equal(new[] { "10.0.0.71", "10.0.0.72" }, hosts.Select(h => h.networkConfig.ipAddress));
                Assert.All(hosts, h => Assert.Equal(vcd.GUID, h.pVDC.GUID));
                Assert.All(hosts, h => Assert.StartsWith("pvdc-", h.pVDC.name));
            }
            finally
            {
                // The enclosure and director are removed and the lists reloaded even when an
                // assertion fails.
                ui.P.bladeRemove(ucs.GUID);
                ui.P.VCDRemove(vcd.GUID);
                ui.Run(() => { Globals.Blades.load(); Globals.VMCloudDirectors.load(); });
            }
        }

        [Fact]
        public void EditHost_ChangesItsNetwork()
        {
            Add(pxeInstallationType.stateful, "esx63.pxe.test", "10.0.0.63", "00:50:56:aa:00:63");
            // Only the address and the second DNS server change; every other page is passed with
            // its current values.
            Menu("esx63.pxe.test", "Edit", Wizard(page => { if (page.Name == "TocMACIPPage") { Set(page, "_ipeIP", "10.0.0.163"); Set(page, "_ipeDNS2", "10.0.0.3"); } }));
            pxeHostFields h = Host("esx63.pxe.test");
            // server1 is where the second DNS server is read back.
            Assert.Equal(new[] { "10.0.0.163", "10.0.0.3" }, new[] { h.networkConfig.ipAddress, h.networkConfig.server1 });
        }

        [Fact]
        public void ChangeAgent_ToASecondAgent()
        {
            Guid agent2 = Guid.NewGuid();
            // The second agent is registered through a fresh proxy from the fixture, then enabled.
            Assert.True(m.NewProxy().agentAdd(new pxeAgent { GUID = agent2, hostname = "agent2", networkConfig = new pxeHostNetworkConfig { ipAddress = "127.0.0.2" } }));
            Assert.True(ui.P.sendAgentCommand(agent2, pxeAgentDirective.Enable));
            // The client's agent list is reloaded so the wizard's grid shows the new agent.
            ui.Run(() => Globals.pxeAgents.load());
            try
            {
                Add(pxeInstallationType.stateful, "esx64.pxe.test", "10.0.0.64", "00:50:56:aa:00:64");
                Menu("esx64.pxe.test", "Change Agent", Wizard(page =>
                {
                    DataGridView g = PluginUi.Field<DataGridView>(page, "_gridAgents");
                    // The row is matched by comparing the grid's GUID column with the new agent's
                    // GUID as strings.
                    g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["_colGuid"].Value.ToString() == agent2.ToString()).Selected = true;
                }));
                Assert.Equal(agent2, Host("esx64.pxe.test").pxeGUID);
            }
            finally
            {
                // The agent is disabled afterwards rather than removed.
                ui.P.sendAgentCommand(agent2, pxeAgentDirective.Disable);
                ui.Run(() => Globals.pxeAgents.load());
            }
        }

        [Fact]
        public void ChangeVersion_ToAnotherBuild()
        {
            Add(pxeInstallationType.stateful, "esx65.pxe.test", "10.0.0.65", "00:50:56:aa:00:65");
            // This stateful build is added after the host exists, so the host starts on a
            // different build.
            Guid b = Build(ui, false, 600002);
            Menu("esx65.pxe.test", "Change ESX Version", Wizard(page =>
            {
                ListView lv = PluginUi.Field<ListView>(page, "_lvBuilds");
                // Only the row of the new build stays selected.
                foreach (ListViewItem i in lv.Items) i.Selected = ((pxeHostBuild)i.Tag).GUID == b;
            }));
            Assert.Equal(b, Host("esx65.pxe.test").buildGUID);
        }

        [Fact]
        public void ChangeMac_OfBothNics()
        {
            Add(pxeInstallationType.stateful, "esx66.pxe.test", "10.0.0.66", "00:50:56:aa:00:66");
            // Both NICs' MAC fields are set on the page the wizard shows.
            Menu("esx66.pxe.test", "Change MAC", Wizard(page => { Set(page, "_txtMAC0", "00:50:56:aa:01:66"); Set(page, "_txtMAC1", "00:50:56:aa:02:66"); }));
            pxeHostFields h = Host("esx66.pxe.test");
            Assert.Equal(new[] { "00:50:56:aa:01:66", "00:50:56:aa:02:66" }, new[] { h.MACvmnic0, h.MACvmnic1 });
        }

        [Fact]
        public void Clone_GivesANewHostOfTheSameBuild()
        {
            pxeHostFields h = Add(pxeInstallationType.stateful, "esx67.pxe.test", "10.0.0.67", "00:50:56:aa:00:67");
            // The clone wizard is filled with the same page filler as a new host, with a new name,
            // address and MAC.
            Menu("esx67.pxe.test", "Clone", Wizard(NewHost("esx68.pxe.test", "10.0.0.68", "00:50:56:aa:00:68")));
            pxeHostFields c = Host("esx68.pxe.test");
            Assert.NotEqual(h.GUID, c.GUID);
            // The clone keeps the source's build and agent but takes the newly typed address and
            // MAC.
            Assert.Equal(new object[] { h.buildGUID, h.pxeGUID, "10.0.0.68", "00:50:56:aa:00:68" }, new object[] { c.buildGUID, c.pxeGUID, c.networkConfig.ipAddress, c.MACvmnic0 });
        }
    }
}
