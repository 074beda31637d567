/*
 * Yes/No confirmation for a factory reset: only the Yes button returns DialogResult.Yes, while No,
 * Escape and closing the window return other results.
 */
using System.Windows.Forms;

namespace vpxeclient
{
    /// <summary>
    /// Confirms a reset of the host configuration to factory defaults; Yes goes on.
    /// </summary>
    public class FormResetToFactory : Form
    {
        private Label _lblWarning;
        private Button _btnYes;
        private Button _btnNo;

        public FormResetToFactory()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this._lblWarning = new Label();
            this._btnYes = new Button();
            this._btnNo = new Button();
            this.SuspendLayout();
            this._lblWarning.SetBounds(12, 12, 360, 50);
            this._lblWarning.Text = "The host configuration will be reset to factory defaults.\nDo you want to continue?";
            this._btnYes.SetBounds(216, 72, 75, 23);
            this._btnYes.Text = "Yes";
            this._btnYes.DialogResult = DialogResult.Yes;
            this._btnNo.SetBounds(297, 72, 75, 23);
            this._btnNo.Text = "No";
            this._btnNo.DialogResult = DialogResult.No;
            this.CancelButton = this._btnNo;
            this.ClientSize = new System.Drawing.Size(384, 107);
            this.Controls.AddRange(new Control[] { this._lblWarning, this._btnYes, this._btnNo });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormResetToFactory";
            this.Text = "Reset to Factory Defaults";
            this.ResumeLayout(false);
        }
    }
}
