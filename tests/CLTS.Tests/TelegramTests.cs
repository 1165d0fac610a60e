using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

namespace CLTS.Tests
{
    /// <summary>Telegram layouts: the sample host telegrams and the frames the screen sends.</summary>
    public class TelegramTests
    {
        /// <summary>Non-comment lines of a sample file in stubs/yard/telegrams.</summary>
        public static string[] Sample(string file)
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs/yard/telegrams"))) dir = dir.Parent;
            return File.ReadAllLines(Path.Combine(dir.FullName, "stubs/yard/telegrams", file))
                .Where(l => l.Length > 0 && !l.StartsWith("#")).ToArray();
        }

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

        // Each frame fills its class exactly (the length field matches the layout), and a field
        // deep in the frame lands where the screen reads it, trimmed and converted; TcClear then
        // blanks it again.
        [Theory]
        [InlineData("pickup.txt", "intUP_CVRING_ALW", "45000")]
        [InlineData("pickup.txt", "dblMAT_THK[0]", "25")]
        [InlineData("pickup.txt", "strYD_FROM_STL_NO[3]", "PL2401310002")]
        [InlineData("pickup.txt", "intCAR_REM_SHT", "4")]
        [InlineData("setdown.txt", "strYD_TO_LOC[3]", "CB020101")]
        [InlineData("setdown.txt", "intDOWN_HEIT_ALW_MIN", "100")]
        [InlineData("cancel.txt", "strSystem", "D")]
        [InlineData("reply-refused.txt", "strMSG", "PICK-UP RESULT REFUSED: LOCATION MISMATCH")]
        [InlineData("guide.txt", "strOPERATION_SOURCE", "CA0101")]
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

    /// <summary>Telegrams as the screen joins them: host and PLC frames in, buggy stop out.</summary>
    [Collection("screen")]
    public class TelegramScreenTests
    {
        readonly ScreenFixture fx;

        public TelegramScreenTests(ScreenFixture fx)
        {
            this.fx = fx;
        }

        string Text(string control)
        {
            return fx.Ui(() => TestUtil.Text(fx.Screen, control));
        }

        [Theory]
        [InlineData("pickup.txt", "wait", "up", "lbl_NOW_JOB_UP", "CA010102")]
        [InlineData("setdown.txt", "wait", "down", "lbl_TR_STOP_LOC", "횡행 작업")]
        [InlineData("cancel.txt", "up", "wait", "Sever_Msg", "요청(수신)받은 작업이 취소 되었습니다")]
        [InlineData("reply-refused.txt", "up", "up", "Local_Msg", "PICK-UP RESULT REFUSED: LOCATION MISMATCH")]
        [InlineData("reply-J.txt", "down", "wait", "Sever_Msg", "크레인 작업정보 대기상태로 변경 되었습니다")]
        public void HostTelegramsReachTheScreen(string file, string before, string after, string control, string text)
        {
            Common.strJobState = before;
            string line = TelegramTests.Sample(file)[0];
            EventTrans.OnTransTcpHmi(new TransEventArgs { TransMsg = line, TransByte = Encoding.Default.GetBytes(line) });

            Assert.Equal(after, Common.strJobState);
            Assert.EndsWith(text, Text(control));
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
            EventTrans.OnTransPlcHmi(new TransEventArgs { TransMsg = reply, TransByte = Encoding.Default.GetBytes(reply) });

            Assert.Equal(mode, Text("lblTongMode"));
            Assert.Equal(key, Text("lblTongKey"));
            Assert.Equal("12", Text("lbl_Soft_LOCATION_NOW"));
            Assert.Equal(complete != "0000", Text("Local_Msg").EndsWith("PLC 읽기 실패!"));
        }

        [Fact]
        public void BuggyStopButtonSendsTheStopFrame()
        {
            var sent = new List<string>();
            TransEventHandler h = e => sent.Add(e.TransMsg);
            EventTrans.transHmiTcp += h;
            try
            {
                fx.Ui(() => TestUtil.Call(fx.Screen, "btnNO1_BGY_STOP_Click", null, EventArgs.Empty));
            }
            finally
            {
                EventTrans.transHmiTcp -= h;
            }

            string f = Assert.Single(sent);
            Assert.Equal("HMI1S03" + DateTime.Now.ToString("yyyy/MM/dd") + "I0012YCR201DABG01", f.Substring(0, 17) + f.Substring(25));
        }
    }
}
