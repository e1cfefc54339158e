using System;
using System.Drawing;
using System.Windows.Forms;
using EVTARIX.MyClass;

namespace EVTARIX
{
    public class PreviewForm : Form
    {
        private TextBox txtContent;
        private Button btnClose;

        public PreviewForm(PlanInfo p)
        {
            this.txtContent = new TextBox();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.txtContent.Location = new Point(10, 10);
            this.txtContent.Multiline = true;
            this.txtContent.ReadOnly = true;
            this.txtContent.ScrollBars = ScrollBars.Vertical;
            this.txtContent.Size = new Size(460, 380);
            this.txtContent.Text = "方案名称：" + p.PlanName + "\r\n发送时间：" + p.SendTime.ToString("yyyy-MM-dd HH:mm:ss") + "\r\n\r\n" + p.SendContent;
            this.btnClose.Location = new Point(390, 400);
            this.btnClose.Size = new Size(80, 28);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(480, 440);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "预览";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
