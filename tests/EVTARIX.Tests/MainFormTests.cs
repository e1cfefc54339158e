using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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
        // The pages docked in view in the main window's page panel.
        private static string Showing(MainWindow w)
        {
            return string.Join(",", Priv.Get<MainForm.FormInfo[]>(w.Main, "FormsA").Select(p => p.InfoForm)
                .Where(f => f.Parent != null && f.Location.X == 0).Select(f => f.GetType().Name));
        }

        [Fact]
        public void MainWindowCreatesItsFourPages()
        {
            string[] pages = MainWindow.Run(w => Priv.Get<MainForm.FormInfo[]>(w.Main, "FormsA").Select(f => f.InfoForm.GetType().Name).ToArray());
            Assert.Equal(new[] { "SendForm", "TimingSendForm", "StatisticsForm", "SendSetForm" }, pages);
        }

        [Fact]
        public void PagesSwitchThroughSetFormShowingWhileTheNavButtonsStopOnTheirHiddenTags()
        {
            string[] r = MainWindow.Run(w =>
            {
                MainForm.SetFormShowing(1);
                string shown = Showing(w);
                string error = "";
                try { Priv.Call(w.Main, "lblButton_Click", Priv.Get<object>(w.Main, "lblSet"), EventArgs.Empty); }
                catch (FormatException e) { error = e.GetType().Name; }
                return new[] { shown, Showing(w), error };
            });
            // The buttons' Tags are hidden strings: Convert.ToInt32 throws and the page stays.
            Assert.Equal(new[] { "TimingSendForm", "TimingSendForm", "FormatException" }, r);
        }

        [Fact]
        public void GuideOverlayShowsItsMessageAndItsLinkOpensTheSettingsPage()
        {
            string[] r = MainWindow.Run(w =>
            {
                w.Main.Show();
                var guide = Priv.Get<Panel>(w.Main, "plGuide");
                MainForm.ShowLoginGuideForm(true, "please log in");
                string shown = guide.Visible + ":" + Priv.Get<Label>(w.Main, "lblGuide").Text;
                Priv.Call(w.Main, "linkGuide_LinkClicked", null, null);
                return new[] { shown, guide.Visible.ToString(), Showing(w), Priv.Get<MainForm.FormInfo[]>(w.Main, "FormsA")[3].lblButton.Clicked.ToString() };
            });
            Assert.Equal(new[] { "True:please log in", "False", "SendSetForm", "True" }, r);
        }

        [Fact]
        public void SetLogAddsATimeStampedRowAndSetMessageTheStatusLineBothMirroredIntoTheLogWindow()
        {
            string[] r = MainWindow.Run(w =>
            {
                MainForm.SetLog("hello");
                MainForm.SetMessage("status");
                var row = (string)Priv.Get<DataGridView>(w.Main, "LogView").Rows.Cast<DataGridViewRow>().Last().Cells[0].Value;
                var full = Priv.Get<DataGridView>(MainForm.logViewFrm, "LogView");
                DateTime t;
                bool stamped = DateTime.TryParse(row.Substring(0, DateTime.Now.ToString().Length), out t) && (DateTime.Now - t).TotalSeconds < 10;
                return new[] { stamped + ":" + row.EndsWith("hello"), (string)full.Rows[full.Rows.Count - 1].Cells[0].Value == row ? "mirrored" : "",
                    Priv.Get<Label>(w.Main, "lblLogInfo").Text, Priv.Get<Label>(MainForm.logViewFrm, "lblLogInfo").Text };
            });
            Assert.Equal(new[] { "True:True", "mirrored", "status", "status" }, r);
        }

        [Fact]
        public void LogIsClearedPastAThousandRowsInTheMainWindowAndInTheLogWindow()
        {
            int[] r = MainWindow.Run(w =>
            {
                for (int i = 0; i <= 1001; i++) MainForm.SetLog("row " + i);
                return new[] { Priv.Get<DataGridView>(w.Main, "LogView").Rows.Count, Priv.Get<DataGridView>(MainForm.logViewFrm, "LogView").Rows.Count };
            });
            Assert.Equal(new[] { 2, 2 }, r);
        }

        [Fact]
        public void AllLogsLinkOpensTheLogWindowWhichFollowsNewRowsWhileAutoScrollIsTickedAndHidesOnClose()
        {
            string[] r = MainWindow.Run(w =>
            {
                Priv.Call(w.Main, "linkLog_LinkClicked", null, null);
                var frm = MainForm.logViewFrm;
                var full = Priv.Get<DataGridView>(frm, "LogView");
                for (int i = 0; i < 40; i++) MainForm.SetLog("row " + i);
                int followed = full.FirstDisplayedScrollingRowIndex;
                Priv.Get<CheckBox>(frm, "chkAutoScroll").Checked = false;
                for (int i = 0; i < 40; i++) MainForm.SetLog("row " + i);
                string seen = frm.Visible + ":" + frm.Location + ":" + (followed > 20) + ":" + (full.FirstDisplayedScrollingRowIndex < 40);
                Priv.Call(Priv.Get<Label>(frm, "lblClose"), "OnClick", EventArgs.Empty);
                return new[] { seen, frm.Visible.ToString() };
            });
            Assert.Equal(new[] { "True:{X=0,Y=0}:True:True", "False" }, r);
        }

        [Fact]
        public void CloseAsksThroughMsgFormWhereCancelKeepsTheWindowAndOkClosesItsPages()
        {
            string[] r = MainWindow.Run(w =>
            {
                Priv.Call(Priv.Get<Label>(w.Main, "lblMinimized"), "OnClick", EventArgs.Empty);
                string minimised = w.Main.WindowState.ToString();
                w.Main.WindowState = FormWindowState.Normal;
                w.Main.Show();
                var answers = new System.Collections.Generic.Queue<string>(new[] { "lblCancel_Click", "lblOK_Click" });
                var timer = new Timer { Interval = 100 };
                timer.Tick += (o, e) =>
                {
                    var msg = Application.OpenForms.OfType<MsgForm>().FirstOrDefault(f => f.Visible);
                    if (msg != null) Priv.Call(msg, answers.Dequeue(), msg, EventArgs.Empty);
                };
                timer.Start();
                var close = Priv.Get<Label>(w.Main, "lblClose");
                Priv.Call(close, "OnClick", EventArgs.Empty);
                string afterCancel = w.Main.IsDisposed + ":" + w.Main.Visible;
                Priv.Call(close, "OnClick", EventArgs.Empty);
                timer.Stop();
                var pages = Priv.Get<MainForm.FormInfo[]>(w.Main, "FormsA");
                return new[] { minimised, afterCancel, w.Main.Visible + ":" + pages[0].InfoForm.IsDisposed };
            });
            Assert.Equal(new[] { "Minimized", "False:True", "False:True" }, r);
        }

        [Fact]
        public void UpdatePromptStaysHiddenWhileTheVersionFileMatchesVerAndShowsOnADifference()
        {
            bool[] r = MainWindow.Run(w =>
            {
                w.Main.Show();
                var prompt = Priv.Get<Label>(w.Main, "lblUpdatePrompt");
                Priv.Set(w.Main, "updatecount", 0);
                Priv.Call(w.Main, "WebRefresh");
                bool same = prompt.Visible;
                // The stand-in's version file says 1.0.0; this domain's copy of the program takes itself for an older build.
                EVTARIX.Properties.Settings.Default["ver"] = "0.9.0";
                Priv.Set(w.Main, "updatecount", 0);
                Priv.Call(w.Main, "WebRefresh");
                return new[] { same, prompt.Visible };
            });
            Assert.Equal(new[] { false, true }, r);
        }

        [Fact]
        public void ClipboardTakesAPathUnderTheStartFolderAsAFileDropAndOtherTextAsText()
        {
            string[] r = MainWindow.Run(w =>
            {
                string file = Path.Combine(Application.StartupPath, "goods.jpg");
                MainForm.SetClipboard(file);
                string drop = MainForm.ClipboardHaveImg() + ":" + (Clipboard.GetFileDropList().Cast<string>().Single() == file);
                MainForm.SetClipboard("some text");
                return new[] { drop, MainForm.ClipboardHaveImg() + ":" + MainForm.ClipboardHaveTxt() };
            });
            Assert.Equal(new[] { "True:True", "False:some text" }, r);
        }
    }
}
