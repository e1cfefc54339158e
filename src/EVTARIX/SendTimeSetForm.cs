/*
 * A dialog for maintaining the shared list MainForm.SendTimeRange, a set of daily start/end time
 * ranges that is loaded from a text file beside the executable and shown in the grid ggView. The
 * two pickers supply a range, and lblOK either adds it or replaces the row picked through the
 * grid's edit link, depending on the mode stored in lblOK.Tag. AddTimeRange and EditTimeRange
 * reject a range contained in another and fold one that covers another. Each grid refresh through
 * SetDataGridViewDataSource also rewrites the file from the grid rows, and closing the form writes
 * it once more.
 */
using EVTARIX.MyClass;
using Gdu.WinFormUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace EVTARIX
{
    public class SendTimeSetForm : Form
    {
        private const string splitString = "<split>";
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewLinkColumn Column3;
        private DataGridViewLinkColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Full file path built in both constructors from Application.StartupPath plus a
        /// StringDecrypter result. ReadConfigFile, WriteConfigFile and the File.Exists checks all
        /// use it.
        /// </summary>
        private string configFilePath;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        /// <summary>
        /// Id of the row being edited, or -1 in add mode. CellContentClick sets it from the grid's
        /// first cell and sets it back to -1 after a delete. EditTimeRange refuses any value below
        /// 1.
        /// </summary>
        private int EditId;
        private DataGridView ggView;
        private GMVScrollBar gmvScrollBar1;
        private GroupBox groupBox1;
        private LabelSimple label1;
        private LabelSimple label15;
        private LabelSimple label3;
        private LabelEx labelEx1;
        private LabelEx lblCancel;
        private LabelEx lblClose;
        private LabelEx lblLogo;
        private LabelEx lblOK;
        private Panel panel1;
        private Panel titlePanel;

        /// <summary>
        /// The full dialog. It builds the controls, then sets up the scroll bar, the title drag and
        /// the close-button fade before ReadConfigFile(true), because that call fills ggView and
        /// selects a row in it.
        /// </summary>
        public SendTimeSetForm()
        {
            this.configFilePath = System.Windows.Forms.Application.StartupPath +Qimen.Api.QimenResponse.StringDecrypter("");
            this.EditId = -1;
            this.components = null;
            this.InitializeComponent();
            this.InitScroll();
            this.InitTitlePanel(this.titlePanel);
            this.DisPlayCloseBtn(this.lblClose);
            this.ReadConfigFile(true);
        }

        /// <summary>
        /// A headless path. InitializeComponent is never called, so ggView and the pickers stay
        /// null. It must therefore call ReadConfigFile(false), which only refills
        /// MainForm.SendTimeRange from the file and touches no control. The argument itself is not
        /// used.
        /// </summary>
        public SendTimeSetForm(bool setViewDataSource)
        {
            this.configFilePath = System.Windows.Forms.Application.StartupPath + Qimen.Api.QimenResponse.StringDecrypter("");
            this.EditId = -1;
            this.components = null;
            this.ReadConfigFile(false);
        }

        /// <summary>
        /// Handles add mode. Both pickers are formatted with the same format string as their
        /// CustomFormat, then passed to AddTimeRange. On 1 (appended) or 0 (replaced) the grid is
        /// rebuilt. For 0 the replaced row is selected after the rebuild, since the rebuild always
        /// selects the last row. A result of -1 only shows a message box.
        /// </summary>
        private void Add()
        {
            int index;
            string fromTimeString = this.dateTimePicker1.Value.ToString(Qimen.Api.QimenResponse.StringDecrypter("SEg6bW0="));
            string toTimeString = this.dateTimePicker2.Value.ToString(Qimen.Api.QimenResponse.StringDecrypter("SEg6bW0="));
            int result = this.AddTimeRange(fromTimeString, toTimeString, out index);
            if (result >= 0)
            {
                this.SetDataGridViewDataSource();
                if (result == 0)
                {
                    this.ggView.Rows[index].Selected = true;
                    this.ggView.CurrentCell = this.ggView.Rows[index].Cells[0];
                    this.ggView.FirstDisplayedScrollingRowIndex = index;
                    MessageBox.Show(Qimen.Api.QimenResponse.StringDecrypter(""), Qimen.Api.QimenResponse.StringDecrypter(""), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show(Qimen.Api.QimenResponse.StringDecrypter(""), Qimen.Api.QimenResponse.StringDecrypter(""), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns -1, 0 or 1 and changes the shared list to match. If some range already contains
        /// the new one (start not later, end not earlier), it returns -1 and leaves the list alone.
        /// Otherwise the first range that lies inside the new one gets the new bounds and 0, with
        /// its index in index. Failing both, the range is appended with Id Count+1 and 1 is
        /// returned. Example with 08:00–12:00 stored: adding 09:00–10:00 gives -1, 07:00–13:00
        /// gives 0 at index 0, and 11:00–14:00 gives 1, because partial overlaps are appended.
        /// </summary>
        private int AddTimeRange(string fromTimeString, string toTimeString, out int index)
        {
            int result = 1;
            int startMinute = this.getMinuteFromString(fromTimeString);
            int endMinute = this.getMinuteFromString(toTimeString);
            index = -1;
            if (MainForm.SendTimeRange.FindIndex((SendTimeRangeClass s) => {
                if (s.StartMinute > startMinute)
                {
                    return false;
                }
                return s.EndMinute >= endMinute;
            }) >= 0)
            {
                result = -1;
            }
            else
            {
                if ((index = MainForm.SendTimeRange.FindIndex((SendTimeRangeClass s) => {
                    if (startMinute > s.StartMinute)
                    {
                        return false;
                    }
                    return endMinute >= s.EndMinute;
                })) >= 0)
                {
                    result = 0;
                }
                else
                {
                    result = 1;
                }
            }
            if (result == 1)
            {
                // Count+1 gives a unique Id only while Ids run 1..Count in list order. The delete
                // handler renumbers the list to keep that true.
                int id = MainForm.SendTimeRange.Count + 1;
                SendTimeRangeClass item = new SendTimeRangeClass()
                {
                    Id = id,
                    StartMinute = startMinute,
                    EndMinute = endMinute,
                    StartTime = fromTimeString,
                    EndTime = toTimeString
                };
                MainForm.SendTimeRange.Add(item);
                return result;
            }
            if (result == 0)
            {
                MainForm.SendTimeRange[index].StartMinute = startMinute;
                MainForm.SendTimeRange[index].EndMinute = endMinute;
                MainForm.SendTimeRange[index].StartTime = fromTimeString;
                MainForm.SendTimeRange[index].EndTime = toTimeString;
            }
            return result;
        }

        /// <summary>
        /// Fades the close label's red background in while the mouse is over it and out after it
        /// leaves. A 20 ms timer steps fade by 0.2, so a full fade takes about five ticks. The
        /// enter and leave handlers only flip mousein and restart the timer if it stopped, which
        /// lets a fade reverse mid-way.
        /// </summary>
        private void DisPlayCloseBtn(Label close)
        {
            bool mousein = false;
            double fade = 0;
            Timer t = new Timer()
            {
                Interval = 20
            };
            t.Tick += (object sender, EventArgs e) =>
            {
                if (!mousein)
                {
                    if (fade > 0)
                    {
                        fade = fade - 0.2;
                    }
                    if (fade <= 0)
                    {
                        t.Stop();
                    }
                    // Floating-point steps of 0.2 can land just past 0 or 1. This range check
                    // keeps the alpha handed to Color.FromArgb within 0–255.
                    if (fade >= 0 && fade <= 1)
                    {
                        close.BackColor = Color.FromArgb(Convert.ToInt32(255 * fade), 212, 65, 39);
                    }
                }
                else
                {
                    if (fade < 1)
                    {
                        fade = fade + 0.2;
                    }
                    if (fade >= 1)
                    {
                        t.Stop();
                    }
                    if (fade >= 0 && fade <= 1)
                    {
                        close.BackColor = Color.FromArgb(Convert.ToInt32(255 * fade), 212, 65, 39);
                    }
                }
            };
            close.MouseEnter += (object sender, EventArgs e) =>
            {
                mousein = true;
                if (!t.Enabled)
                {
                    t.Start();
                }
            };
            close.MouseLeave += (object sender, EventArgs e) =>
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
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handles edit mode. Formats both pickers the same way Add does. On success it puts the
        /// form back in add mode by restoring lblOK's add Tag and Text and disabling lblCancel. On
        /// failure it only shows a message box.
        /// </summary>
        private void Edit()
        {
            string fromTimeString = this.dateTimePicker1.Value.ToString(Qimen.Api.QimenResponse.StringDecrypter("SEg6bW0="));
            string toTimeString = this.dateTimePicker2.Value.ToString(Qimen.Api.QimenResponse.StringDecrypter("SEg6bW0="));
            if (!this.EditTimeRange(fromTimeString, toTimeString))
            {
                MessageBox.Show(Qimen.Api.QimenResponse.StringDecrypter(""), Qimen.Api.QimenResponse.StringDecrypter("6ZSZ6K+v"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                this.lblOK.Tag = Qimen.Api.QimenResponse.StringDecrypter("QURE");
                this.lblOK.Text = Qimen.Api.QimenResponse.StringDecrypter("5aKe5Yqg");
                this.lblCancel.Forbidded = true;
            }
        }

        /// <summary>
        /// Succeeds only when EditId is at least 1. No other range, meaning Id not equal to EditId,
        /// may contain the new bounds or lie inside them. The Id must also still be in the list.
        /// The list entry at that Id's index is then swapped for a new object with the same Id. The
        /// grid is rebuilt and that row is selected and scrolled to. Any failed check returns false
        /// with the list unchanged.
        /// </summary>
        private bool EditTimeRange(string fromTimeString, string toTimeString)
        {
            if (this.EditId >= 1)
            {
                int startMinute = this.getMinuteFromString(fromTimeString);
                int endMinute = this.getMinuteFromString(toTimeString);
                if (MainForm.SendTimeRange.FindAll((SendTimeRangeClass s) => {
                    if (s.StartMinute > startMinute)
                    {
                        return false;
                    }
                    if (s.EndMinute < endMinute)
                    {
                        return false;
                    }
                    return s.Id != this.EditId;
                }).Count <= 0)
                {
                    if (MainForm.SendTimeRange.FindAll((SendTimeRangeClass s) => {
                        if (startMinute > s.StartMinute)
                        {
                            return false;
                        }
                        if (endMinute < s.EndMinute)
                        {
                            return false;
                        }
                        return s.Id != this.EditId;
                    }).Count <= 0)
                    {
                        int index = MainForm.SendTimeRange.FindIndex((SendTimeRangeClass s) => s.Id == this.EditId);
                        if (index >= 0)
                        {
                            SendTimeRangeClass item = new SendTimeRangeClass()
                            {
                                Id = this.EditId,
                                StartMinute = startMinute,
                                EndMinute = endMinute,
                                StartTime = fromTimeString,
                                EndTime = toTimeString
                            };
                            MainForm.SendTimeRange[index] = item;
                            this.SetDataGridViewDataSource();
                            this.ggView.Rows[index].Selected = true;
                            this.ggView.CurrentCell = this.ggView.Rows[index].Cells[0];
                            this.ggView.FirstDisplayedScrollingRowIndex = index;
                            return true;
                        }
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Splits on ':' and computes (first field × 60 + second field) × 60. For example, "08:30"
        /// gives (8×60+30)×60 = 30600. A string without a colon or with non-numeric fields throws,
        /// which ReadConfigFile catches per line.
        /// </summary>
        private int getMinuteFromString(string timeString)
        {
            string[] parts = timeString.Split(new char[] { ':' });
            return ((Convert.ToInt32(parts[0]) * 60) + Convert.ToInt32(parts[1])) * 60;
        }

        private void ggView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Column index 3 is the Column3 link, which loads the row into the pickers and enters edit
        /// mode. Column index 4 is the Column4 link, which deletes the row after a Yes
        /// confirmation. Header clicks (RowIndex -1) and other columns do nothing.
        /// </summary>
        private void ggView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                int rowIndex = e.RowIndex;
                if (e.ColumnIndex != 3)
                {
                    if (e.ColumnIndex == 4 && MessageBox.Show(Qimen.Api.QimenResponse.StringDecrypter(""), Qimen.Api.QimenResponse.StringDecrypter(""), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // After removal the Ids are renumbered 1..Count in list order. This keeps
                        // the grid's Id column and AddTimeRange's Count+1 Ids consistent.
                        int id = (int)this.ggView.Rows[rowIndex].Cells[0].Value;
                        MainForm.SendTimeRange.Remove(MainForm.SendTimeRange.Find((SendTimeRangeClass s) => s.Id == id));
                        for (int i = 0; i < MainForm.SendTimeRange.Count; i++)
                        {
                            MainForm.SendTimeRange[i].Id = i + 1;
                        }
                        this.SetDataGridViewDataSource();
                        // Keeps the selection at the same position when a row still exists there.
                        // Otherwise it moves to the row above, for example after deleting the last
                        // row. An emptied grid gets no selection.
                        if (rowIndex < this.ggView.Rows.Count)
                        {
                            this.ggView.Rows[rowIndex].Selected = true;
                            this.ggView.CurrentCell = this.ggView.Rows[rowIndex].Cells[0];
                            this.ggView.FirstDisplayedScrollingRowIndex = rowIndex;
                        }
                        else if (rowIndex - 1 < this.ggView.Rows.Count && rowIndex - 1 >= 0)
                        {
                            this.ggView.Rows[rowIndex - 1].Selected = true;
                            this.ggView.CurrentCell = this.ggView.Rows[rowIndex - 1].Cells[0];
                            this.ggView.FirstDisplayedScrollingRowIndex = rowIndex - 1;
                        }
                        this.SetScroll(this.gmvScrollBar1, this.ggView, this.panel1);
                        this.lblOK.Tag = Qimen.Api.QimenResponse.StringDecrypter("QURE");
                        this.lblOK.Text = Qimen.Api.QimenResponse.StringDecrypter("5aKe5Yqg");
                        this.lblCancel.Forbidded = true;
                        this.EditId = -1;
                    }
                }
                else
                {
                    this.EditId = (int)this.ggView.Rows[rowIndex].Cells[0].Value;
                    this.lblOK.Tag = Qimen.Api.QimenResponse.StringDecrypter("RURJVA==");
                    this.lblOK.Text = Qimen.Api.QimenResponse.StringDecrypter("5L+u5pS5");
                    this.lblCancel.Forbidded = false;
                    // The stored time text is appended to today's date, formatted by a
                    // StringDecrypter format, and parsed. The pickers then show that time of day
                    // on today's date.
                    this.dateTimePicker1.Value = DateTime.Parse(DateTime.Now.ToString(Qimen.Api.QimenResponse.StringDecrypter("")) + (string)this.ggView.Rows[rowIndex].Cells[1].Value);
                    this.dateTimePicker2.Value = DateTime.Parse(DateTime.Now.ToString(Qimen.Api.QimenResponse.StringDecrypter("")) + (string)this.ggView.Rows[rowIndex].Cells[2].Value);
                }
            }
        }

        /// <summary>
        /// The custom scroll bar's value is in pixels, so dividing by the 25-pixel row height gives
        /// the top row index. Assigning an index the grid rejects throws, and the empty catch
        /// ignores it.
        /// </summary>
        private void gmvScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.ggView.FirstDisplayedScrollingRowIndex = this.gmvScrollBar1.Value / this.ggView.RowTemplate.Height;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates and lays out every control. It wires the grid's click handlers, the lblOK and
        /// lblCancel clicks, and FormClosing. lblOK starts with the add Tag and Text, and lblCancel
        /// starts disabled. The grid columns in index order are Column5 (Id), Column1 (start),
        /// Column2 (end), Column3 and Column4. The handlers and WriteConfigFile rely on those
        /// positions.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SendTimeSetForm));
            this.titlePanel = new Panel();
            this.labelEx1 = new LabelEx();
            this.lblLogo = new LabelEx();
            this.label3 = new LabelSimple();
            this.lblClose = new LabelEx();
            this.panel1 = new Panel();
            this.gmvScrollBar1 = new GMVScrollBar();
            this.ggView = new DataGridView();
            this.groupBox1 = new GroupBox();
            this.label1 = new LabelSimple();
            this.lblCancel = new LabelEx();
            this.lblOK = new LabelEx();
            this.dateTimePicker2 = new DateTimePicker();
            this.label15 = new LabelSimple();
            this.dateTimePicker1 = new DateTimePicker();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewLinkColumn();
            this.Column4 = new DataGridViewLinkColumn();
            this.titlePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.ggView).BeginInit();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.titlePanel.BackColor = Color.FromArgb(255, 101, 55);
            this.titlePanel.Controls.Add(this.labelEx1);
            this.titlePanel.Controls.Add(this.lblLogo);
            this.titlePanel.Controls.Add(this.label3);
            this.titlePanel.Controls.Add(this.lblClose);
            this.titlePanel.Dock = DockStyle.Top;
            this.titlePanel.Location = new Point(0, 0);
            this.titlePanel.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.titlePanel.Size = new Size(507, 50);
            this.titlePanel.TabIndex = 6;
            this.labelEx1.BackColor = Color.Transparent;
            this.labelEx1.Font = new Font(Qimen.Api.QimenResponse.StringDecrypter(""), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.labelEx1.Forbidded = false;
            this.labelEx1.ForbidImage = null;
            this.labelEx1.Image = (Image)resources.GetObject(Qimen.Api.QimenResponse.StringDecrypter(""));
            this.labelEx1.Location = new Point(12, 11);
            this.labelEx1.MouseEnterImage = null;
            this.labelEx1.MouseLeaveImage = null;
            this.labelEx1.Name = Qimen.Api.QimenResponse.StringDecrypter("bGFiZWxFeDE=");
            this.labelEx1.Size = new Size(30, 30);
            this.labelEx1.TabIndex = 5;
            this.labelEx1.TextAlign = ContentAlignment.MiddleCenter;
            this.lblLogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblLogo.BackColor = Color.Transparent;
            this.lblLogo.Font = new Font(Qimen.Api.QimenResponse.StringDecrypter(""), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblLogo.Forbidded = false;
            this.lblLogo.ForbidImage = null;
            this.lblLogo.Image = (Image)resources.GetObject(Qimen.Api.QimenResponse.StringDecrypter(""));
            this.lblLogo.Location = new Point(-501, 11);
            this.lblLogo.MouseEnterImage = null;
            this.lblLogo.MouseLeaveImage = null;
            this.lblLogo.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.lblLogo.Size = new Size(30, 30);
            this.lblLogo.TabIndex = 4;
            this.lblLogo.TextAlign = ContentAlignment.MiddleCenter;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font(Qimen.Api.QimenResponse.StringDecrypter(""), 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(49, 12);
            this.label3.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.label3.Size = new Size(145, 26);
            this.label3.TabIndex = 3;
            this.label3.Text = Qimen.Api.QimenResponse.StringDecrypter("");
            this.lblClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblClose.BackColor = Color.Transparent;
            this.lblClose.Font = new Font(Qimen.Api.QimenResponse.StringDecrypter(""), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblClose.Forbidded = false;
            this.lblClose.ForbidImage = null;
            this.lblClose.Image = Properties.Resources.close1;
            this.lblClose.Location = new Point(454, 0);
            this.lblClose.MouseEnterImage = null;
            this.lblClose.MouseLeaveImage = null;
            this.lblClose.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.lblClose.Size = new Size(50, 50);
            this.lblClose.TabIndex = 1;
            this.lblClose.TextAlign = ContentAlignment.MiddleCenter;
            this.panel1.Controls.Add(this.gmvScrollBar1);
            this.panel1.Location = new Point(481, 64);
            this.panel1.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.panel1.Size = new Size(56, 360);
            this.panel1.TabIndex = 82;
            this.gmvScrollBar1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.gmvScrollBar1.LargeChange = 2;
            this.gmvScrollBar1.Location = new Point(0, 0);
            this.gmvScrollBar1.MiddleButtonLengthPercentage = 40;
            this.gmvScrollBar1.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.gmvScrollBar1.Size = new Size(13, 360);
            this.gmvScrollBar1.SmallChange = 1;
            this.gmvScrollBar1.TabIndex = 52;
            this.gmvScrollBar1.TabStop = false;
            this.gmvScrollBar1.XTheme = null;
            this.ggView.AllowUserToAddRows = false;
            this.ggView.AllowUserToDeleteRows = false;
            this.ggView.AllowUserToResizeRows = false;
            this.ggView.AlternatingRowsDefaultCellStyle = new DataGridViewCellStyle()
            {
                BackColor = Color.FromArgb(252, 252, 252)
            };
            this.ggView.BackgroundColor = Color.FromArgb(253, 253, 253);
            this.ggView.BorderStyle = BorderStyle.None;
            this.ggView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.ggView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                BackColor = Color.White,
                Font = new Font(Qimen.Api.QimenResponse.StringDecrypter(""), 12f),
                ForeColor = Color.FromArgb(83, 83, 83),
                SelectionBackColor = Color.White,
                SelectionForeColor = SystemColors.HighlightText,
                WrapMode = DataGridViewTriState.True
            };
            this.ggView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.ggView.ColumnHeadersHeight = 35;
            this.ggView.Columns.AddRange(new DataGridViewColumn[] { this.Column5, this.Column1, this.Column2, this.Column3, this.Column4 });
            this.ggView.EnableHeadersVisualStyles = false;
            this.ggView.GridColor = Color.FromArgb(224, 224, 224);
            this.ggView.Location = new Point(12, 64);
            this.ggView.Name = Qimen.Api.QimenResponse.StringDecrypter("Z2dWaWV3");
            this.ggView.ReadOnly = true;
            this.ggView.RowHeadersVisible = false;
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                Font = new Font(Qimen.Api.QimenResponse.StringDecrypter(""), 9f, FontStyle.Regular, GraphicsUnit.Point, 134),
                ForeColor = Color.FromArgb(83, 83, 83),
                SelectionBackColor = Color.FromArgb(251, 223, 201),
                SelectionForeColor = Color.FromArgb(83, 83, 83)
            };
            this.ggView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ggView.RowTemplate.Height = 25;
            this.ggView.RowTemplate.ReadOnly = true;
            this.ggView.ScrollBars = ScrollBars.Vertical;
            this.ggView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ggView.Size = new Size(515, 360);
            this.ggView.TabIndex = 81;
            this.ggView.CellClick += new DataGridViewCellEventHandler(this.ggView_CellClick);
            this.ggView.CellContentClick += new DataGridViewCellEventHandler(this.ggView_CellContentClick);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblCancel);
            this.groupBox1.Controls.Add(this.lblOK);
            this.groupBox1.Controls.Add(this.dateTimePicker2);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.ForeColor = Color.FromArgb(83, 83, 83);
            this.groupBox1.Location = new Point(15, 437);
            this.groupBox1.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.groupBox1.Size = new Size(479, 57);
            this.groupBox1.TabIndex = 83;
            this.groupBox1.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Font = new Font(Qimen.Api.QimenResponse.StringDecrypter(""), 10.5f);
            this.label1.Location = new Point(4, 22);
            this.label1.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.label1.Size = new Size(23, 20);
            this.label1.TabIndex = 103;
            this.label1.Text = Qimen.Api.QimenResponse.StringDecrypter("5LuO");
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCancel.BackColor = Color.Transparent;
            this.lblCancel.Font = new Font(Qimen.Api.QimenResponse.StringDecrypter(""), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblCancel.Forbidded = true;
            this.lblCancel.ForbidImage = Properties.Resources.设置_登录_禁止;
            this.lblCancel.ForeColor = Color.Silver;
            this.lblCancel.Image = Properties.Resources.设置_登录_禁止;
            this.lblCancel.Location = new Point(378, 18);
            this.lblCancel.MouseEnterImage = Properties.Resources.设置_登录ps;
            this.lblCancel.MouseLeaveImage = Properties.Resources.设置_登录;
            this.lblCancel.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.lblCancel.Size = new Size(74, 30);
            this.lblCancel.TabIndex = 102;
            this.lblCancel.Text = Qimen.Api.QimenResponse.StringDecrypter("");
            this.lblCancel.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCancel.Click += new EventHandler(this.lblCancel_Click);
            this.lblOK.BackColor = Color.Transparent;
            this.lblOK.Font = new Font(Qimen.Api.QimenResponse.StringDecrypter(""), 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblOK.Forbidded = false;
            this.lblOK.ForbidImage = null;
            this.lblOK.ForeColor = Color.White;
            this.lblOK.Image = Properties.Resources.设置_登录;
            this.lblOK.Location = new Point(272, 18);
            this.lblOK.MouseEnterImage = Properties.Resources.设置_登录ps;
            this.lblOK.MouseLeaveImage = Properties.Resources.设置_登录;
            this.lblOK.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.lblOK.Size = new Size(74, 30);
            this.lblOK.TabIndex = 101;
            this.lblOK.Tag = Qimen.Api.QimenResponse.StringDecrypter("QURE");
            this.lblOK.Text = Qimen.Api.QimenResponse.StringDecrypter("5aKe5Yqg");
            this.lblOK.TextAlign = ContentAlignment.MiddleCenter;
            this.lblOK.Click += new EventHandler(this.lblOK_Click);
            this.dateTimePicker2.CalendarMonthBackground = Color.White;
            this.dateTimePicker2.CustomFormat = Qimen.Api.QimenResponse.StringDecrypter("SEg6bW0=");
            this.dateTimePicker2.Font = new Font(Qimen.Api.QimenResponse.StringDecrypter(""), 10.5f);
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(133, 20);
            this.dateTimePicker2.Name = Qimen.Api.QimenResponse.StringDecrypter("ZGF0ZVRpbWVQaWNrZXIy");
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new Size(85, 26);
            this.dateTimePicker2.TabIndex = 100;
            this.dateTimePicker2.Value = new DateTime(2017, 1, 12, 23, 30, 0, 0);
            this.label15.AutoSize = true;
            this.label15.Font = new Font(Qimen.Api.QimenResponse.StringDecrypter(""), 10.5f);
            this.label15.Location = new Point(107, 22);
            this.label15.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.label15.Size = new Size(23, 20);
            this.label15.TabIndex = 99;
            this.label15.Text = Qimen.Api.QimenResponse.StringDecrypter("6Iez");
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            this.dateTimePicker1.CalendarMonthBackground = Color.White;
            this.dateTimePicker1.CustomFormat = Qimen.Api.QimenResponse.StringDecrypter("SEg6bW0=");
            this.dateTimePicker1.Font = new Font(Qimen.Api.QimenResponse.StringDecrypter(""), 10.5f);
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(27, 20);
            this.dateTimePicker1.Name = Qimen.Api.QimenResponse.StringDecrypter("ZGF0ZVRpbWVQaWNrZXIx");
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new Size(79, 26);
            this.dateTimePicker1.TabIndex = 98;
            this.dateTimePicker1.Value = new DateTime(2017, 1, 12, 8, 30, 0, 0);
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            this.Column5.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column5.HeaderText = Qimen.Api.QimenResponse.StringDecrypter("");
            this.Column5.Name = Qimen.Api.QimenResponse.StringDecrypter("Q29sdW1uNQ==");
            this.Column5.ReadOnly = true;
            this.Column5.Width = 70;
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            this.Column1.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column1.HeaderText = Qimen.Api.QimenResponse.StringDecrypter("");
            this.Column1.Name = Qimen.Api.QimenResponse.StringDecrypter("Q29sdW1uMQ==");
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = DataGridViewTriState.True;
            this.Column1.Width = 130;
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            this.Column2.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column2.HeaderText = Qimen.Api.QimenResponse.StringDecrypter("");
            this.Column2.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.Column2.ReadOnly = true;
            this.Column2.Width = 130;
            this.Column3.ActiveLinkColor = Color.FromArgb(83, 83, 83);
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            this.Column3.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column3.HeaderText = Qimen.Api.QimenResponse.StringDecrypter("");
            this.Column3.LinkColor = Color.FromArgb(83, 83, 83);
            this.Column3.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = DataGridViewTriState.True;
            this.Column3.VisitedLinkColor = Color.FromArgb(83, 83, 83);
            this.Column3.Width = 70;
            this.Column4.ActiveLinkColor = Color.FromArgb(83, 83, 83);
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter
            };
            this.Column4.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column4.HeaderText = Qimen.Api.QimenResponse.StringDecrypter("5Yig6Zmk");
            this.Column4.LinkColor = Color.FromArgb(83, 83, 83);
            this.Column4.Name = Qimen.Api.QimenResponse.StringDecrypter("Q29sdW1uNA==");
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = DataGridViewTriState.True;
            this.Column4.VisitedLinkColor = Color.FromArgb(83, 83, 83);
            this.Column4.Width = 70;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(253, 253, 253);
            base.ClientSize = new Size(507, 506);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.ggView);
            base.Controls.Add(this.titlePanel);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = Qimen.Api.QimenResponse.StringDecrypter("");
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = Qimen.Api.QimenResponse.StringDecrypter("");
            base.FormClosing += new FormClosingEventHandler(this.SendTimeSetForm_FormClosing);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.ggView).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Must run after InitializeComponent. It gives the scroll bar a theme and sizes its width
        /// from that theme. It then hooks ValueChanged and sizes the bar for the still-empty grid.
        /// </summary>
        private void InitScroll()
        {
            this.gmvScrollBar1.XTheme = new ThemeScrollbarNoSideButtons();
            this.gmvScrollBar1.XTheme = this.gmvScrollBar1.XTheme;
            this.gmvScrollBar1.Width = this.gmvScrollBar1.XTheme.BestUndirectLen;
            this.gmvScrollBar1.ValueChanged += new EventHandler(this.gmvScrollBar1_ValueChanged);
            this.SetScroll(this.gmvScrollBar1, this.ggView, this.panel1);
        }

        /// <summary>
        /// The form has no border, so pressing the mouse on the title panel or any of its children
        /// except lblClose starts a window drag. lblClose instead closes the form, which raises
        /// FormClosing and writes the file.
        /// </summary>
        private void InitTitlePanel(Panel p)
        {
            p.MouseDown += new MouseEventHandler(this.TitlePanel_MouseDown);
            foreach (Control control in p.Controls)
            {
                if (control != this.lblClose)
                {
                    control.MouseDown += new MouseEventHandler(this.TitlePanel_MouseDown);
                }
                else
                {
                    control.Click += (object sender, EventArgs e) => this.Close();
                }
            }
        }

        /// <summary>
        /// A disabled lblCancel ignores clicks. Otherwise it drops back to add mode by restoring
        /// the add Tag and Text on lblOK.
        /// </summary>
        private void lblCancel_Click(object sender, EventArgs e)
        {
            if (!this.lblCancel.Forbidded)
            {
                this.lblOK.Tag = Qimen.Api.QimenResponse.StringDecrypter("QURE");
                this.lblOK.Text = Qimen.Api.QimenResponse.StringDecrypter("5aKe5Yqg");
                this.lblCancel.Forbidded = true;
            }
        }

        /// <summary>
        /// Focus moves to the grid before the picker values are read. An end earlier than the start
        /// is rejected, while equal times pass. lblOK.Tag, set together with its Text everywhere,
        /// chooses between Add and Edit.
        /// </summary>
        private void lblOK_Click(object sender, EventArgs e)
        {
            this.ggView.Focus();
            string fromTimeString = this.dateTimePicker1.Value.ToString(Qimen.Api.QimenResponse.StringDecrypter("SEg6bW0="));
            string toTimeString = this.dateTimePicker2.Value.ToString(Qimen.Api.QimenResponse.StringDecrypter("SEg6bW0="));
            if (this.getMinuteFromString(toTimeString) >= this.getMinuteFromString(fromTimeString))
            {
                if (this.lblOK.Tag.ToString().Equals(Qimen.Api.QimenResponse.StringDecrypter("QURE")))
                {
                    this.Add();
                }
                else
                {
                    this.Edit();
                }
            }
            else
            {
                MessageBox.Show(Qimen.Api.QimenResponse.StringDecrypter(""), Qimen.Api.QimenResponse.StringDecrypter("6ZSZ6K+v"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Only in the Normal window state, it releases mouse capture and sends WM_SYSCOMMAND with
        /// SC_MOVE + HTCAPTION. The window then moves with the mouse as if its caption were
        /// dragged.
        /// </summary>
        private void TitlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (base.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                WinAPI.ReleaseCapture();
                WinAPI.SendMessage(base.Handle, WinAPI.WM_SYSCOMMAND, WinAPI.SC_MOVE + WinAPI.HTCAPTION, 0);
            }
        }

        /// <summary>
        /// Does nothing when the file is missing, leaving the shared list as it was. Otherwise it
        /// clears the list and feeds each line's first two split parts through AddTimeRange. Lines
        /// inside an earlier range are dropped, lines covering one replace it, and lines that throw
        /// are skipped. Lines with fewer than two parts are ignored.
        /// </summary>
        private void ReadConfigFile(bool setViewDataSource)
        {
            if (File.Exists(this.configFilePath))
            {
                MainForm.SendTimeRange.Clear();
                StreamReader streamReader = new StreamReader(this.configFilePath);
                string line = string.Empty;
                int index = -1;
                while ((line = streamReader.ReadLine()) != null)
                {
                    string[] times = line.Split(new string[] { Qimen.Api.QimenResponse.StringDecrypter("") }, StringSplitOptions.RemoveEmptyEntries);
                    if (times.Length > 1)
                    {
                        try
                        {
                            this.AddTimeRange(times[0], times[1], out index);
                        }
                        catch
                        {
                        }
                    }
                }
                streamReader.Close();
                if (setViewDataSource)
                {
                    // Rebuilding the grid here also rewrites the file from the filtered list. The
                    // selection then moves to the first range with start ≤ now < end, or is
                    // cleared when no range holds the current time.
                    this.SetDataGridViewDataSource();
                    string now = DateTime.Now.ToString(Qimen.Api.QimenResponse.StringDecrypter("SEg6bW0="));
                    int nowMinute = this.getMinuteFromString(now);
                    index = MainForm.SendTimeRange.FindIndex((SendTimeRangeClass s) => {
                        if (s.StartMinute > nowMinute)
                        {
                            return false;
                        }
                        return s.EndMinute > nowMinute;
                    });
                    if (index >= 0 && this.ggView.Rows.Count > 0 && index < this.ggView.Rows.Count)
                    {
                        this.ggView.Rows[index].Selected = true;
                        this.ggView.CurrentCell = this.ggView.Rows[index].Cells[0];
                        this.ggView.FirstDisplayedScrollingRowIndex = index;
                    }
                    else if (this.ggView.Rows.Count > 0)
                    {
                        this.ggView.ClearSelection();
                    }
                }
            }
        }

        /// <summary>
        /// Persists the grid rows whenever the form closes, whatever closed it.
        /// </summary>
        private void SendTimeSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.WriteConfigFile();
        }

        /// <summary>
        /// Rebuilds every grid row from the shared list in list order. It selects and scrolls to
        /// the last row and refreshes the custom scroll bar. It then writes the file, so every
        /// caller persists its change through this method.
        /// </summary>
        private void SetDataGridViewDataSource()
        {
            this.ggView.Rows.Clear();
            foreach (SendTimeRangeClass sendTimeRange in MainForm.SendTimeRange)
            {
                this.ggView.Rows.Add(new object[] { sendTimeRange.Id, sendTimeRange.StartTime, sendTimeRange.EndTime, Qimen.Api.QimenResponse.StringDecrypter(""), Qimen.Api.QimenResponse.StringDecrypter("5Yig6Zmk") });
            }
            if (this.ggView.Rows.Count > 0)
            {
                int lastIndex = this.ggView.Rows.Count - 1;
                this.ggView.Rows[lastIndex].Selected = true;
                this.ggView.CurrentCell = this.ggView.Rows[lastIndex].Cells[0];
                this.ggView.FirstDisplayedScrollingRowIndex = lastIndex;
            }
            this.SetScroll(this.gmvScrollBar1, this.ggView, this.panel1);
            this.WriteConfigFile();
        }

        /// <summary>
        /// Sizes the custom scroll bar in pixels. visibleRowCount uses integer division, giving
        /// (360 − 35) / 25 = 13 rows. With 20 rows and 13 displayed, Maximum is (20 − 13 + 2) × 25
        /// = 225 and the thumb is 100 × 13 / 20 = 65 percent. The panel holding the bar is shown
        /// only when there are more than 13 rows. An empty grid divides by 1 instead of 0.
        /// </summary>
        private void SetScroll(GMVScrollBar scrollBar, DataGridView gView, Panel parent)
        {
            int rowCount = gView.RowCount;
            int displayedRowCount = gView.DisplayedRowCount(false);
            float visibleRowCount = (gView.Height - gView.ColumnHeadersHeight) / gView.RowTemplate.Height;
            scrollBar.Maximum = (rowCount - displayedRowCount + 2) * gView.RowTemplate.Height;
            scrollBar.Minimum = 0;
            scrollBar.MiddleButtonLengthPercentage = (int)((100f * visibleRowCount) / (gView.RowCount == 0 ? 1 : gView.RowCount));
            scrollBar.SmallChange = gView.RowTemplate.Height;
            scrollBar.LargeChange = gView.RowTemplate.Height * 2;
            bool showScroll = gView.RowCount > visibleRowCount;
            parent.Visible = showScroll;
            if (!showScroll)
            {
                gView.ScrollBars = ScrollBars.None;
            }
            else
            {
                gView.ScrollBars = ScrollBars.Vertical;
            }
        }

        /// <summary>
        /// Writes one line per grid row: start, a StringDecrypter separator, then end. The rows
        /// come from the grid, not from the shared list. FileMode.Create truncates the file, so
        /// deleting every row leaves an existing file empty. With no rows and no file, nothing is
        /// created.
        /// </summary>
        private void WriteConfigFile()
        {
            if (this.ggView.Rows.Count > 0 || File.Exists(this.configFilePath))
            {
                FileStream fileStream = new FileStream(this.configFilePath, FileMode.Create);
                StreamWriter streamWriter = new StreamWriter(fileStream);
                foreach (DataGridViewRow row in this.ggView.Rows)
                {
                    string line = string.Concat((string)row.Cells[1].Value, Qimen.Api.QimenResponse.StringDecrypter(""), (string)row.Cells[2].Value);
                    streamWriter.WriteLine(line);
                }
                streamWriter.Close();
                fileStream.Close();
            }
        }
    }
}
