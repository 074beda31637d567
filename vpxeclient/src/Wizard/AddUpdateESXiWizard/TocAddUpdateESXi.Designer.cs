namespace  vpxeclient.Wizard.AddUpdateESXiWizard 
{
    partial class TocAddUpdateESXi
    {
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this._btnBrowserDir = new System.Windows.Forms.Button();
            this._txtDiskPath = new System.Windows.Forms.TextBox();
            this._txtNote = new System.Windows.Forms.TextBox();
            this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(105, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "VMware ESXi update";
            // 
            // _btnBrowserDir
            // 
            this._btnBrowserDir.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnBrowserDir.Location = new System.Drawing.Point(398, 24);
            this._btnBrowserDir.Name = "_btnBrowserDir";
            this._btnBrowserDir.Size = new System.Drawing.Size(23, 20);
            this._btnBrowserDir.TabIndex = 5;
            this._btnBrowserDir.Text = "...";
            this._btnBrowserDir.UseVisualStyleBackColor = true;
            this._btnBrowserDir.Click += new System.EventHandler(this._btnBrowserDir_Click);
            // 
            // _txtDiskPath
            // 
            this._txtDiskPath.Location = new System.Drawing.Point(151, 24);
            this._txtDiskPath.Name = "_txtDiskPath";
            this._txtDiskPath.Size = new System.Drawing.Size(242, 21);
            this._txtDiskPath.TabIndex = 4;
            // 
            // _txtNote
            // 
            this._txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this._txtNote.Location = new System.Drawing.Point(3, 17);
            this._txtNote.Multiline = true;
            this._txtNote.Name = "_txtNote";
            this._txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._txtNote.Size = new System.Drawing.Size(509, 256);
            this._txtNote.TabIndex = 3;
            // 
            // _openFileDialog
            // 
            this._openFileDialog.DefaultExt = "vib";
            this._openFileDialog.Filter = "Zip files|*.zip|All files|*.*";
            this._openFileDialog.Title = "vmWare Tools ";
            this._openFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this._openFileDialog_FileOk);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Size = new System.Drawing.Size(515, 351);
            this.splitContainer1.SplitterDistance = 71;
            this.splitContainer1.TabIndex = 42;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this._btnBrowserDir);
            this.groupBox2.Controls.Add(this._txtDiskPath);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(515, 71);
            this.groupBox2.TabIndex = 40;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Select the file";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._txtNote);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(515, 276);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Note";
            // 
            // TocAddUpdateESXi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocAddUpdateESXi";
            this.Size = new System.Drawing.Size(515, 351);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button _btnBrowserDir;
        private System.Windows.Forms.TextBox _txtDiskPath;
        private System.Windows.Forms.TextBox _txtNote;
        private System.Windows.Forms.OpenFileDialog _openFileDialog;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
