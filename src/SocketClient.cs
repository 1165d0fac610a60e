using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;


///======================================================
/// Automated Tray Storage System
/// SocketClient
/// 
/// 소켓클라이언트 처리클래스
/// TCP/IP를 통하여 서버에 데이터를 전송 및
/// 수신된 데이터를 HMI로 송신한다.
/// 
///======================================================
namespace CLTS
{
    /// <summary>
    /// Owns one TCP link to the control server: connects on a background thread, cuts the stream
    /// into header-framed messages, and passes them to the screen through EventTrans.
    /// </summary>
    public class SocketClient : IChatPeer
    {
        private const string TASK = "TCP";
        /// <summary>
        /// Despite its name, this value is used as the pause in milliseconds before reconnecting
        /// after a socket error.
        /// </summary>
        private const int CONSTRCVSIZE = 100;
        /// <summary>
        /// The two headers that may start a frame; each frame has a 30-character header whose last
        /// four characters give the body length.
        /// </summary>
        private const string HEADER1 = "YPPMS";
        private const string HEADER2 = "SSCRN";
        private Thread m_Th;
        private bool m_isRunning;
        private bool m_Connecting;
        private TcpClient m_Tcpc;
        private NetworkStream m_Stream;
        private string m_ServerIP;
        private int m_ServerPort;
        private string strLogMsg = "";
        private string strRcvBuf;

        private IPEndPoint iep;

        LogManage log = new LogManage();

        //수신사이징
        int intRcvSize = 30;

        public SocketClient()
        {
            // Subscribing in the constructor means every message the screen raises goes to this
            // instance's SocketSend.
            EventTrans.transHmiTcp +=new TransEventHandler(HmiRecv);
        }

        /// <summary>
        /// 소멸자
        /// </summary>
        ~SocketClient()
        {
            Stop();
        }

        /// <summary>
        /// TCP/IP서버 접속 
        /// </summary>
        /// <param name="IPAddr">IP Address</param>
        /// <param name="PortNo">Port Number</param>
        public bool Start(string IPAddr, int PortNo)
        {
            try
            {
                // A second Start while running returns false and keeps the first server address
                // and thread.
                if (m_isRunning == true)
                {
                    return false;
                }
                m_ServerIP = IPAddr;
                m_ServerPort = PortNo;

                m_Th = new Thread(new ThreadStart(SocketConn));
                m_Th.IsBackground = true;
                m_Th.Start();

                // Set only after the thread has started, so a failed thread start leaves the
                // client able to try again.
                m_isRunning = true;

                return true;
            }
            catch (System.Exception ex)
            {
                strLogMsg = "TCP 통신 스레드 시작 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                HmiSend(strLogMsg);

                return false;
            }            
        }

        /// <summary>
        /// TCP/IP서버 접속해제
        /// </summary>
        public bool Stop()
        {
  
            // The stream is closed before the client that owns it, then the connect thread is
            // aborted.
            if (m_Stream != null)
            {
                m_Stream.Close();
                m_Stream = null;
            }

            if (m_Tcpc != null)
            {
                m_Tcpc.Close();
                m_Tcpc = null;
            }

            if (m_Th != null)
            {
                m_Th.Abort();
                m_Th = null;
            }

            // Reports whether Start had been called. Both flags are cleared, so the receive thread
            // leaves the link closed and a later Start connects again.
            m_Connecting = false;
            if (m_isRunning == false)
            {
                return false;
            }
            m_isRunning = false;
           
            return true;
        }

        /// <summary>
        /// TCP/IP 소켓 종료
        /// </summary>
        /// <returns>Boolean</returns>
        public bool SocketClose()
        {
            try
            {
                if (m_Tcpc != null)
                {
                    m_Tcpc.Close();
                    m_Tcpc = null;
                }

                if (m_Stream != null)
                {
                    m_Stream.Close();
                    m_Stream = null;
                }

                strLogMsg = "TCP 소켓 종료!!";
                log.LogWrite(TASK, strLogMsg);
                HmiSend(strLogMsg);

                // Flag 
                Common.bTcpStat = false;
                m_Connecting = false;

                //User Message Display
                log.AlarmMsg("2005");

            }
            catch (System.Exception ex)
            {
                strLogMsg = "TCP 통신 Socket 종료 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                HmiSend(strLogMsg);

            }
     
            return true;
        }//fn_SocketClose End


        /// <summary>
        /// HMI TCP/IP서버 접속함수
        /// </summary>
        public void SocketConn()
        {
            //Client Connect Flag 
            if (m_Connecting == true)
            {
                return;
            }
            else
            {
                m_Connecting = true;
            }
            // The thread that runs the loop is the one Stop aborts.
            m_Th = Thread.CurrentThread;

            // Retries every second until a connection succeeds or Stop aborts the loop; it runs on
            // a background thread (Start's, or the receive thread that lost the link).
            while (true) 
            {

                try
                {
                    m_Tcpc = new TcpClient();

                    iep = new IPEndPoint(IPAddress.Parse(m_ServerIP), m_ServerPort);
                    m_Tcpc.Connect(iep);
                    // The send timeout is set only after connecting; a stalled write fails after 5
                    // seconds and SocketSend closes the stream, which the receive thread reconnects.
                    m_Tcpc.SendTimeout = 5000;
                    m_Stream = m_Tcpc.GetStream();

                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 성공";
                    log.LogWrite(TASK, strLogMsg);
                    log.AlarmMsg("2016");
                    HmiSend(strLogMsg);

                    Common.bTcpStat = true;

                    // Each successful connect starts a new receive thread, which reads until the
                    // stream is cleared or fails.
                    new Thread(new ThreadStart(SocketRecv))
                    {
                        IsBackground = true
                    }.Start();
                }
                catch (System.Exception ex)
                {
                    strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 실패 Message[" + ex.Message + "]";
                    log.LogErrorWrite(TASK, strLogMsg);
                    HmiSend(strLogMsg);

                    Common.bTcpStat = false;
                    if (m_Tcpc != null) m_Tcpc.Close();

                    Thread.Sleep(1000);

                    continue;
                }
                break;
            }
            // Cleared after success here, and by Stop when it aborts the loop.
            m_Connecting = false;
        }//fn_SocketConn End

        /// <summary>
        /// 다중서버 TCP/IP서버 접속함수
        /// 추후 버전대비 목적으로 빈 객체 생성해 둠
        /// </summary>
        public bool SocketConn(int intFlag)
        {
            return false;
        }//fb_SocketConn_s End

        /// <summary>
        /// TCP/IP 서버송신 TASK 
        /// SND
        /// </summary>
        public bool SocketSend(string sndMsg)
        {
            int intSize = sndMsg.Length;
            byte[] btSndMsg = new byte[intSize];
            btSndMsg.Initialize();

            string strLog;
            NetworkStream s = m_Stream;

            // Messages raised while disconnected are dropped, not queued.
            if(Common.bTcpStat == false)
            {
                return false;
            }

            try
            {
                if (s != null)
                {
                    // Encoding.Default is the system ANSI code page; the byte length can differ
                    // from the string length for non-ASCII text.
                    btSndMsg = System.Text.Encoding.Default.GetBytes(sndMsg);

                    s.Write(btSndMsg, 0, btSndMsg.Length);


                    strLog = TcpSendLog(btSndMsg.Length, sndMsg);
                    strLogMsg = strLog + " SIZE[" + btSndMsg.Length.ToString().PadLeft(3) + "] [" + sndMsg + "]";

                    // Messages starting with SRCRN01 go to the interface log instead of the
                    // general one; a message shorter than 7 characters throws here after the
                    // write, which drops the link like a failed write.
                    if(sndMsg.Substring(0, 7).Equals("SRCRN01"))
                    {
                        log.LogTcpIFWrite(TASK, strLogMsg);
                    }
                    else
                    {
                        log.LogWrite(TASK, strLogMsg);
                    }

                    LogSend(strLogMsg);

                    return true;
                }
            }
            catch (System.Exception ex)
            {
                strLogMsg = "TCP송신 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                HmiSend(strLogMsg);

                // Any send failure closes the stream this send used; its receive thread then fails,
                // drops the link and reconnects in the background, so the screen is not held.
                s.Close();
            }
      
            return false;

        }


        /// <summary>
        /// TCP/IP 서버에서 보내온 메시지 수신
        /// RCV
        /// </summary>
        public void SocketRecv()
        {
            NetworkStream s = m_Stream;   // this thread's own connection
            try
            {
                while (m_Stream != null)
                {

                    // A fresh buffer sized to intRcvSize, so each read asks for at most the bytes
                    // still expected.
                    byte[] arrayByte = new byte[intRcvSize];

                    int intReadSize = s.Read(arrayByte, 0, arrayByte.Length);
                    
       
                    // Read returns 0 when the server closes the link; this is treated as a
                    // disconnect and reconnected.
                    if (intReadSize <= 0)
                    {
                        //수신버퍼 Zero 
                        strLogMsg = "BYTE[" + intReadSize + "]";
                        log.LogTcpIFWrite(TASK, strLogMsg);

                        TcpRecvLog(intReadSize, "".PadRight(7));

                        //Socket 단절
                        SocketClose();
                        Thread.Sleep(CONSTRCVSIZE);
                        if (!m_isRunning) return;   // closed by Stop
                        SocketConn();

                        // Returns because SocketConn has started its own receive thread;
                        // continuing would leave two readers on one stream.
                        return;
                    }

                    //수신버퍼 NULL->SPACE 변환
                    for (int i = 0; i < arrayByte.Length; i++)
                    {
                        if (arrayByte[i] == 0)
                            arrayByte[i] = 32;
                    }


                    string strRcvMsg = Encoding.Default.GetString(arrayByte, 0, intReadSize);

                    string strLog = TcpRecvLog(intReadSize, strRcvMsg);
                    strLogMsg = strLog + " SIZE[" + intReadSize.ToString().PadLeft(3) + "] [" + strRcvMsg + "]";
                    log.LogTcpIFWrite(TASK, strLogMsg);

                    //실시간 로그뷰어 전송
                    LogSend(strLogMsg);

                    RcvMsgEdit(intReadSize, strRcvMsg);
                }
            }
            catch (System.Net.Sockets.SocketException ex)
            {
                strLogMsg = "TCP수신 SocketException Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                HmiSend(strLogMsg);

                if (m_Stream != null && s != m_Stream) return;   // a newer link is up
                SocketClose();
                Thread.Sleep(CONSTRCVSIZE);
                if (!m_isRunning) return;   // closed by Stop
                SocketConn();
            }
            catch (System.IO.IOException ex)
            {
                strLogMsg = "TCP수신 IOException Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                HmiSend(strLogMsg);

                if (m_Stream != null && s != m_Stream) return;   // a newer link is up
                SocketClose();
                Thread.Sleep(CONSTRCVSIZE);
                if (!m_isRunning) return;   // closed by Stop
                SocketConn();
            }
            catch (System.Exception ex)
            {
                strLogMsg = "TCP수신 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                HmiSend(strLogMsg);

                if (m_Stream != null && s != m_Stream) return;
                SocketClose();
                Thread.Sleep(CONSTRCVSIZE);
                if (!m_isRunning) return;   // closed by Stop
                SocketConn();
            }

        }//fn_SocketRecv End


        /// <summary>
        /// 송신 메시지 편집
        /// </summary>
        /// <param name="sndMsg">송신메시지</param>
        public void SndMsg_Edit(string sndMsg)
        {



        }


        /// <summary>
        /// 수신 메시지 편집
        /// </summary>
        /// <param name="intReadSize">메시지크기</param>
        /// <param name="strRcvMsg">수신메시지</param>
        public void RcvMsgEdit(int intReadSize, string strRcvMsg)
        {

            int intMsgLength = 0;
            int intLeaveDataCnt = 0;
            int intHeadIdx1 = 0;
            int intHeadIdx2 = 0;
            int intHeadIdx = 0;
            string strMsgSize = "";

            try
            {

                // A read shorter than requested is kept, and the next read asks for the rest.
                if (intReadSize < intRcvSize)
                {
                    strRcvBuf = strRcvBuf + strRcvMsg;
                    intRcvSize = intRcvSize - intReadSize;
                    return;
                }
                else
                {
                    strRcvBuf = strRcvBuf + strRcvMsg;
                }

                byte[] RcvByte = new byte[intReadSize];
                RcvByte = Encoding.Default.GetBytes(strRcvBuf);

                // The frame starts at whichever header appears first; with neither, the buffer is
                // emptied.
                intHeadIdx1 = strRcvBuf.IndexOf(HEADER1, 0);
                intHeadIdx2 = strRcvBuf.IndexOf(HEADER2, 0);

                if(intHeadIdx1 >= 0 && intHeadIdx2 >= 0)
                {
                    if(intHeadIdx1 < intHeadIdx2)
                    {
                        intHeadIdx = intHeadIdx1;
                    }
                    else
                    {
                        intHeadIdx = intHeadIdx2;
                    }
                }
                else if(intHeadIdx1 >= 0 && intHeadIdx2 < 0)
                {
                    intHeadIdx = intHeadIdx1;
                }
                else if(intHeadIdx1 < 0 && intHeadIdx2 >= 0)
                {
                    intHeadIdx = intHeadIdx2;
                }
                else
                {
                    strRcvBuf = "";
                    intRcvSize = 30;
                    return;
                }


                // Counted in bytes from the encoded buffer but indexed by the string position, so
                // the two agree only for single-byte text.
                intLeaveDataCnt = RcvByte.Length - intHeadIdx;


                // A header with fewer than 30 characters behind it is kept; the next read asks for
                // the rest of it.
                if (intLeaveDataCnt < 30)
                {
                    intRcvSize = 30 - intLeaveDataCnt;
                    return;
                }

                //메시지 HEADER까지 잘라낸다.(30자 = 헤더 + 메세지길이)
                strMsgSize = strRcvBuf.Substring(intHeadIdx, 30);


                //메시지 실제 길이값 가공
                intMsgLength = System.Convert.ToInt32(strMsgSize.Substring(26, 4));


                //수신메시지가 Header+데이터길이보다 크면 처리시작
                if (RcvByte.Length >= (intHeadIdx + intMsgLength + 30))
                {
                    string sRecv = "";
                    byte[] str_byte = new byte[intMsgLength + 30];
                    sRecv = Encoding.Default.GetString(RcvByte, intHeadIdx, intMsgLength + 30);
                    str_byte = Encoding.Default.GetBytes(sRecv);

                    //Crane No.값 비교 유효성 체크
                    if(sRecv.Substring(30, 6).Equals(Common.strCraneNo))
                    {
                        // SSCRN02 status frames go to the screen without a general log entry.
                        if(!sRecv.Substring(0, 7).Equals("SSCRN02"))
                        {
                            string strLog = TcpRecvLog(7, sRecv.Substring(0, 7));
                            strLogMsg = strLog + " SIZE[" + str_byte.Length.ToString().PadLeft(3) + "] [" + sRecv + "]";
                            log.LogWrite(TASK, strLogMsg);
                        }

                        HmiSend(sRecv, str_byte);
              
                    }


                    //버퍼크기가 잔존데이터보다 크면
                    //수신버퍼 앞으로 당겨서 알맞게 조정 
                    if (RcvByte.Length > (intHeadIdx + intMsgLength + 30))
                    {
                        // Bytes past this frame are kept as the start of the next one, and the
                        // next read asks for the rest of its 30-character header (at least one byte).
                        strRcvBuf = Encoding.Default.GetString(RcvByte, intHeadIdx + intMsgLength + 30, RcvByte.Length - (intHeadIdx + intMsgLength + 30));
                        intRcvSize = Math.Max(30 - (RcvByte.Length - intHeadIdx - (intMsgLength + 30)), 1);
                    }
                    else //다음메시지 없으면 clear
                    {
                        strRcvBuf = "";
                        intRcvSize = 30;
                    }
                }
                else //재처리 수신
                {
                    // Incomplete frame: the next read asks for exactly the missing bytes, counted
                    // from the header; a 150-byte frame at 2 with 40 held means 112.
                    intRcvSize = (intHeadIdx + intMsgLength + 30) - RcvByte.Length;
                }

            }
            catch (System.Exception ex)
            {
                strRcvBuf = "";
                strLogMsg = "TCP수신편집 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
                
            }
            
        }//END_FUNC: RcvMsgEdit

    
    ///======================================================
    ///
    /// HMI TASK
    /// HMI 처리를 위한 TASK Delegate 
    /// HMI 에 TCP데이터 전송및
    /// HMI 에서 전송된 데이터를 TCP 서버로 전송하는 함수 
    ///
    ///======================================================

        /// <summary>
        /// HMI에서 전송된 데이터를 TCP 서버로 송신
        /// </summary>
        public void HmiRecv(TransEventArgs args)
        {
            // Sent unchanged; the screen must supply the full framed message.
            string strSndMsg = args.TransMsg;

            SocketSend(strSndMsg);

        }


        /// <summary>
        /// HMI로 수신데이터 전달
        /// </summary>
        /// <param name="strMsg">메시지</param>
        /// <param name="bytMsg">메시지 바이트</param>
        public void HmiSend(string strMsg, byte[] bytMsg)
        {
            EventTrans.OnTransTcpHmi(new TransEventArgs { TransMsg = strMsg, TransByte = bytMsg });
        }

        public void HmiSend(string strMsg)
        {
            EventTrans.OnTransTcpHmi(new TransEventArgs { TransMsg = strMsg});
        }

        public void LogSend(string strMsg)
        {
            EventTrans.OnTransTcpLog(new TransEventArgs { TransMsg = strMsg });
        }

    ///======================================================
    ///
    /// Log TASK
    /// SND, RCV
    /// 송수신 메시지 구분 로그 문자열 작성
    ///
    ///======================================================
        public string TcpSendLog(int intSize, string strMsg)
        {
            string strLogMsg = "송신 ";
            string strID = "";

            try
            {
                // Shorter messages use the whole text as the key, so they fall to the default
                // label.
                if (intSize >= 7)
                {
                    strID = strMsg.Substring(0, 7);
                }
                else
                {
                    strID = strMsg;
                }

                switch (strID)
                {
                    case "CM1PB01":
                        strLogMsg += "시작정보";
                        // Sending a start message also turns the shared system flag on.
                        Common.bSystemOnOff = true;
                        break;
                    case "CM1PB02":
                        strLogMsg += "지시요구";
                        break;

                    case "CM1PB03":
                        strLogMsg += "운전모드";
                        break;

                    case "CM1PB04":
                        strLogMsg += "고장모드";
                        break;

                    case "CM1PB05":
                        strLogMsg += "권상실적";
                        // Pick, put and put-error reports mark the current order as reported; a
                        // new work order clears it on receipt.
                        Common.bPickPutUsed = true;
                        break;

                    case "CM1PB06":
                        strLogMsg += "권하실적";
                        Common.bPickPutUsed = true;
                        break;

                    case "CM1PB07":
                        strLogMsg += "권하이상";
                        Common.bPickPutUsed = true;
                        break;

                    case "SRCRN01":
                        strLogMsg += "위치정보";
                        break;

                    case "HMI1S03":
                        strLogMsg += "대차정지";
                        break;

                    case "CM1PB12":
                        strLogMsg += "수동이적";
                        break;

                    default:
                        strLogMsg += "기타로그";
                        break;

                }


            }
            catch (System.Exception ex)
            {
                this.strLogMsg = "송신 로그 기록 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, this.strLogMsg);
            }

            // Padded to 10 characters so the log lines line up.
            return strLogMsg.PadRight(10);
        }

        public string TcpRecvLog(int intSize, string strMsg)
        {
            string strLogMsg = "수신 ";
            string strID = "";

            try
            {
                if (intSize >= 7)
                {
                    strID = strMsg.Substring(0, 7);
                }
                else
                {
                    strID = strMsg;
                }

                switch (strID)
                {
                    case "YPPMS01":
                        strLogMsg += "작업지시";
                        Common.bPickPutUsed = false;
                        break;

                    case "SSCRN02":
                        strLogMsg += "설비상태";
                        break;

                    case "SSCRN03":
                        strLogMsg += "초기설정";
                        break;

                    default:
                        strLogMsg += "기타로그";
                        break;


                }
            }
            catch (System.Exception ex)
            {
                this.strLogMsg = "수신 로그 기록 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, this.strLogMsg);
            }

            return strLogMsg.PadRight(10);
        }
    }
}
