using VpxClientCommon.WizardFramework;
namespace vpxeclient.Wizard.FormAddBladeWizzard
{
   partial class FormAddBladeWizzard
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddBladeWizzard));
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
          // FormAddBladeWizzard
          // 
          this.ClientSize = new System.Drawing.Size(632, 491);
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.Name = "FormAddBladeWizzard";
          this.Text = "Add UCS Management";
          ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
          this.pnlHeading.ResumeLayout(false);
          this.pnlButtons.ResumeLayout(false);
          this.mPnlWait.ResumeLayout(false);
          this.ResumeLayout(false);

      }

      #endregion



   }
}
