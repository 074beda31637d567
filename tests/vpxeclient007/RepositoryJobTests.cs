/*
 * Drives the add-build wizard end to end. One test logs on, puts an ISO path and a note on the
 * first page and clicks through to Finish. It then uploads the build and reads it back from the
 * manager. The other test gives the page a text file and expects Finish to fail. Finish is public
 * and static so other test classes can drive their own wizards with it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using tests.manager;
using vpxeclient;
using vpxeclient.Wizard.AddBuildWizard;
using VpxClientCommon.WizardFramework;
using Xunit;

namespace tests.vpxeclient007
{
    /// <summary>
    /// Repository jobs through the plug-in, logged on to the fixture's manager: a build added from an
    /// ISO through the wizard's pages and uploaded; a file that isn't an ISO stops the wizard.
    /// </summary>
    [Collection("manager")]
    public class RepositoryJobTests
    {
        private readonly ManagerFixture m;
        /// <summary>
        /// xUnit hands every class in the "manager" collection the same ManagerFixture instance.
        /// </summary>
        public RepositoryJobTests(ManagerFixture m) { this.m = m; }

        /// <summary>
        /// Reads the wizard's non-public btnNext field by reflection so a test can click it; if
        /// that field is renamed, GetField returns null and the cast call throws.
        /// </summary>
        private static Button Next(TocWizard w)
        {
            return (Button)typeof(TocWizard).GetField("btnNext", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w);
        }

        /// <summary>clicks Next on each page once it is enabled, up to Finish; false if a page stays disabled</summary>
        public static bool Finish(TocWizard w)
        {
            w.Show();
            // Loops until the wizard sets a DialogResult; before each click it waits at most the
            // 30 given to Until for Next to become enabled.
            while (w.DialogResult == DialogResult.None)
                if (!PluginLoadTests.Until(() => w.NextEnabled, 30)) return false;
                else Next(w).PerformClick();
            // Only OK counts as finished, so a wizard closed with Cancel or any other result
            // returns false.
            return w.DialogResult == DialogResult.OK;
        }

        [Fact]
        public void BuildFromAnIsoIsAddedAndUploaded()
        {
            string dir = Inputs.Dir();
            using (Form f = PluginLoadTests.Open("administrator", "administrators"))
            using (FormAddBuildWizard w = new FormAddBuildWizard(false))
            {
                // The wizard is shown only after Until sees both a connected status and loaded
                // global settings.
                Assert.True(PluginLoadTests.Until(() => Globals.ConnectionStatus == connectStatus.Connected && Settings.GlobalSettings != null));
                w.Show();
                // Flattens the form's control tree with Descendants; First throws
                // InvalidOperationException if no TocAddBuildISOTools page is found.
                TocAddBuildISOTools first = (TocAddBuildISOTools)w.Controls.OfType<Control>().SelectMany(PluginLoadTests.Descendants).First(c => c is TocAddBuildISOTools);
                // The build number passed to Inputs.Iso is the one asserted back from w.Build two
                // lines below.
                first.ISOFilePath = Inputs.Iso(dir, "esxi.iso", 623860);
                first.Note = "from test";
                Assert.True(Finish(w));
                vpxeclient.Builds.clBuild b = w.Build;
                Assert.Equal(623860, b.build);
                // Assert.Equal on arrays compares element by element, so the extracted files must
                // come out in exactly this order.
                Assert.Equal(new[] { "tboot.b00", "b.b00", "useropts.gz", "k.b00" }, b.FileList.Select(x => x.Name).ToArray());
                Globals.Build.Add(b);
                Assert.True(b.upload(w.vmwDirectory));
                // The build is read back by GUID after the upload, so the note and the file states
                // come from the manager, not from the local object.
                vimPXE.pxeHostBuild got = Globals.PXEManager.getBuild(b.GUID);
                Assert.Equal("from test", got.note);
                Assert.All(got.FileList, x => Assert.Equal(vimPXE.pxefileListState.present, x.State));
                f.Close();
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void AFileThatIsNotAnIsoStopsTheWizard()
        {
            string dir = Inputs.Dir();
            File.WriteAllText(Path.Combine(dir, "notiso.iso"), "not an iso");
            using (FormAddBuildWizard w = new FormAddBuildWizard(false))
            {
                w.Show();
                ((TocAddBuildISOTools)w.Controls.OfType<Control>().SelectMany(PluginLoadTests.Descendants).First(c => c is TocAddBuildISOTools)).ISOFilePath = Path.Combine(dir, "notiso.iso");
                // the extraction's error box is closed as a user would
                Assert.False(PageChecksTests.ClosingBoxes(() => Finish(w)));
                // The failed extraction leaves FileList null rather than an empty list.
                Assert.Null(w.Build.FileList);
            }
            Directory.Delete(dir, true);
        }
    }
}
