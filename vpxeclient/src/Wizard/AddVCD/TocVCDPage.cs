/*
 * Wizard page that collects a cloud directory's host, port, SSL flag, user, password and enabled
 * flag, each exposed as a property over a form control. OnActivate fills the controls once from
 * the owning FormAddVCD's VMCloudDirector, or gives it a fresh connect spec with defaults. The SSL
 * checkbox handler keeps the port in step with the protocol. A stored password is not loaded; a
 * random placeholder stands in for it.
 */
using System;
using System.Windows.Forms;
using vpxeclient.Wizard.FormAddBladeWizzard;
using vimPXE;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.AddVCD {
   public partial class TocVCDPage : TocWzPage {
      public TocVCDPage() {
         InitializeComponent();
      }

      public TocVCDPage(TocWizard myBoss) {
         InitializeComponent();

         mTitle = "Add VMware Cloud Directory";
         mSubtitle = "Login Details";
         mTocEntry = "Details";
         mWizard = myBoss;
         // Twelve characters from a new GUID, so the placeholder is unlikely to match anything a
         // user types.
         fakePassword = System.Guid.NewGuid().ToString().Substring(0, 12);	
      }
      private string fakePassword;



      public bool bladeEnabled {
         get {
            return _chkEnabled.Checked;
         }
         set {
            _chkEnabled.Checked = value;
         }
      }

      public string Hostname {
         get {
            return _txtHostname.Text;
         }
         set {
            _txtHostname.Text = value;
         }
      }

      public pxeBladeEnclosureProducts model {
         get {
            // Any text other than the three product names, including the designer's "1.0" in the
            // disabled combo, falls through to TelvoVia.
            switch (_comboModel.Text) {
               case "TelvoVia" : {
                  return pxeBladeEnclosureProducts.TelvoVia;
               }
               case "HP" : {
                  return pxeBladeEnclosureProducts.HP;

               }
               case "IBM" : {
                  return pxeBladeEnclosureProducts.IBM;
               }
            }
            return pxeBladeEnclosureProducts.TelvoVia;
         }

         set {
            switch (value) {
               case pxeBladeEnclosureProducts.TelvoVia : {
                  _comboModel.Text = "TelvoVia";
                  return;
               }
               case pxeBladeEnclosureProducts.HP: {
                  _comboModel.Text = "HP";
                  return ;
               }
               case pxeBladeEnclosureProducts.IBM : {
                  _comboModel.Text = "IBM";
                  return ;
               }
               
            }
         }
      }
      public string Password {
         get {
            // If the control still holds the placeholder, the user typed no new password, so
            // callers get an empty string instead of the random text.
            if (this.fakePassword == this.textBoxPassword.Password) {
               return string.Empty;
            } else {
               return this.textBoxPassword.Password;
            }
         }
         set {
            this.textBoxPassword.Password = value;
         }
      }

      public UInt32 Port {
         get {
            // Non-numeric, negative or too large text falls back to the protocol default; for
            // example, "abc" with SSL checked yields 443.
            try {
               return Convert.ToUInt32(_txtPort.Text);
            } catch {
               return (UInt32)(SSL ? 443:80);
            }
         }
         set {
            this._txtPort.Text = value.ToString();
         }
      }

      public bool SSL {
         get {
            return _chkSSL.Checked;
         }
         set {
            _chkSSL.Checked = value;
         }
      }
      public string User {
         get {
            return this._txtUsername.Text;
         }
         set {
            this._txtUsername.Text = value;
         }
      }
      bool initDone = false;
      public override void OnActivate() {
        // Fields are filled only on the first activation, so moving back and forth in the wizard
        // keeps the user's edits.
        if (initDone) {
          return;
        }
        if ((mWizard as FormAddVCD).VMCloudDirector.connectSpec != null) {
          Hostname = (mWizard as FormAddVCD).VMCloudDirector.connectSpec.hostName;
          // A saved spec with no host gets an empty password; otherwise the placeholder shows that
          // a password exists without revealing it.
          if (Hostname == string.Empty) {
            this.Password = string.Empty;        
          } else {
            this.Password = fakePassword;
          }
          User = (mWizard as FormAddVCD).VMCloudDirector.connectSpec.userName;
          bladeEnabled = (mWizard as FormAddVCD).VMCloudDirector.Enabled;
          SSL = (mWizard as FormAddVCD).VMCloudDirector.connectSpec.SSL;
          // Port is set after SSL because setting SSL can fire the checkbox handler, which
          // rewrites a port of 80, 443 or 0; this order lets the stored port win.
          Port = (mWizard as FormAddVCD).VMCloudDirector.connectSpec.port;
        } else {
          (mWizard as FormAddVCD).VMCloudDirector.connectSpec = new pxeVCDConnectSpec();
          this.User = "admin";
          // With Port already 80, setting SSL to false fires the handler, which sees 80 with SSL
          // off and leaves it unchanged.
          this.Port = 80;
          SSL = false;
        }
        initDone = true;
      }

      public override PageValidationResult ValidateData() {
         return PageValidationResult.Valid;
      }

      private void _chkSSL_CheckedChanged(object sender, EventArgs e) {
        // Only the default ports 80 and 443 and an empty 0 are swapped; a custom port such as 8443
        // is kept.
        if (_chkSSL.Checked && (Port == 80 || Port == 0)) {
          Port = 443;          
        } else if (!_chkSSL.Checked && (this.Port == 443 || Port == 0)) {
          Port = 80;
        }
      }
   }
}
