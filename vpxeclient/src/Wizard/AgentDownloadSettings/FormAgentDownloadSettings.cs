/*
 * Hosts one download-settings page in the TocWizard framework for a single Agent, and exposes what
 * the user entered on that page. Only the constructor that takes an Agent creates the page.
 * AddPages then registers and initializes that page, and DownloaderSettings and Password read
 * straight from it.
 */
using System;


using System.Windows.Forms;

using VpxClientCommon.WizardFramework;
using VpxClientCommon;
using Nini.Config;
using vimPXE;
using vpxeclient.Agents;


namespace vpxeclient.Wizard.AgentDownloadSettings
{
   public class FormAgentDownloadSettings : TocWizard
   {
      public Agent Agent;
      /// <summary>
      /// Stays null after the parameterless constructor, so AddPages and both properties need the
      /// Agent constructor.
      /// </summary>
      private TocDownloadSettingsPage myTocBladePage = null;
      private System.ComponentModel.IContainer components;
      
      #region "Constructors"

      public FormAgentDownloadSettings()
      {
         InitializeComponent();
      }

      public FormAgentDownloadSettings(Agent lAgent)
         : this()
      {
         // This runs after InitializeComponent, through this(), and passes the form in as the
         // page's owner.
         myTocBladePage = new TocDownloadSettingsPage(this);
         Agent = lAgent;
         this.Text = String.Format("Agent settings", lAgent.hostname);
      }
      #endregion

      public pxeAgentDownloaderSettings DownloaderSettings
      {
         // The value is read from the page on each access, so it reflects whatever the page holds
         // at that moment.
         get { return myTocBladePage.DownloaderSettings; }
      }

      public string Password
      {
         get { return myTocBladePage.Password; }
      }

      public override void AddPages()
      {
         mPages.AddPage(myTocBladePage);

         //Initialize the tree-view-page and add the pages to the treeview.
         mPages.Initialize();
      }

      public override void DoFinish()
      {
         // On a form shown with ShowDialog, setting DialogResult closes it and returns OK to the
         // caller.
         this.DialogResult = DialogResult.OK;
      }

      #region "Component Designer generated code"
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region "Windows Form Designer generated code"

      private void InitializeComponent()
      {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAgentDownloadSettings));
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
            // FormAgentDownloadSettings
            // 
            this.ClientSize = new System.Drawing.Size(632, 491);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAgentDownloadSettings";
            this.Text = "Download Agent Settings";
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.mPnlWait.ResumeLayout(false);
            this.ResumeLayout(false);

      }
      #endregion
      #endregion

   }
}
