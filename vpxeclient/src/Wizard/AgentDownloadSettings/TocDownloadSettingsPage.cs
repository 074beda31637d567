using System;
using System.Windows.Forms;
using vimPXE;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.AgentDownloadSettings
{
    /// <summary>
    /// Wizard page for a downloader agent: how often it looks for new updates, which vendors it
    /// fetches, and the proxy it goes through.
    /// </summary>
    public class TocDownloadSettingsPage : TocWzPage
    {
        private System.ComponentModel.IContainer components = null;
        private NumericUpDown _numHours;
        private NumericUpDown _numMinutes;
        private CheckBox _chkVMware;
        private CheckBox _chkCisco;
        private CheckBox _chkEMC;
        private TextBox _txtProxy;
        private TextBox _txtUser;
        private VMware.CustomControls.PasswordControl _txtPassword;
        private bool initDone;

        public TocDownloadSettingsPage()
        {
            InitializeComponent();
        }

        public TocDownloadSettingsPage(TocWizard myBoss)
            : this()
        {
            mTitle = "Download Settings";
            mSubtitle = "Schedule, vendors and proxy of the downloader";
            mTocEntry = "Download";
            mWizard = myBoss;
        }

        public pxeAgentDownloaderSettings DownloaderSettings
        {
            get
            {
                pxeAgentDownloaderSettings settings = new pxeAgentDownloaderSettings();
                settings.hours = (int)Shown(_numHours);
                settings.minutes = (int)Shown(_numMinutes);
                settings.vmware = _chkVMware.Checked;
                settings.cisco = _chkCisco.Checked;
                settings.emc = _chkEMC.Checked;
                settings.proxy = _txtProxy.Text.Trim();
                settings.userName = _txtUser.Text.Trim();
                return settings;
            }
        }

        /// <summary>
        /// An empty password keeps the one the manager holds.
        /// </summary>
        public string Password
        {
            get { return _txtPassword.Password; }
        }

        /// <summary>
        /// Loads the agent's settings on the first showing only, so returning keeps the edits.
        /// </summary>
        public override void OnActivate()
        {
            if (initDone)
            {
                return;
            }
            pxeAgentDownloaderSettings settings = ((FormAgentDownloadSettings)mWizard).Agent.DownloaderSettings;
            if (settings != null)
            {
                _numHours.Value = Math.Max(0, Math.Min(_numHours.Maximum, settings.hours));
                _numMinutes.Value = Math.Max(0, Math.Min(_numMinutes.Maximum, settings.minutes));
                _chkVMware.Checked = settings.vmware;
                _chkCisco.Checked = settings.cisco;
                _chkEMC.Checked = settings.emc;
                _txtProxy.Text = settings.proxy;
                _txtUser.Text = settings.userName;
            }
            initDone = true;
        }

        /// <summary>
        /// The interval must not be zero, a proxy must be an http address or host[:port], and a
        /// proxy user needs a proxy.
        /// </summary>
        public override PageValidationResult ValidateData()
        {
            string error = null;
            string proxy = _txtProxy.Text.Trim();
            if (Shown(_numHours) == 0 && Shown(_numMinutes) == 0)
            {
                error = "The download interval must be at least one minute";
            }
            else if (proxy != string.Empty && !IsProxy(proxy))
            {
                error = "Proxy is wrong";
            }
            else if (_txtUser.Text.Trim() != string.Empty && proxy == string.Empty)
            {
                error = "A proxy user needs a proxy";
            }
            return PageLayout.Result(error);
        }

        /// <summary>
        /// The number the box shows. Mono's NumericUpDown takes no typed change into Value while its
        /// own last rewrite of the same text is still pending (a one-digit entry after load or after
        /// a value was accepted), so the text is read as Value would parse it.
        /// </summary>
        private static decimal Shown(NumericUpDown box)
        {
            decimal typed;
            return decimal.TryParse(box.Text, out typed) ? Math.Max(box.Minimum, Math.Min(box.Maximum, typed)) : box.Value;
        }

        private static bool IsProxy(string proxy)
        {
            Uri uri;
            if (!proxy.Contains("://"))
            {
                proxy = "http://" + proxy;
            }
            return Uri.TryCreate(proxy, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) && PageLayout.IsHostName(uri.Host);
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
            PageLayout.Page(this, "TocDownloadSettingsPage");
            GroupBox gbSchedule = PageLayout.Group(this, "Schedule", 8, 110);
            PageLayout.Label(gbSchedule, "Check every", 12, 24);
            this._numHours = PageLayout.Add(gbSchedule, new NumericUpDown { Maximum = 720 }, 100, 24, 60);
            PageLayout.Label(gbSchedule, "hours", 164, 24);
            this._numMinutes = PageLayout.Add(gbSchedule, new NumericUpDown { Maximum = 59 }, 210, 24, 50);
            PageLayout.Label(gbSchedule, "minutes", 264, 24);
            this._chkVMware = PageLayout.Add(gbSchedule, new CheckBox { AutoSize = true }, 12, 64, 0, "VMware");
            this._chkCisco = PageLayout.Add(gbSchedule, new CheckBox { AutoSize = true }, 120, 64, 0, "Cisco");
            this._chkEMC = PageLayout.Add(gbSchedule, new CheckBox { AutoSize = true }, 228, 64, 0, "EMC");
            GroupBox gbProxy = PageLayout.Group(this, "Proxy", 126, 120);
            PageLayout.Label(gbProxy, "Proxy:", 12, 24);
            this._txtProxy = PageLayout.Add(gbProxy, new TextBox(), 168, 24, 260);
            PageLayout.Label(gbProxy, "User:", 12, 54);
            this._txtUser = PageLayout.Add(gbProxy, new TextBox(), 168, 54, 260);
            this._txtPassword = PageLayout.Add(gbProxy, new VMware.CustomControls.PasswordControl { LabelWidth = 156 }, 12, 84, 420);
            this.ResumeLayout(false);
        }
    }
}
