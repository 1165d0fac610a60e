/*
 * Shows crane work orders and equipment status on the operator screen by copying fields from
 * shared records into grid cells and labels. JisiDisp reads the jisi order record. It fills the
 * schedule grid and the yard layout labels, picking the layout from the pick-up or set-down state
 * in Common.strJobState. It then stores that state from the operation type and, for pick-up and
 * set-down orders, fills in the order details, the tolerance bands, timestamps and a voice prompt.
 * Set_TongStates shows the tong controller's mode and status fields, but only while
 * Common.bSbPlcStat is set. EqCrStatDisp turns an interlock reply in stat into label, voice and
 * per-zone send counters.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Diagnostics;
using C1.Win.C1FlexGrid;
using System.Media;
using System.Diagnostics;
using System.Threading;

namespace CLTS
{
    public partial class HmiScreen : System.Windows.Forms.Form
    {

		/// <summary>
		/// Fills every order-related control from jisi. Any exception, such as a location string
		/// shorter than eight characters or one with non-digit column characters, goes to the catch
		/// at the end. That logs it and skips every step after the one that failed.
		/// </summary>
		public void JisiDisp()
		{
			string strTemp;
			int i;
			
			try
			{
				
				
				// Grid row 1 holds the first sheet of the order, with the sequence number in
				// column 0 and the order's IDs and locations in columns 1 to 6.
				GridSchJisi.SetData(1, 0, 1);
				GridSchJisi.SetData(1, 1, jisi.strCR_OP_INDI_ID);
				GridSchJisi.SetData(1, 2, jisi.strUP_LOAD_LOC);
				GridSchJisi.SetData(1, 3, jisi.strDOWN_LOAD_LOC);
				GridSchJisi.SetData(1, 4, jisi.strMATL_NO[0]);
				GridSchJisi.SetData(1, 5, jisi.strSCHE_CD);
				GridSchJisi.SetData(1, 6, jisi.strSCHE_CD);
					
				
				// Sheets 1 to 4 go into grid rows 2 to 5 and fill only the sequence and material
				// columns. The loop stops at the first blank material number, so an order with two
				// sheets fills rows 1 and 2 only.
				for(i=1;i<5;i++)
				{					
					if (jisi.strMATL_NO[i].Trim() == "")
					{
						break;
					}
					GridSchJisi.SetData(i+1, 0, i+1);
					GridSchJisi.SetData(i+1, 4, jisi.strMATL_NO[i]);
					// On a set-down with piling group H, each extra sheet row shows a fixed prompt
					// in the unload column instead of a location.
					if (Common.strJobState == "down" && jisi.strYD_PILING_GP == "H")
					{
						GridSchJisi.SetData(i+1, 3, "권하 베드 선택");
					}
				}
				
				// strTemp starts at the first entry's layer, so entry 0 never advances the row
				// counter and the first layer is drawn in layout row 0. In any state other than up
				// or down it stays empty and the loop below draws nothing.
				strTemp = "";
				if (Common.strJobState == "up")
				{
					strTemp = jisi.strYD_FROM_LAYER[0];
				}
				else if (Common.strJobState == "down")
				{
					strTemp = jisi.strYD_TO_LAYER[0];
				}
				
				int lngRow = 0;
				// The layout branch uses the strJobState that TcpRecv set from this order's
				// strOP_TP before the call; the assignment further down gives the same state.
				for(i=0;i<10;i++)
				{
				    // Each entry lands on a label at index lngRow*5 + (col*2 - 2), where col is
				    // the two digits at positions 6-7 of its location. For example, column 03 in
				    // layout row 1 gives 5 + 4 = label 9. A new layout row starts each time the
				    // layer differs from that of the entry before it. The loop ends at the first
				    // blank location or after ten entries.
				    if (Common.strJobState == "down")
					{
						if (jisi.strYD_TO_LOC[i].Trim() == "")
						{
							break;
						}
						if (strTemp != jisi.strYD_TO_LAYER[i])
						{
							lngRow = lngRow + 1;
							strTemp = jisi.strYD_TO_LAYER[i];
						}
						// Statuses C, U, D and N each paint one label in a different color. C
						// shows the steel number, U and D show the location itself, and N shows a
						// red X. Any other status paints nothing.
						if (jisi.strYD_TO_STAT[i] == "C")
						{
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.DimGray;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Text = jisi.strYD_TO_STL_NO[i];
						}
						else if (jisi.strYD_TO_STAT[i] == "U")
						{
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.DarkGray;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Text = jisi.strYD_TO_LOC[i];
						}
						else if (jisi.strYD_TO_STAT[i] == "D")
						{
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.DarkCyan;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Text = jisi.strYD_TO_LOC[i];
						}
						else if (jisi.strYD_TO_STAT[i] == "V")
						{
							// A V entry takes its color from the label two slots back, which is
							// the previous column's label at col*2 - 4. It then paints its own
							// label and the slot between them in that color. For column 02 in row
							// 0 it reads label 0 and paints labels 2 and 1. If the previous label
							// has none of the three colors, nothing is painted.
							if (lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 4)].BackColor == System.Drawing.Color.DimGray)
							    {
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.DimGray;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Text = jisi.strYD_TO_STL_NO[i];
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 3)].BackColor = System.Drawing.Color.DimGray;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 3)].Visible = true;
							    }
							    else if (lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 4)].BackColor == System.Drawing.Color.DarkGray)
							    {
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.DarkGray;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Text = jisi.strYD_TO_STL_NO[i];
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 3)].BackColor = System.Drawing.Color.DarkGray;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 3)].Visible = true;
							    }
							    else if (lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 4)].BackColor == System.Drawing.Color.DarkCyan)
							    {
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.DarkCyan;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Text = jisi.strYD_TO_STL_NO[i];
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 3)].BackColor = System.Drawing.Color.DarkCyan;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 3)].Visible = true;
							    }
						}
						else if (jisi.strYD_TO_STAT[i] == "N")
						{
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.Red;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_TO_LOC[i].Substring(6, 2)) * 2) - 2)].Text = "X";
						}						
					}
					else if (Common.strJobState == "up")
					{
						if (jisi.strYD_FROM_LOC[i].Trim() == "")
						{
							break;
						}
						// The pick-up layout repeats the set-down rules using the FROM fields,
						// except that a U entry shows the steel number rather than the location.
						if (strTemp != jisi.strYD_FROM_LAYER[i])
						{
							lngRow = lngRow + 1;
							strTemp = jisi.strYD_FROM_LAYER[i];
						}
						if (jisi.strYD_FROM_STAT[i] == "C")
						{
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.DimGray;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Text = jisi.strYD_FROM_STL_NO[i];
						}
						else if (jisi.strYD_FROM_STAT[i] == "U")
						{
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.DarkGray;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Text = jisi.strYD_FROM_STL_NO[i];
						}
						else if (jisi.strYD_FROM_STAT[i] == "D")
						{
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.DarkCyan;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
							// As in the set-down layout, a D entry shows its own location.
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Text = jisi.strYD_FROM_LOC[i];
						}
						else if (jisi.strYD_FROM_STAT[i] == "V")
						{
							if (lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 4)].BackColor == System.Drawing.Color.DimGray)
							    {
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.DimGray;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Text = jisi.strYD_FROM_STL_NO[i];
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 3)].BackColor = System.Drawing.Color.DimGray;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 3)].Visible = true;
							    }
							    else if (lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 4)].BackColor == System.Drawing.Color.DarkGray)
							    {
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.DarkGray;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Text = jisi.strYD_FROM_STL_NO[i];
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 3)].BackColor = System.Drawing.Color.DarkGray;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 3)].Visible = true;
							    }
							    else if (lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 4)].BackColor == System.Drawing.Color.DarkCyan)
							    {
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.DarkCyan;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Text = jisi.strYD_FROM_STL_NO[i];
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 3)].BackColor = System.Drawing.Color.DarkCyan;
								    lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 3)].Visible = true;
							    }
						}
						else if (jisi.strYD_FROM_STAT[i] == "N")
						{
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].BackColor = System.Drawing.Color.Red;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Visible = true;
							lblblock[(lngRow * 5) + ((Convert.ToInt32(jisi.strYD_FROM_LOC[i].Substring(6, 2)) * 2) - 2)].Text = "X";
						}						
					}
				}
			
			    // The radio button whose number matches digits 6-7 of the unload location (01 to
			    // 03) gets focus. Any other value leaves focus where it was.
			    if (jisi.strDOWN_LOAD_LOC.Substring(6, 2) == "01")
				{
					radioButton1.Focus();
				}
				else if (jisi.strDOWN_LOAD_LOC.Substring(6, 2) == "02")
				{
					radioButton2.Focus();
				}
				else if (jisi.strDOWN_LOAD_LOC.Substring(6, 2) == "03")
				{
					radioButton3.Focus();
				}			
				// The piling group picks the job-type banner. H and P each have their own text and
				// color, while N and any unknown value get the same plain text on white.
				if (jisi.strYD_PILING_GP == "P")
				{
					lbl_TR_STOP_LOC.Text = "파일링 작업";
					lbl_TR_STOP_LOC.BackColor = System.Drawing.Color.OrangeRed;
				}
				else if (jisi.strYD_PILING_GP == "H")
				{
					lbl_TR_STOP_LOC.Text = "횡행 작업";
					lbl_TR_STOP_LOC.BackColor = System.Drawing.Color.Orange;
				}
				else if (jisi.strYD_PILING_GP == "N")
				{
					lbl_TR_STOP_LOC.Text = "일반작업";
					lbl_TR_STOP_LOC.BackColor = System.Drawing.Color.White;
				}
				else
				{
					lbl_TR_STOP_LOC.Text = "일반작업";
					lbl_TR_STOP_LOC.BackColor = System.Drawing.Color.White;
				}
				// Operation types 1 and W are pick-ups, and types 2 and 3 are set-downs. Types 4 and C
				// set the state to wait. Any other type leaves the state as it was. These last
				// three cases return here, so the order labels, tolerances, timestamps, voice and
				// grab highlight below are not refreshed.
				if (jisi.strOP_TP == "1" || jisi.strOP_TP == "W")
				{
					// Pick-up targets come from the UP fields, divided by 1000 and shown with two
					// decimals. For example, 1234 is shown as 1.23. Both height labels show the
					// same UP height.
					Common.strJobState = "up";
					log.EventMsg("1000");
					msgSet(Common.EventMsg1, "S");
				    lbl_CRANE_LOCATION_TARGET_DX.Text = String.Format("{0:#0.#0}",Convert.ToDouble(jisi.intUP_CVRING_ALW)/1000);
					lbl_CRANE_LOCATION_TARGET_DY.Text = String.Format("{0:#0.#0}",Convert.ToDouble(jisi.intUP_CSW_ALW1)/1000);
					lbl_CRANE_LOCATION_TARGET_DZ.Text = String.Format("{0:#0.#0}",Convert.ToDouble(jisi.intUP_HEIT)/1000);
					lbl_CRANE_LOCATION_TARGET_DY2.Text = String.Format("{0:#0.#0}",Convert.ToDouble(jisi.intUP_CSW_ALW2)/1000);
					lbl_CRANE_LOCATION_TARGET_DZ2.Text = String.Format("{0:#0.#0}",Convert.ToDouble(jisi.intUP_HEIT)/1000);
				}
				else if (jisi.strOP_TP == "2" || jisi.strOP_TP == "3")
				{
					// Set-down shows the DOWN counterparts in the same way. Because the state is
					// stored here, the next call draws the layout in set-down mode.
					Common.strJobState = "down";
					log.EventMsg("1001");
					msgSet(Common.EventMsg1, "S");
					lbl_CRANE_LOCATION_TARGET_DX.Text = String.Format("{0:#0.#0}",Convert.ToDouble(jisi.intDOWN_CVRING_ALW)/1000);
					lbl_CRANE_LOCATION_TARGET_DY.Text = String.Format("{0:#0.#0}",Convert.ToDouble(jisi.intDOWN_CSW_ALW1)/1000);
					lbl_CRANE_LOCATION_TARGET_DZ.Text = String.Format("{0:#0.#0}",Convert.ToDouble(jisi.intDOWN_HEIT)/1000);
					lbl_CRANE_LOCATION_TARGET_DY2.Text = String.Format("{0:#0.#0}",Convert.ToDouble(jisi.intDOWN_CSW_ALW2)/1000);
					lbl_CRANE_LOCATION_TARGET_DZ2.Text = String.Format("{0:#0.#0}",Convert.ToDouble(jisi.intDOWN_HEIT)/1000);
				}
				else if (jisi.strOP_TP == "4")
				{
					Common.strJobState = "wait";
					log.EventMsg("1021");
					msgSet(Common.EventMsg1, "S");
					return;
				}
				else if (jisi.strOP_TP == "C")
				{
					Common.strJobState = "wait";
					log.EventMsg("1022");
					msgSet(Common.EventMsg1, "S");
					return;
				}
				else
				{
					log.EventMsg("1023");
					msgSet(Common.EventMsg1, "S");
					return;
				}
				// Reached only for pick-up and set-down orders, after Common.strJobState has been
				// updated.
				Set_btnUpDown_Color();
				
				lbl_NOW_JOB_NAME.Text = jisi.strSCHE_NAME.Trim();
				lbl_NEXT_JOB_NAME.Text = jisi.strNEXT_SCHE_NAME.Trim();
				lbl_NOW_JOB_UP.Text = jisi.strUP_LOAD_LOC;
				lbl_NOW_JOB_DOWN.Text = jisi.strDOWN_LOAD_LOC;
				lbl_NEXT_JOB_UP.Text = jisi.strNEXT_UP_LOAD_LOC;
				lbl_NEXT_JOB_DOWN.Text = jisi.strNEXT_DOWN_LOAD_LOC;
				lbl_NOW_JOB_NUM.Text = jisi.intCR_INDI_T_SHT.ToString();
				lbl_NOW_JOB_THICK.Text = String.Format("{0:###}",jisi.dblCR_INDI_T_THK);
				lbl_NEXT_JOB_NumWeight.Text = jisi.intNEXT_INDI_T_SHT.ToString() + " / " + jisi.intNEXT_INDI_T_WGT.ToString();
					
				// The material table has room for six sheets, with five labels per sheet starting
				// at index 16. Sheet 0 uses labels 16-20 and sheet 5 uses labels 41-45. The break
				// caps orders that report more sheets.
				for(i=0;i<jisi.intCR_INDI_T_SHT;i++)
				{
					if (i == 6)
					{
						break;
					}
				    
					lblJisi[16 + (5 * i)].Text = jisi.strMATL_NO[i];
					lblJisi[17 + (5 * i)].Text = String.Format("{0:#,##0.##0}",jisi.dblMAT_THK[i]);
					lblJisi[18 + (5 * i)].Text = String.Format("{0:#,##0.0}",jisi.dblMAT_WTH[i]);
					lblJisi[19 + (5 * i)].Text = String.Format("{0:#0}",jisi.intMAT_LEN[i]);
					lblJisi[20 + (5 * i)].Text = String.Format("{0:#0}",jisi.intMAT_WGT[i]);
				}
				
				int intFullTHK;
				int intCheckTHK;
				double dbHalfTHK = 0;
				intFullTHK = jisi.intCR_INDI_T_SHT;
				
				// The sum runs over the order's sheets, and it stops early at a material number
				// equal to a single space.
				for (intCheckTHK = 0;intCheckTHK < intFullTHK; intCheckTHK++)
				{
					if (jisi.strMATL_NO[intCheckTHK].Substring(0) == " ")
					{
						break;
					}
					dbHalfTHK = dbHalfTHK + jisi.dblMAT_THK[intCheckTHK];
				}
				
				if (intFullTHK > 0) dbHalfTHK = dbHalfTHK - (jisi.dblMAT_THK[intFullTHK-1] / 2);
				lbl_NOW_JOB_THK.Text = jisi.intCR_INDI_T_WGT.ToString();
				
				if (jisi.strCAR_WK_CLS == "L")
					{
					    lbl_CARJOB_INFO_GBN.Text = "구내운송차량";
				    }
				else if (jisi.strCAR_WK_CLS == "G") 
					{
					    lbl_CARJOB_INFO_GBN.Text = "제품출하차량";
					}
				else 
				    {
					    lbl_CARJOB_INFO_GBN.Text = "";
				    }
				
				if (jisi.strCAR_WK_CLS == "L")
				{
				    lbl_CARJOB_INFO_NUM.Text = jisi.strTRN_EQP_CD;
				}
				else
				{
				    lbl_CARJOB_INFO_NUM.Text = jisi.strCAR_NO;
				}
				lbl_CARJOB_INFO_NUM.Text = jisi.strCAR_NO;
				lbl_CARJOB_JISI_DATA.Text = jisi.intCAR_ORD_SHT.ToString();
				lbl_CARJOB_INFO_TERM.Text = jisi.intCAR_REM_SHT.ToString();
				
				// Each tolerance band is the target plus its max allowance and the target minus
				// its min allowance. A target of 500 with max 30 and min 20 gives 530 and 480.
				// Pick-up and set-down bands are both refreshed whatever the current state is.
				intPickTolDxPlus  = jisi.intUP_CVRING_ALW + jisi.intUP_CVRING_ALW_MAX;
				intPickTolDxMinus = jisi.intUP_CVRING_ALW - jisi.intUP_CVRING_ALW_MIN;
				intPickTolDyPlus  = jisi.intUP_CSW_ALW1 + jisi.intUP_CSW_ALW_MAX;
				intPickTolDyMinus = jisi.intUP_CSW_ALW1 - jisi.intUP_CSW_ALW_MIN;
				intPickTolDyPlus2  = jisi.intUP_CSW_ALW2 + jisi.intUP_CSW_ALW_MAX;
				intPickTolDyMinus2 = jisi.intUP_CSW_ALW2 - jisi.intUP_CSW_ALW_MIN;
				intPickTolDzPlus  = jisi.intUP_HEIT + jisi.intUP_HEIT_ALW_MAX;
				intPickTolDzMinus = jisi.intUP_HEIT - jisi.intUP_HEIT_ALW_MIN;

				intPutTolDxPlus   = jisi.intDOWN_CVRING_ALW + jisi.intDOWN_CVRING_ALW_MAX;
				intPutTolDxMinus  = jisi.intDOWN_CVRING_ALW - jisi.intDOWN_CVRING_ALW_MIN;
				intPutTolDyPlus   = jisi.intDOWN_CSW_ALW1 + jisi.intDOWN_CSW_ALW_MAX;
				intPutTolDyMinus  = jisi.intDOWN_CSW_ALW1 - jisi.intDOWN_CSW_ALW_MIN;
				intPutTolDyPlus2   = jisi.intDOWN_CSW_ALW2 + jisi.intDOWN_CSW_ALW_MAX;
				intPutTolDyMinus2  = jisi.intDOWN_CSW_ALW2 - jisi.intDOWN_CSW_ALW_MIN;
				intPutTolDzPlus   = jisi.intDOWN_HEIT + jisi.intDOWN_HEIT_ALW_MAX;
				intPutTolDzMinus  = jisi.intDOWN_HEIT - jisi.intDOWN_HEIT_ALW_MIN;
				
				// Keeps the measured offsets as they stood when this order was shown.
				intJisiDx = Common.intDX;
				intJisiDy = Common.intDY;
				intJisiDy2 = Common.intDY2;
				
				// Both timestamps are 14-digit local times. They come from separate reads of the
				// clock, so they can differ when a second boundary falls between the two reads.
				OHC_CR_INDI_DT = String.Format("{0:yyyyMMddHHmmss}", System.DateTime.Now);
				OHC_UP_LOC_MOVE_ST_DT = String.Format("{0:yyyyMMddHHmmss}", System.DateTime.Now);
				
				
				// System code U plays voice prompt 5. Any other code plays prompt 1.
				if (jisi.strSystem == "U")
				{
					vs.VoiceOutPut(5);
				}
				else
				{
					vs.VoiceOutPut(1);
				}
				
				// Only on a two-grab crane, both laser labels are reset to white first. This way a
				// grab no longer in use loses its yellow highlight, and an unknown grab code
				// leaves both white.
				if (Common.intGrabNum == 2)
				{
					lbl_Lazer_Dy.ForeColor = System.Drawing.Color.White;
					lbl_Lazer_Dy2.ForeColor = System.Drawing.Color.White;
				    switch (jisi.strGRAB_USE_CLS)
					{
						case "1" : 
							lbl_Lazer_Dy.ForeColor = System.Drawing.Color.Yellow;
							break;
						case "2" : 
							lbl_Lazer_Dy2.ForeColor = System.Drawing.Color.Yellow;
							break;
						case "B" : 
							lbl_Lazer_Dy.ForeColor = System.Drawing.Color.Yellow;
							lbl_Lazer_Dy2.ForeColor = System.Drawing.Color.Yellow;
							break;
					    default : 
						    break;
				    }
				}
			}
			catch (System.Exception excep)
			{
				// The log entry keeps both the message and the stack trace so the failing step can
				// be found later.
				strLogMsg = "작업지시 표시 Exception Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
				log.LogErrorWrite(TASK, strLogMsg);
			}
		}
		
		/// <summary>
		/// Mirrors the tong controller's fields held in SbPlc onto the status labels, and stores
		/// the mode and key state in Common for other code to read. The status fields are read by
		/// their fourth character, at index 3, so each must be at least four characters long.
		/// </summary>
		public void Set_TongStates()
		{
			// With the link flagged down the communication-failure text stays, and the frame's
			// states are not shown as current.
			if (! Common.bSbPlcStat)
			{
				lblTongMode.Text = "";
				lblTongMode_State.Text = "SLAB TONG 통신이상";
				return;
			}
			// The target and current positions are shown as whole numbers. The current value turns
			// orange when it equals the target exactly, and white otherwise.
			lbl_Soft_LOCATION_TARGET.Text = String.Format("{0:#0}", Convert.ToInt32(SbPlc.sb_tergetHit));
			lbl_Soft_LOCATION_NOW.Text = String.Format("{0:#0}", Convert.ToInt32(SbPlc.sb_hit));
			if (SbPlc.sb_tergetHit == SbPlc.sb_hit)
			{
				lbl_Soft_LOCATION_NOW.BackColor = System.Drawing.Color.DarkOrange;
			}
			else
			{
				lbl_Soft_LOCATION_NOW.BackColor = System.Drawing.Color.White;
			}
			
			// Each known four-character mode code sets the label's text, its color and the
			// one-letter Common.strTongMode. An unknown code changes only the text, so the label
			// color and Common.strTongMode keep their previous values.
			switch (SbPlc.op_mode)
			{
				case "0002" : 
					lblTongMode.Text = "차상국모드";
					lblTongMode.BackColor = System.Drawing.Color.LightGreen;
					Common.strTongMode = "S";
					break;
				case "0000" : 
					lblTongMode.Text = "MANUAL모드";
					lblTongMode.BackColor = System.Drawing.Color.LightGoldenrodYellow;
					Common.strTongMode = "M";
					break;
				case "0001" : 
					lblTongMode.Text = "AUTO모드";
					lblTongMode.BackColor = System.Drawing.Color.LightSkyBlue;
					Common.strTongMode = "A";
					break;
				default : 
					lblTongMode.Text = "모드이상";
					break;
			}
			// Character 3 of the status field reads 0 when the spotting block is running and 1
			// when it is idle. Any other value shows a status error.
			if (SbPlc.sb_state.Substring(3,1) == "0")
			{
				lblTongMode_State.Text = "스포팅블럭 구동중";
			}
			else if (SbPlc.sb_state.Substring(3,1) == "1")
			{
				lblTongMode_State.Text = "";
			}
			else
			{
				lblTongMode_State.Text = "스포팅블럭 제어구분 이상";
			}
			
			// The sheave labels follow the same character. A running block shows up or down from
			// character 3 of the up/down field, with 0 meaning down. Any non-zero status,
			// including invalid ones, shows the block as fixed and stopped.
			if (SbPlc.sb_state.Substring(3,1) == "0")
			{
				if (SbPlc.sb_updown.Substring(3,1) == "0")
				{
					lblSheave1.Text = "S/B DOWN";
					lblSheave1.BackColor = System.Drawing.Color.LightSkyBlue;
				}
				else
				{
					lblSheave1.Text = "S/B UP";
					lblSheave1.BackColor = System.Drawing.Color.LightGoldenrodYellow;
				}
				lblSheave2.Text = "S/B 구동";
				lblSheave2.BackColor = System.Drawing.Color.LightSkyBlue;
			}
			else
			{
				lblSheave1.Text = "S/B 고정";
				lblSheave1.BackColor = System.Drawing.Color.LightGreen;
				lblSheave2.Text = "S/B 정지";
				lblSheave2.BackColor = System.Drawing.Color.LightGreen;
			}
			
			// The raw key character is stored before the label is set, so Common sees 0 for
			// unlocked and any other value as locked, the same as the label does.
			Common.strTongKey = SbPlc.tong_key.Substring(3,1);
			if (SbPlc.tong_key.Substring(3,1) == "0")
			{
				lblTongKey.Text = "통키풀림";
				lblTongKey.BackColor = System.Drawing.Color.LightGreen;
			}
			else
			{
				lblTongKey.Text = "통키잠김";
				lblTongKey.BackColor = System.Drawing.Color.LightSalmon;
			}
			
			// Only character 1 counts as a healthy motor. Any other value, including a blank, is
			// shown as a fault.
			if (SbPlc.motor_state.Substring(3,1) == "1")
			{
				lblMotor.Text = "모터정상";
				lblMotor.BackColor = System.Drawing.Color.LightGreen;
			}
			else
			{
				lblMotor.Text = "모터고장";
				lblMotor.BackColor = System.Drawing.Color.LightSalmon;
			}
		}

		/// <summary>
		/// Handles an interlock reply held in stat. It finds the zone for the equipment code, shows
		/// the result, and stores the lock code and send counters for that zone. An unknown code or
		/// a lock code other than L or R shows a message and returns before any per-zone state
		/// changes.
		/// </summary>
		public void EqCrStatDisp()
		{
			try
			{
                string str_IL_EQP_STAT = "";
                int zone;

                zone = SeekMachineZone(stat.strIL_EQP_CD);
                if (zone == -1)
                {																		//-- 인터락설비 불명
                    str_IL_EQP_STAT = string.Format("초기정보에 인터락설비 번호가 없습니다 [" + stat.strIL_EQP_CD + "]");
                    msgSet(str_IL_EQP_STAT, "S");
                    return;
                }
                //-- Lock 상태
                if (stat.strLOCK_CODE == "L")
                {
                    // Only a Y reply changes the pick label and plays a voice prompt, 8 for set
                    // and 9 for release. An N reply only sets the message text.
                    if (stat.strIL_STATUS == "Y") {
                        str_IL_EQP_STAT = string.Format("[" + stat.strIL_EQP_CD + "] 파일러 크레인 인터락 설정되었습니다");
                        lbl_IL_Pick.Text = "설정";
                        lbl_IL_Pick.BackColor = System.Drawing.Color.LawnGreen;
                        vs.VoiceOutPut(8);
                    }
                    if (stat.strIL_STATUS == "N") {
                        str_IL_EQP_STAT = string.Format("[" + stat.strIL_EQP_CD + "] 파일러 크레인 인터락 설정 불가 상태입니다");
                    }     
                }                                                   
                else if (stat.strLOCK_CODE == "R")   //UnLock 상태
                {
                    if (stat.strIL_STATUS == "Y") {
                        str_IL_EQP_STAT = string.Format("[" + stat.strIL_EQP_CD + "] 파일러 크레인 인터락 해제되었습니다");
                        lbl_IL_Pick.Text = "해제";
                        lbl_IL_Pick.BackColor = System.Drawing.Color.DarkOrange;
                        vs.VoiceOutPut(9);
                    }
                    if (stat.strIL_STATUS == "N") {
                        str_IL_EQP_STAT = string.Format("[" + stat.strIL_EQP_CD + "] 파일러 크레인 인터락 해제 불가 상태입니다");
                    }                    
                }
                else																	//-- 인터락 설정/해제 문구 오류
                {
                    str_IL_EQP_STAT = string.Format("설비 인터락 설정/해제 구분 오류입니다 [" + stat.strLOCK_CODE + "]");
                    msgSet(str_IL_EQP_STAT, "S");
                    return;
                }

                // The lock code is stored for the zone even when the reply was N, since the code
                // only checks the lock code here.
                initIn.IL_STATUS[zone] = stat.strLOCK_CODE;
                // Only L and R reach this point. L loads 4 into the zone's in-counter and clears
                // its out-counter, and R does the opposite.
                if (stat.strLOCK_CODE == "L")
                {
                    intILSendIncount[zone] = 4;
                    intILSendOutcount[zone] = 0;
                }
                else
                {
                    intILSendIncount[zone] = 0;
                    intILSendOutcount[zone] = 4;
                }
                msgSet(str_IL_EQP_STAT, "S");
			}
			catch (System.Exception excep)
			{
                strLogMsg = "파일러 설비상태 표시 Exception Message[" + excep.Message.ToString() + "] StackTrace[" + excep.StackTrace.ToString() + "]";
                log.LogErrorWrite(TASK, strLogMsg);
			}
		}
		
		
		public void ImpactCrane()
		{
		}
		
    }
}
