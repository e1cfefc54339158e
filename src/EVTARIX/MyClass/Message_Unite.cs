using System.Windows.Forms;

namespace EVTARIX.MyClass
{
    public class Message_Unite
    {
        public static void Show(string msg)
        {
            if (MainForm.ShowMessage != null)
            {
                MainForm.ShowMessage(msg);
            }
            else
            {
                MessageBox.Show(msg);
            }
        }
    }
}
