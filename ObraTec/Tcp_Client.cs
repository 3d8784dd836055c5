/*
 * Exchanges framed binary messages with a remote device over a single TcpClient that must be
 * opened with connect_s before any send or read. Outgoing frames start with 0x02, carry a
 * little-endian 16-bit length equal to the total byte count minus 9, then 0x01 0x00, a 16-bit
 * command, reserved bytes, the payload and two trailing zero bytes. Two send paths exist: sendData
 * retries until the peer answers with a chunk starting with 0x06, while WriteData only writes, and
 * ReadData then assembles the reply byte by byte through Check_Frame into the shared RecData
 * buffer. Outcomes are reported through a 0/1 return value, the Msg text and the result field.
 */
using System;
using System.Net.Sockets;

namespace ObraTec
{
    public class Tcp_Client
    {
        /// <summary>
        /// Null until connect_s runs; every stream method reaches it through GetStream, so a call
        /// made before connecting fails inside their try blocks and returns 1.
        /// </summary>
        TcpClient client;
        String ip_addr = string.Empty;
        int iPort;
        /// <summary>
        /// Header values parsed by Check_Frame; they survive frame completion and initVariable, so
        /// the getters still return them after ReadData succeeds.
        /// </summary>
        short Frame_Len;
        short N_Frame;
        int data_index;
        String Msg = string.Empty;
        /// <summary>
        /// Set to 1 before each write and to 0 when an acknowledgement byte 0x06 arrives, in
        /// sendData and AcceptMsg.
        /// </summary>
        int result = 1;
        /// <summary>
        /// Reply frames are assembled here from index 0; a frame longer than the buffer is cut off
        /// at 20479 bytes and treated as complete.
        /// </summary>
        byte[] RecData = new byte[20*1024];//收到的数据
        byte Head_Flag, rcv_complete_frame_flag;
        
        #region  构造函数
        public Tcp_Client()
        {
        }
        public Tcp_Client(String _ip_addr,int _iPort)
        {
            ip_addr = _ip_addr;
            iPort = _iPort;
        }
        #endregion

        #region  关闭连接
        public void Close()
        {
            if (client != null)
            { client.Close(); }
        }
        #endregion

        #region
        public String getMsg()
        {
            return Msg;
        }
        #endregion

        #region

        public void setResult(int value)
        {
            result = value;
        }

        public int getResult()
        {
            return result;
        }

        #endregion

        #region

        /// <summary>
        /// Replaces client with a new TcpClient and blocks for up to 6 seconds; returns 0 when
        /// connected, otherwise 1 with the reason in Msg.
        /// </summary>
        public int connect_s(String _ip_addr, int _iPort)
        {
            try
            {
                client = new TcpClient();
                // Wait returns false on timeout, while a refused or unresolvable connection
                // surfaces as an exception from Wait and lands in the catch with its full text.
                if(!client.ConnectAsync(_ip_addr,_iPort).Wait(6*1000))//判断是否在6秒内连接到测试主机
                {
                    Msg = "Failed to connect.";
                    return 1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                Msg = ex.ToString();
                return 1;
            }
        }

        /// <summary>
        /// Same as the two-argument overload, but iTimes is the wait in milliseconds.
        /// </summary>
        public int connect_s(String _ip_addr, int _iPort,int iTimes)
        {
            try
            {
                client = new TcpClient();
                if (!client.ConnectAsync(_ip_addr, _iPort).Wait(iTimes))
                {
                    Msg = "Failed to connect.";
                    return 1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                Msg = ex.ToString();
                return 1;
            }
        }
        #endregion

        #region 发送
        /// <summary>
        /// Sends iLen bytes and waits for an acknowledgement, making up to 3 attempts; each attempt
        /// polls for about 6 seconds, so a silent peer blocks the caller for roughly 18 to 21
        /// seconds before 1 is returned.
        /// </summary>
        public int sendData(byte[] sendBytes,int iLen)
        {
            int ret = 1;
            int iTime;
            int is_turnOver = 0;
            try
            {
                NetworkStream stream = client.GetStream();
                // With a 1-second read timeout each idle Read throws; the inner catch swallows
                // that so polling continues until the 6-second window ends.
                stream.ReadTimeout = 1000;
                stream.WriteTimeout = 1000;
                if (stream.CanWrite)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        setResult(1);
                        stream.Write(sendBytes, 0, iLen);

                        iTime = System.Environment.TickCount;
                        // The TickCount difference is taken as an int subtraction, so the window
                        // still measures correctly when TickCount wraps around.
                        while (System.Environment.TickCount - iTime <= 6 * 1000)
                        {
                            byte[] rcvBytes  = new byte[1024];
                            try
                            {
                                int iRetCnt = stream.Read(rcvBytes, 0, rcvBytes.Length);
                                // Only the first byte of each received chunk is tested; any other
                                // data read here is discarded, including reply frames.
                                if (iRetCnt > 0 && rcvBytes[0] == 6)
                                {
                                    stream.Flush();
                                    setResult(0);
                                    ret = 0;//接收数据成功且是响应信号
                                    is_turnOver = 1;
                                    break;
                                }

                            }
                            catch (Exception)
                            {
                            }

                            // Runs the Windows Forms message loop while waiting, so UI event
                            // handlers can run and call into this object before sendData returns.
                            System.Windows.Forms.Application.DoEvents();
                        }

                        if (is_turnOver == 1)
                        {
                            break;
                        }
                    }

                    if (ret == 0)
                    {
                        Msg = "成功";
                    }
                    else
                    {
                        Msg = " 通迅超时！";
                    }
                }
                else
                {
                    Msg = "不能写入数据流";
                }
            }
            catch (Exception ex)
            {
                Msg = ex.Message;
            }
            finally
            {

            }

            return ret;
        }
        #endregion

        #region 组帧
        #endregion

        #region 发送标签数据

        
        /// <summary>
        /// Frames Bytes under command 0x0099: header bytes 0-6, eight zero bytes at 7-14, payload
        /// from byte 15, then two zeros. For iLen = 10 the frame is 27 bytes and its length field
        /// is 18.
        /// </summary>
        public int sendLabelData(byte[] Bytes, int iLen)
        {
            byte[] LabBytes = new byte[1024];
            Array.Clear(LabBytes, 0, LabBytes.Length);

            int iIndex = 0;
            LabBytes[iIndex++] = 0x02;
            LabBytes[iIndex++] = 0x00;
            LabBytes[iIndex++] = 0x00;
            LabBytes[iIndex++] = 0x01;
            LabBytes[iIndex++] = 0x00;
            LabBytes[iIndex++] = 0x99;

            LabBytes[iIndex++] = 0x00;

            iIndex += 8;

            // The 1024-byte buffer limits iLen to 1007; a longer payload makes BlockCopy throw,
            // and that exception is not caught here.
            if(iLen > 0)
            System.Buffer.BlockCopy(Bytes, 0, LabBytes, iIndex, iLen);
            iIndex += iLen;

            LabBytes[iIndex++] = 0x00;
            LabBytes[iIndex++] = 0x00;

            ////////////////////////////////////////////////////
            int iLenSend = iIndex - 9;
            // The length field is written last, once the final size is known; it excludes 9 bytes,
            // the same rule Check_Frame uses to find the end of a reply.
            LabBytes[1] = (byte)(iLenSend & 0xff);
            LabBytes[2] = (byte)((iLenSend >> 8) & 0xff);
            ////////////////////////////////////////////////////

            return sendData(LabBytes, iIndex);
        }
        #endregion

        #region
        /// <summary>
        /// Builds the same layout with any command word and puts frmFirst in byte 14 ahead of the
        /// payload; with iLen = 0 the frame is 17 bytes with length 8. The 10024-byte buffer allows
        /// iLen up to 10007.
        /// </summary>
        public int sendDataByCmd(short cmd,byte[] Bytes, int iLen,byte frmFirst)
        {
            byte[] LabBytes = new byte[10024];
            Array.Clear(LabBytes, 0, LabBytes.Length);

            int iIndex = 0;
            LabBytes[iIndex++] = 0x02;
            LabBytes[iIndex++] = 0x00;
            LabBytes[iIndex++] = 0x00;
            LabBytes[iIndex++] = 0x01;
            LabBytes[iIndex++] = 0x00;
            LabBytes[iIndex++] = (byte)(cmd & 0xff);
            LabBytes[iIndex++] = (byte)((cmd>>8) & 0xff);

            iIndex += 7;

            LabBytes[iIndex++] = frmFirst;
            
            if (iLen > 0)
                System.Buffer.BlockCopy(Bytes, 0, LabBytes, iIndex, iLen);
            iIndex += iLen;

            LabBytes[iIndex++] = 0x00;
            LabBytes[iIndex++] = 0x00;

            ////////////////////////////////////////////////////
            int iLenSend = iIndex - 9;
            LabBytes[1] = (byte)(iLenSend & 0xff);
            LabBytes[2] = (byte)((iLenSend >> 8) & 0xff);
            ////////////////////////////////////////////////////

            return sendData(LabBytes, iIndex);
        }
        #endregion

        #region

        /// <summary>
        /// Sends command 0x0006 with no payload as a link test: 17 bytes, length field 8, and the
        /// result comes from sendData's acknowledgement wait.
        /// </summary>
        public int sendTestLinkCmd()
        {
            byte[] LabBytes = new byte[10024];
            Array.Clear(LabBytes, 0, LabBytes.Length);

            int iIndex = 0;
            LabBytes[iIndex++] = 0x02;
            LabBytes[iIndex++] = 0x00;
            LabBytes[iIndex++] = 0x00;
            LabBytes[iIndex++] = 0x01;
            LabBytes[iIndex++] = 0x00;
            LabBytes[iIndex++] = 0x06;
            LabBytes[iIndex++] = 0x00;
            iIndex += 8;

            LabBytes[iIndex++] = 0x00;
            LabBytes[iIndex++] = 0x00;//长度
            // Byte 12 lies inside the reserved zero block at 7-14 and is set to 1 after the frame
            // has been built.
            LabBytes[12] = 0x01;
            ////////////////////////////////////////////////////
            int iLenSend = iIndex - 9;
            LabBytes[1] = (byte)(iLenSend & 0xff);
            LabBytes[2] = (byte)((iLenSend >> 8) & 0xff);
            ////////////////////////////////////////////////////

            return sendData(LabBytes, iIndex);
        }
        
        
        #endregion

        #region

        /// <summary>
        /// Reads until the stream throws, setting result to 0 whenever a chunk starts with 0x06;
        /// the exception ends the loop and leaves a disconnect message in Msg.
        /// </summary>
        void AcceptMsg()
        {
            
            NetworkStream stream = client.GetStream();
            while (true)
            {
                
                try
                {
                    byte[] buffer = new byte[1024];
                    int byteRead = stream.Read(buffer, 0, buffer.Length);
                    stream.Flush();
                    if (byteRead > 0 && buffer[0] == 0x06)
                    {
                        setResult(0);
                    }
                }
                catch
                {
                    Msg = "与服务器断开连接了";
                    break;
                }
            }
        }

        #endregion


        #region  协议处理
        #region 组帧

        /// <summary>
        /// Consumes one received byte. Bytes are ignored until a 0x06 opens a frame; each later
        /// byte is stored at RecData[N_Frame] before N_Frame is advanced, so the switch sees the
        /// count of bytes stored so far.
        /// </summary>
        private void Check_Frame(Byte c)
        {
            if (Head_Flag == 0)
            {
                if (c == 0x06)
                {
                    Head_Flag = 1;
                    RecData[0] = c;
                    N_Frame = 1;
                }
            }
            else
            {
                RecData[N_Frame++] = c;
            }

            switch (N_Frame)
            {
                // Count 2 and 3 hold the length bytes, low byte first; counts 4 to 7 hold the
                // 32-bit data index, also low byte first.
                case 2: Frame_Len = (short)(c & 0xFF); break;
                case 3: Frame_Len += (short)((c << 8) & 0xFF00); break;
                case 4: data_index = (short)(c & 0xFF); break;
                case 5: data_index += (c<<8) & 0xFF00; break;
                case 6: data_index += (c << 16) & 0xFF0000; break;
                case 7: data_index += (int)((c << 24) & 0xFF000000); break;
                default:
                    {
                        // A frame ends after length + 9 bytes, so a length of 16 completes it on
                        // the 25th byte; the flag then stays 1 until initVariable clears it.
                        if (N_Frame == Frame_Len + 9 || N_Frame >= RecData.Length - 1)//收完
                        {
                            Head_Flag = 0;
                            N_Frame = 0;
                            rcv_complete_frame_flag = 1;
                        }
                    }
                    break;
            }
        }
        #endregion

        #region
        #endregion

        #region

        /// <summary>
        /// Returns the shared receive buffer itself, which the next ReadData overwrites.
        /// </summary>
        public Byte[] getRecData()
        {
            return RecData;
        }

        public Int16 getFrame_Len()
        {
            return Frame_Len;
        }

        public int getdata_index()
        {
            return data_index;
        }
        #endregion

        #region
        /// <summary>
        /// Drops any partly received frame so the next byte must be a new 0x06 header; Frame_Len,
        /// data_index and RecData keep their last values.
        /// </summary>
        public void initVariable()
        {
            Head_Flag = 0;
            N_Frame = 0;
            rcv_complete_frame_flag = 0;
        }
        #endregion
        #endregion
        #region
        /// <summary>
        /// Sends label number 0.
        /// </summary>
        public int sendRecDataToPOS(short cmd, int iDataIndex)
        {
            return sendRecDataToPOS(cmd, iDataIndex, 0);
        }

        /// <summary>
        /// The same request with a label number (16-bit, bytes 19-20), as the label upload asks.
        /// </summary>
        public int sendRecDataToPOS(short cmd, int iDataIndex, int labNo)
        {
            byte[] sendBytes = new byte[10*1024];
            Array.Clear(sendBytes, 0, sendBytes.Length);

            int iIndex = 0;
            sendBytes[iIndex++] = 0x02;
            sendBytes[iIndex++] = 0x00;
            sendBytes[iIndex++] = 0x00;
            sendBytes[iIndex++] = 0x01;
            sendBytes[iIndex++] = 0x00;
            sendBytes[iIndex++] = (byte)(cmd & 0xff);
            sendBytes[iIndex++] = (byte)((cmd >> 8) & 0xff);

            // Bytes 7-14 stay zero; the 32-bit data index follows at bytes 15-18, low byte first.
            iIndex += 8;

            sendBytes[iIndex++] = (byte)(iDataIndex & 0xff);
            sendBytes[iIndex++] = (byte)((iDataIndex>>8) & 0xff);
            sendBytes[iIndex++] = (byte)((iDataIndex>>16) & 0xff);
            sendBytes[iIndex++] = (byte)((iDataIndex>>24) & 0xff);

            // After the index come the label number and 2 zero bytes, so the frame is 25 bytes
            // long with a length field of 16.
            sendBytes[iIndex++] = (byte)(labNo & 0xff);
            sendBytes[iIndex++] = (byte)((labNo >> 8) & 0xff);
            iIndex += 2;
            sendBytes[iIndex++] = 0x00;
            sendBytes[iIndex++] = 0x00;

            ////////////////////////////////////////////////////
            int iLenSend = iIndex - 9;
            sendBytes[1] = (byte)(iLenSend & 0xff);
            sendBytes[2] = (byte)((iLenSend >> 8) & 0xff);
            ////////////////////////////////////////////////////

            return WriteData(sendBytes, iIndex);
        }
        #endregion

        #region
        /// <summary>
        /// Writes once without waiting for any answer; returns 0 as soon as Write completes, so a
        /// reply has to be collected with ReadData.
        /// </summary>
        public int WriteData(byte[] sendBytes, int iLen)
        {
            int ret = 1;
            try
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 1000;
                stream.WriteTimeout = 1000;
                if (stream.CanWrite)
                {
                    setResult(1);
                    stream.Write(sendBytes, 0, iLen);
                    ret = 0;
                }
                else
                {
                    Msg = "不能写入数据流";
                }
            }
            catch (Exception ex)
            {
                Msg = "WriteDate:" + ex.Message;
            }

            return ret;
        }
        #endregion
        #region
        /// <summary>
        /// Collects one reply frame for up to 3 seconds; returns 0 once Check_Frame reports a
        /// complete frame, whose bytes are then in RecData and whose header values are in the
        /// getters.
        /// </summary>
        public int ReadData()
        {
            int ret = 1;
            int iTime;
            try
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 1000;
                stream.WriteTimeout = 1000;

                /////////
                iTime = System.Environment.TickCount;
                while (System.Environment.TickCount - iTime <= 3 * 1000)
                {
                    byte[] buffer = new byte[1000];
                    // A read timeout throws here, and because the catch is outside the loop, 1
                    // second of silence ends the whole call with 1; a partly received frame is
                    // kept and continues on the next call unless initVariable is called.
                    int byteRead = stream.Read(buffer, 0, buffer.Length);
                    stream.Flush();
                    if (byteRead > 0)
                    {
                        for (int index = 0; index < byteRead; index++)
                        {
                            Check_Frame(buffer[index]);

                            if (rcv_complete_frame_flag == 1)
                            {
                                ret = 0;
                                initVariable();
                                // Bytes in the same chunk after the end of the frame are not
                                // processed and are lost.
                                break;
                            }
                        }
                        if (ret == 0)
                            break;
                    }
                    System.Windows.Forms.Application.DoEvents();
                }
                /////////
            }
            catch (Exception ex)
            {
                Msg = "ReadDate:" + ex.Message;
            }

            return ret;
        }
        #endregion
    }
}
