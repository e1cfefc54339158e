using System;
using System.Drawing;
using System.Windows.Forms;
using EVTARIX.MyClass;

namespace EVTARIX
{
    /// <summary>
    /// The borderless dialogs' title bar: dragging the window by its title panel and the close
    /// button that fades in under the mouse and closes the dialog.
    /// </summary>
    public class DialogForm : Form
    {
        protected void InitTitle(Panel p, Label close)
        {
            p.MouseDown += new MouseEventHandler(this.TitlePanel_MouseDown);
            foreach (Control c in p.Controls)
            {
                if (c == close)
                {
                    c.Click += delegate { this.Close(); };
                }
                else
                {
                    c.MouseDown += new MouseEventHandler(this.TitlePanel_MouseDown);
                }
            }
            bool mousein = false;
            double fade = 0;
            Timer t = new Timer();
            t.Interval = 20;
            t.Tick += delegate
            {
                if (mousein)
                {
                    if (fade < 1) fade += 0.2;
                    if (fade >= 1) t.Stop();
                }
                else
                {
                    if (fade > 0) fade -= 0.2;
                    if (fade <= 0) t.Stop();
                }
                if (fade >= 0 && fade <= 1) close.BackColor = Color.FromArgb(Convert.ToInt32(255 * fade), 212, 65, 39);
            };
            close.MouseEnter += delegate { mousein = true; if (!t.Enabled) t.Start(); };
            close.MouseLeave += delegate { mousein = false; if (!t.Enabled) t.Start(); };
        }

        private void TitlePanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Normal)
            {
                WinAPI.ReleaseCapture();
                WinAPI.SendMessage(this.Handle, WinAPI.WM_SYSCOMMAND, WinAPI.SC_MOVE + WinAPI.HTCAPTION, 0);
            }
        }
    }
}
