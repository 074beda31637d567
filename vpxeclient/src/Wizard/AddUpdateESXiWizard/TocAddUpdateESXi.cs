using System;
using System.Windows.Forms;

namespace vpxeclient.Wizard.AddUpdateESXiWizard 
{
    using System.IO;
    using VpxClientCommon;
    using VpxClientCommon.WizardFramework;


    public partial class TocAddUpdateESXi : TocWzPage
    {
        #region public
        //Get or set Note
        public string Note
        {
            get
            {
                return _txtNote.Text;
            }
            set
            {
                _txtNote.Text = value;
            }
        }

        // Get or set vib file path
        public string VibFilePath
        {
            get
            {
                return _txtDiskPath.Text;
            }
            set
            {
                _txtDiskPath.Text = value;
            }
        }


        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public TocAddUpdateESXi()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TocAddUpdateESXi(TocWizard myBoss)
        {
            InitializeComponent();
            mTitle = "Update";           // Appears in the header to the right of the icon
            mSubtitle = "Add a new update"; // bold text below the page title
            mTocEntry = "Add update";         // What appears in the table of contents.
            mWizard = myBoss;           // Keep track of the wizard to get to the data
        }
        #endregion

        #region Overrides

        // <summary>
        // Validate data
        // </summary>
        // <returns>valid/not valid</returns>
        public override PageValidationResult ValidateData()
        {
            // The page is valid only when the path names an existing file. File.Exists returns
            // false for empty or invalid paths, so those block the wizard.
            if (File.Exists(_txtDiskPath.Text))
            {
                return PageValidationResult.Valid;
            }
            else
            {
                return PageValidationResult.Invalid;
            }

        }
        #endregion

        #region Form events 

        //Open file dialog
        private void _btnBrowserDir_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the current path so it opens there; an empty box keeps the
            // dialog's previous name.
            if (_txtDiskPath.Text != string.Empty)
            {
                _openFileDialog.FileName = _txtDiskPath.Text;
            }

            if (_openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // A cancelled dialog leaves the typed path unchanged.
                _txtDiskPath.Text = _openFileDialog.FileName;

            }
        }

        private void _openFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {


        }
        #endregion

    }
}
