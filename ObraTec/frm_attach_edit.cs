/*
 * Adds or edits one row of attach_table keyed by keyId. The caller sets b_add_flag, and
 * now_item_code when editing, before the form loads. The Load handler then fills the text boxes in
 * edit mode and locks the key box. Save validates the key only when adding, runs a positional
 * INSERT or UPDATE, sets b_edit_ok on success, and closes the form in every case.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;

namespace ObraTec
{
    public partial class frm_attach_edit : Form
    {
        /// <summary>
        /// Read by the Load handler only when b_add_flag is not 1, to pick the row whose fields
        /// fill the form.
        /// </summary>
        public string now_item_code = String.Empty; //上次编辑的编码
        /// <summary>
        /// 1 means add mode; any other value means edit mode. Load reads it, so it must be set
        /// before the form is shown.
        /// </summary>
        public int b_add_flag = 0;//增加信息状态
        /// <summary>
        /// Stays 0 unless a save affects at least one row, so the caller can tell after the form
        /// closes whether anything was written.
        /// </summary>
        public int b_edit_ok = 0; //编辑结果标志
        public frm_attach_edit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every parameter gets the same name "p" because OLE DB binds "?" placeholders by
        /// position, so the order of values must match the placeholder order in the SQL. A null
        /// value becomes an empty string.
        /// </summary>
        private static OleDbParameter[] sqlParams(params string[] values)
        {
            return values.Select(v => new OleDbParameter("p", v ?? String.Empty)).ToArray();
        }

        private void txtkeyId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key code 8 is Backspace; it is allowed together with the digits 0 to 9 so typed
            // input can still be corrected.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private bool checkDataOk(bool bAdd)
        {
            bool b_Ok = false;
            try
            {
                // In edit mode no checks run and the method returns true.
                if (bAdd)
                {
                    string keyId = txtkeyId.Text.Trim();
                    if (String.IsNullOrEmpty(keyId))
                    {
                        MessageBox.Show("附加编码不能为空！");
                        if (txtkeyId.CanFocus)
                            txtkeyId.Focus();
                        return false;
                    }
                    // Rejects a leading zero, so both "0" and "012" fail here before the numeric
                    // check.
                    if (keyId.Substring(0, 1).Equals("0"))
                    {
                        MessageBox.Show("附加编码不能0开头。提示：请输入整数数值！");
                        if (txtkeyId.CanFocus)
                            txtkeyId.Focus();
                        return false;
                    }
                    if (StaticFuncs.StrToInt(txtkeyId.Text.Trim(), 0) <= 0)
                    {
                        MessageBox.Show("附加编码错误。提示：请输入整数数值！");
                        if (txtkeyId.CanFocus)
                            txtkeyId.Focus();
                        return false;
                    }
                    // The duplicate check runs last, after the cheaper local checks have passed.
                    if (DbHelperSQL.Query("select * from attach_table where keyId=?", sqlParams(keyId)).Tables[0].Rows.Count > 0)
                    {
                        MessageBox.Show("附加编码已经存在！请重新输入! " + txtkeyId.Text.Trim());
                        return false;
                    }
                }

                b_Ok = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                b_Ok = false;
            }
            return b_Ok;
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            string str_keyId = txtkeyId.Text;
            string str_attach1 = txtattach_field1.Text;
            string str_attach2 = txtattach_field2.Text;
            string str_attach3 = txtattach_field3.Text;
            string str_attach4 = txtattach_field4.Text;
            string sql_content = String.Empty;
            OleDbParameter[] sql_params;

            // Returning here leaves the form open so the user can correct the key.
            if (!checkDataOk(b_add_flag == 1))
                return;

            if (b_add_flag == 1)
            {
                sql_content = " Insert into attach_table(keyId,attach_field1,attach_field2,attach_field3,attach_field4,addTime,updateTime) "
                    +" values(?,?,?,?,?,now(),now())";
                sql_params = sqlParams(str_keyId, str_attach1, str_attach2, str_attach3, str_attach4);
            }
            else
            {
                sql_content = " update attach_table set attach_field1=?"
                    + ", attach_field2 = ?"
                    + ", attach_field3 = ?"
                    + ", attach_field4 = ?"
                    + ", updateTime=now() where keyId=?";
                // keyId comes last to match the final placeholder in the WHERE clause.
                sql_params = sqlParams(str_attach1, str_attach2, str_attach3, str_attach4, str_keyId);
            }

            if (DbHelperSQL.ExecuteSql(sql_content, sql_params) > 0)
            {
                b_edit_ok = 1;
            }
            else
            {
                MessageBox.Show(Properties.Resources.str_save_data_error);
            }

            // Closing also happens after a failed save; b_edit_ok then remains 0.
            this.Close();
        }

        private void frm_attach_edit_Load(object sender, EventArgs e)
        {
            //加载数据
            if (b_add_flag != 1)
            {
                // If no row matches, the boxes stay empty.
                DataTable dt = DbHelperSQL.Query("select * from attach_table where keyId=?", sqlParams(now_item_code)).Tables[0];
                if (dt.Rows.Count > 0)       
                {
                    txtkeyId.Text = dt.Rows[0]["keyId"].ToString();
                    txtattach_field1.Text = dt.Rows[0]["attach_field1"].ToString();
                    txtattach_field2.Text = dt.Rows[0]["attach_field2"].ToString();
                    txtattach_field3.Text = dt.Rows[0]["attach_field3"].ToString();
                    txtattach_field4.Text = dt.Rows[0]["attach_field4"].ToString();
                }
            }

            // The key cannot be changed in edit mode, so the UPDATE targets the key that was
            // loaded.
            txtkeyId.Enabled = b_add_flag == 1;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
