/*
 * Handles the crane screen's operator keys and builds and sends the telegrams they trigger.
 * Key_Click reads a button's Tag and passes it to KeyEdit. KeyEdit checks the TCP link, the job
 * state, a three-second gap since the last successful send (oldTime) and, through PickPutCheck,
 * the crane position. It then clears and fills one of the shared telegram objects with its *TcEdit
 * method, turns it into a string with TcEdit() and sends it with TcpSend. Interlock keys find
 * their zone in initIn and call OnOffTcEdit, and the clearing methods reset labels, grid rows and
 * piling arrays on the UI thread through Invoke.
 */
namespace CLTS
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using C1.Win.C1FlexGrid;

    public partial class HmiScreen : Form
    {
        /// <summary>
        /// Expects strDate as yyyyMMdd and strTime as HHmmss. A shorter string throws
        /// ArgumentOutOfRangeException, non-digits throw FormatException, and an impossible date or
        /// time throws from the DateTime constructor.
        /// </summary>
        public void TimeSet(string strDate, string strTime)
        {
            SystemTime TimeTemp = new SystemTime();
            int nYear, nMonth, nDay, nHour, nMinute, nSecond;

            nYear = Convert.ToInt32(strDate.Substring(0, 4));
            nMonth = Convert.ToInt32(strDate.Substring(4, 2));
            nDay = Convert.ToInt32(strDate.Substring(6, 2));

            nHour = Convert.ToInt32(strTime.Substring(0, 2));
            nMinute = Convert.ToInt32(strTime.Substring(2, 2));
            nSecond = Convert.ToInt32(strTime.Substring(4, 2));

            DateTime TimeColloect = new DateTime(nYear, nMonth, nDay, nHour, nMinute, nSecond);

            // Nine hours are subtracted from the DateTime rather than from the separate fields, so
            // day, month and year roll back correctly. For example, a time of 083000 becomes
            // 23:30:00 on the preceding day.
            TimeColloect = TimeColloect.AddHours(-9);

            // Every DateTime component is non-negative and below 65536, so each UInt16 conversion
            // fits.
            TimeTemp.year = Convert.ToUInt16(TimeColloect.Year);
            TimeTemp.month = Convert.ToUInt16(TimeColloect.Month);
            TimeTemp.day = Convert.ToUInt16(TimeColloect.Day); ;
            TimeTemp.hour = Convert.ToUInt16(TimeColloect.Hour);
            TimeTemp.minute = Convert.ToUInt16(TimeColloect.Minute);
            TimeTemp.second = Convert.ToUInt16(TimeColloect.Second);

            // The adjusted components, not the parsed ones, are handed to SetTime.
            TimeSet objSetTime = new TimeSet();
            objSetTime.SetTime(TimeTemp);

        }

        /// <summary>
        /// Invoke runs the delegate on the UI thread and waits for it to finish, so this can be
        /// called from a worker thread. Each non-null label in lblJisi is blanked and turned white,
        /// and the jisi telegram's fields are cleared.
        /// </summary>
        public void DataClear()
        {

            this.Invoke(new MethodInvoker(
            delegate ()
            {
                foreach (Label lbl in lblJisi)
                {
                    if (lbl != null)
                    {
                        lbl.Text = "";
                        lbl.BackColor = Color.White;
                    }
                }

                jisi.TcClear();
            }
            ));
            // Called after the first Invoke returns. DataClearBlock does its own Invoke, so the
            // two clearing steps run one after the other.
            DataClearBlock();
        }

        /// <summary>
        /// Hides and blanks every non-null label in lblblock, then resets intSelectNum to 1. That
        /// reset runs on the calling thread after Invoke has returned.
        /// </summary>
        public void DataClearBlock()
        {
            this.Invoke(new MethodInvoker(
            delegate ()
            {

                foreach (Label lbl in lblblock)
                {
                    if (lbl != null)
                    {
                        lbl.BackColor = SystemColors.ControlDark;
                        lbl.Visible = false;
                        lbl.Text = "";
                    }
                }

            }
            ));

            intSelectNum = 1;
        }

        /// <summary>
        /// Clears all five piling slots. Array index i maps to grid row i + 1, so PIL_ID, PIL_NO
        /// and PIL_DAN need at least five elements and GridSchJisi needs at least six rows.
        /// </summary>
        public void PilingDataClear()
        {
            this.Invoke(new MethodInvoker(
            delegate ()
            {
                for (int iFor = 0; iFor < 5; iFor++)
                {
                    PIL_ID[iFor] = "";
                    PIL_NO[iFor] = "";
                    PIL_DAN[iFor] = "";
                    // The text and orange style are set on a row that is removed right after. A
                    // fresh row is then inserted at the same index, so the grid keeps its row
                    // count and the new row carries neither the text nor the colour.
                    GridSchJisi.SetData(iFor + 1, 4, "TEST");
                    GridSchJisi.Rows[iFor + 1].StyleNew.BackColor = Color.Orange;
                    GridSchJisi.Rows.Remove(iFor + 1);
                    GridSchJisi.Rows.Insert(iFor + 1);
                }
                // Only reached after all five slots are cleared. It resets the piling count and
                // the piling kind.
                PIL_NUM = 0;
                PIL_GBN = "";
            }
            ));
        }

        /// <summary>
        /// Clears one slot, where intselectNum 0..4 maps to grid row intselectNum + 1. The removed
        /// row is replaced by a new row at index 5, so the rows below it move up. For example, 1
        /// removes row 2, rows 3 to 5 become rows 2 to 4, and a blank row is added at row 5. The
        /// PIL_ arrays are only blanked at that index, not shifted.
        /// </summary>
        public void PilingDataClear(int intselectNum)
        {
            this.Invoke(new MethodInvoker(
            delegate ()
            {
                PIL_ID[intselectNum] = "";
                PIL_NO[intselectNum] = "";
                PIL_DAN[intselectNum] = "";
                GridSchJisi.SetData(intselectNum + 1, 4, "TEST");
                GridSchJisi.Rows[intselectNum + 1].StyleNew.BackColor = Color.Orange;
                GridSchJisi.Rows.Remove(intselectNum + 1);
                GridSchJisi.Rows.Insert(5);

                // PIL_NUM goes to 0 even though only one slot was cleared.
                PIL_NUM = 0;
                PIL_GBN = "";
            }
            ));
        }

        private void Key_Click(object sender, EventArgs e)
        {
            string strName = ((Button)sender).Name.ToString();
            // Tag carries the key number that KeyEdit switches on. A blank or whitespace Tag is
            // ignored, and a button with no Tag throws on ToString. Clicks always pass bAutoFlag
            // as false.
            string strTag = ((Button)sender).Tag.ToString();
            if (!strTag.Trim().Equals(""))
            {
                KeyEdit(strTag, false);
            }
        }

        /// <summary>
        /// All five stop buttons run the same steps: the first six characters of the button's text
        /// are passed to TcStopTcEdit, and the telegram is sent. Button text shorter than six
        /// characters throws ArgumentOutOfRangeException.
        /// </summary>
        private void btnNO1_BGY_STOP_Click(object sender, EventArgs e)
        {
            string strSendTc = "";
            string strBggyNo;

            strBggyNo = btnNO1_BGY_STOP.Text.Substring(0, 6);

            // tcstop is cleared before it is filled, so no field from an earlier stop telegram is
            // sent again.
            tcstop.TcClear();
            TcStopTcEdit(strBggyNo);
            strSendTc = tcstop.TcEdit();
            TcpSend(strSendTc);

            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        /// <summary>
        /// Same sequence as the first stop button, using this button's text.
        /// </summary>
        private void btnNO2_BGY_STOP_Click(object sender, EventArgs e)
        {
            string strSendTc = "";
            string strBggyNo;

            strBggyNo = btnNO2_BGY_STOP.Text.Substring(0, 6);

            tcstop.TcClear();
            TcStopTcEdit(strBggyNo);
            strSendTc = tcstop.TcEdit();
            TcpSend(strSendTc);

            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        private void btnNO3_BGY_STOP_Click(object sender, EventArgs e)
        {
            string strSendTc = "";
            string strBggyNo;

            strBggyNo = btnNO3_BGY_STOP.Text.Substring(0, 6);

            tcstop.TcClear();
            TcStopTcEdit(strBggyNo);
            strSendTc = tcstop.TcEdit();
            TcpSend(strSendTc);

            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        private void btnNO4_BGY_STOP_Click(object sender, EventArgs e)
        {
            string strSendTc = "";
            string strBggyNo;

            strBggyNo = btnNO4_BGY_STOP.Text.Substring(0, 6);

            tcstop.TcClear();
            TcStopTcEdit(strBggyNo);
            strSendTc = tcstop.TcEdit();
            TcpSend(strSendTc);

            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        private void btnNO5_BGY_STOP_Click(object sender, EventArgs e)
        {
            string strSendTc = "";
            string strBggyNo;

            strBggyNo = btnNO5_BGY_STOP.Text.Substring(0, 6);

            tcstop.TcClear();
            TcStopTcEdit(strBggyNo);
            strSendTc = tcstop.TcEdit();
            TcpSend(strSendTc);

            log.EventMsg("1012");
            msgSet(Common.EventMsg1, "L");
        }

        private void KeyEdit(string strNo, bool bAutoFlag)
        {
            // A Tag that is not a number throws FormatException before any check runs.
            int btnNum = Convert.ToInt32(strNo);

            string strSendTc = null;

            // While the TCP link is down, keys 0, 1, 3, 4, 5 and every key above 11 are refused
            // with alarm 2015. Key 2 and keys 6 to 11 still run.
            if (!Common.bTcpStat)
            {
                if ((btnNum >= 0 && btnNum < 6 && btnNum != 2) || (btnNum > 11))
                {
                    log.AlarmMsg("2015");
                    msgSet(Common.AlarmMsg1, "L");
                    return;
                }
            }
            switch (strNo)
            {
                // Hoisting only runs when the job state is "up"; otherwise alarm 2001 is shown.
                // Within "up", a press less than three seconds after the last successful send
                // returns with no message. For example, oldTime 2.5 seconds ago gives TotalSeconds
                // 2.5 and the key is ignored.
                case "0":
                    //권상작업
                    if (Common.strJobState.Equals("up"))
                    {
                        ts = DateTime.Now - oldTime;
                        if (ts.TotalSeconds >= 3)
                        {
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        log.AlarmMsg("2001");
                        msgSet(Common.AlarmMsg1, "L");
                        return;
                    }

                    // Refuses the hoist report with alarm 2003 when the crane coordinates are
                    // outside the pick tolerances.
                    if (!PickPutCheck())
                    {
                        log.AlarmMsg("2003");
                        msgSet(Common.AlarmMsg1, "L");
                        
                        return;
                    }
                    
                    // pick is cleared before it is filled. Nothing clears it after a send.
                    pick.TcClear();
                    PickUpTcEdit(bAutoFlag);

                    strSendTc = pick.TcEdit();
                    try
                    {
                        TcpSend(strSendTc);                        
                        // oldTime only moves forward after TcpSend returns, so a failed send does
                        // not start a new three-second wait.
                        oldTime = DateTime.Now;                        
                    }
                    catch (Exception exp)
                    {
                        MessageBox.Show("권상실적에러");
                         strLogMsg = "권상실적()메서드 Exception Message[" + exp.Message.ToString() + "] ";
                                                log.LogErrorWrite(TASK, strLogMsg);
                        return;
                    }
                    
                    // The event message and the logic address colour refresh only happen after a
                    // successful send; the catch above returns before them.
                    log.EventMsg("1005");
                    msgSet(Common.EventMsg1, "L");

                    Set_LogicAddress_Color();
                    break;
                // Lowering needs the job state "down" (otherwise alarm 2002) and the same
                // three-second gap, but inside it. Out-of-tolerance position gives alarm 2004.
                // PutTcEdit returns false when a bed is not selected or two beds repeat, and then
                // only the message is shown.
                case "1":
                    //권하작업
                    if (Common.strJobState.Equals("down"))
                    {
                        ts = DateTime.Now - oldTime;
                        if (ts.TotalSeconds >= 3)
                        {
                            if (!PickPutCheck())
                            {
                                log.AlarmMsg("2004");
                                msgSet(Common.AlarmMsg1, "L");
                                
                                return;
                            }
                            
                            // put is not cleared before this call. PutTcEdit assigns every field
                            // it uses, including all five material and location pairs, so nothing
                            // from an earlier report is carried over.
                            if (!PutTcEdit(bAutoFlag))
                            {
                                msgSet("권하 베드를 선택해 주세요", "L");
                                return;
                            }

                            // As in the hoist branch, a send failure is logged and returns, so
                            // put is kept and the success event is not shown.
                            try {
                                strSendTc = put.TcEdit();
                                TcpSend(strSendTc);
                                oldTime = DateTime.Now;
                            }
                            catch (Exception exp)
                            {
                                MessageBox.Show("권하실적에러");
                                strLogMsg = "권하실적()메서드 Exception Message[" + exp.Message.ToString() + "] ";
                                log.LogErrorWrite(TASK, strLogMsg);                                
                                return;
                            }

                            Set_LogicAddress_Color();
                                
                            log.EventMsg("1006");
                            
                            // put is cleared only after a successful send. The event message is
                            // shown after the clear, and that does not depend on put.
                            put.TcClear();
                            msgSet(Common.EventMsg1, "L");

                            // Only set after a successful lowering send; the forced lowering key
                            // sets the same value.
                            intTongOnOffDz = 99999;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        log.AlarmMsg("2002");
                        msgSet(Common.AlarmMsg1, "L");
                        return;
                    }
                    break;
                case "2":
                    //초기정보요청
                    try { Req_Init_Info(); }
                    catch (Exception exp)
                    {
                        btnINIT_INFO.BackColor = System.Drawing.Color.DarkOrange;
                        strLogMsg = "초기정보 설정 Exception Message[" + exp.Message.ToString() + "] ";
                        log.LogErrorWrite(TASK, strLogMsg);
                    }
                    break;
                case "3":
                    //모드설정
                    mode.TcClear();
                    // ModeTcEdit sends the opposite of Common.strMode; Common.strMode itself is
                    // not changed here.
                    ModeTcEdit();

                    strSendTc = mode.TcEdit();
                    TcpSend(strSendTc);
                    break;
                case "4":
                    //고장보고
                    fault.TcClear();
                    FaultTcEdit();

                    strSendTc = fault.TcEdit();
                    TcpSend(strSendTc);
                    break;
                case "5":
                    //지시요청
                    request.TcClear();
                    // Passing 5 rather than 2 makes JisiTcEdit take OP_TP from the job state.
                    JisiTcEdit(5);

                    strSendTc = request.TcEdit();
                    TcpSend(strSendTc);
                    break;
                case "6":
                    //작업대차 ON 랑 전원 ON 
                    m_Str_Old_Plc_Send_Id = "";
                    if (Common.bSbPlcStat)
                    {
                        // The two fixed frames for keys 6 and 7 differ only in their last
                        // character.
                        strSendTc = "500000FF03FF00001C001014010000D*00036000010002";
                        PlcSend(strSendTc);
                        log.EventMsg("1019");
                        msgSet(Common.EventMsg1, "L");
                        m_Str_Old_Plc_Send_Id = "PLC_MODE_WREQ";
                    }
                    break;
                case "7":
                    //작업대차 OFF 랑 전원 OFF
                    m_Str_Old_Plc_Send_Id = "";
                    if (Common.bSbPlcStat)
                    {
                        strSendTc = "500000FF03FF00001C001014010000D*00036000010001";
                        PlcSend(strSendTc);
                        log.EventMsg("1020");
                        msgSet(Common.EventMsg1, "L");
                        m_Str_Old_Plc_Send_Id = "PLC_MODE_WREQ";
                    }
                    break;
                case "8":
                    //파일러
                    if (lbl_IL_Pick.BackColor == Color.DarkOrange)
                    {
                        DialogResult result = MessageBox.Show("파일러 인터락 설정하시겠습니까?", "파일러 I/L 설정", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    else if (lbl_IL_Pick.BackColor == Color.LawnGreen)
                    {
                        DialogResult result = MessageBox.Show("파일러 인터락 해제하시겠습니까?", "파일러 I/L 해제", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    MakerPickUpCRIL();
                    break;
                case "9":
                    //디파일러
                    if (lbl_IL_Car.BackColor == Color.DarkOrange)
                    {
                        DialogResult result = MessageBox.Show("디파일러 인터락 설정하시겠습니까?", "디파일러 I/L 설정", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    else if (lbl_IL_Car.BackColor == Color.LawnGreen)
                    {
                        DialogResult result = MessageBox.Show("디파일러 인터락 해제하시겠습니까?", "디파일러 I/L 해제", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    MakerBuggyIL();
                    break;
                case "10":
                    //스카핑
                    if (lbl_IL_Sca.BackColor == Color.DarkOrange)
                    {
                        DialogResult result = MessageBox.Show(btn_IL_Sca.Text + " 인터락 설정하시겠습니까?", "스카핑 I/L 설정", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    else if (lbl_IL_Sca.BackColor == Color.LawnGreen)
                    {
                        DialogResult result = MessageBox.Show(btn_IL_Sca.Text + " 인터락 해제하시겠습니까?", "스카핑 I/L 해제", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    MakerScarfingIL();
                    break;
                case "11":
                    //충돌방지 정상 2의자리      
                    if (Common.strPlcCD0 == "0")
                    {
                        Common.strPlcCD0 = "1";
                        msgSet("충돌방지 기능을 사용합니다", "L");
                        log.LogPlcCDIFWrite(TASK, "충돌방지 기능을 사용합니다");
                    }
                    else
                    {
                        Common.strPlcCD0 = "0";
                        msgSet("충돌방지 기능을 중지합니다", "L");
                        log.LogPlcCDIFWrite(TASK, "충돌방지 기능을 중지합니다");
                    }

                    // The seven flags are joined in order CD0 to CD6, so the toggled flag is
                    // always the first character. For example, CD0 going from "0" to "1" gives "1"
                    // followed by CD1 to CD6.
                    strSendTc = Common.strPlcCD0
                                    + Common.strPlcCD1
                                    + Common.strPlcCD2
                                    + Common.strPlcCD3
                                    + Common.strPlcCD4
                                    + Common.strPlcCD5
                                    + Common.strPlcCD6;
                    PlcCDSend(strSendTc);

                    break;
                case "12":
                    //강제 권상
                    ts = DateTime.Now - oldTime;
                    if (ts.TotalSeconds >= 3)
                    {
                        UP_REQ_NUM dlg = new UP_REQ_NUM();
                        dlg.ShowDialog();
                        dlg.Dispose();
                        // The dialog's selection is read from Common.intUP_REQ_SH after the dialog
                        // is closed; 0 is taken as cancelled and nothing is sent.
                        if (Common.intUP_REQ_SH == 0)
                        {
                            msgSet("작업매수 선택이 취소되었습니다", "L");
                            return;
                        }
                        // pickForce is cleared before it is filled, not after the send.
                        pickForce.TcClear();
                        PickUpForceTcEdit(Common.intUP_REQ_SH.ToString());

                        strSendTc = pickForce.TcEdit();
                        try
                        {
                            TcpSend(strSendTc);
                            oldTime = DateTime.Now;
                         }
                        catch (Exception exp)
                        {    
                            MessageBox.Show("강제 권상실적에러");
                            strLogMsg = "강제 권상실적()메서드 Exception Message[" + exp.Message.ToString() + "] ";
                            log.LogErrorWrite(TASK, strLogMsg);
                             return;
                        }

                        msgSet("강제 권상위치를 요청하였습니다", "L");
                        Set_LogicAddress_Color();
                            

                    }
                    else
                    {
                        return;
                    }
                    break;
                case "13":
                    //강제 권하
                    if (Common.strJobState.Equals("down"))
                    {
                        ts = DateTime.Now - oldTime;
                        if (ts.TotalSeconds >= 3)
                        {
                            // putForce is not cleared before it is filled. It is cleared only
                            // after a successful send.
                            PutForceTcEdit();
                            // As with normal lowering, a send failure here returns before the
                            // refresh and clearing steps that follow. No position check is made
                            // before a forced lowering.
                            try
                            {
                                strSendTc = putForce.TcEdit();
                                TcpSend(strSendTc);
                                oldTime = DateTime.Now;
                            }
                            catch (Exception exp)
                            {
                                MessageBox.Show("강제권하실적에러");
                               strLogMsg = "강제권하실적()메서드 Exception Message[" + exp.Message.ToString() + "] ";
                                log.LogErrorWrite(TASK, strLogMsg);
                                return;
                            }

                            Set_LogicAddress_Color();

                            putForce.TcClear();

                            msgSet("강제권하 실적을 요청하였습니다", "L");

                            intTongOnOffDz = 99999;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        log.AlarmMsg("2002");
                        msgSet(Common.AlarmMsg1, "L");
                        return;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Searches the first m_nYardZoneCount entries of initIn.IL_EQP_CD for a code starting
        /// DAPU02, and the first match wins. Every code checked must have at least six characters,
        /// or Substring throws. When the loop runs to the end, bIndex equals m_nYardZoneCount and
        /// the missing-information message is shown.
        /// </summary>
        private void MakerPickUpCRIL()
        {
            int bIndex;

            for (bIndex = 0; bIndex < m_nYardZoneCount; bIndex++)
            {
                if (initIn.IL_EQP_CD[bIndex].Substring(0, 6) == "DAPU02")
                {
                    break;
                }
            }
            if (bIndex == m_nYardZoneCount)
            {
                log.EventMsg("초기정보에 파일러크레인 정보가 없습니다");
                msgSet(Common.EventMsg1, "L");
                return;
            }
            mach_gbn = 0;   // 파일러 (OnOffTcEdit checks it; the last job's location may have left -1)

            // The request is the opposite of the stored status. "L" sends LOCK_CODE "R" with mode
            // 2, "R" sends "L" with mode 1, and any other status sends nothing. This path passes 0
            // as the last OnOffTcEdit argument.
            if (initIn.IL_STATUS[bIndex] == "L")
            {
                onoff.LOCK_CODE = "R";
                OnOffTcEdit(bIndex, 2, 0);
                log.EventMsg(initIn.IL_EQP_CD[bIndex] + " 파일러 인터락 해제 요청되었습니다");
                msgSet(Common.EventMsg1, "L");
            }
            else if (initIn.IL_STATUS[bIndex] == "R")
            {
                onoff.LOCK_CODE = "L";
                OnOffTcEdit(bIndex, 1, 0);
                log.EventMsg(initIn.IL_EQP_CD[bIndex] + " 파일러 인터락 설정 요청되었습니다");
                msgSet(Common.EventMsg1, "L");
            }
            else
            {
                log.EventMsg("인터락 설정/해제구분 오류입니다");
                msgSet(Common.EventMsg1, "L");
            }
        }

        /// <summary>
        /// Same search and toggle as MakerPickUpCRIL, but looks for DAPU01 and passes 1 as the last
        /// OnOffTcEdit argument.
        /// </summary>
        private void MakerBuggyIL()
        {
            int bIndex;

            for (bIndex = 0; bIndex < m_nYardZoneCount; bIndex++)
            {
                if (initIn.IL_EQP_CD[bIndex].Substring(0, 6) == "DAPU01")
                {
                    break;
                }
            }
            if (bIndex == m_nYardZoneCount)
            {
                log.EventMsg("초기정보에 디파일러크레인 정보가 없습니다");
                msgSet(Common.EventMsg1, "L");
                return;
            }

            if (initIn.IL_STATUS[bIndex] == "L")
            {
                onoff.LOCK_CODE = "R";
                OnOffTcEdit(bIndex, 2, 1);
                log.EventMsg(initIn.IL_EQP_CD[bIndex] + " 디파일러 인터락 해제 요청되었습니다");
                msgSet(Common.EventMsg1, "L");
            }
            else if (initIn.IL_STATUS[bIndex] == "R")
            {
                onoff.LOCK_CODE = "L";
                OnOffTcEdit(bIndex, 1, 1);
                log.EventMsg(initIn.IL_EQP_CD[bIndex] + " 디파일러 인터락 설정 요청되었습니다");
                msgSet(Common.EventMsg1, "L");
            }
            else
            {
                log.EventMsg("인터락 설정/해제구분 오류입니다");
                msgSet(Common.EventMsg1, "L");
            }
        }

        private void MakerScarfingIL()
        {
            // SeekMachineZone returns -1 when the zone is missing from the initial information.
            int iTemp = SeekMachineZone("ABSB01");
            if (iTemp == -1)
            {
                log.EventMsg("초기정보에 핸드스카핑 인터락 구간이 없습니다");
                msgSet(Common.EventMsg1, "L");
                return;
            }

            int iCraneInZone = 0;
            // Each zone bound is widened by its offset, and the comparisons are strict. For
            // example, cross start 1000, end 2000 and offset 50 accept DX 951 to 2049, while DX
            // 950 counts as outside. Any non-numeric coordinate string throws FormatException.
            if (Common.intDX > Convert.ToInt32(initIn.CROSS_CRD_START[iTemp]) - Convert.ToInt32(initIn.CROSS_CRD_OFFSET[iTemp])
                && Common.intDX < Convert.ToInt32(initIn.CROSS_CRD_END[iTemp]) + Convert.ToInt32(initIn.CROSS_CRD_OFFSET[iTemp])
                && Common.intDY > Convert.ToInt32(initIn.FORWARD_CRD_START[iTemp]) - Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[iTemp])
                && Common.intDY < Convert.ToInt32(initIn.FORWARD_CRD_END[iTemp]) + Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[iTemp]))
            {
                iCraneInZone = 1;
            }
            else
            {
                iCraneInZone = 0;
            }

            // The direction comes only from the crane position: inside the zone requests setting
            // (mode 1), outside requests releasing (mode 2). IL_STATUS is not consulted.
            if (iCraneInZone == 1)
            {
                OnOffTcEdit(iTemp, 1, 1);
                log.EventMsg(btn_IL_Sca.Text + " 핸드스카핑장 인터락 설정 요청되었습니다");
                msgSet(Common.EventMsg1, "L");
            }
            else
            {
                OnOffTcEdit(iTemp, 2, 1);
                log.EventMsg(btn_IL_Sca.Text + " 핸드스카핑장 인터락 해제 요청되었습니다");
                msgSet(Common.EventMsg1, "L");
            }
        }

        public void JisiButtonColor()
        {
        }

        public void ButtonColor(Button button, bool bClick)
        {
        }

        /// <summary>
        /// For "up", the pick tolerances are used; for "down", the put tolerances. DX is always
        /// checked. DY is checked for grab class "1" or "B", and DY2 for "2" or "B". All bounds are
        /// exclusive, so with a minus bound of -30 and a plus bound of 30, DX 29 passes and DX 30
        /// fails. Any other job state returns true.
        /// </summary>
        public bool PickPutCheck()
        {
            if (Common.strJobState.Equals("up"))
            {
                if (Common.intDX < intPickTolDxPlus && Common.intDX > intPickTolDxMinus)
                {
                }
                else
                {
                    return false;
                }

                if (jisi.strGRAB_USE_CLS == "1" || jisi.strGRAB_USE_CLS == "B")
                {
                    if (Common.intDY < intPickTolDyPlus && Common.intDY > intPickTolDyMinus)
                    {
                    }
                    else
                    {
                        return false;
                    }
                }

                if (jisi.strGRAB_USE_CLS == "2" || jisi.strGRAB_USE_CLS == "B")
                {
                    if (Common.intDY2 < intPickTolDyPlus2 && Common.intDY2 > intPickTolDyMinus2)
                    {
                    }
                    else
                    {
                        return false;
                    }
                }

            }

            if (Common.strJobState.Equals("down"))
            {
                if (Common.intDX < intPutTolDxPlus && Common.intDX > intPutTolDxMinus)
                {
                }
                else
                {
                    return false;
                }

                if (jisi.strGRAB_USE_CLS == "1" || jisi.strGRAB_USE_CLS == "B")
                {
                    if (Common.intDY < intPutTolDyPlus && Common.intDY > intPutTolDyMinus)
                    {
                    }
                    else
                    {
                        return false;
                    }
                }

                if (jisi.strGRAB_USE_CLS == "2" || jisi.strGRAB_USE_CLS == "B")
                {
                    if (Common.intDY2 < intPutTolDyPlus2 && Common.intDY2 > intPutTolDyMinus2)
                    {
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        public void PickUpTcEdit(bool bAutoFlag)
        {
            // Uses send header 1 and OP_TP "2". The coordinates are written with plain ToString,
            // with no padding.
            pick.strHeader = Common.strSndHeader1;
            pick.strRiseDate = DateToString();
            pick.strRiseTime = TimeToString();
            pick.strSystem = "I";
            pick.EQP_CD = strCraneNo;
            pick.HNDL_MODE = Common.strMode;
            pick.OP_TP = "2";
            pick.SCHE_CD = jisi.strSCHE_CD;
            pick.CR_OP_INDI_ID = jisi.strCR_OP_INDI_ID;

            pick.UP_LOAD_LOC = jisi.strUP_LOAD_LOC;

            pick.UP_DAN = jisi.strUP_DAN;
            pick.UP_CVRING_ALW = Common.intDX.ToString();
            pick.UP_CSW_ALW = Common.intDY.ToString();
            pick.UP_CSW_ALW2 = Common.intDY2.ToString();
            // The format pads to at least five digits, and Substring keeps the last five. So 123
            // gives "00123", and 123456 gives "23456", losing the leading digit.
            pick.UP_HEIT = string.Format("{0:0000#}", Common.intDZ);
            pick.UP_HEIT = pick.UP_HEIT.Substring(pick.UP_HEIT.Length - 5, 5);
            pick.OHC_CR_INDI_DT = OHC_CR_INDI_DT;

            pick.OHC_INDI_CVRING_ALW = intJisiDx.ToString();
            pick.OHC_INDI_CSW_ALW = intJisiDy.ToString();
            pick.OHC_INDI_CSW_ALW2 = intJisiDy2.ToString();
            pick.OHC_UP_LOC_MOVE_ST_DT = OHC_UP_LOC_MOVE_ST_DT;
            pick.OHC_UP_LOC_MOVE_ED_DT = OHC_UP_LOC_MOVE_ED_DT;
            pick.OHC_UP_OP_DT = DateTimeToString();

            // Same padding and trimming as the height, but to seven digits: 4500 gives "0004500".
            pick.LOADCELL_WGT = string.Format("{0:000000#}", Common.intWeight);
            pick.LOADCELL_WGT = pick.LOADCELL_WGT.Substring(pick.LOADCELL_WGT.Length - 7, 7);
        }

        public bool PutTcEdit(bool bAutoFlag)
        {
            put.strHeader = Common.strSndHeader2;
            put.strRiseDate = DateToString();
            put.strRiseTime = TimeToString();
            put.strSystem = "I";
            put.EQP_CD = strCraneNo;
            put.HNDL_MODE = Common.strMode;
            put.OP_TP = "4";
            put.SCHE_CD = jisi.strSCHE_CD;
            put.CR_OP_INDI_ID = jisi.strCR_OP_INDI_ID;
            
            // The first six characters of the instructed location are joined to the selected bed
            // number. A location shorter than six characters throws.
            put.DOWN_LOAD_LOC = jisi.strDOWN_LOAD_LOC.Substring(0, 6) + strBedNum;
            
            put.DOWN_DAN = jisi.strDOWN_DAN;
            put.DOWN_CVRING_ALW = Common.intDX.ToString();
            put.DOWN_CSW_ALW = Common.intDY.ToString();
            put.DOWN_HEIT = string.Format("{0:0000#}", Common.intDZ);
            put.DOWN_HEIT = put.DOWN_HEIT.Substring(put.DOWN_HEIT.Length - 5, 5);
            put.OHC_DOWN_LOC_MOVE_ST_DT = OHC_DOWN_LOC_MOVE_ST_DT;
            put.OHC_DOWN_LOC_MOVE_ED_DT = OHC_DOWN_LOC_MOVE_ED_DT;
            put.OHC_DOWN_OP_DT = DateTimeToString();

            // All five pairs are blanked first, so a piling kind other than "H" sends them empty.
            put.STL_NO1 = "";
            put.YD_DN_WR_LOC1 = "";
            put.STL_NO2 = "";
            put.YD_DN_WR_LOC2 = "";
            put.STL_NO3 = "";
            put.YD_DN_WR_LOC3 = "";
            put.STL_NO4 = "";
            put.YD_DN_WR_LOC4 = "";
            put.STL_NO5 = "";
            put.YD_DN_WR_LOC5 = "";

            // For "H" piling, the five materials come from jisi.strMATL_NO, which needs at least
            // five elements. Each location is read from grid rows 1 to 5, column 3, and a null
            // cell leaves it empty.
            if (jisi.strYD_PILING_GP == "H")
            {
                put.STL_NO1 = jisi.strMATL_NO[0];
                if (GridSchJisi.GetData(1, 3) != null)
                {
                    put.YD_DN_WR_LOC1 = GridSchJisi.GetData(1, 3).ToString();
                }

                put.STL_NO2 = jisi.strMATL_NO[1];
                if (GridSchJisi.GetData(2, 3) != null)
                {
                    put.YD_DN_WR_LOC2 = GridSchJisi.GetData(2, 3).ToString();
                }

                put.STL_NO3 = jisi.strMATL_NO[2];
                if (GridSchJisi.GetData(3, 3) != null)
                {
                    put.YD_DN_WR_LOC3 = GridSchJisi.GetData(3, 3).ToString();
                }

                put.STL_NO4 = jisi.strMATL_NO[3];
                if (GridSchJisi.GetData(4, 3) != null)
                {
                    put.YD_DN_WR_LOC4 = GridSchJisi.GetData(4, 3).ToString();
                }

                put.STL_NO5 = jisi.strMATL_NO[4];
                if (GridSchJisi.GetData(5, 3) != null)
                {
                    put.YD_DN_WR_LOC5 = GridSchJisi.GetData(5, 3).ToString();
                }

                // A location still holding the bed-selection placeholder text makes the report
                // invalid.
                if (put.YD_DN_WR_LOC1 == "권하 베드 선택" ||
                    put.YD_DN_WR_LOC2 == "권하 베드 선택" ||
                    put.YD_DN_WR_LOC3 == "권하 베드 선택" ||
                    put.YD_DN_WR_LOC4 == "권하 베드 선택" ||
                    put.YD_DN_WR_LOC5 == "권하 베드 선택")
                {
                    return false;
                }

                // Any two non-empty locations that are equal make the report invalid, while empty
                // locations may repeat. For example, "A", "", "A" fails, and "", "" passes.
                if (put.YD_DN_WR_LOC1.Length != 0)
                {
                    if (put.YD_DN_WR_LOC1 == put.YD_DN_WR_LOC2
                        || put.YD_DN_WR_LOC1 == put.YD_DN_WR_LOC3
                        || put.YD_DN_WR_LOC1 == put.YD_DN_WR_LOC4
                        || put.YD_DN_WR_LOC1 == put.YD_DN_WR_LOC5)
                    {
                        return false;
                    }
                }

                if (put.YD_DN_WR_LOC2.Length != 0)
                {
                    if (put.YD_DN_WR_LOC2 == put.YD_DN_WR_LOC3
                        || put.YD_DN_WR_LOC2 == put.YD_DN_WR_LOC4
                        || put.YD_DN_WR_LOC2 == put.YD_DN_WR_LOC5)
                    {
                        return false;
                    }
                }

                if (put.YD_DN_WR_LOC3.Length != 0)
                {
                    if (put.YD_DN_WR_LOC3 == put.YD_DN_WR_LOC4
                        || put.YD_DN_WR_LOC3 == put.YD_DN_WR_LOC5)
                    {
                        return false;
                    }
                }

                if (put.YD_DN_WR_LOC4.Length != 0)
                {
                    if (put.YD_DN_WR_LOC4 == put.YD_DN_WR_LOC5)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// btnNum 2 gives OP_TP "9" and event 1015. Any other value takes OP_TP from the job state:
        /// "up" gives "1", "down" gives "3", and anything else gives "W", with event 1007.
        /// </summary>
        public void JisiTcEdit(int btnNum)
        {
            request.strHeader = Common.strSndHeader3;
            request.strRiseDate = DateToString();
            request.strRiseTime = TimeToString();
            request.strSystem = "I";
            request.EQP_CD = strCraneNo;
            request.HNDL_MODE = Common.strMode;

            if (btnNum == 2)
            {
                request.OP_TP = "9";
                log.EventMsg("1015");
            }
            else
            {
                if (Common.strJobState == "up")
                {
                    request.OP_TP = "1";
                }
                else if (Common.strJobState == "down")
                {
                    request.OP_TP = "3";
                }
                else
                {
                    request.OP_TP = "W";
                }
                log.EventMsg("1007");
            }

            // An empty schedule code is replaced by eight spaces and an empty instruction ID by
            // eighteen spaces. A null value would throw on Length.
            if (jisi.strSCHE_CD.Length != 0)
            {
                request.SCHE_CD = jisi.strSCHE_CD;
            }
            else
            {
                request.SCHE_CD = "        ";
            }

            if (jisi.strCR_OP_INDI_ID.Length != 0)
            {             
                request.CR_OP_INDI_ID = jisi.strCR_OP_INDI_ID;
            }
            else
            {
                request.CR_OP_INDI_ID = "                  ";
            }

            request.CUR_CROSS_CRD = Common.intDX.ToString();
            request.CUR_FORWARD_CRD = Common.intDY.ToString();

            // Shown after log.EventMsg has run in either branch above.
            msgSet(Common.EventMsg1, "L");
        }

        public void FaultTcEdit()
        {
            // Reports the opposite of the current fault state: "R" sends PROB_STATUS "B", and any
            // other value sends "R". Common.strFault is not changed here.
            if (Common.strFault.Equals("R"))
            {
                fault.PROB_STATUS = "B";
                log.EventMsg("1013");
            }
            else
            {
                fault.PROB_STATUS = "R";
                log.EventMsg("1014");
                
            }
            fault.strHeader = Common.strSndHeader4;
            fault.strRiseDate = DateToString();
            fault.strRiseTime = TimeToString();
            fault.strSystem = "I";
            fault.EQP_CD = strCraneNo;

            // The pause code is always sent as "0000", together with the time the telegram is
            // built.
            fault.YD_EQP_PAUSE_CODE = "0000";
            fault.YD_EQP_TRBL_RCVR_DT = DateTimeToString();

            msgSet(Common.EventMsg1, "L");
        }

        public void ModeTcEdit()
        {
            mode.strHeader = Common.strSndHeader5;
            mode.strRiseDate = DateToString();
            mode.strRiseTime = TimeToString();
            mode.strSystem = "I";
            mode.EQP_CD = strCraneNo;

            // "1" sends mode "2", and any other value sends "1".
            if (Common.strMode.Equals("1"))
            {
                mode.HNDL_MODE = "2";
                log.EventMsg("1017");
            }
            else
            {
                mode.HNDL_MODE = "1";
                log.EventMsg("1016");
            }

            msgSet(Common.EventMsg1, "L");
        }

        public void CraneXYTcEdit()
        {
            crposi.strHeader = Common.strSndHeader6;
            crposi.strRiseDate = DateToString();
            crposi.strRiseTime = TimeToString();
            crposi.strSystem = "I";

            crposi.EQP_CD = strCraneNo;
            crposi.CUR_CROSS_CRD = Common.intDX.ToString();
            crposi.CUR_FORWARD_CRD = Common.intDY.ToString();
        }

        /// <summary>
        /// Unlike the key handlers, crposi is cleared after the send. If TcpSend throws, the clear
        /// is skipped and crposi keeps its values until the next CraneXYTcEdit call overwrites
        /// them.
        /// </summary>
        private void CranePosiSend()
        {
            string strSendTc = "";

            CraneXYTcEdit();
            strSendTc = crposi.TcEdit();
            TcpSend(strSendTc);
            crposi.TcClear();
        }

    }

}
