/*
 * Lets the user choose pricing by weight or by count for a batch edit and returns it as 1 or 2 in
 * ret_by_count.
 */
using ObraTec.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// 批量修改计价方式：确定后 b_edit_ok = 1，ret_by_count 1 计重、2 计数
    /// </summary>
    public class frm_batch_pricetype : Form
    {
        public int b_edit_ok = 0;
        public int ret_by_count = 1;

        private ComboBox cbbby_count;

        public frm_batch_pricetype()
        {
            DeviceEdit.InitDialog(this, "批量修改计价方式", 300, 100);
            this.Controls.Add(new Label { Text = "计价方式", Location = new Point(16, 19), AutoSize = true });
            // DropDownList limits the value to the listed items, and with SelectedIndex set to 0
            // below there is always a selection.
            cbbby_count = new ComboBox { Name = "cbbby_count", Location = new Point(100, 16), Width = 180, DropDownStyle = ComboBoxStyle.DropDownList };
            cbbby_count.Items.AddRange(new object[] { Resources.str_by_weight, Resources.str_by_count });
            cbbby_count.SelectedIndex = 0;
            this.Controls.Add(cbbby_count);
            DeviceEdit.AddButton(this, "btnOk", "确定", 110, (s, e) =>
            {
                // Maps list position to code: index 0 (by weight) gives 1 and index 1 (by count)
                // gives 2, so the order of the items added above must stay as it is.
                ret_by_count = cbbby_count.SelectedIndex + 1;
                b_edit_ok = 1;
                this.Close();
            });
            DeviceEdit.AddButton(this, "btnCancel", "取消", 200, (s, e) => this.Close());
        }
    }
}
