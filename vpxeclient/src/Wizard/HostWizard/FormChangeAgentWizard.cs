using System;
using System.Windows.Forms;


using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.HostWizard
{
    public class FormChangeAgentWizard : TocWizard
    {
        /// <summary>
        /// The parent to report the changes to
        /// </summary>
        public View.pvMainPXE mainParent;

        /// <summary>
        /// Our first page
        /// </summary>
        TocAgentsPage myTocAgentsPage;

        /// <summary>
        /// The host that is being edited
        /// </summary>
        private ESXHost _Host = null;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// A cleanup handler
        /// </summary>
        /// <param name="disposing">true if this needs to be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code
        
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHostWizard));
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).BeginInit();
			this.pnlHeading.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.mPnlWait.SuspendLayout();
			this.SuspendLayout();
			// 
			// tocTOC
			// 
			this.tocTOC.LineColor = System.Drawing.Color.Black;
			// 
			// pnlHeading
			// 
			this.pnlHeading.Size = new System.Drawing.Size(796, 72);
			// 
			// lblTitle
			// 
			this.lblTitle.Size = new System.Drawing.Size(596, 16);
			// 
			// lblSubtitle
			// 
			this.lblSubtitle.Size = new System.Drawing.Size(716, 27);
			// 
			// mGrayText
			// 
			this.mGrayText.Location = new System.Drawing.Point(638, 8);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Size = new System.Drawing.Size(796, 48);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(540, 8);
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(621, 8);
			// 
			// btnCancel
			// 
			this.BtnCancel.Location = new System.Drawing.Point(707, 8);
			// 
			// pnlPage
			// 
			this.pnlPage.Size = new System.Drawing.Size(572, 352);
			// 
			// mPnlWait
			// 
			this.mPnlWait.Location = new System.Drawing.Point(517, 15);
			// 
			// FormHostWizard
			// 
			this.ClientSize = new System.Drawing.Size(796, 491);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormHostWizard";
			((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
			this.pnlHeading.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.mPnlWait.ResumeLayout(false);
			this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="lHost"></param>
        /// <param name="myParent"></param>
        public FormChangeAgentWizard(ESXHost lHost, View.pvMainPXE myParent) : this()
        {
            _Host = lHost;
            mainParent = myParent;

            Init();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FormChangeAgentWizard()
        {
            // The parameterless constructor only builds the designer layout; it never creates
            // myTocAgentsPage, so Agent, AddPages and DoFinish rely on the host constructor having
            // run Init.
            InitializeComponent();
        }

        /// <summary>
        /// The Agent that the user has selected
        /// </summary>
        public vpxeclient.Agents.Agent Agent
        {
            // Looks the agent up in Globals.pxeAgents by the GUID chosen on the page, so a GUID
            // missing from that collection fails here rather than returning null.
            get { return Globals.pxeAgents[myTocAgentsPage.pxeAgent.GUID]; }
        }

        /// <summary>
        /// The Host that the user has selected
        /// </summary>
        public ESXHost Host
        {
            get
            {
                return _Host;
            }
            set
            {
                _Host = value;
            }
        }

        /// <summary>
        /// Add the pages to our wizard
        /// </summary>
        public override void AddPages()
        {
            mPages.AddPage(myTocAgentsPage);
            mPages.Initialize();
        }

        /// <summary>
        /// Perform our FinishAction
        /// </summary>
        public override void DoFinish()
        {
            try
            {
                updateHost();
                // DialogResult is set only after updateHost returns, so a thrown exception leaves
                // the result unset and is logged instead of closing the dialog with OK.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
            }
        }

        /// <summary>
        /// Initialize all the pages our page collection
        /// </summary>
        void Init()
        {
            // The page is built from Host, so the two-argument constructor must set _Host before
            // calling Init, or this line and the title below would dereference null.
            myTocAgentsPage = new TocAgentsPage(this, Host, false);
            Text = string.Format("Edit Host {0} - ({1}) PXE Agent",
                Host.fullyQualifiedDomainName, Host.installationType);
        }


        private void updateHost()
        {
            // Only the agent's GUID is stored on the host, not the agent object itself.
            Host.pxeGUID = myTocAgentsPage.pxeAgent.GUID;
        }
    }
}
