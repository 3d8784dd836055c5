/*
 * Lists the scales stored in the pos_info table and, for each one the user checks, either
 * downloads the label layout kept in LableDir\NowLable.lbl under the application folder or uploads
 * a scale's layout into that file, over a Tcp_Client connection. The file holds one JSON
 * LayerProperty per line. Download reads it into dataList through getFileLines, converts each line
 * to a labStyleModel with a numeric type, byte coordinates, a rotation code and a font byte, and
 * sends JSON batches of iSendCount layers. Upload requests frames by a running index, turns each
 * labStyleModel back into a LayerProperty through setLayerType and getFormatDatetime, and writes
 * the lines once the scale sends an empty frame. I_DownOrUp_Flag picks the direction and has to be
 * set before the form loads; both directions run on the UI thread, repainting a progress panel and
 * calling Application.DoEvents between layers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Text;
using System.IO;
using ObraTec;
using ObraTec.ObraTecEdit;

namespace LabEdit
{
    /// <summary>
    /// Dialog that runs the transfer for the checked scales one after another. The same grid, OK
    /// button and progress panel serve both directions, and I_DownOrUp_Flag chooses which transfer
    /// method each row gets.
    /// </summary>
    public class DownLoad : Form
    {
        /// <summary>
        /// Number of layers packed into one download packet. sendDataToPos flushes its batch once
        /// this many layers have gathered or the last line is reached, and the same value decides
        /// which packet carries an iLast of 1.
        /// </summary>
        public int iSendCount = 10;
        //发送到子机的命令字
        public short iDownCmd = 149;
        /// <summary>
        /// Passed to sendRecDataToPOS on each upload request, together with the data index reached
        /// so far and the label number.
        /// </summary>
        public short iUpCmd = 405;
        /// <summary>
        /// Lines of NowLable.lbl, one JSON LayerProperty each, filled by getFileLines and read by
        /// index in sendDataToPos, so getFileLines has to run before a download.
        /// </summary>
        public List<string> dataList = new List<string>();
        /// <summary>
        /// 0 selects download and 1 selects upload; DownLoad_Load and btnOk_Click both read it, so
        /// it must be set before the form loads. Any other value makes btnOk_Click show the
        /// edit-label message without contacting a scale.
        /// </summary>
        public int I_DownOrUp_Flag;
        /// <summary>
        /// Reset to 0 in DownLoad_Load and set to 1 only when an upload writes the received layout
        /// to NowLable.lbl.
        /// </summary>
        public int Ret_OK;

        private System.ComponentModel.IContainer components = null;
        private Panel pnlButtom;
        private Button btnPosNo;
        private Button btnPosAll;
        private Button btnClose;
        private Button btnOk;
        /// <summary>
        /// Columns by index: 0 check box, 1 scale number, 2 IP, 3 port, 4 result text.
        /// DownLoad_Load and btnOk_Click address cells by these indexes, so the column order in
        /// InitializeComponent must not change.
        /// </summary>
        private DataGridView dgPOSlist;
        private DataGridViewCheckBoxColumn Select;
        private DataGridViewTextBoxColumn posNo;
        private DataGridViewTextBoxColumn strIP;
        private DataGridViewTextBoxColumn Port;
        private DataGridViewTextBoxColumn strResult;
        /// <summary>
        /// Holds lblstrMsg and progressBar1; showProcessTip makes it visible for a transfer and
        /// closeProcessTip hides it again.
        /// </summary>
        private Panel panelTip;
        private Label lblstrMsg;
        private ProgressBar progressBar1;
        private Panel pnlTop;
        private Label lblLabNo;
        private TextBox txtlabNo;
        private Label lblTip;

        /// <summary>
        /// Only builds the controls; the grid rows are filled later in DownLoad_Load.
        /// </summary>
        public DownLoad()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the grid from every row of pos_info in ID order, with each scale checked by
        /// default, then switches the form and button texts when upload mode is set.
        /// </summary>
        private void DownLoad_Load(object sender, EventArgs e)
        {
            dgPOSlist.AutoGenerateColumns = true;
            dgPOSlist.RowHeadersWidth = 50;

            DataSet ds = DbHelperSQL.Query("select * from pos_info order by ID");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {

                var dgvr = new DataGridViewRow();
                // Cells are created from the grid's own columns, so Cells[0] to Cells[4] line up
                // with the designer's columns; the result cell, index 4, stays empty until a
                // transfer writes to it.
                dgvr.CreateCells(this.dgPOSlist);

                DataRow row = ds.Tables[0].Rows[i];
                dgvr.Cells[0].Value = true;
                dgvr.Cells[1].Value = row["posNo"].ToString();
                dgvr.Cells[2].Value = row["strIP"].ToString();
                dgvr.Cells[3].Value = row["port"].ToString();

                this.dgPOSlist.Rows.Add(dgvr);
            }
            dgPOSlist.AllowUserToAddRows = false;//设置用户不能手工添加。

            // Only upload mode changes texts; download keeps the texts applied from resources in
            // InitializeComponent.
            if (I_DownOrUp_Flag == 1)
            {
                this.Text = LabEdit.Properties.Resources.str_upload;
                btnOk.Text = LabEdit.Properties.Resources.str_upload;
            }

            // Cleared on every load, so a value of 1 reflects only an upload made while this form
            // was shown.
            Ret_OK = 0;
        }

        /// <summary>
        /// Maps a layer's type and field name, compared case-insensitively, to the numeric label
        /// type sent to the scale. The layer name picks a base code, and for barcode, weight, text,
        /// price, date, hardware and number a known field name can replace it; an unknown field
        /// keeps the base code, and an unknown layer gives 0. Example: ("Text", "Memo2") becomes
        /// text/memo2 and returns 13, while ("Text", "Other") returns 4. setLayerType performs the
        /// reverse mapping for codes 1 to 31.
        /// </summary>
        private byte getLableType(string layerName,string fieldName)
        {
            byte retType = 0;
            if (!string.IsNullOrEmpty(layerName))
            {
                layerName = layerName.ToLower();
            }
            if (!string.IsNullOrEmpty(fieldName))
            {
                fieldName = fieldName.ToLower();
            }
            // A null layerName matches no case, so the method returns 0; paper and defined ignore
            // the field name entirely.
            switch (layerName)
            {
                case "paper":
                    retType =1;
                    break;
                case "defined":
                    retType = 2;
                    break;
                case "barcode":
                    retType = 3;
                    switch (fieldName)
                    {
                        case "qrbarcode":
                            retType =17;
                            break;
                        case "qrsource":
                            retType = 31;
                            break;
                    }
                    break;
                case "weight":
                    retType = 7;
                    switch (fieldName)
                    {
                        case "weightqty":
                            retType = 7;
                            break;
                        case "tarevalue":
                            retType = 20;
                            break;
                    }
                    break;
                case "text":
                    retType = 4;
                    switch (fieldName)
                    {
                        case "pluname1":
                            retType = 4;
                            break;
                        case "memo1":
                            retType = 12;
                            break;
                        case "memo2":
                            retType = 13;
                            break;
                        case "memo3":
                            retType = 14;
                            break;
                        case "memo4":
                            retType = 15;
                            break;
                        case "barcode":
                            retType = 18;
                            break;
                        case "plucode":
                            retType = 19;
                            break;
                        case "priceunit":
                            retType = 21;
                            break;
                        case "weightunit":
                            retType = 22;
                            break;
                        case "tareunit":
                            retType = 23;
                            break;
                        case "subcode":
                            retType = 24;
                            break;
                    }
                    break;
                case "price":
                    retType = 5;
                    switch (fieldName)
                    {
                        case "price":
                            retType = 5;
                            break;
                        case "totalsum":
                            retType = 6;
                            break;
                        case "subtotalsum":
                            retType = 25;
                            break;
                        case "source_price":
                            retType = 27;
                            break;
                        case "source_sum":
                            retType = 28;
                            break;
                        case "second_price":
                            retType = 29;
                            break;
                        case "second_sum":
                            retType = 30;
                            break;
                    }
                    break;
                case "date":
                    retType = 8;
                    switch (fieldName)
                    {
                        case "makedate":
                            retType = 8;
                            break;
                        case "validdate":
                            retType = 9;
                            break;
                    }
                    break;
                case "hardware":
                    retType = 10;
                    switch (fieldName)
                    {
                        case "ecrno":
                            retType = 10;
                            break;
                        case "shopname":
                            retType = 16;
                            break;
                    }
                    break;
                case "number":
                    retType =11;
                    switch (fieldName)
                    {
                        case "validdays":
                            retType = 11;
                            break;
                        case "subtotalcount":
                            retType = 26;
                            break;
                    }
                    break;
            }
            return retType;
        }

        /// <summary>
        /// Turns a rotation in degrees into the scale's code 0 to 3. Only exact 90, 180 and 270 map
        /// to 1, 2 and 3, so 0, 45 or -90 all give 0. RecDataFromPos multiplies the code by 90 to
        /// get degrees back.
        /// </summary>
        private byte getRotate(int rotate)
        {
            switch (rotate)
            {
                case 90:
                    return 1;
                case 180:
                    return 2;
                case 270:
                    return 3;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Runs the chosen transfer for each checked scale in grid order and writes the result text
        /// into column 4 of that row. The button stays disabled for the whole run because the
        /// transfer methods call Application.DoEvents, which would otherwise let a second click
        /// start a nested run; finally re-enables it even when a transfer throws.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            btnOk.Enabled = false;
            int labNo = 0;
            // Empty or non-numeric text leaves labNo at 0, and that label number is still sent.
            int.TryParse(txtlabNo.Text, out labNo);
            try
            {
                int fileMaxLines = 0;
                // Only download reads the label file; for upload fileMaxLines stays 0 and the
                // condition below lets upload go ahead anyway.
                if (I_DownOrUp_Flag == 0)
                {
                    fileMaxLines = this.getFileLines();
                }
                
                // A download with an empty or missing label file shows the edit-label message
                // instead of contacting any scale.
                if (fileMaxLines > 0 || I_DownOrUp_Flag == 1)
                {
                    foreach (DataGridViewRow row in dgPOSlist.Rows)
                    {
                        // DownLoad_Load sets these cells to bool true and only PosSelect and
                        // dgPOSlist_CellClick change them, so the cast expects a bool here.
                        if ((bool)((DataGridViewCheckBoxCell)row.Cells[0]).Value)
                        {
                            string posNo = row.Cells[1].Value.ToString();
                            string ip = row.Cells[2].Value.ToString();
                            int port = StaticFuncs.StrToInt(row.Cells[3].Value.ToString(), 0);

                            // The status text is written before the blocking call; the transfer
                            // methods repaint the tip panel themselves while they run.
                            row.Cells[4].Value = Properties.Resources.str_communication;
                            string strResult = string.Empty;
                            if (I_DownOrUp_Flag == 1)
                            {
                                strResult = this.RecDataFromPos(posNo, ip, port, fileMaxLines, labNo);
                            }
                            else
                            {
                                strResult = this.sendDataToPos(posNo, ip, port, fileMaxLines, labNo);
                            }

                            row.Cells[4].Value = strResult;
                            // A pause through StaticFuncs.Delay(100) separates one scale's
                            // connection from the next.
                            StaticFuncs.Delay(100);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(LabEdit.Properties.Resources.str_edit_labfile);
                }
            }
            finally
            {
                btnOk.Enabled = true;
            }
        }

        /// <summary>
        /// Loads NowLable.lbl from LableDir under the application's base directory into dataList,
        /// one entry per line, and returns the number of lines read. dataList is cleared first so a
        /// second click does not append a stale copy; a missing file leaves it empty and returns 0,
        /// which btnOk_Click treats as nothing to send.
        /// </summary>
        internal int getFileLines()
        {
            string fileName = AppDomain.CurrentDomain.BaseDirectory + "LableDir\\NowLable.lbl";
            int retLine = 0;
            dataList.Clear();
            if (File.Exists(fileName))
            {
                StreamReader objReader = new StreamReader(fileName);
                try
                {
                    while (!objReader.EndOfStream)
                    {
                        dataList.Add(objReader.ReadLine());
                        retLine++;
                    }
                }
                finally
                {
                    // Close and Dispose run in finally, so the file handle is released even if
                    // reading throws.
                    objReader.Close();
                    objReader.Dispose();
                }
            }
            return retLine;
        }

        /// <summary>
        /// Shows the tip panel and resets the bar to 0 with iMax as its maximum. The transfers run
        /// on the UI thread, so the explicit Refresh calls repaint the panel and label at once
        /// instead of after the long call returns.
        /// </summary>
        private void showProcessTip(int iMax, string posNo)
        {
            panelTip.Visible = true;
            lblstrMsg.Text = posNo + LabEdit.Properties.Resources.str_communication;
            progressBar1.Value = 0;
            progressBar1.Maximum = iMax;
            // Step only affects PerformStep; showProcessStep raises Value itself.
            progressBar1.Step = 0;

            panelTip.Refresh();
            lblstrMsg.Refresh();
        }

        /// <summary>
        /// Advances the bar by one. Setting Value above Maximum throws, and sendDataToPos calls
        /// this once per line with Maximum set to the line count, so its last call reaches Maximum
        /// exactly.
        /// </summary>
        private void showProcessStep()
        {
            progressBar1.Value = progressBar1.Value + 1;
            progressBar1.Refresh();
        }

        /// <summary>
        /// Rewrites the label as scale number, communicating text and running count, so the 12th
        /// layer of scale 3 shows 3, that text and 12.
        /// </summary>
        private void setProcessTip(string posNo, int iCount)
        {
            lblstrMsg.Text = posNo + LabEdit.Properties.Resources.str_communication + iCount;
            panelTip.Refresh();
            lblstrMsg.Refresh();
        }

        /// <summary>
        /// Hides the tip panel; the bar's Value is left as it is until the next showProcessTip
        /// resets it.
        /// </summary>
        private void closeProcessTip()
        {
            progressBar1.Step = progressBar1.Maximum;
            panelTip.Visible = false;
        }

        /// <summary>
        /// Connects to one scale and sends every line of dataList as labStyleModel objects, grouped
        /// into JSON packets of at most iSendCount layers. Each LayerProperty line becomes a
        /// numeric type, byte coordinates, a rotation code, a font byte and an alignment number.
        /// Returns the connect error, the first send error, or the success text; finally closes the
        /// connection and hides the tip on every path, including the early return.
        /// </summary>
        private string sendDataToPos(string posNo, string strIP, int Port, int iMaxLine,int labNo)
        {
            string retResult = string.Empty;
            int iCount = 0;//条数
            int iFlag = 0;//分包标识
            int sErrRet = 0;
            string strData = string.Empty;

            Tcp_Client client = new Tcp_Client();
            this.showProcessTip(iMaxLine, posNo);
            try
            {
                if (client.connect_s(strIP, Port) != 0)
                {
                    retResult = LabEdit.Properties.Resources.str_link_error + client.getMsg();
                    return retResult;
                }

                List<labStyleModel> labStyleList = new List<labStyleModel>();
                for (int j = 0; j < iMaxLine; j++)
                {
                    iCount = iCount + 1;
                    // Example with iMaxLine 23 and iSendCount 10: the batch is flushed at j = 9,
                    // 19 and 22, carrying 10, 10 and 3 layers.
                    if (iCount >= iSendCount || j >= iMaxLine-1)
                    {
                        iFlag = 1;
                    }
                    else
                    {
                        iFlag = 0;
                    }

                    // dataList must already hold the lines loaded by getFileLines; j runs only up
                    // to iMaxLine - 1.
                    LayerProperty layerInfo =  JsonUtils.Deserialize<LayerProperty>(dataList[j]);

                    labStyleModel labModel = new labStyleModel();
                    labModel.labNo = (Int16)labNo;                    
                    labModel.labType = getLableType(layerInfo.LayerType, layerInfo.FieldName);
                    // Date layers send the position of LayerTitle in StaticFuncs.dataFormatList as
                    // text, or "-1" when the title is not in it, and a date layer with an empty
                    // title leaves txtValue unassigned; every other layer sends TextValue as it
                    // is. LayerType must be non-null here because ToLower is called on it.
                    if (layerInfo.LayerType.ToLower().Equals("date"))
                    {
                        if (!string.IsNullOrEmpty(layerInfo.LayerTitle))
                        {
                            int idx = StaticFuncs.dataFormatList.ToList().IndexOf(layerInfo.LayerTitle);
                            labModel.txtValue = idx.ToString();
                        }
                    }
                    else
                    {
                        labModel.txtValue = layerInfo.TextValue;
                    }
                    
                    //条码的坐标点,根据旋转角度而定
                    if (labModel.labType == 3)
                    {
                        // Only type 3, a barcode layer whose field is neither qrbarcode nor
                        // qrsource, moves its start point; types 17 and 31 take the else branch.
                        // Example: a 90 degree barcode at x 20 with width 30 is sent with x 50,
                        // and RecDataFromPos subtracts the width again to get 20.
                        switch (layerInfo.Rotate)
                        {
                            case 90:
                                labModel.xPoint = (byte)(layerInfo.xPoint + layerInfo.iWidth);
                                labModel.yPoint = (byte)layerInfo.yPoint;
                                labModel.iWidth = (byte)layerInfo.iWidth;
                                labModel.iHeight = (byte)layerInfo.iHeight;
                                break;
                            case 180:
                                labModel.xPoint = (byte)(layerInfo.xPoint + layerInfo.iWidth);
                                labModel.yPoint = (byte)(layerInfo.yPoint + layerInfo.iHeight);
                                labModel.iWidth = (byte)layerInfo.iWidth;
                                labModel.iHeight = (byte)layerInfo.iHeight;
                                break;
                            case 270:
                                labModel.xPoint = (byte)layerInfo.xPoint;
                                labModel.yPoint = (byte)(layerInfo.yPoint + layerInfo.iHeight);
                                labModel.iWidth = (byte)layerInfo.iWidth;
                                labModel.iHeight = (byte)layerInfo.iHeight;
                                break;
                            default:
                                labModel.xPoint = (byte)layerInfo.xPoint;
                                labModel.yPoint = (byte)layerInfo.yPoint;
                                labModel.iWidth = (byte)layerInfo.iWidth;
                                labModel.iHeight = (byte)layerInfo.iHeight;
                                break;
                        }
                    }
                    else
                    {
                        labModel.xPoint = (byte)layerInfo.xPoint;
                        labModel.yPoint = (byte)layerInfo.yPoint;
                        labModel.iWidth = (byte)layerInfo.iWidth;
                        labModel.iHeight = (byte)layerInfo.iHeight;
                    }
                    if (labModel.labType == 1)
                    {
                        //纸纹，直接替换旋转角度，不需要根据此角度做处理
                        labModel.rotate = (byte)layerInfo.Rotate;
                    }
                    else
                    {
                        // Other layers send a code from getRotate, so any angle other than 90, 180
                        // or 270 goes out as 0.
                        labModel.rotate = getRotate(layerInfo.Rotate);
                    }
                    
                    // The low bits of byFont hold a size class taken from the layer height, and
                    // bit 0x10 marks bold; RecDataFromPos reads back only the bold bit. Example:
                    // height 5 with Bold 1 gives 3 | 0x10 = 0x13.
                    byte byFont = 0;
                    if (layerInfo.iHeight < 3)
                    {   //<3
                        byFont = 1;
                    }
                    else if (layerInfo.iHeight > 3 && layerInfo.iHeight <= 4)
                    {   //3~4
                        byFont = 2;
                    }
                    else if (layerInfo.iHeight > 4)
                    {   //>4
                        byFont = 3;
                    }
                    if (layerInfo.Bold == 1)
                    {
                        byFont = (byte)(byFont | 0x10);
                    }
                    labModel.fontsize = byFont;
                    // Align is parsed with 0 passed as the default and sent as a byte;
                    // RecDataFromPos turns it back into its decimal text.
                    labModel.iAlign = (byte)(StaticFuncs.StrToInt(layerInfo.Align, 0));

                    labStyleList.Add(labModel);

                    // The whole batch is serialized to JSON and sent as UTF-8 bytes in one call;
                    // on success the count and list start over for the next batch.
                    if (iFlag == 1)
                    {
                        strData = JsonUtils.Serialize(labStyleList);
                        byte[] sendData = Encoding.UTF8.GetBytes(strData);

                        // iLast is 1 only for a packet flushed while j is at most iSendCount - 1,
                        // which is the first packet. With 23 lines and the default 10, the packet
                        // at j = 9 carries 1 and those at j = 19 and 22 carry 0; a file of 5 lines
                        // sends one packet at j = 4 with 1.
                        byte iLast = 0;
                        if (j <= (iSendCount - 1))
                        {
                            iLast = 1;
                        }

                        // A nonzero return stops the loop at once and appends the client's message
                        // to the send-error text.
                        if (client.sendDataByCmd(iDownCmd, sendData, sendData.Length, iLast) != 0)
                        {
                            retResult = LabEdit.Properties.Resources.str_send_error + client.getMsg();
                            sErrRet = 1;
                            break;
                        }
                        iCount = 0;
                        labStyleList.Clear();
                    }
                    // DoEvents keeps the dialog responsive between layers; this is why btnOk_Click
                    // disables its button for the run.
                    Application.DoEvents();

                    setProcessTip(posNo, j + 1);
                    showProcessStep();
                }
                // sErrRet stays 0 only if every packet was accepted, so the success text never
                // replaces a send error.
                if (sErrRet == 0)
                {
                    retResult = LabEdit.Properties.Resources.str_send_succeed;
                }
            }
            finally
            {
                if (client != null)
                {
                    client.Close();
                }
                this.closeProcessTip();
            }
            return retResult;
        }

        /// <summary>
        /// Connects to one scale and pulls the label's layers frame by frame, converting each
        /// labStyleModel back to a LayerProperty JSON line and writing all lines to
        /// LableDir\NowLable.lbl at the end. Each request sends iUpCmd with the index reached so
        /// far and labNo, and client.getdata_index() gives the index for the next request after
        /// each frame. An empty frame ends the loop: with nothing received it returns the no-data
        /// text and leaves the file alone, otherwise it overwrites the file and sets Ret_OK.
        /// </summary>
        private string RecDataFromPos(string posNo, string strIP, int Port, int iMaxLine, int labNo)
        {
            string retResult = string.Empty;
            int i = 0;
            int idataIndex = 0;
            string strData = string.Empty;

            string strfile = "NowLable.lbl";
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "LableDir";
            // The folder is created before connecting so dataListToFile can open the file later;
            // getFileLines reads the same path.
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);  //创建新路径   
            }
            string fileName = filePath + "\\" + strfile;

            // Collects the converted lines of all frames; nothing reaches disk until the empty end
            // frame arrives, so a failure part way leaves the existing file unchanged.
            List<string> strRecData = new List<string>();

            Tcp_Client client = new Tcp_Client();
            try
            {
                if (client.connect_s(strIP, Port) != 0)
                {
                    retResult = LabEdit.Properties.Resources.str_link_error + client.getMsg();
                    return retResult;
                }

                // The counter i is shared by request and read failures and is reset to 0 after
                // every successful read. A failing request is repeated at once, and the fourth
                // failed attempt in a row returns the send error. A failed read raises i and
                // restarts this loop, which sends the same request again; once i has reached 3 a
                // failed read returns the receive error.
                while (true)
                {
                    while (client.sendRecDataToPOS(iUpCmd, idataIndex, labNo) != 0)
                    {
                        if (i >= 3)
                        {
                            retResult = LabEdit.Properties.Resources.str_send_error + client.getMsg();
                            return retResult;
                        }
                        else
                        {
                            i++;
                        }
                    }

                    if (client.ReadData() != 0)
                    {
                        if (i >= 3)
                        {
                            retResult = LabEdit.Properties.Resources.str_rece_error + client.getMsg();
                            return retResult;
                        }
                        else
                        {
                            i = i + 1;
                            continue;
                        }
                    }
                    i = 0;

                    // The payload starts at byte 7 of the received buffer and is getFrame_Len
                    // bytes long; a length of 0 is treated as the end of the transfer below.
                    byte[] recData = client.getRecData();
                    short iFrame_Len = client.getFrame_Len();
                    if (iFrame_Len > 0)
                    {
                        byte[] fetchData = new byte[iFrame_Len];
                        Buffer.BlockCopy(recData, 7, fetchData, 0, iFrame_Len);

                        // Each frame carries a JSON array of labStyleModel in UTF-8, as the
                        // download sends it.
                        List<labStyleModel> labStyleList = JsonUtils.Deserialize<List<labStyleModel>>(Encoding.UTF8.GetString(fetchData));

                        // The bar's maximum is reset to this frame's layer count on every frame,
                        // while the label shows the running total idataIndex + j + 1 across
                        // frames.
                        showProcessTip(labStyleList.Count, posNo);
                        for (int j = 0; j < labStyleList.Count; j++)
                        {
                            LayerProperty layerInfo = new LayerProperty();
                            //转成客户端数据
                            layerInfo.iWidth = labStyleList[j].iWidth;
                            layerInfo.iHeight = labStyleList[j].iHeight;
                            layerInfo.xPoint = labStyleList[j].xPoint;
                            layerInfo.yPoint = labStyleList[j].yPoint;

                            //换算起点坐标；只有条码下载时按旋转移动了起点（纸张的rotate是打印方向）
                            switch (labStyleList[j].labType == 3 ? labStyleList[j].rotate : 0)
                            {
                                // Undoes the shift sendDataToPos applied to type 3: code 1
                                // subtracts the width, 2 subtracts width and height, 3 subtracts
                                // the height. Example: received x 50, y 40 with code 2, width 30
                                // and height 10 becomes x 20, y 30.
                                case 1:
                                    layerInfo.xPoint = layerInfo.xPoint - layerInfo.iWidth;
                                    break;
                                case 2:
                                    layerInfo.xPoint = layerInfo.xPoint - layerInfo.iWidth;
                                    layerInfo.yPoint = layerInfo.yPoint - layerInfo.iHeight;
                                    break;
                                case 3:
                                    layerInfo.yPoint = layerInfo.yPoint - layerInfo.iHeight;
                                    break;
                                default:
                                    break;
                            }

                            //转换字体字号
                            if ((labStyleList[j].fontsize & 0x10) == 0x10)
                            {
                                // Only the bold bit is recovered; the size class in the low bits
                                // is not mapped back, and the height itself comes back in iHeight.
                                layerInfo.Bold = 1;
                            }
                            else
                            {
                                layerInfo.Bold = 0;
                            }

                            //旋转角度；纸张的是打印方向，下载时原样发送，也原样取回
                            layerInfo.Rotate = labStyleList[j].labType == 1 ? labStyleList[j].rotate : labStyleList[j].rotate * 90;
                            // The rotation set just above turns code 3 on a text layer into 270,
                            // while a paper layer keeps its raw value. Align comes back as the
                            // decimal text of the byte, so 2 becomes "2".
                            layerInfo.Align = labStyleList[j].iAlign.ToString();

                            // Fills type name, field name, title and display name from labType;
                            // codes outside 1 to 31 leave those unset.
                            setLayerType(layerInfo, labStyleList[j]);
                            
                            // Each layer becomes one JSON line, the same form getFileLines and
                            // sendDataToPos expect.
                            strData = JsonUtils.Serialize(layerInfo);
                            strRecData.Add(strData);

                            setProcessTip(posNo, (idataIndex + j + 1));
                            Application.DoEvents();
                        }
                        // The scale supplies the index for the next request; it also tells the end
                        // branch below whether anything was received.
                        idataIndex = client.getdata_index();
                    }
                    else
                    {
                        if (idataIndex == 0)
                        {
                            retResult = LabEdit.Properties.Resources.str_no_data;
                        }
                        else
                        {
                            retResult = LabEdit.Properties.Resources.str_upload_succeed;
                            dataListToFile(strRecData, fileName);
                            // The only place Ret_OK becomes 1.
                            Ret_OK = 1;
                        }
                        break;
                    }
                }
            }
            finally
            {

                // Runs on every path, including the early returns after a failed connect or
                // exhausted retries, so the connection is always closed and the tip hidden.
                if (client != null)
                {
                    client.Close();
                }
                if (strRecData != null)
                {
                    strRecData.Clear();
                }
                this.closeProcessTip();
            }
            return retResult;
        }
        /// <summary>
        /// Overwrites strFile with one line per entry; an empty list leaves any existing file
        /// untouched. The parameter hides the dataList field, so only the lines passed in are
        /// written. With several checked scales in upload mode each successful upload rewrites
        /// NowLable.lbl, so the last one wins.
        /// </summary>
        internal void dataListToFile(List<string> dataList, string strFile)
        {
            if (dataList.Count > 0)
            {
                StreamWriter objWrite = new StreamWriter(strFile, false);
                try
                {
                    for (int i = 0; i < dataList.Count; i++)
                    {
                        objWrite.WriteLine(dataList[i].ToString());
                    }
                }
                finally
                {
                    if (objWrite != null)
                    {
                        objWrite.Close();
                        objWrite.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Turns the date format number that sendDataToPos sends for date layers back into a format
        /// pattern used as the layer title. "1" to "11" select the patterns below; "0", "-1", null
        /// or any other text fall back to yyyy-MM-dd.
        /// </summary>
        private string getFormatDatetime(string textValue)
        {
            string retFormat = "yyyy-MM-dd";
            switch (textValue)
            {
                case "1":
                    retFormat = "yy-MM-dd";
                    break;
                case "2":
                    retFormat = "yyyy-MM-dd HH";
                    break;
                case "3":
                    retFormat = "yyyy-MM-dd HH:mm";
                    break;
                case "4":
                    retFormat = "yyyy-MM-dd HH:mm:ss";
                    break;
                case "5":
                    retFormat = "yy-MM-dd HH";
                    break;
                case "6":
                    retFormat = "yy-MM-dd HH:mm";
                    break;
                case "7":
                    retFormat = "yy-MM-dd HH:mm:ss";
                    break;
                case "8":
                    retFormat = "HH:mm:ss";
                    break;
                case "9":
                    retFormat = "HH:mm";
                    break;
                case "10":
                    retFormat = "yyyy/MM/dd";
                    break;
                case "11":
                    retFormat = "yy/MM/dd";
                    break;
            }

            return retFormat;
        }
        /// <summary>
        /// Rebuilds the editor-side identity of an uploaded layer from its numeric type, the
        /// reverse of getLableType. LayerType gets the name of a LayerType enum member, and
        /// FieldName, LayerTitle and LayerName get fixed sample values or localized resource texts.
        /// Field names differ in case from getLableType's keys, which still round-trips because
        /// getLableType lowercases them, so "QrBarCode" maps back to 17. A null layerInfo or an
        /// unknown code changes nothing.
        /// </summary>
        private void setLayerType(LayerProperty layerInfo, labStyleModel labModel)
        {
            if (layerInfo != null)
            {
                switch (labModel.labType)
                {
                    case 1:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Paper);
                        break;
                    // Only type 2 copies the received txtValue, into both the title and the text.
                    case 2:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Defined);
                        layerInfo.FieldName = "textEdit";
                        layerInfo.LayerTitle = labModel.txtValue;
                        layerInfo.LayerName = Properties.Resources.str_text_edit;//"文本编辑";

                        layerInfo.TextValue = labModel.txtValue;
                        break;
                    // Types 3, 17 and 31 get the same sample title and CODE128 barcode type; 17
                    // and 31 also set CodeType to 1.
                    case 3:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.BarCode);
                        layerInfo.FieldName = "PLUCode";
                        layerInfo.LayerTitle = "2210001002801";
                        layerInfo.BarcodeType = "CODE128";
                        layerInfo.LayerName = Properties.Resources.str_barcode;//"条码";
                        break;
                    case 4:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Text);
                        layerInfo.FieldName = "pluName1";
                        layerInfo.LayerTitle =LabEdit.Properties.Resources.str_item_name;// "商品名";
                        layerInfo.LayerName = Properties.Resources.str_item_name;//"商品名";
                        break;
                    case 5:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Price);
                        layerInfo.FieldName = "Price";
                        layerInfo.LayerTitle = "￥9.99";
                        layerInfo.LayerName = Properties.Resources.str_unit_price; //"单价";
                        break;
                    case 6:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Price);
                        layerInfo.FieldName = "TotalSum";
                        layerInfo.LayerTitle = "￥9.99";
                        layerInfo.LayerName = Properties.Resources.str_amount; //"金额";
                        break;
                    case 7:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Weight);
                        layerInfo.FieldName = "weightQty";
                        layerInfo.LayerTitle = "9.99kg";
                        layerInfo.LayerName = Properties.Resources.str_weight;// "重量";
                        break;
                    // Types 8 and 9 take their title from the format number sent back by the
                    // scale, through getFormatDatetime.
                    case 8:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Date);
                        layerInfo.FieldName = "packDate";
                        layerInfo.LayerTitle = getFormatDatetime(labModel.txtValue);
                        layerInfo.LayerName = Properties.Resources.str_pack_date;// "包装日期";
                        break;
                    case 9:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Date);
                        layerInfo.FieldName = "validDate";
                        layerInfo.LayerTitle = getFormatDatetime(labModel.txtValue);
                        layerInfo.LayerName = Properties.Resources.str_valid_date;// "有效期";
                        break;
                    case 10:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.HardWare);
                        layerInfo.FieldName = "EcrNo";
                        layerInfo.LayerTitle = Properties.Resources.str_scaleno;//"秤号";
                        layerInfo.LayerName = Properties.Resources.str_scaleno;//"秤号";
                        break;
                    case 11:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Number);
                        layerInfo.FieldName = "validDays";
                        layerInfo.LayerTitle = "5";
                        layerInfo.LayerName = Properties.Resources.str_warrantydate;// "保质期";
                        break;
                    case 12:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Text);
                        layerInfo.FieldName = "memo1";
                        layerInfo.LayerTitle = Properties.Resources.str_additional_remark1;// "附加文字1";
                        layerInfo.LayerName = Properties.Resources.str_additional_remark1;// "附加文字1";
                        break;
                    case 13:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Text);
                        layerInfo.FieldName = "memo2";
                        layerInfo.LayerTitle = Properties.Resources.str_additional_remark2;// "附加文字2";
                        layerInfo.LayerName = Properties.Resources.str_additional_remark2;// "附加文字2";
                        break;
                    case 14:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Text);
                        layerInfo.FieldName = "memo3";
                        layerInfo.LayerTitle = Properties.Resources.str_additional_remark3;//"附加文字3";
                        layerInfo.LayerName = Properties.Resources.str_additional_remark3;//"附加文字3";
                        break;
                    case 15:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Text);
                        layerInfo.FieldName = "memo4";
                        layerInfo.LayerTitle = Properties.Resources.str_additional_remark4;//"附加文字4";
                        layerInfo.LayerName = Properties.Resources.str_additional_remark4;//"附加文字4";
                        break;
                    case 16:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.HardWare);
                        layerInfo.FieldName = "shopname";
                        layerInfo.LayerTitle = Properties.Resources.str_shop_name;// "公司名";
                        layerInfo.LayerName = Properties.Resources.str_shop_name;// "公司名";
                        break;
                    case 17:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.BarCode);
                        layerInfo.FieldName = "QrBarCode";
                        layerInfo.LayerTitle = "2210001002801";
                        layerInfo.BarcodeType = "CODE128";
                        layerInfo.CodeType = 1;
                        layerInfo.LayerName = Properties.Resources.str_qrcode;// "二维码";
                        break;
                    case 18:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Text);
                        layerInfo.FieldName = "barcode";
                        layerInfo.LayerTitle = Properties.Resources.str_barcode_txt;// "条码文字";
                        layerInfo.LayerName = Properties.Resources.str_barcode_txt;// "条码文字";
                        break;
                    case 19:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Text);
                        layerInfo.FieldName = "plucode";
                        layerInfo.LayerTitle = Properties.Resources.str_item_code;// "品号";
                        layerInfo.LayerName = Properties.Resources.str_item_code;// "品号";
                        break;
                    case 20:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Weight);
                        layerInfo.FieldName = "tarevalue";
                        layerInfo.LayerTitle = "9.99kg";
                        layerInfo.LayerName = Properties.Resources.str_tare_name;// "皮重";
                        break;
                    case 21:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Text);
                        layerInfo.FieldName = "priceunit";
                        layerInfo.LayerTitle = "元/kg";
                        layerInfo.LayerName = Properties.Resources.str_unit_price;// "单价";
                        break;
                    case 22:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Text);
                        layerInfo.FieldName = "weightunit";
                        layerInfo.LayerTitle = "kg";
                        layerInfo.LayerName = Properties.Resources.str_weight_unit;//"重量单位";
                        break;
                    case 23:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Text);
                        layerInfo.FieldName = "tareunit";
                        layerInfo.LayerTitle = "kg";
                        layerInfo.LayerName = Properties.Resources.str_tare_unit;// "皮重单位";
                        break;
                    case 24:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Text);
                        layerInfo.FieldName = "subcode";
                        layerInfo.LayerTitle = "kg";
                        layerInfo.LayerName = Properties.Resources.str_item_no;// "单品号";
                        break;
                    case 25:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Price);
                        layerInfo.FieldName = "subtotalsum";
                        layerInfo.LayerTitle = "￥9.99";
                        layerInfo.LayerName = Properties.Resources.str_total_price;// "合计金额";
                        break;
                    case 26:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Number);
                        layerInfo.FieldName = "subtotalcount";
                        layerInfo.LayerTitle = "8";
                        layerInfo.LayerName = Properties.Resources.str_total_count; //"合计件数";
                        break;
                    case 27:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Price);
                        layerInfo.FieldName = "source_price";
                        layerInfo.LayerTitle = "￥9.99";
                        layerInfo.LayerName = Properties.Resources.str_source_price; //  "原单价";
                        break;
                    case 28:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Price);
                        layerInfo.FieldName = "source_sum";
                        layerInfo.LayerTitle = "￥9.99";
                        layerInfo.LayerName = Properties.Resources.str_source_sum;// "原金额";
                        break;
                    case 29:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Price);
                        layerInfo.FieldName = "second_price";
                        layerInfo.LayerTitle = "￥9.99";
                        layerInfo.LayerName =  Properties.Resources.str_second_price;// "第二单价";
                        break;
                    case 30:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.Price);
                        layerInfo.FieldName = "second_sum";
                        layerInfo.LayerTitle = "￥9.99";
                        layerInfo.LayerName = Properties.Resources.str_second_amount;//"第二金额";
                        break;
                    case 31:
                        layerInfo.LayerType = Enum.GetName(typeof(LayerType), LayerType.BarCode);
                        layerInfo.FieldName = "qrsource";
                        layerInfo.LayerTitle = "2210001002801";
                        layerInfo.BarcodeType = "CODE128";
                        layerInfo.CodeType = 1;
                        layerInfo.LayerName = Properties.Resources.str_tracing_source_code;//"溯源码";
                        break;
                    default:
                        break;
                }
            }

            return;
        }
        /// <summary>
        /// Checks every scale through PosSelect(true).
        /// </summary>
        private void btnPosAll_Click(object sender, EventArgs e)
        {
            PosSelect(true);
        }
        /// <summary>
        /// With all true every check box is set; with false each one is inverted rather than
        /// cleared, so btnPosNo flips the current selection. Any exception, such as a cell value
        /// that is not a bool, ends the loop silently, and rows already processed keep their new
        /// values.
        /// </summary>
        public void PosSelect(bool all)
        {
            try
            {
                for (int i = 0; i < dgPOSlist.Rows.Count; i++)
                {
                    DataGridViewCheckBoxCell ch = (DataGridViewCheckBoxCell)dgPOSlist.Rows[i].Cells[0];
                    if (all)
                    {
                        ch.Value = all;
                    }
                    else
                    {
                        ch.Value = !(bool)ch.Value;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Inverts the current selection through PosSelect(false).
        /// </summary>
        private void btnPosNo_Click(object sender, EventArgs e)
        {
            PosSelect(false);
        }

        /// <summary>
        /// The grid and the Select column are read-only, so a click on column 0 toggles the check
        /// box here; RowIndex -1 is the header row and is ignored.
        /// </summary>
        private void dgPOSlist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                try
                {
                    DataGridViewCheckBoxCell ch = (DataGridViewCheckBoxCell)dgPOSlist.Rows[e.RowIndex].Cells[0];
                    ch.Value = !(bool)ch.Value;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Numbers the row headers from 1 whenever a row's state changes, so the third row shows 3.
        /// </summary>
        private void dgPOSlist_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }
        /// <summary>
        /// Lets through only the digits 0 to 9 and Backspace. Pasted text is not filtered here, and
        /// btnOk_Click turns non-numeric text into label number 0.
        /// </summary>
        private void txtlabNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != (char)Keys.Back)
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Disposes the designer components when disposing, then lets Form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the column order added to dgPOSlist fixes the cell indexes that
        /// DownLoad_Load and btnOk_Click use, and the Load, Click, CellClick and KeyPress handlers
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownLoad));
            this.pnlButtom = new Panel();
            this.btnPosNo = new Button();
            this.btnPosAll = new Button();
            this.btnClose = new Button();
            this.btnOk = new Button();
            this.dgPOSlist = new DataGridView();
            this.Select = new DataGridViewCheckBoxColumn();
            this.posNo = new DataGridViewTextBoxColumn();
            this.strIP = new DataGridViewTextBoxColumn();
            this.Port = new DataGridViewTextBoxColumn();
            this.strResult = new DataGridViewTextBoxColumn();
            this.panelTip = new Panel();
            this.lblstrMsg = new Label();
            this.progressBar1 = new ProgressBar();
            this.pnlTop = new Panel();
            this.lblTip = new Label();
            this.txtlabNo = new TextBox();
            this.lblLabNo = new Label();
            this.pnlButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPOSlist)).BeginInit();
            this.panelTip.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtom
            // 
            resources.ApplyResources(this.pnlButtom, "pnlButtom");
            this.pnlButtom.Controls.Add(this.btnPosNo);
            this.pnlButtom.Controls.Add(this.btnPosAll);
            this.pnlButtom.Controls.Add(this.btnClose);
            this.pnlButtom.Controls.Add(this.btnOk);
            this.pnlButtom.Name = "pnlButtom";
            // 
            // btnPosNo
            // 
            resources.ApplyResources(this.btnPosNo, "btnPosNo");
            this.btnPosNo.Name = "btnPosNo";
            this.btnPosNo.UseVisualStyleBackColor = true;
            this.btnPosNo.Click += new EventHandler(this.btnPosNo_Click);
            // 
            // btnPosAll
            // 
            resources.ApplyResources(this.btnPosAll, "btnPosAll");
            this.btnPosAll.Name = "btnPosAll";
            this.btnPosAll.UseVisualStyleBackColor = true;
            this.btnPosAll.Click += new EventHandler(this.btnPosAll_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // dgPOSlist
            // 
            resources.ApplyResources(this.dgPOSlist, "dgPOSlist");
            this.dgPOSlist.AllowUserToAddRows = false;
            this.dgPOSlist.AllowUserToDeleteRows = false;
            this.dgPOSlist.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgPOSlist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPOSlist.Columns.AddRange(new DataGridViewColumn[] {
            this.Select,
            this.posNo,
            this.strIP,
            this.Port,
            this.strResult});
            this.dgPOSlist.Name = "dgPOSlist";
            this.dgPOSlist.ReadOnly = true;
            this.dgPOSlist.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgPOSlist.RowTemplate.Height = 23;
            this.dgPOSlist.CellClick += new DataGridViewCellEventHandler(this.dgPOSlist_CellClick);
            // 
            // Select
            // 
            resources.ApplyResources(this.Select, "Select");
            this.Select.Name = "Select";
            this.Select.ReadOnly = true;
            this.Select.Resizable = DataGridViewTriState.True;
            this.Select.SortMode = DataGridViewColumnSortMode.Automatic;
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
            // Port
            // 
            this.Port.DataPropertyName = "Port";
            resources.ApplyResources(this.Port, "Port");
            this.Port.Name = "Port";
            this.Port.ReadOnly = true;
            // 
            // strResult
            // 
            this.strResult.DataPropertyName = "strResult";
            resources.ApplyResources(this.strResult, "strResult");
            this.strResult.Name = "strResult";
            this.strResult.ReadOnly = true;
            // 
            // panelTip
            // 
            resources.ApplyResources(this.panelTip, "panelTip");
            this.panelTip.Controls.Add(this.lblstrMsg);
            this.panelTip.Controls.Add(this.progressBar1);
            this.panelTip.Name = "panelTip";
            // 
            // lblstrMsg
            // 
            resources.ApplyResources(this.lblstrMsg, "lblstrMsg");
            this.lblstrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblstrMsg.Name = "lblstrMsg";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Name = "progressBar1";
            // 
            // pnlTop
            // 
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.Controls.Add(this.lblTip);
            this.pnlTop.Controls.Add(this.txtlabNo);
            this.pnlTop.Controls.Add(this.lblLabNo);
            this.pnlTop.Name = "pnlTop";
            // 
            // lblTip
            // 
            resources.ApplyResources(this.lblTip, "lblTip");
            this.lblTip.ForeColor = System.Drawing.Color.Blue;
            this.lblTip.Name = "lblTip";
            // 
            // txtlabNo
            // 
            resources.ApplyResources(this.txtlabNo, "txtlabNo");
            this.txtlabNo.Name = "txtlabNo";
            this.txtlabNo.KeyPress += new KeyPressEventHandler(this.txtlabNo_KeyPress);
            // 
            // lblLabNo
            // 
            resources.ApplyResources(this.lblLabNo, "lblLabNo");
            this.lblLabNo.Name = "lblLabNo";
            // 
            // DownLoad
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.panelTip);
            this.Controls.Add(this.dgPOSlist);
            this.Controls.Add(this.pnlButtom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownLoad";
            this.Load += new EventHandler(this.DownLoad_Load);
            this.pnlButtom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPOSlist)).EndInit();
            this.panelTip.ResumeLayout(false);
            this.panelTip.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
