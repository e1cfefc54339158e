namespace EVTARIX
{
    partial class TimingSendForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCouponUrl = new System.Windows.Forms.TextBox();
            this.txtItemUrl = new System.Windows.Forms.TextBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtExplan = new System.Windows.Forms.TextBox();
            this.btnConvert = new EVTARIX.MyClass.LabelEx();
            this.lblYJ = new System.Windows.Forms.Label();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colGroupNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gmvScrollBar1 = new Gdu.WinFormUI.GMVScrollBar();
            this.btnDragGroups = new EVTARIX.MyClass.LabelEx();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.chbRepeat = new System.Windows.Forms.CheckBox();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.btnAdd = new EVTARIX.MyClass.LabelEx();
            this.btnSave = new EVTARIX.MyClass.LabelEx();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlanName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPreview = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colSendTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCountdown = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEdit = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colActivate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colCancel = new System.Windows.Forms.DataGridViewLinkColumn();
            this.colContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(804, 614);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtCouponUrl);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.txtItemUrl);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.txtTitle);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.txtExplan);
            this.tabPage1.Controls.Add(this.btnConvert);
            this.tabPage1.Controls.Add(this.lblYJ);
            this.tabPage1.Controls.Add(this.txtContent);
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.btnDragGroups);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.dateTimePicker1);
            this.tabPage1.Controls.Add(this.chbRepeat);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.txtInterval);
            this.tabPage1.Controls.Add(this.btnAdd);
            this.tabPage1.Controls.Add(this.btnSave);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(796, 588);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "编辑方案";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.dataGridView2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(796, 588);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "定时方案";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "优惠券链接：";
            // 
            // txtCouponUrl
            // 
            this.txtCouponUrl.Location = new System.Drawing.Point(90, 10);
            this.txtCouponUrl.Name = "txtCouponUrl";
            this.txtCouponUrl.Size = new System.Drawing.Size(360, 21);
            this.txtCouponUrl.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "商品链接：";
            // 
            // txtItemUrl
            // 
            this.txtItemUrl.Location = new System.Drawing.Point(90, 38);
            this.txtItemUrl.Name = "txtItemUrl";
            this.txtItemUrl.Size = new System.Drawing.Size(360, 21);
            this.txtItemUrl.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "方案名称：";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(90, 66);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(360, 21);
            this.txtTitle.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "推荐理由：";
            // 
            // txtExplan
            // 
            this.txtExplan.Location = new System.Drawing.Point(90, 94);
            this.txtExplan.Name = "txtExplan";
            this.txtExplan.Size = new System.Drawing.Size(250, 21);
            this.txtExplan.TabIndex = 4;
            // 
            // btnConvert
            // 
            this.btnConvert.BackColor = System.Drawing.Color.FromArgb(255, 101, 55);
            this.btnConvert.ForeColor = System.Drawing.Color.White;
            this.btnConvert.Location = new System.Drawing.Point(350, 92);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(100, 25);
            this.btnConvert.TabIndex = 5;
            this.btnConvert.Text = "转换";
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // lblYJ
            // 
            this.lblYJ.Location = new System.Drawing.Point(10, 123);
            this.lblYJ.Name = "lblYJ";
            this.lblYJ.Size = new System.Drawing.Size(440, 20);
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(10, 146);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContent.Size = new System.Drawing.Size(440, 380);
            this.txtContent.TabIndex = 6;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCheck,
            this.colGroupNick,
            this.colGroupName});
            this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dataGridView1.Location = new System.Drawing.Point(465, 10);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(251, 223, 201);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.RowTemplate.Height = 25;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(305, 400);
            this.dataGridView1.TabIndex = 7;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView1_Scroll);
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "colCheck";
            this.colCheck.Width = 45;
            // 
            // colGroupNick
            // 
            this.colGroupNick.HeaderText = "群昵称";
            this.colGroupNick.Name = "colGroupNick";
            this.colGroupNick.ReadOnly = true;
            this.colGroupNick.Width = 150;
            // 
            // colGroupName
            // 
            this.colGroupName.HeaderText = "群名称";
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.ReadOnly = true;
            this.colGroupName.Width = 105;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gmvScrollBar1);
            this.panel1.Location = new System.Drawing.Point(771, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(12, 400);
            this.panel1.TabIndex = 8;
            this.panel1.Visible = false;
            // 
            // gmvScrollBar1
            // 
            this.gmvScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.gmvScrollBar1.LargeChange = 50;
            this.gmvScrollBar1.Location = new System.Drawing.Point(1, 0);
            this.gmvScrollBar1.MiddleButtonLengthPercentage = 40;
            this.gmvScrollBar1.Name = "gmvScrollBar1";
            this.gmvScrollBar1.Size = new System.Drawing.Size(9, 400);
            this.gmvScrollBar1.SmallChange = 25;
            this.gmvScrollBar1.TabIndex = 0;
            this.gmvScrollBar1.TabStop = false;
            this.gmvScrollBar1.ValueChanged += new System.EventHandler(this.gmvScrollBar1_ValueChanged);
            // 
            // btnDragGroups
            // 
            this.btnDragGroups.BackColor = System.Drawing.Color.FromArgb(255, 101, 55);
            this.btnDragGroups.ForeColor = System.Drawing.Color.White;
            this.btnDragGroups.Location = new System.Drawing.Point(465, 418);
            this.btnDragGroups.Name = "btnDragGroups";
            this.btnDragGroups.Size = new System.Drawing.Size(120, 30);
            this.btnDragGroups.TabIndex = 9;
            this.btnDragGroups.Text = "收集";
            this.btnDragGroups.Click += new System.EventHandler(this.btnDragGroups_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(465, 462);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 20);
            this.label5.Text = "发送时间：";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(535, 459);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(160, 21);
            this.dateTimePicker1.TabIndex = 10;
            // 
            // chbRepeat
            // 
            this.chbRepeat.Location = new System.Drawing.Point(705, 459);
            this.chbRepeat.Name = "chbRepeat";
            this.chbRepeat.Size = new System.Drawing.Size(80, 21);
            this.chbRepeat.TabIndex = 11;
            this.chbRepeat.Text = "每天重复";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(465, 492);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.Text = "发送间隔(秒)：";
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(565, 489);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(60, 21);
            this.txtInterval.TabIndex = 12;
            this.txtInterval.Text = "3";
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(255, 101, 55);
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Location = new System.Drawing.Point(465, 530);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(150, 40);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Tag = 0;
            this.btnAdd.Text = "保存设置";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(255, 101, 55);
            this.btnSave.Enabled = false;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(630, 530);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 40);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "另存为新方案";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dataGridView2.ColumnHeadersHeight = 30;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colPlanName,
            this.colPreview,
            this.colSendTime,
            this.colCountdown,
            this.colResult,
            this.colEdit,
            this.colDelete,
            this.colCancel,
            this.colActivate,
            this.colContent});
            this.dataGridView2.GridColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dataGridView2.Location = new System.Drawing.Point(10, 10);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(251, 223, 201);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView2.RowTemplate.Height = 25;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(775, 565);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellContentClick);
            // 
            // colNo
            // 
            this.colNo.HeaderText = "序号";
            this.colNo.Name = "colNo";
            this.colNo.Width = 40;
            // 
            // colPlanName
            // 
            this.colPlanName.HeaderText = "方案名称";
            this.colPlanName.Name = "colPlanName";
            this.colPlanName.Width = 160;
            // 
            // colPreview
            // 
            this.colPreview.HeaderText = "预览";
            this.colPreview.Name = "colPreview";
            this.colPreview.Width = 45;
            // 
            // colSendTime
            // 
            this.colSendTime.HeaderText = "发送时间";
            this.colSendTime.Name = "colSendTime";
            this.colSendTime.Width = 130;
            // 
            // colCountdown
            // 
            this.colCountdown.HeaderText = "倒计时(秒)";
            this.colCountdown.Name = "colCountdown";
            this.colCountdown.Width = 75;
            // 
            // colResult
            // 
            this.colResult.HeaderText = "结果";
            this.colResult.Name = "colResult";
            this.colResult.Width = 80;
            // 
            // colEdit
            // 
            this.colEdit.HeaderText = "编辑";
            this.colEdit.Name = "colEdit";
            this.colEdit.Width = 45;
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "删除";
            this.colDelete.Name = "colDelete";
            this.colDelete.Width = 45;
            // 
            // colActivate
            // 
            this.colActivate.HeaderText = "激活";
            this.colActivate.Name = "colActivate";
            this.colActivate.Width = 70;
            // 
            // colCancel
            // 
            this.colCancel.HeaderText = "取消";
            this.colCancel.Name = "colCancel";
            this.colCancel.Width = 70;
            // 
            // colContent
            // 
            this.colContent.HeaderText = "内容";
            this.colContent.Name = "colContent";
            this.colContent.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // TimingSendForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(804, 614);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TimingSendForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TimingSendForm_Load);
            this.VisibleChanged += new System.EventHandler(this.TimingSendForm_VisibleChanged);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCouponUrl;
        private System.Windows.Forms.TextBox txtItemUrl;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TextBox txtExplan;
        private EVTARIX.MyClass.LabelEx btnConvert;
        private System.Windows.Forms.Label lblYJ;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupNick;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupName;
        private System.Windows.Forms.Panel panel1;
        private Gdu.WinFormUI.GMVScrollBar gmvScrollBar1;
        private EVTARIX.MyClass.LabelEx btnDragGroups;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.CheckBox chbRepeat;
        private System.Windows.Forms.TextBox txtInterval;
        private EVTARIX.MyClass.LabelEx btnAdd;
        private EVTARIX.MyClass.LabelEx btnSave;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlanName;
        private System.Windows.Forms.DataGridViewLinkColumn colPreview;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSendTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCountdown;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
        private System.Windows.Forms.DataGridViewLinkColumn colEdit;
        private System.Windows.Forms.DataGridViewLinkColumn colDelete;
        private System.Windows.Forms.DataGridViewLinkColumn colActivate;
        private System.Windows.Forms.DataGridViewLinkColumn colCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContent;
        private System.Windows.Forms.Timer timer1;
    }
}
