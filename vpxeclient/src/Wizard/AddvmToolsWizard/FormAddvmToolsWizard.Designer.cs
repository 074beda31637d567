namespace vpxeclient.Wizard.AddvmToolsWizard
{
    partial class FormAddvmToolsWizard
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddvmToolsWizard));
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
            this.pnlHeading.Size = new System.Drawing.Size(674, 72);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(474, 16);
            // 
            // lblSubtitle
            // 
            this.lblSubtitle.Size = new System.Drawing.Size(594, 27);
            // 
            // mGrayText
            // 
            this.mGrayText.Location = new System.Drawing.Point(516, 8);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Size = new System.Drawing.Size(674, 48);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(418, 8);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(499, 8);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(585, 8);
            // 
            // mPnlWait
            // 
            this.mPnlWait.Location = new System.Drawing.Point(395, 15);
            // 
            // FormAddvmToolsWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 491);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormAddvmToolsWizard";
            this.Text = "Add a new VMware Tools";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddvmToolsWizard_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.mPnlWait.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
