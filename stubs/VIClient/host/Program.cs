// Stand-in for the vSphere Client host program: logs in to the vCenter stand-in, loads the plug-in and shows its views and menus.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VMware.VIClient.Plugins2;

namespace VIClientHost
{
    public class MainForm : Form
    {
        private readonly string server;
        private readonly Vmomi.Session session;
        private readonly VIApp app;
        private readonly Plugin plugin;
        private readonly MenuStrip menu = new MenuStrip();
        private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly ToolStripStatusLabel status = new ToolStripStatusLabel();
        private readonly ContextMenuStrip hostMenu = new ContextMenuStrip();
        private readonly TreeNode homeNode = new TreeNode("Home"), hostsNode = new TreeNode("Hosts");

        public MainForm(string server, string user, string pluginPath)
        {
            this.server = server;
            Text = "vSphere Client stand-in - " + user + "@" + server;
            Width = 1200; Height = 800;
            var split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            Load += (s, e) => split.SplitterDistance = 220;
            split.Panel1.Controls.Add(tree);
            split.Panel2.Controls.Add(tabs);
            var bar = new StatusStrip();
            bar.Items.Add(status);
            Controls.Add(split);
            Controls.Add(menu);
            Controls.Add(bar);
            MainMenuStrip = menu;
            var file = new ToolStripMenuItem("File");
            file.DropDownItems.Add("Exit", null, (s, e) => Close());
            menu.Items.Add(file);
            tree.Nodes.Add(homeNode);
            tree.Nodes.Add(hostsNode);

            // Logs in with the user name alone, unlike the real vSphere Client, which also asks
            // for a password.
            session = Vmomi.Session.Login(server, user);
            VpxClient.Common.Globals.Vmomi.Connect(session);
            var uuid = session.ServerUuid;
            var inventory = new Inventory(NameOf);
            inventory.Navigating += (mor, key) => SelectHost(mor);
            app = new VIApp(inventory);
            app.ServerList.Add(new ServerInfo
            {
                ServiceInstance = new ManagedObjectReference { Id = "ServiceInstance", ServerUuid = uuid, WsdlTypeName = "ServiceInstance" },
                ServiceUrl = "https://" + server + "/sdk",
                UserSession = new UserSession { SessionCookie = session.Key }
            });
            app.Unloading += servers => { plugin?.Unload(); status.Text = "Plug-in unloaded"; };
            // Only the hosts directly under the root folder are listed, where the real client
            // shows the whole inventory tree of folders, datacenters and clusters.
            foreach (var h in (Vmomi.HostSystemArray)VpxClient.Common.Globals.Vmomi.ServiceContent.RootFolder.GetChildEntity())
                hostsNode.Nodes.Add(new TreeNode(h.GetName()) { Tag = VirtualInfrastructure.ManagedObjectReferenceImpl.ToManagedObjectReference(h) });

            try
            {
                // the plug-in's own libraries sit beside it, as in the client's plug-in folder
                AppDomain.CurrentDomain.AssemblyResolve += (s, e) => { string f = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(pluginPath)), new AssemblyName(e.Name).Name + ".dll"); return File.Exists(f) ? Assembly.LoadFrom(f) : null; };
                // Loads one fixed type from one given assembly, where the real client searches its
                // plug-in folder for classes deriving from Plugin.
                var type = Assembly.LoadFrom(pluginPath).GetType("vpxeclient.vimPXEPlugin", true);
                plugin = (Plugin)Activator.CreateInstance(type);
                plugin.Load(app);
                status.Text = "Plug-in loaded";
            }
            catch (Exception ex)
            {
                var inner = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                status.Text = "Plug-in failed to load: " + inner.Message;
                Console.Error.WriteLine(inner);
                plugin = null;
            }

            // Only Home application views and Menus.Main.* entries are placed here; host context
            // menus and host tabs are added in FillHostMenu and ShowNode. Extensions at any other
            // extension point are not shown, unlike the real client.
            foreach (var p in app.Extensions)
            {
                if (p.Key == ExtensionPoints.Views.Home.Applications)
                    homeNode.Nodes.Add(new TreeNode(p.Value.Name) { Tag = p.Value });
                else if (p.Key.StartsWith("Menus.Main."))
                    MainMenu(p.Key.Substring("Menus.Main.".Length)).DropDownItems.Add(MenuItem(p.Value, null));
            }
            hostMenu.Opening += (s, e) => FillHostMenu();
            // the node under a right click is selected before its menu opens
            tree.MouseDown += (s, e) => { TreeNode n = tree.GetNodeAt(e.Location); if (e.Button == MouseButtons.Right && n != null) tree.SelectedNode = n; };
            tree.AfterSelect += (s, e) => ShowNode(e.Node);
            foreach (TreeNode n in hostsNode.Nodes) n.ContextMenuStrip = hostMenu;
            tree.ExpandAll();
            if (homeNode.Nodes.Count > 0) tree.SelectedNode = homeNode.Nodes[0];
            FormClosed += (s, e) => plugin?.Unload();
        }

        private string NameOf(ManagedObjectReference mor)
        {
            var o = VmomiSupport.ServiceManager.GetService(new Uri("https://" + server + "/sdk"), session.Key)
                .ManagedObjects[VirtualInfrastructure.ManagedObject.ToGuid(mor.ServerUuid, mor.WsdlTypeName, mor.Id)] as Vmomi.ManagedEntity;
            return o == null ? mor.ToString() : o.GetName();
        }

        private ToolStripMenuItem MainMenu(string name)
        {
            var m = menu.Items.OfType<ToolStripMenuItem>().FirstOrDefault(i => i.Text == name);
            if (m == null) menu.Items.Add(m = new ToolStripMenuItem(name));
            return m;
        }

        // A menu extension becomes a menu item once activated: the plug-in sets its Content to a ToolStripItem.
        private ToolStripItem MenuItem(Extension ext, object context)
        {
            if (context != null) ext.SetContext(context);
            if (!(ext.Content is ToolStripItem)) ext.Activate();
            return ext.Content as ToolStripItem ?? new ToolStripMenuItem(ext.Name) { Enabled = false };
        }

        private void FillHostMenu()
        {
            hostMenu.Items.Clear();
            var mor = tree.SelectedNode?.Tag as ManagedObjectReference;
            if (mor == null) return;
            foreach (var p in app.Extensions.Where(x => x.Key == "InventoryMenus.HostSystem"))
                hostMenu.Items.Add(MenuItem(p.Value, new List<ManagedObjectReference> { mor }));
        }

        private void SelectHost(ManagedObjectReference mor)
        {
            var n = hostsNode.Nodes.Cast<TreeNode>().FirstOrDefault(x => Equals(x.Tag, mor));
            if (n != null) tree.SelectedNode = n;
        }

        private void ShowNode(TreeNode node)
        {
            tabs.TabPages.Clear();
            if (node.Tag is Extension ext)
                AddTab(ext, null);
            else if (node.Tag is ManagedObjectReference mor)
                foreach (var p in app.Extensions.Where(x => x.Key == ExtensionPoints.Views.Inventory.Host))
                    AddTab(p.Value, mor);
        }

        private void AddTab(Extension ext, object context)
        {
            try
            {
                if (context != null) ext.SetContext(context);
                if (!(ext.Content is Control)) ext.Activate();
                var page = new TabPage(ext.Name);
                if (ext.Content is Control c) { c.Dock = DockStyle.Fill; page.Controls.Add(c); c.Show(); }
                else page.Controls.Add(new Label { Text = "No content", Dock = DockStyle.Fill });
                tabs.TabPages.Add(page);
            }
            catch (Exception ex)
            {
                status.Text = ext.Name + ": " + ex.Message;
            }
        }
    }

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var opts = args.Where(a => !a.StartsWith("--")).ToList();
            if (opts.Count < 2)
            {
                Console.Error.WriteLine("usage: VIClientHost USER VCENTER [--plugin=PATH] [--group=GROUP ...]");
                return 2;
            }
            string user = opts[0], server = opts[1];
            string plugin = args.Where(a => a.StartsWith("--plugin=")).Select(a => a.Substring(9)).FirstOrDefault()
                ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vpxeclient.dll");
            foreach (var g in args.Where(a => a.StartsWith("--group=")))
                Vmomi.Session.AddGroupMember(server, user, g.Substring(8));
            Application.EnableVisualStyles();
            Application.Run(new MainForm(server, user, plugin));
            return 0;
        }
    }
}
