using System;

namespace Taobao.Top.Link.Channel
{
    /// <summary>
    /// 通道异常。
    /// </summary>
    public class ChannelException : LinkException
    {
        /// <summary>
        /// 默认的构造方法。
        /// </summary>
        /// <param name="message">异常信息。</param>
        public ChannelException(string message) : base(message)
        {
        }

        /// <summary>
        /// 默认的构造方法。
        /// </summary>
        /// <param name="message">异常信息。</param>
        /// <param name="innerException">内部异常。</param>
        public ChannelException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
