namespace ObraTec
{
    partial class frm_parameter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_parameter));
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblAuditpswd = new System.Windows.Forms.Label();
            this.txtAuditpswd = new System.Windows.Forms.TextBox();
            this.txt_weight_labno = new System.Windows.Forms.TextBox();
            this.lbl_weight_labno = new System.Windows.Forms.Label();
            this.txt_count_labno = new System.Windows.Forms.TextBox();
            this.lbl_count_labno = new System.Windows.Forms.Label();
            this.pnlButtom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtom
            // 
            resources.ApplyResources(this.pnlButtom, "pnlButtom");
            this.pnlButtom.Controls.Add(this.btnDown);
            this.pnlButtom.Controls.Add(this.btnClose);
            this.pnlButtom.Controls.Add(this.btnOk);
            this.pnlButtom.Name = "pnlButtom";
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblAuditpswd
            // 
            resources.ApplyResources(this.lblAuditpswd, "lblAuditpswd");
            this.lblAuditpswd.Name = "lblAuditpswd";
            // 
            // txtAuditpswd
            // 
            resources.ApplyResources(this.txtAuditpswd, "txtAuditpswd");
            this.txtAuditpswd.Name = "txtAuditpswd";
            // 
            // txt_weight_labno
            // 
            resources.ApplyResources(this.txt_weight_labno, "txt_weight_labno");
            this.txt_weight_labno.Name = "txt_weight_labno";
            this.txt_weight_labno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_weight_labno_KeyPress);
            // 
            // lbl_weight_labno
            // 
            resources.ApplyResources(this.lbl_weight_labno, "lbl_weight_labno");
            this.lbl_weight_labno.Name = "lbl_weight_labno";
            // 
            // txt_count_labno
            // 
            resources.ApplyResources(this.txt_count_labno, "txt_count_labno");
            this.txt_count_labno.Name = "txt_count_labno";
            this.txt_count_labno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_count_labno_KeyPress);
            // 
            // lbl_count_labno
            // 
            resources.ApplyResources(this.lbl_count_labno, "lbl_count_labno");
            this.lbl_count_labno.Name = "lbl_count_labno";
            // 
            // frm_parameter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txt_count_labno);
            this.Controls.Add(this.lbl_count_labno);
            this.Controls.Add(this.txt_weight_labno);
            this.Controls.Add(this.lbl_weight_labno);
            this.Controls.Add(this.txtAuditpswd);
            this.Controls.Add(this.lblAuditpswd);
            this.Controls.Add(this.pnlButtom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_parameter";
            this.Load += new System.EventHandler(this.frm_parameter_Load);
            this.pnlButtom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlButtom;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblAuditpswd;
        private System.Windows.Forms.TextBox txtAuditpswd;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.TextBox txt_weight_labno;
        private System.Windows.Forms.Label lbl_weight_labno;
        private System.Windows.Forms.TextBox txt_count_labno;
        private System.Windows.Forms.Label lbl_count_labno;
    }
}
