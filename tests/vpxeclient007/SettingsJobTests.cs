/*
 * Adds an API client through its wizard. After logging on, the test sets the page's address and
 * name fields and clicks through with RepositoryJobTests.Finish. It then sends the wizard's
 * apiClient to the manager itself and looks for it in the manager's list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using tests.manager;
using vpxeclient;
using vpxeclient.Wizard.AddIPClientWizard;
using Xunit;
using static tests.vpxeclient007.PageChecksTests;

namespace tests.vpxeclient007
{
    /// <summary>
    /// Settings jobs through their wizards' pages against the fixture's manager: an API client added.
    /// </summary>
    [Collection("manager")]
    public class SettingsJobTests
    {
        private readonly ManagerFixture m;
        public SettingsJobTests(ManagerFixture m) { this.m = m; }

        private static T Page<T>(Form w) where T : Control
        {
            // Shows the form before searching its control tree; First throws if no control of type
            // T is found.
            w.Show();
            return (T)w.Controls.OfType<Control>().SelectMany(PluginLoadTests.Descendants).First(c => c is T);
        }

        [Fact]
        public void ApiClientIsAdded()
        {
            using (Form host = PluginLoadTests.Open("administrator", "administrators"))
            {
                Assert.True(PluginLoadTests.Until(() => Globals.ConnectionStatus == connectStatus.Connected));
                using (FormAddAPIClientWizard w = new FormAddAPIClientWizard(null))
                {
                    TocAPIClient page = Page<TocAPIClient>(w);
                    // Set comes from PageChecksTests through using static and takes the page plus
                    // a field name.
                    Set(page, "_ipAddress", "10.0.0.50");
                    Set(page, "_txtName", "cmdb");
                    Assert.True(RepositoryJobTests.Finish(w));
                    // The wizard only builds apiClient; nothing reaches the manager until
                    // ApiClientsAdd is called here.
                    Assert.NotNull(Globals.PXEManager.ApiClientsAdd(w.apiClient));
                    Assert.Contains(Globals.PXEManager.getApiClients(), c => c.name == "cmdb" && c.ipAddress == "10.0.0.50");
                }
                host.Close();
            }
        }
    }
}
