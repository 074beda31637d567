/*
 * A wizard page that shows a host's name and the fixed user root, collects a new password, and
 * offers to remove saved host states. The constructor that takes a TocWizard and an ESXHost is the
 * one to use in a wizard, because OnActivate reads Host each time the page is shown. ValidateData
 * accepts a password longer than eight characters, or one that passes any of ten class-combination
 * checks in pxeutil.utility. Otherwise it shows a warning and returns Invalid.
 */
using System.Windows.Forms;
using pxeutil;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.HostWizard
{
   public class TocResetPasswdPage : TocWzPage
   {
      private System.ComponentModel.IContainer components;
      private Label label4;
      private TextBox textBox2;
      /// <summary>
      /// A Label, so the host name is display-only and is set through Hostname.
      /// </summary>
      private Label textBoxHostName;
      private CheckBox _chkRemoveAllState;
      /// <summary>
      /// A Label showing the user name, so the user cannot edit it, and only the User setter
      /// changes it.
      /// </summary>
      private Label textBoxUser;
      private Label label5;
      private VMware.CustomControls.PasswordControl textBoxPassword;
      private GroupBox groupBox2;
     /// <summary>
     /// Set only by the wizard constructor and null after the default one, so OnActivate would
     /// throw if that constructor were used.
     /// </summary>
     private ESXHost Host;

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
         this.textBox2 = new System.Windows.Forms.TextBox();
         this.textBoxHostName = new System.Windows.Forms.Label();
         this._chkRemoveAllState = new System.Windows.Forms.CheckBox();
         this.textBoxUser = new System.Windows.Forms.Label();
         this.label5 = new System.Windows.Forms.Label();
         this.textBoxPassword = new VMware.CustomControls.PasswordControl();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.groupBox2.SuspendLayout();
         this.SuspendLayout();
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(8, 60);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(63, 13);
         this.label4.TabIndex = 2;
         this.label4.Text = "Host Name:";
         // 
         // textBox2
         // 
         this.textBox2.BackColor = System.Drawing.SystemColors.Control;
         this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.textBox2.Location = new System.Drawing.Point(8, 4);
         this.textBox2.Multiline = true;
         this.textBox2.Name = "textBox2";
         this.textBox2.Size = new System.Drawing.Size(433, 43);
         this.textBox2.TabIndex = 1;
         this.textBox2.Text = "You are unseting the host configuration, you have to re-set the host root passwor" +
             "d.\r\nIf you want abort this procedure click Cancel";
         // 
         // textBoxHostName
         // 
         this.textBoxHostName.AutoSize = true;
         this.textBoxHostName.Location = new System.Drawing.Point(102, 60);
         this.textBoxHostName.Name = "textBoxHostName";
         this.textBoxHostName.Size = new System.Drawing.Size(19, 13);
         this.textBoxHostName.TabIndex = 2;
         this.textBoxHostName.Text = "...";
         // 
         // _chkRemoveAllState
         // 
         this._chkRemoveAllState.AutoSize = true;
         this._chkRemoveAllState.Location = new System.Drawing.Point(274, 254);
         this._chkRemoveAllState.Name = "_chkRemoveAllState";
         this._chkRemoveAllState.Size = new System.Drawing.Size(167, 17);
         this._chkRemoveAllState.TabIndex = 6;
         this._chkRemoveAllState.Text = "Remove all saved host states";
         this._chkRemoveAllState.UseVisualStyleBackColor = true;
         // 
         // textBoxUser
         // 
         this.textBoxUser.Location = new System.Drawing.Point(121, 26);
         this.textBoxUser.Name = "textBoxUser";
         this.textBoxUser.Size = new System.Drawing.Size(188, 21);
         this.textBoxUser.TabIndex = 0;
         this.textBoxUser.Text = "root";
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(6, 29);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(59, 13);
         this.label5.TabIndex = 2;
         this.label5.Text = "Username:";
         // 
         // textBoxPassword
         // 
         this.textBoxPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.textBoxPassword.LabelWidth = 159;
         this.textBoxPassword.Location = new System.Drawing.Point(6, 49);
         this.textBoxPassword.Name = "textBoxPassword";
         this.textBoxPassword.Password = "";
         this.textBoxPassword.Size = new System.Drawing.Size(368, 93);
         this.textBoxPassword.TabIndex = 3;
         // 
         // groupBox2
         // 
         this.groupBox2.Controls.Add(this.textBoxPassword);
         this.groupBox2.Controls.Add(this.label5);
         this.groupBox2.Controls.Add(this.textBoxUser);
         this.groupBox2.Location = new System.Drawing.Point(8, 100);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size(469, 148);
         this.groupBox2.TabIndex = 5;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "Authorization";
         // 
         // TocResetPasswdPage
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this._chkRemoveAllState);
         this.Controls.Add(this.textBoxHostName);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.groupBox2);
         this.Controls.Add(this.textBox2);
         this.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.Name = "TocResetPasswdPage";
         this.Size = new System.Drawing.Size(573, 400);
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      /// <summary>
      /// Default Constructor
      /// </summary>
      public TocResetPasswdPage()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Constructor for use in a TocWz.
      /// </summary>
      /// <param name="myBoss">Pointer to the TocWizard that is using this page.</param>
      public TocResetPasswdPage(TocWizard myBoss, ESXHost lhost)
      {
         InitializeComponent();
         // Set after InitializeComponent so these texts belong to the page before the wizard shows
         // it.
         base.mTitle = "Change Password";
         base.mSubtitle = "Set root password";
         base.mTocEntry = "Password";

         mWizard = myBoss;
         Host = lhost;
      }

      public string Hostname
      {
         get { 
            return textBoxHostName.Text;
         }
         set
         {
            textBoxHostName.Text = value;
         }
      }

      public string Password
      {
         // This is the only password source that ValidateData checks.
         get { return textBoxPassword.Password; }
         set { }
      }

      public bool RemoveAllState
      {
         get { return _chkRemoveAllState.Checked; }
         set { _chkRemoveAllState.Checked = value; }
      }

      public string User
      {
         get
         {
            return textBoxUser.Text;
         }
         set
         {
            textBoxUser.Text = value;
         }
      }

      //Called every time this page is shown.
      public override void OnActivate()
      {
         // These reset on every activation, so going back to this page clears the checkbox and
         // restores root, while the password control keeps its text.
         RemoveAllState = false;
         Hostname = Host.hostName;
         User = "root";
          // The checkbox appears only when the host has at least one entry in BckFileList, and
          // RemoveAllState was just forced to false, so a hidden box always reads unchecked.
          _chkRemoveAllState.Visible = (Host.BckFileList.Count > 0);
      }

      public override PageValidationResult ValidateData()
      {

              // Because of ||, checks stop at the first true one. A ten-character "aaaaaaaaaa"
              // passes on length alone, while an eight-character password must pass one of the
              // ValidatePasswordComplexity calls. The six two-class combinations are called with 7
              // and 40, and the four three-class combinations with 6 and 40.
              if ((Password!=null && Password.Length > 8) ||
                 utility.ValidatePasswordComplexity(Password, 7, 40, pxeutil.utility.PasswordRules.lower |
                                                                                                       pxeutil.utility.PasswordRules.digits) ||
                 utility.ValidatePasswordComplexity(Password, 7, 40, pxeutil.utility.PasswordRules.digits |
                                                                                                       pxeutil.utility.PasswordRules.symbols) ||
                 utility.ValidatePasswordComplexity(Password, 7, 40, pxeutil.utility.PasswordRules.upper |
                                                                                                       pxeutil.utility.PasswordRules.digits) ||
                 utility.ValidatePasswordComplexity(Password, 7, 40, pxeutil.utility.PasswordRules.upper |
                                                                                                       pxeutil.utility.PasswordRules.lower) ||
                 utility.ValidatePasswordComplexity(Password, 7, 40, pxeutil.utility.PasswordRules.upper |
                                                                                                       pxeutil.utility.PasswordRules.symbols) ||
                 utility.ValidatePasswordComplexity(Password, 7, 40, pxeutil.utility.PasswordRules.lower |
                                                                                                       pxeutil.utility.PasswordRules.symbols) ||
                 utility.ValidatePasswordComplexity(Password, 6, 40, pxeutil.utility.PasswordRules.upper |
                                                                                                       pxeutil.utility.PasswordRules.digits |
                                                                                                       pxeutil.utility.PasswordRules.symbols) ||
                 utility.ValidatePasswordComplexity(Password, 6, 40, pxeutil.utility.PasswordRules.upper |
                                                                                                       pxeutil.utility.PasswordRules.lower |
                                                                                                       pxeutil.utility.PasswordRules.symbols) ||
                 utility.ValidatePasswordComplexity(Password, 6, 40, pxeutil.utility.PasswordRules.upper |
                                                                                                       pxeutil.utility.PasswordRules.lower |
                                                                                                       pxeutil.utility.PasswordRules.digits) ||
                 utility.ValidatePasswordComplexity(Password, 6, 40, pxeutil.utility.PasswordRules.lower |
                                                                                                       pxeutil.utility.PasswordRules.digits |
                                                                                                       pxeutil.utility.PasswordRules.symbols)
              )
             {
                  return PageValidationResult.Valid;
              }
              // This is reached only when every test above is false, so the user sees the warning
              // before the page reports Invalid.
              Dialogs.ShowWarning("Weak password: not enough different characters or classes for this length.", "Weak password", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
              return PageValidationResult.Invalid;
          
      }
   }
}
