/*
 * Part of the crane operator screen form. It loads the crane's settings from the database at
 * start-up, then keeps the screen and its socket links running on timers. Req_Init_Info copies the
 * fetched settings into form fields and the shared Common class, and it sets bCraneInitFlag last;
 * timer1 checks that flag before it sends the crane position. timer1 ages the per-link receive
 * counters in Common to judge whether the DX, DY, DZ and second-grab links are up, timer3 restarts
 * any link whose flag is down, and timer4 polls the PLC. The rest maps job state and work
 * instructions onto labels, the grid and outgoing telegrams.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using C1.Win.C1FlexGrid;
using System.Data.OracleClient;
using System.Media;

namespace CLTS
{
    public partial class HmiScreen : Form
    {
        /// <summary>
        /// Fetches the initial settings with initIn.Req_InitInfo, using the DbServerIP address from
        /// appSettings. It then copies the fields into connection settings and the static Common
        /// values. It shows the crane on screen and sets bCraneInitFlag only after every step has
        /// succeeded. The button colour tells the operator whether the fetch worked.
        /// </summary>
        private void Req_Init_Info()
        {
            // The database server's address comes from App.config (appSettings DbServerIP).
            string localIP = System.Configuration.ConfigurationManager.AppSettings["DbServerIP"];

            // Req_InitInfo reports success as a bool. On failure nothing else is loaded, and the
            // previous field values remain.
            if (initIn.Req_InitInfo(localIP))
            {
                btnINIT_INFO.BackColor = System.Drawing.Color.LawnGreen;
            }
            else
            {
                btnINIT_INFO.BackColor = System.Drawing.Color.DarkOrange;
                // Returning here leaves bCraneInitFlag unset, so timer1 never calls CranePosiSend.
                return;
            }
            //신규유효성 검증******************************
            if (initIn.CR_NAME != "")
            {
                // CR_NAME must have at least six characters, because Substring(4, 2) takes the
                // fifth and sixth. For example, a name ending "...07" at those places gives "07"
                // in the title.
                lblTitle.Text = initIn.CR_NAME.Substring(4, 2) + " 후판 정정 Crane 차상국 화면";
            }
            else
            {
                lblTitle.Text = "후판 정정 Crane 차상국 화면";
                // An empty crane name also stops setup before the ports and the init flag are set.
                return;
            }
            //***************************************************

            strServerIP = initIn.L2_IP;
            // Convert.ToInt32 throws FormatException on non-numeric text. Any bad port or limit
            // field therefore ends this method before bCraneInitFlag is set.
            intServerPort = Convert.ToInt32(initIn.L2_PORT);
            strGateWayIP = initIn.GW_IP;
            intDxPort = Convert.ToInt32(initIn.GW_DX_PORT);
            intDyPort = Convert.ToInt32(initIn.GW_DY1_PORT); //P632
            intDzPort = Convert.ToInt32(initIn.GW_DZ1_PORT); //P633
            intDyPort2 = Convert.ToInt32(initIn.GW_DY2_PORT); //P634
            intDzPort2 = Convert.ToInt32(initIn.GW_DZ2_PORT); //P635
            intLoadCellPort = Convert.ToInt32(initIn.GW_DIO_PORT); //631
            strPlcIP = initIn.GW_HEIGHT_PLC_IP;
            intPlcPort = Convert.ToInt32(initIn.GW_HEIGHT_PLC_PORT);
            strCraneNo = initIn.CR_NAME;
            // The same two characters used for the title become the short crane name.
            strCraneName = strCraneNo.Substring(4, 2);
            strPlcCDIP = initIn.GW_PLC_CD_IP;
            intPlcCDPort = Convert.ToInt32(initIn.GW_PLC_CD_PORT);
            // 신규 Log일자 Setting
            TimeSet(initIn.strDate, initIn.strTime);
            Common.strCraneDir = initIn.CRN_OP_DIR;
            // The cabin direction and the crane direction both come from CRN_OP_DIR.
            Common.strCabinDir = initIn.CRN_OP_DIR;
            Common.strLaserXDir = initIn.CRN_X_TP;
            Common.strLaserYDir = initIn.CRN_Y_TP;
            Common.intMaxDX = Convert.ToInt32(initIn.MAX_CROSS_CRD);
            Common.intMaxDY = Convert.ToInt32(initIn.MAX_FORWARD_CRD);
            Common.intLaserXRevision = Convert.ToInt32(initIn.X_REVISE);
            Common.intLaserYRevision1 = Convert.ToInt32(initIn.Y_REVISE1);
            Common.intLaserYRevision2 = Convert.ToInt32(initIn.Y_REVISE2);
            Common.intLaserZRevision1 = Convert.ToInt32(initIn.Z_REVISE1);
            Common.intLaserZRevision2 = Convert.ToInt32(initIn.Z_REVISE2);
            // A height value of zero is ignored, so Common.dblDZcal keeps whatever value it
            // already had.
            if (Convert.ToDouble(initIn.GW_HEIGHT_NUM) != 0) Common.dblDZcal = Convert.ToDouble(initIn.GW_HEIGHT_NUM);
            Common.strDxtype = initIn.GW_DX_TYPE;
            Common.strDyType = initIn.GW_DY1_TYPE;
            Common.intGrabNum = Convert.ToInt32(initIn.GW_GRAB_NUM);
            Common.strPlcCD0 = initIn.ALARM_SOUND;
            // The automatic down setting is on only when the field is exactly "1". Any other text
            // turns it off.
            Common.bDzOnOff = initIn.AUTO_DOWN == "1";

            // The zone count bounds the search loop in SeekMachineZone. A count of zero makes that
            // search return -1 at once.
            m_nYardZoneCount = initIn.ILNum;

            // Invoke runs CraneInfoSet on the form's UI thread and blocks this caller until it has
            // finished.
            this.Invoke(new MethodInvoker(() =>
            {
                CraneInfoSet();
            }));

            // The event message for code 1002 is then shown in the server message line through
            // Common.EventMsg1.
            log.EventMsg("1002");   //Init Data 수신
            msgSet(Common.EventMsg1, "S");

            // Set last, so that the position sending in timer1 starts only once all settings above
            // are in place.
            bCraneInitFlag = true;
        }

        //현재 DateTime항목 리턴
        public string DateTimeToString()
        {
            // Gives a 14-digit local timestamp, year first, down to seconds.
            string dt = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);

            return dt;
        }

        public string DateToString()
        {
            // Joining the three parts with a literal "/" means the culture's date separator never
            // applies.
            string dat = string.Format("{0:yyyy}", DateTime.Now) + "/" + string.Format("{0:MM}", DateTime.Now) + "/" + string.Format("{0:dd}", DateTime.Now);

            return dat;
        }

        public string TimeToString()
        {
            // The format gives a 24-hour time with colons.
            string tim = string.Format("{0:HH:mm:ss}", DateTime.Now);

            return tim;
        }

        /// <summary>
        /// Writes a timestamped message to the local line ("L") or the server line ("S"). Any other
        /// place code changes nothing. The label write always goes through Invoke, so callers on
        /// other threads can use it.
        /// </summary>
        private void msgSet(string msg, string setPlcae)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                if (setPlcae == "L") Local_Msg.Text = "[" + string.Format("{0:HH:mm:ss}", DateTime.Now) + "] " + msg;
                if (setPlcae == "S") Sever_Msg.Text = "[" + string.Format("{0:HH:mm:ss}", DateTime.Now) + "] " + msg;
            }));
        }

        /// <summary>
        /// Same as the overload above, but it always shows the current Common.EventMsg1.
        /// </summary>
        private void msgSet(string setPlcae)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                if (setPlcae == "L") Local_Msg.Text = "[" + string.Format("{0:HH:mm:ss}", DateTime.Now) + "] " + Common.EventMsg1;
                if (setPlcae == "S") Sever_Msg.Text = "[" + string.Format("{0:HH:mm:ss}", DateTime.Now) + "] " + Common.EventMsg1;
            }));
        }

        /// <summary>
        /// Link watchdog and periodic work. Each tick raises every receive counter. A counter above
        /// its limit marks that link as down, and a change in link state is logged once, with the
        /// computed and sensor coordinates formatted as six digits. An exception anywhere in the
        /// tick is shown in the local message line, and the timer is re-enabled at the end.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                string logMsg = "";
                String strCalArrow1 = string.Format("{0:000000}", Common.intDX);
                String strCalArrow2 = string.Format("{0:000000}", Common.intDY);
                String strLaserArrow1 = string.Format("{0:000000}", Common.intRecvDX);
                String strLaserArrow2 = string.Format("{0:000000}", Common.intRecvDY);
                // Each tick adds one to the DX counter. Five ticks without it being lowered take
                // it from 0 to 5, which is above 4, and the link is then marked down.
                if (Common.intDxRcvCnt > 4)
                {
                    // The old flag is tested before it is overwritten, so the "abnormal" line is
                    // logged only on the tick the link goes down, not on every tick.
                    if (Common.bDxStat == true) 
                    { 
                        logMsg = "DX 통신 비정상: 계산좌표[" + strCalArrow1 + ", " + strCalArrow2 + "], 센서좌표[" + strLaserArrow1 + ", " + strLaserArrow2 + "]";
                        log.LogWrite(TASK, logMsg);
                    }
                    Common.bDxStat = false;
                    Common.intDxRcvCnt++; 
                    // While down, the counter keeps climbing from 5. When it passes 120, about 116
                    // ticks after the link first went down, the DX socket is stopped and restarted
                    // after 200 ms. Setting the counter back to 5 keeps the link down and spaces
                    // the next restart by another 116 ticks.
                    if (Common.intDxRcvCnt > 120)
                    {
                        Common.intDxRcvCnt = 5;
                        GxSs.Stop();
                        System.Threading.Thread.Sleep(200);
                        GxSs.Start(strGateWayIP, intDxPort);
                    }
                }
                else { 
                    // The recovery line is likewise logged only on the first tick back under the
                    // limit.
                    if (Common.bDxStat == false)
                    {
                        logMsg = "DX 통신   정상: 계산좌표[" + strCalArrow1 + ", " + strCalArrow2 + "], 센서좌표[" + strLaserArrow1 + ", " + strLaserArrow2 + "]";
                        log.LogWrite(TASK, logMsg);
                    }
                    Common.intDxRcvCnt++;
                    Common.bDxStat = true; 
                }
                // The DY link uses the same limits and restart cycle as DX, restarting on
                // intDyPort.
                if (Common.intDyRcvCnt > 4) 
                {
                    if (Common.bDyStat == true)
                    {
                        logMsg = "DY 통신 비정상: 계산좌표[" + strCalArrow1 + ", " + strCalArrow2 + "], 센서좌표[" + strLaserArrow1 + ", " + strLaserArrow2 + "]";
                        log.LogWrite(TASK, logMsg);
                    }
                    Common.bDyStat = false;
                    Common.intDyRcvCnt++;
                    if (Common.intDyRcvCnt > 120)
                    {
                        Common.intDyRcvCnt = 5;
                        GySs.Stop();
                        System.Threading.Thread.Sleep(200);
                        GySs.Start(strGateWayIP, intDyPort);
                    }
                }
                else
                {
                    if (Common.bDyStat == false)
                    {
                        logMsg = "DY 통신   정상: 계산좌표[" + strCalArrow1 + ", " + strCalArrow2 + "], 센서좌표[" + strLaserArrow1 + ", " + strLaserArrow2 + "]";
                        log.LogWrite(TASK, logMsg);
                    }
                    Common.intDyRcvCnt++;
                    Common.bDyStat = true; 
                }
                // The DZ link allows up to 6 ticks and logs nothing. Once the counter exceeds 6 it
                // stops being raised, so it stays at 7 until something else lowers it.
                if (Common.intDzRcvCnt > 6) 
                {
                    Common.bDzStat = false;
                }
                else 
                {
                    Common.intDzRcvCnt++;
                    Common.bDzStat = true;
                }

                // The second DY and DZ links are checked only when the gateway reports two grabs.
                if (Common.intGrabNum == 2) {
                    // Unlike DY, this down branch neither raises the counter nor restarts a
                    // socket. Only the logged state changes.
                    if (Common.intDyRcvCnt2 > 4)
                    {
                        if (Common.bDyStat2 == true)
                        {
                            logMsg = "DY2 통신 비정상: 계산좌표[" + strCalArrow1 + ", " + strCalArrow2 + "], 센서좌표[" + strLaserArrow1 + ", " + strLaserArrow2 + "]";
                            log.LogWrite(TASK, logMsg);
                        }
                        Common.bDyStat2 = false;
                    }
                    else
                    {
                        if (Common.bDyStat2 == false)
                        {
                            logMsg = "DY2 통신   정상: 계산좌표[" + strCalArrow1 + ", " + strCalArrow2 + "], 센서좌표[" + strLaserArrow1 + ", " + strLaserArrow2 + "]";
                            log.LogWrite(TASK, logMsg);
                        }
                        Common.intDyRcvCnt2++;
                        Common.bDyStat2 = true;
                    }
                    if (Common.intDzRcvCnt2 > 6)
                    {
                        Common.bDzStat2 = false;
                    }
                    else
                    {
                        Common.intDzRcvCnt2++;
                        Common.bDzStat2 = true;
                    }
                
                }

                // Everything below needs the server link. When it is down, the tick ends at this
                // return.
                if (!Common.bTcpStat)
                {
                    return;
                }
                WorkBeep();
                // When the first instruction id is not blank, the list title flips between orange
                // and green on each tick, giving a blink. Otherwise it is set to grey.
                if (List.strCR_OP_INDI_ID[0].Trim() != "")
                {
                    if (lblJisiListTitle.BackColor != System.Drawing.Color.DarkOrange)
                    {
                        lblJisiListTitle.BackColor = System.Drawing.Color.DarkOrange;
                    }
                    else
                    {
                        lblJisiListTitle.BackColor = System.Drawing.Color.LawnGreen;
                    }
                }
                else
                {
                    lblJisiListTitle.BackColor = System.Drawing.Color.LightGray;
                }
                // intPosiCnt goes 0 to 1 with no send, then 1 to 2, which triggers CranePosiSend
                // and a reset. The position is therefore sent on every second tick once setup has
                // finished.
                if (bCraneInitFlag)
                {
                    intPosiCnt++;
                    if (intPosiCnt >= 2)
                    {
                        CranePosiSend();
                        intPosiCnt = 0;
                    }
                }

                // Once the counter passes intLogDelMax, log.LogDel(-30) runs and the count starts
                // again from zero.
                intLogDelCnt++;
                if (intLogDelCnt > intLogDelMax)
                {
                    log.LogDel(-30);
                    intLogDelCnt = 0;
                }
            }
            catch (Exception sbPlc)
            {
                // Any exception in the tick is shown in full in the local message line instead of
                // escaping the handler.
                msgSet(sbPlc.ToString(), "L");
            }
            timer1.Enabled = true;
        }

        /// <summary>
        /// The clock and status refresh runs with the timer disabled, and the timer is re-enabled
        /// after CrStatDisp and NivigatorDisp have returned.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            lblTimer.Text = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
            CrStatDisp();
            NivigatorDisp();
            timer2.Enabled = true;
        }

        /// <summary>
        /// Reconnect pass. Each link whose Common flag is false is closed, paused for 100 ms and
        /// started again on its configured address. Each link is handled on its own, so one failing
        /// link does not stop the others being retried in the same tick.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            timer3.Enabled = false;
            if (!Common.bTcpStat)
            {
                SerSs.SocketClose();//추가
                System.Threading.Thread.Sleep(100);
                SerSs.Start(strServerIP, intServerPort);
            }
            if (!Common.bDxStat)
            {
                GxSs.SocketClose();//추가
                System.Threading.Thread.Sleep(100);
                GxSs.Start(strGateWayIP, intDxPort);
            }
            if (!Common.bDyStat)
            {
                GySs.SocketClose();//추가
                System.Threading.Thread.Sleep(100);
                GySs.Start(strGateWayIP, intDyPort);
            }
            if (!Common.bDzStat)
            {
                GzSs.SocketClose();//추가
                System.Threading.Thread.Sleep(100);
                GzSs.Start(strGateWayIP, intDzPort);
            }
            // The PLC link uses strPlcIP and intPlcPort instead of the gateway address.
            if (!Common.bSbPlcStat)
            {
                PlcSs.SocketClose();//추가
                System.Threading.Thread.Sleep(100);
                PlcSs.Start(strPlcIP, intPlcPort);
            }
            timer3.Enabled = true;
        }

        /// <summary>
        /// Draws the block map for the current job state inside Invoke. "up" only highlights the up
        /// label. "down" clears the block labels and repaints them from the destination entries in
        /// jisi. Any other state resets both labels to white.
        /// </summary>
        private void Set_LogicAddress_Color()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                if (Common.strJobState == "up")
                {
                    lbl_NOW_JOB_UP.BackColor = Color.Yellow;
                    lbl_NOW_JOB_DOWN.BackColor = Color.White;
                }
                else if (Common.strJobState == "down")
                {
                    lbl_NOW_JOB_DOWN.BackColor = Color.Yellow;
                    lbl_NOW_JOB_UP.BackColor = Color.White;
                    // The labels are cleared first, so slots absent from the current instruction
                    // do not keep an earlier job's colours.
                    DataClearBlock();

                    string sYD_Loc;
                    int count;
                    // The count starts at 0 for the first entry's layer. It goes up by one each
                    // time an entry's layer differs from the one before, so entries of the same
                    // layer must be adjacent.
                    sYD_Loc = jisi.strYD_TO_LAYER[0];
                    count = 0;
                    // At most 10 entries are read. Characters 6 and 7 of the location give slot
                    // number n, and the label used is count*5 + n*2 - 2. For example, count 0 and
                    // slot 1 gives label 0, slot 2 gives label 2, and count 1 with slot 1 gives
                    // label 5. Locations must therefore be at least eight characters long.
                    for (int i = 0; i < 10; i++)
                    {
                        // The first blank location ends the drawing. This return leaves only the
                        // Invoke lambda.
                        if (jisi.strYD_TO_LOC[i].Trim() == "") return;
                        //block 단수
                        if (sYD_Loc != jisi.strYD_TO_LAYER[i])
                        {
                            count++;
                            sYD_Loc = jisi.strYD_TO_LAYER[i];
                        }
                        //상태가[C]이면[현재슬라브정보]
                        if (jisi.strYD_TO_STAT[i] == "C")
                        {
                            //status 표시
                            lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].BackColor = Color.DimGray;
                            lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].Visible = true;
                            //슬라브번호 
                            lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2) )* 2) - 2].Text = jisi.strYD_TO_STL_NO[i]; 
                        }
                        //상태가[U]이면[상차]
                        else if (jisi.strYD_TO_STAT[i] == "U")
                        {
                            //Location Display
                            lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].BackColor = Color.DarkGray;
                            lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].Visible = true;
                            lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].Text = jisi.strYD_TO_LOC[i];
                        }
                        else if (jisi.strYD_TO_STAT[i] == "D")
                        {
                            //Location Display
                            lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].BackColor = Color.DarkCyan;
                            lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].Visible = true;
                            lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].Text = jisi.strYD_TO_LOC[i];
                        }
                        else if (jisi.strYD_TO_STAT[i] == "V")
                        {
                            // Status "V" copies the colour of label -4, which is the previous slot
                            // in the same block, and fills in the label between them (index -3).
                            // For example, slot 2 at count 0 reads label 0 and paints labels 2 and
                            // 1. If label -4 has none of the three colours, nothing is drawn.
                            if (lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 4].BackColor == Color.DimGray)
                            {
                                //Location Display
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].BackColor = Color.DimGray;
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].Visible = true;
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].Text = jisi.strYD_TO_STL_NO[i];
                                //Leg Display
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 3].BackColor = Color.DimGray;
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 3].Visible = true;
                            }
                            else if (lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 4].BackColor == Color.DarkGray)
                            {
                                //Location Display
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].BackColor = Color.DarkGray;
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].Visible = true;
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].Text = jisi.strYD_TO_STL_NO[i];
                                //Leg Display
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 3].BackColor = Color.DarkGray;
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 3].Visible = true;
                            }
                            else if (lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 4].BackColor == Color.DarkCyan)
                            {
                                //Location Display
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].BackColor = Color.DarkCyan;
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].Visible = true;
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].Text = jisi.strYD_TO_STL_NO[i];
                                //Leg Display
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 3].BackColor = Color.DarkCyan;
                                lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 3].Visible = true;
                            }
                        }
                        else if (jisi.strYD_TO_STAT[i] == "N")
                        {
                            //[NS] Display
                            lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].BackColor = Color.Red;
                            // Status "N" marks the slot in red with an "X". Status values not
                            // handled here leave the slot cleared.
                            lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].Visible = true;
                            lblblock[(count * 5) + (Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2].Text = "X";
                        }
                    }
                }
                else
                {
                    lbl_NOW_JOB_UP.BackColor = Color.White;
                    lbl_NOW_JOB_DOWN.BackColor = Color.White;
                }
            }));
        }

        /// <summary>
        /// Shows the target position of the current leg from jisi, divided by 1000 and shown to two
        /// decimals. For example, 12340 becomes 12.34. Both height labels show the same height
        /// value. States other than "up" and "down" leave the labels unchanged.
        /// </summary>
        private void DisplayCraneLocation()
        {
            if (Common.strJobState == "up")
            {
                lbl_CRANE_LOCATION_TARGET_DX.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_CVRING_ALW) / 1000));  //CranDx
                lbl_CRANE_LOCATION_TARGET_DY.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_CSW_ALW1) / 1000)); //CranDy
                lbl_CRANE_LOCATION_TARGET_DZ.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_HEIT) / 1000)); //CranDz
                lbl_CRANE_LOCATION_TARGET_DY2.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_CSW_ALW2) / 1000)); //CranDy
                lbl_CRANE_LOCATION_TARGET_DZ2.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intUP_HEIT) / 1000)); //CranDz
            }
            else if (Common.strJobState == "down")
            {
                lbl_CRANE_LOCATION_TARGET_DX.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intDOWN_CVRING_ALW) / 1000));  //CranDx
                lbl_CRANE_LOCATION_TARGET_DY.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intDOWN_CSW_ALW1) / 1000)); //CranDy        
                lbl_CRANE_LOCATION_TARGET_DZ.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intDOWN_HEIT) / 1000)); //CranDz    
                lbl_CRANE_LOCATION_TARGET_DY2.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intDOWN_CSW_ALW2) / 1000)); //CranDy        
                lbl_CRANE_LOCATION_TARGET_DZ2.Text = string.Format("{0:#0.#0}", (Convert.ToDouble(jisi.intDOWN_HEIT) / 1000)); //CranDz    
            }
        }

        /// <summary>
        /// Empties the four move timestamps, which lets SetCraneMoveTime record a new start time.
        /// </summary>
        private void ClearVarList()
        {
            OHC_UP_LOC_MOVE_ED_DT = "";
            OHC_UP_LOC_MOVE_ST_DT = "";
            OHC_DOWN_LOC_MOVE_ED_DT = "";
            OHC_DOWN_LOC_MOVE_ST_DT = "";
        }

        /// <summary>
        /// Records, once per leg, the time the crane first moved away from the result position
        /// intResultDx/intResultDy. Because a stamp is written only while it is still empty, later
        /// calls keep the first time until ClearVarList runs.
        /// </summary>
        private void SetCraneMoveTime()
        {
            switch (Common.strJobState)
            {
                case "up":
                    // Movement counts when either axis is off by more than its tolerance. For
                    // example, with intResultDx 10000, a tolerance of 300 and intDX 10400, the
                    // difference is 400, which is over 300, so the stamp is set.
                    if (OHC_UP_LOC_MOVE_ST_DT == "" && (Math.Abs(intResultDx - Common.intDX) > intResultDxTol || Math.Abs(intResultDy - Common.intDY) > intResultDyTol))
                    {
                        OHC_UP_LOC_MOVE_ST_DT = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
                    }
                    break;
                case "down":
                    if (OHC_DOWN_LOC_MOVE_ST_DT == "" && (Math.Abs(intResultDx - Common.intDX) > intResultDxTol || Math.Abs(intResultDy - Common.intDY) > intResultDyTol))
                    {
                        OHC_DOWN_LOC_MOVE_ST_DT = string.Format("{0:yyyyMMddHHmmss}", DateTime.Now);
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the interlock state of the pickup or vehicle zone that matches the up loading
        /// location. SeekMachineZone must run first, because it sets mach_gbn, which decides which
        /// label is updated.
        /// </summary>
        private void SetIrState()
        {
            //Index 찾기
            int idx = SeekMachineZone(jisi.strUP_LOAD_LOC);

            // When there is no zone count, no location, an unknown prefix or no match, both labels
            // stay as they were.
            if (idx == -1) return;

            //픽업
            if (mach_gbn == 0) //픽업
            {
                // "L" shows green with a "설정" text and "R" shows orange with a "해제" text, with the
                // side taken from IL_SIDE. Any other status or side leaves the label unchanged.
                if (initIn.IL_STATUS[idx] == "L")
                {
                    lbl_IL_Pick.BackColor = System.Drawing.Color.LawnGreen;
                    if (initIn.IL_SIDE[idx] == "L")
                    {
                        lbl_IL_Pick.Text = "L 설정";
                    }
                    if (initIn.IL_SIDE[idx] == "R")
                    {
                        lbl_IL_Pick.Text = "R 설정";
                    }
                }
                if (initIn.IL_STATUS[idx] == "R")
                {
                    lbl_IL_Pick.BackColor = System.Drawing.Color.DarkOrange;
                    if (initIn.IL_SIDE[idx] == "L")
                    {
                        lbl_IL_Pick.Text = "L 해제";
                    }
                    if (initIn.IL_SIDE[idx] == "R")
                    {
                        lbl_IL_Pick.Text = "R 해제";
                    }
                }
            }
            // The vehicle label has no side, only the set or released text.
            if (mach_gbn == 1) //차량
            {
                if (initIn.IL_STATUS[idx] == "L")
                {
                    lbl_IL_Car.BackColor = System.Drawing.Color.LawnGreen;
                    lbl_IL_Car.Text = "설정";
                }
                if (initIn.IL_STATUS[idx] == "R")
                {
                    lbl_IL_Car.BackColor = System.Drawing.Color.DarkOrange;
                    lbl_IL_Car.Text = "해제";
                }
            }
        }

        // 픽업, 차량 여부 확인
        private int SeekMachineZone(string addr)
        {
            // Returns the index of the zone whose equipment code shares the first six characters
            // of addr, or -1. As a side effect it sets mach_gbn to 0 for the "DAPU02" prefix or 1
            // for "DAPU01".
            if (m_nYardZoneCount == 0) return -1;		// Zone 구성수가 없으면
            if (addr.Length == 0) return -1;

            // A non-empty addr shorter than six characters makes Substring throw here. Each
            // IL_EQP_CD entry also needs at least six characters.
            if ("DAPU02" == addr.Substring(0, 6))
                mach_gbn = 0;	// 픽업
            else if ("DAPU01" == addr.Substring(0, 6))
                mach_gbn = 1;	// 차량
            else
            {
                // mach_gbn becomes -1 only for an unknown prefix. On the earlier -1 returns, it
                // keeps its previous value.
                mach_gbn = -1;	// 픽업,차량 구분 안됨
                return -1;
            }

            int i;
            for (i = 0; i < m_nYardZoneCount; i++)
            {
                if (initIn.IL_EQP_CD[i].Substring(0, 6) == addr.Substring(0, 6))
                    break;
            }

            // The loop runs to the end without a break only when no code matched.
            if (i == m_nYardZoneCount) return -1;		// 찾지 못했다.

            return i;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The shutdown is written to the log before the form closes.
            log.LogWrite(TASK, "프로그램 종료");

            this.Close();
        }


        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 100, 102, 104 and 98 are the Keys codes for NumPad4, NumPad6, NumPad8 and
            // NumPad2. Each press moves the computed position by 500 units, which only changes
            // Common.intDX or intDY.
            switch (e.KeyValue)
            {
                case 100: //Left
                    Common.intDX = Common.intDX - 500;
                    break;

                case 102: //Right
                    Common.intDX = Common.intDX + 500;
                    break;

                case 104: //Up
                    Common.intDY = Common.intDY + 500;
                    break;

                case 98: //Down
                    Common.intDY = Common.intDY - 500;
                    break;
            }
        }

        private void lblTimer_DoubleClick(object sender, EventArgs e)
        {
            // The communication status window opens only when EMER_STOP is "1". It is shown
            // modeless, so the main screen stays usable.
            if (initIn.EMER_STOP == "1")
            {
                Form temp = new CommStat(this);
                temp.Show();
            }
        }

        private void btnDZLASER_INFO_Click(object sender, EventArgs e)
        {
            // Nothing happens while the button is orange. Otherwise, after a Yes, a fixed frame is
            // sent through DzSend.
            if (btnDZLASER_INFO.BackColor != System.Drawing.Color.DarkOrange)
            {
                DialogResult result = MessageBox.Show("높이값 '0'으로 리셋하겠습니까?", "높이값 초기화", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // 후판 높이값 0% 인터락
                    DzSend("\x02" + "0100030050100" + "\x03" + "5");
                }
            }
        }
        private void btnDZLASER_INFO2_Click(object sender, EventArgs e)
        {
            // The same fixed frame is sent through DzSend2 for the second height link.
            if (btnDZLASER_INFO2.BackColor != System.Drawing.Color.DarkOrange)
            {
                DialogResult result = MessageBox.Show("높이값 '0'으로 리셋하겠습니까?", "높이값 초기화", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // 후판 높이값 0% 인터락
                    DzSend2("\x02" + "0100030050100" + "\x03" + "5");
                }
            }
        }

        private void HmiScreen_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed digits act as shortcuts. "1" and "2" call KeyEdit with "0" and "1", and "5" to
            // "7" choose a bed.
            if (e.KeyChar.ToString() == "1")
            {
                KeyEdit("0", false);
            }
            else if (e.KeyChar.ToString() == "2")
            {
                KeyEdit("1", false);
            }
            else if (e.KeyChar.ToString() == "5")
            {
                // Setting Checked runs the matching CheckedChanged handler, which stores the bed
                // number and updates the grid.
                radioButton1.Checked = true;
            }
            else if (e.KeyChar.ToString() == "6")
            {
                radioButton2.Checked = true;
            }
            else if (e.KeyChar.ToString() == "7")
            {
                radioButton3.Checked = true;
            }
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            // The id is cleared on every tick and set to "PLC_RREQ" only after a request has
            // actually been sent. It therefore stays empty whenever the PLC link is down.
            m_Str_Old_Plc_Send_Id = "";

            if (Common.bSbPlcStat)
            {
                PlcSend("500000FF03FF000018001004010000D*000300000B");
                m_Str_Old_Plc_Send_Id = "PLC_RREQ";
            }
        }

        private void Set_btnUpDown_Color()
        {
            // The active leg's button is shown in orange-red. "wait" and unknown states leave both
            // buttons light blue.
            if (Common.strJobState == "wait")
            {
                btn_TAKE_UP.BackColor = Color.LightBlue;
                btn_TAKE_DOWN.BackColor = Color.LightBlue;
            }
            else if (Common.strJobState == "up")
            {
                btn_TAKE_UP.BackColor = Color.OrangeRed;
                btn_TAKE_DOWN.BackColor = Color.LightBlue;
            }
            else if (Common.strJobState == "down")
            {
                btn_TAKE_UP.BackColor = Color.LightBlue;
                btn_TAKE_DOWN.BackColor = Color.OrangeRed;
            }
            else
            {
                btn_TAKE_UP.BackColor = Color.LightBlue;
                btn_TAKE_DOWN.BackColor = Color.LightBlue;
            }
        }

        private void lblJisiListTitle_Click(object sender, EventArgs e)
        {
            // The list dialog opens only when the first instruction id is not blank. It is modal,
            // so CrJisiSelectSend("S") runs only after the dialog has closed, however it was
            // closed.
            if (List.strCR_OP_INDI_ID[0].Trim() != "")
            {
                Form temp = new CrJisiList(this);
                temp.ShowDialog();
                temp.Dispose();
                CrJisiSelectSend("S");
            }
            else
            {
                msgSet("작업지시 리스트가 없습니다.", "L");
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Selecting bed "01" highlights its button and dims the other two. During a "down" leg
            // it also rewrites the destination in the grid.
            if (radioButton1.Checked)
            {
                strBedNum = "01";
                radioButton1.BackColor = Color.LawnGreen;
                radioButton2.BackColor = Color.Khaki;
                radioButton3.BackColor = Color.Khaki;
                if (Common.strJobState == "down")
                {
                    SetDownLocBed(strBedNum);
                }
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                strBedNum = "02";
                radioButton1.BackColor = Color.Khaki;
                radioButton2.BackColor = Color.LawnGreen;
                radioButton3.BackColor = Color.Khaki;
                if (Common.strJobState == "down")
                {
                    SetDownLocBed(strBedNum);
                }
            }
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                strBedNum = "03";
                radioButton1.BackColor = Color.Khaki;
                radioButton2.BackColor = Color.Khaki;
                radioButton3.BackColor = Color.LawnGreen;
                if (Common.strJobState == "down")
                {
                    SetDownLocBed(strBedNum);
                }
            }
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void SetDownLocBed(string BedNum)
        {
            if (Common.strJobState == "down")
            {
                // Column 3 of the chosen row becomes the first six characters of the down location
                // plus the bed. For example, a location "ABCDEF05" with bed "02" becomes
                // "ABCDEF02". intSelectNum comes from GridSchJisi_Click.
                GridSchJisi.SetData(intSelectNum, 3, jisi.strDOWN_LOAD_LOC.Substring(0, 6) + BedNum);
            }

        }

        private void GridSchJisi_Click(object sender, EventArgs e)
        {
            // The selection always moves to column 5 of the clicked row.
            GridSchJisi.Select(GridSchJisi.Row, 5);
            // Rows with nothing in column 4 cannot be picked.
            if (GridSchJisi[GridSchJisi.Row, 4] == null) return;
            // Rows after the first can be picked only when the piling group is "H".
            if (GridSchJisi.Row > 1 && jisi.strYD_PILING_GP != "H") return;
            // Rows 1 to 5 are reset to white before the picked row is shown in yellow, so only one
            // row is highlighted.
            for (int i = 0; i < 5; i++)
            {
                GridSchJisi.Rows[i + 1].StyleNew.BackColor = System.Drawing.Color.White;
            }
            GridSchJisi.Rows[GridSchJisi.Row].StyleNew.BackColor = System.Drawing.Color.Yellow;

            // The stored row is the one SetDownLocBed writes to.
            intSelectNum = GridSchJisi.Row;
        }

        private void btnSelectCancle_Click(object sender, EventArgs e)
        {
            string TC;

            // Without the server link, an alarm for code 2015 is shown locally and nothing is
            // sent.
            if (!Common.bTcpStat)
            {
                log.AlarmMsg("2015");		//DP 연결 이상
                msgSet(Common.AlarmMsg1, "L");
                return;
            }

            // A cancel telegram is built and sent only during an "up" leg. Other states do
            // nothing.
            if (Common.strJobState == "up")
            {
                SelectTcEdit(1, "C");
                TC = select.TcEdit();
                TcpSend(TC);
                // The select buffer is cleared only after its telegram text has been taken and
                // sent.
                select.TcClear();
            }

        }

    }
}
