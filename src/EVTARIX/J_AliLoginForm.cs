using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using EVTARIX.MyClass;

namespace EVTARIX
{
    public class J_AliLoginForm : DialogForm
    {
        private const string loginUrl = "https://login.taobao.com/member/login.jhtml";
        private string aliCookiePath = Application.StartupPath + "\\QR&CODE&WH.ini";
        private System.ComponentModel.IContainer components = null;
        private Panel titlePanel;
        private LabelSimple label3;
        private LabelEx lblClose;
        private LabelSimple lblInfo;
        private LabelEx lblOK;

        public J_AliLoginForm()
        {
            InitializeComponent();
            InitTitle(this.titlePanel, this.lblClose);
            this.Shown += delegate { Login(); };
        }

        private void lblOK_Click(object sender, EventArgs e)
        {
            Login();
        }

        /// <summary>
        /// 提交账号密码，取得登录Cookie
        /// </summary>
        private void Login()
        {
            string userName = MainForm.AliUserName;
            string passWord = MainForm.AliPassWord;
            MainForm.AliIsLogin = false;
            this.lblOK.Forbidded = true;
            this.lblInfo.ForeColor = Color.FromArgb(98, 98, 98);
            this.lblInfo.Text = "正在登录【" + userName + "】，请稍候...";
            new Thread(() =>
            {
                string msg = string.Empty;
                bool success = PostLogin(userName, passWord, out msg);
                MainForm.AliIsLogin = success;
                try
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (success)
                        {
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            this.lblInfo.ForeColor = Color.Red;
                            this.lblInfo.Text = msg;
                            this.lblOK.Forbidded = false;
                        }
                    }));
                }
                catch
                {
                }
            }) { IsBackground = true }.Start();
        }

        private bool PostLogin(string userName, string passWord, out string msg)
        {
            msg = string.Empty;
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(passWord))
            {
                msg = "请先在设置页面填写账号和密码";
                return false;
            }
            try
            {
                MainForm.AliCookie.CookieList.Clear();
                MyHttpRequest http = new MyHttpRequest();
                http.SetDefault();
                http.Method = "POST";
                http.PostData = Encoding.UTF8.GetBytes("TPL_username=" + HttpUtility.UrlEncode(userName) + "&TPL_password=" + HttpUtility.UrlEncode(passWord));
                http.HttpRequest(loginUrl, MainForm.AliCookie);
                if (string.IsNullOrEmpty(MainForm.AliCookie.GetCookieValue("_tb_token_")))
                {
                    msg = "登录失败：账号或密码错误";
                    return false;
                }
                StreamWriter sw = new StreamWriter(aliCookiePath, false, Encoding.Default);
                sw.Write(MainForm.AliCookie.CookieStr);
                sw.Close();
                return true;
            }
            catch (Exception ex)
            {
                msg = "登录失败：" + ex.Message;
                return false;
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
            this.titlePanel.Size = new Size(420, 50);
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
            this.label3.Text = "阿里妈妈登录";
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblClose.BackColor = Color.Transparent;
            this.lblClose.Image = global::EVTARIX.Properties.Resources.close1;
            this.lblClose.Location = new Point(370, 0);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new Size(50, 50);
            this.lblClose.TabIndex = 1;
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = Color.FromArgb(98, 98, 98);
            this.lblInfo.Location = new Point(20, 75);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(380, 60);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblOK
            // 
            this.lblOK.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblOK.ForeColor = Color.White;
            this.lblOK.Image = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Location = new Point(173, 150);
            this.lblOK.MouseEnterImage = global::EVTARIX.Properties.Resources.导购位_确定ps;
            this.lblOK.MouseLeaveImage = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new Size(74, 30);
            this.lblOK.TabIndex = 3;
            this.lblOK.Text = "重新登录";
            this.lblOK.Click += new EventHandler(this.lblOK_Click);
            // 
            // J_AliLoginForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 200);
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "J_AliLoginForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "阿里妈妈登录";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
