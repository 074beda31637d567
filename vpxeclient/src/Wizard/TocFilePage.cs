/*
 * Wizard page that collects a file path and a free note. The second constructor sets the page
 * texts and the file filter. ValidateData reads the allowed extensions back out of that filter, so
 * the filter has to be set before validation runs. The browse button fills the path box from the
 * file dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace vpxeclient.Wizard
{
    /// <summary>
    /// First page of the upload wizards: the file to add, which must exist and carry one of the
    /// extensions of the dialog filter, and a free note.
    /// </summary>
    public class TocFilePage : TocWzPage
    {
        private System.ComponentModel.IContainer components = null;
        protected TextBox _txtPath;
        protected TextBox _txtNote;
        private OpenFileDialog _openFileDialog;
        private Label _lblFile;

        public TocFilePage()
        {
            InitializeComponent();
        }

        /// <param name="filter">OpenFileDialog filter; its first pattern list gives the allowed
        /// extensions, for example "ISO images|*.iso".</param>
        public TocFilePage(TocWizard myBoss, string title, string subtitle, string tocEntry, string fileLabel, string filter)
            : this()
        {
            mTitle = title;
            mSubtitle = subtitle;
            mTocEntry = tocEntry;
            mWizard = myBoss;
            _lblFile.Text = fileLabel;
            // The catch-all pair goes after the caller's filter, so the caller's pattern list
            // stays at index 1 for ValidateData. The *.* entry therefore widens only what the
            // dialog shows, not what validation accepts.
            _openFileDialog.Filter = filter + "|All files|*.*";
        }

        public string Note
        {
            get { return _txtNote.Text; }
            set { _txtNote.Text = value; }
        }

        public override PageValidationResult ValidateData()
        {
            string path = _txtPath.Text.Trim();
            // For the filter "ISO images|*.iso;*.img|All files|*.*", element 1 is "*.iso;*.img",
            // which gives ".iso" and ".img". Both sides are lowered, so "x.ISO" matches.
            string[] extensions = _openFileDialog.Filter.Split('|')[1].Split(';').Select(p => p.Trim().TrimStart('*').ToLower()).ToArray();
            string error = null;
            // An empty or all-blank path fails here too, because it is trimmed first.
            if (!File.Exists(path))
            {
                error = "Select an existing file";
            }
            else if (!extensions.Contains(Path.GetExtension(path).ToLower()))
            {
                error = string.Format("The file must be one of {0}", string.Join(", ", extensions));
            }
            if (error == null)
            {
                return PageValidationResult.Valid;
            }
            Dialogs.ShowWarning(error, "Invalid Input", MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            return PageValidationResult.Invalid;
        }

        private void _btnBrowse_Click(object sender, EventArgs e)
        {
            if (_txtPath.Text != string.Empty)
            {
                // Opens the dialog on the current path. A cancelled dialog leaves the box as it
                // was.
                _openFileDialog.FileName = _txtPath.Text;
            }
            if (_openFileDialog.ShowDialog() == DialogResult.OK)
            {
                _txtPath.Text = _openFileDialog.FileName;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            PageLayout.Page(this, GetType().Name);
            this._openFileDialog = new OpenFileDialog();
            GroupBox gbFile = PageLayout.Group(this, "Select the file", 8, 80);
            this._lblFile = PageLayout.Add(gbFile, new Label { AutoSize = true }, 12, 20);
            this._txtPath = PageLayout.Add(gbFile, new TextBox(), 12, 42, 400);
            Button browse = PageLayout.Add(gbFile, new Button { Height = 22 }, 420, 41, 32, "...");
            browse.Click += new EventHandler(this._btnBrowse_Click);
            GroupBox gbNote = PageLayout.Group(this, "Note", 96, 120);
            this._txtNote = PageLayout.Add(gbNote, new TextBox { Multiline = true, Height = 88 }, 12, 20, 450);
            this.ResumeLayout(false);
        }
    }
}
