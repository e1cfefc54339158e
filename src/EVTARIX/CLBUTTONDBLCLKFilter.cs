/*
 * Swallows left-button double-click messages (0x0203) before dispatch, once registered as an
 * application message filter.
 */
using System.Windows.Forms;

namespace EVTARIX
{
    /// <summary>
    /// 屏蔽鼠标左键双击消息
    /// </summary>
    public class CLBUTTONDBLCLKFilter : IMessageFilter
    {
        private const int WM_LBUTTONDBLCLK = 0x0203;

        public bool PreFilterMessage(ref Message m)
        {
            // Returning true drops the message; every other message passes through.
            return m.Msg == WM_LBUTTONDBLCLK;
        }
    }
}
