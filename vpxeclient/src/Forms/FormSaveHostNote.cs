/*
 * Builds or edits a pxeBackupFile. One constructor creates a new manual state for a host, with a
 * fresh GUID and a timestamped name. The other wraps an existing state and ticks the default box
 * if the host's current BackupGUID points to it. Init copies name and note into the text boxes,
 * and GetBackup copies them back into the same object. OK refuses a blank name. The Default flag
 * is read only through its property and is never written into the backup.
 */
using System;
using System.Windows.Forms;
using vimPXE;

namespace vpxeclient
{
    /// <summary>
    /// Name, note and "default" flag of a host state: a new one to save, or a saved one to edit.
    /// The default flag (the state the host boots with) is offered for stateless hosts only.
    /// </summary>
    public class FormSaveHostNote : Form
    {
        private pxeBackupFile backup;
        private Label _lblName;
        private TextBox _txtName;
        private Label _lblNote;
        private TextBox _txtNote;
        private CheckBox _chkDefault;
        private Button _btnOK;
        private Button _btnCancel;

        public FormSaveHostNote()
        {
            InitializeComponent();
        }

        public FormSaveHostNote(ESXHost lhost, bool lstateless)
            : this()
        {
            backup = new pxeBackupFile();
            backup.GUID = Guid.NewGuid();
            backup.HostGUID = lhost.GUID;
            backup.Hostname = lhost.hostName;
            backup.Manual = true;
            // The default name is the host name followed by the local time in yyyy-MM-dd HH.mm
            // form.
            backup.Name = String.Format("{0} {1:yyyy-MM-dd HH.mm}", lhost.hostName, DateTime.Now);
            Init(lstateless, false);
        }

        public FormSaveHostNote(pxeBackupFile lbackup, bool lstateless)
            : this()
        {
            backup = lbackup;
            // An existing state counts as the default only if its host is still known and that
            // host's BackupGUID equals this state's GUID; for an unknown host the box starts
            // unchecked.
            Init(lstateless, Globals.Hosts.exist(lbackup.HostGUID) && Globals.Hosts[lbackup.HostGUID].BackupGUID == lbackup.GUID);
            Text = "Edit Host State";
        }

        public string BackupName
        {
            get { return _txtName.Text; }
            set { _txtName.Text = value; }
        }

        public string Note
        {
            get { return _txtNote.Text; }
            set { _txtNote.Text = value; }
        }

        public bool Default
        {
            get { return _chkDefault.Checked; }
            set { _chkDefault.Checked = value; }
        }

        /// <summary>
        /// The state with the name and note as edited.
        /// </summary>
        public pxeBackupFile GetBackup()
        {
            // Only name and note are written back. The object returned is the one created or
            // passed in, so edits to an existing state change the caller's object.
            backup.Name = BackupName;
            backup.Description = Note;
            return backup;
        }

        private void Init(bool lstateless, bool ldefault)
        {
            BackupName = backup.Name;
            Note = backup.Description;
            Default = ldefault;
            // For stateful hosts the checkbox is hidden but keeps its value, so Default can still
            // read true while hidden.
            _chkDefault.Visible = lstateless;
        }

        private void _btnOK_Click(object sender, EventArgs e)
        {
            // A name of only spaces counts as blank. The warning leaves the dialog open because
            // DialogResult is never set.
            if (BackupName.Trim() == string.Empty)
            {
                VpxClientCommon.Util.Dialogs.ShowWarning("A name is needed", "Host State");
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this._lblName = new Label();
            this._txtName = new TextBox();
            this._lblNote = new Label();
            this._txtNote = new TextBox();
            this._chkDefault = new CheckBox();
            this._btnOK = new Button();
            this._btnCancel = new Button();
            this.SuspendLayout();
            this._lblName.SetBounds(12, 15, 60, 20);
            this._lblName.Text = "Name";
            this._txtName.SetBounds(80, 12, 300, 20);
            this._lblNote.SetBounds(12, 43, 60, 20);
            this._lblNote.Text = "Note";
            this._txtNote.SetBounds(80, 40, 300, 80);
            this._txtNote.Multiline = true;
            this._chkDefault.SetBounds(80, 126, 300, 24);
            this._chkDefault.Text = "Use as default state";
            this._btnOK.SetBounds(224, 160, 75, 23);
            this._btnOK.Text = "OK";
            this._btnOK.Click += new EventHandler(this._btnOK_Click);
            this._btnCancel.SetBounds(305, 160, 75, 23);
            this._btnCancel.Text = "Cancel";
            this._btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this._btnOK;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 195);
            this.Controls.AddRange(new Control[] { this._lblName, this._txtName, this._lblNote, this._txtNote, this._chkDefault, this._btnOK, this._btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormSaveHostNote";
            this.Text = "Save Host State";
            this.ResumeLayout(false);
        }
    }
}
