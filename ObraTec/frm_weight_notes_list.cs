/*
 * Lists rows of the weight_notes table on a three-tab form, filtered by a text key, a posNo and a
 * date-time range. queryItem reads the filters, builds SQL for the selected tab, binds the first
 * returned table to that tab's grid and fills that tab's count, money and weight total labels. Tab
 * 0 shows single records with a check column used by the selection and delete buttons; tab 1
 * groups by posNo and item; tab 2 groups by posNo. After any delete, queryItem runs again so grid
 * and totals match the table.
 */
using labOriginalDLL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;

namespace ObraTec
{
    /// <summary>
    /// A WinForms form whose controls are built in InitializeComponent and whose data comes only
    /// from the SQL run in queryItem and the delete handlers.
    /// </summary>
    public class frm_weight_notes_list : Form
    {
        public frm_weight_notes_list()
        {
            this.InitializeComponent();
            StaticFuncs.PaintIntCheckBoxes(this.dgItemlist);
            // The empty handler takes over grid data errors, so the grid's default error dialog is
            // not shown for values it cannot format or convert.
            this.dgItemlist.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e)
            {
            };
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            this.queryItem();
        }

        private void frm_weight_notes_list_Load(object sender, EventArgs e)
        {
            // Fixes the header height at 30 pixels and lets header text wrap, in place of the
            // AutoSize mode set in InitializeComponent.
            this.dgItemlist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgItemlist.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgItemlist.ColumnHeadersHeight = 30;
            this.dtBeginDate.Value = DateTime.Now;
            this.dtEndDate.Value = DateTime.Now;
            // Only the time part of these two pickers is used: queryItem formats them with HHmmss
            // and takes the date from dtBeginDate and dtEndDate. The defaults span a whole day,
            // from 00:00:00 to 23:59:59.
            this.dtBeginTime.Value = new DateTime(2022, 10, 20, 0, 0, 0);
            this.dtEndTime.Value = new DateTime(2022, 10, 20, 23, 59, 59);
        }

        private void queryItem()
        {
            // Single quotes are doubled so the text stays inside the SQL string literal; a key of
            // ab'c becomes ab''c.
            string key = this.txtKey.Text.Trim().Replace("'", "''");
            string strPosNo = this.txtPosNo.Text.Trim().Replace("'", "''");
            // Builds a 14-character key: yyyyMMdd from the date picker followed by HHmmss from the
            // time picker. With the default times the range runs from the begin date plus 000000
            // to the end date plus 235959. It is compared as quoted text against oper_time.
            string beginTime = this.dtBeginDate.Value.ToString("yyyyMMdd") + this.dtBeginTime.Value.ToString("HHmmss");
            string endTime = this.dtEndDate.Value.ToString("yyyyMMdd") + this.dtEndTime.Value.ToString("HHmmss");
            string strSql = string.Empty;
            // Tab index picks the query: 0 lists single records, 1 groups by posNo and item, 2
            // groups by posNo; any other index returns without querying.
            int index = this.tabControl1.SelectedIndex;
            if (index != 0)
            {
                if (index == 1)
                {
                    strSql = "select posNo,item_code,item_name,round(sum(sale_count),3) as sale_count,Count(id) as recognize_count,";
                    strSql += "sum(is_recognize_ok) as recognize_ok_count,sum(is_top) as is_top_count,";
                    // Rates are percentages of the group's row count: a group of 4 rows with 3
                    // recognised gives 300/4 = 75.
                    strSql += "round(sum(is_recognize_ok)*100/Count(id),2) as recognize_ok_rate,round(sum(is_top)*100/Count(id),2) as is_top_rate,";
                    strSql += "round(sum(sale_weight),3) as sale_weight,round(sum(sale_money),2) as sale_money from weight_notes where 1=1";
                    if (!string.IsNullOrEmpty(key))
                    {
                        strSql = strSql + " and (item_code like '%" + key + "%' or item_name like '%" + key + "%')";
                    }
                    if (!string.IsNullOrEmpty(strPosNo))
                    {
                        strSql = strSql + " and posNo='" + strPosNo + "'";
                    }
                    if (!string.IsNullOrEmpty(beginTime))
                    {
                        strSql = strSql + " and oper_time>='" + beginTime + "'";
                    }
                    if (!string.IsNullOrEmpty(endTime))
                    {
                        strSql = strSql + " and oper_time<='" + endTime + "'";
                    }
                    strSql += " Group by posNo,item_code,item_name Order by posNo";
                    var dsGoods = DbHelperSQL.Query(strSql);
                    // DataTable.Compute with the filter 1=1 sums over every row; on an empty
                    // result the sum is DBNull and the label shows an empty string.
                    this.lblTab2TotalCount.Text = dsGoods.Tables[0].Compute("Sum(sale_count)", "1=1").ToString();
                    this.lblTab2TotalSum.Text = dsGoods.Tables[0].Compute("Sum(sale_money)", "1=1").ToString();
                    this.lblTab2TotalWeight.Text = dsGoods.Tables[0].Compute("Sum(sale_weight)", "1=1").ToString();
                    this.dgGoodsList.DataSource = dsGoods.Tables[0];
                    return;
                }
                if (index != 2)
                {
                    return;
                }
                // The aliases end in 1 so they match the DataPropertyName values of the
                // dgEcrNolist columns.
                strSql = "select posNo,round(sum(sale_count),3) as sale_count,round(sum(sale_weight),3) as sale_weight,";
                strSql += "round(sum(sale_money),2) as sale_money,Count(id) as recognize_count1,";
                strSql += "sum(is_recognize_ok) as recognize_ok_count1,sum(is_top) as is_top_count1,";
                strSql += "round(sum(is_recognize_ok)*100/Count(id),2) as recognize_ok_rate1,round(sum(is_top)*100/Count(id),2) as is_top_rate1 from weight_notes where 1=1";
                if (!string.IsNullOrEmpty(key))
                {
                    strSql = strSql + " and (item_code like '%" + key + "%' or item_name like '%" + key + "%')";
                }
                if (!string.IsNullOrEmpty(strPosNo))
                {
                    strSql = strSql + " and posNo='" + strPosNo + "'";
                }
                if (!string.IsNullOrEmpty(beginTime))
                {
                    strSql = strSql + " and oper_time>='" + beginTime + "'";
                }
                if (!string.IsNullOrEmpty(endTime))
                {
                    strSql = strSql + " and oper_time<='" + endTime + "'";
                }
                strSql += " Group by posNo Order by posNo";
                var dsPos = DbHelperSQL.Query(strSql);
                this.dgEcrNolist.DataSource = dsPos.Tables[0];
                this.lblTab3TotalCount.Text = dsPos.Tables[0].Compute("Sum(sale_count)", "1=1").ToString();
                this.lblTab3TotalSum.Text = dsPos.Tables[0].Compute("Sum(sale_money)", "1=1").ToString();
                this.lblTab3TotalWeight.Text = dsPos.Tables[0].Compute("Sum(sale_weight)", "1=1").ToString();
                return;
            }
            // The constant 0 as bSelect gives every row an unchecked value for the check column,
            // which the other handlers read as an int.
            strSql = "select 0 as bSelect,ID,posNo,item_code,item_name,sale_price,sale_weight,sale_count,";
            strSql += "sale_money,bar_code,oper_time,addTime,updateTime,tare_weight,ai_sid,is_recognize_ok,";
            strSql += "is_top,item_tare from weight_notes where 1=1";
            if (!string.IsNullOrEmpty(key))
            {
                strSql = strSql + " and (item_code like '%" + key + "%' or item_name like '%" + key + "%')";
            }
            if (!string.IsNullOrEmpty(strPosNo))
            {
                strSql = strSql + " and posNo='" + strPosNo + "'";
            }
            if (!string.IsNullOrEmpty(beginTime))
            {
                strSql = strSql + " and oper_time>='" + beginTime + "'";
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                strSql = strSql + " and oper_time<='" + endTime + "'";
            }
            // Tab 0 is ordered by oper_time, while the grouped tabs are ordered by posNo.
            strSql += " order by oper_time";
            var dsNotes = DbHelperSQL.Query(strSql);
            this.lblTab1TotalCount.Text = dsNotes.Tables[0].Compute("Sum(sale_count)", "1=1").ToString();
            this.lblTab1TotalSum.Text = dsNotes.Tables[0].Compute("Sum(sale_money)", "1=1").ToString();
            this.lblTab1TotalWeight.Text = dsNotes.Tables[0].Compute("Sum(sale_weight)", "1=1").ToString();
            this.dgItemlist.DataSource = dsNotes.Tables[0];
        }

        /// <summary>
        /// Deletes every checked row of the record grid one by one, keyed by its ID cell, then runs
        /// queryItem again to reload rows and totals.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Stops when the grid is empty or has no valid current row.
            if (this.dgItemlist.RowCount <= 0 || this.dgItemlist.CurrentRow.Index < 0)
            {
                return;
            }
            if (MessageBox.Show(Properties.Resources.str_delete_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            // Rows that were deleted are collected here and taken out of the grid after the loop,
            // since removing rows from a collection while a foreach enumerates it throws.
            List<DataGridViewRow> list = new List<DataGridViewRow>();
            // The progress bar counts every grid row, checked or not, so it ends at its maximum
            // once the loop is through.
            this.progressBar1.Maximum = this.dgItemlist.Rows.Count;
            this.progressBar1.Value = 0;
            this.panelTip.Visible = true;
            try
            {
                foreach (DataGridViewRow row in this.dgItemlist.Rows)
                {
                    if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
                    {
                        string id = row.Cells["ID"].Value.ToString();
                        string strSql = "Delete from weight_notes where ID=" + id;
                        // A row leaves the grid only when the delete touched at least one table
                        // row.
                        if (DbHelperSQL.ExecuteSql(strSql) > 0)
                        {
                            list.Add(row);
                        }
                    }
                    this.progressBar1.Value++;
                    // Lets the form repaint the progress bar and tip panel while the loop runs on
                    // the UI thread.
                    Application.DoEvents();
                }
                if (list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        this.dgItemlist.Rows.Remove(list[i]);
                    }
                    this.dgItemlist.Update();
                    // The success message is shown only when at least one row was deleted.
                    this.queryItem();
                    MessageBox.Show(Properties.Resources.str_deleted_success);
                }
            }
            finally
            {
                // The tip panel is hidden even if a delete or cast throws.
                this.panelTip.Visible = false;
            }
        }

        /// <summary>
        /// Writes a 1-based row number into each row header; dgGoodsList and dgEcrNolist are wired
        /// to this same handler.
        /// </summary>
        private void dgItemlist_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        /// <summary>
        /// The grid and the bSelect column are read-only, so the check column is toggled here in
        /// code: null or any value other than 1 becomes 1, and 1 becomes 0.
        /// </summary>
        private void dgItemlist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only for a data row (the header row has index -1) and only when the clicked
            // cell is in column 0.
            if (e.RowIndex >= 0 && this.dgItemlist.CurrentCell != null && this.dgItemlist.CurrentCell.ColumnIndex == 0)
            {
                try
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)this.dgItemlist.Rows[this.dgItemlist.CurrentCell.RowIndex].Cells[0];
                    if (chk.Value == null)
                    {
                        chk.Value = 1;
                    }
                    else if ((int)chk.Value == 1)
                    {
                        chk.Value = 0;
                    }
                    else
                    {
                        chk.Value = 1;
                    }
                }
                catch
                {
                }
            }
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            this.Select(true);
        }

        /// <summary>
        /// With all set to true every row's check cell is set; with false each row's state is
        /// inverted: 1 becomes 0 and any other value becomes 1. Any exception ends the loop
        /// quietly, so later rows are left as they were.
        /// </summary>
        public void Select(bool all)
        {
            try
            {
                for (int i = 0; i < this.dgItemlist.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)this.dgItemlist.Rows[i].Cells[0];
                    if (all)
                    {
                        chk.Value = all;
                    }
                    else if ((int)chk.Value == 1)
                    {
                        chk.Value = 0;
                    }
                    else
                    {
                        chk.Value = 1;
                    }
                }
            }
            catch
            {
            }
        }

        private void btnNoAll_Click(object sender, EventArgs e)
        {
            this.Select(false);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Opens a DownLoad dialog set up with flag 1 and the CMD_SHIFT_RECORD_DATA command,
            // and waits until it closes.
            new DownLoad
            {
                I_DownOrUp_Flag = 1,
                iCmd = (short)CommandID.CMD_SHIFT_RECORD_DATA
            }.ShowDialog();
        }

        private void txtKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the key box runs the same query as the Find button.
            if (e.KeyCode == Keys.Return)
            {
                this.queryItem();
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only tab 0 has the check column, so delete and selection buttons work only there;
            // btnDelAll stays enabled on every tab.
            this.btnDel.Enabled = (this.tabControl1.SelectedIndex == 0);
            this.btnAll.Enabled = (this.tabControl1.SelectedIndex == 0);
            this.btnNoAll.Enabled = (this.tabControl1.SelectedIndex == 0);
        }

        private void dgGoodsList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// After confirmation, deletes every row of weight_notes regardless of filters or tab; the
        /// grid is reloaded only when the delete reports more than zero rows.
        /// </summary>
        private void btnDelAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.str_delete_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }
            string strSql = "Delete from weight_notes";
            if (DbHelperSQL.ExecuteSql(strSql) > 0)
            {
                this.queryItem();
                MessageBox.Show(Properties.Resources.str_deleted_success);
                return;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the image list, before the base
        /// form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls, applying text, size and position from the form's
        /// resources. Grid columns are bound by DataPropertyName to the aliases returned by
        /// queryItem, and the event handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_weight_notes_list));
            this.pnl_tools = new Panel();
            this.btnDelAll = new Button();
            this.btnUp = new Button();
            this.btnNoAll = new Button();
            this.btnAll = new Button();
            this.btnDel = new Button();
            this.pnlcontent = new Panel();
            this.pnlItemlist = new Panel();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.pnlCenter = new Panel();
            this.panelTip = new Panel();
            this.lblstrMsg = new Label();
            this.progressBar1 = new ProgressBar();
            this.dgItemlist = new DataGridView();
            this.bSelect = new DataGridViewCheckBoxColumn();
            this.ID = new DataGridViewTextBoxColumn();
            this.posNo = new DataGridViewTextBoxColumn();
            this.oper_time = new DataGridViewTextBoxColumn();
            this.item_code = new DataGridViewTextBoxColumn();
            this.item_name = new DataGridViewTextBoxColumn();
            this.sale_price = new DataGridViewTextBoxColumn();
            this.sale_weight = new DataGridViewTextBoxColumn();
            this.sale_count = new DataGridViewTextBoxColumn();
            this.tare_weight = new DataGridViewTextBoxColumn();
            this.item_tare = new DataGridViewTextBoxColumn();
            this.sale_money = new DataGridViewTextBoxColumn();
            this.bar_code = new DataGridViewTextBoxColumn();
            this.ai_sid = new DataGridViewTextBoxColumn();
            this.is_recognize_ok = new DataGridViewCheckBoxColumn();
            this.is_top = new DataGridViewCheckBoxColumn();
            this.addTime = new DataGridViewTextBoxColumn();
            this.updateTime = new DataGridViewTextBoxColumn();
            this.pnlbutoom = new Panel();
            this.lblTab1TotalWeight = new Label();
            this.label11 = new Label();
            this.lblTab1TotalSum = new Label();
            this.label5 = new Label();
            this.lblTab1TotalCount = new Label();
            this.label4 = new Label();
            this.lblTotal = new Label();
            this.tabPage2 = new TabPage();
            this.pnlTab2Buttom = new Panel();
            this.lblTab2TotalWeight = new Label();
            this.label14 = new Label();
            this.lblTab2TotalSum = new Label();
            this.label7 = new Label();
            this.lblTab2TotalCount = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.pnlTab2Center = new Panel();
            this.dgGoodsList = new DataGridView();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
            this.recognize_count = new DataGridViewTextBoxColumn();
            this.recognize_ok_count = new DataGridViewTextBoxColumn();
            this.is_top_count = new DataGridViewTextBoxColumn();
            this.recognize_ok_rate = new DataGridViewTextBoxColumn();
            this.is_top_rate = new DataGridViewTextBoxColumn();
            this.tabPage3 = new TabPage();
            this.pnlTab3Center = new Panel();
            this.dgEcrNolist = new DataGridView();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
            this.recognize_count1 = new DataGridViewTextBoxColumn();
            this.recognize_ok_count1 = new DataGridViewTextBoxColumn();
            this.is_top_count1 = new DataGridViewTextBoxColumn();
            this.recognize_ok_rate1 = new DataGridViewTextBoxColumn();
            this.is_top_rate1 = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            this.lblTab3TotalWeight = new Label();
            this.label15 = new Label();
            this.lblTab3TotalSum = new Label();
            this.label8 = new Label();
            this.lblTab3TotalCount = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.pnlitemtools = new Panel();
            this.dtEndTime = new DateTimePicker();
            this.dtEndDate = new DateTimePicker();
            this.dtBeginTime = new DateTimePicker();
            this.dtBeginDate = new DateTimePicker();
            this.label3 = new Label();
            this.label2 = new Label();
            this.txtPosNo = new TextBox();
            this.label1 = new Label();
            this.btnFind = new Button();
            this.txtKey = new TextBox();
            this.lblKey = new Label();
            this.images = new ImageList(this.components);
            this.pnl_tools.SuspendLayout();
            this.pnlcontent.SuspendLayout();
            this.pnlItemlist.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.panelTip.SuspendLayout();
            ((ISupportInitialize)this.dgItemlist).BeginInit();
            this.pnlbutoom.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlTab2Buttom.SuspendLayout();
            this.pnlTab2Center.SuspendLayout();
            ((ISupportInitialize)this.dgGoodsList).BeginInit();
            this.tabPage3.SuspendLayout();
            this.pnlTab3Center.SuspendLayout();
            ((ISupportInitialize)this.dgEcrNolist).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlitemtools.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.pnl_tools, "pnl_tools");
            this.pnl_tools.Controls.Add(this.btnDelAll);
            this.pnl_tools.Controls.Add(this.btnUp);
            this.pnl_tools.Controls.Add(this.btnNoAll);
            this.pnl_tools.Controls.Add(this.btnAll);
            this.pnl_tools.Controls.Add(this.btnDel);
            this.pnl_tools.Name = "pnl_tools";
            resources.ApplyResources(this.btnDelAll, "btnDelAll");
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.UseVisualStyleBackColor = true;
            this.btnDelAll.Click += new EventHandler(this.btnDelAll_Click);
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            resources.ApplyResources(this.btnNoAll, "btnNoAll");
            this.btnNoAll.Name = "btnNoAll";
            this.btnNoAll.UseVisualStyleBackColor = true;
            this.btnNoAll.Click += new EventHandler(this.btnNoAll_Click);
            resources.ApplyResources(this.btnAll, "btnAll");
            this.btnAll.Name = "btnAll";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new EventHandler(this.btnAll_Click);
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            resources.ApplyResources(this.pnlcontent, "pnlcontent");
            this.pnlcontent.Controls.Add(this.pnlItemlist);
            this.pnlcontent.Controls.Add(this.pnlitemtools);
            this.pnlcontent.Name = "pnlcontent";
            resources.ApplyResources(this.pnlItemlist, "pnlItemlist");
            this.pnlItemlist.Controls.Add(this.tabControl1);
            this.pnlItemlist.Name = "pnlItemlist";
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.pnlCenter);
            this.tabPage1.Controls.Add(this.pnlbutoom);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.pnlCenter, "pnlCenter");
            this.pnlCenter.Controls.Add(this.panelTip);
            this.pnlCenter.Controls.Add(this.dgItemlist);
            this.pnlCenter.Name = "pnlCenter";
            resources.ApplyResources(this.panelTip, "panelTip");
            this.panelTip.Controls.Add(this.lblstrMsg);
            this.panelTip.Controls.Add(this.progressBar1);
            this.panelTip.Name = "panelTip";
            resources.ApplyResources(this.lblstrMsg, "lblstrMsg");
            this.lblstrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblstrMsg.Name = "lblstrMsg";
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            resources.ApplyResources(this.dgItemlist, "dgItemlist");
            this.dgItemlist.AllowUserToAddRows = false;
            this.dgItemlist.AllowUserToDeleteRows = false;
            this.dgItemlist.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgItemlist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgItemlist.Columns.AddRange(new DataGridViewColumn[]
            {
                this.bSelect,
                this.ID,
                this.posNo,
                this.oper_time,
                this.item_code,
                this.item_name,
                this.sale_price,
                this.sale_weight,
                this.sale_count,
                this.tare_weight,
                this.item_tare,
                this.sale_money,
                this.bar_code,
                this.ai_sid,
                this.is_recognize_ok,
                this.is_top,
                this.addTime,
                this.updateTime
            });
            this.dgItemlist.Name = "dgItemlist";
            this.dgItemlist.ReadOnly = true;
            this.dgItemlist.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgItemlist.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgItemlist.RowTemplate.Height = 23;
            this.dgItemlist.VirtualMode = true;
            this.dgItemlist.CellClick += new DataGridViewCellEventHandler(this.dgItemlist_CellClick);
            this.dgItemlist.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.dgItemlist_RowStateChanged);
            this.bSelect.DataPropertyName = "bSelect";
            resources.ApplyResources(this.bSelect, "bSelect");
            this.bSelect.Name = "bSelect";
            this.bSelect.ReadOnly = true;
            this.bSelect.Resizable = DataGridViewTriState.True;
            this.bSelect.SortMode = DataGridViewColumnSortMode.Automatic;
            this.ID.DataPropertyName = "ID";
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.posNo.DataPropertyName = "posNo";
            this.posNo.FillWeight = 120f;
            resources.ApplyResources(this.posNo, "posNo");
            this.posNo.MaxInputLength = 50;
            this.posNo.Name = "posNo";
            this.posNo.ReadOnly = true;
            this.oper_time.DataPropertyName = "oper_time";
            resources.ApplyResources(this.oper_time, "oper_time");
            this.oper_time.Name = "oper_time";
            this.oper_time.ReadOnly = true;
            this.item_code.DataPropertyName = "item_code";
            resources.ApplyResources(this.item_code, "item_code");
            this.item_code.Name = "item_code";
            this.item_code.ReadOnly = true;
            this.item_name.DataPropertyName = "item_name";
            resources.ApplyResources(this.item_name, "item_name");
            this.item_name.Name = "item_name";
            this.item_name.ReadOnly = true;
            this.sale_price.DataPropertyName = "sale_price";
            resources.ApplyResources(this.sale_price, "sale_price");
            this.sale_price.Name = "sale_price";
            this.sale_price.ReadOnly = true;
            this.sale_weight.DataPropertyName = "sale_weight";
            resources.ApplyResources(this.sale_weight, "sale_weight");
            this.sale_weight.Name = "sale_weight";
            this.sale_weight.ReadOnly = true;
            this.sale_count.DataPropertyName = "sale_count";
            resources.ApplyResources(this.sale_count, "sale_count");
            this.sale_count.Name = "sale_count";
            this.sale_count.ReadOnly = true;
            this.tare_weight.DataPropertyName = "tare_weight";
            this.tare_weight.FillWeight = 80f;
            resources.ApplyResources(this.tare_weight, "tare_weight");
            this.tare_weight.Name = "tare_weight";
            this.tare_weight.ReadOnly = true;
            this.item_tare.DataPropertyName = "item_tare";
            resources.ApplyResources(this.item_tare, "item_tare");
            this.item_tare.Name = "item_tare";
            this.item_tare.ReadOnly = true;
            this.sale_money.DataPropertyName = "sale_money";
            resources.ApplyResources(this.sale_money, "sale_money");
            this.sale_money.Name = "sale_money";
            this.sale_money.ReadOnly = true;
            this.bar_code.DataPropertyName = "bar_code";
            resources.ApplyResources(this.bar_code, "bar_code");
            this.bar_code.Name = "bar_code";
            this.bar_code.ReadOnly = true;
            this.ai_sid.DataPropertyName = "ai_sid";
            resources.ApplyResources(this.ai_sid, "ai_sid");
            this.ai_sid.Name = "ai_sid";
            this.ai_sid.ReadOnly = true;
            this.is_recognize_ok.DataPropertyName = "is_recognize_ok";
            this.is_recognize_ok.FillWeight = 40f;
            resources.ApplyResources(this.is_recognize_ok, "is_recognize_ok");
            this.is_recognize_ok.Name = "is_recognize_ok";
            this.is_recognize_ok.ReadOnly = true;
            this.is_recognize_ok.Resizable = DataGridViewTriState.True;
            this.is_recognize_ok.SortMode = DataGridViewColumnSortMode.Automatic;
            this.is_top.DataPropertyName = "is_top";
            this.is_top.FillWeight = 40f;
            resources.ApplyResources(this.is_top, "is_top");
            this.is_top.Name = "is_top";
            this.is_top.ReadOnly = true;
            this.is_top.Resizable = DataGridViewTriState.True;
            this.is_top.SortMode = DataGridViewColumnSortMode.Automatic;
            this.addTime.DataPropertyName = "addTime";
            resources.ApplyResources(this.addTime, "addTime");
            this.addTime.Name = "addTime";
            this.addTime.ReadOnly = true;
            this.updateTime.DataPropertyName = "updateTime";
            resources.ApplyResources(this.updateTime, "updateTime");
            this.updateTime.Name = "updateTime";
            this.updateTime.ReadOnly = true;
            resources.ApplyResources(this.pnlbutoom, "pnlbutoom");
            this.pnlbutoom.Controls.Add(this.lblTab1TotalWeight);
            this.pnlbutoom.Controls.Add(this.label11);
            this.pnlbutoom.Controls.Add(this.lblTab1TotalSum);
            this.pnlbutoom.Controls.Add(this.label5);
            this.pnlbutoom.Controls.Add(this.lblTab1TotalCount);
            this.pnlbutoom.Controls.Add(this.label4);
            this.pnlbutoom.Controls.Add(this.lblTotal);
            this.pnlbutoom.Name = "pnlbutoom";
            resources.ApplyResources(this.lblTab1TotalWeight, "lblTab1TotalWeight");
            this.lblTab1TotalWeight.Name = "lblTab1TotalWeight";
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            resources.ApplyResources(this.lblTab1TotalSum, "lblTab1TotalSum");
            this.lblTab1TotalSum.Name = "lblTab1TotalSum";
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            resources.ApplyResources(this.lblTab1TotalCount, "lblTab1TotalCount");
            this.lblTab1TotalCount.Name = "lblTab1TotalCount";
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.pnlTab2Buttom);
            this.tabPage2.Controls.Add(this.pnlTab2Center);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.pnlTab2Buttom, "pnlTab2Buttom");
            this.pnlTab2Buttom.Controls.Add(this.lblTab2TotalWeight);
            this.pnlTab2Buttom.Controls.Add(this.label14);
            this.pnlTab2Buttom.Controls.Add(this.lblTab2TotalSum);
            this.pnlTab2Buttom.Controls.Add(this.label7);
            this.pnlTab2Buttom.Controls.Add(this.lblTab2TotalCount);
            this.pnlTab2Buttom.Controls.Add(this.label9);
            this.pnlTab2Buttom.Controls.Add(this.label10);
            this.pnlTab2Buttom.Name = "pnlTab2Buttom";
            resources.ApplyResources(this.lblTab2TotalWeight, "lblTab2TotalWeight");
            this.lblTab2TotalWeight.Name = "lblTab2TotalWeight";
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            resources.ApplyResources(this.lblTab2TotalSum, "lblTab2TotalSum");
            this.lblTab2TotalSum.Name = "lblTab2TotalSum";
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            resources.ApplyResources(this.lblTab2TotalCount, "lblTab2TotalCount");
            this.lblTab2TotalCount.Name = "lblTab2TotalCount";
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            resources.ApplyResources(this.pnlTab2Center, "pnlTab2Center");
            this.pnlTab2Center.Controls.Add(this.dgGoodsList);
            this.pnlTab2Center.Name = "pnlTab2Center";
            resources.ApplyResources(this.dgGoodsList, "dgGoodsList");
            this.dgGoodsList.AllowUserToAddRows = false;
            this.dgGoodsList.AllowUserToDeleteRows = false;
            this.dgGoodsList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgGoodsList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGoodsList.Columns.AddRange(new DataGridViewColumn[]
            {
                this.dataGridViewTextBoxColumn2,
                this.dataGridViewTextBoxColumn4,
                this.dataGridViewTextBoxColumn5,
                this.Column1,
                this.dataGridViewTextBoxColumn7,
                this.dataGridViewTextBoxColumn8,
                this.recognize_count,
                this.recognize_ok_count,
                this.is_top_count,
                this.recognize_ok_rate,
                this.is_top_rate
            });
            this.dgGoodsList.Name = "dgGoodsList";
            this.dgGoodsList.ReadOnly = true;
            this.dgGoodsList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgGoodsList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgGoodsList.RowTemplate.Height = 23;
            this.dgGoodsList.VirtualMode = true;
            this.dgGoodsList.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.dgItemlist_RowStateChanged);
            this.dataGridViewTextBoxColumn2.DataPropertyName = "posNo";
            this.dataGridViewTextBoxColumn2.FillWeight = 120f;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "item_code";
            resources.ApplyResources(this.dataGridViewTextBoxColumn4, "dataGridViewTextBoxColumn4");
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "item_name";
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.Column1.DataPropertyName = "sale_weight";
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.DataPropertyName = "sale_count";
            resources.ApplyResources(this.dataGridViewTextBoxColumn7, "dataGridViewTextBoxColumn7");
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.DataPropertyName = "sale_money";
            resources.ApplyResources(this.dataGridViewTextBoxColumn8, "dataGridViewTextBoxColumn8");
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.recognize_count.DataPropertyName = "recognize_count";
            resources.ApplyResources(this.recognize_count, "recognize_count");
            this.recognize_count.Name = "recognize_count";
            this.recognize_count.ReadOnly = true;
            this.recognize_ok_count.DataPropertyName = "recognize_ok_count";
            resources.ApplyResources(this.recognize_ok_count, "recognize_ok_count");
            this.recognize_ok_count.Name = "recognize_ok_count";
            this.recognize_ok_count.ReadOnly = true;
            this.is_top_count.DataPropertyName = "is_top_count";
            resources.ApplyResources(this.is_top_count, "is_top_count");
            this.is_top_count.Name = "is_top_count";
            this.is_top_count.ReadOnly = true;
            this.recognize_ok_rate.DataPropertyName = "recognize_ok_rate";
            resources.ApplyResources(this.recognize_ok_rate, "recognize_ok_rate");
            this.recognize_ok_rate.Name = "recognize_ok_rate";
            this.recognize_ok_rate.ReadOnly = true;
            this.is_top_rate.DataPropertyName = "is_top_rate";
            resources.ApplyResources(this.is_top_rate, "is_top_rate");
            this.is_top_rate.Name = "is_top_rate";
            this.is_top_rate.ReadOnly = true;
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Controls.Add(this.pnlTab3Center);
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.pnlTab3Center, "pnlTab3Center");
            this.pnlTab3Center.Controls.Add(this.dgEcrNolist);
            this.pnlTab3Center.Name = "pnlTab3Center";
            resources.ApplyResources(this.dgEcrNolist, "dgEcrNolist");
            this.dgEcrNolist.AllowUserToAddRows = false;
            this.dgEcrNolist.AllowUserToDeleteRows = false;
            this.dgEcrNolist.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgEcrNolist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEcrNolist.Columns.AddRange(new DataGridViewColumn[]
            {
                this.dataGridViewTextBoxColumn1,
                this.Column2,
                this.dataGridViewTextBoxColumn9,
                this.dataGridViewTextBoxColumn10,
                this.recognize_count1,
                this.recognize_ok_count1,
                this.is_top_count1,
                this.recognize_ok_rate1,
                this.is_top_rate1
            });
            this.dgEcrNolist.Name = "dgEcrNolist";
            this.dgEcrNolist.ReadOnly = true;
            this.dgEcrNolist.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgEcrNolist.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgEcrNolist.RowTemplate.Height = 23;
            this.dgEcrNolist.VirtualMode = true;
            this.dgEcrNolist.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.dgItemlist_RowStateChanged);
            this.dataGridViewTextBoxColumn1.DataPropertyName = "posNo";
            this.dataGridViewTextBoxColumn1.FillWeight = 40f;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.MaxInputLength = 50;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.Column2.DataPropertyName = "sale_weight";
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.DataPropertyName = "sale_count";
            resources.ApplyResources(this.dataGridViewTextBoxColumn9, "dataGridViewTextBoxColumn9");
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.DataPropertyName = "sale_money";
            resources.ApplyResources(this.dataGridViewTextBoxColumn10, "dataGridViewTextBoxColumn10");
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.recognize_count1.DataPropertyName = "recognize_count1";
            this.recognize_count1.FillWeight = 80f;
            resources.ApplyResources(this.recognize_count1, "recognize_count1");
            this.recognize_count1.Name = "recognize_count1";
            this.recognize_count1.ReadOnly = true;
            this.recognize_ok_count1.DataPropertyName = "recognize_ok_count1";
            this.recognize_ok_count1.FillWeight = 80f;
            resources.ApplyResources(this.recognize_ok_count1, "recognize_ok_count1");
            this.recognize_ok_count1.Name = "recognize_ok_count1";
            this.recognize_ok_count1.ReadOnly = true;
            this.is_top_count1.DataPropertyName = "is_top_count1";
            this.is_top_count1.FillWeight = 80f;
            resources.ApplyResources(this.is_top_count1, "is_top_count1");
            this.is_top_count1.Name = "is_top_count1";
            this.is_top_count1.ReadOnly = true;
            this.recognize_ok_rate1.DataPropertyName = "recognize_ok_rate1";
            this.recognize_ok_rate1.FillWeight = 80f;
            resources.ApplyResources(this.recognize_ok_rate1, "recognize_ok_rate1");
            this.recognize_ok_rate1.Name = "recognize_ok_rate1";
            this.recognize_ok_rate1.ReadOnly = true;
            this.is_top_rate1.DataPropertyName = "is_top_rate1";
            resources.ApplyResources(this.is_top_rate1, "is_top_rate1");
            this.is_top_rate1.Name = "is_top_rate1";
            this.is_top_rate1.ReadOnly = true;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lblTab3TotalWeight);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.lblTab3TotalSum);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lblTab3TotalCount);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Name = "panel1";
            resources.ApplyResources(this.lblTab3TotalWeight, "lblTab3TotalWeight");
            this.lblTab3TotalWeight.Name = "lblTab3TotalWeight";
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            resources.ApplyResources(this.lblTab3TotalSum, "lblTab3TotalSum");
            this.lblTab3TotalSum.Name = "lblTab3TotalSum";
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            resources.ApplyResources(this.lblTab3TotalCount, "lblTab3TotalCount");
            this.lblTab3TotalCount.Name = "lblTab3TotalCount";
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            resources.ApplyResources(this.pnlitemtools, "pnlitemtools");
            this.pnlitemtools.Controls.Add(this.dtEndTime);
            this.pnlitemtools.Controls.Add(this.dtEndDate);
            this.pnlitemtools.Controls.Add(this.dtBeginTime);
            this.pnlitemtools.Controls.Add(this.dtBeginDate);
            this.pnlitemtools.Controls.Add(this.label3);
            this.pnlitemtools.Controls.Add(this.label2);
            this.pnlitemtools.Controls.Add(this.txtPosNo);
            this.pnlitemtools.Controls.Add(this.label1);
            this.pnlitemtools.Controls.Add(this.btnFind);
            this.pnlitemtools.Controls.Add(this.txtKey);
            this.pnlitemtools.Controls.Add(this.lblKey);
            this.pnlitemtools.Name = "pnlitemtools";
            resources.ApplyResources(this.dtEndTime, "dtEndTime");
            this.dtEndTime.Format = DateTimePickerFormat.Time;
            this.dtEndTime.Name = "dtEndTime";
            resources.ApplyResources(this.dtEndDate, "dtEndDate");
            this.dtEndDate.Name = "dtEndDate";
            resources.ApplyResources(this.dtBeginTime, "dtBeginTime");
            this.dtBeginTime.Format = DateTimePickerFormat.Time;
            this.dtBeginTime.Name = "dtBeginTime";
            this.dtBeginTime.Value = new DateTime(2022, 12, 16, 0, 0, 0, 0);
            resources.ApplyResources(this.dtBeginDate, "dtBeginDate");
            this.dtBeginDate.Name = "dtBeginDate";
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.txtPosNo, "txtPosNo");
            this.txtPosNo.Name = "txtPosNo";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.btnFind, "btnFind");
            this.btnFind.Name = "btnFind";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new EventHandler(this.btnFind_Click);
            resources.ApplyResources(this.txtKey, "txtKey");
            this.txtKey.Name = "txtKey";
            this.txtKey.KeyDown += new KeyEventHandler(this.txtKey_KeyDown);
            resources.ApplyResources(this.lblKey, "lblKey");
            this.lblKey.Name = "lblKey";
            this.images.ImageStream = (ImageListStreamer)resources.GetObject("images.ImageStream");
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "1.bmp");
            this.images.Images.SetKeyName(1, "2.bmp");
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.pnlcontent);
            base.Controls.Add(this.pnl_tools);
            base.Name = "frm_weight_notes_list";
            base.Load += new EventHandler(this.frm_weight_notes_list_Load);
            this.pnl_tools.ResumeLayout(false);
            this.pnlcontent.ResumeLayout(false);
            this.pnlItemlist.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.panelTip.ResumeLayout(false);
            this.panelTip.PerformLayout();
            ((ISupportInitialize)this.dgItemlist).EndInit();
            this.pnlbutoom.ResumeLayout(false);
            this.pnlbutoom.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.pnlTab2Buttom.ResumeLayout(false);
            this.pnlTab2Buttom.PerformLayout();
            this.pnlTab2Center.ResumeLayout(false);
            ((ISupportInitialize)this.dgGoodsList).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.pnlTab3Center.ResumeLayout(false);
            ((ISupportInitialize)this.dgEcrNolist).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlitemtools.ResumeLayout(false);
            this.pnlitemtools.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Container that owns components without a parent control, here the image list, so Dispose
        /// can release them.
        /// </summary>
        private IContainer components;

        private Panel pnl_tools;

        private Button btnNoAll;

        private Button btnAll;

        private Button btnDel;

        private Panel pnlcontent;

        private Panel pnlItemlist;

        private Panel pnlitemtools;

        private Label lblKey;

        private TextBox txtKey;

        private Button btnFind;

        private Button btnUp;

        private ImageList images;

        private TabControl tabControl1;

        private TabPage tabPage1;

        private TabPage tabPage2;

        private TabPage tabPage3;

        private Label label1;

        private Label label3;

        private Label label2;

        private TextBox txtPosNo;

        private DateTimePicker dtBeginDate;

        private DateTimePicker dtEndDate;

        private DateTimePicker dtEndTime;

        private DateTimePicker dtBeginTime;

        private Panel pnlCenter;

        /// <summary>
        /// Record grid of tab 0; its column 0 must stay the check column, because the click, select
        /// and delete code read Cells[0] by index.
        /// </summary>
        private DataGridView dgItemlist;

        private Panel pnlbutoom;

        private Label lblTotal;

        private Label lblTab1TotalCount;

        private Label label4;

        private Label lblTab1TotalSum;

        private Label label5;

        /// <summary>
        /// Holds the progress bar and message shown only while btnDel_Click runs.
        /// </summary>
        private Panel panelTip;

        private Label lblstrMsg;

        private ProgressBar progressBar1;

        private Panel pnlTab2Buttom;

        private Label lblTab2TotalSum;

        private Label label7;

        private Label lblTab2TotalCount;

        private Label label9;

        private Label label10;

        private Panel pnlTab2Center;

        private DataGridView dgGoodsList;

        private Panel pnlTab3Center;

        private DataGridView dgEcrNolist;

        private Panel panel1;

        private Label lblTab3TotalSum;

        private Label label8;

        private Label lblTab3TotalCount;

        private Label label12;

        private Label label13;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;

        private DataGridViewTextBoxColumn Column1;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;

        /// <summary>
        /// Tab 1 column bound to the recognize_count alias of the grouped-by-item query; the other
        /// tab 1 columns are bound the same way.
        /// </summary>
        private DataGridViewTextBoxColumn recognize_count;

        private DataGridViewTextBoxColumn recognize_ok_count;

        private DataGridViewTextBoxColumn is_top_count;

        private DataGridViewTextBoxColumn recognize_ok_rate;

        private DataGridViewTextBoxColumn is_top_rate;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        private DataGridViewTextBoxColumn Column2;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;

        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;

        /// <summary>
        /// Tab 2 column bound to recognize_count1; that query gives its counts and rates a trailing
        /// 1 to match these names.
        /// </summary>
        private DataGridViewTextBoxColumn recognize_count1;

        private DataGridViewTextBoxColumn recognize_ok_count1;

        private DataGridViewTextBoxColumn is_top_count1;

        private DataGridViewTextBoxColumn recognize_ok_rate1;

        private DataGridViewTextBoxColumn is_top_rate1;

        private Button btnDelAll;

        /// <summary>
        /// Check column bound to the bSelect value of the tab 0 query; it holds 0 or 1 as int.
        /// </summary>
        private DataGridViewCheckBoxColumn bSelect;

        /// <summary>
        /// Bound to the table's ID; btnDel_Click reads this cell by the name ID to build its
        /// delete.
        /// </summary>
        private DataGridViewTextBoxColumn ID;

        private DataGridViewTextBoxColumn posNo;

        private DataGridViewTextBoxColumn oper_time;

        private DataGridViewTextBoxColumn item_code;

        private DataGridViewTextBoxColumn item_name;

        private DataGridViewTextBoxColumn sale_price;

        private DataGridViewTextBoxColumn sale_weight;

        private DataGridViewTextBoxColumn sale_count;

        private DataGridViewTextBoxColumn tare_weight;

        private DataGridViewTextBoxColumn item_tare;

        private DataGridViewTextBoxColumn sale_money;

        private DataGridViewTextBoxColumn bar_code;

        private DataGridViewTextBoxColumn ai_sid;

        private DataGridViewCheckBoxColumn is_recognize_ok;

        private DataGridViewCheckBoxColumn is_top;

        private DataGridViewTextBoxColumn addTime;

        private DataGridViewTextBoxColumn updateTime;

        private Label lblTab2TotalWeight;

        private Label label14;

        private Label lblTab3TotalWeight;

        private Label label15;

        /// <summary>
        /// Shows Sum(sale_weight) for the rows of tab 0 after each query.
        /// </summary>
        private Label lblTab1TotalWeight;

        private Label label11;
    }
}
