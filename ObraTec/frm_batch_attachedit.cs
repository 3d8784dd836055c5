/*
 * Asks for one note text for a batch edit and hands it back through public fields, which the
 * caller checks after ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// 批量修改附加说明：确定时 b_edit_ok = 1，str_attach 为输入的说明
    /// </summary>
    public class frm_batch_attachedit : Form
    {
        public string str_attach = string.Empty;
        /// <summary>
        /// Stays 0 on cancel or close, so str_attach only counts when this is 1.
        /// </summary>
        public int b_edit_ok = 0;

        private TextBox txtAttach;

        public frm_batch_attachedit()
        {
            DeviceEdit.InitDialog(this, "批量修改附加说明", 300, 100);
            txtAttach = DeviceEdit.AddField(this, "txtAttach", "附加说明", 16);
            DeviceEdit.AddButton(this, "btnOk", "确定", 110, btnOk_Click);
            DeviceEdit.AddButton(this, "btnCancel", "取消", 200, (s, e) => this.Close());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Taken untrimmed, and an empty value is accepted.
            str_attach = txtAttach.Text;
            b_edit_ok = 1;
            this.Close();
        }
    }
}
