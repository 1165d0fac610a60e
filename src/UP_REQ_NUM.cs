using System;
using System.Drawing;
using System.Windows.Forms;

namespace CLTS
{
    /// <summary>
    /// 강제 권상 작업매수 선택: the operator picks the number of sheets; Common.intUP_REQ_SH holds
    /// it, or 0 when the choice is cancelled or the window is closed.
    /// </summary>
    public class UP_REQ_NUM : Form
    {
        public UP_REQ_NUM()
        {
            InitializeComponent();
            Common.intUP_REQ_SH = 0;
        }

        private void btnNum_Click(object sender, EventArgs e)
        {
            Common.intUP_REQ_SH = Convert.ToInt32(((Button)sender).Tag);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Common.intUP_REQ_SH = 0;
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // 매수 버튼 1~6 (슬라브 정보 6행), 취소
            // 
            for (int i = 1; i <= 6; i++)
            {
                Button btn = new Button();
                btn.Location = new Point(8 + (i - 1) * 84, 44);
                btn.Name = "btnNum" + i;
                btn.Size = new Size(80, 64);
                btn.Tag = i;
                btn.Text = i + " 매";
                btn.Click += new EventHandler(this.btnNum_Click);
                this.Controls.Add(btn);
            }
            Button btnCancel = new Button();
            btnCancel.Location = new Point(8, 116);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(500, 44);
            btnCancel.Text = "취소";
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.Controls.Add(btnCancel);
            Label lblMsg = new Label();
            lblMsg.Location = new Point(8, 8);
            lblMsg.Name = "lblMsg";
            lblMsg.Size = new Size(500, 30);
            lblMsg.Text = "강제 권상 작업매수를 선택하십시오";
            lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lblMsg);
            // 
            // UP_REQ_NUM
            // 
            this.ClientSize = new Size(516, 168);
            this.Font = new Font("맑은 고딕", 11F, FontStyle.Bold);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UP_REQ_NUM";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "작업매수 선택";
            this.ResumeLayout(false);
        }
    }
}
