/*
 * Connects to the PLC gateway over TCP, relays text between that link and the EventTrans bus, and
 * logs both directions. Start runs SocketConn on a background thread, and each successful connect
 * starts a SocketRecv thread that keeps the stream it found in m_Stream and raises OnTransPlcHmi
 * for every chunk it reads. Messages raised on transHmiPlc reach SocketSend through HmiRecv. When
 * a read fails or returns nothing, the receive thread calls SocketClose and then SocketConn
 * itself, so reconnection runs on that thread; m_isRunning, cleared only by Stop, tells it whether
 * to retry.
 */
using System;
using System.IO;
using System.Threading;
using System.Text;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace CLTS
{
	/// <summary>
	/// PlcPort에 대한 요약 설명입니다.
	/// </summary>
	public class PlcPort : IChatPeer
	{
		private const string TASK = "PLC SB";
		/// <summary>
		/// Used only as the delay in milliseconds before a receive thread reconnects.
		/// </summary>
		private const int CONSTRCVSIZE = 100;
		/// <summary>
		/// Frame headers RcvMsgEdit looks for; a frame starts at whichever appears first. Only
		/// HEADER1 gets its own label in TcpRecvLog.
		/// </summary>
		private const string HEADER1 = "YHRTC01";
		private const string HEADER2 = "YPPMS01";

		/// <summary>
		/// Each instance forwards every transHmiPlc message to its own link through HmiRecv.
		/// </summary>
		public PlcPort()
		{
			EventTrans.transHmiPlc += new TransEventHandler(HmiRecv);
		}
		/// <summary>
		/// Runs Stop on the finalizer thread, which closes the stream and aborts the connect thread
		/// if one is still recorded.
		/// </summary>
		~PlcPort()
		{
			Stop();
		}

		private Thread		m_Th;
		private bool		m_isRunning;
		/// <summary>
		/// Set while a SocketConn loop runs, so a second call returns at once instead of opening a
		/// parallel connection.
		/// </summary>
		private bool		m_Connecting = false;
		private TcpClient 	m_Tcpc;
		private NetworkStream m_Stream;
		private string	m_ServerIP;
		private int		m_ServerPort;
		private string strRcvBuf;
		private string strLogMsg = "";
		private IPEndPoint iep;
		LogManage log = new LogManage();
		/// <summary>
		/// Bytes requested per Read in SocketRecv; RcvMsgEdit sets it to what the current frame
		/// still needs.
		/// </summary>
		private int intRcvSize = 66;

		public bool Start(string IPAddr, int PortNo)
		{
			try
			{
				// A second call while running returns false; Stop clears m_isRunning.
				if (m_isRunning) return false;

				m_ServerIP = IPAddr;
				m_ServerPort = PortNo;

				m_Th = new Thread(new ThreadStart(this.SocketConn));
				m_Th.IsBackground = true;
				m_Th.Start();
				m_isRunning = true;
				return true;
			}
			catch (System.Exception excep)
			{
				strLogMsg = "PLC 통신 스레드 시작 Exception Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK , strLogMsg);
				return false;
			}
		}

		/// <summary>
		/// Closes the stream before the client, aborts the thread that last ran SocketConn, and
		/// returns true only if Start had succeeded since the last Stop.
		/// </summary>
		public bool Stop()
		{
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
			m_Connecting = false;
			if (!m_isRunning) return false;
			m_isRunning = false;
			return true;
		}

		//소켓 종료
		public bool	SocketClose()
		{
			// Unlike Stop, this leaves m_isRunning set, which is what lets the receive thread
			// reconnect after calling it.
			try
			{
				if(m_Tcpc != null)
				{
			 		m_Tcpc.Close();
			 		m_Tcpc = null;
				}
				if(m_Stream != null)
				{
			 		m_Stream.Close();
					m_Stream = null;
				}

				strLogMsg = "PLC 소켓 종료!!";
				log.LogWrite(TASK , strLogMsg);
				
				Common.bSbPlcStat = false;
				m_Connecting = false;
				log.AlarmMsg("2005");
			}
			catch(System.Exception excep)
			{
				strLogMsg = "PLC 통신 Socket 종료 Exception Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK , strLogMsg);
			}

			return true;
		}

		/// <summary>
		/// 소켓연결
		/// </summary>
		/// <returns></returns>
		public void SocketConn()
		{
			if (m_Connecting)  return;
			m_Connecting = true;
			// The thread that runs the loop is the one Stop aborts.
			m_Th = Thread.CurrentThread;

			// Retries once a second until connected or Stop aborts the loop. The loop runs on the
			// calling thread: Start's, or the receive thread that lost the link.
			while(true)
			{
				try
				{ 
					// A new TcpClient is made on every attempt; a client whose Connect failed is
					// closed in the catch and not reused.
					m_Tcpc = new TcpClient();
					iep = new IPEndPoint(IPAddress.Parse(m_ServerIP), m_ServerPort);
					m_Tcpc.Connect(iep);
					// A Write that blocks longer than 5 s throws. SocketSend's catch then closes
					// the stream, and its receive thread reconnects.
					m_Tcpc.SendTimeout = 5000;
					m_Stream = m_Tcpc.GetStream();

					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 성공";
					log.LogWrite(TASK , strLogMsg);
					log.AlarmMsg("2016");
					
					Common.bSbPlcStat = true;
					// The receive thread takes m_Stream as it starts, so the stream must be
					// assigned before this line.
					new Thread(new ThreadStart(this.SocketRecv)){IsBackground = true}.Start();
				}
                catch(System.Exception e)
				{ 
					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 실패 Message[" + e.Message + "]";
					log.LogErrorWrite(TASK , strLogMsg);

					Common.bSbPlcStat = false;
					if (m_Tcpc != null) m_Tcpc.Close();
					Thread.Sleep(1000);
					continue;
				}
				break;
			}
			m_Connecting = false;
		}

		/// <summary>
		/// Always returns false without connecting.
		/// </summary>
		public bool SocketConn(int intFlag)
		{
			return false;
		}

		/// <summary>
		/// 서버로 메시지 전송
		/// </summary>
		/// <param name="sndMsg"></param>
		/// <returns></returns>
		public bool SocketSend(string sndMsg)
		{
			int intLength = sndMsg.Length;
			byte[] strSndMsg = new byte[intLength];
			string strPlcLogMsg;
			NetworkStream s = m_Stream;

			// The status flag is checked before the stream, so sends are refused while SocketClose
			// or a failed connect has marked the link down.
			if (!Common.bSbPlcStat) return false;

			strSndMsg.Initialize();
			if(s != null) 
			{
				strSndMsg = Encoding.Default.GetBytes(sndMsg);

				try
				{
					s.Write(strSndMsg,0,strSndMsg.Length); 
					// The log label comes from the first seven characters, e.g. a message starting
					// YPPMT02 is logged under that header's label, with its byte count padded to
					// three places.
					strPlcLogMsg = PlcSendLog(strSndMsg.Length, sndMsg);
					strLogMsg = strPlcLogMsg + " SIZE[" + strSndMsg.Length.ToString().PadLeft(3) + "] [" + sndMsg + "]";
					log.LogPlcSBIFWrite(TASK , strLogMsg);
					LogSend(strLogMsg);
					return true;				
				}
				catch(System.Exception e)
				{
					strLogMsg = "PLC송신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
					log.LogErrorWrite(TASK , strLogMsg);
					// Only this send's stream is closed; its receive thread then fails, drops the
					// link and reconnects in the background, so the thread that raised
					// transHmiPlc is not held.
					s.Close();
				}
			}
			return false;
		}

		public void SocketRecv()
		{
			NetworkStream s = m_Stream;	// this thread's own connection
			try
			{
				// Reads go through the captured stream s; m_Stream only tells whether SocketClose
				// or Stop has run yet.
				while(m_Stream != null)
				{
					byte[] rcvMsg = new byte[intRcvSize];

					int readSize = s.Read(rcvMsg,0,rcvMsg.Length);
					// Zero bytes means the PLC closed the connection; the thread then does the
					// same close, wait and reconnect as the catch blocks and leaves its loop.
					if (readSize <= 0) 
					{ 
						strLogMsg = "BYTE[" + readSize + "]";
						log.LogPlcSBIFWrite(TASK , strLogMsg);
						TcpRecvLog(readSize, "".PadRight(7));
						SocketClose();
						//접속이 끓어진 이후 재접속 시도
						Thread.Sleep(CONSTRCVSIZE);
						if (!m_isRunning) break;	// closed by Stop
						SocketConn();
						break;
					}
					// Zero bytes become spaces so the decoded text holds no NULs; the whole buffer
					// is scanned, but only the first readSize bytes are decoded next.
					for(int i = 0; i < rcvMsg.Length; i++)
					{
						if(rcvMsg[i] == 0) rcvMsg[i] = (byte)' ';
					}
					// Decoding and re-encoding gives HmiSend a byte array trimmed to the decoded
					// text instead of the full intRcvSize buffer.
					string strRcvMsg = Encoding.Default.GetString(rcvMsg, 0, readSize);
					rcvMsg = Encoding.Default.GetBytes(strRcvMsg);
				
					HmiSend(strRcvMsg, rcvMsg);
					LogSend(strRcvMsg);
					log.LogPlcSBIFWrite(TASK , strRcvMsg);
				}
			}
			catch (System.Net.Sockets.SocketException excep)
			{
				strLogMsg = "PLC수신 SocketException Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK , strLogMsg);
				// Another receive thread already owns the current stream, so this one ends without
				// touching it. A null m_Stream means SocketClose already ran, and the
				// close-and-retry path is still taken.
				if (m_Stream != null && s != m_Stream) return;	// a newer link is up
				SocketClose();			//소켓 종료
				//접속이 끓어진 이후 재접속 시도
				Thread.Sleep(CONSTRCVSIZE);
				if (!m_isRunning) return;	// closed by Stop
				SocketConn();
			}
			catch (System.IO.IOException excep)
			{
				strLogMsg = "PLC수신 IOException Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK , strLogMsg);
				if (m_Stream != null && s != m_Stream) return;	// a newer link is up
				SocketClose();			//소켓 종료
				//접속이 끓어진 이후 재접속 시도
				Thread.Sleep(CONSTRCVSIZE);
				if (!m_isRunning) return;	// closed by Stop
				SocketConn();
			}
			catch (System.Exception excep)
			{
				strLogMsg = "PLC수신 Exception Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK , strLogMsg);
				if (m_Stream != null && s != m_Stream) return;
				SocketClose();			//소켓 종료
				//접속이 끓어진 이후 재접속 시도
				Thread.Sleep(CONSTRCVSIZE);
				if (!m_isRunning) return;	// closed by Stop
				SocketConn();
			}
		}

		public void SndMsg_Edit(string sndMsg)
		{
		}

		/// <summary>
		/// Reassembles 36-byte frames from chunks: the chunk is appended to strRcvBuf, the frame
		/// starts at the earlier of the two headers, and intRcvSize is set to the bytes still
		/// needed. Text before the header is dropped once a frame is cut.
		/// </summary>
		public void RcvMsgEdit(int intReadSize, string strRcvMsg)
		{
            int intRcvMsgLen = 0;
            int intJugeMsgLen = 0;
            int strRcvMsgSttBPos = 0;

            try
            {
                strRcvBuf = strRcvBuf + strRcvMsg;
                byte[] bytRcvBufLen = new byte[intReadSize];
                bytRcvBufLen = Encoding.Default.GetBytes(strRcvBuf);

                int strRcvMsgSttPos1 = strRcvBuf.IndexOf(HEADER1, 0);
                int strRcvMsgSttPos2 = strRcvBuf.IndexOf(HEADER2, 0);

                if (strRcvMsgSttPos1 >= 0 && strRcvMsgSttPos2 >= 0)
                {
                    if(strRcvMsgSttPos1 < strRcvMsgSttPos2) strRcvMsgSttBPos = strRcvMsgSttPos1;
                    else strRcvMsgSttBPos = strRcvMsgSttPos2;
                }
                else if(strRcvMsgSttPos1 >= 0 && strRcvMsgSttPos2 < 0) strRcvMsgSttBPos = strRcvMsgSttPos1;
                else if (strRcvMsgSttPos1 < 0 && strRcvMsgSttPos2 >= 0) strRcvMsgSttBPos = strRcvMsgSttPos2;
                else
                {
                    // With no header anywhere the buffer is discarded and the next read asks for
                    // 30 bytes.
                    strRcvBuf = "";
                    intRcvSize = 30;
                    return;
                }
						
                // Counts buffered bytes from the header on, e.g. 50 bytes buffered with the header
                // at 4 gives 46.
                intRcvMsgLen = bytRcvBufLen.Length - strRcvMsgSttBPos;

                // Fewer than 30 bytes from the header are kept; the next read asks for the rest.
                if (intRcvMsgLen < 30)
                {
                    intRcvSize = 30 - intRcvMsgLen;
                    return;
                }
							
                // A full frame is 36 bytes from its header; the 30-byte check above only decides
                // when this length is tested.
                intJugeMsgLen = 36;

                if (intRcvMsgLen >= intJugeMsgLen)
                {
                    string strMsgBuff = "";
                    byte[] bytMsgBuff = new byte[intJugeMsgLen];
                    strMsgBuff = Encoding.Default.GetString(bytRcvBufLen, strRcvMsgSttBPos, intJugeMsgLen);
                    bytMsgBuff = Encoding.Default.GetBytes(strMsgBuff);

                    string strPlcLogMsg = TcpRecvLog(7, strMsgBuff.Substring(0, 7));
                    strLogMsg = strPlcLogMsg + " SIZE[" + bytMsgBuff.Length.ToString().PadLeft(3) + "] [" + strMsgBuff + "]";
                    log.LogPlcSBIFWrite(TASK, strLogMsg);

                    // The buffer is cleared before the event is raised and then refilled with any
                    // bytes past the frame.
                    strRcvBuf = "";                    
                    HmiSend(strMsgBuff, bytMsgBuff);

                    // Continuing the example, 50 is more than 4 + 36, so the last 10 bytes stay in
                    // strRcvBuf and the next read asks for 10.
                    if (bytRcvBufLen.Length > strRcvMsgSttBPos + intJugeMsgLen)
                    {
                        strRcvBuf = Encoding.Default.GetString(bytRcvBufLen, strRcvMsgSttBPos + intJugeMsgLen, bytRcvBufLen.Length - strRcvMsgSttBPos - intJugeMsgLen);
                        intRcvSize = bytRcvBufLen.Length - strRcvMsgSttBPos - intJugeMsgLen;
                    }
                    else
                    {
                        strRcvBuf = "";
                        intRcvSize = 30;
                    }
                }
                else
                {
                    // Asks the next read for the missing bytes, counted from the header, e.g. 32
                    // buffered from it gives 4.
                    intRcvSize = intJugeMsgLen - intRcvMsgLen;
                }

            }
			catch (System.Exception excep)
			{
                strRcvBuf = "";
				strLogMsg = "PLC수신편집 Exception Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK , strLogMsg);
			}

		}


		/// <summary>
		/// Only the event's text is sent; TransByte is not used.
		/// </summary>
		public void HmiRecv(TransEventArgs args)
        {
            string strHmiMsg = args.TransMsg;
            SocketSend(strHmiMsg);
        }

		/// <summary>
		/// Raises OnTransPlcHmi with both forms; SocketRecv and RcvMsgEdit pass bytes encoded from
		/// strMsg.
		/// </summary>
		public void HmiSend(string strMsg, byte[] bytMsg)
        {
            TransEventArgs transEventArgs = new TransEventArgs();
            transEventArgs.TransMsg = strMsg;
            transEventArgs.TransByte = bytMsg;
            EventTrans.OnTransPlcHmi(transEventArgs);
        }

		public void HmiSend(string strMsg)
        {
            TransEventArgs transEventArgs = new TransEventArgs();
            transEventArgs.TransMsg = strMsg;
            EventTrans.OnTransPlcHmi(transEventArgs);
        }

		public void LogSend(string strMsg)
        {
            TransEventArgs transEventArgs = new TransEventArgs();
            transEventArgs.TransMsg = strMsg;
            EventTrans.OnTransPlcLog(transEventArgs);
        }

		/// <summary>
		/// Builds a fixed-width label for send logs from the message's first seven characters;
		/// shorter messages are matched whole, and if cutting throws, the bare prefix is returned
		/// after the error is logged.
		/// </summary>
		public string PlcSendLog(int intSize, String strMsg)
		{
			string strRet = "송신 ";
			string strHeader = "";

			try
			{
				if(intSize >= 7)
				{
					strHeader = strMsg.Substring(0,7);
				}
				else
				{
					strHeader = strMsg;
				}
				switch(strHeader)
				{
						//I/F 정보
					case "YPPMT01":
						strRet = strRet + "S/B 송신";
						break;
					case "YPPMT02":
						strRet = strRet + "S/B 차상국모드";
						break;
					case "YPPMT03":
						strRet = strRet + "S/B AUTO 모드";
						break;
                        
					default:
						strRet = strRet + "기타로그";
						break;
				}
			}
			catch(System.Exception excep)
			{
				strLogMsg = "S/B 송신 로그 기록 Exception Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK , strLogMsg);
			}
			return strRet.PadRight(10);
		}

		/// <summary>
		/// Works like PlcSendLog for received frames, but only HEADER1 has a label; HEADER2 frames
		/// and the seven spaces passed on a closed link fall to the default.
		/// </summary>
		public string TcpRecvLog(int intSize, String strMsg)
		{
			string strRet = "수신 ";
			string strHeader = "";

			try
			{
				if(intSize >= 7)
				{
					strHeader = strMsg.Substring(0,7);
				}
				else
				{
					strHeader = strMsg;
				}
				switch(strHeader)
				{
						//I/F 정보
					case HEADER1:
						strRet = strRet + "S/B 정보";
						break;
					default:
						strRet = strRet + "기타로그";
						break;
				}
			}
			catch(System.Exception excep)
			{
				strLogMsg = "S/B 수신 로그 기록 Exception Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK , strLogMsg);
			}
			return strRet.PadRight(10);
		}
	}
}
