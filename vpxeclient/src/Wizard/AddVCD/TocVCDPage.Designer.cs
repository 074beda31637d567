using System.Windows.Forms;
namespace vpxeclient.Wizard.AddVCD {
   partial class TocVCDPage {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.label4 = new System.Windows.Forms.Label();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this._chkSSL = new System.Windows.Forms.CheckBox();
         this._txtPort = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this.textBoxPassword = new VMware.CustomControls.PasswordControl();
         this._txtHostname = new System.Windows.Forms.TextBox();
         this._txtUsername = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this._comboModel = new System.Windows.Forms.ComboBox();
         this.label2 = new System.Windows.Forms.Label();
         this._chkEnabled = new System.Windows.Forms.CheckBox();
         this.groupBox2.SuspendLayout();
         this.SuspendLayout();
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(18, 37);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(62, 13);
         this.label4.TabIndex = 2;
         this.label4.Text = "Hostname :";
         // 
         // groupBox2
         // 
         this.groupBox2.Controls.Add(this._chkSSL);
         this.groupBox2.Controls.Add(this._txtPort);
         this.groupBox2.Controls.Add(this.label3);
         this.groupBox2.Controls.Add(this.textBoxPassword);
         this.groupBox2.Controls.Add(this._txtHostname);
         this.groupBox2.Controls.Add(this._txtUsername);
         this.groupBox2.Controls.Add(this.label1);
         this.groupBox2.Controls.Add(this.label4);
         this.groupBox2.Location = new System.Drawing.Point(3, 55);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size(469, 237);
         this.groupBox2.TabIndex = 5;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "Authorization";
         // 
         // _chkSSL
         // 
         this._chkSSL.AutoSize = true;
         this._chkSSL.Checked = true;
         this._chkSSL.CheckState = System.Windows.Forms.CheckState.Checked;
         this._chkSSL.Location = new System.Drawing.Point(327, 75);
         this._chkSSL.Name = "_chkSSL";
         this._chkSSL.Size = new System.Drawing.Size(46, 17);
         this._chkSSL.TabIndex = 6;
         this._chkSSL.Text = "SSL";
         this._chkSSL.UseVisualStyleBackColor = true;
         this._chkSSL.CheckedChanged += new System.EventHandler(this._chkSSL_CheckedChanged);
         // 
         // _txtPort
         // 
         this._txtPort.Location = new System.Drawing.Point(376, 29);
         this._txtPort.Name = "_txtPort";
         this._txtPort.Size = new System.Drawing.Size(71, 21);
         this._txtPort.TabIndex = 4;
         this._txtPort.Text = "443";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(324, 37);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(34, 13);
         this.label3.TabIndex = 8;
         this.label3.Text = "Port :";
         // 
         // textBoxPassword
         // 
         this.textBoxPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.textBoxPassword.LabelWidth = 159;
         this.textBoxPassword.Location = new System.Drawing.Point(18, 136);
         this.textBoxPassword.Name = "textBoxPassword";
         this.textBoxPassword.Password = "";
         this.textBoxPassword.Size = new System.Drawing.Size(368, 93);
         this.textBoxPassword.TabIndex = 7;
         // 
         // _txtHostname
         // 
         this._txtHostname.Location = new System.Drawing.Point(104, 29);
         this._txtHostname.Name = "_txtHostname";
         this._txtHostname.Size = new System.Drawing.Size(213, 21);
         this._txtHostname.TabIndex = 3;
         // 
         // _txtUsername
         // 
         this._txtUsername.Location = new System.Drawing.Point(104, 72);
         this._txtUsername.Name = "_txtUsername";
         this._txtUsername.Size = new System.Drawing.Size(213, 21);
         this._txtUsername.TabIndex = 5;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(18, 80);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(62, 13);
         this.label1.TabIndex = 6;
         this.label1.Text = "Username :";
         // 
         // _comboModel
         // 
         this._comboModel.Enabled = false;
         this._comboModel.FormattingEnabled = true;
         this._comboModel.Location = new System.Drawing.Point(169, 13);
         this._comboModel.Name = "_comboModel";
         this._comboModel.Size = new System.Drawing.Size(80, 21);
         this._comboModel.TabIndex = 0;
         this._comboModel.Text = "1.0";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(3, 16);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(160, 13);
         this.label2.TabIndex = 7;
         this.label2.Text = "VMware Cloud Directory Version";
         // 
         // _chkEnabled
         // 
         this._chkEnabled.AutoSize = true;
         this._chkEnabled.Checked = true;
         this._chkEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
         this._chkEnabled.Location = new System.Drawing.Point(336, 12);
         this._chkEnabled.Name = "_chkEnabled";
         this._chkEnabled.Size = new System.Drawing.Size(64, 17);
         this._chkEnabled.TabIndex = 1;
         this._chkEnabled.Text = "Enabled";
         this._chkEnabled.UseVisualStyleBackColor = true;
         // 
         // TocVCDPage
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this._chkEnabled);
         this.Controls.Add(this.label2);
         this.Controls.Add(this._comboModel);
         this.Controls.Add(this.groupBox2);
         this.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.Name = "TocVCDPage";
         this.Size = new System.Drawing.Size(573, 400);
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private Label label4;
      private GroupBox groupBox2;
      private TextBox _txtHostname;
      private TextBox _txtUsername;
      private Label label1;
      private VMware.CustomControls.PasswordControl textBoxPassword;
      private ComboBox _comboModel;
      private Label label2;
      private CheckBox _chkEnabled;
      private CheckBox _chkSSL;
      private TextBox _txtPort;
      private Label label3;
   }
}
