/*
 * Declares user32 imports and message constants for dragging a window: release the mouse capture,
 * then send WM_SYSCOMMAND with a move command.
 */
using System;
using System.Runtime.InteropServices;

namespace EVTARIX.MyClass
{
    class WinAPI
    {
        [DllImport("user32.DLL")]
        public static extern bool ReleaseCapture();//释放鼠标
        [DllImport("user32.DLL")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int IParam);//发送鼠标按下动作
        [DllImport("user32")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam);
        public const int WM_SYSCOMMAND = 0x0112;//拖动窗体需要的状态
        public const int HTCAPTION = 0x0002;//拖动窗体的处理句柄
        /// <summary>
        /// SC_MOVE plus HTCAPTION is 0xF012, the wParam for a move by caption.
        /// </summary>
        public const int SC_MOVE = 0xF010;

        private const int WM_SETREDRAW = 0x000B;
    }
}
