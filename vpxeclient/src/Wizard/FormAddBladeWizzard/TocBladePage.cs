/*
 * Edits the connection details of one blade enclosure record that belongs to the owning wizard. On
 * the first OnActivate the page reads that wizard's blade. If the blade already has a connect
 * spec, the controls are filled from it. Otherwise a new spec is attached and the defaults are
 * shown: user admin, port 80, no SSL. The public properties read and write the controls directly,
 * so each read returns the current box contents, while Port and Password translate the raw text
 * into a fallback port and an empty string for the placeholder. Port and SSL are coupled through
 * the checkbox handler, which swaps 80 and 443, so the order in which they are set matters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using vimPXE;


namespace vpxeclient.Wizard.FormAddBladeWizzard
{
   
   /// <summary>
   /// Wizard page that collects the connection details of a blade enclosure manager; it reads from
   /// and writes to the wizard's blade record only once, on first activation.
   /// </summary>
   public  class TocBladePage : TocWzPage
   {

      private IContainer components = null;

      private System.Windows.Forms.Label label4;
      private GroupBox groupBox2;
      private TextBox _txtHostname;
      private TextBox _txtUsername; 
      private Label label1;
      private ComboBox _comboModel;
      private Label label2;
      private VMware.CustomControls.PasswordControl textBoxPassword;
      private CheckBox _chkEnabled;
      private CheckBox _chkSSL;
      private TextBox _txtPort;
      private Label label3;
      private GroupBox groupBox1;

      /// <summary>
      /// Random 12-character placeholder shown in place of a stored password; the Password getter
      /// treats it as "unchanged" and returns empty.
      /// </summary>
      private string fakePassword;

      private Label label5;
      private TextBox _txtName;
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
         this.label4 = new System.Windows.Forms.Label();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.textBoxPassword = new VMware.CustomControls.PasswordControl();
         this._txtUsername = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this._chkSSL = new System.Windows.Forms.CheckBox();
         this._txtPort = new System.Windows.Forms.TextBox();
         this.label3 = new System.Windows.Forms.Label();
         this._txtHostname = new System.Windows.Forms.TextBox();
         this._comboModel = new System.Windows.Forms.ComboBox();
         this.label2 = new System.Windows.Forms.Label();
         this._chkEnabled = new System.Windows.Forms.CheckBox();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.label5 = new System.Windows.Forms.Label();
         this._txtName = new System.Windows.Forms.TextBox();
         this.groupBox2.SuspendLayout();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.Location = new System.Drawing.Point(9, 56);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(50, 13);
         this.label4.TabIndex = 2;
         this.label4.Text = "Address:";
         // 
         // groupBox2
         // 
         this.groupBox2.Controls.Add(this.textBoxPassword);
         this.groupBox2.Controls.Add(this._txtUsername);
         this.groupBox2.Controls.Add(this.label1);
         this.groupBox2.Location = new System.Drawing.Point(8, 132);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size(477, 195);
         this.groupBox2.TabIndex = 5;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "Authorization";
         // 
         // textBoxPassword
         // 
         this.textBoxPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.textBoxPassword.LabelWidth = 159;
         this.textBoxPassword.Location = new System.Drawing.Point(9, 83);
         this.textBoxPassword.Name = "textBoxPassword";
         this.textBoxPassword.Password = "";
         this.textBoxPassword.Size = new System.Drawing.Size(368, 93);
         this.textBoxPassword.TabIndex = 1;
         // 
         // _txtUsername
         // 
         this._txtUsername.Location = new System.Drawing.Point(95, 19);
         this._txtUsername.Name = "_txtUsername";
         this._txtUsername.Size = new System.Drawing.Size(213, 21);
         this._txtUsername.TabIndex = 0;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(9, 27);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(62, 13);
         this.label1.TabIndex = 6;
         this.label1.Text = "Username :";
         // 
         // _chkSSL
         // 
         this._chkSSL.AutoSize = true;
         this._chkSSL.Location = new System.Drawing.Point(426, 54);
         this._chkSSL.Name = "_chkSSL";
         this._chkSSL.Size = new System.Drawing.Size(46, 17);
         this._chkSSL.TabIndex = 5;
         this._chkSSL.Text = "SSL";
         this._chkSSL.UseVisualStyleBackColor = true;
         this._chkSSL.CheckedChanged += new System.EventHandler(this._chkSSL_CheckedChanged);
         // 
         // _txtPort
         // 
         this._txtPort.Location = new System.Drawing.Point(362, 52);
         this._txtPort.Name = "_txtPort";
         this._txtPort.Size = new System.Drawing.Size(56, 21);
         this._txtPort.TabIndex = 2;
         this._txtPort.Text = "80";
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.Location = new System.Drawing.Point(315, 56);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(34, 13);
         this.label3.TabIndex = 8;
         this.label3.Text = "Port :";
         // 
         // _txtHostname
         // 
         this._txtHostname.Location = new System.Drawing.Point(95, 52);
         this._txtHostname.Name = "_txtHostname";
         
         this._txtHostname.Size = new System.Drawing.Size(213, 21);
         this._txtHostname.TabIndex = 1;
         // 
         // _comboModel
         // 
         this._comboModel.Enabled = false;
         this._comboModel.FormattingEnabled = true;
         this._comboModel.Location = new System.Drawing.Point(100, 12);
         this._comboModel.Name = "_comboModel";
         this._comboModel.Size = new System.Drawing.Size(202, 21);
         this._comboModel.TabIndex = 0;
         this._comboModel.Text = "TelvoVia";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(3, 16);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(91, 13);
         this.label2.TabIndex = 7;
         this.label2.Text = "Enclosure Model :";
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
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this._chkSSL);
         this.groupBox1.Controls.Add(this.label5);
         this.groupBox1.Controls.Add(this._txtName);
         this.groupBox1.Controls.Add(this.label4);
         this.groupBox1.Controls.Add(this._txtPort);
         this.groupBox1.Controls.Add(this._txtHostname);
         this.groupBox1.Controls.Add(this.label3);
         this.groupBox1.Location = new System.Drawing.Point(8, 45);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(477, 81);
         this.groupBox1.TabIndex = 9;
         this.groupBox1.TabStop = false;
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.Location = new System.Drawing.Point(9, 28);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(38, 13);
         this.label5.TabIndex = 10;
         this.label5.Text = "Name:";
         // 
         // _txtName
         // 
         this._txtName.Location = new System.Drawing.Point(95, 20);
         this._txtName.Name = "_txtName";
         this._txtName.Size = new System.Drawing.Size(213, 21);
         this._txtName.TabIndex = 0;
         // 
         // TocBladePage
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.groupBox1);
         this.Controls.Add(this._chkEnabled);
         this.Controls.Add(this.label2);
         this.Controls.Add(this._comboModel);
         this.Controls.Add(this.groupBox2);
         this.Font = new System.Drawing.Font("Tahoma", 8.25F);
         this.Name = "TocBladePage";
         this.Size = new System.Drawing.Size(573, 400);
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      public TocBladePage()
      {
         InitializeComponent();
      }

      public TocBladePage(TocWizard myBoss)
      {
         InitializeComponent();
         mTitle = "Add UCS Management";
         mSubtitle = "Login Details";
         mTocEntry = "Details";

         // OnActivate casts mWizard to FormAddBladeWizzard on every access, so this page works
         // only under that wizard, and any other owner type throws InvalidCastException on first
         // activation.
         mWizard = myBoss;
         // A fresh random value per page instance, so any real password typed by the user is very
         // unlikely to collide with it.
         fakePassword = Guid.NewGuid().ToString().Substring(0, 12);
      }
      /// <summary>
      /// The designer leaves this checkbox checked, and the new-blade path never sets it, so a new
      /// blade starts enabled.
      /// </summary>
      public bool bladeEnabled
      {
         set
         {
            this._chkEnabled.Checked = value;
         }

         get
         {
            return _chkEnabled.Checked;
         }
      }
      public string BladeName
      {
         set
         {
            this._txtName.Text = value;
         }

         get
         {
            return _txtName.Text;
         }
      }
      public string Hostname
      {
         set
         {
            this._txtHostname.Text = value;
         }

         get
         {
            return _txtHostname.Text;
         }
      }
      /// <summary>
      /// Unknown text in the combo maps to TELVOVIA, and an unlisted enum value leaves the combo
      /// text as it is.
      /// </summary>
      public pxeBladeEnclosureProducts model
      {
         set
         {
            switch (value)
            {
               case pxeBladeEnclosureProducts.TelvoVia:
                  _comboModel.Text = "TelvoVia";
                  break;
               case pxeBladeEnclosureProducts.HP:
                  _comboModel.Text = "HP";
                  break;
               case pxeBladeEnclosureProducts.IBM:
                  _comboModel.Text = "IBM";
                  break;
            }
         }
         get
         {
            // The designer disables the combo, so the user cannot change its text; only the setter
            // does, and a new blade keeps the designer's initial text.
            switch (this._comboModel.Text)
            {
               case "TelvoVia":
                  return pxeBladeEnclosureProducts.TelvoVia;
               case "HP":
                  return pxeBladeEnclosureProducts.HP;
               case "IBM":
                  return pxeBladeEnclosureProducts.IBM;
            }
            return pxeBladeEnclosureProducts.TelvoVia;

         }
      }
      public string Password
      {
         set
         {
            this.textBoxPassword.Password = value;
         }

         get
         {
            // Returns empty when the placeholder is still in the box, so the caller can tell an
            // untouched password from a new one.
            if(fakePassword == textBoxPassword.Password)
               return string.Empty;
            else
            return textBoxPassword.Password;
         }
      }

      /// <summary>
      /// The setter writes decimal text, but the getter re-parses the box on each read, so a user
      /// edit wins over the last value set; text above 4294967295 also lands in the catch.
      /// </summary>
      public uint Port
      {
         get 
         {
            try
            {
               // Non-numeric, empty or negative text throws here and falls back to the default
               // port for the current SSL state, e.g. "abc" with SSL on gives 443.
               return Convert.ToUInt32(_txtPort.Text);
            }
            catch
            {
               if (SSL == true)
                  return 443;
               else
                  return 80;
            }
         }
         set
         {
            _txtPort.Text = value.ToString();
            
         }
      }
      public bool SSL
      {
         get
         {
            return _chkSSL.Checked;
         }
         // WinForms raises CheckedChanged only when Checked actually changes, so setting the same
         // value leaves the port alone, while a change runs _chkSSL_CheckedChanged and may rewrite
         // Port.
         set
         {
            _chkSSL.Checked = value;
         }
      }
      public string  User
      {
         set
         {
            this._txtUsername.Text = value;
         }

         get
         {
            return _txtUsername.Text;
         }
      }
      
      /// <summary>
      /// Stays false until the first OnActivate reaches its last line, so an exception partway
      /// through leaves it false and the next activation runs the setup again.
      /// </summary>
      bool initDone;
      /// <summary>
      /// Runs only once per page, so going back to this page does not overwrite what the user has
      /// already edited.
      /// </summary>
      public override void OnActivate()
      {
         if (initDone == true)
            return;
         if (((FormAddBladeWizzard)mWizard).blade.connectSpec != null)//edit mode
         {

            // A text box reads a null Text back as an empty string, so the check below treats a
            // null host name and an empty one the same way.
            this.Hostname = ((FormAddBladeWizzard)mWizard).blade.connectSpec.hostName;

            // A stored password is never loaded; the placeholder only marks that one exists, and
            // an empty host name means no password is shown.
            if (Hostname == string.Empty)
               this.Password = string.Empty;
            else
               this.Password = fakePassword;
            this.User = ((FormAddBladeWizzard)mWizard).blade.connectSpec.userName;
            this.bladeEnabled = ((FormAddBladeWizzard)mWizard).blade.Enabled;
            this.model = ((FormAddBladeWizzard)mWizard).blade.product;
            // SSL is set before Port so that the CheckedChanged handler's port swap is overwritten
            // by the stored port.
            this.SSL = ((FormAddBladeWizzard)mWizard).blade.connectSpec.SSL;
            this.Port = ((FormAddBladeWizzard)mWizard).blade.connectSpec.port;
            this.BladeName = ((FormAddBladeWizzard)mWizard).blade.name;
            // A stored port of 0 means none was saved, so the default for the SSL state is used.
            if (Port == 0)
            {
               if (SSL)
                  Port = 443;
               else
                  Port = 80;
            }
         }
         else
         {
            ((FormAddBladeWizzard)mWizard).blade.connectSpec = new pxeBladeConnectSpec();
            

            // The new spec attached above is the object any later read of connectSpec sees; the
            // defaults here go only into the controls, not into that spec.
            User = "admin";
           
            Port = 80;
            // The checkbox starts unchecked, so setting false raises no event and Port stays 80.
            SSL = false;
         }
         initDone = true;
      }
      /// <summary>
      /// Every input is accepted, including an empty name, host or user name.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         return PageValidationResult.Valid;
      }

      /// <summary>
      /// Traced with port text "abc": checking SSL makes the getter return 443 and unchecking makes
      /// it return 80, so neither branch fires and the text stays "abc"; a custom port such as 8443
      /// is also left alone.
      /// </summary>
      private void _chkSSL_CheckedChanged(object sender, EventArgs e)
      {
         // Because && binds tighter than ||, a port of 0 becomes 443 whether SSL is being checked
         // or unchecked.
         if (this._chkSSL.Checked == true && Port == 80 || Port == 0)
         {
            Port = 443;
         }
         else if (this._chkSSL.Checked == false && Port == 443)
         {
            Port = 80;
         }
      }
   }
}
