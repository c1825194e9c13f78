/*
 * Delivers a window message and returns its result, choosing the route by who owns the handle. A
 * handle that belongs to a Windows Forms control in this process goes straight to that control's
 * protected WndProc through reflection. Any other handle goes to the user32 SendMessage call,
 * which blocks until the target window has processed the message.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    /// <summary>
    /// 窗口消息工具类
    /// </summary>
    public static class MessageUtils
    {
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessageNative(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 发送消息到窗口, 等待窗口处理完后返回处理结果。
        /// 本进程的控件直接交给该控件的窗口过程处理; 其他窗口通过系统发送。
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <param name="Msg">消息</param>
        /// <param name="wParam">参数1</param>
        /// <param name="lParam">参数2</param>
        /// <returns>处理结果</returns>
        public static IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam)
        {
            Control control = Control.FromHandle(hWnd);
            if (!object.ReferenceEquals(control, null))
            {
                Message message = Message.Create(hWnd, Msg, wParam, lParam);
                MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic,
                    null, new Type[] { typeof(Message).MakeByRefType() }, null);
                object[] args = new object[] { message };
                wndProc.Invoke(control, args);
                // Message is a struct passed by reference, so WndProc's changes land in the boxed
                // copy held in args, not in the local message; the result must be read back from
                // args[0].
                return ((Message)args[0]).Result;
            }
            return SendMessageNative(hWnd, Msg, wParam, lParam);
        }
    }
}
