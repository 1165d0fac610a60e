using System.Runtime.InteropServices;

///======================================================
/// 수신전문 (운영서버 -> 차상국, PLC -> 차상국)
/// TcpRecv/PlcRecv copy the received bytes into these classes with Marshal.PtrToStructure,
/// so each class is the frame byte for byte from its first byte (Encoding.Default text).
///======================================================
namespace CLTS
{
    /// <summary>
    /// 공통부: 30-byte header (ID, date yyyy/MM/dd, time HH:mm:ss, system, body length) and the
    /// crane's EQP_CD, which starts every body.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcv
    {
        /// <summary>
        /// Field order and SizeConst fix every byte offset. Resizing or reordering a field here
        /// shifts all later fields in every derived frame.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] ID;         //전문ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] DATE;      //생성일자
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] TIME;       //생성시간
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] SYSTEM;     //D:취소, U:변경
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] LENGTH;     //데이터길이
        /// <summary>
        /// Bytes 30..35. Fields of derived classes start at byte 36.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] EQP_CD;     //크레인 설비코드
    }

    /// <summary>One material of an order (10 per order).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TcMat
    {
        /// <summary>
        /// 12+7+6+5+6 = 36 bytes per material, so 360 bytes for the 10 entries.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)] public byte[] MATL_NO;   //재료번호
        /// <summary>
        /// Seven characters cover the 000.000 pattern, including the point.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] MAT_THK;    //두께 000.000
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] MAT_WTH;    //폭 0000.0
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] MAT_LEN;    //길이
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] MAT_WGT;    //중량
    }

    /// <summary>One yard row of the pick-up or set-down bed plan (10 per order).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TcYd
    {
        /// <summary>
        /// 8+2+1+12 = 23 bytes per row, so 230 bytes per array of 10.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] YD_LOC;     //위치 6 + 베드 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] YD_LAYER;   //단
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] YD_STAT;    //C,U,D,V,N
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)] public byte[] YD_STL_NO; //재료번호
    }

    /// <summary>YPPMS01 작업지시</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvJisi : TcRcv
    {
        /// <summary>
        /// The fields before UP_CVRING_ALW take 87 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] OP_TP;      //W,1:권상 2,3:권하 4,C:대기
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] SCHE_CD;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)] public byte[] CR_OP_INDI_ID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] SCHE_NAME;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] UP_LOAD_LOC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] UP_DAN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] DOWN_LOAD_LOC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] DOWN_DAN;
        /// <summary>
        /// Every name in one declaration gets the same attribute, so each of these is 1 byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] GRAB_USE_CLS, YD_PILING_GP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] CR_INDI_T_SHT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] CR_INDI_T_WGT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] CR_INDI_T_THK;
        // 권상 목표 (mm) and allowances
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] UP_CVRING_ALW, UP_CSW_ALW1, UP_CSW_ALW2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] UP_HEIT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] UP_CVRING_ALW_MAX, UP_CVRING_ALW_MIN, UP_CSW_ALW_MAX, UP_CSW_ALW_MIN, UP_HEIT_ALW_MAX, UP_HEIT_ALW_MIN;
        // 권하 목표 (mm) and allowances
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] DOWN_CVRING_ALW, DOWN_CSW_ALW1, DOWN_CSW_ALW2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)] public byte[] DOWN_HEIT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] DOWN_CVRING_ALW_MAX, DOWN_CVRING_ALW_MIN, DOWN_CSW_ALW_MAX, DOWN_CSW_ALW_MIN, DOWN_HEIT_ALW_MAX, DOWN_HEIT_ALW_MIN;
        // 다음 작업
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public byte[] NEXT_SCHE_NAME;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] NEXT_UP_LOAD_LOC, NEXT_DOWN_LOAD_LOC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] NEXT_INDI_T_SHT;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)] public byte[] NEXT_INDI_T_WGT;
        // 차량 (L:구내운송, G:제품출하)
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] CAR_WK_CLS;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] CAR_NO;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)] public byte[] TRN_EQP_CD;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] CAR_ORD_SHT, CAR_REM_SHT;
        /// <summary>
        /// PtrToStructure fills exactly 10 entries, whatever the frame content.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public TcMat[] MAT;
        /// <summary>
        /// 253 bytes of fields, then MAT 360, YD_FROM 230 and YD_TO 230, make a 1073-byte body. The
        /// whole frame is 36 + 1073 = 1109 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public TcYd[] YD_FROM, YD_TO;
    }

    /// <summary>YPPMS02 실적/요청 응답</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvInfo : TcRcv
    {
        /// <summary>
        /// The body is 1 + 4 + 60 = 65 bytes, so the frame is 101 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] RESULT_CLS; //U,D,F,R,M,J,B,E
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] RESULT_CD;  //0000:정상
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)] public byte[] MSG;
    }

    /// <summary>YPPMS03 GUIDE</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvGuid : TcRcv
    {
        /// <summary>
        /// The body is 4 + 10 = 14 bytes, so the frame is 50 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] YD_GP, YD_BAY_GP, OPERATION_TYPE, OPERATION_MODE;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] OPERATION_SOURCE;
    }

    /// <summary>One order of the job list (20 per list; a blank ID ends it).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TcListRow
    {
        /// <summary>
        /// 18+8+10+10+12+2+1 = 61 bytes per row. Twenty rows make 1220 bytes, so the frame is 1256
        /// bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)] public byte[] CR_OP_INDI_ID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public byte[] SCHE_CD;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)] public byte[] UP_LOAD_LOC, DOWN_LOAD_LOC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)] public byte[] MATL_NO;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] PI_DAN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public byte[] YD_PILING_GP;
    }

    /// <summary>YPPMS04 작업지시 리스트</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvList : TcRcv
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)] public TcListRow[] LIST;
    }

    /// <summary>
    /// PLC reply (MC protocol 3E frame, ASCII) to timer4's read of 11 words from D300: 66 chars.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TcRcvPlc
    {
        /// <summary>
        /// The header takes 4+2+2+4+2+4+4 = 22 characters before the first data word.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] SubHeader;  //D000
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] NetworkNo, PcNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] IoNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public byte[] StationNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] DataLength, CompleteCode;
        // D300..D306
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] op_mode, sb_state, sb_updown, tong_key, motor_state, sb_tergetHit, sb_hit;
        /// <summary>
        /// Four further words bring the total to 22 + 28 + 16 = 66 characters, eleven words in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)] public byte[] Spare;     //D307..D310
    }

    /// <summary>Initial setting and equipment status: nothing of them is read.</summary>
    public class TcRcvInit { }
    public class TcRcvStat { }
}
