using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using EVTARIX.MyClass;

namespace EVTARIX
{
    public class KeywordsSetForm : DialogForm
    {
        /// <summary>
        /// 过滤关键词，商品含其中之一时不发送
        /// </summary>
        public static List<string> Keywords = new List<string>();
        private string configFilePath = Application.StartupPath + "\\Keywords.ini";
        private System.ComponentModel.IContainer components = null;
        private Panel titlePanel;
        private LabelSimple label3;
        private LabelEx lblClose;
        private LabelSimple label1;
        private TextBox txtKeywords;
        private LabelEx lblOK;

        public KeywordsSetForm()
        {
            InitializeComponent();
            InitTitle(this.titlePanel, this.lblClose);
            this.txtKeywords.Text = string.Join("\r\n", Keywords.ToArray());
        }

        public KeywordsSetForm(bool setViewDataSource)
        {
            ReadConfigFile();
        }

        private void ReadConfigFile()
        {
            if (File.Exists(configFilePath))
            {
                Keywords = GetWords(File.ReadAllLines(configFilePath, Encoding.UTF8));
            }
        }

        private List<string> GetWords(string[] lines)
        {
            List<string> list = new List<string>();
            foreach (string line in lines)
            {
                string word = line.Trim();
                if (word.Length > 0 && !list.Contains(word))
                {
                    list.Add(word);
                }
            }
            return list;
        }

        private void lblOK_Click(object sender, EventArgs e)
        {
            List<string> list = GetWords(this.txtKeywords.Lines);
            File.WriteAllLines(configFilePath, list.ToArray(), Encoding.UTF8);
            Keywords = list;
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
            this.txtKeywords = new TextBox();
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
            this.label3.Text = "过滤关键词";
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(98, 98, 98);
            this.label1.Location = new Point(20, 62);
            this.label1.Name = "label1";
            this.label1.Text = "每行一个关键词，含关键词的商品不发送：";
            // 
            // txtKeywords
            // 
            this.txtKeywords.Font = new Font("微软雅黑", 12F);
            this.txtKeywords.ForeColor = Color.FromArgb(98, 98, 98);
            this.txtKeywords.Location = new Point(20, 92);
            this.txtKeywords.Multiline = true;
            this.txtKeywords.Name = "txtKeywords";
            this.txtKeywords.ScrollBars = ScrollBars.Vertical;
            this.txtKeywords.Size = new Size(380, 250);
            this.txtKeywords.TabIndex = 2;
            // 
            // lblOK
            // 
            this.lblOK.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblOK.ForeColor = Color.White;
            this.lblOK.Image = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Location = new Point(326, 356);
            this.lblOK.MouseEnterImage = global::EVTARIX.Properties.Resources.导购位_确定ps;
            this.lblOK.MouseLeaveImage = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new Size(74, 30);
            this.lblOK.TabIndex = 3;
            this.lblOK.Text = "保存";
            this.lblOK.Click += new EventHandler(this.lblOK_Click);
            // 
            // KeywordsSetForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 400);
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.txtKeywords);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "KeywordsSetForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "过滤关键词";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
