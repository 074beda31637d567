namespace vpxeclient.clSettings
{
    partial class ucSetLog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox _grpTFTPSetting;
        private System.Windows.Forms.TextBox _txtLogsFolder;
        private System.Windows.Forms.Button _btnLogFolder;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button _btnAccept;
        private System.Windows.Forms.FolderBrowserDialog _fbdLog;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton _rdLogError;
        private System.Windows.Forms.RadioButton _rdLogVerbose;
        private System.Windows.Forms.RadioButton _rdLogInfo;
        private System.Windows.Forms.RadioButton _rdLogWarning;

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
            this._grpTFTPSetting = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._rdLogVerbose = new System.Windows.Forms.RadioButton();
            this._rdLogInfo = new System.Windows.Forms.RadioButton();
            this._rdLogWarning = new System.Windows.Forms.RadioButton();
            this._rdLogError = new System.Windows.Forms.RadioButton();
            this._txtLogsFolder = new System.Windows.Forms.TextBox();
            this._btnLogFolder = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this._btnAccept = new System.Windows.Forms.Button();
            this._fbdLog = new System.Windows.Forms.FolderBrowserDialog();
            this._grpTFTPSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpTFTPSetting
            // 
            this._grpTFTPSetting.Controls.Add(this.groupBox1);
            this._grpTFTPSetting.Controls.Add(this._txtLogsFolder);
            this._grpTFTPSetting.Controls.Add(this._btnLogFolder);
            this._grpTFTPSetting.Controls.Add(this.label5);
            this._grpTFTPSetting.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._grpTFTPSetting.Location = new System.Drawing.Point(0, 1);
            this._grpTFTPSetting.Name = "_grpTFTPSetting";
            this._grpTFTPSetting.Size = new System.Drawing.Size(369, 200);
            this._grpTFTPSetting.TabIndex = 11;
            this._grpTFTPSetting.TabStop = false;
            this._grpTFTPSetting.Text = "Logs";
            this._grpTFTPSetting.Enter += new System.EventHandler(this._grpTFTPSetting_Enter);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._rdLogVerbose);
            this.groupBox1.Controls.Add(this._rdLogInfo);
            this.groupBox1.Controls.Add(this._rdLogWarning);
            this.groupBox1.Controls.Add(this._rdLogError);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groupBox1.Location = new System.Drawing.Point(11, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(309, 122);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Logs Details";
            // 
            // _rdLogVerbose
            // 
            this._rdLogVerbose.AutoSize = true;
            this._rdLogVerbose.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._rdLogVerbose.Location = new System.Drawing.Point(28, 88);
            this._rdLogVerbose.Name = "_rdLogVerbose";
            this._rdLogVerbose.Size = new System.Drawing.Size(64, 17);
            this._rdLogVerbose.TabIndex = 9;
            this._rdLogVerbose.Text = "Verbose";
            this._rdLogVerbose.UseVisualStyleBackColor = true;
            this._rdLogVerbose.CheckedChanged += new System.EventHandler(this._rdLogVerbose_CheckedChanged);
            // 
            // _rdLogInfo
            // 
            this._rdLogInfo.AutoSize = true;
            this._rdLogInfo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._rdLogInfo.Location = new System.Drawing.Point(28, 65);
            this._rdLogInfo.Name = "_rdLogInfo";
            this._rdLogInfo.Size = new System.Drawing.Size(45, 17);
            this._rdLogInfo.TabIndex = 9;
            this._rdLogInfo.Text = "Info";
            this._rdLogInfo.UseVisualStyleBackColor = true;
            this._rdLogInfo.CheckedChanged += new System.EventHandler(this._rdLogInfo_CheckedChanged);
            // 
            // _rdLogWarning
            // 
            this._rdLogWarning.AutoSize = true;
            this._rdLogWarning.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._rdLogWarning.Location = new System.Drawing.Point(28, 42);
            this._rdLogWarning.Name = "_rdLogWarning";
            this._rdLogWarning.Size = new System.Drawing.Size(65, 17);
            this._rdLogWarning.TabIndex = 9;
            this._rdLogWarning.Text = "Warning";
            this._rdLogWarning.UseVisualStyleBackColor = true;
            this._rdLogWarning.CheckedChanged += new System.EventHandler(this._rdLogWarning_CheckedChanged);
            // 
            // _rdLogError
            // 
            this._rdLogError.AutoSize = true;
            this._rdLogError.Checked = true;
            this._rdLogError.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._rdLogError.Location = new System.Drawing.Point(28, 19);
            this._rdLogError.Name = "_rdLogError";
            this._rdLogError.Size = new System.Drawing.Size(49, 17);
            this._rdLogError.TabIndex = 9;
            this._rdLogError.TabStop = true;
            this._rdLogError.Text = "Error";
            this._rdLogError.UseVisualStyleBackColor = true;
            this._rdLogError.CheckedChanged += new System.EventHandler(this._rdLogError_CheckedChanged);
            // 
            // _txtLogsFolder
            // 
            this._txtLogsFolder.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._txtLogsFolder.Location = new System.Drawing.Point(59, 171);
            this._txtLogsFolder.Name = "_txtLogsFolder";
            this._txtLogsFolder.Size = new System.Drawing.Size(229, 21);
            this._txtLogsFolder.TabIndex = 6;
            this._txtLogsFolder.Visible = false;
            this._txtLogsFolder.TextChanged += new System.EventHandler(this._txtLogsFolder_TextChanged);
            // 
            // _btnLogFolder
            // 
            this._btnLogFolder.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._btnLogFolder.Location = new System.Drawing.Point(294, 167);
            this._btnLogFolder.Name = "_btnLogFolder";
            this._btnLogFolder.Size = new System.Drawing.Size(26, 27);
            this._btnLogFolder.TabIndex = 7;
            this._btnLogFolder.Text = "...";
            this._btnLogFolder.UseVisualStyleBackColor = true;
            this._btnLogFolder.Visible = false;
            this._btnLogFolder.Click += new System.EventHandler(this._btnLogFolder_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label5.Location = new System.Drawing.Point(8, 167);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Logs Path";
            this.label5.Visible = false;
            // 
            // _btnAccept
            // 
            this._btnAccept.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this._btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btnAccept.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this._btnAccept.Location = new System.Drawing.Point(294, 217);
            this._btnAccept.Name = "_btnAccept";
            this._btnAccept.Size = new System.Drawing.Size(75, 23);
            this._btnAccept.TabIndex = 12;
            this._btnAccept.Text = "&Accept";
            this._btnAccept.UseVisualStyleBackColor = false;
            this._btnAccept.Click += new System.EventHandler(this._btnAccept_Click);
            // 
            // _fbdLog
            // 
            this._fbdLog.Description = "Logs Folder";
            // 
            // ucSetLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._btnAccept);
            this.Controls.Add(this._grpTFTPSetting);
            this.Name = "ucSetLog";
            this.Size = new System.Drawing.Size(430, 319);
            this._grpTFTPSetting.ResumeLayout(false);
            this._grpTFTPSetting.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
