/*
 * Adds a run of devices to pos_info in one pass. The scale number and the IP address both start
 * from the user's values and step up by one for each of count devices. A number that already
 * exists is skipped, but its IP is still used up. The scale number is checked first and then the
 * IP, while count and port are read with fallbacks; the caller reads RetOK after the dialog closes
 * to learn whether anything was inserted.
 */
using ObraTec.ObraTecEdit;
using ObraTec.Properties;
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// 批量添加设备：从起始秤号、起始IP起连续添加 count 台，已存在的秤号跳过
    /// </summary>
    public class frm_batch_adddevice : Form
    {
        /// <summary>
        /// Set only when at least one row is inserted, so it stays false if every number already
        /// existed or count is zero.
        /// </summary>
        public bool RetOK;

        private TextBox txtPosNo;
        private TextBox txtIP;
        private TextBox txtCount;
        private TextBox txtPort;

        public frm_batch_adddevice()
        {
            DeviceEdit.InitDialog(this, "批量添加设备", 300, 190);
            txtPosNo = DeviceEdit.AddField(this, "txtPosNo", "起始秤号", 16);
            txtIP = DeviceEdit.AddField(this, "txtIP", "起始IP地址", 48);
            txtCount = DeviceEdit.AddField(this, "txtCount", "数量", 80);
            txtPort = DeviceEdit.AddField(this, "txtPort", "端口", 112);
            txtPort.Text = "5001";
            DeviceEdit.AddButton(this, "btnOk", "确定", 110, btnOk_Click);
            DeviceEdit.AddButton(this, "btnCancel", "取消", 200, (s, e) => this.Close());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // -1 is the fallback passed in, so empty or non-numeric input fails the posNo < 0
            // check below.
            int posNo = StaticFuncs.StrToInt(txtPosNo.Text.Trim(), -1);
            IPAddress ip;
            if (posNo < 0)
            {
                MessageBox.Show(Resources.str_posno_not_null, Resources.str_hint);
                return;
            }
            if (!IPAddress.TryParse(txtIP.Text.Trim(), out ip))
            {
                MessageBox.Show(Resources.str_ip_not_null, Resources.str_hint);
                return;
            }
            // A count of zero or less runs the loop no times, and the dialog just closes.
            int count = StaticFuncs.StrToInt(txtCount.Text.Trim(), 0);
            int port = StaticFuncs.StrToInt(txtPort.Text.Trim(), 5001);
            // The byte array is advanced in place after each device, so each pass builds its
            // IPAddress from the current bytes; the same carry loop works for the longer IPv6 byte
            // array.
            byte[] addr = ip.GetAddressBytes();
            for (int i = 0; i < count; i++)
            {
                string no = (posNo + i).ToString();
                if (DbHelperSQL.Query("select ID from pos_info where posNo=?", new OleDbParameter("posNo", no)).Tables[0].Rows.Count == 0)
                {
                    DeviceEdit.InsertDevice(no, new IPAddress(addr).ToString(), port);
                    RetOK = true;
                }
                for (int b = addr.Length - 1; b >= 0 && ++addr[b] == 0; b--)
                {
                }
            }
            this.Close();
        }
    }
}
