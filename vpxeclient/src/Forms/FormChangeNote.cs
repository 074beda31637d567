/*
 * Note-editing dialogs. FormNote shows a title and a multiline note, and on OK passes the text to
 * the abstract Save. Each subclass implements Save by assigning the note to the object it was
 * built with. Cancel closes through the Cancel button's DialogResult without calling Save.
 */
using System;
using System.Windows.Forms;
using vimPXE;

namespace vpxeclient
{
    /// <summary>
    /// Edits the note of a VMware Tools build; OK writes it back into the build.
    /// </summary>
    public class FormChangevmToolsNote : FormNote
    {
        private pxeVMwareTool tool;

        public FormChangevmToolsNote(pxeVMwareTool ltool)
            : base(String.Format("VMware Tools {0}", ltool.version), ltool.Note)
        {
            // Kept by reference, so Save writes into the same object the caller passed in.
            tool = ltool;
        }

        protected override void Save(string note)
        {
            tool.Note = note;
        }
    }

    /// <summary>
    /// Edits the note of an ESXi update; OK writes it back into the update.
    /// </summary>
    public class FormChangeUpdateESXiNote : FormNote
    {
        private pxeUpdateESXi update;

        /// <summary>
        /// The title is built from the update's property id, and the note is read from the same
        /// property object that Save writes to.
        /// </summary>
        public FormChangeUpdateESXiNote(pxeUpdateESXi lupdate)
            : base(String.Format("Update {0}", lupdate.property.id), lupdate.property.Note)
        {
            update = lupdate;
        }

        protected override void Save(string note)
        {
            update.property.Note = note;
        }
    }

    /// <summary>
    /// Edits the note of a build of the repository.
    /// </summary>
    public class FormChangeBuildNote : FormNote
    {
        private pxeHostBuild build;

        /// <summary>
        /// Builds are titled by name, and their note field is lower-case note, unlike the other two
        /// kinds.
        /// </summary>
        public FormChangeBuildNote(pxeHostBuild lbuild)
            : base(String.Format("Build {0}", lbuild.name), lbuild.note)
        {
            build = lbuild;
        }

        protected override void Save(string note)
        {
            build.note = note;
        }
    }

    /// <summary>
    /// The note dialog the forms above share.
    /// </summary>
    public abstract class FormNote : Form
    {
        private TextBox _txtNote;
        private Button _btnOK;
        private Button _btnCancel;

        protected FormNote(string title, string note)
        {
            InitializeComponent();
            Text = title;
            _txtNote.Text = note;
        }

        protected abstract void Save(string note);

        private void _btnOK_Click(object sender, EventArgs e)
        {
            // Save runs before DialogResult is set, so an exception thrown by Save leaves the
            // result unset.
            Save(_txtNote.Text);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this._txtNote = new TextBox();
            this._btnOK = new Button();
            this._btnCancel = new Button();
            this.SuspendLayout();
            this._txtNote.SetBounds(12, 12, 360, 100);
            this._txtNote.Multiline = true;
            this._btnOK.SetBounds(216, 122, 75, 23);
            this._btnOK.Text = "OK";
            this._btnOK.Click += new EventHandler(this._btnOK_Click);
            this._btnCancel.SetBounds(297, 122, 75, 23);
            this._btnCancel.Text = "Cancel";
            this._btnCancel.DialogResult = DialogResult.Cancel;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 157);
            this.Controls.AddRange(new Control[] { this._txtNote, this._btnOK, this._btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormNote";
            this.ResumeLayout(false);
        }
    }
}
