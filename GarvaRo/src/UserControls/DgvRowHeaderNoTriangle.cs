/*
 * Paints a row header cell so that the base header is drawn without its content background and is
 * clipped on the left, then draws the cell's raw value as text tinted by the characters it
 * contains.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    public class DgvRowHeaderNoTriangle : DataGridViewRowHeaderCell
    {
        /// <summary>
        /// データグリッドビューの行ヘッダーの曜日表示のみに利用。
        /// </summary>
        protected override void Paint(
                    Graphics graphics,
                    Rectangle clipBounds,
                    Rectangle cellBounds,
                    int rowIndex,
                    DataGridViewElementStates cellState,
                    object value,
                    object formattedValue,
                    string errorText,
                    DataGridViewCellStyle cellStyle,
                    DataGridViewAdvancedBorderStyle advancedBorderStyle,
                    DataGridViewPaintParts paintParts)
        {
            // The clip area now starts at x 10, so nothing the base paints left of that point is
            // shown.
            clipBounds = new Rectangle(10, clipBounds.Y, clipBounds.Width, clipBounds.Height);
            paintParts &= ~DataGridViewPaintParts.ContentBackground;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            Brush drawFont = SystemBrushes.ControlText;
            // The raw value replaces the formatted one, so the text drawn is the value's own
            // ToString.
            formattedValue = value;
            if (formattedValue != null)
            {
                Point newLocation = cellBounds.Location;
                float drawFontHight = cellStyle.Font.GetHeight();
                // Example: bounds at (0,20) with height 22 and font height 13 give (int)9/2 = 4,
                // minus 4, so the text goes at (5,20).
                newLocation = new Point(newLocation.X + 5, newLocation.Y + ((int)(cellBounds.Height - drawFontHight) / 2) - 4);
                // The height above is measured with the style's font before this assignment, and
                // the new font stays on the style afterwards.
                cellStyle.Font = new Font("Meiryo UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));

                //formattedValueの値が日曜日なら色を赤に変更、土曜日なら青に変更
                if (formattedValue.ToString().Contains("日"))
                {
                    drawFont = Brushes.Red;
                }
                else if (formattedValue.ToString().Contains("土"))
                {
                    drawFont = Brushes.Blue;
                }
                else
                {
                    drawFont = Brushes.Black;
                }

                graphics.DrawString(formattedValue.ToString(), cellStyle.Font, drawFont, newLocation);
            }

        }
    }
}
