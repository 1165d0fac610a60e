/*
 * Tests the gateway laser links (DxPort, DyPort, DyPort2, DzPort, DzPort2) and the yard PLC link
 * by starting each against a loopback listener, writing frames as a gateway would, and polling the
 * shared static Common fields until the converted value appears. Several tests also stop the
 * listener, restart it on the same port and use Pending to prove that exactly one link comes back.
 * The static helpers Until, SendFrame, Accept and Read are reused by ScreenPortTests, which checks
 * the links that the fixture's screen owns. Since the Common fields and EventTrans events are
 * static, every test sets the fields it reads and detaches its handlers in finally.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace CLTS.Tests
{
    /// <summary>Gateway laser links against a listener on 127.0.0.1.</summary>
    public class PortTests
    {
        internal static bool Until(Func<bool> f)
        {
            // Until checks f at least once, then polls every 20 ms. It returns true as soon as f
            // holds and false once 5 s have passed, so callers wrap it in Assert.True.
            var end = DateTime.Now.AddSeconds(5);
            while (!f()) { if (DateTime.Now > end) return false; Thread.Sleep(20); }
            return true;
        }

        // STX + 23-byte frame (8 hex digits at 14..21, ETX at 22); the next STX closes the frame.
        internal static void SendFrame(TcpClient c, int raw)
        {
            // raw is written as 8 uppercase hex digits, so 1000 becomes "000003E8". That gives 25
            // bytes on the wire: the leading STX, the 23-byte frame and the trailing STX that
            // closes it.
            byte[] b = Encoding.ASCII.GetBytes("\x02" + "GW000000000000" + raw.ToString("X8") + "\x03" + "\x02");
            c.GetStream().Write(b, 0, b.Length);
        }

        internal static TcpClient Accept(TcpListener l)
        {
            var t = l.AcceptTcpClientAsync();
            // The accept is bounded at 5 s, so a link that never connects fails the test instead
            // of hanging it.
            Assert.True(t.Wait(5000), "link did not connect");
            return t.Result;
        }

        internal static string Read(TcpClient c, int n)
        {
            var b = new byte[n];
            // The timeout makes a stalled read throw instead of blocking. The loop starts with r =
            // 1 so that the first read happens, and it stops at n bytes or at a 0-byte read (the
            // peer closed). The assert then rejects a short read.
            c.ReceiveTimeout = 5000;
            int got = 0;
            for (int r = 1; got < n && r > 0; got += r) r = c.GetStream().Read(b, got, n - got);
            Assert.Equal(n, got);
            return Encoding.ASCII.GetString(b);
        }

        [Fact]
        public void DxFrame_CountsBackFromMaxWhenMinus_AndTellsScreen()
        {
            // Port 0 lets the OS pick a free port, which is read back from LocalEndpoint.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var dx = new DxPort();
            string hmi = "";
            // The handler runs on the port's receive thread, so hmi is appended and read under the
            // same lock.
            TransEventHandler h = a => { lock (dx) hmi += a.TransMsg; };
            EventTrans.transDxHmi += h;
            try
            {
                // With direction "-", max 50000 and revision 7, a raw 1000 must give DX = 50000 -
                // 1000 + 7 = 49007. The counter starts at 99 so that the later check shows that a
                // received frame brings it below 5.
                Common.strLaserXDir = "-"; Common.intMaxDX = 50000; Common.intLaserXRevision = 7; Common.intDxRcvCnt = 99;
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                dx.Start("127.0.0.1", port);
                using (var c = Accept(l))
                {
                    SendFrame(c, 1000);
                    Assert.True(Until(() => Common.intRecvDX == 1000 && Common.intDX == 50000 - 1000 + 7));
                    Assert.True(Common.intDxRcvCnt < 5);
                    lock (dx) Assert.Contains("PORT[" + port + "] 서버 접속 시도", hmi);
                    dx.Stop();
                }
            }
            finally { EventTrans.transDxHmi -= h; dx.Stop(); l.Stop(); }
        }

        [Fact]
        public void StopWhileConnecting_StartConnectsAgain()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            // The listener is stopped at once, so the port is known but refuses connections when
            // Start runs.
            l.Stop();
            var dy = new DyPort();
            try
            {
                dy.Start("127.0.0.1", port);        // refused: the connect loop retries every second
                Thread.Sleep(300);
                // The Stop comes while the connect loop is still retrying. The Start after it must
                // still reach the new listener.
                dy.Stop();                          // as timer1 does for a silent link
                l = new TcpListener(IPAddress.Loopback, port); l.Start();
                dy.Start("127.0.0.1", port);
                using (var c = Accept(l))
                {
                    Common.strLaserYDir = "+"; Common.intLaserYRevision1 = -5;
                    SendFrame(c, 0x1234);
                    // With direction "+" and revision -5, raw 0x1234 (4660) must give DY = 4655.
                    Assert.True(Until(() => Common.intRecvDY == 0x1234 && Common.intDY == 0x1234 - 5));
                    dy.Stop();
                }
            }
            finally { dy.Stop(); l.Stop(); }
        }

        // A gateway that closes the link (a 0-byte read), or sends a frame that is not hex, is
        // connected again.
        [Fact]
        public void ClosedByGatewayOrBadFrame_ConnectsAgain()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var dy2 = new DyPort2();
            try
            {
                Common.strLaserYDir2 = "+"; Common.intLaserYRevision2 = 0;
                dy2.Start("127.0.0.1", ((IPEndPoint)l.LocalEndpoint).Port);
                // The first link is closed at once. The port sees the 0-byte read and connects
                // again, which the next Accept picks up.
                Accept(l).Close();
                using (var c = Accept(l))
                {
                    // 'Z' sits inside the 8 hex digits, so the frame cannot be parsed. A third
                    // link must follow.
                    byte[] bad = Encoding.ASCII.GetBytes("\x02" + "GW000000000000" + "00000Z00" + "\x03" + "\x02");
                    c.GetStream().Write(bad, 0, bad.Length);
                }
                using (var c = Accept(l))
                {
                    SendFrame(c, 777);
                    Assert.True(Until(() => Common.intDY2 == 777));
                    dy2.Stop();
                }
            }
            finally { dy2.Stop(); l.Stop(); }
        }

        // timer1 restarts a silent link with Stop then Start: a reconnect loop already running on
        // the receive thread ends with Stop, so only one link comes back.
        [Fact]
        public void StopWhileReconnecting_StartMakesOneLink()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            var dx = new DxPort();
            try
            {
                dx.Start("127.0.0.1", port);
                var c = Accept(l);
                // The gateway disappears while the listener is stopped, so the receive thread's
                // reconnect attempts keep failing until Stop.
                l.Stop(); c.Close();                // the gateway goes away: the receive thread retries
                Thread.Sleep(300);
                dx.Stop();
                l = new TcpListener(IPAddress.Loopback, port); l.Start();
                dx.Start("127.0.0.1", port);
                using (Accept(l))
                {
                    // This waits longer than one retry interval, so a reconnect loop left over
                    // from before Stop would have queued a second connection by now.
                    Thread.Sleep(1500);
                    Assert.False(l.Pending(), "a second link");
                }
            }
            finally { dx.Stop(); l.Stop(); }
        }

        // A screen message that fails to go out while the sensor is unreachable returns at once;
        // the receive thread brings the one link back when the sensor is there again.
        [Fact]
        public void DzSendFailsWhileSensorAway_ScreenNotHeld_OneLinkComesBack()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            var dz = new DzPort();
            try
            {
                dz.Start("127.0.0.1", port);
                using (Accept(l))
                {
                    l.Stop();
                    Assert.True(Until(() => TestUtil.Get<Socket>(dz, "socket").Connected));
                    // The port's own socket is fetched by reflection and half-closed, so its next
                    // send fails while no listener is up.
                    TestUtil.Get<Socket>(dz, "socket").Shutdown(SocketShutdown.Send);   // the next send fails
                    // The send runs on a pool thread so that the 2 s wait can show the screen-side
                    // sender is not blocked by the reconnect.
                    var send = Task.Run(() => EventTrans.OnTransHmiDz(new TransEventArgs { TransMsg = "\x02" + "0100030050100" + "\x03" + "5" }));
                    Assert.True(send.Wait(2000), "the sender is held");
                }
                l = new TcpListener(IPAddress.Loopback, port); l.Start();
                using (var c = Accept(l))
                {
                    // With scale 1 and revision 0, DZ equals the raw value 1234.
                    Common.dblDZcal = 1; Common.intLaserZRevision1 = 0;
                    SendFrame(c, 1234);
                    Assert.True(Until(() => Common.intDZ == 1234));
                    Thread.Sleep(1200);
                    Assert.False(l.Pending(), "a second link");
                }
            }
            finally { EventTrans.transHmiDz -= dz.HmiRecv; dz.Stop(); l.Stop(); }
        }

        // A yard PLC frame behind stray bytes, split across reads, reaches the screen whole.
        [Fact]
        public void PlcFrameAfterStrayBytes_ReachesScreenWhole()
        {
            var plc = new PlcPort();
            // This instance's HmiRecv is removed from the static event, so screen messages raised
            // by other tests do not reach it.
            EventTrans.transHmiPlc -= plc.HmiRecv;
            // The frame is 7 + 29 = 36 characters.
            string frame = "YHRTC01" + "".PadRight(29, '0'), got = null;
            TransEventHandler h = a => got = a.TransMsg;
            EventTrans.transPlcHmi += h;
            try
            {
                // The first call passes 36 characters: 2 stray bytes plus the first 34 frame
                // characters. The second passes the last 2. transPlcHmi must carry the frame
                // whole, without the "XX".
                plc.RcvMsgEdit(36, "XX" + frame.Substring(0, 34));
                plc.RcvMsgEdit(2, frame.Substring(34));
                Assert.Equal(frame, got);
            }
            finally { EventTrans.transPlcHmi -= h; }
        }

        // A failed send to the yard PLC while it is unreachable returns at once, even while the
        // receive thread is busy with what it read; that thread brings back one link.
        [Fact]
        public void PlcSendFailsWhilePlcAway_SenderNotHeld_OneLinkComesBack()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            var plc = new PlcPort();
            EventTrans.transHmiPlc -= plc.HmiRecv;
            string got = "";
            // On "PING" the handler sleeps 1.5 s, which keeps the receive thread busy while the
            // failing send is tried. got is built under a lock because the receive thread appends
            // to it.
            TransEventHandler h = a => { if (a.TransMsg == "PING") Thread.Sleep(1500); lock (plc) got += a.TransMsg; };
            EventTrans.transPlcHmi += h;
            try
            {
                plc.Start("127.0.0.1", port);
                using (var c = Accept(l))
                {
                    l.Stop();
                    Assert.True(Until(() => TestUtil.Get<NetworkStream>(plc, "m_Stream") != null));
                    c.GetStream().Write(Encoding.ASCII.GetBytes("PING"), 0, 4);
                    Thread.Sleep(200);
                    TestUtil.Get<TcpClient>(plc, "m_Tcpc").Client.Shutdown(SocketShutdown.Send);
                    // bSbPlcStat is static and the screen's own PLC link also clears it, so it is
                    // set immediately before the send.
                    Common.bSbPlcStat = true;       // shared: the screen's own PLC link, retrying, clears it
                    var send = Task.Run(() => plc.SocketSend("500000FF03FF000018001004010000D*000300000B"));
                    // The send must return false within 1 s, while the receive thread is still
                    // asleep in the handler.
                    Assert.True(send.Wait(1000), "the sender is held");
                    Assert.False(send.Result);
                }
                l = new TcpListener(IPAddress.Loopback, port); l.Start();
                using (var c = Accept(l))
                {
                    byte[] b = Encoding.ASCII.GetBytes("D000REPLY");
                    c.GetStream().Write(b, 0, b.Length);
                    // After the listener returns, the reply must reach the handler over the
                    // rebuilt link. The 1.2 s wait and the Pending check then rule out a duplicate
                    // link.
                    Assert.True(Until(() => { lock (plc) return got.Contains("D000REPLY"); }));
                    Thread.Sleep(1200);
                    Assert.False(l.Pending(), "a second link");
                }
            }
            finally { EventTrans.transPlcHmi -= h; plc.Stop(); l.Stop(); }
        }

        [Fact]
        public void DzLinks_ScaleSecondHeight_AndScreenResetReachesSensor()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var l2 = new TcpListener(IPAddress.Loopback, 0); l2.Start();
            var dz = new DzPort();
            var dz2 = new DzPort2();
            try
            {
                dz.Start("127.0.0.1", ((IPEndPoint)l.LocalEndpoint).Port);
                using (var c = Accept(l))
                {
                    string reset = "\x02" + "0100030050100" + "\x03" + "5";
                    EventTrans.OnTransHmiDz(new TransEventArgs { TransMsg = reset });
                    // The reset telegram must arrive at the sensor byte for byte, in full.
                    Assert.Equal(reset, Read(c, reset.Length));
                    dz.Stop();
                }
                // With scale 0.5 and revision 3, a raw 1000 gives DZ2 = 1000 * 0.5 + 3 = 503. The
                // finally block puts the scale back to 1 for other tests.
                Common.dblDZcal = 0.5; Common.intLaserZRevision2 = 3;
                dz2.Start("127.0.0.1", ((IPEndPoint)l2.LocalEndpoint).Port);
                using (var c = Accept(l2))
                {
                    SendFrame(c, 1000);
                    Assert.True(Until(() => Common.intDZ2 == 503 && Common.bDzStat2));
                    dz2.Stop();
                }
            }
            finally { Common.dblDZcal = 1; dz.Stop(); dz2.Stop(); l.Stop(); l2.Stop(); }
        }
    }

    /// <summary>The screen's own links: Load starts DZ, PlcCDSend goes out on PlcCDSs.</summary>
    [Collection("screen")]
    public class ScreenPortTests
    {
        readonly ScreenFixture fx;
        public ScreenPortTests(ScreenFixture fx) { this.fx = fx; }

        [Fact]
        public void LoadStartsDz_AndPlcCDSendReachesCollisionPlc()
        {
            // The screen's intDzPort has to equal the port GzSs was started on, which shows Load
            // started it.
            Assert.Equal(TestUtil.Get<int>(fx.Screen, "intDzPort"), TestUtil.Get<int>(fx.Screen.GzSs, "m_ServerPort"));   // Load started GzSs
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            try
            {
                fx.Screen.PlcCDSs.Start("127.0.0.1", port);
                using (var c = PortTests.Accept(l))
                {
                    // The shared flag turns true only once the collision PLC link is connected.
                    Assert.True(PortTests.Until(() => Common.bCDPlcStat));
                    TestUtil.Set(fx.Screen, "intPlcCDPort", port);
                    fx.Ui(() => fx.Screen.PlcCDSend("1010000"));
                    Assert.Equal("1010000", PortTests.Read(c, 7));
                }
            }
            finally { fx.Screen.PlcCDSs.SocketClose(); l.Stop(); }
            // After SocketClose the shared flag must read false again.
            Assert.False(Common.bCDPlcStat);
        }
    }
}
