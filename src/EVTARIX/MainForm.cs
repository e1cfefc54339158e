using EVTARIX.json;
using static EVTARIX.json.AliPubContext;
using EVTARIX.MyClass;
using Newtonsoft.Json.Linq;
using Qimen.Api;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace EVTARIX
{
    public class MainForm : Form
    {
        public class FormInfo
        {
            public string InfoName = "";
            public EVTARIX.MyClass.LabelEEx lblButton = new EVTARIX.MyClass.LabelEEx();
            public Form InfoForm = null;
        }
        public static string adminpid = string.Empty;
        public static MyHttpCookie AliCookie = new MyHttpCookie();
        public static string AliUserName = string.Empty;
        public static string AliPassWord = string.Empty;
        public static string AliAdzoneId = string.Empty;
        public static int AliLoginType = 0;
        public static bool AutoGroupGuide = true;
        public static bool AutoFriendsGuide = true;
        public static string Alimama_Wxh = string.Empty;
        public static string ALi_tgid = string.Empty;
        public static string tgwid = string.Empty;
        public static List<EVTARIX.MyClass.SendTimeRangeClass> SendTimeRange = new List<EVTARIX.MyClass.SendTimeRangeClass>();
        public static System.Drawing.Color c = System.Drawing.Color.FromArgb(235, 242, 249);
        public static bool AliIsLogin = false;
        public static string AliNic = string.Empty;
        public static bool IsSyncSending = false;
        public static EVTARIX.MyClass.Ali_Guide.GuidePage DefaultAdzone = null;
        public static int MNQtype = 0;
        public static Image HeadImg = null;
        public static LogViewForm logViewFrm = new LogViewForm();
        public static IntPtr MainHwnd = IntPtr.Zero;
        public static Point MainFormLoaction = new Point(0, 0);
        public static WebBrowser MyWebBrowser = new WebBrowser();
        public static string Reason = "";
        private static string appSecret = "lban4T34_d11Zy5K7vxwzRihvhXqipC5gSHhO28gw";
        private static string appToken = string.Empty;
        public MainForm(string s, string colorstr)
        {
            ExitConfirm = true;
            InitializeComponent();
            #region  先初始化2个界面的字符缓存
            new SendTimeSetForm(false);
            new KeywordsSetForm(false);
            #endregion
            InitScroll();
            InitTitlePanel(titlePanel);
            #region  界面显示
            MainForm.Login = new Login_(AliLogin);
            MainForm.SetLog = new EVTARIX.MyClass.SetLog_(this.SetLog__);
            MainForm.SetMessage = new EVTARIX.MyClass.SetMessage_(this.SetMessage__);
            MainForm.SetFormShowing = new SetFormShowing_(this.SetFormShowing__);
            MainForm.ShowLoginGuideForm = new ShowLoginGuideForm_(this.ShowLoginGuideForm__);
            MainForm.SetClipboard = new SetClipboard_(this.SetClipboard__);
            MainForm.ClipboardHaveImg = new ClipboardHaveImg_(this.ClipboardHaveImg__);
            MainForm.ClipboardHaveTxt = new ClipboardHaveTxt_(this.ClipboardHaveTxt__);
            if (File.Exists(Qimen.Api.QimenResponse.StringDecrypter("B1seWRhRDF9EFEXGkEbAgBGYltZN1NSXxJe")))
            {
                StreamReader streamReader = new StreamReader(Qimen.Api.QimenResponse.StringDecrypter("B1seWRhRDF9EFEXGkEbAgBGYltZN1NSXxJe"), encoding: Encoding.Default);
                Reason = streamReader.ReadToEnd();
                streamReader.Close();
            }
            try
            {
                this.headColor = Color.FromArgb(Convert.ToInt32(colorstr.Split(',')[0]), Convert.ToInt32(colorstr.Split(',')[1]), Convert.ToInt32(colorstr.Split(',')[2]));
                headColor = Color.FromArgb(249, 134, 43);
            }
            catch { }
            #region  关闭  缩小按钮
            this.Init(this, lblClose, lblMinimized, lblTitle);
            flowLayoutPanel1 = new FlowLayoutPanel()
            {
                Size = new Size(100, 25),
                AutoSize = true,
                Location = new Point(0, 55),

                BackColor = headColor,

                FlowDirection = FlowDirection.LeftToRight
            };
            this.Controls.Add(flowLayoutPanel1);
            string title = Properties.Settings.Default.SoftName + Qimen.Api.QimenResponse.StringDecrypter("Xw==") + Properties.Settings.Default.ver + Qimen.Api.QimenResponse.StringDecrypter("XQ==");
            #endregion 
            #region   页面加载
            MainForm.FormInfo[] FormsArray = new MainForm.FormInfo[4];

            FormsArray[0] = new MainForm.FormInfo()
            {
                InfoName = Qimen.Api.QimenResponse.StringDecrypter("yPv+9uDuy9aVg9KahcfK"),
                InfoForm = new SendForm(),
                lblButton = lblAutoSend
            };

            FormsArray[1] = new MainForm.FormInfo()
            {
                InfoName = Qimen.Api.QimenResponse.StringDecrypter("yPv+9uDuy9aJuMKEicjW"),
                InfoForm = new TimingSendForm(),
                lblButton = lblTiming
            };

            FormsArray[2] = new MainForm.FormInfo()
            {
                InfoName = Qimen.Api.QimenResponse.StringDecrypter("zcrt5PnFyKnWjMmd"),
                InfoForm = new StatisticsForm(),
                lblButton = lblSum
            };

            FormsArray[3] = new MainForm.FormInfo()
            {
                InfoName = Qimen.Api.QimenResponse.StringDecrypter("y9eq9fXWjMmd"),
                InfoForm = new SendSetForm(),
                lblButton = lblSet
            };
            DisInfoForm(plMain, FormsArray);
            #endregion
            #region 自动加载一些东西
            this.Text = title;
            lblTitle.Text = title;
            Properties.Settings.Default.AppTitleName = title;
            #endregion
            SetlblButtonClick(lblAutoSend);
            MainForm.ShowMessage = new ShowMessage_(this.ShowMessage__);
            System.Windows.Forms.Timer refreshTimer = new System.Windows.Forms.Timer()
            {
                Interval = 500
            };
            refreshTimer.Tick += new EventHandler((o, e) => { WebRefresh(); });
            refreshTimer.Start();
            #endregion
            #region 获取公告

            if (Properties.Settings.Default.ISldtui == false)
            {
                new Thread(()=> {
                    API_New api = new API_New();
                    int c = 10;
                    while (true)
                    {
                        Thread.Sleep(60 * 1000);
                        string postData = Qimen.Api.QimenResponse.StringDecrypter("L3A0eDl4L3BHcHE3blYMYg==");
                        API_New.SafeType safetype = api.PostBySafe(ref postData);
                        if (safetype == API_New.SafeType.非法请求)
                        {
                            if (c < 0)
                            {
                                c = 10;
                                Message_Unite.Show(Qimen.Api.QimenResponse.StringDecrypter("B1sdOS5MMmY0ShwaFwFGKmMTZUwBAEVB"));
                                string msg = postData.Substring(postData.IndexOf(Qimen.Api.QimenResponse.StringDecrypter("LCJtc2ciOiI=")) + Qimen.Api.QimenResponse.StringDecrypter("LCJtc2ciOiI=").Length);
                                msg = msg.Substring(0, msg.IndexOf(Qimen.Api.QimenResponse.StringDecrypter("Ig==")));

                                ShowMessage(msg);
                                System.Windows.Forms.Application.Exit();
                                return;

                            }
                            else
                            {
                                c--;
                            }
                            continue;

                        }
                        else if (api.PostBySafe() == API_New.SafeType.您被挤下线)
                        {
                            ShowMessage(Qimen.Api.QimenResponse.StringDecrypter("5oKo5bey6KKr5oyk5LiL57q/Ieivt+WKoeW/heS/neeuoeWlveiHquW3seeahOW4kOWPtyE="));
                            ExitConfirm = false;
                            System.Windows.Forms.Application.Exit();
                            return;
                        }
                        else
                        {
                            c = 10;
                        }
                    }
                })
                { IsBackground=true}.Start();                             
            }
            #endregion
        }
    #region   窗体效果函数
        //窗体边框阴影效果//
        private const int CS_DropSHADOW = 0x20000;
        protected override CreateParams CreateParams
        {
            get
            {
                var par = base.CreateParams;
                par.Style |= CS_DropSHADOW;
                return par;
            }
        }
        //窗体动画函数//
        public const int WM_SYSCOMMAND = 0x0112;          
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        [DllImport("User32.DLL")]
        public static extern bool ReleaseCapture();

        [DllImport("User32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, Int32 wParam, Int32 IParam); 

        [DllImport("user32", CharSet = CharSet.Auto)]
        private extern static int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam);
        const int WM_SETREDRAW = 0xB;
        private const int GCL_STYLE = -26;
        #endregion
        #region   页面效果函数 自定义集合

        public void AliLogin()
        {
            this.Invoke(new MethodInvoker(() =>
            {
                SetLog.Invoke(Qimen.Api.QimenResponse.StringDecrypter("WaWJpICWj7CEz46XzIXVhW9MHRJRQa+ssaPYr66x2Yys2I2O2ZaU1Z6s2aWq2ZSA1Z2+27Sb2oOJ16uh")+AliUserName+ Qimen.Api.QimenResponse.StringDecrypter("XQ=="));
                J_AliLoginForm loginfrm = new J_AliLoginForm()
                {
                    StartPosition = FormStartPosition.CenterParent,
                    ShowInTaskbar = false
                };
                loginfrm.ShowDialog();
                if (AliIsLogin)
                {
                    string result = new MyHttpRequest().HttpRequest(Qimen.Api.QimenResponse.StringDecrypter(""), AliCookie);
                    bool parsed = false;
                    GetUnionPubContextInfo getUnionPubContextInfo = JsonFormat.Str_To_Class<GetUnionPubContextInfo>(result, out parsed);

                    if (parsed && !string.IsNullOrEmpty(getUnionPubContextInfo.Data.MmNick))
                    {
                        SendSetForm.SetMessage.Invoke(Qimen.Api.QimenResponse.StringDecrypter("4bCA1oKf8bOKyYm32rKF3qqLyL62aXM=") + getUnionPubContextInfo.Data.MmNick);
                        AliNic = getUnionPubContextInfo.Data.MmNick;
                        SetLog.Invoke(Qimen.Api.QimenResponse.StringDecrypter("WaWJpICWj7CEz46Xzr65yaLVoNTWuakS3YKN1Yqrwq7Wg4c=") + AliNic + Qimen.Api.QimenResponse.StringDecrypter("XeaIkOWKnyE="));
                        SetLog.Invoke(Qimen.Api.QimenResponse.StringDecrypter("XN2xss29xIfTuL/cpJXbrdOZp8DMjtyrvNqfkA=="));
                        SendSetForm.ReadAliAdzoneFormList.Invoke(true);
                        SetLog.Invoke(Qimen.Api.QimenResponse.StringDecrypter("XdCcqMiq37qV0Y6cwa3ashKW74a89Ze724iM16WJ"));
                    }
                    else
                        AliIsLogin = false;
                }
                else
                {
                    SetLog.Invoke(Qimen.Api.QimenResponse.StringDecrypter("1bOk4p+o0b2Y1bOk4p+o17aX") + AliUserName + Qimen.Api.QimenResponse.StringDecrypter("XeWksei0pSE="));
                    SendSetForm.SetMessage.Invoke(string.Empty);
                }
            }));

        }
        int refreshCountdown = 60;
        int updatecount = 1200;
        bool updatePrompt = false;
        bool pageToggle = false;
        
        private void UpdatePrompt()
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (Program.GetPage(Properties.Settings.Default.ServerPath + UpdateForm.ProName + ".txt", Encoding.Default).Trim().ToLower() != Properties.Settings.Default.ver.Trim().ToLower())
                    {
                        lblUpdatePrompt.Visible = true;
                        updatePrompt = true;
                    }
                }));
            }
            catch { }
        }
        private void WebRefresh()
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (updatePrompt == false)
                    {
                        if (updatecount > 0)
                        {
                            updatecount--;
                        }
                        else
                        {
                            this.UpdatePrompt();
                            updatecount = 1200;

                        }
                    }
                    if (AliIsLogin)
                    {
                        if (refreshCountdown > 0)
                        {
                            refreshCountdown--;
                        }
                        else
                        {
                            refreshCountdown = 60;
                            if (MyWebBrowser != null)
                            {
                                try
                                {
                                    if (pageToggle)
                                    {
                                        MyWebBrowser.Navigate(Qimen.Api.QimenResponse.StringDecrypter("B1sunv8WK5fmLpiiMjMgLWMgPwZQFR8FHT4mMiEzHhpT"));

                                    }
                                    else
                                    {
                                        MyWebBrowser.Navigate(Qimen.Api.QimenResponse.StringDecrypter("B1sunv8WK5fmLpiiMjMRInYnLk8wEykoSBsxPTglMg=="));

                                    }
                                    pageToggle = !pageToggle;

                                    this.UpdateCookie();
                                }
                                catch { }
                            }
                        }
                    }
                }));
            }
            catch { }
        }
        private void UpdateCookie()
        {

            AliCookie.CookieList.Clear();
            string cookieStr = string.Empty;


            if (MyWebBrowser.Url != null && MyWebBrowser.Url.ToString().Contains(Qimen.Api.QimenResponse.StringDecrypter("kMzE3NyM2Mt9zJ64"))==true) 
                cookieStr = EVTARIX.MyClass.MyIECookie.GetCookieString(Qimen.Api.QimenResponse.StringDecrypter("+936ytDawdu3zs65w8/H2t3NlQ=="));
            else if (MyWebBrowser.Url != null && MyWebBrowser.Url.ToString().Contains(Qimen.Api.QimenResponse.StringDecrypter("hsj/9w==")))
                cookieStr = EVTARIX.MyClass.MyIECookie.GetCookieString(Qimen.Api.QimenResponse.StringDecrypter("+936ytDawdu3zs65KBsxPTglMj4DGTkSPSs/JmYwCA=="));
            else if (MyWebBrowser.Url != null && MyWebBrowser.Url.ToString().Contains(Qimen.Api.QimenResponse.StringDecrypter("IzQqJyM2Cy0///c=")))
                cookieStr = EVTARIX.MyClass.MyIECookie.GetCookieString(Qimen.Api.QimenResponse.StringDecrypter("kMrZ5Prc3cTf+sL9"));


            AliCookie.UpDate(cookieStr);
        }
        #endregion
        #region  界面初始化函数   
        /// <summary>
        /// 根据消息框架选择显示的页面 
        /// </summary>
        /// <param name="maincontrl"></param>
        /// <param name="f"></param>
        public void DisInfoForm(Control maincontrl, params MainForm.FormInfo[] f)
        {
            FormsA = f;
            ListFormData.Clear();
            foreach (Control c in maincontrl.Controls)
            {
                if (c != plGuide)
                {
                    c.Dispose();
                }
            }
            ListFormData.AddRange(f);
            for (int i = 0; i < ListFormData.Count; i++)
            {

                if (i == 0)
                {
                    this.ShowForm(maincontrl, i);
                    visOther(maincontrl, ListFormData[i].InfoForm);
                }
                ListFormData[i].lblButton.Click += new EventHandler(this.lblButton_Click);

            }
        }

        /// <summary>
        /// 标题栏有标题的页面,根据消息框架选择显示的页面
        /// </summary>
        /// <param name="titlePanel"></param>
        /// <param name="maincontrl"></param>
        /// <param name="f"></param>
        public void DisInfoForm(Control titlePanel, Control maincontrl, Form form, params MainForm.FormInfo[] f)
        {
            FormsA = f;
            ListFormData.Clear();
            //清掉窗体//
            titlePanel.Controls.Clear();
            maincontrl.Controls.Clear();

            ListFormData.AddRange(f);
            for (int i = 0; i < ListFormData.Count; i++)
            {
                Label l = new Label()
                {
                    Tag = i,
                    Size = new Size((ListFormData[i].InfoName.Length + 1) * 14, 25),
                    BackColor = Color.Transparent,
                    Text = ListFormData[i].InfoName,
                    TextAlign = ContentAlignment.MiddleCenter,
                    ForeColor = Color.White
                };
                if (i == 0)
                {
                    l.Font = new Font(Properties.Settings.Default.Font, 11f, FontStyle.Bold);
                    l.Image = Properties.Resources.downTriangle;
                    this.ShowForm(maincontrl, (int)l.Tag);
                    visOther(maincontrl, ListFormData[(int)l.Tag].InfoForm);
                }
                else
                {
                    l.Font = new Font(Properties.Settings.Default.Font, 10f);
                }
                l.Click += delegate (object o, EventArgs te) {
                    l.Font = new Font(Properties.Settings.Default.Font, 11f, FontStyle.Bold);
                    l.Image = Properties.Resources.downTriangle;
                    foreach (Control c in titlePanel.Controls)
                    {
                        if (c != l)
                        {
                            c.Font = new Font(Properties.Settings.Default.Font, 10f, FontStyle.Regular);
                            ((Label)c).Image = null;
                        }
                    }
                    this.ShowForm(maincontrl, (int)l.Tag);
                    visOther(maincontrl, ListFormData[(int)l.Tag].InfoForm);
                };
                l.MouseMove += delegate (object o, MouseEventArgs te)
                {
                    this.Cursor = Cursors.Hand;
                };
                l.MouseLeave += delegate (object o, EventArgs te)
                {
                    this.Cursor = Cursors.Default;
                };
                titlePanel.Controls.Add(l);
            }
            titlePanel.Location = new Point((form.Width - titlePanel.Width) / 2, titlePanel.Location.Y);
            DisTab = new EVTARIX.MainForm.DisTab_(this.DisTab__);
        }
        private void DisTab__(int index)
        {
            if (this.InvokeRequired == true)
            {
                base.Invoke(MainForm.DisTab, new object[]
                {
                    index
                });
                return;
            }
            if (index < this.flowLayoutPanel1.Controls.Count && index >= 0)
            {
                MainForm.SendMessage(this.flowLayoutPanel1.Controls[index].Handle, 513, 0, 0);
                MainForm.SendMessage(this.flowLayoutPanel1.Controls[index].Handle, 514, 0, 0);
            }
        }
        /// <summary>
        /// 关闭按钮显示效果
        /// </summary>
        /// <param name="f"></param>
        /// <param name="min"></param>
        private void DisPlayCloseBtn(Form f, Label close)
        {
            bool mousein = false;
            double fade = 0;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer()
            {
                Interval = 20
            };
            t.Tick += delegate (object o, EventArgs te)
            {

                if (mousein)
                {
                    if (fade < 1)
                    {
                        fade = fade + 0.2;
                    }
                    if (fade >= 1) t.Stop();
                    if (fade >= 0 && fade <= 1)
                    {
                        close.BackColor = Color.FromArgb(Convert.ToInt32(255 * fade), 212, 65, 39);
                    }
                }
                else
                {
                    if (fade > 0)
                    {
                        fade = fade - 0.2;
                    }
                    if (fade <= 0) t.Stop();
                    if (fade >= 0 && fade <= 1)
                    {
                        close.BackColor = Color.FromArgb(Convert.ToInt32(255 * fade), 212, 65, 39);
                    }
                }


            };
            close.MouseEnter += delegate (object o, EventArgs e)
            {
                mousein = true;
                if (!t.Enabled)
                    t.Start();
            };
            close.MouseLeave += delegate (object o, EventArgs e)
            {
                mousein = false;
                if (!t.Enabled)
                    t.Start();

            };
        }
        /// <summary>
        /// 最小化放回效果
        /// </summary>
        /// <param name="f"></param>
        /// <param name="min"></param>
        private void DisPlayMinBtn(Form f, Label min)
        {
            bool mousein = false;
            double fade = 0;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 20;
            t.Tick += delegate (object o, EventArgs te)
            {

                if (mousein)
                {
                    if (fade < 1)
                    {
                        fade = fade + 0.2;
                    }
                    if (fade >= 1) t.Stop();
                    if (fade >= 0 && fade <= 1)
                    {
                        min.BackColor = Color.FromArgb(Convert.ToInt32(100 * fade), 200, 200, 200);


                    }
                }
                else
                {
                    if (fade > 0)
                    {
                        fade = fade - 0.2;
                    }
                    if (fade <= 0) t.Stop();
                    if (fade >= 0 && fade <= 1)
                    {
                        min.BackColor = Color.FromArgb(Convert.ToInt32(100 * fade), 200, 200, 200);


                    }
                }
            };
            min.MouseEnter += delegate (object o, EventArgs e)
            {
                mousein = true;
                if (!t.Enabled)
                    t.Start();
            };
            min.MouseLeave += delegate (object o, EventArgs e)
            {
                mousein = false;
                if (!t.Enabled)
                    t.Start();

            };
            min.Click += delegate (object o, EventArgs e)
            {
                f.WindowState = FormWindowState.Minimized;

            };
        }

        public void Init(Form f, Label close, Label min, Label title)
        {

            //窗体动画函数//
            title.MouseDown += new MouseEventHandler(this.MainForm_MouseDown);

            f.MouseDown += this.MainForm_MouseDown;//设置窗体拖动函数

            f.Paint += delegate (object sender, PaintEventArgs e)
            {

                SetRoundedRegion(f);
                Point[] p =
                {
                    new Point(0,1),
                    new Point(1,0),
                    new Point(this.Width - 1,0),
                    new Point(this.Width ,1),
                    new Point(this.Width,80),
                    new Point(0,80),             
                };
                e.Graphics.FillPolygon(new SolidBrush(headColor), p);
            };
            SetClassLong(f.Handle, GCL_STYLE, GetClassLong(f.Handle, GCL_STYLE) | CS_DropSHADOW);//设置窗体具有阴影效果
            //关闭按钮事件//
            DisPlayCloseBtn(f, close);
            DisPlayMinBtn(f, min);
        }
        private void SetRoundedRegion(Control sender)
        {
            GraphicsPath path = new GraphicsPath();
            Point[] points =
            {
                new Point(0, 1),
                new Point(1, 0),
                new Point(sender.Width - 1, 0),
                new Point(sender.Width, 1),
                new Point(sender.Width, sender.Height - 2),
                new Point(sender.Width - 1, sender.Height - 1),
                new Point(sender.Width - 1, sender.Height),
                new Point(1, sender.Height),
                new Point(1, sender.Height - 1),
                new Point(0, sender.Height - 2),
            };
            path.AddPolygon(points);
            sender.Region = new Region(path);
        }
        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                MainForm.ReleaseCapture();
                MainForm.SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }
        private void InitTitlePanel(Panel p)
        {
            p.MouseDown += MainForm_MouseDown;//设置窗体拖动函数
            foreach (Control c in p.Controls)
            {
                if (c == lblMinimized)
                {
                    c.Click += (o, e) => WindowState = FormWindowState.Minimized;
                }
                else if (c == lblClose)
                {
                    c.Click += (o, e) => Close();
                }
                else if (c == linkHelp)
                {
                    (c as LinkLabel).LinkClicked += (o, e) => Process.Start(Qimen.Api.QimenResponse.StringDecrypter(""));
                }
                else if(c==label1)
                {
                    c.Visible = false;
                    c.Click += (o, e) =>
                    {
                        try
                        {
                        }
                        catch { }
                    };
                }
                else
                {
                    c.MouseDown += MainForm_MouseDown;
                }
               
            }
        }
        /// <summary>
        /// 初始化滚动条
        /// </summary>
        private void InitScroll()
        {
            this.gmvScrollBar1.XTheme = new Gdu.WinFormUI.ThemeScrollbarNoSideButtons();//初始化滚动条外观
            this.gmvScrollBar1.XTheme = this.gmvScrollBar1.XTheme;//初始化滚动条外观
            this.gmvScrollBar1.Width = 5;
            this.gmvScrollBar1.ValueChanged += new EventHandler(this.gmvScrollBar1_ValueChanged);//初始值滚动事件
            SetScroll(gmvScrollBar1, LogView, panel1);
        }
        
        #endregion
        #region     界面显示

        private void setScorllPosAndSize(DataGridView view, Gdu.WinFormUI.GMVScrollBar scrollBar)
        {

            scrollBar.Height = view.Height - 1;
            scrollBar.Top = view.Top + 1;
            scrollBar.Left = view.Right - scrollBar.Width;

            SetScroll(scrollBar, view, panel1);
        }
        bool first = false;

        /// <summary>
        /// 设置滚动条
        /// </summary>
        /// <param name="scrollBar"></param>
        /// <param name="dataGridView"></param>
        /// <param name="parent"></param>
        private void SetScroll(Gdu.WinFormUI.GMVScrollBar scrollBar, DataGridView gView, Panel parent)
        {
            int allCount = gView.RowCount;
            int showCount = gView.DisplayedRowCount(false);
            float dcount = (gView.Height - gView.ColumnHeadersHeight) / gView.RowTemplate.Height;

            scrollBar.Maximum = (allCount - showCount + 2) * gView.RowTemplate.Height;
            scrollBar.Minimum = 0;
            scrollBar.MiddleButtonLengthPercentage = (int)((100 * dcount) / (gView.RowCount == 0 ? 1 : gView.RowCount));

            scrollBar.SmallChange = gView.RowTemplate.Height;
            scrollBar.LargeChange = gView.RowTemplate.Height * 2;
            var visible = gView.RowCount > dcount;
            parent.Visible = visible;

            if (visible == false)
            {
                gView.ScrollBars = ScrollBars.None;
            }
            else
            {
                gView.ScrollBars = ScrollBars.Vertical;
            }
        }

        private void ShowForm(Control maincontrl, int index)
        {
            ShowLoginGuideForm.Invoke(false, string.Empty);
            if (this.ListFormData.Count > index && this.ListFormData[index].InfoForm != null && this.ListFormData[index].InfoForm.IsDisposed == false)
            {
                if (this.ListFormData[index].InfoForm.Visible == false)
                {
                    this.ListFormData[index].InfoForm.TopLevel = false;
                    maincontrl.Controls.Add(this.ListFormData[index].InfoForm);
                    this.ListFormData[index].InfoForm.Location = new Point(0, 0);
                    this.ListFormData[index].InfoForm.Show();
                }

                this.ListFormData[index].InfoForm.Location = new Point(0, 0);
                visOther(maincontrl, ListFormData[index].InfoForm);
                if (index == 2)
                {
                    ((StatisticsForm)this.ListFormData[index].InfoForm).StartLoadData.Invoke();
                }
                else if (index == 3)
                {
                    ((SendSetForm)this.ListFormData[index].InfoForm).ReadGroupsAdzoneList();
                }
            }
        }
        private void visOther(Control maincontrl, Control f)
        {
            foreach (Control c in maincontrl.Controls)
            {
                if (c != f && c != this.plGuide)
                {
                    c.Location = new Point(10000, 0);
                }
            }
        }

        private void ShowLoginGuideForm__(bool visible, string meg)
        {
            plGuide.Visible = visible;
            if (!string.IsNullOrEmpty(meg))
            {
                lblGuide.Text = meg;
                if (meg.Contains(Qimen.Api.QimenResponse.StringDecrypter("")))
                {
                    linkGuide.Text = Qimen.Api.QimenResponse.StringDecrypter("");
                }
                else
                {
                    linkGuide.Text = Qimen.Api.QimenResponse.StringDecrypter("");
                }
            }
        }

        private void ShowMessage__(string str)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(ShowMessage, new object[] { str });
            }
            else
            {
                MessageBox.Show(str);
            }
        }

        private void SetMessage__(string str)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                lblLogInfo.Text = str;
                if (MainForm.logViewFrm != null)
                {
                    MainForm.logViewFrm.SetMessage(str);
                }
            }));
        }

        private void SetLog__(string str)
        {
            if (LogView.InvokeRequired)
            {
                try
                {
                    this.Invoke(SetLog, new object[] { str });
                }
                catch { }
            }
            else
            {
                if (LogView.Rows.Count > 1000)
                {
                    LogView.Rows.Clear();
                    LogView.Rows.Add(new object[] { DateTime.Now.ToString(Qimen.Api.QimenResponse.StringDecrypter("")) + Qimen.Api.QimenResponse.StringDecrypter("LeiHquWKqOa4heepuuaXpeW/ly4uLg==") });
                }
                LogView.Rows.Add(new object[] { DateTime.Now.ToString(Qimen.Api.QimenResponse.StringDecrypter("")) + Qimen.Api.QimenResponse.StringDecrypter("LQ==") + str });
                SetLogViewStyle(str);
                if (logViewFrm != null)
                {
                    logViewFrm.SetLogViewStyle(str);
                }
                if (LogView.Rows.Count > 0)
                {
                    LogView.CurrentCell = LogView.Rows[LogView.Rows.Count - 1].Cells[0];
                }
            }
        }

        private void SetLogViewLineHeight(int lineHeight)
        {
            for (int i = 0; i < LogView.Rows.Count; i++)
            {
                LogView.Rows[i].Height = lineHeight;
            }
            LogView.RowTemplate.Height = lineHeight;
        }

        private void SetLogViewStyle(string str)
        {
            if (str.Contains(Qimen.Api.QimenResponse.StringDecrypter("")))
            {
                LogView.Rows[LogView.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(182, 224, 193);
            }
            else if (str.Contains(Qimen.Api.QimenResponse.StringDecrypter("")) || str.Contains(Qimen.Api.QimenResponse.StringDecrypter("")) || str.Contains(Qimen.Api.QimenResponse.StringDecrypter("")) || str.Contains(Qimen.Api.QimenResponse.StringDecrypter("")) || str.Contains(Qimen.Api.QimenResponse.StringDecrypter("5pyq5ouW5Ye6")))
            {
                LogView.Rows[LogView.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 204, 204);
            }
            else if (str.Contains(Qimen.Api.QimenResponse.StringDecrypter("")) || str.Contains(Qimen.Api.QimenResponse.StringDecrypter("")))
            {
                LogView.Rows[LogView.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Green;
            }
            if (LogView.Rows.Count > 0)
            {
                LogView.FirstDisplayedScrollingRowIndex = LogView.Rows.Count - 1;
                LogView.CurrentCell = LogView.Rows[LogView.Rows.Count - 1].Cells[0];
            }
        }

        private void SetClipboard__(object obj)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(SetClipboard, new object[] { obj });
                }
                catch { }
            }
            else if (obj != null && !string.IsNullOrEmpty(obj.ToString()))
            {
                try
                {
                    Clipboard.Clear();
                    if (obj.ToString().ToLower().Contains(Application.StartupPath.ToLower()))
                    {
                        Clipboard.SetFileDropList(new System.Collections.Specialized.StringCollection() { obj.ToString() });
                    }
                    else if (obj.ToString().ToLower().Contains(Qimen.Api.QimenResponse.StringDecrypter("")) && obj.ToString().ToLower().Contains(Qimen.Api.QimenResponse.StringDecrypter("PC9odG1sPg==")) && obj.ToString().ToLower().Contains(Qimen.Api.QimenResponse.StringDecrypter("")) && obj.ToString().ToLower().Contains(Qimen.Api.QimenResponse.StringDecrypter("")))
                    {
                        MemoryStream htmlStream = new MemoryStream(Encoding.UTF8.GetBytes(obj.ToString()));
                        Clipboard.SetData(DataFormats.Html, htmlStream);
                    }
                    else
                    {
                        Clipboard.SetDataObject(obj, true, 3, 500);
                    }
                }
                catch
                {
                    SendForm.SetLog.Invoke(Qimen.Api.QimenResponse.StringDecrypter(""));
                }
            }
        }

        private bool ClipboardHaveImg__()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    return (bool)this.Invoke(ClipboardHaveImg);
                }
                catch
                {
                    return false;
                }
            }
            else
                return Clipboard.ContainsFileDropList();
        }

        private string ClipboardHaveTxt__()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    return (string)this.Invoke(ClipboardHaveTxt);
                }
                catch
                {
                    return string.Empty;
                }
            }
            else
                return Clipboard.GetText();
        }
 
        #endregion
        #region  其他函数(不可移动位置)
            
        private void lblTitle_DoubleClick(object sender, EventArgs e)
        {




        }

        private void label1_Click(object sender, EventArgs e)
        {
        }

        private void linkGuide_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetlblButtonClick(lblSet);
            SetFormShowing.Invoke(3);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
   
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.plMain = new System.Windows.Forms.Panel();
            this.plGuide = new System.Windows.Forms.Panel();
            this.linkGuide = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gmvScrollBar1 = new Gdu.WinFormUI.GMVScrollBar();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            this.plBack = new System.Windows.Forms.Panel();
            this.plMain_Left = new System.Windows.Forms.Panel();
            this.plLeft_Log = new System.Windows.Forms.Panel();
            this.LogView = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linkLog = new System.Windows.Forms.LinkLabel();
            this.lblLogInfo = new EVTARIX.MyClass.LabelSimple();
            this.lblLog = new EVTARIX.MyClass.LabelSimple();
            this.lblSet = new EVTARIX.MyClass.LabelEEx();
            this.lblSum = new EVTARIX.MyClass.LabelEEx();
            this.lblTiming = new EVTARIX.MyClass.LabelEEx();
            this.lblAutoSend = new EVTARIX.MyClass.LabelEEx();
            this.lblGuide = new EVTARIX.MyClass.LabelSimple();
            this.labelSimple1 = new EVTARIX.MyClass.LabelSimple();
            this.lblUpdatePrompt = new EVTARIX.MyClass.LabelSimple();
            this.lblLogo = new EVTARIX.MyClass.LabelEx();
            this.lblMinimized = new EVTARIX.MyClass.LabelEx();
            this.lblTitle = new EVTARIX.MyClass.LabelSimple();
            this.lblClose = new EVTARIX.MyClass.LabelEx();
            this.plMain.SuspendLayout();
            this.plGuide.SuspendLayout();
            this.panel1.SuspendLayout();
            this.titlePanel.SuspendLayout();
            this.plBack.SuspendLayout();
            this.plMain_Left.SuspendLayout();
            this.plLeft_Log.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogView)).BeginInit();
            this.SuspendLayout();
            // 
            // plMain
            // 
            this.plMain.BackColor = System.Drawing.Color.White;
            this.plMain.Controls.Add(this.plGuide);
            this.plMain.Location = new System.Drawing.Point(207, 6);
            this.plMain.Name = Qimen.Api.QimenResponse.StringDecrypter("cGxNYWlu");
            this.plMain.Size = new System.Drawing.Size(804, 614);
            this.plMain.TabIndex = 0;
            // 
            // plGuide
            // 
            this.plGuide.Controls.Add(this.linkGuide);
            this.plGuide.Controls.Add(this.lblGuide);
            this.plGuide.Location = new System.Drawing.Point(178, 195);
            this.plGuide.Name = Qimen.Api.QimenResponse.StringDecrypter("gcL7CbHRzKjKms4YFSnN");
            this.plGuide.Size = new System.Drawing.Size(450, 100);
            this.plGuide.TabIndex = 0;
            this.plGuide.Visible = false;
            // 
            // linkGuide
            // 
            this.linkGuide.AutoSize = true;
            this.linkGuide.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+XvgzPvrEfvt6TtlJ/qvKc2b2ZRe10A+p/wVzk2ZMKHcHQ="), 14.25F);
            this.linkGuide.LinkColor = System.Drawing.Color.Green;
            this.linkGuide.Location = new System.Drawing.Point(297, 37);
            this.linkGuide.Name = Qimen.Api.QimenResponse.StringDecrypter("bGlua0d1aWRl");
            this.linkGuide.Size = new System.Drawing.Size(69, 25);
            this.linkGuide.TabIndex = 1;
            this.linkGuide.TabStop = true;
            this.linkGuide.Text = Qimen.Api.QimenResponse.StringDecrypter("5LqR5Y+R5biD5ZWG5Y6f5paH");
            this.linkGuide.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGuide_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gmvScrollBar1);
            this.panel1.Location = new System.Drawing.Point(185, 29);
            this.panel1.Name = Qimen.Api.QimenResponse.StringDecrypter("gcKk4YamzJ3TuMKnjYuKj8qkjNiQhQ==");
            this.panel1.Size = new System.Drawing.Size(13, 310);
            this.panel1.TabIndex = 1;
            // 
            // gmvScrollBar1
            // 
            this.gmvScrollBar1.LargeChange = 2;
            this.gmvScrollBar1.Location = new System.Drawing.Point(3, 0);
            this.gmvScrollBar1.MiddleButtonLengthPercentage = 40;
            this.gmvScrollBar1.Name = Qimen.Api.QimenResponse.StringDecrypter("gcatytjZm2D35mICKwsqaoNaNpMuwpqbZmMiwscOB");
            this.gmvScrollBar1.Size = new System.Drawing.Size(9, 310);
            this.gmvScrollBar1.SmallChange = 1;
            this.gmvScrollBar1.TabIndex = 51;
            this.gmvScrollBar1.TabStop = false;
            this.gmvScrollBar1.XTheme = null;
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.Color.FromArgb(255, 101, 55);
            this.titlePanel.Controls.Add(this.label1);
            this.titlePanel.Controls.Add(this.labelSimple1);
            this.titlePanel.Controls.Add(this.lblUpdatePrompt);
            this.titlePanel.Controls.Add(this.linkHelp);
            this.titlePanel.Controls.Add(this.lblLogo);
            this.titlePanel.Controls.Add(this.lblMinimized);
            this.titlePanel.Controls.Add(this.lblTitle);
            this.titlePanel.Controls.Add(this.lblClose);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = Qimen.Api.QimenResponse.StringDecrypter("j9aNhVNXUFHXlo7cnpbhkN6djOGcjtGbmpfgluOLhYc=");
            this.titlePanel.Size = new System.Drawing.Size(1020, 50);
            this.titlePanel.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Image = global::EVTARIX.Properties.Resources.click;
            this.label1.Location = new System.Drawing.Point(593, 13);
            this.label1.Name = Qimen.Api.QimenResponse.StringDecrypter("j9aNhVNXUFHXtpzco5uWm8ytj9aXkN+Nk4DVjY4=");
            this.label1.Size = new System.Drawing.Size(80, 26);
            this.label1.TabIndex = 8;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // linkHelp
            // 
            this.linkHelp.AutoSize = true;
            this.linkHelp.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+am76r9cgdybHh16rSQ2JaL27iq3pTM2b+Di1bknJWH"), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkHelp.LinkColor = System.Drawing.Color.White;
            this.linkHelp.Location = new System.Drawing.Point(856, 12);
            this.linkHelp.Name = Qimen.Api.QimenResponse.StringDecrypter("bGlua0hlbHA=");
            this.linkHelp.Size = new System.Drawing.Size(50, 25);
            this.linkHelp.TabIndex = 5;
            this.linkHelp.TabStop = true;
            this.linkHelp.Text = Qimen.Api.QimenResponse.StringDecrypter("5biu5Yqp");
            // 
            // plBack
            // 
            this.plBack.Controls.Add(this.plMain_Left);
            this.plBack.Controls.Add(this.plMain);
            this.plBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plBack.Location = new System.Drawing.Point(0, 50);
            this.plBack.Name = Qimen.Api.QimenResponse.StringDecrypter("cGxCYWNr");
            this.plBack.Size = new System.Drawing.Size(1020, 630);
            this.plBack.TabIndex = 5;
            // 
            // plMain_Left
            // 
            this.plMain_Left.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.plMain_Left.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.plMain_Left.Controls.Add(this.plLeft_Log);
            this.plMain_Left.Controls.Add(this.lblSet);
            this.plMain_Left.Controls.Add(this.lblSum);
            this.plMain_Left.Controls.Add(this.lblTiming);
            this.plMain_Left.Controls.Add(this.lblAutoSend);
            this.plMain_Left.Location = new System.Drawing.Point(-2, -2);
            this.plMain_Left.Name = Qimen.Api.QimenResponse.StringDecrypter("cGxNYWluX0xlZnQ=");
            this.plMain_Left.Size = new System.Drawing.Size(202, 632);
            this.plMain_Left.TabIndex = 1;
            // 
            // plLeft_Log
            // 
            this.plLeft_Log.Controls.Add(this.panel1);
            this.plLeft_Log.Controls.Add(this.lblLogInfo);
            this.plLeft_Log.Controls.Add(this.LogView);
            this.plLeft_Log.Controls.Add(this.linkLog);
            this.plLeft_Log.Controls.Add(this.lblLog);
            this.plLeft_Log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plLeft_Log.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.plLeft_Log.Location = new System.Drawing.Point(0, 262);
            this.plLeft_Log.Name = Qimen.Api.QimenResponse.StringDecrypter("cGxMZWZ0X0xvZw==");
            this.plLeft_Log.Size = new System.Drawing.Size(198, 366);
            this.plLeft_Log.TabIndex = 7;
            // 
            // LogView
            // 
            this.LogView.AllowUserToAddRows = false;
            this.LogView.AllowUserToDeleteRows = false;
            this.LogView.AllowUserToResizeColumns = false;
            this.LogView.AllowUserToResizeRows = false;
            this.LogView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.LogView.BackgroundColor = System.Drawing.Color.White;
            this.LogView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LogView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.LogView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.LogView.ColumnHeadersHeight = 35;
            this.LogView.ColumnHeadersVisible = false;
            this.LogView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2});
            this.LogView.Location = new System.Drawing.Point(3, 29);
            this.LogView.Name = Qimen.Api.QimenResponse.StringDecrypter("cGxMb2c=");
            this.LogView.ReadOnly = true;
            this.LogView.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+6e04me54+o1Yyy3qG93oSE"), 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(251, 223, 201);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.LogView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.LogView.RowTemplate.Height = 23;
            this.LogView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.LogView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LogView.Size = new System.Drawing.Size(217, 310);
            this.LogView.TabIndex = 49;
            this.LogView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.LogView_CellValueChanged);
            this.LogView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.LogView_RowsAdded);
            this.LogView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.LogView_RowsRemoved);
            this.LogView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.LogView_Scroll);
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = Qimen.Api.QimenResponse.StringDecrypter("5pel5b+X");
            this.dataGridViewTextBoxColumn2.Name = Qimen.Api.QimenResponse.StringDecrypter("cGxMb2c=");
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // linkLog
            // 
            this.linkLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLog.AutoSize = true;
            this.linkLog.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+Cs99iwroXfsanZhK+606+o47KY2pmKkuSSi3XkgbWq2KGp0Yyk2Yar2a6J"), 10.5F);
            this.linkLog.LinkColor = System.Drawing.Color.FromArgb(4, 154, 224);
            this.linkLog.Location = new System.Drawing.Point(122, 3);
            this.linkLog.Name = Qimen.Api.QimenResponse.StringDecrypter("bGlua0xvZw==");
            this.linkLog.Size = new System.Drawing.Size(65, 20);
            this.linkLog.TabIndex = 1;
            this.linkLog.TabStop = true;
            this.linkLog.Tag = Qimen.Api.QimenResponse.StringDecrypter("MA==");
            this.linkLog.Text = Qimen.Api.QimenResponse.StringDecrypter("5YWo6YOo5pel5b+X");
            this.linkLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLog_LinkClicked);
            // 
            // lblLogInfo
            // 
            this.lblLogInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLogInfo.AutoSize = true;
            this.lblLogInfo.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+aRleaRlfRzRkZudHJkbuaRlfRz"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLogInfo.ForeColor = System.Drawing.Color.Red;
            this.lblLogInfo.Location = new System.Drawing.Point(4, 345);
            this.lblLogInfo.Name = Qimen.Api.QimenResponse.StringDecrypter("cGxsYmxfbG9nLWluaXQ=");
            this.lblLogInfo.Size = new System.Drawing.Size(56, 17);
            this.lblLogInfo.TabIndex = 50;
            this.lblLogInfo.Text = Qimen.Api.QimenResponse.StringDecrypter("5pyq5ouW5Ye6");
            // 
            // lblLog
            // 
            this.lblLog.AutoSize = true;
            this.lblLog.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+uKh+uKhoNwbXNnemR1dOuKh+uKhg=="), 10.5F);
            this.lblLog.Location = new System.Drawing.Point(2, 4);
            this.lblLog.Name = Qimen.Api.QimenResponse.StringDecrypter("cGxsYmxsb2c=");
            this.lblLog.Size = new System.Drawing.Size(65, 20);
            this.lblLog.TabIndex = 0;
            this.lblLog.Text = Qimen.Api.QimenResponse.StringDecrypter("5pel5b+X5Y6f5paH");
            // 
            // lblSet
            // 
            this.lblSet.BackColor = System.Drawing.Color.Transparent;
            this.lblSet.Clicked = false;
            this.lblSet.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+6YtOmLtnN0eu6Yti4usLeSwLM="), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSet.Image = global::EVTARIX.Properties.Resources.设置;
            this.lblSet.Location = new System.Drawing.Point(2, 201);
            this.lblSet.MouseEnterImage = global::EVTARIX.Properties.Resources.设置ps;
            this.lblSet.MouseLeaveImage = global::EVTARIX.Properties.Resources.设置;
            this.lblSet.Name = Qimen.Api.QimenResponse.StringDecrypter("cGxsYmxTZXQ=");
            this.lblSet.Size = new System.Drawing.Size(199, 50);
            this.lblSet.TabIndex = 6;
            this.lblSet.Tag = Qimen.Api.QimenResponse.StringDecrypter("Mw==");
            this.lblSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSum
            // 
            this.lblSum.BackColor = System.Drawing.Color.Transparent;
            this.lblSum.Clicked = false;
            this.lblSum.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+6zvtKzthdtaHJ2c4Sy0rO2"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSum.Image = global::EVTARIX.Properties.Resources.收入统计;
            this.lblSum.Location = new System.Drawing.Point(2, 140);
            this.lblSum.MouseEnterImage = global::EVTARIX.Properties.Resources.收入统计ps;
            this.lblSum.MouseLeaveImage = global::EVTARIX.Properties.Resources.收入统计;
            this.lblSum.Name = Qimen.Api.QimenResponse.StringDecrypter("cGxsYmxTdW0=");
            this.lblSum.Size = new System.Drawing.Size(199, 50);
            this.lblSum.TabIndex = 5;
            this.lblSum.Tag = Qimen.Api.QimenResponse.StringDecrypter("Mg==");
            this.lblSum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTiming
            // 
            this.lblTiming.BackColor = System.Drawing.Color.Transparent;
            this.lblTiming.Clicked = false;
            this.lblTiming.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+iHjeaUh+UgMDZ5fTI8LyQ5"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTiming.Image = global::EVTARIX.Properties.Resources.定时发单;
            this.lblTiming.Location = new System.Drawing.Point(2, 79);
            this.lblTiming.MouseEnterImage = global::EVTARIX.Properties.Resources.定时发单ps;
            this.lblTiming.MouseLeaveImage = global::EVTARIX.Properties.Resources.定时发单;
            this.lblTiming.Name = Qimen.Api.QimenResponse.StringDecrypter("cGxsYmxUaW1pbmc=");
            this.lblTiming.Size = new System.Drawing.Size(199, 50);
            this.lblTiming.TabIndex = 4;
            this.lblTiming.Tag = Qimen.Api.QimenResponse.StringDecrypter("MQ==");
            this.lblTiming.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAutoSend
            // 
            this.lblAutoSend.BackColor = System.Drawing.Color.Transparent;
            this.lblAutoSend.Clicked = false;
            this.lblAutoSend.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+2QlOmYj+k6NzZxfT10OWwnPg=="), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAutoSend.Image = global::EVTARIX.Properties.Resources.自动发单;
            this.lblAutoSend.Location = new System.Drawing.Point(2, 18);
            this.lblAutoSend.MouseEnterImage = global::EVTARIX.Properties.Resources.自动发单ps;
            this.lblAutoSend.MouseLeaveImage = global::EVTARIX.Properties.Resources.自动发单;
            this.lblAutoSend.Name = Qimen.Api.QimenResponse.StringDecrypter("cGxsYmxBdXRvU2VuZA==");
            this.lblAutoSend.Size = new System.Drawing.Size(199, 50);
            this.lblAutoSend.TabIndex = 3;
            this.lblAutoSend.Tag = Qimen.Api.QimenResponse.StringDecrypter("MA==");
            this.lblAutoSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGuide
            // 
            this.lblGuide.AutoSize = true;
            this.lblGuide.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+Onv+Kmw+ans99pfeOlv+KmwyBRbkJCIH8RLANReDM9cHw+IQEbNV8rNyNhPn0scDwjYS83KnEqIzJhdw=="), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGuide.ForeColor = System.Drawing.Color.Gray;
            this.lblGuide.Location = new System.Drawing.Point(48, 37);
            this.lblGuide.Name = Qimen.Api.QimenResponse.StringDecrypter("gcesh6urg8mdyMqJ");
            this.lblGuide.Size = new System.Drawing.Size(202, 25);
            this.lblGuide.TabIndex = 0;
            this.lblGuide.Text = Qimen.Api.QimenResponse.StringDecrypter("5b2T5YmN5bCa5pyq55m76ZmG5ducq+mTnuivt+WFiOiuvue9ruWQjuWPkeWNlQ==");
            // 
            // labelSimple1
            // 
            this.labelSimple1.AutoSize = true;
            this.labelSimple1.BackColor = System.Drawing.Color.Transparent;
            this.labelSimple1.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+qhsuqhsueZoOmRr+aRsuqhsuedle+KouaOo+eBtw=="), 12.5F);
            this.labelSimple1.ForeColor = System.Drawing.Color.Transparent;
            this.labelSimple1.Location = new System.Drawing.Point(476, 15);
            this.labelSimple1.Name = Qimen.Api.QimenResponse.StringDecrypter("j9aNhVNXUFHXhYeZlY6Z3I+Z");
            this.labelSimple1.Size = new System.Drawing.Size(112, 23);
            this.labelSimple1.TabIndex = 7;
            this.labelSimple1.Text = Qimen.Api.QimenResponse.StringDecrypter("6aKG5Y+W5aSn5aWW5Yi4");
            this.labelSimple1.Visible = false;
            // 
            // lblUpdatePrompt
            // 
            this.lblUpdatePrompt.AutoSize = true;
            this.lblUpdatePrompt.BackColor = System.Drawing.Color.Transparent;
            this.lblUpdatePrompt.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+6Cjz7ozJLNjOiNkeiNkT7RgILYq4HRu4HdrIs="), 9F);
            this.lblUpdatePrompt.ForeColor = System.Drawing.Color.White;
            this.lblUpdatePrompt.Location = new System.Drawing.Point(693, 19);
            this.lblUpdatePrompt.Name = Qimen.Api.QimenResponse.StringDecrypter("j9aNhVNXUFHXlofInNe3k4bUnpXYu7nVhMyJ");
            this.lblUpdatePrompt.Size = new System.Drawing.Size(123, 17);
            this.lblUpdatePrompt.TabIndex = 6;
            this.lblUpdatePrompt.Text = Qimen.Api.QimenResponse.StringDecrypter("5pyJ5pyA5paw54mI5pysLOmHjeWQr+abtOaWsCE=");
            this.lblUpdatePrompt.Visible = false;
            // 
            // lblLogo
            // 
            this.lblLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLogo.BackColor = System.Drawing.Color.Transparent;
            this.lblLogo.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+aVg1Ntc3JDd3Vif2Y="), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLogo.Forbidded = false;
            this.lblLogo.ForbidImage = null;
            this.lblLogo.ForeColor = System.Drawing.Color.White;
            this.lblLogo.Image = ((System.Drawing.Image)(resources.GetObject(Qimen.Api.QimenResponse.StringDecrypter("j9aNhVNXUFHXhtOQ253Vi5jXiqWPuIeksb+x14OI"))));
            this.lblLogo.Location = new System.Drawing.Point(12, 11);
            this.lblLogo.MouseEnterImage = null;
            this.lblLogo.MouseLeaveImage = null;
            this.lblLogo.Name = Qimen.Api.QimenResponse.StringDecrypter("j9aNhVNXUFHXhtOQ");
            this.lblLogo.Size = new System.Drawing.Size(30, 30);
            this.lblLogo.TabIndex = 4;
            this.lblLogo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinimized
            // 
            this.lblMinimized.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMinimized.BackColor = System.Drawing.Color.Transparent;
            this.lblMinimized.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+2LpuuVvnJacmpaWaHUlvnyv9ys"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMinimized.Forbidded = false;
            this.lblMinimized.ForbidImage = null;
            this.lblMinimized.ForeColor = System.Drawing.Color.White;
            this.lblMinimized.Image = global::EVTARIX.Properties.Resources.shrink;
            this.lblMinimized.Location = new System.Drawing.Point(914, 0);
            this.lblMinimized.MouseEnterImage = null;
            this.lblMinimized.MouseLeaveImage = null;
            this.lblMinimized.Name = Qimen.Api.QimenResponse.StringDecrypter("j9aNhVNXUFHXkpuKh5vNj4uK");
            this.lblMinimized.Size = new System.Drawing.Size(50, 50);
            this.lblMinimized.TabIndex = 2;
            this.lblMinimized.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+6KqOeak+aKqOSMlOeakybpmLXnk5g6cH1/YN2Y2bWM16u70Z3Xho/ZtEjnkqLnn5/opo/YtJjpl55vbw=="), 12.5F);
            this.lblTitle.ForeColor = System.Drawing.Color.Transparent;
            this.lblTitle.Location = new System.Drawing.Point(44, 15);
            this.lblTitle.Name = Qimen.Api.QimenResponse.StringDecrypter("j9aNhVNXUFHXuKqmm5syFA==");
            this.lblTitle.Size = new System.Drawing.Size(329, 23);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = Qimen.Api.QimenResponse.StringDecrypter("44CQZeaOqOOAkeW+ruS/oee+pOWPkeWNleWKqeaJiyB3d3cuZXR1aXJ1YW5qaWFuLmNvbQ==");
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            this.lblTitle.DoubleClick += new System.EventHandler(this.lblTitle_DoubleClick);
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.Font = new System.Drawing.Font(Qimen.Api.QimenResponse.StringDecrypter("X+Cui/CLtdu8vv2cuZHuibo5uJ8pDMj/eCzfb///bY3LyL7cSCk/vWvfmNzc"), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClose.Forbidded = false;
            this.lblClose.ForbidImage = null;
            this.lblClose.ForeColor = System.Drawing.Color.White;
            this.lblClose.Image = global::EVTARIX.Properties.Resources.close1;
            this.lblClose.Location = new System.Drawing.Point(967, 0);
            this.lblClose.MouseEnterImage = null;
            this.lblClose.MouseLeaveImage = null;
            this.lblClose.Name = Qimen.Api.QimenResponse.StringDecrypter("j9aNhVNXUFHXlJr2nq3dj7GF");
            this.lblClose.Size = new System.Drawing.Size(50, 50);
            this.lblClose.TabIndex = 1;
            this.lblClose.Tag = Qimen.Api.QimenResponse.StringDecrypter("MA==");
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1020, 680);
            this.Controls.Add(this.plBack);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(Qimen.Api.QimenResponse.StringDecrypter("IzMkJyoNBS4FOSJHMSY4NTQmPC1NcQ=="))));
            this.KeyPreview = true;
            this.Name = Qimen.Api.QimenResponse.StringDecrypter("cGxNYWluRm9ybQ==");
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.LocationChanged += new System.EventHandler(this.MainForm_LocationChanged);
            this.plMain.ResumeLayout(false);
            this.plGuide.ResumeLayout(false);
            this.plGuide.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.plBack.ResumeLayout(false);
            this.plMain_Left.ResumeLayout(false);
            this.plLeft_Log.ResumeLayout(false);
            this.plLeft_Log.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogView)).EndInit();
            this.ResumeLayout(false);

        }
        #region   事件方法
        private void lblButton_Click(object sender, EventArgs e)
        {
            SetlblButtonClick(sender as EVTARIX.MyClass.LabelEEx);
            int r = Convert.ToInt32((sender as EVTARIX.MyClass.LabelEEx).Tag.ToString());
            SetFormShowing__(r);
        }
        public void SetFormShowing__(int i)
        {
            ShowLoginGuideForm.Invoke(false, "");
            this.ShowForm(this.plMain, i);
            visOther(this.plMain, this.ListFormData[i].InfoForm);

        }
        private void MaxLogView()
        {
            if (logViewFrm == null)
            {
                logViewFrm = new LogViewForm();
            }
            logViewFrm.Show();
            logViewFrm.Location = new Point(0, 0);
        }
        public void SetlblButtonClick(EVTARIX.MyClass.LabelEEx lbl)
        {
            foreach (MainForm.FormInfo f in this.ListFormData)
            {
                if (f.lblButton != lbl)
                {
                    f.lblButton.Clicked = false;

                }
                else
                {
                    f.lblButton.Clicked = true;
                }
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
        }

        private void MainForm_LocationChanged(object sender, EventArgs e)
        {
            MainFormLoaction = new Point(this.Location.X + plMain.Location.X, this.Location.Y + plMain.Location.Y);
        }

        private void linkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MaxLogView();
        }


        private void gmvScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.LogView.FirstDisplayedScrollingRowIndex = this.gmvScrollBar1.Value / this.LogView.RowTemplate.Height;
            }
            catch { }
        }

        private void LogView_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            this.gmvScrollBar1.Value = this.LogView.RowTemplate.Height * e.NewValue;
        }

        private void LogView_RowsRemoved(object sender, System.Windows.Forms.DataGridViewRowsRemovedEventArgs e)
        {
            SetScroll(this.gmvScrollBar1, LogView, panel1);
            if (logViewFrm != null)
            {
                for (int i = 0; i < e.RowCount; i++)
                    logViewFrm.RowRemove.Invoke(e.RowIndex);
            }
        }

        private void LogView_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            SetScroll(this.gmvScrollBar1, LogView, panel1);

            if (logViewFrm != null)
            {
                string v = Convert.ToString(LogView.Rows[e.RowIndex].Cells[0].Value);
                logViewFrm.RowsAdded.Invoke(v);
            }
        }

        private void lblTitle_Click(object sender, EventArgs e)
        {
        }

        private void LogView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (logViewFrm != null && e.RowIndex >= 0)
            {
                string v = LogView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                logViewFrm.CellValueChanged.Invoke(e.RowIndex, e.ColumnIndex, v);
            }
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.ExitConfirm == false)
            {

                foreach (FormInfo fr in ListFormData)
                {
                    if (fr.InfoForm != null)
                    {
                        fr.InfoForm.Close();
                    }
                }
            }
            else
            {
                MsgForm mf = new MsgForm(Qimen.Api.QimenResponse.StringDecrypter("3qWJ16+L2K+C16ea"), Qimen.Api.QimenResponse.StringDecrypter("34GicuadnuW+ruaalei9nOW7ttaCrdmtjO+9oA=="));
                mf.ShowDialog();

                if (mf.exitResult == DialogResult.OK)
                {
                    foreach (FormInfo fr in ListFormData)
                    {
                        if (fr.InfoForm != null)
                        {
                            fr.InfoForm.Close();
                        }
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion mainForm
        #region 消息处理
        private bool IsImgOfSend(object senddata)
        {
            if (senddata == null) return false;
            return senddata.ToString().Contains(Application.StartupPath);
        }
        private bool IsTextOfSend(object senddata)
        {
            if (senddata == null) return false;
            return !senddata.ToString().Contains(Application.StartupPath);
        }
        #endregion 消息处理
        public delegate void SetFormShowing_(int formIndex);
        public delegate void ShowLoginGuideForm_(bool visible,string meg);
        public delegate void ShowMessage_(string str);
        public delegate void SetClipboard_(object obj);
        public delegate bool ClipboardHaveImg_();
        public delegate string ClipboardHaveTxt_();
        public delegate void DisTab_(int index);
        public delegate void Login_();
              
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private bool ExitConfirm;
        private FormInfo[] FormsA = null;
        private FlowLayoutPanel flowLayoutPanel1 = new FlowLayoutPanel();
        private Gdu.WinFormUI.GMVScrollBar gmvScrollBar1;
        private Color headColor = Color.Black;
        private System.Windows.Forms.Label label1;
        private EVTARIX.MyClass.LabelSimple lblTitle;
        private EVTARIX.MyClass.LabelSimple labelSimple1;
        private EVTARIX.MyClass.LabelEEx lblAutoSend;
        private EVTARIX.MyClass.LabelEx lblClose;
        private EVTARIX.MyClass.LabelSimple lblGuide;
        private EVTARIX.MyClass.LabelSimple lblLog;
        private EVTARIX.MyClass.LabelSimple lblLogInfo;
        private EVTARIX.MyClass.LabelEx lblLogo;
        private EVTARIX.MyClass.LabelEx lblMinimized;
        private EVTARIX.MyClass.LabelEEx lblSet;
        private EVTARIX.MyClass.LabelEEx lblSum;
        private EVTARIX.MyClass.LabelEEx lblTiming;
        private EVTARIX.MyClass.LabelSimple lblUpdatePrompt;
        private System.Windows.Forms.LinkLabel linkGuide;
        private LinkLabel linkHelp;

        private LinkLabel linkLog;
        private List<MainForm.FormInfo> ListFormData = new List<MainForm.FormInfo>();
        private DataGridView LogView;
        private Panel panel1;
        
        private Panel plBack;
        private Panel plGuide;
        private Panel plLeft_Log;
        private Panel plMain;
        private Panel plMain_Left;
                
        public static SetFormShowing_ SetFormShowing;

        public static ShowLoginGuideForm_ ShowLoginGuideForm;

        public static ShowMessage_ ShowMessage;

        public static EVTARIX.MyClass.SetLog_ SetLog;

        public static EVTARIX.MyClass.SetMessage_ SetMessage;
       
        private Panel titlePanel;
        public static SetClipboard_ SetClipboard;

        public static ClipboardHaveImg_ ClipboardHaveImg;

        public static ClipboardHaveTxt_ ClipboardHaveTxt;
        public static DisTab_ DisTab;
        public static Login_ Login;
        #endregion


    }
}
