/*
 * Appends timestamped lines to per-day log files, one file per kind, in a Log folder beside the
 * executable. It also turns message codes into screen text for the event and alarm fields. The
 * five public writers differ only in the kind name, which picks the file. EventMsg and AlarmMsg
 * store the looked-up text in Common and then log it under the Log kind. LogDel prunes the same
 * folder by last-write time.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CLTS
{
    /// <summary>
    /// 로그 관리: 종류별 일자 로그 파일(Log 폴더)과 화면 메시지 코드표
    /// </summary>
    public class LogManage
    {
        /// <summary>
        /// Static, so writes from every LogManage instance share one lock and never interleave
        /// inside a file.
        /// </summary>
        private static readonly object lockLog = new object();

        /// <summary>
        /// 메시지 코드표: 1000번대 이벤트, 2000번대 알람
        /// </summary>
        private static readonly Dictionary<string, string> msgTable = new Dictionary<string, string>
        {
            { "1000", "권상 작업지시를 수신 하였습니다" },
            { "1001", "권하 작업지시를 수신 하였습니다" },
            { "1002", "초기정보를 설정 하였습니다" },
            { "1003", "처리결과 응답을 수신 하였습니다" },
            { "1005", "권상실적을 송신 하였습니다" },
            { "1006", "권하실적을 송신 하였습니다" },
            { "1007", "작업지시를 요청 하였습니다" },
            { "1012", "대차정지를 요청 하였습니다" },
            { "1013", "고장 등록을 요청 하였습니다" },
            { "1014", "고장 복구를 요청 하였습니다" },
            { "1015", "초기정보를 요청 하였습니다" },
            { "1016", "ON-LINE 변경을 요청 하였습니다" },
            { "1017", "OFF-LINE 변경을 요청 하였습니다" },
            { "1019", "PLC 모드변경을 송신 하였습니다" },
            { "1020", "PLC 모드변경을 송신 하였습니다" },
            { "1021", "권하 작업완료를 수신 하였습니다" },
            { "1022", "작업정보 대기를 수신 하였습니다" },
            { "1023", "정의되지 않은 작업진행 상태입니다" },
            { "1024", "가이드 정보를 수신 하였습니다" },
            { "1025", "작업지시 목록을 수신 하였습니다" },
            { "2001", "권상 작업 상태가 아닙니다" },
            { "2002", "권하 작업 상태가 아닙니다" },
            { "2003", "권상 위치가 허용범위를 벗어났습니다" },
            { "2004", "권하 위치가 허용범위를 벗어났습니다" },
            { "2005", "통신이 끊어졌습니다" },
            { "2010", "레이저 통신이 끊어졌습니다" },
            { "2015", "상위서버와 연결되어 있지 않습니다" },
            { "2016", "통신이 연결 되었습니다" },
        };

        public void LogWrite(string strTask, string strMsg) { Write("Log", strTask, strMsg); }
        public void LogErrorWrite(string strTask, string strMsg) { Write("Error", strTask, strMsg); }
        public void LogTcpIFWrite(string strTask, string strMsg) { Write("TcpIF", strTask, strMsg); }
        public void LogPlcSBIFWrite(string strTask, string strMsg) { Write("PlcSBIF", strTask, strMsg); }
        public void LogPlcCDIFWrite(string strTask, string strMsg) { Write("PlcCDIF", strTask, strMsg); }

        /// <summary>
        /// 이벤트 메시지: Common.EventMsg1 에 설정. 코드가 아니면 문장 그대로.
        /// </summary>
        public void EventMsg(string strCode)
        {
            // A code missing from the table is shown as its own text. EventMsg("1000") shows the
            // table sentence, while EventMsg("link down") shows "link down".
            Common.EventMsg1 = MsgText(strCode);
            LogWrite("MSG", "[" + strCode + "] " + Common.EventMsg1);
        }

        /// <summary>
        /// 알람 메시지: Common.AlarmMsg1 에 설정
        /// </summary>
        public void AlarmMsg(string strCode)
        {
            Common.AlarmMsg1 = MsgText(strCode);
            LogWrite("ALM", "[" + strCode + "] " + Common.AlarmMsg1);
        }

        /// <summary>
        /// 보관기간이 지난 로그 삭제 (intDays: -30 이면 30일 이전)
        /// </summary>
        public void LogDel(int intDays)
        {
            string strDir = LogDir();
            if (!Directory.Exists(strDir)) return;
            // intDays is added to now, so a negative value looks back. A positive value puts the
            // limit in the future and every file qualifies.
            DateTime dtLimit = DateTime.Now.AddDays(intDays);
            foreach (string strFile in Directory.GetFiles(strDir))
            {
                // Every file in the folder is compared, whatever its name or extension.
                if (File.GetLastWriteTime(strFile) < dtLimit) File.Delete(strFile);
            }
        }

        private static string MsgText(string strCode)
        {
            string strText;
            return msgTable.TryGetValue(strCode, out strText) ? strText : strCode;
        }

        private static string LogDir()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
        }

        private static void Write(string strKind, string strTask, string strMsg)
        {
            // A failure to create the folder or append the line, such as a file held open
            // elsewhere, loses that line without any notice.
            try
            {
                lock (lockLog)
                {
                    // This does nothing when the folder exists, and it recreates the folder if it
                    // has been deleted.
                    Directory.CreateDirectory(LogDir());
                    // The name joins the day and the kind, for example yyyyMMdd_Error.log for
                    // LogErrorWrite, so each kind starts a new file every day.
                    string strFile = Path.Combine(LogDir(), DateTime.Now.ToString("yyyyMMdd") + "_" + strKind + ".log");
                    // For example, EventMsg("1002") appends "[HH:mm:ss.fff] [MSG] [1002] 초기정보를 설정
                    // 하였습니다".
                    File.AppendAllText(strFile, string.Format("[{0:HH:mm:ss.fff}] [{1}] {2}{3}", DateTime.Now, strTask, strMsg, Environment.NewLine));
                }
            }
            catch (Exception)
            {
                // 로그 기록 실패로 화면이 멈추지 않도록 무시
            }
        }
    }
}
