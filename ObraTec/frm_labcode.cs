/*
 * Shows every labcode_table row in a read-only grid ordered by ID, and lets the user add or edit
 * rows through frm_labcode_edit, delete rows, send all rows to a device and fetch rows back.
 * IniLoadData refills the grid in several cases: on load, on refresh, after an edit dialog reports
 * RetOK, after a delete that removed a row, and after each upload dialog closes. Edit and delete
 * both act on the grid's current row, found by its hidden ID column. Download serializes each grid
 * row as a labcodeModel in JSON and passes the list to the DownLoad dialog.
 */
using labOriginalDLL;
using ObraTec.ObraTecEdit;
using ObraTec.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// 标签编码（labcode_table：label_no 对应 code_no）列表：添加、编辑、删除、下发 157、上传 413
    /// </summary>
    public class frm_labcode : Form
    {
        /// <summary>
        /// AutoGenerateColumns is false, so only the columns made by AddColumn show, each bound to
        /// the query field of the same name.
        /// </summary>
        private DataGridView dglist;

        public frm_labcode()
        {
            this.Text = "标签编码";
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(620, 400);
            dglist = new DataGridView
            {
                Name = "dglist", Location = new Point(0, 0), Size = new Size(620, 350), ReadOnly = true,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoGenerateColumns = false,
                BackgroundColor = SystemColors.Window, RowHeadersWidth = 50
            };
            // The ID column is hidden but kept, because BindEditProc and btnDel_Click read the
            // record key from Cells["ID"].
            AddColumn("ID", "ID", 50).Visible = false;
            AddColumn("label_no", "标签编号", 120);
            AddColumn("code_no", "编码规则", 120);
            AddColumn("addTime", "添加时间", 140);
            AddColumn("updateTime", "修改时间", 140);
            // The handler ignores the event arguments, so it edits the grid's current row, not the
            // clicked cell.
            dglist.CellMouseDoubleClick += (s, e) => BindEditProc();
            this.Controls.Add(dglist);
            DeviceEdit.AddButton(this, "btnAdd", "添加", 12, btnAdd_Click);
            DeviceEdit.AddButton(this, "btnSet", "编辑", 98, (s, e) => BindEditProc());
            DeviceEdit.AddButton(this, "btnDel", "删除", 184, btnDel_Click);
            DeviceEdit.AddButton(this, "btnRefresh", "刷新", 270, (s, e) => IniLoadData());
            DeviceEdit.AddButton(this, "btnDown", "下载", 356, btnDown_Click);
            DeviceEdit.AddButton(this, "btnUp", Resources.str_upload, 442, btnUp_Click);
            DeviceEdit.AddButton(this, "BtnExit", "退出", 528, (s, e) => this.Close());
            // The first query is deferred to the Load event rather than run in the constructor.
            this.Load += (s, e) => IniLoadData();
        }

        /// <summary>
        /// Name and DataPropertyName are the same, so a field such as "label_no" is both bound and
        /// looked up by that one name.
        /// </summary>
        private DataGridViewTextBoxColumn AddColumn(string name, string text, int width)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, HeaderText = text, Width = width };
            dglist.Columns.Add(col);
            return col;
        }

        public void IniLoadData()
        {
            // Each call replaces the whole data source with the first table of a fresh query.
            dglist.DataSource = DbHelperSQL.Query("select * from labcode_table order by ID").Tables[0];
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // "ADD" makes the dialog skip loading a row and check that the label number is not
            // already used.
            frm_labcode_edit frm = new frm_labcode_edit() { action = "ADD" };
            frm.ShowDialog();
            // RetOK is set only when the dialog wrote a row, so cancelling leaves the grid as it
            // is.
            if (frm.RetOK)
            {
                IniLoadData();
            }
        }

        private void BindEditProc()
        {
            if (dglist.RowCount <= 0 || dglist.CurrentRow == null)
            {
                return;
            }
            // The ID cell's text is turned into the key that the edit dialog uses to load and
            // update that row.
            int id = StaticFuncs.StrToInt(dglist.CurrentRow.Cells["ID"].Value.ToString(), 0);
            frm_labcode_edit frm = new frm_labcode_edit() { action = "EDIT", id = id };
            frm.ShowDialog();
            if (frm.RetOK)
            {
                IniLoadData();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dglist.RowCount <= 0 || dglist.CurrentRow == null)
            {
                return;
            }
            if (MessageBox.Show(Resources.str_delete_hint, Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                int id = StaticFuncs.StrToInt(dglist.CurrentRow.Cells["ID"].Value.ToString(), 0);
                // The refresh and the success message come only when the delete reports at least
                // one affected row; otherwise nothing is shown.
                if (DbHelperSQL.ExecuteSql("delete from labcode_table where ID=?", new OleDbParameter("ID", id)) > 0)
                {
                    IniLoadData();
                    MessageBox.Show(Resources.str_deleted_success);
                }
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            List<string> datalist = new List<string>();
            // Every row in the grid is sent, whether or not it is selected.
            foreach (DataGridViewRow row in dglist.Rows)
            {
                labcodeModel newdata = new labcodeModel();
                newdata.label_no = row.Cells["label_no"].Value.ToString();
                newdata.code_no = row.Cells["code_no"].Value.ToString();
                datalist.Add(JsonUtils.Serialize(newdata));
            }
            // The list is empty only when the grid has no rows.
            if (datalist.Count > 0)
            {
                // Sending uses direction flag 0 with CMD_MODIFY_COMBIN_CODE; the upload button
                // uses flag 1 with CMD_SHIFT_COMBIN_CODE and passes no data.
                new DownLoad() { iSendCount = 20, I_DownOrUp_Flag = 0, iCmd = (short)CommandID.CMD_MODIFY_COMBIN_CODE, dataList = datalist }.ShowDialog();
            }
            else
            {
                MessageBox.Show(Resources.str_select_download_data);
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            new DownLoad() { I_DownOrUp_Flag = 1, iCmd = (short)CommandID.CMD_SHIFT_COMBIN_CODE }.ShowDialog();
            // The grid reloads after the dialog closes, because no result is read back from it.
            IniLoadData();
        }
    }
}
