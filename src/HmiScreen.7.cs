/*
 * Three click handlers let the operator pick bed "01", "02" or "03": each stores the choice in
 * strBedNum, colours the picked button LawnGreen and the other two Khaki, and passes the bed to
 * SetDownLocBed only when Common.strJobState is "down". Dispose releases the form's components
 * before base disposal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing.Drawing2D;
using System.Data.OracleClient;

namespace CLTS
{
    public partial class HmiScreen:System.Windows.Forms.Form
    {
        private void radioButton1_Click(object sender, EventArgs e)
        {
            // The bed is kept as a two-digit string, so this is the exact text SetDownLocBed
            // receives.
            strBedNum = "01";
            radioButton1.BackColor = System.Drawing.Color.LawnGreen;
            radioButton2.BackColor = System.Drawing.Color.Khaki;
            radioButton3.BackColor = System.Drawing.Color.Khaki;

            // In any other job state the click only records strBedNum and recolours the buttons.
            if (Common.strJobState == "down")
            {
                SetDownLocBed(strBedNum);
            }
        }

        private void radioButton2_Click(object sender, EventArgs e)
        {
            strBedNum = "02";
            radioButton1.BackColor = System.Drawing.Color.Khaki;
            radioButton2.BackColor = System.Drawing.Color.LawnGreen;
            radioButton3.BackColor = System.Drawing.Color.Khaki;

            if (Common.strJobState == "down")
            {
                SetDownLocBed(strBedNum);
            }

        }

        private void radioButton3_Click(object sender, EventArgs e)
        {
            strBedNum = "03";
            radioButton1.BackColor = System.Drawing.Color.Khaki;
            radioButton2.BackColor = System.Drawing.Color.Khaki;
            radioButton3.BackColor = System.Drawing.Color.LawnGreen;

            if (Common.strJobState == "down")
            {
                SetDownLocBed(strBedNum);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The null check guards components; base.Dispose still runs in every case, including
            // when disposing is false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
