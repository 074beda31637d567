/*
 * Once the form is shown, downloads url to dest asynchronously with WebClient, driving a progress
 * bar from the progress events. The form closes through DialogResult: OK when the file is
 * complete, Abort with a logged and displayed error on failure, Cancel when the user cancels. url
 * and dest must be set before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace vpxeclient
{
    /// <summary>
    /// Downloads the plug-in setup named by url into dest, showing the progress; closes with OK
    /// once the file is there.
    /// </summary>
    public class formUpdate : Form
    {
        public string url;
        public string dest;
        private WebClient client;
        private Label _lblFile;
        private ProgressBar _pbDownload;
        private Button _btnCancel;

        public formUpdate()
        {
            InitializeComponent();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            _lblFile.Text = url;
            client = new WebClient();
            // WebClient raises these events on the UI thread that started the download, so the bar
            // can be set directly.
            client.DownloadProgressChanged += (s, a) => _pbDownload.Value = a.ProgressPercentage;
            client.DownloadFileCompleted += client_DownloadFileCompleted;
            client.DownloadFileAsync(new Uri(url), dest);
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled download returns without touching DialogResult, because the Cancel click
            // has already set it.
            if (e.Cancelled)
                return;
            if (e.Error != null)
            {
                Globals.LogException(e.Error);
                VpxClientCommon.Util.Dialogs.ShowError(e.Error.Message, "Download failed");
                DialogResult = DialogResult.Abort;
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            // client is null if Cancel is pressed before the form was shown.
            if (client != null)
                client.CancelAsync();
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            // The client exists only after OnShown has run.
            if (disposing && client != null)
                client.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._lblFile = new Label();
            this._pbDownload = new ProgressBar();
            this._btnCancel = new Button();
            this.SuspendLayout();
            this._lblFile.SetBounds(12, 12, 400, 20);
            this._pbDownload.SetBounds(12, 40, 400, 23);
            this._btnCancel.SetBounds(337, 75, 75, 23);
            this._btnCancel.Text = "Cancel";
            this._btnCancel.Click += new EventHandler(this._btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(424, 110);
            this.Controls.AddRange(new Control[] { this._lblFile, this._pbDownload, this._btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "formUpdate";
            this.Text = "Downloading PXE Manager plug-in";
            this.ResumeLayout(false);
        }
    }
}
