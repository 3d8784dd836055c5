/*
 * Picks a class code for a batch edit, either typed in or chosen through frm_select_class, and
 * checks that it exists in class_info before returning it. An empty code skips the check, so the
 * caller gets b_edit_ok = 1 with an empty str_group_no.
 */
using ObraTec.ObraTecEdit;
using ObraTec.Properties;
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// 批量修改类别：确定后 b_edit_ok = 1，str_group_no 为所选类别代码（空则清除类别）
    /// </summary>
    public class frm_batch_classedit : Form
    {
        public int b_edit_ok = 0;
        public string str_group_no = string.Empty;

        private TextBox txtGroupNo;

        public frm_batch_classedit()
        {
            DeviceEdit.InitDialog(this, "批量修改类别", 300, 100);
            txtGroupNo = DeviceEdit.AddField(this, "txtGroupNo", "类别代码", 16);
            // Narrowed so the ... button placed to its right fits on the same row.
            txtGroupNo.Width = 150;
            Button btnSelect = new Button { Name = "btnSelect", Text = "...", Location = new Point(254, 15), Size = new Size(26, 23) };
            btnSelect.Click += (s, e) =>
            {
                frm_select_class dlg = new frm_select_class();
                dlg.ShowDialog();
                // A selection dialog that returns nothing leaves the current text as it was.
                if (!String.IsNullOrEmpty(dlg.ret_class_no))
                {
                    txtGroupNo.Text = dlg.ret_class_no;
                }
            };
            this.Controls.Add(btnSelect);
            DeviceEdit.AddButton(this, "btnOk", "确定", 110, btnOk_Click);
            DeviceEdit.AddButton(this, "btnCancel", "取消", 200, (s, e) => this.Close());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string groupNo = txtGroupNo.Text.Trim();
            // The lookup runs only for a non-empty code; a code missing from class_info keeps the
            // dialog open with b_edit_ok still 0.
            if (groupNo != "" && DbHelperSQL.Query("select ID from class_info where class_no=?", new OleDbParameter("class_no", groupNo)).Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(Resources.str_sortcode_not_exist + groupNo);
                return;
            }
            str_group_no = groupNo;
            b_edit_ok = 1;
            this.Close();
        }
    }
}
