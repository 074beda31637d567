using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using tests.manager;
using vimPXE;
using vpxeclient;
using vpxeclient.Wizard.UpdateHostWizard;
using Xunit;

namespace tests.vpxeclient007
{
    /// <summary>
    /// Patches (scan, update, upgrade), import and export of hosts from a CSV file and the
    /// conversion of legacy ESX hosts, run from the plug-in's screens against the fixture's manager.
    /// </summary>
    [Collection("manager"), TestCaseOrderer("tests.vpxeclient007.ByName", "tests")]
    public class PatchImportConvertTests
    {
        readonly PluginUi ui;
        public PatchImportConvertTests(ManagerFixture m) { ui = PluginUi.Get(m); }

        void Tab(Guid host, string link, params Func<Form, bool>[] forms) { ui.Tab(host, null, link, forms); }

        /// <summary>a screenshot of the form as painted</summary>
        void Look(string name) { Application.DoEvents(); ui.Shot(name); }

        /// <summary>clicks this button of the stateful host list's toolbar</summary>
        void Toolbar(string text, params Func<Form, bool>[] forms)
        {
            ui.Run(() => PluginUi.All(PluginUi.Field<TabPage>(ui.Plugin.myPropViewPXE, "_pageStateful")).OfType<ToolStrip>()
                .SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Text == text).PerformClick(), forms);
        }

        /// <summary>clicks the plug-in's menu item of this extension name</summary>
        void Menu(string name, params Func<Form, bool>[] forms)
        {
            ui.Run(() =>
            {
                VMware.VIClient.Plugins2.Extension ext = ui.App.Extensions.First(p => p.Value.Name == name).Value;
                if (!(ext.Content is ToolStripItem)) ext.Activate();
                ((ToolStripItem)ext.Content).PerformClick();
            }, forms);
        }

        static pxeUpdateESXi Upload(vimpxe c, Guid pool, string id, string version, pxeUpdateESXiReleaseType type)
        {
            byte[] zip = System.Text.Encoding.ASCII.GetBytes(id);
            Guid g = Guid.NewGuid();
            pxeUpdateESXi u = new pxeUpdateESXi { GUID = g, poolGuid = pool, MetadataBin = new byte[] { 80, 75, 3, 4 } };
            u.property = new pxeUpdateESXiProperty { GUID = g, poolGuid = pool, id = id, version = version, MD5 = pxeutil.md5.MD5Hash(zip), Size = zip.Length, releaseType = type, summary = id + " fix", severity = "critical", Note = "", description = "", vendor = "vendor", releaseDate = DateTime.Today, maintenanceMode = true };
            pxeFileSplitInfo s = new pxeFileSplitInfo { split = 0, totalNumberSplit = 1, blockSize = zip.Length };
            Assert.True(c.UpdateESXiAdd(u, s));
            Assert.True(c.UpdateESXiSplit(zip, u, s));
            return u;
        }

        /// <summary>the update wizard: these packages chosen on its package page (none: nothing chosen), then Next to Finish</summary>
        Func<Form, bool> Packages(params Guid[] ids)
        {
            return f =>
            {
                TocUpdateHostPage page = PluginUi.All(f).OfType<TocUpdateHostPage>().First(p => p.Visible);
                DataGridView grid = PluginUi.Field<DataGridView>(page, "_gridPatches");
                foreach (DataGridViewRow r in grid.Rows) r.Selected = ids.Contains((Guid)r.Cells["_colGUID"].Value);
                PluginUi.Next(f);
                if (ids.Length == 0) { PluginUi.Click(f, "Cancel"); return true; }
                for (int i = 0; i < 5 && f.DialogResult == DialogResult.None; i++) { Look("update"); PluginUi.Next(f); }
                return true;
            };
        }

        string[] Bulletins(string ip) { return VimApi.VimStore.Load(ip).host.bulletin.Select(b => b.id).ToArray(); }

        [Fact]
        public void A_Patches_ScanUpdateAndUpgradeFromTheHostTab()
        {
            Guid h = ui.Hosts[0];
            // another class may have powered esx01 off at its end: its power button pressed again
            VimApi.VimStore.Update("10.0.0.21", d => { d.host.powerState = VimApi.HostSystemPowerState.poweredOn; d.host.inMaintenanceMode = false; return 0; });
            PluginUi.Until(() => ui.P.getHost(h).hostStatus.Status == pxeHostStatus.Connected, "esx01 connected");
            Guid pool = Guid.NewGuid(), pool2 = Guid.NewGuid();
            pxeUpdateESXi u1 = Upload(ui.P, pool, "ESXi500-201112401-BG", "5.0.0", pxeUpdateESXiReleaseType.patch);
            pxeUpdateESXi u2 = Upload(ui.P, pool, "ESXi500-201112402-BG", "5.0.0", pxeUpdateESXiReleaseType.patch);
            pxeUpdateESXi up = Upload(ui.P, pool2, "update-from-esxi5.0-5.1", "5.1.0", pxeUpdateESXiReleaseType.upgrade);
            ui.Run(() => Globals.updatesESXi.refresh());

            // scan: nothing installed yet
            Tab(h, "_imgLinkScanHost_LinkClicked");
            PluginUi.Until(() => Globals.Hosts[h].installedUpdates.IsScan, "esx01 scanned");
            Assert.Empty(Globals.Hosts[h].installedUpdates.updates ?? new pxeInstalledUpdate[0]);

            // update: none chosen is refused; one chosen brings its bundle's other patch (asked)
            Tab(h, "_linklabelUpdateHost_LinkClicked", Packages());
            Assert.Contains(ui.Messages, x => x.Contains("Choose a package"));
            Tab(h, "_linklabelUpdateHost_LinkClicked", Packages(u1.GUID));
            ui.Saw("Host esx01.pxe.test command success");
            Assert.Contains(ui.Messages, x => x.Contains("These patches are in bundles"));
            Assert.Contains(u1.property.id, Bulletins("10.0.0.21"));
            Assert.Contains(u2.property.id, Bulletins("10.0.0.21"));

            // the scan now lists both
            Tab(h, "_imgLinkScanHost_LinkClicked");
            PluginUi.Until(() => (Globals.Hosts[h].installedUpdates.updates ?? new pxeInstalledUpdate[0]).Length == 2, "esx01 scanned again");

            // upgrade: only the upgrade is offered
            Tab(h, "_imgLinkUpgradeHost_LinkClicked", Packages(up.GUID));
            ui.Saw("Host esx01.pxe.test command success");
            // an upgrade is installed from its pool's metadata, which the agent serves
            Assert.Contains(Bulletins("10.0.0.21"), b => b.EndsWith("/hostupdates/" + up.poolGuid + "/metadata.zip"));
        }

        /// <summary>the import/export wizard's file page filled, then Next (and Finish on the check page)</summary>
        Func<Form, bool> CsvPage(bool import, string file, string password)
        {
            return f =>
            {
                Control page = PluginUi.All(f).First(c => c.GetType().Name == "TocImportFile");
                PluginUi.Field<RadioButton>(page, import ? "_rbImport" : "_rbExport").Checked = true;
                PluginUi.Field<TextBox>(page, "_txtFile").Text = file;
                PluginUi.Field<TextBox>(page, "_txtPassword").Text = password;
                PluginUi.Next(f);
                if (f.DialogResult == DialogResult.None && PluginUi.All(f).Any(c => c.GetType().Name == "TocCheckImport" && c.Visible)) { Look("check"); PluginUi.Next(f); }
                return true;
            };
        }

        static string Row(string name, string mac, string ip)
        {
            return string.Join(",", name, "agent", ManagerFixture.vCenterName, mac, "", "esxi", "false", ip, "10.0.0.1", "255.255.255.0", "", "", "", "", "/Datacenter/host", "Datacenter", "false", "", "imported", "", "stateful");
        }

        [Fact]
        public void B_ImportHostsFromACsvFileThenExportThem()
        {
            string dir = Inputs.Dir(), one = Path.Combine(dir, "one.csv"), two = Path.Combine(dir, "two.csv"), bad = Path.Combine(dir, "bad.csv"), export = Path.Combine(dir, "export.csv");
            string head = "hostname,agent,vcenter,vmnic0,vmnic1,build,dhcp,ip,gateway,mask,dns0,dns1,ntp0,ntp1,folder,datacenter,lockdown,syslog,note,vmtools,type";
            File.WriteAllLines(one, new[] { head, Row("imp01.pxe.test", "00:50:56:02:00:01", "10.0.1.1") });
            File.WriteAllLines(two, new[] { head, Row("imp02.pxe.test", "00:50:56:02:00:02", "10.0.1.2"), Row("imp03.pxe.test", "00:50:56:02:00:03", "10.0.1.3").Replace("/Datacenter/host", "host") });
            File.WriteAllLines(bad, new[] { head, Row("imp04.pxe.test", "00:50:56:02:00:04", "10.0.1.4"), Row("imp05.pxe.test", "not-a-mac", "10.0.1.5") });

            // a missing file is refused on the file page, then one host, then two
            Menu("ExtensionImportTMI", CsvPage(true, Path.Combine(dir, "missing.csv"), "Esx.pwd1"), CsvPage(true, one, "Esx.pwd1"));
            Assert.Contains(ui.Messages, x => x.Contains("The CSV file does not exist"));
            ui.Saw("Total Hosts 1\nSuccess 1 Failed 0");
            Toolbar("Import/Export", CsvPage(true, two, "Esx.pwd1"));
            ui.Saw("Total Hosts 2\nSuccess 2 Failed 0");
            // a row with a bad MAC: the check page names its line, the rows before it are imported
            Toolbar("Import/Export", CsvPage(true, bad, "Esx.pwd1"));
            Assert.Contains(ui.Messages, x => x.Contains("Error on Line:3"));
            ui.Saw("Total Hosts 1\nSuccess 1 Failed 0");
            // a file of known hosts only: nothing to add, and no error
            Toolbar("Import/Export", CsvPage(true, one, "Esx.pwd1"));
            ui.Saw("Total Hosts 0\nSuccess 0 Failed 0");
            Assert.Single(ui.Messages);
            pxeHostFields[] hosts = ui.P.getHosts();
            foreach (string n in new[] { "imp01", "imp02", "imp03", "imp04" })
                Assert.Equal(pxeHostStatus.NewOne, hosts.Single(x => x.Hostname == n + ".pxe.test").hostStatus.Status);
            Assert.DoesNotContain(hosts, x => x.Hostname == "imp05.pxe.test");
            // stateful on a 5.0 build: scripted install
            Assert.True(hosts.Single(x => x.Hostname == "imp01.pxe.test").Anaconda.enabled);

            // the plug-in shows them as the manager does: new, not connected to vCenter
            PluginUi.Until(() => Globals.Hosts.Count >= hosts.Length, "imported hosts listed");
            Guid imp01 = hosts.Single(x => x.Hostname == "imp01.pxe.test").GUID;
            Assert.Equal("New Host", Globals.Hosts[imp01].HostStatus2String());
            Assert.NotEqual(HostSystemConnectionState.connected, Globals.Hosts[imp01].hostStatus.connectionState);

            // export: every host the plug-in knows, one line each
            Toolbar("Import/Export", CsvPage(false, export, ""));
            string[] lines = File.ReadAllLines(export);
            Assert.Equal(head, lines[0]);
            Assert.Equal(Globals.Hosts.Count, lines.Length - 1);
            Assert.Contains(lines, l => l.StartsWith("imp02.pxe.test,") && l.Contains(",00:50:56:02:00:02,") && l.Contains(",imported,"));
        }

        /// <summary>a legacy ESX host (product line esx) the vCenter stand-in manages</summary>
        static void Legacy(string name, string mac, string ip)
        {
            VimApi.VimStore.AddEsxHost(name, "Esx.pwd1", mac, ip);
            string thumb = VimApi.VimStore.Update(name, d =>
            {
                d.about.productLineId = "esx";
                d.about.fullName = "ESX stand-in 4.1.0 build-469512";
                d.host.config.product = d.about;
                d.host.config.network.dnsConfig.domainName = "pxe.test";
                d.host.config.network.ipRouteConfig.defaultGateway = "10.0.2.254";
                return d.host.thumbprint;
            });
            VimApi.VimStore.Update(ManagerFixture.vCenterName, d =>
            {
                VimApi.VimEntity cr = d.Add("ComputeResource", name, d.entity.First(e => e.type == "Folder" && e.name == "host").id, "domain-s" + d.nextId++);
                VimApi.VimEntity hs = d.Add("HostSystem", name, cr.id, "host-" + d.nextId++);
                hs.host = name;
                hs.sslThumbprint = thumb;
                hs.connectionState = VimApi.HostSystemConnectionState.connected;
                return 0;
            });
        }

        /// <summary>the convert wizard: the legacy host of this row chosen, the root password given, the other pages as they come</summary>
        Func<Form, bool> Convert(int row, string password)
        {
            return f =>
            {
                PluginUi.Next(f);
                PluginUi.Field<DataGridView>(PluginUi.All(f).OfType<vpxeclient.Wizard.HostWizard.TocCheckLegacyESXImport>().First(), "_gridHosts").Rows[row].Selected = true;
                PluginUi.Next(f);
                PluginUi.Field<VMware.CustomControls.PasswordControl>(PluginUi.All(f).OfType<vpxeclient.Wizard.TocConnectionSettingsPage>().First(), "_txtPassword").Password = password;
                for (int i = 0; i < 20 && f.DialogResult == DialogResult.None; i++)
                {
                    // the vCenter folder the host goes to: the datacenter
                    Control vc = PluginUi.All(f).FirstOrDefault(c => c.Visible && c.GetType().Name == "TocAddVC");
                    Look("convert");
                    if (vc != null) { TreeView tv = PluginUi.Field<TreeView>(vc, "_treeViewVCenter"); tv.SelectedNode = tv.Nodes[0].Nodes[0]; }
                    PluginUi.Next(f);
                }
                if (f.DialogResult == DialogResult.None) PluginUi.Click(f, "Cancel");
                return true;
            };
        }

        [Fact]
        public void C_ConvertLegacyEsxHosts()
        {
            // no legacy ESX host in the vCenter: the first page says so
            Menu("ExtensionConvertESXTMI", f => { PluginUi.Next(f); PluginUi.Click(f, "Cancel"); return true; });
            Assert.Contains(ui.Messages, x => x.Contains("No VMware ESX hosts available on this vCenter"));
            Legacy("esx41a.pxe.test", "00:50:56:03:00:01", "10.0.2.1");
            Legacy("esx41b.pxe.test", "00:50:56:03:00:02", "10.0.2.2");
            Menu("ExtensionConvertESXTMI", Convert(0, "Esx.pwd1"));
            Assert.Empty(ui.Messages);
            Toolbar("Convert legacy ESX", Convert(1, "Esx.pwd1"));
            pxeHostFields[] hosts = ui.P.getHosts();
            Assert.Equal("10.0.2.1", hosts.Single(x => x.Hostname == "esx41a.pxe.test").networkConfig.ipAddress);
            Assert.Equal("00:50:56:03:00:02", hosts.Single(x => x.Hostname == "esx41b.pxe.test").MACvmnic0);
            // the first-boot script links the uplink and keeps its headings as comments
            string post = hosts.Single(x => x.Hostname == "esx41a.pxe.test").Anaconda.post;
            Assert.Contains("esxcfg-vswitch --link=vmnic0 \"vSwitch0\"", post);
            Assert.Contains("\n#Configuration refresh\n", post);
            Assert.Contains("\n#Set number of ports\n", post);
        }
    }
}
