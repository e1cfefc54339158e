using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using EVTARIX.MyClass;
using Gdu.WinFormUI;

namespace EVTARIX
{
    public partial class TimingSendForm : Form
    {
        public enum WEB_TYPE
        {
            店铺 = 0
        }

        public enum BTN_TAG
        {
            添加 = 0
        }

        private sealed class GroupNickMatch
        {
            public string groupNick;

            internal bool IsGroupNick(string s)
            {
                return s == this.groupNick;
            }
        }

        public static SetLog_ SetLog;
        public static SetDragButtonText_ SetDragButtonText;
        public static DragForbidded_ DragForbidded;
        public static DisPlanStatus_ DisPlanStatus;
        public static SetSendGroupMsg_ SetSendGroupMsg;
        public static List<PlanInfo> PlanDataList = new List<PlanInfo>();
        public static string pubCampaignid = string.Empty;
        public static string pubName = string.Empty;
        public static string pubNicname = string.Empty;

        private int EditIndex = -1;
        private string goods_title = string.Empty;
        private string goods_lgtitle = string.Empty;
        private string goods_imgUrl = string.Empty;
        private string goods_couponUrl = string.Empty;
        private string goods_itemUrl = string.Empty;
        private string goods_explan = string.Empty;
        private string goods_template = string.Empty;
        private string web_html = string.Empty;
        private string goodsId = string.Empty;
        private string adzonePid = string.Empty;
        private string adminactivityid = string.Empty;
        private string admingoodsid = string.Empty;
        private bool adminqq = false;
        private long couponStartFee = 0L;
        private List<string> goods_sourceUrl_list = new List<string>();
        private Thread ConvertThread;
        private Thread PlanThread;

        private string PlanImageFilePath
        {
            get { return Path.Combine(Application.StartupPath, "PlanImage") + Path.DirectorySeparatorChar; }
        }

        public TimingSendForm()
        {
            InitializeComponent();
            SetLog = new SetLog_(SetLog__);
            SetDragButtonText = new SetDragButtonText_(SetDragButtonText__);
            DragForbidded = new DragForbidded_(DragForbidded__);
            DisPlanStatus = new DisPlanStatus_(DisPlanStatus__);
            SetSendGroupMsg = new SetSendGroupMsg_(SetSendGroupMsg__);
            gmvScrollBar1.XTheme = new ThemeScrollbarNoSideButtons();
            InitEditStatus();
        }

        private void TimingSendForm_Load(object sender, EventArgs e)
        {
            dateTimePicker1.Value = DateTime.Now;
            SetSendGroupMsg__();
            DisRefresh();
            timer1.Start();
        }

        private void TimingSendForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && this.IsHandleCreated)
            {
                SetSendGroupMsg__();
            }
        }

        private string fip() => Qimen.Api.QimenResponse.StringDecrypter("");
        private string fiq() => Qimen.Api.QimenResponse.StringDecrypter("");
        private string fir() => Qimen.Api.QimenResponse.StringDecrypter("");
        private string fis() => Qimen.Api.QimenResponse.StringDecrypter("");
        private string fnv() => Qimen.Api.QimenResponse.StringDecrypter("");

        private void SetLog__(string str)
        {
            MainForm.SetLog.Invoke(str);
        }

        private void SetDragButtonText__(string str)
        {
            if (btnDragGroups.InvokeRequired)
            {
                Invoke(SetDragButtonText, new object[] { str });
            }
            else
            {
                btnDragGroups.Text = str;
            }
        }

        private void SetYJ(string str)
        {
            if (lblYJ.InvokeRequired)
            {
                Invoke(new Message_(SetYJ), new object[] { str });
            }
            else
            {
                lblYJ.Text = str;
            }
        }

        private void Web_SetContent(string str)
        {
            if (txtContent.InvokeRequired)
            {
                Invoke(new Web_SetContent_(Web_SetContent), new object[] { str });
            }
            else
            {
                web_html = str;
                txtContent.Text = str;
            }
        }

        private void Web_SetContent(int webType)
        {
            if (webType == (int)WEB_TYPE.店铺)
            {
                Web_SetContent(string.Empty);
            }
        }

        private void ChangePanel(bool edit)
        {
            tabControl1.SelectedTab = edit ? tabPage1 : tabPage2;
        }

        private void SetDefault()
        {
            dataGridView2.ClearSelection();
            dateTimePicker1.Value = DateTime.Now;
        }

        private void SetScroll(GMVScrollBar scrollBar, DataGridView gView, Panel parent)
        {
            SendForm.SetScroll(scrollBar, gView, parent);
        }

        private string SubString(string str, string start, string end)
        {
            return MyStaticClass.SubString(str, start, end);
        }

        private string SubString_Last(string str, string start, string end)
        {
            return MyStaticClass.SubString_Last(str, start, end);
        }

        private long UNIX_TIMESTAMP_10(DateTime time)
        {
            return MyStaticClass.UNIX_TIMESTAMP(time);
        }

        private void SetSendGroupMsg__()
        {
            if (dataGridView1.InvokeRequired)
            {
                Invoke(SetSendGroupMsg);
                return;
            }
            if (SendForm.SendGroupNicNameFormList == null)
            {
                return;
            }
            List<string> live = SendForm.SendGroupNicNameFormList(), names;
            lock (live)
            {
                names = new List<string>(live);
            }
            List<MyWeChatGroupFormInfo> forms = new List<MyWeChatGroupFormInfo>(SendForm.GetGroupFormList());
            for (int i = dataGridView1.Rows.Count - 1; i >= 0; i--)
            {
                string nick = Convert.ToString(dataGridView1.Rows[i].Cells[1].Value);
                if (names.Remove(nick))
                {
                    groupDataGridView_CellValueChanged(i, 1, GetGroupName(forms, nick));
                }
                else
                {
                    groupDataGridView_RowRemove(i);
                }
            }
            foreach (string nick in names)
            {
                groupDataGridView_RowsAdded(new string[] { nick, GetGroupName(forms, nick) });
            }
        }

        private static string GetGroupName(List<MyWeChatGroupFormInfo> forms, string nick)
        {
            MyWeChatGroupFormInfo info = forms.Find(g => g.GroupNic == nick);
            return info == null ? string.Empty : info.GroupNickname;
        }

        private void btnDragGroups_Click(object sender, EventArgs e)
        {
            SendForm.DragGroups();
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (ConvertThread != null && ConvertThread.IsAlive)
            {
                return;
            }
            if (txtCouponUrl.Text.Trim() == string.Empty || txtItemUrl.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入优惠券链接和商品链接！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            goods_couponUrl = txtCouponUrl.Text.Trim();
            goods_itemUrl = txtItemUrl.Text.Trim();
            goods_title = txtTitle.Text.Trim();
            goods_lgtitle = string.Empty;
            goods_imgUrl = string.Empty;
            goods_explan = txtExplan.Text.Trim();
            goods_template = getGoodsTemplate();
            web_html = txtContent.Text;
            goods_sourceUrl_list = new List<string> { goods_couponUrl, goods_itemUrl };
            Match match = Regex.Match(goods_itemUrl, @"[?&](id|itemid)=(?<id>\d+)", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                match = Regex.Match(goods_couponUrl, @"[?&](id|itemid)=(?<id>\d+)", RegexOptions.IgnoreCase);
            }
            goodsId = match.Groups["id"].Value;
            adzonePid = MainForm.DefaultAdzone == null ? string.Empty : MainForm.DefaultAdzone.AdzonePid;
            lblYJ.Text = string.Empty;
            SetLog("-----开始分析-----");
            ConvertThread = new Thread(() =>
            {
                try
                {
                    ConvertThreadFun();
                }
                catch (Exception ex)
                {
                    SetLog("分析出错：" + ex.Message);
                }
            });
            ConvertThread.IsBackground = true;
            ConvertThread.Start();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            SavePlan("true".Equals(btnAdd.Tag));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SavePlan(false);
        }

        private void SavePlan(bool edit)
        {
            dataGridView1.EndEdit();
            List<string> groups = new List<string>();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (true.Equals(dataGridView1.Rows[i].Cells[0].Value))
                {
                    groups.Add(Convert.ToString(dataGridView1.Rows[i].Cells[1].Value));
                }
            }
            if (groups.Count == 0)
            {
                MessageBox.Show("请选择要发送的群！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string content = txtContent.Text;
            if (content.Trim() == string.Empty)
            {
                MessageBox.Show("发送内容不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (Match match in Regex.Matches(content, "img src=\"(?<img>http[^\"]+)\"", RegexOptions.IgnoreCase))
            {
                string imgPath = match.Groups["img"].Value;
                if (downloadPic(ref imgPath, Size.Empty, string.Empty, false) >= 0 && imgPath != string.Empty)
                {
                    content = content.Replace(match.Groups["img"].Value, imgPath);
                }
            }
            int speed = 0;
            int.TryParse(txtInterval.Text.Trim(), out speed);
            string name = txtTitle.Text.Trim();
            if (name == string.Empty)
            {
                name = goods_title.Replace("🔄", string.Empty).Trim();
            }
            if (name == string.Empty)
            {
                name = "方案" + (PlanDataList.Count + 1);
            }
            PlanInfo p = new PlanInfo
            {
                PlanName = name,
                SendContent = content,
                SendTime = dateTimePicker1.Value,
                Repeat = chbRepeat.Checked,
                SendSpeed = Math.Max(speed, 0),
                GroupList = groups
            };
            while (p.Repeat && p.SendTime <= DateTime.Now)
            {
                p.SendTime = p.SendTime.AddDays(1);
            }
            if (edit)
            {
                EditPlan(p);
            }
            else
            {
                PlanDataList.Add(p);
                DisRefresh();
            }
            InitEditStatus();
            txtTitle.Text = string.Empty;
            ChangePanel(false);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            DisPlanStatus__();
            if (PlanThread != null && PlanThread.IsAlive)
            {
                return;
            }
            PlanInfo plan = PlanDataList.Find(p => !p.Completed && p.SendTime <= DateTime.Now);
            if (plan == null)
            {
                return;
            }
            PlanThread = new Thread(() => PlanSendFun(plan));
            PlanThread.IsBackground = true;
            PlanThread.Start();
        }

        private void PlanSendFun(PlanInfo p)
        {
            Properties.Settings.Default.ISTimingSend = true;
            try
            {
                SetLog("开始发送定时方案：" + p.PlanName);
                p.success_groupList.Clear();
                p.fail_groupList.Clear();
                string filePath = string.Empty;
                string html = p.SendContent;
                Match match = Regex.Match(html, "img src=\"file:///(?<img>[^\"]+)\"", RegexOptions.IgnoreCase);
                if (match.Success && File.Exists(match.Groups["img"].Value))
                {
                    filePath = match.Groups["img"].Value;
                }
                string text = Regex.Replace(html, @"<br\s*/?>|</p>|</div>", "\r\n", RegexOptions.IgnoreCase);
                text = HttpUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty)).Trim();
                List<MyWeChatGroupFormInfo> forms = new List<MyWeChatGroupFormInfo>(SendForm.GetGroupFormList());
                for (int i = 0; i < p.GroupList.Count; i++)
                {
                    string nick = p.GroupList[i];
                    MyWeChatGroupFormInfo group = forms.Find(g => g.GroupNic == nick);
                    if (group == null || SendForm.PCWechat.Hwnd == IntPtr.Zero)
                    {
                        p.fail_groupList.Add(nick);
                        SetLog("定时方案：群“" + nick + "”未打开，发送失败");
                        continue;
                    }
                    SendForm.PCWechat.SendPCWechat(new List<MyWeChatGroupFormInfo> { group }, 0, filePath, text);
                    p.success_groupList.Add(nick);
                    if (i < p.GroupList.Count - 1 && p.SendSpeed > 0)
                    {
                        Thread.Sleep(p.SendSpeed * 1000);
                    }
                }
                SetLog("定时方案“" + p.PlanName + "”发送完成：成功" + p.success_groupList.Count + "个，失败" + p.fail_groupList.Count + "个");
            }
            catch (Exception ex)
            {
                SetLog("定时方案发送出错：" + ex.Message);
            }
            finally
            {
                if (p.Repeat)
                {
                    while (p.SendTime <= DateTime.Now)
                    {
                        p.SendTime = p.SendTime.AddDays(1);
                    }
                }
                else
                {
                    p.Completed = true;
                }
                Properties.Settings.Default.ISTimingSend = false;
            }
            DisPlanStatus();
        }
    }
}
