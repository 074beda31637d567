using System.Windows.Forms;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.HostWizard
{
    /// <summary>
    /// Wizard page for the scratch space of a stateless host, which lives on its agent's NFS
    /// export: whether the host also swaps there.
    /// </summary>
    public class TocNFS : TocWzPage
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox _chkSwap;
        private Label _lblExport;
        private ESXHost Host;
        private bool initDone;

        public TocNFS()
        {
            InitializeComponent();
        }

        public TocNFS(TocWizard myBoss, ESXHost lHost)
            : this()
        {
            mTitle = "Scratch";
            mSubtitle = "NFS scratch and swap of the host";
            mTocEntry = "NFS";
            mWizard = myBoss;
            Host = lHost;
            ConfiguredSwapState = Host.scratchConfig.swapEnable;
        }

        public bool ConfiguredSwapState
        {
            get { return _chkSwap.Checked; }
            set { _chkSwap.Checked = value; }
        }

        /// <summary>
        /// Shows the export of the agent chosen on the agents page. The swap choice is reloaded on
        /// the first showing, since that page may have set it from the agent's host template.
        /// </summary>
        public override void OnActivate()
        {
            if (!initDone)
            {
                ConfiguredSwapState = Host.scratchConfig.swapEnable;
                initDone = true;
            }
            Agents.Agent agent = (Globals.pxeAgents != null && Globals.pxeAgents.IndexOf(Host.pxeGUID) >= 0) ? Globals.pxeAgents[Host.pxeGUID] : null;
            _lblExport.Text = (agent == null || agent.networkConfig == null) ? "No agent chosen" : string.Format("{0}:{1}", agent.networkConfig.ipAddress, agent.scratchExport);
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
            PageLayout.Page(this, "TocNFS");
            GroupBox gb = PageLayout.Group(this, "NFS Scratch", 8, 120);
            PageLayout.Label(gb, "Scratch export:", 12, 24);
            this._lblExport = PageLayout.Add(gb, new Label { AutoSize = true }, 168, 27);
            this._chkSwap = PageLayout.Add(gb, new CheckBox { AutoSize = true }, 12, 64, 0, "Enable swap on the NFS scratch");
            this.ResumeLayout(false);
        }
    }
}
