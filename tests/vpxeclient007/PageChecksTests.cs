/*
 * Tests the checks each host and build wizard page runs in ValidateData by setting a page's fields
 * through PluginUi.Field and asserting Valid or Invalid. Validate runs ValidateData inside
 * ClosingBoxes, where a WinForms timer ticking on the UI thread closes any modal box a refused
 * page opens, so the test does not block. Type feeds keystrokes one at a time through OnKeyPress
 * to whichever inner TextBox of an IPAddressEdit has the focus, so the page has to be shown in a
 * form first. The xUnit collection keeps these tests from running in parallel with others in the
 * same collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using vpxeclient;
using vpxeclient.Wizard;
using vpxeclient.Wizard.AddBuildWizard;
using vpxeclient.Wizard.HostWizard;
using Xunit;

namespace tests.vpxeclient007
{
    /// <summary>
    /// The checks of the host and build wizard pages. A refused page shows a warning box, which a
    /// timer closes.
    /// </summary>
    [Collection("007 WinForms")]
    public class PageChecksTests
    {
        /// <summary>fills a field of a page as a user types it</summary>
        internal static void Set(Control page, string field, string value)
        {
            // Dispatches on the control's type. A CheckBox is checked only for the exact string
            // "true", and any other value clears it.
            Control c = PluginUi.Field<Control>(page, field);
            if (c is IPAddressEdit) ((IPAddressEdit)c).AddressString = value;
            else if (c is VMware.CustomControls.PasswordControl) ((VMware.CustomControls.PasswordControl)c).Password = value;
            else if (c is CheckBox) ((CheckBox)c).Checked = value == "true";
            else c.Text = value;
        }

        /// <summary>types the text into an empty box as the keyboard does: each key goes to the field that has the focus</summary>
        static void Type(IPAddressEdit box, string text)
        {
            // The box is cleared first so the typed text does not append to the old address.
            box.AddressString = null;
            // entered with Tab from the control before it
            box.Parent.SelectNextControl(box.Parent.GetNextControl(box, false), true, true, true, false);
            // Focus moves between the box's inner fields as it advances on its own, so each
            // character looks up the focused field again.
            foreach (char ch in text)
            {
                // First throws if no inner field has the focus, which happens when the box is not
                // on a shown form.
                TextBox field = box.Controls.OfType<TextBox>().First(t => t.Focused);
                KeyPressEventArgs e = new KeyPressEventArgs(ch);
                // OnKeyPress is protected, so it is invoked by reflection to raise KeyPress
                // through the box's handlers. A character they leave unhandled is inserted as the
                // keyboard would insert it.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field, new object[] { e });
                if (!e.Handled) field.SelectedText = ch.ToString();
            }
        }

        /// <summary>runs the call while each warning or error box it shows is closed as a user would</summary>
        internal static T ClosingBoxes<T>(Func<T> call)
        {
            // A Forms timer ticks through the message loop, so it keeps firing inside a modal
            // box's loop. Each tick closes at most one modal form, skipping the wizard itself.
            using (var closer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal && !(f is TocWizard)) { f.Close(); break; }
                };
                closer.Start();
                // The using stops and disposes the timer once call returns or throws.
                return call();
            }
        }

        internal static PageValidationResult Validate(TocWzPage page)
        {
            return ClosingBoxes(page.ValidateData);
        }

        private static ESXHost StaticHost()
        {
            ESXHost host = new ESXHost(Guid.NewGuid(), "esx01.lab.local");
            host.MACvmnic0 = "00:50:56:01:02:03";
            host.networkConfig.dhcp = false;
            host.networkConfig.ipAddress = "10.0.0.11";
            host.networkConfig.subnetMask = "255.255.255.0";
            host.networkConfig.defaultGateway = "10.0.0.1";
            host.networkConfig.server0 = "10.0.0.2";
            host.networkConfig.server1 = string.Empty;
            return host;
        }

        [Fact]
        public void MacIpPage_AcceptsAStaticHostAndRefusesBadMacOrAddress()
        {
            var page = new TocMACIPPage(null, StaticHost(), TocMACIPPage.TocMACIPPageMode.Standalone);
            Assert.Equal(PageValidationResult.Valid, Validate(page));
            Assert.Equal("0.0.0.0", page.DNS2);

            // "zz" is not hex, so the MAC is refused.
            Set(page, "_txtMAC0", "00:50:56:zz:02:03");
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
            Set(page, "_txtMAC0", "00:50:56:01:02:03");
            // The second MAC field refuses the hyphen form.
            Set(page, "_txtMAC1", "00-50-56-01-02-03");
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
            Set(page, "_txtMAC1", string.Empty);

            Set(page, "_ipeGW", "10.0.1.1");
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
            Set(page, "_ipeGW", "10.0.0.1");
            Set(page, "_ipeMASK", "255.0.255.0");
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
            // typed with its dots, a three-digit octet moving on by itself
            using (Form f = new Form())
            {
                // The page is hosted in a shown form so its fields can take the focus. It is
                // removed again before f is disposed, because disposing a form disposes its child
                // controls.
                f.Controls.Add(page);
                f.Show();
                Type(PluginUi.Field<IPAddressEdit>(page, "_ipeMASK"), "255.255.255.0");
                f.Controls.Remove(page);
            }
            Assert.Equal(PageValidationResult.Valid, Validate(page));
            Assert.Equal("255.255.255.0", page.subnetMask);
            // An empty address is refused while DHCP is off.
            Set(page, "_ipeIP", string.Empty);
            Assert.Equal(PageValidationResult.Invalid, Validate(page));

            // With DHCP the static address is not needed.
            page.DHCP = true;
            Assert.Equal(PageValidationResult.Valid, Validate(page));
        }

        [Fact]
        public void MacIpPage_MacOnlyChecksTheMacsAndAcceptsAnEmptyForcedMac()
        {
            var page = new TocMACIPPage(null, new ESXHost(Guid.NewGuid()), TocMACIPPage.TocMACIPPageMode.MacOnly);
            // A new host has no MAC, so the page is refused until a forced MAC from the blade
            // allows an empty one.
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
            page.ForcedMacFromBlade = true;
            Assert.Equal(PageValidationResult.Valid, Validate(page));
            page.MAC0 = "AA-BB-CC-DD-EE-FF";
            // The hyphen form is stored with colons, and the comparison ignores case.
            Assert.Equal("aa:bb:cc:dd:ee:ff", page.MAC0.ToString().ToLower());
        }

        [Fact]
        public void ConnectionPage_NeedsAHostNameAndAStrongPassword()
        {
            var page = new TocConnectionSettingsPage(null, new ESXHost(Guid.NewGuid()));
            // A strong password alone is not enough without a host name.
            Set(page, "_txtPassword", "Secret-12");
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
            // A space makes the host name invalid.
            Set(page, "_txtHostname", "esx 01.lab.local");
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
            Set(page, "_txtHostname", "esx01.lab.local");
            Assert.Equal(PageValidationResult.Valid, Validate(page));
            // Seven lowercase letters are refused as a password.
            Set(page, "_txtPassword", "abcdefg");
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
        }

        [Fact]
        public void HostNameRex_TurnsTheHashRunIntoTheNumber()
        {
            var page = new TocHostNameRex(null, new ESXHost(Guid.NewGuid()));
            Set(page, "_txtPattern", "esx##.lab.local");
            Set(page, "_ipeIP", "10.0.0.20");
            Set(page, "_ipeMASK", "255.255.255.0");
            // The run "##" becomes a two-digit zero-padded field, so 7 formats as "07".
            Assert.Equal("esx{0:D2}.lab.local", page.HostNameGenerator);
            Assert.Equal("esx07.lab.local", string.Format(page.HostNameGenerator, 7u));
            Assert.Equal(PageValidationResult.Valid, Validate(page));
            // A pattern without '#' is refused, as is one whose '#' marks are split into two runs.
            Set(page, "_txtPattern", "esx.lab.local");
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
            Set(page, "_txtPattern", "esx#-#");
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
        }

        [Fact]
        public void TimePage_ChecksServersAndSyslogTarget()
        {
            var page = new TocTimePage(null, new ESXHost(Guid.NewGuid()), true);
            // A second NTP server without a first is refused.
            Set(page, "_txtNTP2", "ntp2.lab.local");
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
            Set(page, "_txtNTP1", "10.0.0.3");
            Set(page, "_txtSyslog", "udp://log.lab.local:514");
            Assert.Equal(PageValidationResult.Valid, Validate(page));
            // An ftp scheme is refused, while udp with a port is accepted.
            Set(page, "_txtSyslog", "ftp://log.lab.local");
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
        }

        [Fact]
        public void FilePage_NeedsAnExistingFileOfItsKind()
        {
            var page = new TocAddBuildISOTools(null);
            page.ISOFilePath = "/nonexistent/esxi.iso";
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllText(Path.Combine(dir, "esxi.txt"), "x");
                // An upper-case extension passes, so the extension check ignores case; the .txt
                // file is refused even though it exists.
                File.WriteAllText(Path.Combine(dir, "esxi.ISO"), "x");
                page.ISOFilePath = Path.Combine(dir, "esxi.txt");
                Assert.Equal(PageValidationResult.Invalid, Validate(page));
                page.ISOFilePath = Path.Combine(dir, "esxi.ISO");
                Assert.Equal(PageValidationResult.Valid, Validate(page));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void BootPage_EveryOrderWithDriversNeedsADriver()
        {
            var page = new TocBoot(null, new ESXHost(Guid.NewGuid()));
            // Any boot order that includes "Device Driver" requires at least one driver.
            page.BootDisk = "Device Driver,Remote";
            Assert.Equal(PageValidationResult.Invalid, Validate(page));
            page.DeviceDrivers = "net-e1000e";
            Assert.Equal(PageValidationResult.Valid, Validate(page));
            Assert.Equal("net-e1000e", page.DeviceDrivers);
        }

        [Fact]
        public void AddBuild_ReadsVersionAndBuildNumber()
        {
            string version, build;
            // "6.7.0.update03-14320388" gives the major.minor "6.7" and the digits after the
            // hyphen as the build.
            TocAddBuild.ParseVersion("VMware-VMvisor-Installer-6.7.0.update03-14320388.x86_64.iso", out version, out build);
            Assert.Equal("6.7", version);
            Assert.Equal("14320388", build);
            // A name with no match gives empty strings, not null.
            TocAddBuild.ParseVersion("nothing", out version, out build);
            Assert.Equal(string.Empty, version);
            Assert.Equal(string.Empty, build);
        }
    }
}
