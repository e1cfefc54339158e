/*
 * A borderless dialog takes a guide name and a Weixin ID, checks that both are filled in, and
 * passes them with MainForm.AliCookie to Ali_Guide.CreateGuide. The message that call returns is
 * shown in lblInfo. The public newGuide flag turns true after a successful creation and can be
 * read once the dialog has closed. Dragging the title panel or its children moves the window, the
 * close label closes it, and a timer fades a red hover background on the close label.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using EVTARIX.MyClass;

namespace EVTARIX
{
    public partial class GuideCreateForm : Form
    {
        /// <summary>
        /// 是否新建了导购位
        /// </summary>
        public bool newGuide = false;


        public GuideCreateForm()
        {
            // The designer controls must exist before the lines below use them.
            InitializeComponent();

            this.lblInfo.Text = string.Empty;

            InitTitlePanel(this.titlePanel);

            // Any edit clears the last validation or server message.
            this.txtGuideName.TextChanged += delegate { this.lblInfo.Text = string.Empty; };
            this.txtWeixin.TextChanged += delegate { this.lblInfo.Text = string.Empty; };
            this.DisPlayCloseBtn(this.lblClose);


        }

        private void InitTitlePanel(Panel p)
        {
            p.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseDown);
            // Only the panel's current direct children are wired, so controls added later get no
            // drag or close handler.
            foreach (Control c in p.Controls)
            {
                if (c == this.lblClose)
                {
                    c.Click += delegate { this.Close(); };
                }
                else
                {
                    c.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TitlePanel_MouseDown);
                }
            }
        }

        private void TitlePanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                // Releasing capture and then sending SC_MOVE plus HTCAPTION lets Windows run its
                // own move loop, as if the caption were dragged.
                WinAPI.ReleaseCapture();
                WinAPI.SendMessage(this.Handle, WinAPI.WM_SYSCOMMAND, WinAPI.SC_MOVE + WinAPI.HTCAPTION, 0);
            }
        }


        private void lblOK_Click(object sender, EventArgs e)
        {
            this.CreateGuide();
        }

        /// <summary>
        /// 创建导购位
        /// </summary>
        private void CreateGuide()
        {
            this.lblInfo.Text = string.Empty;
            string name = this.txtGuideName.Text.Trim();
            string weixin = this.txtWeixin.Text.Trim();
            // The name is checked first, so only the first empty field is reported and focused.
            if (string.IsNullOrEmpty(name))
            {
                this.lblInfo.Text = Qimen.Api.QimenResponse.StringDecrypter("");//"请输入导购位名称";
                this.txtGuideName.Focus();
                return;
            }
            else if (string.IsNullOrEmpty(weixin))
            {
                this.lblInfo.Text = Qimen.Api.QimenResponse.StringDecrypter("");//"请输入导购位微信号";
                this.txtWeixin.Focus();
                return;
            }

            string msg = string.Empty;
            Ali_Guide guide = new Ali_Guide();
            bool success = guide.CreateGuide(name, weixin, MainForm.AliCookie, out msg);
            // The message is shown on both success and failure.
            this.lblInfo.Text = msg;
            if (success)
            {
                // The flag is never reset, so a later failed attempt leaves it true.
                this.newGuide = true;
            }
         
        }

        #region 关闭按钮特效
        /// <summary>
        /// 设置鼠标移动到关闭按钮上效果
        /// </summary>
        /// <param name="close">关闭按钮</param> 
        private void DisPlayCloseBtn(Label close)
        {
            // The timer and the handlers below share these captured locals, and each call makes
            // its own timer.
            bool mousein = false;
            double fade = 0;
            Timer t = new Timer();
            t.Interval = 20;
            t.Tick += delegate
            {
                if (mousein)
                {
                    // Steps of 0.2 every 20 ms take five ticks, about 100 ms, to go from 0 to 1,
                    // giving alpha values of 51, 102 and so on up to 255.
                    if (fade < 1) fade += 0.2;
                    if (fade >= 1) t.Stop();
                    // The range check keeps the alpha passed to FromArgb within 0 to 255.
                    if (fade >= 0 && fade <= 1) close.BackColor = Color.FromArgb(Convert.ToInt32(255 * fade), 212, 65, 39);

                }
                else
                {
                    if (fade > 0) fade -= 0.2;
                    if (fade <= 0) t.Stop();
                    if (fade >= 0 && fade <= 1) close.BackColor = Color.FromArgb(Convert.ToInt32(255 * fade), 212, 65, 39);
                }
            };

            close.MouseEnter += delegate
            {

                mousein = true;
                // If the timer is still running, the new mousein value simply reverses the fade's
                // direction on the next tick.
                if (!t.Enabled)
                {
                    t.Start();
                }
            };

            close.MouseLeave += delegate
            {
                mousein = false;
                if (!t.Enabled)
                {
                    t.Start();
                }
            };
        }
        #endregion        
    }
}
