using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace CLTS.Tests
{
    /// <summary>
    /// The start: the links HmiScreen_Load opened, and Req_Init_Info (Load's first step) with the database stand-in
    /// and without a database.
    /// </summary>
    [Collection("screen")]
    public class StartTests
    {
        readonly ScreenFixture fx;
        public StartTests(ScreenFixture fx) { this.fx = fx; }

        string Lights(params string[] names)
        {
            return fx.Ui(() => string.Join(",", names.Select(n => { var c = TestUtil.Get<Control>(fx.Screen, n); return c.Text + ":" + c.BackColor.Name; })));
        }

        [Fact]
        public void LinksOpenAtTheirPorts_AndTheDatabaseSettingsReachTheScreen()
        {
            var s = fx.Screen;
            // Host, laser DX/DY/DZ and yard PLC links keep trying the ports of TB_CLTS until someone listens there (the
            // host link has the fixture's host at 9101 from the start).
            var ports = new[] { "intServerPort", "intDxPort", "intDyPort", "intDzPort", "intPlcPort" }.Select(p => TestUtil.Get<int>(s, p)).ToArray();
            Assert.Equal(new[] { 9101, 9102, 9103, 9104, 9107 }, ports);
            Assert.True(System.Threading.SpinWait.SpinUntil(() => fx.HostLinks > 0, 15000), "host link not opened");
            var yard = ports.Skip(1).Select(p => new TcpListener(IPAddress.Loopback, p)).ToList();
            try
            {
                yard.ForEach(l => { l.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true); l.Start(); });
                var links = yard.Select(l => l.AcceptTcpClientAsync()).ToArray();
                Assert.True(Task.WaitAll(links, 15000), "links not opened");
                foreach (var c in links) c.Result.Close();
            }
            finally { yard.ForEach(l => l.Stop()); }

            Common.strLaserXDir = Common.strLaserYDir = Common.strCraneDir = Common.strJobState = "";
            Common.intMaxDX = Common.intMaxDY = 0;
            fx.Ui(() =>
            {
                TestUtil.Get<Control>(s, "lblTitle").Text = "";
                foreach (var n in new[] { "btnINIT_INFO", "btnFAULT_INFO", "btnONOFLINE_INFO", "lbl_IL_Pick", "lbl_IL_Car" })
                    TestUtil.Get<Control>(s, n).BackColor = System.Drawing.Color.Gray;
                TestUtil.Call(s, "Req_Init_Info");
            });

            Assert.Equal("2후판정정 차상국 Ver130610", fx.Ui(() => s.Text));
            Assert.Equal("01 후판 정정 Crane 차상국 화면", fx.Ui(() => TestUtil.Text(s, "lblTitle")));
            Assert.Equal("초기정보:LawnGreen,정상:LawnGreen,ON LINE:LawnGreen,해제:DarkOrange,설정:LawnGreen",
                Lights("btnINIT_INFO", "btnFAULT_INFO", "btnONOFLINE_INFO", "lbl_IL_Pick", "lbl_IL_Car"));
            Assert.Equal(new[] { "+", "+", "-", "+" }, new[] { Common.strLaserXDir, Common.strLaserYDir, Common.strLaserYDir2, Common.strCraneDir });
            Assert.Equal(new[] { 300000, 40000 }, new[] { Common.intMaxDX, Common.intMaxDY });
            Assert.Equal("wait", Common.strJobState);
            Assert.EndsWith("초기정보를 설정 하였습니다", fx.Ui(() => TestUtil.Text(s, "Sever_Msg")));
        }

        // A crane row whose collision-PLC port is blank: the settings fail to convert, yet the load goes on (and the
        // init key does not fail) and the init light shows the failure.
        [Fact]
        public void LoadWithASettingThatDoesNotConvert_StillStartsTheTimers_AndTheInitLightTurnsOrange()
        {
            var s = fx.Screen;
            const string sql = "runuser -u postgres -- psql -q -h \"$CLTS_PGDIR\" -p 1521 -d ORA11G -c \"UPDATE PLMOD.TB_CLTS SET GW_PLC_CD_PORT = ";
            Sh(sql + "NULL\"");
            try
            {
                fx.Ui(() => TestUtil.Get<Timer>(s, "timer1").Enabled = false);
                fx.Ui(() => TestUtil.Call(s, "HmiScreen_Load", null, EventArgs.Empty));
                Assert.True(fx.Ui(() => TestUtil.Get<Timer>(s, "timer1").Enabled));
                Assert.Equal("초기정보:DarkOrange", Lights("btnINIT_INFO"));
                fx.Ui(() => TestUtil.Call(s, "KeyEdit", "2", false));      // the init key reads the same row
                Assert.Equal("초기정보:DarkOrange", Lights("btnINIT_INFO"));
            }
            finally
            {
                Sh(sql + "9108\"");
                fx.Ui(() =>
                {
                    TestUtil.Call(s, "Req_Init_Info");
                    // The second ControlCreate attached Key_Click once more to each key: take that off again.
                    var click = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), s, typeof(HmiScreen).GetMethod("Key_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic));
                    foreach (var b in TestUtil.Get<Button[]>(s, "btnKey")) if (b != null) b.Click -= click;
                });
            }
        }

        /// <summary>Runs a shell line where the tests run (stubs/in-hosts.sh: CLTS_PGDIR is the database stand-in's folder).</summary>
        static void Sh(string line)
        {
            using (var p = Process.Start(new ProcessStartInfo("bash", "-c '" + line + "'") { UseShellExecute = false })) p.WaitForExit();
        }

        [Fact]
        public void WithNoDatabase_TheCodesMessagesShow_AndTheInitLightTurnsOrange()
        {
            var s = fx.Screen;
            var shown = new List<string>();
            Sh("runuser -u postgres -- /usr/lib/postgresql/15/bin/pg_ctl stop -D \"$CLTS_PGDIR/data\" -m fast >/dev/null");
            try
            {
                TestUtil.Modal<Form>(fx, () => TestUtil.Call(s, "Req_Init_Info"), box => shown.Add(TestUtil.Get<string>(box, "msgbox_text")));
                Assert.Equal("초기정보:DarkOrange", Lights("btnINIT_INFO"));
            }
            finally
            {
                Sh("bash " + TelegramTests.Root() + "/stubs/db/start-db.sh >/dev/null");
            }
            Assert.Equal(2, shown.Count);
            Assert.Equal("서버 db 접속 실패", shown[0]);
            Assert.Contains("Exception", shown[1]);

            // With the database back, the same request sets the screen up again.
            TestUtil.Modal<Form>(fx, () => TestUtil.Call(s, "Req_Init_Info"), box => shown.Add(TestUtil.Get<string>(box, "msgbox_text")));
            Assert.Equal(2, shown.Count);
            Assert.Equal("초기정보:LawnGreen", Lights("btnINIT_INFO"));
        }
    }
}
