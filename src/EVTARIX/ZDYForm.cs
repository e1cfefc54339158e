using System;
using System.Drawing;
using System.Windows.Forms;
using EVTARIX.MyClass;
using EVTARIX.Properties;

namespace EVTARIX
{
    public class ZDYForm : DialogForm
    {
        public bool Save = false;
        public string ZDYStr = string.Empty;
        public string DocKeyWords = string.Empty;
        private System.ComponentModel.IContainer components = null;
        private Panel titlePanel;
        private LabelSimple label3;
        private LabelEx lblClose;
        private LabelSimple label1;
        private LabelSimple label2;
        private TextBox txtZDY;
        private TextBox txtDocKeyWords;
        private LabelEx lblOK;

        public ZDYForm()
        {
            InitializeComponent();
            InitTitle(this.titlePanel, this.lblClose);
            this.txtZDY.Text = Settings.Default.DefineDocument;
            this.txtDocKeyWords.Text = Settings.Default.DocKeyWords;
        }

        private void lblOK_Click(object sender, EventArgs e)
        {
            this.ZDYStr = this.txtZDY.Text;
            this.DocKeyWords = this.txtDocKeyWords.Text;
            this.Save = true;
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
            this.label2 = new LabelSimple();
            this.txtZDY = new TextBox();
            this.txtDocKeyWords = new TextBox();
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
            this.titlePanel.Size = new Size(520, 50);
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
            this.label3.Text = "自定义文案";
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblClose.BackColor = Color.Transparent;
            this.lblClose.Image = global::EVTARIX.Properties.Resources.close1;
            this.lblClose.Location = new Point(470, 0);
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
            this.label1.Text = "文案模板：";
            // 
            // txtZDY
            // 
            this.txtZDY.Font = new Font("微软雅黑", 12F);
            this.txtZDY.ForeColor = Color.FromArgb(98, 98, 98);
            this.txtZDY.Location = new Point(20, 92);
            this.txtZDY.Multiline = true;
            this.txtZDY.Name = "txtZDY";
            this.txtZDY.ScrollBars = ScrollBars.Vertical;
            this.txtZDY.Size = new Size(480, 220);
            this.txtZDY.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.FromArgb(98, 98, 98);
            this.label2.Location = new Point(20, 326);
            this.label2.Name = "label2";
            this.label2.Text = "文案关键词：";
            // 
            // txtDocKeyWords
            // 
            this.txtDocKeyWords.Font = new Font("微软雅黑", 12F);
            this.txtDocKeyWords.ForeColor = Color.FromArgb(98, 98, 98);
            this.txtDocKeyWords.Location = new Point(20, 356);
            this.txtDocKeyWords.Multiline = true;
            this.txtDocKeyWords.Name = "txtDocKeyWords";
            this.txtDocKeyWords.ScrollBars = ScrollBars.Vertical;
            this.txtDocKeyWords.Size = new Size(480, 80);
            this.txtDocKeyWords.TabIndex = 3;
            // 
            // lblOK
            // 
            this.lblOK.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblOK.ForeColor = Color.White;
            this.lblOK.Image = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Location = new Point(426, 450);
            this.lblOK.MouseEnterImage = global::EVTARIX.Properties.Resources.导购位_确定ps;
            this.lblOK.MouseLeaveImage = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new Size(74, 30);
            this.lblOK.TabIndex = 4;
            this.lblOK.Text = "保存";
            this.lblOK.Click += new EventHandler(this.lblOK_Click);
            // 
            // ZDYForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(520, 494);
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.txtDocKeyWords);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtZDY);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ZDYForm";
            this.ShowInTaskbar = false;
            this.Text = "自定义文案";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
