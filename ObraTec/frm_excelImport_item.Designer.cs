namespace ObraTec
{
    partial class frm_excelImport_item
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_excelImport_item));
            this.pnl_tools = new System.Windows.Forms.Panel();
            this.btnSaveRule = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.lblgroup_no = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtsecond_price = new System.Windows.Forms.TextBox();
            this.chksecond_price = new System.Windows.Forms.CheckBox();
            this.txtini_tare = new System.Windows.Forms.TextBox();
            this.chkini_tare = new System.Windows.Forms.CheckBox();
            this.txtstatus = new System.Windows.Forms.TextBox();
            this.chkstatus = new System.Windows.Forms.CheckBox();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.chkDiscount = new System.Windows.Forms.CheckBox();
            this.txtChgPrice = new System.Windows.Forms.TextBox();
            this.chkChgPrice = new System.Windows.Forms.CheckBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.txtDataStart = new System.Windows.Forms.TextBox();
            this.labDataStart = new System.Windows.Forms.Label();
            this.txtAttachNo = new System.Windows.Forms.TextBox();
            this.chkAttachNo = new System.Windows.Forms.CheckBox();
            this.txtlableNo = new System.Windows.Forms.TextBox();
            this.chkLableNo = new System.Windows.Forms.CheckBox();
            this.txtPriceType = new System.Windows.Forms.TextBox();
            this.chkPriceType = new System.Windows.Forms.CheckBox();
            this.txtSaleDays = new System.Windows.Forms.TextBox();
            this.chkSaleDays = new System.Windows.Forms.CheckBox();
            this.txtSalePrice = new System.Windows.Forms.TextBox();
            this.chkSalePrice = new System.Windows.Forms.CheckBox();
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.chkItemName = new System.Windows.Forms.CheckBox();
            this.txtGroupNo = new System.Windows.Forms.TextBox();
            this.chkGroupNo = new System.Windows.Forms.CheckBox();
            this.txtSubCode = new System.Windows.Forms.TextBox();
            this.chkSubCode = new System.Windows.Forms.CheckBox();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labSelect = new System.Windows.Forms.Label();
            this.chkItemCode = new System.Windows.Forms.CheckBox();
            this.pnl_tools.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_tools
            // 
            resources.ApplyResources(this.pnl_tools, "pnl_tools");
            this.pnl_tools.Controls.Add(this.btnSaveRule);
            this.pnl_tools.Controls.Add(this.btnClose);
            this.pnl_tools.Controls.Add(this.btnSave);
            this.pnl_tools.Name = "pnl_tools";
            // 
            // btnSaveRule
            // 
            resources.ApplyResources(this.btnSaveRule, "btnSaveRule");
            this.btnSaveRule.Name = "btnSaveRule";
            this.btnSaveRule.UseVisualStyleBackColor = true;
            this.btnSaveRule.Click += new System.EventHandler(this.btnSaveRule_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtFilePath
            // 
            resources.ApplyResources(this.txtFilePath, "txtFilePath");
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            // 
            // lblgroup_no
            // 
            resources.ApplyResources(this.lblgroup_no, "lblgroup_no");
            this.lblgroup_no.Name = "lblgroup_no";
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.txtsecond_price);
            this.groupBox1.Controls.Add(this.chksecond_price);
            this.groupBox1.Controls.Add(this.txtini_tare);
            this.groupBox1.Controls.Add(this.chkini_tare);
            this.groupBox1.Controls.Add(this.txtstatus);
            this.groupBox1.Controls.Add(this.chkstatus);
            this.groupBox1.Controls.Add(this.txtDiscount);
            this.groupBox1.Controls.Add(this.chkDiscount);
            this.groupBox1.Controls.Add(this.txtChgPrice);
            this.groupBox1.Controls.Add(this.chkChgPrice);
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Controls.Add(this.txtDataStart);
            this.groupBox1.Controls.Add(this.labDataStart);
            this.groupBox1.Controls.Add(this.txtAttachNo);
            this.groupBox1.Controls.Add(this.chkAttachNo);
            this.groupBox1.Controls.Add(this.txtlableNo);
            this.groupBox1.Controls.Add(this.chkLableNo);
            this.groupBox1.Controls.Add(this.txtPriceType);
            this.groupBox1.Controls.Add(this.chkPriceType);
            this.groupBox1.Controls.Add(this.txtSaleDays);
            this.groupBox1.Controls.Add(this.chkSaleDays);
            this.groupBox1.Controls.Add(this.txtSalePrice);
            this.groupBox1.Controls.Add(this.chkSalePrice);
            this.groupBox1.Controls.Add(this.txtItemName);
            this.groupBox1.Controls.Add(this.chkItemName);
            this.groupBox1.Controls.Add(this.txtGroupNo);
            this.groupBox1.Controls.Add(this.chkGroupNo);
            this.groupBox1.Controls.Add(this.txtSubCode);
            this.groupBox1.Controls.Add(this.chkSubCode);
            this.groupBox1.Controls.Add(this.txtItemCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labSelect);
            this.groupBox1.Controls.Add(this.chkItemCode);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtsecond_price
            // 
            resources.ApplyResources(this.txtsecond_price, "txtsecond_price");
            this.txtsecond_price.Name = "txtsecond_price";
            // 
            // chksecond_price
            // 
            resources.ApplyResources(this.chksecond_price, "chksecond_price");
            this.chksecond_price.Name = "chksecond_price";
            this.chksecond_price.UseVisualStyleBackColor = true;
            // 
            // txtini_tare
            // 
            resources.ApplyResources(this.txtini_tare, "txtini_tare");
            this.txtini_tare.Name = "txtini_tare";
            // 
            // chkini_tare
            // 
            resources.ApplyResources(this.chkini_tare, "chkini_tare");
            this.chkini_tare.Name = "chkini_tare";
            this.chkini_tare.UseVisualStyleBackColor = true;
            // 
            // txtstatus
            // 
            resources.ApplyResources(this.txtstatus, "txtstatus");
            this.txtstatus.Name = "txtstatus";
            // 
            // chkstatus
            // 
            resources.ApplyResources(this.chkstatus, "chkstatus");
            this.chkstatus.Name = "chkstatus";
            this.chkstatus.UseVisualStyleBackColor = true;
            // 
            // txtDiscount
            // 
            resources.ApplyResources(this.txtDiscount, "txtDiscount");
            this.txtDiscount.Name = "txtDiscount";
            // 
            // chkDiscount
            // 
            resources.ApplyResources(this.chkDiscount, "chkDiscount");
            this.chkDiscount.Name = "chkDiscount";
            this.chkDiscount.UseVisualStyleBackColor = true;
            // 
            // txtChgPrice
            // 
            resources.ApplyResources(this.txtChgPrice, "txtChgPrice");
            this.txtChgPrice.Name = "txtChgPrice";
            // 
            // chkChgPrice
            // 
            resources.ApplyResources(this.chkChgPrice, "chkChgPrice");
            this.chkChgPrice.Name = "chkChgPrice";
            this.chkChgPrice.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // txtDataStart
            // 
            resources.ApplyResources(this.txtDataStart, "txtDataStart");
            this.txtDataStart.Name = "txtDataStart";
            this.txtDataStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            // 
            // labDataStart
            // 
            resources.ApplyResources(this.labDataStart, "labDataStart");
            this.labDataStart.Name = "labDataStart";
            // 
            // txtAttachNo
            // 
            resources.ApplyResources(this.txtAttachNo, "txtAttachNo");
            this.txtAttachNo.Name = "txtAttachNo";
            this.txtAttachNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            // 
            // chkAttachNo
            // 
            resources.ApplyResources(this.chkAttachNo, "chkAttachNo");
            this.chkAttachNo.Name = "chkAttachNo";
            this.chkAttachNo.UseVisualStyleBackColor = true;
            // 
            // txtlableNo
            // 
            resources.ApplyResources(this.txtlableNo, "txtlableNo");
            this.txtlableNo.Name = "txtlableNo";
            this.txtlableNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            // 
            // chkLableNo
            // 
            resources.ApplyResources(this.chkLableNo, "chkLableNo");
            this.chkLableNo.Name = "chkLableNo";
            this.chkLableNo.UseVisualStyleBackColor = true;
            // 
            // txtPriceType
            // 
            resources.ApplyResources(this.txtPriceType, "txtPriceType");
            this.txtPriceType.Name = "txtPriceType";
            this.txtPriceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            // 
            // chkPriceType
            // 
            resources.ApplyResources(this.chkPriceType, "chkPriceType");
            this.chkPriceType.Name = "chkPriceType";
            this.chkPriceType.UseVisualStyleBackColor = true;
            // 
            // txtSaleDays
            // 
            resources.ApplyResources(this.txtSaleDays, "txtSaleDays");
            this.txtSaleDays.Name = "txtSaleDays";
            this.txtSaleDays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            // 
            // chkSaleDays
            // 
            resources.ApplyResources(this.chkSaleDays, "chkSaleDays");
            this.chkSaleDays.Name = "chkSaleDays";
            this.chkSaleDays.UseVisualStyleBackColor = true;
            // 
            // txtSalePrice
            // 
            resources.ApplyResources(this.txtSalePrice, "txtSalePrice");
            this.txtSalePrice.Name = "txtSalePrice";
            this.txtSalePrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            // 
            // chkSalePrice
            // 
            resources.ApplyResources(this.chkSalePrice, "chkSalePrice");
            this.chkSalePrice.Name = "chkSalePrice";
            this.chkSalePrice.UseVisualStyleBackColor = true;
            // 
            // txtItemName
            // 
            resources.ApplyResources(this.txtItemName, "txtItemName");
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            // 
            // chkItemName
            // 
            resources.ApplyResources(this.chkItemName, "chkItemName");
            this.chkItemName.Name = "chkItemName";
            this.chkItemName.UseVisualStyleBackColor = true;
            // 
            // txtGroupNo
            // 
            resources.ApplyResources(this.txtGroupNo, "txtGroupNo");
            this.txtGroupNo.Name = "txtGroupNo";
            this.txtGroupNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            // 
            // chkGroupNo
            // 
            resources.ApplyResources(this.chkGroupNo, "chkGroupNo");
            this.chkGroupNo.Name = "chkGroupNo";
            this.chkGroupNo.UseVisualStyleBackColor = true;
            // 
            // txtSubCode
            // 
            resources.ApplyResources(this.txtSubCode, "txtSubCode");
            this.txtSubCode.Name = "txtSubCode";
            this.txtSubCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            // 
            // chkSubCode
            // 
            resources.ApplyResources(this.chkSubCode, "chkSubCode");
            this.chkSubCode.Name = "chkSubCode";
            this.chkSubCode.UseVisualStyleBackColor = true;
            // 
            // txtItemCode
            // 
            resources.ApplyResources(this.txtItemCode, "txtItemCode");
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtItemCode_KeyPress);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labSelect
            // 
            resources.ApplyResources(this.labSelect, "labSelect");
            this.labSelect.Name = "labSelect";
            // 
            // chkItemCode
            // 
            resources.ApplyResources(this.chkItemCode, "chkItemCode");
            this.chkItemCode.Checked = true;
            this.chkItemCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkItemCode.Name = "chkItemCode";
            this.chkItemCode.UseVisualStyleBackColor = true;
            // 
            // frm_excelImport_item
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pnl_tools);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.lblgroup_no);
            this.Controls.Add(this.btnSelect);
            this.Name = "frm_excelImport_item";
            this.Load += new System.EventHandler(this.frm_excelImport_item_Load);
            this.pnl_tools.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel pnl_tools;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Label lblgroup_no;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkItemCode;
        private System.Windows.Forms.Label labSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.CheckBox chkSubCode;
        private System.Windows.Forms.TextBox txtSubCode;
        private System.Windows.Forms.TextBox txtGroupNo;
        private System.Windows.Forms.CheckBox chkGroupNo;
        private System.Windows.Forms.CheckBox chkItemName;
        private System.Windows.Forms.TextBox txtItemName;
        private System.Windows.Forms.CheckBox chkSalePrice;
        private System.Windows.Forms.TextBox txtSalePrice;
        private System.Windows.Forms.TextBox txtSaleDays;
        private System.Windows.Forms.CheckBox chkSaleDays;
        private System.Windows.Forms.CheckBox chkPriceType;
        private System.Windows.Forms.TextBox txtPriceType;
        private System.Windows.Forms.CheckBox chkAttachNo;
        private System.Windows.Forms.TextBox txtlableNo;
        private System.Windows.Forms.CheckBox chkLableNo;
        private System.Windows.Forms.TextBox txtAttachNo;
        private System.Windows.Forms.Label labDataStart;
        private System.Windows.Forms.TextBox txtDataStart;
        private System.Windows.Forms.Button btnSaveRule;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.CheckBox chkDiscount;
        private System.Windows.Forms.TextBox txtChgPrice;
        private System.Windows.Forms.CheckBox chkChgPrice;
        private System.Windows.Forms.TextBox txtini_tare;
        private System.Windows.Forms.CheckBox chkini_tare;
        private System.Windows.Forms.TextBox txtstatus;
        private System.Windows.Forms.CheckBox chkstatus;
        private System.Windows.Forms.TextBox txtsecond_price;
        private System.Windows.Forms.CheckBox chksecond_price;
    }
}
