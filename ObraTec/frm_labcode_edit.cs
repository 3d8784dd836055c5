/*
 * Adds or edits one labcode_table row in a small dialog. The caller sets action and, for EDIT, id
 * before ShowDialog. Load then fills both boxes from that row and locks the label box. The code
 * box is read-only and is filled only from frm_select_code. OK checks that both values are
 * present, then updates code_no and updateTime for EDIT, or inserts a new row after checking the
 * label number is unused. RetOK is set only when a row was written.
 */
using ObraTec.ObraTecEdit;
using ObraTec.Properties;
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// 标签编码添加/编辑：action 为 ADD 或 EDIT，EDIT 时按 id 读取；编码规则由 frm_select_code 选择
    /// </summary>
    public class frm_labcode_edit : Form
    {
        /// <summary>
        /// Any value other than "EDIT" takes the add path, both in Load and in OK.
        /// </summary>
        public string action = "ADD";
        public int id;
        /// <summary>
        /// Stays false on cancel, on failed validation, on a duplicate label, or when the statement
        /// changes no row.
        /// </summary>
        public bool RetOK;

        private TextBox txtLabelNo;
        private TextBox txtCodeNo;

        public frm_labcode_edit()
        {
            DeviceEdit.InitDialog(this, "标签编码", 340, 130);
            txtLabelNo = DeviceEdit.AddField(this, "txtLabelNo", "标签编号", 16);
            txtCodeNo = DeviceEdit.AddField(this, "txtCodeNo", "编码规则", 48);
            // Read-only, so the code rule can only come from btnSelect_Click.
            txtCodeNo.ReadOnly = true;
            Button btnSelect = new Button { Name = "btnSelect", Text = "...", Location = new Point(286, 47), Size = new Size(36, 23) };
            btnSelect.Click += btnSelect_Click;
            this.Controls.Add(btnSelect);
            DeviceEdit.AddButton(this, "btnOk", "确定", 130, btnOk_Click);
            DeviceEdit.AddButton(this, "btnClose", "取消", 220, (s, e) => this.Close());
            this.Load += frm_labcode_edit_Load;
        }

        private void frm_labcode_edit_Load(object sender, EventArgs e)
        {
            if (action != "EDIT")
            {
                return;
            }
            // The label number is locked while editing; the update statement never writes
            // label_no.
            txtLabelNo.Enabled = false;
            DataSet ds = DbHelperSQL.Query("select * from labcode_table where ID=?", new OleDbParameter("ID", id));
            // When the row is missing, the message is shown and both boxes stay empty; OK then
            // stops at the empty-label check.
            if (ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(Resources.str_record_not_exist);
                return;
            }
            txtLabelNo.Text = ds.Tables[0].Rows[0]["label_no"].ToString();
            txtCodeNo.Text = ds.Tables[0].Rows[0]["code_no"].ToString();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            frm_select_code frm = new frm_select_code();
            frm.ShowDialog();
            // Closing the picker without choosing leaves ret_code_no empty, so the current code
            // stays.
            if (!string.IsNullOrEmpty(frm.ret_code_no))
            {
                txtCodeNo.Text = frm.ret_code_no;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Both values are trimmed, so text made only of spaces counts as empty.
            string labelNo = txtLabelNo.Text.Trim();
            string codeNo = txtCodeNo.Text.Trim();
            if (labelNo == "")
            {
                MessageBox.Show(Resources.str_barcode_not_null);
                return;
            }
            if (codeNo == "")
            {
                MessageBox.Show(Resources.str_barcode_rule_not_null);
                return;
            }
            if (action == "EDIT")
            {
                // If the update changes no row, the dialog stays open with no message and RetOK
                // stays false.
                if (DbHelperSQL.ExecuteSql("update labcode_table set code_no=?,updateTime=? where ID=?",
                    new OleDbParameter("code_no", codeNo), new OleDbParameter("updateTime", DateTime.Now), new OleDbParameter("ID", id)) > 0)
                {
                    MessageBox.Show(Resources.str_edit_success);
                    RetOK = true;
                    this.Close();
                }
                return;
            }
            // The duplicate check runs only when adding, since editing cannot change label_no.
            if (DbHelperSQL.Query("select ID from labcode_table where label_no=?", new OleDbParameter("label_no", labelNo)).Tables[0].Rows.Count > 0)
            {
                MessageBox.Show(Resources.str_barcode_exist + labelNo);
                return;
            }
            // One timestamp is taken for both columns, so a new row has equal addTime and
            // updateTime.
            DateTime now = DateTime.Now;
            if (DbHelperSQL.ExecuteSql("insert into labcode_table(label_no,code_no,addTime,updateTime) values(?,?,?,?)",
                new OleDbParameter("label_no", labelNo), new OleDbParameter("code_no", codeNo),
                new OleDbParameter("addTime", now), new OleDbParameter("updateTime", now)) > 0)
            {
                MessageBox.Show(Resources.str_add_success);
                RetOK = true;
                this.Close();
            }
        }
    }
}
