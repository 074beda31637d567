/*
 * Fills two labels: one from the plug-in's own about information, one from the connected
 * manager's. Both versions are formatted as Major.Minor Build N. A failure reaching the manager is
 * logged and shown as "Server not connected".
 */
using System;
using System.Windows.Forms;
using vimPXE;

namespace vpxeclient
{
    /// <summary>
    /// Shows the plug-in's title, description and version, and the manager it is connected to.
    /// </summary>
    public class FormAbout : Form
    {
        private Label _lblPlugin;
        private Label _lblServer;
        private Button _btnOK;

        public FormAbout()
        {
            InitializeComponent();
            pxeAboutInfo info = Settings.about();
            // Without local about information the plug-in label stays empty.
            if (info != null)
                _lblPlugin.Text = String.Format("{0}\n{1}\nVersion {2}", info.name, info.description, version(info.version));
            try
            {
                pxeAboutInfo server = Globals.PXEManager.About();
                _lblServer.Text = String.Format("Server: {0}\n{1}\nVersion {2}", Globals.PXEManager.Url, server.name, version(server.version));
            }
            catch (Exception ex)
            {
                Globals.LogException(ex);
                _lblServer.Text = "Server not connected";
            }
        }

        private static string version(pxeVersion v)
        {
            // Example: Major 2, Minor 1 and Build 345 give "2.1 Build 345".
            return String.Format("{0}.{1} Build {2}", v.Major, v.Minor, v.Build);
        }

        private void InitializeComponent()
        {
            this._lblPlugin = new Label();
            this._lblServer = new Label();
            this._btnOK = new Button();
            this.SuspendLayout();
            this._lblPlugin.SetBounds(12, 12, 380, 60);
            this._lblServer.SetBounds(12, 80, 380, 60);
            this._btnOK.SetBounds(317, 150, 75, 23);
            this._btnOK.Text = "OK";
            this._btnOK.DialogResult = DialogResult.OK;
            this.AcceptButton = this._btnOK;
            this.ClientSize = new System.Drawing.Size(404, 185);
            this.Controls.AddRange(new Control[] { this._lblPlugin, this._lblServer, this._btnOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormAbout";
            this.Text = "About VMware PXE";
            this.ResumeLayout(false);
        }
    }
}
