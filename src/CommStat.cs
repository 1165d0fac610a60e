/*
 * Shows the eight link states from Common's flags and the seven latest telegram lines, refreshed
 * every 500 ms. The constructor hooks eight EventTrans log events, and their handlers only copy
 * the message text into the HmiScreen's string fields. StatDisp then reads those fields and the
 * flags into the labels. Closing the form stops the timer and removes the same eight handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CLTS
{
    /// <summary>
    /// 통신상태 감시: each link's state and the last lines sent and received, taken from the log
    /// events the links raise into the screen's monitoring fields (감시), shown while it is open.
    /// </summary>
    public class CommStat : Form
    {
        /// <summary>
        /// LINKS must match the order of the stat array in StatDisp and the size of lblStat. LINES
        /// must match msg and lblMsg in the same way, because both loops index the label arrays by
        /// position.
        /// </summary>
        private static readonly string[] LINKS = { "상위서버", "DX 레이저", "DY 레이저", "DY2 레이저", "DZ 레이저", "DZ2 레이저", "하역장 PLC", "충돌방지 PLC" };
        private static readonly string[] LINES = { "서버 송신", "서버 수신", "DX 수신", "DY 수신", "DZ 수신", "PLC 송신", "PLC 수신" };

        private readonly HmiScreen hmi;
        private IContainer components;
        private Timer timer1;
        private Label[] lblStat = new Label[8];
        private Label[] lblMsg = new Label[7];

        public CommStat(HmiScreen hmiScreen)
        {
            hmi = hmiScreen;
            InitializeComponent();
            EventTrans.transTcpLog += TcpLog;
            EventTrans.transDxLog += DxLog;
            EventTrans.transDyLog += DyLog;
            // DY and DY2 share one handler and one field, so the message line shows whichever of
            // the two logged last. DZ/DZ2 and the two PLC links work the same way.
            EventTrans.transDy2Log += DyLog;
            EventTrans.transDzLog += DzLog;
            EventTrans.transDz2Log += DzLog;
            EventTrans.transPlcLog += PlcLog;
            EventTrans.transPlcCDLog += PlcLog;
            // Called once here so the labels show the current state before the first timer tick,
            // 500 ms later. It needs InitializeComponent to have filled the label arrays first.
            StatDisp();
        }

        // The links raise these on their own threads; only the strings are kept here, the timer shows them.
        private void TcpLog(TransEventArgs e)
        {
            if (e.TransMsg.StartsWith("송신")) hmi.strSendMsg = e.TransMsg;
            else hmi.strRcvMsg = e.TransMsg;
        }

        private void DxLog(TransEventArgs e) { hmi.strGxMsg = e.TransMsg; }

        private void DyLog(TransEventArgs e) { hmi.strGyMsg = e.TransMsg; }

        private void DzLog(TransEventArgs e) { hmi.strGzMsg = e.TransMsg; }

        // PlcPort logs what it sends with "송신" in front and what it receives as received.
        private void PlcLog(TransEventArgs e)
        {
            if (e.TransMsg.StartsWith("송신")) hmi.strSendMsgPLC = e.TransMsg;
            else hmi.strRcvMsgPLC = e.TransMsg;
        }

        private void CommStat_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Enabled = false;
            // The static events hold this form through its handlers. Without these removals a
            // closed form stays reachable, and its handlers keep writing into the screen's fields.
            EventTrans.transTcpLog -= TcpLog;
            EventTrans.transDxLog -= DxLog;
            EventTrans.transDyLog -= DyLog;
            EventTrans.transDy2Log -= DyLog;
            EventTrans.transDzLog -= DzLog;
            EventTrans.transDz2Log -= DzLog;
            EventTrans.transPlcLog -= PlcLog;
            EventTrans.transPlcCDLog -= PlcLog;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            StatDisp();
        }

        private void StatDisp()
        {
            bool[] stat = { Common.bTcpStat, Common.bDxStat, Common.bDyStat, Common.bDyStat2, Common.bDzStat, Common.bDzStat2, Common.bSbPlcStat, Common.bCDPlcStat };
            string[] msg = { hmi.strSendMsg, hmi.strRcvMsg, hmi.strGxMsg, hmi.strGyMsg, hmi.strGzMsg, hmi.strSendMsgPLC, hmi.strRcvMsgPLC };
            for (int i = 0; i < stat.Length; i++)
            {
                lblStat[i].BackColor = stat[i] ? Color.LawnGreen : Color.DarkOrange;
                lblStat[i].Text = stat[i] ? "정상" : "이상";
            }
            for (int i = 0; i < msg.Length; i++) lblMsg[i].Text = msg[i];
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer1 = new Timer(this.components);
            this.SuspendLayout();
            // 
            // 링크 상태: 이름 + 상태 (4열 x 2행), 최근 전문 7행
            // 
            for (int i = 0; i < LINKS.Length; i++)
            {
                Label lbl = new Label();
                lbl.Location = new Point(8 + (i % 4) * 246, 8 + (i / 4) * 34);
                lbl.Size = new Size(130, 30);
                lbl.Text = LINKS[i];
                lbl.TextAlign = ContentAlignment.MiddleCenter;
                lblStat[i] = new Label();
                lblStat[i].Location = new Point(140 + (i % 4) * 246, 8 + (i / 4) * 34);
                lblStat[i].Name = "lblStat" + i;
                lblStat[i].Size = new Size(106, 30);
                lblStat[i].TextAlign = ContentAlignment.MiddleCenter;
                this.Controls.Add(lbl);
                this.Controls.Add(lblStat[i]);
            }
            for (int i = 0; i < LINES.Length; i++)
            {
                Label lbl = new Label();
                lbl.Location = new Point(8, 84 + i * 34);
                lbl.Size = new Size(100, 30);
                lbl.Text = LINES[i];
                lbl.TextAlign = ContentAlignment.MiddleLeft;
                lblMsg[i] = new Label();
                lblMsg[i].BackColor = Color.White;
                lblMsg[i].Location = new Point(110, 84 + i * 34);
                lblMsg[i].Name = "lblMsg" + i;
                lblMsg[i].Size = new Size(872, 30);
                lblMsg[i].TextAlign = ContentAlignment.MiddleLeft;
                this.Controls.Add(lbl);
                this.Controls.Add(lblMsg[i]);
            }
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // CommStat
            // 
            this.ClientSize = new Size(990, 326);
            this.Font = new Font("맑은 고딕", 10F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "CommStat";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "통신상태";
            this.FormClosed += new FormClosedEventHandler(this.CommStat_FormClosed);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
