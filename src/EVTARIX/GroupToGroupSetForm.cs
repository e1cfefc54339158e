using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EVTARIX.MyClass;
using EVTARIX.Properties;

namespace EVTARIX
{
    public class GroupToGroupSetForm : DialogForm
    {
        private System.ComponentModel.IContainer components = null;
        private Panel titlePanel;
        private LabelSimple label3;
        private LabelEx lblClose;
        private LabelSimple label1;
        private CheckedListBox clbGroups;
        private LabelEx lblOK;
        private string groupNo;
        private bool isSrcGroup;
        private string qqNumber;
        private string setPath;
        private List<GatherGroupFileClass> groupSetList;
        private List<string> itemValues = new List<string>();

        public GroupToGroupSetForm(string groupNo, bool isSrcGroup, string qqNumber)
        {
            InitializeComponent();
            InitTitle(this.titlePanel, this.lblClose);
            this.groupNo = groupNo;
            this.isSrcGroup = isSrcGroup;
            this.qqNumber = qqNumber;
            this.setPath = string.IsNullOrEmpty(qqNumber) ? Application.StartupPath + "\\设置\\DefaultUinList.txt" : Application.StartupPath + "\\开单模块\\" + qqNumber + ".ini";
            this.groupSetList = ReadGroupSet();
            if (isSrcGroup)
            {
                this.label1.Text = "群【" + groupNo + "】的商品发送到以下群：";
                GatherGroupFileClass set = this.groupSetList.Find(s => s.uin == groupNo);
                foreach (MyWeChatGroupFormInfo info in SendForm.groupAdzoneFormList())
                {
                    AddItem(info.GroupNickname, info.GroupNickname, set != null && set.RevGroupList.Contains(info.GroupNickname));
                }
                if (set != null)
                {
                    foreach (string revGroup in set.RevGroupList)
                    {
                        AddItem(revGroup, revGroup, true);
                    }
                }
            }
            else
            {
                this.label1.Text = "以下群的商品发送到群【" + groupNo + "】：";
                if (SendForm.MyGroupList != null)
                {
                    foreach (EVTARIX.json.GroupListClass.GroupInfo g in SendForm.MyGroupList)
                    {
                        AddItem(g.Uin, g.Name + "(" + g.Uin + ")", this.groupSetList.Exists(s => s.uin == g.Uin && s.RevGroupList.Contains(groupNo)));
                    }
                }
                foreach (GatherGroupFileClass set in this.groupSetList)
                {
                    AddItem(set.uin, set.uin, set.RevGroupList.Contains(groupNo));
                }
            }
        }

        private void AddItem(string value, string text, bool isChecked)
        {
            if (string.IsNullOrEmpty(value) || this.itemValues.Contains(value))
            {
                return;
            }
            this.itemValues.Add(value);
            this.clbGroups.Items.Add(text, isChecked);
        }

        /// <summary>
        /// 读取开单模块设置：每行 源群号 + SendGroupID[0] + 接收群列表（以 SendGroupID[1] 分隔）
        /// </summary>
        private List<GatherGroupFileClass> ReadGroupSet()
        {
            List<GatherGroupFileClass> list = new List<GatherGroupFileClass>();
            string path = File.Exists(this.setPath) ? this.setPath : Application.StartupPath + "\\设置\\DefaultUinList.txt";
            if (File.Exists(path))
            {
                string sep1 = Settings.Default.SendGroupID[0].ToString();
                string sep2 = Settings.Default.SendGroupID[1].ToString();
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] array = line.Split(new string[] { sep1 }, StringSplitOptions.RemoveEmptyEntries);
                    if (array.Length > 1)
                    {
                        list.RemoveAll(s => s.uin == array[0]);
                        list.Add(new GatherGroupFileClass
                        {
                            uin = array[0],
                            RevGroupList = new List<string>(array[1].Split(new string[] { sep2 }, StringSplitOptions.RemoveEmptyEntries))
                        });
                    }
                }
            }
            return list;
        }

        private void lblOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < this.itemValues.Count; i++)
            {
                bool isChecked = this.clbGroups.GetItemChecked(i);
                string srcUin = this.isSrcGroup ? this.groupNo : this.itemValues[i];
                string revGroup = this.isSrcGroup ? this.itemValues[i] : this.groupNo;
                GatherGroupFileClass set = this.groupSetList.Find(s => s.uin == srcUin);
                if (set == null)
                {
                    set = new GatherGroupFileClass { uin = srcUin, RevGroupList = new List<string>() };
                    this.groupSetList.Add(set);
                }
                set.RevGroupList.Remove(revGroup);
                if (isChecked)
                {
                    set.RevGroupList.Add(revGroup);
                }
            }
            List<string> lines = new List<string>();
            foreach (GatherGroupFileClass set in this.groupSetList)
            {
                if (set.RevGroupList.Count > 0)
                {
                    lines.Add(set.uin + Settings.Default.SendGroupID[0] + string.Join(Settings.Default.SendGroupID[1].ToString(), set.RevGroupList.ToArray()));
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(this.setPath));
            File.WriteAllLines(this.setPath, lines.ToArray());
            this.Close();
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
            this.clbGroups = new CheckedListBox();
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
            this.titlePanel.Size = new Size(440, 50);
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
            this.label3.Text = "接收群设置";
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblClose.BackColor = Color.Transparent;
            this.lblClose.Image = global::EVTARIX.Properties.Resources.close1;
            this.lblClose.Location = new Point(390, 0);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new Size(50, 50);
            this.lblClose.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(98, 98, 98);
            this.label1.Location = new Point(20, 62);
            this.label1.Name = "label1";
            this.label1.Size = new Size(400, 24);
            this.label1.Text = "";
            // 
            // clbGroups
            // 
            this.clbGroups.BorderStyle = BorderStyle.FixedSingle;
            this.clbGroups.CheckOnClick = true;
            this.clbGroups.Font = new Font("微软雅黑", 12F);
            this.clbGroups.ForeColor = Color.FromArgb(83, 83, 83);
            this.clbGroups.Location = new Point(20, 92);
            this.clbGroups.Name = "clbGroups";
            this.clbGroups.Size = new Size(400, 300);
            // 
            // lblOK
            // 
            this.lblOK.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblOK.ForeColor = Color.White;
            this.lblOK.Image = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Location = new Point(346, 406);
            this.lblOK.MouseEnterImage = global::EVTARIX.Properties.Resources.导购位_确定ps;
            this.lblOK.MouseLeaveImage = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new Size(74, 30);
            this.lblOK.Text = "保存";
            this.lblOK.Click += new EventHandler(this.lblOK_Click);
            // 
            // GroupToGroupSetForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(440, 450);
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.clbGroups);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "GroupToGroupSetForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "接收群设置";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
