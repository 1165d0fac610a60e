using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace CLTS.Tests
{
    /// <summary>
    /// The screen's timers: positions shown and sent, the laser watchdog and the yard PLC poll (the
    /// screen's own links, on the ports its settings give: the tests run in a private network
    /// namespace), auto pick-up and set-down.
    /// </summary>
    [Collection("screen")]
    public class TimerTests
    {
        readonly ScreenFixture fx;
        public TimerTests(ScreenFixture fx) { this.fx = fx; }

        const string Poll = "500000FF03FF000018001004010000D*000300000B";

        TcpListener Listen(string portField)
        {
            var l = new TcpListener(IPAddress.Loopback, TestUtil.Get<int>(fx.Screen, portField));
            l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            l.Start();
            return l;
        }

        void Ui(Action a) { fx.Ui(a); }
        void Call(string m) { TestUtil.Call(fx.Screen, m, null, EventArgs.Empty); }
        Control Ctl(string name) { return TestUtil.Get<Control>(fx.Screen, name); }

        List<string> sent = new List<string>();
        void Sent(TransEventArgs a) { lock (sent) sent.Add(a.TransMsg); }
        string[] Got(string id) { lock (sent) return sent.Where(s => s.StartsWith(id)).ToArray(); }

        // The host link is up only inside the UI call (the screen's own link retries in the background).
        void Linked(Action a) { Ui(() => { Common.bTcpStat = true; try { a(); } finally { Common.bTcpStat = false; } }); }

        [Fact]
        public void PositionsShowOnTheTableAndPicture_AndGoToTheHostEverySecond()
        {
            EventTrans.transHmiTcp += Sent;
            try
            {
                var n = new List<int>();
                Linked(() =>
                {
                    Common.strJobState = "wait"; Common.intMaxDX = 300000; Common.intMaxDY = 40000;
                    Common.intDX = 150000; Common.intDY = 30000;
                    Call("timer2_Tick");
                    Assert.Equal("150.00", Ctl("lbl_CRANE_LOCATION_NOW_DX").Text);
                    Assert.Equal("30.00", Ctl("lbl_CRANE_LOCATION_NOW_DY").Text);
                    var girder = TestUtil.Get<Label>(TestUtil.Get<CraneDisp>(fx.Screen, "crDisp"), "lblGirder");
                    Assert.Equal(Ctl("pnlCrane").Width / 2, girder.Left + girder.Width / 2);
                    // timer1 ticks every 0.5 s and reports the position on every second tick
                    TestUtil.Set(fx.Screen, "intPosiCnt", 0);
                    for (int i = 0; i < 4; i++) { Call("timer1_Tick"); n.Add(Got("SRCRN01").Length); }
                });
                Assert.Equal(new[] { 0, 1, 1, 2 }, n);
                Assert.Equal("YCR20115000030000 ", Got("SRCRN01")[0].Substring(30));
            }
            finally { EventTrans.transHmiTcp -= Sent; }
        }

        // timer1 counts ticks without a frame: past 4 the light turns orange, past 120 the link is
        // stopped and started again.
        [Theory]
        [InlineData("intDxPort", "btnDXLASER_INFO")]
        [InlineData("intDyPort", "btnDYLASER_INFO")]
        public void SilentLaserLink_TurnsOrange_AndIsRestarted(string port, string light)
        {
            bool dx = port == "intDxPort";
            Action<int> silent = n => { if (dx) Common.intDxRcvCnt = n; else Common.intDyRcvCnt = n; };
            var l = Listen(port);
            try
            {
                using (var first = PortTests.Accept(l))
                {
                    PortTests.SendFrame(first, 1111);
                    Assert.True(PortTests.Until(() => (dx ? Common.intRecvDX : Common.intRecvDY) == 1111));
                    Ui(() => { silent(5); Call("timer1_Tick"); Call("timer2_Tick"); });
                    Assert.Equal(Color.DarkOrange, fx.Ui(() => Ctl(light).BackColor));
                    Ui(() => { silent(121); Call("timer1_Tick"); });
                    first.ReceiveTimeout = 5000;
                    Assert.Equal(0, first.GetStream().Read(new byte[1], 0, 1));
                    using (var second = PortTests.Accept(l))
                    {
                        PortTests.SendFrame(second, 4321);
                        Assert.True(PortTests.Until(() => (dx ? Common.intRecvDX : Common.intRecvDY) == 4321));
                        Ui(() => { Call("timer1_Tick"); Call("timer2_Tick"); });
                        Assert.Equal(Color.LawnGreen, fx.Ui(() => Ctl(light).BackColor));
                        Assert.False(l.Pending(), "one restart, one connection");
                    }
                }
            }
            finally { l.Stop(); }
        }

        // timer4 polls D300..D310 every 1.5 s; only a change from manual to auto writes D360.
        [Theory]
        [InlineData("0000", "500000FF03FF00001C001014010000D*00036000010002")]
        [InlineData("0002", Poll)]
        public void PlcPoll_ShowsTheTongMode_AndManualToAutoWritesIt(string before, string next)
        {
            var l = Listen("intPlcPort");
            try
            {
                using (var plc = PortTests.Accept(l))
                {
                    foreach (string mode in new[] { before, "0001" })
                    {
                        Assert.Equal(Poll, PortTests.Read(plc, Poll.Length));
                        // op_mode, sb_state, sb_updown, tong_key, motor_state, target, hit, four spare
                        byte[] b = Encoding.ASCII.GetBytes("D00000FF03FF000030" + "0000" + mode + "0001000000010001001200120000000000000000");
                        plc.GetStream().Write(b, 0, b.Length);
                    }
                    Assert.Equal(next, PortTests.Read(plc, next.Length));
                    Assert.Equal("AUTO모드", fx.Ui(() => Ctl("lblTongMode").Text));
                }
            }
            finally { l.Stop(); }
        }

        [Fact]
        public void InModeA_TheTongAndHeightReportPickUpAndSetDown()
        {
            var jisi = fx.Screen.jisi;
            Action<string, int, string> beep = (key, dz, mode) => Linked(() =>
            {
                Common.strTongKey = key; Common.intDZ = dz; Common.strTongMode = mode;
                Common.intDzRcvCnt = 0; Common.bDzStat = true;
                TestUtil.Set(fx.Screen, "oldTime", DateTime.MinValue);
                fx.Screen.WorkBeep();
            });
            EventTrans.transHmiTcp += Sent;
            try
            {
                Order("pickup.txt");
                Ui(() => { Common.intDX = jisi.intUP_CVRING_ALW; Common.intDY = jisi.intUP_CSW_ALW1; Common.intDY2 = jisi.intUP_CSW_ALW2; });
                beep("0", 1300, "A");                               // no height latched since the order
                Assert.Empty(Got("CM1PB05"));
                beep("1", 1000, "A");
                beep("0", 1000, "A");                               // key edge: the height is latched
                beep("0", 1300, "A");                               // 300 above it: pick up
                Assert.Contains("45000 8000  ", Assert.Single(Got("CM1PB05")));

                Order("setdown.txt");
                Ui(() =>
                {
                    var g = TestUtil.Get<C1FlexGrid>(fx.Screen, "GridSchJisi");
                    g[2, 3] = "CB020102"; g[3, 3] = "CB020103";
                    Common.intDX = jisi.intDOWN_CVRING_ALW; Common.intDY = jisi.intDOWN_CSW_ALW1; Common.intDY2 = jisi.intDOWN_CSW_ALW2;
                });
                foreach (string mode in new[] { "M", "A" })
                {
                    beep("0", 1500, mode);
                    beep("1", 1500, mode);                          // key edge: the height is latched
                    beep("1", 1560, mode);                          // 60 above it: set down
                    Assert.Equal(mode == "A" ? 1 : 0, Got("CM1PB06").Length);
                }
                beep("1", 1600, "A");
                Assert.Contains("52000 6000  01560", Assert.Single(Got("CM1PB06")));
            }
            finally { EventTrans.transHmiTcp -= Sent; }
        }

        // Ready ("R?") after a pick-up that ended within the approach distance: the picture drops the old gap.
        [Fact]
        public void ReadyAfterAnApproach_DropsTheApproach()
        {
            Order("pickup.txt");
            Ui(() =>
            {
                Common.intDX = fx.Screen.jisi.intUP_CVRING_ALW - 1000;
                Call("timer2_Tick");
                Assert.True(Common.m_bApproach);
                Common.strJobState = "R?";
                Call("timer2_Tick");
            });
            Assert.False(Common.m_bApproach);
        }

        // A host order as the host link hands it on (a new order is not yet reported).
        void Order(string file)
        {
            Common.strJobState = "wait";
            Common.bPickPutUsed = false;
            TestUtil.HostIn(file);
        }
    }
}
