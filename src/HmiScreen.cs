/*
 * A Windows Forms screen that reads its init settings when it loads. It then opens the host server
 * link, the gateway DX, DY and DZ links and, when configured, the unloading PLC link. It builds
 * the crane display objects on pnlCrane, sends a first request to the host and starts its periodic
 * timers. Incoming traffic reaches the form through handlers that the constructor attaches to the
 * shared EventTrans events. Iitialize resets the edit and send message objects it lists before
 * that first request is built. FormClosed closes the links again, some of them only when their
 * Common status flag is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.IO.Ports;

namespace CLTS
{
    public partial class HmiScreen : Form
    {
        /// <summary>
        /// Passed as the first argument to every log call in this form, so each entry is tagged
        /// with the same task name.
        /// </summary>
        private const string TASK = "HMI";
        #region 전문에서 사용하는 상수 정의
        /// <summary>
        /// These are ASCII control codes: STX 2 and ETX 3 are start-of-text and end-of-text, ACK 6
        /// is acknowledge, and LF 10 and CR 13 end a line.
        /// </summary>
        private const char STX = (char)2;
        private const char ETX = (char)3;
        private const char ACK = (char)6;
        private const char LF = (char)10;
        private const char CR = (char)13;
        /// <summary>
        /// ASCII '+' and '-', kept as char values so they compare directly with single characters
        /// of a message.
        /// </summary>
        private const char PLUS = (char)43;    //    0x2B
        private const char MINUS = (char)45;   //    0x2D 
        /// <summary>
        /// Small integer codes: PILER and DEPILER take 0 and 1, and PICKUP, BUGGY and SCARF take 0
        /// to 2.
        /// </summary>
        private const int PILER = 0;
        private const int DEPILER = 1;
        private const int PICKUP = 0;
        private const int BUGGY = 1;
        private const int SCARF = 2;
        /// <summary>
        /// Negative, so it can never equal any of the 0 to 2 codes defined just above.
        /// </summary>
        private const int YARD_JOB = -1;
        private const int ZONE_IN = 1;
        private const int ZONE_OUT = 0;
        /// <summary>
        /// These are plain int flags, not bool: FALSE is 0 and TRUE is 1.
        /// </summary>
        private const int FALSE = 0;
        private const int TRUE = 1;
        /// <summary>
        /// Neither LOCK nor UNLOCK is zero, so an int field still at its default of 0 matches
        /// neither state.
        /// </summary>
        private const int LOCK = 1;
        private const int UNLOCK = 2;
        /// <summary>
        /// Sizes lblJisi, so Text_Color walks exactly 70 labels.
        /// </summary>
        private const int CONSTJISICNT = 70;
        /// <summary>
        /// Sizes btnKey at 14 slots.
        /// </summary>
        private const int CONSTKEYCNT = 14;
        /// <summary>
        /// Sizes only the outer dimension of lblIL, giving two rows.
        /// </summary>
        private const int CONSTILCNT = 2;
        private const int intLogDelMax = 7200;

        #endregion

        #region 전역변수
        private bool bCraneInitFlag = false;                                     // 크레인 초기화여부 전역변수
        private int intPosiCnt = 0;                                              // 크레인 현재 with 변경사항 조회 건수
        private string strLogMsg = "";                                           // 로그 메시지
        private string strCraneNo = "";                                          // 크레인 일련번호
        private string strCraneName = "";                                        // 크레인 명칭
        private string strServerIP = "";                                         // PC-WC IP
        private int intServerPort = 0;                                           // PC-WC PORT
        private string strGateWayIP = "";                                        // PC-DX IP
        private int intDxPort = 0;                                               // PC-DX Port
        private int intDyPort = 0;                                               // DYLaser Port
        private int intDzPort = 0;                                               // DZLaser Port
        private int intDyPort2 = 0;                                              // DYLaser, DZLaser Port
        private int intDzPort2 = 0;                                              // DYLaser, DZLaser Port
        private int intLoadCellPort = 0;                                         // LoadCell Port
        private string strPlcIP = "";                                            // PC-PLC IP
        private int intPlcPort = 0;                                              // PC-PLC Port
        private string strPlcCDIP = "";                                          // PC-PLC IP
        private int intPlcCDPort = 0;                                            // PC-PLC Port
        private int intLogDelCnt = 0;                                            // 로그삭제 카운트
        private int intLoadErrorCnt = 0;                                         // 리프터 ERROR CNT
        /// <summary>
        /// Allocated with 70 null slots; any loop over the array, such as Text_Color, needs every
        /// slot filled first.
        /// </summary>
        private Label[] lblJisi = new Label[CONSTJISICNT];                       // 지시정보 체  
        /// <summary>
        /// Both this array and lblblock start with every slot null until labels are assigned to
        /// them.
        /// </summary>
        private Label[] lblLaser = new Label[24];                                // 레이져 체 
        private Label[] lblblock = new Label[15];                                // 차량 좌표 체
        private string oldMsg = "";                                              // 로그 메세지 구분
        private string newMsg = "";                                              // 로그 메세지 구분
        /// <summary>
        /// Captured when the form object is constructed, not when Load runs, so it predates the
        /// link setup.
        /// </summary>
        DateTime oldTime = DateTime.Now;                                         //
        TimeSpan ts;                                                             //
        private int intResultDx = 0;                                             // Gap
        private int intResultDxTol = 300;                                        // DX CAM출력 UP구간
        private int intResultDy = 0;
        private int intResultDyTol = 200;                                        // DX CAM출력 DOWN구간
        private string BeforeDnJob = "      ";
     
        
        private int intJisiCnt = 0;                
        private int intJisiDx = 0;           
        private int intJisiDy = 0; 
        private int intJisiDy2 = 0;  
        private string[] strEquip = new string[]{ "WB", "CT", "TC", "SE", "SD" };

      
        private int intJisiBeepMax = 0;
        private int[] intJisiBeepSet = { 3000, 200 };
        private int[] intPickPutBeepSet = { 2000, 200 };
        private int[] intIpCrBeepSet = { 3200, 100 };

        private bool bPickBlink;
        private bool bPutBlink;

        private ImpactCrane iCr1;
        private ImpactCrane iCr2;
        private CraneDisp crDisp;
        private LocationDisp targetCr;
        private Button[] btnKey = new Button[CONSTKEYCNT];
        public int PIL_NUM;

        /// <summary>
        /// Only the outer array of length 2 exists here; each inner Label array is null until
        /// assigned, so indexing lblIL[i][j] before that throws NullReferenceException.
        /// </summary>
        private Label[][] lblIL = new Label[CONSTILCNT][];
        /// <summary>
        /// Each of these three int arrays holds 10 slots that start at zero.
        /// </summary>
        private int[] intILBool = new int[10];
        private int[] intILSendIncount = new int[10];
        private int[] intILSendOutcount = new int[10];

        private string m_Str_Old_Plc_Send_Id = "";

        private bool bPickBlink2;
        private bool bPutBlink2;

        private int intPickTolDxPlus = 0;
        private int intPickTolDxMinus = 0;
        private int intPickTolDyPlus = 0;
        private int intPickTolDyMinus2 = 0;
        private int intPickTolDyPlus2 = 0;
        private int intPickTolDyMinus = 0;
        private int intPickTolDzPlus = 0;
        private int intPickTolDzMinus = 0;

        private int intPutTolDxPlus = 0;
        private int intPutTolDxMinus = 0;
        private int intPutTolDyPlus = 0;
        private int intPutTolDyMinus = 0;
        private int intPutTolDyPlus2 = 0;
        private int intPutTolDyMinus2 = 0;
        private int intPutTolDzPlus = 0;
        private int intPutTolDzMinus = 0;

        private int m_nIR_gbn = 0;
        private int m_nYardZoneCount = 0;
        private string old_mode = "";
        private int mach_gbn = 0;
        public int intAlramCount = 0;//긴급정지 알람 카운트

        private string OHC_CR_INDI_DT = "";
        private string OHC_UP_LOC_MOVE_ST_DT = "";
        private string OHC_UP_LOC_MOVE_ED_DT = "";
        private string OHC_DOWN_LOC_MOVE_ST_DT = "";
        private string OHC_DOWN_LOC_MOVE_ED_DT = "";

        private string strSCHE_ID_Cancle = "";

        private int intMaxwidth = 0;
        private int intMinwidth = 0;
        private int intMaxTong = 0;
        private int intMinTong = 0;
        private int intVision = 0;

        private string strPreTongKey = "0";
        private int intTongOnOffDz = 99999;
        private int intTongPickDz = 200;
        private int intTongPutDz = 50;

        #region 감시
        public string strRcvMsg = "";
        public string strSendMsg = "";
        public string strGxMsg = "";
        public string strGyMsg = "";
        public string strGzMsg = "";
        public string strRcvMsgPLC = "";
        public string strSendMsgPLC = "";
        #endregion
        #endregion

        #region 컨트롤
        private IContainer components;
        private Panel backpanel4;
        private TextBox Local_Msg;
        private Label label2;
        private TextBox Sever_Msg;
        private Label label1;
        private Panel backpanel3;
        private Button btn_FORCE_TAKE_DOWN;
        private Button btn_REQ_FAULT;
        private Button btn_REQ_ONOFFMODE;
        private Button btn_REQ_JOB;
        private Button btn_REQ_INIT;
        private Button btn_TAKE_DOWN;
        private Button btn_TAKE_UP;
        private Button btn_FORCE_TAKE_UP;
        private Panel backpanel1;
        private Button btnFAULT_INFO;
        private Button btnINIT_INFO;
        private Button btnDZLASER_INFO;
        private Button btnDYLASER_INFO;
        private Button btnDXLASER_INFO;
        private Button btnSERVER_INFO;
        private Button btnONOFLINE_INFO;
        private Panel backpanel2;
        private Label lblTitle;
        private Label lblTimer;
        private Label label3;
        private Panel pnlCrane;
        private Label lbl_NOW_JOB_UP;
        private Label lbl_NOW_JOB_NAME;
        private Label label10;
        private Label lbl_NOW_JOB_DOWN;
        private Label label8;
        private Label lbl_NOW_JOB_NUM;
        private Label label6;
        private Label lbl_CRANE_LOCATION_GAP_DX;
        private Label lbl_Lazer_Gap;
        private Label lbl_CRANE_LOCATION_NOW_DX;
        private Label lbl_Lazer_Now;
        private Label lbl_CRANE_LOCATION_TARGET_DX;
        private Label lbl_Lazer_Target;
        private Label lbl_CRANE_LOCATION_GAP_DY;
        private Label lbl_Lazer_Gbn;
        private Label lbl_CRANE_LOCATION_NOW_DY;
        private Label lbl_CRANE_LOCATION_TARGET_DY;
        private Label lbl_Lazer_Dx;
        private Label lbl_Lazer_Dy;
        private Label lbl_IL_Sca;
        private Label lbl_IL_Car;
        private Label lbl_IL_Pick;
        private Label label75;
        private Label label74;
        private Label label81;
        private Button btn_IL_Car;
        private Button btn_IL_Sca;
        private Button btn_IL_Pick;
        private TextBox textBox1;
        private Button button1;
        private Label lbl_Soft_LOCATION_NOW;
        private Label label15;
        private Label lbl_Soft_LOCATION_TARGET;
        private Label label11;
        private Label lbl_NOW_JOB_THICK;
        private Label label7;
        private Label lblSheave1;
        private Label lblSheave2;
        private Label lblTongKey;
        private Label lblTongMode;
        private Label lblTongMode_State;
        private Label lblMotor;
        private Label label27;
        private Label lbl_CARJOB_JISI_DATA;
        private Label label29;
        private Label label30;
        private Label lbl_CARJOB_INFO_NUM;
        private Label label33;
        private Label lbl_CARJOB_INFO_TERM;
        private Label lbl_SLAB_NO5;
        private Label label59;
        private Label lbl_SLAB_NO5_WEIGHT;
        private Label lbl_SLAB_NO5_WIDTH;
        private Label lbl_SLAB_NO5_LENGTH;
        private Label lbl_SLAB_NO5_THICK;
        private Label lbl_SLAB_NO4;
        private Label label28;
        private Label lbl_SLAB_NO4_WEIGHT;
        private Label lbl_SLAB_NO3_WEIGHT;
        private Label lbl_SLAB_NO4_WIDTH;
        private Label lbl_SLAB_NO3_WIDTH;
        private Label lbl_SLAB_NO3;
        private Label lbl_SLAB_NO4_LENGTH;
        private Label lbl_SLAB_NO3_LENGTH;
        private Label lbl_SLAB_NO4_THICK;
        private Label lbl_SLAB_NO3_THICK;
        private Label label55;
        private Label lbl_SLAB_NO2;
        private Label label18;
        private Label lbl_SLAB_NO2_WEIGHT;
        private Label lbl_SLAB_NO1_WEIGHT;
        private Label label32;
        private Label lbl_SLAB_NO2_WIDTH;
        private Label lbl_SLAB_NO1_WIDTH;
        private Label label41;
        private Label lbl_SLAB_NO1;
        private Label label45;
        private Label label73;
        private Label lbl_SLAB_NO2_LENGTH;
        private Label lbl_SLAB_NO1_LENGTH;
        private Label label20;
        private Label lbl_SLAB_NO2_THICK;
        private Label lbl_SLAB_NO1_THICK;
        private Label label16;
        private Label lbl_COIL_INFO_WEIGHT;
        private Label label12;
        private Label label82;
        private Label lbl_NEXT_JOB_DOWN;
        private Label label60;
        private Label lbl_NEXT_JOB_NumWeight;
        private Label label62;
        private Label lbl_NEXT_JOB_NAME;
        private Label label56;
        private Label lbl_NEXT_JOB_UP;
        private Label label58;
        private Label label4;
        private Button btnNO5_BGY_STOP;
        private Button btnNO4_BGY_STOP;
        private Button btnNO3_BGY_STOP;
        private Button btnNO2_BGY_STOP;
        private Button btnNO1_BGY_STOP;
        private Timer timer1;
        private Timer timer2;
        private ImageList imageList2;
        private Button button2;
        private Timer timer3;
        private Panel pnlPlc;
        private Panel pnlEMR_STOP;
        private Label lbl_OTHER_JOB_NO;
        private Label lbl_OTHER_JOB_UP;
        private Label label13;
        private Label label14;
        private Label lbl_OTHER_JOB_DOWN;
        private Label label19;
        private Label lbl_OTHER_JOB_NO2;
        private Label lbl_OTHER_JOB_UP2;
        private Label lbl_OTHER_JOB_DOWN2;
        private Label label5;
        private Label lbl_CARJOB_INFO_GBN;
        private Label lbl_NOW_JOB_LEN;
        private Label label17;
        private Label lbl_NOW_JOB_THK;
        private Label label22;
        private Timer timer4;
        private Button btnLOADCELL_INFO;
        private Button btnDZLASER_INFO2;
        private Button btnDYLASER_INFO2;
        private Label lbl_TOP_MATL_NO;
        private Label label21;
        private Panel panel2;
        private Panel pnlIL;
        private Label lbl_TR_STOP_LOC;
        private Label label36;
        private Label lbl_SLAB_NO6;
        private Label label24;
        private Label lbl_SLAB_NO6_WEIGHT;
        private Label lbl_SLAB_NO6_WIDTH;
        private Label lbl_SLAB_NO6_LENGTH;
        private Label lbl_SLAB_NO6_THICK;
        private Label lbl_Lazer_Dz2;
        private Label lbl_CRANE_LOCATION_GAP_DZ2;
        private Label lbl_CRANE_LOCATION_NOW_DZ2;
        private Label lbl_CRANE_LOCATION_TARGET_DZ2;
        private Label lbl_Lazer_Dy2;
        private Label lbl_CRANE_LOCATION_GAP_DY2;
        private Label lbl_CRANE_LOCATION_NOW_DY2;
        private Label lbl_CRANE_LOCATION_TARGET_DY2;
        private Label lbl_Lazer_Dz;
        private Label lbl_CRANE_LOCATION_GAP_DZ;
        private Label lbl_CRANE_LOCATION_TARGET_DZ;
        private Label lbl_CRANE_LOCATION_NOW_DZ;
        private Label label54;
        private Label label57;
        private Label label61;
        private Label label39;
        private Label lblJisiListTitle;
        private Button btn_SelectCancle;
        private Panel pnlNEXT_JOB_INFO;
        private GroupBox groupBox1;
        private RadioButton radioButton1;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private Panel pnlCAR_INFO;
        private Panel panel6;
        private Panel pnlSLAB_INFO;
        private Panel 현재작업;
        private C1.Win.C1FlexGrid.C1FlexGrid GridSchJisi;
        private GroupBox groupBox2;
        private Label lbl3_3;
        private Label lbl3_2;
        private Label lbl3_1;
        private Label lbl2_3;
        private Label lbl2_2;
        private Label lbl2_1;
        private Label lbl1_3;
        private Label lbl1_2;
        private Label lbl1_1;
        private Label lbl112;
        private Label lbl323;
        private Label lbl312;
        private Label lbl223;
        private Label lbl212;
        private Label lbl123;
        private Panel pnlLASER;
        #endregion

        #region 스레드 객체 생성
        // Thread
        public IChatPeer SerSs = new SocketClient();
        /// <summary>
        /// SerSs, PlcSs and PlcCDSs are held through the IChatPeer interface, while the gateway
        /// links keep their concrete types. Every object is created together with the form, but
        /// each one connects only when Start is called on it.
        /// </summary>
        public DxPort GxSs = new DxPort();
        public DyPort GySs = new DyPort();
        public DzPort GzSs = new DzPort();

        /// <summary>
        /// Both second-trolley objects are always constructed, but Load starts them only when
        /// Common.intGrabNum is 2.
        /// </summary>
        public DyPort2 GySs2 = new DyPort2();
        public DzPort2 GzSs2 = new DzPort2();

        public LoadCellPort Glss = new LoadCellPort();

        public IChatPeer PlcSs = new PlcPort();
        /// <summary>
        /// FormClosed closes this link only when Common.bCDPlcStat is set.
        /// </summary>
        public IChatPeer PlcCDSs = new PlcCollisionDetection();
        private LogManage log = new LogManage();              // 로그 매니지 객체
        private VoiceSound vs = new VoiceSound();
        private BeepSound bs = new BeepSound();
        #endregion

        #region 전문 객체 생성
        // 전문객체
        private TcRcvJisi tcJisi = new TcRcvJisi(); //02
        /// <summary>
        /// Each receive object is created once as a field and lives for the whole life of the form.
        /// </summary>
        private TcRcvInit tcInit = new TcRcvInit(); //11
        private TcRcvInfo tcInfo = new TcRcvInfo(); //13
        private TcRcvStat tcStat = new TcRcvStat(); //15
        private TcRcvGuid tcGuid = new TcRcvGuid(); //17
        private TcRcvList tcList = new TcRcvList(); //19
        private TcRcvPlc tcSbPlc = new TcRcvPlc();

        // 편집객체
        public EditRcvJisi jisi = new EditRcvJisi();
        /// <summary>
        /// Iitialize clears each of these edit objects. jisi and List are public, so they can be
        /// reached from outside the form.
        /// </summary>
        private EditRcvInit Init = new EditRcvInit(); //12
        private EditRcvInfo info = new EditRcvInfo(); //14
        private EditRcvStat stat = new EditRcvStat(); //16
        private EditRcvGuid Guid = new EditRcvGuid(); //18
        public EditRcvList List = new EditRcvList(); //20
        private EditRcvPlc SbPlc = new EditRcvPlc();

        // 초기값 읽기
        private InitInfo initIn = new InitInfo();

        // 전문객체
        private TcSndPickUp pick = new TcSndPickUp();                   //3호기 인칭정보하달
        /// <summary>
        /// Send objects follow the pattern that Load shows with request: clear with TcClear, fill
        /// the fields, then pass the TcEdit result to TcpSend.
        /// </summary>
        private TcSndPut put = new TcSndPut();                          //4호기 당김정보하달
        private TcSndJisi request = new TcSndJisi();                    //5호기 단계정보요청
        private TcSndFault fault = new TcSndFault();                    //7호기 화면테스트중 장애발생
        private TcSndMode mode = new TcSndMode();                       //8호기 운전모드 변경요청
        private TcSndCranePosi crposi = new TcSndCranePosi();           //9호기 크레인 현재위치 변경통보.
        private TcSndOnOff onoff = new TcSndOnOff();                    //10호기 온라인/오프라인모드 변경통보.
        private TcSndTcStop tcstop = new TcSndTcStop();                 //13호기 크레인실긴급정지
        private TcSndPlc Plc = new TcSndPlc();                          //15호기 하역장PLC특이사항발생
        private TcSndAutoPickUp auto = new TcSndAutoPickUp();           //16호기 무인운전중 특이사항발생
        private TcSndPutTrouble trouble = new TcSndPutTrouble();        //17호기 당김시특이사항발생
        private TcSndStatRcv statRcv = new TcSndStatRcv();              //21호기 상태수신
        private TcSndPickUpForce pickForce = new TcSndPickUpForce();    //29호기 강제이재완료(인칭)
        private TcSndPutForce putForce = new TcSndPutForce();           //30호기 강제이재완료(당김)
        private TcSndJisiSelect select = new TcSndJisiSelect();         //46호기 지시선택 또는 선택취소
        private TcSndPiling piling = new TcSndPiling();                 //47호기 파일링 정보요청
        #endregion

        #region 파일링 변수
        /// <summary>
        /// The three piling arrays each hold five slots that are null until set. Iitialize reaches
        /// PilingDataClear on every load.
        /// </summary>
        public string PIL_GBN = "";
        public string[] PIL_ID = new string[5];
        public string[] PIL_NO = new string[5];
        public string[] PIL_DAN = new string[5];
        public string strBedNum = "01";
        public string strAlramDirection = "";

        #endregion

        #region 폼 생성
        /// <summary>
        /// Builds the designer controls first, then attaches TcpRecv, DxRecv and PlcRecv to the
        /// shared EventTrans events. The handlers are therefore attached before Load opens any
        /// link.
        /// </summary>
        public HmiScreen()
        {
            InitializeComponent();
            EventTrans.transTcpHmi += new TransEventHandler(TcpRecv);
            EventTrans.transDxHmi += new TransEventHandler(DxRecv);
            EventTrans.transPlcHmi += new TransEventHandler(PlcRecv);
        }
        #endregion

        #region 등록 폰트 변경
        /// <summary>
        /// Applies one colour to every label in lblJisi.
        /// </summary>
        private void Text_Color(System.Drawing.Color color)
        {
            // The foreach throws NullReferenceException as soon as it meets a slot that is still
            // null, leaving the labels after it unchanged.
            foreach (Label label in lblJisi)
            {
                label.ForeColor = color;
            }

        }
        #endregion

        #region HmiScreen 폼 로드 이벤트
        /// <summary>
        /// Runs the start-up sequence in order: init settings, then link Start calls, then fixed
        /// width values, then controls and displays, then a message reset, then the first host
        /// request, and finally the timers.
        /// </summary>
        private void HmiScreen_Load(object sender, EventArgs e)
        {
            // The inner try around the init step lets start-up go on after an init failure. Any
            // exception after that jumps straight to the outer catch.
            try
            {
                // Each assignment replaces the one before it. The last title is the one shown, and
                // it is also the one written into the start-up log entry below.
                this.Text = "2후판정정 차상국 Ver121217";
                this.Text = "2후판정정 차상국 Ver121218_1";
                this.Text = "2후판정정 차상국 Ver121227_2";
                this.Text = "2후판정정 차상국 Ver121227";
                this.Text = "2후판정정 차상국 Ver130130";
                this.Text = "2후판정정 차상국 Ver130605";
                this.Text = "2후판정정 차상국 Ver130610";


                // 초기값 읽기
                // A setting that does not convert stops only this step: the init light turns
                // orange and the rest of the load still runs.
                try { Req_Init_Info(); }
                catch (Exception ex)
                {
                    // The DarkOrange init indicator is the only on-screen sign of this failure;
                    // the exception text goes to the error log.
                    btnINIT_INFO.BackColor = System.Drawing.Color.DarkOrange;
                    strLogMsg = "초기정보 설정 Exception Message[" + ex.Message.ToString() + "] ";
                    log.LogErrorWrite(TASK, strLogMsg);
                }

                // 상위와 통신 오픈
                SerSs.Start(strServerIP, intServerPort);

                // 크레인상 GATEWAY와 통신 오픈
                GxSs.Start(strGateWayIP, intDxPort);
                // The DX, DY and DZ gateway links are opened here, the second trolley's DY/DZ only
                // with two grabs. Glss and PlcCDSs are not started in this handler.
                GySs.Start(strGateWayIP, intDyPort);
                // All gateway links share strGateWayIP and differ only by port. Start receives
                // these fields as they stand after the init step, so that step has to come first.
                GzSs.Start(strGateWayIP, intDzPort);
                if (Common.intGrabNum == 2) { GySs2.Start(strGateWayIP, intDyPort2); GzSs2.Start(strGateWayIP, intDzPort2); }

                // 하역장 PLC와 통신 오픈
                if (initIn.GW_HEIGHT_PLC == "1")
                {
                    // Started only when GW_HEIGHT_PLC equals the string "1" exactly; any other
                    // value leaves the unloading PLC link unopened.
                    PlcSs.Start(strPlcIP, intPlcPort);
                }

                // Appends a fixed suffix to the current window title, so the log records which
                // title was in effect at start-up.
                string strMsg = this.Text + "프로그램 시작";
                log.LogWrite(TASK, strMsg);

                // Copies the CR_NAME setting into the static Common.strCraneNo, where other code
                // can read it. The form's own strCraneNo field is not touched here.
                Common.strCraneNo = initIn.CR_NAME;

                // 통 폭, Slab 폭에 대한 데이터를 구한다.
                intMaxTong = 0;       //후판1 MAX 통 폭
                // These fixed values are written on every load after the init step, so anything
                // assigned to these fields earlier is overwritten.
                intMinTong = 245;     //후판1 MIN 통 폭
                intMaxwidth = 2090;    //후판1 MAX Slab 폭
                intMinwidth = 600;    //후판1 MIN Slab 폭
                intVision = 225;      //TC턴에 앞단 감속 Position

                // 컨트롤 생성
                ControlCreate();

                // 리소스매니저 생성
                ResourceManager resources = new ResourceManager(typeof(HmiScreen));

                // 변수초기화
                Iitialize();

                // targetCr, both ImpactCrane objects and crDisp all draw onto the same pnlCrane
                // panel, using the shared imageList2 where they take it.
                targetCr = new LocationDisp(pnlCrane, imageList2);

                iCr1 = new ImpactCrane(pnlCrane);
                iCr2 = new ImpactCrane(pnlCrane);
                targetCr.CreateControl();
                // The two ImpactCrane objects are created with arguments 0 and 712 and are hidden
                // straight away, so nothing of them shows until CraneVisible(true) is called.
                iCr1.CraneCreate(0);
                iCr2.CraneCreate(712);
                iCr1.CraneVisible(false);
                iCr2.CraneVisible(false);
                crDisp = new CraneDisp(pnlCrane, imageList2);

                // request is cleared once more just before JisiTcEdit(5) fills it, so values left
                // from the reset above or from any earlier fill cannot leak into the message.
                request.TcClear();
                JisiTcEdit(5);
                // Goes out over the host link started earlier in this handler and is the first
                // message the form sends.
                TcpSend(request.TcEdit());

                // HMI 자동갱신  타이머
                timer1.Interval = 500;
                // These are Windows Forms timers, whose ticks run on the UI thread. No tick can
                // therefore run before Load returns. At 500 ms, timer1 ticks about twice a second.
                timer1.Enabled = true;


                // 소프트웨어 위치 갱신 타이머
                timer2.Interval = 200;
                // A 200 ms interval gives timer2 about five ticks per second, the fastest of the
                // four timers.
                timer2.Enabled = true;

                // 타임 스탬프 조정 타이머
                timer3.Interval = 3000;
                // The interval is set but the timer is left off. Once it is enabled, it ticks
                // every 3 s.
                timer3.Enabled = false;

                // 하역장PLC자동응답 타이머
                timer4.Interval = 1500;
                // A 1500 ms interval gives timer4 one tick every one and a half seconds.
                timer4.Enabled = true;
            }
            catch (Exception ex)
            {
                // Any other failure aborts the rest of the load: no controls are created and no
                // timers are enabled, yet the form still opens. Only the message is logged.
                strLogMsg = "메인 폼 로드()메서드 Exception Message[" + ex.Message.ToString() + "] ";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }
        #endregion

        #region 변수 초기화
        /// <summary>
        /// Calls TcClear on each message object listed, then DataClear and PilingDataClear. Load
        /// calls it once, after the links are opened and before the first request is built.
        /// </summary>
        private void Iitialize()
        {
            jisi.TcClear();
            Init.TcClear();
            info.TcClear();
            stat.TcClear();
            Guid.TcClear();
            List.TcClear();
            pick.TcClear();
            put.TcClear();
            request.TcClear();
            fault.TcClear();
            mode.TcClear();
            crposi.TcClear();
            onoff.TcClear();
            tcstop.TcClear();
            auto.TcClear();
            trouble.TcClear();
            pickForce.TcClear();
            putForce.TcClear();
            select.TcClear();
            piling.TcClear();
            DataClear();
            PilingDataClear();
        }
        #endregion

        #region HmiScreen_FormClosed
        /// <summary>
        /// Closes the links inside one try. The host link and the DX and DY gateway links are
        /// always closed. The DZ, unloading PLC and PlcCDSs links are closed only when their Common
        /// status flag is set. If any close throws, the closes after it are skipped and only the
        /// message is logged.
        /// </summary>
        private void HmiScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                SerSs.SocketClose();
                GxSs.SocketClose();
                GySs.SocketClose();
                // The flag is checked here, so closing GzSs depends on Common.bDzStat even though
                // Load always starts it.
                if (Common.bDzStat) GzSs.SocketClose();
                if (Common.bSbPlcStat) PlcSs.SocketClose();
                if (Common.bCDPlcStat) PlcCDSs.SocketClose();
            }
            catch (Exception ex)
            {
                strLogMsg = "메인 폼 종료()메서드 Exception Message[" + ex.Message.ToString() + "] ";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }
        #endregion
    }
}
