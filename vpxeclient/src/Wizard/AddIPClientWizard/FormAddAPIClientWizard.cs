/*
 * Edits an API client record through a wizard with a single page. When no client is passed in, the
 * wizard starts from a new disabled client with a fresh Guid and empty name and address. When one
 * is passed in, that same object is kept and edited. DoFinish copies the page's values back onto
 * apiClient, so a caller that passes a client sees its fields changed once the dialog returns OK.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using System.Drawing;
using System.ComponentModel;

namespace vpxeclient.Wizard.AddIPClientWizard
{
    /// <summary>
    /// The wizard is composed multiple segments (wizard pages).
    /// </summary>
    public class FormAddAPIClientWizard : TocWizard
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the client being edited; it is never null once the constructor that takes a client
        /// has run.
        /// </summary>
        public vimPXE.pxeApiClient apiClient;

        TocAPIClient myTocIPClient;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddAPIClientWizard));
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
            // FormAddAPIClientWizard
            // 
            this.ClientSize = new System.Drawing.Size(632, 491);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAddIPClientWizard";
            this.Text = "API Client";
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.mPnlWait.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public FormAddAPIClientWizard()
        {
            this.InitializeComponent();

        }

        public FormAddAPIClientWizard(vimPXE.pxeApiClient lapiClient)
            : this()
        {
            // The page is built before AddPages registers it, because AddPages only adds
            // myTocIPClient.
            myTocIPClient = new TocAPIClient(this);
            if (lapiClient == null)
            {
                apiClient = new vimPXE.pxeApiClient();
                apiClient.enabled = false;
                apiClient.Guid = Guid.NewGuid();
                apiClient.ipAddress = String.Empty;
                apiClient.name = String.Empty;
            }
            else
            {
                apiClient = lapiClient;
            }
            
           
        }

        #region Properties

        #endregion
        
        public override void AddPages()
        {
            mPages.AddPage(myTocIPClient);
            
            
            mPages.Initialize();
        }

        public override void DoFinish()
        {

            apiClient.ipAddress = myTocIPClient.ipAddress;
            // GuidCode is a string, so the Guid constructor parses it and throws on a malformed
            // value before DialogResult is set.
            apiClient.Guid = new Guid(myTocIPClient.GuidCode);
            apiClient.enabled = myTocIPClient.enabled;
            apiClient.name = myTocIPClient.ClientName;

            // Setting OK is what lets the caller tell a finished wizard from a cancelled one.
            this.DialogResult = DialogResult.OK;
          }
    }
}
