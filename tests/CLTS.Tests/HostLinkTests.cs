using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace CLTS.Tests
{
    /// <summary>The host link (SocketClient as the screen's SerSs) and the shared log/messages.</summary>
    public class HostLinkTests
    {
        static string Frame(string id, string sys, string body)
        {
            return id + "2026/12/13" + "12:00:00" + sys + body.Length.ToString("0000") + body;
        }

        static bool WaitFor(Func<bool> cond)
        {
            for (int i = 0; i < 100 && !cond(); i++) Thread.Sleep(50);
            return cond();
        }

        // The link reconnects whenever its peer goes away (SocketRecv's catch), so the test's host
        // and link stay up, idle, for the rest of the run instead of retrying in the background.
        static readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        static readonly SocketClient link = new SocketClient();
        static TcpClient host;

        [Fact]
        public void HostFramesForThisCraneReachTheScreenAndScreenFramesReachTheHost()
        {
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var got = new System.Collections.Generic.List<string>();
            TransEventHandler h = a => { lock (got) if (a.TransByte != null) got.Add(a.TransMsg); };
            EventTrans.transTcpHmi += h;
            string saved = Common.strCraneNo;
            try
            {
                Common.strCraneNo = "YCR201";
                Common.bPickPutUsed = true;
                IChatPeer peer = link;
                Assert.True(peer.Start("127.0.0.1", port));
                host = listener.AcceptTcpClient();
                var s = host.GetStream();
                Assert.True(WaitFor(() => Common.bTcpStat));
                // Another crane's order is dropped; this crane's order arrives whole and, being
                // a new order, clears the reported flag.
                foreach (var f in new[] { Frame("YPPMS01", "I", "YCR202" + "OTHER"), Frame("YPPMS01", "I", "YCR201" + "ORDER1") })
                {
                    var b = Encoding.Default.GetBytes(f);
                    s.Write(b, 0, b.Length);
                    Thread.Sleep(200);
                }
                Assert.True(WaitFor(() => { lock (got) return got.Count > 0; }));
                Assert.Equal(new[] { Frame("YPPMS01", "I", "YCR201ORDER1") }, got.ToArray());
                Assert.False(Common.bPickPutUsed);

                // A pick-up result from the screen goes out unchanged (between the screen's own
                // position reports) and marks the order reported.
                string pick = Frame("CM1PB05", "I", "YCR201RESULT");
                Common.bTcpStat = true;   // shared: the screen's own host link, retrying, clears it
                EventTrans.OnTransHmiTcp(new TransEventArgs { TransMsg = pick });
                var seen = new StringBuilder();
                var buf = new byte[4096];
                s.ReadTimeout = 5000;
                for (int n = 1; n > 0 && !seen.ToString().Contains(pick); ) seen.Append(Encoding.Default.GetString(buf, 0, n = s.Read(buf, 0, buf.Length)));
                Assert.Contains(pick, seen.ToString());
                Assert.True(Common.bPickPutUsed);
            }
            finally
            {
                EventTrans.transTcpHmi -= h;
                EventTrans.transHmiTcp -= link.HmiRecv;
                Common.strCraneNo = saved;
            }
        }

        // A host that pads before a header and whose frame arrives in two pieces: the frame still
        // reaches the screen whole.
        [Fact]
        public void FrameAfterPaddingAndSplitAcrossReads_ReachesScreenWhole()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            var c = new SocketClient();
            EventTrans.transHmiTcp -= c.HmiRecv;
            var got = new System.Collections.Generic.List<string>();
            TransEventHandler h = a => { lock (got) if (a.TransByte != null) got.Add(a.TransMsg); };
            EventTrans.transTcpHmi += h;
            string saved = Common.strCraneNo, f = Frame("YPPMS01", "I", "YCR201" + "ORDER2");
            try
            {
                Common.strCraneNo = "YCR201";
                c.Start("127.0.0.1", ((IPEndPoint)l.LocalEndpoint).Port);
                using (var host = PortTests.Accept(l))
                {
                    var b = Encoding.Default.GetBytes("".PadRight(20) + f.Substring(0, 35));
                    host.GetStream().Write(b, 0, b.Length);
                    Thread.Sleep(300);
                    b = Encoding.Default.GetBytes(f.Substring(35));
                    host.GetStream().Write(b, 0, b.Length);
                    Assert.True(WaitFor(() => { lock (got) return got.Count > 0; }));
                    Assert.Equal(new[] { f }, got.ToArray());
                }
            }
            finally { EventTrans.transTcpHmi -= h; Common.strCraneNo = saved; c.Stop(); l.Stop(); }
        }

        // Stop closes the link for good (no reconnect), and Start opens it again.
        [Fact]
        public void StopClosesTheLink_StartOpensItAgain()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            var c = new SocketClient();
            EventTrans.transHmiTcp -= c.HmiRecv;
            try
            {
                c.Start("127.0.0.1", port);
                using (PortTests.Accept(l))
                {
                    Assert.True(WaitFor(() => TestUtil.Get<NetworkStream>(c, "m_Stream") != null));
                    Assert.True(c.Stop());
                    Thread.Sleep(1500);
                    Assert.False(l.Pending(), "reconnected after Stop");
                }
                Assert.True(c.Start("127.0.0.1", port));
                PortTests.Accept(l).Close();
            }
            finally { c.Stop(); l.Stop(); }
        }

        // A send that fails while the host is unreachable returns at once, even while the receive
        // thread is busy with what it read; that thread brings back one link when the host is there.
        [Fact]
        public void SendFailsWhileHostAway_SenderNotHeld_OneLinkComesBack()
        {
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            var c = new SocketClient();
            EventTrans.transHmiTcp -= c.HmiRecv;
            TransEventHandler busy = a => { if (a.TransMsg.Contains("PING")) Thread.Sleep(1500); };
            EventTrans.transTcpLog += busy;
            try
            {
                c.Start("127.0.0.1", port);
                using (var host = PortTests.Accept(l))
                {
                    l.Stop();
                    Assert.True(WaitFor(() => TestUtil.Get<NetworkStream>(c, "m_Stream") != null));
                    var b = Encoding.Default.GetBytes("PING".PadRight(30));
                    host.GetStream().Write(b, 0, b.Length);
                    Thread.Sleep(200);
                    TestUtil.Get<TcpClient>(c, "m_Tcpc").Client.Shutdown(SocketShutdown.Send);
                    Common.bTcpStat = true;   // shared: the screen's own host link, retrying, clears it
                    var send = Task.Run(() => c.SocketSend(Frame("CM1PB02", "I", "YCR201")));
                    Assert.True(send.Wait(1000), "the sender is held");
                    Assert.False(send.Result);
                }
                l = new TcpListener(IPAddress.Loopback, port); l.Start();
                using (PortTests.Accept(l))
                {
                    Thread.Sleep(1200);
                    Assert.False(l.Pending(), "a second link");
                }
            }
            finally { EventTrans.transTcpLog -= busy; c.Stop(); l.Stop(); }
        }

        [Fact]
        public void MessagesTakeTheCodeTableOrTheSentenceAndOldLogsAreDeleted()
        {
            var log = new LogManage();
            log.EventMsg("1000");
            Assert.Equal("권상 작업지시를 수신 하였습니다", Common.EventMsg1);
            log.AlarmMsg("2015");
            Assert.Equal("상위서버와 연결되어 있지 않습니다", Common.AlarmMsg1);
            log.AlarmMsg("인터락 설정/해제구분 오류입니다");
            Assert.Equal("인터락 설정/해제구분 오류입니다", Common.AlarmMsg1);

            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            string old = Path.Combine(dir, "20000101_Log.log");
            File.WriteAllText(old, "x");
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-40));
            log.LogDel(-30);
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd") + "_Log.log")));
        }
    }
}
