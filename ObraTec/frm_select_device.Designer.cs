namespace ObraTec
{
    partial class frm_select_device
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_select_device));
            this.pnl_tools = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlcontent = new System.Windows.Forms.Panel();
            this.pnlItemlist = new System.Windows.Forms.Panel();
            this.dgItemlist = new System.Windows.Forms.DataGridView();
            this.posNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlitemtools = new System.Windows.Forms.Panel();
            this.btnFind = new System.Windows.Forms.Button();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.images = new System.Windows.Forms.ImageList(this.components);
            this.pnl_tools.SuspendLayout();
            this.pnlcontent.SuspendLayout();
            this.pnlItemlist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItemlist)).BeginInit();
            this.pnlitemtools.SuspendLayout();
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
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlcontent
            // 
            this.pnlcontent.Controls.Add(this.pnlItemlist);
            this.pnlcontent.Controls.Add(this.pnlitemtools);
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
            this.dgItemlist.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgItemlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgItemlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.posNo,
            this.strIP,
            this.addTime,
            this.updateTime});
            resources.ApplyResources(this.dgItemlist, "dgItemlist");
            this.dgItemlist.Name = "dgItemlist";
            this.dgItemlist.ReadOnly = true;
            this.dgItemlist.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgItemlist.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgItemlist.RowTemplate.Height = 23;
            this.dgItemlist.VirtualMode = true;
            this.dgItemlist.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgItemlist_CellDoubleClick);
            this.dgItemlist.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgItemlist_RowStateChanged);
            // 
            // posNo
            // 
            this.posNo.DataPropertyName = "posNo";
            this.posNo.FillWeight = 120F;
            resources.ApplyResources(this.posNo, "posNo");
            this.posNo.MaxInputLength = 50;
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
            this.pnlitemtools.Controls.Add(this.btnFind);
            this.pnlitemtools.Controls.Add(this.txtKey);
            this.pnlitemtools.Controls.Add(this.lblKey);
            resources.ApplyResources(this.pnlitemtools, "pnlitemtools");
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
            // images
            // 
            this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
            this.images.TransparentColor = System.Drawing.Color.Transparent;
            this.images.Images.SetKeyName(0, "1.bmp");
            this.images.Images.SetKeyName(1, "2.bmp");
            // 
            // frm_select_device
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlcontent);
            this.Controls.Add(this.pnl_tools);
            this.Name = "frm_select_device";
            this.Load += new System.EventHandler(this.frm_select_device_Load);
            this.pnl_tools.ResumeLayout(false);
            this.pnlcontent.ResumeLayout(false);
            this.pnlItemlist.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgItemlist)).EndInit();
            this.pnlitemtools.ResumeLayout(false);
            this.pnlitemtools.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnl_tools;
        private System.Windows.Forms.Panel pnlcontent;
        private System.Windows.Forms.Panel pnlItemlist;
        private System.Windows.Forms.DataGridView dgItemlist;
        private System.Windows.Forms.Panel pnlitemtools;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.ImageList images;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn posNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn strIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn addTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn updateTime;
    }
}
