/*
 * Drives host actions through the plug-in's own controls. Each test finds a control through its
 * private fields, clicks it inside ui.Run, and answers the dialogs that follow with form handlers
 * given in order. Results are checked on the manager through ui.P, in the host stores, in the
 * agent's log or in ui.Messages. The tests share three hosts, esx01 to esx03, and run in name
 * order, so later ones rely on earlier ones. E uses the passwords D sets, G2 and G3 use the states
 * G1 saves, and Z removes the third host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// Host actions run from the plug-in's screens (the host list's menu, the host tab, the host
    /// inventory menu) against the fixture's manager, the agent and the vCenter stand-in.
    /// </summary>
    [Collection("manager"), TestCaseOrderer("tests.vpxeclient007.ByName", "tests")]
    public class HostActionTests
    {
        readonly PluginUi ui;
        /// <summary>
        /// A new instance is made for every test; PluginUi.Get supplies the plug-in set up on the
        /// fixture's manager.
        /// </summary>
        public HostActionTests(ManagerFixture m) { ui = PluginUi.Get(m); }

        /// <summary>
        /// Maps a position in ui.Hosts to the plug-in's ESXHost through the GUID key of
        /// Globals.Hosts.
        /// </summary>
        ESXHost Host(int i) { return Globals.Hosts[ui.Hosts[i]]; }

        /// <summary>selects the host in the stateful host list and clicks the item of its menu</summary>
        void Menu(int host, string item, params Func<Form, bool>[] forms)
        {
            // Switches to the Stateful view so its host list is the one used. It selects only the
            // item whose Tag is the host's GUID, deselecting the rest, then clicks the first menu
            // entry with exactly this text; a missing text throws.
            ui.Run(() =>
            {
                pvMainPXE view = ui.Plugin.myPropViewPXE;
                view.CurrentView = ViewEnum.Stateful;
                ListView lv = PluginUi.Field<ListView>(PluginUi.Field<TabPage>(view, "_pageStateful"), "_lvHosts");
                foreach (ListViewItem i in lv.Items) i.Selected = (Guid)i.Tag == ui.Hosts[host];
                lv.ContextMenuStrip.Items.Cast<ToolStripItem>().First(x => x.Text == item).PerformClick();
            }, forms);
        }

        /// <summary>activates the host inventory menu item with this name for the host, then clicks it</summary>
        void Inventory(int host, string name, params Func<Form, bool>[] forms)
        {
            ui.Run(() =>
            {
                // Finds the extension registered for host inventory menus under this name and
                // gives it the host's managed object reference as context. Activate is called only
                // while Content is not yet a ToolStripItem, and the cast after it relies on
                // activation producing one.
                Extension ext = ui.App.Extensions.First(p => p.Key == "InventoryMenus.HostSystem" && p.Value.Name == name).Value;
                ext.SetContext(new List<VMware.VIClient.Plugins2.ManagedObjectReference> { VirtualInfrastructure.ManagedObjectReferenceImpl.ToManagedObjectReference(Host(host).HostSystem) });
                if (!(ext.Content is ToolStripItem)) ext.Activate();
                ((ToolStripItem)ext.Content).PerformClick();
            }, forms);
        }

        /// <summary>
        /// A null state means no archive entry is chosen; link names the tab handler to call.
        /// </summary>
        void Tab(int host, string link, params Func<Form, bool>[] forms) { ui.Tab(ui.Hosts[host], null, link, forms); }

        void Tab(int host, string state, string link, params Func<Form, bool>[] forms) { ui.Tab(ui.Hosts[host], state, link, forms); }

        static Func<Form, bool> Password(string pwd, bool removeStates = false)
        {
            // Answers the reset-password page by setting the password and the remove-all-states
            // box, then pressing Next; returning true marks the form handled. D passes two of
            // these, the second answering after the weak one is refused.
            return f =>
            {
                var page = PluginUi.All(f).OfType<vpxeclient.Wizard.HostWizard.TocResetPasswdPage>().First();
                PluginUi.Field<VMware.CustomControls.PasswordControl>(page, "textBoxPassword").Password = pwd;
                PluginUi.Field<CheckBox>(page, "_chkRemoveAllState").Checked = removeStates;
                PluginUi.Next(f);
                return true;
            };
        }

        /// <summary>
        /// One wake request from the inventory menu and two Power On clicks in the list must each
        /// appear as a wake-on-LAN line in the agent's log, one per host.
        /// </summary>
        [Fact]
        public void A_WakeOnLan_FromTheInventoryMenuAndTheHostList()
        {
            Inventory(0, "Wake On Line");
            Menu(1, "Power On");
            Menu(2, "Power On");
            foreach (string h in new[] { "esx01", "esx02", "esx03" })
                PluginUi.Until(() => ui.AgentLog.Contains("WAKE ON LAN requestID to Host " + h), "agent woke " + h);
        }

        /// <summary>
        /// Boot from Disk sets boot mode None and Boot from Network sets Normal. Host 2 is switched
        /// both ways, but only its final Normal is asserted.
        /// </summary>
        [Fact]
        public void B_BootMode_FromTheHostList()
        {
            Menu(1, "Boot from Disk");
            Assert.Equal(pxeBootMode.None, ui.P.getHost(ui.Hosts[1]).bootMode);
            Menu(2, "Boot from Disk");
            Menu(2, "Boot from Network");
            Assert.Equal(pxeBootMode.Normal, ui.P.getHost(ui.Hosts[2]).bootMode);
            Menu(1, "Boot from Network");
            Assert.Equal(pxeBootMode.Normal, ui.P.getHost(ui.Hosts[1]).bootMode);
        }

        [Fact]
        public void C1_Refresh_TakesTheHostsNewBuildOfItsOwnKind()
        {
            // esx01, installed from disk, now runs build 469513, which the repository holds for both kinds
            HostWizardTests.Build(ui, true, 469513);
            // The call with false returns the build the host is expected to move to. The call with
            // true adds the same build number for the other kind.
            Guid stateful = HostWizardTests.Build(ui, false, 469513);
            // esx01's own store now reports build 469513 as its product and gets a new option
            // list. The lambda returns 0 only because Update takes a function.
            VimApi.VimStore.Update("10.0.0.21", d => { d.about.build = "469513"; d.host.config.product = d.about; d.host.config.option = new[] { new VimApi.OptionValue { key = "Config.HostAgent.log.level", value = "info" } }; return 0; });
            ui.Run(() => Globals.Hosts.load());
            ui.Run(() =>
            {
                panelDetails d = PluginUi.Field<panelDetails>(PluginUi.Field<TabPage>(ui.Plugin.myPropViewPXE, "_pageStateful"), "_details");
                d.RefreshPanel(ui.Hosts[0]);
                // Calls the host info control's private refresh click handler directly with an
                // empty event. The manager must then move the host onto the matching build.
                PluginUi.Call(PluginUi.Field<vpxeclient.Controls.ucDetails>(d, "_tlHostInfo"), "_pictRefresh_Click", null, EventArgs.Empty);
            });
            PluginUi.Until(() => ui.P.getHost(ui.Hosts[0]).buildGUID == stateful, "esx01 on the stateful build");
        }

        /// <summary>
        /// Reconnect on a host that is already connected must produce no message at all.
        /// </summary>
        [Fact]
        public void C_Reconnect_AConnectedHostNeedsNothing()
        {
            Menu(0, "Reconnect");
            Assert.Empty(ui.Messages);
        }

        /// <summary>
        /// The weak "abc" must be refused with a message, and the second handler then gives an
        /// accepted password. Host 2 gets a different one, which E relies on.
        /// </summary>
        [Fact]
        public void D_ResetPassword_RefusesAWeakOne()
        {
            Menu(1, "Reset Password", Password("abc"), Password("Esx.pwd1"));
            Assert.Contains(ui.Messages, x => x.Contains("Weak password"));
            Menu(2, "Reset Password", Password("Esx.pwd2"));
        }

        /// <summary>
        /// Host 1 joins with the password D set. Host 2, given its own password, must fail, which
        /// the test name ties to that host not being installed.
        /// </summary>
        [Fact]
        public void E_JoinVCenter_AnInstalledHostJoinsOneNotInstalledFails()
        {
            Menu(1, "Join vCenter", Password("Esx.pwd1"));
            ui.Saw("esx02.pxe.test join success");
            Menu(2, "Join vCenter", Password("Esx.pwd2"));
            ui.Saw("esx03.pxe.test join failed");
        }

        /// <summary>
        /// Calls the tab's link handlers by name and polls the runtime in the plug-in's host model.
        /// </summary>
        [Fact]
        public void F_MaintenanceMode_FromTheHostTab()
        {
            Tab(0, "_imgLinkEnterMaintenance_LinkClicked");
            PluginUi.Until(() => Host(0).HostSystem.GetRuntime().InMaintenanceMode, "esx01 in maintenance");
            Tab(0, "_imgLinkExitMaintenance_LinkClicked");
            PluginUi.Until(() => !Host(0).HostSystem.GetRuntime().InMaintenanceMode, "esx01 out of maintenance");
        }

        /// <summary>
        /// Adds a stateless host that is powered off and set to boot from disk, then reloads the
        /// plug-in's host list. Selecting the archive's clean entry, matched with its leading
        /// spaces, asks for a password. The boot mode must then return to Normal.
        /// </summary>
        [Fact]
        public void G_Redeploy_BootsAStatelessHostFromTheNetworkAgain()
        {
            pxeHostFields h = PluginUi.NewHost(ui.P, ui.Agent, ui.Build, "esx09.pxe.test", "10.0.0.29");
            h.installationType = pxeInstallationType.stateless;
            h.bootMode = pxeBootMode.None;
            h.hostStatus.powerState = HostSystemPowerState.poweredOff;
            Assert.True(ui.P.hostAdd(h));
            ui.Run(() => Globals.Hosts.load());
            // the archive's clean state, selected, asks for the password and redeploys
            ui.Tab(h.GUID, "      < Clean >", "_mnuHostStateArchiveSelect_Executed", Password("Esx.pwd3"));
            PluginUi.Until(() => ui.P.getHost(h.GUID).bootMode == pxeBootMode.Normal, "esx09 redeployed");
        }

        /// <summary>fills the save/edit state form and clicks OK</summary>
        static Func<Form, bool> State(string name, string note)
        {
            // Returns true after OK, marking the form handled; the same handler serves Save State
            // and the archive's Edit.
            return f =>
            {
                PluginUi.Field<TextBox>(f, "_txtName").Text = name;
                PluginUi.Field<TextBox>(f, "_txtNote").Text = note;
                PluginUi.Click(f, "OK");
                return true;
            };
        }

        /// <summary>
        /// Clicks Refresh in the stateful page's toolstrips so the archive lists the states saved
        /// by earlier tests.
        /// </summary>
        void Refresh()
        {
            ui.Run(() => PluginUi.All(PluginUi.Field<TabPage>(ui.Plugin.myPropViewPXE, "_pageStateful")).OfType<ToolStrip>()
                .SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == "Refresh").PerformClick());
        }

        /// <summary>
        /// Null when no saved state of esx01 has this name, which is how G2 detects a deletion.
        /// </summary>
        pxeBackupFile Saved(string name) { return ui.P.getHostBackupList(ui.Hosts[0]).FirstOrDefault(b => b.Name == name); }

        [Fact]
        public void G1_SaveState_NeedsAName()
        {
            // A name of a single space is refused with a message before "first" saves. "second"
            // comes from the inventory menu, and its note must come back as the backup's
            // Description.
            Menu(0, "Save State", State(" ", ""), State("first", "before patch"));
            Assert.Contains(ui.Messages, x => x.Contains("A name is needed"));
            ui.Saw("esx01.pxe.test backup success");
            Inventory(0, "Save State", State("second", "from the inventory menu"));
            ui.Saw("esx01.pxe.test backup success");
            Assert.NotNull(Saved("first"));
            Assert.Equal("from the inventory menu", Saved("second").Description);
        }

        [Fact]
        public void G2_EditActivateAndRemoveSavedStates_FromTheArchive()
        {
            // Edits the note of first and selects second, expecting second to become the active
            // backup. It then deletes first after a question message.
            Refresh();
            Tab(0, "first", "_mnuHostStateArchiveEdit_Executed", State("first", "edited"));
            Assert.Equal("edited", Saved("first").Description);
            Tab(0, "second", "_mnuHostStateArchiveSelect_Executed");
            Assert.Equal(Saved("second").GUID, ui.P.getHostActiveBackup(ui.Hosts[0]).GUID);
            Tab(0, "first", "_mnuHostStateArchiveDelete_Executed");
            Assert.Contains(ui.Messages, x => x.Contains("delete the Host State"));
            Assert.Null(Saved("first"));
        }

        [Fact]
        public void G3_RestoreAndReset_ThroughTheirScreens()
        {
            Refresh();
            // The first handler clears every row and presses Next, which must show "Choose a
            // backup State". It then picks the first row; the second handler supplies the root
            // password.
            Menu(0, "Restore State", f =>
            {
                // no state chosen: the page says so; then the saved one and the root password
                foreach (DataGridViewRow r in PluginUi.All(f).OfType<DataGridView>().First().Rows) r.Selected = false;
                PluginUi.Next(f);
                PluginUi.All(f).OfType<DataGridView>().First().Rows[0].Selected = true;
                PluginUi.Next(f);
                return true;
            }, f =>
            {
                PluginUi.All(f).OfType<VMware.CustomControls.PasswordControl>().First().Password = "Esx.pwd1";
                PluginUi.Next(f);
                return true;
            });
            Assert.Contains(ui.Messages, x => x.Contains("Choose a backup State"));
            ui.Saw("esx01.pxe.test Restore success");
            Menu(0, "Reset to Factory", f => { PluginUi.Click(f, "Yes"); return true; });
            ui.Saw("esx01.pxe.test reset to factory success");
        }

        [Fact]
        public void Y_RebootThenPowerOff_FromTheHostTab()
        {
            // a reboot is asked first; the host goes to maintenance mode before
            Tab(0, "_imgLinkEnterMaintenance_LinkClicked");
            PluginUi.Until(() => Host(0).HostSystem.GetRuntime().InMaintenanceMode, "esx01 in maintenance");
            DateTime boot = VimApi.VimStore.Load("10.0.0.21").host.bootTime;
            Tab(0, "_linklabelPowerReboot_LinkClicked");
            Assert.Contains(ui.Messages, x => x.StartsWith("Rebootesx01"));
            PluginUi.Until(() => VimApi.VimStore.Load("10.0.0.21").host.bootTime > boot, "esx01 rebooted");
            Tab(0, "_linklabelPowerOFF_LinkClicked");
            PluginUi.Until(() => VimApi.VimStore.Load("10.0.0.21").host.powerState == VimApi.HostSystemPowerState.poweredOff, "esx01 off");
        }

        [Fact]
        public void Z_Remove_AfterTheQuestion()
        {
            // Named to run last because it removes esx03: the question must appear and the host
            // must be gone afterwards.
            Menu(2, "Remove");
            Assert.Contains(ui.Messages, x => x.Contains("remove host esx03.pxe.test"));
            Assert.False(ui.P.existHost(ui.Hosts[2]));
        }
    }

    /// <summary>runs a class's tests in the order of their names: they work on the same hosts</summary>
    public class ByName : Xunit.Sdk.ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> cases) where T : Xunit.Abstractions.ITestCase
        {
            // Sorts only by method name with the default string comparison; OrderBy is stable, so
            // equal names keep their incoming order.
            return cases.OrderBy(c => c.TestMethod.Method.Name);
        }
    }
}
