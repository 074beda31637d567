/*
 * Collects the root password and a force flag for the restore wizard. ConnectSpec builds a
 * connection spec from the typed password with the user name fixed to root. ValidateData keeps the
 * page until a password is typed.
 */
using System.Windows.Forms;
using vimPXE;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.RestoreHostWizard
{
    /// <summary>
    /// Second page of the restore wizard: the root login the manager uses on the host, and whether
    /// to restore even when the saved state does not match the host.
    /// </summary>
    public class TocRestorePasswordPage : TocWzPage
    {
        private System.ComponentModel.IContainer components = null;
        private VMware.CustomControls.PasswordControl _txtPassword;
        private CheckBox _chkForce;

        public TocRestorePasswordPage()
        {
            InitializeComponent();
        }

        public TocRestorePasswordPage(TocWizard myBoss)
            : this()
        {
            mTitle = "Authorization";
            mSubtitle = "Root password of the host";
            mTocEntry = "Password";
            mWizard = myBoss;
        }

        public pxeHostConnectSpec ConnectSpec
        {
            get
            {
                // A new spec is made on each read, so later edits of the password show up in the
                // next one.
                pxeHostConnectSpec spec = new pxeHostConnectSpec();
                spec.userName = "root";
                spec.password = _txtPassword.Password;
                return spec;
            }
        }

        public bool Force
        {
            get { return _chkForce.Checked; }
        }

        public override PageValidationResult ValidateData()
        {
            // Only a null or empty password is rejected, so a password made only of blanks passes.
            if (string.IsNullOrEmpty(_txtPassword.Password))
            {
                Dialogs.ShowWarning("The root password is missing", "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                Globals.log.Warn("The root password is missing - Invalid Input");
                return PageValidationResult.Invalid;
            }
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
            PageLayout.Page(this, "TocRestorePasswordPage");
            GroupBox gb = PageLayout.Group(this, "Authorization", 8, 130);
            PageLayout.Label(gb, "Username:", 12, 24);
            PageLayout.Label(gb, "root", 168, 24);
            this._txtPassword = PageLayout.Add(gb, new VMware.CustomControls.PasswordControl { LabelWidth = 156 }, 12, 52, 420);
            this._chkForce = PageLayout.Add(gb, new CheckBox { AutoSize = true }, 12, 90, 0, "Force the restore even if the host differs from the saved state");
            this.ResumeLayout(false);
        }
    }
}
