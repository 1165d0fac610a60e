namespace CLTS
{
	/// <summary>
	/// 충돌방지 PLC 링크: DzPort 와 같은 TCP 접속/종료, Common.bCDPlcStat, 화면의 PlcCDSend 전문을 송신한다.
	/// </summary>
	public class PlcCollisionDetection : DzPort, IChatPeer
	{
		private LogManage log = new LogManage();

		public PlcCollisionDetection() : base("PLC CD")
		{
			EventTrans.transHmiPlcCD += new TransEventHandler(CDSend);
		}
		protected override void Frame(string strMsgBuff) { }
		protected override bool Stat { set { Common.bCDPlcStat = value; } }
		public override void HmiSend(string strMsg) { }
		public override void LogSend(string strMsg) { EventTrans.OnTransPlcCDLog(new TransEventArgs { TransMsg = strMsg }); }

		// 링크가 끊긴 동안의 전문은 버린다 (PlcPort 와 같음).
		private void CDSend(TransEventArgs args)
		{
			if (!Common.bCDPlcStat || !SocketSend(args.TransMsg)) return;
			string strLogMsg = "송신 SIZE[" + args.TransMsg.Length.ToString().PadLeft(3) + "] [" + args.TransMsg + "]";
			log.LogPlcCDIFWrite(TASK, strLogMsg);
			LogSend(strLogMsg);
		}
	}
}
