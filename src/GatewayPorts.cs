/*
 * Subclasses of DzPort that each turn a hex laser frame into a position in shared Common fields.
 * The text is parsed as base 16 and mirrored against the axis maximum when that axis's direction
 * setting is "-". A per-axis correction is then added, and the matching receive counter is reset.
 * Each class also routes its status flag and log messages to its own Common flag and EventTrans
 * event.
 */
using System;

namespace CLTS
{
	/// <summary>
	/// DX(주행) 레이저: intRecvDX 는 원값, intDX 는 "+" 이면 0부터, "-" 이면 intMaxDX 에서 거꾸로 센 값 + 보정.
	/// </summary>
	public class DxPort : DzPort
	{
		public DxPort() : base("Dx") { }
		protected override void Frame(string strMsgBuff)
		{
			Common.intRecvDX = Convert.ToInt32(strMsgBuff, 16);
			// Example: intMaxDX 10000, direction "-", received 2500 and correction 30 give 10000 -
			// 2500 + 30 = 7530; with "+" the result is 2500 + 30 = 2530.
			Common.intDX = (Common.strLaserXDir == "-" ? Common.intMaxDX - Common.intRecvDX : Common.intRecvDX) + Common.intLaserXRevision;
			// The counter is zeroed only after a frame parses; non-hex text throws in the line
			// above, so the counter is left unchanged.
			Common.intDxRcvCnt = 0;
		}
		protected override bool Stat { set { Common.bDxStat = value; } }
		public override void HmiSend(string strMsg) { EventTrans.OnTransDxHmi(new TransEventArgs { TransMsg = strMsg }); }
		public override void LogSend(string strMsg) { EventTrans.OnTransDxLog(new TransEventArgs { TransMsg = strMsg }); }
	}

	/// <summary>DY(횡행) 레이저, 첫째 트롤리</summary>
	public class DyPort : DzPort
	{
		public DyPort() : base("Dy") { }
		protected override void Frame(string strMsgBuff)
		{
			Common.intRecvDY = Convert.ToInt32(strMsgBuff, 16);
			Common.intDY = (Common.strLaserYDir == "-" ? Common.intMaxDY - Common.intRecvDY : Common.intRecvDY) + Common.intLaserYRevision1;
			Common.intDyRcvCnt = 0;
		}
		protected override bool Stat { set { Common.bDyStat = value; } }
		public override void LogSend(string strMsg) { EventTrans.OnTransDyLog(new TransEventArgs { TransMsg = strMsg }); }
	}

	/// <summary>DY 레이저, 둘째 트롤리 (Grab 2개)</summary>
	public class DyPort2 : DzPort
	{
		public DyPort2() : base("Dy2") { }
		protected override void Frame(string strMsgBuff)
		{
			int intRecv = Convert.ToInt32(strMsgBuff, 16);
			// Uses its own direction setting and correction, but mirrors against the same intMaxDY
			// as the first DY.
			Common.intDY2 = (Common.strLaserYDir2 == "-" ? Common.intMaxDY - intRecv : intRecv) + Common.intLaserYRevision2;
			Common.intDyRcvCnt2 = 0;
		}
		protected override bool Stat { set { Common.bDyStat2 = value; } }
		public override void LogSend(string strMsg) { EventTrans.OnTransDy2Log(new TransEventArgs { TransMsg = strMsg }); }
	}

	/// <summary>DZ(높이) 레이저, 둘째 트롤리: 화면의 DzSend2 를 센서로 보낸다.</summary>
	public class DzPort2 : DzPort
	{
		public DzPort2() : base("Dz2")
		{
			// Subscribes in the constructor, so each DzPort2 instance created adds one more
			// HmiRecv handler to transHmiDz2.
			EventTrans.transHmiDz2 += new TransEventHandler(HmiRecv);
		}
		protected override void Frame(string strMsgBuff)
		{
			// The scaled value is rounded by Convert.ToInt32 to the nearest even integer on a tie,
			// e.g. 0x05 with dblDZcal 0.5 gives 2.5, which becomes 2.
			Common.intDZ2 = Convert.ToInt32(Convert.ToInt32(strMsgBuff, 16) * Common.dblDZcal) + Common.intLaserZRevision2;
			Common.intDzRcvCnt2 = 0;
		}
		protected override bool Stat { set { Common.bDzStat2 = value; } }
		public override void LogSend(string strMsg) { EventTrans.OnTransDz2Log(new TransEventArgs { TransMsg = strMsg }); }
	}

	/// <summary>Load Cell 포트: 화면은 생성만 한다.</summary>
	public class LoadCellPort
	{
	}
}
