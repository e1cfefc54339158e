namespace EVTARIX
{
    partial class SendForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupUin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsLocal = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colIsVideo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.colWindowName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWindowStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gmvScrollBar1 = new Gdu.WinFormUI.GMVScrollBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gmvScrollBar2 = new Gdu.WinFormUI.GMVScrollBar();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.button1 = new EVTARIX.MyClass.LabelEx();
            this.button3 = new EVTARIX.MyClass.LabelEx();
            this.button5 = new EVTARIX.MyClass.LabelEx();
            this.button4 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSetRevGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.label1.Location = new System.Drawing.Point(10, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(420, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "采集群（勾选要转发的来源群）";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.label2.Location = new System.Drawing.Point(455, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(335, 22);
            this.label2.TabIndex = 1;
            this.label2.Text = "发送群（每行一个群名）";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.label17.Location = new System.Drawing.Point(565, 196);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(225, 22);
            this.label17.TabIndex = 5;
            this.label17.Text = "已找到句柄【0】个群";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colName,
            this.colUin,
            this.colStatus,
            this.colGroupUin,
            this.colIsLocal,
            this.colIsVideo});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dataGridView1.Location = new System.Drawing.Point(10, 34);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(251, 223, 201);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowTemplate.Height = 25;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(420, 480);
            this.dataGridView1.TabIndex = 2;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "colCheck";
            this.colCheck.Width = 45;
            // 
            // colName
            // 
            this.colName.HeaderText = "群名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 160;
            // 
            // colUin
            // 
            this.colUin.HeaderText = "群号";
            this.colUin.Name = "colUin";
            this.colUin.ReadOnly = true;
            this.colUin.Width = 100;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "状态";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 113;
            // 
            // colGroupUin
            // 
            this.colGroupUin.HeaderText = "uin";
            this.colGroupUin.Name = "colGroupUin";
            this.colGroupUin.ReadOnly = true;
            this.colGroupUin.Visible = false;
            // 
            // colIsLocal
            // 
            this.colIsLocal.HeaderText = "isLocal";
            this.colIsLocal.Name = "colIsLocal";
            this.colIsLocal.ReadOnly = true;
            this.colIsLocal.Visible = false;
            // 
            // colIsVideo
            // 
            this.colIsVideo.HeaderText = "isVideo";
            this.colIsVideo.Name = "colIsVideo";
            this.colIsVideo.ReadOnly = true;
            this.colIsVideo.Visible = false;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGridView2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView2.ColumnHeadersHeight = 30;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWindowName,
            this.colWindowStatus});
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.GridColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dataGridView2.Location = new System.Drawing.Point(455, 228);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(251, 223, 201);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.dataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView2.RowTemplate.Height = 25;
            this.dataGridView2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(322, 286);
            this.dataGridView2.TabIndex = 6;
            // 
            // colWindowName
            // 
            this.colWindowName.HeaderText = "群名称";
            this.colWindowName.Name = "colWindowName";
            this.colWindowName.ReadOnly = true;
            this.colWindowName.Width = 140;
            // 
            // colWindowStatus
            // 
            this.colWindowStatus.HeaderText = "状态";
            this.colWindowStatus.Name = "colWindowStatus";
            this.colWindowStatus.ReadOnly = true;
            this.colWindowStatus.Width = 180;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gmvScrollBar1);
            this.panel1.Location = new System.Drawing.Point(431, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(12, 480);
            this.panel1.TabIndex = 3;
            // 
            // gmvScrollBar1
            // 
            this.gmvScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.gmvScrollBar1.LargeChange = 50;
            this.gmvScrollBar1.Location = new System.Drawing.Point(1, 0);
            this.gmvScrollBar1.MiddleButtonLengthPercentage = 40;
            this.gmvScrollBar1.Name = "gmvScrollBar1";
            this.gmvScrollBar1.Size = new System.Drawing.Size(9, 480);
            this.gmvScrollBar1.SmallChange = 25;
            this.gmvScrollBar1.TabIndex = 0;
            this.gmvScrollBar1.TabStop = false;
            this.gmvScrollBar1.ValueChanged += new System.EventHandler(this.gmvScrollBar1_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gmvScrollBar2);
            this.panel2.Location = new System.Drawing.Point(778, 228);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(12, 286);
            this.panel2.TabIndex = 7;
            // 
            // gmvScrollBar2
            // 
            this.gmvScrollBar2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.gmvScrollBar2.LargeChange = 50;
            this.gmvScrollBar2.Location = new System.Drawing.Point(1, 0);
            this.gmvScrollBar2.MiddleButtonLengthPercentage = 40;
            this.gmvScrollBar2.Name = "gmvScrollBar2";
            this.gmvScrollBar2.Size = new System.Drawing.Size(9, 286);
            this.gmvScrollBar2.SmallChange = 25;
            this.gmvScrollBar2.TabIndex = 0;
            this.gmvScrollBar2.TabStop = false;
            this.gmvScrollBar2.ValueChanged += new System.EventHandler(this.gmvScrollBar2_ValueChanged);
            // 
            // textBox4
            // 
            this.textBox4.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 10.5F);
            this.textBox4.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.textBox4.Location = new System.Drawing.Point(455, 34);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox4.Size = new System.Drawing.Size(335, 150);
            this.textBox4.TabIndex = 4;
            this.textBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox4_KeyDown);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Forbidded = false;
            this.button1.ForbidImage = EVTARIX.Properties.Resources.自动发单_保存_禁止;
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Image = EVTARIX.Properties.Resources.自动发单_保存;
            this.button1.Location = new System.Drawing.Point(455, 190);
            this.button1.MouseEnterImage = EVTARIX.Properties.Resources.自动发单_保存ps;
            this.button1.MouseLeaveImage = EVTARIX.Properties.Resources.自动发单_保存;
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 32);
            this.button1.TabIndex = 8;
            this.button1.Text = "保存";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Transparent;
            this.button3.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button3.Forbidded = false;
            this.button3.ForbidImage = null;
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Image = EVTARIX.Properties.Resources.自动发单_同步发送;
            this.button3.Location = new System.Drawing.Point(630, 530);
            this.button3.MouseEnterImage = EVTARIX.Properties.Resources.自动发单_同步发送ps;
            this.button3.MouseLeaveImage = EVTARIX.Properties.Resources.自动发单_同步发送;
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(150, 40);
            this.button3.TabIndex = 10;
            this.button3.Text = "发送";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Transparent;
            this.button5.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button5.Forbidded = false;
            this.button5.ForbidImage = EVTARIX.Properties.Resources.自动发单_一键拖出群_禁止;
            this.button5.ForeColor = System.Drawing.Color.White;
            this.button5.Image = EVTARIX.Properties.Resources.自动发单_一键拖出群;
            this.button5.Location = new System.Drawing.Point(455, 530);
            this.button5.MouseEnterImage = EVTARIX.Properties.Resources.自动发单_一键拖出群ps;
            this.button5.MouseLeaveImage = EVTARIX.Properties.Resources.自动发单_一键拖出群;
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(150, 40);
            this.button5.TabIndex = 9;
            this.button5.Text = "收集";
            this.button5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(10, 530);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(10, 10);
            this.button4.TabIndex = 11;
            this.button4.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSetRevGroup,
            this.tsmiWatch});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsmiSetRevGroup
            // 
            this.tsmiSetRevGroup.Name = "tsmiSetRevGroup";
            this.tsmiSetRevGroup.Size = new System.Drawing.Size(148, 22);
            this.tsmiSetRevGroup.Text = "设置接收群";
            this.tsmiSetRevGroup.Click += new System.EventHandler(this.tsmiSetRevGroup_Click);
            // 
            // tsmiWatch
            // 
            this.tsmiWatch.Name = "tsmiWatch";
            this.tsmiWatch.Size = new System.Drawing.Size(148, 22);
            this.tsmiWatch.Text = "查看采集时间";
            this.tsmiWatch.Click += new System.EventHandler(this.tsmiWatch_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // SendForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(804, 614);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SendForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SendForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupUin;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsLocal;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsVideo;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWindowName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWindowStatus;
        private System.Windows.Forms.Panel panel1;
        private Gdu.WinFormUI.GMVScrollBar gmvScrollBar1;
        private System.Windows.Forms.Panel panel2;
        private Gdu.WinFormUI.GMVScrollBar gmvScrollBar2;
        private System.Windows.Forms.TextBox textBox4;
        private EVTARIX.MyClass.LabelEx button1;
        private EVTARIX.MyClass.LabelEx button3;
        private EVTARIX.MyClass.LabelEx button5;
        private System.Windows.Forms.Label button4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetRevGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmiWatch;
        private System.Windows.Forms.Timer timer1;
    }
}
