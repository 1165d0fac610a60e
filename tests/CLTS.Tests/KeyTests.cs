using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace CLTS.Tests
{
    /// <summary>The operator's keys (KeyEdit and its buttons, the keyboard, the bed choice) and what they send to the host.</summary>
    [Collection("screen")]
    public class KeyTests
    {
        const string NoLink = "상위서버와 연결되어 있지 않습니다";
        readonly ScreenFixture fx;
        HmiScreen S { get { return fx.Screen; } }

        public KeyTests(ScreenFixture fx)
        {
            this.fx = fx;
        }

        /// <summary>Runs a on the UI thread with the host link up or down and the 3 s guard passed; returns the telegrams sent (no position reports).</summary>
        List<string> Sent(Action a, bool link = true)
        {
            var sent = new List<string>();
            TransEventHandler h = e => { if (!e.TransMsg.StartsWith("SRCRN01")) sent.Add(e.TransMsg); };
            TestUtil.Set(S, "oldTime", DateTime.MinValue);
            EventTrans.transHmiTcp += h;
            // The screen's own host link retries in the background and clears bTcpStat on each
            // failure, so the flag is set on the UI thread just before the keys.
            try { fx.Ui(() => { TestUtil.Get<Control>(S, "Local_Msg").Text = ""; Common.bTcpStat = link; a(); }); }
            finally { EventTrans.transHmiTcp -= h; Common.bTcpStat = false; }
            return sent;
        }

        /// <summary>A host job order from stubs/yard/telegrams, in as the host link hands it on.</summary>
        void Key(char c) { TestUtil.Call(S, "OnKeyPress", new KeyPressEventArgs(c)); }

        void Click(string button) { TestUtil.Get<Button>(S, button).PerformClick(); }

        /// <summary>Clears the bed choice, then for each key picks grid row 2, 3, ... and presses it.</summary>
        void Beds(string keys)
        {
            TestUtil.Get<RadioButton>(S, "radioButton4").Checked = true;
            for (int i = 0; i < keys.Length; i++) { HmiScreen.intSelectNum = i + 2; Key(keys[i]); }
        }

        string Local { get { return fx.Ui(() => TestUtil.Text(S, "Local_Msg")); } }
        object Cell(int row) { return fx.Ui(() => TestUtil.Get<C1FlexGrid>(S, "GridSchJisi")[row, 3]); }

        void Done()
        {
            TestUtil.Call(S, "PilingDataClear");
            S.jisi.TcClear();
            HmiScreen.intSelectNum = 1;
            Common.strJobState = "wait";
        }

        // Pick-up order: DX 45000, DY 8000, DY2 12000 (grab class B). A second press within 3 s sends nothing.
        [Theory]
        [InlineData("wait", false, "권상 작업 상태가 아닙니다")]
        [InlineData("up", true, "권상 위치가 허용범위를 벗어났습니다")]
        [InlineData("up", false, "권상실적을 송신 하였습니다")]
        public void PickUpKey_RefusedOutOfStateOrTolerance_ElseSentOnce(string state, bool onLimit, string msg)
        {
            TestUtil.HostIn("pickup.txt");
            try
            {
                Common.strJobState = state; Common.strMode = "1";
                Common.intDX = onLimit ? TestUtil.Get<int>(S, "intPickTolDxPlus") : S.jisi.intUP_CVRING_ALW;
                Common.intDY = 8000; Common.intDY2 = 12000; Common.intDZ = 2500; Common.intWeight = 12345;
                var sent = Sent(() => { Key('1'); Key('1'); });
                Assert.EndsWith(msg, Local);
                if (state == "up" && !onLimit)
                {
                    string f = Assert.Single(sent).Remove(7, 23);
                    Assert.StartsWith("CM1PB05YCR20112S2400001C24013100000000001CA010102  0245000 8000  12000 02500", f);
                    Assert.EndsWith("0012345", f);
                }
                else Assert.Empty(sent);
            }
            finally { Done(); }
        }

        // Set-down order, piling group H: row 1 is CB020101, rows 2 and 3 wait for a bed (keys 5-7 = beds 01-03).
        [Theory]
        [InlineData("up", false, "", "권하 작업 상태가 아닙니다")]
        [InlineData("down", true, "67", "권하 위치가 허용범위를 벗어났습니다")]
        [InlineData("down", false, "6", "권하 베드를 선택해 주세요")]     // row 3 unchosen
        [InlineData("down", false, "65", "권하 베드를 선택해 주세요")]    // row 3 = row 1
        [InlineData("down", false, "67", "권하실적을 송신 하였습니다")]
        public void SetDownKey_NeedsDownStateToleranceAndDistinctBeds(string state, bool onLimit, string beds, string msg)
        {
            TestUtil.HostIn("setdown.txt");
            try
            {
                Assert.Equal("권하 베드 선택", Cell(3));
                Common.strJobState = state; Common.strMode = "1";
                Common.intDX = onLimit ? TestUtil.Get<int>(S, "intPutTolDxMinus") : S.jisi.intDOWN_CVRING_ALW;
                Common.intDY = 6000; Common.intDZ = 0;
                var sent = Sent(() => { Beds(beds); Key('2'); Key('2'); });
                Assert.EndsWith(msg, Local);
                if (msg.StartsWith("권하실적"))
                {
                    string f = Assert.Single(sent).Remove(7, 23);
                    Assert.StartsWith("CM1PB06YCR20114S2400002C24013100000000002CB020103  0152000 6000  00000", f);
                    Assert.Contains("PL2401310011CB020101  PL2401310012CB020102  PL2401310013CB020103  ", f);
                }
                else Assert.Empty(sent);
            }
            finally { Done(); }
        }

        // Clicking the bed already checked still writes it into the chosen row (its Click handler).
        [Fact]
        public void ClickOnCheckedBed_WritesTheChosenRow()
        {
            TestUtil.HostIn("setdown.txt");
            try
            {
                fx.Ui(() =>
                {
                    var bed3 = TestUtil.Get<RadioButton>(S, "radioButton3");
                    bed3.Checked = true;
                    HmiScreen.intSelectNum = 2;
                    bed3.PerformClick();
                });
                Assert.Equal("CB020103", Cell(2));
            }
            finally { Done(); }
        }

        [Theory]
        [InlineData("btn_REQ_INIT", null)]
        [InlineData("btn_REQ_ONOFFMODE", "CM1PB03YCR2012")]
        [InlineData("btn_REQ_FAULT", "CM1PB04YCR201B0000")]
        [InlineData("btn_REQ_JOB", "CM1PB02YCR2011WS2400001C24013100000000001")]
        public void RequestKeys_SendTheirTelegram_AllButInitRefusedWithoutHostLink(string button, string frame)
        {
            TestUtil.HostIn("pickup.txt");
            try
            {
                Common.strJobState = "wait"; Common.strMode = "1"; Common.strFault = "R";
                var sent = Sent(() => Click(button));
                if (frame == null) Assert.Empty(sent);
                else Assert.StartsWith(frame, Assert.Single(sent).Remove(7, 23));
                Assert.Empty(Sent(() => Click(button), false));
                Assert.Equal(frame != null, Local.EndsWith(NoLink));
            }
            finally { Done(); }
        }

        // Forced pick-up asks for the sheets in UP_REQ_NUM (driven by TestUtil.Modal), with the bed chosen (key 6).
        [Theory]
        [InlineData("btnNum3", "강제 권상위치를 요청하였습니다")]
        [InlineData("btnCancel", "작업매수 선택이 취소되었습니다")]
        public void ForcedPickUp_SendsChosenSheets_CancelSendsNothing(string button, string msg)
        {
            Common.strJobState = "wait"; Common.intDX = 52000; Common.intDY = 6000; Common.intDZ = 0;
            var sent = Sent(() =>
            {
                Beds("6");
                TestUtil.Modal<UP_REQ_NUM>(fx, () => Click("btn_FORCE_TAKE_UP"), d => ((Button)d.Controls[button]).PerformClick());
            });
            Assert.EndsWith(msg, Local);
            if (button == "btnCancel") Assert.Empty(sent);
            else Assert.Equal("CM1PB12YCR2010252000 6000  0    3 ", Assert.Single(sent).Remove(7, 23));
        }

        [Theory]
        [InlineData("up", "권하 작업 상태가 아닙니다")]
        [InlineData("down", "강제권하 실적을 요청하였습니다")]
        public void ForcedSetDown_OnlyInDownState(string state, string msg)
        {
            TestUtil.HostIn("setdown.txt");
            try
            {
                Common.strJobState = state; Common.strMode = "1"; Common.intDX = 52000; Common.intDY = 6000; Common.intDZ = 0;
                var sent = Sent(() => { Beds("6"); Click("btn_FORCE_TAKE_DOWN"); });
                Assert.EndsWith(msg, Local);
                if (state == "down") Assert.Equal("CM1PB08YCR20113S2400002C240131000000000020252000 6000  0    ", Assert.Single(sent).Remove(7, 23));
                else Assert.Empty(sent);
            }
            finally { Done(); }
        }

        // 선택취소 sends the held order with class C, only in the up state and with the host link.
        [Theory]
        [InlineData("up", true, "CM1PB09YCR20111S2400001C24013100000000001C")]
        [InlineData("down", true, null)]
        [InlineData("up", false, null)]
        public void SelectCancel_SendsOnlyInUpStateWithLink(string state, bool link, string frame)
        {
            TestUtil.HostIn("pickup.txt");
            try
            {
                Common.strJobState = state; Common.strMode = "1";
                var sent = Sent(() => Click("btn_SelectCancle"), link);
                if (frame == null) Assert.Empty(sent);
                else Assert.Equal(frame, Assert.Single(sent).Remove(7, 23));
                Assert.Equal(!link, Local.EndsWith(NoLink));
            }
            finally { Done(); }
        }
    }
}
