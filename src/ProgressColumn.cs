using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
    /// <summary>
    /// A grid column that draws its cell's whole number from Minimum to Maximum as a bar with
    /// the percent on it. Any other value (a status code below Minimum) draws an empty cell.
    /// </summary>
    public class ProgressColumn : DataGridViewColumn
    {
        public ProgressColumn() : base(new ProgressCell())
        {
            this.Maximum = 100;
        }

        public int Minimum { get; set; }

        public int Maximum { get; set; }

        public override object Clone()
        {
            ProgressColumn column = (ProgressColumn)base.Clone();
            column.Minimum = this.Minimum;
            column.Maximum = this.Maximum;
            return column;
        }

        private class ProgressCell : DataGridViewTextBoxCell
        {
            protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, "", errorText, cellStyle, advancedBorderStyle, paintParts);
                ProgressColumn column = this.OwningColumn as ProgressColumn;
                if (column == null || !(value is int) || (int)value < column.Minimum || (int)value > column.Maximum || column.Maximum <= column.Minimum)
                {
                    return;
                }
                int percent = ((int)value - column.Minimum) * 100 / (column.Maximum - column.Minimum);
                Rectangle bar = new Rectangle(cellBounds.X + 2, cellBounds.Y + 3, cellBounds.Width - 5, cellBounds.Height - 7);
                graphics.DrawRectangle(SystemPens.ControlDark, bar);
                graphics.FillRectangle(SystemBrushes.Highlight, bar.X + 1, bar.Y + 1, (bar.Width - 1) * percent / 100, bar.Height - 1);
                TextRenderer.DrawText(graphics, percent.ToString() + "%", cellStyle.Font, bar, cellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
