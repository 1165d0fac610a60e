/*
 * Tests the shared HmiScreen from the fixture: each test runs screen code on the UI thread through
 * fx.Ui and reaches private members by name through TestUtil. Host telegrams come in from sample
 * files through TestUtil.HostIn. Outgoing frames are captured by handlers attached to the static
 * EventTrans events and detached again in finally blocks. Every test in the "screen" collection
 * drives the same form and the same static Common fields, so each test restores the job state,
 * flags and selection it changed, so that later tests start from a known screen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace CLTS.Tests
{
    /// <summary>The screen's controls, the job grid, the job list, the link monitor, the height reset, the test box and exit.</summary>
    [Collection("screen")]
    public class ScreenTests
    {
        /// <summary>
        /// One fixture and one open screen are shared by every test in the collection, so state
        /// left behind here reaches the next test.
        /// </summary>
        readonly ScreenFixture fx;
        public ScreenTests(ScreenFixture fx) { this.fx = fx; }

        [Fact]
        public void EveryControlIsOnTheScreen_AndControlCreateLeftNoGaps()
        {
            fx.Ui(() =>
            {
                var s = fx.Screen;
                // Each private instance field whose type is a Control must be non-null and sit on
                // this screen; FindForm gives the form that contains the control.
                foreach (var f in typeof(HmiScreen).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    if (typeof(Control).IsAssignableFrom(f.FieldType))
                    {
                        var c = (Control)f.GetValue(s);
                        Assert.True(c != null && c.FindForm() == s, f.Name);
                    }
                // Slots 5 to 12 of lblJisi are left empty on purpose; every other one is a label on the screen.
                var jisi = TestUtil.Get<Label[]>(s, "lblJisi");
                // The equality requires null exactly in slots 5 to 12: slot 4 must hold a label
                // and slot 5 must be null.
                for (int i = 0; i < jisi.Length; i++) Assert.True((i >= 5 && i <= 12) == (jisi[i] == null), "lblJisi[" + i + "]");
                Assert.DoesNotContain(null, TestUtil.Get<Label[]>(s, "lblblock"));
                Assert.DoesNotContain(null, TestUtil.Get<Label[]>(s, "lblLaser"));
                var keys = TestUtil.Get<Button[]>(s, "btnKey");
                // The key array must have null in exactly slots 6, 7 and 11, and nowhere else.
                Assert.Equal(new[] { 6, 7, 11 }, Enumerable.Range(0, keys.Length).Where(i => keys[i] == null));
            });
        }

        [Fact]
        public void ClickOnGridRow_SelectsIt_CaptionRowIsNotARow()
        {
            fx.Ui(() =>
            {
                var s = fx.Screen;
                var g = TestUtil.Get<C1FlexGrid>(s, "GridSchJisi");
                // Row height is taken as the client height split evenly over the rows. For
                // example, 120 pixels over 6 rows gives h 20, and row 3's middle is at y 70.
                int h = g.ClientSize.Height / g.Rows.Count;
                try
                {
                    s.jisi.strYD_PILING_GP = "H";
                    // Column 4 of rows 1 to 5 gets a material number; the caption row 0 keeps its
                    // header text.
                    for (int r = 1; r <= 5; r++) g.SetData(r, 4, "MAT" + r);
                    Click(g, 3 * h + h / 2);
                    Assert.Equal(3, g.Row);
                    // The click shows up in three places: the grid's current row, the static
                    // intSelectNum and row 3's yellow back colour.
                    Assert.Equal(3, HmiScreen.intSelectNum);
                    Assert.Equal(Color.Yellow, g.Rows[3].StyleNew.BackColor);
                    Assert.Equal(Color.White, g.Rows[1].StyleNew.BackColor);
                    Click(g, h / 2);                          // the caption row
                    Assert.Equal(3, HmiScreen.intSelectNum);
                    Assert.Equal("재료번호", g[0, 4]);
                    // Clearing the piling rows drops their data and colour.
                    TestUtil.Call(s, "PilingDataClear");
                    // The clear keeps the caption row plus five data rows and only blanks their
                    // contents.
                    Assert.Equal(6, g.Rows.Count);
                    Assert.Null(g[3, 4]);
                    Assert.Equal(Color.White, g.Rows[3].StyleNew.BackColor);
                }
                finally { s.jisi.TcClear(); HmiScreen.intSelectNum = 1; }
            });
        }

        static void Click(Control c, int y)
        {
            // The protected handlers run directly, first mouse-down at (10, y) and then click, in
            // the order of a real left click.
            TestUtil.Call(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, y, 0));
            TestUtil.Call(c, "OnClick", EventArgs.Empty);
        }

        /// <summary>A sample host telegram in as the host link hands it on; edit changes it first.</summary>
        static void Press(HmiScreen s, string control)
        {
            // OnClick is called through reflection, so labels such as the list title can be
            // pressed as well as buttons.
            TestUtil.Call(TestUtil.Get<Control>(s, control), "OnClick", EventArgs.Empty);
        }

        void ClearJob()
        {
            // The job state is reset off the UI thread, and the grid, piling rows and job list are
            // reset on it.
            Common.strJobState = "wait";
            fx.Ui(() => { TestUtil.Call(fx.Screen, "DataClear"); TestUtil.Call(fx.Screen, "PilingDataClear"); fx.Screen.List.TcClear(); });
        }

        [Fact]
        public void JobListIn_TitleBlinksWhileOrdersWait()
        {
            var s = fx.Screen;
            TestUtil.HostIn("joblist.txt");
            // The link flag is saved here and put back after the ticks.
            bool was = Common.bTcpStat;
            var c = fx.Ui(() => Enumerable.Range(0, 4).Select(i =>
            {
                // The flag is set again before every tick because the screen's background host
                // link can clear it between ticks.
                Common.bTcpStat = true;
                // Only the fourth tick runs with an empty list.
                if (i == 3) s.List.TcClear();
                TestUtil.Call(s, "timer1_Tick", null, EventArgs.Empty);
                return TestUtil.Get<Label>(s, "lblJisiListTitle").BackColor;
            }).ToList());
            Common.bTcpStat = was;
            // The first two ticks must show orange and green in either order; sorting by colour
            // name makes the check independent of the phase the blink starts in.
            Assert.Equal(new[] { Color.DarkOrange, Color.LawnGreen }, new[] { c[0], c[1] }.OrderBy(x => x.Name));
            // The third tick repeats the first, so the title alternates between the two colours.
            Assert.Equal(c[0], c[2]);
            // With no orders waiting, the title rests on light gray.
            Assert.Equal(Color.LightGray, c[3]);
        }

        // A click on the list title opens CrJisiList modally: one order chosen sends the choice, several the piling telegram,
        // a cancel nothing.
        [Theory]
        [InlineData("btnSelect_Click", new[] { 3 }, "CM1PB09YCR2011WS2400014C24013100000000014S", "일반 작업을 선택하였습니다")]
        [InlineData("btnPiling_Click", new[] { 0, 2 }, "CM1PB10YCR2012 PC24013100000000011PL240131002101C24013100000000013PL240131002302", "파일링 작업을 선택하였습니다")]
        [InlineData("btnCancel_Click", new int[0], null, "작업지시 선택 취소되었습니다")]
        public void ListChoice_SendsOneOrPilingOrNothing(string button, int[] rows, string tc, string msg)
        {
            var s = fx.Screen;
            var sent = new List<string>();
            // Frames beginning "SRCRN01" are ignored. The 23 characters after the first 7 are cut
            // out, so the expected text is the header code followed by the body. The lock guards
            // the list in case the event is raised off the test thread.
            TransEventHandler cap = a => { if (!a.TransMsg.StartsWith("SRCRN01")) lock (sent) sent.Add(a.TransMsg.Remove(7, 23).TrimEnd()); };
            Common.strMode = "1"; Common.strJobState = "wait";
            TestUtil.HostIn("joblist.txt");
            EventTrans.transHmiTcp += cap;
            try
            {
                // Pressing the title opens the dialog; the callback selects the given rows and
                // then runs the named button handler.
                TestUtil.Modal<CrJisiList>(fx, () => Press(s, "lblJisiListTitle"), d =>
                {
                    var lv = TestUtil.Get<ListView>(d, "lvList");
                    Assert.Equal(4, lv.Items.Count);
                    foreach (int r in rows) lv.Items[r].Selected = true;
                    TestUtil.Call(d, button, null, EventArgs.Empty);
                });
            }
            finally { EventTrans.transHmiTcp -= cap; ClearJob(); }
            // One order sends one frame, two orders send one piling frame, and cancel sends
            // nothing.
            Assert.Equal(tc == null ? new string[0] : new[] { tc }, sent);
            Assert.EndsWith(msg, fx.Ui(() => TestUtil.Text(s, "Local_Msg")));
        }

        [Theory]
        [InlineData("C24013100000000001", "wait")]      // the cancelled order is in the list: back to wait
        [InlineData("C24013100000000099", "up")]
        public void PendingCancel_MatchingTheNextList_ReturnsCraneToWait(string firstId, string state)
        {
            var s = fx.Screen;
            bool was = Common.bTcpStat;
            TestUtil.HostIn("pickup.txt");
            try
            {
                // The screen's own host link retries in the background and clears bTcpStat: set it on the UI thread.
                fx.Ui(() => { Common.bTcpStat = true; Press(s, "btn_SelectCancle"); });   // sends the cancel of C24013100000000001, keeps it pending
                // The second list either contains the cancelled order's ID or does not. When it
                // does, the state returns to "wait"; when it does not, the pick-up order stays and
                // its place CA010102 remains shown.
                TestUtil.HostIn("joblist.txt", l => l.Replace("C24013100000000011", firstId));
                Assert.Equal(state, Common.strJobState);
                Assert.Equal(state == "up" ? "CA010102" : "", fx.Ui(() => TestUtil.Text(s, "lbl_NOW_JOB_UP")));
            }
            finally { Common.bTcpStat = was; TestUtil.Set(s, "strSCHE_ID_Cancle", ""); ClearJob(); }
        }

        [Fact]
        public void LinkMonitor_ShowsLogLines_AndStopsListeningWhenClosed()
        {
            var s = fx.Screen;
            CommStat m = fx.Ui(() =>
            {
                // Typing "9" in the test box and pressing its button opens the link monitor;
                // Single also checks that exactly one monitor is open.
                TestUtil.Get<TextBox>(s, "textBox1").Text = "9";
                TestUtil.Get<Button>(s, "button1").PerformClick();
                return Application.OpenForms.OfType<CommStat>().Single();
            });
            try
            {
                // Each log event is raised from the test thread, and the screen keeps the latest
                // line of each link in its own field.
                EventTrans.OnTransTcpLog(new TransEventArgs { TransMsg = "송신 지시요구 SIZE[ 40]" });
                EventTrans.OnTransTcpLog(new TransEventArgs { TransMsg = "수신 기타로그 SIZE[ 50]" });
                EventTrans.OnTransPlcLog(new TransEventArgs { TransMsg = "D00000FF03FF00" });
                EventTrans.OnTransDz2Log(new TransEventArgs { TransMsg = "000003E8" });
                Assert.Equal("송신 지시요구 SIZE[ 40]", s.strSendMsg);
                Assert.Equal("수신 기타로그 SIZE[ 50]", s.strRcvMsg);
                Assert.Equal("D00000FF03FF00", s.strRcvMsgPLC);
                Assert.Equal("000003E8", s.strGzMsg);
                fx.Ui(() =>
                {
                    // One monitor tick copies the screen's latest lines into its labels, and shows
                    // normal or fault text from bTcpStat.
                    TestUtil.Call(m, "timer1_Tick", null, EventArgs.Empty);
                    Assert.Equal(s.strSendMsg, m.Controls["lblMsg0"].Text);
                    Assert.Equal(Common.bTcpStat ? "정상" : "이상", m.Controls["lblStat0"].Text);
                });
            }
            finally { fx.Ui(() => m.Close()); }
            EventTrans.OnTransTcpLog(new TransEventArgs { TransMsg = "송신 위치정보" });
            // After the monitor closes, a new log line no longer reaches strSendMsg.
            Assert.Equal("송신 지시요구 SIZE[ 40]", s.strSendMsg);
            // The stored lines are blanked for later tests.
            s.strSendMsg = s.strRcvMsg = s.strRcvMsgPLC = s.strGzMsg = "";
        }

        [Theory]
        [InlineData("btnDZLASER_INFO", false, DialogResult.Yes, "DZ")]
        [InlineData("btnDZLASER_INFO2", false, DialogResult.Yes, "DZ2")]   // DZ2's link is not opened with one grab: no crash
        [InlineData("btnDZLASER_INFO", false, DialogResult.No, null)]
        [InlineData("btnDZLASER_INFO2", true, DialogResult.Yes, null)]   // orange: no reset offered
        public void HeightReset_AfterConfirmation_SendsZeroToItsLaser(string button, bool orange, DialogResult answer, string link)
        {
            var s = fx.Screen;
            var sent = new List<string>();
            string asked = null;
            // The DZ or DZ2 tag on each captured frame shows which laser link the reset went to.
            TransEventHandler dz = e => sent.Add("DZ " + e.TransMsg), dz2 = e => sent.Add("DZ2 " + e.TransMsg);
            EventTrans.transHmiDz += dz; EventTrans.transHmiDz2 += dz2;
            try
            {
                // The colour is set first because an orange button offers no reset and opens no
                // box.
                fx.Ui(() => TestUtil.Get<Button>(s, button).BackColor = orange ? Color.DarkOrange : Color.LightGray);
                // The box's title is recorded, and the box closes with the answer for this case.
                TestUtil.Modal<Form>(fx, () => Press(s, button), box => { asked = box.Text; box.DialogResult = answer; });
            }
            finally
            {
                EventTrans.transHmiDz -= dz; EventTrans.transHmiDz2 -= dz2;
                // The button always goes back to light gray.
                fx.Ui(() => TestUtil.Get<Button>(s, button).BackColor = Color.LightGray);
            }
            Assert.Equal(orange ? null : "높이값 초기화", asked);
            // A confirmed reset sends exactly one frame to the chosen link: STX, a fixed body, ETX
            // and a trailing character.
            Assert.Equal(link != null ? new[] { link + " \x02" + "0100030050100" + "\x03" + "5" } : new string[0], sent);
        }

        // The test box: number-pad arrows move the calculated position by 500; 3 and 4 then the test button put the
        // crane on the pick-up or set-down target of the order.
        [Theory]
        [InlineData("", Keys.NumPad4, 29500, 5000, 0, 0)]
        [InlineData("", Keys.NumPad6, 30500, 5000, 0, 0)]
        [InlineData("", Keys.NumPad8, 30000, 5500, 0, 0)]
        [InlineData("", Keys.NumPad2, 30000, 4500, 0, 0)]
        [InlineData("3", Keys.None, 45000, 8000, 12000, 2500)]
        [InlineData("4", Keys.None, 25000, 5000, 9000, 1500)]
        public void TestBox_MovesTheCrane_OrPutsItOnTarget(string text, Keys key, int dx, int dy, int dy2, int dz)
        {
            var s = fx.Screen;
            TestUtil.HostIn("pickup.txt");
            try
            {
                // Every case starts from DX 30000 and DY 5000. NumPad4 therefore gives 30000 − 500
                // = 29500, and NumPad8 gives 5000 + 500 = 5500.
                Common.intDX = 30000; Common.intDY = 5000; Common.intDY2 = Common.intDZ = Common.intDZ2 = 0;
                fx.Ui(() =>
                {
                    var box = TestUtil.Get<TextBox>(s, "textBox1");
                    box.Text = text;
                    if (key != Keys.None) TestUtil.Call(box, "OnKeyDown", new KeyEventArgs(key));
                    else Press(s, "button1");
                    // The box is emptied so that no later press acts on this case's text.
                    box.Text = "";
                });
                // Both DZ fields are expected to take the same value.
                Assert.Equal(new[] { dx, dy, dy2, dz, dz }, new[] { Common.intDX, Common.intDY, Common.intDY2, Common.intDZ, Common.intDZ2 });
            }
            finally { ClearJob(); }
        }

        [Fact]
        public void ExitButton_ClosesTheScreen()
        {
            var s = fx.Screen;
            CloseReason? reason = null;
            // Cancelling the close keeps the shared screen open for the remaining tests, while the
            // close reason is still recorded.
            FormClosingEventHandler keep = (o, e) => { reason = e.CloseReason; e.Cancel = true; };   // the shared screen stays open
            fx.Ui(() => { s.FormClosing += keep; Press(s, "button2"); s.FormClosing -= keep; });
            Assert.Equal(CloseReason.UserClosing, reason);
        }
    }
}
