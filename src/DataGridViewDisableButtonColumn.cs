/*
 * The column only sets the template: DataGridView makes each new row's cell by cloning
 * CellTemplate, so every row gets its own DataGridViewDisableButtonCell. Each cell keeps its own
 * Enabled flag and optional font. Clone carries both over to the copies. Paint draws an enabled
 * cell as the standard button with the caption painted over it, and a disabled cell as a greyed
 * button drawn by hand.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Database_Generator
{
    /// <summary>
    /// A button column whose cells can be disabled (the IR Learn and Test buttons).
    /// </summary>
    public partial class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
    {
        public DataGridViewDisableButtonColumn()
        {
            // Without this template, new rows would get plain DataGridViewButtonCell objects,
            // which have no Enabled flag.
            this.CellTemplate = new DataGridViewDisableButtonCell();
        }
    }

    /// <summary>
    /// A button cell that can be disabled: a disabled cell is painted as a greyed button
    /// (its clicks still arrive; the callers check Enabled). The caption is the cell's value, or
    /// the column's Text when the cell has none, drawn in TextFont when one is set.
    /// </summary>
    public class DataGridViewDisableButtonCell : DataGridViewButtonCell
    {
        /// <summary>
        /// Starts true, so a cell paints as a normal button until a caller sets Enabled to false.
        /// </summary>
        private bool enabledValue = true;
        /// <summary>
        /// While null, the caption uses the cell style's font.
        /// </summary>
        private Font textFont;

        public bool Enabled
        {
            get { return enabledValue; }
            set { enabledValue = value; }
        }

        public Font TextFont
        {
            set { textFont = value; }
        }

        public override object Clone()
        {
            // base.Clone gives a cell of this type, but only the button-cell state; the two lines
            // after it add this class's fields, or copies would come back enabled and with the
            // default font.
            DataGridViewDisableButtonCell cell = (DataGridViewDisableButtonCell)base.Clone();
            cell.Enabled = this.enabledValue;
            cell.TextFont = this.textFont;
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            string caption = Convert.ToString(formattedValue);
            DataGridViewButtonColumn column = this.OwningColumn as DataGridViewButtonColumn;
            // Caption fallback order: the formatted value, then the column's Text, then the
            // style's NullValue. For example, an empty cell in a column whose Text is "Test" shows
            // "Test".
            if (string.IsNullOrEmpty(caption) && column != null)
            {
                caption = column.Text;
            }
            if (string.IsNullOrEmpty(caption))
            {
                caption = Convert.ToString(cellStyle.NullValue);
            }
            Font font = textFont ?? cellStyle.Font;

            if (enabledValue)
            {
                // ContentForeground is masked out so the base class draws background, border and
                // button face but no text. The caption from the fallback above, in TextFont, is
                // then drawn once by the next step.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
                if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0)
                {
                    TextRenderer.DrawText(graphics, caption, font, cellBounds, cellStyle.ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                return;
            }

            // A disabled cell draws every part itself, and each part only when paintParts asks for
            // it.
            if ((paintParts & DataGridViewPaintParts.Background) != 0)
            {
                using (SolidBrush brush = new SolidBrush(cellStyle.BackColor))
                {
                    graphics.FillRectangle(brush, cellBounds);
                }
            }
            if ((paintParts & DataGridViewPaintParts.Border) != 0)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            Rectangle buttonArea = cellBounds;
            // BorderWidths gives left, top, right and bottom as X, Y, Width and Height. Example: a
            // 100x24 cell with 1 px right and bottom borders becomes 99x23, then Inflate(-2, -2)
            // gives 95x19, moved 2 px in from the top-left.
            Rectangle borderWidths = BorderWidths(advancedBorderStyle);
            buttonArea.X += borderWidths.X;
            buttonArea.Y += borderWidths.Y;
            buttonArea.Width -= borderWidths.X + borderWidths.Width;
            buttonArea.Height -= borderWidths.Y + borderWidths.Height;
            buttonArea.Inflate(-2, -2);
            // A cell too small to keep any area after the border and the 2 px inset gets
            // background and border only.
            if (buttonArea.Width > 0 && buttonArea.Height > 0)
            {
                ControlPaint.DrawButton(graphics, buttonArea, ButtonState.Inactive);
                TextRenderer.DrawText(graphics, caption, font, buttonArea, SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
