/*
 * Collects a host name and a root password for an ESXHost shared with the wizard, prefilling the
 * name from that host. ValidateData hands the message from Check to PageLayout.Result, where null
 * means the page is valid. Check tests the name's format, then its uniqueness among Globals.Hosts,
 * then the password's strength, and stops at the first failure.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using pxeutil;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard
{
    /// <summary>
    /// Wizard page for the name of a new host and its root password; the host and clone wizards
    /// both use it.
    /// </summary>
    public class TocConnectionSettingsPage : TocWzPage
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox _txtHostname;
        private VMware.CustomControls.PasswordControl _txtPassword;
        private ESXHost Host;

        public TocConnectionSettingsPage()
        {
            InitializeComponent();
        }

        public TocConnectionSettingsPage(TocWizard myBoss, ESXHost lHost)
            : this()
        {
            mTitle = "Connection Settings";
            mSubtitle = "Host name and root password";
            mTocEntry = "Connection";
            mWizard = myBoss;
            Host = lHost;
            // Prefilled once here; OnActivate refills it only while the box is still empty.
            _txtHostname.Text = Host.hostName;
        }

        /// <summary>
        /// A host chosen on an earlier page (the legacy ESX import) brings its name.
        /// </summary>
        public override void OnActivate()
        {
            // Hostname is trimmed, so a box holding only spaces also counts as empty and is
            // replaced, while a name the user typed is kept.
            if (Hostname == string.Empty)
                _txtHostname.Text = Host.hostName;
        }

        public string Hostname
        {
            get { return _txtHostname.Text.Trim(); }
        }

        public string Password
        {
            get { return _txtPassword.Password; }
        }

        public override PageValidationResult ValidateData()
        {
            string error = Check();
            return PageLayout.Result(error);
        }

        /// <summary>
        /// Returns the first fault found, or null. The password rule is the one of the reset
        /// password page: longer than 8 characters, or 7 with two character classes, or 6 with
        /// three.
        /// </summary>
        private string Check()
        {
            if (!PageLayout.IsHostName(Hostname))
            {
                return "Host name is missing or wrong";
            }
            if (Globals.Hosts != null)
            {
                // The match ignores case and skips null entries and the host being edited (same
                // GUID). With no host list loaded, the check is skipped.
                for (int i = 0; i < Globals.Hosts.Count; i++)
                {
                    ESXHost other = Globals.Hosts[i];
                    if (other != null && other.GUID != Host.GUID && string.Equals(other.hostName, Hostname, StringComparison.OrdinalIgnoreCase))
                    {
                        return string.Format("Host {0} already exists", Hostname);
                    }
                }
            }
            string pw = Password ?? string.Empty;
            // kinds counts how many of the four rules ValidatePasswordComplexity accepts, with a
            // length range of 1 to 40.
            int kinds = new utility.PasswordRules[] { utility.PasswordRules.lower, utility.PasswordRules.upper, utility.PasswordRules.digits, utility.PasswordRules.symbols }
                .Count(rule => utility.ValidatePasswordComplexity(pw, 1, 40, rule));
            bool inRange = pw.Length <= 40;
            // Traced: any password over 8 characters passes here on length alone. A 7-character
            // one needs kinds of at least 2, a 6-character one at least 3, and 5 or fewer
            // characters always fail.
            if (!(pw.Length > 8 || (inRange && kinds >= 2 && pw.Length >= 7) || (inRange && kinds >= 3 && pw.Length >= 6)))
            {
                return "Weak password: not enough different characters or classes for this length.";
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            PageLayout.Page(this, "TocConnectionSettingsPage");
            GroupBox gbHost = PageLayout.Group(this, "Host", 8, 64);
            PageLayout.Label(gbHost, "Host name (FQDN):", 12, 24);
            this._txtHostname = PageLayout.Add(gbHost, new TextBox(), 168, 24, 260);
            GroupBox gbAuth = PageLayout.Group(this, "Authorization", 80, 90);
            PageLayout.Label(gbAuth, "Username:", 12, 24);
            PageLayout.Label(gbAuth, "root", 168, 24);
            this._txtPassword = PageLayout.Add(gbAuth, new VMware.CustomControls.PasswordControl { LabelWidth = 156 }, 12, 52, 420);
            this.ResumeLayout(false);
        }
    }
}
