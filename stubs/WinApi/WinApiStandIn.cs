// Stand-in for the Windows API functions (user32, gdi32) that Synelix.Enterprise.Win32 calls where Windows is not the host: on Windows the real functions answer, elsewhere managed code does.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    internal static class WinApiStandIn
    {
        /// <summary>
        /// True when user32 and gdi32 are there to call.
        /// </summary>
        public static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        [DllImport("user32.dll", EntryPoint = "SetClipboardViewer")]
        private static extern IntPtr NativeSetClipboardViewer(IntPtr hWndNewViewer);

        [DllImport("user32.dll", EntryPoint = "ChangeClipboardChain")]
        private static extern bool NativeChangeClipboardChain(IntPtr hWndNewRemove, IntPtr hWndNewNext);

        /// <summary>
        /// Joins the clipboard viewer chain; without Windows there is no chain, so there is no next
        /// viewer (IntPtr.Zero).
        /// </summary>
        public static IntPtr SetClipboardViewer(IntPtr hWndNewViewer)
        {
            return IsWindows ? NativeSetClipboardViewer(hWndNewViewer) : IntPtr.Zero;
        }

        /// <summary>
        /// Leaves the clipboard viewer chain; without Windows there is no chain to leave.
        /// </summary>
        public static bool ChangeClipboardChain(IntPtr hWndNewRemove, IntPtr hWndNewNext)
        {
            return IsWindows ? NativeChangeClipboardChain(hWndNewRemove, hWndNewNext) : false;
        }

        /// <summary>
        /// Width and height of a single line of text in the font, in pixels, as GetTextExtentPoint32
        /// gives them (no padding added).
        /// </summary>
        public static Size GetTextExtent(Font F, string s)
        {
            return TextRenderer.MeasureText(s, F, Size.Empty, TextFormatFlags.NoPadding | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }
    }
}
