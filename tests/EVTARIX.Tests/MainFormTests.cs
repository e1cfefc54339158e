using System.Linq;
using Xunit;

namespace EVTARIX.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainWindowCreatesItsFourPages()
        {
            var main = new MainForm(string.Empty, "249,134,43");
            var pages = Priv.Get<MainForm.FormInfo[]>(main, "FormsA").Select(f => f.InfoForm.GetType()).ToArray();
            Assert.Equal(new[] { typeof(SendForm), typeof(TimingSendForm), typeof(StatisticsForm), typeof(SendSetForm) }, pages);
        }
    }
}
