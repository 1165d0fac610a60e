/*
 * These methods of the crane HMI form fill shared telegram objects (onoff, tcstop, pickForce,
 * putForce, select, piling) with a header, the creation date and time, system code "I" and the
 * crane code, then add job-specific fields. OnOffTcEdit and CrJisiSelectSend then turn the object
 * into a string with TcEdit and pass it to TcpSend. CrJisiSelectSend also calls TcClear after
 * sending. Each Send helper only raises an EventTrans event, and most of them drop the message
 * when their port or config value is off. ControlCreate builds the label and button arrays that
 * other screen code works through. CrStatDisp, SensorCheck and JisiBeep read the static Common
 * state to colour the status buttons, check laser jumps and drive the beeper.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.OracleClient;

using C1.Win.C1FlexGrid;


namespace CLTS
{
    public partial class HmiScreen : Form
    {
        /** ON-OFF TC 전문 Edit **/
        public int OnOffTcEdit(int index, int req_gbn,int pilChek)
    	{
            //row, page 헤더가 있으면 인터락 해제가 가능한 상태
            if (pilChek == 0){
                // The header is set only when pilChek is 0. Any other value is logged with its
                // number, and the method returns 0 before any telegram field is touched.
                onoff.strHeader = Common.strSndHeader8;
            }
            else
            {
                msgSet("인터락 설정 헤더 오류입니다. [" +  pilChek.ToString() + "]", "L");
                return 0;
            }

            //전문 공통부 파일러-->PLC
            onoff.strRiseDate = DateToString();
            onoff.strRiseTime = TimeToString();
            onoff.strSystem = "I";                          
            onoff.EQP_CD = strCraneNo;                      
            // index must lie within initIn.IL_EQP_CD or this throws. The same code is reused in
            // the log messages below.
            onoff.IL_EQP_CD = initIn.IL_EQP_CD[index];

            //req_gbne = 1이면 인터락설정, 2이면 해제
            if (req_gbn == 1)
            {   
                // Only req_gbn 1 sets the lock. Any other value, not just 2, becomes a release
                // "R".
                onoff.LOCK_CODE = "L";
            }//인터락 설정
            else
            {
                onoff.LOCK_CODE = "R";
            }//인터락 해제

            // mach_gbn only chooses the log wording: 0 for filer, 1 for defiler. Any other value
            // returns 0 without sending, but the onoff fields above have already been overwritten.
            if (mach_gbn == 0)
            {
                if (req_gbn == 1)
                    msgSet(initIn.IL_EQP_CD[index] + " 파일러 인터락설정 요청하였습니다", "L");
                else
                    msgSet(initIn.IL_EQP_CD[index] + " 파일러 인터락해제 요청하였습니다", "L");
            }
            else if (mach_gbn == 1)
            {
                if (req_gbn == 1)
                    msgSet(initIn.IL_EQP_CD[index] + " 디파일러 인터락설정 요청하였습니다", "L");
                else
                    msgSet(initIn.IL_EQP_CD[index] + " 디파일러 인터락해제 요청하였습니다", "L");
            }
            else {
                msgSet("인터락 설비 구분이 없습니다", "L");
                return 0;
            }

            // Serialisation happens only after every field is set. The method returns 1 only on
            // this path, once the string has gone to TcpSend.
            string strMsg = onoff.TcEdit();

            TcpSend(strMsg);
            return 1;
        }



        /** STOP TC 전문 Edit **/
        public void TcStopTcEdit(string bgy_no)
        {
            // This method only fills tcstop fields and uses a literal header. It calls neither
            // TcEdit nor TcpSend.
            tcstop.strHeader = "HMI1S03";
            tcstop.strRiseDate = DateToString();
            tcstop.strRiseTime = TimeToString();
            tcstop.strSystem = "I";
            tcstop.EQP_CD = strCraneNo;
            tcstop.BGY_NO = bgy_no;                      //대차번호
        }

        /** PLC->PC BCD 전문 파싱 **/
        public void StatRcvTcEdit(string strMsg)
        {
        }

        /* PC->PLC 정보 송신 전문 Edit */
        public void TcSndPlcTcEdit()
        {
            
        }

        /* PICKUP ForceOut 전문 Edit */
        public void PickUpForceTcEdit(string strUP_REQ_SH)
        {
            //헤더정보
            pickForce.strHeader = Common.strSndHeader7;
            pickForce.strRiseDate = DateToString();         //전문 생성일자
            pickForce.strRiseTime = TimeToString();         //전문 생성시간
            pickForce.strSystem = "I";                      //시스템구분자(I:I/F, R:RS-232, T:TCP/IP)
            pickForce.EQP_CD = strCraneNo;                  //배정 크레인 설비 코드

            //파일러 정보
            pickForce.UP_REQ_BED = strBedNum;                //배정 BED기종 배정
            // The laser coordinates are copied as decimal strings at call time, so the telegram
            // carries whatever Common.intDX/DY/DZ hold at that moment.
            pickForce.UP_REQ_X = Common.intDX.ToString();                   //X축(주행) 
            pickForce.UP_REQ_Y = Common.intDY.ToString();
            pickForce.UP_REQ_Z = Common.intDZ.ToString();                   //Z축(권상)
            pickForce.UP_REQ_SH = strUP_REQ_SH;

        }

        /* PUTDOWN ForceOut 전문 Edit */
        public void PutForceTcEdit()
        {
            //헤더정보
            putForce.strHeader = Common.strSndHeader8;
            putForce.strRiseDate = DateToString();        //전문 생성일자
            putForce.strRiseTime = TimeToString();          //전문 생성시간
            putForce.strSystem = "I";                      //시스템구분자(I:I/F, R:RS-232, T:TCP/IP)
            putForce.EQP_CD = strCraneNo;                  //배정 크레인 설비 코드

            //파일러 정보
            putForce.HNDL_MODE = Common.strMode;
            // OP_TP is fixed at "3", the same code SelectTcEdit sends when the job state is
            // "down".
            putForce.OP_TP = "3";
            // The work order comes from jisi, so jisi must already hold the current indication
            // before this is called.
            putForce.SCHE_CD = jisi.strSCHE_CD;                    //작업지시번호
            putForce.CR_OP_INDI_ID = jisi.strCR_OP_INDI_ID;              //조업지시 SEQ
            putForce.DOWN_REQ_BED = strBedNum;            //배정 BED기종 배정
            putForce.DOWN_REQ_X = Common.intDX.ToString();                   //X축(주행)
            putForce.DOWN_REQ_Y = Common.intDY.ToString();
            putForce.DOWN_REQ_Z = Common.intDZ.ToString();

        }

        /* H2P 선정보 송신 전문 Edit */
        public void SelectTcEdit(int intNum,string strSelect)
        {
            //헤더정보
            select.strHeader = Common.strSndHeader9;
            select.strRiseDate = DateToString();            //전문 생성일자
            select.strRiseTime = TimeToString();          //전문 생성시간
            select.strSystem = "I";                      //시스템구분자(I:I/F, R:RS-232, T:TCP/IP)
            select.EQP_CD = strCraneNo;                  //배정 크레인 설비 코드

            select.HNDL_MODE = Common.strMode;    //운송모드

  

            // The job state maps "up" to "1" and "down" to "3". Any other value, including empty,
            // maps to "W". The string == here is case-sensitive.
            if (Common.strJobState == "up")
            {
                select.OP_TP = "1";
            }
            else if (Common.strJobState == "down")
            {
                select.OP_TP = "3";
            }
            else
            {
                select.OP_TP = "W";
            }

            //일반 선정일때
            if (strSelect == "S")
            {
                // For "S", intNum is a row index into the List arrays and must be in range.
                select.SCHE_CD = List.strSCHE_CD[intNum]; //작업지시번호
                select.CR_OP_INDI_ID = List.strCR_OP_INDI_ID[intNum];              //조업지시 SEQ
            }
            else  //파일러-디파일러 확정일 경우
            {
                // Any strSelect other than "S" takes the current jisi order. Its indication id is
                // also kept in strSCHE_ID_Cancle.
                select.SCHE_CD = jisi.strSCHE_CD;    //작업지시번호
                select.CR_OP_INDI_ID = jisi.strCR_OP_INDI_ID;              //조업지시 SEQ
                strSCHE_ID_Cancle = jisi.strCR_OP_INDI_ID;
            }

            // CR_CLS carries strSelect unchanged, so the receiver tells selection apart from
            // confirmation by this code.
            select.CR_CLS = strSelect;                   //선택(S) or 확정 (D)

        }

        /* H2P 파일링작업 건수 송신 전문 Edit */
        public void PilingTcEdit(string strPilGbn,string strPilNum)
        {
            //헤더정보
            piling.strHeader = Common.strSndHeader10;
            piling.strRiseDate = DateToString();        //전문 생성일자
            piling.strRiseTime = TimeToString();          //전문 생성시간
            piling.strSystem = "I";                      //시스템구분자(I:I/F, R:RS-232, T:TCP/IP)
            piling.EQP_CD = strCraneNo;                  //배정 크레인 설비 코드

            //파일러 정보
            piling.WORK_SHT = strPilNum;         //파일링건수
            piling.PILING_GP = strPilGbn;        //파일링 구분
            piling.CR_OP_INDI_ID1 = PIL_ID[0];    //작업지시 
            piling.MATL_NO1 = PIL_NO[0];
            piling.PI_DAN1 = PIL_DAN[0];     //파일링 단 수

            piling.CR_OP_INDI_ID2 = PIL_ID[1];    //작업지시 
            piling.MATL_NO2 = PIL_NO[1];
            piling.PI_DAN2 = PIL_DAN[1];     //파일링 단 수

            piling.CR_OP_INDI_ID3 = PIL_ID[2];    //작업지시 
            piling.MATL_NO3 = PIL_NO[2];
            piling.PI_DAN3 = PIL_DAN[2];     //파일링 단 수

            piling.CR_OP_INDI_ID4 = PIL_ID[3];    //작업지시 
            piling.MATL_NO4 = PIL_NO[3];
            piling.PI_DAN4 = PIL_DAN[3];     //파일링 단 수

            piling.CR_OP_INDI_ID5 = PIL_ID[4];    //작업지시 
            piling.MATL_NO5 = PIL_NO[4];
            piling.PI_DAN5 = PIL_DAN[4];     //파일링 단 수

        }


        /** 조업지시서 선정 취소 or 선정 TC 전문 Edit **/
        private void CrJisiSelectSend(string strSelect)
        {
            // There are three outcomes. intSeletGrid 100 means cancel, and nothing is sent. More
            // than one selected sheet means a piling telegram. Otherwise a normal selection
            // telegram is sent.
            string strMsg = "";
            //선정 취소 
            if (CrJisiList.intSeletGrid == 100)
            {
                msgSet("작업지시 선택 취소되었습니다", "L");
                return;
            }

            //파일링 선정
            else if (CrJisiList.intseletGridGasNum > 1)
            {
                // For example, with 3 sheets selected and gp "P", PilingTcEdit receives ("P", "3")
                // before serialisation.
                PilingTcEdit(CrJisiList.strPILING_GP ,CrJisiList.intseletGridGasNum.ToString());
                strMsg = piling.TcEdit();

                TcpSend(strMsg);
                // The object is cleared right after sending, so the next piling edit starts from
                // empty fields.
                piling.TcClear();

                // Only "P" and "H" produce an operator message. Other codes are still sent, but
                // nothing is logged.
                if (CrJisiList.strPILING_GP == "P")
                    msgSet("파일링 작업을 선택하였습니다", "L");
                else if (CrJisiList.strPILING_GP == "H")
                    msgSet("횡작업을 선택하였습니다", "L");
            }
            else  //일반 조업지시
            {
        

                // intSeletGrid serves as the List row index when strSelect is "S".
                SelectTcEdit(CrJisiList.intSeletGrid, strSelect);
                strMsg = select.TcEdit();
                TcpSend(strMsg);
                // This mirrors the piling branch: serialise, send, then clear the shared select
                // object.
                select.TcClear();
                msgSet("일반 작업을 선택하였습니다", "L");
            }
        }



        /* PUT 시 트러블 발생 시 송신 전문 Edit */
        public void PutTroubleTcEdit()
        {
        }

        /* PICKUP시 플랜지 오픈 및 Auto PickUp 전문 Edit */
        public void AutoPickUpTcEdit()
        {
        }

        /* System Onf/Off 전문 Edit */
        public void SystemOnOffTcEdit(bool bSystemOnOff)
        {
        }

        //* 전문 송신
        public void TcpSend(string strMsg)
        {
            // This only raises the event. The actual socket write is done by whatever handler is
            // subscribed to EventTrans.
            EventTrans.OnTransHmiTcp(new TransEventArgs { TransMsg = strMsg });
        }

        /* Dz 송신 */
        public void DzSend(string strMsg)
        {
            // A port value of 0 means the device is disabled, and the message is dropped silently.
            // DzSend2, PlcCDSend and LoadCellSend follow the same rule with their own ports.
            if (intDzPort == 0) return;
            EventTrans.OnTransHmiDz(new TransEventArgs { TransMsg = strMsg });
        }

        //Dz2송신
        public void DzSend2(string strMsg)
        {
            if (intDzPort2 == 0) return;
            EventTrans.OnTransHmiDz2(new TransEventArgs { TransMsg = strMsg });
        }

        /* PLC 송신 */
        public void PlcSend(string strMsg)
        {
            // The PLC path is gated by the config string "1" rather than a port number. Any other
            // value, including empty, drops the message.
            if (initIn.GW_HEIGHT_PLC != "1") return;
            EventTrans.OnTransHmiPlc(new TransEventArgs { TransMsg = strMsg });
        }

        /* PLC 송신 CD */
        public void PlcCDSend(string strMsg)
        {
            if (intPlcCDPort == 0) return;
            EventTrans.OnTransHmiPlcCD(new TransEventArgs { TransMsg = strMsg });
        }

        /* Load Cell 송신 */
        public void LoadCellSend(string strMsg)
        {
            if (intLoadCellPort == 0) return;
            EventTrans.OnTransHmiLoadCell(new TransEventArgs { TransMsg = strMsg });
        }

        /* Control Init Method */
        public void ControlCreate()
        {
            // The coordinate labels are blanked before the arrays are built. They are blanked
            // again below because they also sit in lblJisi.
            lbl_CRANE_LOCATION_TARGET_DX.Text = "";
            lbl_CRANE_LOCATION_TARGET_DY.Text = "";
            lbl_CRANE_LOCATION_TARGET_DZ.Text = "";
            lbl_CRANE_LOCATION_NOW_DX.Text = "";
            lbl_CRANE_LOCATION_NOW_DY.Text = "";
            lbl_CRANE_LOCATION_NOW_DZ.Text = "";
            lbl_CRANE_LOCATION_TARGET_DY2.Text = "";
            lbl_CRANE_LOCATION_TARGET_DZ2.Text = "";
            lbl_CRANE_LOCATION_NOW_DY2.Text = "";
            lbl_CRANE_LOCATION_NOW_DZ2.Text = "";
            
            //1. 인터락 정보 display를 위한 label array 생성
            lblJisi[0] = lbl_NOW_JOB_UP;
            lblJisi[1] = lbl_NOW_JOB_DOWN;
            lblJisi[2] = lbl_NOW_JOB_NUM;
            lblJisi[3] = lbl_NOW_JOB_NAME;
            lblJisi[4] = lbl_NOW_JOB_THICK;
            lblJisi[5] = null;
            lblJisi[6] = null;
            lblJisi[7] = null;
            lblJisi[8] = null;
            lblJisi[9] = null;
            lblJisi[10] = null;
            lblJisi[11] = null;
            lblJisi[12] = null;
            lblJisi[13] = lbl_CARJOB_INFO_NUM;
            lblJisi[14] = lbl_CARJOB_JISI_DATA;
            lblJisi[15] = lbl_CARJOB_INFO_TERM;
            lblJisi[16] = lbl_SLAB_NO1;
            lblJisi[17] = lbl_SLAB_NO1_THICK;
            lblJisi[18] = lbl_SLAB_NO1_WIDTH;
            lblJisi[19] = lbl_SLAB_NO1_LENGTH;
            lblJisi[20] = lbl_SLAB_NO1_WEIGHT;
            lblJisi[21] = lbl_SLAB_NO2;
            lblJisi[22] = lbl_SLAB_NO2_THICK;
            lblJisi[23] = lbl_SLAB_NO2_WIDTH;
            lblJisi[24] = lbl_SLAB_NO2_LENGTH;
            lblJisi[25] = lbl_SLAB_NO2_WEIGHT;
            lblJisi[26] = lbl_SLAB_NO3;
            lblJisi[27] = lbl_SLAB_NO3_THICK;
            lblJisi[28] = lbl_SLAB_NO3_WIDTH;
            lblJisi[29] = lbl_SLAB_NO3_LENGTH;
            lblJisi[30] = lbl_SLAB_NO3_WEIGHT;
            lblJisi[31] = lbl_SLAB_NO4;
            lblJisi[32] = lbl_SLAB_NO4_THICK;
            lblJisi[33] = lbl_SLAB_NO4_WIDTH;
            lblJisi[34] = lbl_SLAB_NO4_LENGTH;
            lblJisi[35] = lbl_SLAB_NO4_WEIGHT;
            lblJisi[36] = lbl_SLAB_NO5;
            lblJisi[37] = lbl_SLAB_NO5_THICK;
            lblJisi[38] = lbl_SLAB_NO5_WIDTH;
            lblJisi[39] = lbl_SLAB_NO5_LENGTH;
            lblJisi[40] = lbl_SLAB_NO5_WEIGHT;
            lblJisi[41] = lbl_SLAB_NO6;
            lblJisi[42] = lbl_SLAB_NO6_THICK;
            lblJisi[43] = lbl_SLAB_NO6_WIDTH;
            lblJisi[44] = lbl_SLAB_NO6_LENGTH;
            lblJisi[45] = lbl_SLAB_NO6_WEIGHT;
            lblJisi[46] = lbl_NEXT_JOB_NAME;
            lblJisi[47] = lbl_NEXT_JOB_NumWeight;
            lblJisi[48] = lbl_NEXT_JOB_UP;
            lblJisi[49] = lbl_NEXT_JOB_DOWN;
            // The same label objects appear in both lblJisi and lblLaser (for example TARGET_DX at
            // 50 and at 5). Text written through either array shows on one control.
            lblJisi[50] = lbl_CRANE_LOCATION_TARGET_DX;
            lblJisi[51] = lbl_CRANE_LOCATION_TARGET_DY;
            lblJisi[52] = lbl_CRANE_LOCATION_TARGET_DY2;
            lblJisi[53] = lbl_CRANE_LOCATION_TARGET_DZ;
            lblJisi[54] = lbl_CRANE_LOCATION_TARGET_DZ2;
            lblJisi[55] = lbl_CRANE_LOCATION_NOW_DX;
            lblJisi[56] = lbl_CRANE_LOCATION_NOW_DY;
            lblJisi[57] = lbl_CRANE_LOCATION_NOW_DY2;
            lblJisi[58] = lbl_CRANE_LOCATION_NOW_DZ;
            lblJisi[59] = lbl_CRANE_LOCATION_NOW_DZ2;
            lblJisi[60] = lbl_CRANE_LOCATION_GAP_DX;
            lblJisi[61] = lbl_CRANE_LOCATION_GAP_DY;
            lblJisi[62] = lbl_CRANE_LOCATION_GAP_DY2;
            lblJisi[63] = lbl_CRANE_LOCATION_GAP_DZ;
            lblJisi[64] = lbl_CRANE_LOCATION_GAP_DZ2;
            lblJisi[65] = lbl_CARJOB_INFO_GBN;
            lblJisi[66] = lbl_NOW_JOB_THK;
            lblJisi[67] = lbl_NOW_JOB_LEN;
            lblJisi[68] = lbl_TR_STOP_LOC;
            lblJisi[69] = lbl_TOP_MATL_NO;

            // 화면 Clear
            foreach (Label t in lblJisi)
            {
                if (t != null) t.Text = "";
            }

            //2. 항만램프 label array 생성
            lblblock[0] = lbl1_1;
            lblblock[1] = lbl112;
            lblblock[2] = lbl1_2;
            lblblock[3] = lbl123;
            lblblock[4] = lbl1_3;
            lblblock[5] = lbl2_1;
            lblblock[6] = lbl212;
            lblblock[7] = lbl2_2;
            lblblock[8] = lbl223;
            lblblock[9] = lbl2_3;
            lblblock[10] = lbl3_1;
            lblblock[11] = lbl312;
            lblblock[12] = lbl3_2;
            lblblock[13] = lbl323;
            lblblock[14] = lbl3_3;

            // 화면 Clear
            foreach (Label t in lblblock)
            {
                if (t != null)
                {
                    // Every lamp starts hidden and grey with no text.
                    t.Visible = false;
                    t.BackColor = SystemColors.ControlDark;
                    t.Text = "";
                }
            }

            //3. Laser data display를 위한 label array 생성
            lblLaser[0] = lbl_Lazer_Gbn;
            lblLaser[1] = lbl_Lazer_Target;
            lblLaser[2] = lbl_Lazer_Now;
            lblLaser[3] = lbl_Lazer_Gap;
            lblLaser[4] = lbl_Lazer_Dx;
            lblLaser[5] = lbl_CRANE_LOCATION_TARGET_DX;
            lblLaser[6] = lbl_CRANE_LOCATION_NOW_DX;
            lblLaser[7] = lbl_CRANE_LOCATION_GAP_DX;
            lblLaser[8] = lbl_Lazer_Dy;
            lblLaser[9] = lbl_CRANE_LOCATION_TARGET_DY;
            lblLaser[10] = lbl_CRANE_LOCATION_NOW_DY;
            lblLaser[11] = lbl_CRANE_LOCATION_GAP_DY;
            lblLaser[12] = lbl_Lazer_Dz;
            lblLaser[13] = lbl_CRANE_LOCATION_TARGET_DZ;
            lblLaser[14] = lbl_CRANE_LOCATION_NOW_DZ;
            lblLaser[15] = lbl_CRANE_LOCATION_GAP_DZ;

           //센서 2개일 경우
            lblLaser[16] = lbl_Lazer_Dy2;
            lblLaser[17] = lbl_CRANE_LOCATION_TARGET_DY2 ;
            lblLaser[18] = lbl_CRANE_LOCATION_NOW_DY2;
            lblLaser[19] = lbl_CRANE_LOCATION_GAP_DY2;
            lblLaser[20] = lbl_Lazer_Dz2;
            lblLaser[21] = lbl_CRANE_LOCATION_TARGET_DZ2;
            lblLaser[22] = lbl_CRANE_LOCATION_NOW_DZ2;
            lblLaser[23] = lbl_CRANE_LOCATION_GAP_DZ2;

            // 4. button event 연동을 위한 button array 생성
            btnKey[0] = btn_TAKE_UP;
            btnKey[1] = btn_TAKE_DOWN;
            btnKey[2] = btn_REQ_INIT;
            btnKey[3] = btn_REQ_ONOFFMODE;
            btnKey[4] = btn_REQ_FAULT;
            btnKey[5] = btn_REQ_JOB;
            btnKey[6] = null;
            btnKey[7] = null;
            btnKey[8] = btn_IL_Pick;
            btnKey[9] = btn_IL_Car;
            btnKey[10] = btn_IL_Sca;
            btnKey[11] = null;
            btnKey[12] = btn_FORCE_TAKE_UP;
            btnKey[13] = btn_FORCE_TAKE_DOWN;

            // i also increments for null slots, so each button's Tag equals its array index. For
            // example, btn_IL_Pick gets "8" and btn_FORCE_TAKE_DOWN gets "13", which lets the
            // shared Key_Click handler tell buttons apart.
            int i = 0;
            foreach (Button t in btnKey)
            {
                if (t != null)
                {
                    // The handler is subscribed each time this method runs.
                    t.Click += new System.EventHandler(Key_Click);
                    t.Tag = i.ToString();
                }
                i++;
            }
        }


        /// <summary>
        /// The TCP and the DX and DY laser links are shown green when their Common flag is true and
        /// orange otherwise.
        /// </summary>
        public void CrStatDisp()
        {
            if (Common.bTcpStat == true) btnSERVER_INFO.BackColor = Color.LawnGreen;
            else btnSERVER_INFO.BackColor = Color.DarkOrange;

            if (Common.bDxStat == true) btnDXLASER_INFO.BackColor = Color.LawnGreen;
            else btnDXLASER_INFO.BackColor = Color.DarkOrange;
            if (Common.bDyStat == true) btnDYLASER_INFO.BackColor = Color.LawnGreen;
            else btnDYLASER_INFO.BackColor = Color.DarkOrange;

            // Only mode "1" counts as online. Any other string shows offline. Equals throws if
            // Common.strMode is null.
            if (Common.strMode.Equals("1"))
            {
                btnONOFLINE_INFO.BackColor = Color.LawnGreen;
                btnONOFLINE_INFO.Text = "ON LINE";
                lbl_IL_Sca.BackColor = Color.LawnGreen;
                lbl_IL_Sca.Text = "ON-LINE";
            }
            else
            {
                btnONOFLINE_INFO.BackColor = Color.DarkOrange;
                btnONOFLINE_INFO.Text = "OFF LINE";
                lbl_IL_Sca.BackColor = Color.DarkOrange;
                lbl_IL_Sca.Text = "OFF-LINE";
            }

            // "R" means normal. The fault button then offers the opposite action: register a fault
            // while normal, recover while faulted.
            if (Common.strFault.Equals("R"))
            {
                btnFAULT_INFO.BackColor = Color.LawnGreen;
                btnFAULT_INFO.Text = "정상";
                btn_REQ_FAULT.Text = "고장 등록";
            }
            else
            {
                btnFAULT_INFO.BackColor = Color.DarkOrange;
                btnFAULT_INFO.Text = "고장";
                btn_REQ_FAULT.Text = "고장 복구";
            }
        }

        /* 레이저측정 이상 체크 */
        public bool SensorCheck()
        {
            // The check returns false when either axis has jumped more than its tolerance since
            // the last accepted reading.
            int intDx = 0;
            int intDy = 0;

            intDx = Common.intDX;
            intDy = Common.intDY;
     
            System.Console.WriteLine("Dx["+ Common.intBeforeDX  +", "+ intDx + "] Dy[" + Common.intBeforeDY  + ", " + intDy +"]");
          

            // A previous value of 0 is treated as having no baseline, so the current reading is
            // adopted and that axis passes.
            if (Common.intBeforeDX == 0) Common.intBeforeDX = intDx;
            if (Common.intBeforeDY == 0) Common.intBeforeDY = intDy;


            // Example: with a previous DX of 1000, a current DX of 1250 and intResultDxTol 200,
            // the gap of 250 exceeds 200. The method logs and returns false, leaving the baseline
            // at 1000 for the next call.
            if (Math.Abs(Common.intBeforeDX - intDx) > intResultDxTol || 
                Math.Abs(Common.intBeforeDY - intDy) > intResultDyTol)
            {
                strLogMsg = "좌표 변동 주행["+ Common.intBeforeDX +", "+intDx +"] 횡행[" + Common.intBeforeDY + ", " + intDy + "]";
                log.LogWrite(TASK, strLogMsg);
                return false;
            }
            else
            {
                // The baseline moves only on an accepted reading, so a single bad sample never
                // replaces it.
                Common.intBeforeDX = intDx;
                Common.intBeforeDY = intDy;
            }

            return true;
        }

        public void PickPutSend()
        {

        }

        public void JisiBeep()
        {
            // Moving more than 200 away from intJisiDx turns the beep off. Nothing in this method
            // turns it back on.
            if (Math.Abs(intJisiDx - Common.intDX) > 200) Common.bJisiBeep = false;
            // The counter advances on every call, whatever the job state.
            intJisiCnt++;

            // "R?" is compared as a literal string alongside "up" and "down".
            if (Common.strJobState == "up" || Common.strJobState == "down" || Common.strJobState == "R?")
            {
                // A beep sounds only on even counts. When intJisiBeepMax is 0, the counter resets
                // after each beep, so the count runs 1 (silent), 2 (beep, reset to 0), 1, 2 and so
                // on.
                if (intJisiCnt % 2 == 0 && Common.bJisiBeep == true)
                {
                    bs.BeepStart(intJisiBeepSet[0], intJisiBeepSet[1]);
                    if (intJisiBeepMax == 0) intJisiCnt = 0;
                }
            }
        }

    }
}
