/*
 * Asks for a shelf-life day count for a batch edit and returns it in ret_by_days, with b_edit_ok
 * set to 1 only on confirm.
 */
using ObraTec.ObraTecEdit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// 批量修改保质期：确定后 b_edit_ok = 1，ret_by_days 为天数
    /// </summary>
    public class frm_batch_byDays : Form
    {
        public int b_edit_ok = 0;
        public int ret_by_days = 0;

        private TextBox txtDays;

        public frm_batch_byDays()
        {
            DeviceEdit.InitDialog(this, "批量修改保质期", 300, 100);
            txtDays = DeviceEdit.AddField(this, "txtDays", "保质期(天)", 16);
            // Only digits and backspace (char 8) get through as typed keys.
            txtDays.KeyPress += (s, e) => e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)8;
            DeviceEdit.AddButton(this, "btnOk", "确定", 110, (s, e) =>
            {
                // Empty input gives the fallback 0, which is still returned with b_edit_ok = 1.
                ret_by_days = StaticFuncs.StrToInt(txtDays.Text.Trim(), 0);
                b_edit_ok = 1;
                this.Close();
            });
            DeviceEdit.AddButton(this, "btnCancel", "取消", 200, (s, e) => this.Close());
        }
    }
}
