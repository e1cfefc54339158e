using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EVTARIX.MyClass
{
    public class MyConfigClass
    {
        public static void Save(Control form, string path, List<string> excludeNames)
        {
            List<string> lines = new List<string>();
            Collect(form, excludeNames, lines);
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }

        public static void Read(Control form, string path, List<string> excludeNames)
        {
            if (!File.Exists(path))
            {
                return;
            }
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int index = line.IndexOf('=');
                if (index > 0)
                {
                    values[line.Substring(0, index)] = Unescape(line.Substring(index + 1));
                }
            }
            Apply(form, excludeNames, values);
        }

        private static void Collect(Control parent, List<string> excludeNames, List<string> lines)
        {
            foreach (Control c in parent.Controls)
            {
                string value = GetValue(c);
                if (value != null && !string.IsNullOrEmpty(c.Name) && !excludeNames.Contains(c.Name))
                {
                    lines.Add(c.Name + "=" + Escape(value));
                }
                Collect(c, excludeNames, lines);
            }
        }

        private static string GetValue(Control c)
        {
            if (c is CheckBox)
            {
                return ((CheckBox)c).Checked.ToString();
            }
            if (c is RadioButton)
            {
                return ((RadioButton)c).Checked.ToString();
            }
            if (c is TextBoxBase)
            {
                return c.Text;
            }
            if (c is ComboBox)
            {
                ComboBox box = (ComboBox)c;
                return box.DropDownStyle == ComboBoxStyle.DropDownList ? box.SelectedIndex.ToString() : box.Text;
            }
            if (c is NumericUpDown)
            {
                return ((NumericUpDown)c).Value.ToString(CultureInfo.InvariantCulture);
            }
            return null;
        }

        private static void Apply(Control parent, List<string> excludeNames, Dictionary<string, string> values)
        {
            foreach (Control c in parent.Controls)
            {
                string value;
                if (!string.IsNullOrEmpty(c.Name) && !excludeNames.Contains(c.Name) && values.TryGetValue(c.Name, out value))
                {
                    SetValue(c, value);
                }
                Apply(c, excludeNames, values);
            }
        }

        private static void SetValue(Control c, string value)
        {
            bool check;
            int index;
            decimal number;
            if (c is CheckBox && bool.TryParse(value, out check))
            {
                ((CheckBox)c).Checked = check;
            }
            else if (c is RadioButton && bool.TryParse(value, out check) && check)
            {
                ((RadioButton)c).Checked = true;
            }
            else if (c is TextBoxBase)
            {
                c.Text = value;
            }
            else if (c is ComboBox)
            {
                ComboBox box = (ComboBox)c;
                if (box.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    box.Text = value;
                }
                else if (int.TryParse(value, out index) && index < box.Items.Count)
                {
                    box.SelectedIndex = index;
                }
            }
            else if (c is NumericUpDown && decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                NumericUpDown box = (NumericUpDown)c;
                box.Value = Math.Min(box.Maximum, Math.Max(box.Minimum, number));
            }
        }

        private static string Escape(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string value)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    i++;
                    sb.Append(value[i] == 'r' ? '\r' : value[i] == 'n' ? '\n' : value[i]);
                }
                else
                {
                    sb.Append(value[i]);
                }
            }
            return sb.ToString();
        }
    }
}
