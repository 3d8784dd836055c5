/*
 * Builds an add/edit dialog for scales entirely in code and stores each scale's number, IP address
 * and port in the pos_info table. The caller sets action and id before showing the dialog. On
 * Load, EDIT mode reads the row with that id into the text boxes. Confirming checks the input,
 * rejects a scale number already held by another row, then updates or inserts the row and sets
 * RetOK so the caller can tell that a save happened. The layout helpers and InsertDevice are
 * internal statics that other dialogs in the assembly can reuse.
 */
using ObraTec.ObraTecEdit;
using ObraTec.Properties;
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// 设备添加/编辑：action 为 ADD 或 EDIT，EDIT 时按 id 读取
    /// </summary>
    public class DeviceEdit : Form
    {
        /// <summary>
        /// Any value other than "EDIT" is treated as add, and the comparison is case-sensitive.
        /// </summary>
        public string action = "ADD";
        public int id;
        /// <summary>
        /// Becomes true only after a successful save. It stays false when the dialog is cancelled
        /// or validation fails.
        /// </summary>
        public bool RetOK;

        private TextBox txtPosNo;
        private TextBox txtIP;
        private TextBox txtPort;

        public DeviceEdit()
        {
            InitDialog(this, "设备", 300, 160);
            txtPosNo = AddField(this, "txtPosNo", "秤号", 16);
            txtIP = AddField(this, "txtIP", "IP地址", 48);
            txtPort = AddField(this, "txtPort", "端口", 80);
            txtPort.Text = "5001";
            AddButton(this, "btnOk", "确定", 110, btnOk_Click);
            AddButton(this, "btnCancel", "取消", 200, (s, e) => this.Close());
            this.Load += DeviceEdit_Load;
        }

        // 代码建立的对话框的共同外观
        internal static void InitDialog(Form form, string text, int width, int height)
        {
            form.Text = text;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(width, height);
        }

        // 对话框上的一行：标题与输入框
        internal static TextBox AddField(Form form, string name, string caption, int top)
        {
            form.Controls.Add(new Label { Text = caption, Location = new Point(16, top + 3), AutoSize = true });
            TextBox txt = new TextBox { Name = name, Location = new Point(100, top), Width = 180 };
            form.Controls.Add(txt);
            return txt;
        }

        internal static Button AddButton(Form form, string name, string text, int left, EventHandler click)
        {
            // Buttons sit 40 pixels above the bottom of the client area, so InitDialog must set
            // ClientSize before any button is added.
            Button btn = new Button { Name = name, Text = text, Location = new Point(left, form.ClientSize.Height - 40), Size = new Size(80, 26) };
            btn.Click += click;
            form.Controls.Add(btn);
            return btn;
        }

        private void DeviceEdit_Load(object sender, EventArgs e)
        {
            if (action != "EDIT")
            {
                return;
            }
            // If no row has this id, a hint is shown and the fields keep their defaults, with the
            // port at 5001.
            DataSet ds = DbHelperSQL.Query("select * from pos_info where ID=?", new OleDbParameter("ID", id));
            if (ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(Resources.str_record_not_exist, Resources.str_hint);
                return;
            }
            DataRow row = ds.Tables[0].Rows[0];
            txtPosNo.Text = row["posNo"].ToString();
            txtIP.Text = row["strIP"].ToString();
            txtPort.Text = row["Port"].ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string posNo = txtPosNo.Text.Trim();
            string ip = txtIP.Text.Trim();
            if (posNo == "")
            {
                MessageBox.Show(Resources.str_posno_not_null, Resources.str_hint);
                return;
            }
            if (ip == "")
            {
                MessageBox.Show(Resources.str_ip_not_null, Resources.str_hint);
                return;
            }
            // Only parsing is checked: a port that is not an integer falls back to 5001, so "abc"
            // is saved as 5001.
            int port = StaticFuncs.StrToInt(txtPort.Text.Trim(), 5001);
            // When editing, the row being edited is excluded, so saving its unchanged number is
            // not reported as a duplicate. When adding, -1 takes its place.
            int otherID = action == "EDIT" ? id : -1;
            if (DbHelperSQL.Query("select ID from pos_info where posNo=? and ID<>?",
                new OleDbParameter("posNo", posNo), new OleDbParameter("ID", otherID)).Tables[0].Rows.Count > 0)
            {
                MessageBox.Show(Resources.str_posno_exist, Resources.str_hint);
                return;
            }
            if (action == "EDIT")
            {
                DbHelperSQL.ExecuteSql("update pos_info set posNo=?,strIP=?,Port=?,updateTime=? where ID=?",
                    new OleDbParameter("posNo", posNo), new OleDbParameter("strIP", ip), new OleDbParameter("Port", port),
                    new OleDbParameter("updateTime", DateTime.Now), new OleDbParameter("ID", id));
            }
            else
            {
                InsertDevice(posNo, ip, port);
            }
            RetOK = true;
            this.Close();
        }

        /// <summary>
        /// Sets addTime and updateTime to the same moment. It does no duplicate check of its own,
        /// so callers must check first, as btnOk_Click does.
        /// </summary>
        internal static void InsertDevice(string posNo, string ip, int port)
        {
            DateTime now = DateTime.Now;
            DbHelperSQL.ExecuteSql("insert into pos_info(posNo,strIP,Port,addTime,updateTime) values(?,?,?,?,?)",
                new OleDbParameter("posNo", posNo), new OleDbParameter("strIP", ip), new OleDbParameter("Port", port),
                new OleDbParameter("addTime", now), new OleDbParameter("updateTime", now));
        }
    }
}
