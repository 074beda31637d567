/*
 * Single-page wizard that edits a blade enclosure record. The constructor takes an existing
 * pxeBladeSystem or builds a new one with defaults, AddPages registers the one TocBladePage, and
 * DoFinish copies the page's fields back into that record and closes with OK. Password and
 * username pass straight through to the page, while Hostname is kept in its own field and is never
 * read from or written to the page.
 */
using System;
using System.Data;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using vimPXE;

namespace vpxeclient.Wizard.FormAddBladeWizzard
{
   public partial class FormAddBladeWizzard : TocWizard
   {
      public pxeBladeSystem blade;
      private TocBladePage myTocBladePage;
      private string _Hostname;


      public FormAddBladeWizzard()
      {
         InitializeComponent();
      }
      public FormAddBladeWizzard(vimPXE.pxeBladeSystem lblade)
          : this()
      {
         // Created here so that Password and username can forward to it and AddPages can register
         // it.
         myTocBladePage = new TocBladePage(this);

         if (lblade == null) {
            // A new record gets a fresh GUID, a connected state, port 80 and user Admin; a
            // passed-in record is edited in place, not copied.
            blade = new vimPXE.pxeBladeSystem();
            blade.connectSpec = new vimPXE.pxeBladeConnectSpec();
            blade.GUID = Guid.NewGuid();
            blade.ConnectionState = HostSystemConnectionState.connected;
            blade.connectSpec.port = 80;
            blade.connectSpec.userName = "Admin";

         } else {
            blade = lblade;
         }
         Text = string.Format("Add new blade enclosure", Hostname);
      }
      public string Hostname {
         get {
            return _Hostname;
         }
         set {
            _Hostname = value;
         }
      }
      public string Password {
         get {
            return myTocBladePage.Password;
         }
         set {
            myTocBladePage.Password = value;
         }
      }


      public string username {
         get {
            return myTocBladePage.User;
         }
         set {
            myTocBladePage.User = value;
         }
      }




      #region abstract methods implementation
      public override void AddPages()
      {
          mPages.AddPage(myTocBladePage);
          mPages.Initialize();
      }     

      public override void DoFinish() {
          // Writes the page's fields into blade, so the caller sees the changes through the same
          // object it passed in.
          blade.name = myTocBladePage.BladeName;
          blade.connectSpec.userName = myTocBladePage.User;
          blade.product = myTocBladePage.model;
          blade.connectSpec.hostName = myTocBladePage.Hostname;
          blade.Enabled = myTocBladePage.bladeEnabled;
          blade.connectSpec.SSL = myTocBladePage.SSL;
          blade.connectSpec.port = Convert.ToUInt32(myTocBladePage.Port);
          DialogResult = DialogResult.OK;

      }
      #endregion
   }
}
