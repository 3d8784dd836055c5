/*
 * Shows every pos_info row in a grid and marks each terminal reachable or not by opening a TCP
 * connection to its IP from a separate thread per row. The result reaches the status cell through
 * uiContext, which IniLoadData captures on the UI thread before any probe thread starts. Add, edit
 * and batch add open modal dialogs and reload the grid only when the dialog reports RetOK. Delete
 * removes the posNo-keyed rows from three tables, then the pos_info row by id, and drops the grid
 * row without a reload. Refresh is limited by last_oper_time.
 */
using ObraTec.Properties;
using ObraTec.ObraTecEdit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// Lists the rows of pos_info and marks each terminal as reachable (√) or not (×) by probing it
    /// on a background thread, one thread per row.
    /// </summary>
    public class DeviceManage : Form
    {
        private IContainer components;
        private Panel pnlButtom;
        private Panel pnlfill;
        private BackgroundWorker backgroundWorker1;
        private Button btnRefresh;
        private Button BtnExit;
        private Button btnDel;
        private Button btnAdd;
        private Button btnSet;
        private DataGridView dgPOSlist;
        private Button btnBatchAdd;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn posNo;
        private DataGridViewTextBoxColumn strIP;
        private DataGridViewTextBoxColumn Port;
        private DataGridViewTextBoxColumn addTime;
        private DataGridViewTextBoxColumn updateTime;
        private DataGridViewTextBoxColumn status;

        /// <summary>
        /// Shared by every probe thread of every IniLoadData call, so probes started by a second
        /// reload wait behind any still running from the first.
        /// </summary>
        private object thisLock = new object();
        // The UI thread's context: the probe threads hand their √/× to it, as only that thread may
        // change the grid.
        private SynchronizationContext uiContext;

        public DeviceManage()
        {
            InitializeComponent();
        }

        //加载数据
        public void IniLoadData()
        {
            // Reloads the whole table and starts a fresh probe for every row. Runs on load, on a
            // throttled refresh, and after any dialog that returns RetOK.
            DataSet dsall = DbHelperSQL.Query("select * from pos_info order by ID");
            dgPOSlist.DataSource = dsall.Tables[0];
            // Read here because IniLoadData is only called from the Load and click handlers, which
            // run on the UI thread. It is set before the loop starts any thread that posts to it.
            uiContext = SynchronizationContext.Current;

            for (int i = 0; i < dgPOSlist.RowCount; i++)
            {
                DataGridViewRow row = dgPOSlist.Rows[i];
                // Each row gets its own thread, but the lock in WorkerThreadMethod makes the
                // probes run one after another.
                Thread workerThread = new Thread(new ParameterizedThreadStart(WorkerThreadMethod));

                // The row object itself is the thread argument; WorkerThreadMethod casts it back
                // to DataGridViewRow.
                workerThread.Start(row);

                // Lets the form keep handling messages while the threads are being started.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs on a probe thread. It reads the row's IP, tries the connection and queues a √ or ×
        /// write for the UI thread.
        /// </summary>
        void WorkerThreadMethod(object parameter)
        {
            lock (thisLock)
            {
                DataGridViewRow row = (DataGridViewRow)parameter;
                // The probe always uses port 3001, whatever the row's Port column holds.
                int port = 3001;
                string hostip = row.Cells["strIP"].Value.ToString();

                Tcp_Client tcpc = new Tcp_Client();

                // Any non-zero result from connect_s counts as unreachable.
                if (tcpc.connect_s(hostip, port, 500) != 0)
                {
                    // Post queues the write and returns at once, so the lock is released without
                    // waiting for the grid to change.
                    uiContext.Post(s => row.Cells["status"].Value = "×", null);
                    return;
                }

                uiContext.Post(s => row.Cells["status"].Value = "√", null);
            }
        }

        private void DeviceManage_Load(object sender, EventArgs e)
        {
            // Must be set before IniLoadData binds the table, so that only the seven designer
            // columns appear, each filled by its DataPropertyName.
            dgPOSlist.AutoGenerateColumns = false;
            dgPOSlist.RowHeadersWidth = 50;
            IniLoadData();
        }

        /// <summary>
        /// Set when the form is built, so a Refresh within the first 5 seconds after opening is
        /// ignored.
        /// </summary>
        DateTime last_oper_time = DateTime.Now;
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh runs at most once per 5 seconds. Clicks at 0 s and 3 s reload once; a
            // further click at 5 s reloads again.
            TimeSpan ts = DateTime.Now - last_oper_time;
            if (ts.TotalSeconds >= 5)
            {
                last_oper_time = DateTime.Now;
                IniLoadData();
            }
        }

        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgPOSlist_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Shows a 1-based row number in the header, so row index 0 shows "1".
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // Returns without doing anything when the grid has no rows.
            if (dgPOSlist.RowCount <= 0 || dgPOSlist.CurrentRow.Index < 0)
            {
                return;
            }

            if (MessageBox.Show(Resources.str_delete_hint,
                Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // The current row is read again after the confirmation box closes, and that row's
                // ID and posNo drive all four deletes.
                int intRow = dgPOSlist.CurrentRow.Index;
                string ID = dgPOSlist.Rows[intRow].Cells["ID"].Value.ToString();
                string posNo = dgPOSlist.Rows[intRow].Cells["posNo"].Value.ToString();
                // Doubles single quotes so that a posNo containing ' stays inside the SQL string
                // literal.
                string safePosNo = posNo.Replace("'", "''");

                //热键删除
                DbHelperSQL.ExecuteSql("delete from hotkey_info where posNo='" + safePosNo + "'");
                DbHelperSQL.ExecuteSql("delete from hotkey_class_info where posNo='" + safePosNo + "'");
                DbHelperSQL.ExecuteSql("delete from parameter_table where posNo='" + safePosNo + "'");

                // Hotkeys and settings keyed by posNo are removed before the terminal itself. The
                // grid row is removed only when the pos_info delete affects at least one row.
                if (DbHelperSQL.ExecuteSql("delete from pos_info where id=" + StaticFuncs.StrToInt(ID, 0)) > 0)
                {
                    ((DataTable)dgPOSlist.DataSource).Rows.RemoveAt(intRow);
                    // The row has already been removed from the bound DataTable, so the grid drops
                    // it without a query; Update only repaints the control.
                    dgPOSlist.Update();
                    MessageBox.Show(Resources.str_deleted_success);
                }
            }
        }
        /// <summary>
        /// Shared by the Set button and a double-click on a cell. It opens DeviceEdit in EDIT mode
        /// for the current row's id.
        /// </summary>
        void BindEditProc()
        {
            // Returns without doing anything when the grid has no rows.
            if (dgPOSlist.RowCount <= 0 || dgPOSlist.CurrentRow.Index < 0)
                return;

            int intRow = dgPOSlist.CurrentRow.Index;
            string ID = dgPOSlist.Rows[intRow].Cells["id"].Value.ToString();

            DeviceEdit frm = new DeviceEdit();
            frm.action = "EDIT";
            frm.id = StaticFuncs.StrToInt(ID, 0);
            // ShowDialog blocks until the dialog closes, so RetOK is read only after the user has
            // finished.
            frm.ShowDialog();

            // Reloads only when the edit dialog reports success.
            if (frm.RetOK)
            {
                IniLoadData();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            //添加
            DeviceEdit frm = new DeviceEdit();
            // ADD mode sets no id, unlike the EDIT path in BindEditProc.
            frm.action = "ADD";
            frm.ShowDialog();

            if (frm.RetOK)
            {
                IniLoadData();
            }
        }

        private void dgPOSlist_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            BindEditProc();
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            //编辑
            BindEditProc();
        }

        private void btnBatchAdd_Click(object sender, EventArgs e)
        {
            // The batch dialog follows the same pattern: a modal dialog, then a reload only when
            // RetOK is true.
            frm_batch_adddevice frm = new frm_batch_adddevice();
            frm.ShowDialog();

            if (frm.RetOK)
            {
                IniLoadData();
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only and users cannot add or delete rows in it, so its rows change only
        /// through IniLoadData or btnDel. The column Names are the keys used in the Cells[...]
        /// lookups.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DeviceManage));
            this.pnlButtom = new Panel();
            this.btnBatchAdd = new Button();
            this.btnSet = new Button();
            this.btnDel = new Button();
            this.btnAdd = new Button();
            this.BtnExit = new Button();
            this.btnRefresh = new Button();
            this.pnlfill = new Panel();
            this.dgPOSlist = new DataGridView();
            this.backgroundWorker1 = new BackgroundWorker();
            this.ID = new DataGridViewTextBoxColumn();
            this.posNo = new DataGridViewTextBoxColumn();
            this.strIP = new DataGridViewTextBoxColumn();
            this.Port = new DataGridViewTextBoxColumn();
            this.addTime = new DataGridViewTextBoxColumn();
            this.updateTime = new DataGridViewTextBoxColumn();
            this.status = new DataGridViewTextBoxColumn();
            this.pnlButtom.SuspendLayout();
            this.pnlfill.SuspendLayout();
            ((ISupportInitialize)(this.dgPOSlist)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnBatchAdd);
            this.pnlButtom.Controls.Add(this.btnSet);
            this.pnlButtom.Controls.Add(this.btnDel);
            this.pnlButtom.Controls.Add(this.btnAdd);
            this.pnlButtom.Controls.Add(this.BtnExit);
            this.pnlButtom.Controls.Add(this.btnRefresh);
            resources.ApplyResources(this.pnlButtom, "pnlButtom");
            this.pnlButtom.Name = "pnlButtom";
            // 
            // btnBatchAdd
            // 
            resources.ApplyResources(this.btnBatchAdd, "btnBatchAdd");
            this.btnBatchAdd.Name = "btnBatchAdd";
            this.btnBatchAdd.UseVisualStyleBackColor = true;
            this.btnBatchAdd.Click += new EventHandler(this.btnBatchAdd_Click);
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new EventHandler(this.btnSet_Click);
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.AccessibleRole = AccessibleRole.OutlineButton;
            resources.ApplyResources(this.BtnExit, "BtnExit");
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.UseVisualStyleBackColor = true;
            this.BtnExit.Click += new EventHandler(this.BtnExit_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // pnlfill
            // 
            this.pnlfill.Controls.Add(this.dgPOSlist);
            resources.ApplyResources(this.pnlfill, "pnlfill");
            this.pnlfill.Name = "pnlfill";
            // 
            // dgPOSlist
            // 
            this.dgPOSlist.AllowUserToAddRows = false;
            this.dgPOSlist.AllowUserToDeleteRows = false;
            this.dgPOSlist.BackgroundColor = SystemColors.Window;
            this.dgPOSlist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPOSlist.Columns.AddRange(new DataGridViewColumn[] {
            this.ID,
            this.posNo,
            this.strIP,
            this.Port,
            this.addTime,
            this.updateTime,
            this.status});
            resources.ApplyResources(this.dgPOSlist, "dgPOSlist");
            this.dgPOSlist.Name = "dgPOSlist";
            this.dgPOSlist.ReadOnly = true;
            this.dgPOSlist.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgPOSlist.RowTemplate.Height = 23;
            this.dgPOSlist.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgPOSlist_CellMouseDoubleClick);
            this.dgPOSlist.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.dgPOSlist_RowStateChanged);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // posNo
            // 
            this.posNo.DataPropertyName = "posNo";
            resources.ApplyResources(this.posNo, "posNo");
            this.posNo.Name = "posNo";
            this.posNo.ReadOnly = true;
            // 
            // strIP
            // 
            this.strIP.DataPropertyName = "strIP";
            resources.ApplyResources(this.strIP, "strIP");
            this.strIP.Name = "strIP";
            this.strIP.ReadOnly = true;
            // 
            // Port
            // 
            this.Port.DataPropertyName = "Port";
            resources.ApplyResources(this.Port, "Port");
            this.Port.Name = "Port";
            this.Port.ReadOnly = true;
            // 
            // addTime
            // 
            this.addTime.DataPropertyName = "addTime";
            resources.ApplyResources(this.addTime, "addTime");
            this.addTime.Name = "addTime";
            this.addTime.ReadOnly = true;
            // 
            // updateTime
            // 
            this.updateTime.DataPropertyName = "updateTime";
            resources.ApplyResources(this.updateTime, "updateTime");
            this.updateTime.Name = "updateTime";
            this.updateTime.ReadOnly = true;
            // 
            // status
            // 
            this.status.DataPropertyName = "status";
            resources.ApplyResources(this.status, "status");
            this.status.Name = "status";
            this.status.ReadOnly = true;
            // 
            // DeviceManage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlfill);
            this.Controls.Add(this.pnlButtom);
            this.MaximizeBox = false;
            this.Name = "DeviceManage";
            this.Load += new EventHandler(this.DeviceManage_Load);
            this.pnlButtom.ResumeLayout(false);
            this.pnlfill.ResumeLayout(false);
            ((ISupportInitialize)(this.dgPOSlist)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
