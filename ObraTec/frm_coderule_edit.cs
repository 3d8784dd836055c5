/*
 * Modal dialog that creates or edits one row of coderule_table. The caller sets action and id
 * before ShowDialog and reads RetOK afterward. The constructor fills a fixed legend of rule
 * letters. Load fills the text boxes for EDIT. OK checks that both fields are non-empty. It then
 * runs an UPDATE of the rule only, or, for a new code, an INSERT after checking that the code does
 * not already exist. The key handlers limit the code box to digits and a single decimal point, and
 * let Enter move from the code box to the rule box and then submit.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ObraTec.ObraTecEdit;

namespace ObraTec
{
    public partial class frm_coderule_edit : Form
    {
        /// <summary>
        /// Compared case-sensitively with "EDIT". Any other value takes the add path in both Load
        /// and btnOk_Click.
        /// </summary>
        public string action = "ADD";
        /// <summary>
        /// Row key used only in EDIT mode, both to load the record and in the UPDATE's WHERE
        /// clause.
        /// </summary>
        public int id = 0;
        /// <summary>
        /// Becomes true only after a write that the database reports as affecting at least one row.
        /// frm_coderule reads it after the dialog closes to decide whether to reload.
        /// </summary>
        public bool RetOK = false;

        public frm_coderule_edit()
        {
            InitializeComponent();
            // BeginUpdate and EndUpdate bracket the seven inserts so the list view repaints once.
            listView1.BeginUpdate();
            ListViewItem itemnew;
            itemnew = new ListViewItem();
            itemnew.Text = Properties.Resources.str_plu_no;
            // Each legend row holds a localized name, a rule letter, an allowed length, and, for D
            // and J, how letter repeats map to formats, for example DDDD to YYMM.
            itemnew.SubItems.Add("P");
            itemnew.SubItems.Add("4~8");
            itemnew.SubItems.Add("");
            listView1.Items.Add(itemnew);
            itemnew = new ListViewItem();
            itemnew.Text = Properties.Resources.str_itme_no;
            itemnew.SubItems.Add("A");
            itemnew.SubItems.Add("4~13");
            itemnew.SubItems.Add("");
            listView1.Items.Add(itemnew);
            itemnew = new ListViewItem();
            itemnew.Text = Properties.Resources.str_now_date;
            itemnew.SubItems.Add("D");
            itemnew.SubItems.Add("2,4,6");
            itemnew.SubItems.Add("DD:YY DDDD:YYMM DDDDDD:YYMMDD");
            listView1.Items.Add(itemnew);
            itemnew = new ListViewItem();
            itemnew.Text = Properties.Resources.str_now_time;
            itemnew.SubItems.Add("J");
            itemnew.SubItems.Add("2,4,6");
            itemnew.SubItems.Add("JJ:HH JJJJ:HHMM JJJJJJ:HHMMSS");
            listView1.Items.Add(itemnew);
            itemnew = new ListViewItem();
            itemnew.Text = Properties.Resources.str_weight;
            itemnew.SubItems.Add("Q");
            itemnew.SubItems.Add("4~6");
            itemnew.SubItems.Add("");
            listView1.Items.Add(itemnew);
            itemnew = new ListViewItem();
            itemnew.Text = Properties.Resources.str_now_total_price;
            itemnew.SubItems.Add("B");
            itemnew.SubItems.Add("4~7");
            itemnew.SubItems.Add("");
            listView1.Items.Add(itemnew);
            itemnew = new ListViewItem();
            itemnew.Text = Properties.Resources.str_check_char;
            itemnew.SubItems.Add("C");
            itemnew.SubItems.Add("1");
            itemnew.SubItems.Add("");
            listView1.Items.Add(itemnew);
            listView1.EndUpdate();
        }

        //关闭
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //窗体加载
        private void frm_coderule_edit_Load(object sender, EventArgs e)
        {
            if (this.action.Equals("EDIT"))
            {
                // The code box is locked in EDIT mode, and the UPDATE changes only codeRule, so an
                // existing code is never renamed.
                txtCode.Enabled = false;//关闭条码输入框
                DataSet ds = DbHelperSQL.Query("select * from coderule_table where id=" + id.ToString());
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.txtCode.Text = ds.Tables[0].Rows[0]["code"].ToString();
                    this.txtcodeRule.Text = ds.Tables[0].Rows[0]["codeRule"].ToString();
                }
                else
                {
                    // When the id is not found, the boxes stay empty. Pressing OK then fails the
                    // code check, and because the code box is disabled, focus is not moved to it.
                    MessageBox.Show(Properties.Resources.str_record_not_exist);
                }
            }
        }

        //确定
        private void btnOk_Click(object sender, EventArgs e)
        {
            string str_Code = txtCode.Text;
            string strcodeRule = txtcodeRule.Text;
            string strSql = string.Empty;
            // Validation runs in order: code first, then rule. Focus moves only when the box can
            // take it, because in EDIT mode the code box is disabled.
            if (string.IsNullOrEmpty(str_Code))
            {
                MessageBox.Show(Properties.Resources.str_barcode_not_null);
                if (txtCode.CanFocus)
                {
                    txtCode.Focus();
                }
                return;
            }
            if (string.IsNullOrEmpty(strcodeRule))
            {
                MessageBox.Show(Properties.Resources.str_barcode_rule_not_null);
                if (txtcodeRule.CanFocus)
                {
                    txtcodeRule.Focus();
                }
                return;
            }
            if (this.action.Equals("EDIT"))
            {
                // Single quotes are doubled to fit inside the SQL string literal. Now() lets the
                // database set the timestamp.
                strSql = "update coderule_table set codeRule='" + strcodeRule.Replace("'", "''") + "',updateTime=Now() where id=" + id.ToString();
                if (DbHelperSQL.ExecuteSql(strSql) > 0)
                {
                    MessageBox.Show(Properties.Resources.str_edit_success);
                    this.RetOK = true;
                }
            }
            else
            {
                //判断条码是否已经存在
                string sqltemp = "select * from coderule_table where code='" + str_Code.Replace("'", "''") + "'";
                // The lookup uses the code text exactly as entered, so the insert below runs only
                // for a code that is not in the table yet.
                if (DbHelperSQL.Exists(sqltemp))
                {
                    MessageBox.Show(Properties.Resources.str_barcode_exist + str_Code);
                    return;
                }
                strSql = "Insert into coderule_table(code,codeRule,addTime,updateTime) " +
                "values('" + str_Code.Replace("'", "''") + "','" + strcodeRule.Replace("'", "''") + "',Now(),Now())";
                if (DbHelperSQL.ExecuteSql(strSql) > 0)
                {
                    MessageBox.Show(Properties.Resources.str_add_success);
                    this.RetOK = true;
                    // After a successful add the dialog closes itself. The EDIT branch sets RetOK
                    // but leaves the dialog open until the user closes it.
                    this.Close();
                }
            }
        }

        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar != (char)8) && (!char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void txtcodeRule_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the rule box runs the same validation and save as the OK button.
                btnOk_Click(sender, e);
            }

        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the code box only moves focus to the rule box; it does not save.
                if (this.txtcodeRule.CanFocus)
                {
                    txtcodeRule.Focus();
                }
            }
        }
        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key other than '0' to '9', backspace (8) and '.' is suppressed. The '.' key is
            // checked further below.
            if ((e.KeyChar < '0') || (e.KeyChar > '9'))
            {
                if (e.KeyChar != (char)8)
                {
                    if (e.KeyChar != '.')
                    {
                        e.Handled = true;
                    }
                }
            }

            if (e.KeyChar == '.')
            {
                //如果没有值，就不能以小数点开头  
                if (this.txtCode.Text.Length <= 0)
                {
                    e.Handled = true;
                    return;
                }
                //判断前面是否已经有小数点，有就不再添加小数点  
                float f1, f2;
                // The dot is treated as appended at the end of the text. If the current text
                // parses as a float but the text plus '.' does not, the dot is refused. For
                // example, with '.' as the decimal separator, "12" becomes "12." and parses, so
                // the dot is allowed, while "1.2" plus '.' fails and is refused. If neither string
                // parses, the dot is let through.
                bool bl = float.TryParse(this.txtCode.Text, out f1);
                if (!float.TryParse(this.txtCode.Text + e.KeyChar.ToString(), out f2))
                {
                    if (bl)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                        e.Handled = false;

                }
            }
        }
    }
}
