/*
 * Carries messages between the screen, the host link, the laser links and the PLC links as static
 * events, each raised through its own OnTrans method. A sender calls the On method, and every
 * handler then runs synchronously on the sender's thread, in subscription order. CommStat, for
 * one, hooks the log events and copies their text for display.
 */
using System;

namespace CLTS
{
    /// <summary>
    /// 화면과 통신 스레드 사이에 전달되는 메시지
    /// </summary>
    public class TransEventArgs : EventArgs
    {
        /// <summary>
        /// CommStat's handlers read only TransMsg and call StartsWith on it, so log events need
        /// TransMsg set.
        /// </summary>
        public string TransMsg;
        public byte[] TransByte;
    }

    /// <summary>
    /// Handlers take the args alone, without the usual sender parameter.
    /// </summary>
    public delegate void TransEventHandler(TransEventArgs args);

    /// <summary>
    /// 화면, 상위서버, 레이저, PLC 사이의 메시지 이벤트. 이름은 보내는 쪽과 받는 쪽
    /// (transHmiTcp: 화면 -> 상위).
    /// </summary>
    public static class EventTrans
    {
        public static event TransEventHandler transHmiTcp;
        public static event TransEventHandler transTcpHmi;
        public static event TransEventHandler transTcpLog;
        public static event TransEventHandler transDxHmi;
        public static event TransEventHandler transDxLog;
        public static event TransEventHandler transDyLog;
        public static event TransEventHandler transDy2Log;
        public static event TransEventHandler transHmiDz;
        public static event TransEventHandler transDzHmi;
        public static event TransEventHandler transDzLog;
        public static event TransEventHandler transHmiDz2;
        public static event TransEventHandler transDz2Log;
        public static event TransEventHandler transHmiPlc;
        public static event TransEventHandler transPlcHmi;
        public static event TransEventHandler transPlcLog;
        public static event TransEventHandler transHmiPlcCD;
        public static event TransEventHandler transPlcCDLog;
        public static event TransEventHandler transHmiLoadCell;

        /// <summary>
        /// The event is passed in as a parameter, so the null check and the call use the same
        /// delegate even if another thread unsubscribes in between. With no subscribers the field
        /// is null and nothing runs.
        /// </summary>
        private static void Raise(TransEventHandler handler, TransEventArgs args)
        {
            // If a handler throws, the exception reaches the caller of the On method, and handlers
            // later in the list are skipped.
            if (handler != null) handler(args);
        }

        public static void OnTransHmiTcp(TransEventArgs args) { Raise(transHmiTcp, args); }
        public static void OnTransTcpHmi(TransEventArgs args) { Raise(transTcpHmi, args); }
        public static void OnTransTcpLog(TransEventArgs args) { Raise(transTcpLog, args); }
        public static void OnTransDxHmi(TransEventArgs args) { Raise(transDxHmi, args); }
        public static void OnTransDxLog(TransEventArgs args) { Raise(transDxLog, args); }
        public static void OnTransDyLog(TransEventArgs args) { Raise(transDyLog, args); }
        public static void OnTransDy2Log(TransEventArgs args) { Raise(transDy2Log, args); }
        public static void OnTransHmiDz(TransEventArgs args) { Raise(transHmiDz, args); }
        public static void OnTransDzHmi(TransEventArgs args) { Raise(transDzHmi, args); }
        public static void OnTransDzLog(TransEventArgs args) { Raise(transDzLog, args); }
        public static void OnTransHmiDz2(TransEventArgs args) { Raise(transHmiDz2, args); }
        public static void OnTransDz2Log(TransEventArgs args) { Raise(transDz2Log, args); }
        public static void OnTransHmiPlc(TransEventArgs args) { Raise(transHmiPlc, args); }
        public static void OnTransPlcHmi(TransEventArgs args) { Raise(transPlcHmi, args); }
        public static void OnTransPlcLog(TransEventArgs args) { Raise(transPlcLog, args); }
        public static void OnTransHmiPlcCD(TransEventArgs args) { Raise(transHmiPlcCD, args); }
        public static void OnTransPlcCDLog(TransEventArgs args) { Raise(transPlcCDLog, args); }
        public static void OnTransHmiLoadCell(TransEventArgs args) { Raise(transHmiLoadCell, args); }
    }
}
