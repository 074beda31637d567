using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using tests.manager;
using vimPXE;
using vpxeclient;
using Xunit;

namespace tests.vpxeclient007
{
    /// <summary>
    /// The plug-in loaded by the client host stand-in against the fixture's manager: group check,
    /// extension, settings and logon; and the load refused to a user outside the PXE groups.
    /// </summary>
    [Collection("manager")]
    public class PluginLoadTests
    {
        private readonly ManagerFixture m;
        public PluginLoadTests(ManagerFixture m) { this.m = m; }

        /// <summary>pumps the UI until the condition holds</summary>
        public static bool Until(Func<bool> ok, int seconds = 60)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(50))
            {
                Application.DoEvents();
                if (ok()) return true;
            }
            return false;
        }

        public static string Status(Form host)
        {
            return ((ToolStripStatusLabel)host.GetType().GetField("status", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(host)).Text;
        }

        /// <summary>the client host as a user opens it, once the manager registered its extension in vCenter</summary>
        public static VIClientHost.MainForm Open(string user, string group)
        {
            Assert.True(Until(() => VimApi.VimStore.Load(ManagerFixture.vCenterName).extension.Any(e => e.key == "com.vmware.pxe")));
            if (group != null) Vmomi.Session.AddGroupMember(ManagerFixture.vCenterName, user, group);
            VIClientHost.MainForm f = new VIClientHost.MainForm(ManagerFixture.vCenterName, user, typeof(vimPXEPlugin).Assembly.Location);
            f.Show();
            return f;
        }

        [Fact]
        public void PluginLoadsAndLogsOnToTheManager()
        {
            using (VIClientHost.MainForm f = Open("pxeadmin", "PXE-Admin"))
            {
                Assert.Equal("Plug-in loaded", Status(f));
                Assert.Equal(new Uri(m.Url), Settings.PXEManager);
                Assert.True(Until(() => Globals.ConnectionStatus == connectStatus.Connected && Globals.userSession.userName == "pxeadmin"));
                Control view = f.Controls.OfType<Control>().SelectMany(Descendants).First(c => c is vpxeclient.View.pvMainPXE);
                Assert.True(Until(() => ((vpxeclient.View.pvMainPXE)view).ISInitialized
                    && view.Controls.OfType<Label>().Any(l => l.Text.StartsWith("Connected to " + m.Url))));
                // what another session changes reaches the open lists through the client's update channel
                pxeVCD vcd = new pxeVCD { GUID = Guid.NewGuid(), Note = "", connectSpec = new pxeVCDConnectSpec { hostName = "127.0.0.9", port = 1, userName = "other" } };
                m.LoggedOn().vcdAdd(vcd, "x");
                Assert.True(Until(() => Globals.VMCloudDirectors.exist(vcd.GUID)));
                using (FormAbout about = new FormAbout())
                {
                    string text = ((Label)typeof(FormAbout).GetField("_lblPlugin", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(about)).Text;
                    Assert.Contains("PXE Manager", text);
                    Assert.Contains("Version 1.0", text);
                }
                f.Close();
            }
        }

        [Fact]
        public void UserOutsideThePxeGroupsIsRefused()
        {
            using (VIClientHost.MainForm f = Open("operator", null))
            {
                Assert.Equal("Plug-in failed to load: User have to be in Administrators group or PXE-Admin group", Status(f));
                Assert.Empty(f.Controls.OfType<Control>().SelectMany(Descendants).OfType<vpxeclient.View.pvMainPXE>());
                f.Close();
            }
        }

        [Fact]
        public void AWaitedTaskEndsWhenTheManagerIsOutOfReach()
        {
            // nothing listens on port 9 here: the wait ends without a result, and the client goes on
            Assert.Null(formUtility.waitTask(new vimpxe { Url = "http://127.0.0.1:9/vimpxe.asmx" }, new pxeTask()));
        }

        public static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            yield return c;
            foreach (Control x in c.Controls)
                foreach (Control y in Descendants(x))
                    yield return y;
        }
    }
}
