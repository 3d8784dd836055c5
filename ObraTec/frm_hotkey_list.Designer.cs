namespace ObraTec
{
    partial class frm_hotkey_list
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_hotkey_list));
            this.pnlfill = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlhotKey = new System.Windows.Forms.Panel();
            this.grpHotkeyList = new System.Windows.Forms.GroupBox();
            this.pnl_tools = new System.Windows.Forms.Panel();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.grbLine3 = new System.Windows.Forms.GroupBox();
            this.btnHotKey15 = new System.Windows.Forms.Button();
            this.btnHotKey14 = new System.Windows.Forms.Button();
            this.btnHotKey13 = new System.Windows.Forms.Button();
            this.btnHotKey12 = new System.Windows.Forms.Button();
            this.btnHotKey11 = new System.Windows.Forms.Button();
            this.grpLine2 = new System.Windows.Forms.GroupBox();
            this.btnHotKey10 = new System.Windows.Forms.Button();
            this.btnHotKey9 = new System.Windows.Forms.Button();
            this.btnHotKey8 = new System.Windows.Forms.Button();
            this.btnHotKey7 = new System.Windows.Forms.Button();
            this.btnHotKey6 = new System.Windows.Forms.Button();
            this.grpLine1 = new System.Windows.Forms.GroupBox();
            this.btnHotKey5 = new System.Windows.Forms.Button();
            this.btnHotKey4 = new System.Windows.Forms.Button();
            this.btnHotKey3 = new System.Windows.Forms.Button();
            this.btnHotKey2 = new System.Windows.Forms.Button();
            this.btnHotKey1 = new System.Windows.Forms.Button();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.grpHotClass = new System.Windows.Forms.GroupBox();
            this.pnlButtom = new System.Windows.Forms.Panel();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dgHotKeyClass = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.grbPoslist = new System.Windows.Forms.GroupBox();
            this.dgPOSlist = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.posNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pnlfill.SuspendLayout();
            this.pnlhotKey.SuspendLayout();
            this.grpHotkeyList.SuspendLayout();
            this.pnl_tools.SuspendLayout();
            this.grbLine3.SuspendLayout();
            this.grpLine2.SuspendLayout();
            this.grpLine1.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.grpHotClass.SuspendLayout();
            this.pnlButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHotKeyClass)).BeginInit();
            this.grbPoslist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPOSlist)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlfill
            // 
            this.pnlfill.Controls.Add(this.splitter2);
            this.pnlfill.Controls.Add(this.pnlhotKey);
            this.pnlfill.Controls.Add(this.pnlLeft);
            resources.ApplyResources(this.pnlfill, "pnlfill");
            this.pnlfill.Name = "pnlfill";
            // 
            // splitter2
            // 
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // pnlhotKey
            // 
            this.pnlhotKey.Controls.Add(this.grpHotkeyList);
            resources.ApplyResources(this.pnlhotKey, "pnlhotKey");
            this.pnlhotKey.Name = "pnlhotKey";
            // 
            // grpHotkeyList
            // 
            this.grpHotkeyList.Controls.Add(this.pnl_tools);
            this.grpHotkeyList.Controls.Add(this.grbLine3);
            this.grpHotkeyList.Controls.Add(this.grpLine2);
            this.grpHotkeyList.Controls.Add(this.grpLine1);
            resources.ApplyResources(this.grpHotkeyList, "grpHotkeyList");
            this.grpHotkeyList.Name = "grpHotkeyList";
            this.grpHotkeyList.TabStop = false;
            // 
            // pnl_tools
            // 
            this.pnl_tools.Controls.Add(this.btnUp);
            this.pnl_tools.Controls.Add(this.btnDown);
            resources.ApplyResources(this.pnl_tools, "pnl_tools");
            this.pnl_tools.Name = "pnl_tools";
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
            // grbLine3
            // 
            this.grbLine3.Controls.Add(this.btnHotKey15);
            this.grbLine3.Controls.Add(this.btnHotKey14);
            this.grbLine3.Controls.Add(this.btnHotKey13);
            this.grbLine3.Controls.Add(this.btnHotKey12);
            this.grbLine3.Controls.Add(this.btnHotKey11);
            resources.ApplyResources(this.grbLine3, "grbLine3");
            this.grbLine3.Name = "grbLine3";
            this.grbLine3.TabStop = false;
            // 
            // btnHotKey15
            // 
            resources.ApplyResources(this.btnHotKey15, "btnHotKey15");
            this.btnHotKey15.Name = "btnHotKey15";
            this.btnHotKey15.Tag = "15";
            this.btnHotKey15.UseVisualStyleBackColor = true;
            this.btnHotKey15.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // btnHotKey14
            // 
            resources.ApplyResources(this.btnHotKey14, "btnHotKey14");
            this.btnHotKey14.Name = "btnHotKey14";
            this.btnHotKey14.Tag = "14";
            this.btnHotKey14.UseVisualStyleBackColor = true;
            this.btnHotKey14.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // btnHotKey13
            // 
            resources.ApplyResources(this.btnHotKey13, "btnHotKey13");
            this.btnHotKey13.Name = "btnHotKey13";
            this.btnHotKey13.Tag = "13";
            this.btnHotKey13.UseVisualStyleBackColor = true;
            this.btnHotKey13.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // btnHotKey12
            // 
            resources.ApplyResources(this.btnHotKey12, "btnHotKey12");
            this.btnHotKey12.Name = "btnHotKey12";
            this.btnHotKey12.Tag = "12";
            this.btnHotKey12.UseVisualStyleBackColor = true;
            this.btnHotKey12.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // btnHotKey11
            // 
            resources.ApplyResources(this.btnHotKey11, "btnHotKey11");
            this.btnHotKey11.Name = "btnHotKey11";
            this.btnHotKey11.Tag = "11";
            this.btnHotKey11.UseVisualStyleBackColor = true;
            this.btnHotKey11.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // grpLine2
            // 
            this.grpLine2.Controls.Add(this.btnHotKey10);
            this.grpLine2.Controls.Add(this.btnHotKey9);
            this.grpLine2.Controls.Add(this.btnHotKey8);
            this.grpLine2.Controls.Add(this.btnHotKey7);
            this.grpLine2.Controls.Add(this.btnHotKey6);
            resources.ApplyResources(this.grpLine2, "grpLine2");
            this.grpLine2.Name = "grpLine2";
            this.grpLine2.TabStop = false;
            // 
            // btnHotKey10
            // 
            resources.ApplyResources(this.btnHotKey10, "btnHotKey10");
            this.btnHotKey10.Name = "btnHotKey10";
            this.btnHotKey10.Tag = "10";
            this.btnHotKey10.UseVisualStyleBackColor = true;
            this.btnHotKey10.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // btnHotKey9
            // 
            resources.ApplyResources(this.btnHotKey9, "btnHotKey9");
            this.btnHotKey9.Name = "btnHotKey9";
            this.btnHotKey9.Tag = "9";
            this.btnHotKey9.UseVisualStyleBackColor = true;
            this.btnHotKey9.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // btnHotKey8
            // 
            resources.ApplyResources(this.btnHotKey8, "btnHotKey8");
            this.btnHotKey8.Name = "btnHotKey8";
            this.btnHotKey8.Tag = "8";
            this.btnHotKey8.UseVisualStyleBackColor = true;
            this.btnHotKey8.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // btnHotKey7
            // 
            resources.ApplyResources(this.btnHotKey7, "btnHotKey7");
            this.btnHotKey7.Name = "btnHotKey7";
            this.btnHotKey7.Tag = "7";
            this.btnHotKey7.UseVisualStyleBackColor = true;
            this.btnHotKey7.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // btnHotKey6
            // 
            resources.ApplyResources(this.btnHotKey6, "btnHotKey6");
            this.btnHotKey6.Name = "btnHotKey6";
            this.btnHotKey6.Tag = "6";
            this.btnHotKey6.UseVisualStyleBackColor = true;
            this.btnHotKey6.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // grpLine1
            // 
            this.grpLine1.Controls.Add(this.btnHotKey5);
            this.grpLine1.Controls.Add(this.btnHotKey4);
            this.grpLine1.Controls.Add(this.btnHotKey3);
            this.grpLine1.Controls.Add(this.btnHotKey2);
            this.grpLine1.Controls.Add(this.btnHotKey1);
            resources.ApplyResources(this.grpLine1, "grpLine1");
            this.grpLine1.Name = "grpLine1";
            this.grpLine1.TabStop = false;
            // 
            // btnHotKey5
            // 
            resources.ApplyResources(this.btnHotKey5, "btnHotKey5");
            this.btnHotKey5.Name = "btnHotKey5";
            this.btnHotKey5.Tag = "5";
            this.btnHotKey5.UseVisualStyleBackColor = true;
            this.btnHotKey5.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // btnHotKey4
            // 
            resources.ApplyResources(this.btnHotKey4, "btnHotKey4");
            this.btnHotKey4.Name = "btnHotKey4";
            this.btnHotKey4.Tag = "4";
            this.btnHotKey4.UseVisualStyleBackColor = true;
            this.btnHotKey4.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // btnHotKey3
            // 
            resources.ApplyResources(this.btnHotKey3, "btnHotKey3");
            this.btnHotKey3.Name = "btnHotKey3";
            this.btnHotKey3.Tag = "3";
            this.btnHotKey3.UseVisualStyleBackColor = true;
            this.btnHotKey3.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // btnHotKey2
            // 
            resources.ApplyResources(this.btnHotKey2, "btnHotKey2");
            this.btnHotKey2.Name = "btnHotKey2";
            this.btnHotKey2.Tag = "2";
            this.btnHotKey2.UseVisualStyleBackColor = true;
            this.btnHotKey2.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // btnHotKey1
            // 
            resources.ApplyResources(this.btnHotKey1, "btnHotKey1");
            this.btnHotKey1.Name = "btnHotKey1";
            this.btnHotKey1.Tag = "1";
            this.btnHotKey1.UseVisualStyleBackColor = true;
            this.btnHotKey1.Click += new System.EventHandler(this.btnHotKey_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.grpHotClass);
            this.pnlLeft.Controls.Add(this.splitter1);
            this.pnlLeft.Controls.Add(this.grbPoslist);
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Name = "pnlLeft";
            // 
            // grpHotClass
            // 
            this.grpHotClass.Controls.Add(this.pnlButtom);
            this.grpHotClass.Controls.Add(this.dgHotKeyClass);
            resources.ApplyResources(this.grpHotClass, "grpHotClass");
            this.grpHotClass.Name = "grpHotClass";
            this.grpHotClass.TabStop = false;
            // 
            // pnlButtom
            // 
            this.pnlButtom.Controls.Add(this.btnCopy);
            this.pnlButtom.Controls.Add(this.btnSet);
            this.pnlButtom.Controls.Add(this.btnDel);
            this.pnlButtom.Controls.Add(this.btnAdd);
            resources.ApplyResources(this.pnlButtom, "pnlButtom");
            this.pnlButtom.Name = "pnlButtom";
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Image = global::ObraTec.Properties.Resources.notepad;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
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
            // dgHotKeyClass
            // 
            this.dgHotKeyClass.AllowUserToAddRows = false;
            this.dgHotKeyClass.AllowUserToDeleteRows = false;
            this.dgHotKeyClass.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgHotKeyClass.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHotKeyClass.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.Column1});
            resources.ApplyResources(this.dgHotKeyClass, "dgHotKeyClass");
            this.dgHotKeyClass.Name = "dgHotKeyClass";
            this.dgHotKeyClass.ReadOnly = true;
            this.dgHotKeyClass.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgHotKeyClass.RowTemplate.Height = 23;
            this.dgHotKeyClass.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHotKeyClass_CellClick);
            this.dgHotKeyClass.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgHotKeyClass_CellMouseDoubleClick);
            this.dgHotKeyClass.CurrentCellChanged += new System.EventHandler(this.dgHotKeyClass_CurrentCellChanged);
            this.dgHotKeyClass.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgHotKeyClass_RowStateChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ID";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "class_no";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "class_name";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "posNo";
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // grbPoslist
            // 
            this.grbPoslist.Controls.Add(this.dgPOSlist);
            resources.ApplyResources(this.grbPoslist, "grbPoslist");
            this.grbPoslist.Name = "grbPoslist";
            this.grbPoslist.TabStop = false;
            // 
            // dgPOSlist
            // 
            this.dgPOSlist.AllowUserToAddRows = false;
            this.dgPOSlist.AllowUserToDeleteRows = false;
            this.dgPOSlist.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgPOSlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPOSlist.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.posNo,
            this.strIP});
            resources.ApplyResources(this.dgPOSlist, "dgPOSlist");
            this.dgPOSlist.MultiSelect = false;
            this.dgPOSlist.Name = "dgPOSlist";
            this.dgPOSlist.ReadOnly = true;
            this.dgPOSlist.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgPOSlist.RowTemplate.Height = 23;
            this.dgPOSlist.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgPOSlist_RowStateChanged);
            this.dgPOSlist.SelectionChanged += new System.EventHandler(this.dgPOSlist_SelectionChanged);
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
            // frm_hotkey_list
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlfill);
            this.Name = "frm_hotkey_list";
            this.Load += new System.EventHandler(this.frm_hotkey_list_Load);
            this.Resize += new System.EventHandler(this.frm_hotkey_list_Resize);
            this.pnlfill.ResumeLayout(false);
            this.pnlhotKey.ResumeLayout(false);
            this.grpHotkeyList.ResumeLayout(false);
            this.pnl_tools.ResumeLayout(false);
            this.grbLine3.ResumeLayout(false);
            this.grpLine2.ResumeLayout(false);
            this.grpLine1.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.grpHotClass.ResumeLayout(false);
            this.pnlButtom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgHotKeyClass)).EndInit();
            this.grbPoslist.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPOSlist)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlfill;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlhotKey;
        private System.Windows.Forms.GroupBox grbPoslist;
        private System.Windows.Forms.DataGridView dgPOSlist;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn posNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn strIP;
        private System.Windows.Forms.GroupBox grpHotClass;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.GroupBox grpHotkeyList;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.DataGridView dgHotKeyClass;
        private System.Windows.Forms.Panel pnlButtom;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox grbLine3;
        private System.Windows.Forms.GroupBox grpLine2;
        private System.Windows.Forms.GroupBox grpLine1;
        private System.Windows.Forms.Button btnHotKey1;
        private System.Windows.Forms.Button btnHotKey2;
        private System.Windows.Forms.Button btnHotKey5;
        private System.Windows.Forms.Button btnHotKey4;
        private System.Windows.Forms.Button btnHotKey3;
        private System.Windows.Forms.Button btnHotKey15;
        private System.Windows.Forms.Button btnHotKey14;
        private System.Windows.Forms.Button btnHotKey13;
        private System.Windows.Forms.Button btnHotKey12;
        private System.Windows.Forms.Button btnHotKey11;
        private System.Windows.Forms.Button btnHotKey10;
        private System.Windows.Forms.Button btnHotKey9;
        private System.Windows.Forms.Button btnHotKey8;
        private System.Windows.Forms.Button btnHotKey7;
        private System.Windows.Forms.Button btnHotKey6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Panel pnl_tools;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
    }
}
