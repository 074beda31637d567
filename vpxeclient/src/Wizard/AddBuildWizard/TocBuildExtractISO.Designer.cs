namespace vpxeclient.Wizard.AddBuildWizard
{
   partial class TocBuildExtractISO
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
         this.label1 = new System.Windows.Forms.Label();
         this.BuildBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
         this._lblProduct = new System.Windows.Forms.Label();
         this._lblDiskPath = new System.Windows.Forms.Label();
         this.pb_ExtractProgress = new System.Windows.Forms.ProgressBar();
         this.l_ExtractProgress = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this._lblBuildDate = new System.Windows.Forms.Label();
         this._lblVersion = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this._lblVibVersion = new System.Windows.Forms.Label();
         this._lblVibType = new System.Windows.Forms.Label();
         this.label7 = new System.Windows.Forms.Label();
         this._grpVibName = new System.Windows.Forms.GroupBox();
         this._lblVibName = new System.Windows.Forms.Label();
         this.label8 = new System.Windows.Forms.Label();
         this._grpExtract = new System.Windows.Forms.GroupBox();
         this._tb_Messages = new System.Windows.Forms.RichTextBox();
         this.label6 = new System.Windows.Forms.Label();
         this.splitContainer1 = new System.Windows.Forms.SplitContainer();
         this.gridViewExImageColumn1 = new vpxeclient.Controls.GridView.GridViewExImageColumn();
         this._grpVibName.SuspendLayout();
         this._grpExtract.SuspendLayout();
         this.splitContainer1.Panel1.SuspendLayout();
         this.splitContainer1.Panel2.SuspendLayout();
         this.splitContainer1.SuspendLayout();
         this.SuspendLayout();
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(15, 49);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(48, 13);
         this.label1.TabIndex = 23;
         this.label1.Text = "Product:";
         // 
         // BuildBrowserDialog
         // 
         this.BuildBrowserDialog.Description = "Select the folder";
         this.BuildBrowserDialog.ShowNewFolderButton = false;
         // 
         // _lblProduct
         // 
         this._lblProduct.AutoSize = true;
         this._lblProduct.Location = new System.Drawing.Point(77, 49);
         this._lblProduct.Name = "_lblProduct";
         this._lblProduct.Size = new System.Drawing.Size(19, 13);
         this._lblProduct.TabIndex = 34;
         this._lblProduct.Text = "...";
         // 
         // _lblDiskPath
         // 
         this._lblDiskPath.AutoSize = true;
         this._lblDiskPath.Location = new System.Drawing.Point(50, 18);
         this._lblDiskPath.Name = "_lblDiskPath";
         this._lblDiskPath.Size = new System.Drawing.Size(19, 13);
         this._lblDiskPath.TabIndex = 34;
         this._lblDiskPath.Text = "...";
         // 
         // pb_ExtractProgress
         // 
         this.pb_ExtractProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.pb_ExtractProgress.Location = new System.Drawing.Point(0, 75);
         this.pb_ExtractProgress.Name = "pb_ExtractProgress";
         this.pb_ExtractProgress.Size = new System.Drawing.Size(512, 16);
         this.pb_ExtractProgress.TabIndex = 36;
         // 
         // l_ExtractProgress
         // 
         this.l_ExtractProgress.AutoSize = true;
         this.l_ExtractProgress.Location = new System.Drawing.Point(3, 57);
         this.l_ExtractProgress.Name = "l_ExtractProgress";
         this.l_ExtractProgress.Size = new System.Drawing.Size(49, 13);
         this.l_ExtractProgress.TabIndex = 38;
         this.l_ExtractProgress.Text = "Progress";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(239, 49);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(59, 13);
         this.label3.TabIndex = 23;
         this.label3.Text = "Build Date:";
         // 
         // _lblBuildDate
         // 
         this._lblBuildDate.AutoSize = true;
         this._lblBuildDate.Location = new System.Drawing.Point(310, 49);
         this._lblBuildDate.Name = "_lblBuildDate";
         this._lblBuildDate.Size = new System.Drawing.Size(19, 13);
         this._lblBuildDate.TabIndex = 34;
         this._lblBuildDate.Text = "...";
         // 
         // _lblVersion
         // 
         this._lblVersion.AutoSize = true;
         this._lblVersion.Location = new System.Drawing.Point(77, 81);
         this._lblVersion.Name = "_lblVersion";
         this._lblVersion.Size = new System.Drawing.Size(19, 13);
         this._lblVersion.TabIndex = 41;
         this._lblVersion.Text = "...";
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(15, 81);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(46, 13);
         this.label5.TabIndex = 40;
         this.label5.Text = "Version:";
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(239, 81);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(65, 13);
         this.label4.TabIndex = 40;
         this.label4.Text = "VIB Version:";
         // 
         // _lblVibVersion
         // 
         this._lblVibVersion.AutoSize = true;
         this._lblVibVersion.Location = new System.Drawing.Point(310, 81);
         this._lblVibVersion.Name = "_lblVibVersion";
         this._lblVibVersion.Size = new System.Drawing.Size(19, 13);
         this._lblVibVersion.TabIndex = 41;
         this._lblVibVersion.Text = "...";
         // 
         // _lblVibType
         // 
         this._lblVibType.AutoSize = true;
         this._lblVibType.Location = new System.Drawing.Point(310, 22);
         this._lblVibType.Name = "_lblVibType";
         this._lblVibType.Size = new System.Drawing.Size(19, 13);
         this._lblVibType.TabIndex = 43;
         this._lblVibType.Text = "...";
         // 
         // label7
         // 
         this.label7.AutoSize = true;
         this.label7.Location = new System.Drawing.Point(239, 22);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(54, 13);
         this.label7.TabIndex = 42;
         this.label7.Text = "VIB Type:";
         // 
         // _grpVibName
         // 
         this._grpVibName.Controls.Add(this._lblVibName);
         this._grpVibName.Controls.Add(this.label8);
         this._grpVibName.Controls.Add(this.label1);
         this._grpVibName.Controls.Add(this._lblVibType);
         this._grpVibName.Controls.Add(this._lblProduct);
         this._grpVibName.Controls.Add(this.label7);
         this._grpVibName.Controls.Add(this.label3);
         this._grpVibName.Controls.Add(this._lblVibVersion);
         this._grpVibName.Controls.Add(this._lblBuildDate);
         this._grpVibName.Controls.Add(this.label4);
         this._grpVibName.Controls.Add(this.label5);
         this._grpVibName.Controls.Add(this._lblVersion);
         this._grpVibName.Location = new System.Drawing.Point(13, 339);
         this._grpVibName.Name = "_grpVibName";
         this._grpVibName.Size = new System.Drawing.Size(496, 310);
         this._grpVibName.TabIndex = 44;
         this._grpVibName.TabStop = false;
         this._grpVibName.Text = "VIB";
         // 
         // _lblVibName
         // 
         this._lblVibName.AutoSize = true;
         this._lblVibName.Location = new System.Drawing.Point(77, 22);
         this._lblVibName.Name = "_lblVibName";
         this._lblVibName.Size = new System.Drawing.Size(19, 13);
         this._lblVibName.TabIndex = 45;
         this._lblVibName.Text = "...";
         // 
         // label8
         // 
         this.label8.AutoSize = true;
         this.label8.Location = new System.Drawing.Point(15, 22);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(46, 13);
         this.label8.TabIndex = 44;
         this.label8.Text = "VIB File:";
         // 
         // _grpExtract
         // 
         this._grpExtract.Controls.Add(this.splitContainer1);
         this._grpExtract.Dock = System.Windows.Forms.DockStyle.Fill;
         this._grpExtract.Location = new System.Drawing.Point(0, 0);
         this._grpExtract.Name = "_grpExtract";
         this._grpExtract.Size = new System.Drawing.Size(518, 652);
         this._grpExtract.TabIndex = 45;
         this._grpExtract.TabStop = false;
         this._grpExtract.Text = "Extracting...";
         // 
         // _tb_Messages
         // 
         this._tb_Messages.Dock = System.Windows.Forms.DockStyle.Fill;
         this._tb_Messages.Location = new System.Drawing.Point(0, 0);
         this._tb_Messages.Multiline = true;
         this._tb_Messages.Name = "_tb_Messages";
         this._tb_Messages.Size = new System.Drawing.Size(512, 537);
         this._tb_Messages.TabIndex = 47;
         // 
         // label6
         // 
         this.label6.AutoSize = true;
         this.label6.Location = new System.Drawing.Point(3, 18);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(46, 13);
         this.label6.TabIndex = 45;
         this.label6.Text = "VIB File:";
         // 
         // splitContainer1
         // 
         this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
         this.splitContainer1.IsSplitterFixed = true;
         this.splitContainer1.Location = new System.Drawing.Point(3, 17);
         this.splitContainer1.Name = "splitContainer1";
         this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
         this.splitContainer1.Panel1.Controls.Add(this.pb_ExtractProgress);
         this.splitContainer1.Panel1.Controls.Add(this.label6);
         this.splitContainer1.Panel1.Controls.Add(this._lblDiskPath);
         this.splitContainer1.Panel1.Controls.Add(this.l_ExtractProgress);
         this.splitContainer1.Panel2.Controls.Add(this._tb_Messages);
         this.splitContainer1.Size = new System.Drawing.Size(512, 632);
         this.splitContainer1.SplitterDistance = 91;
         this.splitContainer1.TabIndex = 48;
         // 
         // gridViewExImageColumn1
         // 
         this.gridViewExImageColumn1.CellImagePosition = default(VMware.CustomControls.GridViewEx.Painters.PaintPosition);
         this.gridViewExImageColumn1.HeaderText = "Present";
         this.gridViewExImageColumn1.Image = null;
         this.gridViewExImageColumn1.Name = "gridViewExImageColumn1";
         this.gridViewExImageColumn1.ReadOnly = true;
         // 
         // TocBuildExtractISO
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoSize = true;
         this.Controls.Add(this._grpExtract);
         this.Controls.Add(this._grpVibName);
         this.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.Name = "TocBuildExtractISO";
         this.Size = new System.Drawing.Size(518, 652);
         this._grpVibName.ResumeLayout(false);
         this._grpVibName.PerformLayout();
         this._grpExtract.ResumeLayout(false);
         this.splitContainer1.Panel1.ResumeLayout(false);
         this.splitContainer1.Panel1.PerformLayout();
         this.splitContainer1.Panel2.ResumeLayout(false);
         this.splitContainer1.Panel2.PerformLayout();
         this.splitContainer1.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.FolderBrowserDialog BuildBrowserDialog;
      private System.Windows.Forms.Label _lblProduct;
      private System.Windows.Forms.Label _lblDiskPath;
      private vpxeclient.Controls.GridView.GridViewExImageColumn gridViewExImageColumn1;
      private System.Windows.Forms.ProgressBar pb_ExtractProgress;
      private System.Windows.Forms.Label l_ExtractProgress;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label _lblBuildDate;
      private System.Windows.Forms.Label _lblVersion;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label _lblVibVersion;
      private System.Windows.Forms.Label _lblVibType;
      private System.Windows.Forms.Label label7;
      private System.Windows.Forms.GroupBox _grpVibName;
      private System.Windows.Forms.Label _lblVibName;
      private System.Windows.Forms.Label label8;
      private System.Windows.Forms.GroupBox _grpExtract;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.RichTextBox _tb_Messages;
      private System.Windows.Forms.SplitContainer splitContainer1;
   }
}
