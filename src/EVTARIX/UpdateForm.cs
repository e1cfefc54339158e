using System.Windows.Forms;

namespace EVTARIX
{
    public class UpdateForm : Form
    {
        public static string ProName = "EVTARIX";
    }
}
