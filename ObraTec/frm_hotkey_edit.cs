/*
 * Adds or edits one hotkey_class_info group. Each group belongs to a device: the caller sets
 * posNo, and a new group code only has to be unique among that device's groups. In EDIT mode Load
 * reads the row for id and locks the code, and OK changes only the name; the caller checks RetOK
 * to refresh.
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
    /// 热键分组添加/编辑：ADD 时为设备 posNo 新增分组，EDIT 时按 id 读取并修改名称
    /// </summary>
    public class frm_hotkey_edit : Form
    {
        public string action = "ADD";
        public int id;
        /// <summary>
        /// Used by both the duplicate check and the insert; stays empty unless the caller sets it.
        /// </summary>
        public string posNo = string.Empty;
        public bool RetOK;

        private TextBox txtClassNo;
        private TextBox txtClassName;

        public frm_hotkey_edit()
        {
            DeviceEdit.InitDialog(this, "热键分组", 300, 128);
            txtClassNo = DeviceEdit.AddField(this, "txtClassNo", "分组编号", 16);
            txtClassName = DeviceEdit.AddField(this, "txtClassName", "分组名称", 48);
            DeviceEdit.AddButton(this, "btnOk", "确定", 110, btnOk_Click);
            DeviceEdit.AddButton(this, "btnCancel", "取消", 200, (s, e) => this.Close());
            this.Load += frm_hotkey_edit_Load;
        }

        private void frm_hotkey_edit_Load(object sender, EventArgs e)
        {
            if (action != "EDIT")
            {
                return;
            }
            // Locked because the update below never writes class_no.
            txtClassNo.Enabled = false;
            DataSet ds = DbHelperSQL.Query("select * from hotkey_class_info where ID=?", new OleDbParameter("ID", id));
            if (ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(Resources.str_record_not_exist, Resources.str_hint);
                return;
            }
            txtClassNo.Text = ds.Tables[0].Rows[0]["class_no"].ToString();
            txtClassName.Text = ds.Tables[0].Rows[0]["class_name"].ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string classNo = txtClassNo.Text.Trim();
            string className = txtClassName.Text.Trim();
            if (action == "EDIT")
            {
                // RetOK is set whatever ExecuteSql returns, and an empty name is written as is.
                DbHelperSQL.ExecuteSql("update hotkey_class_info set class_name=?,updateTime=? where ID=?",
                    new OleDbParameter("class_name", className), new OleDbParameter("updateTime", DateTime.Now), new OleDbParameter("ID", id));
                RetOK = true;
                this.Close();
                return;
            }
            // Only the code is required on ADD; an empty name is inserted unchanged.
            if (classNo == "")
            {
                MessageBox.Show(Resources.str_barcode_not_null, Resources.str_hint);
                return;
            }
            // The same class_no may exist under another posNo; only the (posNo, class_no) pair has
            // to be new.
            if (DbHelperSQL.Query("select ID from hotkey_class_info where posNo=? and class_no=?",
                new OleDbParameter("posNo", posNo), new OleDbParameter("class_no", classNo)).Tables[0].Rows.Count > 0)
            {
                MessageBox.Show(Resources.str_barcode_exist, Resources.str_hint);
                return;
            }
            // addTime and updateTime share one timestamp.
            DateTime now = DateTime.Now;
            DbHelperSQL.ExecuteSql("insert into hotkey_class_info(posNo,class_no,class_name,addTime,updateTime) values(?,?,?,?,?)",
                new OleDbParameter("posNo", posNo), new OleDbParameter("class_no", classNo), new OleDbParameter("class_name", className),
                new OleDbParameter("addTime", now), new OleDbParameter("updateTime", now));
            RetOK = true;
            this.Close();
        }
    }
}
