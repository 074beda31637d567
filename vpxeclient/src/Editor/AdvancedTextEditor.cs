/*
 * A monospace multiline text box fills the control, with a Save button docked below it that writes
 * the box's text to a file chosen in a save dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace vpxeclient.Editor.AdvancedTextEditorControl
{
    /// <summary>
    /// Plain-text script editor: a fixed-width multiline box, with an optional Save button that
    /// writes the text to a file.
    /// </summary>
    public class AdvancedTextEditor : UserControl
    {
        /// <summary>
        /// Tab and Enter go into the text instead of moving focus. Wrapping is off, so long lines
        /// scroll sideways.
        /// </summary>
        private readonly TextBox _text = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, AcceptsTab = true, AcceptsReturn = true, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9F) };
        private readonly Button _btnSave = new Button { Text = "Save...", Dock = DockStyle.Bottom };

        public AdvancedTextEditor()
        {
            Controls.Add(_text);
            Controls.Add(_btnSave);
            // Cancelling the dialog writes nothing; the dialog is disposed either way.
            _btnSave.Click += delegate
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                    if (dlg.ShowDialog(this) == DialogResult.OK) File.WriteAllText(dlg.FileName, _text.Text);
            };
        }

        /// <summary>
        /// Text is passed through to the inner box and made visible to the designer, which hides
        /// UserControl.Text by default.
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        /// <summary>
        /// Shows or hides only the Save button; the text box stays.
        /// </summary>
        public bool SaveCloseVisible
        {
            get { return _btnSave.Visible; }
            set { _btnSave.Visible = value; }
        }
    }
}
