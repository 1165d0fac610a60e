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
    /// <summary>The screen's controls (InitializeComponent), the job grid and the three dialogs it opens.</summary>
    [Collection("screen")]
    public class ScreenTests
    {
        readonly ScreenFixture fx;
        public ScreenTests(ScreenFixture fx) { this.fx = fx; }

        [Fact]
        public void EveryControlIsOnTheScreen_AndControlCreateLeftNoGaps()
        {
            fx.Ui(() =>
            {
                var s = fx.Screen;
                foreach (var f in typeof(HmiScreen).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    if (typeof(Control).IsAssignableFrom(f.FieldType))
                    {
                        var c = (Control)f.GetValue(s);
                        Assert.True(c != null && c.FindForm() == s, f.Name);
                    }
                // Slots 5 to 12 of lblJisi are left empty on purpose; every other one is a label on the screen.
                var jisi = TestUtil.Get<Label[]>(s, "lblJisi");
                for (int i = 0; i < jisi.Length; i++) Assert.True((i >= 5 && i <= 12) == (jisi[i] == null), "lblJisi[" + i + "]");
                Assert.DoesNotContain(null, TestUtil.Get<Label[]>(s, "lblblock"));
                Assert.DoesNotContain(null, TestUtil.Get<Label[]>(s, "lblLaser"));
                var keys = TestUtil.Get<Button[]>(s, "btnKey");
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
                int h = g.ClientSize.Height / g.Rows.Count;
                try
                {
                    s.jisi.strYD_PILING_GP = "H";
                    for (int r = 1; r <= 5; r++) g.SetData(r, 4, "MAT" + r);
                    Click(g, 3 * h + h / 2);
                    Assert.Equal(3, g.Row);
                    Assert.Equal(3, HmiScreen.intSelectNum);
                    Assert.Equal(Color.Yellow, g.Rows[3].StyleNew.BackColor);
                    Assert.Equal(Color.White, g.Rows[1].StyleNew.BackColor);
                    Click(g, h / 2);                          // the caption row
                    Assert.Equal(3, HmiScreen.intSelectNum);
                    Assert.Equal("재료번호", g[0, 4]);
                    // Clearing the piling rows drops their data and colour.
                    TestUtil.Call(s, "PilingDataClear");
                    Assert.Equal(6, g.Rows.Count);
                    Assert.Null(g[3, 4]);
                    Assert.Equal(Color.White, g.Rows[3].StyleNew.BackColor);
                }
                finally { s.jisi.TcClear(); HmiScreen.intSelectNum = 1; }
            });
        }

        static void Click(Control c, int y)
        {
            TestUtil.Call(c, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, y, 0));
            TestUtil.Call(c, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Puts three orders in the job list, clicks the list title (which opens CrJisiList modally),
        /// lets drive make the choice from a timer inside the dialog, and returns what went to the host.
        /// </summary>
        List<string> ChooseFromList(Action<CrJisiList, ListView> drive)
        {
            var sent = new List<string>();
            TransEventHandler cap = a => { lock (sent) sent.Add(a.TransMsg); };
            var list = fx.Screen.List;
            for (int i = 0; i < 3; i++)
            {
                list.strCR_OP_INDI_ID[i] = "ORD" + i; list.strSCHE_CD[i] = "SC" + i;
                list.strMATL_NO[i] = "MAT" + i; list.strPI_DAN[i] = (i + 1).ToString();
            }
            EventTrans.transHmiTcp += cap;
            try
            {
                fx.Ui(() =>
                {
                    var t = new Timer { Interval = 50 };
                    t.Tick += (o, e) =>
                    {
                        var d = Application.OpenForms.OfType<CrJisiList>().FirstOrDefault();
                        if (d == null) return;
                        t.Stop();
                        try { drive(d, TestUtil.Get<ListView>(d, "lvList")); }
                        finally { d.Close(); }
                    };
                    t.Start();
                    TestUtil.Call(TestUtil.Get<Label>(fx.Screen, "lblJisiListTitle"), "OnClick", EventArgs.Empty);
                    t.Dispose();
                });
            }
            finally { EventTrans.transHmiTcp -= cap; list.TcClear(); }
            return sent;
        }

        [Fact]
        public void ListChoiceOfTwoOrders_FillsPiling_AndSendsPilingTelegram()
        {
            var s = fx.Screen;
            var sent = ChooseFromList((d, lv) =>
            {
                Assert.Equal(3, lv.Items.Count);
                lv.Items[0].Selected = true;
                lv.Items[2].Selected = true;
                TestUtil.Call(d, "btnPiling_Click", null, EventArgs.Empty);
            });
            Assert.Equal(2, CrJisiList.intseletGridGasNum);
            Assert.Equal("P", CrJisiList.strPILING_GP);
            Assert.Equal(new[] { "ORD0", "ORD2", "", "", "" }, s.PIL_ID);
            Assert.Equal(new[] { "MAT0", "MAT2", "", "", "" }, s.PIL_NO);
            Assert.Equal(new[] { "1", "3", "", "", "" }, s.PIL_DAN);
            Assert.Equal(2, s.PIL_NUM);
            Assert.Equal("P", s.PIL_GBN);
            var tc = Assert.Single(sent);
            Assert.StartsWith(Common.strSndHeader10, tc);
            Assert.Contains("ORD2", tc);
            fx.Ui(() => TestUtil.Call(s, "PilingDataClear"));
        }

        [Fact]
        public void ListCancelled_SendsNothing()
        {
            var sent = ChooseFromList((d, lv) => TestUtil.Call(d, "btnCancel_Click", null, EventArgs.Empty));
            Assert.Equal(100, CrJisiList.intSeletGrid);
            Assert.Empty(sent);
            Assert.Contains("작업지시 선택 취소되었습니다", fx.Ui(() => TestUtil.Text(fx.Screen, "Local_Msg")));
        }

        [Theory]
        [InlineData("btnNum3", 3)]
        [InlineData("btnCancel", 0)]
        public void SheetDialog_HoldsChoiceOrZero(string button, int sheets)
        {
            fx.Ui(() =>
            {
                Common.intUP_REQ_SH = 9;
                using (var d = new UP_REQ_NUM())
                {
                    d.Show();
                    ((Button)d.Controls[button]).PerformClick();
                    d.Close();
                }
                Assert.Equal(sheets, Common.intUP_REQ_SH);
            });
        }

        [Fact]
        public void LinkMonitor_ShowsLogLines_AndStopsListeningWhenClosed()
        {
            var s = fx.Screen;
            CommStat m = fx.Ui(() =>
            {
                TestUtil.Get<TextBox>(s, "textBox1").Text = "9";
                TestUtil.Get<Button>(s, "button1").PerformClick();
                return Application.OpenForms.OfType<CommStat>().Single();
            });
            try
            {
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
                    TestUtil.Call(m, "timer1_Tick", null, EventArgs.Empty);
                    Assert.Equal(s.strSendMsg, m.Controls["lblMsg0"].Text);
                    Assert.Equal(Common.bTcpStat ? "정상" : "이상", m.Controls["lblStat0"].Text);
                });
            }
            finally { fx.Ui(() => m.Close()); }
            EventTrans.OnTransTcpLog(new TransEventArgs { TransMsg = "송신 위치정보" });
            Assert.Equal("송신 지시요구 SIZE[ 40]", s.strSendMsg);
            s.strSendMsg = s.strRcvMsg = s.strRcvMsgPLC = s.strGzMsg = "";
        }
    }
}
