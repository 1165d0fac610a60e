using System;
using System.Linq;
using System.Reflection;

///======================================================
/// 송신전문 (차상국 -> 운영서버)
///======================================================
namespace CLTS
{
    /// <summary>Width of a body field in the sent frame.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class TcLen : Attribute
    {
        public readonly int Len;
        public TcLen(int len) { Len = len; }
    }

    /// <summary>
    /// The frame: ID(7) date(10) time(8) system(1) body length(4 digits), then the body: EQP_CD(6)
    /// and the class's own [TcLen] fields in declaration order, each left-aligned, blank-padded
    /// and cut to its width.
    /// </summary>
    public abstract class TcSnd
    {
        public string strHeader, strRiseDate, strRiseTime, strSystem, EQP_CD;

        protected TcSnd()
        {
            TcClear();
        }

        public void TcClear()
        {
            foreach (FieldInfo f in GetType().GetFields()) f.SetValue(this, "");
        }

        public string TcEdit()
        {
            string body = Fit(EQP_CD, 6);
            foreach (FieldInfo f in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly).OrderBy(f => f.MetadataToken))
                body += Fit((string)f.GetValue(this), ((TcLen)Attribute.GetCustomAttribute(f, typeof(TcLen))).Len);
            return Fit(strHeader, 7) + Fit(strRiseDate, 10) + Fit(strRiseTime, 8) + Fit(strSystem, 1) + body.Length.ToString("0000") + body;
        }

        private static string Fit(string s, int len)
        {
            return (s ?? "").PadRight(len).Substring(0, len);
        }
    }

    /// <summary>권상실적</summary>
    public class TcSndPickUp : TcSnd
    {
        [TcLen(1)] public string HNDL_MODE, OP_TP;
        [TcLen(8)] public string SCHE_CD;
        [TcLen(18)] public string CR_OP_INDI_ID;
        [TcLen(10)] public string UP_LOAD_LOC;
        [TcLen(2)] public string UP_DAN;
        [TcLen(6)] public string UP_CVRING_ALW, UP_CSW_ALW, UP_CSW_ALW2;
        [TcLen(5)] public string UP_HEIT;
        [TcLen(14)] public string OHC_CR_INDI_DT;
        [TcLen(6)] public string OHC_INDI_CVRING_ALW, OHC_INDI_CSW_ALW, OHC_INDI_CSW_ALW2;
        [TcLen(14)] public string OHC_UP_LOC_MOVE_ST_DT, OHC_UP_LOC_MOVE_ED_DT, OHC_UP_OP_DT;
        [TcLen(7)] public string LOADCELL_WGT;
    }

    /// <summary>권하실적: with piling group H, up to five slabs each with its own bed.</summary>
    public class TcSndPut : TcSnd
    {
        [TcLen(1)] public string HNDL_MODE, OP_TP;
        [TcLen(8)] public string SCHE_CD;
        [TcLen(18)] public string CR_OP_INDI_ID;
        [TcLen(10)] public string DOWN_LOAD_LOC;
        [TcLen(2)] public string DOWN_DAN;
        [TcLen(6)] public string DOWN_CVRING_ALW, DOWN_CSW_ALW;
        [TcLen(5)] public string DOWN_HEIT;
        [TcLen(14)] public string OHC_DOWN_LOC_MOVE_ST_DT, OHC_DOWN_LOC_MOVE_ED_DT, OHC_DOWN_OP_DT;
        [TcLen(12)] public string STL_NO1; [TcLen(10)] public string YD_DN_WR_LOC1;
        [TcLen(12)] public string STL_NO2; [TcLen(10)] public string YD_DN_WR_LOC2;
        [TcLen(12)] public string STL_NO3; [TcLen(10)] public string YD_DN_WR_LOC3;
        [TcLen(12)] public string STL_NO4; [TcLen(10)] public string YD_DN_WR_LOC4;
        [TcLen(12)] public string STL_NO5; [TcLen(10)] public string YD_DN_WR_LOC5;
    }

    /// <summary>지시요구</summary>
    public class TcSndJisi : TcSnd
    {
        [TcLen(1)] public string HNDL_MODE, OP_TP;
        [TcLen(8)] public string SCHE_CD;
        [TcLen(18)] public string CR_OP_INDI_ID;
        [TcLen(6)] public string CUR_CROSS_CRD, CUR_FORWARD_CRD;
    }

    /// <summary>고장모드</summary>
    public class TcSndFault : TcSnd
    {
        [TcLen(1)] public string PROB_STATUS;
        [TcLen(4)] public string YD_EQP_PAUSE_CODE;
        [TcLen(14)] public string YD_EQP_TRBL_RCVR_DT;
    }

    /// <summary>운전모드</summary>
    public class TcSndMode : TcSnd
    {
        [TcLen(1)] public string HNDL_MODE;
    }

    /// <summary>위치정보</summary>
    public class TcSndCranePosi : TcSnd
    {
        [TcLen(6)] public string CUR_CROSS_CRD, CUR_FORWARD_CRD;
    }

    /// <summary>인터락 설정(L)/해제(R)</summary>
    public class TcSndOnOff : TcSnd
    {
        [TcLen(6)] public string IL_EQP_CD;
        [TcLen(1)] public string LOCK_CODE;
    }

    /// <summary>대차정지</summary>
    public class TcSndTcStop : TcSnd
    {
        [TcLen(6)] public string BGY_NO;
    }

    /// <summary>강제권상</summary>
    public class TcSndPickUpForce : TcSnd
    {
        [TcLen(2)] public string UP_REQ_BED;
        [TcLen(6)] public string UP_REQ_X, UP_REQ_Y;
        [TcLen(5)] public string UP_REQ_Z;
        [TcLen(2)] public string UP_REQ_SH;
    }

    /// <summary>강제권하</summary>
    public class TcSndPutForce : TcSnd
    {
        [TcLen(1)] public string HNDL_MODE, OP_TP;
        [TcLen(8)] public string SCHE_CD;
        [TcLen(18)] public string CR_OP_INDI_ID;
        [TcLen(2)] public string DOWN_REQ_BED;
        [TcLen(6)] public string DOWN_REQ_X, DOWN_REQ_Y;
        [TcLen(5)] public string DOWN_REQ_Z;
    }

    /// <summary>지시선택(S)/확정/취소</summary>
    public class TcSndJisiSelect : TcSnd
    {
        [TcLen(1)] public string HNDL_MODE, OP_TP;
        [TcLen(8)] public string SCHE_CD;
        [TcLen(18)] public string CR_OP_INDI_ID;
        [TcLen(1)] public string CR_CLS;
    }

    /// <summary>파일링: up to five orders piled together.</summary>
    public class TcSndPiling : TcSnd
    {
        [TcLen(2)] public string WORK_SHT;
        [TcLen(1)] public string PILING_GP;
        [TcLen(18)] public string CR_OP_INDI_ID1; [TcLen(12)] public string MATL_NO1; [TcLen(2)] public string PI_DAN1;
        [TcLen(18)] public string CR_OP_INDI_ID2; [TcLen(12)] public string MATL_NO2; [TcLen(2)] public string PI_DAN2;
        [TcLen(18)] public string CR_OP_INDI_ID3; [TcLen(12)] public string MATL_NO3; [TcLen(2)] public string PI_DAN3;
        [TcLen(18)] public string CR_OP_INDI_ID4; [TcLen(12)] public string MATL_NO4; [TcLen(2)] public string PI_DAN4;
        [TcLen(18)] public string CR_OP_INDI_ID5; [TcLen(12)] public string MATL_NO5; [TcLen(2)] public string PI_DAN5;
    }

    // Only TcClear is called on these two; nothing at all on the last two.
    public class TcSndAutoPickUp : TcSnd { }
    public class TcSndPutTrouble : TcSnd { }
    public class TcSndPlc { }
    public class TcSndStatRcv { }
}
