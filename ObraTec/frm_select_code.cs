/*
 * A modal picker that loads the full coderule_table into a read-only grid when it opens. A
 * double-click on a data row or the save button copies the current row's code into ret_code_no and
 * closes the form. Closing by the close button or the window leaves ret_code_no as it was. Every
 * load path goes through queryItem, which rebinds the grid's DataSource.
 */
using ObraTec.ObraTecEdit;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// Dialog for picking a code rule; the caller reads ret_code_no after it closes.
    /// </summary>
    public class frm_select_code : Form
    {
        private IContainer components;
        private Panel pnl_tools;
        private Panel pnlcontent;
        private Panel pnlItemlist;
        private DataGridView dgItemlist;
        private ImageList images;
        private Button btnClose;
        private Button btnSave;
        private DataGridViewTextBoxColumn code;
        private DataGridViewTextBoxColumn codeRule;
        private DataGridViewTextBoxColumn addTime;
        private DataGridViewTextBoxColumn updateTime;

        /// <summary>
        /// Stays empty when the dialog is closed without choosing a row, so an empty value means
        /// nothing was picked.
        /// </summary>
        public string ret_code_no = string.Empty;
        public frm_select_code()
        {
            InitializeComponent();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            queryItem();
        }

        private void frm_select_code_Load(object sender, EventArgs e)
        {
            //超出添加的DatagridView部分按原样显示（否则按默认截取）
            dgItemlist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            //启用标题DefaultCellStyle中的WrapMode=true属性（否则标题换行无效）
            dgItemlist.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            //设置格式化到固定高度以显示新设置的标头文本
            dgItemlist.ColumnHeadersHeight = 30;
            // Header style and height are set first, so the first bind already shows the fixed
            // 30-pixel wrapped headers.
            queryItem();
        }

        private void queryItem()
        {
            // No filter is applied, so the Enter key handler and the find button reload the same
            // full list.
            DataSet dsall = DbHelperSQL.Query("select * from coderule_table where 1=1");
            // Each call replaces the bound table, so a reload drops the current selection.
            dgItemlist.DataSource = dsall.Tables[0];
        }

        private void dgItemlist_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // Shows a 1-based row number in the header, so row index 0 shows "1".
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        private void dgItemlist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a column header gives RowIndex -1 and selects nothing; row 0 and
            // above pick that row.
            if (e.RowIndex >= 0)
                selectItem();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            selectItem();
        }

        void selectItem()
        {
            // With no rows there is nothing to choose, and ret_code_no keeps its current value.
            if (dgItemlist.RowCount <= 0 || dgItemlist.CurrentRow.Index < 0)
            {
                return;
            }
            int intRow = dgItemlist.CurrentRow.Index;
            // Takes the code column of the current row and closes the dialog; both double-click
            // and the save button end here.
            ret_code_no = dgItemlist.Rows[intRow].Cells["code"].Value.ToString();
            Close();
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
            Close();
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
        /// Sets up the tool and content panels, the four bound columns and the row-header numbering
        /// handler, and wires double-click, save, close and Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_select_code));
            this.pnl_tools = new Panel();
            this.btnClose = new Button();
            this.btnSave = new Button();
            this.pnlcontent = new Panel();
            this.pnlItemlist = new Panel();
            this.dgItemlist = new DataGridView();
            this.code = new DataGridViewTextBoxColumn();
            this.codeRule = new DataGridViewTextBoxColumn();
            this.addTime = new DataGridViewTextBoxColumn();
            this.updateTime = new DataGridViewTextBoxColumn();
            this.images = new ImageList(this.components);
            this.pnl_tools.SuspendLayout();
            this.pnlcontent.SuspendLayout();
            this.pnlItemlist.SuspendLayout();
            ((ISupportInitialize)(this.dgItemlist)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_tools
            // 
            this.pnl_tools.Controls.Add(this.btnClose);
            this.pnl_tools.Controls.Add(this.btnSave);
            resources.ApplyResources(this.pnl_tools, "pnl_tools");
            this.pnl_tools.Name = "pnl_tools";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // pnlcontent
            // 
            this.pnlcontent.Controls.Add(this.pnlItemlist);
            resources.ApplyResources(this.pnlcontent, "pnlcontent");
            this.pnlcontent.Name = "pnlcontent";
            // 
            // pnlItemlist
            // 
            this.pnlItemlist.Controls.Add(this.dgItemlist);
            resources.ApplyResources(this.pnlItemlist, "pnlItemlist");
            this.pnlItemlist.Name = "pnlItemlist";
            // 
            // dgItemlist
            // 
            this.dgItemlist.AllowUserToAddRows = false;
            this.dgItemlist.AllowUserToDeleteRows = false;
            this.dgItemlist.BackgroundColor = SystemColors.Window;
            this.dgItemlist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgItemlist.Columns.AddRange(new DataGridViewColumn[] {
            this.code,
            this.codeRule,
            this.addTime,
            this.updateTime});
            resources.ApplyResources(this.dgItemlist, "dgItemlist");
            this.dgItemlist.Name = "dgItemlist";
            this.dgItemlist.ReadOnly = true;
            this.dgItemlist.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgItemlist.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgItemlist.RowTemplate.Height = 23;
            this.dgItemlist.VirtualMode = true;
            this.dgItemlist.CellDoubleClick += new DataGridViewCellEventHandler(this.dgItemlist_CellDoubleClick);
            this.dgItemlist.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.dgItemlist_RowStateChanged);
            // 
            // code
            // 
            this.code.DataPropertyName = "code";
            this.code.FillWeight = 120F;
            resources.ApplyResources(this.code, "code");
            this.code.MaxInputLength = 50;
            this.code.Name = "code";
            this.code.ReadOnly = true;
            // 
            // codeRule
            // 
            this.codeRule.DataPropertyName = "codeRule";
            resources.ApplyResources(this.codeRule, "codeRule");
            this.codeRule.Name = "codeRule";
            this.codeRule.ReadOnly = true;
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
            // images
            // 
            this.images.ImageStream = ((ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = Color.Transparent;
            this.images.Images.SetKeyName(0, "1.bmp");
            this.images.Images.SetKeyName(1, "2.bmp");
            // 
            // frm_select_code
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlcontent);
            this.Controls.Add(this.pnl_tools);
            this.Name = "frm_select_code";
            this.Load += new EventHandler(this.frm_select_code_Load);
            this.pnl_tools.ResumeLayout(false);
            this.pnlcontent.ResumeLayout(false);
            this.pnlItemlist.ResumeLayout(false);
            ((ISupportInitialize)(this.dgItemlist)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
