using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.HostWizard
{
    /// <summary>
    /// Wizard page for the host's two time servers and its syslog server. The fields are loaded
    /// from the host when the page is built, since the wizards read them even when the page is not
    /// shown, and again on the first showing; a host managed by vCenter (not standalone) shows them read-only.
    /// </summary>
    public class TocTimePage : TocWzPage
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox _txtNTP1;
        private TextBox _txtNTP2;
        private TextBox _txtSyslog;
        private GroupBox _gbTime;
        private ESXHost Host;
        private bool initDone;

        public TocTimePage()
        {
            InitializeComponent();
        }

        public TocTimePage(TocWizard myBoss, ESXHost lHost, bool lStandalone)
            : this()
        {
            mTitle = "Time and Log";
            mSubtitle = "Time servers and syslog server of the host";
            mTocEntry = "Time";
            mWizard = myBoss;
            Host = lHost;
            _gbTime.Enabled = lStandalone;
            LoadHost();
        }

        public string PrimaryTimeServer
        {
            get { return _txtNTP1.Text.Trim(); }
        }

        public string SecondaryTimeServer
        {
            get { return _txtNTP2.Text.Trim(); }
        }

        public string SyslogHostname
        {
            get { return _txtSyslog.Text.Trim(); }
        }

        /// <summary>
        /// The first showing reloads the host, which the agents page may have filled from the
        /// agent's host template.
        /// </summary>
        public override void OnActivate()
        {
            if (!initDone)
            {
                LoadHost();
                initDone = true;
            }
        }

        /// <summary>
        /// Every field may stay empty, but a secondary time server needs a primary one. A syslog
        /// server may carry a protocol and a port, for example udp://log.lab.local:514.
        /// </summary>
        public override PageValidationResult ValidateData()
        {
            string error = null;
            if (PrimaryTimeServer != string.Empty && !PageLayout.IsHostName(PrimaryTimeServer))
            {
                error = "Primary time server is wrong";
            }
            else if (SecondaryTimeServer != string.Empty && !PageLayout.IsHostName(SecondaryTimeServer))
            {
                error = "Secondary time server is wrong";
            }
            else if (SecondaryTimeServer != string.Empty && PrimaryTimeServer == string.Empty)
            {
                error = "Secondary time server set without a primary one";
            }
            else if (SyslogHostname != string.Empty && !IsSyslogHost(SyslogHostname))
            {
                error = "Syslog server is wrong";
            }
            return PageLayout.Result(error);
        }

        private void LoadHost()
        {
            if (Host.ntpConfig != null)
            {
                _txtNTP1.Text = Host.ntpConfig.server0;
                _txtNTP2.Text = Host.ntpConfig.server1;
            }
            _txtSyslog.Text = Host.syslogConfig;
        }

        private static bool IsSyslogHost(string s)
        {
            int scheme = s.IndexOf("://");
            if (scheme >= 0)
            {
                string protocol = s.Substring(0, scheme).ToLower();
                if (protocol != "udp" && protocol != "tcp" && protocol != "ssl")
                {
                    return false;
                }
                s = s.Substring(scheme + 3);
            }
            int colon = s.LastIndexOf(':');
            ushort port;
            if (colon >= 0)
            {
                if (!ushort.TryParse(s.Substring(colon + 1), out port) || port == 0)
                {
                    return false;
                }
                s = s.Substring(0, colon);
            }
            return PageLayout.IsHostName(s);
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
            PageLayout.Page(this, "TocTimePage");
            this._gbTime = PageLayout.Group(this, "Time and Log Servers", 8, 140);
            PageLayout.Label(this._gbTime, "Primary NTP server:", 12, 24);
            this._txtNTP1 = PageLayout.Add(this._gbTime, new TextBox(), 168, 24, 240);
            PageLayout.Label(this._gbTime, "Secondary NTP server:", 12, 54);
            this._txtNTP2 = PageLayout.Add(this._gbTime, new TextBox(), 168, 54, 240);
            PageLayout.Label(this._gbTime, "Syslog server:", 12, 94);
            this._txtSyslog = PageLayout.Add(this._gbTime, new TextBox(), 168, 94, 240);
            this.ResumeLayout(false);
        }
    }
}
