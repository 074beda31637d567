/*
 * Draws an optional image beside the text in each cell of a DataGridView text column. The column
 * holds the default image and which side it goes on. The cell template it installs reads both
 * through OwningColumn, unless a cell was given its own image. When painting, the cell widens its
 * style padding on the image side by the image width plus four pixels, lets the base text paint
 * run inside that, then draws the image vertically centred in the gap.
 */
using System.Drawing;
using System.Windows.Forms;
using VMware.CustomControls.GridViewEx.Painters;

namespace vpxeclient.Controls.GridView
{
    /// <summary>
    /// Text column whose cells draw an image beside the text; the column's Image is the cells'
    /// default image.
    /// </summary>
    public class GridViewExImageColumn : DataGridViewTextBoxColumn
    {
        public GridViewExImageColumn()
        {
            CellTemplate = new GridViewExImageCell();
        }

        public Image Image { get; set; }
        public Image HeaderImage { get; set; }
        public PaintPosition CellImagePosition { get; set; }

        public bool Sortable
        {
            get { return SortMode != DataGridViewColumnSortMode.NotSortable; }
            set { SortMode = value ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable; }
        }

        /// <summary>
        /// base.Clone knows nothing of the three added properties, so they are copied here; the
        /// images are copied by reference.
        /// </summary>
        public override object Clone()
        {
            GridViewExImageColumn col = (GridViewExImageColumn)base.Clone();
            col.Image = Image;
            col.HeaderImage = HeaderImage;
            col.CellImagePosition = CellImagePosition;
            return col;
        }
    }

    public class GridViewExImageCell : DataGridViewTextBoxCell
    {
        private Image image;
        /// <summary>
        /// Tells "set to null" apart from "never set": once the setter has run, even with null, the
        /// column's default image no longer applies to this cell.
        /// </summary>
        private bool imageSet;

        public Image Image
        {
            get { return imageSet ? image : (OwningColumn as GridViewExImageColumn)?.Image; }
            // A cell already in a grid is repainted at once; a cell not yet in a grid only keeps
            // the value.
            set { image = value; imageSet = true; if (DataGridView != null) DataGridView.InvalidateCell(this); }
        }

        public override object Clone()
        {
            GridViewExImageCell cell = (GridViewExImageCell)base.Clone();
            cell.image = image;
            cell.imageSet = imageSet;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Without an image the cell paints exactly like a plain text cell.
            Image img = Image;
            if (img == null)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            bool left = (OwningColumn as GridViewExImageColumn)?.CellImagePosition == PaintPosition.Left;
            // The style is cloned so the padding change stays within this paint call and does not
            // reach the style passed in.
            DataGridViewCellStyle style = (DataGridViewCellStyle)cellStyle.Clone();
            Padding p = style.Padding;
            // Example: a left padding of 2 and a 16-pixel image on the left give a left padding of
            // 2 + 16 + 4 = 22.
            style.Padding = left ? new Padding(p.Left + img.Width + 4, p.Top, p.Right, p.Bottom) : new Padding(p.Left, p.Top, p.Right + img.Width + 4, p.Bottom);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, style, advancedBorderStyle, paintParts);
            // The image sits 2 pixels inside the original padding. With cellBounds.Left 100 and
            // padding 2, x = 104, the image ends at 120 and the text starts at 122, leaving a
            // 2-pixel gap.
            int x = left ? cellBounds.Left + p.Left + 2 : cellBounds.Right - p.Right - img.Width - 2;
            // Centring example: a 24-pixel cell and a 16-pixel image give a top offset of (24 -
            // 16) / 2 = 4.
            graphics.DrawImage(img, x, cellBounds.Top + (cellBounds.Height - img.Height) / 2, img.Width, img.Height);
        }
    }
}
