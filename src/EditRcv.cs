using System;
using System.Reflection;
using System.Text;

///======================================================
/// 수신전문 편집
/// The screen reads received telegrams through these: text trimmed, numbers converted with
/// IsValidate (0 when blank or not numeric).
///======================================================
namespace CLTS
{
    /// <summary>
    /// Derived classes hold only their telegram fields; the helpers and the clearing live here.
    /// </summary>
    public abstract class EditRcv
    {
        private static readonly IsValidate iv = new IsValidate();

        // Derived field initializers run before this, so the arrays exist and start blank.
        protected EditRcv()
        {
            // Because clearing happens here, an owner never has to call TcClear before first use.
            TcClear();
        }

        /// <summary>Received bytes as trimmed text.</summary>
        protected static string S(byte[] b)
        {
            // Decodes with the system's default encoding before trimming, so padding spaces around
            // a fixed-width value are dropped. An all-space field becomes an empty string.
            return Encoding.Default.GetString(b).Trim();
        }

        protected static int I(byte[] b)
        {
            // Trims first, so the converter sees the value without its padding.
            return iv.IsIntegerFormat(S(b));
        }

        protected static double D(byte[] b)
        {
            return iv.IsDoubleFormat(S(b));
        }

        /// <summary>
        /// Blanks every field: text "", numbers 0, text arrays refilled with "" (the screen
        /// calls Trim and Substring on them right after a clear).
        /// </summary>
        public void TcClear()
        {
            // GetFields with no flags returns only public fields, so the private static iv is
            // skipped and every public field of the derived class is visited.
            foreach (FieldInfo f in GetType().GetFields())
            {
                // Reads the current value to choose a branch. A non-null string array is refilled,
                // and any other non-null array is zeroed in place. Everything else, including a
                // string that is still null, is replaced: Convert.ChangeType(0, type) gives 0 of
                // the field's own numeric type, for example 0.0 for a double.
                object v = f.GetValue(this);
                // String elements are set to "" one by one because Array.Clear would leave them
                // null.
                if (v is string[]) for (int i = 0; i < ((string[])v).Length; i++) ((string[])v)[i] = "";
                else if (v is Array) Array.Clear((Array)v, 0, ((Array)v).Length);
                else f.SetValue(this, f.FieldType == typeof(string) ? (object)"" : Convert.ChangeType(0, f.FieldType));
            }
        }
    }

    /// <summary>YPPMS01 작업지시</summary>
    public class EditRcvJisi : EditRcv
    {
        /// <summary>
        /// TcEdit assigns every field of this class, so one call overwrites the whole previous
        /// order and needs no TcClear first.
        /// </summary>
        public string strSystem, strOP_TP, strSCHE_CD, strCR_OP_INDI_ID, strSCHE_NAME;
        public string strUP_LOAD_LOC, strUP_DAN, strDOWN_LOAD_LOC, strDOWN_DAN, strGRAB_USE_CLS, strYD_PILING_GP;
        public int intCR_INDI_T_SHT, intCR_INDI_T_WGT;
        public double dblCR_INDI_T_THK;
        public int intUP_CVRING_ALW, intUP_CSW_ALW1, intUP_CSW_ALW2, intUP_HEIT;
        public int intUP_CVRING_ALW_MAX, intUP_CVRING_ALW_MIN, intUP_CSW_ALW_MAX, intUP_CSW_ALW_MIN, intUP_HEIT_ALW_MAX, intUP_HEIT_ALW_MIN;
        public int intDOWN_CVRING_ALW, intDOWN_CSW_ALW1, intDOWN_CSW_ALW2, intDOWN_HEIT;
        public int intDOWN_CVRING_ALW_MAX, intDOWN_CVRING_ALW_MIN, intDOWN_CSW_ALW_MAX, intDOWN_CSW_ALW_MIN, intDOWN_HEIT_ALW_MAX, intDOWN_HEIT_ALW_MIN;
        public string strNEXT_SCHE_NAME, strNEXT_UP_LOAD_LOC, strNEXT_DOWN_LOAD_LOC;
        public int intNEXT_INDI_T_SHT, intNEXT_INDI_T_WGT;
        public string strCAR_WK_CLS, strCAR_NO, strTRN_EQP_CD;
        public int intCAR_ORD_SHT, intCAR_REM_SHT;
        // 재료 10
        public string[] strMATL_NO = new string[10];
        public double[] dblMAT_THK = new double[10], dblMAT_WTH = new double[10];
        public int[] intMAT_LEN = new int[10], intMAT_WGT = new int[10];
        // 권상/권하 야드 베드 10
        public string[] strYD_FROM_LOC = new string[10], strYD_FROM_LAYER = new string[10], strYD_FROM_STAT = new string[10], strYD_FROM_STL_NO = new string[10];
        public string[] strYD_TO_LOC = new string[10], strYD_TO_LAYER = new string[10], strYD_TO_STAT = new string[10], strYD_TO_STL_NO = new string[10];

        /// <summary>
        /// Each byte array in tc must be non-null, since Encoding.GetString rejects null.
        /// </summary>
        public void TcEdit(TcRcvJisi tc)
        {
            strSystem = S(tc.SYSTEM);
            strOP_TP = S(tc.OP_TP);
            strSCHE_CD = S(tc.SCHE_CD);
            strCR_OP_INDI_ID = S(tc.CR_OP_INDI_ID);
            strSCHE_NAME = S(tc.SCHE_NAME);
            strUP_LOAD_LOC = S(tc.UP_LOAD_LOC);
            strUP_DAN = S(tc.UP_DAN);
            strDOWN_LOAD_LOC = S(tc.DOWN_LOAD_LOC);
            strDOWN_DAN = S(tc.DOWN_DAN);
            strGRAB_USE_CLS = S(tc.GRAB_USE_CLS);
            strYD_PILING_GP = S(tc.YD_PILING_GP);
            intCR_INDI_T_SHT = I(tc.CR_INDI_T_SHT);
            intCR_INDI_T_WGT = I(tc.CR_INDI_T_WGT);
            dblCR_INDI_T_THK = D(tc.CR_INDI_T_THK);

            intUP_CVRING_ALW = I(tc.UP_CVRING_ALW);
            intUP_CSW_ALW1 = I(tc.UP_CSW_ALW1);
            intUP_CSW_ALW2 = I(tc.UP_CSW_ALW2);
            intUP_HEIT = I(tc.UP_HEIT);
            intUP_CVRING_ALW_MAX = I(tc.UP_CVRING_ALW_MAX);
            intUP_CVRING_ALW_MIN = I(tc.UP_CVRING_ALW_MIN);
            intUP_CSW_ALW_MAX = I(tc.UP_CSW_ALW_MAX);
            intUP_CSW_ALW_MIN = I(tc.UP_CSW_ALW_MIN);
            intUP_HEIT_ALW_MAX = I(tc.UP_HEIT_ALW_MAX);
            intUP_HEIT_ALW_MIN = I(tc.UP_HEIT_ALW_MIN);

            intDOWN_CVRING_ALW = I(tc.DOWN_CVRING_ALW);
            intDOWN_CSW_ALW1 = I(tc.DOWN_CSW_ALW1);
            intDOWN_CSW_ALW2 = I(tc.DOWN_CSW_ALW2);
            intDOWN_HEIT = I(tc.DOWN_HEIT);
            intDOWN_CVRING_ALW_MAX = I(tc.DOWN_CVRING_ALW_MAX);
            intDOWN_CVRING_ALW_MIN = I(tc.DOWN_CVRING_ALW_MIN);
            intDOWN_CSW_ALW_MAX = I(tc.DOWN_CSW_ALW_MAX);
            intDOWN_CSW_ALW_MIN = I(tc.DOWN_CSW_ALW_MIN);
            intDOWN_HEIT_ALW_MAX = I(tc.DOWN_HEIT_ALW_MAX);
            intDOWN_HEIT_ALW_MIN = I(tc.DOWN_HEIT_ALW_MIN);

            strNEXT_SCHE_NAME = S(tc.NEXT_SCHE_NAME);
            strNEXT_UP_LOAD_LOC = S(tc.NEXT_UP_LOAD_LOC);
            strNEXT_DOWN_LOAD_LOC = S(tc.NEXT_DOWN_LOAD_LOC);
            intNEXT_INDI_T_SHT = I(tc.NEXT_INDI_T_SHT);
            intNEXT_INDI_T_WGT = I(tc.NEXT_INDI_T_WGT);

            strCAR_WK_CLS = S(tc.CAR_WK_CLS);
            strCAR_NO = S(tc.CAR_NO);
            strTRN_EQP_CD = S(tc.TRN_EQP_CD);
            intCAR_ORD_SHT = I(tc.CAR_ORD_SHT);
            intCAR_REM_SHT = I(tc.CAR_REM_SHT);

            // The material, from-bed and to-bed arrays are all filled at the same index i. The
            // loop needs tc.MAT, tc.YD_FROM and tc.YD_TO to hold at least ten entries each.
            for (int i = 0; i < 10; i++)
            {
                strMATL_NO[i] = S(tc.MAT[i].MATL_NO);
                dblMAT_THK[i] = D(tc.MAT[i].MAT_THK);
                dblMAT_WTH[i] = D(tc.MAT[i].MAT_WTH);
                intMAT_LEN[i] = I(tc.MAT[i].MAT_LEN);
                intMAT_WGT[i] = I(tc.MAT[i].MAT_WGT);

                strYD_FROM_LOC[i] = S(tc.YD_FROM[i].YD_LOC);
                strYD_FROM_LAYER[i] = S(tc.YD_FROM[i].YD_LAYER);
                strYD_FROM_STAT[i] = S(tc.YD_FROM[i].YD_STAT);
                strYD_FROM_STL_NO[i] = S(tc.YD_FROM[i].YD_STL_NO);

                strYD_TO_LOC[i] = S(tc.YD_TO[i].YD_LOC);
                strYD_TO_LAYER[i] = S(tc.YD_TO[i].YD_LAYER);
                strYD_TO_STAT[i] = S(tc.YD_TO[i].YD_STAT);
                strYD_TO_STL_NO[i] = S(tc.YD_TO[i].YD_STL_NO);
            }
        }
    }

    /// <summary>YPPMS02 실적/요청 응답</summary>
    public class EditRcvInfo : EditRcv
    {
        public string strRESULT_CLS, strRESULT_CD, strMSG;

        /// <summary>
        /// Overwrites all three fields, so an earlier reply's message doesn't linger.
        /// </summary>
        public void TcEdit(TcRcvInfo tc)
        {
            strRESULT_CLS = S(tc.RESULT_CLS);
            strRESULT_CD = S(tc.RESULT_CD);
            strMSG = S(tc.MSG);
        }
    }

    /// <summary>YPPMS03 GUIDE</summary>
    public class EditRcvGuid : EditRcv
    {
        public string strYD_GP, strYD_BAY_GP, strOPERATION_TYPE, strOPERATION_MODE, strOPERATION_SOURCE;

        public void TcEdit(TcRcvGuid tc)
        {
            strYD_GP = S(tc.YD_GP);
            strYD_BAY_GP = S(tc.YD_BAY_GP);
            strOPERATION_TYPE = S(tc.OPERATION_TYPE);
            strOPERATION_MODE = S(tc.OPERATION_MODE);
            strOPERATION_SOURCE = S(tc.OPERATION_SOURCE);
        }
    }

    /// <summary>YPPMS04 작업지시 리스트: row i of each array is the list's order i (20).</summary>
    public class EditRcvList : EditRcv
    {
        public string[] strCR_OP_INDI_ID = new string[20];   //조업지시ID, "" ends the list
        public string[] strSCHE_CD = new string[20];         //작업지시번호
        public string[] strUP_LOAD_LOC = new string[20];     //권상위치
        public string[] strDOWN_LOAD_LOC = new string[20];   //권하위치
        public string[] strMATL_NO = new string[20];         //재료번호
        public string[] strPI_DAN = new string[20];          //파일링 단
        public string[] strYD_PILING_GP = new string[20];    //P:파일링, H:횡작업, N:일반

        public void TcEdit(TcRcvList tc)
        {
            // All 20 rows are copied even after a blank ID, so rows past the end may still hold
            // text. CrJisiList stops at the first blank ID and never reads them.
            for (int i = 0; i < 20; i++)
            {
                strCR_OP_INDI_ID[i] = S(tc.LIST[i].CR_OP_INDI_ID);
                strSCHE_CD[i] = S(tc.LIST[i].SCHE_CD);
                strUP_LOAD_LOC[i] = S(tc.LIST[i].UP_LOAD_LOC);
                strDOWN_LOAD_LOC[i] = S(tc.LIST[i].DOWN_LOAD_LOC);
                strMATL_NO[i] = S(tc.LIST[i].MATL_NO);
                strPI_DAN[i] = S(tc.LIST[i].PI_DAN);
                strYD_PILING_GP[i] = S(tc.LIST[i].YD_PILING_GP);
            }
        }
    }

    /// <summary>PLC reply: the 4-character words Set_TongStates reads.</summary>
    public class EditRcvPlc : EditRcv
    {
        public string SubHeader, CompleteCode, op_mode, sb_state, sb_updown, tong_key, motor_state, sb_tergetHit, sb_hit;

        /// <summary>
        /// Every field is overwritten from one reply, and none is converted to a number here.
        /// </summary>
        public void TcEdit(TcRcvPlc tc)
        {
            SubHeader = S(tc.SubHeader);
            CompleteCode = S(tc.CompleteCode);
            op_mode = S(tc.op_mode);
            sb_state = S(tc.sb_state);
            sb_updown = S(tc.sb_updown);
            tong_key = S(tc.tong_key);
            motor_state = S(tc.motor_state);
            sb_tergetHit = S(tc.sb_tergetHit);
            sb_hit = S(tc.sb_hit);
        }
    }

    /// <summary>설비상태: the interlock result EqCrStatDisp shows.</summary>
    public class EditRcvStat : EditRcv
    {
        /// <summary>
        /// There is no TcEdit here. The fields keep the "" set by the constructor's TcClear until
        /// other code assigns them.
        /// </summary>
        public string strIL_EQP_CD, strLOCK_CODE, strIL_STATUS;
    }

    /// <summary>초기설정: only cleared.</summary>
    public class EditRcvInit : EditRcv { }
}
