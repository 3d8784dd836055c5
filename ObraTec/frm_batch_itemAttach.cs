/*
 * Gets the note code for a batch edit, or the choice to use each item's own item code, which is
 * returned as -1 in ret_by_attachno.
 */
using ObraTec.ObraTecEdit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// 批量修改附加信息代码：确定后 b_edit_ok = 1，ret_by_attachno 为代码，-1 表示各商品用自己的商品代码
    /// </summary>
    public class frm_batch_itemAttach : Form
    {
        public int b_edit_ok = 0;
        /// <summary>
        /// Starts at -1 as well, so the caller must check b_edit_ok, not this value, to tell a
        /// cancel from a choice of the item code.
        /// </summary>
        public int ret_by_attachno = -1;

        private TextBox txtAttachNo;
        private CheckBox chkPluCode;

        public frm_batch_itemAttach()
        {
            DeviceEdit.InitDialog(this, "批量修改附加信息", 300, 130);
            chkPluCode = new CheckBox { Name = "chkPluCode", Text = "使用商品代码", Location = new Point(16, 14), AutoSize = true };
            this.Controls.Add(chkPluCode);
            txtAttachNo = DeviceEdit.AddField(this, "txtAttachNo", "附加信息代码", 46);
            txtAttachNo.KeyPress += (s, e) => e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)8;
            // The code field is disabled while the box is ticked, since its value is ignored then.
            chkPluCode.CheckedChanged += (s, e) => txtAttachNo.Enabled = !chkPluCode.Checked;
            DeviceEdit.AddButton(this, "btnOk", "确定", 110, (s, e) =>
            {
                // An empty code field gives the fallback 0, which differs from the -1 that marks
                // the item code.
                ret_by_attachno = chkPluCode.Checked ? -1 : StaticFuncs.StrToInt(txtAttachNo.Text.Trim(), 0);
                b_edit_ok = 1;
                this.Close();
            });
            DeviceEdit.AddButton(this, "btnCancel", "取消", 200, (s, e) => this.Close());
        }
    }
}
