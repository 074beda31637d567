// Stand-in for the vSphere Client custom WinForms controls (VMware.CustomControls) the plug-in places on its screens.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VMware.CustomControls
{
    public enum ButtonTextOptions { Text, IconOnly, TextAndIcon }
    public enum ButtonStyle { Standard, Toolbar }
    public enum ButtonState { Normal, Pushed, Disabled, CheckedNormal }
    public enum ButtonRgnStyle { Rectangle, Angled }
    public enum ViewType { Grid, List }
    public enum ViewID { Undefined }
    public enum TabState { Enabled, Disabled, Hidden }

    public class ViewIDItem { public ViewID ViewID { get; set; } }

    public class ViewEx : UserControl { }

    public class ButtonEx : Button
    {
        private ButtonState state;
        public ButtonState State
        {
            get { return state; }
            set { state = value; Enabled = value != ButtonState.Disabled; FlatStyle = FlatStyle.Flat; BackColor = value == ButtonState.Pushed || value == ButtonState.CheckedNormal ? SystemColors.ControlLight : SystemColors.Control; }
        }
        public List<ViewIDItem> ViewIDs { get; } = new List<ViewIDItem>();
        public string ID { get; set; }
        public bool AcceptButton { get; set; }
        public bool AntiAliasedText { get; set; }
        public bool AutoArrange { get; set; }
        public Image BackgroundImageEx { get; set; }
        public Color BorderColor { get; set; }
        public ButtonTextOptions ButtonTextOptions { get; set; }
        public Image DownArrowImage { get; set; }
        public Color DownStateColor { get; set; }
        public bool DropDownHitTestAll { get; set; }
        public int DXRgn { get; set; }
        public int GapBorder { get; set; }
        public int GapEx { get; set; }
        public int GapParent { get; set; }
        public int GroupID { get; set; }
        public bool HasBorder { get; set; }
        public bool HasRaisedBorder { get; set; }
        public bool HasSeparator { get; set; }
        public bool HasText { get; set; }
        public int ImageCount { get; set; }
        public string ImageResid { get; set; }
        public Color NormalStateColor { get; set; }
        public ButtonRgnStyle RgnStyle { get; set; }
        public ButtonStyle Style { get; set; }
        public long StyleEx { get; set; }
        public bool TabStyleButton { get; set; }
        public Color TextDisableStateColor { get; set; }
        public Color TextDownStateColor { get; set; }
        public bool TextOnRight { get; set; }
        public Color TextOverStateColor { get; set; }
        public string Tooltip { get; set; }
        public Color TransparentColor { get; set; }
        public bool UseAlphaOnMouseOver { get; set; }
        // the client's buttons are 16 px high: their text is drawn to the edges
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
        }
    }

    public class ImageLinkLabelEx : UserControl
    {
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Left, Width = 18, SizeMode = PictureBoxSizeMode.CenterImage };
        private readonly LinkLabel link = new LinkLabel { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
        public event EventHandler LinkClicked;
        public ImageLinkLabelEx()
        {
            Controls.Add(link);
            Controls.Add(picture);
            link.LinkClicked += (s, e) => LinkClicked?.Invoke(this, EventArgs.Empty);
        }
        public Image Image { get { return picture.Image; } set { picture.Image = value; } }
        [Browsable(true)]
        public override string Text { get { return link.Text; } set { link.Text = value; } }
        // AutoSize makes room for the image and the whole text
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size text = TextRenderer.MeasureText(link.Text, link.Font);
            return new Size(picture.Width + text.Width + 8, Math.Max(18, text.Height + 4));
        }
    }

    public class PasswordControl : UserControl
    {
        private readonly Label label = new Label { Text = "Password:", Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft };
        private readonly TextBox box = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Fill };
        public PasswordControl() { Controls.Add(box); Controls.Add(label); Height = box.Height; }
        public string Password { get { return box.Text; } set { box.Text = value; } }
        public int LabelWidth { get { return label.Width; } set { label.Width = value; } }
    }

    public class TreeViewEx : TreeView
    {
        public bool AntiAliasedText { get; set; }
        public string DisplayMessage { get; set; }
        public bool EnableRedrawOptimizations { get; set; }
        public bool FireNodeAddedEvent { get; set; }
        public bool IsSelectionOnly { get; set; }
        public bool Loading { get { return UseWaitCursor; } set { UseWaitCursor = value; } }
        public int MaxLengthInlineEditing { get; set; }
        public bool PropagateUp { get; set; }
        public bool TopLevelContextMenu { get; set; }
    }

    public class ListViewEx : ListView
    {
        public bool Loading { get { return UseWaitCursor; } set { UseWaitCursor = value; } }
        public int HeaderControlHeight { get; set; }
    }

    public class LoadingLabel : Label
    {
        public bool Loading { get { return UseWaitCursor; } set { UseWaitCursor = value; } }
    }

    public class MeterControl : Control
    {
        public long Minimum { get; set; }
        public long Maximum { get; set; } = 100;
        private long value;
        public long Value { get { return value; } set { this.value = value; Invalidate(); } }
        public int Segments { get; set; } = 10;
        public Color Color1 { get; set; } = Color.SteelBlue;
        public Color Color2 { get; set; } = Color.Orange;
        public Color Color3 { get; set; } = Color.Red;
        public int Threshold1 { get; set; } = 7;
        public int Threshold2 { get; set; } = 9;
        public Bitmap MeterBackgroundImage { get; set; }
        public Bitmap MeterForegroundImage { get; set; }
        protected override void OnPaint(PaintEventArgs e)
        {
            long span = Math.Max(1, Maximum - Minimum);
            long seg = Segments * (Value - Minimum) / span;
            using (var b = new SolidBrush(seg >= Threshold2 ? Color3 : seg >= Threshold1 ? Color2 : Color1))
                e.Graphics.FillRectangle(b, 0, 0, (int)(Width * (Value - Minimum) / span), Height);
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
        }
    }

    public class PopUpControl : UserControl
    {
        public bool WrapToControl { get; set; }
    }

    public class LinkLabelPopUp : LinkLabel
    {
        public LinkLabelPopUp() { }
        public LinkLabelPopUp(IContainer container) { container?.Add(this); }
        public BorderStyle BorderStyleForPopUp { get; set; }
        public Control ControlToBePutIntoPopUp { get; set; }
        public Color PanelBackColor { get; set; }
        public bool PopUpWrapsToControls { get; set; }
    }

    public class CommandList : ListBox
    {
        public ImageList ImageList { get; set; }
    }

    public class ContextMenuEx : ContextMenuStrip { }

    public class MenuStripEx : MenuStrip { }

    public class FilterControl : UserControl
    {
        public bool Active { get; set; }
        public bool AutoArrangeButtons { get; set; }
        public Color BorderColor { get; set; }
        public bool BottomSeparator { get; set; }
        public Point ButtonsStartPosition { get; set; }
        public ButtonTextOptions ButtonTextOptions { get; set; }
        public bool CanHide { get; set; }
        public bool CanHideToolbar { get; set; }
        public bool CanShowButtonsTextOptions { get; set; }
        public int ControlIndex { get; set; }
        public int DockPaddingExtend { get; set; }
        public int GapBetweenButtons { get; set; }
        public bool HasBorder { get; set; }
        public bool InsertControl { get; set; }
        public bool LeftSeparator { get; set; }
        public ListView ListView { get; set; }
        public bool RightSeparator { get; set; }
        public bool Serializable { get; set; }
        public string SlidingBtnText { get; set; }
        public long StyleEx { get; set; }
        public bool TabStyleButtons { get; set; }
        public string ToolbarProp { get; set; }
        public bool TopSeparator { get; set; }
        public ViewID ViewID { get; set; }
        public ViewType ViewType { get; set; }
    }

    public class ExtendedRichTextBox : RichTextBox
    {
        public enum OffsetType { None, Superscript, Subscript }
        public class CharStyle { public bool Bold, Italic, Link, Strikeout, Underline; }
        public class ParaLineSpacing
        {
            public enum LineSpacingStyle { Unknown, Single, OneAndHalf, Double, Exact }
            public int ExactSpacing; public LineSpacingStyle SpacingStyle;
        }
        public class ParaListStyle
        {
            public enum ListStyle { NumberAndParenthesis, NumberInParenthesis, NumberAndPeriod, NumberOnly }
            public enum ListType { None, Bullet, Arabic, LowerCaseLetter, UpperCaseLetter, LowerCaseRoman, UpperCaseRoman }
            public short BulletCharCode; public short NumberingStart; public ListStyle Style; public ListType Type;
        }
        public CharStyle SelectionCharStyle
        {
            get { var f = SelectionFont ?? Font; return new CharStyle { Bold = f.Bold, Italic = f.Italic, Strikeout = f.Strikeout, Underline = f.Underline }; }
            set
            {
                var s = (value.Bold ? FontStyle.Bold : 0) | (value.Italic ? FontStyle.Italic : 0) | (value.Strikeout ? FontStyle.Strikeout : 0) | (value.Underline ? FontStyle.Underline : 0);
                SelectionFont = new Font(SelectionFont ?? Font, s);
            }
        }
        public Font SelectionFont2 { get { return SelectionFont; } set { SelectionFont = value; } }
        public ParaLineSpacing SelectionLineSpacing { get; set; }
        public ParaListStyle SelectionListType { get { return new ParaListStyle { Type = SelectionBullet ? ParaListStyle.ListType.Bullet : ParaListStyle.ListType.None }; } set { SelectionBullet = value.Type == ParaListStyle.ListType.Bullet; } }
        public OffsetType SelectionOffsetType { get { return SelectionCharOffset > 0 ? OffsetType.Superscript : SelectionCharOffset < 0 ? OffsetType.Subscript : OffsetType.None; } set { SelectionCharOffset = value == OffsetType.Superscript ? 4 : value == OffsetType.Subscript ? -4 : 0; } }
        public int SelectionSpaceAfter { get; set; }
        public int SelectionSpaceBefore { get; set; }
    }
}
