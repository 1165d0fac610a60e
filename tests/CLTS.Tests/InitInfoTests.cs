using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CLTS.Tests
{
    /// <summary>
    /// InitInfo against the database stand-in (run inside stubs/in-hosts.sh, which gives this host the sample
    /// crane's 172.x address), and the interlock zones it reads from TB_TRANS_INFO as the screen uses them.
    /// </summary>
    [Collection("screen")]
    public class InitInfoTests
    {
        readonly ScreenFixture fx;
        public InitInfoTests(ScreenFixture fx) { this.fx = fx; }

        [Fact]
        public void ReqInitInfo_ReadsTheCraneByThisHostsAddress_AndItsBaysInterlockZones()
        {
            var init = new InitInfo();
            Assert.True(init.Req_InitInfo("127.0.0.1"), init.strErrMsg);
            Assert.Equal("172.29.99.21", init.CR_IP);
            Assert.Equal(new[] { "YCR201", "9101", "9107", "9108" }, new[] { init.CR_NAME, init.L2_PORT, init.GW_HEIGHT_PLC_PORT, init.GW_PLC_CD_PORT });
            Assert.Equal(new[] { "YCR201", "R", "0", "L" }, new[] { init.EQP_CD, init.PROB_STATUS, init.CRN_X_TP, init.CRN_OP_DIR });
            Assert.Equal(new[] { "300000", "40000" }, new[] { init.MAX_CROSS_CRD, init.MAX_FORWARD_CRD });
            Assert.Matches("^[0-9]{8}$", init.strDate);
            Assert.Matches("^[0-9]{6}$", init.strTime);

            Assert.Equal(3, init.ILNum);
            var zones = new Dictionary<string, string>();
            for (int i = 0; i < init.ILNum; i++)
                zones[init.IL_EQP_CD[i]] = string.Join(",", init.IL_STATUS[i], init.IL_SIDE[i], init.CROSS_CRD_START[i], init.CROSS_CRD_END[i],
                    init.CROSS_CRD_OFFSET[i], init.FORWARD_CRD_START[i], init.FORWARD_CRD_END[i], init.FORWARD_CRD_OFFSET[i]);
            Assert.Equal("L,L,20000,30000,500,0,10000,500", zones["DAPU01"]);
            Assert.Equal("R,R,60000,70000,500,0,10000,500", zones["DAPU02"]);
            Assert.Equal("R,L,120000,140000,1000,5000,25000,1000", zones["ABSB01"]);
            Assert.Null(init.IL_EQP_CD[3]);
        }

        [Fact]
        public void InterlockLightsShowTheStoredStates()
        {
            // After start: the piler (DAPU02) is stored released, the depiler (DAPU01) set.
            Assert.Equal(Color.DarkOrange, fx.Ui(() => TestUtil.Get<Label>(fx.Screen, "lbl_IL_Pick").BackColor));
            Assert.Equal(Color.LawnGreen, fx.Ui(() => TestUtil.Get<Label>(fx.Screen, "lbl_IL_Car").BackColor));
        }

        // Keys 8 to 10 ask first (their light: orange asks to set, green to release), then act on their zone. Only the
        // piler's request is sent: OnOffTcEdit knows the header of kind 0 only (the depiler and scarfing keys pass 1), and
        // SeekMachineZone knows only the DAPU zones, so ABSB01 is never found.
        [Theory]
        [InlineData("8", "lbl_IL_Pick", DialogResult.Yes, "파일러 I/L 설정", "DAPU02 파일러 인터락 설정 요청되었습니다", "YCR201DAPU02L")]
        [InlineData("8", "lbl_IL_Pick", DialogResult.No, "파일러 I/L 설정", "", null)]
        [InlineData("9", "lbl_IL_Car", DialogResult.Yes, "디파일러 I/L 해제", "DAPU01 디파일러 인터락 해제 요청되었습니다", null)]
        [InlineData("10", "lbl_IL_Sca", DialogResult.Yes, "스카핑 I/L 해제", "초기정보에 핸드스카핑 인터락 구간이 없습니다", null)]
        public void InterlockKeys_AfterConfirmation_ActOnTheirZones(string no, string light, DialogResult answer, string asked, string msg, string tail)
        {
            var s = fx.Screen;
            var sent = new List<string>();
            string caption = null;
            TransEventHandler cap = e => { if (!e.TransMsg.StartsWith("SRCRN01")) sent.Add(e.TransMsg); };
            var saved = fx.Ui(() => TestUtil.Get<Label>(s, light).BackColor);
            EventTrans.transHmiTcp += cap;
            try
            {
                fx.Ui(() =>
                {
                    TestUtil.Get<Label>(s, light).BackColor = no == "8" ? Color.DarkOrange : Color.LawnGreen;
                    TestUtil.Get<Control>(s, "Local_Msg").Text = "";
                    TestUtil.Set(s, "mach_gbn", -1);        // as the sample pick-up order (yard CA0101) leaves it
                });
                TestUtil.Modal<Form>(fx, () => TestUtil.Call(s, "KeyEdit", no, false), box => { caption = box.Text; box.DialogResult = answer; });
                Assert.Equal(asked, caption);
                Assert.EndsWith(msg, fx.Ui(() => TestUtil.Text(s, "Local_Msg")));
                if (tail == null) Assert.Empty(sent);
                else
                {
                    Assert.StartsWith(Common.strSndHeader8, Assert.Single(sent));
                    Assert.EndsWith(tail, sent[0]);
                }
            }
            finally
            {
                EventTrans.transHmiTcp -= cap;
                fx.Ui(() => TestUtil.Get<Label>(s, light).BackColor = saved);
            }
        }
    }
}
