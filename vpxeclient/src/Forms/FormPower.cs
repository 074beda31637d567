using System;
using System.Windows.Forms;

namespace vpxeclient
{
    /// <summary>
    /// Asks how a blade host is powered on: through its enclosure, or on the host itself (Wake On
    /// LAN). The enclosure choice is offered only while the enclosure is connected.
    /// </summary>
    public class FormPower : Form
    {
        public enum powerType { Enclosure, Esx }

        protected RadioButton _rbEnclosure;
        protected RadioButton _rbEsx;
        private Button _btnOK;
        private Button _btnCancel;

        public FormPower()
        {
            InitializeComponent();
        }

        public FormPower(string hostName, bool enclosureConnected)
            : this("Power On {0}", hostName, "Power on through the blade enclosure", "Wake On LAN")
        {
            _rbEnclosure.Enabled = enclosureConnected;
            _rbEnclosure.Checked = enclosureConnected;
            _rbEsx.Checked = !enclosureConnected;
        }

        protected FormPower(string title, string hostName, string enclosureText, string esxText)
            : this()
        {
            Text = String.Format(title, hostName);
            _rbEnclosure.Text = enclosureText;
            _rbEsx.Text = esxText;
        }

        public powerType DialogPowerResult
        {
            get { return _rbEnclosure.Checked ? powerType.Enclosure : powerType.Esx; }
        }

        private void InitializeComponent()
        {
            this._rbEnclosure = new RadioButton();
            this._rbEsx = new RadioButton();
            this._btnOK = new Button();
            this._btnCancel = new Button();
            this.SuspendLayout();
            this._rbEnclosure.SetBounds(16, 16, 320, 24);
            this._rbEnclosure.Checked = true;
            this._rbEsx.SetBounds(16, 44, 320, 24);
            this._btnOK.SetBounds(180, 84, 75, 23);
            this._btnOK.Text = "OK";
            this._btnOK.DialogResult = DialogResult.OK;
            this._btnCancel.SetBounds(261, 84, 75, 23);
            this._btnCancel.Text = "Cancel";
            this._btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this._btnOK;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(348, 119);
            this.Controls.AddRange(new Control[] { this._rbEnclosure, this._rbEsx, this._btnOK, this._btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormPower";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Power off a blade host: cut the power in the enclosure, or shut the host down.
    /// </summary>
    public class FormPowerDown : FormPower
    {
        public FormPowerDown(string hostName)
            : base("Power Off {0}", hostName, "Power off through the blade enclosure", "Shut down the host")
        {
        }
    }

    /// <summary>
    /// Reboot a blade host: hard reset in the enclosure, or reboot the host itself.
    /// </summary>
    public class FormPowerReboot : FormPower
    {
        public FormPowerReboot(string hostName)
            : base("Reboot {0}", hostName, "Hard reset through the blade enclosure", "Reboot the host")
        {
        }
    }
}
