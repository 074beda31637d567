namespace vpxeclient.Wizard.AddBuildWizard
{
    partial class TocAddCustomOEM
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this._btnBrowserDir = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this._txtDiskPath = new System.Windows.Forms.TextBox();
            this._openFileOEM = new System.Windows.Forms.OpenFileDialog();
            this._chkCustom = new System.Windows.Forms.CheckBox();
            this._grpOEM = new System.Windows.Forms.GroupBox();
            this._grpOEM.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "OEM Package";
            // 
            // _btnBrowserDir
            // 
            this._btnBrowserDir.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._btnBrowserDir.Location = new System.Drawing.Point(398, 40);
            this._btnBrowserDir.Name = "_btnBrowserDir";
            this._btnBrowserDir.Size = new System.Drawing.Size(23, 20);
            this._btnBrowserDir.TabIndex = 5;
            this._btnBrowserDir.Text = "...";
            this._btnBrowserDir.UseVisualStyleBackColor = true;
            this._btnBrowserDir.Click += new System.EventHandler(this._btnBrowserDir_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(384, 52);
            this.label5.TabIndex = 34;
            this.label5.Text = "You can choose to add a custom package for your host or use a standard one.\r\nPack" +
                "age Name will be oem.tgz (ESXi version 3 and 4 only).\r\n\r\n\r\n";
            // 
            // _txtDiskPath
            // 
            this._txtDiskPath.Location = new System.Drawing.Point(89, 40);
            this._txtDiskPath.Name = "_txtDiskPath";
            this._txtDiskPath.Size = new System.Drawing.Size(304, 21);
            this._txtDiskPath.TabIndex = 4;
            // 
            // _openFileOEM
            // 
            this._openFileOEM.DefaultExt = "tgz";
            this._openFileOEM.FileName = "oem.tgz";
            this._openFileOEM.Filter = "tgz files|*.tgz|All files|*.*";
            this._openFileOEM.Title = "Custom OEM Package";
            // 
            // _chkCustom
            // 
            this._chkCustom.AutoSize = true;
            this._chkCustom.Location = new System.Drawing.Point(26, 128);
            this._chkCustom.Name = "_chkCustom";
            this._chkCustom.Size = new System.Drawing.Size(62, 17);
            this._chkCustom.TabIndex = 35;
            this._chkCustom.Text = "Custom";
            this._chkCustom.UseVisualStyleBackColor = true;
            this._chkCustom.CheckedChanged += new System.EventHandler(this._chkCustom_CheckedChanged);
            // 
            // _grpOEM
            // 
            this._grpOEM.Controls.Add(this.label4);
            this._grpOEM.Controls.Add(this._btnBrowserDir);
            this._grpOEM.Controls.Add(this._txtDiskPath);
            this._grpOEM.Location = new System.Drawing.Point(26, 162);
            this._grpOEM.Name = "_grpOEM";
            this._grpOEM.Size = new System.Drawing.Size(438, 100);
            this._grpOEM.TabIndex = 36;
            this._grpOEM.TabStop = false;
            this._grpOEM.Text = "OEM Package";
            // 
            // TocAddCustomOEM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grpOEM);
            this.Controls.Add(this._chkCustom);
            this.Controls.Add(this.label5);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "TocAddCustomOEM";
            this.Size = new System.Drawing.Size(515, 351);
            this._grpOEM.ResumeLayout(false);
            this._grpOEM.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button _btnBrowserDir;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox _txtDiskPath;
        private System.Windows.Forms.OpenFileDialog _openFileOEM;
        private System.Windows.Forms.CheckBox _chkCustom;
        private System.Windows.Forms.GroupBox _grpOEM;
    }
}
