/*
 * Loads a crane's startup settings from an Oracle database into public fields and reports success
 * as a bool. Req_InitInfo first picks a local host address beginning with "172" and uses it to
 * find the crane's row in TB_CLTS. The crane name from that row keys the TB_EQP_INFO lookup, and
 * its second character keys both TB_BAY_INFO and TB_TRANS_INFO. A last query reads the server
 * clock and splits it into date and time strings. Failures caught inside its try blocks show a
 * message box and return false.
 */
using System;
using System.Windows.Forms;

// ====================================================
// 정보 초기화
// ====================================================

namespace CLTS
{
    /// <summary>
    /// Holds the loaded values as public fields, all kept as text exactly as each column's ToString
    /// produced them. One Req_InitInfo call fills them, and callers read them afterwards.
    /// </summary>
    public class InitInfo
	{
        ///======================================================
        /// CLTS 주요정보 - TABLE - TB_CLTS
        ///======================================================
        public string	CR_IP              = ""  ;        //설비IP
        public string	CR_ID              = ""  ;        //설비NO
        public string	CR_NAME            = ""  ;        //설비명
        public string	L2_IP              = ""  ;        //접속서버IP
        /// <summary>
        /// Port and station-number fields start as "0" rather than "" and stay text after loading,
        /// so any numeric use needs its own parsing.
        /// </summary>
        public string	L2_PORT            = "0" ;        //접속서버PORT
        public string	GW_TYPE            = ""  ;        //GATEWAY타입
        public string	GW_NAME            = ""  ;        //GATEWAY설비명
        public string	GW_IP              = ""  ;        //GATEWAYIP
        public string	GW_DX_PORT         = "0" ;        //DRIVE X국번
        public string	GW_DY1_PORT        = "0" ;        //DRIVE Y국번/내륜
        public string	GW_DY2_PORT        = "0" ;        //DRIVE Y국번/외륜
        public string	GW_DZ1_PORT        = "0" ;        //DRIVE Z국번/내륜
        public string	GW_DZ2_PORT        = "0" ;        //DRIVE Z국번/외륜
        public string	GW_DIO_PORT        = "0" ;        //DI/O국번
        public string	GW_HEIGHT_NUM      = ""  ;        //주차장치 지그옵셋 값
        public string	GW_HEIGHT_PLC      = ""  ;        //주차장치 고정PLC
        public string	GW_HEIGHT_PLC_IP   = ""  ;        //주차장치PLC IP
        public string	GW_HEIGHT_PLC_PORT = "0" ;        //주차장치PLC PORT
        public string	GW_DX_TYPE         = ""  ;        //DRIVE X 타입
        public string	GW_DY1_TYPE        = ""  ;        //DRIVE Y1 
        public string	GW_DY2_TYPE        = ""  ;        //DRIVE Y2
        public string	GW_GRAB_NUM        = ""  ;        //처리매수
        public string	ALARM_SOUND        = ""  ;        //경보처리
        public string	AUTO_DOWN          = ""  ;        //치매처리사용여부
        public string	EMER_STOP          = ""  ;        //비상정지
        public string	VER_CHEK           = ""  ;        //버전체크
        public string	GW_PLC_CD_IP       = ""  ;       //PC-L2 PLC IP
        public string   GW_PLC_CD_PORT     = "0"  ;      //PC-L2 PLC PORT

        /// <summary>
        /// Receives the full exception text, stack trace included, when a database step fails.
        /// </summary>
        public string strErrMsg = "";
        private string strDbCmd = "";

        ///======================================================
        /// TB_EQP_INFO 관련정보
        ///======================================================
        public string	EQP_CD        = ""  ;          //설비CODE
        public string	PROB_STATUS   = ""  ;          //고장상태 정상-"N" / 고장-"Y"
        public string	HNDL_MODE     = ""  ;          //운전모드 P- Pallet / T- Tray 타입
        public string	CRN_X_TP      = ""  ;          //X주행타입
        public string	CRN_Y_TP      = ""  ;          //Y주행타입
        public string	X_REVISE      = "0" ;          //X주행보정값
        public string	Y_REVISE1     = "0" ;          //Y주행보정값/내륜
        public string	Y_REVISE2     = "0"  ;         //Y주행보정값/외륜
        public string	Z_REVISE1     = ""  ;          //Z주행보정값/내륜
        public string	Z_REVISE2     = ""  ;          //Z주행보정값/외륜
        public string	CRN_OP_DIR    = ""  ;          //이적시 지지
        
        ///======================================================
        /// TB_TRANS_INFO 관련정보
        ///======================================================
        public string[] IL_EQP_CD            =  new string[10];           //이적설비코드
        public string[] IL_STATUS            =  new string[10];           //이적설비상태
        public string[] IL_SIDE              =  new string[10];           //진입방향
        public string[] CROSS_CRD_START      =  new string[10];           //X좌표 시작
        public string[] CROSS_CRD_END        =  new string[10];           //X좌표 끝
        public string[] CROSS_CRD_OFFSET     =  new string[10];           //X좌표 오프셋
        public string[] FORWARD_CRD_START    =  new string[10];           //Y좌표 시작
        public string[] FORWARD_CRD_END      =  new string[10];           //Y좌표 끝
        public string[] FORWARD_CRD_OFFSET   =  new string[10];           //Y좌표 오프셋

        public string svrDateTime = "";
        public string strDate = "";
        public string strTime = "";
        /// <summary>
        /// Filled from the MAX_X and MAX_Y columns of TB_BAY_INFO. They stay "" if no bay row
        /// matches.
        /// </summary>
        public string MAX_CROSS_CRD = "";
        public string MAX_FORWARD_CRD = "";

        ///======================================================
        /// Init. 함수
        ///======================================================
        public bool Req_InitInfo(string strServerIp)
        {
            // Starts from the first address that host-name resolution returns. This call sits
            // outside the try block, so its exceptions are not turned into the message box below.
            string strIp = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString();
            string sPattern = "172";
            int k = 0;
            try
            {
                // Walks the address list until one whose first three characters are "172" is
                // found. Running past the end of the list, or hitting an address shorter than
                // three characters, throws and lands in the catch below.
                while (strIp.Substring(0, 3) != sPattern)
                {
                    k++;
                    strIp = System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[k].ToString();
                }
            }
            catch
            {
                // Returns before any connection is created, so there is nothing to close.
                state = false;
                MessageBox.Show("컴퓨터 IP가 등록되 있지 않습니다");
                return state;
            }


            // The host comes from the caller and the account from App.config (DbUserId, DbPassword),
            // while the port and service name are fixed.
            string constring =
                "User ID=" + System.Configuration.ConfigurationManager.AppSettings["DbUserId"] +
                ";Password=" + System.Configuration.ConfigurationManager.AppSettings["DbPassword"] + ";Data Source="+  
                "(DESCRIPTION ="+
                "(ADDRESS = (PROTOCOL = TCP)(HOST = " + strServerIp + ")(PORT = 1521))" +
                "(CONNECT_DATA =" +
                "(SERVER = DEDICATED)" +
                "(SERVICE_NAME = ORA11G)))";
            
            // Created outside the try block so that the finally block can close it on every exit
            // after this point.
            System.Data.OracleClient.OracleConnection con = new System.Data.OracleClient.OracleConnection(constring);

           
            try
            {
                con.Open();

                System.Data.OracleClient.OracleCommand    cmd    = new System.Data.OracleClient.OracleCommand();
                System.Data.OracleClient.OracleDataReader dReader;

                cmd.Connection = con;

                // TB_CLTS DB INFORMATION
                cmd.CommandText = "Select * from PLMOD.TB_CLTS where CR_IP = :CR_IP";
                // The TB_CLTS row is matched on the local address chosen above, not on the server
                // address that was passed in.
                cmd.Parameters.AddWithValue("CR_IP", strIp);
                dReader         = cmd.ExecuteReader();

                // If several rows match, each one overwrites the fields, so the last row read
                // wins.
                while(dReader.Read())
                {
                    CR_IP               = dReader["CR_IP"].ToString();
                    CR_ID               = dReader["CR_ID"].ToString();
                    CR_NAME             = dReader["CR_NAME"].ToString();
                    L2_IP               = dReader["L2_IP"].ToString();
                    L2_PORT             = dReader["L2_PORT"].ToString(); 
                    GW_TYPE             = dReader["GW_TYPE"].ToString();           //GATEWAY 타입
                    GW_NAME             = dReader["GW_NAME"].ToString();           //GATEWAY 설비명
                    GW_IP               = dReader["GW_IP"].ToString();             //GATEWAY IP
                    GW_DX_PORT          = dReader["GW_DX_PORT"].ToString();        //DRIVE-X 국번
                    GW_DY1_PORT         = dReader["GW_DY1_PORT"].ToString();       //DRIVE-Y 국번(내륜)
                    GW_DY2_PORT         = dReader["GW_DY2_PORT"].ToString();       //DRIVE-Y 국번(외륜)
                    GW_DZ1_PORT         = dReader["GW_DZ1_PORT"].ToString();       //DRIVE-Z 국번(내륜)
                    GW_DZ2_PORT         = dReader["GW_DZ2_PORT"].ToString();       //DRIVE-Z 국번(외륜)
                    GW_DIO_PORT         = dReader["GW_DIO_PORT"].ToString();       //DI/O 국번
                    GW_HEIGHT_NUM       = dReader["GW_HEIGHT_NUM"].ToString();     //주차장치 지그옵셋 값
                    GW_HEIGHT_PLC       = dReader["GW_HEIGHT_PLC"].ToString();     //주차장치 고정PLC        
                    GW_HEIGHT_PLC_IP    = dReader["GW_HEIGHT_PLC_IP"].ToString();  //주차장치PLC IP          
                    GW_HEIGHT_PLC_PORT  = dReader["GW_HEIGHT_PLC_PORT"].ToString();//주차장치PLC PORT        
                    GW_DX_TYPE          = dReader["GW_DX_TYPE"].ToString();        //DRIVE X 타입            
                    GW_DY1_TYPE         = dReader["GW_DY1_TYPE"].ToString();       //DRIVE Y1                
                    GW_DY2_TYPE         = dReader["GW_DY2_TYPE"].ToString();       //DRIVE Y2                
                    GW_GRAB_NUM         = dReader["GW_GRAB_NUM"].ToString();       //처리매수                
                    ALARM_SOUND         = dReader["ALARM_SOUND"].ToString();       //경보처리사용여부        
                    AUTO_DOWN           = dReader["AUTO_DOWN"].ToString();         //치매처리사용여부        
                    EMER_STOP           = dReader["EMER_STOP"].ToString();         //비상정지            
                    VER_CHEK            = dReader["VER_CHEK"].ToString(); 
                    GW_PLC_CD_IP        = dReader["GW_PLC_CD_IP"].ToString();
                    GW_PLC_CD_PORT      = dReader["GW_PLC_CD_PORT"].ToString();
                }
                dReader.Close();
                // An empty name means no TB_CLTS row matched, or the matched row's name was empty
                // or null. The finally block still closes the connection on this return.
                if (CR_NAME.Length == 0)
                {
                    state = false;
                    MessageBox.Show("TB_CLTS에 초기정보가 없습니다.");
                    return state;
                }
                
                // One specific crane address has its name replaced by a fixed value, before the
                // name is used as the key for the later queries.
                if(CR_IP == "172.29.72.51")
                {
                    CR_NAME = "FBCRB1";
                }

                // TB_EQP_INFO DB INFORMATION
                strDbCmd = "Select * from PLMOD.TB_EQP_INFO where EQP_CD = :EQP_CD AND DATA_END_F = 'N'";
                cmd.CommandText = strDbCmd;
                // The command object is reused, so the earlier CR_IP binding must be cleared
                // before the new parameter is added.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("EQP_CD", CR_NAME);
                // Only rows with DATA_END_F = 'N' are read. If none match, these fields keep their
                // earlier values and initialisation still succeeds.
                dReader = cmd.ExecuteReader();
                while (dReader.Read())
                {
                    EQP_CD              = dReader["EQP_CD"].ToString();
                    PROB_STATUS         = dReader["PROB_STATUS"].ToString();
                    HNDL_MODE           = dReader["HNDL_MODE"].ToString();
                    CRN_X_TP            = dReader["CRN_X_TP"].ToString();
                    CRN_Y_TP            = dReader["CRN_Y_TP"].ToString();
                    X_REVISE            = dReader["X_REVISE"].ToString();
                    // The column names differ from the field names here: Y1_REVISE, Y2_REVISE,
                    // Z1_REVISE and Z2_REVISE fill Y_REVISE1, Y_REVISE2, Z_REVISE1 and Z_REVISE2.
                    Y_REVISE1           = dReader["Y1_REVISE"].ToString();
                    Y_REVISE2           = dReader["Y2_REVISE"].ToString();
                    Z_REVISE1           = dReader["Z1_REVISE"].ToString();
                    Z_REVISE2           = dReader["Z2_REVISE"].ToString();
                    CRN_OP_DIR          = dReader["CRN_OP_DIR"].ToString();   
                }
                dReader.Close();

                // TB_BAY_INFO DB INFORMATION
                cmd.CommandText = "Select * from PLMOD.TB_BAY_INFO where BAY_GP = :BAY_GP";
                cmd.Parameters.Clear();
                // The bay group is the second character of the crane name; a name "XY…" gives "Y".
                // A name shorter than two characters throws here and is reported as a database
                // failure.
                cmd.Parameters.AddWithValue("BAY_GP", CR_NAME.Substring(1, 1));
                dReader = cmd.ExecuteReader();
                while (dReader.Read())
                {
                    MAX_CROSS_CRD = dReader["MAX_X"].ToString();
                    MAX_FORWARD_CRD = dReader["MAX_Y"].ToString();
                }
                dReader.Close();

                // TB_TRANS_INFO DB INFORMATION (같은 BAY_GP 파라미터, 최대 10구간)
                cmd.CommandText = "Select * from PLMOD.TB_TRANS_INFO where BAY_GP = :BAY_GP";
                // The parameters are not cleared before this query, so the BAY_GP binding from the
                // bay query is reused for the transfer query.
                dReader = cmd.ExecuteReader();
                ILNum = 0;
                // ILNum is tested first, so Read is not called once all 10 slots are full and any
                // extra rows are ignored. With 12 matching rows, ILNum ends at 10.
                while (ILNum < 10 && dReader.Read())
                {
                    IL_EQP_CD[ILNum]          = dReader["IL_EQP_CD"].ToString();
                    IL_STATUS[ILNum]          = dReader["IL_STATUS"].ToString();
                    IL_SIDE[ILNum]            = dReader["IL_SIDE"].ToString();
                    CROSS_CRD_START[ILNum]    = dReader["CROSS_CRD_START"].ToString();
                    CROSS_CRD_END[ILNum]      = dReader["CROSS_CRD_END"].ToString();
                    CROSS_CRD_OFFSET[ILNum]   = dReader["CROSS_CRD_OFFSET"].ToString();
                    FORWARD_CRD_START[ILNum]  = dReader["FORWARD_CRD_START"].ToString();
                    FORWARD_CRD_END[ILNum]    = dReader["FORWARD_CRD_END"].ToString();
                    FORWARD_CRD_OFFSET[ILNum] = dReader["FORWARD_CRD_OFFSET"].ToString();
                    ILNum++;
                }
                dReader.Close();

                // LEVEL2 STATION DB INFOMATION
                cmd.CommandText = "Select TO_CHAR(SYSDATE, 'YYYYMMDDHH24MISS') from DUAL";
                // The DUAL query takes no parameters, so the leftover BAY_GP binding is removed
                // first.
                cmd.Parameters.Clear();
                dReader = cmd.ExecuteReader();
                while (dReader.Read())
                {
                    svrDateTime = dReader[0].ToString();
                }
                dReader.Close();

                // 서버 일시
                strDate = svrDateTime.Substring(0, 8);
                // The server string is 14 digits in YYYYMMDDHH24MISS form. Remove(0, 14 − 6 = 8)
                // keeps the last six digits, HHMISS, while strDate keeps the first eight. If no
                // row came back, svrDateTime is "" and Substring throws into the catch below.
                strTime = svrDateTime.Remove(0, svrDateTime.Length - 6);

                // Set to true only after all five queries and the date split have completed.
                state = true;
            }
            catch(Exception ex)
            {
                strErrMsg = ex.ToString();
                state = false;

                // Shows a generic message first, then a second box with the full exception text.
                MessageBox.Show("서버 db 접속 실패");
                MessageBox.Show(strErrMsg);
            }
            finally
            {
                // Runs on every exit from the try block, including the early return when no
                // TB_CLTS row matches.
                con.Close();
            }
            return state;

        } // Req_InitInfo()

        /// <summary>
        /// Holds the outcome of the most recent Req_InitInfo call, the same value that call
        /// returns.
        /// </summary>
        public bool state;
        /// <summary>
        /// The number of TB_TRANS_INFO rows stored by the latest call, from 0 to 10.
        /// </summary>
        public int ILNum = 0;
        public int ILCarNum = 0;
  
    } // Class End
}
