using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EVTARIX.MyClass;

namespace EVTARIX
{
    public class GroupAdzoneSetForm : DialogForm
    {
        private System.ComponentModel.IContainer components = null;
        private Panel titlePanel;
        private LabelSimple label3;
        private LabelEx lblClose;
        private LabelSimple label1;
        private CheckedListBox clbGroups;
        private LabelSimple label2;
        private ComboBox cmbAdzone;
        private LabelSimple lblInfo;
        private LabelEx lblOK;
        private GroupAdzone GroupAdzone = new GroupAdzone();
        private List<Ali_Guide.GuidePage> adzoneList = new List<Ali_Guide.GuidePage>();

        public GroupAdzoneSetForm()
        {
            InitializeComponent();
            InitTitle(this.titlePanel, this.lblClose);
            ReadGroups();
            this.Shown += delegate { ReadAdzones(); };
        }

        private void ReadGroups()
        {
            this.clbGroups.Items.Clear();
            foreach (MyWeChatGroupFormInfo info in SendForm.groupAdzoneFormList())
            {
                this.clbGroups.Items.Add(info.GroupNickname + "  【" + info.AdzoneName + "】");
            }
        }

        private void ReadAdzones()
        {
            if (!MainForm.AliIsLogin)
            {
                MainForm.Login();
            }
            if (!MainForm.AliIsLogin)
            {
                this.lblInfo.Text = "未登录，无法读取推广位";
                return;
            }
            string msg = string.Empty;
            DataTable table = new Ali_Guide().GetAdzoneList(MainForm.AliCookie, out msg, null);
            if (table == null)
            {
                this.lblInfo.Text = msg;
                return;
            }
            foreach (DataRow row in table.Rows)
            {
                Ali_Guide.GuidePage page = new Ali_Guide.GuidePage()
                {
                    GuideId = row["GuideId"] as string,
                    GuideName = row["GuideName"] as string,
                    AdzonePid = row["AdzonePid"] as string,
                    AdzoneName = row["AdzoneName"] as string
                };
                if (!string.IsNullOrEmpty(page.AdzoneName) && !string.IsNullOrEmpty(page.AdzonePid))
                {
                    this.adzoneList.Add(page);
                    this.cmbAdzone.Items.Add(page.GuideName + " - " + page.AdzoneName);
                }
            }
        }

        /// <summary>
        /// 把选中的推广位设置到勾选的群
        /// </summary>
        private void lblOK_Click(object sender, EventArgs e)
        {
            int index = this.cmbAdzone.SelectedIndex;
            if (index < 0)
            {
                this.lblInfo.Text = "请选择推广位";
                return;
            }
            if (this.clbGroups.CheckedIndices.Count < 1)
            {
                this.lblInfo.Text = "请勾选要设置的群";
                return;
            }
            Ali_Guide.GuidePage page = this.adzoneList[index];
            List<MyWeChatGroupFormInfo> list = SendForm.groupAdzoneFormList();
            List<string> groupNames = new List<string>();
            foreach (int i in this.clbGroups.CheckedIndices)
            {
                groupNames.Add(list[i].GroupNickname);
            }
            foreach (string groupName in groupNames)
            {
                GroupAdzone.SetAdzoneOfGroup(groupName, page.GuideId, page.GuideName, page.AdzonePid, page.AdzoneName, list);
            }
            GroupAdzone.WriteGroupAdzoneList(list);
            ReadGroups();
            this.lblInfo.Text = "已设置" + groupNames.Count + "个群";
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
            this.label2 = new LabelSimple();
            this.cmbAdzone = new ComboBox();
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
            this.titlePanel.Size = new Size(480, 50);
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
            this.label3.Text = "批量设置群推广位";
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblClose.BackColor = Color.Transparent;
            this.lblClose.Image = global::EVTARIX.Properties.Resources.close1;
            this.lblClose.Location = new Point(430, 0);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new Size(50, 50);
            this.lblClose.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(98, 98, 98);
            this.label1.Location = new Point(20, 62);
            this.label1.Name = "label1";
            this.label1.Text = "勾选要设置推广位的群：";
            // 
            // clbGroups
            // 
            this.clbGroups.BorderStyle = BorderStyle.FixedSingle;
            this.clbGroups.CheckOnClick = true;
            this.clbGroups.Font = new Font("微软雅黑", 12F);
            this.clbGroups.ForeColor = Color.FromArgb(83, 83, 83);
            this.clbGroups.Location = new Point(20, 92);
            this.clbGroups.Name = "clbGroups";
            this.clbGroups.Size = new Size(440, 260);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.FromArgb(98, 98, 98);
            this.label2.Location = new Point(20, 370);
            this.label2.Name = "label2";
            this.label2.Text = "推广位：";
            // 
            // cmbAdzone
            // 
            this.cmbAdzone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAdzone.Font = new Font("微软雅黑", 12F);
            this.cmbAdzone.ForeColor = Color.FromArgb(98, 98, 98);
            this.cmbAdzone.Location = new Point(94, 367);
            this.cmbAdzone.Name = "cmbAdzone";
            this.cmbAdzone.Size = new Size(366, 29);
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = Color.Red;
            this.lblInfo.Location = new Point(20, 414);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(310, 21);
            this.lblInfo.Text = "";
            // 
            // lblOK
            // 
            this.lblOK.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblOK.ForeColor = Color.White;
            this.lblOK.Image = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Location = new Point(386, 410);
            this.lblOK.MouseEnterImage = global::EVTARIX.Properties.Resources.导购位_确定ps;
            this.lblOK.MouseLeaveImage = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new Size(74, 30);
            this.lblOK.Text = "设置";
            this.lblOK.Click += new EventHandler(this.lblOK_Click);
            // 
            // GroupAdzoneSetForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(480, 456);
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.cmbAdzone);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.clbGroups);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "GroupAdzoneSetForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量设置群推广位";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
