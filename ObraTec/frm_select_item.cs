/*
 * Lets the user pick an item from item_info and returns its plu_code and plu_name in public
 * fields, with ret_ok telling the caller whether to use them. queryItem filters on three columns
 * and rebinds the grid; it runs on Load, Find and Enter. A double-click on a data row or Save
 * copies the current row and closes. Clear closes with an empty code and name but ret_ok true,
 * while Close leaves ret_ok false, so a caller can tell a cleared choice from a cancelled one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;

namespace ObraTec
{
    public partial class frm_select_item : Form
    {
        /// <summary>
        /// Reset to false on each Load, and set true only by selectItem or btnClear_Click.
        /// </summary>
        public bool ret_ok;

        public string ret_item_no = string.Empty;
        public string ret_item_name = string.Empty;

        public frm_select_item()
        {
            InitializeComponent();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            queryItem();
        }

        private void frm_select_item_Load(object sender, EventArgs e)
        {
            dgItemlist.ColumnHeadersHeightSizeMode =
    DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgItemlist.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;              //warp
            dgItemlist.ColumnHeadersHeight = 30;
            ret_ok = false;
            queryItem();
        }

       

        private void queryItem()
        {
            // The always-true 1=1 lets the optional filter be appended with a plain " and".
            string sql = "select * from item_info where 1=1";
            // Doubling each quote keeps it inside the literals below; a blank or all-space key
            // adds no filter and lists every item.
            string item_key = txtKey.Text.Trim().Replace("'", "''");
            if (!string.IsNullOrEmpty(item_key))
            {
                // A row matches if any one of the three columns contains the key. With key 12, a
                // row whose plu_code is A120 matches even when sub_code and plu_name do not.
                sql += " and (plu_code like '%" + item_key + "%' or sub_code like '%" + item_key + "%' or plu_name like '%" + item_key + "%')";
            }
            DataSet ds = DbHelperSQL.Query(sql);
            dgItemlist.DataSource = ds.Tables[0];
        }

        /// <summary>
        /// 设置行的标题，自定义行标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgItemlist_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);//（在行首显示行号，从1开始）
        }

        private void dgItemlist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                selectItem();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            selectItem();
        }

        /// <summary>
        /// 选择
        /// </summary>
        private void selectItem()
        {
            // An empty grid returns without closing, so ret_ok and both return fields keep their
            // values.
            if ((dgItemlist.RowCount <= 0) || (dgItemlist.CurrentRow.Index < 0))
            {
                return;
            }
            int rowindex = dgItemlist.CurrentRow.Index;
            ret_item_no = dgItemlist.Rows[rowindex].Cells["plu_code"].Value.ToString();
            ret_item_name = dgItemlist.Rows[rowindex].Cells["plu_name"].Value.ToString();
            ret_ok = true;
            this.Close();
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                queryItem();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns a blank choice that the caller still accepts, because ret_ok is set true here,
        /// unlike btnClose_Click.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ret_item_no = string.Empty;
            ret_item_name = string.Empty;
            ret_ok = true;
            this.Close();
        }
    }
}
