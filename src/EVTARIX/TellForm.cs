/*
 * Fixed-size dialog with no minimize or maximize button, filled by a WebBrowser. Its constructor
 * replaces the resource icon with the logo and opens a fixed web page.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EVTARIX.Properties;

namespace EVTARIX
{
	public class TellForm : Form
	{
		private WebBrowser webBrowser1;

		private IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TellForm));
			webBrowser1 = new WebBrowser();
			SuspendLayout();
			webBrowser1.Dock = DockStyle.Fill;
			webBrowser1.Location = new Point(0, 0);
			webBrowser1.MinimumSize = new Size(20, 20);
			webBrowser1.Name = "webBrowser1";
			webBrowser1.Size = new Size(789, 591);
			webBrowser1.TabIndex = 0;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(789, 591);
			Controls.Add(webBrowser1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "TellForm";
			ShowInTaskbar = false;
			Text = "告知书详情";
			ResumeLayout(false);
		}

		public TellForm()
		{
			InitializeComponent();
			Icon = Resources.logo;
			webBrowser1.Navigate("https://qm.qq.com/cgi-bin/qm/qr?group_code=100000000");
		}
	}
}
