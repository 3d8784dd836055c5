/*
 * Lists class_info in a grid sorted by class_no and starts the other class actions from it:
 * frm_class_edit for add and edit, a direct delete, and the DownLoad dialog to send every listed
 * class (flag 0) or receive classes (flag 1). The grid is bound to the query's DataTable, and edit
 * and delete read the row key from the hidden ID column of the current row. Add, edit and upload
 * reload the table afterwards; delete removes the row from the bound table instead.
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
    /// 商品类别：列表、添加、编辑、删除 class_info，下传 151，上传 407
    /// </summary>
    public class frm_class_list : Form
    {
        /// <summary>
        /// Columns come only from AddColumn because AutoGenerateColumns is off.
        /// </summary>
        protected DataGridView dglist;
        protected FlowLayoutPanel pnlButtom;

        public frm_class_list()
        {
            this.Text = "商品类别";
            this.ClientSize = new Size(700, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            dglist = new DataGridView
            {
                Name = "dglist", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AutoGenerateColumns = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                BackgroundColor = SystemColors.Window, RowHeadersWidth = 50
            };
            // Hidden but still needed: edit and delete read the row key from this cell.
            AddColumn("ID", "ID", 50).Visible = false;
            AddColumn("class_no", "类别代码", 100);
            AddColumn("class_name", "类别名称", 160);
            AddColumn("parent_code", "上级类别代码", 100);
            AddColumn("addTime", "添加时间", 140);
            AddColumn("updateTime", "修改时间", 140);
            // Shows a 1-based row number in each row header, so the first row reads 1.
            dglist.RowStateChanged += (s, e) => e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
            // RowIndex -1 is the header row, so double-clicking a column header does nothing.
            dglist.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) RowDoubleClick(); };
            pnlButtom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, Padding = new Padding(6) };
            // The Fill grid is added before the bottom panel; WinForms docks in reverse z-order,
            // so the panel takes its strip first and the grid fills the rest.
            this.Controls.Add(dglist);
            this.Controls.Add(pnlButtom);
            AddButton("btnAdd", "添加", btnAdd_Click);
            AddButton("btnEdit", "编辑", (s, e) => BindEditProc());
            AddButton("btnDel", "删除", btnDel_Click);
            AddButton("btnRefresh", "刷新", (s, e) => IniLoadData());
            AddButton("btnDown", "下传", btnDown_Click);
            AddButton("btnUp", "上传", btnUp_Click);
            AddButton("BtnExit", "退出", (s, e) => this.Close());
            this.Load += (s, e) => IniLoadData();
        }

        private DataGridViewTextBoxColumn AddColumn(string name, string header, int width)
        {
            // DataPropertyName equals the column name, so each name must match a class_info column
            // for its value to show.
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, HeaderText = header, Width = width };
            dglist.Columns.Add(col);
            return col;
        }

        /// <summary>
        /// Buttons are appended to pnlButtom in call order, so the constructor's order is the
        /// left-to-right order on screen.
        /// </summary>
        protected Button AddButton(string name, string text, EventHandler click)
        {
            Button btn = new Button { Name = name, Text = text, Size = new Size(80, 28) };
            btn.Click += click;
            pnlButtom.Controls.Add(btn);
            return btn;
        }

        //刷新
        public void IniLoadData()
        {
            // Queries the whole table again each time; used on load, refresh and after add, edit
            // and upload.
            dglist.DataSource = DbHelperSQL.Query("select * from class_info order by class_no").Tables[0];
        }

        /// <summary>
        /// Virtual so a subclass can change what a row double-click does; here it opens the edit
        /// dialog.
        /// </summary>
        protected virtual void RowDoubleClick()
        {
            BindEditProc();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            frm_class_edit frm = new frm_class_edit() { action = "ADD" };
            frm.ShowDialog();
            if (frm.RetOK)
            {
                IniLoadData();
            }
        }

        private void BindEditProc()
        {
            // Does nothing on an empty grid or without a current row.
            if (dglist.RowCount <= 0 || dglist.CurrentRow == null)
            {
                return;
            }
            // 0 is the fallback passed to StrToInt for the ID.
            frm_class_edit frm = new frm_class_edit() { action = "EDIT", id = StaticFuncs.StrToInt(dglist.CurrentRow.Cells["ID"].Value.ToString(), 0) };
            frm.ShowDialog();
            if (frm.RetOK)
            {
                IniLoadData();
            }
        }

        //删除
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dglist.RowCount <= 0 || dglist.CurrentRow == null)
            {
                return;
            }
            if (MessageBox.Show(Resources.str_delete_hint, Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                int id = StaticFuncs.StrToInt(dglist.CurrentRow.Cells["ID"].Value.ToString(), 0);
                // The database row is deleted first, and only when a row was affected is the
                // matching DataRowView removed from the bound table, which updates the grid
                // without another query.
                if (DbHelperSQL.ExecuteSql("delete from class_info where ID=?", new OleDbParameter("ID", id)) > 0)
                {
                    ((DataRowView)dglist.CurrentRow.DataBoundItem).Delete();
                    MessageBox.Show(Resources.str_deleted_success);
                }
            }
        }

        //下传：所有行
        private void btnDown_Click(object sender, EventArgs e)
        {
            List<string> datalist = new List<string>();
            // Goes through every grid row, not only the selected one, and serializes each as a
            // classModel JSON string.
            foreach (DataGridViewRow row in dglist.Rows)
            {
                classModel newdata = new classModel();
                newdata.class_no = row.Cells["class_no"].Value.ToString();
                newdata.class_name = row.Cells["class_name"].Value.ToString();
                newdata.parent_code = row.Cells["parent_code"].Value.ToString();
                datalist.Add(JsonUtils.Serialize(newdata));
            }
            // An empty grid gives no data and only a message.
            if (datalist.Count > 0)
            {
                // The DownLoad dialog gets flag 0, the add-class command, the JSON list and an
                // iSendCount of 20.
                new DownLoad() { iSendCount = 20, I_DownOrUp_Flag = 0, iCmd = (short)CommandID.CMD_ADD_CLASS, dataList = datalist }.ShowDialog();
            }
            else
            {
                MessageBox.Show(Resources.str_select_download_data);
            }
        }

        //上传
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Uses flag 1 and the class-data command with no data list, then reloads whatever
            // happened in the dialog.
            new DownLoad() { I_DownOrUp_Flag = 1, iCmd = (short)CommandID.CMD_SHIFT_CLASS_DATA }.ShowDialog();
            IniLoadData();
        }
    }
}
