namespace ObraTec
{
    partial class frm_attach_edit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_attach_edit));
            this.txtkeyId = new System.Windows.Forms.TextBox();
            this.lblkeyId = new System.Windows.Forms.Label();
            this.txtattach_field1 = new System.Windows.Forms.TextBox();
            this.lblattach_field1 = new System.Windows.Forms.Label();
            this.txtattach_field2 = new System.Windows.Forms.TextBox();
            this.lblattach_field2 = new System.Windows.Forms.Label();
            this.pnl_tools = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtattach_field3 = new System.Windows.Forms.TextBox();
            this.lblattach_field3 = new System.Windows.Forms.Label();
            this.txtattach_field4 = new System.Windows.Forms.TextBox();
            this.lblattach_field4 = new System.Windows.Forms.Label();
            this.pnl_tools.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtkeyId
            // 
            resources.ApplyResources(this.txtkeyId, "txtkeyId");
            this.txtkeyId.Name = "txtkeyId";
            this.txtkeyId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtkeyId_KeyPress);
            // 
            // lblkeyId
            // 
            resources.ApplyResources(this.lblkeyId, "lblkeyId");
            this.lblkeyId.Name = "lblkeyId";
            // 
            // txtattach_field1
            // 
            resources.ApplyResources(this.txtattach_field1, "txtattach_field1");
            this.txtattach_field1.Name = "txtattach_field1";
            // 
            // lblattach_field1
            // 
            resources.ApplyResources(this.lblattach_field1, "lblattach_field1");
            this.lblattach_field1.Name = "lblattach_field1";
            // 
            // txtattach_field2
            // 
            resources.ApplyResources(this.txtattach_field2, "txtattach_field2");
            this.txtattach_field2.Name = "txtattach_field2";
            // 
            // lblattach_field2
            // 
            resources.ApplyResources(this.lblattach_field2, "lblattach_field2");
            this.lblattach_field2.Name = "lblattach_field2";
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
            // txtattach_field3
            // 
            resources.ApplyResources(this.txtattach_field3, "txtattach_field3");
            this.txtattach_field3.Name = "txtattach_field3";
            // 
            // lblattach_field3
            // 
            resources.ApplyResources(this.lblattach_field3, "lblattach_field3");
            this.lblattach_field3.Name = "lblattach_field3";
            // 
            // txtattach_field4
            // 
            resources.ApplyResources(this.txtattach_field4, "txtattach_field4");
            this.txtattach_field4.Name = "txtattach_field4";
            // 
            // lblattach_field4
            // 
            resources.ApplyResources(this.lblattach_field4, "lblattach_field4");
            this.lblattach_field4.Name = "lblattach_field4";
            // 
            // frm_attach_edit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtattach_field4);
            this.Controls.Add(this.lblattach_field4);
            this.Controls.Add(this.txtattach_field3);
            this.Controls.Add(this.lblattach_field3);
            this.Controls.Add(this.pnl_tools);
            this.Controls.Add(this.txtattach_field2);
            this.Controls.Add(this.lblattach_field2);
            this.Controls.Add(this.txtattach_field1);
            this.Controls.Add(this.lblattach_field1);
            this.Controls.Add(this.txtkeyId);
            this.Controls.Add(this.lblkeyId);
            this.Name = "frm_attach_edit";
            this.Load += new System.EventHandler(this.frm_attach_edit_Load);
            this.pnl_tools.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtkeyId;
        private System.Windows.Forms.Label lblkeyId;
        private System.Windows.Forms.TextBox txtattach_field1;
        private System.Windows.Forms.Label lblattach_field1;
        private System.Windows.Forms.TextBox txtattach_field2;
        private System.Windows.Forms.Label lblattach_field2;
        private System.Windows.Forms.Panel pnl_tools;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtattach_field3;
        private System.Windows.Forms.Label lblattach_field3;
        private System.Windows.Forms.TextBox txtattach_field4;
        private System.Windows.Forms.Label lblattach_field4;
    }
}
