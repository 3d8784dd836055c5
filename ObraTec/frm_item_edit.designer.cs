namespace ObraTec
{
    partial class frm_item_edit
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_item_edit));
            this.txtplu_code = new System.Windows.Forms.TextBox();
            this.lblplu_code = new System.Windows.Forms.Label();
            this.txtsub_code = new System.Windows.Forms.TextBox();
            this.lblsub_code = new System.Windows.Forms.Label();
            this.txtgroup_no = new System.Windows.Forms.TextBox();
            this.lblgroup_no = new System.Windows.Forms.Label();
            this.txtplu_name = new System.Windows.Forms.TextBox();
            this.lblplu_name = new System.Windows.Forms.Label();
            this.txtsale_price = new System.Windows.Forms.TextBox();
            this.lblsale_price = new System.Windows.Forms.Label();
            this.lblby_count = new System.Windows.Forms.Label();
            this.cbbby_count = new System.Windows.Forms.ComboBox();
            this.lblsell_by_days = new System.Windows.Forms.Label();
            this.txtsell_by_days = new System.Windows.Forms.TextBox();
            this.txtlableNo = new System.Windows.Forms.TextBox();
            this.lbllableNo = new System.Windows.Forms.Label();
            this.txtattach_no = new System.Windows.Forms.TextBox();
            this.lblattach_no = new System.Windows.Forms.Label();
            this.pnl_tools = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.BtnAttach = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkDiscount = new System.Windows.Forms.CheckBox();
            this.chkOpenPrice = new System.Windows.Forms.CheckBox();
            this.lbliniTare = new System.Windows.Forms.Label();
            this.txtini_tare = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cbbStatus = new System.Windows.Forms.ComboBox();
            this.lblsecond_price = new System.Windows.Forms.Label();
            this.txtsecond_price = new System.Windows.Forms.TextBox();
            this.pnl_tools.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtplu_code
            // 
            resources.ApplyResources(this.txtplu_code, "txtplu_code");
            this.txtplu_code.Name = "txtplu_code";
            this.txtplu_code.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtplu_code_KeyPress);
            // 
            // lblplu_code
            // 
            resources.ApplyResources(this.lblplu_code, "lblplu_code");
            this.lblplu_code.Name = "lblplu_code";
            // 
            // txtsub_code
            // 
            resources.ApplyResources(this.txtsub_code, "txtsub_code");
            this.txtsub_code.Name = "txtsub_code";
            // 
            // lblsub_code
            // 
            resources.ApplyResources(this.lblsub_code, "lblsub_code");
            this.lblsub_code.Name = "lblsub_code";
            // 
            // txtgroup_no
            // 
            resources.ApplyResources(this.txtgroup_no, "txtgroup_no");
            this.txtgroup_no.Name = "txtgroup_no";
            // 
            // lblgroup_no
            // 
            resources.ApplyResources(this.lblgroup_no, "lblgroup_no");
            this.lblgroup_no.Name = "lblgroup_no";
            // 
            // txtplu_name
            // 
            resources.ApplyResources(this.txtplu_name, "txtplu_name");
            this.txtplu_name.Name = "txtplu_name";
            // 
            // lblplu_name
            // 
            resources.ApplyResources(this.lblplu_name, "lblplu_name");
            this.lblplu_name.Name = "lblplu_name";
            // 
            // txtsale_price
            // 
            resources.ApplyResources(this.txtsale_price, "txtsale_price");
            this.txtsale_price.Name = "txtsale_price";
            this.txtsale_price.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtsale_price_KeyPress);
            // 
            // lblsale_price
            // 
            resources.ApplyResources(this.lblsale_price, "lblsale_price");
            this.lblsale_price.Name = "lblsale_price";
            // 
            // lblby_count
            // 
            resources.ApplyResources(this.lblby_count, "lblby_count");
            this.lblby_count.Name = "lblby_count";
            // 
            // cbbby_count
            // 
            resources.ApplyResources(this.cbbby_count, "cbbby_count");
            this.cbbby_count.FormattingEnabled = true;
            this.cbbby_count.Items.AddRange(new object[] {
            resources.GetString("cbbby_count.Items"),
            resources.GetString("cbbby_count.Items1")});
            this.cbbby_count.Name = "cbbby_count";
            // 
            // lblsell_by_days
            // 
            resources.ApplyResources(this.lblsell_by_days, "lblsell_by_days");
            this.lblsell_by_days.Name = "lblsell_by_days";
            // 
            // txtsell_by_days
            // 
            resources.ApplyResources(this.txtsell_by_days, "txtsell_by_days");
            this.txtsell_by_days.Name = "txtsell_by_days";
            this.txtsell_by_days.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtplu_code_KeyPress);
            // 
            // txtlableNo
            // 
            resources.ApplyResources(this.txtlableNo, "txtlableNo");
            this.txtlableNo.Name = "txtlableNo";
            // 
            // lbllableNo
            // 
            resources.ApplyResources(this.lbllableNo, "lbllableNo");
            this.lbllableNo.Name = "lbllableNo";
            // 
            // txtattach_no
            // 
            resources.ApplyResources(this.txtattach_no, "txtattach_no");
            this.txtattach_no.Name = "txtattach_no";
            // 
            // lblattach_no
            // 
            resources.ApplyResources(this.lblattach_no, "lblattach_no");
            this.lblattach_no.Name = "lblattach_no";
            // 
            // pnl_tools
            // 
            resources.ApplyResources(this.pnl_tools, "pnl_tools");
            this.pnl_tools.Controls.Add(this.btnClose);
            this.pnl_tools.Controls.Add(this.btnSave);
            this.pnl_tools.Name = "pnl_tools";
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
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // BtnAttach
            // 
            resources.ApplyResources(this.BtnAttach, "BtnAttach");
            this.BtnAttach.Name = "BtnAttach";
            this.BtnAttach.UseVisualStyleBackColor = true;
            this.BtnAttach.Click += new System.EventHandler(this.BtnAttach_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.chkDiscount);
            this.groupBox1.Controls.Add(this.chkOpenPrice);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // chkDiscount
            // 
            resources.ApplyResources(this.chkDiscount, "chkDiscount");
            this.chkDiscount.Name = "chkDiscount";
            this.chkDiscount.UseVisualStyleBackColor = true;
            // 
            // chkOpenPrice
            // 
            resources.ApplyResources(this.chkOpenPrice, "chkOpenPrice");
            this.chkOpenPrice.Name = "chkOpenPrice";
            this.chkOpenPrice.UseVisualStyleBackColor = true;
            // 
            // lbliniTare
            // 
            resources.ApplyResources(this.lbliniTare, "lbliniTare");
            this.lbliniTare.Name = "lbliniTare";
            // 
            // txtini_tare
            // 
            resources.ApplyResources(this.txtini_tare, "txtini_tare");
            this.txtini_tare.Name = "txtini_tare";
            this.txtini_tare.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtini_tare_KeyPress);
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // cbbStatus
            // 
            resources.ApplyResources(this.cbbStatus, "cbbStatus");
            this.cbbStatus.FormattingEnabled = true;
            this.cbbStatus.Items.AddRange(new object[] {
            resources.GetString("cbbStatus.Items"),
            resources.GetString("cbbStatus.Items1")});
            this.cbbStatus.Name = "cbbStatus";
            // 
            // lblsecond_price
            // 
            resources.ApplyResources(this.lblsecond_price, "lblsecond_price");
            this.lblsecond_price.Name = "lblsecond_price";
            // 
            // txtsecond_price
            // 
            resources.ApplyResources(this.txtsecond_price, "txtsecond_price");
            this.txtsecond_price.Name = "txtsecond_price";
            // 
            // frm_item_edit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtsecond_price);
            this.Controls.Add(this.lblsecond_price);
            this.Controls.Add(this.cbbStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtini_tare);
            this.Controls.Add(this.lbliniTare);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.BtnAttach);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.pnl_tools);
            this.Controls.Add(this.txtattach_no);
            this.Controls.Add(this.lblattach_no);
            this.Controls.Add(this.txtlableNo);
            this.Controls.Add(this.lbllableNo);
            this.Controls.Add(this.txtsell_by_days);
            this.Controls.Add(this.lblsell_by_days);
            this.Controls.Add(this.cbbby_count);
            this.Controls.Add(this.lblby_count);
            this.Controls.Add(this.txtsale_price);
            this.Controls.Add(this.lblsale_price);
            this.Controls.Add(this.txtplu_name);
            this.Controls.Add(this.lblplu_name);
            this.Controls.Add(this.txtgroup_no);
            this.Controls.Add(this.lblgroup_no);
            this.Controls.Add(this.txtsub_code);
            this.Controls.Add(this.lblsub_code);
            this.Controls.Add(this.txtplu_code);
            this.Controls.Add(this.lblplu_code);
            this.Name = "frm_item_edit";
            this.Load += new System.EventHandler(this.frm_item_edit_Load);
            this.pnl_tools.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.Windows.Forms.TextBox txtplu_code;
        private System.Windows.Forms.Label lblplu_code;
        private System.Windows.Forms.TextBox txtsub_code;
        private System.Windows.Forms.Label lblsub_code;
        private System.Windows.Forms.TextBox txtgroup_no;
        private System.Windows.Forms.Label lblgroup_no;
        private System.Windows.Forms.TextBox txtplu_name;
        private System.Windows.Forms.Label lblplu_name;
        private System.Windows.Forms.TextBox txtsale_price;
        private System.Windows.Forms.Label lblsale_price;
        private System.Windows.Forms.Label lblby_count;
        private System.Windows.Forms.ComboBox cbbby_count;
        private System.Windows.Forms.Label lblsell_by_days;
        private System.Windows.Forms.TextBox txtsell_by_days;
        private System.Windows.Forms.TextBox txtlableNo;
        private System.Windows.Forms.Label lbllableNo;
        private System.Windows.Forms.TextBox txtattach_no;
        private System.Windows.Forms.Label lblattach_no;
        private System.Windows.Forms.Panel pnl_tools;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button BtnAttach;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkDiscount;
        private System.Windows.Forms.CheckBox chkOpenPrice;
        private System.Windows.Forms.Label lbliniTare;
        private System.Windows.Forms.TextBox txtini_tare;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cbbStatus;
        private System.Windows.Forms.Label lblsecond_price;
        private System.Windows.Forms.TextBox txtsecond_price;
    }
}
