using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EVTARIX.json;
using EVTARIX.json.MyClass3;
using EVTARIX.MyClass;
using QQ.Framework;
using WechatRobot;
using static EVTARIX.json.GroupGoodsClass;

namespace EVTARIX
{
    public partial class SendForm : Form
    {
        public delegate void SetDGVMsg_(string groupuin, string msg, Color textColor);
        public delegate void SetDGVMsg2_(string groupuin, string msg);
        public delegate void SetBtnText_(string str);
        public delegate void SetSendGroupMsg_();
        public delegate List<string> SendGroupNicNameFormList_();
        public delegate List<MyWeChatGroupFormInfo> groupAdzoneFormList_();
        public delegate List<MyWeChatGroupFormInfo> GetGroupFormList_();
        public delegate List<string> GetReciveGroupFormList_();
        public delegate bool SendStopped_();
        public delegate void SetQQStatus_(string str);
        public delegate void DragGroups_();

        public static SetLog_ SetLog;
        public static SetDGVMsg_ SetDGVMsg;
        public static SetDGVMsg2_ SetDGVMsg2;
        public static SetBtnText_ SetBtnText;
        public static SetSendGroupMsg_ SetSendGroupMsg;
        public static SetSendGroupMsg_ SetSendGroupMsg2;
        public static SendGroupNicNameFormList_ SendGroupNicNameFormList;
        public static groupAdzoneFormList_ groupAdzoneFormList;
        public static GetGroupFormList_ GetGroupFormList;
        public static GetReciveGroupFormList_ GetReciveGroupFormList;
        public static SendStopped_ SendStopped;
        public static SetQQStatus_ SetQQStatus;
        public static DragGroups_ DragGroups;

        public static PCWechatClass PCWechat = new PCWechatClass();
        public static List<GroupListClass.GroupInfo> MyGroupList = new List<GroupListClass.GroupInfo>();
        public static ulong MaxIdOfVideo = 0uL;

        private QQClient qqClient;
        private List<MyWeChatGroupFormInfo> GroupFormList = new List<MyWeChatGroupFormInfo>();
        private List<MyWeChatGroupFormInfo> groupAdzoneList = new List<MyWeChatGroupFormInfo>();
        private GroupAdzone groupAdzone = new GroupAdzone();
        private List<string> SendGroupNicName = new List<string>();
        private List<GatherGroupClass> CheckedGroupList = new List<GatherGroupClass>();
        private List<string> CheckedPrivateGroupList = new List<string>();
        private List<GroupListClass.MaxIdOfGroup> requestGoodsParamsList = new List<GroupListClass.MaxIdOfGroup>();
        private List<SentRecordClass> SentRecordList = new List<SentRecordClass>();
        private List<BlackShopInfo.BlackShop> AllBlackShopList = new List<BlackShopInfo.BlackShop>();
        private List<DataInfo> qqplus_goodsList = new List<DataInfo>();
        private readonly object sendLock = new object();

        private Thread ThreadWork;
        private Thread ThreadOpen;
        private volatile bool Stop = false;
        private volatile bool Stop2 = false;
        private bool fkms = true;
        private bool IsSendOnce = false;
        private bool ResetStartTimeOfSent = true;
        private bool CanGatherData = false;
        private volatile bool running = false;
        private bool yyhq = false;
        private bool adminqq = false;

        private DateTime StartTimeOfSent = DateTime.Now;
        private DateTime cleantime = DateTime.Now;
        private DateTime ClearDateTime = DateTime.Now;
        private ulong MaxIdOfAgentShopping = 0uL;
        private int sentMsgCount = 0;
        private int sleeptime2 = 0;
        private int apiFailnum = 0;
        private string commission = string.Empty;
        private string biz30day = string.Empty;
        private string ContentStr = string.Empty;
        private string qqNumber = string.Empty;

        private string adminactivityid = string.Empty;
        private string admingoodsid = string.Empty;
        private string adminpid = string.Empty;
        private string adminstr = string.Empty;
        private string adminurl = string.Empty;
        private string adminurl2 = string.Empty;
        private string adminurl3 = string.Empty;
        private string adminurl4 = string.Empty;

        private string SendGroupNicNamePath
        {
            get { return Path.Combine(Application.StartupPath, "设置", "SendGroupNicName.txt"); }
        }

        public SendForm()
        {
            InitializeComponent();
            SetLog = new SetLog_(SetLog__);
            SetDGVMsg = new SetDGVMsg_(SetDGVMsg__);
            SetDGVMsg2 = new SetDGVMsg2_(SetDGVMsg2__);
            SetBtnText = new SetBtnText_(SetBtnText__);
            SetSendGroupMsg = new SetSendGroupMsg_(SetSendGroupMsg__);
            SetSendGroupMsg2 = new SetSendGroupMsg_(SetSendGroupMsg2__);
            SendGroupNicNameFormList = new SendGroupNicNameFormList_(SendGroupNicNameFormList__);
            groupAdzoneFormList = new groupAdzoneFormList_(groupAdzoneFormList__);
            GetGroupFormList = new GetGroupFormList_(GetGroupFormList__);
            GetReciveGroupFormList = new GetReciveGroupFormList_(GetReciveGroupFormList__);
            SendStopped = new SendStopped_(SendStopped__);
            SetQQStatus = new SetQQStatus_(SetQQStatus__);
            DragGroups = new DragGroups_(DragGroups__);
            gmvScrollBar1.XTheme = new Gdu.WinFormUI.ThemeScrollbarNoSideButtons();
            gmvScrollBar2.XTheme = new Gdu.WinFormUI.ThemeScrollbarNoSideButtons();
            groupAdzoneList = groupAdzone.ReadGroupAdzoneList();
            qqClient = new QQClient();
            setQQPlusEvent();
        }

        private void SendForm_Load(object sender, EventArgs e)
        {
            if (File.Exists(SendGroupNicNamePath))
            {
                textBox4.Lines = File.ReadAllLines(SendGroupNicNamePath, Encoding.UTF8);
                lock (SendGroupNicName)
                {
                    SendGroupNicName.AddRange(GetReciveGroupFormList__().Distinct());
                }
            }
            SetSendGroupMsg();
            GetGroupList(false);
            foreach (GroupListClass.GroupInfo group in MyGroupList)
            {
                string name = string.IsNullOrEmpty(group.Markname) ? group.Name : group.Markname;
                dataGridView1.Rows.Add(false, name, group.Uin, string.Empty, group.Uin, group.IsLocal, group.IsVideo);
            }
            SetScroll(gmvScrollBar1, dataGridView1, panel1);
            SetScroll(gmvScrollBar2, dataGridView2, panel2);
            timer1.Start();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (running || (ThreadWork != null && ThreadWork.IsAlive))
            {
                Stop = true;
                SetLog("正在停止发送，请稍候...");
                return;
            }
            StartSend();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            DragGroups__();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            List<string> names = GetReciveGroupFormList__().Distinct().ToList();
            lock (SendGroupNicName)
            {
                SendGroupNicName.Clear();
                SendGroupNicName.AddRange(names);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(SendGroupNicNamePath));
            File.WriteAllLines(SendGroupNicNamePath, names, Encoding.UTF8);
            SetSendGroupMsg();
            SetScroll(gmvScrollBar2, dataGridView2, panel2);
            SetLog("已保存发送群" + names.Count + "个");
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            Point p = dataGridView1.PointToClient(Cursor.Position);
            int rowIndex = dataGridView1.HitTest(p.X, p.Y).RowIndex;
            if (rowIndex < 0)
            {
                e.Cancel = true;
                return;
            }
            DataGridViewRow row = dataGridView1.Rows[rowIndex];
            string uin = Convert.ToString(row.Cells[2].Value);
            tsmiSetRevGroup.Tag = uin + ",SRC";
            tsmiWatch.Tag = uin + "," + Convert.ToString(row.Cells[1].Value);
        }

        private bool AllowSend(string goodsPrice)
        {
            Properties.Settings settings = Properties.Settings.Default;
            double price;
            bool hasPrice = double.TryParse(goodsPrice, out price);
            if (settings.SendSetCheck2 && (!hasPrice || price < settings.SendSetValue2))
            {
                SetLog("商品价格" + goodsPrice + "低于" + settings.SendSetValue2 + "元，不发送");
                return false;
            }
            if (settings.SendSetCheck3 && (!hasPrice || price > settings.SendSetValue3))
            {
                SetLog("商品价格" + goodsPrice + "高于" + settings.SendSetValue3 + "元，不发送");
                return false;
            }
            double rate;
            if (settings.SendSetCheck1 && (!double.TryParse(commission, out rate) || rate < settings.SendSetValue1))
            {
                SetLog("佣金比例" + commission + "低于" + settings.SendSetValue1 + "%，不发送");
                return false;
            }
            double sales;
            if (settings.SendSetCheck4 && (!double.TryParse(biz30day, out sales) || sales < settings.SendSetValue4))
            {
                SetLog("月销量" + biz30day + "低于" + settings.SendSetValue4 + "，不发送");
                return false;
            }
            return true;
        }

        private bool AllowSendData()
        {
            if (!Properties.Settings.Default.DefineSendTime)
            {
                return true;
            }
            int now = (int)DateTime.Now.TimeOfDay.TotalSeconds;
            return MainForm.SendTimeRange.FindIndex(r => r.StartMinute <= now && now <= r.EndMinute) >= 0;
        }

        private bool CheckDuplicateData(DataInfo d)
        {
            string content = Equals(d.SlType, SlRobot.slTypeValue.product) ? d.SlGoodsid
                : (d.SlContent ?? string.Empty).Replace("#商品ID#", string.Empty).Replace("#商品简称#", string.Empty);
            if (SentRecordList.FindIndex(r => r.SlType == d.SlType && r.Content == content) >= 0)
            {
                SetLog("重复数据，" + Properties.Settings.Default.SendSetValue5 + "分钟内已发送过，跳过");
                return true;
            }
            return false;
        }

        private bool CheckKeywords(DataInfo d)
        {
            if (!Properties.Settings.Default.CheckKeywords)
            {
                return false;
            }
            string text = d.SlGoodstitle + "\n" + d.SlGoodsShortTitle + "\n" + d.SlContent;
            string word = KeywordsSetForm.Keywords.Find(k => !string.IsNullOrEmpty(k) && text.Contains(k));
            if (word != null)
            {
                SetLog("包含屏蔽关键词【" + word + "】，跳过");
                return true;
            }
            return false;
        }

        private void MergeGoods(ref List<DataInfo> goods, List<DataInfo> extra)
        {
            if (goods == null)
            {
                goods = new List<DataInfo>();
            }
            AddGoods(goods, qqplus_goodsList);
            qqplus_goodsList.Clear();
            AddGoods(goods, extra);
        }

        private void MergeGoods2(ref Returngoods goods, List<DataInfo> extra)
        {
            if (goods == null)
            {
                goods = new Returngoods();
            }
            List<DataInfo> list = goods.Data == null ? new List<DataInfo>() : new List<DataInfo>(goods.Data);
            AddGoods(list, extra);
            goods.Data = list.ToArray();
        }

        /// <summary>
        /// Appends items to list; an item whose goods id is already there only adds its receive
        /// groups to that entry.
        /// </summary>
        private void AddGoods(List<DataInfo> list, List<DataInfo> items)
        {
            if (items == null)
            {
                return;
            }
            foreach (DataInfo item in items.ToArray())
            {
                if (item == null)
                {
                    continue;
                }
                DataInfo same = string.IsNullOrEmpty(item.SlGoodsid) ? null
                    : list.Find(s => s.SlGoodsid == item.SlGoodsid && s.IsAgentShopping == item.IsAgentShopping);
                if (same == null)
                {
                    list.Add(item);
                }
                else if (item.RevGroupList != null)
                {
                    if (same.RevGroupList == null)
                    {
                        same.RevGroupList = new List<string>();
                    }
                    same.RevGroupList.AddRange(item.RevGroupList.Where(g => !same.RevGroupList.Contains(g)));
                }
            }
        }

        private void SendFun(MyInfoClass.SendInfoClass info)
        {
            lock (sendLock)
            {
                SendFun1(info.AliConvert, info.Di);
            }
        }

        private void clearTempFiles()
        {
            DateTime before = ClearDateTime;
            foreach (string dir in new[] { Path.Combine(Application.StartupPath, "tempimg"), Path.Combine(Application.StartupPath, "qq图片") })
            {
                if (!Directory.Exists(dir))
                {
                    continue;
                }
                foreach (string file in Directory.GetFiles(dir))
                {
                    try
                    {
                        if (File.GetLastWriteTime(file) < before)
                        {
                            File.Delete(file);
                        }
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }
        }

        private void QQPlus_Licence(object sender, EventArgs e)
        {
            SetLog("QQ事件：Licence");
        }

        private void QQPlus_LoginStatusChanged(object sender, EventArgs e)
        {
            SetLog("QQ事件：LoginStatusChanged");
        }

        private void QQPlus_LoginSuccessed(object sender, EventArgs e)
        {
            SetLog("QQ事件：LoginSuccessed");
        }

        private void QQPlus_KeepAlive(object sender, EventArgs e)
        {
            SetLog("QQ事件：KeepAlive");
        }

        private void QQPlus_LostConnection(object sender, EventArgs e)
        {
            SetLog("QQ事件：LostConnection");
        }

        private void QQPlus_ReceiveClusterIM(object sender, EventArgs e)
        {
            SetLog("QQ事件：ReceiveClusterIM");
        }
    }
}
