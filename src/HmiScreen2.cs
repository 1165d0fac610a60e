/*
 * Refreshes a crane operator screen from the shared position and job state in Common and the
 * current order in jisi. NivigatorDisp fills the position and gap labels, colours the targets that
 * are within tolerance and moves the crane drawing. WorkBeep blinks the target marks and starts
 * automatic pick-up or set-down through KeyEdit when the tong key changes. CheckImpactZone and
 * CheckIrYardZone compare the crane position with the equipment zones in initIn, either to set the
 * five strPlcCD flags or to send zone entry and exit notices through OnOffTcEdit. Positions are
 * integers, and the labels show them divided by 1000. WorkBeep keeps the previous tong key in
 * strPreTongKey between calls, so it can only detect a key change across two or more calls.
 */
#pragma warning disable 1591

namespace CLTS
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data.OracleClient;
	using C1.Win.C1FlexGrid;

	/// <summary>
	/// HmiScreen에 대한 요약 설명입니다.
	/// </summary>
	public partial class HmiScreen : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes the current and gap readouts, colours the target labels and moves crDisp. It also
		/// sets Common.intGapDx and Common.m_bApproach, and the drawing at the end reads both. Any
		/// exception is logged under TASK and the rest of the update is skipped.
		/// </summary>
		public void NivigatorDisp()
		{
			try
			{
				// Becomes true only when DX and the DY of every grab named by strGRAB_USE_CLS are
				// all within the pick or put tolerance. It stamps the end of the move.
				bool bDxOnOff = true;

				// Each reading is divided by 1000 and shown with two decimals, so an intDX of
				// 12340 shows as "12.34".
				lbl_CRANE_LOCATION_NOW_DX.Text = (System.Convert.ToDouble(Common.intDX)/1000).ToString("#0.#0");
				lbl_CRANE_LOCATION_NOW_DY.Text = (System.Convert.ToDouble(Common.intDY)/1000).ToString("#0.#0");
				lbl_CRANE_LOCATION_NOW_DZ.Text = (System.Convert.ToDouble(Common.intDZ)/1000).ToString("#0.#0");
				lbl_CRANE_LOCATION_NOW_DY2.Text = (System.Convert.ToDouble(Common.intDY2)/1000).ToString("#0.#0");
				lbl_CRANE_LOCATION_NOW_DZ2.Text = (System.Convert.ToDouble(Common.intDZ2)/1000).ToString("#0.#0");
				// The weight gets one decimal, so 5260 shows as "5.3".
				lbl_NOW_JOB_LEN.Text = (System.Convert.ToDouble(Common.intWeight)/1000).ToString("#0.0");

				if(Common.strJobState == "up")
				{
					// Each gap is the target minus the current reading, so it is positive while
					// the crane is still short of the target.
					lbl_CRANE_LOCATION_GAP_DX.Text = (System.Convert.ToDouble(jisi.intUP_CVRING_ALW - Common.intDX)/1000).ToString("#0.#0");
					lbl_CRANE_LOCATION_GAP_DY.Text = (System.Convert.ToDouble(jisi.intUP_CSW_ALW1 - Common.intDY)/1000).ToString("#0.#0");
					lbl_CRANE_LOCATION_GAP_DZ.Text = (System.Convert.ToDouble(jisi.intUP_HEIT - Common.intDZ)/1000).ToString("#0.#0");
					lbl_CRANE_LOCATION_GAP_DY2.Text = (System.Convert.ToDouble(jisi.intUP_CSW_ALW2 - Common.intDY2)/1000).ToString("#0.#0");
					lbl_CRANE_LOCATION_GAP_DZ2.Text = (System.Convert.ToDouble(jisi.intUP_HEIT - Common.intDZ2)/1000).ToString("#0.#0");

					Common.intGapDx = jisi.intUP_CVRING_ALW - Common.intDX;

					// A gap of less than 9000 either way counts as approaching. For example, a
					// target of 50000 and a DX of 45000 give a gap of 5000, so the drawing below
					// is fed 5000 instead of 45000.
					if(System.Math.Abs(Common.intGapDx) < 9000)
					{
						Common.m_bApproach = true;
					}
					else
					{
						Common.m_bApproach = false;
					}

					if(Common.intDX <= intPickTolDxPlus && Common.intDX >= intPickTolDxMinus)
					{
						lbl_CRANE_LOCATION_TARGET_DX.BackColor = System.Drawing.Color.LightGreen;
					}
					else
					{
						lbl_CRANE_LOCATION_TARGET_DX.BackColor = System.Drawing.Color.White;
					}

					if(Common.intDY <= intPickTolDyPlus && Common.intDY >= intPickTolDyMinus)
					{
						lbl_CRANE_LOCATION_TARGET_DY.BackColor = System.Drawing.Color.LightGreen;
					}
					else
					{
						lbl_CRANE_LOCATION_TARGET_DY.BackColor = System.Drawing.Color.White;
					}

					if(Common.intDY2 <= intPickTolDyPlus2 && Common.intDY2 >= intPickTolDyMinus2)
					{
						lbl_CRANE_LOCATION_TARGET_DY2.BackColor = System.Drawing.Color.LightGreen;
					}
					else
					{
						lbl_CRANE_LOCATION_TARGET_DY2.BackColor = System.Drawing.Color.White;
					}

					// Uses the same DX tolerance as the colour above, so the green label and the
					// time stamp agree.
					if(Common.intDX <= intPickTolDxPlus && Common.intDX >= intPickTolDxMinus)
					{
						bDxOnOff = true;
					}
					else
					{
						bDxOnOff = false;
					}

					// "B" applies both checks, so with two grabs in use both DY and DY2 must be in
					// tolerance before the stamp is written.
					if(jisi.strGRAB_USE_CLS == "1" || jisi.strGRAB_USE_CLS == "B")
					{
						if(!(Common.intDY <= intPickTolDyPlus && Common.intDY >= intPickTolDyMinus))
						{
							bDxOnOff = false;
						}
					}

					if(jisi.strGRAB_USE_CLS == "2" || jisi.strGRAB_USE_CLS == "B")
					{
						if(!(Common.intDY2 <= intPickTolDyPlus2 && Common.intDY2 >= intPickTolDyMinus2))
						{
							bDxOnOff = false;
						}
					}

					// The time is written only while the field is empty, so it keeps the first
					// moment the crane came into tolerance and later passes leave it unchanged.
					if(OHC_UP_LOC_MOVE_ED_DT == "")
					{
						if(bDxOnOff)
						{
							OHC_UP_LOC_MOVE_ED_DT = DateTimeToString();
						}
					}

					// The height turns green at or below the target, because the gripper has to
					// come down to it.
					if(Common.intDZ <= jisi.intUP_HEIT)
					{
						lbl_CRANE_LOCATION_TARGET_DZ.BackColor = System.Drawing.Color.LightGreen;
					}
					else
					{
						lbl_CRANE_LOCATION_TARGET_DZ.BackColor = System.Drawing.Color.White;
					}

					// DZ2 is coloured only with two grabs, so with one grab its label keeps its
					// last colour.
					if(Common.intGrabNum == 2)
					{
						if(Common.intDZ2 <= jisi.intUP_HEIT)
						{
							lbl_CRANE_LOCATION_TARGET_DZ2.BackColor = System.Drawing.Color.LightGreen;
						}
						else
						{
							lbl_CRANE_LOCATION_TARGET_DZ2.BackColor = System.Drawing.Color.White;
						}
					}
				}

				else if(Common.strJobState == "down")
				{
					// The start of the set-down move is stamped on the first call in the down
					// state, before any tolerance check.
					if(OHC_DOWN_LOC_MOVE_ST_DT == "")
					{
						OHC_DOWN_LOC_MOVE_ST_DT = DateTimeToString();
					}

					lbl_CRANE_LOCATION_GAP_DX.Text = (System.Convert.ToDouble(jisi.intDOWN_CVRING_ALW - Common.intDX)/1000).ToString("#0.#0");
					lbl_CRANE_LOCATION_GAP_DY.Text = (System.Convert.ToDouble(jisi.intDOWN_CSW_ALW1 - Common.intDY)/1000).ToString("#0.#0");
					lbl_CRANE_LOCATION_GAP_DZ.Text = (System.Convert.ToDouble(jisi.intDOWN_HEIT - Common.intDZ)/1000).ToString("#0.#0");
					lbl_CRANE_LOCATION_GAP_DY2.Text = (System.Convert.ToDouble(jisi.intDOWN_CSW_ALW2 - Common.intDY2)/1000).ToString("#0.#0");
					lbl_CRANE_LOCATION_GAP_DZ2.Text = (System.Convert.ToDouble(jisi.intDOWN_HEIT - Common.intDZ2)/1000).ToString("#0.#0");

					Common.intGapDx = jisi.intDOWN_CVRING_ALW - Common.intDX;

					if(System.Math.Abs(Common.intGapDx) < 9000)
					{
						Common.m_bApproach = true;
					}
					else
					{
						Common.m_bApproach = false;
					}

					if(Common.intDX <= intPutTolDxPlus && Common.intDX >= intPutTolDxMinus)
					{
						lbl_CRANE_LOCATION_TARGET_DX.BackColor = System.Drawing.Color.LightGreen;
					}
					else
					{
						lbl_CRANE_LOCATION_TARGET_DX.BackColor = System.Drawing.Color.White;
					}

					if(Common.intDY <= intPutTolDyPlus && Common.intDY >= intPutTolDyMinus)
					{
						lbl_CRANE_LOCATION_TARGET_DY.BackColor = System.Drawing.Color.LightGreen;
					}
					else
					{
						lbl_CRANE_LOCATION_TARGET_DY.BackColor = System.Drawing.Color.White;
					}

					if(Common.intDY2 <= intPutTolDyPlus2 && Common.intDY2 >= intPutTolDyMinus2)
					{
						lbl_CRANE_LOCATION_TARGET_DY2.BackColor = System.Drawing.Color.LightGreen;
					}
					else
					{
						lbl_CRANE_LOCATION_TARGET_DY2.BackColor = System.Drawing.Color.White;
					}

					if(Common.intDX <= intPutTolDxPlus && Common.intDX >= intPutTolDxMinus)
					{
						bDxOnOff = true;
					}
					else
					{
						bDxOnOff = false;
					}

					if(jisi.strGRAB_USE_CLS == "1" || jisi.strGRAB_USE_CLS == "B")
					{
						if(!(Common.intDY <= intPutTolDyPlus && Common.intDY >= intPutTolDyMinus))
						{
							bDxOnOff = false;
						}
					}

					if(jisi.strGRAB_USE_CLS == "2" || jisi.strGRAB_USE_CLS == "B")
					{
						if(!(Common.intDY2 <= intPutTolDyPlus2 && Common.intDY2 >= intPutTolDyMinus2))
						{
							bDxOnOff = false;
						}
					}

					if(OHC_DOWN_LOC_MOVE_ED_DT == "")
					{
						if(bDxOnOff)
						{
							OHC_DOWN_LOC_MOVE_ED_DT = DateTimeToString();
						}
					}

					if(Common.intDZ <= jisi.intDOWN_HEIT)
					{
						lbl_CRANE_LOCATION_TARGET_DZ.BackColor = System.Drawing.Color.LightGreen;
					}
					else
					{
						lbl_CRANE_LOCATION_TARGET_DZ.BackColor = System.Drawing.Color.White;
					}

					if(Common.intGrabNum == 2)
					{
						if(Common.intDZ2 <= jisi.intDOWN_HEIT)
						{
							lbl_CRANE_LOCATION_TARGET_DZ2.BackColor = System.Drawing.Color.LightGreen;
						}
						else
						{
							lbl_CRANE_LOCATION_TARGET_DZ2.BackColor = System.Drawing.Color.White;
						}
					}
				}
				else if(Common.strJobState == "R?")
				{
					// In this state only the gaps to the pick target are shown, and the approach
					// left by an up or down job is dropped, so the drawing below uses the absolute
					// position.
					Common.m_bApproach = false;
					lbl_CRANE_LOCATION_GAP_DX.Text = (System.Convert.ToDouble(jisi.intUP_CVRING_ALW - Common.intDX)/1000).ToString("#0.#0");
					lbl_CRANE_LOCATION_GAP_DY.Text = (System.Convert.ToDouble(jisi.intUP_CSW_ALW1 - Common.intDY)/1000).ToString("#0.#0");
					lbl_CRANE_LOCATION_GAP_DZ.Text = (System.Convert.ToDouble(jisi.intUP_HEIT - Common.intDZ)/1000).ToString("#0.#0");
					lbl_CRANE_LOCATION_GAP_DY2.Text = (System.Convert.ToDouble(jisi.intUP_CSW_ALW2 - Common.intDY2)/1000).ToString("#0.#0");
					lbl_CRANE_LOCATION_GAP_DZ2.Text = (System.Convert.ToDouble(jisi.intUP_HEIT - Common.intDZ2)/1000).ToString("#0.#0");
				}
				else
				{
					// Any other state blanks the gaps and clears the approach, so the drawing
					// falls back to the absolute position.
					Common.m_bApproach = false;
					lbl_CRANE_LOCATION_GAP_DX.Text = "";
					lbl_CRANE_LOCATION_GAP_DY.Text = "";
					lbl_CRANE_LOCATION_GAP_DZ.Text = "";
					lbl_CRANE_LOCATION_GAP_DY2.Text = "";
					lbl_CRANE_LOCATION_GAP_DZ2.Text = "";
				}
				
				// One grab uses CraneMove with DX and DY. Any other grab count uses CraneMove2,
				// which also takes DY2.
				if(Common.intGrabNum == 1)
				{	
					if(!Common.m_bApproach)
					{
						crDisp.CraneMove(Common.intDX,Common.intDY,false);
					}
					else
					{
						crDisp.CraneMove(Common.intGapDx,Common.intDY,false);
					}
				}

				else
				{
					if(!Common.m_bApproach)
					{
						crDisp.CraneMove2(Common.intDX,Common.intDY,Common.intDY2,false);
					}
					else
					{
						crDisp.CraneMove2(Common.intGapDx,Common.intDY,Common.intDY2,false);
					}
				}
			}
			catch(Exception e)
			{
				strLogMsg = "NivigatorDisp()메서드 Exception Message[" + e.Message.ToString() + "] ";
				log.LogErrorWrite(TASK, strLogMsg);
			}
		}

		/// <summary>
		/// Interpolates the tong height linearly from the first material width, with intMaxwidth
		/// mapped to intMaxTong and intMinwidth mapped to intMinTong. For example, tongs of 100 and
		/// 300 with widths of 2000 and 1000 give 200(-500)/(-1000)+100 = 200 for a width of 1500.
		/// Any exception is logged and 0 is returned.
		/// </summary>
		private int TongHeight()
		{
			int intReturn = 0;
			
			try
			{
				intReturn = System.Convert.ToInt32((( intMinTong - intMaxTong ) * ( jisi.dblMAT_WTH[0] - intMaxwidth ) / ( intMinwidth - intMaxwidth ) + intMaxTong ));
			}
			catch(Exception e)
			{
				strLogMsg = "TongHeight()메서드 Exception Message[" + e.Message.ToString() + "] ";
				log.LogErrorWrite(TASK, strLogMsg);
			}

			return intReturn;
		}

		/// <summary>
		/// Runs the automatic tong logic and the target blink for the current job state. On a key
		/// change it latches the gripper height, and once the gripper has moved far enough from
		/// that height it calls KeyEdit. Each pass that reaches the end stores the current tong key
		/// so the next call can see the change.
		/// </summary>
		public void WorkBeep()
		{

			// The counter rises on every call. Once it passes 4, it resets to zero only when the
			// tong is in auto mode with key "0", the load cell is in use and reads over 5000
			// during an up or down job, and the weight lies outside target minus dblLoadTolMinus
			// to target plus dblLoadTolPlus. For example, with a target of 20000 and tolerances of
			// 500, a reading of 19000 resets it.
			intLoadErrorCnt += 1;

			if(intLoadErrorCnt > 4)
			{
				if(Common.dblLoadCell > 5000 && Common.bLoadCellUsed && Common.strTongMode.Equals("A") && Common.strTongKey.Equals("0"))
				{
					if(Common.strJobState == "up" || Common.strJobState == "down")
					{
						if(Common.dblLoadCell < jisi.intCR_INDI_T_WGT - Common.dblLoadTolMinus || 
							Common.dblLoadCell > jisi.intCR_INDI_T_WGT + Common.dblLoadTolPlus)
						{
							intLoadErrorCnt = 0;
						}
					}
				}
			}

			if( Common.strJobState == "up" )
			{
				//자동권상
				if(jisi.strUP_LOAD_LOC.Equals("0000000000"))
				{
					targetCr.WaitDisp();
					return;
				}

				// The automatic pick-up runs only while both DX and DY are inside the pick
				// tolerance.
				if(Common.intDX <= intPickTolDxPlus && Common.intDX >= intPickTolDxMinus && Common.intDY <= intPickTolDyPlus && Common.intDY >= intPickTolDyMinus) 
				{
					if(Common.bDzOnOff && Common.bDzStat && Common.strTongMode.Equals("A") && !Common.bPickPutUsed)
					{
						if(strPreTongKey.Equals("1") && Common.strTongKey.Equals("0"))
						{
							// Refreshes the readouts first, so the height latched next matches
							// what is on screen.
							NivigatorDisp();			//지정위치 순간 거리 묻음(위치 튀쳐 나오던 현상 방지)

							// Latch the gripper height when the tong key goes from "1" to "0";
							// auto pick-up below measures the rise from this height.
							intTongOnOffDz = Common.intDZ;

							strLogMsg = "자동권상 통ON->OFF 높이[" + intTongOnOffDz.ToString() + "]";
							log.LogWrite(TASK, strLogMsg);
						}

						// Example: with the height latched at 1000 and intTongPickDz at 300, a DZ
						// of 1400 is a rise of 400, so the weight is checked here and KeyEdit may
						// follow below.
						if(Common.bLoadCellUsed && (Common.intDZ - intTongOnOffDz) > intTongPickDz)
						{
							if(Common.dblLoadCell < jisi.intCR_INDI_T_WGT - Common.dblLoadTolMinus || 
								Common.dblLoadCell > jisi.intCR_INDI_T_WGT + Common.dblLoadTolPlus)
							{
								// 99999 blocks auto pick-up because the check below skips KeyEdit
								// while it holds. A weight outside target plus or minus tolerance
								// blocks it until the next ON-to-OFF key edge above.
								intTongOnOffDz = 99999;
							}
						}

						if(Common.strTongKey.Equals("0") && intTongOnOffDz != 99999 && (Common.intDZ - intTongOnOffDz) > intTongPickDz)
						{
							strLogMsg = "자동권상 처리 높이[" + Common.intDZ.ToString() + "]";
							log.LogWrite(TASK, strLogMsg);

							KeyEdit("0", true);
						}
					}

					// Inside the tolerance the mark alternates between on and off on each call,
					// which makes it blink. Outside the tolerance the branch below keeps it
					// steadily on.
					if(!bPickBlink)
					{
						targetCr.PickDisp(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW1, true, jisi.intCR_INDI_T_SHT);
						bPickBlink = true;
					}
					else
					{
						targetCr.PickDisp(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW1, false, jisi.intCR_INDI_T_SHT);
						bPickBlink = false;
					}

					// The second pick mark is drawn only with two grabs and keeps its own blink
					// state in bPickBlink2.
					if(Common.intGrabNum == 2)
					{
						if(!bPickBlink2)
						{
							targetCr.PickDisp2(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW2, true, jisi.intCR_INDI_T_SHT);
							bPickBlink2 = true;
						}
						else
						{
							targetCr.PickDisp2(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW2, false, jisi.intCR_INDI_T_SHT);
							bPickBlink2 = false;
						}
					}
				}
				else
				{
					targetCr.PickDisp(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW1, true, jisi.intCR_INDI_T_SHT);
					
					if(Common.intGrabNum == 2)
					{
						targetCr.PickDisp2(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW2, true, jisi.intCR_INDI_T_SHT);
					}
				}
			}
			//자동권하
			else if( Common.strJobState == "down" )
			{
				// Set-down mirrors pick-up with the put tolerances and the opposite key change,
				// "0" to "1", but it has no load-cell weight check.
				if(jisi.strDOWN_LOAD_LOC.Equals("0000000000"))
				{
					targetCr.WaitDisp();
					return;
				}

				if(Common.intDX <= intPutTolDxPlus && Common.intDX >= intPutTolDxMinus && Common.intDY <= intPutTolDyPlus && Common.intDY >= intPutTolDyMinus) 
				{
					if(Common.bDzOnOff && Common.bDzStat && Common.strTongMode.Equals("A") && !Common.bPickPutUsed)
					{
						if(strPreTongKey.Equals("0") && Common.strTongKey.Equals("1"))
						{
							NivigatorDisp();			//지정위치 순간 거리 묻음(위치 튀쳐 나오던 현상 방지)

							// Latch the gripper height when the tong key goes from "0" to "1".
							// Auto set-down below measures travel from this height.
							intTongOnOffDz = Common.intDZ;

							strLogMsg = "자동권하 통OFF->ON 높이[" + intTongOnOffDz.ToString() + "]";
							log.LogWrite(TASK, strLogMsg);
						}

						// Example: with the height latched at 2000 and intTongPutDz at 200,
						// KeyEdit("1", true) is called once DZ goes over 2200.
						if(Common.strTongKey.Equals("1") && intTongOnOffDz != 99999 && (Common.intDZ - intTongOnOffDz) > intTongPutDz)
						{
							strLogMsg = "자동권하 처리 높이[" + Common.intDZ.ToString() + "]";
							log.LogWrite(TASK, strLogMsg);

							KeyEdit("1", true);
						}
					}

					if(!bPutBlink)
					{
						targetCr.PutDisp(jisi.intDOWN_CVRING_ALW, jisi.intDOWN_CSW_ALW1, true);
						bPutBlink = true;
					}
					else
					{
						targetCr.PutDisp(jisi.intDOWN_CVRING_ALW, jisi.intDOWN_CSW_ALW1, false);
						bPutBlink = false;
					}

					if(Common.intGrabNum == 2)
					{
						if(!bPutBlink2)
						{
							targetCr.PutDisp2(jisi.intDOWN_CVRING_ALW, jisi.intDOWN_CSW_ALW2, true);
							bPutBlink2 = true;
						}
						else
						{
							targetCr.PutDisp2(jisi.intDOWN_CVRING_ALW, jisi.intDOWN_CSW_ALW2, false);
							bPutBlink2 = false;
						}
					}
				}
				else
				{
					targetCr.PutDisp(jisi.intDOWN_CVRING_ALW, jisi.intDOWN_CSW_ALW1, true);
					
					if(Common.intGrabNum == 2)
					{
						targetCr.PutDisp2(jisi.intDOWN_CVRING_ALW, jisi.intDOWN_CSW_ALW2, true);
					}
				}
			}
			else if( Common.strJobState == "R?" )
			{
				// Shows the ready mark at the pick target. With two grabs a second call uses the
				// DY2 target.
				targetCr.ReadyDisp(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW1, true);

				if(Common.intGrabNum == 2)
				{
					targetCr.ReadyDisp(jisi.intUP_CVRING_ALW, jisi.intUP_CSW_ALW2, true);
				}
			}
			else
			{
				targetCr.WaitDisp();
			}
			
			// Stores the key for the next call's change check.
			strPreTongKey = Common.strTongKey;
		}

		/// <summary>
		/// Sets the five strPlcCD flags and the place and log text from the position of the crane
		/// relative to the equipment zones whose code has "PU" at index 2. It then either clears
		/// the flags or sounds voice 12 in a repeating cycle, depending on the zone status and the
		/// job location.
		/// </summary>
		public void CheckImpactZone()
		{
			string strCheckData;
			string strSearchCd = "";
			
			if(Common.strJobState == "up")
			{
				strCheckData = jisi.strUP_LOAD_LOC;
			}
			else if(Common.strJobState == "down")
			{
				strCheckData = jisi.strDOWN_LOAD_LOC;
			}
			else
			{
				// Eight spaces let the Substring calls below run even when no up or down job is
				// active.
				strCheckData = "        ";
			}

			if("PU" == strCheckData.Substring(2, 2))
			{
				//상차 장비 설비코드 참조
				m_nIR_gbn = 4;
				strSearchCd = strCheckData;
			}

			// The zone index from this lookup is kept only if the loop below finds no zone; the
			// loop replaces it with the matched index.
			int step = SeekMachineZone(strSearchCd);
			int target = 0;

			if(target != 1)
			{
				for(int i = 0; i < m_nYardZoneCount; i++)
				{
					if(initIn.IL_EQP_CD[i].Substring(2, 2) == "PU")
					{
						// Inside the zone rectangle, with inclusive bounds, is the stop zone. CD4
						// or CD5 is set from IL_SIDE, with "R" setting CD5 and any other side
						// setting CD4, and an equipment code of "PUP5" forces CD5 and uses zone 1
						// for the status check.
						if(Common.intDX >= System.Convert.ToInt32(initIn.CROSS_CRD_START[i]) && Common.intDX <= System.Convert.ToInt32(initIn.CROSS_CRD_END[i]) && 
							Common.intDY >= System.Convert.ToInt32(initIn.FORWARD_CRD_START[i]) && Common.intDY <= System.Convert.ToInt32(initIn.FORWARD_CRD_END[i]))
						{
							Common.strPlcCD1 = "0";
							Common.strPlcCD2 = "0";
							Common.strPlcCD3 = "0";
							Common.strPlcCD4 = "0";
							Common.strPlcCD5 = "0";

							if(initIn.IL_SIDE[i]  == "R")
							{
								Common.strPlcCD4 = "0";
								Common.strPlcCD5 = "1";
							}
							else
							{
								Common.strPlcCD4 = "1";
								Common.strPlcCD5 = "0";
							}
						
							target = 1;
							step = i;
							
							if(initIn.IL_EQP_CD[i].Substring(2, 4) == "PUP5")
							{
								Common.strPlcCD4 = "0";
								Common.strPlcCD5 = "1";
								step = 1;
							}

							Common.strPlcCDPlace = "정지구간";
							Common.strPlcCDLog = initIn.IL_EQP_CD[i] + " 정지구간 " + initIn.CROSS_CRD_START[i] + "~" + initIn.CROSS_CRD_END[i] +
								" 진입 (위치:" + Common.intDX + "," + Common.intDY + ")";

							break;
						}
						else if(Common.intDX > (System.Convert.ToInt32(initIn.CROSS_CRD_START[i]) - System.Convert.ToInt32(initIn.CROSS_CRD_OFFSET[i])) && 
							Common.intDX < System.Convert.ToInt32(initIn.CROSS_CRD_START[i]) && 
							Common.intDY > (System.Convert.ToInt32(initIn.FORWARD_CRD_START[i]) - System.Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[i])) && 
							Common.intDY < (System.Convert.ToInt32(initIn.FORWARD_CRD_END[i]) + System.Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[i])) &&
							initIn.IL_SIDE[i] == "R")
						{
							Common.strPlcCD1 = "0";
							Common.strPlcCD2 = "0";
							Common.strPlcCD3 = "1";
							Common.strPlcCD4 = "0";
							Common.strPlcCD5 = "0";
							
							target = 1;
							step = i;
							
							Common.strPlcCDPlace = "감속구간";
							Common.strPlcCDLog = initIn.IL_EQP_CD[i] + " L감속구간 " +
								(System.Convert.ToInt32(initIn.CROSS_CRD_START[i]) - System.Convert.ToInt32(initIn.CROSS_CRD_OFFSET[i])) + "~" + 
								initIn.CROSS_CRD_START[i] + " 진입 (위치:" + Common.intDX + "," + Common.intDY + ")";

							break;
						}
						else if(Common.intDX < (System.Convert.ToInt32(initIn.CROSS_CRD_END[i]) + System.Convert.ToInt32(initIn.CROSS_CRD_OFFSET[i])) && 
							Common.intDX > System.Convert.ToInt32(initIn.CROSS_CRD_END[i]) && 
							Common.intDY > (System.Convert.ToInt32(initIn.FORWARD_CRD_START[i]) - System.Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[i])) && 
							Common.intDY < (System.Convert.ToInt32(initIn.FORWARD_CRD_END[i]) + System.Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[i])) &&
							initIn.IL_SIDE[i] == "L")
						{
							Common.strPlcCD1 = "0";
							Common.strPlcCD2 = "1";
							Common.strPlcCD3 = "0";
							Common.strPlcCD4 = "0";
							Common.strPlcCD5 = "0";
							
							target = 1;
							step = i;
							
							Common.strPlcCDPlace = "감속구간";
							Common.strPlcCDLog = initIn.IL_EQP_CD[i] + " R감속구간 " + initIn.CROSS_CRD_END[i] + "~" +
								(System.Convert.ToInt32(initIn.CROSS_CRD_END[i]) + System.Convert.ToInt32(initIn.CROSS_CRD_OFFSET[i])) +
								" 진입 (위치:" + Common.intDX + "," + Common.intDY + ")";

							break;
						}
						else
						{
							// A zone with no match sets the normal flags but does not break, so
							// the next "PU" zone is still checked and the last one checked
							// decides.
							Common.strPlcCD1 = "1";
							Common.strPlcCD2 = "0";
							Common.strPlcCD3 = "0";
							Common.strPlcCD4 = "0";
							Common.strPlcCD5 = "0";
							
							Common.strPlcCDPlace = "정상구간";
							Common.strPlcCDLog = "정상구간 진입 (위치:" + Common.intDX + "," + Common.intDY + ")";
						}
					}
				}
			}
			
			// Example of the alarm cycle: the voice plays when the count is 0, the count then goes
			// up to 5, returns to 0, and the voice plays again, so it sounds once every five calls
			// while the crane is in the zone.
			if(target == 1)
			{
				// For a "PU" job location, a zone status of "L" clears all flags without sounding
				// the alarm, and any other status clears only CD1 and sounds the alarm.
				if(strCheckData.Substring(2, 2) == "PU")
				{
					if(initIn.IL_STATUS[step] != "L")
					{
						Common.strPlcCD1 = "0";

						if(intAlramCount == 0)
						{
							vs.VoiceOutPut(12);
						}

						intAlramCount += 1;

						if(intAlramCount > 4)
						{
							intAlramCount = 0;
						}
					}
					else
					{
						Common.strPlcCD1 = "0";
						Common.strPlcCD2 = "0";
						Common.strPlcCD3 = "0";
						Common.strPlcCD4 = "0";
						Common.strPlcCD5 = "0";
					}
				}
				else
				{
					Common.strPlcCD1 = "0";

					if(intAlramCount == 0)
					{
						vs.VoiceOutPut(12);
					}
					
					intAlramCount += 1;

					if(intAlramCount > 4)
					{
						intAlramCount = 0;
					}
				}
			}
			else
			{
				// No matching zone restores the normal flags and resets the alarm count, so the
				// next entry sounds at once.
				Common.strPlcCD1 = "1";
				Common.strPlcCD2 = "0";
				Common.strPlcCD3 = "0";
				Common.strPlcCD4 = "0";
				Common.strPlcCD5 = "0";
				
				intAlramCount = 0;
			}
		}

		/// <summary>
		/// Sends a zone entry or exit notice through OnOffTcEdit for the zone that matches the job
		/// location. Entry sends code 1 and exit sends code 2. Per-zone counters allow three
		/// successful sends for each entry or exit.
		/// </summary>
		private void CheckIrYardZone()
		{
			string strCheckData;
			string strTmpData;
			int step;
			int nRes = 0;
			int nSendRes = 0;

			if(Common.strJobState == "up")
			{
				strCheckData = jisi.strUP_LOAD_LOC;
			}
			else if(Common.strJobState == "down")
			{
				strCheckData = jisi.strDOWN_LOAD_LOC;
			}
			else
			{
				strCheckData = "        ";
			}

			// "DAPU02" and "DART02" both look up zone "DAPU02" with m_nIR_gbn set to 0. "DAPU01"
			// looks up the full location with m_nIR_gbn set to 1. Any other location sets
			// m_nIR_gbn to -1 and sends nothing.
			if("DAPU02" == strCheckData.Substring(0, 6))
			{
				m_nIR_gbn = 0;
				strTmpData = "DAPU02";
			}
			else if("DAPU01" == strCheckData.Substring(0, 6))
			{
				m_nIR_gbn = 1;
				strTmpData = strCheckData;
			}
			else if("DART02" == strCheckData.Substring(0, 6))
			{
				m_nIR_gbn = 0;
				strTmpData = "DAPU02";
			}
			else
			{
				m_nIR_gbn = -1;
				return;
			}

			step = SeekMachineZone(strTmpData);

			// An unknown zone returns without sending and leaves both counters unchanged.
			if(step == -1)
			{
				return;
			}

			// The zone counts as occupied when the crane is strictly inside the rectangle widened
			// by the offsets on all four sides.
			if(Common.intDX > (System.Convert.ToInt32(initIn.CROSS_CRD_START[step]) - System.Convert.ToInt32(initIn.CROSS_CRD_OFFSET[step])) && 
				Common.intDX < (System.Convert.ToInt32(initIn.CROSS_CRD_END[step]) + System.Convert.ToInt32(initIn.CROSS_CRD_OFFSET[step])) && 
				Common.intDY > (System.Convert.ToInt32(initIn.FORWARD_CRD_START[step]) - System.Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[step])) &&
				Common.intDY < (System.Convert.ToInt32(initIn.FORWARD_CRD_END[step]) + System.Convert.ToInt32(initIn.FORWARD_CRD_OFFSET[step])))
			{
				nRes = 1;
			}
			else
			{
				nRes = 0;
			}

			if(nRes == 1)
			{
				if(initIn.IL_STATUS[step] != "L")
				{
					// A count of 3 or more leaves nSendRes at 0, so the count stops growing. Only
					// a result of 1 counts as a send, so a failed send is retried on the next
					// call.
					if(intILSendIncount[step] < 3)
					{
						nSendRes = OnOffTcEdit(step, 1, m_nIR_gbn);
					}

					if(nSendRes == 1)
					{
						intILSendIncount[step] += 1;
					}
				}

				// Resetting the exit count on each pass inside lets a later exit send again.
				intILSendOutcount[step] = 0;
			}
			else
			{
				// Outside the zone, a status other than "R" sends code 2, mirroring entry, and
				// resets the entry count.
				if(initIn.IL_STATUS[step] != "R")
				{
					if(intILSendOutcount[step] < 3)
					{
						nSendRes = OnOffTcEdit(step, 2, m_nIR_gbn);
					}

					if(nSendRes == 1)
					{
						intILSendOutcount[step] += 1;
					}
				}

				intILSendIncount[step] = 0;
			}
		}

		/// <summary>
		/// Acts on the code typed in textBox1. "3" and "4" move the current position onto the pick
		/// or put target, and both heights take the single target height. "5" plays voice 1, "9"
		/// opens a CommStat window, "1" and "2" do nothing, and any other text shows a formatted
		/// sample value.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if(textBox1.Text == "3")
			{
				Common.intDX = jisi.intUP_CVRING_ALW;
				Common.intDY = jisi.intUP_CSW_ALW1;
				Common.intDZ = jisi.intUP_HEIT;
				Common.intDY2 = jisi.intUP_CSW_ALW2;
				Common.intDZ2 = jisi.intUP_HEIT;
			}
			else if(textBox1.Text == "4")
			{
				Common.intDX = jisi.intDOWN_CVRING_ALW;
				Common.intDY = jisi.intDOWN_CSW_ALW1;
				Common.intDZ = jisi.intDOWN_HEIT;
				Common.intDY2 = jisi.intDOWN_CSW_ALW2;
				Common.intDZ2 = jisi.intDOWN_HEIT;
			}
			else if(textBox1.Text == "5")
			{
				vs.VoiceOutPut(1);
			}
			else if(textBox1.Text == "9")
			{
				System.Windows.Forms.Form commStat = new CommStat(this);
				commStat.Show();
			}
			else if(textBox1.Text != "1" && textBox1.Text != "2")
			{
				string strResLoadCell = "-001.5";

				// "-001.5" becomes -1500. The format gives "-0001500", and keeping the last seven
				// characters gives "0001500", dropping the sign, so the padding that follows
				// changes nothing.
				int nResLoadCell = System.Convert.ToInt32(System.Convert.ToDouble(strResLoadCell) * 1000);
				
				strResLoadCell = String.Format("{0,7:0000000}", nResLoadCell);
				strResLoadCell = strResLoadCell.Substring(strResLoadCell.Length - 7, 7);
				strResLoadCell = strResLoadCell.PadLeft(7, '0');

				System.Windows.Forms.MessageBox.Show(strResLoadCell);
			}
		}
	}
}
