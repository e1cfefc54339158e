/*
 * Borderless log window. Other code adds, edits or removes rows in a one-column grid through the
 * RowsAdded, CellValueChanged and RowRemove delegates, which the constructor points at AddRow,
 * SetCellValue and RemoveRow. Adding or removing a row calls SetScroll, which sizes a custom
 * GMVScrollBar in a side panel from the row count and hides that panel when all rows fit. The bar
 * and the grid drive each other through pixel offsets equal to row index times row height.
 * SetLogViewStyle tints the newest row by its text and, when auto-scroll is checked, jumps to it.
 */
using EVTARIX;
using EVTARIX.MyClass;
using EVTARIX.Properties;
using Gdu.WinFormUI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace EVTARIX
{
	public class LogViewForm : Form
	{
		public delegate void RowsAdded_(string value);

		public delegate void CellValueChanged_(int rowIndex, int columnIndex, string value);

		public delegate void RowRemove_(int rowIndex);

		private IContainer components = null;

		public RowsAdded_ RowsAdded;

		public CellValueChanged_ CellValueChanged;

		public RowRemove_ RowRemove;

		private Panel panel1;

		private GMVScrollBar gmvScrollBar1;

		private LabelEx lblClose;

		private LabelSimple label3;

		private LabelEx lblLogo;

		private LabelEx lblMinimized;

		private Panel titlePanel;

		private LabelSimple lblLog;

		private DataGridView LogView;

		private LabelSimple lblLogInfo;

		private CheckBox chkAutoScroll;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		/// <summary>
		/// InitializeComponent must run first, because the later setup steps and the delegate
		/// targets all use the controls it creates.
		/// </summary>
		public LogViewForm()
		{
			InitializeComponent();
			InitTitlePanel(titlePanel);
			DisPlayCloseBtn(lblClose);
			InitScroll();
			RowsAdded = AddRow;
			CellValueChanged = SetCellValue;
			RowRemove = RemoveRow;
		}

		/// <summary>
		/// Fades the close label's red background in while the mouse is over it and out when it
		/// leaves, using one 20 ms timer. Each tick moves fade by 0.2, so a full fade takes about
		/// five ticks. Alpha is 255 times fade, for example 0.6 gives 153. If the mouse enters or
		/// leaves mid-fade, only the flag changes and the running timer reverses direction.
		/// </summary>
		private void DisPlayCloseBtn(Label close)
		{
			Timer t = new Timer
			{
				Interval = 20
			};
			bool mousein = false;
			double fade = 0.0;
			t.Tick += delegate
			{
				if (mousein)
				{
					if (fade < 1.0)
					{
						fade += 0.2;
					}
					if (fade >= 1.0)
					{
						t.Stop();
					}
					// Keeps FromArgb inside 0..255, since floating-point steps of 0.2 need not
					// land exactly on 0 or 1.
					if (fade >= 0.0 && fade <= 1.0)
					{
						close.BackColor = Color.FromArgb(Convert.ToInt32(byte.MaxValue * fade), 212, 65, 39);
					}
				}
				else
				{
					if (fade > 0.0)
					{
						fade -= 0.2;
					}
					if (fade <= 0.0)
					{
						t.Stop();
					}
					if (fade >= 0.0 && fade <= 1.0)
					{
						close.BackColor = Color.FromArgb(Convert.ToInt32(byte.MaxValue * fade), 212, 65, 39);
					}
				}
			};
			close.MouseEnter += delegate
			{
				mousein = true;
				if (!t.Enabled)
				{
					t.Start();
				}
			};
			close.MouseLeave += delegate
			{
				mousein = false;
				if (!t.Enabled)
				{
					t.Start();
				}
			};
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void gmvScrollBar1_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Turns the bar's pixel value back into a row index: with 30-pixel rows, a value
				// of 90 shows row 3 first. Exceptions from the grid are ignored here.
				LogView.FirstDisplayedScrollingRowIndex = gmvScrollBar1.Value / LogView.RowTemplate.Height;
			}
			catch
			{
			}
		}

		private void SetCellValue(int rowIndex, int columnIndex, string value)
		{
			LogView.Rows[rowIndex].Cells[columnIndex].Value = value;
		}

		private void RemoveRow(int rowIndex)
		{
			LogView.Rows.RemoveAt(rowIndex);
			// Maximum, thumb size and visibility all depend on the row count, so they are
			// recomputed after every removal and addition.
			SetScroll(gmvScrollBar1, LogView, panel1);
		}

		private void AddRow(string value)
		{
			LogView.Rows.Add(new object[1] { value });
			SetScroll(gmvScrollBar1, LogView, panel1);
		}

		/// <summary>
		/// Layout for the form. The grid has a single read-only column and 30-pixel rows, and the
		/// scrolling code relies on that row height.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LogViewForm));
			titlePanel = new Panel();
			lblLogo = new LabelEx();
			lblMinimized = new LabelEx();
			label3 = new LabelSimple();
			lblClose = new LabelEx();
			lblLog = new LabelSimple();
			LogView = new DataGridView();
			dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
			lblLogInfo = new LabelSimple();
			gmvScrollBar1 = new GMVScrollBar();
			panel1 = new Panel();
			chkAutoScroll = new CheckBox();
			titlePanel.SuspendLayout();
			((ISupportInitialize)LogView).BeginInit();
			panel1.SuspendLayout();
			SuspendLayout();
			titlePanel.BackColor = Color.FromArgb(255, 101, 55);
			titlePanel.Controls.Add(lblLogo);
			titlePanel.Controls.Add(lblMinimized);
			titlePanel.Controls.Add(label3);
			titlePanel.Controls.Add(lblClose);
			titlePanel.Dock = DockStyle.Top;
			titlePanel.Location = new Point(0, 0);
			titlePanel.Name = "titlePanel";
			titlePanel.Size = new Size(762, 50);
			titlePanel.TabIndex = 6;
			lblLogo.BackColor = Color.Transparent;
			lblLogo.Font = new Font("Microsoft YaHei UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			lblLogo.Forbidded = false;
			lblLogo.ForbidImage = null;
			lblLogo.Image = (Image)resources.GetObject("lblLogo.Image");
			lblLogo.Location = new Point(12, 11);
			lblLogo.MouseEnterImage = null;
			lblLogo.MouseLeaveImage = null;
			lblLogo.Name = "lblLogo";
			lblLogo.Size = new Size(30, 30);
			lblLogo.TabIndex = 4;
			lblLogo.TextAlign = ContentAlignment.MiddleCenter;
			lblMinimized.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblMinimized.BackColor = Color.Transparent;
			lblMinimized.Font = new Font("Microsoft YaHei UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			lblMinimized.Forbidded = false;
			lblMinimized.ForbidImage = null;
			lblMinimized.Image = Resources.shrink;
			lblMinimized.Location = new Point(651, 0);
			lblMinimized.MouseEnterImage = null;
			lblMinimized.MouseLeaveImage = null;
			lblMinimized.Name = "lblMinimized";
			lblMinimized.Size = new Size(50, 50);
			lblMinimized.TabIndex = 2;
			lblMinimized.TextAlign = ContentAlignment.MiddleCenter;
			lblMinimized.Visible = false;
			label3.AutoSize = true;
			label3.BackColor = Color.Transparent;
			label3.Font = new Font("Microsoft YaHei", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			label3.ForeColor = Color.White;
			label3.Location = new Point(49, 12);
			label3.Name = "label3";
			label3.Size = new Size(50, 26);
			label3.TabIndex = 3;
			label3.Text = "机器人";
			lblClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblClose.BackColor = Color.Transparent;
			lblClose.Font = new Font("Microsoft YaHei UI", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			lblClose.Forbidded = false;
			lblClose.ForbidImage = null;
			lblClose.Image = Resources.close1;
			lblClose.Location = new Point(709, 0);
			lblClose.MouseEnterImage = null;
			lblClose.MouseLeaveImage = null;
			lblClose.Name = "lblClose";
			lblClose.Size = new Size(50, 50);
			lblClose.TabIndex = 1;
			lblClose.TextAlign = ContentAlignment.MiddleCenter;
			lblLog.AutoSize = true;
			lblLog.BackColor = Color.Transparent;
			lblLog.Font = new Font("Microsoft YaHei UI", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			lblLog.Location = new Point(16, 78);
			lblLog.Name = "lblLog";
			lblLog.Size = new Size(88, 25);
			lblLog.TabIndex = 7;
			lblLog.Text = "机器人日志";
			LogView.AllowUserToAddRows = false;
			LogView.AllowUserToDeleteRows = false;
			LogView.AllowUserToResizeColumns = false;
			LogView.AllowUserToResizeRows = false;
			LogView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			LogView.BackgroundColor = Color.White;
			LogView.BorderStyle = BorderStyle.None;
			LogView.CellBorderStyle = DataGridViewCellBorderStyle.None;
			LogView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			LogView.ColumnHeadersHeight = 35;
			LogView.ColumnHeadersVisible = false;
			LogView.Columns.AddRange(new DataGridViewColumn[] { dataGridViewTextBoxColumn2 });
			LogView.Location = new Point(110, 75);
			LogView.Name = "LogView";
			LogView.ReadOnly = true;
			LogView.RowHeadersVisible = false;
			DataGridViewCellStyle rowsDefaultCellStyle = new DataGridViewCellStyle();
			rowsDefaultCellStyle.BackColor = Color.White;
			rowsDefaultCellStyle.Font = new Font("Microsoft YaHei UI", 11.5f);
			rowsDefaultCellStyle.ForeColor = Color.FromArgb(83, 83, 83);
			rowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(251, 223, 201);
			rowsDefaultCellStyle.SelectionForeColor = Color.FromArgb(83, 83, 83);
			LogView.RowsDefaultCellStyle = rowsDefaultCellStyle;
			LogView.RowTemplate.Height = 30;
			LogView.ScrollBars = ScrollBars.Vertical;
			LogView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			LogView.Size = new Size(680, 506);
			LogView.TabIndex = 50;
			LogView.Scroll += new ScrollEventHandler(LogView_Scroll);
			dataGridViewTextBoxColumn2.HeaderText = "";
			dataGridViewTextBoxColumn2.Name = "logListEX";
			dataGridViewTextBoxColumn2.ReadOnly = true;
			lblLogInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lblLogInfo.AutoSize = true;
			lblLogInfo.Font = new Font("Microsoft YaHei UI", 11f);
			lblLogInfo.ForeColor = Color.Red;
			lblLogInfo.Location = new Point(107, 586);
			lblLogInfo.Name = "lblLogInfo";
			lblLogInfo.Size = new Size(69, 20);
			lblLogInfo.TabIndex = 51;
			lblLogInfo.Text = "消息提示：";
			gmvScrollBar1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			gmvScrollBar1.LargeChange = 2;
			gmvScrollBar1.Location = new Point(0, 0);
			gmvScrollBar1.MiddleButtonLengthPercentage = 40;
			gmvScrollBar1.Name = "gmvScrollBar1";
			gmvScrollBar1.Size = new Size(13, 508);
			gmvScrollBar1.SmallChange = 1;
			gmvScrollBar1.TabIndex = 52;
			gmvScrollBar1.TabStop = false;
			gmvScrollBar1.XTheme = null;
			panel1.Controls.Add(gmvScrollBar1);
			panel1.Location = new Point(741, 75);
			panel1.Name = "panel1";
			panel1.Size = new Size(98, 508);
			panel1.TabIndex = 53;
			chkAutoScroll.AutoSize = true;
			chkAutoScroll.Checked = true;
			chkAutoScroll.CheckState = CheckState.Checked;
			chkAutoScroll.FlatStyle = FlatStyle.Flat;
			chkAutoScroll.Font = new Font("Microsoft YaHei UI", 11f);
			chkAutoScroll.Location = new Point(21, 120);
			chkAutoScroll.Name = "checkBox1";
			chkAutoScroll.Size = new Size(85, 24);
			chkAutoScroll.TabIndex = 54;
			chkAutoScroll.Text = "自动翻页";
			chkAutoScroll.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new SizeF(8f, 20f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.White;
			ClientSize = new Size(762, 614);
			Controls.Add(chkAutoScroll);
			Controls.Add(panel1);
			Controls.Add(lblLogInfo);
			Controls.Add(lblLog);
			Controls.Add(titlePanel);
			Controls.Add(LogView);
			Font = new Font("Microsoft YaHei UI", 10.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			FormBorderStyle = FormBorderStyle.None;
			Margin = new Padding(4, 5, 4, 5);
			Name = "LogViewForm";
			ShowInTaskbar = false;
			Text = "日志回看";
			Load += new EventHandler(LogViewForm_Load);
			titlePanel.ResumeLayout(false);
			titlePanel.PerformLayout();
			((ISupportInitialize)LogView).EndInit();
			panel1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		private void InitScroll()
		{
			// Uses a theme without arrow buttons, takes the bar width from that theme, and sizes
			// the bar once for the empty grid.
			gmvScrollBar1.XTheme = new ThemeScrollbarNoSideButtons();
			gmvScrollBar1.XTheme = gmvScrollBar1.XTheme;
			gmvScrollBar1.Width = gmvScrollBar1.XTheme.BestUndirectLen;
			gmvScrollBar1.ValueChanged += new EventHandler(gmvScrollBar1_ValueChanged);
			SetScroll(gmvScrollBar1, LogView, panel1);
		}

		/// <summary>
		/// Mouse-down on the title panel or any child other than the two buttons starts a window
		/// drag. Close only hides the form, so the same instance can be shown again.
		/// </summary>
		private void InitTitlePanel(Panel p)
		{
			p.MouseDown += TitlePanel_MouseDown;
			foreach (Control item in p.Controls)
			{
				if (item == lblMinimized)
				{
					item.Click += delegate
					{
						WindowState = FormWindowState.Minimized;
					};
				}
				else if (item == lblClose)
				{
					item.Click += delegate
					{
						this.Hide();
					};
				}
				else
				{
					item.MouseDown += TitlePanel_MouseDown;
				}
			}
		}

		private void LogView_MouseWheel(object sender, MouseEventArgs e)
		{
			LogView.Focus();
			if (e.Delta > 0)
			{
				SendKeys.Send("{up}");
			}
			else
			{
				SendKeys.Send("{down}");
			}
		}

		private void LogView_Scroll(object sender, ScrollEventArgs e)
		{
			// Treats NewValue as a row index and multiplies it by the row height, the reverse of
			// gmvScrollBar1_ValueChanged.
			gmvScrollBar1.Value = LogView.RowTemplate.Height * e.NewValue;
		}

		private void LogViewForm_Load(object sender, EventArgs e)
		{
		}

		private void TitlePanel_MouseDown(object sender, MouseEventArgs e)
		{
			// Drags only in the Normal state. Releasing capture and sending a system move command
			// lets Windows move the borderless window.
			if (WindowState == FormWindowState.Normal)
			{
				WinAPI.ReleaseCapture();
				WinAPI.SendMessage(Handle, WinAPI.WM_SYSCOMMAND, WinAPI.SC_MOVE + WinAPI.HTCAPTION, 0);
			}
		}

		/// <summary>
		/// Looks at the last row, so it expects to be called right after AddRow. The first matching
		/// substring branch picks the tint.
		/// </summary>
		public void SetLogViewStyle(string str)
		{
			if (str.Contains("触发"))
			{
				LogView.Rows[LogView.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(182, 224, 193);
			}
			else if (str.Contains("未找到匹配权限") || str.Contains("未找到匹配插件") || str.Contains("发送 发送") || str.Contains("发送 请") || str.Contains("发送 已"))
			{
				LogView.Rows[LogView.Rows.Count - 1].DefaultCellStyle.BackColor = Color.FromArgb(255, 204, 204);
			}
			else if (str.Contains("启用接受端口 http://127.0.0.1:19634") || str.Contains("关闭接受端口 http://127.0.0.1:19634"))
			{
				LogView.Rows[LogView.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Green;
			}
			if (LogView.Rows.Count > 0 && chkAutoScroll.Checked)
			{
				LogView.FirstDisplayedScrollingRowIndex = LogView.Rows.Count - 1;
				LogView.CurrentCell = LogView.Rows[LogView.Rows.Count - 1].Cells[0];
			}
		}

		public void SetMessage(string meg)
		{
			lblLogInfo.Text = meg;
		}

		private void SetScroll(GMVScrollBar scrollBar, DataGridView gView, Panel parent)
		{
			int rowCount = gView.RowCount;
			int showCount = gView.DisplayedRowCount(false);
			// Integer division gives whole rows: (506 - 35) / 30 = 15. With 20 rows and 15 shown,
			// Maximum = (20 - 15 + 2) * 30 = 210 and the thumb is 100 * 15 / 20 = 75 percent.
			float dcount = (gView.Height - gView.ColumnHeadersHeight) / gView.RowTemplate.Height;
			scrollBar.Maximum = (rowCount - showCount + 2) * gView.RowTemplate.Height;
			scrollBar.Minimum = 0;
			// Divides by 1 instead of 0 when the grid is empty.
			scrollBar.MiddleButtonLengthPercentage = (int)(100f * dcount / ((gView.RowCount == 0) ? 1 : gView.RowCount));
			scrollBar.SmallChange = gView.RowTemplate.Height;
			scrollBar.LargeChange = gView.RowTemplate.Height * 2;
			// The custom bar and the grid's own vertical bar are shown only when the rows
			// outnumber those that fit.
			bool visible = gView.RowCount > dcount;
			parent.Visible = visible;
			if (!visible)
			{
				gView.ScrollBars = ScrollBars.None;
			}
			else
			{
				gView.ScrollBars = ScrollBars.Vertical;
			}
		}
	}
}
