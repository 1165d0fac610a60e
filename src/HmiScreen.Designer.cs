using System.Drawing;
using System.Windows.Forms;

namespace CLTS
{
    partial class HmiScreen
    {
        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backpanel2 = new Panel();
            this.lblTitle = new Label();
            this.label3 = new Label();
            this.lblTimer = new Label();
            this.backpanel1 = new Panel();
            this.btnONOFLINE_INFO = new Button();
            this.btnSERVER_INFO = new Button();
            this.btnDXLASER_INFO = new Button();
            this.btnDYLASER_INFO = new Button();
            this.btnDZLASER_INFO = new Button();
            this.btnDYLASER_INFO2 = new Button();
            this.btnDZLASER_INFO2 = new Button();
            this.btnLOADCELL_INFO = new Button();
            this.btnINIT_INFO = new Button();
            this.btnFAULT_INFO = new Button();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.현재작업 = new Panel();
            this.label10 = new Label();
            this.lbl_NOW_JOB_NAME = new Label();
            this.label36 = new Label();
            this.lbl_TR_STOP_LOC = new Label();
            this.label57 = new Label();
            this.lbl_NOW_JOB_UP = new Label();
            this.label8 = new Label();
            this.lbl_NOW_JOB_DOWN = new Label();
            this.label6 = new Label();
            this.lbl_NOW_JOB_NUM = new Label();
            this.label7 = new Label();
            this.lbl_NOW_JOB_THICK = new Label();
            this.label22 = new Label();
            this.lbl_NOW_JOB_THK = new Label();
            this.label17 = new Label();
            this.lbl_NOW_JOB_LEN = new Label();
            this.label21 = new Label();
            this.lbl_TOP_MATL_NO = new Label();
            this.pnlNEXT_JOB_INFO = new Panel();
            this.label82 = new Label();
            this.lbl_NEXT_JOB_NAME = new Label();
            this.label62 = new Label();
            this.lbl_NEXT_JOB_NumWeight = new Label();
            this.label58 = new Label();
            this.lbl_NEXT_JOB_UP = new Label();
            this.label60 = new Label();
            this.lbl_NEXT_JOB_DOWN = new Label();
            this.pnlSLAB_INFO = new Panel();
            this.label32 = new Label();
            this.label45 = new Label();
            this.label73 = new Label();
            this.label20 = new Label();
            this.label16 = new Label();
            this.label41 = new Label();
            this.lbl_SLAB_NO1 = new Label();
            this.lbl_SLAB_NO1_THICK = new Label();
            this.lbl_SLAB_NO1_WIDTH = new Label();
            this.lbl_SLAB_NO1_LENGTH = new Label();
            this.lbl_SLAB_NO1_WEIGHT = new Label();
            this.label18 = new Label();
            this.lbl_SLAB_NO2 = new Label();
            this.lbl_SLAB_NO2_THICK = new Label();
            this.lbl_SLAB_NO2_WIDTH = new Label();
            this.lbl_SLAB_NO2_LENGTH = new Label();
            this.lbl_SLAB_NO2_WEIGHT = new Label();
            this.label55 = new Label();
            this.lbl_SLAB_NO3 = new Label();
            this.lbl_SLAB_NO3_THICK = new Label();
            this.lbl_SLAB_NO3_WIDTH = new Label();
            this.lbl_SLAB_NO3_LENGTH = new Label();
            this.lbl_SLAB_NO3_WEIGHT = new Label();
            this.label28 = new Label();
            this.lbl_SLAB_NO4 = new Label();
            this.lbl_SLAB_NO4_THICK = new Label();
            this.lbl_SLAB_NO4_WIDTH = new Label();
            this.lbl_SLAB_NO4_LENGTH = new Label();
            this.lbl_SLAB_NO4_WEIGHT = new Label();
            this.label59 = new Label();
            this.lbl_SLAB_NO5 = new Label();
            this.lbl_SLAB_NO5_THICK = new Label();
            this.lbl_SLAB_NO5_WIDTH = new Label();
            this.lbl_SLAB_NO5_LENGTH = new Label();
            this.lbl_SLAB_NO5_WEIGHT = new Label();
            this.label24 = new Label();
            this.lbl_SLAB_NO6 = new Label();
            this.lbl_SLAB_NO6_THICK = new Label();
            this.lbl_SLAB_NO6_WIDTH = new Label();
            this.lbl_SLAB_NO6_LENGTH = new Label();
            this.lbl_SLAB_NO6_WEIGHT = new Label();
            this.pnlCAR_INFO = new Panel();
            this.label30 = new Label();
            this.label5 = new Label();
            this.lbl_CARJOB_INFO_GBN = new Label();
            this.label29 = new Label();
            this.lbl_CARJOB_INFO_NUM = new Label();
            this.label27 = new Label();
            this.lbl_CARJOB_JISI_DATA = new Label();
            this.label33 = new Label();
            this.lbl_CARJOB_INFO_TERM = new Label();
            this.pnlLASER = new Panel();
            this.label39 = new Label();
            this.lbl_Lazer_Gbn = new Label();
            this.lbl_Lazer_Target = new Label();
            this.lbl_Lazer_Now = new Label();
            this.lbl_Lazer_Gap = new Label();
            this.lbl_Lazer_Dx = new Label();
            this.lbl_CRANE_LOCATION_TARGET_DX = new Label();
            this.lbl_CRANE_LOCATION_NOW_DX = new Label();
            this.lbl_CRANE_LOCATION_GAP_DX = new Label();
            this.lbl_Lazer_Dy = new Label();
            this.lbl_CRANE_LOCATION_TARGET_DY = new Label();
            this.lbl_CRANE_LOCATION_NOW_DY = new Label();
            this.lbl_CRANE_LOCATION_GAP_DY = new Label();
            this.lbl_Lazer_Dy2 = new Label();
            this.lbl_CRANE_LOCATION_TARGET_DY2 = new Label();
            this.lbl_CRANE_LOCATION_NOW_DY2 = new Label();
            this.lbl_CRANE_LOCATION_GAP_DY2 = new Label();
            this.lbl_Lazer_Dz = new Label();
            this.lbl_CRANE_LOCATION_TARGET_DZ = new Label();
            this.lbl_CRANE_LOCATION_NOW_DZ = new Label();
            this.lbl_CRANE_LOCATION_GAP_DZ = new Label();
            this.lbl_Lazer_Dz2 = new Label();
            this.lbl_CRANE_LOCATION_TARGET_DZ2 = new Label();
            this.lbl_CRANE_LOCATION_NOW_DZ2 = new Label();
            this.lbl_CRANE_LOCATION_GAP_DZ2 = new Label();
            this.pnlPlc = new Panel();
            this.label54 = new Label();
            this.lblTongMode = new Label();
            this.lblTongMode_State = new Label();
            this.lblTongKey = new Label();
            this.lblSheave1 = new Label();
            this.lblSheave2 = new Label();
            this.lblMotor = new Label();
            this.label11 = new Label();
            this.lbl_Soft_LOCATION_TARGET = new Label();
            this.label15 = new Label();
            this.lbl_Soft_LOCATION_NOW = new Label();
            this.groupBox2 = new GroupBox();
            this.lbl1_1 = new Label();
            this.lbl112 = new Label();
            this.lbl1_2 = new Label();
            this.lbl123 = new Label();
            this.lbl1_3 = new Label();
            this.lbl2_1 = new Label();
            this.lbl212 = new Label();
            this.lbl2_2 = new Label();
            this.lbl223 = new Label();
            this.lbl2_3 = new Label();
            this.lbl3_1 = new Label();
            this.lbl312 = new Label();
            this.lbl3_2 = new Label();
            this.lbl323 = new Label();
            this.lbl3_3 = new Label();
            this.groupBox1 = new GroupBox();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.radioButton3 = new RadioButton();
            this.radioButton4 = new RadioButton();
            this.pnlIL = new Panel();
            this.label75 = new Label();
            this.lbl_IL_Pick = new Label();
            this.btn_IL_Pick = new Button();
            this.label74 = new Label();
            this.lbl_IL_Car = new Label();
            this.btn_IL_Car = new Button();
            this.label81 = new Label();
            this.lbl_IL_Sca = new Label();
            this.btn_IL_Sca = new Button();
            this.pnlCrane = new Panel();
            this.panel2 = new Panel();
            this.lblJisiListTitle = new Label();
            this.btn_SelectCancle = new Button();
            this.GridSchJisi = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.pnlEMR_STOP = new Panel();
            this.label4 = new Label();
            this.btnNO1_BGY_STOP = new Button();
            this.btnNO2_BGY_STOP = new Button();
            this.btnNO3_BGY_STOP = new Button();
            this.btnNO4_BGY_STOP = new Button();
            this.btnNO5_BGY_STOP = new Button();
            this.panel6 = new Panel();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label19 = new Label();
            this.label56 = new Label();
            this.lbl_OTHER_JOB_NO = new Label();
            this.lbl_OTHER_JOB_UP = new Label();
            this.lbl_OTHER_JOB_DOWN = new Label();
            this.label61 = new Label();
            this.lbl_OTHER_JOB_NO2 = new Label();
            this.lbl_OTHER_JOB_UP2 = new Label();
            this.lbl_OTHER_JOB_DOWN2 = new Label();
            this.label12 = new Label();
            this.lbl_COIL_INFO_WEIGHT = new Label();
            this.backpanel3 = new Panel();
            this.btn_TAKE_UP = new Button();
            this.btn_TAKE_DOWN = new Button();
            this.btn_REQ_INIT = new Button();
            this.btn_REQ_ONOFFMODE = new Button();
            this.btn_REQ_FAULT = new Button();
            this.btn_REQ_JOB = new Button();
            this.btn_FORCE_TAKE_UP = new Button();
            this.btn_FORCE_TAKE_DOWN = new Button();
            this.backpanel4 = new Panel();
            this.label2 = new Label();
            this.Local_Msg = new TextBox();
            this.label1 = new Label();
            this.Sever_Msg = new TextBox();
            this.timer1 = new Timer(this.components);
            this.timer2 = new Timer(this.components);
            this.timer3 = new Timer(this.components);
            this.timer4 = new Timer(this.components);
            this.imageList2 = new ImageList(this.components);
            this.backpanel2.SuspendLayout();
            this.backpanel1.SuspendLayout();
            this.현재작업.SuspendLayout();
            this.pnlNEXT_JOB_INFO.SuspendLayout();
            this.pnlSLAB_INFO.SuspendLayout();
            this.pnlCAR_INFO.SuspendLayout();
            this.pnlLASER.SuspendLayout();
            this.pnlPlc.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlIL.SuspendLayout();
            this.pnlCrane.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlEMR_STOP.SuspendLayout();
            this.panel6.SuspendLayout();
            this.backpanel3.SuspendLayout();
            this.backpanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // backpanel2
            // 
            this.backpanel2.Controls.AddRange(new Control[] {
            this.lblTitle,
            this.label3,
            this.lblTimer});
            this.backpanel2.BackColor = Color.Navy;
            this.backpanel2.ForeColor = Color.White;
            this.backpanel2.Location = new Point(0, 0);
            this.backpanel2.Name = "backpanel2";
            this.backpanel2.Size = new Size(1280, 40);
            this.lblTitle.Font = new Font("맑은 고딕", 16F, FontStyle.Bold);
            this.lblTitle.Location = new Point(8, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(620, 32);
            this.lblTitle.Text = "후판 정정 Crane 차상국 화면";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.label3.Location = new Point(820, 4);
            this.label3.Name = "label3";
            this.label3.Size = new Size(90, 32);
            this.label3.Text = "현재시각";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTimer.Location = new Point(912, 4);
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.Size = new Size(360, 32);
            this.lblTimer.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTimer.DoubleClick += new System.EventHandler(this.lblTimer_DoubleClick);
            // 
            // backpanel1
            // 
            this.backpanel1.Controls.AddRange(new Control[] {
            this.btnONOFLINE_INFO,
            this.btnSERVER_INFO,
            this.btnDXLASER_INFO,
            this.btnDYLASER_INFO,
            this.btnDZLASER_INFO,
            this.btnDYLASER_INFO2,
            this.btnDZLASER_INFO2,
            this.btnLOADCELL_INFO,
            this.btnINIT_INFO,
            this.btnFAULT_INFO,
            this.textBox1,
            this.button1,
            this.button2});
            this.backpanel1.BackColor = Color.DimGray;
            this.backpanel1.Location = new Point(0, 40);
            this.backpanel1.Name = "backpanel1";
            this.backpanel1.Size = new Size(1280, 48);
            this.btnONOFLINE_INFO.BackColor = Color.LightGray;
            this.btnONOFLINE_INFO.Location = new Point(4, 4);
            this.btnONOFLINE_INFO.Name = "btnONOFLINE_INFO";
            this.btnONOFLINE_INFO.Size = new Size(100, 40);
            this.btnONOFLINE_INFO.Text = "ON LINE";
            this.btnSERVER_INFO.BackColor = Color.LightGray;
            this.btnSERVER_INFO.Location = new Point(108, 4);
            this.btnSERVER_INFO.Name = "btnSERVER_INFO";
            this.btnSERVER_INFO.Size = new Size(100, 40);
            this.btnSERVER_INFO.Text = "상위서버";
            this.btnDXLASER_INFO.BackColor = Color.LightGray;
            this.btnDXLASER_INFO.Location = new Point(212, 4);
            this.btnDXLASER_INFO.Name = "btnDXLASER_INFO";
            this.btnDXLASER_INFO.Size = new Size(100, 40);
            this.btnDXLASER_INFO.Text = "DX 레이저";
            this.btnDYLASER_INFO.BackColor = Color.LightGray;
            this.btnDYLASER_INFO.Location = new Point(316, 4);
            this.btnDYLASER_INFO.Name = "btnDYLASER_INFO";
            this.btnDYLASER_INFO.Size = new Size(100, 40);
            this.btnDYLASER_INFO.Text = "DY 레이저";
            this.btnDZLASER_INFO.BackColor = Color.LightGray;
            this.btnDZLASER_INFO.Location = new Point(420, 4);
            this.btnDZLASER_INFO.Name = "btnDZLASER_INFO";
            this.btnDZLASER_INFO.Size = new Size(100, 40);
            this.btnDZLASER_INFO.Text = "DZ 레이저";
            this.btnDZLASER_INFO.Click += new System.EventHandler(this.btnDZLASER_INFO_Click);
            this.btnDYLASER_INFO2.BackColor = Color.LightGray;
            this.btnDYLASER_INFO2.Location = new Point(524, 4);
            this.btnDYLASER_INFO2.Name = "btnDYLASER_INFO2";
            this.btnDYLASER_INFO2.Size = new Size(100, 40);
            this.btnDYLASER_INFO2.Text = "DY2 레이저";
            this.btnDZLASER_INFO2.BackColor = Color.LightGray;
            this.btnDZLASER_INFO2.Location = new Point(628, 4);
            this.btnDZLASER_INFO2.Name = "btnDZLASER_INFO2";
            this.btnDZLASER_INFO2.Size = new Size(100, 40);
            this.btnDZLASER_INFO2.Text = "DZ2 레이저";
            this.btnDZLASER_INFO2.Click += new System.EventHandler(this.btnDZLASER_INFO2_Click);
            this.btnLOADCELL_INFO.BackColor = Color.LightGray;
            this.btnLOADCELL_INFO.Location = new Point(732, 4);
            this.btnLOADCELL_INFO.Name = "btnLOADCELL_INFO";
            this.btnLOADCELL_INFO.Size = new Size(100, 40);
            this.btnLOADCELL_INFO.Text = "로드셀";
            this.btnINIT_INFO.BackColor = Color.LightGray;
            this.btnINIT_INFO.Location = new Point(836, 4);
            this.btnINIT_INFO.Name = "btnINIT_INFO";
            this.btnINIT_INFO.Size = new Size(100, 40);
            this.btnINIT_INFO.Text = "초기정보";
            this.btnFAULT_INFO.BackColor = Color.LightGray;
            this.btnFAULT_INFO.Location = new Point(940, 4);
            this.btnFAULT_INFO.Name = "btnFAULT_INFO";
            this.btnFAULT_INFO.Size = new Size(100, 40);
            this.btnFAULT_INFO.Text = "정상";
            this.textBox1.Location = new Point(1050, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(60, 23);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.button1.BackColor = Color.LightGray;
            this.button1.Location = new Point(1112, 4);
            this.button1.Name = "button1";
            this.button1.Size = new Size(70, 40);
            this.button1.Text = "테스트";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.BackColor = Color.LightGray;
            this.button2.Location = new Point(1186, 4);
            this.button2.Name = "button2";
            this.button2.Size = new Size(90, 40);
            this.button2.Text = "종료";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // 현재작업
            // 
            this.현재작업.Controls.AddRange(new Control[] {
            this.label10,
            this.lbl_NOW_JOB_NAME,
            this.label36,
            this.lbl_TR_STOP_LOC,
            this.label57,
            this.lbl_NOW_JOB_UP,
            this.label8,
            this.lbl_NOW_JOB_DOWN,
            this.label6,
            this.lbl_NOW_JOB_NUM,
            this.label7,
            this.lbl_NOW_JOB_THICK,
            this.label22,
            this.lbl_NOW_JOB_THK,
            this.label17,
            this.lbl_NOW_JOB_LEN,
            this.label21,
            this.lbl_TOP_MATL_NO});
            this.현재작업.BackColor = Color.LightSteelBlue;
            this.현재작업.Location = new Point(0, 92);
            this.현재작업.Name = "현재작업";
            this.현재작업.Size = new Size(636, 134);
            this.label10.Location = new Point(4, 4);
            this.label10.Name = "label10";
            this.label10.Size = new Size(100, 28);
            this.label10.Text = "현재작업";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_NOW_JOB_NAME.BackColor = Color.White;
            this.lbl_NOW_JOB_NAME.Location = new Point(106, 4);
            this.lbl_NOW_JOB_NAME.Name = "lbl_NOW_JOB_NAME";
            this.lbl_NOW_JOB_NAME.Size = new Size(310, 28);
            this.lbl_NOW_JOB_NAME.TextAlign = ContentAlignment.MiddleCenter;
            this.label36.Location = new Point(420, 4);
            this.label36.Name = "label36";
            this.label36.Size = new Size(100, 28);
            this.label36.Text = "작업구분";
            this.label36.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_TR_STOP_LOC.BackColor = Color.White;
            this.lbl_TR_STOP_LOC.Location = new Point(522, 4);
            this.lbl_TR_STOP_LOC.Name = "lbl_TR_STOP_LOC";
            this.lbl_TR_STOP_LOC.Size = new Size(112, 28);
            this.lbl_TR_STOP_LOC.TextAlign = ContentAlignment.MiddleCenter;
            this.label57.Location = new Point(4, 36);
            this.label57.Name = "label57";
            this.label57.Size = new Size(100, 28);
            this.label57.Text = "권상위치";
            this.label57.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_NOW_JOB_UP.BackColor = Color.White;
            this.lbl_NOW_JOB_UP.Location = new Point(106, 36);
            this.lbl_NOW_JOB_UP.Name = "lbl_NOW_JOB_UP";
            this.lbl_NOW_JOB_UP.Size = new Size(211, 28);
            this.lbl_NOW_JOB_UP.TextAlign = ContentAlignment.MiddleCenter;
            this.label8.Location = new Point(321, 36);
            this.label8.Name = "label8";
            this.label8.Size = new Size(100, 28);
            this.label8.Text = "권하위치";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_NOW_JOB_DOWN.BackColor = Color.White;
            this.lbl_NOW_JOB_DOWN.Location = new Point(423, 36);
            this.lbl_NOW_JOB_DOWN.Name = "lbl_NOW_JOB_DOWN";
            this.lbl_NOW_JOB_DOWN.Size = new Size(211, 28);
            this.lbl_NOW_JOB_DOWN.TextAlign = ContentAlignment.MiddleCenter;
            this.label6.Location = new Point(4, 68);
            this.label6.Name = "label6";
            this.label6.Size = new Size(98, 28);
            this.label6.Text = "지시매수";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_NOW_JOB_NUM.BackColor = Color.White;
            this.lbl_NOW_JOB_NUM.Location = new Point(104, 68);
            this.lbl_NOW_JOB_NUM.Name = "lbl_NOW_JOB_NUM";
            this.lbl_NOW_JOB_NUM.Size = new Size(100, 28);
            this.lbl_NOW_JOB_NUM.TextAlign = ContentAlignment.MiddleCenter;
            this.label7.Location = new Point(208, 68);
            this.label7.Name = "label7";
            this.label7.Size = new Size(98, 28);
            this.label7.Text = "두께";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_NOW_JOB_THICK.BackColor = Color.White;
            this.lbl_NOW_JOB_THICK.Location = new Point(308, 68);
            this.lbl_NOW_JOB_THICK.Name = "lbl_NOW_JOB_THICK";
            this.lbl_NOW_JOB_THICK.Size = new Size(100, 28);
            this.lbl_NOW_JOB_THICK.TextAlign = ContentAlignment.MiddleCenter;
            this.label22.Location = new Point(412, 68);
            this.label22.Name = "label22";
            this.label22.Size = new Size(98, 28);
            this.label22.Text = "지시중량";
            this.label22.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_NOW_JOB_THK.BackColor = Color.White;
            this.lbl_NOW_JOB_THK.Location = new Point(512, 68);
            this.lbl_NOW_JOB_THK.Name = "lbl_NOW_JOB_THK";
            this.lbl_NOW_JOB_THK.Size = new Size(110, 28);
            this.lbl_NOW_JOB_THK.TextAlign = ContentAlignment.MiddleCenter;
            this.label17.Location = new Point(4, 100);
            this.label17.Name = "label17";
            this.label17.Size = new Size(100, 28);
            this.label17.Text = "실중량";
            this.label17.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_NOW_JOB_LEN.BackColor = Color.White;
            this.lbl_NOW_JOB_LEN.Location = new Point(106, 100);
            this.lbl_NOW_JOB_LEN.Name = "lbl_NOW_JOB_LEN";
            this.lbl_NOW_JOB_LEN.Size = new Size(100, 28);
            this.lbl_NOW_JOB_LEN.TextAlign = ContentAlignment.MiddleCenter;
            this.label21.Location = new Point(210, 100);
            this.label21.Name = "label21";
            this.label21.Size = new Size(100, 28);
            this.label21.Text = "최상단재료";
            this.label21.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_TOP_MATL_NO.BackColor = Color.White;
            this.lbl_TOP_MATL_NO.Location = new Point(312, 100);
            this.lbl_TOP_MATL_NO.Name = "lbl_TOP_MATL_NO";
            this.lbl_TOP_MATL_NO.Size = new Size(318, 28);
            this.lbl_TOP_MATL_NO.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlNEXT_JOB_INFO
            // 
            this.pnlNEXT_JOB_INFO.Controls.AddRange(new Control[] {
            this.label82,
            this.lbl_NEXT_JOB_NAME,
            this.label62,
            this.lbl_NEXT_JOB_NumWeight,
            this.label58,
            this.lbl_NEXT_JOB_UP,
            this.label60,
            this.lbl_NEXT_JOB_DOWN});
            this.pnlNEXT_JOB_INFO.BackColor = Color.LightSteelBlue;
            this.pnlNEXT_JOB_INFO.Location = new Point(0, 230);
            this.pnlNEXT_JOB_INFO.Name = "pnlNEXT_JOB_INFO";
            this.pnlNEXT_JOB_INFO.Size = new Size(636, 68);
            this.label82.Location = new Point(4, 4);
            this.label82.Name = "label82";
            this.label82.Size = new Size(100, 28);
            this.label82.Text = "다음작업";
            this.label82.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_NEXT_JOB_NAME.BackColor = Color.White;
            this.lbl_NEXT_JOB_NAME.Location = new Point(106, 4);
            this.lbl_NEXT_JOB_NAME.Name = "lbl_NEXT_JOB_NAME";
            this.lbl_NEXT_JOB_NAME.Size = new Size(310, 28);
            this.lbl_NEXT_JOB_NAME.TextAlign = ContentAlignment.MiddleCenter;
            this.label62.Location = new Point(420, 4);
            this.label62.Name = "label62";
            this.label62.Size = new Size(100, 28);
            this.label62.Text = "매수/중량";
            this.label62.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_NEXT_JOB_NumWeight.BackColor = Color.White;
            this.lbl_NEXT_JOB_NumWeight.Location = new Point(522, 4);
            this.lbl_NEXT_JOB_NumWeight.Name = "lbl_NEXT_JOB_NumWeight";
            this.lbl_NEXT_JOB_NumWeight.Size = new Size(112, 28);
            this.lbl_NEXT_JOB_NumWeight.TextAlign = ContentAlignment.MiddleCenter;
            this.label58.Location = new Point(4, 36);
            this.label58.Name = "label58";
            this.label58.Size = new Size(100, 28);
            this.label58.Text = "권상위치";
            this.label58.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_NEXT_JOB_UP.BackColor = Color.White;
            this.lbl_NEXT_JOB_UP.Location = new Point(106, 36);
            this.lbl_NEXT_JOB_UP.Name = "lbl_NEXT_JOB_UP";
            this.lbl_NEXT_JOB_UP.Size = new Size(211, 28);
            this.lbl_NEXT_JOB_UP.TextAlign = ContentAlignment.MiddleCenter;
            this.label60.Location = new Point(321, 36);
            this.label60.Name = "label60";
            this.label60.Size = new Size(100, 28);
            this.label60.Text = "권하위치";
            this.label60.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_NEXT_JOB_DOWN.BackColor = Color.White;
            this.lbl_NEXT_JOB_DOWN.Location = new Point(423, 36);
            this.lbl_NEXT_JOB_DOWN.Name = "lbl_NEXT_JOB_DOWN";
            this.lbl_NEXT_JOB_DOWN.Size = new Size(211, 28);
            this.lbl_NEXT_JOB_DOWN.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlSLAB_INFO
            // 
            this.pnlSLAB_INFO.Controls.AddRange(new Control[] {
            this.label32,
            this.label45,
            this.label73,
            this.label20,
            this.label16,
            this.label41,
            this.lbl_SLAB_NO1,
            this.lbl_SLAB_NO1_THICK,
            this.lbl_SLAB_NO1_WIDTH,
            this.lbl_SLAB_NO1_LENGTH,
            this.lbl_SLAB_NO1_WEIGHT,
            this.label18,
            this.lbl_SLAB_NO2,
            this.lbl_SLAB_NO2_THICK,
            this.lbl_SLAB_NO2_WIDTH,
            this.lbl_SLAB_NO2_LENGTH,
            this.lbl_SLAB_NO2_WEIGHT,
            this.label55,
            this.lbl_SLAB_NO3,
            this.lbl_SLAB_NO3_THICK,
            this.lbl_SLAB_NO3_WIDTH,
            this.lbl_SLAB_NO3_LENGTH,
            this.lbl_SLAB_NO3_WEIGHT,
            this.label28,
            this.lbl_SLAB_NO4,
            this.lbl_SLAB_NO4_THICK,
            this.lbl_SLAB_NO4_WIDTH,
            this.lbl_SLAB_NO4_LENGTH,
            this.lbl_SLAB_NO4_WEIGHT,
            this.label59,
            this.lbl_SLAB_NO5,
            this.lbl_SLAB_NO5_THICK,
            this.lbl_SLAB_NO5_WIDTH,
            this.lbl_SLAB_NO5_LENGTH,
            this.lbl_SLAB_NO5_WEIGHT,
            this.label24,
            this.lbl_SLAB_NO6,
            this.lbl_SLAB_NO6_THICK,
            this.lbl_SLAB_NO6_WIDTH,
            this.lbl_SLAB_NO6_LENGTH,
            this.lbl_SLAB_NO6_WEIGHT});
            this.pnlSLAB_INFO.BackColor = Color.LightSteelBlue;
            this.pnlSLAB_INFO.Location = new Point(0, 302);
            this.pnlSLAB_INFO.Name = "pnlSLAB_INFO";
            this.pnlSLAB_INFO.Size = new Size(636, 188);
            this.label32.Location = new Point(68, 4);
            this.label32.Name = "label32";
            this.label32.Size = new Size(200, 24);
            this.label32.Text = "재료번호";
            this.label32.TextAlign = ContentAlignment.MiddleCenter;
            this.label45.Location = new Point(270, 4);
            this.label45.Name = "label45";
            this.label45.Size = new Size(88, 24);
            this.label45.Text = "두께";
            this.label45.TextAlign = ContentAlignment.MiddleCenter;
            this.label73.Location = new Point(360, 4);
            this.label73.Name = "label73";
            this.label73.Size = new Size(88, 24);
            this.label73.Text = "폭";
            this.label73.TextAlign = ContentAlignment.MiddleCenter;
            this.label20.Location = new Point(450, 4);
            this.label20.Name = "label20";
            this.label20.Size = new Size(88, 24);
            this.label20.Text = "길이";
            this.label20.TextAlign = ContentAlignment.MiddleCenter;
            this.label16.Location = new Point(540, 4);
            this.label16.Name = "label16";
            this.label16.Size = new Size(88, 24);
            this.label16.Text = "중량";
            this.label16.TextAlign = ContentAlignment.MiddleCenter;
            this.label41.Location = new Point(4, 30);
            this.label41.Name = "label41";
            this.label41.Size = new Size(62, 24);
            this.label41.Text = "1";
            this.label41.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO1.BackColor = Color.White;
            this.lbl_SLAB_NO1.Location = new Point(68, 30);
            this.lbl_SLAB_NO1.Name = "lbl_SLAB_NO1";
            this.lbl_SLAB_NO1.Size = new Size(200, 24);
            this.lbl_SLAB_NO1.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO1_THICK.BackColor = Color.White;
            this.lbl_SLAB_NO1_THICK.Location = new Point(270, 30);
            this.lbl_SLAB_NO1_THICK.Name = "lbl_SLAB_NO1_THICK";
            this.lbl_SLAB_NO1_THICK.Size = new Size(88, 24);
            this.lbl_SLAB_NO1_THICK.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO1_WIDTH.BackColor = Color.White;
            this.lbl_SLAB_NO1_WIDTH.Location = new Point(360, 30);
            this.lbl_SLAB_NO1_WIDTH.Name = "lbl_SLAB_NO1_WIDTH";
            this.lbl_SLAB_NO1_WIDTH.Size = new Size(88, 24);
            this.lbl_SLAB_NO1_WIDTH.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO1_LENGTH.BackColor = Color.White;
            this.lbl_SLAB_NO1_LENGTH.Location = new Point(450, 30);
            this.lbl_SLAB_NO1_LENGTH.Name = "lbl_SLAB_NO1_LENGTH";
            this.lbl_SLAB_NO1_LENGTH.Size = new Size(88, 24);
            this.lbl_SLAB_NO1_LENGTH.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO1_WEIGHT.BackColor = Color.White;
            this.lbl_SLAB_NO1_WEIGHT.Location = new Point(540, 30);
            this.lbl_SLAB_NO1_WEIGHT.Name = "lbl_SLAB_NO1_WEIGHT";
            this.lbl_SLAB_NO1_WEIGHT.Size = new Size(88, 24);
            this.lbl_SLAB_NO1_WEIGHT.TextAlign = ContentAlignment.MiddleCenter;
            this.label18.Location = new Point(4, 56);
            this.label18.Name = "label18";
            this.label18.Size = new Size(62, 24);
            this.label18.Text = "2";
            this.label18.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO2.BackColor = Color.White;
            this.lbl_SLAB_NO2.Location = new Point(68, 56);
            this.lbl_SLAB_NO2.Name = "lbl_SLAB_NO2";
            this.lbl_SLAB_NO2.Size = new Size(200, 24);
            this.lbl_SLAB_NO2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO2_THICK.BackColor = Color.White;
            this.lbl_SLAB_NO2_THICK.Location = new Point(270, 56);
            this.lbl_SLAB_NO2_THICK.Name = "lbl_SLAB_NO2_THICK";
            this.lbl_SLAB_NO2_THICK.Size = new Size(88, 24);
            this.lbl_SLAB_NO2_THICK.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO2_WIDTH.BackColor = Color.White;
            this.lbl_SLAB_NO2_WIDTH.Location = new Point(360, 56);
            this.lbl_SLAB_NO2_WIDTH.Name = "lbl_SLAB_NO2_WIDTH";
            this.lbl_SLAB_NO2_WIDTH.Size = new Size(88, 24);
            this.lbl_SLAB_NO2_WIDTH.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO2_LENGTH.BackColor = Color.White;
            this.lbl_SLAB_NO2_LENGTH.Location = new Point(450, 56);
            this.lbl_SLAB_NO2_LENGTH.Name = "lbl_SLAB_NO2_LENGTH";
            this.lbl_SLAB_NO2_LENGTH.Size = new Size(88, 24);
            this.lbl_SLAB_NO2_LENGTH.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO2_WEIGHT.BackColor = Color.White;
            this.lbl_SLAB_NO2_WEIGHT.Location = new Point(540, 56);
            this.lbl_SLAB_NO2_WEIGHT.Name = "lbl_SLAB_NO2_WEIGHT";
            this.lbl_SLAB_NO2_WEIGHT.Size = new Size(88, 24);
            this.lbl_SLAB_NO2_WEIGHT.TextAlign = ContentAlignment.MiddleCenter;
            this.label55.Location = new Point(4, 82);
            this.label55.Name = "label55";
            this.label55.Size = new Size(62, 24);
            this.label55.Text = "3";
            this.label55.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO3.BackColor = Color.White;
            this.lbl_SLAB_NO3.Location = new Point(68, 82);
            this.lbl_SLAB_NO3.Name = "lbl_SLAB_NO3";
            this.lbl_SLAB_NO3.Size = new Size(200, 24);
            this.lbl_SLAB_NO3.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO3_THICK.BackColor = Color.White;
            this.lbl_SLAB_NO3_THICK.Location = new Point(270, 82);
            this.lbl_SLAB_NO3_THICK.Name = "lbl_SLAB_NO3_THICK";
            this.lbl_SLAB_NO3_THICK.Size = new Size(88, 24);
            this.lbl_SLAB_NO3_THICK.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO3_WIDTH.BackColor = Color.White;
            this.lbl_SLAB_NO3_WIDTH.Location = new Point(360, 82);
            this.lbl_SLAB_NO3_WIDTH.Name = "lbl_SLAB_NO3_WIDTH";
            this.lbl_SLAB_NO3_WIDTH.Size = new Size(88, 24);
            this.lbl_SLAB_NO3_WIDTH.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO3_LENGTH.BackColor = Color.White;
            this.lbl_SLAB_NO3_LENGTH.Location = new Point(450, 82);
            this.lbl_SLAB_NO3_LENGTH.Name = "lbl_SLAB_NO3_LENGTH";
            this.lbl_SLAB_NO3_LENGTH.Size = new Size(88, 24);
            this.lbl_SLAB_NO3_LENGTH.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO3_WEIGHT.BackColor = Color.White;
            this.lbl_SLAB_NO3_WEIGHT.Location = new Point(540, 82);
            this.lbl_SLAB_NO3_WEIGHT.Name = "lbl_SLAB_NO3_WEIGHT";
            this.lbl_SLAB_NO3_WEIGHT.Size = new Size(88, 24);
            this.lbl_SLAB_NO3_WEIGHT.TextAlign = ContentAlignment.MiddleCenter;
            this.label28.Location = new Point(4, 108);
            this.label28.Name = "label28";
            this.label28.Size = new Size(62, 24);
            this.label28.Text = "4";
            this.label28.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO4.BackColor = Color.White;
            this.lbl_SLAB_NO4.Location = new Point(68, 108);
            this.lbl_SLAB_NO4.Name = "lbl_SLAB_NO4";
            this.lbl_SLAB_NO4.Size = new Size(200, 24);
            this.lbl_SLAB_NO4.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO4_THICK.BackColor = Color.White;
            this.lbl_SLAB_NO4_THICK.Location = new Point(270, 108);
            this.lbl_SLAB_NO4_THICK.Name = "lbl_SLAB_NO4_THICK";
            this.lbl_SLAB_NO4_THICK.Size = new Size(88, 24);
            this.lbl_SLAB_NO4_THICK.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO4_WIDTH.BackColor = Color.White;
            this.lbl_SLAB_NO4_WIDTH.Location = new Point(360, 108);
            this.lbl_SLAB_NO4_WIDTH.Name = "lbl_SLAB_NO4_WIDTH";
            this.lbl_SLAB_NO4_WIDTH.Size = new Size(88, 24);
            this.lbl_SLAB_NO4_WIDTH.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO4_LENGTH.BackColor = Color.White;
            this.lbl_SLAB_NO4_LENGTH.Location = new Point(450, 108);
            this.lbl_SLAB_NO4_LENGTH.Name = "lbl_SLAB_NO4_LENGTH";
            this.lbl_SLAB_NO4_LENGTH.Size = new Size(88, 24);
            this.lbl_SLAB_NO4_LENGTH.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO4_WEIGHT.BackColor = Color.White;
            this.lbl_SLAB_NO4_WEIGHT.Location = new Point(540, 108);
            this.lbl_SLAB_NO4_WEIGHT.Name = "lbl_SLAB_NO4_WEIGHT";
            this.lbl_SLAB_NO4_WEIGHT.Size = new Size(88, 24);
            this.lbl_SLAB_NO4_WEIGHT.TextAlign = ContentAlignment.MiddleCenter;
            this.label59.Location = new Point(4, 134);
            this.label59.Name = "label59";
            this.label59.Size = new Size(62, 24);
            this.label59.Text = "5";
            this.label59.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO5.BackColor = Color.White;
            this.lbl_SLAB_NO5.Location = new Point(68, 134);
            this.lbl_SLAB_NO5.Name = "lbl_SLAB_NO5";
            this.lbl_SLAB_NO5.Size = new Size(200, 24);
            this.lbl_SLAB_NO5.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO5_THICK.BackColor = Color.White;
            this.lbl_SLAB_NO5_THICK.Location = new Point(270, 134);
            this.lbl_SLAB_NO5_THICK.Name = "lbl_SLAB_NO5_THICK";
            this.lbl_SLAB_NO5_THICK.Size = new Size(88, 24);
            this.lbl_SLAB_NO5_THICK.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO5_WIDTH.BackColor = Color.White;
            this.lbl_SLAB_NO5_WIDTH.Location = new Point(360, 134);
            this.lbl_SLAB_NO5_WIDTH.Name = "lbl_SLAB_NO5_WIDTH";
            this.lbl_SLAB_NO5_WIDTH.Size = new Size(88, 24);
            this.lbl_SLAB_NO5_WIDTH.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO5_LENGTH.BackColor = Color.White;
            this.lbl_SLAB_NO5_LENGTH.Location = new Point(450, 134);
            this.lbl_SLAB_NO5_LENGTH.Name = "lbl_SLAB_NO5_LENGTH";
            this.lbl_SLAB_NO5_LENGTH.Size = new Size(88, 24);
            this.lbl_SLAB_NO5_LENGTH.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO5_WEIGHT.BackColor = Color.White;
            this.lbl_SLAB_NO5_WEIGHT.Location = new Point(540, 134);
            this.lbl_SLAB_NO5_WEIGHT.Name = "lbl_SLAB_NO5_WEIGHT";
            this.lbl_SLAB_NO5_WEIGHT.Size = new Size(88, 24);
            this.lbl_SLAB_NO5_WEIGHT.TextAlign = ContentAlignment.MiddleCenter;
            this.label24.Location = new Point(4, 160);
            this.label24.Name = "label24";
            this.label24.Size = new Size(62, 24);
            this.label24.Text = "6";
            this.label24.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO6.BackColor = Color.White;
            this.lbl_SLAB_NO6.Location = new Point(68, 160);
            this.lbl_SLAB_NO6.Name = "lbl_SLAB_NO6";
            this.lbl_SLAB_NO6.Size = new Size(200, 24);
            this.lbl_SLAB_NO6.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO6_THICK.BackColor = Color.White;
            this.lbl_SLAB_NO6_THICK.Location = new Point(270, 160);
            this.lbl_SLAB_NO6_THICK.Name = "lbl_SLAB_NO6_THICK";
            this.lbl_SLAB_NO6_THICK.Size = new Size(88, 24);
            this.lbl_SLAB_NO6_THICK.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO6_WIDTH.BackColor = Color.White;
            this.lbl_SLAB_NO6_WIDTH.Location = new Point(360, 160);
            this.lbl_SLAB_NO6_WIDTH.Name = "lbl_SLAB_NO6_WIDTH";
            this.lbl_SLAB_NO6_WIDTH.Size = new Size(88, 24);
            this.lbl_SLAB_NO6_WIDTH.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO6_LENGTH.BackColor = Color.White;
            this.lbl_SLAB_NO6_LENGTH.Location = new Point(450, 160);
            this.lbl_SLAB_NO6_LENGTH.Name = "lbl_SLAB_NO6_LENGTH";
            this.lbl_SLAB_NO6_LENGTH.Size = new Size(88, 24);
            this.lbl_SLAB_NO6_LENGTH.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_SLAB_NO6_WEIGHT.BackColor = Color.White;
            this.lbl_SLAB_NO6_WEIGHT.Location = new Point(540, 160);
            this.lbl_SLAB_NO6_WEIGHT.Name = "lbl_SLAB_NO6_WEIGHT";
            this.lbl_SLAB_NO6_WEIGHT.Size = new Size(88, 24);
            this.lbl_SLAB_NO6_WEIGHT.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlCAR_INFO
            // 
            this.pnlCAR_INFO.Controls.AddRange(new Control[] {
            this.label30,
            this.label5,
            this.lbl_CARJOB_INFO_GBN,
            this.label29,
            this.lbl_CARJOB_INFO_NUM,
            this.label27,
            this.lbl_CARJOB_JISI_DATA,
            this.label33,
            this.lbl_CARJOB_INFO_TERM});
            this.pnlCAR_INFO.BackColor = Color.LightSteelBlue;
            this.pnlCAR_INFO.Location = new Point(0, 494);
            this.pnlCAR_INFO.Name = "pnlCAR_INFO";
            this.pnlCAR_INFO.Size = new Size(636, 68);
            this.label30.Location = new Point(4, 4);
            this.label30.Name = "label30";
            this.label30.Size = new Size(60, 60);
            this.label30.Text = "차량작업";
            this.label30.TextAlign = ContentAlignment.MiddleCenter;
            this.label5.Location = new Point(68, 4);
            this.label5.Name = "label5";
            this.label5.Size = new Size(90, 28);
            this.label5.Text = "차량구분";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CARJOB_INFO_GBN.BackColor = Color.White;
            this.lbl_CARJOB_INFO_GBN.Location = new Point(160, 4);
            this.lbl_CARJOB_INFO_GBN.Name = "lbl_CARJOB_INFO_GBN";
            this.lbl_CARJOB_INFO_GBN.Size = new Size(180, 28);
            this.lbl_CARJOB_INFO_GBN.TextAlign = ContentAlignment.MiddleCenter;
            this.label29.Location = new Point(344, 4);
            this.label29.Name = "label29";
            this.label29.Size = new Size(90, 28);
            this.label29.Text = "차량번호";
            this.label29.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CARJOB_INFO_NUM.BackColor = Color.White;
            this.lbl_CARJOB_INFO_NUM.Location = new Point(436, 4);
            this.lbl_CARJOB_INFO_NUM.Name = "lbl_CARJOB_INFO_NUM";
            this.lbl_CARJOB_INFO_NUM.Size = new Size(180, 28);
            this.lbl_CARJOB_INFO_NUM.TextAlign = ContentAlignment.MiddleCenter;
            this.label27.Location = new Point(68, 36);
            this.label27.Name = "label27";
            this.label27.Size = new Size(90, 28);
            this.label27.Text = "지시매수";
            this.label27.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CARJOB_JISI_DATA.BackColor = Color.White;
            this.lbl_CARJOB_JISI_DATA.Location = new Point(160, 36);
            this.lbl_CARJOB_JISI_DATA.Name = "lbl_CARJOB_JISI_DATA";
            this.lbl_CARJOB_JISI_DATA.Size = new Size(180, 28);
            this.lbl_CARJOB_JISI_DATA.TextAlign = ContentAlignment.MiddleCenter;
            this.label33.Location = new Point(344, 36);
            this.label33.Name = "label33";
            this.label33.Size = new Size(90, 28);
            this.label33.Text = "잔여매수";
            this.label33.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CARJOB_INFO_TERM.BackColor = Color.White;
            this.lbl_CARJOB_INFO_TERM.Location = new Point(436, 36);
            this.lbl_CARJOB_INFO_TERM.Name = "lbl_CARJOB_INFO_TERM";
            this.lbl_CARJOB_INFO_TERM.Size = new Size(180, 28);
            this.lbl_CARJOB_INFO_TERM.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlLASER
            // 
            this.pnlLASER.Controls.AddRange(new Control[] {
            this.label39,
            this.lbl_Lazer_Gbn,
            this.lbl_Lazer_Target,
            this.lbl_Lazer_Now,
            this.lbl_Lazer_Gap,
            this.lbl_Lazer_Dx,
            this.lbl_CRANE_LOCATION_TARGET_DX,
            this.lbl_CRANE_LOCATION_NOW_DX,
            this.lbl_CRANE_LOCATION_GAP_DX,
            this.lbl_Lazer_Dy,
            this.lbl_CRANE_LOCATION_TARGET_DY,
            this.lbl_CRANE_LOCATION_NOW_DY,
            this.lbl_CRANE_LOCATION_GAP_DY,
            this.lbl_Lazer_Dy2,
            this.lbl_CRANE_LOCATION_TARGET_DY2,
            this.lbl_CRANE_LOCATION_NOW_DY2,
            this.lbl_CRANE_LOCATION_GAP_DY2,
            this.lbl_Lazer_Dz,
            this.lbl_CRANE_LOCATION_TARGET_DZ,
            this.lbl_CRANE_LOCATION_NOW_DZ,
            this.lbl_CRANE_LOCATION_GAP_DZ,
            this.lbl_Lazer_Dz2,
            this.lbl_CRANE_LOCATION_TARGET_DZ2,
            this.lbl_CRANE_LOCATION_NOW_DZ2,
            this.lbl_CRANE_LOCATION_GAP_DZ2});
            this.pnlLASER.BackColor = Color.LightSteelBlue;
            this.pnlLASER.Location = new Point(640, 92);
            this.pnlLASER.Name = "pnlLASER";
            this.pnlLASER.Size = new Size(640, 134);
            this.label39.Location = new Point(4, 4);
            this.label39.Name = "label39";
            this.label39.Size = new Size(70, 125);
            this.label39.Text = "레이저";
            this.label39.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_Lazer_Gbn.BackColor = Color.Navy;
            this.lbl_Lazer_Gbn.ForeColor = Color.White;
            this.lbl_Lazer_Gbn.Location = new Point(78, 4);
            this.lbl_Lazer_Gbn.Name = "lbl_Lazer_Gbn";
            this.lbl_Lazer_Gbn.Size = new Size(80, 20);
            this.lbl_Lazer_Gbn.Text = "구분";
            this.lbl_Lazer_Gbn.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_Lazer_Target.BackColor = Color.Navy;
            this.lbl_Lazer_Target.ForeColor = Color.White;
            this.lbl_Lazer_Target.Location = new Point(160, 4);
            this.lbl_Lazer_Target.Name = "lbl_Lazer_Target";
            this.lbl_Lazer_Target.Size = new Size(156, 20);
            this.lbl_Lazer_Target.Text = "목표";
            this.lbl_Lazer_Target.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_Lazer_Now.BackColor = Color.Navy;
            this.lbl_Lazer_Now.ForeColor = Color.White;
            this.lbl_Lazer_Now.Location = new Point(318, 4);
            this.lbl_Lazer_Now.Name = "lbl_Lazer_Now";
            this.lbl_Lazer_Now.Size = new Size(156, 20);
            this.lbl_Lazer_Now.Text = "현재";
            this.lbl_Lazer_Now.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_Lazer_Gap.BackColor = Color.Navy;
            this.lbl_Lazer_Gap.ForeColor = Color.White;
            this.lbl_Lazer_Gap.Location = new Point(476, 4);
            this.lbl_Lazer_Gap.Name = "lbl_Lazer_Gap";
            this.lbl_Lazer_Gap.Size = new Size(156, 20);
            this.lbl_Lazer_Gap.Text = "편차";
            this.lbl_Lazer_Gap.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_Lazer_Dx.BackColor = Color.Navy;
            this.lbl_Lazer_Dx.ForeColor = Color.White;
            this.lbl_Lazer_Dx.Location = new Point(78, 25);
            this.lbl_Lazer_Dx.Name = "lbl_Lazer_Dx";
            this.lbl_Lazer_Dx.Size = new Size(80, 20);
            this.lbl_Lazer_Dx.Text = "DX";
            this.lbl_Lazer_Dx.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_TARGET_DX.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_TARGET_DX.Location = new Point(160, 25);
            this.lbl_CRANE_LOCATION_TARGET_DX.Name = "lbl_CRANE_LOCATION_TARGET_DX";
            this.lbl_CRANE_LOCATION_TARGET_DX.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_TARGET_DX.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_NOW_DX.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_NOW_DX.Location = new Point(318, 25);
            this.lbl_CRANE_LOCATION_NOW_DX.Name = "lbl_CRANE_LOCATION_NOW_DX";
            this.lbl_CRANE_LOCATION_NOW_DX.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_NOW_DX.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_GAP_DX.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_GAP_DX.Location = new Point(476, 25);
            this.lbl_CRANE_LOCATION_GAP_DX.Name = "lbl_CRANE_LOCATION_GAP_DX";
            this.lbl_CRANE_LOCATION_GAP_DX.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_GAP_DX.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_Lazer_Dy.BackColor = Color.Navy;
            this.lbl_Lazer_Dy.ForeColor = Color.White;
            this.lbl_Lazer_Dy.Location = new Point(78, 46);
            this.lbl_Lazer_Dy.Name = "lbl_Lazer_Dy";
            this.lbl_Lazer_Dy.Size = new Size(80, 20);
            this.lbl_Lazer_Dy.Text = "DY";
            this.lbl_Lazer_Dy.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_TARGET_DY.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_TARGET_DY.Location = new Point(160, 46);
            this.lbl_CRANE_LOCATION_TARGET_DY.Name = "lbl_CRANE_LOCATION_TARGET_DY";
            this.lbl_CRANE_LOCATION_TARGET_DY.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_TARGET_DY.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_NOW_DY.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_NOW_DY.Location = new Point(318, 46);
            this.lbl_CRANE_LOCATION_NOW_DY.Name = "lbl_CRANE_LOCATION_NOW_DY";
            this.lbl_CRANE_LOCATION_NOW_DY.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_NOW_DY.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_GAP_DY.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_GAP_DY.Location = new Point(476, 46);
            this.lbl_CRANE_LOCATION_GAP_DY.Name = "lbl_CRANE_LOCATION_GAP_DY";
            this.lbl_CRANE_LOCATION_GAP_DY.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_GAP_DY.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_Lazer_Dy2.BackColor = Color.Navy;
            this.lbl_Lazer_Dy2.ForeColor = Color.White;
            this.lbl_Lazer_Dy2.Location = new Point(78, 67);
            this.lbl_Lazer_Dy2.Name = "lbl_Lazer_Dy2";
            this.lbl_Lazer_Dy2.Size = new Size(80, 20);
            this.lbl_Lazer_Dy2.Text = "DY2";
            this.lbl_Lazer_Dy2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_TARGET_DY2.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_TARGET_DY2.Location = new Point(160, 67);
            this.lbl_CRANE_LOCATION_TARGET_DY2.Name = "lbl_CRANE_LOCATION_TARGET_DY2";
            this.lbl_CRANE_LOCATION_TARGET_DY2.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_TARGET_DY2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_NOW_DY2.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_NOW_DY2.Location = new Point(318, 67);
            this.lbl_CRANE_LOCATION_NOW_DY2.Name = "lbl_CRANE_LOCATION_NOW_DY2";
            this.lbl_CRANE_LOCATION_NOW_DY2.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_NOW_DY2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_GAP_DY2.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_GAP_DY2.Location = new Point(476, 67);
            this.lbl_CRANE_LOCATION_GAP_DY2.Name = "lbl_CRANE_LOCATION_GAP_DY2";
            this.lbl_CRANE_LOCATION_GAP_DY2.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_GAP_DY2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_Lazer_Dz.BackColor = Color.Navy;
            this.lbl_Lazer_Dz.ForeColor = Color.White;
            this.lbl_Lazer_Dz.Location = new Point(78, 88);
            this.lbl_Lazer_Dz.Name = "lbl_Lazer_Dz";
            this.lbl_Lazer_Dz.Size = new Size(80, 20);
            this.lbl_Lazer_Dz.Text = "DZ";
            this.lbl_Lazer_Dz.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_TARGET_DZ.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_TARGET_DZ.Location = new Point(160, 88);
            this.lbl_CRANE_LOCATION_TARGET_DZ.Name = "lbl_CRANE_LOCATION_TARGET_DZ";
            this.lbl_CRANE_LOCATION_TARGET_DZ.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_TARGET_DZ.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_NOW_DZ.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_NOW_DZ.Location = new Point(318, 88);
            this.lbl_CRANE_LOCATION_NOW_DZ.Name = "lbl_CRANE_LOCATION_NOW_DZ";
            this.lbl_CRANE_LOCATION_NOW_DZ.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_NOW_DZ.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_GAP_DZ.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_GAP_DZ.Location = new Point(476, 88);
            this.lbl_CRANE_LOCATION_GAP_DZ.Name = "lbl_CRANE_LOCATION_GAP_DZ";
            this.lbl_CRANE_LOCATION_GAP_DZ.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_GAP_DZ.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_Lazer_Dz2.BackColor = Color.Navy;
            this.lbl_Lazer_Dz2.ForeColor = Color.White;
            this.lbl_Lazer_Dz2.Location = new Point(78, 109);
            this.lbl_Lazer_Dz2.Name = "lbl_Lazer_Dz2";
            this.lbl_Lazer_Dz2.Size = new Size(80, 20);
            this.lbl_Lazer_Dz2.Text = "DZ2";
            this.lbl_Lazer_Dz2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_TARGET_DZ2.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_TARGET_DZ2.Location = new Point(160, 109);
            this.lbl_CRANE_LOCATION_TARGET_DZ2.Name = "lbl_CRANE_LOCATION_TARGET_DZ2";
            this.lbl_CRANE_LOCATION_TARGET_DZ2.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_TARGET_DZ2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_NOW_DZ2.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_NOW_DZ2.Location = new Point(318, 109);
            this.lbl_CRANE_LOCATION_NOW_DZ2.Name = "lbl_CRANE_LOCATION_NOW_DZ2";
            this.lbl_CRANE_LOCATION_NOW_DZ2.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_NOW_DZ2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_CRANE_LOCATION_GAP_DZ2.BackColor = Color.White;
            this.lbl_CRANE_LOCATION_GAP_DZ2.Location = new Point(476, 109);
            this.lbl_CRANE_LOCATION_GAP_DZ2.Name = "lbl_CRANE_LOCATION_GAP_DZ2";
            this.lbl_CRANE_LOCATION_GAP_DZ2.Size = new Size(156, 20);
            this.lbl_CRANE_LOCATION_GAP_DZ2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlPlc
            // 
            this.pnlPlc.Controls.AddRange(new Control[] {
            this.label54,
            this.lblTongMode,
            this.lblTongMode_State,
            this.lblTongKey,
            this.lblSheave1,
            this.lblSheave2,
            this.lblMotor,
            this.label11,
            this.lbl_Soft_LOCATION_TARGET,
            this.label15,
            this.lbl_Soft_LOCATION_NOW});
            this.pnlPlc.BackColor = Color.LightSteelBlue;
            this.pnlPlc.Location = new Point(640, 230);
            this.pnlPlc.Name = "pnlPlc";
            this.pnlPlc.Size = new Size(640, 100);
            this.label54.Location = new Point(4, 4);
            this.label54.Name = "label54";
            this.label54.Size = new Size(120, 92);
            this.label54.Text = "SLAB TONG";
            this.label54.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTongMode.BackColor = Color.White;
            this.lblTongMode.Location = new Point(128, 4);
            this.lblTongMode.Name = "lblTongMode";
            this.lblTongMode.Size = new Size(160, 28);
            this.lblTongMode.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTongMode_State.BackColor = Color.White;
            this.lblTongMode_State.Location = new Point(292, 4);
            this.lblTongMode_State.Name = "lblTongMode_State";
            this.lblTongMode_State.Size = new Size(344, 28);
            this.lblTongMode_State.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTongKey.BackColor = Color.White;
            this.lblTongKey.Location = new Point(128, 36);
            this.lblTongKey.Name = "lblTongKey";
            this.lblTongKey.Size = new Size(160, 28);
            this.lblTongKey.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSheave1.BackColor = Color.White;
            this.lblSheave1.Location = new Point(292, 36);
            this.lblSheave1.Name = "lblSheave1";
            this.lblSheave1.Size = new Size(171, 28);
            this.lblSheave1.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSheave2.BackColor = Color.White;
            this.lblSheave2.Location = new Point(465, 36);
            this.lblSheave2.Name = "lblSheave2";
            this.lblSheave2.Size = new Size(171, 28);
            this.lblSheave2.TextAlign = ContentAlignment.MiddleCenter;
            this.lblMotor.BackColor = Color.White;
            this.lblMotor.Location = new Point(128, 68);
            this.lblMotor.Name = "lblMotor";
            this.lblMotor.Size = new Size(160, 28);
            this.lblMotor.TextAlign = ContentAlignment.MiddleCenter;
            this.label11.Location = new Point(292, 68);
            this.label11.Name = "label11";
            this.label11.Size = new Size(80, 28);
            this.label11.Text = "S/B 목표";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_Soft_LOCATION_TARGET.BackColor = Color.White;
            this.lbl_Soft_LOCATION_TARGET.Location = new Point(374, 68);
            this.lbl_Soft_LOCATION_TARGET.Name = "lbl_Soft_LOCATION_TARGET";
            this.lbl_Soft_LOCATION_TARGET.Size = new Size(80, 28);
            this.lbl_Soft_LOCATION_TARGET.TextAlign = ContentAlignment.MiddleCenter;
            this.label15.Location = new Point(458, 68);
            this.label15.Name = "label15";
            this.label15.Size = new Size(80, 28);
            this.label15.Text = "S/B 현재";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_Soft_LOCATION_NOW.BackColor = Color.White;
            this.lbl_Soft_LOCATION_NOW.Location = new Point(540, 68);
            this.lbl_Soft_LOCATION_NOW.Name = "lbl_Soft_LOCATION_NOW";
            this.lbl_Soft_LOCATION_NOW.Size = new Size(82, 28);
            this.lbl_Soft_LOCATION_NOW.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.AddRange(new Control[] {
            this.lbl1_1,
            this.lbl112,
            this.lbl1_2,
            this.lbl123,
            this.lbl1_3,
            this.lbl2_1,
            this.lbl212,
            this.lbl2_2,
            this.lbl223,
            this.lbl2_3,
            this.lbl3_1,
            this.lbl312,
            this.lbl3_2,
            this.lbl323,
            this.lbl3_3});
            this.groupBox2.BackColor = Color.LightSteelBlue;
            this.groupBox2.Location = new Point(640, 334);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(400, 156);
            this.groupBox2.Text = "베드 블럭";
            this.lbl1_1.Location = new Point(10, 108);
            this.lbl1_1.Name = "lbl1_1";
            this.lbl1_1.Size = new Size(110, 40);
            this.lbl1_1.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl112.Location = new Point(122, 108);
            this.lbl112.Name = "lbl112";
            this.lbl112.Size = new Size(16, 40);
            this.lbl112.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl1_2.Location = new Point(140, 108);
            this.lbl1_2.Name = "lbl1_2";
            this.lbl1_2.Size = new Size(110, 40);
            this.lbl1_2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl123.Location = new Point(252, 108);
            this.lbl123.Name = "lbl123";
            this.lbl123.Size = new Size(16, 40);
            this.lbl123.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl1_3.Location = new Point(270, 108);
            this.lbl1_3.Name = "lbl1_3";
            this.lbl1_3.Size = new Size(110, 40);
            this.lbl1_3.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl2_1.Location = new Point(10, 64);
            this.lbl2_1.Name = "lbl2_1";
            this.lbl2_1.Size = new Size(110, 40);
            this.lbl2_1.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl212.Location = new Point(122, 64);
            this.lbl212.Name = "lbl212";
            this.lbl212.Size = new Size(16, 40);
            this.lbl212.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl2_2.Location = new Point(140, 64);
            this.lbl2_2.Name = "lbl2_2";
            this.lbl2_2.Size = new Size(110, 40);
            this.lbl2_2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl223.Location = new Point(252, 64);
            this.lbl223.Name = "lbl223";
            this.lbl223.Size = new Size(16, 40);
            this.lbl223.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl2_3.Location = new Point(270, 64);
            this.lbl2_3.Name = "lbl2_3";
            this.lbl2_3.Size = new Size(110, 40);
            this.lbl2_3.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl3_1.Location = new Point(10, 20);
            this.lbl3_1.Name = "lbl3_1";
            this.lbl3_1.Size = new Size(110, 40);
            this.lbl3_1.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl312.Location = new Point(122, 20);
            this.lbl312.Name = "lbl312";
            this.lbl312.Size = new Size(16, 40);
            this.lbl312.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl3_2.Location = new Point(140, 20);
            this.lbl3_2.Name = "lbl3_2";
            this.lbl3_2.Size = new Size(110, 40);
            this.lbl3_2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl323.Location = new Point(252, 20);
            this.lbl323.Name = "lbl323";
            this.lbl323.Size = new Size(16, 40);
            this.lbl323.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl3_3.Location = new Point(270, 20);
            this.lbl3_3.Name = "lbl3_3";
            this.lbl3_3.Size = new Size(110, 40);
            this.lbl3_3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.AddRange(new Control[] {
            this.radioButton1,
            this.radioButton2,
            this.radioButton3,
            this.radioButton4});
            this.groupBox1.BackColor = Color.LightSteelBlue;
            this.groupBox1.Location = new Point(1044, 334);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(236, 156);
            this.groupBox1.Text = "베드 선택";
            this.radioButton1.Location = new Point(16, 22);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new Size(200, 28);
            this.radioButton1.Text = "1번 베드";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            this.radioButton2.Location = new Point(16, 54);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new Size(200, 28);
            this.radioButton2.Text = "2번 베드";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            this.radioButton3.Location = new Point(16, 86);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new Size(200, 28);
            this.radioButton3.Text = "3번 베드";
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
            this.radioButton4.Location = new Point(16, 118);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new Size(200, 28);
            this.radioButton4.Text = "4번 베드";
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // pnlIL
            // 
            this.pnlIL.Controls.AddRange(new Control[] {
            this.label75,
            this.lbl_IL_Pick,
            this.btn_IL_Pick,
            this.label74,
            this.lbl_IL_Car,
            this.btn_IL_Car,
            this.label81,
            this.lbl_IL_Sca,
            this.btn_IL_Sca});
            this.pnlIL.BackColor = Color.LightSteelBlue;
            this.pnlIL.Location = new Point(640, 494);
            this.pnlIL.Name = "pnlIL";
            this.pnlIL.Size = new Size(640, 68);
            this.label75.Location = new Point(4, 4);
            this.label75.Name = "label75";
            this.label75.Size = new Size(90, 28);
            this.label75.Text = "파일러";
            this.label75.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_IL_Pick.BackColor = Color.White;
            this.lbl_IL_Pick.Location = new Point(96, 4);
            this.lbl_IL_Pick.Name = "lbl_IL_Pick";
            this.lbl_IL_Pick.Size = new Size(114, 28);
            this.lbl_IL_Pick.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_IL_Pick.BackColor = Color.LightGray;
            this.btn_IL_Pick.Location = new Point(4, 34);
            this.btn_IL_Pick.Name = "btn_IL_Pick";
            this.btn_IL_Pick.Size = new Size(206, 30);
            this.btn_IL_Pick.Text = "파일러 인터락";
            this.label74.Location = new Point(216, 4);
            this.label74.Name = "label74";
            this.label74.Size = new Size(90, 28);
            this.label74.Text = "디파일러";
            this.label74.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_IL_Car.BackColor = Color.White;
            this.lbl_IL_Car.Location = new Point(308, 4);
            this.lbl_IL_Car.Name = "lbl_IL_Car";
            this.lbl_IL_Car.Size = new Size(114, 28);
            this.lbl_IL_Car.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_IL_Car.BackColor = Color.LightGray;
            this.btn_IL_Car.Location = new Point(216, 34);
            this.btn_IL_Car.Name = "btn_IL_Car";
            this.btn_IL_Car.Size = new Size(206, 30);
            this.btn_IL_Car.Text = "디파일러 인터락";
            this.label81.Location = new Point(428, 4);
            this.label81.Name = "label81";
            this.label81.Size = new Size(90, 28);
            this.label81.Text = "스카핑";
            this.label81.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_IL_Sca.BackColor = Color.White;
            this.lbl_IL_Sca.Location = new Point(520, 4);
            this.lbl_IL_Sca.Name = "lbl_IL_Sca";
            this.lbl_IL_Sca.Size = new Size(114, 28);
            this.lbl_IL_Sca.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_IL_Sca.BackColor = Color.LightGray;
            this.btn_IL_Sca.Location = new Point(428, 34);
            this.btn_IL_Sca.Name = "btn_IL_Sca";
            this.btn_IL_Sca.Size = new Size(206, 30);
            this.btn_IL_Sca.Text = "스카핑";
            // 
            // pnlCrane
            // 
            this.pnlCrane.BackColor = Color.Black;
            this.pnlCrane.Location = new Point(0, 566);
            this.pnlCrane.Name = "pnlCrane";
            this.pnlCrane.Size = new Size(1280, 170);
            // 
            // panel2
            // 
            this.panel2.Controls.AddRange(new Control[] {
            this.lblJisiListTitle,
            this.btn_SelectCancle,
            this.GridSchJisi});
            this.panel2.BackColor = Color.LightSteelBlue;
            this.panel2.Location = new Point(0, 740);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(760, 156);
            this.lblJisiListTitle.BackColor = Color.LightGray;
            this.lblJisiListTitle.Location = new Point(4, 4);
            this.lblJisiListTitle.Name = "lblJisiListTitle";
            this.lblJisiListTitle.Size = new Size(600, 28);
            this.lblJisiListTitle.Text = "작업지시 리스트";
            this.lblJisiListTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblJisiListTitle.Click += new System.EventHandler(this.lblJisiListTitle_Click);
            this.btn_SelectCancle.BackColor = Color.LightGray;
            this.btn_SelectCancle.Location = new Point(608, 2);
            this.btn_SelectCancle.Name = "btn_SelectCancle";
            this.btn_SelectCancle.Size = new Size(148, 32);
            this.btn_SelectCancle.Text = "선택취소";
            this.btn_SelectCancle.Click += new System.EventHandler(this.btnSelectCancle_Click);
            this.GridSchJisi.Cols.Count = 7;
            this.GridSchJisi.Rows.Count = 6;
            this.GridSchJisi.Location = new Point(4, 36);
            this.GridSchJisi.Name = "GridSchJisi";
            this.GridSchJisi.Size = new Size(752, 116);
            this.GridSchJisi[0, 0] = "No";
            this.GridSchJisi[0, 1] = "조업지시";
            this.GridSchJisi[0, 2] = "권상위치";
            this.GridSchJisi[0, 3] = "권하위치";
            this.GridSchJisi[0, 4] = "재료번호";
            this.GridSchJisi[0, 5] = "작업지시";
            this.GridSchJisi[0, 6] = "작업지시";
            this.GridSchJisi.Click += new System.EventHandler(this.GridSchJisi_Click);
            // 
            // pnlEMR_STOP
            // 
            this.pnlEMR_STOP.Controls.AddRange(new Control[] {
            this.label4,
            this.btnNO1_BGY_STOP,
            this.btnNO2_BGY_STOP,
            this.btnNO3_BGY_STOP,
            this.btnNO4_BGY_STOP,
            this.btnNO5_BGY_STOP});
            this.pnlEMR_STOP.BackColor = Color.LightSteelBlue;
            this.pnlEMR_STOP.Location = new Point(764, 740);
            this.pnlEMR_STOP.Name = "pnlEMR_STOP";
            this.pnlEMR_STOP.Size = new Size(516, 66);
            this.label4.Location = new Point(4, 4);
            this.label4.Name = "label4";
            this.label4.Size = new Size(76, 58);
            this.label4.Text = "대차정지";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            this.btnNO1_BGY_STOP.BackColor = Color.LightSalmon;
            this.btnNO1_BGY_STOP.Location = new Point(84, 4);
            this.btnNO1_BGY_STOP.Name = "btnNO1_BGY_STOP";
            this.btnNO1_BGY_STOP.Size = new Size(84, 58);
            this.btnNO1_BGY_STOP.Text = "DABG01\r\n정지";
            this.btnNO1_BGY_STOP.Click += new System.EventHandler(this.btnNO1_BGY_STOP_Click);
            this.btnNO2_BGY_STOP.BackColor = Color.LightSalmon;
            this.btnNO2_BGY_STOP.Location = new Point(170, 4);
            this.btnNO2_BGY_STOP.Name = "btnNO2_BGY_STOP";
            this.btnNO2_BGY_STOP.Size = new Size(84, 58);
            this.btnNO2_BGY_STOP.Text = "DABG02\r\n정지";
            this.btnNO2_BGY_STOP.Click += new System.EventHandler(this.btnNO2_BGY_STOP_Click);
            this.btnNO3_BGY_STOP.BackColor = Color.LightSalmon;
            this.btnNO3_BGY_STOP.Location = new Point(256, 4);
            this.btnNO3_BGY_STOP.Name = "btnNO3_BGY_STOP";
            this.btnNO3_BGY_STOP.Size = new Size(84, 58);
            this.btnNO3_BGY_STOP.Text = "DABG03\r\n정지";
            this.btnNO3_BGY_STOP.Click += new System.EventHandler(this.btnNO3_BGY_STOP_Click);
            this.btnNO4_BGY_STOP.BackColor = Color.LightSalmon;
            this.btnNO4_BGY_STOP.Location = new Point(342, 4);
            this.btnNO4_BGY_STOP.Name = "btnNO4_BGY_STOP";
            this.btnNO4_BGY_STOP.Size = new Size(84, 58);
            this.btnNO4_BGY_STOP.Text = "DABG04\r\n정지";
            this.btnNO4_BGY_STOP.Click += new System.EventHandler(this.btnNO4_BGY_STOP_Click);
            this.btnNO5_BGY_STOP.BackColor = Color.LightSalmon;
            this.btnNO5_BGY_STOP.Location = new Point(428, 4);
            this.btnNO5_BGY_STOP.Name = "btnNO5_BGY_STOP";
            this.btnNO5_BGY_STOP.Size = new Size(84, 58);
            this.btnNO5_BGY_STOP.Text = "DABG05\r\n정지";
            this.btnNO5_BGY_STOP.Click += new System.EventHandler(this.btnNO5_BGY_STOP_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.AddRange(new Control[] {
            this.label13,
            this.label14,
            this.label19,
            this.label56,
            this.lbl_OTHER_JOB_NO,
            this.lbl_OTHER_JOB_UP,
            this.lbl_OTHER_JOB_DOWN,
            this.label61,
            this.lbl_OTHER_JOB_NO2,
            this.lbl_OTHER_JOB_UP2,
            this.lbl_OTHER_JOB_DOWN2,
            this.label12,
            this.lbl_COIL_INFO_WEIGHT});
            this.panel6.BackColor = Color.LightSteelBlue;
            this.panel6.Location = new Point(764, 810);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(516, 86);
            this.label13.Location = new Point(88, 2);
            this.label13.Name = "label13";
            this.label13.Size = new Size(140, 20);
            this.label13.Text = "작업번호";
            this.label13.TextAlign = ContentAlignment.MiddleCenter;
            this.label14.Location = new Point(230, 2);
            this.label14.Name = "label14";
            this.label14.Size = new Size(140, 20);
            this.label14.Text = "권상위치";
            this.label14.TextAlign = ContentAlignment.MiddleCenter;
            this.label19.Location = new Point(372, 2);
            this.label19.Name = "label19";
            this.label19.Size = new Size(140, 20);
            this.label19.Text = "권하위치";
            this.label19.TextAlign = ContentAlignment.MiddleCenter;
            this.label56.Location = new Point(4, 23);
            this.label56.Name = "label56";
            this.label56.Size = new Size(82, 20);
            this.label56.Text = "인접1";
            this.label56.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_OTHER_JOB_NO.BackColor = Color.White;
            this.lbl_OTHER_JOB_NO.Location = new Point(88, 23);
            this.lbl_OTHER_JOB_NO.Name = "lbl_OTHER_JOB_NO";
            this.lbl_OTHER_JOB_NO.Size = new Size(140, 20);
            this.lbl_OTHER_JOB_NO.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_OTHER_JOB_UP.BackColor = Color.White;
            this.lbl_OTHER_JOB_UP.Location = new Point(230, 23);
            this.lbl_OTHER_JOB_UP.Name = "lbl_OTHER_JOB_UP";
            this.lbl_OTHER_JOB_UP.Size = new Size(140, 20);
            this.lbl_OTHER_JOB_UP.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_OTHER_JOB_DOWN.BackColor = Color.White;
            this.lbl_OTHER_JOB_DOWN.Location = new Point(372, 23);
            this.lbl_OTHER_JOB_DOWN.Name = "lbl_OTHER_JOB_DOWN";
            this.lbl_OTHER_JOB_DOWN.Size = new Size(140, 20);
            this.lbl_OTHER_JOB_DOWN.TextAlign = ContentAlignment.MiddleCenter;
            this.label61.Location = new Point(4, 44);
            this.label61.Name = "label61";
            this.label61.Size = new Size(82, 20);
            this.label61.Text = "인접2";
            this.label61.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_OTHER_JOB_NO2.BackColor = Color.White;
            this.lbl_OTHER_JOB_NO2.Location = new Point(88, 44);
            this.lbl_OTHER_JOB_NO2.Name = "lbl_OTHER_JOB_NO2";
            this.lbl_OTHER_JOB_NO2.Size = new Size(140, 20);
            this.lbl_OTHER_JOB_NO2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_OTHER_JOB_UP2.BackColor = Color.White;
            this.lbl_OTHER_JOB_UP2.Location = new Point(230, 44);
            this.lbl_OTHER_JOB_UP2.Name = "lbl_OTHER_JOB_UP2";
            this.lbl_OTHER_JOB_UP2.Size = new Size(140, 20);
            this.lbl_OTHER_JOB_UP2.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_OTHER_JOB_DOWN2.BackColor = Color.White;
            this.lbl_OTHER_JOB_DOWN2.Location = new Point(372, 44);
            this.lbl_OTHER_JOB_DOWN2.Name = "lbl_OTHER_JOB_DOWN2";
            this.lbl_OTHER_JOB_DOWN2.Size = new Size(140, 20);
            this.lbl_OTHER_JOB_DOWN2.TextAlign = ContentAlignment.MiddleCenter;
            this.label12.Location = new Point(4, 65);
            this.label12.Name = "label12";
            this.label12.Size = new Size(82, 20);
            this.label12.Text = "코일중량";
            this.label12.TextAlign = ContentAlignment.MiddleCenter;
            this.lbl_COIL_INFO_WEIGHT.BackColor = Color.White;
            this.lbl_COIL_INFO_WEIGHT.Location = new Point(88, 65);
            this.lbl_COIL_INFO_WEIGHT.Name = "lbl_COIL_INFO_WEIGHT";
            this.lbl_COIL_INFO_WEIGHT.Size = new Size(140, 20);
            this.lbl_COIL_INFO_WEIGHT.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // backpanel3
            // 
            this.backpanel3.Controls.AddRange(new Control[] {
            this.btn_TAKE_UP,
            this.btn_TAKE_DOWN,
            this.btn_REQ_INIT,
            this.btn_REQ_ONOFFMODE,
            this.btn_REQ_FAULT,
            this.btn_REQ_JOB,
            this.btn_FORCE_TAKE_UP,
            this.btn_FORCE_TAKE_DOWN});
            this.backpanel3.BackColor = Color.DimGray;
            this.backpanel3.Location = new Point(0, 900);
            this.backpanel3.Name = "backpanel3";
            this.backpanel3.Size = new Size(1280, 56);
            this.btn_TAKE_UP.BackColor = Color.LightBlue;
            this.btn_TAKE_UP.Location = new Point(4, 4);
            this.btn_TAKE_UP.Name = "btn_TAKE_UP";
            this.btn_TAKE_UP.Size = new Size(155, 48);
            this.btn_TAKE_UP.Text = "권상작업";
            this.btn_TAKE_DOWN.BackColor = Color.LightBlue;
            this.btn_TAKE_DOWN.Location = new Point(163, 4);
            this.btn_TAKE_DOWN.Name = "btn_TAKE_DOWN";
            this.btn_TAKE_DOWN.Size = new Size(155, 48);
            this.btn_TAKE_DOWN.Text = "권하작업";
            this.btn_REQ_INIT.BackColor = Color.LightBlue;
            this.btn_REQ_INIT.Location = new Point(322, 4);
            this.btn_REQ_INIT.Name = "btn_REQ_INIT";
            this.btn_REQ_INIT.Size = new Size(155, 48);
            this.btn_REQ_INIT.Text = "초기정보요청";
            this.btn_REQ_ONOFFMODE.BackColor = Color.LightBlue;
            this.btn_REQ_ONOFFMODE.Location = new Point(481, 4);
            this.btn_REQ_ONOFFMODE.Name = "btn_REQ_ONOFFMODE";
            this.btn_REQ_ONOFFMODE.Size = new Size(155, 48);
            this.btn_REQ_ONOFFMODE.Text = "모드설정";
            this.btn_REQ_FAULT.BackColor = Color.LightBlue;
            this.btn_REQ_FAULT.Location = new Point(640, 4);
            this.btn_REQ_FAULT.Name = "btn_REQ_FAULT";
            this.btn_REQ_FAULT.Size = new Size(155, 48);
            this.btn_REQ_FAULT.Text = "고장 등록";
            this.btn_REQ_JOB.BackColor = Color.LightBlue;
            this.btn_REQ_JOB.Location = new Point(799, 4);
            this.btn_REQ_JOB.Name = "btn_REQ_JOB";
            this.btn_REQ_JOB.Size = new Size(155, 48);
            this.btn_REQ_JOB.Text = "지시요청";
            this.btn_FORCE_TAKE_UP.BackColor = Color.LightBlue;
            this.btn_FORCE_TAKE_UP.Location = new Point(958, 4);
            this.btn_FORCE_TAKE_UP.Name = "btn_FORCE_TAKE_UP";
            this.btn_FORCE_TAKE_UP.Size = new Size(155, 48);
            this.btn_FORCE_TAKE_UP.Text = "강제 권상";
            this.btn_FORCE_TAKE_DOWN.BackColor = Color.LightBlue;
            this.btn_FORCE_TAKE_DOWN.Location = new Point(1117, 4);
            this.btn_FORCE_TAKE_DOWN.Name = "btn_FORCE_TAKE_DOWN";
            this.btn_FORCE_TAKE_DOWN.Size = new Size(155, 48);
            this.btn_FORCE_TAKE_DOWN.Text = "강제 권하";
            // 
            // backpanel4
            // 
            this.backpanel4.Controls.AddRange(new Control[] {
            this.label2,
            this.Local_Msg,
            this.label1,
            this.Sever_Msg});
            this.backpanel4.BackColor = Color.LightSteelBlue;
            this.backpanel4.Location = new Point(0, 960);
            this.backpanel4.Name = "backpanel4";
            this.backpanel4.Size = new Size(1280, 64);
            this.label2.Location = new Point(4, 4);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 26);
            this.label2.Text = "LOCAL";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.Local_Msg.Location = new Point(106, 4);
            this.Local_Msg.Name = "Local_Msg";
            this.Local_Msg.ReadOnly = true;
            this.Local_Msg.Size = new Size(1170, 26);
            this.label1.Location = new Point(4, 34);
            this.label1.Name = "label1";
            this.label1.Size = new Size(100, 26);
            this.label1.Text = "SERVER";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.Sever_Msg.Location = new Point(106, 34);
            this.Sever_Msg.Name = "Sever_Msg";
            this.Sever_Msg.ReadOnly = true;
            this.Sever_Msg.Size = new Size(1170, 26);
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            this.timer4.Tick += new System.EventHandler(this.timer4_Tick);
            // 
            // HmiScreen
            // 
            this.BackColor = Color.DimGray;
            this.ClientSize = new Size(1280, 1024);
            this.Controls.AddRange(new Control[] {
            this.backpanel2,
            this.backpanel1,
            this.현재작업,
            this.pnlNEXT_JOB_INFO,
            this.pnlSLAB_INFO,
            this.pnlCAR_INFO,
            this.pnlLASER,
            this.pnlPlc,
            this.groupBox2,
            this.groupBox1,
            this.pnlIL,
            this.pnlCrane,
            this.panel2,
            this.pnlEMR_STOP,
            this.panel6,
            this.backpanel3,
            this.backpanel4});
            this.Font = new Font("맑은 고딕", 10F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "HmiScreen";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "HmiScreen";
            this.FormClosed += new FormClosedEventHandler(this.HmiScreen_FormClosed);
            this.Load += new System.EventHandler(this.HmiScreen_Load);
            this.KeyPress += new KeyPressEventHandler(this.HmiScreen_KeyPress);
            this.backpanel2.ResumeLayout(false);
            this.backpanel1.ResumeLayout(false);
            this.현재작업.ResumeLayout(false);
            this.pnlNEXT_JOB_INFO.ResumeLayout(false);
            this.pnlSLAB_INFO.ResumeLayout(false);
            this.pnlCAR_INFO.ResumeLayout(false);
            this.pnlLASER.ResumeLayout(false);
            this.pnlPlc.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlIL.ResumeLayout(false);
            this.pnlCrane.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlEMR_STOP.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.backpanel3.ResumeLayout(false);
            this.backpanel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
