using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using EVTARIX.json;
using EVTARIX.MyClass;

namespace EVTARIX
{
    public class StatisticsForm : Form
    {
        private const string estimatesUrl = "https://pub.alimama.com/common/finance/getEstimates.json";
        private const string ordersUrl = "https://pub.alimama.com/report/getTbkPaymentDetails.json";
        private const int pageSize = 20;
        public Action StartLoadData;
        private bool loading = false;
        private int pageNo = 1;
        private System.ComponentModel.IContainer components = null;
        private LabelSimple label1;
        private LabelSimple label2;
        private LabelSimple label3;
        private LabelSimple label4;
        private LabelSimple lblCurMonth;
        private LabelSimple lblLastMonth;
        private LabelSimple lblYesterday;
        private LabelSimple lblDrawEnable;
        private DataGridView orderView;
        private LabelEx lblPrev;
        private LabelEx lblNext;
        private LabelSimple lblPage;

        public StatisticsForm()
        {
            InitializeComponent();
            StartLoadData = new Action(StartLoadData__);
        }

        private void StartLoadData__()
        {
            if (!MainForm.AliIsLogin)
            {
                string message = "阿里妈妈账号未登录，无法读取收入统计，请先在设置页面登录";
                MainForm.SetLog.Invoke(message);
                Location = new Point(10000, 0);
                MainForm.ShowLoginGuideForm.Invoke(true, message);
                return;
            }
            LoadData(1);
        }

        private void lblPrev_Click(object sender, EventArgs e)
        {
            LoadData(pageNo - 1);
        }

        private void lblNext_Click(object sender, EventArgs e)
        {
            LoadData(pageNo + 1);
        }

        private void LoadData(int page)
        {
            if (loading)
            {
                return;
            }
            loading = true;
            lblPrev.Forbidded = lblNext.Forbidded = true;
            lblPage.Text = "加载中...";
            new Thread(() => LoadDataThread(page)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 读取收入概况和近30天订单
        /// </summary>
        private void LoadDataThread(int page)
        {
            AliEstimates.Estimates estimates = null;
            AliOrderList.OrderList orders = null;
            bool estimatesOk = false;
            bool ordersOk = false;
            try
            {
                string token = MainForm.AliCookie.GetCookieValue("_tb_token_");
                long t = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
                string param = "&t=" + t + "&_tb_token_=" + token + "&_input_charset=utf-8";
                MyHttpRequest http = new MyHttpRequest();
                http.SetDefault();
                estimates = JsonFormat.Str_To_Class<AliEstimates.Estimates>(http.HttpRequest(estimatesUrl + "?" + param.Substring(1), MainForm.AliCookie), out estimatesOk);
                http.SetDefault();
                string url = ordersUrl + "?queryType=1&payStatus=&startTime=" + DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd") + "&endTime=" + DateTime.Now.ToString("yyyy-MM-dd") + "&toPage=" + page + "&perPageSize=" + pageSize + param;
                orders = JsonFormat.Str_To_Class<AliOrderList.OrderList>(http.HttpRequest(url, MainForm.AliCookie), out ordersOk);
            }
            catch (Exception ex)
            {
                MainForm.SetLog.Invoke("读取收入统计失败：" + ex.Message);
            }
            try
            {
                this.Invoke(new MethodInvoker(() => DisplayData(page, estimates, estimatesOk, orders, ordersOk)));
            }
            catch
            {
            }
        }

        private void DisplayData(int page, AliEstimates.Estimates estimates, bool estimatesOk, AliOrderList.OrderList orders, bool ordersOk)
        {
            loading = false;
            if (estimatesOk && estimates != null && estimates.Ok && estimates.Data != null)
            {
                lblCurMonth.Text = estimates.Data.CurMonthTotal.ToString("F2");
                lblLastMonth.Text = estimates.Data.LastMonthTotal.ToString("F2");
                lblYesterday.Text = estimates.Data.YesterdayTotal.ToString("F2");
                lblDrawEnable.Text = estimates.Data.DrawEnable.ToString("F2");
            }
            else
            {
                MainForm.SetLog.Invoke("读取收入概况失败，请检查阿里妈妈登录状态");
            }

            orderView.Rows.Clear();
            if (ordersOk && orders != null && orders.Ok && orders.Data != null)
            {
                if (orders.Data.PaymentList != null)
                {
                    foreach (AliOrderList.PaymentList p in orders.Data.PaymentList)
                    {
                        orderView.Rows.Add(p.CreateTime, p.AuctionTitle, p.AuctionNum, p.TotalAlipayFeeString, p.FeeString, GetPayStatus(p.PayStatus));
                    }
                }
                pageNo = page;
                AliOrderList.Paginator paginator = orders.Data.Paginator;
                if (paginator != null)
                {
                    lblPage.Text = "第" + paginator.Page + "/" + paginator.LastPage + "页 共" + paginator.Items + "笔";
                    lblPrev.Forbidded = paginator.Page <= paginator.FirstPage;
                    lblNext.Forbidded = paginator.Page >= paginator.LastPage;
                }
                else
                {
                    lblPage.Text = string.Empty;
                }
            }
            else
            {
                lblPage.Text = string.Empty;
                MainForm.SetLog.Invoke("读取订单明细失败，请检查阿里妈妈登录状态");
            }
        }

        private string GetPayStatus(long payStatus)
        {
            switch (payStatus)
            {
                case 3: return "订单结算";
                case 12: return "订单付款";
                case 13: return "订单失效";
                case 14: return "订单成功";
                default: return payStatus.ToString();
            }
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.label1 = new LabelSimple();
            this.label2 = new LabelSimple();
            this.label3 = new LabelSimple();
            this.label4 = new LabelSimple();
            this.lblCurMonth = new LabelSimple();
            this.lblLastMonth = new LabelSimple();
            this.lblYesterday = new LabelSimple();
            this.lblDrawEnable = new LabelSimple();
            this.orderView = new DataGridView();
            this.lblPrev = new LabelEx();
            this.lblNext = new LabelEx();
            this.lblPage = new LabelSimple();
            ((System.ComponentModel.ISupportInitialize)(this.orderView)).BeginInit();
            this.SuspendLayout();
            LabelSimple[] captions = new LabelSimple[] { this.label1, this.label2, this.label3, this.label4 };
            LabelSimple[] values = new LabelSimple[] { this.lblCurMonth, this.lblLastMonth, this.lblYesterday, this.lblDrawEnable };
            string[] texts = new string[] { "本月预估收入", "上月预估收入", "昨日预估收入", "可提现金额" };
            for (int i = 0; i < 4; i++)
            {
                captions[i].Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                captions[i].ForeColor = Color.FromArgb(98, 98, 98);
                captions[i].Location = new Point(20 + i * 195, 20);
                captions[i].Size = new Size(180, 24);
                captions[i].Text = texts[i];
                captions[i].TextAlign = ContentAlignment.MiddleCenter;
                values[i].Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                values[i].ForeColor = Color.FromArgb(255, 101, 55);
                values[i].Location = new Point(20 + i * 195, 48);
                values[i].Size = new Size(180, 36);
                values[i].Text = "0.00";
                values[i].TextAlign = ContentAlignment.MiddleCenter;
            }
            // 
            // orderView
            // 
            this.orderView.AllowUserToAddRows = false;
            this.orderView.AllowUserToDeleteRows = false;
            this.orderView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(252, 252, 252);
            this.orderView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.orderView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.orderView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.orderView.BackgroundColor = Color.White;
            this.orderView.BorderStyle = BorderStyle.None;
            this.orderView.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.orderView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 12F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(83, 83, 83);
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(83, 83, 83);
            this.orderView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.orderView.ColumnHeadersHeight = 35;
            this.orderView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.orderView.ColumnCount = 6;
            this.orderView.Columns[0].HeaderText = "创建时间";
            this.orderView.Columns[0].FillWeight = 90;
            this.orderView.Columns[1].HeaderText = "商品";
            this.orderView.Columns[1].FillWeight = 200;
            this.orderView.Columns[2].HeaderText = "数量";
            this.orderView.Columns[2].FillWeight = 40;
            this.orderView.Columns[3].HeaderText = "付款金额";
            this.orderView.Columns[3].FillWeight = 60;
            this.orderView.Columns[4].HeaderText = "效果预估";
            this.orderView.Columns[4].FillWeight = 60;
            this.orderView.Columns[5].HeaderText = "订单状态";
            this.orderView.Columns[5].FillWeight = 60;
            this.orderView.EnableHeadersVisualStyles = false;
            this.orderView.GridColor = Color.FromArgb(224, 224, 224);
            this.orderView.Location = new Point(20, 100);
            this.orderView.MultiSelect = false;
            this.orderView.Name = "ggView";
            this.orderView.ReadOnly = true;
            this.orderView.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 10.5F);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(83, 83, 83);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(235, 242, 249);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(83, 83, 83);
            this.orderView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.orderView.RowTemplate.Height = 30;
            this.orderView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.orderView.Size = new Size(764, 450);
            this.orderView.TabIndex = 0;
            // 
            // lblPrev
            // 
            this.lblPrev.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lblPrev.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblPrev.ForeColor = Color.White;
            this.lblPrev.Image = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblPrev.Location = new Point(626, 566);
            this.lblPrev.MouseEnterImage = global::EVTARIX.Properties.Resources.导购位_确定ps;
            this.lblPrev.MouseLeaveImage = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblPrev.Name = "lblPrev";
            this.lblPrev.Size = new Size(74, 30);
            this.lblPrev.Text = "上一页";
            this.lblPrev.Forbidded = true;
            this.lblPrev.Click += new EventHandler(this.lblPrev_Click);
            // 
            // lblNext
            // 
            this.lblNext.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lblNext.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblNext.ForeColor = Color.White;
            this.lblNext.Image = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblNext.Location = new Point(710, 566);
            this.lblNext.MouseEnterImage = global::EVTARIX.Properties.Resources.导购位_确定ps;
            this.lblNext.MouseLeaveImage = global::EVTARIX.Properties.Resources.导购位_确定;
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new Size(74, 30);
            this.lblNext.Text = "下一页";
            this.lblNext.Forbidded = true;
            this.lblNext.Click += new EventHandler(this.lblNext_Click);
            // 
            // lblPage
            // 
            this.lblPage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblPage.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblPage.ForeColor = Color.FromArgb(98, 98, 98);
            this.lblPage.Location = new Point(20, 570);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new Size(400, 24);
            // 
            // StatisticsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(804, 614);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.lblNext);
            this.Controls.Add(this.lblPrev);
            this.Controls.Add(this.orderView);
            this.Controls.AddRange(values);
            this.Controls.AddRange(captions);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "StatisticsForm";
            this.ShowInTaskbar = false;
            this.Text = "收入统计";
            ((System.ComponentModel.ISupportInitialize)(this.orderView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
