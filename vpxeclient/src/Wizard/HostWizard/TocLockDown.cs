using System.Windows.Forms;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.HostWizard
{
    /// <summary>
    /// Wizard page for the host's lockdown mode. The checkbox is loaded from the host when the page
    /// is built, since the wizards read it even when the page is not shown; a host managed by vCenter
    /// (not standalone) shows it read-only.
    /// </summary>
    public class TocLockDown : TocWzPage
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox _chkLockdownMode;
        private ESXHost Host;
        private bool initDone;

        public TocLockDown()
        {
            InitializeComponent();
        }

        public TocLockDown(TocWizard myBoss, ESXHost lHost, bool lStandalone)
            : this()
        {
            mTitle = "Security";
            mSubtitle = "Security Profile";
            mTocEntry = "Security";
            mWizard = myBoss;
            Host = lHost;
            LockdownMode = Host.Lockdown;
            _chkLockdownMode.Enabled = lStandalone;
        }

        public bool LockdownMode
        {
            get { return _chkLockdownMode.Checked; }
            set { _chkLockdownMode.Checked = value; }
        }

        /// <summary>
        /// The first showing reloads the host, which the agents page may have filled from the
        /// agent's host template.
        /// </summary>
        public override void OnActivate()
        {
            if (!initDone)
            {
                LockdownMode = Host.Lockdown;
                initDone = true;
            }
        }

        public override PageValidationResult ValidateData()
        {
            // Either checkbox state is accepted.
            return PageValidationResult.Valid;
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
            PageLayout.Page(this, "TocLockDown");
            GroupBox gb = PageLayout.Group(this, "Lockdown Mode", 8, 140);
            PageLayout.Add(gb, new Label { AutoSize = false, Height = 60 }, 12, 22, 470,
                "Lockdown mode stops remote users from logging in to the host directly; the host can then only be managed through vCenter.");
            this._chkLockdownMode = PageLayout.Add(gb, new CheckBox { AutoSize = true }, 12, 96, 0, "Enable Lockdown Mode");
            this.ResumeLayout(false);
        }
    }
}
