/*
 * A borderless confirmation dialog that shows a caller-supplied title and message with OK and
 * Cancel buttons. The constructor builds the controls, replaces the title and message text, wires
 * the custom title bar, and adds a hover fade to the close label. OK and Cancel each store their
 * choice in exitResult and close the form, so callers read exitResult after the form has closed.
 * Any other way of closing leaves exitResult at its default of Cancel.
 */
namespace EVTARIX
{
    using EVTARIX.MyClass;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MsgForm : Form
    {
        private LabelEx labelEx1;
        private LabelEx lblCancel;
        private LabelEx lblClose;
        private LabelSimple lblContent;
        private LabelSimple lblIcon;
        private LabelEx lblLogo;
        private LabelEx lblOK;
        private LabelSimple lblTitle;
        private Panel titlePanel;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public so the caller can read it after closing. It starts as Cancel, so closing through
        /// the title-bar close label or by any other route reports Cancel.
        /// </summary>
        public DialogResult exitResult = System.Windows.Forms.DialogResult.Cancel;

        public MsgForm(string title, string content)
        {
            // The controls exist only after InitializeComponent has run. The text assignments that
            // follow replace the designer defaults. InitTitlePanel also relies on this order,
            // because it matches controls by the Name values that InitializeComponent sets.
            this.InitializeComponent();
            this.lblTitle.Text = title;
            this.lblContent.Text = content;
            this.InitTitlePanel(this.titlePanel);
            this.DisPlayCloseBtn(lblClose);
        }

        /// <summary>
        /// One 20 ms timer moves the shared fade value toward 1 while the mouse is over the label
        /// and toward 0 after it leaves. Each tick sets the back colour's alpha to 255 × fade, and
        /// the timer stops at either end.
        /// </summary>
        private void DisPlayCloseBtn(System.Windows.Forms.Label close)
        {
            bool mousein = false;
            //记录渐变时长
            double fade = 0;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer() { Interval = 20 };
            t.Tick += (s, e) =>
            {
                //显示
                if (mousein)
                {
                    // Steps of 0.2 reach full colour in about five ticks, roughly 100 ms. For
                    // example, at fade 0.6 the alpha is 153.
                    if (fade < 1) fade += 0.2;
                    if (fade >= 1) t.Stop();
                    // Color.FromArgb accepts alpha only from 0 to 255. A step that lands outside
                    // 0–1 skips the repaint instead of passing an out-of-range alpha.
                    if (fade >= 0 && fade <= 1)
                        close.BackColor = Color.FromArgb(Convert.ToInt32(255 * fade), 212, 65, 39);
                }
                else
                {
                    if (fade > 0) fade -= 0.2;
                    if (fade <= 0) t.Stop();
                    if (fade >= 0 && fade <= 1)
                        close.BackColor = Color.FromArgb(Convert.ToInt32(255 * fade), 212, 65, 39);
                }
            };
            close.MouseEnter += (s, e) =>
            {
                mousein = true;
                // If a fade is still running, the timer is left alone. The flipped mousein flag
                // reverses the fade from its current value on the next tick.
                if (!t.Enabled)
                    t.Start();
            };
            close.MouseLeave += (s, e) =>
            {
                mousein = false;
                if (!t.Enabled)
                    t.Start();
            };
        }

        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here, and only when disposing is true.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are configured and resumed at the end. With no
        /// system border, the top-docked titlePanel serves as the window's title bar. The title and
        /// message text set here are replaced by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MsgForm));
            this.titlePanel = new System.Windows.Forms.Panel();
            this.labelEx1 = new EVTARIX.MyClass.LabelEx();
            this.lblLogo = new EVTARIX.MyClass.LabelEx();
            this.lblTitle = new EVTARIX.MyClass.LabelSimple();
            this.lblClose = new EVTARIX.MyClass.LabelEx();
            this.lblOK = new EVTARIX.MyClass.LabelEx();
            this.lblIcon = new EVTARIX.MyClass.LabelSimple();
            this.lblContent = new EVTARIX.MyClass.LabelSimple();
            this.lblCancel = new EVTARIX.MyClass.LabelEx();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = Color.FromArgb(255, 101, 55);
            this.titlePanel.Controls.Add(this.labelEx1);
            this.titlePanel.Controls.Add(this.lblLogo);
            this.titlePanel.Controls.Add(this.lblTitle);
            this.titlePanel.Controls.Add(this.lblClose);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = TitlePanelName();// "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(438, 50);
            this.titlePanel.TabIndex = 7;
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Font = new System.Drawing.Font(LabelEx1FontName(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelEx1.Image = ((System.Drawing.Image)(resources.GetObject(LabelEx1ImageKey())));//"labelEx1.Image"
            this.labelEx1.Location = new System.Drawing.Point(12, 11);
            this.labelEx1.MouseEnterImage = null;
            this.labelEx1.MouseLeaveImage = null;
            this.labelEx1.Name = LabelEx1Name();// "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(30, 30);
            this.labelEx1.TabIndex = 6;
            this.labelEx1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLogo
            // 
            this.lblLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLogo.BackColor = System.Drawing.Color.Transparent;
            this.lblLogo.Font = new System.Drawing.Font(LogoFontName(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLogo.Image = ((System.Drawing.Image)(resources.GetObject(LogoImageKey())));//"lblLogo.Image"
            this.lblLogo.Location = new System.Drawing.Point(-570, 11);
            this.lblLogo.MouseEnterImage = null;
            this.lblLogo.MouseLeaveImage = null;
            this.lblLogo.Name = LogoName();// "lblLogo";
            this.lblLogo.Size = new System.Drawing.Size(30, 30);
            this.lblLogo.TabIndex = 4;
            this.lblLogo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font(TitleFontName(), 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(49, 12);
            this.lblTitle.Name = TitleName();// "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(50, 26);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = TitleText();// "拆分工具";
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.Font = new System.Drawing.Font(CloseFontName(), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClose.Image = global::EVTARIX.Properties.Resources.close1;
            this.lblClose.Location = new System.Drawing.Point(385, 0);
            this.lblClose.MouseEnterImage = null;
            this.lblClose.MouseLeaveImage = null;
            this.lblClose.Name = CloseName();// "lblClose";
            this.lblClose.Size = new System.Drawing.Size(50, 50);
            this.lblClose.TabIndex = 1;
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOK
            // 
            this.lblOK.BackColor = System.Drawing.Color.Transparent;
            this.lblOK.Font = new System.Drawing.Font(OkFontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOK.ForeColor = System.Drawing.Color.White;
            this.lblOK.Image = global::EVTARIX.Properties.Resources.退出_确定;
            this.lblOK.Location = new System.Drawing.Point(67, 216);
            this.lblOK.MouseEnterImage = global::EVTARIX.Properties.Resources.退出_确定ps;
            this.lblOK.MouseLeaveImage = global::EVTARIX.Properties.Resources.退出_确定;
            this.lblOK.Name = OkName();// "lblOK";
            this.lblOK.Size = new System.Drawing.Size(140, 40);
            this.lblOK.TabIndex = 76;
            this.lblOK.Text = OkText();// "确定";
            this.lblOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOK.Click += new System.EventHandler(this.lblOK_Click);
            // 
            // lblIcon
            // 
            this.lblIcon.Image = global::EVTARIX.Properties.Resources.dropout_reminder;
            this.lblIcon.Location = new System.Drawing.Point(85, 98);
            this.lblIcon.Name = IconName();// "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(60, 60);
            this.lblIcon.TabIndex = 78;
            // 
            // lblContent
            // 
            this.lblContent.Font = new System.Drawing.Font(ContentFontName(), 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblContent.ForeColor = System.Drawing.Color.FromArgb(83, 83, 83);
            this.lblContent.Location = new System.Drawing.Point(156, 77);
            this.lblContent.Name = ContentName();// "lblContent";
            this.lblContent.Size = new System.Drawing.Size(204, 103);
            this.lblContent.TabIndex = 79;
            this.lblContent.Text = ContentText();// "您确定要退出吗？";
            this.lblContent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.Transparent;
            this.lblCancel.Font = new System.Drawing.Font(CancelFontName(), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Image = global::EVTARIX.Properties.Resources.退出_确定;
            this.lblCancel.Location = new System.Drawing.Point(247, 216);
            this.lblCancel.MouseEnterImage = global::EVTARIX.Properties.Resources.退出_确定ps;
            this.lblCancel.MouseLeaveImage = global::EVTARIX.Properties.Resources.退出_确定;
            this.lblCancel.Name = CancelName();// "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(140, 40);
            this.lblCancel.TabIndex = 80;
            this.lblCancel.Text = CancelText();// "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
            // 
            // MsgForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 300);
            this.Controls.Add(this.lblCancel);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.lblIcon);
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.titlePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = FormName();// "MsgForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = FormText();// "拆单工具-订单状态提醒";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private void InitTitlePanel(Panel p)
        {
            p.MouseDown += this.TitlePanel_MouseDown;
            // Only direct children of the panel are visited. Controls nested deeper get no drag or
            // button handler.
            foreach (Control control in p.Controls)
            {
                // A child whose Name equals MinimizeButtonName() minimizes the form and one
                // matching CloseButtonName() closes it. Every other child starts a window drag,
                // like the panel itself.
                if(control.Name.Equals(MinimizeButtonName()))
                {
                    control.Click += (x, y) => WindowState = FormWindowState.Minimized;
                }
                else if (control.Name.Equals(CloseButtonName()))
                {
                    control.Click += (x, y) => Close();
                }
                else
                {
                    control.MouseDown += this.TitlePanel_MouseDown;
                }
            }
        }
        
        /// <summary>
        /// Records Cancel explicitly before closing, even though Cancel is also the default.
        /// </summary>
        private void lblCancel_Click(object sender, EventArgs e)
        {
            exitResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void lblOK_Click(object sender, EventArgs e)
        {
            exitResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void TitlePanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Dragging is ignored while the window is minimized or maximized.
            if (WindowState == FormWindowState.Normal)
            {
                WinAPI.ReleaseCapture();
                // Releasing mouse capture and then sending the move system command with the
                // caption hit-test hands the drag to the system's window-move loop.
                WinAPI.SendMessage(this.Handle, WinAPI.WM_SYSCOMMAND, WinAPI.SC_MOVE + WinAPI.HTCAPTION, 0);
            }
        }

		/// <summary>
		/// Each of these helpers returns whatever StringDecrypter yields for its argument.
		/// InitializeComponent uses them for control names, fonts, resource keys and texts.
		/// InitTitlePanel uses the last two.
		/// </summary>
		internal static string TitlePanelName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "titlePanel"
		}

		internal static string LabelEx1FontName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "微软雅黑"
		}

		internal static string LabelEx1ImageKey()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "labelEx1.Image"
		}

		internal static string LabelEx1Name()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "labelEx1"
		}

		internal static string LogoFontName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "微软雅黑"
		}

		internal static string LogoImageKey()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "lblLogo.Image"
		}

		internal static string LogoName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "lblLogo"
		}

		internal static string TitleFontName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "Adobe 黑体 Std R"
		}

		internal static string TitleName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "lblTitle"
		}

		internal static string TitleText()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "拆分工具"
		}

		internal static string CloseFontName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "微软雅黑"
		}

		internal static string CloseName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "lblClose"
		}

		internal static string OkFontName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "微软雅黑"
		}

		internal static string OkName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "lblOK"
		}

		internal static string OkText()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "确定"
		}

		internal static string IconName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "lblIcon"
		}

		internal static string ContentFontName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "微软雅黑"
		}

		internal static string ContentName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "lblContent"
		}

		internal static string ContentText()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "您确定要退出吗？"
		}

		internal static string CancelFontName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "微软雅黑"
		}

		internal static string CancelName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "lblCancel"
		}

		internal static string CancelText()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "取消"
		}

		internal static string FormName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "MsgForm"
		}

		internal static string FormText()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "拆单工具-订单状态提醒"
		}

		internal static string MinimizeButtonName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "lblMinus"
		}

		/// <summary>
		/// lblClose gets its Name from CloseName(). It receives the close handler only if this
		/// method returns the same string.
		/// </summary>
		internal static string CloseButtonName()
		{
			return global::Qimen.Api.QimenResponse.StringDecrypter(""); // "lblClose"
		}
	}
}
