/*
 * Folds the panel to its header by swapping its height for the header's and hiding every other
 * child, then unfolds by putting back the height saved at fold time. Collapsed is the one switch
 * for this: callers set it, and so does the header click, but only while CollapsBox is on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace vpxeclient
{
    /// <summary>
    /// Panel with a header line; with CollapsBox set, clicking the header folds the panel down to
    /// the header and back. SlideDownOnCollapse keeps the header at the bottom while folded.
    /// </summary>
    public class SlidePanel : Panel
    {
        private readonly Label _header = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private LinkLabel _headerLink;
        private bool _collapsed, _collapsBox;
        /// <summary>
        /// Height saved at the last fold and read only on unfold, so while the panel is expanded it
        /// may be stale.
        /// </summary>
        private int _expandedHeight;

        public SlidePanel()
        {
            Controls.Add(_header);
            // _collapsBox is read at click time, so turning CollapsBox off later stops the folding
            // without removing this handler.
            _header.Click += delegate { if (_collapsBox) Collapsed = !Collapsed; };
        }

        // The header docks first, so a filling child keeps below it.
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != _header) _header.SendToBack();
        }

        public string HeaderText
        {
            get { return _header.Text; }
            set { _header.Text = value; }
        }

        public LinkLabel HeaderLink
        {
            get { return _headerLink; }
            set
            {
                // The old link is taken out of the header first, so a new link replaces the old
                // one instead of sitting beside it, and null only removes it.
                if (_headerLink != null) _header.Controls.Remove(_headerLink);
                _headerLink = value;
                if (value != null) { value.Dock = DockStyle.Right; value.AutoSize = true; _header.Controls.Add(value); }
            }
        }

        public bool CollapsBox
        {
            get { return _collapsBox; }
            set { _collapsBox = value; _header.Cursor = value ? Cursors.Hand : Cursors.Default; }
        }

        public bool SlideDownOnCollapse { get; set; }

        public bool Collapsed
        {
            get { return _collapsed; }
            set
            {
                // Without this check, folding twice would save the folded header height (20) as
                // _expandedHeight, and unfolding would then stay at 20.
                if (value == _collapsed) return;
                _collapsed = value;
                if (value) { _expandedHeight = Height; Height = _header.Height; }
                else Height = _expandedHeight;
                // Unfolding always puts the header back at the top, even when SlideDownOnCollapse
                // is set.
                _header.Dock = value && SlideDownOnCollapse ? DockStyle.Bottom : DockStyle.Top;
                foreach (Control c in Controls)
                    if (c != _header) c.Visible = !value;
            }
        }
    }
}
