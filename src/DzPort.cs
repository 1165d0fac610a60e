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
	/// DzPort에 대한 요약 설명입니다.
	/// </summary>
	public class DzPort
	{
		/// <summary>
		/// CONSTRCVSIZE is both the reconnect pause in milliseconds and the read size RcvMsgEdit
		/// resets to.
		/// </summary>
		protected readonly string TASK = "Dz";
		private const int CONSTRCVSIZE = 100;

		#region Socket 사용시
		private Socket socket;
		public DzPort()
        {
			EventTrans.transHmiDz += new TransEventHandler(HmiRecv);
		}
		/// <summary>For the other gateway links: no transHmiDz subscription, own TASK.</summary>
		protected DzPort(string task) { TASK = task; }
		~DzPort()
		{
			Stop();
		}

		/// <summary>
		/// This constructor does not subscribe to transHmiDz, so screen messages are not forwarded
		/// for this instance.
		/// </summary>
		public DzPort(Socket socket)
		{
			this.socket = socket;
		}
		#endregion

		private Thread		m_Th;
		private bool		m_isRunning;
		private bool		m_Connecting = false;
		public TcpClient 	m_Tcpc;
		private NetworkStream m_Stream;
		private string	m_ServerIP;
		private int		m_ServerPort;
		private string strRcvBuf;
		private string strLogMsg = "";
		private IPEndPoint iep;
		LogManage log = new LogManage();
        /// <summary>
        /// Size of each frame buffer in DzRecv: at most 128 bytes fit between two STX bytes.
        /// </summary>
        private int intRcvSize = 128;

		public bool Start(string IPAddr, int PortNo)
		{
			try
			{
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
				strLogMsg = "Dz 통신 스레드 시작 Exception Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK , strLogMsg);
				return false;
			}
		}

		public bool Stop()
		{
			#region Socket 사용시
			// The field is cleared first, so the receive thread sees its socket closed by Stop and leaves the restart to Start.
			if (socket != null) { Socket s = socket; socket = null; s.Close(); }
			#endregion

			#region DzCtrl_Pc 사용 시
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
			#endregion

			if (m_Th != null) 
			{
				m_Th.Abort();
				m_Th = null;
			}
			// Clearing both flags lets the next Start launch a new connection thread (timer1 restarts
			// a silent link with Stop then Start).
			m_Connecting = false;
			if (!m_isRunning) return false;
			m_isRunning = false;
			return true;
		}

		//소켓 종료
		public bool	SocketClose()
		{
			try
			{
				#region Socket 사용시
                // Closed whether or not the last operation left it connected; null only before
                // the first connect or after Stop.
                if ( socket != null )
				    socket.Close();
				#endregion

				#region DzCtrl_Pc 사용 시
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
				
				strLogMsg = "Dz 소켓 종료!!";
				log.LogWrite(TASK , strLogMsg);

				Stat = false;
				m_Connecting = false;
				// Clearing m_isRunning lets Start launch a new connection thread after a drop.
				m_isRunning = false;
				log.AlarmMsg("2010");
				#endregion
			}
			catch(System.Exception excep)
			{
				strLogMsg = "Dz 통신 Socket 종료 Exception Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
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

			while(true)
			{
				#region Socket 사용시
				try
				{ 
					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 시도";
					log.LogWrite(TASK , strLogMsg);
					// The attempt is also shown on the screen, once per second while the sensor is
					// unreachable.
					HmiSend(strLogMsg);

					socket =new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
					socket.Connect(m_ServerIP, m_ServerPort);

					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 성공";
					log.LogWrite(TASK , strLogMsg);
					log.AlarmMsg("2016");
					
					Stat = true;
					// One DzRecv thread per successful connect.
					new Thread(new ThreadStart(this.DzRecv)){IsBackground = true}.Start();
				}
                catch(System.Exception e)
				{ 
					strLogMsg = "IP[" + m_ServerIP + "] PORT[" + m_ServerPort + "] 서버 접속 실패 Message[" + e.Message + "]";
					log.LogErrorWrite(TASK , strLogMsg);

					Stat = false;
					if (socket != null) socket.Close();
					Thread.Sleep(1000);
					continue;
				}
				#endregion

				break;
			}
			m_Connecting = false;
		}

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

			strSndMsg.Initialize();

			#region Socket 사용시
			// There is no bDzStat check here. Socket.Connected reflects the last socket operation,
			// not a live check of the link.
			Socket s = socket;
			if(s != null && s.Connected)	// null: the link was never opened (DZ2 with one grab)
			{
				strSndMsg = Encoding.Default.GetBytes(sndMsg);

				try
				{
					s.Send(strSndMsg);
					return true;				
				}
				catch(System.Exception e)
				{
					strLogMsg = "DZ송신 Exception Message[" + e.Message.ToString() + "] StackTrace[" + e.StackTrace.ToString() + "]";
					log.LogErrorWrite(TASK , strLogMsg);
					HmiSend(strLogMsg);
					// Only this send's socket is closed; its receive thread then fails, drops the
					// link and reconnects in the background, so the screen is not held.
					s.Close();
				}
			}
			#endregion
			return false;
		}

		public void DzRecv()
		{
			Socket s = socket;	// this thread's own connection
			try
			{
				#region Socket 사용시
				while (s.Connected)
				{  
					#region ChalmyDz
					byte[] mRecvBuffer = new byte[intRcvSize];
					int Read = 0, n = 0;
					byte[] receiveData = new byte[intRcvSize];

					// Bytes are read one at a time until an STX arrives. The STX ends the scan, so
					// the buffer holds the bytes after the previous STX, and the first pass only
					// consumes the opening STX.
					while (true)
					{
						Read = s.Receive(receiveData, 1, SocketFlags.None);
						// 0 bytes: the gateway closed the link; close and reconnect as on a socket error.
						if (Read == 0) throw new SocketException((int)SocketError.ConnectionReset);
						// More than intRcvSize bytes without an STX overflow mRecvBuffer. The
						// ArgumentException reaches the general catch, which reconnects.
						Buffer.BlockCopy(receiveData, 0, mRecvBuffer, n, Read);
						//받은 byte문자가 ASCII 코드값 'STX', 0x02 의 값이면 종료한다.
						if ( 0x02 == Convert.ToChar(mRecvBuffer[n]))
							break;
						else
							n += Read;
					}

					string strMsgBuff = string.Empty;
					
					strMsgBuff = Encoding.Default.GetString(mRecvBuffer,0,23);

					//받은 byte문자가 ASCII 코드값 'ETX', 0x03의 값과 같으면 맞는 값이다.
                    if(0x03 == Convert.ToChar(mRecvBuffer[22])) // 23번째 자리가 ETX 값
                    {
                        // Bytes 14 to 21 are 8 hex digits: "000003E8" gives 1000, and "FFFFFFFF"
                        // gives -1 because the 32-bit parse is two's complement.
                        strMsgBuff = Encoding.Default.GetString(mRecvBuffer, 14, 8);
						this.LogSend(strMsgBuff);
						Frame(strMsgBuff);
					}

					#endregion
				} //endwhile
				// The loop also ends when a failed send closed this socket: that is a drop as well.
				throw new SocketException((int)SocketError.NotConnected);
				#endregion
			}
			catch (System.Net.Sockets.SocketException excep)
			{
				strLogMsg = "Dz수신 SocketException Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK , strLogMsg);
				if (s != socket) return;	// closed by Stop, or a newer link is up
				SocketClose();			//소켓 종료
				//접속이 끓어진 이후 재접속 시도
				System.Threading.Thread.Sleep(CONSTRCVSIZE);
				if (s != socket) return;	// Stop came while waiting
				SocketConn();
			}
			catch (System.IO.IOException excep)
			{
				strLogMsg = "Dz수신 IOException Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK , strLogMsg);
				if (s != socket) return;	// closed by Stop, or a newer link is up
				SocketClose();			//소켓 종료
				//접속이 끓어진 이후 재접속 시도
				System.Threading.Thread.Sleep(CONSTRCVSIZE);
				if (s != socket) return;	// Stop came while waiting
				SocketConn();
			}
			catch (System.Exception excep)
			{
				strLogMsg = "Dz수신 Exception Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK , strLogMsg);
				if (s == null || s != socket) return;	// closed by Stop, or a newer link is up
				SocketClose();			//소켓 종료
				//접속이 끓어진 이후 재접속 시도
				System.Threading.Thread.Sleep(CONSTRCVSIZE);
				if (s != socket) return;	// Stop came while waiting
				SocketConn();
			}
		}

		public void RcvMsgEdit(int intReadSize, string strRcvMsg)
		{
			int intRcvSubMsgSttBPos = 0;
			int intRcvMsgBuffSize = 0;

			try
			{
				#region 데이터 유효성 검사
				// Reads shorter than intRcvSize are discarded, and the expected size resets to
				// 100.
				if(intReadSize < intRcvSize)
				{
					strRcvBuf = "";
					intRcvSize = CONSTRCVSIZE;
					return;
				}
				#endregion

                // The cut starts at the first "m", or at the first "." when there is no "m". The
                // length is the start index + 12, so "m" at 3 takes 15 characters. Text that is
                // too short throws, and the catch clears the buffer.
                if (strRcvMsg.IndexOf("m") == -1)
                {
                    // 230 가 나올 경우
                    strRcvMsg = strRcvMsg.Substring(strRcvMsg.IndexOf("."), strRcvMsg.IndexOf(".") + 12);
                }
                else
                {
                    strRcvMsg = strRcvMsg.Substring(strRcvMsg.IndexOf("m"), strRcvMsg.IndexOf("m") + 12);
                }
				
				// \D drops every non-digit, including "." and "-". "12.345" becomes 12345, and a
				// sign is lost.
				strRcvMsg = System.Text.RegularExpressions.Regex.Replace(strRcvMsg, @"\D", ""); 

				lock (this)
				{
					Common.intDZ = Convert.ToInt32(strRcvMsg);
				}
				Common.intDzRcvCnt = 0;
                
				strRcvBuf = strRcvBuf + strRcvMsg;
				byte[] bytRcvBufLen = new byte[intReadSize];
				bytRcvBufLen = Encoding.Default.GetBytes(strRcvBuf);

				if(bytRcvBufLen.Length >= intRcvMsgBuffSize) 
				{
					string strMsgBuff = "";
					byte[] bytMsgBuff = new byte[intRcvMsgBuffSize];
					strMsgBuff = Encoding.Default.GetString(bytRcvBufLen, intRcvSubMsgSttBPos, intRcvMsgBuffSize);
					bytMsgBuff = Encoding.Default.GetBytes(strMsgBuff);
						
					HmiSend(strMsgBuff, bytMsgBuff);
					strRcvBuf = "";
				}
				else
				{
					intRcvSize = intRcvMsgBuffSize - bytRcvBufLen.Length;
				}

				// Blocks the calling thread 300 ms after each message.
				System.Threading.Thread.Sleep(300);
			}
			catch (System.Exception excep)
			{
				strRcvBuf = "";
				strLogMsg = "Dz수신편집 Exception Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK , strLogMsg);
			}
		}
		
		/// <summary>
		/// What a good frame does with its 8 hex digits; each gateway link keeps its own reading.
		/// </summary>
		protected virtual void Frame(string strMsgBuff)
		{
			// Raw and scaled values pass through the same intDZ. Only readers that
			// lock this same instance avoid seeing the unscaled value.
			lock (this)
			{
				Common.intDZ = Convert.ToInt32(strMsgBuff, 16);
				// Scale, round half to even, then offset: 1000 x 0.5 + 3 gives 503.
				Common.intDZ = Convert.ToInt32(Convert.ToDouble(Common.intDZ) * Common.dblDZcal) + Common.intLaserZRevision1;
			}
			// Reset only by a frame with a valid ETX.
			Common.intDzRcvCnt = 0;
		}

		/// <summary>This link's connection flag (Common.bDzStat for DZ).</summary>
		protected virtual bool Stat { set { Common.bDzStat = value; } }

		public void HmiRecv(TransEventArgs args)
        {
            // Each screen message on transHmiDz is written straight to the sensor socket.
            string strHmiMsg = args.TransMsg;
            SocketSend(strHmiMsg);
        }

		public void HmiSend(string strMsg, byte[] bytMsg)
        {
            TransEventArgs transEventArgs = new TransEventArgs();
            transEventArgs.TransMsg = strMsg;
            transEventArgs.TransByte = bytMsg;
            EventTrans.OnTransDzHmi(transEventArgs);
        }

		public virtual void HmiSend(string strMsg)
        {
            TransEventArgs transEventArgs = new TransEventArgs();
            transEventArgs.TransMsg = strMsg;
            EventTrans.OnTransDzHmi(transEventArgs);
        }

		public virtual void LogSend(string strMsg)
        {
            TransEventArgs transEventArgs = new TransEventArgs();
            transEventArgs.TransMsg = strMsg;
            EventTrans.OnTransDzLog(transEventArgs);
        }
	}
}
