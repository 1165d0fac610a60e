/*
 * Lets the operator pick orders from the host's list held in HmiScreen.List, and reports the pick
 * through three static fields that the constructor first resets to the cancel values. A single
 * pick sets only those fields. A piling or crosswise pick of two to five rows also fills the
 * screen's PIL_ fields. The buttons are enabled from the current selection count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CLTS
{
    /// <summary>
    /// 작업지시 리스트: the orders the host sent (YPPMS04, hmiScreen.List) for the operator to
    /// choose. One order is a normal choice; two to five are a piling (P) or crosswise (H) choice.
    /// HmiScreen.CrJisiSelectSend reads the choice back from the static fields.
    /// </summary>
    public class CrJisiList : Form
    {
        public static int intSeletGrid = 100;           // 선택한 List 순번, 100: 선택 취소
        public static int intseletGridGasNum = 0;       // 선택 건수 (2 이상: 파일링)
        public static string strPILING_GP = "";         // P: 파일링, H: 횡작업

        private readonly HmiScreen hmi;
        private ListView lvList;
        private Button btnSelect;
        private Button btnPiling;
        private Button btnCross;
        private Button btnCancel;

        public CrJisiList(HmiScreen hmiScreen)
        {
            hmi = hmiScreen;
            InitializeComponent();

            // Closing the window without a choice leaves the cancel value.
            intSeletGrid = 100;
            intseletGridGasNum = 0;
            strPILING_GP = "";

            EditRcvList list = hmi.List;
            // Rows stop at the first blank order ID or at 20. Tag keeps the row's index into the
            // List arrays, and the buttons read that index back rather than the displayed number.
            for (int i = 0; i < 20 && list.strCR_OP_INDI_ID[i].Trim() != ""; i++)
            {
                ListViewItem item = new ListViewItem(new string[] { (i + 1).ToString(), list.strCR_OP_INDI_ID[i], list.strSCHE_CD[i],
                    list.strUP_LOAD_LOC[i], list.strDOWN_LOAD_LOC[i], list.strMATL_NO[i], list.strPI_DAN[i], list.strYD_PILING_GP[i] });
                item.Tag = i;
                lvList.Items.Add(item);
            }
            // Runs once with nothing selected, so every choice button except cancel starts
            // disabled.
            lvList_SelectedIndexChanged(null, EventArgs.Empty);
        }

        private void lvList_SelectedIndexChanged(object sender, EventArgs e)
        {
            int n = lvList.SelectedItems.Count;
            btnSelect.Enabled = n == 1;
            // Example: with three rows selected, n = 3, which disables 일반 작업 and enables both
            // piling buttons. Six or more rows disable all three.
            btnPiling.Enabled = btnCross.Enabled = n >= 2 && n <= 5;
        }

        // 일반 작업: one order.
        private void btnSelect_Click(object sender, EventArgs e)
        {
            intSeletGrid = (int)lvList.SelectedItems[0].Tag;
            intseletGridGasNum = 1;
            DialogResult = DialogResult.OK;
        }

        private void btnPiling_Click(object sender, EventArgs e)
        {
            PilingSelect("P");
        }

        private void btnCross_Click(object sender, EventArgs e)
        {
            PilingSelect("H");
        }

        // 파일링/횡작업: the chosen orders, in list order, into the screen's piling fields.
        private void PilingSelect(string strGp)
        {
            int n = lvList.SelectedItems.Count;
            EditRcvList list = hmi.List;
            // All five slots are written, and the unused ones are blanked, so names from an
            // earlier pick don't survive. With n = 2, slots 2 to 4 become empty.
            for (int k = 0; k < 5; k++)
            {
                int i = k < n ? (int)lvList.SelectedItems[k].Tag : -1;
                hmi.PIL_ID[k] = i < 0 ? "" : list.strCR_OP_INDI_ID[i];
                hmi.PIL_NO[k] = i < 0 ? "" : list.strMATL_NO[i];
                hmi.PIL_DAN[k] = i < 0 ? "" : list.strPI_DAN[i];
            }
            hmi.PIL_NUM = n;
            hmi.PIL_GBN = strGp;
            intSeletGrid = (int)lvList.SelectedItems[0].Tag;
            intseletGridGasNum = n;
            strPILING_GP = strGp;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.lvList = new ListView();
            this.btnSelect = new Button();
            this.btnPiling = new Button();
            this.btnCross = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lvList
            // 
            this.lvList.FullRowSelect = true;
            this.lvList.GridLines = true;
            this.lvList.HideSelection = false;
            this.lvList.Location = new Point(8, 8);
            this.lvList.Name = "lvList";
            this.lvList.Size = new Size(884, 440);
            this.lvList.View = View.Details;
            this.lvList.Columns.Add("No", 40);
            this.lvList.Columns.Add("조업지시", 150);
            this.lvList.Columns.Add("작업지시번호", 130);
            this.lvList.Columns.Add("권상위치", 120);
            this.lvList.Columns.Add("권하위치", 120);
            this.lvList.Columns.Add("재료번호", 160);
            this.lvList.Columns.Add("단", 60);
            this.lvList.Columns.Add("구분", 60);
            this.lvList.SelectedIndexChanged += new EventHandler(this.lvList_SelectedIndexChanged);
            // 
            // buttons
            // 
            this.btnSelect.Location = new Point(8, 456);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(214, 48);
            this.btnSelect.Text = "일반 작업";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.btnPiling.Location = new Point(231, 456);
            this.btnPiling.Name = "btnPiling";
            this.btnPiling.Size = new Size(214, 48);
            this.btnPiling.Text = "파일링 작업";
            this.btnPiling.Click += new EventHandler(this.btnPiling_Click);
            this.btnCross.Location = new Point(454, 456);
            this.btnCross.Name = "btnCross";
            this.btnCross.Size = new Size(214, 48);
            this.btnCross.Text = "횡작업";
            this.btnCross.Click += new EventHandler(this.btnCross_Click);
            this.btnCancel.Location = new Point(678, 456);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(214, 48);
            this.btnCancel.Text = "선택 취소";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // CrJisiList
            // 
            this.ClientSize = new Size(900, 512);
            this.Controls.AddRange(new Control[] { this.lvList, this.btnSelect, this.btnPiling, this.btnCross, this.btnCancel });
            this.Font = new Font("맑은 고딕", 10F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CrJisiList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "작업지시 리스트";
            this.ResumeLayout(false);
        }
    }
}
