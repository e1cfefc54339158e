using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;
using EVTARIX.json;
using EVTARIX.MyClass;

namespace EVTARIX
{
    public class GuideSetForm : DialogForm
    {
        private System.ComponentModel.IContainer components = null;
        private Panel titlePanel;
        private LabelSimple label3;
        private LabelEx lblClose;
        private LabelSimple label1;
        private ComboBox cmbGuide;
        private LabelSimple label2;
        private ComboBox cmbAdzone;
        private LabelEx lblOK;
        private LabelSimple label4;
        private TextBox txtAdzoneName;
        private LabelEx lblCreate;
        private LabelSimple lblInfo;
        private const string adzoneCreateUrl = "https://pub.alimama.com/common/adzone/selfAdzoneCreate.json";
        private const string contextInfoUrl = "https://pub.alimama.com/common/getUnionPubContextInfo.json";
        public string guideId = string.Empty;
        public string guideName = string.Empty;
        public string adzonePid = string.Empty;
        public string adzoneName = string.Empty;
        public bool NewAdzone = false;
        public DataTable adzoneDataTable = null;
        private List<Ali_Guide.GuidePage> guides = new List<Ali_Guide.GuidePage>();
        private List<DataRow> adzoneRows = new List<DataRow>();

        public GuideSetForm(DataTable adzones, List<Ali_Guide.GuidePage> guides, string adzonePid)
        {
            InitializeComponent();
            InitTitle(this.titlePanel, this.lblClose);
            this.lblInfo.Text = string.Empty;
            if (adzones != null)
            {
                this.adzoneDataTable = adzones.Copy();
            }
            else
            {
                this.adzoneDataTable = new DataTable();
                this.adzoneDataTable.Columns.Add("GuideName", typeof(string));
                this.adzoneDataTable.Columns.Add("AdzoneName", typeof(string));
                this.adzoneDataTable.Columns.Add("GuideId", typeof(string));
                this.adzoneDataTable.Columns.Add("AdzonePid", typeof(string));
            }
            if (guides != null)
            {
                foreach (Ali_Guide.GuidePage g in guides)
                {
                    AddGuide(g.GuideId, g.GuideName);
                }
            }
            foreach (DataRow row in this.adzoneDataTable.Rows)
            {
                AddGuide(row["GuideId"] as string, row["GuideName"] as string);
            }
            this.cmbGuide.SelectedIndexChanged += new EventHandler(this.cmbGuide_SelectedIndexChanged);

            DataRow[] rows = this.adzoneDataTable.Select("AdzonePid = '" + (adzonePid ?? string.Empty).Replace("'", "''") + "'");
            if (rows.Length > 0)
            {
                this.cmbGuide.SelectedIndex = this.guides.FindIndex(g => g.GuideId == rows[0]["GuideId"] as string);
                this.cmbAdzone.SelectedIndex = this.adzoneRows.IndexOf(rows[0]);
            }
            else if (this.cmbGuide.Items.Count > 0)
            {
                this.cmbGuide.SelectedIndex = 0;
            }
        }

        private void AddGuide(string id, string name)
        {
            if (!string.IsNullOrEmpty(id) && this.guides.FindIndex(g => g.GuideId == id) < 0)
            {
                this.guides.Add(new Ali_Guide.GuidePage() { GuideId = id, GuideName = name });
                this.cmbGuide.Items.Add(name);
            }
        }

        private void cmbGuide_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbAdzone.Items.Clear();
            this.adzoneRows.Clear();
            if (this.cmbGuide.SelectedIndex < 0)
            {
                return;
            }
            string id = this.guides[this.cmbGuide.SelectedIndex].GuideId;
            foreach (DataRow row in this.adzoneDataTable.Rows)
            {
                if (row["GuideId"] as string == id && !string.IsNullOrEmpty(row["AdzonePid"] as string))
                {
                    this.adzoneRows.Add(row);
                    this.cmbAdzone.Items.Add(row["AdzoneName"] as string);
                }
            }
            if (this.cmbAdzone.Items.Count > 0)
            {
                this.cmbAdzone.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 选用已有推广位
        /// </summary>
        private void lblOK_Click(object sender, EventArgs e)
        {
            if (this.cmbGuide.SelectedIndex < 0 || this.cmbAdzone.SelectedIndex < 0)
            {
                this.lblInfo.Text = "请选择导购位和推广位";
                return;
            }
            DataRow row = this.adzoneRows[this.cmbAdzone.SelectedIndex];
            SetResult(this.guides[this.cmbGuide.SelectedIndex], row["AdzonePid"] as string, row["AdzoneName"] as string);
        }

        /// <summary>
        /// 在所选导购位下新建推广位
        /// </summary>
        private void lblCreate_Click(object sender, EventArgs e)
        {
            string name = this.txtAdzoneName.Text.Trim();
            if (this.cmbGuide.SelectedIndex < 0)
            {
                this.lblInfo.Text = "请选择导购位";
                return;
            }
            if (string.IsNullOrEmpty(name))
            {
                this.lblInfo.Text = "请输入新推广位名称";
                this.txtAdzoneName.Focus();
                return;
            }
            Ali_Guide.GuidePage guide = this.guides[this.cmbGuide.SelectedIndex];
            string token = MainForm.AliCookie.GetCookieValue("_tb_token_");
            long t = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
            bool success = false;

            MyHttpRequest http = new MyHttpRequest();
            http.SetDefault();
            AliPubContext.GetUnionPubContextInfo context = JsonFormat.Str_To_Class<AliPubContext.GetUnionPubContextInfo>(http.HttpRequest(contextInfoUrl + "?t=" + t + "&_tb_token_=" + token + "&_input_charset=utf-8", MainForm.AliCookie), out success);
            if (!success || context == null || context.Data == null || context.Data.Memberid == null)
            {
                this.lblInfo.Text = "读取会员信息失败，请重新登录";
                return;
            }

            http.SetDefault();
            http.Method = "POST";
            http.PostData = Encoding.UTF8.GetBytes("tag=29&gcid=8&siteid=" + guide.GuideId + "&selectact=add&newadzonename=" + HttpUtility.UrlEncode(name) + "&t=" + t + "&_tb_token_=" + token);
            AliAdzoneCreate.SelfAdzoneCreate result = JsonFormat.Str_To_Class<AliAdzoneCreate.SelfAdzoneCreate>(http.HttpRequest(adzoneCreateUrl, MainForm.AliCookie), out success);
            if (!success || result == null || !result.Ok || result.Data == null || result.Data.AdzoneId <= 0)
            {
                this.lblInfo.Text = (result != null && result.Info != null && result.Info.Message != null) ? result.Info.Message.ToString() : "创建推广位失败";
                return;
            }
            string pid = "mm_" + context.Data.Memberid + "_" + result.Data.SiteId + "_" + result.Data.AdzoneId;
            DataRow newRow = this.adzoneDataTable.NewRow();
            newRow["GuideName"] = guide.GuideName;
            newRow["AdzoneName"] = name;
            newRow["GuideId"] = guide.GuideId;
            newRow["AdzonePid"] = pid;
            this.adzoneDataTable.Rows.Add(newRow);
            this.NewAdzone = true;
            SetResult(guide, pid, name);
        }

        private void SetResult(Ali_Guide.GuidePage guide, string pid, string name)
        {
            this.guideId = guide.GuideId;
            this.guideName = guide.GuideName;
            this.adzonePid = pid;
            this.adzoneName = name;
            this.DialogResult = DialogResult.OK;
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
            this.cmbGuide = new ComboBox();
            this.label2 = new LabelSimple();
            this.cmbAdzone = new ComboBox();
            this.lblOK = new LabelEx();
            this.label4 = new LabelSimple();
            this.txtAdzoneName = new TextBox();
            this.lblCreate = new LabelEx();
            this.lblInfo = new LabelSimple();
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
            this.label3.Text = "设置推广位";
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
            this.label1.Text = "导购位：";
            // 
            // cmbGuide
            // 
            this.cmbGuide.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGuide.Font = new Font("微软雅黑", 12F);
            this.cmbGuide.ForeColor = Color.FromArgb(98, 98, 98);
            this.cmbGuide.Location = new Point(104, 79);
            this.cmbGuide.Name = "cmbGuide";
            this.cmbGuide.Size = new Size(290, 29);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.FromArgb(98, 98, 98);
            this.label2.Location = new Point(30, 132);
            this.label2.Name = "label2";
            this.label2.Text = "推广位：";
            // 
            // cmbAdzone
            // 
            this.cmbAdzone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAdzone.Font = new Font("微软雅黑", 12F);
            this.cmbAdzone.ForeColor = Color.FromArgb(98, 98, 98);
            this.cmbAdzone.Location = new Point(104, 129);
            this.cmbAdzone.Name = "cmbAdzone";
            this.cmbAdzone.Size = new Size(290, 29);
            // 
            // lblOK
            // 
            this.lblOK.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblOK.ForeColor = Color.White;
            this.lblOK.Image = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Location = new Point(320, 175);
            this.lblOK.MouseEnterImage = global::EVTARIX.Properties.Resources.导购位_确定ps;
            this.lblOK.MouseLeaveImage = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new Size(74, 30);
            this.lblOK.Text = "确定";
            this.lblOK.Click += new EventHandler(this.lblOK_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = Color.FromArgb(98, 98, 98);
            this.label4.Location = new Point(14, 232);
            this.label4.Name = "label4";
            this.label4.Text = "新推广位：";
            // 
            // txtAdzoneName
            // 
            this.txtAdzoneName.Font = new Font("微软雅黑", 12F);
            this.txtAdzoneName.ForeColor = Color.FromArgb(98, 98, 98);
            this.txtAdzoneName.Location = new Point(104, 229);
            this.txtAdzoneName.Name = "txtAdzoneName";
            this.txtAdzoneName.Size = new Size(200, 29);
            // 
            // lblCreate
            // 
            this.lblCreate.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblCreate.ForeColor = Color.White;
            this.lblCreate.Image = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblCreate.Location = new Point(320, 228);
            this.lblCreate.MouseEnterImage = global::EVTARIX.Properties.Resources.导购位_确定ps;
            this.lblCreate.MouseLeaveImage = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblCreate.Name = "lblCreate";
            this.lblCreate.Size = new Size(74, 30);
            this.lblCreate.Text = "创建";
            this.lblCreate.Click += new EventHandler(this.lblCreate_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = Color.Red;
            this.lblInfo.Location = new Point(30, 275);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(364, 21);
            this.lblInfo.Text = "";
            // 
            // GuideSetForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(430, 316);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblCreate);
            this.Controls.Add(this.txtAdzoneName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.cmbAdzone);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbGuide);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "GuideSetForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置推广位";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
