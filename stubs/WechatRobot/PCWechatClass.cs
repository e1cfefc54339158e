// Stands in for the desktop chat client's automation class (WechatRobot.PCWechatClass), which cannot be
// had here. The client "runs" while <dir>/client.pid (dir: EVTARIX_CHAT_DIR, default /tmp/evtarix-chat;
// see stubs/chat_client.sh) names a live process; what is posted to a group is appended to <dir>/<GroupNic>.txt.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using EVTARIX.MyClass;

namespace WechatRobot
{
    public class PCWechatClass
    {
        private const string MainWindowClass = "ChatClientMainWnd";
        private const string GroupWindowClass = "TXGuiFoundation";
        private const int WM_CLOSE = 16;

        [DllImport("user32.dll")]
        private static extern IntPtr StubCreateWindow(string className, string title);

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string className, string title);

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

        private readonly object sync = new object();
        private readonly List<IntPtr> openWindows = new List<IntPtr>();
        private IntPtr mainWnd = IntPtr.Zero;

        private static string RecordDir
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("EVTARIX_CHAT_DIR");
                return string.IsNullOrEmpty(dir) ? "/tmp/evtarix-chat" : dir;
            }
        }

        public IntPtr Hwnd
        {
            get
            {
                lock (sync)
                {
                    if (!ClientRunning())
                    {
                        foreach (IntPtr h in openWindows)
                        {
                            SendMessage(h, WM_CLOSE, 0, IntPtr.Zero);
                        }
                        openWindows.Clear();
                        mainWnd = IntPtr.Zero;
                    }
                    else if (mainWnd == IntPtr.Zero)
                    {
                        mainWnd = StubCreateWindow(MainWindowClass, "chat client");
                        openWindows.Add(mainWnd);
                    }
                    return mainWnd;
                }
            }
        }

        public void CheckedGroupAndOut(string groupNic)
        {
            if (Hwnd == IntPtr.Zero || string.IsNullOrEmpty(groupNic))
            {
                return;
            }
            lock (sync)
            {
                if (FindWindow(GroupWindowClass, groupNic) == IntPtr.Zero)
                {
                    openWindows.Add(StubCreateWindow(GroupWindowClass, groupNic));
                }
            }
        }

        public void SendPCWechat(List<MyWeChatGroupFormInfo> groups, bool isAgentShopping)
        {
            if (Hwnd == IntPtr.Zero)
            {
                return;
            }
            foreach (MyWeChatGroupFormInfo group in groups)
            {
                List<string> lines = new List<string> { Header(isAgentShopping) };
                foreach (object data in group.SendListData)
                {
                    lines.Add(Entry(data));
                }
                Append(group.GroupNic, lines);
            }
        }

        public void SendPCWechat_Gradually(List<MyWeChatGroupFormInfo> groups, bool isAgentShopping)
        {
            if (Hwnd == IntPtr.Zero)
            {
                return;
            }
            int most = 0;
            foreach (MyWeChatGroupFormInfo group in groups)
            {
                Append(group.GroupNic, new List<string> { Header(isAgentShopping) });
                most = Math.Max(most, group.SendListData.Count);
            }
            for (int j = 0; j < most; j++)
            {
                foreach (MyWeChatGroupFormInfo group in groups)
                {
                    if (j < group.SendListData.Count)
                    {
                        Append(group.GroupNic, new List<string> { Entry(group.SendListData[j]) });
                    }
                }
            }
        }

        public void SendPCWechat(List<MyWeChatGroupFormInfo> groups, int sleepTime, string sendData, string msg)
        {
            for (int i = 0; i < groups.Count; i++)
            {
                if (Hwnd == IntPtr.Zero)
                {
                    return;
                }
                if (i > 0 && sleepTime > 0)
                {
                    Thread.Sleep(sleepTime);
                }
                List<string> lines = new List<string> { Header(false) };
                if (!string.IsNullOrEmpty(sendData))
                {
                    lines.Add(Entry(sendData));
                }
                if (!string.IsNullOrEmpty(msg))
                {
                    lines.Add(Entry(msg));
                }
                Append(groups[i].GroupNic, lines);
            }
        }

        private static bool ClientRunning()
        {
            string pidFile = Path.Combine(RecordDir, "client.pid");
            int pid;
            if (!File.Exists(pidFile) || !int.TryParse(File.ReadAllText(pidFile).Trim(), out pid))
            {
                return false;
            }
            try
            {
                using (Process.GetProcessById(pid))
                {
                    return true;
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private static string Header(bool isAgentShopping)
        {
            return "---- " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + (isAgentShopping ? " 代购" : string.Empty);
        }

        private static string Entry(object data)
        {
            string s = Convert.ToString(data);
            string ext = Path.GetExtension(s.Trim()).ToLowerInvariant();
            bool image = s.IndexOf('\n') < 0 && !s.Contains("://") && (s.Contains("\\") || s.Contains("/"))
                && (ext == ".jpg" || ext == ".jpeg" || ext == ".png" || ext == ".gif" || ext == ".bmp");
            return image ? "[image] " + s.Trim() : s;
        }

        private void Append(string groupNic, List<string> lines)
        {
            string name = groupNic ?? string.Empty;
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            lock (sync)
            {
                Directory.CreateDirectory(RecordDir);
                File.AppendAllText(Path.Combine(RecordDir, name + ".txt"), string.Join("\n", lines) + "\n", new UTF8Encoding(false));
            }
        }
    }
}
