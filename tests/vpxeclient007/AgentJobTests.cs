/*
 * Drives the vpxeclient plug-in's agent and settings screens through PluginUi, which hosts the
 * plug-in against the fixture's manager and running agent, and checks the results through the
 * manager proxy ui.P. A job runs inside ui.Run with a list of form handlers; each handler gets a
 * form and returns a bool, and handlers here return false when they are not yet done with it.
 * ui.Saw checks for a message text. Context menus are built by invoking the grid's non-public
 * Build method, so a test can read whether an item is enabled as well as click it. Extra agents
 * register from their own proxies, and the blade and VCD test starts its own StandIns stubs so the
 * wizards can reach them.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using tests.manager;
using vimPXE;
using VMware.CustomControls.GridViewEx;
using vpxeclient;
using vpxeclient.View;
using Xunit;

namespace tests.vpxeclient007
{
    /// <summary>
    /// Agent and settings jobs run from their screens in the plug-in (PluginUi: the running agent,
    /// the fixture's manager): agent commands and removal, blade systems and vCloud Directors
    /// against the UCS and VCD stand-ins, ESXi updates, the log level and the update check.
    /// </summary>
    [Collection("manager")]
    public class AgentJobTests
    {
        readonly ManagerFixture m;
        readonly PluginUi ui;
        public AgentJobTests(ManagerFixture m) { this.m = m; ui = PluginUi.Get(m); }

        /// <summary>
        /// The plug-in's main PXE view; each screen below is reached by setting its CurrentView.
        /// </summary>
        pvMainPXE View { get { return ui.Plugin.myPropViewPXE; } }

        /// <summary>opens the grid's menu on the row whose GUID cell matches (none: no selection) and clicks the item if enabled</summary>
        static bool Menu(GridViewEx g, string item, object guid = null)
        {
            // Clearing first means a null guid leaves no row selected.
            g.ClearSelection();
            // Selects the first row with a _colGuid cell (name compared in lower case) whose text
            // equals the guid's text; First throws if no row matches.
            if (guid != null) g.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => c.OwningColumn.Name.ToLower() == "_colguid" && ("" + c.Value) == "" + guid)).Selected = true;
            object mgr = g.ContextMenuManager;
            // Build takes the grid and whether a row is selected, so the menu's enabled items are
            // those the user would see for that selection.
            ContextMenuStrip menu = (ContextMenuStrip)mgr.GetType().GetMethod("Build", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mgr, new object[] { g, guid != null });
            // The item is found by its visible text; First throws if the menu has no such item.
            ToolStripItem it = menu.Items.Cast<ToolStripItem>().First(x => x.Text == item);
            // A disabled item is not clicked and the method returns false, which lets tests assert
            // that an action is refused.
            if (it.Enabled) it.PerformClick();
            return it.Enabled;
        }

        /// <summary>the settings page at this tab, redrawn</summary>
        Control Settings(int tab, string uc)
        {
            // Selects the view and the tab before fetching the control, so the named user control
            // is the one on screen; the tests use tab 0 for blades, 1 for VCD and 2 for the log.
            View.CurrentView = ViewEnum.Settings;
            PluginUi.Field<TabControl>(View, "_tabSettings").SelectedIndex = tab;
            return PluginUi.Field<Control>(View, uc);
        }

        static Func<Form, bool> Page(params string[] fields)
        {
            // The returned handler fills the visible wizard page, where fields must come in name,
            // value pairs, then presses Next and reports the form handled.
            return f =>
            {
                Control page = PluginUi.All(f).OfType<VpxClientCommon.WizardFramework.TocWzPage>().First(p => p.Visible);
                for (int i = 0; i < fields.Length; i += 2)
                    PageChecksTests.Set(page, fields[i], fields[i + 1]);
                PluginUi.Next(f);
                return true;
            };
        }

        [Fact]
        public void AgentIsReinitializedAndOffLineAgentsRemoved()
        {
            // two more agents, each registered from a session of its own and reported off line
            Guid[] spare = { Guid.NewGuid(), Guid.NewGuid() };
            // Each spare registers from a fresh proxy and reports itself OffLine, the state in
            // which Remove is enabled below.
            for (int i = 0; i < 2; i++)
            {
                vimpxe a = m.NewProxy();
                Assert.True(a.agentAdd(new pxeAgent { GUID = spare[i], hostname = "spare0" + i, networkConfig = new pxeHostNetworkConfig { ipAddress = "127.0.0." + (50 + i) } }));
                Assert.True(a.setAgentState(pxeAgentStatus.OffLine));
            }
            Func<Guid, string, bool> menu = (agent, item) =>
            {
                bool on = false;
                // Reloads the agent list and redraws the agents tab before building the menu, so
                // the newly registered agents have rows.
                ui.Run(() =>
                {
                    View.CurrentView = ViewEnum.Agents;
                    PluginUi.Field<TabControl>(View, "_tabAgents").SelectedIndex = 0;
                    Globals.pxeAgents.load();
                    vpxeclient.clSettings.ucAgents uc = PluginUi.Field<vpxeclient.clSettings.ucAgents>(View, "_ucAgents");
                    uc.redraw();
                    on = Menu(PluginUi.Field<GridViewEx>(uc, "_gridAgents"), item, agent);
                });
                return on;
            };
            // the running agent: no Remove while it is on line; Re-Initialize restarts its services
            // (tests/agent's refresh test checks the repository emptied and downloaded again)
            Assert.False(menu(ui.Agent, "Remove"));
            // Counts the restart lines already in the agent log, so only a restart caused by this
            // click satisfies the wait below.
            int restarts = Regex.Matches(ui.AgentLog, "Restarting  SubServices").Count;
            Assert.True(menu(ui.Agent, "Re-Initialize"));
            ui.Saw("Are you sure to Re-Init the agent");
            // The restart is confirmed in the agent's own log, not through the manager.
            PluginUi.Until(() => Regex.Matches(ui.AgentLog, "Restarting  SubServices").Count > restarts, "agent re-initialized");
            foreach (Guid g in spare)
            {
                // Both spares are off line, so Remove is enabled, and its prompt names the host,
                // spare00 or spare01.
                Assert.True(menu(g, "Remove"));
                ui.Saw("Are you sure delete agent spare0");
            }
            // The spares are gone and the running agent remains.
            Assert.DoesNotContain(ui.P.getAgents(), a => spare.Contains(a.GUID));
            Assert.Contains(ui.P.getAgents(), a => a.GUID == ui.Agent);
        }

        [Fact]
        public void DownloadAgentRowsActOnTheirOwnAgent()
        {
            // two download agents behind the PXE agent, each registered from a session of its own, off line
            Guid[] dl = { Guid.NewGuid(), Guid.NewGuid() };
            for (int i = 0; i < 2; i++)
            {
                vimpxe a = m.NewProxy();
                // "AB"[i] gives the hostnames dlagentA and dlagentB; with DownloaderAgent set they
                // appear on the downloader tab, index 1.
                Assert.True(a.agentAdd(new pxeAgent { GUID = dl[i], hostname = "dlagent" + "AB"[i], DownloaderAgent = true, networkConfig = new pxeHostNetworkConfig { ipAddress = "127.0.0." + (60 + i) } }));
                Assert.True(a.setAgentState(pxeAgentStatus.OffLine));
            }
            // The downloader control is fetched once and reused, so ActiveAgent can be read after
            // a redraw.
            vpxeclient.clSettings.ucDownloader uc = PluginUi.Field<vpxeclient.clSettings.ucDownloader>(View, "_ucDownloader");
            Func<string, Func<Form, bool>[], bool> menu = (item, forms) =>
            {
                bool on = false;
                ui.Run(() =>
                {
                    View.CurrentView = ViewEnum.Agents;
                    PluginUi.Field<TabControl>(View, "_tabAgents").SelectedIndex = 1;
                    Globals.pxeAgents.load();
                    uc.redraw();
                    on = Menu(PluginUi.Field<GridViewEx>(uc, "_gridAgents"), item, dl[1]);
                }, forms);
                return on;
            };
            // the second row's commands reach dlagentB, and its row stays selected across a redraw
            Assert.True(menu("Enable", new Func<Form, bool>[0]));
            // Only the second agent is enabled, so the command went to the selected row and not to
            // the first.
            Assert.Equal(new[] { false, true }, dl.Select(g => ui.P.getAgents().First(a => a.GUID == g).Enabled));
            ui.Run(() => { uc.redraw(); Assert.Equal(dl[1], uc.ActiveAgent().GUID); });
            // hours and minutes typed into the edit's boxes arrive
            Assert.True(menu("Edit", new[] { Page("_numHours", "3", "_numMinutes", "45") }));
            ui.Saw("Agent dlagentB success to update download settings");
            pxeAgentDownloaderSettings s = ui.P.getAgentDownloaderSettings(dl[1]);
            Assert.Equal(new[] { 3, 45 }, new[] { s.hours, s.minutes });
            Assert.True(menu("Remove", new Func<Form, bool>[0]));
            ui.Saw("Are you sure delete agent dlagentB");
            // After dlagentB is removed only dlagentA remains, and the detail label then shows its
            // hostname.
            Assert.Equal(new[] { true, false }, dl.Select(g => ui.P.getAgents().Any(a => a.GUID == g)));
            ui.Run(() => Assert.Equal("dlagentA", PluginUi.Field<Label>(uc, "_lblHostname").Text));
            // Cleans up the first downloader directly through the manager.
            ui.P.agentRemove(dl[0]);
        }

        [Fact]
        public void BladeSystemsAndVcdsAreAddedEditedEnabledAndRemoved()
        {
            // This test starts and disposes a StandIns instance of its own, separate from the
            // UcsVcdTests fixture.
            using (tests.ucsvcd.StandIns s = new tests.ucsvcd.StandIns())
            {
                // Clears any VCDs so the screen's Add is enabled for the first one.
                foreach (pxeVCD v in ui.P.getVDCs()) ui.P.VCDRemove(v.GUID);
                Control blades = null, vcds = null;
                // Each call opens the settings tab and fetches the user control again into blades
                // or vcds, so later row counts read the current grid.
                Func<string, object, Func<Form, bool>[], bool> blade = (item, guid, forms) => { bool on = false; ui.Run(() => { blades = Settings(0, "_ucSetBlades"); on = Menu(PluginUi.Field<GridViewEx>(blades, "_gridBlades"), item, guid); }, forms); return on; };
                Func<string, object, Func<Form, bool>[], bool> vcd = (item, guid, forms) => { bool on = false; ui.Run(() => { vcds = Settings(1, "_ucSetVCD"); on = Menu(PluginUi.Field<GridViewEx>(vcds, "_gridVCD"), item, guid); }, forms); return on; };
                // Lookups go by name or user name through the manager; FirstOrDefault gives null
                // once an entry is removed.
                Func<string, pxeBladeSystem> B = name => ui.P.getBlades().FirstOrDefault(b => b.name == name);
                Func<string, pxeVCD> V = user => ui.P.getVDCs().FirstOrDefault(v => v.connectSpec.userName == user);
                string port = s.ucsPort.ToString();

                // Two enclosures point at the one UCS stub, one by IP address and one by host
                // name; only the first Add is asserted.
                Assert.True(blade("Add", null, new[] { Page("_txtName", "encl-a", "_txtHostname", "127.0.0.1", "_txtPort", port, "_txtUsername", "admin", "textBoxPassword", "secret") }));
                blade("Add", null, new[] { Page("_txtName", "encl-b", "_txtHostname", "localhost", "_txtPort", port, "_txtUsername", "admin", "textBoxPassword", "secret") });
                // Counts only rows whose name starts with encl-, so blade systems left by other
                // tests are ignored.
                Assert.Equal(2, PluginUi.Field<GridViewEx>(blades, "_gridBlades").Rows.Cast<DataGridViewRow>().Count(r => ("" + r.Cells["_colName"].Value).StartsWith("encl-")));
                // Editing only the name keeps the GUID, and the renamed entry must exist.
                blade("Edit", B("encl-a").GUID, new[] { Page("_txtName", "encl-a2") });
                Assert.NotNull(B("encl-a2"));
                Assert.True(blade("Enable", B("encl-b").GUID, new Func<Form, bool>[0]));
                Assert.True(B("encl-b").Enabled);
                Assert.True(blade("Disable", B("encl-b").GUID, new Func<Form, bool>[0]));
                Assert.False(B("encl-b").Enabled);
                // encl-a2 is the renamed encl-a, and both are removed by GUID.
                foreach (string n in new[] { "encl-b", "encl-a2" }) Assert.True(blade("Remove", B(n).GUID, new Func<Form, bool>[0]));
                Assert.DoesNotContain(ui.P.getBlades(), b => b.name.StartsWith("encl-"));

                // one VCD from the screen (its Add is offered while none is known), a second through the manager
                port = s.vcdPort.ToString();
                Assert.True(vcd("Add", null, new[] { Page("_txtHostname", "127.0.0.1", "_txtPort", port, "_txtUsername", "administrator", "textBoxPassword", "secret") }));
                // With one VCD known, Add is disabled, so Menu returns false without clicking.
                Assert.False(vcd("Add", null, new Func<Form, bool>[0]));
                // The second VCD is added through the manager, not the screen, with the password
                // passed apart from the connect spec.
                ui.P.vcdAdd(new pxeVCD { GUID = Guid.NewGuid(), connectSpec = new pxeVCDConnectSpec { hostName = "localhost", port = (uint)s.vcdPort, userName = "second" } }, "secret");
                // The screen-added VCD is found by its user name, administrator, and renamed to
                // first.
                Assert.True(vcd("Edit", V("administrator").GUID, new[] { Page("_txtUsername", "first") }));
                Assert.NotNull(V("first"));
                Assert.True(vcd("Enable", V("second").GUID, new Func<Form, bool>[0]));
                Assert.True(V("second").Enabled);
                Assert.True(vcd("Disable", V("second").GUID, new Func<Form, bool>[0]));
                Assert.False(V("second").Enabled);
                // The grid shows both VCDs, including the one added through the manager.
                Assert.Equal(2, PluginUi.Field<GridViewEx>(vcds, "_gridVCD").Rows.Count);
                // Both are removed, leaving no VCD.
                foreach (string u in new[] { "second", "first" }) Assert.True(vcd("Remove", V(u).GUID, new Func<Form, bool>[0]));
                Assert.Empty(ui.P.getVDCs());
            }
        }

        [Fact]
        public void EsxiUpdatesAreUploadedNotedAndRemoved()
        {
            // A scratch directory for the bundle files, deleted at the end of the test.
            string dir = Inputs.Dir();
            cltUpdatesESXi page = PluginUi.Field<cltUpdatesESXi>(View, "_cltUpdatesESXi");
            GridViewEx grid = PluginUi.Field<GridViewEx>(page, "_gridRepository");
            // Add runs with no row selected; the other items act on the GUID of the grid's first
            // row.
            Func<string, Func<Form, bool>[], bool> menu = (item, forms) => { bool on = false; ui.Run(() => { View.CurrentView = ViewEnum.RepositoryUpdate; on = Menu(grid, item, item == "Add update ESXi" ? null : grid.Rows[0].Cells["_ColGUID"].Value); }, forms); return on; };
            Func<string, Func<Form, bool>> bundle = file => f =>
            {
                Control p = PluginUi.All(f).OfType<VpxClientCommon.WizardFramework.TocWzPage>().First(x => x.Visible);
                PluginUi.Field<Control>(p, "_txtDiskPath").Text = file;
                PluginUi.Field<Control>(p, "_txtNote").Text = "from test";
                PluginUi.Next(f);
                return true;
            };
            // Next on each page once it is enabled; done with Finish
            Func<Form, bool> finish = f => { Button b = PluginUi.Field<Button>(f, "btnNext"); bool last = b.Text == "Finish"; if (!b.Enabled) return false; b.PerformClick(); return last; };
            // The row count before the uploads, so the checks hold whatever earlier tests left
            // behind.
            int before = grid.Rows.Count;
            // a file that isn't a bundle: the page shows the extraction's error and stays
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "notiso.zip"), "not a bundle");
            // The second handler returns false until a message has arrived, counting ui.Messages
            // under its lock, then cancels the wizard.
            menu("Add update ESXi", new[] { bundle(System.IO.Path.Combine(dir, "notiso.zip")), f => { lock (ui.Messages) if (ui.Messages.Count == 0) return false; f.DialogResult = DialogResult.Cancel; return true; } });
            // The message comes from the failed extraction of the file that is not a bundle.
            ui.Saw("7z failed on");
            for (int i = 1; i <= 2; i++)
            {
                // Inputs.Bundle builds a bundle file carrying the given update id; the two uploads
                // use ids ending in 1 and 2.
                menu("Add update ESXi", new[] { bundle(Inputs.Bundle(dir, "update-0" + i + ".zip", "ESXi500-20110940" + i + "-BG")), finish });
                // Waits until the grid has grown by i rows and Globals.uploadRunning is false, so
                // the next upload does not start while one is still running.
                PluginUi.Until(() => grid.Rows.Count == before + i && !Globals.uploadRunning, "update " + i + " in the grid");
            }
            Assert.Equal(before + 2, ui.P.getUpdatesESXi().Length);
            // The Modify note dialog for row 0 gets new text in _txtNote and is confirmed with OK.
            Assert.True(menu("Modify note", new Func<Form, bool>[] { f => { PluginUi.Field<TextBox>(f, "_txtNote").Text = "edited"; PluginUi.Click(f, "OK"); return true; } }));
            Assert.Contains(ui.P.getUpdatesESXi(), u => u.property.Note == "edited");
            // Delete removes one update from both the manager and the grid.
            Assert.True(menu("Delete update ESXi", new Func<Form, bool>[0]));
            ui.Saw("Are you sure delete the ESXi Update Build");
            Assert.Equal(before + 1, ui.P.getUpdatesESXi().Length);
            Assert.Equal(before + 1, grid.Rows.Count);
            System.IO.Directory.Delete(dir, true);
        }

        [Fact]
        public void LogLevelReachesTheManager()
        {
            // Maps each radio button name to the level it should set; any other name maps to info.
            Func<string, pxeLogVerbosity> level = r => r == "_rdLogWarning" ? pxeLogVerbosity.warn : r == "_rdLogVerbose" ? pxeLogVerbosity.verbose : r == "_rdLogError" ? pxeLogVerbosity.error : pxeLogVerbosity.info;
            int sent = 0;
            // One of the four radios may already match the current level and is skipped by the
            // return below, so at least three levels are sent.
            foreach (string radio in new[] { "_rdLogWarning", "_rdLogVerbose", "_rdLogError", "_rdLogInfo" })
                ui.Run(() =>
                {
                    vpxeclient.clSettings.ucSetLog log = (vpxeclient.clSettings.ucSetLog)Settings(2, "_ucSetLog");
                    // Initialize loads the current level into the control before the Accept button
                    // is checked.
                    log.Initialize();
                    // the level shown is the one set: nothing to accept until another is chosen
                    Assert.False(PluginUi.Field<Button>(log, "_btnAccept").Enabled);
                    if (PluginUi.Field<RadioButton>(log, radio).Checked) return;
                    PluginUi.Field<RadioButton>(log, radio).Checked = true;
                    PluginUi.Field<Button>(log, "_btnAccept").PerformClick();
                    // The level reaches the manager once Accept is clicked, with no waiting.
                    Assert.Equal(level(radio), ui.P.getLogVerbosity());
                    sent++;
                });
            Assert.True(sent >= 3);
        }

        [Fact]
        public void UpdateCheckFollowsTheRegisteredExtensionVersion()
        {
            // the manager registers its own version, which the plug-in's build matches
            VimApi.Extension ext = VimApi.VimStore.Update(ManagerFixture.vCenterName, d => d.extension.First(x => x.key == "com.vmware.pxe"));
            pxeAboutInfo about = ui.P.About();
            // Versions are compared as Major.Minor.Build, without the revision.
            Assert.Equal(string.Format("{0}.{1}.{2}", about.version.Major, about.version.Minor, about.version.Build), ext.version);
            bool ok = false;
            // With matching versions checkExtension returns true and shows no message.
            ui.Run(() => ok = ui.Plugin.checkExtension());
            Assert.True(ok);
            Assert.Empty(ui.Messages);

            // on a newer build the plug-in fetches the setup the extension names; a URL nothing serves ends in an error
            string dir = Inputs.Dir(), url = "http://127.0.0.1:" + ManagerFixture.FreePort() + "/download/setup.exe";
            System.Net.HttpListener l = new System.Net.HttpListener();
            // The prefix is the URL up to and including its last slash, as HttpListener prefixes
            // must end with /.
            l.Prefixes.Add(url.Substring(0, url.LastIndexOf('/') + 1));
            l.Start();
            // Answers a single request with three bytes; BeginGetContext is not called again.
            l.BeginGetContext(ar => { System.Net.HttpListenerContext c = l.EndGetContext(ar); c.Response.OutputStream.Write(new byte[] { 1, 2, 3 }, 0, 3); c.Response.Close(); }, null);
            DialogResult r = DialogResult.None;
            // The first download reaches the listener, ends with OK and writes a 3-byte file.
            ui.Run(() => { using (formUpdate f = new formUpdate { url = url, dest = System.IO.Path.Combine(dir, "setup.exe") }) r = f.ShowDialog(); });
            Assert.Equal(DialogResult.OK, r);
            Assert.Equal(3, new System.IO.FileInfo(System.IO.Path.Combine(dir, "setup.exe")).Length);
            // Closing the listener leaves the URL unserved, so the second formUpdate ends in Abort
            // with a Download failed message.
            l.Close();
            ui.Run(() => { using (formUpdate f = new formUpdate { url = url, dest = System.IO.Path.Combine(dir, "setup2.exe") }) r = f.ShowDialog(); });
            Assert.Equal(DialogResult.Abort, r);
            ui.Saw("Download failed");
            System.IO.Directory.Delete(dir, true);
        }
    }
}
