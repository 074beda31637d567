using System;
using System.Linq;
using System.Windows.Forms;
using tests.manager;
using vpxeclient;
using vpxeclient.Wizard.AddIPClientWizard;
using vpxeclient.Wizard.FormAddBladeWizzard;
using VpxClientCommon.WizardFramework;
using Xunit;
using static tests.vpxeclient007.PageChecksTests;

namespace tests.vpxeclient007
{
    /// <summary>
    /// Settings jobs through their wizards' pages against the fixture's manager: an API client and a
    /// blade enclosure added; an empty name or address is refused by the page.
    /// </summary>
    [Collection("manager")]
    public class SettingsJobTests
    {
        private readonly ManagerFixture m;
        public SettingsJobTests(ManagerFixture m) { this.m = m; }

        private static T Page<T>(Form w) where T : Control
        {
            w.Show();
            return (T)w.Controls.OfType<Control>().SelectMany(PluginLoadTests.Descendants).First(c => c is T);
        }

        [Fact]
        public void ApiClientAndBladeAreAddedAndEmptyFieldsRefused()
        {
            using (Form host = PluginLoadTests.Open("administrator", "administrators"))
            {
                Assert.True(PluginLoadTests.Until(() => Globals.ConnectionStatus == connectStatus.Connected));
                using (FormAddAPIClientWizard w = new FormAddAPIClientWizard(null))
                {
                    TocAPIClient page = Page<TocAPIClient>(w);
                    Set(page, "_ipAddress", "10.0.0.50");
                    Assert.Equal(PageValidationResult.Invalid, Validate(page));
                    Set(page, "_txtName", "cmdb");
                    Assert.True(RepositoryJobTests.Finish(w));
                    Assert.NotNull(Globals.PXEManager.ApiClientsAdd(w.apiClient));
                    Assert.Contains(Globals.PXEManager.getApiClients(), c => c.name == "cmdb" && c.ipAddress == "10.0.0.50");
                }
                using (FormAddBladeWizzard w = new FormAddBladeWizzard(null))
                {
                    TocBladePage page = Page<TocBladePage>(w);
                    Set(page, "_txtName", "ucs-a");
                    Set(page, "_txtUsername", "admin");
                    Set(page, "textBoxPassword", "secret");
                    Set(page, "_txtPort", "8801");
                    Assert.Equal(PageValidationResult.Invalid, Validate(page));
                    Set(page, "_txtHostname", "127.0.0.1");
                    Set(page, "_txtPort", "80x");
                    Assert.Equal(PageValidationResult.Invalid, Validate(page));
                    Set(page, "_txtPort", "8801");
                    Assert.True(RepositoryJobTests.Finish(w));
                    Globals.PXEManager.bladeAdd(w.blade, w.Password);
                    Globals.Blades.load();
                    Assert.Contains(Globals.Blades.toArray(), b => b.name == "ucs-a" && b.connectSpec.port == 8801);
                }
                host.Close();
            }
        }
    }
}
