/*
 * Shows the item_info table in a grid, filtered by the category tree and a search key, and drives
 * single-item add, edit and delete, batch field changes on checked rows, Excel export and import,
 * and sending items to or fetching them from a device through the DownLoad dialog. queryItem is
 * the only place that binds the grid, and it reruns after a category pick, a search, or a
 * successful add or edit. Every batch handler reads the integer flag in column 0 (bSelect) and
 * follows the same pattern: show panelTip, loop over all rows, run one SQL statement per checked
 * row, copy the new value into that row's cell, then hide the panel in finally. Deletes remove the
 * bound DataRowView instead of querying again, so the grid keeps the rows it already shows.
 */
using labOriginalDLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;

namespace ObraTec
{
    public partial class frm_item_list : Form
    {
        /// <summary>
        /// Builds value-to-text lookup tables for the two combo columns, so the numeric by_count
        /// and status values stored in item_info show as localized text in the grid.
        /// </summary>
        public frm_item_list()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it needs the grid's designer columns to
            // exist.
            StaticFuncs.PaintIntCheckBoxes(dgItemlist);

            // by_count lookup: 0 maps to an empty label, 1 to "by weight" and 2 to "by count". The
            // value column is typed byte so it compares correctly with the values the query
            // returns.
            DataTable dtCount = new DataTable();
            dtCount.Columns.Add("text");
            dtCount.Columns.Add("value",typeof(byte));
            dtCount.Rows.Add("", 0);
            dtCount.Rows.Add(Properties.Resources.str_by_weight, 1);
            dtCount.Rows.Add(Properties.Resources.str_by_count, 2);

            DataGridViewComboBoxColumn colByCount = dgItemlist.Columns["by_count"] as DataGridViewComboBoxColumn;
            colByCount.DataPropertyName = "by_count";
            colByCount.DataSource = dtCount.DefaultView;
            colByCount.DisplayMember = "text";
            colByCount.ValueMember = "value";

            // status lookup: 0 is normal and 1 is not for sale. The batch handlers for status
            // write these same two codes.
            DataTable dt_status = new DataTable();
            dt_status.Columns.Add("text");
            dt_status.Columns.Add("value", typeof(byte));
            dt_status.Rows.Add(Properties.Resources.str_normal, 0);
            dt_status.Rows.Add(Properties.Resources.str_not_sell, 1);

            DataGridViewComboBoxColumn colStatus = dgItemlist.Columns["status"] as DataGridViewComboBoxColumn;
            colStatus.DataPropertyName = "status";
            colStatus.DataSource = dt_status.DefaultView;
            colStatus.DisplayMember = "text";
            colStatus.ValueMember = "value";

            // A DataGridView shows its own error dialog when no DataError handler is attached.
            // That happens, for example, when a combo cell's value is not among its items. The
            // empty handler suppresses that dialog, and the grid keeps running.
            dgItemlist.DataError += (sender, e) =>
            {
            };
        }

        #region 自定义

        //查询按钮
        private void btnFind_Click(object sender, EventArgs e)
        {
            queryItem();
        }

        //初始化商品分类
        void iniClassTree()
        {
            // Clearing first replaces the node the designer loads from resources. The tree is then
            // rebuilt from class_info under one root tagged "ALL", which queryItem reads as "no
            // category filter".
            tv_class.Nodes.Clear();

            TreeNode treeNode = new TreeNode();
            treeNode.Text = Properties.Resources.str_item_category;
            treeNode.Tag = "ALL";
            tv_class.Nodes.Add(treeNode);
            // An empty parent code selects the top-level classes. setTreeView then descends from
            // there.
            setTreeView(treeNode, "");

            tv_class.ExpandAll();
        }

        /// <summary>
        /// Adds one child node per class_info row whose parent_code equals parent_code, and
        /// recurses into each child with its own class_no. In this way the whole hierarchy is built
        /// depth first.
        /// </summary>
        private void setTreeView(TreeNode treeNode, string parent_code)
        {
            // IsNull is mapped to '' so that classes with a NULL parent and those with an empty
            // parent both count as top level. The quote-doubling keeps a class code containing '
            // from ending the SQL string early.
            DataTable dt = DbHelperSQL.Query("select * from class_info where iif(IsNull(parent_code),'',parent_code)='" + parent_code.Replace("'", "''") + "'").Tables[0];
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    TreeNode childNode = new TreeNode();
                    // Label and tag example: class_no "01" with class_name "Fruit" gives the text
                    // "[01]Fruit" and the tag "01". queryItem later uses that tag as a group_no
                    // prefix.
                    childNode.Text = "[" + dr["class_no"].ToString() + "]" + dr["class_name"].ToString();
                    childNode.Tag = dr["class_no"].ToString();
                    treeNode.Nodes.Add(childNode);
                    setTreeView(childNode, (string)childNode.Tag);
                }
            }
        }
        #endregion


        private void frm_item_list_Load(object sender, EventArgs e)
        {
            // The tree is built before the first query. On that first run queryItem finds no
            // selected node and lists every item.
            iniClassTree();
            dgItemlist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgItemlist.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // With resizing disabled and wrapping on, long header texts wrap inside a fixed
            // 30-pixel header row instead of growing it.
            dgItemlist.ColumnHeadersHeight = 30;
            queryItem();
        }

        #region 商品查询
        private void queryItem()
        {
            // "0 as bSelect" gives every row an unchecked integer flag, which the click and batch
            // handlers cast with (int). "where 1=1" lets each optional filter be appended with a
            // plain " and ...".
            string sqlStr = @"select 0 as bSelect,ID,plu_code,sub_code,group_no,plu_name,sale_price,sell_by_days,by_count,lableNo,attach_no,bChgPrice,bDiscount,status,ini_tare,second_price,addTime,updateTime from item_info where 1=1";
            //类别条件
            if (tv_class.SelectedNode != null)
            {
                // The tag holds either "ALL" (root node) or a class_no (child node), as set in
                // iniClassTree.
                string classCode = (string)tv_class.SelectedNode.Tag;
                if (classCode != "ALL")
                {
                    // This is a prefix match. Tag "01" matches group_no "01", "0102" and "01A", so
                    // a parent node also lists items whose group codes extend its own code.
                    sqlStr += " and group_no like '" + classCode.Replace("'", "''") + "%'";
                }
            }

            //查询条件
            string key = txtKey.Text.Trim().Replace("'", "''");
            // An empty or all-blank key adds no condition. Trim runs before the quote-doubling, so
            // only leading or trailing spaces are ignored.
            if (!string.IsNullOrEmpty(key))
            {
                // The key is matched as a substring of any of the three columns. For example, key
                // "12" matches plu_code "A123" as well as a name containing "12".
                sqlStr += " and (plu_code like '%" + key + "%' or plu_name like '%" + key + "%' or sub_code like '%" + key + "%')";
            }

            // Binding a fresh table drops all check marks and any unsaved grid edits, because
            // bSelect is always returned as 0.
            DataSet ds = DbHelperSQL.Query(sqlStr);
            dgItemlist.DataSource = ds.Tables[0];
        }

        /// <summary>
        /// 类别选择事件
        /// </summary>
        private void tv_class_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every category change runs a new query. The text in txtKey is kept and combined with
            // the new category.
            queryItem();
        }
        #endregion

        //商品添加事件
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // A new item starts in the selected category. With the root node or nothing selected
            // it passes an empty string.
            string strClassCode = string.Empty;
            if (tv_class.SelectedNode != null && (string)tv_class.SelectedNode.Tag != "ALL")
            {
                // With the root node or nothing selected it passes an empty string.
                strClassCode = (string)tv_class.SelectedNode.Tag;
            }

            // b_add_flag 1 opens the edit form in add mode. The form's b_edit_ok field is read
            // after the modal dialog closes.
            frm_item_edit frm = new frm_item_edit();
            frm.b_add_flag = 1;
            frm.str_group_no = strClassCode;
            frm.ShowDialog();
            // The list is queried again only when the edit form reports success, so cancelling
            // leaves the grid and its check marks untouched.
            if (frm.b_edit_ok == 1)
            {
                queryItem();
            }
        }

        //编辑按钮
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The Edit button and a double click share openItemEdit, so both act on the current
            // row.
            openItemEdit();
        }

        //打开编辑窗口
        private void openItemEdit()
        {
            // Returns at once on an empty grid. Otherwise the current row's plu_code is the key
            // passed to the edit form.
            if (dgItemlist.RowCount <= 0 || dgItemlist.CurrentRow.Index < 0) return;
            int index = dgItemlist.CurrentRow.Index;
            string code = dgItemlist.Rows[index].Cells["plu_code"].Value.ToString();
            frm_item_edit frm = new frm_item_edit();
            // b_add_flag 0 with now_item_code puts the edit form in edit mode for that one item.
            frm.b_add_flag = 0;
            frm.now_item_code = code;
            frm.ShowDialog();
            if (frm.b_edit_ok == 1)
            {
                // After a successful edit the list is queried again, which also clears every check
                // mark.
                queryItem();
                // The cursor goes back to the same row index, but only if that many rows still
                // exist. Column 5 is plu_name in the designer's column order (bSelect, ID,
                // plu_code, sub_code, group_no, plu_name). After the new query that index may hold
                // a different item.
                if (dgItemlist.RowCount > index)
                {
                    dgItemlist.CurrentCell = dgItemlist[5, index];
                }
            }
        }
        
        
        //商品删除事件
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Unlike the batch delete in the menu, this deletes only the current row, not the
            // checked rows.
            if (dgItemlist.RowCount <= 0 || dgItemlist.CurrentRow.Index < 0) return;
            if (MessageBox.Show(Properties.Resources.str_delete_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                int index = dgItemlist.CurrentRow.Index;
                string code = dgItemlist.Rows[index].Cells["plu_code"].Value.ToString();
                // The delete matches on plu_code, so every item_info row with that code is
                // removed. The grid is changed only when at least one row was affected.
                if (DbHelperSQL.ExecuteSql("Delete from item_info where plu_code='" + code.Replace("'", "''") + "'") > 0)
                {
                    // Only the bound row is removed (Mono's Rows.RemoveAt leaves it in the table, so
                    // the grid would show stale rows); the list is not requeried.
                    ((DataRowView)dgItemlist.CurrentRow.DataBoundItem).Delete();
                    // Update only repaints the grid. Nothing is written back to the database here.
                    dgItemlist.Update();
                    MessageBox.Show(Properties.Resources.str_deleted_success);
                }
            }

        }

        //行号
        private void dgItemlist_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // The row header shows a 1-based row number; for example, row index 0 shows "1". It is
            // set again whenever a row's state changes.
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        //双击编辑
        private void dgItemlist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            openItemEdit();
        }

        private void dgItemlist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid and the column are read-only, so a checkbox click does nothing by itself.
            // This handler toggles the flag in code, and only for clicks in column 0 on a data row
            // (not the header).
            if (e.RowIndex >= 0 && dgItemlist.CurrentCell != null && dgItemlist.CurrentCell.ColumnIndex == 0)
            {
                try
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dgItemlist.Rows[dgItemlist.CurrentCell.RowIndex].Cells[0];
                    // null counts as unchecked and becomes 1. Otherwise 1 becomes 0 and any other
                    // integer becomes 1. If the value is not an int, the cast throws and the empty
                    // catch leaves the cell unchanged.
                    if (chk.Value == null)
                        chk.Value = 1;
                    else if ((int)chk.Value == 1)
                        chk.Value = 0;
                    else
                        chk.Value = 1;
                }
                catch
                {
                }
            }
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            // Passes true to mark every row.
            Select(true);
        }

        /// <summary>
        /// With all set to true, each row's flag is set to true. With false, each row's flag is
        /// flipped: 1 becomes 0 and anything else becomes 1. Any exception ends the loop silently
        /// at that row, so rows after it keep their old state.
        /// </summary>
        public void Select(bool all)
        {
            try
            {
                for (int i = 0; i < dgItemlist.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dgItemlist.Rows[i].Cells[0];
                    if (all)
                        chk.Value = all;
                    else if ((int)chk.Value == 1)
                        chk.Value = 0;
                    else
                        chk.Value = 1;
                }
            }
            catch
            {
            }
        }

        private void btnNoAll_Click(object sender, EventArgs e)
        {
            // Select(false) inverts each row's check rather than clearing it, so rows that were
            // unchecked end up checked.
            Select(false);
        }

        //商品下传
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Each checked row becomes one JSON-serialized pluModel string. The list is handed to
            // the DownLoad dialog, which sends it with the add-item command.
            List<string> datalist = new List<string>();
            foreach (DataGridViewRow row in dgItemlist.Rows)
            {
                // The checked test casts the flag to int. A row counts only when its value is
                // exactly 1.
                if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                {
                    pluModel p = new pluModel();
                    p.plu_code = row.Cells["plu_code"].Value.ToString();
                    p.sub_code = row.Cells["sub_code"].Value.ToString();
                    p.group_no = row.Cells["group_no"].Value.ToString();
                    p.plu_name = row.Cells["plu_name"].Value.ToString();
                    p.sale_price = StaticFuncs.StrToDecimal(row.Cells["sale_price"].Value.ToString(), 0);
                    p.second_price = StaticFuncs.StrToDecimal(row.Cells["second_price"].Value.ToString(), 0);
                    p.sell_by_days = StaticFuncs.StrToInt(row.Cells["sell_by_days"].Value.ToString(), 0);
                    p.by_count = StaticFuncs.StrToInt(row.Cells["by_count"].Value.ToString(), 0);
                    p.lableNo = row.Cells["lableNo"].Value.ToString();
                    p.attach_no = row.Cells["attach_no"].Value.ToString();
                    // The flag is read through its text, so it is set both for a bool true (shown
                    // as "True") and for the "True" string that the batch handlers write. Any
                    // other text gives 0.
                    p.open_price =(byte)(row.Cells["bChgPrice"].Value.ToString().ToLower().Equals("true") ? 1 : 0);
                    p.by_discount = (byte)(row.Cells["bDiscount"].Value.ToString().ToLower().Equals("true") ? 1 : 0);
                    p.ini_tare = StaticFuncs.StrToDecimal(row.Cells["ini_tare"].Value.ToString(), 0);
                    // status is stored as 0 or 1 (see the constructor's lookup) and narrowed to
                    // byte for the model.
                    p.status = (byte)StaticFuncs.StrToInt(row.Cells["status"].Value.ToString(), 0);
                    datalist.Add(JsonUtils.Serialize(p));
                }
            }
            // With no checked rows, no dialog opens and a hint asks the user to select data first.
            if (datalist.Count > 0)
            {

                // I_DownOrUp_Flag 0 means sending to the device here. iSendCount 10 goes to the
                // dialog along with the command ID and the serialized rows.
                DownLoad frm = new DownLoad()
                {
                    iSendCount = 10,
                    I_DownOrUp_Flag = 0,
                    iCmd = (short)CommandID.CMD_ADD_ITEM,
                    dataList = datalist
                };
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show(Properties.Resources.str_select_download_data);
            }
        }

        //商品上传
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Flag 1 and the shift-PLU command, with no data list. The grid is not queried again
            // after the dialog closes.
            DownLoad frm = new DownLoad()
            {
                I_DownOrUp_Flag = 1,
                iCmd = (short)CommandID.CMD_SHIFT_PLU_DATA
            };
            frm.ShowDialog();
        }

        //菜单-更多
        private void btnMore_Click(object sender, EventArgs e)
        {
            // Opens the batch menu just below the button: x offset 0, y offset equal to the
            // button's height.
            MenuMore.Show(btnMore, 0, btnMore.Height);
        }

        //菜单-批量编辑-商品分类
        private void ClassToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Batch category change for checked rows. The dialog supplies str_group_no and reports
            // success through b_edit_ok.
            frm_batch_classedit frm = new frm_batch_classedit();
            frm.ShowDialog();
            if (frm.b_edit_ok == 1)
            {
                string str_group_no = frm.str_group_no;
                int changenum = 0;
                // The bar advances once for every row, checked or not, so it reaches Maximum
                // exactly at the end of the loop.
                progressBar1.Maximum = dgItemlist.Rows.Count;
                progressBar1.Value = 0;
                panelTip.Visible = true;
                try
                {
                    foreach (DataGridViewRow row in dgItemlist.Rows)
                    {
                        if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                        {
                            // changenum counts checked rows, not successful updates. The success
                            // message therefore appears whenever any row was checked, even if
                            // every UPDATE affected 0 rows.
                            ++changenum;
                            string code = row.Cells["plu_code"].Value.ToString();

                            // A null group number is written as an empty string. Both codes are
                            // quote-doubled.
                            if (DbHelperSQL.ExecuteSql("update item_info set group_no='" + (str_group_no ?? "").Replace("'", "''") + "' where plu_code='" + code.Replace("'", "''") + "'") > 0)
                            {
                                // Only the cell is updated, so the row stays visible even if it no
                                // longer matches the current category filter.
                                row.Cells["group_no"].Value = str_group_no;
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                        // DoEvents lets the progress bar and panel repaint while the loop runs on
                        // the UI thread. It also processes other pending input during the loop.
                        System.Windows.Forms.Application.DoEvents();
                    }
                    if (changenum > 0)
                    {
                        dgItemlist.Update();
                        MessageBox.Show(Properties.Resources.str_edit_success);
                    }
                }
                finally
                {
                    // finally hides the panel even when a database call or a cast throws partway
                    // through. Rows already updated stay changed.
                    panelTip.Visible = false;
                }
            }
        }
        
        //菜单-批量编辑-称重类型
        private void PriceTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same batch pattern as the category change, for the weighing type. ret_by_count is an
            // integer and is written without quotes.
            frm_batch_pricetype frm = new frm_batch_pricetype();
            frm.ShowDialog();
            if (frm.b_edit_ok == 1)
            {
                int by_count = frm.ret_by_count;
                int changenum = 0;
                progressBar1.Maximum = dgItemlist.Rows.Count;
                progressBar1.Value = 0;
                panelTip.Visible = true;
                try
                {
                    foreach (DataGridViewRow row in dgItemlist.Rows)
                    {
                        if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                        {
                            ++changenum;
                            string code = row.Cells["plu_code"].Value.ToString();
                            // The value is placed into the SQL as a number. With the constructor's
                            // lookup, 1 means by weight and 2 means by count.
                            if (DbHelperSQL.ExecuteSql("update item_info set by_count=" + by_count + " where plu_code='" + code.Replace("'", "''") + "'") > 0)
                            {
                                row.Cells["by_count"].Value = by_count;
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    if (changenum > 0)
                    {
                        dgItemlist.Update();
                        MessageBox.Show(Properties.Resources.str_edit_success);
                    }
                }
                finally
                {
                    panelTip.Visible = false;
                }
            }
        }

        //菜单-批量编辑-保质期
        private void byDaysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same batch pattern for sell-by days. The integer from the dialog is written unquoted
            // into sell_by_days and copied into the cell.
            frm_batch_byDays frm = new frm_batch_byDays();
            frm.ShowDialog();
            if (frm.b_edit_ok == 1)
            {
                int by_days = frm.ret_by_days;
                int changenum = 0;
                progressBar1.Maximum = dgItemlist.Rows.Count;
                progressBar1.Value = 0;
                panelTip.Visible = true;
                try
                {
                    foreach (DataGridViewRow row in dgItemlist.Rows)
                    {
                        if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                        {
                            ++changenum;
                            string code = row.Cells["plu_code"].Value.ToString();
                            if (DbHelperSQL.ExecuteSql("update item_info set sell_by_days=" + by_days + " where plu_code='" + code.Replace("'", "''") + "'") > 0)
                            {
                                row.Cells["sell_by_days"].Value = by_days;
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    if (changenum > 0)
                    {
                        dgItemlist.Update();
                        MessageBox.Show(Properties.Resources.str_edit_success);
                    }
                }
                finally
                {
                    panelTip.Visible = false;
                }
            }
        }

        private void btnExcelOut_Click(object sender, EventArgs e)
        {
            // Nothing happens when the grid is empty.
            int n = dgItemlist.Rows.Count;
            if (n > 0)
            {
                // This local dialog hides the designer's saveFileDialog field. The filter, title
                // and default name set here are the ones in effect.
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Execl files (*.xls)|*.xls";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.Title = "Export Excel File";
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                // The default name is today's date in yyyy-MM-dd form followed by "_Item Data".
                // The .xls extension comes from the filter.
                saveFileDialog.FileName = string.Format("{0}_{1}", DateTime.Now.ToString("yyyy-MM-dd"), "Item Data");
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = saveFileDialog.FileName;
                    // Centres the progress panel in the form before showing it, using integer
                    // division of the size differences.
                    panelTip.Location = new System.Drawing.Point((this.Size.Width - this.panelTip.Size.Width) / 2, (this.Size.Height - this.panelTip.Size.Height) / 2);
                    progressBar1.Maximum = n;
                    progressBar1.Value = 0;
                    panelTip.Visible = true;
                    try
                    {
                        // Exports the bound DataTable that queryItem set, together with its
                        // bSelect column. The progress bar is passed in for the helper to advance,
                        // and a return of 0 is the only result treated as success.
                        if (ExcelHelper.TableToExcelForXLSX2003((DataTable)this.dgItemlist.DataSource, fileName, "Item List", this.progressBar1) == 0)
                        {
                            MessageBox.Show(Properties.Resources.str_save_success);
                        }
                    }
                    finally
                    {
                        panelTip.Visible = false;
                    }
                }
            }
        }

        private void btnExcelIn_Click(object sender, EventArgs e)
        {
            // Opens the import dialog modally. The grid is not queried again afterwards, so
            // imported items appear only after the next query.
            new frm_excelImport_item().ShowDialog();
        }

        private void DelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The guard checks the current row, but the deletion itself acts on the checked rows.
            if (dgItemlist.RowCount <= 0 || dgItemlist.CurrentRow.Index < 0) return;
            if (MessageBox.Show(Properties.Resources.str_delete_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // Rows whose DELETE succeeded are collected first and removed from the bound table
                // after the loop. This keeps the Rows collection from changing while foreach is
                // enumerating it.
                List<System.Windows.Forms.DataGridViewRow> deleteDgList = new List<System.Windows.Forms.DataGridViewRow>();

                progressBar1.Maximum = dgItemlist.Rows.Count;
                progressBar1.Value = 0;
                panelTip.Visible = true;
                try
                {
                    foreach (DataGridViewRow row in dgItemlist.Rows)
                    {
                        if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                        {
                            string code = row.Cells["plu_code"].Value.ToString();
                            // The delete matches on plu_code, so every item_info row sharing that
                            // code is removed.
                            if (DbHelperSQL.ExecuteSql("Delete from item_info where plu_code='" + code.Replace("'", "''") + "'") > 0)
                            {
                                deleteDgList.Add(row);
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                        Application.DoEvents();
                    }
                    // The success message appears only if at least one DELETE affected a row.
                    if (deleteDgList.Count > 0)
                    {
                        for (int i = 0; i < deleteDgList.Count; i++)
                        {
                            ((DataRowView)deleteDgList[i].DataBoundItem).Delete();
                        }
                        dgItemlist.Update();
                        MessageBox.Show(Properties.Resources.str_deleted_success);
                    }
                }
                finally
                {
                    panelTip.Visible = false;
                }
            }
        }

        //菜单-批量编辑-条码起始号
        private void AttachToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Batch attach number change. The dialog returns an integer in ret_by_attachno.
            frm_batch_itemAttach frm = new frm_batch_itemAttach();
            frm.ShowDialog();
            if (frm.b_edit_ok == 1)
            {
                // -1 is handled as a special value: each item's attach_no becomes its own
                // plu_code. For example, code "1001" gets attach_no "1001", while 5 sets attach_no
                // to 5 for every checked row.
                int attach_no = frm.ret_by_attachno;
                int changenum = 0;
                progressBar1.Maximum = dgItemlist.Rows.Count;
                progressBar1.Value = 0;
                panelTip.Visible = true;
                try
                {
                    foreach (DataGridViewRow row in dgItemlist.Rows)
                    {
                        if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                        {
                            ++changenum;
                            string code = row.Cells["plu_code"].Value.ToString();
                            string sqlStr = "update item_info set attach_no=" + attach_no + " where plu_code='" + code.Replace("'", "''") + "'";
                            // For -1 the SQL copies the column on the database side, so no per-row
                            // value is put into the statement.
                            if (attach_no == -1)
                            {
                                sqlStr = "update item_info set attach_no=plu_code where plu_code='" + code.Replace("'", "''") + "'";
                            }

                            if (DbHelperSQL.ExecuteSql(sqlStr) > 0)
                            {
                                // The cell gets the same value the database received: the row's
                                // own code for -1, otherwise the number.
                                if (attach_no == -1)
                                    row.Cells["attach_no"].Value = code;
                                else
                                    row.Cells["attach_no"].Value = attach_no;
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    if (changenum > 0)
                    {
                        dgItemlist.Update();
                        MessageBox.Show(Properties.Resources.str_edit_success);
                    }
                }
                finally
                {
                    panelTip.Visible = false;
                }
            }
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the key box runs the same query as the Find button.
            if (e.KeyCode == Keys.Return)
            {
                queryItem();
            }
        }

        //菜单-批量设置-可修改金额商品
        private void chgPriceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets bChgPrice to 1 for checked rows. The guard needs a non-empty grid, and the
            // confirm box must return OK.
            if (dgItemlist.RowCount <= 0 || dgItemlist.CurrentRow.Index < 0) return;
            if (MessageBox.Show(Properties.Resources.str_set_can_chgprice_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                progressBar1.Maximum = dgItemlist.Rows.Count;
                progressBar1.Value = 0;
                panelTip.Visible = true;
                try
                {
                    foreach (DataGridViewRow row in dgItemlist.Rows)
                    {
                        if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                        {
                            string code = row.Cells["plu_code"].Value.ToString();
                            if (DbHelperSQL.ExecuteSql("update item_info set bChgPrice=1 where plu_code='" + code.Replace("'", "''") + "'") > 0)
                            {
                                // The string "True" is what btnDown_Click's text comparison reads
                                // as 1. No success message or count follows this batch.
                                row.Cells["bChgPrice"].Value = "True";
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    dgItemlist.Update();
                }
                finally
                {
                    panelTip.Visible = false;
                }
            }
        }

        //菜单-批量设置-不可修改金额商品
        private void noChgPriceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mirror of the previous handler: bChgPrice becomes 0 in the database and "False" in
            // the cell.
            if (dgItemlist.RowCount <= 0 || dgItemlist.CurrentRow.Index < 0) return;
            if (MessageBox.Show(Properties.Resources.str_set_cannot_chgprice_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                progressBar1.Maximum = dgItemlist.Rows.Count;
                progressBar1.Value = 0;
                panelTip.Visible = true;
                try
                {
                    foreach (DataGridViewRow row in dgItemlist.Rows)
                    {
                        if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                        {
                            string code = row.Cells["plu_code"].Value.ToString();
                            if (DbHelperSQL.ExecuteSql("update item_info set bChgPrice=0 where plu_code='" + code.Replace("'", "''") + "'") > 0)
                            {
                                row.Cells["bChgPrice"].Value = "False";
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    dgItemlist.Update();
                }
                finally
                {
                    panelTip.Visible = false;
                }
            }
        }

        //菜单-批量设置-可折扣商品
        private void discountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets bDiscount to 1 for checked rows. The cell gets "True", which btnDown_Click's
            // text comparison reads as 1.
            if (dgItemlist.RowCount <= 0 || dgItemlist.CurrentRow.Index < 0) return;
            if (MessageBox.Show(Properties.Resources.str_set_can_discount_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                progressBar1.Maximum = dgItemlist.Rows.Count;
                progressBar1.Value = 0;
                panelTip.Visible = true;
                try
                {
                    foreach (DataGridViewRow row in dgItemlist.Rows)
                    {
                        if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                        {
                            string code = row.Cells["plu_code"].Value.ToString();
                            if (DbHelperSQL.ExecuteSql("update item_info set bDiscount=1 where plu_code='" + code.Replace("'", "''") + "'") > 0)
                            {
                                row.Cells["bDiscount"].Value = "True";
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    dgItemlist.Update();
                }
                finally
                {
                    panelTip.Visible = false;
                }
            }
        }

        //菜单-批量设置-不可折扣商品
        private void noDiscountToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets bDiscount to 0 for checked rows and writes "False" into the cell.
            if (dgItemlist.RowCount <= 0 || dgItemlist.CurrentRow.Index < 0) return;
            if (MessageBox.Show(Properties.Resources.str_set_cannot_discount_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                progressBar1.Maximum = dgItemlist.Rows.Count;
                progressBar1.Value = 0;
                panelTip.Visible = true;
                try
                {
                    foreach (DataGridViewRow row in dgItemlist.Rows)
                    {
                        if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                        {
                            string code = row.Cells["plu_code"].Value.ToString();
                            if (DbHelperSQL.ExecuteSql("update item_info set bDiscount=0 where plu_code='" + code.Replace("'", "''") + "'") > 0)
                            {
                                row.Cells["bDiscount"].Value = "False";
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    dgItemlist.Update();
                }
                finally
                {
                    panelTip.Visible = false;
                }
            }
        }

        /// <summary>
        /// Sets status to 0 (normal, per the constructor's lookup) for checked rows.
        /// </summary>
        private void upLoadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgItemlist.RowCount <= 0 || dgItemlist.CurrentRow.Index < 0) return;
            if (MessageBox.Show(Properties.Resources.str_set_item_status_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                progressBar1.Maximum = dgItemlist.Rows.Count;
                progressBar1.Value = 0;
                panelTip.Visible = true;
                try
                {
                    foreach (DataGridViewRow row in dgItemlist.Rows)
                    {
                        if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                        {
                            string code = row.Cells["plu_code"].Value.ToString();
                            if (DbHelperSQL.ExecuteSql("update item_info set status=0 where plu_code='" + code.Replace("'", "''") + "'") > 0)
                            {
                                // The cell gets the text "0". btnDown_Click and
                                // btnDownStatus_Click read it back with StrToInt.
                                row.Cells["status"].Value = "0";
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    dgItemlist.Update();
                }
                finally
                {
                    panelTip.Visible = false;
                }
            }
        }

        /// <summary>
        /// Sets status to 1 (not for sale, per the constructor's lookup) for checked rows.
        /// </summary>
        private void DownToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dgItemlist.RowCount <= 0 || dgItemlist.CurrentRow.Index < 0) return;
            if (MessageBox.Show(Properties.Resources.str_set_item_unsalestatus_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                progressBar1.Maximum = dgItemlist.Rows.Count;
                progressBar1.Value = 0;
                panelTip.Visible = true;
                try
                {
                    foreach (DataGridViewRow row in dgItemlist.Rows)
                    {
                        if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                        {
                            string code = row.Cells["plu_code"].Value.ToString();
                            if (DbHelperSQL.ExecuteSql("update item_info set status=1 where plu_code='" + code.Replace("'", "''") + "'") > 0)
                            {
                                row.Cells["status"].Value = "1";
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    dgItemlist.Update();
                }
                finally
                {
                    panelTip.Visible = false;
                }
            }
        }

        //商品状态下传
        private void btnDownStatus_Click(object sender, EventArgs e)
        {
            // A lighter send than btnDown_Click: only plu_code and status are filled in each
            // model, and the modify-item command is used instead of add-item.
            List<string> datalist = new List<string>();
            foreach (DataGridViewRow row in dgItemlist.Rows)
            {
                if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                {
                    pluModel p = new pluModel();
                    p.plu_code = row.Cells["plu_code"].Value.ToString();
                    // The cell text is parsed with StrToInt, so it reads both the byte values from
                    // the query and the "0"/"1" strings the status menu items write.
                    p.status = (byte)StaticFuncs.StrToInt(row.Cells["status"].Value.ToString(), 0);
                    datalist.Add(JsonUtils.Serialize(p));
                }
            }
            // With no checked rows, only the select-data hint is shown.
            if (datalist.Count > 0)
            {
                DownLoad frm = new DownLoad() {
                    iSendCount = 10,
                    I_DownOrUp_Flag = 0,
                    iCmd = (short)CommandID.CMD_MODIFY_ITEM,
                    dataList = datalist
                };
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show(Properties.Resources.str_select_download_data);
            }
        }

        //菜单-批量设置-设置讫个皮重
        private void TareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgItemlist.RowCount <= 0 || dgItemlist.CurrentRow.Index < 0) return;
            if (MessageBox.Show(Properties.Resources.str_set_item_tare_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The VB InputBox returns an empty string when cancelled, so cancel and empty
                // input both end the handler without changes.
                string tareStr = Microsoft.VisualBasic.Interaction.InputBox(Properties.Resources.str_input_tare_hint, Properties.Resources.str_set_tare_value, Properties.Resources.str_input_here);
                if (string.IsNullOrEmpty(tareStr))
                {
                    return;
                }

                //检查数据有效性
                if (!StaticFuncs.IsFloat(tareStr))
                {
                    MessageBox.Show(Properties.Resources.str_tarevalue_input_error);
                    return;
                }

                // A value below zero, for example "-1", is rejected after the format check.
                if (StaticFuncs.StrToDecimal(tareStr, 0) < 0)
                {
                    MessageBox.Show(Properties.Resources.str_tarevalue_is_error);
                    return;
                }

                progressBar1.Maximum = dgItemlist.Rows.Count;
                progressBar1.Value = 0;
                panelTip.Visible = true;
                try
                {
                    foreach (DataGridViewRow row in dgItemlist.Rows)
                    {
                        if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                        {
                            string code = row.Cells["plu_code"].Value.ToString();
                            // The checked text is placed in the SQL unquoted, as a number.
                            if (DbHelperSQL.ExecuteSql("update item_info set ini_tare=" + tareStr + " where plu_code='" + code.Replace("'", "''") + "'") > 0)
                            {
                                // The cell gets the text exactly as typed, so "0.050" is shown as
                                // entered.
                                row.Cells["ini_tare"].Value = tareStr;
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    dgItemlist.Update();
                }
                finally
                {
                    panelTip.Visible = false;
                }
            }
        }

        //菜单-批量设置-设置LabelNo
        private void labNoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgItemlist.RowCount <= 0 || dgItemlist.CurrentRow.Index < 0) return;
            if (MessageBox.Show(Properties.Resources.str_setLableno_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // An empty or cancelled input box ends the handler without changing anything.
                string no = Microsoft.VisualBasic.Interaction.InputBox(Properties.Resources.str_setlabeno_value, Properties.Resources.str_setlableno, Properties.Resources.str_input_here);
                if (string.IsNullOrEmpty(no))
                {
                    return;
                }

                progressBar1.Maximum = dgItemlist.Rows.Count;
                progressBar1.Value = 0;
                panelTip.Visible = true;
                try
                {
                    foreach (DataGridViewRow row in dgItemlist.Rows)
                    {
                        if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                        {
                            string code = row.Cells["plu_code"].Value.ToString();
                            // The label number is stored as quoted text. The same text, with
                            // quotes doubled for SQL, goes to every checked row.
                            if (DbHelperSQL.ExecuteSql("update item_info set lableNo='" + no.Replace("'", "''") + "' where plu_code='" + code.Replace("'", "''") + "'") > 0)
                            {
                                // The cell gets the input unchanged. Only the SQL copy has its
                                // quotes doubled.
                                row.Cells["lableNo"].Value = no;
                            }
                        }
                        progressBar1.Value = progressBar1.Value + 1;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    dgItemlist.Update();
                }
                finally
                {
                    panelTip.Visible = false;
                }
            }
        }
    }
}
