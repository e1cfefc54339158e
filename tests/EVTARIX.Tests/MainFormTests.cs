using System;
using System.Linq;
using Xunit;

namespace EVTARIX.Tests
{
    // MainForm starts the licence heartbeat, which ends its process a minute later; each test
    // builds the main window in an application domain of its own and unloads it afterwards.
    public class MainWindow : MarshalByRefObject
    {
        public MainForm Main = new MainForm(string.Empty, "249,134,43");

        public static T Run<T>(Func<MainWindow, T> job)
        {
            AppDomain domain = AppDomain.CreateDomain("main window", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var window = (MainWindow)domain.CreateInstanceAndUnwrap(typeof(MainWindow).Assembly.FullName, typeof(MainWindow).FullName);
                return window.Call(job);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public T Call<T>(Func<MainWindow, T> job)
        {
            return job(this);
        }
    }

    public class MainFormTests
    {
        [Fact]
        public void MainWindowCreatesItsFourPages()
        {
            string[] pages = MainWindow.Run(w => Priv.Get<MainForm.FormInfo[]>(w.Main, "FormsA").Select(f => f.InfoForm.GetType().Name).ToArray());
            Assert.Equal(new[] { "SendForm", "TimingSendForm", "StatisticsForm", "SendSetForm" }, pages);
        }
    }
}
