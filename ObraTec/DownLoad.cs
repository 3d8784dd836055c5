/*
 * Sends records to, or pulls records from, the POS devices listed in pos_info, one checked grid
 * row at a time. The caller sets iCmd and I_DownOrUp_Flag, and for sending also fills dataList,
 * before the form runs. btnOk_Click walks the checked rows and calls sendDataToPos or
 * RecDataFromPos for each one, then writes the returned message into that row's result cell.
 * Sending turns dataList's JSON strings back into models and ships them over Tcp_Client in batches
 * of iSendCount. Receiving asks for frames until an empty one arrives and upserts each record
 * through SQL built with SqlText and SqlNumber.
 */
namespace ObraTec
{
    using labOriginalDLL;
    using ObraTec.ObraTecEdit;
    using ObraTec.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO.Ports;
    using System.Text;
    using System.Windows.Forms;
    /// <summary>
    /// Form with a check-box grid of POS entries, buttons to check all, invert, run and close, and
    /// a progress panel that both transfer directions share.
    /// </summary>
    public class DownLoad : Form
    {
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Command ID set by the caller. btnOk_Click uses it to pick the hot-key path,
        /// sendDataToPos uses it to pick the model type dataList holds, and RecDataFromPos uses it
        /// to pick the request sent and the table the reply is stored in.
        /// </summary>
        public short iCmd;
        private IContainer components;
        private DataGridView dgPOSlist;
        /// <summary>
        /// One JSON-serialized model per entry, all of the type iCmd names. sendDataToPos reads it
        /// by position, so its count must be at least the iMaxLine passed there. For the hot-key
        /// command, btnOk_Click clears and refills it for each POS, so afterwards it holds the last
        /// POS's entries.
        /// </summary>
        public System.Collections.Generic.List<string> dataList = new System.Collections.Generic.List<string>();
        private System.Windows.Forms.DataGridViewTextBoxColumn Port;
        private DataGridViewCheckBoxColumn Select;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnPosNo;
        private System.Windows.Forms.Button btnPosAll;
        private DataGridViewTextBoxColumn posNo;
        private DataGridViewTextBoxColumn strIP;
        private DataGridViewTextBoxColumn strResult;
        private Panel panelTip;
        private Label lblstrMsg;
        private ProgressBar progressBar1;
        private Panel pnlButtom;
        /// <summary>
        /// A value of 1 makes the form pull data from each POS and retitles it in DownLoad_Load;
        /// any other value pushes dataList.
        /// </summary>
        public int I_DownOrUp_Flag;
        /// <summary>
        /// Number of records packed into one frame by sendDataToPos. The default of 1 sends each
        /// record on its own. Values below 1 batch like 1, because the count check then fires on
        /// every record.
        /// </summary>
        public int iSendCount = 1;
        public DownLoad()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Makes a value fit between single quotes in the concatenated SQL by doubling each quote,
        /// so it's becomes it''s. The caller adds the surrounding quotes. Convert.ToString turns
        /// null into an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Formats a value for an unquoted numeric slot. Non-strings go through the invariant
        /// culture, so 2.5 prints as 2.5 and not 2,5 under a comma-decimal locale. A string must
        /// parse as an invariant decimal under NumberStyles.Float, which allows a sign, a point, an
        /// exponent and surrounding blanks; otherwise a FormatException stops the statement from
        /// being built. The trimmed text is returned unchanged, so " 1e3 " becomes 1e3.
        /// </summary>
        private static string SqlNumber(object value)
        {
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (value is string)
            {
                decimal number;
                if (!decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    throw new FormatException(text);
                }
                return text.Trim();
            }
            return text;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Runs the transfer for each checked row in grid order, putting the in-communication text
        /// in the result cell before the call and the returned message after it. The button stays
        /// disabled for the whole run and is re-enabled in finally. This matters because the
        /// Application.DoEvents calls here and in the transfer methods let clicks through while the
        /// loop is still running.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.btnOk.Enabled = false;
            try
            {
                int iCount = this.dataList.Count;
                // There is work to do if dataList has data to send, if this is a receive, or if
                // this is the hot-key command, whose data is read per POS below. Otherwise the
                // user is told there is nothing to transfer.
                if (iCount > 0 || (this.I_DownOrUp_Flag == 1)|| (iCmd==(short)CommandID.CMD_HOT_KEY_DATA))
                {
                    foreach (DataGridViewRow dgvRow in this.dgPOSlist.Rows)
                    {
                        // Column 0 holds the check box. DownLoad_Load sets it to true for every
                        // row and the click handlers toggle it, so the cast expects a bool there.
                        if ((bool)((DataGridViewCheckBoxCell)dgvRow.Cells[0]).Value)
                        {
                            // Cells 1 to 4 are POS number, IP, port and result, matching the
                            // column order set in InitializeComponent.
                            string posNo = dgvRow.Cells[1].Value.ToString();
                            string strIp = dgvRow.Cells[2].Value.ToString();
                            int iPort = StaticFuncs.StrToInt(dgvRow.Cells[3].Value.ToString(), 0);
                            dgvRow.Cells[4].Value = Resources.str_In_communication;
                            string strResult = string.Empty;
                            if (this.I_DownOrUp_Flag == 1)
                            {
                                strResult = this.RecDataFromPos(posNo, strIp, iPort, iCount);
                            }
                            else
                            {
                                if (iCmd == (short)CommandID.CMD_HOT_KEY_DATA)
                                {
                                    // Hot-key data is per POS. Every hotkey_info row for this POS
                                    // is serialized into dataList, replacing what it held, with
                                    // the class name joined from hotkey_class_info on the same
                                    // class and POS. A missing class gives an empty class_name,
                                    // since DBNull prints as an empty string.
                                    DataTable dtTable = DbHelperSQL.Query(" select A.class_no as class_no,B.class_name as class_name,A.item_no as item_no,A.iIndex as iIndex from hotkey_info A left join hotkey_class_info B on A.class_no=B.class_no and A.posNo=B.posNo  where A.posNo='"+SqlText(posNo)+"'").Tables[0];
                                    this.dataList.Clear();
                                    if (dtTable.Rows.Count>0)
                                    {
                                        for(int i=0;i< dtTable.Rows.Count; i++)
                                        {
                                            hotKeyModel hMod = new hotKeyModel();
                                            hMod.class_no = dtTable.Rows[i]["class_no"].ToString();
                                            hMod.class_name = dtTable.Rows[i]["class_name"].ToString();
                                            hMod.item_no = dtTable.Rows[i]["item_no"].ToString();
                                            hMod.iIndex = dtTable.Rows[i]["iIndex"].ToString();
                                            dataList.Add(JsonUtils.Serialize(hMod));
                                        }
                                    }
                                    // A POS with no hot-key rows leaves iCount at zero.
                                    // sendDataToPos then connects, sends nothing and still reports
                                    // success.
                                    iCount = dataList.Count;
                                }
                                strResult = this.sendDataToPos(posNo, strIp, iPort, iCount);
                            }
                            dgvRow.Cells[4].Value = strResult;
                            StaticFuncs.Delay(100);
                        }
                        // Runs after every row, checked or not, so the form repaints and the
                        // result cells show progress during the loop.
                        Application.DoEvents();
                    }
                }
                else
                {
                    MessageBox.Show(Resources.str_nodata_transmission);
                }
            }
            finally
            {
                this.btnOk.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the progress panel for one POS and resets the bar to 0 of iMax. Refresh is called
        /// directly because the transfer loops run on the UI thread and would otherwise delay
        /// painting.
        /// </summary>
        private void showProcessTip(int iMax,String posNo)
        {
            this.panelTip.Visible = true;
            this.lblstrMsg.Text = posNo+Resources.str_In_communication;
            this.progressBar1.Maximum = iMax;
            this.progressBar1.Value = 0;
            this.panelTip.Refresh();
            this.lblstrMsg.Refresh();
        }

        /// <summary>
        /// Puts the POS number, the in-communication text and a running count in the label. The bar
        /// itself is moved separately by showProcessStep.
        /// </summary>
        private void setProcessTip(String posNo, int iCount)
        {
            this.lblstrMsg.Text = posNo + Resources.str_In_communication+iCount;
            this.panelTip.Refresh();
            this.lblstrMsg.Refresh();
        }

        /// <summary>
        /// Advances the bar by one. Callers must not step past the Maximum set in showProcessTip,
        /// because a ProgressBar Value above Maximum throws.
        /// </summary>
        private void showProcessStep()
        {
            progressBar1.Value= progressBar1.Value + 1;
            this.progressBar1.Refresh();
        }

        /// <summary>
        /// Hides the panel at the end of each transfer. It is called from the finally blocks, so it
        /// runs on failure too.
        /// </summary>
        private void closeProcessTip()
        {
            this.progressBar1.Step= this.progressBar1.Maximum;
            this.panelTip.Visible = false;
        }

        /// <summary>
        /// Connects to strIP:Port, rebuilds the first iMaxLine entries of dataList as models of the
        /// type iCmd names, and sends them through sendDataByCmd as JSON arrays of up to iSendCount
        /// items each. It returns a link-error or send-failure message with the client's text, or
        /// the success text. In finally the client is closed and the progress panel hidden, whether
        /// the transfer worked or not.
        /// </summary>
        private string sendDataToPos(String posNo, String strIP, int Port, int iMaxLine)
        {
            String strResult = string.Empty;
            int iSendLine = 0;
            int iSendOk = 0;
            int iSendErr = 0;
            string jsonData = string.Empty;
            Tcp_Client sendTcp = new Tcp_Client();
            showProcessTip(iMaxLine, posNo);
            try
            {
                if (sendTcp.connect_s(strIP, Port) != 0)
                {
                    strResult = Resources.str_link_error + sendTcp.getMsg();
                }
                else
                {
                    // There is one list per model type, but only the one matching iCmd is filled.
                    // All of them are cleared after each send so the next batch starts empty.
                    List<pluModel> pluList = new List<pluModel>();
                    List<classModel> classList = new List<classModel>();
                    List<attachModel> attachList = new List<attachModel>();
                    List<hotKeyModel> hotkeyList = new List<hotKeyModel>();
                    List<parameterModel> paraList = new List<parameterModel>();
                    List<coderuleModel> codeList = new List<coderuleModel>();
                    List<labcodeModel> labcodeList = new List<labcodeModel>();
                    for (int i = 0; i < iMaxLine; i++)
                    {
                        // iSendLine counts records added since the last send, and a send happens
                        // when it reaches iSendCount or on the last record. For example, with
                        // iSendCount 50 and 120 records, sends happen at i = 49, 99 and 119,
                        // carrying 50, 50 and 20 items.
                        iSendLine++;
                        if ((iSendLine >=this.iSendCount) || (i >= (iMaxLine - 1)))
                        {
                            iSendOk = 1;
                        }
                        else
                        {
                            iSendOk = 0;
                        }
                        // Each entry is deserialized into the model for iCmd and added to the
                        // pending batch. The whole batch is serialized back into one JSON array
                        // only when a send is due. Add-item and modify-item share the same model
                        // and handling.
                        switch (iCmd)
                        {
                            case (short)CommandID.CMD_ADD_ITEM:
                                {
                                    pluModel item = JsonUtils.Deserialize<pluModel>(dataList[i]);
                                    pluList.Add(item);
                                    if (iSendOk == 1)
                                    {
                                        jsonData = JsonUtils.Serialize(pluList);
                                    }
                                }
                                break;
                            case (short)CommandID.CMD_MODIFY_ITEM:
                                {
                                    pluModel item = JsonUtils.Deserialize<pluModel>(dataList[i]);
                                    pluList.Add(item);
                                    if (iSendOk == 1)
                                    {
                                        jsonData = JsonUtils.Serialize(pluList);
                                    }
                                }
                                break;
                            case (short)CommandID.CMD_ADD_CLASS:
                                {
                                    classModel item = JsonUtils.Deserialize<classModel>(dataList[i]);
                                    classList.Add(item);
                                    if (iSendOk == 1)
                                    {
                                        jsonData = JsonUtils.Serialize(classList);
                                    }
                                }
                                break;
                            case (short)CommandID.CMD_MODIFY_ATTACH:
                                {
                                    attachModel item = JsonUtils.Deserialize<attachModel>(dataList[i]);
                                    attachList.Add(item);
                                    if (iSendOk == 1)
                                    {
                                        jsonData = JsonUtils.Serialize(attachList);
                                    }
                                }
                                break;
                            case (short)CommandID.CMD_HOT_KEY_DATA:
                                {
                                    hotKeyModel item = JsonUtils.Deserialize<hotKeyModel>(dataList[i]);
                                    hotkeyList.Add(item);
                                    if (iSendOk == 1)
                                    {
                                        jsonData = JsonUtils.Serialize(hotkeyList);
                                    }
                                }
                                break;
                            case (short)CommandID.CMD_MODIFY_PARAMETER:
                                {
                                    parameterModel item = JsonUtils.Deserialize<parameterModel>(dataList[i]);
                                    paraList.Add(item);
                                    if (iSendOk == 1)
                                    {
                                        jsonData = JsonUtils.Serialize(paraList);
                                    }
                                }
                                break;
                            case (short)CommandID.CMD_MODIFY_CODERULE:
                                {
                                    coderuleModel item = JsonUtils.Deserialize<coderuleModel>(dataList[i]);
                                    codeList.Add(item);
                                    if (iSendOk == 1)
                                    {
                                        jsonData = JsonUtils.Serialize(codeList);
                                    }
                                }
                                break;
                            case (short)CommandID.CMD_MODIFY_COMBIN_CODE:
                                {
                                    labcodeModel item = JsonUtils.Deserialize<labcodeModel>(dataList[i]);
                                    labcodeList.Add(item);
                                    if (iSendOk == 1)
                                    {
                                        jsonData = JsonUtils.Serialize(labcodeList);
                                    }
                                }
                                break;
                        }
                        if (iSendOk == 1)
                        {
                            // The batch goes out as the UTF-8 bytes of the JSON array.
                            byte[] bData = UTF8Encoding.UTF8.GetBytes(jsonData);
                            byte bSend = 0;
                            // With iSendCount at least 1, bSend is 1 only on the first send. That
                            // send happens at i = min(iSendCount, iMaxLine) - 1, and every later
                            // send is at some i of iSendCount or more. In the 50/120 example,
                            // bSend is 1 at i = 49 and 0 at 99 and 119.
                            if (i <= (iSendCount - 1))
                            {
                                bSend = 1;
                            }
                            // A nonzero return means failure. The client's message is kept and the
                            // for loop stops, so later batches are never sent.
                            if (sendTcp.sendDataByCmd(iCmd, bData, bData.Length, bSend) != 0)
                            {
                                strResult = Resources.str_sending_failed + sendTcp.getMsg();
                                iSendErr = 1;
                                break;
                            }
                            // Resetting the counter and the lists here starts the next batch from
                            // zero items.
                            iSendLine = 0;
                            pluList.Clear();
                            classList.Clear();
                            attachList.Clear();
                            hotkeyList.Clear();
                            paraList.Clear();
                            codeList.Clear();
                            labcodeList.Clear();
                        }
                        // Progress moves once per record, not once per batch, so the bar reaches
                        // its Maximum of iMaxLine exactly on the last record.
                        Application.DoEvents();
                        setProcessTip(posNo, i + 1);
                        showProcessStep();
                    }
                    // Success is reported only when no send failed. With iMaxLine 0 nothing is
                    // sent and this still reports success.
                    if (iSendErr == 0)
                    {
                        strResult = Resources.str_sending_success;
                    }
                }
            }
            finally
            {
                if (sendTcp != null)
                {
                    sendTcp.Close();
                }
                closeProcessTip();
            }
            return strResult;
        }

        /// <summary>
        /// Pulls data of the type iCmd names from one POS, frame by frame, and upserts each record
        /// into the local table for that type. Each round sends a request with iRecLine as the
        /// position and reads the reply. If the frame length is above zero, it decodes the JSON
        /// list from the frame, stores it, takes the next position from getdata_index and asks
        /// again. A zero-length frame ends the transfer with the upload-success text. Connect,
        /// request or read failure returns the matching message with the client's text.
        /// </summary>
        private string RecDataFromPos(String posNo, String strIP, int Port, int iMaxLine)
        {
            String strResult = string.Empty;
            int iRetry = 0;
            int iRecLine = 0;
            string strText = string.Empty;          
            Tcp_Client recTcp = new Tcp_Client();
            try
            {
                if (recTcp.connect_s(strIP, Port) != 0)
                {
                    strResult = Resources.str_link_error + recTcp.getMsg();
                }
                else
                {
                    strText = "select plu_code from item_info order by plu_code";
                    // The plu_code list is read once, before any frame arrives, and only the item
                    // command uses it to choose update or insert. Rows inserted during this run
                    // are not added to it.
                    DataTable dtTable = DbHelperSQL.Query(strText).Tables[0];
                    // Only the inner loop repeats. Every path out of it reaches the break that
                    // closes this loop, so this outer loop runs once.
                    while (true)
                    {
                        iRetry = 0;
                        while (true)
                        {
                            // A failed request is retried with the same iRecLine until iRetry
                            // reaches 3, which allows up to four tries. A failed read also goes
                            // back to sending the request and uses the same counter.
                            if (recTcp.sendRecDataToPOS(iCmd, iRecLine) == 0)
                            {
                                if (recTcp.ReadData() == 0)
                                {
                                    byte[] bData = recTcp.getRecData();
                                    short iLen = recTcp.getFrame_Len();
                                    if (iLen > 0)
                                    {
                                        byte[] temp = new byte[iLen];
                                        // The JSON payload starts at byte 7 of the received buffer
                                        // and is getFrame_Len bytes long; the bytes before it are
                                        // not read here.
                                        Buffer.BlockCopy(bData, 7, temp, 0, iLen);
                                        String tResult = UTF8Encoding.UTF8.GetString(temp);
                                        switch (iCmd)
                                        {
                                            // Items are matched on plu_code against the snapshot,
                                            // and an empty item_info table means every record is
                                            // inserted. A numeric field that SqlNumber rejects
                                            // throws out of this method, after the client is
                                            // closed in finally.
                                            case (short)CommandID.CMD_SHIFT_PLU_DATA:
                                                {
                                                    List<pluModel> pluList = JsonUtils.Deserialize<List<pluModel>>(tResult);
                                                    // The bar is reset for each frame to that frame's
                                                    // record count. The label count adds iRecLine, so it
                                                    // keeps rising across frames.
                                                    this.showProcessTip(pluList.Count, posNo);
                                                    for (int i = 0; i < pluList.Count; i++)
                                                    {
                                                        if (dtTable.Rows.Count > 0)
                                                        {
                                                            if (dtTable.Select("plu_code='" + SqlText(pluList[i].plu_code) + "'").Length > 0)
                                                            {
                                                                strText = " update item_info set sub_code='" + SqlText(pluList[i].sub_code) + "', group_no = '" + SqlText(pluList[i].group_no) + "', plu_name = '" + SqlText(pluList[i].plu_name) + "', sale_price = " + SqlNumber(pluList[i].sale_price) + ", second_price = " + SqlNumber(pluList[i].second_price) + ", sell_by_days = " + SqlNumber(pluList[i].sell_by_days) + ", by_count = " + SqlNumber(pluList[i].by_count) + ", lableNo = '" + SqlText(pluList[i].lableNo) + "', attach_no = '" + SqlText(pluList[i].attach_no) + "', bChgPrice = '" + SqlText(pluList[i].open_price) + "', bDiscount = '" + SqlText(pluList[i].by_discount) + "', status = " + SqlNumber(pluList[i].status) + ", ini_tare = " + SqlNumber(pluList[i].ini_tare) + ", updateTime=now() where plu_code='" + SqlText(pluList[i].plu_code) + "'";
                                                            }
                                                            else
                                                            {
                                                                strText = " Insert into item_info(plu_code,sub_code,group_no,plu_name,sale_price,second_price,sell_by_days,by_count,lableNo,attach_no,bChgPrice,bDiscount,status,ini_tare,addTime,updateTime) values('" + SqlText(pluList[i].plu_code) + "','" + SqlText(pluList[i].sub_code) + "','" + SqlText(pluList[i].group_no) + "','" + SqlText(pluList[i].plu_name) + "'," + SqlNumber(pluList[i].sale_price) + "," + SqlNumber(pluList[i].second_price) + "," + SqlNumber(pluList[i].sell_by_days) + "," + SqlNumber(pluList[i].by_count) + ",'" + SqlText(pluList[i].lableNo) + "','" + SqlText(pluList[i].attach_no) + "'," + SqlNumber(pluList[i].open_price) + "," + SqlNumber(pluList[i].by_discount) + "," + SqlNumber(pluList[i].status) + "," + SqlNumber(pluList[i].ini_tare) + ",now(),now())";
                                                            }
                                                        }
                                                        else
                                                        {
                                                            strText = " Insert into item_info(plu_code,sub_code,group_no,plu_name,sale_price,second_price,sell_by_days,by_count,lableNo,attach_no,bChgPrice,bDiscount,status,ini_tare,addTime,updateTime) values('" + SqlText(pluList[i].plu_code) + "','" + SqlText(pluList[i].sub_code) + "','" + SqlText(pluList[i].group_no) + "','" + SqlText(pluList[i].plu_name) + "'," + SqlNumber(pluList[i].sale_price) + "," + SqlNumber(pluList[i].second_price) + "," + SqlNumber(pluList[i].sell_by_days) + "," + SqlNumber(pluList[i].by_count) + ",'" + SqlText(pluList[i].lableNo) + "','" + SqlText(pluList[i].attach_no) + "'," + SqlNumber(pluList[i].open_price) + "," + SqlNumber(pluList[i].by_discount) + "," + SqlNumber(pluList[i].status) + "," + SqlNumber(pluList[i].ini_tare) + ",now(),now())";
                                                        }
                                                        // The bar and label advance only when the statement
                                                        // reports at least one changed row.
                                                        if (DbHelperSQL.ExecuteSql(strText)>0)
                                                        {
                                                            this.setProcessTip(posNo, iRecLine + i + 1);
                                                            this.showProcessStep();
                                                        }
                                                        Application.DoEvents();
                                                    }
                                                }
                                                break;
                                            case (short)CommandID.CMD_SHIFT_CLASS_DATA:
                                                {
                                                    List<classModel> classList = JsonUtils.Deserialize<List<classModel>>(tResult);
                                                    this.showProcessTip(classList.Count, posNo);
                                                    for (int i = 0; i < classList.Count; i++)
                                                    {
                                                        // This case and the attach, code-rule and
                                                        // combined-code cases share one pattern. An Exists
                                                        // query on the table's key picks update or insert,
                                                        // and the key is class_no, keyID, code and label_no
                                                        // respectively. Existing rows keep their addTime,
                                                        // and both statements set updateTime.
                                                        strText = "select Top 1 * from class_info where class_no='" + SqlText(classList[i].class_no) + "'";
                                                        if (DbHelperSQL.Exists(strText))
                                                        {
                                                            strText = " update class_info set class_name='" + SqlText(classList[i].class_name) + "', parent_code = '" + SqlText(classList[i].parent_code) + "', updateTime=now() where class_no='" + SqlText(classList[i].class_no) + "'";
                                                        }
                                                        else
                                                        {
                                                            strText = " Insert into class_info(class_no,parent_code,class_name,addTime,updateTime) values('" + SqlText(classList[i].class_no) + "','" + SqlText(classList[i].parent_code) + "','" + SqlText(classList[i].class_name) + "',now(),now())";
                                                        }
                                                        if (DbHelperSQL.ExecuteSql(strText) > 0)
                                                        {
                                                            this.setProcessTip(posNo, iRecLine + i + 1);
                                                            this.showProcessStep();
                                                        }
                                                        Application.DoEvents();
                                                    }
                                                }
                                                break;
                                            case (short)CommandID.CMD_SHIFT_ATTACH_DATA:
                                                {
                                                    List<attachModel> attachList = JsonUtils.Deserialize<List<attachModel>>(tResult);
                                                    this.showProcessTip(attachList.Count, posNo);
                                                    for (int i = 0; i < attachList.Count; i++)
                                                    {
                                                        strText = "select Top 1 * from attach_table where keyID='" + SqlText(attachList[i].keyID) + "'";
                                                        if (DbHelperSQL.Exists(strText))
                                                        {
                                                            strText = " update attach_table set attach_field1='" + SqlText(attachList[i].attach_field1) + "', attach_field2 = '" + SqlText(attachList[i].attach_field2) + "', attach_field3 = '" + SqlText(attachList[i].attach_field3) + "', attach_field4 = '" + SqlText(attachList[i].attach_field4) + "', updateTime=now() where keyID='" + SqlText(attachList[i].keyID) + "'";
                                                        }
                                                        else
                                                        {
                                                            strText = " Insert into attach_table(keyID,attach_field1,attach_field2,attach_field3,attach_field4,addTime,updateTime) values('" + SqlText(attachList[i].keyID) + "','" + SqlText(attachList[i].attach_field1) + "','" + SqlText(attachList[i].attach_field2) + "','" + SqlText(attachList[i].attach_field3) + "','" + SqlText(attachList[i].attach_field4) + "',now(),now())";
                                                        }
                                                        if (DbHelperSQL.ExecuteSql(strText) > 0)
                                                        {
                                                            this.setProcessTip(posNo, iRecLine + i + 1);
                                                            this.showProcessStep();
                                                        }
                                                        Application.DoEvents();
                                                    }
                                                }
                                                break;
                                            case (short)CommandID.CMD_SHIFT_HOT_KEY_DATA:
                                                {
                                                    List<hotKeyModel> hotkeyList = JsonUtils.Deserialize<List<hotKeyModel>>(tResult);
                                                    this.showProcessTip(hotkeyList.Count, posNo);
                                                    for (int i = 0; i < hotkeyList.Count; i++)
                                                    {
                                                        // Each hot-key record carries both a class and a
                                                        // key. The class row for this POS is upserted first,
                                                        // and its result is not checked. Then the
                                                        // hotkey_info row keyed by class, POS and iIndex is
                                                        // upserted, and only that second statement moves the
                                                        // progress.
                                                        strText = "select Top 1 * from hotkey_class_info where class_no='" + SqlText(hotkeyList[i].class_no) + "' and posNo='" + SqlText(posNo) + "'";
                                                        if (DbHelperSQL.Exists(strText))
                                                        {
                                                            strText = " update hotkey_class_info set class_name='" + SqlText(hotkeyList[i].class_name) + "', updateTime=now() where class_no='" + SqlText(hotkeyList[i].class_no) + "' and posNo='" + SqlText(posNo) + "'";
                                                        }
                                                        else
                                                        {
                                                            strText = " Insert into hotkey_class_info(posNo,class_no,class_name,addTime,updateTime) values('" + SqlText(posNo) + "','" + SqlText(hotkeyList[i].class_no) + "','" + SqlText(hotkeyList[i].class_name) + "',now(),now())";
                                                        }
                                                        DbHelperSQL.ExecuteSql(strText);
                                                        strText = "select Top 1 * from hotkey_info where class_no='" + SqlText(hotkeyList[i].class_no) + "' and posNo='" + SqlText(posNo) + "' and iIndex=" + SqlNumber(hotkeyList[i].iIndex);
                                                        if (DbHelperSQL.Exists(strText))
                                                        {
                                                            strText = " update hotkey_info set item_no='" + SqlText(hotkeyList[i].item_no) + "', updateTime=now() where class_no='" + SqlText(hotkeyList[i].class_no) + "' and posNo='" + SqlText(posNo) + "' and iIndex=" + SqlNumber(hotkeyList[i].iIndex);
                                                        }
                                                        else
                                                        {
                                                            strText = " Insert into hotkey_info(posNo,class_no,item_no,iIndex,addTime,updateTime) values('" + SqlText(posNo) + "','" + SqlText(hotkeyList[i].class_no) + "','" + SqlText(hotkeyList[i].item_no) + "'," + SqlNumber(hotkeyList[i].iIndex) + ",now(),now())";
                                                        }
                                                        if (DbHelperSQL.ExecuteSql(strText) > 0)
                                                        {
                                                            this.setProcessTip(posNo, iRecLine + i + 1);
                                                            this.showProcessStep();
                                                        }
                                                        Application.DoEvents();
                                                    }
                                                }
                                                break;
                                            case (short)CommandID.CMD_SHIFT_RECORD_DATA:
                                                {
                                                    List<weightNoteModel> noteList = JsonUtils.Deserialize<List<weightNoteModel>>(tResult);
                                                    this.showProcessTip(noteList.Count, posNo);
                                                    for (int i = 0; i < noteList.Count; i++)
                                                    {
                                                        // A note is identified by its mID, the POS and
                                                        // oper_time. For an existing note only updateTime is
                                                        // refreshed, and its other stored fields are left as
                                                        // they are.
                                                        strText = "select Top 1 * from weight_notes where note_mid=" + SqlNumber(noteList[i].mID) + " and posNo='" + SqlText(posNo) + "' and oper_time='" + SqlText(noteList[i].oper_time) + "'";
                                                        if (DbHelperSQL.Exists(strText))
                                                        {
                                                            strText = " update weight_notes set updateTime=now() where note_mid=" + SqlNumber(noteList[i].mID) + " and posNo='" + SqlText(posNo) + "' and oper_time='" + SqlText(noteList[i].oper_time) + "'";
                                                        }
                                                        else
                                                        {
                                                            // The insert is assembled across several statements.
                                                            // The column list and the value list must stay in
                                                            // the same order, with 19 entries each.
                                                            strText = " Insert into weight_notes(note_mid,posNo,item_code,item_name,sale_price,sale_weight,sale_count,sale_money,bar_code,oper_code";
                                                            strText = strText + ",oper_time,ini_weight,tare_weight,ai_sid,is_recognize_ok,is_top,item_tare,addTime,updateTime) values(" + SqlNumber(noteList[i].mID) + ",'" + SqlText(posNo) + "','" + SqlText(noteList[i].item_code) + "','" + SqlText(noteList[i].item_name) + "',";
                                                            strText = strText + SqlNumber(noteList[i].sale_price) + "," + SqlNumber(noteList[i].sale_weight) + "," + SqlNumber(noteList[i].sale_count) + "," + SqlNumber(noteList[i].sale_money) + ",'" + SqlText(noteList[i].bar_code) + "','" + SqlText(noteList[i].oper_code) + "','" + SqlText(noteList[i].oper_time) + "',";
                                                            strText = strText + SqlNumber(noteList[i].ini_weight) + "," + SqlNumber(noteList[i].tare_weight) + ",'" + SqlText(noteList[i].ai_sid) + "',";
                                                            strText = strText + SqlNumber(noteList[i].is_recognize_ok) + "," + SqlNumber(noteList[i].is_top) + "," + SqlNumber(noteList[i].item_tare) + ",now(),now())";
                                                        }
                                                        if (DbHelperSQL.ExecuteSql(strText) > 0)
                                                        {
                                                            this.setProcessTip(posNo, iRecLine + i + 1);
                                                            this.showProcessStep();
                                                        }
                                                        Application.DoEvents();
                                                    }
                                                }
                                                break;
                                            case (short)CommandID.CMD_SHIFT_CODERULE:
                                                {
                                                    List<coderuleModel> codeList = JsonUtils.Deserialize<List<coderuleModel>>(tResult);
                                                    this.showProcessTip(codeList.Count, posNo);
                                                    for (int i = 0; i < codeList.Count; i++)
                                                    {
                                                        strText = "select Top 1 * from coderule_table where code='" + SqlText(codeList[i].code) + "'";
                                                        if (DbHelperSQL.Exists(strText))
                                                        {
                                                            strText = " update coderule_table set codeRule='" + SqlText(codeList[i].coderule) + "', updateTime=now() where code='" + SqlText(codeList[i].code) + "'";
                                                        }
                                                        else
                                                        {
                                                            strText = " Insert into coderule_table(code,codeRule,addTime,updateTime) values('" + SqlText(codeList[i].code) + "','" + SqlText(codeList[i].coderule) + "',now(),now())";
                                                        }
                                                        if (DbHelperSQL.ExecuteSql(strText) > 0)
                                                        {
                                                            this.setProcessTip(posNo, iRecLine + i + 1);
                                                            this.showProcessStep();
                                                        }
                                                        Application.DoEvents();
                                                    }
                                                }
                                                break;
                                            case (short)CommandID.CMD_SHIFT_COMBIN_CODE:
                                                {
                                                    List<labcodeModel> codeList = JsonUtils.Deserialize<List<labcodeModel>>(tResult);
                                                    this.showProcessTip(codeList.Count, posNo);
                                                    for (int i = 0; i < codeList.Count; i++)
                                                    {
                                                        strText = "select Top 1 * from labcode_table where label_no='" + SqlText(codeList[i].label_no) + "'";
                                                        if (DbHelperSQL.Exists(strText))
                                                        {
                                                            strText = " update labcode_table set code_no='" + SqlText(codeList[i].code_no) + "', updateTime=now() where label_no='" + SqlText(codeList[i].label_no) + "'";
                                                        }
                                                        else
                                                        {
                                                            strText = " Insert into labcode_table(label_no,code_no,addTime,updateTime) values('" + SqlText(codeList[i].label_no) + "','" + SqlText(codeList[i].code_no) + "',now(),now())";
                                                        }
                                                        if (DbHelperSQL.ExecuteSql(strText) > 0)
                                                        {
                                                            this.setProcessTip(posNo, iRecLine + i + 1);
                                                            this.showProcessStep();
                                                        }
                                                        Application.DoEvents();
                                                    }
                                                }
                                                break;
                                        }
                                        // The client gives the next request position after the
                                        // frame is stored, and a good frame resets the retry count
                                        // before the next request.
                                        iRecLine = recTcp.getdata_index();
                                        iRetry = 0;
                                        continue;
                                    }
                                    // A frame with no payload means the POS has nothing more, so
                                    // the transfer ends as a success.
                                    strResult = Resources.str_upload_success;
                                }
                                else if (iRetry < 3)
                                {
                                    iRetry++;
                                    continue;
                                }
                                else
                                {
                                    // After the read retries run out, this sets the receive-failed
                                    // text and falls through to the breaks that end both loops.
                                    strResult = Resources.str_receive_failed + recTcp.getMsg();
                                }
                            }
                            else if (iRetry < 3)
                            {
                                iRetry++;
                                continue;
                            }
                            else
                            {
                                strResult = Resources.str_sending_failed + recTcp.getMsg();
                                break;
                            }
                            break;
                        }
                        break;
                    }
                }
            }
            finally
            {
                if (recTcp != null)
                {
                    recTcp.Close();
                }
                closeProcessTip();
            }
            return strResult;
        }

        private void btnPosAll_Click(object sender, EventArgs e)
        {
            this.PosSelect(true);
        }

        /// <summary>
        /// Inverts each row's check box rather than clearing it, through PosSelect(false).
        /// </summary>
        private void btnPosNo_Click(object sender, EventArgs e)
        {
            this.PosSelect(false);
        }

        /// <summary>
        /// The grid and its check-box column are read-only, so a click in column 0 of a data row
        /// toggles the box in code. Header clicks, with RowIndex -1, are ignored. If the cell value
        /// is not a bool, the cast fails and the exception is swallowed, leaving the box unchanged.
        /// </summary>
        private void dgPOSlist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && this.dgPOSlist.CurrentCell.ColumnIndex ==0)
            {
                try
                {
                    DataGridViewCheckBoxCell dgCell = (DataGridViewCheckBoxCell)this.dgPOSlist.Rows[this.dgPOSlist.CurrentCell.RowIndex].Cells[0];
                    dgCell.Value = !(bool)dgCell.Value;
                }
                catch
                {
                }
            }
        }

        private void dgPOSlist_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }
 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the button panel, the POS grid and the progress panel, taking text and layout
        /// from the form's resources. The column order set here is check box, POS number, IP, port,
        /// result, and the Cells indexes in btnOk_Click and DownLoad_Load depend on it. Wires the
        /// four buttons, the grid's CellClick and the form's Load.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DownLoad));
            this.pnlButtom = new Panel();
            this.btnPosNo = new System.Windows.Forms.Button();
            this.btnPosAll = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.dgPOSlist = new DataGridView();
            this.Select = new DataGridViewCheckBoxColumn();
            this.posNo = new DataGridViewTextBoxColumn();
            this.strIP = new DataGridViewTextBoxColumn();
            this.Port = new DataGridViewTextBoxColumn();
            this.strResult = new DataGridViewTextBoxColumn();
            this.panelTip = new Panel();
            this.lblstrMsg = new Label();
            this.progressBar1 = new ProgressBar();
            this.pnlButtom.SuspendLayout();
            ((ISupportInitialize)this.dgPOSlist).BeginInit();
            this.panelTip.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.pnlButtom, "pnlButtom");
          
            this.pnlButtom.Controls.Add(this.btnPosNo);
            this.pnlButtom.Controls.Add(this.btnPosAll);
            this.pnlButtom.Controls.Add(this.btnClose);
            this.pnlButtom.Controls.Add(this.btnOk);
            this.pnlButtom.Name = "pnlButtom";
            resources.ApplyResources(this.btnPosNo, "btnPosNo");
            this.btnPosNo.Name = "btnPosNo";
            this.btnPosNo.UseVisualStyleBackColor = true;
            this.btnPosNo.Click += new EventHandler(this.btnPosNo_Click);
            resources.ApplyResources(this.btnPosAll, "btnPosAll");
            this.btnPosAll.Name = "btnPosAll";
            this.btnPosAll.UseVisualStyleBackColor = true;
            this.btnPosAll.Click += new EventHandler(this.btnPosAll_Click);
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            resources.ApplyResources(this.dgPOSlist, "dgPOSlist");
            this.dgPOSlist.AllowUserToAddRows = false;
            this.dgPOSlist.AllowUserToDeleteRows = false;
            this.dgPOSlist.BackgroundColor = SystemColors.Window;
            this.dgPOSlist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPOSlist.Columns.AddRange(new DataGridViewColumn[] { this.Select, this.posNo, this.strIP, this.Port, this.strResult});
            this.dgPOSlist.Name = "dgPOSlist";
            this.dgPOSlist.ReadOnly = true;
            this.dgPOSlist.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgPOSlist.RowTemplate.Height = 23;
            this.dgPOSlist.CellClick += new DataGridViewCellEventHandler(this.dgPOSlist_CellClick);
            resources.ApplyResources(this.Select, "Select");
            this.Select.Name = "Select";
            this.Select.ReadOnly = true;
            this.Select.Resizable = DataGridViewTriState.True;
            this.Select.SortMode = DataGridViewColumnSortMode.Automatic;
            this.posNo.DataPropertyName = "posNo";
            resources.ApplyResources(this.posNo, "posNo");
            this.posNo.Name = "posNo";
            this.posNo.ReadOnly = true;
            this.strIP.DataPropertyName = "strIP";
            resources.ApplyResources(this.strIP, "strIP");
            this.strIP.Name = "strIP";
            this.strIP.ReadOnly = true;
            this.Port.DataPropertyName = "Port";
            resources.ApplyResources(this.Port, "Port");
            this.Port.Name = "Port";
            this.Port.ReadOnly = true;
            this.strResult.DataPropertyName = "strResult";
            resources.ApplyResources(this.strResult, "strResult");
            this.strResult.Name = "strResult";
            this.strResult.ReadOnly = true;
            resources.ApplyResources(this.panelTip, "panelTip");
            this.panelTip.Controls.Add(this.lblstrMsg);
            this.panelTip.Controls.Add(this.progressBar1);
            this.panelTip.Name = "panelTip";
            resources.ApplyResources(this.lblstrMsg, "lblstrMsg");
            this.lblstrMsg.ForeColor = Color.Red;
            this.lblstrMsg.Name = "lblstrMsg";
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelTip);
            this.Controls.Add(this.dgPOSlist);
            this.Controls.Add(this.pnlButtom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "DownLoad";
            base.Load += new EventHandler(this.DownLoad_Load);
            this.pnlButtom.ResumeLayout(false);
            ((ISupportInitialize)this.dgPOSlist).EndInit();
            this.panelTip.ResumeLayout(false);
            this.panelTip.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the grid from pos_info in ID order, one row per POS with its box checked, so by
        /// default a run covers every POS. The port is stored as text and parsed in btnOk_Click.
        /// For I_DownOrUp_Flag 1, the title and the OK button take the upload text.
        /// </summary>
        private void DownLoad_Load(object sender, EventArgs e)
        {
            this.dgPOSlist.AutoGenerateColumns = false;
            this.dgPOSlist.RowHeadersWidth = 50;
            DataSet ds = DbHelperSQL.Query("select * from pos_info order by ID");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(this.dgPOSlist);
                DataRow dr = ds.Tables[0].Rows[i];
                row.Cells[0].Value = true;
                row.Cells[1].Value = dr["posNo"].ToString();
                row.Cells[2].Value = dr["strIP"].ToString();
                row.Cells[3].Value = dr["port"].ToString();
                this.dgPOSlist.Rows.Add(row);
            }
            this.dgPOSlist.AllowUserToAddRows = false;
            if (this.I_DownOrUp_Flag == 1)
            {
                base.Text = Resources.str_upload;
                this.btnOk.Text = Resources.str_upload;
            }
        }

        /// <summary>
        /// Passing true checks every row; passing false inverts each row. An exception, such as a
        /// cell value that is not a bool, stops the loop silently and leaves later rows unchanged.
        /// </summary>
        public void PosSelect(bool all)
        {
            try
            {
                for (int i = 0; i < this.dgPOSlist.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell dgCell = (DataGridViewCheckBoxCell)this.dgPOSlist.Rows[i].Cells[0];
                    if (all)
                    {
                        dgCell.Value = all;
                    }
                    else
                    {
                        dgCell.Value = !(bool)dgCell.Value;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
