// Stands in for Gdu.WinFormUI (a WinForms skin library): its vertical scroll bar, here a Control
// hosting a standard VScrollBar.
using System;
using System.Windows.Forms;

namespace Gdu.WinFormUI
{
    public class GMVScrollBar : Control
    {
        private readonly VScrollBar bar = new VScrollBar();

        public GMVScrollBar()
        {
            bar.Dock = DockStyle.Fill;
            bar.TabStop = false;
            bar.ValueChanged += (s, e) => OnValueChanged(e);
            Controls.Add(bar);
        }

        public event EventHandler ValueChanged;

        public int Value
        {
            get { return bar.Value; }
            set { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value)); }
        }

        public int Minimum
        {
            get { return bar.Minimum; }
            set { bar.Minimum = value; }
        }

        public int Maximum
        {
            get { return bar.Maximum; }
            set { bar.Maximum = value; }
        }

        public int SmallChange
        {
            get { return bar.SmallChange; }
            set { bar.SmallChange = value; }
        }

        public int LargeChange
        {
            get { return bar.LargeChange; }
            set { bar.LargeChange = value; }
        }

        public int MiddleButtonLengthPercentage { get; set; }

        public GMScrollBarThemeBase XTheme { get; set; }

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }
    }
}
