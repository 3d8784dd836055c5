namespace ObraTec
{
    partial class frm_excelImport_attach
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnl_tools;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_excelImport_attach));
            this.pnl_tools = new System.Windows.Forms.Panel();
            this.btnSaveRule = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.lblgroup_no = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.txtDataStart = new System.Windows.Forms.TextBox();
            this.labDataStart = new System.Windows.Forms.Label();
            this.txtAttach4 = new System.Windows.Forms.TextBox();
            this.chkAttach4 = new System.Windows.Forms.CheckBox();
            this.txtAttach3 = new System.Windows.Forms.TextBox();
            this.chkAttach3 = new System.Windows.Forms.CheckBox();
            this.txtAttach2 = new System.Windows.Forms.TextBox();
            this.chkAttach2 = new System.Windows.Forms.CheckBox();
            this.txtAttach1 = new System.Windows.Forms.TextBox();
            this.chkAttach1 = new System.Windows.Forms.CheckBox();
            this.txtKeyID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labSelect = new System.Windows.Forms.Label();
            this.chkKeyID = new System.Windows.Forms.CheckBox();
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
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Controls.Add(this.txtDataStart);
            this.groupBox1.Controls.Add(this.labDataStart);
            this.groupBox1.Controls.Add(this.txtAttach4);
            this.groupBox1.Controls.Add(this.chkAttach4);
            this.groupBox1.Controls.Add(this.txtAttach3);
            this.groupBox1.Controls.Add(this.chkAttach3);
            this.groupBox1.Controls.Add(this.txtAttach2);
            this.groupBox1.Controls.Add(this.chkAttach2);
            this.groupBox1.Controls.Add(this.txtAttach1);
            this.groupBox1.Controls.Add(this.chkAttach1);
            this.groupBox1.Controls.Add(this.txtKeyID);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labSelect);
            this.groupBox1.Controls.Add(this.chkKeyID);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            this.txtDataStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyID_KeyPress);
            // 
            // labDataStart
            // 
            resources.ApplyResources(this.labDataStart, "labDataStart");
            this.labDataStart.Name = "labDataStart";
            // 
            // txtAttach4
            // 
            resources.ApplyResources(this.txtAttach4, "txtAttach4");
            this.txtAttach4.Name = "txtAttach4";
            this.txtAttach4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyID_KeyPress);
            // 
            // chkAttach4
            // 
            resources.ApplyResources(this.chkAttach4, "chkAttach4");
            this.chkAttach4.Name = "chkAttach4";
            this.chkAttach4.UseVisualStyleBackColor = true;
            // 
            // txtAttach3
            // 
            resources.ApplyResources(this.txtAttach3, "txtAttach3");
            this.txtAttach3.Name = "txtAttach3";
            this.txtAttach3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyID_KeyPress);
            // 
            // chkAttach3
            // 
            resources.ApplyResources(this.chkAttach3, "chkAttach3");
            this.chkAttach3.Name = "chkAttach3";
            this.chkAttach3.UseVisualStyleBackColor = true;
            // 
            // txtAttach2
            // 
            resources.ApplyResources(this.txtAttach2, "txtAttach2");
            this.txtAttach2.Name = "txtAttach2";
            this.txtAttach2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyID_KeyPress);
            // 
            // chkAttach2
            // 
            resources.ApplyResources(this.chkAttach2, "chkAttach2");
            this.chkAttach2.Name = "chkAttach2";
            this.chkAttach2.UseVisualStyleBackColor = true;
            // 
            // txtAttach1
            // 
            resources.ApplyResources(this.txtAttach1, "txtAttach1");
            this.txtAttach1.Name = "txtAttach1";
            this.txtAttach1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyID_KeyPress);
            // 
            // chkAttach1
            // 
            resources.ApplyResources(this.chkAttach1, "chkAttach1");
            this.chkAttach1.Name = "chkAttach1";
            this.chkAttach1.UseVisualStyleBackColor = true;
            // 
            // txtKeyID
            // 
            resources.ApplyResources(this.txtKeyID, "txtKeyID");
            this.txtKeyID.Name = "txtKeyID";
            this.txtKeyID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyID_KeyPress);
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
            // chkKeyID
            // 
            resources.ApplyResources(this.chkKeyID, "chkKeyID");
            this.chkKeyID.Checked = true;
            this.chkKeyID.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKeyID.Name = "chkKeyID";
            this.chkKeyID.UseVisualStyleBackColor = true;
            // 
            // frm_excelImport_attach
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pnl_tools);
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.lblgroup_no);
            this.Controls.Add(this.btnSelect);
            this.Name = "frm_excelImport_attach";
            this.Load += new System.EventHandler(this.frm_excelImport_attach_Load);
            this.pnl_tools.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Label lblgroup_no;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkKeyID;
        private System.Windows.Forms.Label labSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtKeyID;
        private System.Windows.Forms.CheckBox chkAttach1;
        private System.Windows.Forms.TextBox txtAttach1;
        private System.Windows.Forms.TextBox txtAttach2;
        private System.Windows.Forms.CheckBox chkAttach2;
        private System.Windows.Forms.CheckBox chkAttach3;
        private System.Windows.Forms.TextBox txtAttach3;
        private System.Windows.Forms.CheckBox chkAttach4;
        private System.Windows.Forms.TextBox txtAttach4;
        private System.Windows.Forms.Label labDataStart;
        private System.Windows.Forms.TextBox txtDataStart;
        private System.Windows.Forms.Button btnSaveRule;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
