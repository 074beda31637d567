/*
 * Changes the ESX build of one host, and also its VMware tools version when the host is stateless.
 * The constructor that takes a host stores it and the main view, then Init builds the version
 * page, plus the tools page only for stateless hosts. AddPages registers the same pages under the
 * same installation-type test, so the two methods must stay in step. Before the tools page is
 * shown, BeforeActivate hands it the build chosen on the version page. DoFinish writes the chosen
 * build GUID, and the tools GUID for stateless hosts, straight onto the host object.
 */
using vpxeclient.View;
using System;
using VpxClientCommon.WizardFramework;
using System.Windows.Forms;
using VpxClientCommon;

namespace vpxeclient.Wizard.HostWizard
{
    /// <summary>
    /// The wizard is composed multiple segments (wizard pages).
    /// </summary>
    public class FormChangeESXVersionWizard : TocWizard
    {
        private System.ComponentModel.IContainer components;
        public pvMainPXE mainParent;

        ESXHost _Host;
        TocVersionPage myTocVersionPage;
        TocVMToolsVersionPage myTocVMToolsVersionPage;
       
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
            // BtnCancel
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

        /// <summary>
        /// Init reads Host and mainParent, so both are assigned before it runs.
        /// </summary>
        public FormChangeESXVersionWizard(ESXHost lHost, pvMainPXE myParent)
            : this()
        {
            _Host = lHost;
            mainParent = myParent;
            Init();
        }
        public FormChangeESXVersionWizard()
        {
            this.InitializeComponent();

        }

        

        #region Properties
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
        #endregion

        public override void AddPages()
        {
            mPages.AddPage(myTocVersionPage);
            // The tools page is created only for stateless hosts, so it is added under the same
            // test as in Init.
            if (_Host.installationType == vimPXE.pxeInstallationType.stateless)
            {
                mPages.AddPage(myTocVMToolsVersionPage);
            }

            mPages.Initialize();
        }

        public override void DoFinish()
        {
            try
            {
                updateHost();

                // close the wizard
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // On failure the error is logged and DialogResult stays unset, so the wizard is
                // not closed.
                Globals.LogException(ex);
            }
        }

        protected override void BeforeActivate()
        {
            // There is nothing to carry over on the first activation, when no page is being left.
            if (mPageLeaving == null)
            {
                return;
            }
            switch (mPageEntering.Name)
            {
                case "TocVMToolsVersionPage":
                    // Copying the build here means the tools page always works from the version
                    // page's current choice, even after the user goes Back and picks again.
                    myTocVMToolsVersionPage.hostBuild = myTocVersionPage.hostBuild;
                    break;

                default:
                    break;
            }
        }

        #region Misc Functions
        private void Init()
        {
            myTocVersionPage = new TocVersionPage(this, Host, _Host.installationType);
            if (_Host.installationType == vimPXE.pxeInstallationType.stateless)
            {
                myTocVMToolsVersionPage = new TocVMToolsVersionPage(this,Host, mainParent);
            }
            
            // For example, a stateless host named esx1.lab gives "Edit Host esx1.lab - (stateless)
            // ESX Version".
            Text = String.Format("Edit Host {0} - ({1}) ESX Version", Host.fullyQualifiedDomainName, Host.installationType.ToString());
        }

        #endregion
        private void updateHost()
        {
            Host.buildGUID = myTocVersionPage.hostBuild.GUID;
            // Only stateless hosts have a tools page, so only they get a vmToolGuid.
            if (Host.installationType == vimPXE.pxeInstallationType.stateless)
                Host.vmToolGuid = myTocVMToolsVersionPage.vmwareTool;
        }
    }
}
