// Stand-in for the vSphere Client message-box helpers (VpxClientCommon.Util.Dialogs).
using System;
using System.Windows.Forms;

namespace VpxClientCommon.Util
{
    public static class Dialogs
    {
        public static DialogResult ShowError(string text, string caption = "Error") { return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        public static DialogResult ShowInfo(string text, string caption = "Information") { return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information); }
        public static DialogResult ShowWarning(string text, string caption = "Warning", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        { return MessageBox.Show(text, caption, buttons, MessageBoxIcon.Warning, defaultButton); }
        public static DialogResult ShowYesNoQs(string text, string caption) { return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question); }
        public static DialogResult ShowException(Exception ex, string caption = "Error") { return MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error); }
    }
}
