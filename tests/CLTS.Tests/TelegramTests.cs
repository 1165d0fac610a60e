using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CLTS.Tests
{
    /// <summary>Telegram layouts: the sample host telegrams and the frames the screen sends.</summary>
    public class TelegramTests
    {
        /// <summary>The repository's folder (the one holding stubs/).</summary>
        public static string Root()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs/yard/telegrams"))) dir = dir.Parent;
            return dir.FullName;
        }

        /// <summary>Non-comment lines of a sample file in stubs/yard/telegrams.</summary>
        public static string[] Sample(string file) =>
            File.ReadAllLines(Path.Combine(Root(), "stubs/yard/telegrams", file)).Where(l => l.Length > 0 && !l.StartsWith("#")).ToArray();

        static readonly Dictionary<string, Type[]> Classes = new Dictionary<string, Type[]>
        {
            { "YPPMS01", new[] { typeof(TcRcvJisi), typeof(EditRcvJisi) } },
            { "YPPMS02", new[] { typeof(TcRcvInfo), typeof(EditRcvInfo) } },
            { "YPPMS03", new[] { typeof(TcRcvGuid), typeof(EditRcvGuid) } },
            { "YPPMS04", new[] { typeof(TcRcvList), typeof(EditRcvList) } },
        };

        static object Read(object edit, string field)
        {
            var name = field.Split('[');
            object v = TestUtil.Get<object>(edit, name[0]);
            return name.Length > 1 ? ((Array)v).GetValue(int.Parse(name[1].TrimEnd(']'))) : v;
        }

        // Each frame fills its class exactly (length field = layout), a field deep in it lands where the screen
        // reads it, trimmed and converted; TcClear blanks it again.
        [Theory]
        [InlineData("pickup.txt", "strYD_FROM_STL_NO[3]", "PL2401310002")]
        [InlineData("setdown.txt", "intDOWN_HEIT_ALW_MIN", "100")]
        [InlineData("reply-refused.txt", "strMSG", "PICK-UP RESULT REFUSED: LOCATION MISMATCH")]
        [InlineData("joblist.txt", "strPI_DAN[2]", "02")]
        [InlineData("joblist.txt", "strCR_OP_INDI_ID[4]", "")]
        public void SampleTelegramsFillTheFieldsTheScreenReads(string file, string field, string expected)
        {
            string line = Sample(file)[0];
            Type[] t = Classes[line.Substring(0, 7)];
            object tc = Activator.CreateInstance(t[0]), edit = Activator.CreateInstance(t[1]);
            byte[] b = Encoding.Default.GetBytes(line);
            Assert.Equal(Marshal.SizeOf(tc), b.Length);
            Assert.Equal(b.Length - 30, int.Parse(line.Substring(26, 4)));

            GCHandle h = GCHandle.Alloc(b, GCHandleType.Pinned);
            Marshal.PtrToStructure(h.AddrOfPinnedObject(), tc);
            h.Free();
            t[1].GetMethod("TcEdit").Invoke(edit, new[] { tc });
            Assert.Equal(expected, Convert.ToString(Read(edit, field)));

            ((EditRcv)edit).TcClear();
            Assert.Equal(field.StartsWith("str") ? "" : "0", Convert.ToString(Read(edit, field)));
        }

        // Header fields and body: each left-aligned, blank-padded, cut to width; the length
        // counts the body from EQP_CD on.
        [Fact]
        public void SentFramePadsCutsAndCountsTheBody()
        {
            var t = new TcSndJisi
            {
                strHeader = "CM1PB02", strRiseDate = "2024/01/31", strRiseTime = "09:30:00", strSystem = "I",
                EQP_CD = "YCR201", HNDL_MODE = "1", OP_TP = "W", SCHE_CD = "S1",
                CR_OP_INDI_ID = "C24013100000000001XX", CUR_CROSS_CRD = "45000", CUR_FORWARD_CRD = "-1234567",
            };
            Assert.Equal("CM1PB022024/01/3109:30:00I0046YCR2011WS1      C2401310000000000145000 -12345", t.TcEdit());

            t.TcClear();
            Assert.Equal(new string(' ', 26) + "0046" + new string(' ', 46), t.TcEdit());
        }
    }

    /// <summary>Telegrams as the screen joins them: host (job orders, replies, guides) and PLC frames in, buggy stop out.</summary>
    [Collection("screen")]
    public class TelegramScreenTests
    {
        readonly ScreenFixture fx;

        public TelegramScreenTests(ScreenFixture fx) { this.fx = fx; }

        string Text(string control) => fx.Ui(() => TestUtil.Text(fx.Screen, control));

        static readonly string[] JobLabels = { "lbl_NOW_JOB_NAME", "lbl_NOW_JOB_UP", "lbl_NOW_JOB_DOWN", "lbl_SLAB_NO1",
            "lbl_SLAB_NO1_THICK", "lbl_TR_STOP_LOC", "lbl_CARJOB_INFO_GBN", "lbl_CARJOB_INFO_NUM", "lbl_CARJOB_INFO_TERM", "lbl_CRANE_LOCATION_TARGET_DX" };

        // Pick-up (1, W) and set-down (2, 3) orders: state, message, job labels (slab, car job, target), tolerance,
        // grid, bed plan.
        static readonly Dictionary<string, string[]> Orders = new Dictionary<string, string[]>
        {
            { "pickup", new[] { "up", "권상", "YARD TO CAR|CA010102|DAPU0101|PL2401310001|25.000|일반작업|제품출하차량|12GA3456|4|45.00",
                "intPickTolDx", "45300/44700", "PL2401310001,", "PL2401300007,PL2401310001,,CA010102" } },
            { "setdown", new[] { "down", "권하", "PILER TO YARD|DAPU0201|CB020101|PL2401310011|20.000|횡행 작업|구내운송차량||0|52.00",
                "intPutTolDx", "52300/51700", "PL2401310011,권하 베드 선택", "PL2401290001,CB020102,CB020103,CB020101" } },
        };

        [Theory]
        [InlineData("pickup.txt")]
        [InlineData("pickup-W.txt")]
        [InlineData("setdown.txt")]
        [InlineData("setdown-3.txt")]
        public void JobOrderFillsTheScreen(string file)
        {
            var s = fx.Screen;
            var e = Orders[file.Split('.', '-')[0]];
            Common.strJobState = "wait";
            fx.Ui(() => TestUtil.Call(s, "PilingDataClear"));   // an order leaves grid rows 2-5 as they were
            TestUtil.HostIn(file);

            Assert.Equal(e[0], Common.strJobState);
            Assert.EndsWith(e[1] + " 작업지시를 수신 하였습니다", Text("Sever_Msg"));
            Assert.Equal(e[2], fx.Ui(() => string.Join("|", JobLabels.Select(c => TestUtil.Text(s, c)))));
            Assert.Equal(e[4], TestUtil.Get<int>(s, e[3] + "Plus") + "/" + TestUtil.Get<int>(s, e[3] + "Minus"));
            var g = TestUtil.Get<C1.Win.C1FlexGrid.C1FlexGrid>(s, "GridSchJisi");
            Assert.Equal(e[5], fx.Ui(() => g[1, 4] + "," + g[2, 3]));
            Assert.Equal(e[6], fx.Ui(() => string.Join(",", TestUtil.Get<Label[]>(s, "lblblock").Where(l => l.Visible).Select(l => l.Text))));
        }

        // Cancel (system D), finished (4), wait (C), unknown type and replies over a pick-up order: state, message
        // (a refusal's on the local line), order cleared or not.
        [Theory]
        [InlineData("cancel.txt", "up", "wait", "요청(수신)받은 작업이 취소 되었습니다", true)]
        [InlineData("finished.txt", "down", "wait", "권하 작업완료 수신 받았습니다", true)]
        [InlineData("wait.txt", "up", "wait", "작업정보 대기 수신 받았습니다", true)]
        [InlineData("unknown-type.txt", "up", "up", "정의되지 않은 작업진행 상태입니다", true)]
        [InlineData("reply-U.txt", "up", "down", "권상실적 처리 정상처리 되었습니다", false)]
        [InlineData("reply-D.txt", "down", "wait", "권하실적 처리 정상처리 되었습니다", true)]
        [InlineData("reply-F.txt", "down", "wait", "강제 권하실적 처리 정상처리 되었습니다", true)]
        [InlineData("reply-J.txt", "down", "wait", "크레인 작업정보 대기상태로 변경 되었습니다", true)]
        [InlineData("reply-B.txt", "up", "up", "처리결과 응답을 수신 하였습니다", false)]
        [InlineData("reply-E.txt", "up", "up", "처리결과 응답을 수신 하였습니다", false)]
        [InlineData("reply-refused.txt", "up", "up", "PICK-UP RESULT REFUSED: LOCATION MISMATCH", false)]
        public void HostTelegramsReachTheScreen(string file, string before, string after, string text, bool cleared)
        {
            TestUtil.HostIn("pickup.txt");
            fx.Ui(() => TestUtil.Get<Control>(fx.Screen, "Local_Msg").Text = "");
            Common.strJobState = before;
            TestUtil.HostIn(file);

            Assert.Equal(after, Common.strJobState);
            Assert.EndsWith(text, Text("Sever_Msg") + Text("Local_Msg"));
            Assert.Equal(cleared ? "" : "YARD TO CAR", Text("lbl_NOW_JOB_NAME"));
            // An accepted pick-up leaves only the set-down place lit.
            if (after == "down") Assert.Equal("White", fx.Ui(() => TestUtil.Get<Label>(fx.Screen, "lbl_NOW_JOB_UP").BackColor.Name));
        }

        // Fault (R) and mode (M) replies flip their state each time; the first one also clears the job.
        [Theory]
        [InlineData("reply-R.txt", "strFault", "R", "B", "크레인 고장 처리", "크레인 고장복구 처리")]
        [InlineData("reply-M.txt", "strMode", "1", "2", "OFF-LINE 변경 처리", "ON-LINE 변경 처리")]
        public void FaultAndModeRepliesFlipTheirStateEachTime(string file, string field, string from, string to, string first, string second)
        {
            var f = typeof(Common).GetField(field);
            f.SetValue(null, from);
            TestUtil.HostIn("pickup.txt");
            TestUtil.HostIn(file);
            Assert.Equal(new[] { to, "wait", "" }, new[] { (string)f.GetValue(null), Common.strJobState, Text("lbl_NOW_JOB_NAME") });
            Assert.EndsWith(first + " 되었습니다", Text("Sever_Msg"));

            TestUtil.HostIn(file);
            Assert.Equal(from, (string)f.GetValue(null));
            Assert.EndsWith(second + " 되었습니다", Text("Sever_Msg"));
        }

        // A guide's yard, bay, type and mode (unknown ones as errors) and source, in a message box.
        [Theory]
        [InlineData("11", "BOOK IN START")]
        [InlineData("22", "BOOK OUT END")]
        [InlineData("30", "BOOK 에러 MODE 에러")]
        public void GuideShowsItsTextInAMessageBox(string typeMode, string text)
        {
            var shown = new List<string>();
            TestUtil.Modal<Form>(fx, () => TestUtil.HostIn("guide.txt", l => l.Substring(0, 38) + typeMode + l.Substring(40)),
                box => shown.Add(TestUtil.Get<string>(box, "msgbox_text")));
            Assert.Equal(new[] { "C야드 B동 " + text + " 저장위치:CA0101" }, shown);
            Assert.EndsWith("가이드 정보를 수신 하였습니다", Text("Sever_Msg"));
        }

        [Theory]
        [InlineData("0000", "0001", "AUTO모드", "통키잠김")]
        [InlineData("C059", "0000", "MANUAL모드", "통키풀림")]
        public void PlcReplyShowsTongStateAndChecksItsCompleteCode(string complete, string word, string mode, string key)
        {
            Common.strTongMode = "A";
            TestUtil.Set(fx.Screen, "m_Str_Old_Plc_Send_Id", "PLC_RREQ");
            fx.Ui(() => TestUtil.Get<System.Windows.Forms.Control>(fx.Screen, "Local_Msg").Text = "");
            // op_mode, sb_state, sb_updown, tong_key, motor_state, target, hit, four spare
            string reply = "D00000FF03FF000030" + complete + word + "0001" + "0000" + word + "0001" + "0012" + "0012" + "0000000000000000";
            // A reply comes in on a live link (the screen's own PLC link retries in the background and clears the flag).
            fx.Ui(() => { Common.bSbPlcStat = true; EventTrans.OnTransPlcHmi(new TransEventArgs { TransMsg = reply, TransByte = Encoding.Default.GetBytes(reply) }); });

            Assert.Equal(mode, Text("lblTongMode"));
            Assert.Equal(key, Text("lblTongKey"));
            Assert.Equal("12", Text("lbl_Soft_LOCATION_NOW"));
            Assert.Equal(complete != "0000", Text("Local_Msg").EndsWith("PLC 읽기 실패!"));
        }

        // A reply read after the link was flagged down shows the link fault, not the reply's tong states.
        [Fact]
        public void PlcReplyAfterTheLinkDropped_ShowsTheLinkFault()
        {
            string reply = "D00000FF03FF000030" + "0000" + "0001" + "0001" + "0000" + "0001" + "0001" + "0012" + "0012" + "0000000000000000";
            fx.Ui(() => { Common.bSbPlcStat = false; EventTrans.OnTransPlcHmi(new TransEventArgs { TransMsg = reply, TransByte = Encoding.Default.GetBytes(reply) }); });
            Assert.Equal("|SLAB TONG 통신이상", Text("lblTongMode") + "|" + Text("lblTongMode_State"));
        }

        [Fact]
        public void BuggyStopButtonSendsTheStopFrame()
        {
            var sent = new List<string>();
            TransEventHandler h = e => sent.Add(e.TransMsg);
            EventTrans.transHmiTcp += h;
            try { fx.Ui(() => TestUtil.Call(fx.Screen, "btnNO1_BGY_STOP_Click", null, EventArgs.Empty)); }
            finally { EventTrans.transHmiTcp -= h; }

            string f = Assert.Single(sent);
            Assert.Equal("HMI1S03" + DateTime.Now.ToString("yyyy/MM/dd") + "I0012YCR201DABG01", f.Substring(0, 17) + f.Substring(25));
        }
    }
}
