using System;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace EVTARIX
{
    public static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(string.Empty, "249,134,43"));
        }

        public static string GetPage(string url, Encoding enc)
        {
            using (WebClient client = new WebClient())
            {
                return enc.GetString(client.DownloadData(url));
            }
        }
    }
}
