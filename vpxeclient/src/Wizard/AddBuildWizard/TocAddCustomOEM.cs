/*
 * Wizard page where the user can opt into a custom OEM package. When the page validates, the
 * chosen file is copied into the wizard's bank folder as oem.tgz. The checkbox enables or disables
 * the group box that holds the path box and the browse button. OnActivate lets the user tick the
 * checkbox only for builds whose major version is below 5.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard.AddBuildWizard
{
   public partial class TocAddCustomOEM : TocWzPage
   {
      public bool UseCustom
      {
         get
         {
            return _chkCustom.Checked;
         }
         set
         {
            _chkCustom.Checked = value;
         }
      }
      public TocAddCustomOEM()
      {
         InitializeComponent();
      }
      /// <summary>
      /// Constructor used by the wizard. The group box starts disabled to match the checkbox, which
      /// starts unticked.
      /// </summary>
      public TocAddCustomOEM(TocWizard myBoss)
      {
         InitializeComponent();
         mTitle = "OEM Package";
         mSubtitle = "Add a custom OEM package";
         mTocEntry = "Add oem.tgz";
         mWizard = myBoss;
         _grpOEM.Enabled = false;
      }
      /// <summary>
      /// If the checkbox is unticked, the page is Valid without touching the disk. If it is ticked
      /// and the file is missing, the page is Invalid. Any exception, including one from the copy,
      /// is logged and also gives Invalid.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         try
         {
            if (_chkCustom.Checked)
            {
               // The path is read from the text box, whether typed by hand or filled in by the dialog.
               if (File.Exists(_txtDiskPath.Text))
               {
                  // The destination is the "bank" subfolder of the wizard's vmwDirectory. Passing
                  // true to File.Copy overwrites any oem.tgz already there.
                  var bankpath = System.IO.Path.Combine((mWizard as FormAddBuildWizard).vmwDirectory, "bank");
                  var oempath = System.IO.Path.Combine(bankpath, "oem.tgz");
                  File.Copy(_txtDiskPath.Text, oempath, true);
               }
               else
               {
                  return PageValidationResult.Invalid;
               }
            }

            return PageValidationResult.Valid;
         }
         catch (Exception ex)
         {
            Globals.LogException(ex);
            return PageValidationResult.Invalid;
         }
      }
      private void _btnBrowserDir_Click(object sender, EventArgs e)
      {
         // Opens the dialog on the path already typed. When the box is empty, the dialog keeps its
         // last FileName.
         if (_txtDiskPath.Text != string.Empty)
            _openFileOEM.FileName = _txtDiskPath.Text;

         DialogResult result = _openFileOEM.ShowDialog();
         if (result == DialogResult.OK)
         {
            _txtDiskPath.Text = _openFileOEM.FileName;
         }
      }

      public override void OnActivate()
      {
         // A build with MajorVersion 4 enables the checkbox; 5 or higher disables it.
         _chkCustom.Enabled = (mWizard as FormAddBuildWizard).Build.MajorVersion < 5;
      }

      private void _chkCustom_CheckedChanged(object sender, EventArgs e)
      {
         _grpOEM.Enabled = _chkCustom.Checked;
      }
   }
}
