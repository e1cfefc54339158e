/*
 * Edits sending options, login details and the adzone assigned to each group, and writes these to
 * settings and to files in the application folder. Control events push each value at once into
 * Settings.Default or into MainForm statics. The constructor sets defaults first, and 300 ms later
 * it loads the saved configuration, the local adzone list, the group grid and the saved cookie; a
 * valid cookie then triggers a remote adzone refresh. The cmbAdzone items and the adzoneList field
 * are rebuilt together so they stay index-parallel. The ggView columns are read and written by
 * position in the order group, adzone name, pid, guide id, guide name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using EVTARIX.MyClass;
using EVTARIX.json;
using EVTARIX.Properties;

namespace EVTARIX
{

    /// <summary>
    /// Static delegates let other forms refresh the adzone list or the status label of the most
    /// recently constructed instance.
    /// </summary>
    public class SendSetForm : Form
    {
        private const string itemSplitString = "<split>";
        public delegate void ReadAliAdzoneFormList_(bool resetAdzone);
        /// <summary>
        /// Assigned in the constructor, so it points at the newest instance and is null until one
        /// exists; ReadAliCookieConfig invokes it.
        /// </summary>
        public static ReadAliAdzoneFormList_ ReadAliAdzoneFormList;
        public SendSetForm()
        {
            InitializeComponent();
            // Must be set before the timer tick, because ReadAliCookieConfig calls this delegate
            // during the delayed load.
            ReadAliAdzoneFormList = new ReadAliAdzoneFormList_(ReadAliAdzoneFormList__);
            MainForm.ShowLoginGuideForm(false, string.Empty);
            // Rows are added by hand in SetViewDataSource against the designer's fixed five
            // columns, so generated columns would break the positional cell indexes.
            ggView.AutoGenerateColumns = false;
            SetMessage = new SetMessage_(SetMessage__);
            InitScroll();
            SetEvent();
            SetControlDefaultValue();
            // The Windows Forms timer ticks on the UI thread and stops on its first tick, so the
            // file and network loads run once after the form exists. The cookie check runs last
            // because a successful login rebuilds the combo box that ReadLocalAdzoneList has just
            // filled, and keeps the selection by name.
            Timer t = new Timer() { Interval = 300 };
            t.Tick += delegate
            {
                t.Stop();
                ReadSendSetData();
                ReadLocalAdzoneList(cmbAdzone);
                ReadGroupsAdzoneList();
                ReadAliCookieConfig();
            };
            t.Start();
        }
        #region 初始化
        /// <summary>
        /// 初始化滚动条
        /// </summary>
        private void InitScroll()
        {
            gmvScrollBar1.XTheme = new Gdu.WinFormUI.ThemeScrollbarNoSideButtons();
            gmvScrollBar1.XTheme = gmvScrollBar1.XTheme;
            // Nine pixels matches the width the designer gives the bar inside panel1.
            gmvScrollBar1.Width = 9;
            gmvScrollBar1.ValueChanged += new EventHandler(gmvScrollBar1_ValueChanged);
            // The grid is still empty here; ReadGroupsAdzoneList recomputes the bar after rows are
            // loaded.
            SetScroll(gmvScrollBar1, ggView, panel1);
        }
        #endregion

        #region 登录
        /// <summary>
        /// Read with Encoding.Default, which is the system ANSI code page, and not with the UTF-8
        /// that the other readers use.
        /// </summary>
        private string aliCookiePath = Application.StartupPath + "\\QR&CODE&WH.ini";
        /// <summary>
        /// 读取登录信息
        /// </summary>
        private void ReadAliCookieConfig()
        {
            // Reset first so that a missing file, an empty cookie or a failed check all leave the
            // placeholder text.
            lblLoginInfo.Text = "设置登录";
            if (File.Exists(aliCookiePath))
            {
                StreamReader sr = new StreamReader(aliCookiePath, Encoding.Default);
                string content = sr.ReadToEnd();
                sr.Close();
                MainForm.AliCookie.UpDate(content);
                if (MainForm.AliCookie.CookieStr != string.Empty)
                {
                    // Sends a request carrying the stored cookie, and parses the JSON reply into
                    // the context info type.
                    string result = new MyHttpRequest().HttpRequest("https://pub.alimama.com/common/getUnionPubContextInfo.json?t=&_tb_token_=&_input_charset=utf-8", MainForm.AliCookie);
                    bool isSuccess = false;
                    AliPubContext.GetUnionPubContextInfo info = JsonFormat.Str_To_Class<AliPubContext.GetUnionPubContextInfo>(result, out isSuccess);
                    // Login counts as valid only when parsing succeeded and a non-empty nickname
                    // came back. The adzone list is refreshed from the server before AliIsLogin is
                    // set.
                    if (isSuccess && !string.IsNullOrEmpty(info.Data.MmNick))
                    {
                        lblLoginInfo.Text = info.Data.MmNick;
                        ReadAliAdzoneFormList.Invoke(true);
                        MainForm.AliIsLogin = true;
                    }
                }
            }
        }
        #endregion

        #region 横幅
        /// <summary>
        /// Rebuilds cmbAdzone and adzoneList from AliAdzone_DataTable, fetching the table again
        /// first when resetAdzone is true. The previous selection is kept by matching the old combo
        /// text. Example: old text "B" with usable rows A, B gives index 1; a name that no longer
        /// exists falls back to index 0. Rows without a name or pid are skipped for both
        /// collections, so combo index i and adzoneList[i] always describe the same adzone.
        /// </summary>
        public void ReadAliAdzoneFormList__(bool resetAdzone)
        {
            ComboBox box = cmbAdzone;
            batchReplaceAdzone = false;
            int selectIndex = 0;
            string lastAdzoneName = box.Text;
            // Clearing the selection means the later assignment always changes the index and
            // raises SelectedIndexChanged, so the chosen adzone is applied to the groups again.
            // The handler ignores the -1 step.
            box.SelectedIndex = -1;
            string _msg = string.Empty;

            if (resetAdzone)
            {
                if (AliAdzone_DataTable != null)
                {
                    AliAdzone_DataTable.Clear();
                }

                // The message output is not used. guideList is taken from ali_guide after the
                // fetch has filled it.
                AliAdzone_DataTable = ali_guide.GetAdzoneList(MainForm.AliCookie, out _msg, null);
                guideList = ali_guide.guideList;
            }

            adzoneList.Clear();
            box.Items.Clear();

            if (AliAdzone_DataTable.Rows.Count > 0)
            {

                for (int i = 0; i < AliAdzone_DataTable.Rows.Count; i++)
                {
                    string guideName = AliAdzone_DataTable.Rows[i]["GuideName"] == DBNull.Value ? string.Empty : (string)AliAdzone_DataTable.Rows[i]["GuideName"];
                    string adzoneName = AliAdzone_DataTable.Rows[i]["AdzoneName"] == DBNull.Value ? string.Empty : (string)AliAdzone_DataTable.Rows[i]["AdzoneName"];
                    string guideId = AliAdzone_DataTable.Rows[i]["GuideId"] == DBNull.Value ? string.Empty : (string)AliAdzone_DataTable.Rows[i]["GuideId"];
                    string adzonePid = AliAdzone_DataTable.Rows[i]["AdzonePid"] == DBNull.Value ? string.Empty : (string)AliAdzone_DataTable.Rows[i]["AdzonePid"];

                    if (!string.IsNullOrEmpty(adzoneName) && !string.IsNullOrEmpty(adzonePid))
                    {
                        box.Items.Add(adzoneName);
                        MyClass.Ali_Guide.GuidePage page = new MyClass.Ali_Guide.GuidePage() { AdzoneName = adzoneName, GuideName = guideName, GuideId = guideId, AdzonePid = adzonePid };
                        adzoneList.Add(page);

                        // With duplicate names the last match wins, and selectAdzonePid follows
                        // the same row.
                        if (lastAdzoneName.Equals(adzoneName))
                        {
                            selectIndex = box.Items.Count - 1;
                            selectAdzonePid = adzonePid;
                        }
                    }
                }

                // When every row was skipped, the count is 0, so 0 < 0 is false and nothing is
                // selected.
                if (selectIndex < box.Items.Count)
                {
                    box.SelectedIndex = selectIndex;
                }
            }
            else
            {
                // With no adzones on the server, MainForm no longer has a default adzone.
                MainForm.DefaultAdzone = null;
            }

            batchReplaceAdzone = true;

            ChangeGuideNameToAdzoneNameForView();
            // Recolours the grid against the refreshed table, so groups whose pid is no longer
            // listed turn red.
            CheckAdzoneValid();
        }

        #region 设置事件
        /// <summary>
        /// Target of the static SetMessage delegate. Any exception raised while setting the label
        /// text is ignored.
        /// </summary>
        private void SetMessage__(string str)
        {
            try
            {
                this.lblLoginInfo.Text = str;
            }
            catch
            {

            }
        }
        #endregion

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // These three controls are left out because each is saved elsewhere or reflects live
            // state: the combo goes to GuideList.ini, the password is saved encrypted by
            // WriteUnionSet, and the login label is rebuilt on load.
            MyConfigClass.Save(this, setPath, new List<string>() { "cmbAdzone", "lblLoginInfo", "txtPwd" });
            WriteUnionSet();
            WriteAdzoneList(cmbAdzone);
        }
        #endregion

        /// <summary>
        /// Set-guide is disabled while MainForm reports a sync send in progress. Delete is enabled
        /// only for the right-clicked row, and only when its group is not in SendForm's send group
        /// list. rowIndexForDelete stays -1 until a right-click lands on a cell, so before that
        /// Delete is off.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (ggView.CurrentRow != null)
            {
                tsmiSetGuide.Enabled = !MainForm.IsSyncSending;

                if (rowIndexForDelete >= 0)
                {
                    string groupNameForDelete = (string)ggView.Rows[rowIndexForDelete].Cells[0].Value;
                    tsmiDelete.Enabled =
                        SendForm.SendGroupNicNameFormList().FindIndex(gn => { return gn.Equals(groupNameForDelete); })
                        < 0;
                }
                else
                {
                    tsmiDelete.Enabled = false;
                }
            }
            else
            {
                tsmiSetGuide.Enabled = tsmiDelete.Enabled = false;
            }
        }

        private void tsmiSetGuide_Click(object sender, EventArgs e)
        {
            SetAdzoneOfGroup();
        }

        /// <summary>
        /// 删除指定组
        /// </summary>
        private void DeleteGroup()
        {
            // Works on CurrentRow, which ggView_MouseClick moves to the right-clicked cell. A
            // group that is still in the send list is left alone without any message. After
            // removal the grid is rebuilt and the same index, or else the one above, is selected.
            // Example: deleting index 2 of 3 rows leaves 2 rows, so index 1 is selected; deleting
            // the only row selects nothing.
            DataGridViewRow row = ggView.CurrentRow;
            if (row != null)
            {
                int rowIndex = row.Index;
                string groupName = (string)ggView.Rows[rowIndex].Cells[0].Value;
                if (SendForm.SendGroupNicNameFormList().FindIndex(gn => { return gn.Equals(groupName); }) < 0)
                {
                    if (MessageBox.Show("是否删除群【" + groupName + "】的横幅设置？", "删除横幅设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // RemoveAll drops every entry with that nickname, duplicates included,
                        // from the shared list that SendForm returns.
                        SendForm.groupAdzoneFormList().RemoveAll(item => item.GroupNickname.Equals(groupName));
                        SetViewDataSource(SendForm.groupAdzoneFormList());
                        // Persists what the grid now shows, not the list directly. The two match
                        // only because the grid was just rebuilt from that list.
                        WriteGroupsAdzoneList(ggView);

                        if (rowIndex < ggView.Rows.Count)
                        {
                            ggView.Rows[rowIndex].Selected = true;
                            ggView.CurrentCell = ggView.Rows[rowIndex].Cells[0];
                            ggView.FirstDisplayedScrollingRowIndex = rowIndex;
                        }
                        else if (rowIndex - 1 < ggView.Rows.Count && rowIndex - 1 >= 0)
                        {
                            ggView.Rows[rowIndex - 1].Selected = true;
                            ggView.CurrentCell = ggView.Rows[rowIndex - 1].Cells[0];
                            ggView.FirstDisplayedScrollingRowIndex = rowIndex - 1;
                        }

                        // The row count changed, so the thumb size and panel visibility must be
                        // recomputed.
                        SetScroll(gmvScrollBar1, ggView, panel1);
                    }
                }
            }
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            DeleteGroup();
        }

        /// <summary>
        /// Opens GuideSetForm for the current row and applies the chosen adzone to both the grid
        /// and the shared group list. Login is checked a second time because MainForm.Login may not
        /// succeed. A result is applied only when the dialog returns both a guide id and a pid.
        /// When the dialog created a new adzone, the grid is not written here. The combo is instead
        /// rebuilt from the dialog's table without another server fetch.
        /// </summary>
        private void SetAdzoneOfGroup()
        {
            DataGridViewRow row = ggView.CurrentRow;
            if (row != null)
            {
                int rowIndex = row.Index;
                if (!MainForm.AliIsLogin)
                {
                    MainForm.Login();
                }
                if (MainForm.AliIsLogin)
                {
                    if (AliAdzone_DataTable == null || AliAdzone_DataTable.Rows.Count < 1)
                    {
                        // Fetches from the server only when there is no table yet or it is empty,
                        // so the dialog gets the list to choose from.
                        ReadAliAdzoneFormList(true);
                    }

                    // Only DBNull is mapped to an empty string. A null cell, which is what
                    // Rows.Add leaves for a null value, casts to a null string.
                    string adzonePid = ggView.Rows[rowIndex].Cells[2].Value == DBNull.Value ? string.Empty : (string)ggView.Rows[rowIndex].Cells[2].Value;

                    GuideSetForm form = new GuideSetForm(AliAdzone_DataTable, guideList, adzonePid);
                    form.ShowDialog();

                    if (!string.IsNullOrEmpty(form.guideId) && !string.IsNullOrEmpty(form.adzonePid))
                    {
                        ggView.BeginEdit(true);
                        ggView.Rows[rowIndex].Cells[1].Value = form.adzoneName;
                        ggView.Rows[rowIndex].Cells[2].Value = form.adzonePid;
                        ggView.Rows[rowIndex].Cells[3].Value = form.guideId;
                        ggView.Rows[rowIndex].Cells[4].Value = form.guideName;
                        // Resets the red that CheckAdzoneValid uses for a missing pid back to the
                        // normal grey text.
                        ggView.Rows[rowIndex].Cells[1].Style.ForeColor = ggView.Rows[rowIndex].Cells[2].Style.ForeColor = Color.FromArgb(83, 83, 83);
                        ggView.EndEdit();

                        string groupName = (string)ggView.Rows[rowIndex].Cells[0].Value;
                        GroupAdzone.SetAdzoneOfGroup(groupName, form.guideId, form.guideName, form.adzonePid, form.adzoneName, SendForm.groupAdzoneFormList());

                        if (!form.NewAdzone)
                        {
                            WriteGroupsAdzoneList(ggView);
                        }
                    }


                    if (form.NewAdzone)
                    {
                        AliAdzone_DataTable = form.adzoneDataTable;
                        ReadAliAdzoneFormList(false);
                    }
                }
            }
        }

        /// <summary>
        /// ReadGroupsAdzoneList
        /// </summary>
        public void ReadGroupsAdzoneList()
        {
            // Fills the grid from SendForm's shared group list, then fits the custom scroll bar to
            // the new row count.
            List<MyWeChatGroupFormInfo> list = SendForm.groupAdzoneFormList();
            SetViewDataSource(list);
            SetScroll(gmvScrollBar1, ggView, panel1);
        }

        public void ReadSendSetData()
        {
            // cmbAdzone is excluded here because ReadLocalAdzoneList fills it from GuideList.ini.
            MyConfigClass.Read(this, setPath, new List<string>() { "cmbAdzone" });
            ReadUnionSet();
            // The custom document and its keywords, as linkWA_LinkClicked saved them.
            if (File.Exists(Application.StartupPath + "\\DefineDocument.ini"))
                Settings.Default.DefineDocument = File.ReadAllText(Application.StartupPath + "\\DefineDocument.ini", Encoding.UTF8);
            if (File.Exists(Application.StartupPath + "\\DocKeyWords.ini"))
                Settings.Default.DocKeyWords = File.ReadAllText(Application.StartupPath + "\\DocKeyWords.ini", Encoding.UTF8);
        }
        #region 设置事件
        /// <summary>
        /// Each handler copies its control into Settings.Default or a MainForm static as the user
        /// types. Delay boxes are entered in seconds and stored multiplied by 1000. Example: "5"
        /// gives 5000, and text that is not a number gives 0. The login radios switch between
        /// showing the account and password fields (type 0) and showing lblWW (type 1).
        /// </summary>
        private void SetEvent()
        {
            #region 控件值事件
            txtAccount.TextChanged += delegate { MainForm.AliUserName = txtAccount.Text; };
            txtPwd.TextChanged += delegate { MainForm.AliPassWord = txtPwd.Text; };

            radioLogin1.CheckedChanged += delegate
            {
                MainForm.AliLoginType = 0;
                lblWW.Visible = false;
                label16.Visible = label17.Visible = txtAccount.Visible = txtPwd.Visible = true;
            };
            radioLogin2.CheckedChanged += delegate
            {
                MainForm.AliLoginType = 1;
                lblWW.Visible = true;
                label16.Visible = label17.Visible = txtAccount.Visible = txtPwd.Visible = false;
            };
            // imagesleep, sendsleep and VideoSleep take seconds times 1000; the SendSetValue
            // fields take the number as typed.
            dtxtImgDelay.TextChanged += delegate { Settings.Default.imagesleep = StringToNumber(dtxtImgDelay.Text) * 1000; };
            dtxtInterval.TextChanged += delegate { Settings.Default.sendsleep = StringToNumber(dtxtInterval.Text) * 1000; };

            textBox2.TextChanged += delegate { Settings.Default.SendSetValue2 = StringToNumber(textBox2.Text); };
            textBox3.TextChanged += delegate { Settings.Default.SendSetValue3 = StringToNumber(textBox3.Text); };
            textBox4.TextChanged += delegate { Settings.Default.SendSetValue4 = StringToNumber(textBox4.Text); };
            textBox1.TextChanged += delegate { Settings.Default.SendSetValue1 = StringToNumber(textBox1.Text); };
            txtVideoDelay.TextChanged += delegate { Settings.Default.VideoSleep = StringToNumber(txtVideoDelay.Text) * 1000; };

            checkBox2.CheckedChanged += delegate { Settings.Default.SendSetCheck2 = checkBox2.Checked; };
            checkBox3.CheckedChanged += delegate { Settings.Default.SendSetCheck3 = checkBox3.Checked; };
            checkBox4.CheckedChanged += delegate { Settings.Default.SendSetCheck4 = checkBox4.Checked; };
            checkBox1.CheckedChanged += delegate { Settings.Default.SendSetCheck1 = checkBox1.Checked; };
            checkDefine.CheckedChanged += delegate { Settings.Default.DefineSend = checkDefine.Checked; };
            checkZB.CheckedChanged += delegate { Settings.Default.GLZB = checkZB.Checked; };
            checkKeywords.CheckedChanged += delegate { Settings.Default.CheckKeywords = checkKeywords.Checked; };
            checkWhole.CheckedChanged += delegate { Settings.Default.WholeSend = checkWhole.Checked; };
            // This lambda is subscribed after the designer's checkBox9_CheckedChanged, so it runs
            // second and stores the value after any revert.
            checkBox9.CheckedChanged += delegate { Settings.Default.usingHighAPI = checkBox9.Checked; };

            textBox5.TextChanged += delegate { Settings.Default.SendSetValue5 = StringToNumber(textBox5.Text); };

            checkTime.CheckedChanged += delegate { Settings.Default.DefineSendTime = checkTime.Checked; };

            checkBox5.CheckedChanged += delegate { Settings.Default.FilterBlackShop = checkBox5.Checked; };
            checkBox6.CheckedChanged += delegate { Settings.Default.AgentShopping = checkBox6.Checked; };
            checkBox7.CheckedChanged += delegate { Settings.Default.SendSetCheck5 = checkBox7.Checked; };
            checkBox8.CheckedChanged += delegate { Settings.Default.ImgAddQRCode = checkBox8.Checked; };

            // Each preset writes four timing settings, with the largest values in radioSpeed1 and
            // the smallest in radioSpeed3. The handlers do not test Checked, so a handler also
            // runs when its button is unchecked.
            radioSpeed1.CheckedChanged += delegate
            {
                Settings.Default.sleeptime = 2000;
                Settings.Default.selectsleep = 2000;
                Settings.Default.allsleep = 600;
                Settings.Default.SyncSpeed = 35000;
            };
            radioSpeed2.CheckedChanged += delegate
            {
                Settings.Default.sleeptime = 1000;
                Settings.Default.selectsleep = 1000;
                Settings.Default.allsleep = 300;
                Settings.Default.SyncSpeed = 20000;
            };
            radioSpeed3.CheckedChanged += delegate
            {
                Settings.Default.sleeptime = 500;
                Settings.Default.selectsleep = 500;
                Settings.Default.allsleep = 100;
                Settings.Default.SyncSpeed = 10000;
            };

            #endregion
        }

        /// <summary>
        /// Runs after SetEvent, so each assignment that changes a control also raises its handler
        /// and writes the default into Settings. Example: radioSpeed2 writes 1000/1000/300/20000,
        /// and "8" gives sendsleep 8000. VideoSleep is shown as whole seconds, so 2500 appears as
        /// "2" and is stored back as 2000.
        /// </summary>
        private void SetControlDefaultValue()
        {
            radioSpeed2.Checked = true;
            dtxtImgDelay.Text = "5";
            dtxtInterval.Text = "8";
            textBox5.Text = "10";
            txtVideoDelay.Text = (Settings.Default.VideoSleep / 1000).ToString();
            checkBox5.Checked = true;
            checkBox6.Checked = true;
            checkBox8.Checked = Settings.Default.ImgAddQRCode;
        }
        #endregion

        #region ReadLocalAdzoneList 读取本地横幅列表
        /// <summary>
        /// ReadLocalAdzoneList 读取本地横幅列表
        /// </summary>
        public void ReadLocalAdzoneList(ComboBox box)
        {
            if (File.Exists(guideListPath))
            {
                batchReplaceAdzone = false;
                adzoneList.Clear();
                box.Items.Clear();
                int selectIndex = 0;
                StreamReader sr = new StreamReader(guideListPath);
                string str = string.Empty;
                while ((str = sr.ReadLine()) != null)
                {
                    string[] temp = str.Split(new string[] { "!," }, StringSplitOptions.RemoveEmptyEntries);
                    try
                    {

                        MyClass.Ali_Guide.GuidePage page = new MyClass.Ali_Guide.GuidePage();
                        page.AdzoneName = temp[0];
                        page.GuideId = temp[1];
                        page.AdzonePid = temp[2];
                        page.GuideName = temp.Length > 4 ? temp[4] : temp[0];

                        box.Items.Add(temp[0]);
                        adzoneList.Add(page);

                        // With several lines flagged "1", the last one wins; with none, the first
                        // entry is selected.
                        if (temp.Length > 3 && temp[3].Equals("1"))
                        {
                            selectIndex = box.Items.Count - 1;

                            selectAdzonePid = temp[2];
                        }
                    }
                    catch
                    {

                    }

                }
                sr.Close();

                if (box.Items.Count > 0)
                {
                    // Setting the index raises cmbAdzone_SelectedIndexChanged, which makes that
                    // adzone the default and applies it to the groups.
                    box.SelectedIndex = selectIndex;
                }

                batchReplaceAdzone = true;
            }
        }
        #endregion



        private string setPath = Application.StartupPath + "\\设置.dx";

        /// <summary>
        /// The custom bar's value is in pixels, so dividing by the row height gives the first row
        /// to show. Example: 50 with 25-pixel rows gives row 2. Any exception from setting the row
        /// is ignored.
        /// </summary>
        private void gmvScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                ggView.FirstDisplayedScrollingRowIndex = gmvScrollBar1.Value / ggView.RowTemplate.Height;
            }
            catch
            {
            }
        }

        Ali_Guide ali_guide = new Ali_Guide();
        /// <summary>
        /// Null until the first fetch, or until GuideSetForm returns a table for a new adzone.
        /// </summary>
        DataTable AliAdzone_DataTable = null;
        /// <summary>
        /// Parallel to cmbAdzone.Items: entry i is the adzone shown at combo index i.
        /// </summary>
        List<MyClass.Ali_Guide.GuidePage> adzoneList = new List<MyClass.Ali_Guide.GuidePage>();
        List<MyClass.Ali_Guide.GuidePage> guideList = new List<MyClass.Ali_Guide.GuidePage>();
        string guideListPath = Application.StartupPath + "\\GuideList.ini";

        /// <summary>
        /// Writes adzoneList in the format ReadLocalAdzoneList parses. FileMode.Create replaces the
        /// old file. Only the entry at the current combo index is flagged 1, so a selection of -1
        /// writes every line with 0. Example line: "A!,g1!,p1!,1!,G".
        /// </summary>
        private void WriteAdzoneList(ComboBox box)
        {
            int selectIndex = box.SelectedIndex;

            FileStream fs = new FileStream(guideListPath, FileMode.Create);
            StreamWriter sw = new StreamWriter(fs);

            //保存时并保存横幅选中状态 1选中  0未选中
            for (int i = 0; i < adzoneList.Count; i++)
            {
                string temp = adzoneList[i].AdzoneName + "!," + adzoneList[i].GuideId + "!," + adzoneList[i].AdzonePid;

                if (i == selectIndex)
                {
                    temp += "!,1";
                }
                else
                {
                    temp += "!,0";
                }

                temp += "!," + adzoneList[i].GuideName;

                sw.WriteLine(temp);
            }

            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// Pid of the adzone last applied from the combo. It is passed to GroupAdzone as the
        /// previous value in a batch update and then replaced.
        /// </summary>
        string selectAdzonePid = string.Empty;

        /// <summary>
        /// Fits the custom bar to the grid in pixels: Maximum = (rows − displayed + 2) × row
        /// height. The visible row count is computed in integer division before it is stored as a
        /// float. Example: grid height 258, header 35 and rows of 22 give 10 visible rows. With 15
        /// rows and 10 displayed, Maximum is 154 and the thumb is 66%. The panel holding the bar is
        /// shown only when there are more rows than visible rows, and a zero row count is divided
        /// as 1.
        /// </summary>
        private void SetScroll(Gdu.WinFormUI.GMVScrollBar scrollBar, DataGridView gView, Panel parent)
        {
            int rowCount = gView.RowCount;
            int displayedRowCount = gView.DisplayedRowCount(false);
            float visibleRowCount = (gView.Height - gView.ColumnHeadersHeight) / gView.RowTemplate.Height;
            scrollBar.Maximum = (rowCount - displayedRowCount + 2) * gView.RowTemplate.Height;
            scrollBar.Minimum = 0;
            scrollBar.MiddleButtonLengthPercentage = (int)(100 * visibleRowCount / (gView.RowCount == 0 ? 1 : gView.RowCount));
            scrollBar.SmallChange = gView.RowTemplate.Height;
            scrollBar.LargeChange = gView.RowTemplate.Height * 2;
            bool isEnableShowScroll = gView.RowCount > visibleRowCount;
            parent.Visible = isEnableShowScroll;
            if (!isEnableShowScroll)
            {
                gView.ScrollBars = ScrollBars.None;
            }
            else
            {
                gView.ScrollBars = ScrollBars.Vertical;
            }
        }

        /// <summary>
        /// Does not bind the list: it copies each item into a new row in column order, so later
        /// changes to the list do not reach the grid until this is called again.
        /// </summary>
        private void SetViewDataSource(List<MyWeChatGroupFormInfo> list)
        {
            this.ggView.Rows.Clear();
            foreach (var item in list)
            {
                this.ggView.Rows.Add(new object[] { item.GroupNickname, item.AdzoneName, item.AdzonePid, item.GuideId, item.GuideName });
            }
        }


        /// <summary>
        /// For vertical scrolling, e.NewValue is a row index, so multiplying by the row height
        /// moves the custom bar in step with the grid.
        /// </summary>
        private void ggView_Scroll(object sender, ScrollEventArgs e)
        {
            gmvScrollBar1.Value = ggView.RowTemplate.Height * e.NewValue;
        }

        GroupAdzone GroupAdzone = new GroupAdzone();
        /// <summary>
        /// True only between a left-button MouseDown and the next MouseUp, so double-clicks with
        /// other buttons do not open the guide dialog.
        /// </summary>
        private bool doubleClickValid = false;

        private void ggView_MouseUp(object sender, MouseEventArgs e)
        {
            doubleClickValid = false;
        }

        private void ggView_MouseDown(object sender, MouseEventArgs e)
        {
            doubleClickValid = e.Button == MouseButtons.Left;
        }

        /// <summary>
        /// A negative row index means the column header was double-clicked, which is ignored.
        /// </summary>
        private void ggView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && doubleClickValid)
            {
                SetAdzoneOfGroup();
            }
        }

        string unionAccountPath = Application.StartupPath + "\\UnionAccount.ini";

        /// <summary>
        /// Reads the first line of UnionAccount.ini, split on "&lt;and&gt;": the account, then the
        /// Base64 form of the DPAPI-protected password. If the second part is missing, the password
        /// box keeps its text.
        /// </summary>
        private void ReadUnionSet()
        {
            if (File.Exists(unionAccountPath))
            {
                StreamReader sr = new StreamReader(unionAccountPath);
                string unionAccount = sr.ReadLine();
                if (unionAccount != null)
                {
                    string[] array = unionAccount.Split(new string[] { "<and>" }, StringSplitOptions.RemoveEmptyEntries);
                    if (array.Length > 0)
                    {
                        txtAccount.Text = array[0];
                    }
                    if (array.Length > 1)
                    {
                        try
                        {
                            // Kept encrypted for the current Windows user (see WriteUnionSet); a password
                            // that does not decrypt is left for the user to type again.
                            txtPwd.Text = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(array[1]), null, DataProtectionScope.CurrentUser));
                        }
                        catch
                        {
                        }
                    }
                }

                sr.Close();
            }
        }

        /// <summary>
        /// Replaces the file with one line, the account and then the password encrypted with DPAPI
        /// for the current Windows user and encoded as Base64. Only that user on that machine can
        /// decrypt it in ReadUnionSet. An empty password is still encrypted and written.
        /// </summary>
        private void WriteUnionSet()
        {
            StreamWriter sw = new StreamWriter(unionAccountPath);

            string strLine = txtAccount.Text + "<and>" + Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(txtPwd.Text), null, DataProtectionScope.CurrentUser));

            sw.WriteLine(strLine);
            sw.Close();
        }



        private void linkWords_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new KeywordsSetForm().ShowDialog();
        }

        private void linkTime_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new SendTimeSetForm().ShowDialog();
        }

        /// <summary>
        /// The document and its keywords are saved to Settings and to files only when the dialog
        /// reports Save. Encoding.UTF8 writes a byte order mark, which File.ReadAllText in
        /// ReadSendSetData recognises and strips.
        /// </summary>
        private void linkWA_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ZDYForm form = new ZDYForm() { StartPosition = FormStartPosition.CenterParent };
            form.ShowDialog();
            StreamWriter sw;
            if (form.Save)
            {
                Settings.Default.DefineDocument = form.ZDYStr;
                Settings.Default.DocKeyWords = form.DocKeyWords;
                sw = new StreamWriter(Application.StartupPath + "\\DefineDocument.ini", false, Encoding.UTF8);
                sw.Write(Settings.Default.DefineDocument);
                sw.Close();
                sw = new StreamWriter(Application.StartupPath + "\\DocKeyWords.ini", false, Encoding.UTF8);
                sw.Write(Settings.Default.DocKeyWords);
                sw.Close();
            }
        }

        private void linkAgentSay_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(Settings.Default.AgentShoppingSay, "说明", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void linkSay_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("开启【" + checkWhole.Text + "】后如果“达不到预期效果”，请关闭后再使用！", "说明", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Reverts the check while high API login is false. Setting Checked to false raises
        /// CheckedChanged again, so the SetEvent lambda stores false as well. The outer lambda call
        /// that follows also reads Checked as false, so usingHighAPI ends up false.
        /// </summary>
        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox9.Checked && !Settings.Default.HighAPIIsLogin)
            {
                MessageBox.Show("请先登录高级接口！");
                checkBox9.Checked = false;
            }
        }

        private void labelEx1_Click(object sender, EventArgs e)
        {
            new APILoginForm() { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
            // Reads the login flag after the modal dialog closes, so the label shows the result of
            // that attempt.
            if (Settings.Default.HighAPIIsLogin)
            {
                labelEx1.Text = "已登录";
            }
            else
            {
                labelEx1.Text = "登录";
            }
        }

        private void lblWatchGroupsSet_Click(object sender, EventArgs e)
        {
            new GroupAdzoneSetForm().ShowDialog();
        }

        /// <summary>
        /// The login check runs twice because MainForm.Login may not succeed. guideList is
        /// refreshed from the server only when the dialog reports a new guide; the adzone combo is
        /// not rebuilt.
        /// </summary>
        private void lblCreate_Click(object sender, EventArgs e)
        {
            if (!MainForm.AliIsLogin)
            {
                MainForm.Login();
            }
            if (MainForm.AliIsLogin)
            {
                GuideCreateForm form = new GuideCreateForm();
                form.ShowDialog();

                if (form.newGuide)
                {
                    ali_guide.GetGuideList(MainForm.AliCookie);
                    guideList = ali_guide.guideList;
                }
            }
        }

        private void lblLogin_Click(object sender, EventArgs e)
        {
            MainForm.Login();
            // Saves the account line whatever the login result was.
            WriteUnionSet();
        }

        public static SetMessage_ SetMessage;

        private bool batchReplaceAdzone = false;
        /// <summary>
        /// Relies on adzoneList being index-parallel with the combo items. MainForm.DefaultAdzone
        /// gets a new GuidePage with copied fields, not the list entry itself, and an index of -1
        /// is ignored.
        /// </summary>
        private void cmbAdzone_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cmbAdzone.SelectedIndex;
            if (index >= 0)
            {
                bool onlyUpdateEmpty = true;

                MyClass.Ali_Guide.GuidePage page = new MyClass.Ali_Guide.GuidePage() { GuideId = adzoneList[index].GuideId, GuideName = adzoneList[index].GuideName, AdzonePid = adzoneList[index].AdzonePid, AdzoneName = adzoneList[index].AdzoneName };
                MainForm.DefaultAdzone = page;
                BatchSetAdzoneOfGroups(adzoneList[index].GuideId, adzoneList[index].GuideName, adzoneList[index].AdzonePid, adzoneList[index].AdzoneName, onlyUpdateEmpty);
            }
        }

        /// <summary>
        /// Does nothing if any field is null. GroupAdzone returns the updated group list, which
        /// replaces the grid rows; the grid is not saved or recoloured here.
        /// </summary>
        private void BatchSetAdzoneOfGroups(string guideId, string guideName, string adzonePid, string adzoneName, bool onlyUpdateEmpty)
        {
            if (guideId != null && guideName != null && adzonePid != null && adzoneName != null)
            {
                List<MyWeChatGroupFormInfo> newList = GroupAdzone.BatchSetAdzoneOfGroups(guideId, adzoneName, adzonePid, guideName, selectAdzonePid, onlyUpdateEmpty, SendForm.groupAdzoneFormList());
                SetViewDataSource(newList);
                selectAdzonePid = adzonePid;
            }
        }

        #region 横幅转链
        private void ChangeGuideNameToAdzoneNameForView()
        {
        }

        /// <summary>
        /// CheckAdzoneValid
        /// </summary>
        private void CheckAdzoneValid()
        {
            if (AliAdzone_DataTable != null)
            {
                if (ggView.Rows.Count >= 1)
                {
                    ggView.BeginEdit(true);
                    for (int i = 0; i < ggView.Rows.Count; i++)
                    {
                        string cellValue = (string)ggView.Rows[i].Cells[2].Value;
                        if (AliAdzone_DataTable.Select(string.Format("AdzonePid = '{0}'", cellValue == null ? null : cellValue.Replace("'", "''"))).Length < 1)
                        {
                            ggView.Rows[i].Cells[1].Style.ForeColor = ggView.Rows[i].Cells[2].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            ggView.Rows[i].Cells[1].Style.ForeColor = ggView.Rows[i].Cells[2].Style.ForeColor = Color.FromArgb(83, 83, 83);
                        }
                    }
                    ggView.EndEdit();
                }
            }
        }

        #endregion

        #region  写入群横幅列表
        /// <summary>
        /// 写入群横幅列表
        /// </summary>
        /// <param name="gView"></param>
        private void WriteGroupsAdzoneList(DataGridView gView)
        {
            string groupName = string.Empty;
            string adzoneName = string.Empty;
            string guideId = string.Empty;
            string adzonePid = string.Empty;
            string guideName = string.Empty;

            List<MyWeChatGroupFormInfo> list = new List<MyWeChatGroupFormInfo>();

            foreach (DataGridViewRow row in gView.Rows)
            {
                groupName = row.Cells[0].Value == DBNull.Value ? "Empty" : (string)row.Cells[0].Value;
                adzoneName = row.Cells[1].Value == DBNull.Value ? "Empty" : (string)row.Cells[1].Value;
                adzonePid = row.Cells[2].Value == DBNull.Value ? "Empty" : (string)row.Cells[2].Value;
                guideId = row.Cells[3].Value == DBNull.Value ? "Empty" : (string)row.Cells[3].Value;
                guideName = row.Cells[4].Value == DBNull.Value ? "Empty" : (string)row.Cells[4].Value;

                if (!string.IsNullOrEmpty(groupName))
                {

                    MyWeChatGroupFormInfo info = new MyWeChatGroupFormInfo()
                    {
                        AdzoneName = adzoneName,
                        GroupNickname = groupName,
                        GuideName = guideName,
                        AdzonePid = adzonePid,
                        GuideId = guideId
                    };

                    list.Add(info);
                }

            }
            GroupAdzone.WriteGroupAdzoneList(list);
        }
        #endregion

        #region StringToNumber
        /// <summary>
        /// Returns 0 for empty, non-numeric or out-of-range text, because TryParse sets its output
        /// to 0 when it fails. Example: "12a" and "99999999999" both give 0.
        /// </summary>
        private int StringToNumber(string str)
        {
            int result = 0;

            int.TryParse(str, out result);

            return result;
        }
        #endregion

        #region 右键菜单
        /// <summary>
        /// Set only by a right-click on a cell and never reset, so it keeps the last right-clicked
        /// row.
        /// </summary>
        private int rowIndexForDelete = -1;

        /// <summary>
        /// HitTest returns -1 over headers or empty space, and no menu is shown there. Making the
        /// clicked cell current moves CurrentRow, which DeleteGroup and SetAdzoneOfGroup act on.
        /// The menu is shown by hand at the cursor, and contextMenuStrip1_Opening then sets the
        /// item states.
        /// </summary>
        private void ggView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int rowIndex = ggView.HitTest(e.X, e.Y).RowIndex;// 得到事件发生的行索引
                int colIndex = ggView.HitTest(e.X, e.Y).ColumnIndex;// 得到事件发生的列索引

                if (rowIndex != -1 && colIndex != -1)
                {
                    ggView.CurrentCell = ggView.Rows[rowIndex].Cells[colIndex];

                    rowIndexForDelete = rowIndex;

                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);

                }
            }
        }

        /// <summary>
        /// The Delete key goes through the same send-list check and confirmation as the menu item,
        /// but it does not depend on rowIndexForDelete.
        /// </summary>
        private void ggView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (ggView.CurrentRow != null)
                {
                    DeleteGroup();
                }
            }
        }
        #endregion

        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container, which owns contextMenuStrip1, before the base form
        /// cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The ggView column order set here is the positional contract for every
        /// Cells[n] access in this class. Guide id and guide name are hidden columns that still
        /// carry data for saving.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.linkAgentSay = new System.Windows.Forms.LinkLabel();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.linkSay = new System.Windows.Forms.LinkLabel();
            this.checkWhole = new System.Windows.Forms.CheckBox();
            this.linkWords = new System.Windows.Forms.LinkLabel();
            this.checkKeywords = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.linkTime = new System.Windows.Forms.LinkLabel();
            this.checkTime = new System.Windows.Forms.CheckBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.radioSpeed3 = new System.Windows.Forms.RadioButton();
            this.radioSpeed2 = new System.Windows.Forms.RadioButton();
            this.radioSpeed1 = new System.Windows.Forms.RadioButton();
            this.checkZB = new System.Windows.Forms.CheckBox();
            this.linkWA = new System.Windows.Forms.LinkLabel();
            this.checkDefine = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gmvScrollBar1 = new Gdu.WinFormUI.GMVScrollBar();
            this.radioLogin2 = new System.Windows.Forms.RadioButton();
            this.radioLogin1 = new System.Windows.Forms.RadioButton();
            this.ggView = new System.Windows.Forms.DataGridView();
            this.GroupNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AdzoneNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GuideIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GuideNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbAdzone = new System.Windows.Forms.ComboBox();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSetGuide = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.dateBox1 = new System.Windows.Forms.TextBox();
            this.dateBox2 = new System.Windows.Forms.TextBox();
            this.labelEx1 = new EVTARIX.MyClass.LabelEx();
            this.label12 = new EVTARIX.MyClass.LabelSimple();
            this.lblLoginInfo = new EVTARIX.MyClass.LabelSimple();
            this.lblCreate = new EVTARIX.MyClass.LabelEx();
            this.label19 = new EVTARIX.MyClass.LabelSimple();
            this.label18 = new EVTARIX.MyClass.LabelSimple();
            this.lblLogin = new EVTARIX.MyClass.LabelEx();
            this.label17 = new EVTARIX.MyClass.LabelSimple();
            this.label16 = new EVTARIX.MyClass.LabelSimple();
            this.label10 = new EVTARIX.MyClass.LabelSimple();
            this.lblWW = new EVTARIX.MyClass.LabelSimple();
            this.txtVideoDelay = new EVTARIX.MyClass.DigitTextBox();
            this.labelSimple1 = new EVTARIX.MyClass.LabelSimple();
            this.label13 = new EVTARIX.MyClass.LabelSimple();
            this.textBox5 = new EVTARIX.MyClass.DigitTextBox();
            this.label11 = new EVTARIX.MyClass.LabelSimple();
            this.textBox1 = new EVTARIX.MyClass.DigitTextBox();
            this.dtxtInterval = new EVTARIX.MyClass.DigitTextBox();
            this.label9 = new EVTARIX.MyClass.LabelSimple();
            this.dtxtImgDelay = new EVTARIX.MyClass.DigitTextBox();
            this.label6 = new EVTARIX.MyClass.LabelSimple();
            this.label5 = new EVTARIX.MyClass.LabelSimple();
            this.label1 = new EVTARIX.MyClass.LabelSimple();
            this.label4 = new EVTARIX.MyClass.LabelSimple();
            this.label3 = new EVTARIX.MyClass.LabelSimple();
            this.textBox4 = new EVTARIX.MyClass.DigitTextBox();
            this.textBox3 = new EVTARIX.MyClass.DigitTextBox();
            this.label2 = new EVTARIX.MyClass.LabelSimple();
            this.textBox2 = new EVTARIX.MyClass.DigitTextBox();
            this.label8 = new EVTARIX.MyClass.LabelSimple();
            this.label7 = new EVTARIX.MyClass.LabelSimple();
            this.labelSimple2 = new EVTARIX.MyClass.LabelSimple();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ggView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox2.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.checkBox2.Location = new System.Drawing.Point(18, 366);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(154, 25);
            this.checkBox2.TabIndex = 1;
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox3.Location = new System.Drawing.Point(18, 404);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(122, 25);
            this.checkBox3.TabIndex = 2;
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox4.Location = new System.Drawing.Point(18, 484);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(138, 25);
            this.checkBox4.TabIndex = 3;
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox8);
            this.groupBox1.Controls.Add(this.txtVideoDelay);
            this.groupBox1.Controls.Add(this.labelSimple1);
            this.groupBox1.Controls.Add(this.checkBox7);
            this.groupBox1.Controls.Add(this.linkAgentSay);
            this.groupBox1.Controls.Add(this.checkBox6);
            this.groupBox1.Controls.Add(this.linkSay);
            this.groupBox1.Controls.Add(this.checkWhole);
            this.groupBox1.Controls.Add(this.linkWords);
            this.groupBox1.Controls.Add(this.checkKeywords);
            this.groupBox1.Controls.Add(this.checkBox5);
            this.groupBox1.Controls.Add(this.linkTime);
            this.groupBox1.Controls.Add(this.checkTime);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.textBox5);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.radioSpeed3);
            this.groupBox1.Controls.Add(this.radioSpeed2);
            this.groupBox1.Controls.Add(this.radioSpeed1);
            this.groupBox1.Controls.Add(this.checkZB);
            this.groupBox1.Controls.Add(this.linkWA);
            this.groupBox1.Controls.Add(this.checkDefine);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.dtxtInterval);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.dtxtImgDelay);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.textBox4);
            this.groupBox1.Controls.Add(this.checkBox3);
            this.groupBox1.Controls.Add(this.textBox3);
            this.groupBox1.Controls.Add(this.checkBox4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.labelSimple2);
            this.groupBox1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.groupBox1.Location = new System.Drawing.Point(416, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(376, 606);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox8.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.checkBox8.Location = new System.Drawing.Point(18, 312);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(186, 25);
            this.checkBox8.TabIndex = 105;
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox7.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.checkBox7.Location = new System.Drawing.Point(18, 572);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(12, 11);
            this.checkBox7.TabIndex = 101;
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // linkAgentSay
            // 
            this.linkAgentSay.AutoSize = true;
            this.linkAgentSay.LinkColor = System.Drawing.Color.FromArgb(4, 154, 224);
            this.linkAgentSay.Location = new System.Drawing.Point(308, 526);
            this.linkAgentSay.Name = "linkAgentSay";
            this.linkAgentSay.Size = new System.Drawing.Size(42, 21);
            this.linkAgentSay.TabIndex = 100;
            this.linkAgentSay.TabStop = true;
            this.linkAgentSay.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAgentSay_LinkClicked);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox6.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.checkBox6.Location = new System.Drawing.Point(176, 524);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(122, 25);
            this.checkBox6.TabIndex = 99;
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // linkSay
            // 
            this.linkSay.AutoSize = true;
            this.linkSay.LinkColor = System.Drawing.Color.FromArgb(4, 154, 224);
            this.linkSay.Location = new System.Drawing.Point(308, 278);
            this.linkSay.Name = "linkSay";
            this.linkSay.Size = new System.Drawing.Size(42, 21);
            this.linkSay.TabIndex = 98;
            this.linkSay.TabStop = true;
            this.linkSay.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSay_LinkClicked);
            // 
            // checkWhole
            // 
            this.checkWhole.AutoSize = true;
            this.checkWhole.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkWhole.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.checkWhole.Location = new System.Drawing.Point(192, 276);
            this.checkWhole.Name = "checkWhole";
            this.checkWhole.Size = new System.Drawing.Size(90, 25);
            this.checkWhole.TabIndex = 97;
            this.checkWhole.UseVisualStyleBackColor = true;
            // 
            // linkWords
            // 
            this.linkWords.AutoSize = true;
            this.linkWords.LinkColor = System.Drawing.Color.FromArgb(4, 154, 224);
            this.linkWords.Location = new System.Drawing.Point(192, 245);
            this.linkWords.Name = "linkWords";
            this.linkWords.Size = new System.Drawing.Size(90, 21);
            this.linkWords.TabIndex = 96;
            this.linkWords.TabStop = true;
            this.linkWords.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWords_LinkClicked);
            // 
            // checkKeywords
            // 
            this.checkKeywords.AutoSize = true;
            this.checkKeywords.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkKeywords.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.checkKeywords.Location = new System.Drawing.Point(19, 241);
            this.checkKeywords.Name = "checkKeywords";
            this.checkKeywords.Size = new System.Drawing.Size(106, 25);
            this.checkKeywords.TabIndex = 95;
            this.checkKeywords.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox5.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.checkBox5.Location = new System.Drawing.Point(18, 524);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(138, 25);
            this.checkBox5.TabIndex = 94;
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // linkTime
            // 
            this.linkTime.AutoSize = true;
            this.linkTime.LinkColor = System.Drawing.Color.FromArgb(4, 154, 224);
            this.linkTime.Location = new System.Drawing.Point(192, 209);
            this.linkTime.Name = "linkTime";
            this.linkTime.Size = new System.Drawing.Size(90, 21);
            this.linkTime.TabIndex = 93;
            this.linkTime.TabStop = true;
            this.linkTime.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTime_LinkClicked);
            // 
            // checkTime
            // 
            this.checkTime.AutoSize = true;
            this.checkTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkTime.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.checkTime.Location = new System.Drawing.Point(19, 206);
            this.checkTime.Name = "checkTime";
            this.checkTime.Size = new System.Drawing.Size(138, 25);
            this.checkTime.TabIndex = 92;
            this.checkTime.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = EVTARIX.Properties.Resources.line;
            this.pictureBox2.Location = new System.Drawing.Point(1, 52);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(374, 8);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 88;
            this.pictureBox2.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox1.Location = new System.Drawing.Point(18, 443);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(122, 25);
            this.checkBox1.TabIndex = 85;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // radioSpeed3
            // 
            this.radioSpeed3.AutoSize = true;
            this.radioSpeed3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioSpeed3.Location = new System.Drawing.Point(279, 19);
            this.radioSpeed3.Name = "radioSpeed3";
            this.radioSpeed3.Size = new System.Drawing.Size(59, 25);
            this.radioSpeed3.TabIndex = 84;
            this.radioSpeed3.TabStop = true;
            this.radioSpeed3.UseVisualStyleBackColor = true;
            // 
            // radioSpeed2
            // 
            this.radioSpeed2.AutoSize = true;
            this.radioSpeed2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioSpeed2.Location = new System.Drawing.Point(200, 19);
            this.radioSpeed2.Name = "radioSpeed2";
            this.radioSpeed2.Size = new System.Drawing.Size(59, 25);
            this.radioSpeed2.TabIndex = 83;
            this.radioSpeed2.TabStop = true;
            this.radioSpeed2.UseVisualStyleBackColor = true;
            // 
            // radioSpeed1
            // 
            this.radioSpeed1.AutoSize = true;
            this.radioSpeed1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioSpeed1.Location = new System.Drawing.Point(125, 19);
            this.radioSpeed1.Name = "radioSpeed1";
            this.radioSpeed1.Size = new System.Drawing.Size(59, 25);
            this.radioSpeed1.TabIndex = 82;
            this.radioSpeed1.TabStop = true;
            this.radioSpeed1.UseVisualStyleBackColor = true;
            // 
            // checkZB
            // 
            this.checkZB.AutoSize = true;
            this.checkZB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkZB.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.checkZB.Location = new System.Drawing.Point(18, 276);
            this.checkZB.Name = "checkZB";
            this.checkZB.Size = new System.Drawing.Size(132, 25);
            this.checkZB.TabIndex = 65;
            this.checkZB.UseVisualStyleBackColor = true;
            // 
            // linkWA
            // 
            this.linkWA.AutoSize = true;
            this.linkWA.LinkColor = System.Drawing.Color.FromArgb(4, 154, 224);
            this.linkWA.Location = new System.Drawing.Point(192, 177);
            this.linkWA.Name = "linkWA";
            this.linkWA.Size = new System.Drawing.Size(74, 21);
            this.linkWA.TabIndex = 64;
            this.linkWA.TabStop = true;
            this.linkWA.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWA_LinkClicked);
            // 
            // checkDefine
            // 
            this.checkDefine.AutoSize = true;
            this.checkDefine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkDefine.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.checkDefine.Location = new System.Drawing.Point(19, 173);
            this.checkDefine.Name = "checkDefine";
            this.checkDefine.Size = new System.Drawing.Size(138, 25);
            this.checkDefine.TabIndex = 63;
            this.checkDefine.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = EVTARIX.Properties.Resources.line;
            this.pictureBox1.Location = new System.Drawing.Point(1, 346);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(374, 8);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 62;
            this.pictureBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelEx1);
            this.groupBox2.Controls.Add(this.checkBox9);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.lblLoginInfo);
            this.groupBox2.Controls.Add(this.radioLogin2);
            this.groupBox2.Controls.Add(this.radioLogin1);
            this.groupBox2.Controls.Add(this.lblCreate);
            this.groupBox2.Controls.Add(this.ggView);
            this.groupBox2.Controls.Add(this.cmbAdzone);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.lblLogin);
            this.groupBox2.Controls.Add(this.txtPwd);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.txtAccount);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.lblWW);
            this.groupBox2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.groupBox2.Location = new System.Drawing.Point(10, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(381, 606);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox9.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.checkBox9.Location = new System.Drawing.Point(9, 205);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(116, 25);
            this.checkBox9.TabIndex = 86;
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox9_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gmvScrollBar1);
            this.panel1.Location = new System.Drawing.Point(345, 300);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(33, 258);
            this.panel1.TabIndex = 84;
            // 
            // gmvScrollBar1
            // 
            this.gmvScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gmvScrollBar1.LargeChange = 2;
            this.gmvScrollBar1.Location = new System.Drawing.Point(1, 0);
            this.gmvScrollBar1.MiddleButtonLengthPercentage = 40;
            this.gmvScrollBar1.Name = "gmvScrollBar1";
            this.gmvScrollBar1.Size = new System.Drawing.Size(9, 258);
            this.gmvScrollBar1.SmallChange = 1;
            this.gmvScrollBar1.TabIndex = 52;
            this.gmvScrollBar1.TabStop = false;
            this.gmvScrollBar1.XTheme = null;
            // 
            // radioLogin2
            // 
            this.radioLogin2.AutoSize = true;
            this.radioLogin2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioLogin2.Location = new System.Drawing.Point(174, 59);
            this.radioLogin2.Name = "radioLogin2";
            this.radioLogin2.Size = new System.Drawing.Size(123, 25);
            this.radioLogin2.TabIndex = 81;
            this.radioLogin2.UseVisualStyleBackColor = true;
            // 
            // radioLogin1
            // 
            this.radioLogin1.AutoSize = true;
            this.radioLogin1.Checked = true;
            this.radioLogin1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioLogin1.Location = new System.Drawing.Point(9, 59);
            this.radioLogin1.Name = "radioLogin1";
            this.radioLogin1.Size = new System.Drawing.Size(91, 25);
            this.radioLogin1.TabIndex = 80;
            this.radioLogin1.TabStop = true;
            this.radioLogin1.UseVisualStyleBackColor = true;
            // 
            // ggView
            // 
            this.ggView.AllowUserToAddRows = false;
            this.ggView.AllowUserToDeleteRows = false;
            this.ggView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.ggView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ggView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ggView.BackgroundColor = System.Drawing.Color.White;
            this.ggView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ggView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.ggView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ggView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ggView.ColumnHeadersHeight = 35;
            this.ggView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GroupNameColumn,
            this.AdzoneNameColumn,
            this.PidColumn,
            this.GuideIdColumn,
            this.GuideNameColumn});
            this.ggView.EnableHeadersVisualStyles = false;
            this.ggView.GridColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ggView.Location = new System.Drawing.Point(6, 300);
            this.ggView.MultiSelect = false;
            this.ggView.Name = "ggView";
            this.ggView.ReadOnly = true;
            this.ggView.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(251, 223, 201);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.ggView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.ggView.RowTemplate.ReadOnly = true;
            this.ggView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ggView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ggView.Size = new System.Drawing.Size(359, 258);
            this.ggView.TabIndex = 78;
            this.ggView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ggView_CellDoubleClick);
            this.ggView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ggView_Scroll);
            this.ggView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ggView_KeyDown);
            this.ggView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ggView_MouseClick);
            this.ggView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ggView_MouseDown);
            this.ggView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ggView_MouseUp);
            // 
            // GroupNameColumn
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.GroupNameColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.GroupNameColumn.HeaderText = "微信群昵称";
            this.GroupNameColumn.Name = "GroupNameColumn";
            this.GroupNameColumn.ReadOnly = true;
            this.GroupNameColumn.Width = 120;
            // 
            // AdzoneNameColumn
            // 
            this.AdzoneNameColumn.Name = "AdzoneNameColumn";
            this.AdzoneNameColumn.ReadOnly = true;
            // 
            // PidColumn
            // 
            this.PidColumn.Name = "PidColumn";
            this.PidColumn.ReadOnly = true;
            this.PidColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PidColumn.Width = 120;
            // 
            // GuideIdColumn
            // 
            this.GuideIdColumn.Name = "GuideIdColumn";
            this.GuideIdColumn.ReadOnly = true;
            this.GuideIdColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GuideIdColumn.Visible = false;
            // 
            // GuideNameColumn
            // 
            this.GuideNameColumn.Name = "GuideNameColumn";
            this.GuideNameColumn.ReadOnly = true;
            this.GuideNameColumn.Visible = false;
            // 
            // cmbAdzone
            // 
            this.cmbAdzone.BackColor = System.Drawing.SystemColors.Control;
            this.cmbAdzone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAdzone.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbAdzone.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmbAdzone.FormattingEnabled = true;
            this.cmbAdzone.Location = new System.Drawing.Point(105, 269);
            this.cmbAdzone.Name = "cmbAdzone";
            this.cmbAdzone.Size = new System.Drawing.Size(250, 25);
            this.cmbAdzone.TabIndex = 77;
            this.cmbAdzone.SelectedIndexChanged += new System.EventHandler(this.cmbAdzone_SelectedIndexChanged);
            // 
            // txtPwd
            // 
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPwd.Location = new System.Drawing.Point(89, 138);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(217, 29);
            this.txtPwd.TabIndex = 72;
            // 
            // txtAccount
            // 
            this.txtAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAccount.Location = new System.Drawing.Point(89, 96);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(217, 29);
            this.txtAccount.TabIndex = 70;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSetGuide,
            this.tsmiDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsmiSetGuide
            // 
            this.tsmiSetGuide.Name = "tsmiSetGuide";
            this.tsmiSetGuide.Size = new System.Drawing.Size(136, 22);
            this.tsmiSetGuide.Click += new System.EventHandler(this.tsmiSetGuide_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(136, 22);
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // dateBox1
            // 
            this.dateBox1.Location = new System.Drawing.Point(434, 675);
            this.dateBox1.Name = "dateBox1";
            this.dateBox1.Size = new System.Drawing.Size(100, 21);
            this.dateBox1.TabIndex = 3;
            this.dateBox1.Visible = false;
            // 
            // dateBox2
            // 
            this.dateBox2.Location = new System.Drawing.Point(541, 675);
            this.dateBox2.Name = "dateBox2";
            this.dateBox2.Size = new System.Drawing.Size(100, 21);
            this.dateBox2.TabIndex = 4;
            this.dateBox2.Visible = false;
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx1.Forbidded = false;
            this.labelEx1.ForbidImage = null;
            this.labelEx1.ForeColor = System.Drawing.Color.White;
            this.labelEx1.Image = EVTARIX.Properties.Resources.设置_登录;
            this.labelEx1.Location = new System.Drawing.Point(131, 203);
            this.labelEx1.MouseEnterImage = EVTARIX.Properties.Resources.设置_登录ps;
            this.labelEx1.MouseLeaveImage = EVTARIX.Properties.Resources.设置_登录;
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(74, 30);
            this.labelEx1.TabIndex = 87;
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx1.Click += new System.EventHandler(this.labelEx1_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.FromArgb(255, 99, 99);
            this.label12.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.Location = new System.Drawing.Point(6, 576);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(181, 17);
            this.label12.TabIndex = 85;
            // 
            // lblLoginInfo
            // 
            this.lblLoginInfo.Location = new System.Drawing.Point(32, 183);
            this.lblLoginInfo.Name = "lblLoginInfo";
            this.lblLoginInfo.Size = new System.Drawing.Size(187, 21);
            this.lblLoginInfo.TabIndex = 82;
            this.lblLoginInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCreate
            // 
            this.lblCreate.BackColor = System.Drawing.Color.Transparent;
            this.lblCreate.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCreate.Forbidded = false;
            this.lblCreate.ForbidImage = null;
            this.lblCreate.ForeColor = System.Drawing.Color.White;
            this.lblCreate.Image = EVTARIX.Properties.Resources.设置_创建导购位;
            this.lblCreate.Location = new System.Drawing.Point(233, 567);
            this.lblCreate.MouseEnterImage = EVTARIX.Properties.Resources.设置_创建导购位ps;
            this.lblCreate.MouseLeaveImage = EVTARIX.Properties.Resources.设置_创建导购位;
            this.lblCreate.Name = "lblCreate";
            this.lblCreate.Size = new System.Drawing.Size(122, 30);
            this.lblCreate.TabIndex = 79;
            this.lblCreate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCreate.Click += new System.EventHandler(this.lblCreate_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(9, 268);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(90, 21);
            this.label19.TabIndex = 76;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(49, 49, 49);
            this.label18.Location = new System.Drawing.Point(8, 237);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(134, 25);
            this.label18.TabIndex = 75;
            // 
            // lblLogin
            // 
            this.lblLogin.BackColor = System.Drawing.Color.Transparent;
            this.lblLogin.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLogin.Forbidded = false;
            this.lblLogin.ForbidImage = null;
            this.lblLogin.ForeColor = System.Drawing.Color.White;
            this.lblLogin.Image = EVTARIX.Properties.Resources.设置_登录;
            this.lblLogin.Location = new System.Drawing.Point(232, 171);
            this.lblLogin.MouseEnterImage = EVTARIX.Properties.Resources.设置_登录ps;
            this.lblLogin.MouseLeaveImage = EVTARIX.Properties.Resources.设置_登录;
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(74, 30);
            this.lblLogin.TabIndex = 74;
            this.lblLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLogin.Click += new System.EventHandler(this.lblLogin_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 140);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 21);
            this.label17.TabIndex = 71;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 96);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(58, 21);
            this.label16.TabIndex = 69;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(49, 49, 49);
            this.label10.Location = new System.Drawing.Point(8, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(153, 25);
            this.label10.TabIndex = 52;
            // 
            // lblWW
            // 
            this.lblWW.AutoSize = true;
            this.lblWW.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F);
            this.lblWW.ForeColor = System.Drawing.Color.FromArgb(4, 154, 224);
            this.lblWW.Location = new System.Drawing.Point(48, 103);
            this.lblWW.Name = "lblWW";
            this.lblWW.Size = new System.Drawing.Size(291, 63);
            this.lblWW.TabIndex = 83;
            this.lblWW.Visible = false;
            // 
            // txtVideoDelay
            // 
            this.txtVideoDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVideoDelay.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtVideoDelay.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.txtVideoDelay.Location = new System.Drawing.Point(298, 139);
            this.txtVideoDelay.Name = "txtVideoDelay";
            this.txtVideoDelay.Size = new System.Drawing.Size(44, 23);
            this.txtVideoDelay.TabIndex = 103;
            this.txtVideoDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelSimple1
            // 
            this.labelSimple1.AutoSize = true;
            this.labelSimple1.Location = new System.Drawing.Point(192, 139);
            this.labelSimple1.Name = "labelSimple1";
            this.labelSimple1.Size = new System.Drawing.Size(106, 21);
            this.labelSimple1.TabIndex = 102;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(108, 568);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(154, 21);
            this.label13.TabIndex = 91;
            // 
            // textBox5
            // 
            this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox5.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox5.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.textBox5.Location = new System.Drawing.Point(38, 566);
            this.textBox5.MaxLength = 4;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(67, 26);
            this.textBox5.TabIndex = 90;
            this.textBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(261, 443);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 21);
            this.label11.TabIndex = 87;
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.textBox1.Location = new System.Drawing.Point(176, 443);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(79, 26);
            this.textBox1.TabIndex = 86;
            this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dtxtInterval
            // 
            this.dtxtInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtxtInterval.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtxtInterval.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.dtxtInterval.Location = new System.Drawing.Point(121, 139);
            this.dtxtInterval.Name = "dtxtInterval";
            this.dtxtInterval.Size = new System.Drawing.Size(47, 23);
            this.dtxtInterval.TabIndex = 60;
            this.dtxtInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 139);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(106, 21);
            this.label9.TabIndex = 59;
            // 
            // dtxtImgDelay
            // 
            this.dtxtImgDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtxtImgDelay.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dtxtImgDelay.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.dtxtImgDelay.Location = new System.Drawing.Point(111, 104);
            this.dtxtImgDelay.Name = "dtxtImgDelay";
            this.dtxtImgDelay.Size = new System.Drawing.Size(57, 23);
            this.dtxtImgDelay.TabIndex = 57;
            this.dtxtImgDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 21);
            this.label6.TabIndex = 56;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(49, 49, 49);
            this.label5.Location = new System.Drawing.Point(14, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 25);
            this.label5.TabIndex = 55;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(49, 49, 49);
            this.label1.Location = new System.Drawing.Point(14, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 25);
            this.label1.TabIndex = 51;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(261, 484);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 21);
            this.label4.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(261, 404);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 21);
            this.label3.TabIndex = 10;
            // 
            // textBox4
            // 
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox4.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox4.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.textBox4.Location = new System.Drawing.Point(176, 485);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(79, 26);
            this.textBox4.TabIndex = 9;
            this.textBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox3
            // 
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox3.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.textBox3.Location = new System.Drawing.Point(176, 405);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(79, 26);
            this.textBox3.TabIndex = 8;
            this.textBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(261, 366);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 21);
            this.label2.TabIndex = 7;
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox2.ForeColor = System.Drawing.Color.FromArgb(67, 67, 67);
            this.textBox2.Location = new System.Drawing.Point(176, 366);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(79, 26);
            this.textBox2.TabIndex = 6;
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(167, 139);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 21);
            this.label8.TabIndex = 61;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(167, 104);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 21);
            this.label7.TabIndex = 58;
            // 
            // labelSimple2
            // 
            this.labelSimple2.AutoSize = true;
            this.labelSimple2.Location = new System.Drawing.Point(343, 139);
            this.labelSimple2.Name = "labelSimple2";
            this.labelSimple2.Size = new System.Drawing.Size(26, 21);
            this.labelSimple2.TabIndex = 104;
            // 
            // SendSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(804, 614);
            this.Controls.Add(this.dateBox2);
            this.Controls.Add(this.dateBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SendSetForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SendSetForm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ggView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkDefine;
        private System.Windows.Forms.CheckBox checkKeywords;
        private System.Windows.Forms.CheckBox checkTime;
        private System.Windows.Forms.CheckBox checkWhole;
        private System.Windows.Forms.CheckBox checkZB;
        /// <summary>
        /// DropDownList style, so the user can only pick items and the text always equals a listed
        /// adzone name or is empty.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbAdzone;
        private System.Windows.Forms.DataGridViewTextBoxColumn GuideNameColumn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.TextBox dateBox1;
        private System.Windows.Forms.TextBox dateBox2;
        private EVTARIX.MyClass.DigitTextBox dtxtImgDelay;
        private EVTARIX.MyClass.DigitTextBox dtxtInterval;
        /// <summary>
        /// Read-only, single-row full selection, so the current row is always the one the context
        /// menu and dialogs act on.
        /// </summary>
        private System.Windows.Forms.DataGridView ggView;
        private Gdu.WinFormUI.GMVScrollBar gmvScrollBar1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridViewTextBoxColumn GroupNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn GuideIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn AdzoneNameColumn;
        private EVTARIX.MyClass.LabelSimple label1;
        private EVTARIX.MyClass.LabelSimple label10;
        private EVTARIX.MyClass.LabelSimple label11;
        private EVTARIX.MyClass.LabelSimple label12;
        private EVTARIX.MyClass.LabelSimple label13;
        private EVTARIX.MyClass.LabelSimple label16;
        private EVTARIX.MyClass.LabelSimple label17;
        private EVTARIX.MyClass.LabelSimple label18;
        private EVTARIX.MyClass.LabelSimple label19;
        private EVTARIX.MyClass.LabelSimple label2;
        private EVTARIX.MyClass.LabelSimple label3;
        private EVTARIX.MyClass.LabelSimple label4;
        private EVTARIX.MyClass.LabelSimple label5;
        private EVTARIX.MyClass.LabelSimple label6;
        private EVTARIX.MyClass.LabelSimple label7;
        private EVTARIX.MyClass.LabelSimple label8;
        private EVTARIX.MyClass.LabelSimple label9;
        private EVTARIX.MyClass.LabelEx labelEx1;
        private EVTARIX.MyClass.LabelSimple labelSimple1;
        private EVTARIX.MyClass.LabelSimple labelSimple2;
        private EVTARIX.MyClass.LabelEx lblCreate;
        private EVTARIX.MyClass.LabelEx lblLogin;
        private EVTARIX.MyClass.LabelSimple lblLoginInfo;
        private EVTARIX.MyClass.LabelSimple lblWW;
        private System.Windows.Forms.LinkLabel linkAgentSay;
        private System.Windows.Forms.LinkLabel linkSay;
        private System.Windows.Forms.LinkLabel linkTime;
        private System.Windows.Forms.LinkLabel linkWA;
        private System.Windows.Forms.LinkLabel linkWords;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.DataGridViewTextBoxColumn PidColumn;
        private System.Windows.Forms.RadioButton radioLogin1;
        private System.Windows.Forms.RadioButton radioLogin2;
        private System.Windows.Forms.RadioButton radioSpeed1;
        private System.Windows.Forms.RadioButton radioSpeed2;
        private System.Windows.Forms.RadioButton radioSpeed3;
        private EVTARIX.MyClass.DigitTextBox textBox1;
        private EVTARIX.MyClass.DigitTextBox textBox2;
        private EVTARIX.MyClass.DigitTextBox textBox3;
        private EVTARIX.MyClass.DigitTextBox textBox4;
        private EVTARIX.MyClass.DigitTextBox textBox5;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetGuide;
        private System.Windows.Forms.TextBox txtAccount;
        /// <summary>
        /// Masked with '*'. Its text is saved only through WriteUnionSet, and MyConfigClass.Save
        /// excludes it.
        /// </summary>
        private System.Windows.Forms.TextBox txtPwd;
        private EVTARIX.MyClass.DigitTextBox txtVideoDelay;
        #endregion
    }
}
