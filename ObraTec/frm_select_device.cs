/*
 * Lets the user pick a row from pos_info and returns its posNo in ret_pos_no. Load, Find and Enter
 * in the search box each run queryItem, which rebinds the grid. A double-click on a data row or
 * Save runs selectItem, which stores posNo from the current row and closes the form. The caller
 * reads the field after the form has closed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;

namespace ObraTec
{
    public partial class frm_select_device : Form
    {
        /// <summary>
        /// Stays empty unless selectItem runs on a non-empty grid, since Close leaves it untouched.
        /// </summary>
        public string ret_pos_no = string.Empty;

        public frm_select_device()
        {
            InitializeComponent();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            queryItem();
        }

        private void frm_select_device_Load(object sender, EventArgs e)
        {
            // Header sizing is taken off AutoSize so the fixed 30-pixel height set below is kept,
            // with long header text wrapping inside it.
            dgItemlist.ColumnHeadersHeightSizeMode =
    DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgItemlist.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;              //warp
            dgItemlist.ColumnHeadersHeight = 30;
            queryItem();
        }

       

        private void queryItem()
        {
            // The always-true 1=1 lets the optional filter be appended with a plain " and".
            string sql = "select * from pos_info where 1=1";
            // Doubling each quote keeps it inside the literal, e.g. ab'c becomes ab''c; a blank or
            // all-space key adds no filter and lists every row.
            string item_key = txtKey.Text.Trim().Replace("'", "''");
            if (!string.IsNullOrEmpty(item_key))
            {
                sql += " and (posNo like '%" + item_key + "%')";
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
            // An empty grid returns without closing and leaves ret_pos_no as it was.
            if ((dgItemlist.RowCount <= 0) || (dgItemlist.CurrentRow.Index < 0))
            {
                return;
            }
            int rowindex = dgItemlist.CurrentRow.Index;
            ret_pos_no = dgItemlist.Rows[rowindex].Cells["posNo"].Value.ToString();
            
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
    }
}
