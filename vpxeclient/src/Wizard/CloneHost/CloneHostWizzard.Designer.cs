namespace vpxeclient.Wizard.CloneHost
{
    partial class CloneHostWizzard
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloneHostWizzard));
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
            this.pnlHeading.Size = new System.Drawing.Size(683, 72);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(483, 16);
            // 
            // lblSubtitle
            // 
            this.lblSubtitle.Size = new System.Drawing.Size(603, 27);
            // 
            // mGrayText
            // 
            this.mGrayText.Location = new System.Drawing.Point(525, 8);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Size = new System.Drawing.Size(683, 48);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(427, 8);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(508, 8);
            // 
            // BtnCancel
            // 
            this.BtnCancel.Location = new System.Drawing.Point(594, 8);
            // 
            // pnlPage
            // 
            this.pnlPage.Size = new System.Drawing.Size(523, 352);
            // 
            // mPnlWait
            // 
            this.mPnlWait.Location = new System.Drawing.Point(404, 15);
            // 
            // CloneHostWizzard
            // 
            this.ClientSize = new System.Drawing.Size(683, 491);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CloneHostWizzard";
            this.Text = "Clone  Host";
            ((System.ComponentModel.ISupportInitialize)(this.picWatermark)).EndInit();
            this.pnlHeading.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.mPnlWait.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
