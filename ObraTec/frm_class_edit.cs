/*
 * Adds or edits one class_info row. In EDIT mode the Load handler reads the row for id and locks
 * the class code, so only the name and parent code can change; in ADD mode the code must not
 * already exist. Both paths need a code and a name, and a parent code, if given, must be another
 * existing class. The caller sets action and id before ShowDialog and reloads its list when RetOK
 * is true.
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
    /// 类别添加/编辑：action 为 ADD 或 EDIT，EDIT 时按 id 读取，类别代码不可改
    /// </summary>
    public class frm_class_edit : Form
    {
        /// <summary>
        /// Any value other than "EDIT" takes the add path in both Load and the OK handler.
        /// </summary>
        public string action = "ADD";
        /// <summary>
        /// ID of the class_info row to edit; read only in EDIT mode.
        /// </summary>
        public int id;
        public bool RetOK;

        private TextBox txtClassNo;
        private TextBox txtClassName;
        private TextBox txtParentCode;

        public frm_class_edit()
        {
            DeviceEdit.InitDialog(this, "类别", 300, 160);
            txtClassNo = DeviceEdit.AddField(this, "txtClassNo", "类别代码", 16);
            txtClassName = DeviceEdit.AddField(this, "txtClassName", "类别名称", 48);
            txtParentCode = DeviceEdit.AddField(this, "txtParentCode", "上级类别", 80);
            DeviceEdit.AddButton(this, "btnOk", "确定", 110, btnOk_Click);
            DeviceEdit.AddButton(this, "btnCancel", "取消", 200, (s, e) => this.Close());
            this.Load += frm_class_edit_Load;
        }

        private void frm_class_edit_Load(object sender, EventArgs e)
        {
            if (action != "EDIT")
            {
                return;
            }
            // Disabled before the lookup, so if the row is missing the code stays empty and can't
            // be typed, and the OK handler then rejects it.
            txtClassNo.Enabled = false;
            DataTable dt = DbHelperSQL.Query("select * from class_info where ID=?", new OleDbParameter("ID", id)).Tables[0];
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show(Resources.str_record_not_exist);
                return;
            }
            txtClassNo.Text = dt.Rows[0]["class_no"].ToString();
            txtClassName.Text = dt.Rows[0]["class_name"].ToString();
            txtParentCode.Text = dt.Rows[0]["parent_code"].ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string classNo = txtClassNo.Text.Trim();
            string className = txtClassName.Text.Trim();
            string parentCode = txtParentCode.Text.Trim();
            if (classNo == "")
            {
                MessageBox.Show(Resources.str_barcode_not_null);
                return;
            }
            if (className == "")
            {
                MessageBox.Show(Resources.str_name_not_null);
                return;
            }
            // 上级类别须已存在且不是自身（树按 parent_code 逐层查询）
            if (parentCode != "" && DbHelperSQL.Query("select ID from class_info where class_no=? and class_no<>?",
                new OleDbParameter("parent_code", parentCode), new OleDbParameter("class_no", classNo)).Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(Resources.str_sortcode_not_exist + parentCode);
                return;
            }
            // EDIT skips the duplicate-code check because the code field is locked to the stored
            // value.
            if (action == "EDIT")
            {
                // OleDb binds ? marks by position, not by name, so each parameter list must follow
                // the order of the ? marks in its SQL. When no row is updated, the dialog stays
                // open with no message and RetOK false.
                if (DbHelperSQL.ExecuteSql("update class_info set class_name=?,parent_code=?,updateTime=? where ID=?",
                    new OleDbParameter("class_name", className), new OleDbParameter("parent_code", parentCode),
                    new OleDbParameter("updateTime", DateTime.Now), new OleDbParameter("ID", id)) > 0)
                {
                    MessageBox.Show(Resources.str_edit_success);
                    RetOK = true;
                    this.Close();
                }
                return;
            }
            // Duplicate check for ADD only: an existing class_no stops the insert and keeps the
            // dialog open.
            if (DbHelperSQL.Query("select ID from class_info where class_no=?", new OleDbParameter("class_no", classNo)).Tables[0].Rows.Count > 0)
            {
                MessageBox.Show(Resources.str_barcode_exist + classNo);
                return;
            }
            // One timestamp serves as both addTime and updateTime, so a new row starts with equal
            // values.
            DateTime now = DateTime.Now;
            if (DbHelperSQL.ExecuteSql("insert into class_info(class_no,class_name,parent_code,addTime,updateTime) values(?,?,?,?,?)",
                new OleDbParameter("class_no", classNo), new OleDbParameter("class_name", className), new OleDbParameter("parent_code", parentCode),
                new OleDbParameter("addTime", now), new OleDbParameter("updateTime", now)) > 0)
            {
                MessageBox.Show(Resources.str_add_success);
                RetOK = true;
                this.Close();
            }
        }
    }
}
