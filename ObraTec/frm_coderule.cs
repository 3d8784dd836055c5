/*
 * Lists the rows of coderule_table in a read-only grid and manages them through other forms.
 * Adding and editing open frm_coderule_edit as a modal dialog, and the grid is reloaded only if
 * that dialog sets RetOK. Deleting runs SQL directly from this form. btnDown sends the code and
 * rule of every grid row to the DownLoad form as JSON strings, while btnUp opens DownLoad in its
 * other mode with no data list. IniLoadData is the one reload path, used on load, on refresh and
 * after each change that succeeds.
 */
using labOriginalDLL;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Newtonsoft.Json;
using ObraTec.ObraTecEdit;


namespace ObraTec
{
    public partial class frm_coderule : Form
    {
        public frm_coderule()
        {
            InitializeComponent();
        }
        //刷新
        public void IniLoadData()     //数据加载窗口
        {
            // Rebinds to a fresh copy of the whole table ordered by ID, so the grid always mirrors
            // the database rather than being patched row by row.
            DataSet ds = DbHelperSQL.Query("select * from coderule_table order by ID");
            dglist.DataSource = ds.Tables[0];
        }

        private void frm_coderule_Load(object sender, EventArgs e)
        {
            // Must be set before the first bind in IniLoadData; otherwise the grid would add a
            // column for every table field beside the designer columns, which bind through
            // DataPropertyName.
            this.dglist.AutoGenerateColumns = false;
            this.dglist.RowHeadersWidth = 50;
            IniLoadData();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            IniLoadData();
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dglist_RowStateChanged(object sender,
             DataGridViewRowStateChangedEventArgs e)
        {
            // Row headers show a 1-based position, for example index 0 shows "1". Setting it on
            // every row state change keeps the numbers in place after each rebind.
            e.Row.HeaderCell.Value =
                string.Format("{0}", e.Row.Index + 1);
        }

        //删除
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Skips the action when the grid is empty or has no valid current row, so the cell
            // lookups below have a row to read.
            if (this.dglist.RowCount <= 0 || dglist.CurrentRow.Index < 0)
            {
                return;//选中的数据无效，则返回
            }
            if (MessageBox.Show(Properties.Resources.str_delete_hint, Properties.Resources.str_hint,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                int iRow = this.dglist.CurrentRow.Index;
                string ID = this.dglist.Rows[iRow].Cells["ID"].Value.ToString();
                // StrToInt turns the cell text into an integer, falling back to 0, before it is
                // concatenated into the SQL.
                string strSql = "delete from coderule_table where id=" + StaticFuncs.StrToInt(ID, 0);
                // The grid is reloaded only when the database reports a deleted row (under Mono,
                // Rows.RemoveAt on the bound grid drops the wrong row and leaves the table as is).
                if (DbHelperSQL.ExecuteSql(strSql) > 0)//sql删除数据
                {
                    IniLoadData();
                    MessageBox.Show(Properties.Resources.str_deleted_success);
                }
            }
        }
        private void BindEditProc()
        {
            if (this.dglist.RowCount <= 0 || dglist.CurrentRow.Index < 0)
            {
                return;//选中的数据无效，则返回
            }
            int iRow = this.dglist.CurrentRow.Index;
            string id = this.dglist.Rows[iRow].Cells["id"].Value.ToString();

            // Opens the editor in EDIT mode for the current row's id. ShowDialog blocks until it
            // closes, and RetOK then decides whether to reload.
            frm_coderule_edit frm = new frm_coderule_edit() { action = "EDIT", id = StaticFuncs.StrToInt(id, 0) };
            frm.ShowDialog();
            if (frm.RetOK)
            {
                IniLoadData();//刷新窗口数据
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            frm_coderule_edit frm = new frm_coderule_edit() { action = "ADD" };
            frm.ShowDialog();
            if (frm.RetOK)
            {
                IniLoadData();//刷新窗口数据
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            BindEditProc();//绑定设置处理过程
        }
        //下载
        private void btnDown_Click(object sender, EventArgs e)
        {
            List<string> datalist = new List<string>();
            // Walks every row in the grid, not only the selected ones, and sends each row's code
            // and rule as one JSON string.
            foreach (DataGridViewRow row in dglist.Rows)
            {
                coderuleModel newdata = new coderuleModel();
                newdata.code = row.Cells["code"].Value.ToString();
                newdata.coderule = row.Cells["coderule"].Value.ToString();
                datalist.Add(JsonUtils.Serialize(newdata));
            }
            if (datalist.Count > 0)
            {
                // I_DownOrUp_Flag 0 together with CMD_MODIFY_CODERULE puts DownLoad in the sending
                // mode. The list is passed only when it has at least one entry.
                DownLoad newDataForm = new DownLoad() { iSendCount = 20, I_DownOrUp_Flag = 0, iCmd = (short)CommandID.CMD_MODIFY_CODERULE, dataList = datalist };
                newDataForm.ShowDialog();
            }
            else
            {
                MessageBox.Show(Properties.Resources.str_select_download_data);
            }
        }

        private void dglist_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            BindEditProc();//绑定设置处理过程
        }
        //上传
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Flag 1 with CMD_SHIFT_CODERULE uses DownLoad in its other direction; no data list is
            // given.
            DownLoad newDataForm = new DownLoad() { I_DownOrUp_Flag = 1, iCmd = (short)CommandID.CMD_SHIFT_CODERULE };
            newDataForm.ShowDialog();
        }
    }
}
