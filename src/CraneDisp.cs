using System.Drawing;
using System.Windows.Forms;

namespace CLTS
{
	/// <summary>
	/// pnlCrane 위 야드 평면도의 좌표 환산: X 는 가로(intMaxDX), Y 는 세로(intMaxDY).
	/// </summary>
	internal static class YardView
	{
		// 초기정보를 받기 전(intMaxDX/intMaxDY = 0)에도 timer2 가 크레인을 그리므로 0 으로 나누지 않는다.
		public static int X(Panel pnl, int x) { return Common.intMaxDX == 0 ? 0 : x * pnl.Width / Common.intMaxDX; }
		public static int Y(Panel pnl, int y) { return Common.intMaxDY == 0 ? 0 : y * pnl.Height / Common.intMaxDY; }

		public static Label Marker(Panel pnl, Color color, int w, int h)
		{
			Label lbl = new Label { BackColor = color, Size = new Size(w, h), Visible = false, TextAlign = ContentAlignment.MiddleCenter };
			pnl.Controls.Add(lbl);
			lbl.BringToFront();
			return lbl;
		}

		// 마커의 중심을 (x, y) 에 놓는다.
		public static void Place(Panel pnl, Control ctl, int x, int y, bool show)
		{
			ctl.Location = new Point(X(pnl, x) - ctl.Width / 2, Y(pnl, y) - ctl.Height / 2);
			ctl.Visible = show;
		}
	}

	/// <summary>
	/// 목표 위치 표시: 권상(Pick, 매수 표시), 권하(Put), 대기(Ready). 한 종류를 보이면 다른 종류는 숨긴다.
	/// </summary>
	public class LocationDisp
	{
		private readonly Panel pnl;
		private Label[] lblMark;		// 0,1: Pick 1/2, 2,3: Put 1/2, 4: Ready

		public LocationDisp(Panel pnl, ImageList imgList)
		{
			this.pnl = pnl;
		}

		public void CreateControl()
		{
			lblMark = new Label[] {
				YardView.Marker(pnl, Color.Orange, 30, 20), YardView.Marker(pnl, Color.Orange, 30, 20),
				YardView.Marker(pnl, Color.DeepSkyBlue, 30, 20), YardView.Marker(pnl, Color.DeepSkyBlue, 30, 20),
				YardView.Marker(pnl, Color.LawnGreen, 30, 20) };
		}

		public void PickDisp(int x, int y, bool show, int sheets) { Disp(0, x, y, show, sheets.ToString()); }
		public void PickDisp2(int x, int y, bool show, int sheets) { Disp(1, x, y, show, sheets.ToString()); }
		public void PutDisp(int x, int y, bool show) { Disp(2, x, y, show, ""); }
		public void PutDisp2(int x, int y, bool show) { Disp(3, x, y, show, ""); }
		public void ReadyDisp(int x, int y, bool show) { Disp(4, x, y, show, ""); }

		public void WaitDisp()
		{
			foreach (Label lbl in lblMark) lbl.Visible = false;
		}

		private void Disp(int i, int x, int y, bool show, string text)
		{
			for (int j = 0; j < lblMark.Length; j++)
				if (j / 2 != i / 2) lblMark[j].Visible = false;
			lblMark[i].Text = text;
			YardView.Place(pnl, lblMark[i], x, y, show);
		}
	}

	/// <summary>
	/// 자기 크레인: 거더는 x 의 세로 막대, 트롤리는 (x, y). 접근 중(m_bApproach)에는 화면이 목표까지의 거리를
	/// x 로 넘기므로, 크레인은 제 자리(intDX, 목표 표시에서 그 거리만큼 떨어진 곳)에 그린다.
	/// </summary>
	public class CraneDisp
	{
		private readonly Panel pnl;
		private readonly Label lblGirder, lblTrolley, lblTrolley2;

		public CraneDisp(Panel pnl, ImageList imgList)
		{
			this.pnl = pnl;
			lblGirder = YardView.Marker(pnl, Color.SteelBlue, 6, pnl.Height);
			lblTrolley = YardView.Marker(pnl, Color.Yellow, 16, 10);
			lblTrolley2 = YardView.Marker(pnl, Color.Yellow, 16, 10);
		}

		// bFlag: 화면은 항상 false 를 넘긴다.
		public void CraneMove(int x, int y, bool bFlag)
		{
			if (Common.m_bApproach) x = Common.intDX;
			lblGirder.Left = YardView.X(pnl, x) - lblGirder.Width / 2;
			lblGirder.Visible = true;
			YardView.Place(pnl, lblTrolley, x, y, true);
			lblTrolley2.Visible = false;
		}

		public void CraneMove2(int x, int y, int y2, bool bFlag)
		{
			if (Common.m_bApproach) x = Common.intDX;
			CraneMove(x, y, bFlag);
			YardView.Place(pnl, lblTrolley2, x, y2, true);
		}
	}

	/// <summary>
	/// 이웃 크레인: pnlCrane 의 offset 위치에 세로 막대로 그린다.
	/// </summary>
	public class ImpactCrane
	{
		private readonly Panel pnl;
		private Label lblCrane;

		public ImpactCrane(Panel pnl)
		{
			this.pnl = pnl;
		}

		public void CraneCreate(int offset)
		{
			lblCrane = YardView.Marker(pnl, Color.Gray, 6, pnl.Height);
			lblCrane.Left = offset;
		}

		public void CraneVisible(bool show)
		{
			lblCrane.Visible = show;
		}
	}
}
