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
        public void InterlockLightsShowTheStoredStates_AndKeys8To10ActOnTheirZones()
        {
            var s = fx.Screen;
            // After start: the piler (DAPU02) is stored released, the depiler (DAPU01) set.
            Assert.Equal(Color.DarkOrange, fx.Ui(() => TestUtil.Get<Label>(s, "lbl_IL_Pick").BackColor));
            Assert.Equal(Color.LawnGreen, fx.Ui(() => TestUtil.Get<Label>(s, "lbl_IL_Car").BackColor));

            var lights = new[] { "lbl_IL_Pick", "lbl_IL_Car", "lbl_IL_Sca" };
            var saved = fx.Ui(() => System.Array.ConvertAll(lights, l => TestUtil.Get<Label>(s, l).BackColor));
            var sent = new List<string>();
            TransEventHandler cap = e => sent.Add(e.TransMsg);
            EventTrans.transHmiTcp += cap;
            try
            {
                // A grey light asks no confirmation, so the keys go straight to their zone.
                string Key(string no, string light)
                {
                    return fx.Ui(() =>
                    {
                        TestUtil.Get<Label>(s, light).BackColor = Color.Gray;
                        TestUtil.Set(s, "mach_gbn", 0);          // as after a job at the piler
                        TestUtil.Call(s, "KeyEdit", no, false);
                        return TestUtil.Text(s, "Local_Msg");
                    });
                }
                // Piler: DAPU02 is released, so a lock request goes to the host.
                Assert.Contains("DAPU02 파일러 인터락 설정 요청되었습니다", Key("8", "lbl_IL_Pick"));
                Assert.Single(sent);
                Assert.StartsWith(Common.strSndHeader8, sent[0]);
                Assert.EndsWith("YCR201DAPU02L", sent[0]);
                // Depiler: DAPU01 is set, so a release is asked, but OnOffTcEdit refuses its header kind 1 and sends nothing.
                Assert.Contains("DAPU01 디파일러 인터락 해제 요청되었습니다", Key("9", "lbl_IL_Car"));
                Assert.Single(sent);
                // Scarfing: SeekMachineZone knows only the DAPU zones, so ABSB01 is never found and nothing is sent.
                Assert.Contains("초기정보에 핸드스카핑 인터락 구간이 없습니다", Key("10", "lbl_IL_Sca"));
                Assert.Single(sent);
            }
            finally
            {
                EventTrans.transHmiTcp -= cap;
                fx.Ui(() => { for (int i = 0; i < lights.Length; i++) TestUtil.Get<Label>(s, lights[i]).BackColor = saved[i]; });
            }
        }
    }
}
