/*
 * Edits one row of the item_info table in a modal form, either adding a new item or changing an
 * existing one chosen by plu code. The caller sets b_add_flag and either the preset group number
 * or the item code before showing the form, and the Load handler uses them to prefill the
 * controls. Save runs checkDataOk, builds one INSERT or UPDATE from the control values, and sets
 * b_edit_ok when a row was written. KeyPress filters limit the code, days, price and tare boxes to
 * numeric input, and two picker dialogs fill the group and attach boxes.
 */
using ObraTec.ObraTecEdit;
using ObraTec.Properties;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ObraTec
{
    public partial class frm_item_edit : Form
    {
        /// <summary>
        /// The value 1 selects add mode; any other value is treated as editing the row named by
        /// now_item_code.
        /// </summary>
        public int b_add_flag = 0; //1:添加 2：修改
        /// <summary>
        /// Set to 1 only after the database reports at least one affected row, so the caller can
        /// tell whether it needs to refresh after the form closes.
        /// </summary>
        public int b_edit_ok = 0;
     /// <summary>
     /// The plu_code of the row to load in edit mode; it is not used in add mode.
     /// </summary>
     public String now_item_code = String.Empty;
     /// <summary>
     /// Group number copied into the group box when the form opens in add mode.
     /// </summary>
     public String str_group_no = String.Empty;
        public frm_item_edit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL string literal, e.g.
        /// O'Neil becomes O''Neil; null is returned unchanged.
        /// </summary>
        private static String SqlEscape(String value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Lets only the digits 0-9 and backspace (char 8) through; the designer also attaches this
        /// handler to the sell-by-days box.
        /// </summary>
        private void txtplu_code_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(((e.KeyChar >='0' && e.KeyChar <= '9')|| e.KeyChar == 8))
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;

        }
        
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a message and
        /// focuses the bad box where possible: name, price present, price above zero, group known,
        /// then, in add mode only, the plu code rules.
        /// </summary>
        private bool checkDataOk(bool bAdd)
        {
            bool ret = false;
            // Reads the group straight from the text box, not from the field of the same name.
            String str_group_no = txtgroup_no.Text;

            try
            {
                //检查数据是否合理



              //检查名字
              if (String.IsNullOrEmpty(txtplu_name.Text.Trim()))
              {
                MessageBox.Show(Resources.str_name_not_null);
                if (txtplu_name.CanFocus)
                {
                    txtplu_name.Focus();
                }
                return false;
              }

              //检查价格
              if (String.IsNullOrEmpty(txtsale_price.Text.Trim()))
              {
                MessageBox.Show(Resources.str_price_not_null);
                if (txtsale_price.CanFocus)
                {
                  txtsale_price.Focus();
                }
                return false;
              }

              // Text that does not convert gives the default 0, so it fails here just as a zero or
              // negative price does.
              if (StaticFuncs.StrToDecimal(txtsale_price.Text.Trim(), 0) <= 0)
              {
                MessageBox.Show(Resources.str_price_input_error);
                if (txtsale_price.CanFocus)
                {
                  txtsale_price.Focus();
                }
                return false;
              }

              //检查分类号是否存在
              if (!String.IsNullOrEmpty(str_group_no))
              {
                // An empty group is allowed; a non-empty one must match a class_no in class_info.
                if(!DbHelperSQL.Exists("select top 1 * from class_info where class_no='"+SqlEscape(str_group_no)+"'"))
                {
                  MessageBox.Show(Resources.str_sortcode_not_exist + str_group_no);
                  return false;
                }
              }
              // In edit mode the code box is disabled by the Load handler, so the code is neither
              // checked nor changed.
              if (bAdd)
                {
                    string plu_code = txtplu_code.Text.Trim();
                    if (string.IsNullOrEmpty(plu_code))
                    {
                        MessageBox.Show(Resources.str_plu_no_not_null);
                        if (txtplu_code.CanFocus)
                        {
                            txtplu_code.Focus();
                        }
                        return false;
                   }

                   // A code such as 0123 is refused even though it would convert to a positive
                   // number.
                   if(plu_code.Substring(0,1).Equals("0"))
                    {
                        MessageBox.Show(Resources.str_plu_no_not_zero_begin);
                        if (txtplu_code.CanFocus)
                        {
                            txtplu_code.Focus();
                        }
                        return false;
                    }

                    // Catches codes that convert to 0 or fail to convert at all, for example a
                    // value too large for an int.
                    if (StaticFuncs.StrToInt(txtplu_code.Text.Trim(), 0) <= 0)
                    {
                        MessageBox.Show(Resources.str_plu_no_error);
                        if (txtplu_code.CanFocus)
                        {
                            txtplu_code.Focus();
                        }
                        return false;
                    }


                    // Refuses a code that already exists, so an add never creates a second row
                    // with the same plu_code.
                    if (DbHelperSQL.Exists("select * from item_info where plu_code='" + SqlEscape(txtplu_code.Text.Trim()) +"'"))
                    {
                        MessageBox.Show(Resources.str_plu_no_exist +txtplu_code.Text.Trim());
                        return false;
                    }
                }

          ret = true;


            }
            catch (Exception ex)
            {
                // Any exception, such as one from a database lookup, counts as invalid and its
                // message is shown.
                MessageBox.Show(ex.Message);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Reads and converts every input before validation, then writes only when checkDataOk
        /// passes; if validation fails the form stays open so the user can correct the input.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            String str_plu_code = SqlEscape(txtplu_code.Text);
            String str_sub_code = SqlEscape(txtsub_code.Text);
            String str_group_no = SqlEscape(txtgroup_no.Text);
            String str_plu_name = SqlEscape(txtplu_name.Text);
            Decimal str_price = StaticFuncs.StrToDecimal(txtsale_price.Text.Trim(), 0);
            int str_sell_by_days = StaticFuncs.StrToInt(txtsell_by_days.Text.Trim(), 0);
            // The stored count is one more than the list position: the first item saves 1, the
            // second saves 2, and no selection saves 0.
            int str_by_count = cbbby_count.SelectedIndex + 1;
            String str_lableNo = SqlEscape(txtlableNo.Text);
            String str_attach_no = SqlEscape(txtattach_no.Text);
            String strSql = String.Empty;
            String str_discount = chkDiscount.Checked ? "1" : "0";
            String str_openPrice = chkOpenPrice.Checked ? "1" : "0";
            Decimal str_tare = StaticFuncs.StrToDecimal(txtini_tare.Text.Trim(), 0);
            Decimal str_second_price = StaticFuncs.StrToDecimal(txtsecond_price.Text.Trim(), 0);
            // A status with nothing selected is saved as 0.
            int status = cbbStatus.SelectedIndex;
            if (cbbStatus.SelectedIndex < 0)
            {
                status = 0;
            }
            // The UPDATE keys on the plu code and does not set it, which matches the code box
            // being locked while editing.
            if (checkDataOk(b_add_flag == 1))
            {
                if (b_add_flag == 1)
                {
                    strSql = " Insert into item_info(plu_code,sub_code,group_no,plu_name,sale_price,sell_by_days,by_count,lableNo,attach_no,bChgPrice,bDiscount,status,ini_tare,second_price,addTime,updateTime) values('"+str_plu_code+"','"+str_sub_code+
                      "','" +str_group_no+"','"+str_plu_name+"',"+str_price+","+str_sell_by_days+","+str_by_count+",'"+str_lableNo+"','"+str_attach_no+"','"+ str_openPrice + "','"+ str_discount + "',"+ status + "," + str_tare + "," + str_second_price + ",now(),now())";
                }
                else
                {

                    strSql = " update item_info set sub_code='" + str_sub_code + "', group_no = '" + str_group_no + "', plu_name = '" + str_plu_name
                        + "', sale_price = " + str_price + ", second_price = "+str_second_price+", sell_by_days = "+ str_sell_by_days+", by_count = "+str_by_count
                        + ", lableNo = '"+str_lableNo+"', attach_no = '"+str_attach_no+"', bChgPrice = '" + str_openPrice + "', bDiscount = '" + str_discount + "', status = "+ status
                        + ", ini_tare = "+ str_tare + ", updateTime=now() where plu_code='" + str_plu_code +"'";
                }
        
              // The form closes whether or not the write succeeded; only a successful write sets
              // b_edit_ok.
              if (DbHelperSQL.ExecuteSql(strSql) > 0)
              {
                b_edit_ok = 1;
              }
              else
              {
                MessageBox.Show(Resources.str_save_data_error);
              }
              Close();
            }
        }

      /// <summary>
      /// In add mode only the group is preset; in edit mode all controls are filled from the stored
      /// row. The code box is enabled in add mode only.
      /// </summary>
      private void frm_item_edit_Load(object sender, EventArgs e)
      {
        if (b_add_flag == 1)
        {
          this.txtgroup_no.Text = str_group_no;
        }
        else
        {
            // If no row matches, the controls keep their designer defaults.
            DataTable dt = DbHelperSQL.Query("select * from item_info where plu_code='" + SqlEscape(now_item_code) + "'").Tables[0];
            if(dt.Rows.Count > 0)
            {
                this.txtplu_code.Text = dt.Rows[0]["plu_code"].ToString();
                this.txtsub_code.Text = dt.Rows[0]["sub_code"].ToString();
                this.txtgroup_no.Text = dt.Rows[0]["group_no"].ToString();
                this.txtplu_name.Text = dt.Rows[0]["plu_name"].ToString();
                this.txtsale_price.Text = dt.Rows[0]["sale_price"].ToString();
                txtsecond_price.Text = dt.Rows[0]["second_price"].ToString();
                this.txtsell_by_days.Text = dt.Rows[0]["sell_by_days"].ToString();
                // This reverses the +1 used on save, so a stored 1 selects the first entry.
                cbbby_count.SelectedIndex = StaticFuncs.StrToInt(dt.Rows[0]["by_count"].ToString(),0) - 1;
                this.txtlableNo.Text = dt.Rows[0]["lableNo"].ToString();
                this.txtattach_no.Text = dt.Rows[0]["attach_no"].ToString();
                // The flag counts as checked only when its text is "true" in any letter case.
                this.chkDiscount.Checked = dt.Rows[0]["bDiscount"].ToString().ToLower() == "true" ? true : false;
                this.chkOpenPrice.Checked = dt.Rows[0]["bChgPrice"].ToString().ToLower() == "true" ? true : false;
                int status = StaticFuncs.StrToInt(dt.Rows[0]["status"].ToString(),0);
                // Status values other than 0 or 1 are shown as the first entry.
                if (status == 0 || status == 1)
                {
                    cbbStatus.SelectedIndex = status;
                }
                else
                {
                    cbbStatus.SelectedIndex = 0;
                }
                this.txtini_tare.Text = dt.Rows[0]["ini_tare"].ToString();
            }
        }

        this.txtplu_code.Enabled = (b_add_flag == 1);
      }

      private void btnClose_Click(object sender, EventArgs e)
      {
        Close();
      }

      /// <summary>
      /// Allows digits, backspace and a dot. A dot is refused as the first character, and also when
      /// the current text converts to a number but the text with the dot added at the end does not.
      /// For example, with "." as the decimal separator, "12.5" plus "." gives "12.5.", which fails
      /// to convert, so the second dot is blocked.
      /// </summary>
      private void txtsale_price_KeyPress(object sender, KeyPressEventArgs e)
      {
      
       if (e.KeyChar < '0' || e.KeyChar > '9') //不能输入字母等
       {
           if (e.KeyChar != 8 && e.KeyChar !='.')
           {
               e.Handled = true;//不理会该输入
           }
       }
       if (e.KeyChar == '.')
       {
           //第一位不能是小数点
           //如果第一位不是小数点，如果包含小数点，且输入的是小数点，清除字符添加操作。
           if (this.txtsale_price.Text.Length > 0)
           {
               float ft1, yft1;
               bool retint;
               // Records whether the text before the key converts, so a dot is only blocked when
               // it would turn a valid number into an invalid one.
               retint = float.TryParse(this.txtsale_price.Text, out ft1);
               if (float.TryParse((this.txtsale_price.Text + e.KeyChar), out yft1) == false)
               {
                   if (retint == true)
                   {
                       e.Handled = true;//不理会该输入
                       return;
                   }
                   else
                   {
                       e.Handled = false;
                   }
               }
           }
           else
           {
               e.Handled = true;//不理会该输入
           }
       }
    }

      /// <summary>
      /// The class picker runs as a modal dialog, and an empty result leaves the current group
      /// unchanged, so cancelling keeps what was there.
      /// </summary>
      private void btnSelect_Click(object sender, EventArgs e)
      {
        frm_select_class dlg = new frm_select_class();
        dlg.ShowDialog();
        if (!String.IsNullOrEmpty(dlg.ret_class_no))
        {
          txtgroup_no.Text = dlg.ret_class_no;
        }
      }

    /// <summary>
    /// An empty attach number from the dialog leaves the box unchanged.
    /// </summary>
    private void BtnAttach_Click(object sender, EventArgs e)
    {
      frm_select_attach dlg = new frm_select_attach();
      dlg.ShowDialog();
      if (!String.IsNullOrEmpty(dlg.ret_attach_no))
      {
        txtattach_no.Text = dlg.ret_attach_no;
      }
    }

    /// <summary>
    /// Applies the same rules as the sale price filter, but to the tare box.
    /// </summary>
    private void txtini_tare_KeyPress(object sender, KeyPressEventArgs e)
    {

      if (e.KeyChar < '0' || e.KeyChar > '9') //不能输入字母等
      {
        if (e.KeyChar != 8 && e.KeyChar != '.')
        {
          e.Handled = true;//不理会该输入
        }
      }
      if (e.KeyChar == '.')
      {
        //第一位不能是小数点
        //如果第一位不是小数点，如果包含小数点，且输入的是小数点，清除字符添加操作。
        if (this.txtini_tare.Text.Length > 0)
        {
          float ft1, yft1;
          bool retint;
          retint = float.TryParse(this.txtini_tare.Text, out ft1);
          if (float.TryParse((this.txtini_tare.Text + e.KeyChar), out yft1) == false)
          {
            if (retint == true)
            {
              e.Handled = true;//不理会该输入
              return;
            }
            else
            {
              e.Handled = false;
            }
          }
        }
        else
        {
          e.Handled = true;//不理会该输入
        }
      }
    }
  }
}
