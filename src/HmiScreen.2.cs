/*
 * Handles incoming messages for the crane screen. TcpRecv routes each server message by its first
 * seven characters. It checks the byte length with FitsStructure, copies the raw bytes into a
 * preallocated layout object (tcJisi, tcInfo, tcGuid, tcList), and loads that into a wrapper
 * through TcClear then TcEdit. It then updates shared Common state such as strJobState, strFault
 * and strMode, and runs screen work through Invoke. PlcRecv reads a PLC reply the same way and
 * judges it against m_Str_Old_Plc_Send_Id, the request last sent. CraneInfoSet applies initIn
 * settings in a fixed order and stops at the first invalid field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CLTS
{
    public partial class HmiScreen : Form
    {
        #region 서버로부터 TCP수신 Event Routine
        //----------------------------------------
        // 운영서버로부터 TCP수신 Event 루틴
        //----------------------------------------
        public unsafe void TcpRecv(TransEventArgs args)
        {
            string strEquip;
            string strMsg;

            try
            {
                // A message shorter than seven characters makes Substring throw. The exception
                // lands in the catch block at the end and is only logged, so nothing below runs.
                strEquip = args.TransMsg.Substring(0, 7).Trim();

                strMsg = "[" + string.Format("{0:yyyyMMdd HH:mm:ss}", DateTime.Now) + "] [" + args.TransMsg + "]";

                if (args.TransMsg.Substring(0, 5).Equals("YPPMS"))
                    strMsg = "TCP수신 [" + strMsg;
                else if (args.TransMsg.Substring(0, 5).Equals("YPPMR"))
                    strMsg = "TCP송신 [" + strMsg;
                else
                    strMsg = "정의되지않은 메세지 수신 [" + strMsg;

                switch (strEquip)
                {
                    //작업지시 요청
                    case "YPPMS01":
                        // If the bytes are fewer than the marshaled size of tcJisi, the case ends
                        // here and jisi keeps the previous order.
                        if (!FitsStructure(args.TransByte, tcJisi)) break;

                        // The array is pinned so its address cannot move while PtrToStructure
                        // copies from it. This overload fills the existing tcJisi object rather
                        // than creating a new one.
                        fixed (byte* pJisi = args.TransByte)
                        {
                            Marshal.PtrToStructure((IntPtr)pJisi, tcJisi);
                        }

                        // The old order data is cleared before the new order is loaded, so fields
                        // missing from the new message do not carry over.
                        DataClear();
                        jisi.TcClear();
                        jisi.TcEdit(tcJisi);

                        // A system flag of "D" cancels the job. It resets to the wait state,
                        // announces the cancellation by voice and leaves before the operation-type
                        // switch, so the display refresh and counter reset below are skipped.
                        if (jisi.strSystem == "D")
                        {
                            Common.strJobState = "wait";
                            DataClear();
                            PilingDataClear();
                            msgSet("요청(수신)받은 작업이 취소 되었습니다", "S");
                            ClearVarList();
                            vs.VoiceOutPut(4);
                            break;
                        }

                        // The operation type picks the job phase. "W" and "1" start a lift phase
                        // keyed to the up-load location, and "2" and "3" start a lower phase keyed
                        // to the down-load location. "4" and "C" reset to wait, and any other
                        // value only shows a message. Those last three return, so the refresh and
                        // counter reset after the switch run only for the lift and lower cases.
                        switch (jisi.strOP_TP)
                        {
                            case "W":
                            case "1":
                                Common.strJobState = "up";
                                log.EventMsg("1000");
                                msgSet(Common.EventMsg1, "S");
                                int intUpILCD;
                                intUpILCD = SeekMachineZone(jisi.strUP_LOAD_LOC);
                                // A zone index of -1 is skipped, so only a found zone gets its
                                // intILBool flag set to 1.
                                if (intUpILCD != -1) intILBool[intUpILCD] = 1;
                                break;

                            case "2":
                            case "3":
                                Common.strJobState = "down";
                                log.EventMsg("1001");
                                msgSet(Common.EventMsg1, "S");
                                int intDnILCD;
                                intDnILCD = SeekMachineZone(jisi.strDOWN_LOAD_LOC);
                                if (intDnILCD != -1)
                                {
                                    intILBool[intDnILCD] = 1;
                                }
                                break;

                            case "4":
                                Common.strJobState = "wait";
                                DataClear();
                                PilingDataClear();
                                msgSet("권하 작업완료 수신 받았습니다", "S");
                                ClearVarList();
                                return;

                            case "C":
                                Common.strJobState = "wait";
                                DataClear();
                                PilingDataClear();
                                msgSet("작업정보 대기 수신 받았습니다", "S");
                                ClearVarList();
                                return;

                            default:
                                msgSet("정의되지 않은 작업진행 상태입니다", "S");
                                return;
                        }

                        // Invoke runs the refresh on the thread that owns the form and waits for
                        // it to finish. The counters below are therefore reset only after the new
                        // order is on screen.
                        Invoke((MethodInvoker)delegate
                        {
                            JisiDisp();
                            DisplayCraneLocation();
                            Set_LogicAddress_Color();
                            CrStatDisp();
                        });

                        // Resets the per-order tracking values so distance results from the
                        // previous order do not leak into this one.
                        intJisiCnt = 0;
                        intResultDx = 0;
                        intResultDy = 0;
                        Common.intBeforeDX = 0;
                        Common.intBeforeDY = 0;
                        intTongOnOffDz = 99999;
                        break;

                    //작업완료보고 응답
                    //작업지시취소 응답
                    //고장변경 응답
                    //OFF-LINE변경 응답
                    //작업정보(대기)변경 응답
                    case "YPPMS02":
                        // The event is logged and shown before the size check, so even a too-short
                        // reply records event 1003.
                        log.EventMsg("1003");
                        msgSet(Common.EventMsg1, "S");

                        if (!FitsStructure(args.TransByte, tcInfo)) break;

                        fixed (byte* pInfo = args.TransByte)
                        {
                            Marshal.PtrToStructure((IntPtr)pInfo, tcInfo);
                        }

                        info.TcClear();
                        info.TcEdit(tcInfo);

                        // The result handling runs inside Invoke. A return in any case leaves only
                        // the delegate and skips Set_btnUpDown_Color. The break in the outer
                        // switch still ends TcpRecv normally.
                        Invoke((MethodInvoker)delegate
                        {
                            switch (info.strRESULT_CLS)
                            {
                                //작업완료보고
                                case "U":
                                    // For a completion report, any result code other than "0000"
                                    // shows the server's message with the "L" flag and leaves the
                                    // job state unchanged.
                                    if (info.strRESULT_CD != "0000")
                                    {
                                        msgSet(info.strMSG, "L");
                                        return;
                                    }

                                    // A successful lift report moves the job to the lower phase.
                                    // It stamps the move start time as a 14-digit yyyyMMddHHmmss
                                    // string, snapshots the current X position into intResultDx
                                    // and flags the down-load zone, as a new lower order would.
                                    Common.strJobState = "down";
                                    Set_LogicAddress_Color();
                                    DisplayCraneLocation();
                                    msgSet("권상실적 처리 정상처리 되었습니다", "S");
                                    OHC_DOWN_LOC_MOVE_ST_DT = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
                                    ClearVarList();
                                    intResultDx = Common.intDX;
                                    vs.VoiceOutPut(2);

                                    int intDnILCD;
                                    intDnILCD = SeekMachineZone(jisi.strDOWN_LOAD_LOC);
                                    if (intDnILCD != -1)
                                    {
                                        intILBool[intDnILCD] = 1;
                                    }
                                    break;

                                //작업지시취소
                                case "D":
                                    // A successful cancel reply returns to wait and clears both
                                    // order and piling data. The down-load location of the
                                    // finished order is kept in BeforeDnJob.
                                    if (info.strRESULT_CD == "0000")
                                    {
                                        Common.strJobState = "wait";
                                        DataClear();
                                        PilingDataClear();
                                        msgSet("권하실적 처리 정상처리 되었습니다", "S");
                                        ClearVarList();
                                        BeforeDnJob = jisi.strDOWN_LOAD_LOC;
                                        // An empty location is replaced by six spaces, so
                                        // BeforeDnJob is never an empty string afterwards.
                                        if (BeforeDnJob == String.Empty) BeforeDnJob = "      ";

                                        intResultDx = Common.intDX;
                                        vs.VoiceOutPut(3);
                                    }
                                    else
                                    {
                                        msgSet(info.strMSG, "L");
                                        return;
                                    }
                                    break;

                                //강제 권하실적
                                case "F":
                                    // Unlike the "D" case, a successful forced report clears only
                                    // the order data. It does not call PilingDataClear or record
                                    // BeforeDnJob.
                                    if (info.strRESULT_CD == "0000")
                                    {
                                        Common.strJobState = "wait";
                                        DataClear();
                                        msgSet("강제 권하실적 처리 정상처리 되었습니다", "S");
                                        ClearVarList();
                                        intResultDx = Common.intDX;
                                        vs.VoiceOutPut(3);
                                    }
                                    else
                                    {
                                        msgSet(info.strMSG, "L");
                                        return;
                                    }
                                    break;


                                //고장변경
                                case "R":
                                    // The fault reply toggles the local flag without checking the
                                    // result code. If the current state is "R", it becomes "B" and
                                    // the job is reset to wait. Any other current value becomes
                                    // "R".
                                    if (Common.strFault == "R")
                                    {
                                        Common.strFault = "B";
                                        Common.strJobState = "wait";
                                        DataClear();
                                        PilingDataClear();
                                        msgSet("크레인 고장 처리 되었습니다", "S");
                                    }
                                    else
                                    {
                                        Common.strFault = "R";
                                        msgSet("크레인 고장복구 처리 되었습니다", "S");
                                    }
                                    break;

                                //OFF-LINE 변경
                                case "M":
                                    // The mode reply toggles the same way. Mode "1" becomes "2"
                                    // and resets the job, and any other value becomes "1" with no
                                    // reset.
                                    if (Common.strMode == "1")
                                    {
                                        Common.strMode = "2";
                                        Common.strJobState = "wait";
                                        DataClear();
                                        PilingDataClear();
                                        msgSet("OFF-LINE 변경 처리 되었습니다", "S");
                                    }
                                    else
                                    {
                                        Common.strMode = "1";
                                        msgSet("ON-LINE 변경 처리 되었습니다", "S");
                                    }
                                    break;

                                //작업정보 대기변경
                                case "J":
                                    // The wait-change reply acts only on result code "9999". Every
                                    // other code leaves the job state as it was.
                                    if (info.strRESULT_CD == "9999")
                                    {
                                        Common.strJobState = "wait";
                                        DataClear();
                                        PilingDataClear();
                                        msgSet("크레인 작업정보 대기상태로 변경 되었습니다", "S");
                                        ClearVarList();
                                    }
                                    break;

                                //작업지시요청
                                //작업완료보고
                                case "B":
                                    break;

                                //닥넷요청응답
                                case "E":
                                    break;

                                default:
                                    msgSet("정의되지 않은 응답 메세지를 수신 하였습니다", "S");
                                    break;
                            }
                            Set_btnUpDown_Color();
                        });
                        break;

                    //GUID 응답
                    case "YPPMS03":
                        log.EventMsg("1024");
                        msgSet(Common.EventMsg1, "S");

                        if (!FitsStructure(args.TransByte, tcGuid)) break;

                        fixed (byte* pGuid = args.TransByte)
                        {
                            Marshal.PtrToStructure((IntPtr)pGuid, tcGuid);
                        }
                        Guid.TcClear();
                        Guid.TcEdit(tcGuid);

                        Invoke((MethodInvoker)delegate
                        {
                            // Builds a single line from yard, bay, book direction, start or end
                            // mode and source location. Codes other than "1" and "2" appear as
                            // error text rather than being rejected.
                            String strGUID = "";
                            strGUID = Guid.strYD_GP + "야드 ";
                            strGUID = strGUID + Guid.strYD_BAY_GP + "동 ";
                            //OPERATION_TYPE
                            if (Guid.strOPERATION_TYPE == "1")
                            {
                                strGUID = strGUID + "BOOK IN ";
                            }
                            else if (Guid.strOPERATION_TYPE == "2")
                            {
                                strGUID = strGUID + "BOOK OUT ";
                            }
                            else
                            {
                                strGUID = strGUID + "BOOK 에러 ";
                            }
                            //OPERATION_MODE
                            if (Guid.strOPERATION_MODE == "1")
                            {
                                strGUID = strGUID + "START ";
                            }
                            else if (Guid.strOPERATION_MODE == "2")
                            {
                                strGUID = strGUID + "END ";
                            }
                            else
                            {
                                strGUID = strGUID + "MODE 에러 ";
                            }
                            strGUID = strGUID + "저장위치:" + Guid.strOPERATION_SOURCE;

                            // The dialog is modal, and Invoke waits for the delegate. TcpRecv
                            // therefore stays blocked until the operator closes the dialog.
                            MessageBox.Show(strGUID);
                            return;
                        });
                        break;

                    //초기화 설정정보 응답
                    case "YPPMS04":
                        log.EventMsg("1025");
                        msgSet(Common.EventMsg1, "S");

                        if (!FitsStructure(args.TransByte, tcList)) break;

                        fixed (byte* pList = args.TransByte)
                        {
                            Marshal.PtrToStructure((IntPtr)pList, tcList);
                        }
                        List.TcClear();
                        List.TcEdit(tcList);

                        // When a cancel is pending, its schedule ID is looked up among the first
                        // 20 operation IDs of the received list. A match returns the job to wait
                        // and clears the pending ID.
                        if (strSCHE_ID_Cancle != "")
                        {
                            for (int i = 0; i < 20; i++)
                            {
                                if (strSCHE_ID_Cancle == List.strCR_OP_INDI_ID[i])
                                {
                                    Common.strJobState = "wait";
                                    strSCHE_ID_Cancle = "";
                                    DataClear();
                                    PilingDataClear();
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with message and stack trace under TASK and are not
                // rethrown. State changed before the failure is kept.
                strLogMsg = "화면수신이벤트 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        #endregion

        #region DX 수신 Event routine

        public void DxRecv(TransEventArgs args)
        {
            try
            {
            }
            catch (Exception ex)
            {
                strLogMsg = "DX수신이벤트 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }
        //---------------------------------
        // PLC로 부터 TCP 수신 Event 루틴
        //---------------------------------
        public unsafe void PlcRecv(TransEventArgs args)
        {
            string strEquip;
            string strMsg;
            try
            {
                // A PLC reply must be exactly 66 characters. Any other length is dropped, and
                // timer4 is re-enabled just as on the other normal exits.
                if (args.TransMsg.Length != 66)
                {
                    timer4.Enabled = true;
                    return;
                }

                strEquip = args.TransMsg.Substring(0, 7).Trim();

                strMsg = "[" + string.Format("{0:yyyyMMdd HH:mm:ss}", DateTime.Now) + "] [" + args.TransMsg + "]";

                if (args.TransMsg.Substring(0, 5).Equals("YHRTC"))
                    strMsg = "Plc수신 [" + strMsg;
                else if (args.TransMsg.Substring(0, 5).Equals("YPPMT"))
                    strMsg = "Plc송신 [" + strMsg;
                else
                    strMsg = "정의되지않은 메세지 수신 [" + strMsg;

                // The same size check as for server messages. A short byte array ends the call
                // without touching SbPlc.
                if (!FitsStructure(args.TransByte, tcSbPlc))
                {
                    timer4.Enabled = true;
                    return;
                }

                fixed (byte* pPlc = args.TransByte)
                {
                    Marshal.PtrToStructure((IntPtr)pPlc, tcSbPlc);
                }
                SbPlc.TcClear();
                SbPlc.TcEdit(tcSbPlc);

                // The tong mode is captured before Set_TongStates runs on the UI thread. The
                // comparison below can then see whether it changed from "M" to "A" with this
                // reply.
                old_mode = Common.strTongMode;

                Invoke((MethodInvoker)delegate
                {
                    Set_TongStates();
                });

                // The reply is judged against the request last sent. Success in every branch needs
                // SubHeader "D000" together with CompleteCode "0000".
                if (m_Str_Old_Plc_Send_Id == "PLC_RREQ") // Status 읽는 Command 응답
                {
                    if(SbPlc.SubHeader == "D000" && SbPlc.CompleteCode == "0000")
                    {
                        if (old_mode == "M" && Common.strTongMode == "A") // M(수동) -> A(AUTO)
                        {
                            // On a manual-to-auto change seen in a status reply, a fixed command
                            // string is sent to the PLC.
                            PlcSend("500000FF03FF00001C001014010000D*00036000010002");
                        }
                    } 
                    else
                    {
                        msgSet("PLC 읽기 실패!", "L");
                        
                    }
                }
                else if (m_Str_Old_Plc_Send_Id == "PLC_MODE_WREQ") // 모드 변경 응답
                {
                    if(SbPlc.SubHeader == "D000" && SbPlc.CompleteCode == "0000")
                    {
                        msgSet("PLC 모드변경 성공", "L");
                    }
                    else
                    {
                        msgSet("PLC 모드변경 실패!", "L");
                    }
                }
                else if (m_Str_Old_Plc_Send_Id == "PLC_ORDER_WREQ") // 작업지시 응답
                {
                    if(SbPlc.SubHeader == "D000" && SbPlc.CompleteCode == "0000")
                    {
                        msgSet("PLC 작업정보 성공!", "L");
                    }
                    else
                    {
                        msgSet("PLC 작업정보 실패!", "L");
                    }
                }
                else
                {
                    msgSet("PLC 이상 응답!", "L");
                }
                // Clearing the request ID means a later reply with no new request falls into the
                // unexpected-response branch.
                m_Str_Old_Plc_Send_Id = "";
                // Re-enabled on this path as well. The only exit that leaves timer4 untouched is
                // an exception.
                timer4.Enabled = true;
            }
            catch (Exception ex)
            {
                strLogMsg = "PLC 화면수신이벤트 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }

        public void PlcCDRecv(TransEventArgs args)
        {
        }

        /// <summary>
        /// Returns true only for a non-null array at least as long as the unmanaged size of the
        /// layout object. Longer arrays pass, and the extra bytes are ignored. For example, with a
        /// 100-byte layout, 99 bytes fail and 120 bytes pass, with only the first 100 read.
        /// </summary>
        private static bool FitsStructure(byte[] data, object structure)
        {
            return data != null && data.Length >= Marshal.SizeOf(structure);
        }
        #endregion

        #region 초기정보 처리 루틴
        //-----------------
        // 초기정보 설정
        //-----------------
        public void CraneInfoSet()
        {
            // Sets control properties directly without Invoke, so it has to run on the thread that
            // owns the form. Each check returns on failure. Settings applied by earlier checks
            // stay in effect, and the job state is not set to wait.
            try
            {
                string strMsg;
                //Crane번호
                if (initIn.EQP_CD != strCraneNo)
                {
                    strMsg = string.Format("초기정보 수신 -> CRANE 번호 에러 [" + initIn.EQP_CD + "]");
                    msgSet(strMsg, "S");
                    return;
                }

                //CRANE 고장정보
                if (initIn.PROB_STATUS == "B")   //고장상태
                {
                    Common.strFault = "B";
                    strMsg = string.Format("초기정보 수신 -> 현재 고장 상태 입니다");
                    msgSet(strMsg, "S");
                    btnFAULT_INFO.BackColor = System.Drawing.Color.DarkOrange;
                    btnFAULT_INFO.Text = "고장";
                }
                else if (initIn.PROB_STATUS == "R")  //정상
                {
                    Common.strFault = "R";
                    btnFAULT_INFO.BackColor = System.Drawing.Color.LawnGreen;
                    btnFAULT_INFO.Text = "정상";
                }
                else
                {
                    strMsg = string.Format("초기정보 수신 -> 고장 유무정보 에러 [" + initIn.PROB_STATUS + "]");
                    msgSet(strMsg, "S");
                    return;
                }

                //CRANE 운영상태
                if (initIn.HNDL_MODE == "2")
                {
                    Common.strMode = "2"; // off-line
                    btnONOFLINE_INFO.BackColor = System.Drawing.Color.DarkOrange;
                    btnONOFLINE_INFO.Text = "OFF LINE";
                    lbl_IL_Sca.BackColor = System.Drawing.Color.DarkOrange;
                    lbl_IL_Sca.Text = "OFF-LINE";
                }
                else
                {
                    Common.strMode = "1"; // on-line
                    btnONOFLINE_INFO.BackColor = System.Drawing.Color.LawnGreen;
                    btnONOFLINE_INFO.Text = "ON LINE";
                    lbl_IL_Sca.BackColor = System.Drawing.Color.LawnGreen;
                    lbl_IL_Sca.Text = "ON-LINE";
                }

                //주행방향
                if ("0" == initIn.CRN_X_TP)
                {
                    Common.strLaserXDir = "+";
                }
                else if ("1" == initIn.CRN_X_TP)
                {
                    Common.strLaserXDir = "-";
                }
                else
                {
                    strMsg = string.Format("초기정보 수신 -> 주행방향 에러 [" + initIn.CRN_X_TP + "]");
                    msgSet(strMsg, "S");
                    return;
                }

                //횡행방향
                if ("0" == initIn.CRN_Y_TP)
                {
                    Common.strLaserYDir = "+";
                    // The second Y direction is always set opposite to the first.
                    Common.strLaserYDir2 = "-";
                }
                else if ("1" == initIn.CRN_Y_TP)
                {
                    Common.strLaserYDir = "-";
                    Common.strLaserYDir2 = "+";
                }
                else
                {
                    strMsg = string.Format("초기정보 수신 -> 횡행방향 에러 [" + initIn.CRN_Y_TP + "]");
                    msgSet(strMsg, "S");
                    return;
                }

                //Laser 위치보정
                Common.intLaserXRevision = Convert.ToInt32(initIn.X_REVISE);
                Common.intLaserYRevision1 = Convert.ToInt32(initIn.Y_REVISE1);
                Common.intLaserYRevision2 = Convert.ToInt32(initIn.Y_REVISE2);

                //운전실방향
                if ("R" == initIn.CRN_OP_DIR)
                {
                    Common.strCraneDir = "-";
                    Common.strCabinDir = "-";
                }
                else if ("L" == initIn.CRN_OP_DIR)
                {
                    Common.strCraneDir = "+";
                    Common.strCabinDir = "+";
                }
                else
                {
                    strMsg = string.Format("초기정보 수신 -> 운전석 방향 에러 [" + initIn.CRN_OP_DIR + "]");
                    msgSet(strMsg, "S");
                    return;
                }

                //YARD크기
                Common.intMaxDX = Convert.ToInt32(initIn.MAX_CROSS_CRD);
                Common.intMaxDY = Convert.ToInt32(initIn.MAX_FORWARD_CRD);

                // Both yard dimensions must be at least 10000. A value of 9999 is rejected here,
                // after the laser corrections and cabin direction have already been applied.
                if (Common.intMaxDX < 10000)
                {
                    strMsg = string.Format("초기 설정정보 수신->YARD 길이 이상 [" + initIn.MAX_CROSS_CRD + "]");
                    msgSet(strMsg, "S");
                    return;
                }


                if (Common.intMaxDY < 10000)
                {
                    strMsg = string.Format("초기 설정정보 수신->YARD 폭 이상 [" + initIn.MAX_FORWARD_CRD + "]");
                    msgSet(strMsg, "S");
                    return;
                }

                //IL정보 설정 
                for (int i = 0; i <= 9; i++)
                {
                    if (initIn.IL_EQP_CD[i] == null) break;

                    intILSendIncount[i] = 0;
                    intILSendOutcount[i] = 0;
                    //Pick Up Status 설정
                    if ("DAPU02" == initIn.IL_EQP_CD[i].Substring(0, 6))
                    {
                        if (initIn.IL_STATUS[i] == "L")
                        {
                            lbl_IL_Pick.Text = "설정";
                            lbl_IL_Pick.BackColor = System.Drawing.Color.LawnGreen;
                        }
                        else if (initIn.IL_STATUS[i] == "R")
                        {
                            lbl_IL_Pick.Text = "해제";
                            lbl_IL_Pick.BackColor = System.Drawing.Color.DarkOrange;
                        }

                    }

                    //Car(Head Block) Status 설정
                    if ("DAPU01" == initIn.IL_EQP_CD[i].Substring(0, 6))
                    {
                        if (initIn.IL_STATUS[i] == "L")
                        {
                            lbl_IL_Car.Text = "설정";
                            lbl_IL_Car.BackColor = System.Drawing.Color.LawnGreen;
                        }
                        else if (initIn.IL_STATUS[i] == "R")
                        {
                            lbl_IL_Car.Text = "해제";
                            lbl_IL_Car.BackColor = System.Drawing.Color.DarkOrange;
                        }
                    }
                }

                // The wait state and the final event message are reached only when every earlier
                // check has passed.
                Common.strJobState = "wait";
                Set_btnUpDown_Color();

                log.EventMsg("1002");
                msgSet(Common.EventMsg1, "S");

                ClearVarList();
                // Records the current X position as the baseline for the next order.
                intJisiDx = Common.intDX;
            }
            catch (Exception ex)
            {
                strLogMsg = "초기정보설정 표시 Exception Message[" + ex.Message.ToString() + "] StackTrace[" + ex.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
            }
        }
        #endregion
    }
}
