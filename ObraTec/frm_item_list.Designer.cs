namespace ObraTec
{
    partial class frm_item_list
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_item_list));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnl_tools = new System.Windows.Forms.Panel();
            this.btnDownStatus = new System.Windows.Forms.Button();
            this.btnMore = new System.Windows.Forms.Button();
            this.btnExcelOut = new System.Windows.Forms.Button();
            this.btnExcelIn = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnNoAll = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.pnlcontent = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlItemlist = new System.Windows.Forms.Panel();
            this.panelTip = new System.Windows.Forms.Panel();
            this.lblstrMsg = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.dgItemlist = new System.Windows.Forms.DataGridView();
            this.bSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.plu_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sub_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.group_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.plu_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sale_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sell_by_days = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.by_count = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lableNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.attach_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bChgPrice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bDiscount = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ini_tare = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.second_price = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlitemtools = new System.Windows.Forms.Panel();
            this.btnFind = new System.Windows.Forms.Button();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.tv_class = new System.Windows.Forms.TreeView();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.MenuMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PriceTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.byDaysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AttachToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chgPriceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noChgPriceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.discountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noDiscountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upLoadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DownToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.TareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labNoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.pnl_tools.SuspendLayout();
            this.pnlcontent.SuspendLayout();
            this.pnlItemlist.SuspendLayout();
            this.panelTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItemlist)).BeginInit();
            this.pnlitemtools.SuspendLayout();
            this.MenuMore.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_tools
            // 
            resources.ApplyResources(this.pnl_tools, "pnl_tools");
            this.pnl_tools.Controls.Add(this.btnDownStatus);
            this.pnl_tools.Controls.Add(this.btnMore);
            this.pnl_tools.Controls.Add(this.btnExcelOut);
            this.pnl_tools.Controls.Add(this.btnExcelIn);
            this.pnl_tools.Controls.Add(this.btnUp);
            this.pnl_tools.Controls.Add(this.btnDown);
            this.pnl_tools.Controls.Add(this.btnNoAll);
            this.pnl_tools.Controls.Add(this.btnAll);
            this.pnl_tools.Controls.Add(this.btnEdit);
            this.pnl_tools.Controls.Add(this.btnDel);
            this.pnl_tools.Controls.Add(this.btnAdd);
            this.pnl_tools.Name = "pnl_tools";
            // 
            // btnDownStatus
            // 
            resources.ApplyResources(this.btnDownStatus, "btnDownStatus");
            this.btnDownStatus.Name = "btnDownStatus";
            this.btnDownStatus.UseVisualStyleBackColor = true;
            this.btnDownStatus.Click += new System.EventHandler(this.btnDownStatus_Click);
            // 
            // btnMore
            // 
            resources.ApplyResources(this.btnMore, "btnMore");
            this.btnMore.Name = "btnMore";
            this.btnMore.UseVisualStyleBackColor = true;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // btnExcelOut
            // 
            resources.ApplyResources(this.btnExcelOut, "btnExcelOut");
            this.btnExcelOut.Name = "btnExcelOut";
            this.btnExcelOut.UseVisualStyleBackColor = true;
            this.btnExcelOut.Click += new System.EventHandler(this.btnExcelOut_Click);
            // 
            // btnExcelIn
            // 
            resources.ApplyResources(this.btnExcelIn, "btnExcelIn");
            this.btnExcelIn.Name = "btnExcelIn";
            this.btnExcelIn.UseVisualStyleBackColor = true;
            this.btnExcelIn.Click += new System.EventHandler(this.btnExcelIn_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnNoAll
            // 
            resources.ApplyResources(this.btnNoAll, "btnNoAll");
            this.btnNoAll.Name = "btnNoAll";
            this.btnNoAll.UseVisualStyleBackColor = true;
            this.btnNoAll.Click += new System.EventHandler(this.btnNoAll_Click);
            // 
            // btnAll
            // 
            resources.ApplyResources(this.btnAll, "btnAll");
            this.btnAll.Name = "btnAll";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlcontent
            // 
            resources.ApplyResources(this.pnlcontent, "pnlcontent");
            this.pnlcontent.Controls.Add(this.splitter1);
            this.pnlcontent.Controls.Add(this.pnlItemlist);
            this.pnlcontent.Controls.Add(this.pnlitemtools);
            this.pnlcontent.Controls.Add(this.tv_class);
            this.pnlcontent.Name = "pnlcontent";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // pnlItemlist
            // 
            resources.ApplyResources(this.pnlItemlist, "pnlItemlist");
            this.pnlItemlist.Controls.Add(this.panelTip);
            this.pnlItemlist.Controls.Add(this.dgItemlist);
            this.pnlItemlist.Name = "pnlItemlist";
            // 
            // panelTip
            // 
            resources.ApplyResources(this.panelTip, "panelTip");
            this.panelTip.Controls.Add(this.lblstrMsg);
            this.panelTip.Controls.Add(this.progressBar1);
            this.panelTip.Name = "panelTip";
            // 
            // lblstrMsg
            // 
            resources.ApplyResources(this.lblstrMsg, "lblstrMsg");
            this.lblstrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblstrMsg.Name = "lblstrMsg";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // dgItemlist
            // 
            resources.ApplyResources(this.dgItemlist, "dgItemlist");
            this.dgItemlist.AllowUserToAddRows = false;
            this.dgItemlist.AllowUserToDeleteRows = false;
            this.dgItemlist.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgItemlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgItemlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bSelect,
            this.ID,
            this.plu_code,
            this.sub_code,
            this.group_no,
            this.plu_name,
            this.sale_price,
            this.sell_by_days,
            this.by_count,
            this.lableNo,
            this.attach_no,
            this.bChgPrice,
            this.bDiscount,
            this.status,
            this.ini_tare,
            this.second_price,
            this.addTime,
            this.updateTime});
            this.dgItemlist.Name = "dgItemlist";
            this.dgItemlist.ReadOnly = true;
            this.dgItemlist.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgItemlist.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgItemlist.RowTemplate.Height = 23;
            this.dgItemlist.VirtualMode = true;
            this.dgItemlist.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgItemlist_CellClick);
            this.dgItemlist.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgItemlist_CellDoubleClick);
            this.dgItemlist.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgItemlist_RowStateChanged);
            // 
            // bSelect
            // 
            this.bSelect.DataPropertyName = "bSelect";
            resources.ApplyResources(this.bSelect, "bSelect");
            this.bSelect.Name = "bSelect";
            this.bSelect.ReadOnly = true;
            this.bSelect.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.bSelect.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // plu_code
            // 
            this.plu_code.DataPropertyName = "plu_code";
            this.plu_code.FillWeight = 120F;
            resources.ApplyResources(this.plu_code, "plu_code");
            this.plu_code.MaxInputLength = 50;
            this.plu_code.Name = "plu_code";
            this.plu_code.ReadOnly = true;
            // 
            // sub_code
            // 
            this.sub_code.DataPropertyName = "sub_code";
            resources.ApplyResources(this.sub_code, "sub_code");
            this.sub_code.Name = "sub_code";
            this.sub_code.ReadOnly = true;
            // 
            // group_no
            // 
            this.group_no.DataPropertyName = "group_no";
            resources.ApplyResources(this.group_no, "group_no");
            this.group_no.Name = "group_no";
            this.group_no.ReadOnly = true;
            // 
            // plu_name
            // 
            this.plu_name.DataPropertyName = "plu_name";
            resources.ApplyResources(this.plu_name, "plu_name");
            this.plu_name.Name = "plu_name";
            this.plu_name.ReadOnly = true;
            // 
            // sale_price
            // 
            this.sale_price.DataPropertyName = "sale_price";
            resources.ApplyResources(this.sale_price, "sale_price");
            this.sale_price.Name = "sale_price";
            this.sale_price.ReadOnly = true;
            // 
            // sell_by_days
            // 
            this.sell_by_days.DataPropertyName = "sell_by_days";
            resources.ApplyResources(this.sell_by_days, "sell_by_days");
            this.sell_by_days.Name = "sell_by_days";
            this.sell_by_days.ReadOnly = true;
            // 
            // by_count
            // 
            this.by_count.DataPropertyName = "by_count";
            dataGridViewCellStyle1.NullValue = " ";
            this.by_count.DefaultCellStyle = dataGridViewCellStyle1;
            this.by_count.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.by_count, "by_count");
            this.by_count.Name = "by_count";
            this.by_count.ReadOnly = true;
            this.by_count.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.by_count.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // lableNo
            // 
            this.lableNo.DataPropertyName = "lableNo";
            resources.ApplyResources(this.lableNo, "lableNo");
            this.lableNo.Name = "lableNo";
            this.lableNo.ReadOnly = true;
            // 
            // attach_no
            // 
            this.attach_no.DataPropertyName = "attach_no";
            resources.ApplyResources(this.attach_no, "attach_no");
            this.attach_no.Name = "attach_no";
            this.attach_no.ReadOnly = true;
            // 
            // bChgPrice
            // 
            this.bChgPrice.DataPropertyName = "bChgPrice";
            resources.ApplyResources(this.bChgPrice, "bChgPrice");
            this.bChgPrice.Name = "bChgPrice";
            this.bChgPrice.ReadOnly = true;
            this.bChgPrice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.bChgPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // bDiscount
            // 
            this.bDiscount.DataPropertyName = "bDiscount";
            resources.ApplyResources(this.bDiscount, "bDiscount");
            this.bDiscount.Name = "bDiscount";
            this.bDiscount.ReadOnly = true;
            this.bDiscount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.bDiscount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // status
            // 
            this.status.DataPropertyName = "status";
            this.status.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.status.FillWeight = 60F;
            resources.ApplyResources(this.status, "status");
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ini_tare
            // 
            this.ini_tare.DataPropertyName = "ini_tare";
            this.ini_tare.FillWeight = 60F;
            resources.ApplyResources(this.ini_tare, "ini_tare");
            this.ini_tare.Name = "ini_tare";
            this.ini_tare.ReadOnly = true;
            // 
            // second_price
            // 
            this.second_price.DataPropertyName = "second_price";
            resources.ApplyResources(this.second_price, "second_price");
            this.second_price.Name = "second_price";
            this.second_price.ReadOnly = true;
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
            // pnlitemtools
            // 
            resources.ApplyResources(this.pnlitemtools, "pnlitemtools");
            this.pnlitemtools.Controls.Add(this.btnFind);
            this.pnlitemtools.Controls.Add(this.txtKey);
            this.pnlitemtools.Controls.Add(this.lblKey);
            this.pnlitemtools.Name = "pnlitemtools";
            // 
            // btnFind
            // 
            resources.ApplyResources(this.btnFind, "btnFind");
            this.btnFind.Name = "btnFind";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // txtKey
            // 
            resources.ApplyResources(this.txtKey, "txtKey");
            this.txtKey.Name = "txtKey";
            this.txtKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // lblKey
            // 
            resources.ApplyResources(this.lblKey, "lblKey");
            this.lblKey.Name = "lblKey";
            // 
            // tv_class
            // 
            resources.ApplyResources(this.tv_class, "tv_class");
            this.tv_class.ImageList = this.images;
            this.tv_class.Name = "tv_class";
            this.tv_class.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("tv_class.Nodes")))});
            this.tv_class.Tag = "";
            this.tv_class.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_class_AfterSelect);
            // 
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "1.bmp");
            this.images.Images.SetKeyName(1, "2.bmp");
            // 
            // MenuMore
            // 
            resources.ApplyResources(this.MenuMore, "MenuMore");
            this.MenuMore.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DelToolStripMenuItem,
            this.ClassToolStripMenuItem,
            this.PriceTypeToolStripMenuItem,
            this.byDaysToolStripMenuItem,
            this.AttachToolStripMenuItem,
            this.chgPriceToolStripMenuItem,
            this.noChgPriceToolStripMenuItem,
            this.discountToolStripMenuItem,
            this.noDiscountToolStripMenuItem,
            this.upLoadToolStripMenuItem,
            this.DownToolStripMenuItem1,
            this.TareToolStripMenuItem,
            this.labNoToolStripMenuItem});
            this.MenuMore.Name = "MenuMore";
            // 
            // DelToolStripMenuItem
            // 
            resources.ApplyResources(this.DelToolStripMenuItem, "DelToolStripMenuItem");
            this.DelToolStripMenuItem.Name = "DelToolStripMenuItem";
            this.DelToolStripMenuItem.Click += new System.EventHandler(this.DelToolStripMenuItem_Click);
            // 
            // ClassToolStripMenuItem
            // 
            resources.ApplyResources(this.ClassToolStripMenuItem, "ClassToolStripMenuItem");
            this.ClassToolStripMenuItem.Name = "ClassToolStripMenuItem";
            this.ClassToolStripMenuItem.Click += new System.EventHandler(this.ClassToolStripMenuItem_Click);
            // 
            // PriceTypeToolStripMenuItem
            // 
            resources.ApplyResources(this.PriceTypeToolStripMenuItem, "PriceTypeToolStripMenuItem");
            this.PriceTypeToolStripMenuItem.Name = "PriceTypeToolStripMenuItem";
            this.PriceTypeToolStripMenuItem.Click += new System.EventHandler(this.PriceTypeToolStripMenuItem_Click);
            // 
            // byDaysToolStripMenuItem
            // 
            resources.ApplyResources(this.byDaysToolStripMenuItem, "byDaysToolStripMenuItem");
            this.byDaysToolStripMenuItem.Name = "byDaysToolStripMenuItem";
            this.byDaysToolStripMenuItem.Click += new System.EventHandler(this.byDaysToolStripMenuItem_Click);
            // 
            // AttachToolStripMenuItem
            // 
            resources.ApplyResources(this.AttachToolStripMenuItem, "AttachToolStripMenuItem");
            this.AttachToolStripMenuItem.Name = "AttachToolStripMenuItem";
            this.AttachToolStripMenuItem.Click += new System.EventHandler(this.AttachToolStripMenuItem_Click);
            // 
            // chgPriceToolStripMenuItem
            // 
            resources.ApplyResources(this.chgPriceToolStripMenuItem, "chgPriceToolStripMenuItem");
            this.chgPriceToolStripMenuItem.Name = "chgPriceToolStripMenuItem";
            this.chgPriceToolStripMenuItem.Click += new System.EventHandler(this.chgPriceToolStripMenuItem_Click);
            // 
            // noChgPriceToolStripMenuItem
            // 
            resources.ApplyResources(this.noChgPriceToolStripMenuItem, "noChgPriceToolStripMenuItem");
            this.noChgPriceToolStripMenuItem.Name = "noChgPriceToolStripMenuItem";
            this.noChgPriceToolStripMenuItem.Click += new System.EventHandler(this.noChgPriceToolStripMenuItem_Click);
            // 
            // discountToolStripMenuItem
            // 
            resources.ApplyResources(this.discountToolStripMenuItem, "discountToolStripMenuItem");
            this.discountToolStripMenuItem.Name = "discountToolStripMenuItem";
            this.discountToolStripMenuItem.Click += new System.EventHandler(this.discountToolStripMenuItem_Click);
            // 
            // noDiscountToolStripMenuItem
            // 
            resources.ApplyResources(this.noDiscountToolStripMenuItem, "noDiscountToolStripMenuItem");
            this.noDiscountToolStripMenuItem.Name = "noDiscountToolStripMenuItem";
            this.noDiscountToolStripMenuItem.Click += new System.EventHandler(this.noDiscountToolStripMenuItem_Click);
            // 
            // upLoadToolStripMenuItem
            // 
            resources.ApplyResources(this.upLoadToolStripMenuItem, "upLoadToolStripMenuItem");
            this.upLoadToolStripMenuItem.Name = "upLoadToolStripMenuItem";
            this.upLoadToolStripMenuItem.Click += new System.EventHandler(this.upLoadToolStripMenuItem_Click);
            // 
            // DownToolStripMenuItem1
            // 
            resources.ApplyResources(this.DownToolStripMenuItem1, "DownToolStripMenuItem1");
            this.DownToolStripMenuItem1.Name = "DownToolStripMenuItem1";
            this.DownToolStripMenuItem1.Click += new System.EventHandler(this.DownToolStripMenuItem1_Click);
            // 
            // TareToolStripMenuItem
            // 
            resources.ApplyResources(this.TareToolStripMenuItem, "TareToolStripMenuItem");
            this.TareToolStripMenuItem.Name = "TareToolStripMenuItem";
            this.TareToolStripMenuItem.Click += new System.EventHandler(this.TareToolStripMenuItem_Click);
            // 
            // labNoToolStripMenuItem
            // 
            resources.ApplyResources(this.labNoToolStripMenuItem, "labNoToolStripMenuItem");
            this.labNoToolStripMenuItem.Name = "labNoToolStripMenuItem";
            this.labNoToolStripMenuItem.Click += new System.EventHandler(this.labNoToolStripMenuItem_Click);
            // 
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // frm_item_list
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlcontent);
            this.Controls.Add(this.pnl_tools);
            this.Name = "frm_item_list";
            this.Load += new System.EventHandler(this.frm_item_list_Load);
            this.pnl_tools.ResumeLayout(false);
            this.pnlcontent.ResumeLayout(false);
            this.pnlItemlist.ResumeLayout(false);
            this.panelTip.ResumeLayout(false);
            this.panelTip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItemlist)).EndInit();
            this.pnlitemtools.ResumeLayout(false);
            this.pnlitemtools.PerformLayout();
            this.MenuMore.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_tools;
        private System.Windows.Forms.Button btnNoAll;
        private System.Windows.Forms.Button btnAll;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Panel pnlcontent;
        private System.Windows.Forms.TreeView tv_class;
        private System.Windows.Forms.Panel pnlItemlist;
        private System.Windows.Forms.DataGridView dgItemlist;
        private System.Windows.Forms.Panel pnlitemtools;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.ImageList images;
        private System.Windows.Forms.Button btnExcelIn;
        private System.Windows.Forms.Button btnExcelOut;
        private System.Windows.Forms.ContextMenuStrip MenuMore;
        private System.Windows.Forms.ToolStripMenuItem DelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClassToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PriceTypeToolStripMenuItem;
        private System.Windows.Forms.Button btnMore;
        private System.Windows.Forms.ToolStripMenuItem byDaysToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.Panel panelTip;
        private System.Windows.Forms.Label lblstrMsg;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolStripMenuItem AttachToolStripMenuItem;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripMenuItem chgPriceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem discountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noChgPriceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noDiscountToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upLoadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DownToolStripMenuItem1;
        private System.Windows.Forms.Button btnDownStatus;
        private System.Windows.Forms.ToolStripMenuItem TareToolStripMenuItem;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn plu_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn sub_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn group_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn plu_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn sale_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn sell_by_days;
        private System.Windows.Forms.DataGridViewComboBoxColumn by_count;
        private System.Windows.Forms.DataGridViewTextBoxColumn lableNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn attach_no;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bChgPrice;
        private System.Windows.Forms.DataGridViewCheckBoxColumn bDiscount;
        private System.Windows.Forms.DataGridViewComboBoxColumn status;
        private System.Windows.Forms.DataGridViewTextBoxColumn ini_tare;
        private System.Windows.Forms.DataGridViewTextBoxColumn second_price;
        private System.Windows.Forms.DataGridViewTextBoxColumn addTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn updateTime;
        private System.Windows.Forms.ToolStripMenuItem labNoToolStripMenuItem;
    }
}
