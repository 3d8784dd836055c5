/*
 * Draws a 13×13 check box, centred, for int or byte values in check-box columns by handling
 * CellPainting. The box is ticked only when the value equals 1, and setting Handled skips the
 * default painting.
 */
using System;
using System.Windows.Forms;

namespace ObraTec.ObraTecEdit
{
    public static partial class StaticFuncs
    {
        // Mono只为bool值画勾选框；列表的选择列存int 1/0（select 0 as bSelect），Byte列（TINYINT）存1/0，在此按值画出
        public static void PaintIntCheckBoxes(DataGridView grid)
        {
            grid.CellPainting += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && (e.Value is int || e.Value is byte) && grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                {
                    e.PaintBackground(e.CellBounds, true);
                    ControlPaint.DrawCheckBox(e.Graphics, e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13,
                        Convert.ToInt32(e.Value) == 1 ? ButtonState.Checked : ButtonState.Normal);
                    e.Handled = true;
                }
            };
        }
    }
}
