using System;
using System.Drawing;
using System.Windows.Forms;
using EVTARIX.json;
using EVTARIX.MyClass;
using EVTARIX.Properties;

namespace EVTARIX
{
    public class APILoginForm : DialogForm
    {
        private System.ComponentModel.IContainer components = null;
        private Panel titlePanel;
        private LabelSimple label3;
        private LabelEx lblClose;
        private LabelSimple label1;
        private TextBox txtToken;
        private LabelSimple lblInfo;
        private LabelEx lblOK;

        public APILoginForm()
        {
            InitializeComponent();
            InitTitle(this.titlePanel, this.lblClose);
            this.lblInfo.Text = Settings.Default.HighAPIIsLogin ? "高级接口已登录" : string.Empty;
        }

        /// <summary>
        /// 用授权码请求高级接口，取得结果才算登录成功
        /// </summary>
        private void lblOK_Click(object sender, EventArgs e)
        {
            string token = this.txtToken.Text.Trim();
            if (string.IsNullOrEmpty(token))
            {
                this.lblInfo.Text = "请输入高级接口授权码";
                this.txtToken.Focus();
                return;
            }
            string pid = MainForm.DefaultAdzone == null ? string.Empty : MainForm.DefaultAdzone.AdzonePid;
            JsonAPIHighClass.JsonAPIHighInfo info = HighAPIClass.GetHigh(string.Empty, string.Empty, pid, token);
            if (info != null && info.Result != null)
            {
                Settings.Default.HighAPIIsLogin = true;
                this.Close();
            }
            else
            {
                this.lblInfo.Text = "登录失败，请检查授权码";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.titlePanel = new Panel();
            this.label3 = new LabelSimple();
            this.lblClose = new LabelEx();
            this.label1 = new LabelSimple();
            this.txtToken = new TextBox();
            this.lblInfo = new LabelSimple();
            this.lblOK = new LabelEx();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = Color.FromArgb(255, 101, 55);
            this.titlePanel.Controls.Add(this.label3);
            this.titlePanel.Controls.Add(this.lblClose);
            this.titlePanel.Dock = DockStyle.Top;
            this.titlePanel.Location = new Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new Size(430, 50);
            this.titlePanel.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("微软雅黑", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(16, 12);
            this.label3.Name = "label3";
            this.label3.Text = "高级接口登录";
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblClose.BackColor = Color.Transparent;
            this.lblClose.Image = global::EVTARIX.Properties.Resources.close1;
            this.lblClose.Location = new Point(380, 0);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new Size(50, 50);
            this.lblClose.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(98, 98, 98);
            this.label1.Location = new Point(30, 82);
            this.label1.Name = "label1";
            this.label1.Text = "授权码：";
            // 
            // txtToken
            // 
            this.txtToken.Font = new Font("微软雅黑", 12F);
            this.txtToken.ForeColor = Color.FromArgb(98, 98, 98);
            this.txtToken.Location = new Point(104, 80);
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new Size(290, 29);
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = Color.Red;
            this.lblInfo.Location = new Point(30, 130);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(364, 21);
            this.lblInfo.Text = "";
            // 
            // lblOK
            // 
            this.lblOK.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblOK.ForeColor = Color.White;
            this.lblOK.Image = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Location = new Point(320, 170);
            this.lblOK.MouseEnterImage = global::EVTARIX.Properties.Resources.导购位_确定ps;
            this.lblOK.MouseLeaveImage = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new Size(74, 30);
            this.lblOK.Text = "登录";
            this.lblOK.Click += new EventHandler(this.lblOK_Click);
            // 
            // APILoginForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(430, 220);
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.txtToken);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "APILoginForm";
            this.ShowInTaskbar = false;
            this.Text = "高级接口登录";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
