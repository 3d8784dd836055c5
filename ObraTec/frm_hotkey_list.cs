/*
 * Manages hotkey layouts per POS device. The left grid lists pos_info rows, and picking a POS
 * loads its hotkey_class_info rows. Picking a class fills fifteen buttons from hotkey_info rows
 * keyed by posNo, class_no and iIndex. Clicking a button opens an item picker, then inserts,
 * updates or deletes the hotkey_info row for that slot. Two index fields remember the last POS row
 * and class row, so grids and buttons reload only when the selection actually moves. Queries are
 * built as strings through DbHelperSQL, with text values passed through SqlText.
 */
using labOriginalDLL;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using ObraTec.ObraTecEdit;  

namespace ObraTec
{
    public partial class frm_hotkey_list : Form
    {
        /// <summary>
        /// -1 means no POS row has been handled yet; dgPOSlist_SelectionChanged compares against it
        /// so a repeated event on the same row does not reload the class grid.
        /// </summary>
        int poslist_index = -1; //保存上次选择的POS位置索引
        /// <summary>
        /// Last class row whose buttons were filled. Changing POS, deleting a class or copying sets
        /// it back to -1, so the next CurrentCellChanged refills the buttons even if the new row
        /// has the same index number.
        /// </summary>
        int hotkeyClass_index = -1; //保存热键类别机器上次选中的位置索引

        string now_pos_no = string.Empty;  
        string now_hotkey_class = string.Empty;  
        public frm_hotkey_list()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal, e.g. ab'c becomes
        /// ab''c; null passes through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void IniLoadData()
        {
            DataSet ds = DbHelperSQL.Query("select * from pos_info order by ID");
            dgPOSlist.DataSource = ds.Tables[0];
        }

        private void frm_hotkey_list_Load(object sender, EventArgs e)
        {
            // The designer already defines the columns with DataPropertyName, so auto-generation
            // is off to stop the bound table adding its own columns.
            dgPOSlist.AutoGenerateColumns = false;
            dgPOSlist.RowHeadersWidth = 50;

            dgHotKeyClass.AutoGenerateColumns = false;
            dgHotKeyClass.RowHeadersWidth = 50;
            
            IniLoadData();

            // Each row group holds five buttons, so each gets a fifth of the group width; e.g. 603
            // px gives 120 px each, since integer division drops the remainder.
            SetBtnWidth(grpLine1.Width / 5);
        }

        private void dgPOSlist_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Row headers show a 1-based number: the row at index 0 displays 1.
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);//对行的状态改变事件，自行填充行头 
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dgHotKeyClass.RowCount <= 0 || dgHotKeyClass.CurrentRow.Index < 0)
            {
                return;
            }

            if (System.Windows.Forms.MessageBox.Show(ObraTec.Properties.Resources.str_delete_hint,
                ObraTec.Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                int index = dgHotKeyClass.CurrentRow.Index;

                // Class grid cells by position follow the designer column order: 0 is ID, 1 is
                // class_no, 2 is class_name, 3 is posNo.
                string id = dgHotKeyClass.Rows[index].Cells[0].Value.ToString();
                string class_no = dgHotKeyClass.Rows[index].Cells[1].Value.ToString();
                string posNo=dgHotKeyClass.Rows[index].Cells[3].Value.ToString();

                // The class's hotkey_info rows go first, matched by POS and class number. Their
                // count is not checked, so the grid refreshes only when the class row itself is
                // deleted by ID below.
                DbHelperSQL.ExecuteSql("delete from hotkey_info where posNo='" + SqlText(posNo) + "' and class_no='" + SqlText(class_no) + "'");
                if (DbHelperSQL.ExecuteSql("delete from hotkey_class_info where ID=" + id) > 0)
                {                    
                    // The buttons are blanked and the class index reset before the reload, so
                    // whichever class becomes current refills the buttons.
                    hotkeyClass_index = -1;
                    iniHotkeyBtn();
                    IniLoadHotKeyClass(posNo);
                    dgHotKeyClass.Update();
                    
                    MessageBox.Show(ObraTec.Properties.Resources.str_deleted_success);
                }
            }
        }

        /// <summary>
        /// Shared by the Set button and a double click on a class row. Opens the edit dialog in
        /// EDIT mode for the current class ID and reloads that POS's classes only if the dialog
        /// reports success.
        /// </summary>
        private void BindEditProc()
        {
            //判断行数是否有效
            if (dgHotKeyClass.RowCount <= 0 || dgHotKeyClass.CurrentRow.Index < 0)
            {
                return;
            }

            int index = dgHotKeyClass.CurrentRow.Index;

            string id = dgHotKeyClass.Rows[index].Cells[0].Value.ToString();

            string posNO = dgHotKeyClass.Rows[index].Cells[3].Value.ToString();

            frm_hotkey_edit frm = new frm_hotkey_edit();
            frm.action = "EDIT"; // 用于区分此次是修改数据还是新增操作
            // A non-numeric ID falls back to 0 through StrToInt.
            frm.id = StaticFuncs.StrToInt(id, 0);
            frm.ShowDialog();

            if (frm.RetOK)
            {
                IniLoadHotKeyClass(posNO);

                // Puts the selection back on the same row position after the rebind, in the
                // class_no column.
                dgHotKeyClass.CurrentCell = dgHotKeyClass[1, index];
            }
            frm.Dispose();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (dgPOSlist.RowCount <= 0 || dgPOSlist.CurrentRow.Index < 0)
            {
                return;
            }

            int index = dgPOSlist.CurrentRow.Index;

            // New classes are attached to the POS selected in the POS grid; the cell is read by
            // column name rather than position.
            string posNO = dgPOSlist.Rows[index].Cells["posNo"].Value.ToString();

            frm_hotkey_edit frm = new frm_hotkey_edit();
            frm.action = "ADD"; // 用于区分此次是修改数据还是新增操作
            frm.posNo = posNO;
            frm.ShowDialog();

            if (frm.RetOK)
            {
                IniLoadHotKeyClass(posNO);
            }
            frm.Dispose();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            BindEditProc();
        }

        private void dgPOSlist_SelectionChanged(object sender, EventArgs e)
        {
            //判断行数是否有效
            if (dgPOSlist.RowCount <= 0 || dgPOSlist.CurrentRow.Index < 0)
            {
                return;
            }

            //获取当前所选行的行号
            int index = dgPOSlist.CurrentRow.Index;

            if (poslist_index != index)
            {
                //记录下最后一次所选择的行号
                poslist_index = index;
                hotkeyClass_index = -1; //重新选择热键类别数量，恢复初始值 -1
                // Buttons are blanked before the new POS's classes load, so no layout from the
                // previous POS stays visible.
                iniHotkeyBtn();
                string posNo = dgPOSlist.Rows[index].Cells["posNo"].Value.ToString();

                IniLoadHotKeyClass(posNo);
            }
        }

        /// <summary>
        /// Replaces the class grid's source with all hotkey_class_info rows for the given POS; an
        /// unknown POS yields an empty grid.
        /// </summary>
        public void IniLoadHotKeyClass(string posNo)
        {
            DataSet ds = DbHelperSQL.Query("select * from hotkey_class_info where posNo='" + SqlText(posNo) + "'");
            dgHotKeyClass.DataSource = ds.Tables[0];
        }

        private void frm_hotkey_list_Resize(object sender, EventArgs e)
        {
            SetBtnWidth(grpLine1.Width / 5);
        }

        /// <summary>
        /// Looks each button up by name across all nested controls, so it relies on controls named
        /// btnHotKey1 through btnHotKey15 existing somewhere under the form.
        /// </summary>
        public void SetBtnWidth(int iWidth)
        {
            for (int i = 1; i <= 15; i++)
            {
                Button btn = (Button)this.Controls.Find("btnHotKey" + i, true)[0];
                btn.Width=iWidth;
            }
        }

        /// <summary>
        /// Clears Text and Tag of all fifteen buttons. A click takes its slot from TabIndex, not
        /// Tag, so clearing Tag does not change which iIndex a click writes.
        /// </summary>
        public void iniHotkeyBtn()
        {
            for (int i = 1; i <= 15; i++)
            {
                Button btn = (Button)this.Controls.Find("btnHotKey" + i, true)[0];
                btn.Tag = "";
                btn.Text = "";
            }
        }
        /// <summary>
        /// Blanks the buttons, then writes "[item_no]plu_name" for each hotkey_info row onto the
        /// button with that iIndex. For example, item 1001 named Tea at iIndex 3 shows "[1001]Tea"
        /// on btnHotKey3. Slots without a row stay blank.
        /// </summary>
        public void SetHotKeyInfo(string _posNO,string _class_no)
		{	
            iniHotkeyBtn();

            DataSet ds = DbHelperSQL.Query("select * from hotkey_info where posNo='" + SqlText(_posNO) +
                "' and class_no='" + SqlText(_class_no) + "' order by iIndex");

            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string item_no = dt.Rows[i]["item_no"].ToString();

                    string plu_name = getPluNameByCode(item_no);

                    string selfID = dt.Rows[i]["ID"].ToString();
                    int iIndex = StaticFuncs.StrToInt(dt.Rows[i]["iIndex"].ToString(), 0);

                    // Rows with iIndex outside 1 to 15 are skipped, as are non-numeric ones, which
                    // StrToInt turns into 0.
                    if (iIndex > 0 && iIndex <= 15)
                    {
                        Button btn = (Button)this.Controls.Find("btnHotKey" + iIndex, true)[0];
                        
                        string str_text = "[";
                        str_text += item_no;
                        str_text += "]";
                        str_text += plu_name;

                        btn.Text = str_text;
                    }
                }
            }
		}

        /// <summary>
        /// Looks up the item name by plu_code. With several matches the first row wins; with none
        /// the result is an empty string, so the button shows only "[item_no]".
        /// </summary>
        public string getPluNameByCode(string item_no)
        {
            string retStr = string.Empty;

            DataSet ds = DbHelperSQL.Query("select * from item_info where plu_code='" + SqlText(item_no) + "'");

            DataTable dt = ds.Tables[0];

            if (dt.Rows.Count > 0)
            {
                retStr = dt.Rows[0]["plu_name"].ToString();
            }
            return retStr;
        }

        private void dgHotKeyClass_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            BindEditProc();
        }

        private void dgHotKeyClass_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);//对行的状态改变事件，自行填充行头 
        }

        private void dgHotKeyClass_CellClick(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        //点击热键按钮
        private void btnHotKey_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            // The slot number is the button's TabIndex plus one, so TabIndex 0 writes iIndex 1.
            int iHotkey = btn.TabIndex + 1;

            //判断行数是否有效
            //获取当前所选行的行号
            int index=-1;
            string posNo=string.Empty;
            string class_no = string.Empty;
            // posNo and class_no come from the current class row; both stay empty when no row is
            // current, which triggers the prompt below.
            if (dgHotKeyClass.RowCount > 0 && dgHotKeyClass.CurrentRow.Index >= 0)
            { 
                //获取当前所选行的行号
                 index = dgHotKeyClass.CurrentRow.Index;

                 posNo = dgHotKeyClass.Rows[index].Cells[3].Value.ToString();
                class_no = dgHotKeyClass.Rows[index].Cells[1].Value.ToString();
            }

            if (string.IsNullOrEmpty(posNo) || string.IsNullOrEmpty(class_no))
            {
                MessageBox.Show(ObraTec.Properties.Resources.str_select_hotkey_group);
                return;
            }

            frm_select_item fSelectItem = new frm_select_item();

            fSelectItem.ShowDialog();
            // Only a confirmed picker result changes data: an item number assigns the slot, and an
            // empty one clears it.
            if (fSelectItem.ret_ok == true)
            {
                if (!string.IsNullOrEmpty(fSelectItem.ret_item_no)) //有数据,修改主界面上的属性
                {
                    string strSql = "select * from hotkey_info where posNo='" + SqlText(posNo) +
                         "' and class_no='" + SqlText(class_no) + "' and iIndex=" + iHotkey;
                    // Update-or-insert: an existing row for this POS, class and slot gets its
                    // item_no replaced; otherwise a new row is inserted with both timestamps from
                    // the database's now().
                    if (DbHelperSQL.Exists(strSql))
                    {
                        strSql = "update hotkey_info set item_no='" + SqlText(fSelectItem.ret_item_no);
                        strSql += "' where posNo='" + SqlText(posNo) +
                             "' and class_no='" + SqlText(class_no) + "' and iIndex=" + iHotkey;
                    }
                    else
                    {
                        strSql = "Insert into hotkey_info(posNo,class_no,item_no,iIndex,addTime,updateTime) ";
                        strSql += " values('" + SqlText(posNo) + "','" + SqlText(class_no) + "','" + SqlText(fSelectItem.ret_item_no) + "'," + iHotkey + 
                            ",now(),now())";
                    }
                    // The button text changes only when the statement affected at least one row.
                    // It uses the name the picker returned rather than a fresh lookup.
                    if (DbHelperSQL.ExecuteSql(strSql) > 0)
                    {
                        string str_text = "[";
                        str_text += fSelectItem.ret_item_no;
                        str_text += "]";
                        str_text += fSelectItem.ret_item_name;

                        btn.Text = str_text;
                    }
                }
                else //code为空则删除之前的关联记录
                {
                    // Clearing a slot that had no row affects zero rows, so the button text is
                    // left as it was.
                    if(DbHelperSQL.ExecuteSql("delete from hotkey_info where posNo='" + SqlText(posNo) +
                         "' and class_no='" + SqlText(class_no) + "' and iIndex=" + iHotkey)>0)
                    {
                        btn.Text = "";
                    }
                }
                            
            }
            fSelectItem.Dispose();
        }

        //复制POS的热键的项目信息资料 到另外1台POS
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // The POS chosen in the device dialog is the source, and the POS selected in this grid
            // is the target. The target's classes and hotkeys are deleted and then replaced by the
            // source's.
            if (dgPOSlist.RowCount <= 0 || dgPOSlist.CurrentRow.Index < 0)
            {
                return;
            }
            int index = dgPOSlist.CurrentRow.Index;

            // Cells[1] is the posNo column here, in the order ID, posNo, strIP.
            string posNO = dgPOSlist.Rows[index].Cells[1].Value.ToString();

            frm_select_device frm = new frm_select_device();
            frm.ShowDialog();
 
            if (!string.IsNullOrEmpty(frm.ret_pos_no))
            {
                // Copying a POS onto itself would delete its data and then copy nothing, so that
                // case is refused.
                if (posNO.Equals(frm.ret_pos_no))
                {
                    frm.Dispose();
                    MessageBox.Show(ObraTec.Properties.Resources.str_copy_error);
                    return;
                }

                //先清空原来设备上的热键的方案和明细
                DbHelperSQL.ExecuteSql("delete from hotkey_info where posNo='" + SqlText(posNO) + "'");
                // Classes are cleared after their hotkey rows, in the same order as the per-class
                // delete in btnDel_Click.
                DbHelperSQL.ExecuteSql("delete from hotkey_class_info where posNo='" + SqlText(posNO) + "'");
                //拷贝新的到该设备热键方案上
                DbHelperSQL.ExecuteSql("Insert into hotkey_class_info(posNo,class_no,class_name,addTime,updateTime) " +
                    " select '" + SqlText(posNO) + "' as posNo,class_no,class_name,addTime,now() from hotkey_class_info where posNo='" + SqlText(frm.ret_pos_no) + "'");
                // Like the class rows above, copied hotkey rows take the target posNo as a
                // literal, keep the source addTime and iIndex, and get updateTime from now().
                DbHelperSQL.ExecuteSql("Insert into hotkey_info(posNo,class_no,item_no,addTime,updateTime,iIndex) " +
                    " select '" + SqlText(posNO) + "' as posNo,class_no,item_no,addTime,now(),iIndex from hotkey_info where posNo='" + SqlText(frm.ret_pos_no) + "'");

                // Same reset as after a delete, so the reloaded classes refill the buttons when
                // one becomes current.
                hotkeyClass_index = -1;
                iniHotkeyBtn();
                IniLoadHotKeyClass(posNO);

                MessageBox.Show(ObraTec.Properties.Resources.str_copy_success);
            }
            frm.Dispose();
        }

        /// <summary>
        /// Refills the buttons only when the current class row index differs from the last one
        /// handled. CurrentRow is null when no cell is current, hence the extra check.
        /// </summary>
        private void dgHotKeyClass_CurrentCellChanged(object sender, EventArgs e)
        {
            //判断行数是否有效
            if (dgHotKeyClass.RowCount > 0 &&dgHotKeyClass.CurrentRow!=null && dgHotKeyClass.CurrentRow.Index >= 0)
            {
                //获取当前所选行的行号
                 int index = dgHotKeyClass.CurrentRow.Index;

                 if (hotkeyClass_index != index)
                 {
                     hotkeyClass_index = index;
                     string posNO = dgHotKeyClass.Rows[index].Cells[3].Value.ToString();
                     string class_no = dgHotKeyClass.Rows[index].Cells[1].Value.ToString();

                     SetHotKeyInfo(posNO, class_no);
                 }
            }
        }

        /// <summary>
        /// 下载POS数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDown_Click(object sender, EventArgs e)
        {
            // Opens the transfer dialog in download mode (flag 0) with the hotkey data command and
            // iSendCount 20; the grids are not reloaded afterwards.
            DownLoad fDownload = new DownLoad();

            fDownload.iSendCount = 20;
            fDownload.I_DownOrUp_Flag = 0; //下载数据
            fDownload.iCmd = (short)CommandID.CMD_HOT_KEY_DATA;//下载的CMD

            fDownload.ShowDialog();
            fDownload.Dispose();
        }

        /// <summary>
        /// 上传POS数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Upload mode (flag 1) uses a different command and does not set iSendCount here.
            DownLoad fDownload = new DownLoad();

            fDownload.I_DownOrUp_Flag = 1; //上传数据
            fDownload.iCmd = (short)CommandID.CMD_SHIFT_HOT_KEY_DATA;//上传的CMD

            fDownload.ShowDialog();
            fDownload.Dispose();
        }

        /// <summary>
        /// Disposes the designer components only on an explicit Dispose, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

 
    }
}
