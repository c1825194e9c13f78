/*
 * Collects Win32 interop used by the UI layer: DC and GDI object calls, sound flags, dynamic DLL
 * loading, caret control and window helpers. Managed wrappers sit over private externs. Some
 * checks, such as WinApiStandIn.IsWindows, hand work to WinApiStandIn instead of calling the
 * native API. The text-measuring overloads layer on each other: Graphics versions borrow an HDC,
 * and the width and height helpers read one field of GetTextExtent's result.
 */
using System;
using System.Text;

using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
namespace Synelix.Enterprise
{
    //音频参数, 都来自网络 
    public static class Win32
    {
        /// <summary>
        /// These SND_ flags are OR-ed together into PlaySound's dwFlags. For example, SND_FILENAME
        /// | SND_ASYNC is 131073.
        /// </summary>
        public const int SND_SYNC = 0;
        public const int SND_ASYNC = 1;
        public const int SND_NODEFAULT = 2;
        public const int SND_MEMORY = 4;
        public const int SND_LOOP = 8;
        public const int SND_NOSTOP = 16;
        public const int SND_NOWAIT = 8192;
        public const int SND_ALIAS = 65536;
        public const int SND_ALIAS_ID = 1114112;
        public const int SND_FILENAME = 131072;
        public const int SND_RESOURCE = 262148;
        public const int SND_PURGE = 64;
        public const int SND_APPLICATION = 128;

        [DllImport("kernel32.dll")] 
        public static extern IntPtr LoadLibrary(string FileName);

        [DllImport("kernel32.dll")] 
        public static extern IntPtr GetProcAddress(IntPtr Module,string ProcName);

        [DllImport("kernel32.dll")] 
        public static extern void  FreeLibrary(IntPtr Module);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr CreateDC(string lpszDriver, string lpszDeviceName, string lpszOutput, IntPtr devMode);

        [DllImport("User32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd,IntPtr hDC);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hwnd);

        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc,IntPtr objectHandle);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr objectHandle);

        [DllImport("gdi32")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc,int nWidth,int nHeight);

        [DllImport("user32.dll")]
        public extern static IntPtr GetWindowDC(IntPtr hWnd);

        /// <summary>
        /// Returns null when the export is not found. Otherwise t must be a delegate type whose
        /// signature matches the export, or the returned delegate will misbehave when called.
        /// </summary>
        public static Delegate GetAddress(IntPtr Module, string ProcName, Type t)
        {
            IntPtr P = GetProcAddress(Module, ProcName);
            if (P == IntPtr.Zero)
            {
                return null;
            }
            else
            {
                return System.Runtime.InteropServices.Marshal.GetDelegateForFunctionPointer(P, t);
            }
        }

        [DllImport("Synelix.Delphi.dll", EntryPoint = "GetFontNameByFontFile", CallingConvention = CallingConvention.StdCall)] 
        public static extern int _GetFontNameByFontFile(IntPtr fontpath, out IntPtr  PFontName);

        public static string GetFontNameByFontFile(string fontpath)
        {
            // Synelix.Delphi.dll is not available; its font-name function is stood in for by
            // managed code that reads the font file's name table.
            return Synelix.Delphi.DelphiFontName.GetFontNameByFontFile(fontpath);
        }

        [DllImport("Synelix.Delphi.dll", EntryPoint = "Delphi_ZipData2RawData", CallingConvention = CallingConvention.StdCall)]
        public static extern int _Delphi_ZipData2RawData(System.Object Source, out System.Object Dest);

        public static int Delphi_ZipData2RawData(System.Object Source, out System.Object Dest)
        {
            return _Delphi_ZipData2RawData(Source, out Dest);
        }


        [DllImport("user32.dll", SetLastError = true)]
        public static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        /// <summary>
        /// Recursion climbs Parent to the root. A button on a panel on a form yields the form. A
        /// control with no parent yields null unless it is itself a Form.
        /// </summary>
        public static Form GetTopForm(Control ctrl)
        {
            if (ctrl != null)
            {
                Control c = ctrl;
                if (c.Parent == null)
                {
                    if (c is Form)
                        return (c as Form);
                }
                else
                    return GetTopForm(c.Parent);
            }
            return null;
        }

        /// <summary>
        /// Works like GetTopForm but returns the form's Handle. Reading Handle can create the
        /// window, and any exception there or in the climb yields IntPtr.Zero.
        /// </summary>
        public static IntPtr GetTopFormHandle(Control ctrl)
        {
            try
            {
                if (ctrl != null)
                {
                    Control c = ctrl;
                    if (c.Parent == null)
                    {
                        if (c is Form)
                            return c.Handle;//c.GetTopLevel()用这个函数会返回所有的FORM，只要找底层的
                    }
                    else
                        return GetTopFormHandle(c.Parent);
                }
                return System.IntPtr.Zero;
            }
            catch
            {
                return System.IntPtr.Zero;
            }
        }

        //关闭进程
        public static void KillProcess(string ProcessName)
        {
            // The name has no ".exe" and matches every running instance. CloseMainWindow returns
            // false when there is no main window to ask, and only then is Kill used. Any failure
            // is rethrown with an empty message, and the cause is kept as InnerException.
            Process myprocess = new Process();
            try
            {
                foreach (Process thisporc in Process.GetProcessesByName(ProcessName))
                {
                    if (thisporc.CloseMainWindow() == false)
                    {
                        thisporc.Kill();
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("",e);
            }
        }
                
        /// <summary>
        /// The layout of two 32-bit ints matches the Win32 SIZE structure that GetTextExtentPoint32
        /// fills in.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct TextExtent {
            public int Width;
            public int Height;
        }

        /// <summary>
        /// No CharSet is named, so s is marshalled as ANSI.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GetTextExtentPoint32")]
        private extern static int GetTextExtent(IntPtr HDC, String s, int length, IntPtr sz);

        /// <summary>
        /// 获取文本宽度高度
        /// </summary>
        /// <param name="HDC"></param>
        /// <param name="F"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public static Size GetTextExtent(IntPtr HDC,Font F, string s) {
            if (!WinApiStandIn.IsWindows) return WinApiStandIn.GetTextExtent(F, s);
            TextExtent R = new TextExtent();
            R.Width = 0;R.Height = 0;
            //Use the passed font
            IntPtr oldfont, newfont;
            newfont = F.ToHfont();
            oldfont = SelectObject(HDC, newfont);
            //Marshal the Struc we'll use for the API call
            int iSize = Marshal.SizeOf(R);
            IntPtr ip = Marshal.AllocHGlobal(iSize);
            try {
                Marshal.StructureToPtr(R, ip, false);
                byte[] ba = System.Text.Encoding.Default.GetBytes(s);
                // The length passed is the byte count of s under Encoding.Default. For plain ASCII
                // such as "Hello" that is 5.
                int ret = GetTextExtent(HDC, s, ba.Length, ip);
                if (ret!=0)//Sucess
                {
                    //marshal ptr to struc
                    R = (TextExtent)Marshal.PtrToStructure(ip, typeof(TextExtent));
                    return new Size(R.Width,R.Height);
                }
                else//UhOh, error
                {
                    return new Size(0,0);
                }
            } finally {
                SelectObject(HDC, oldfont);
                DeleteObject(newfont);
                Marshal.FreeHGlobal(ip);
            }
        }


        /// <summary>
        /// 获取参数文本宽度高度
        /// </summary>
        /// <param name="g"></param>
        /// <param name="F"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        public static Size GetTextExtent(Graphics g, Font F, string s)
        {
            // GetHdc locks g, so ReleaseHdc must run before g is used for drawing again.
            IntPtr HDC = g.GetHdc();
            Size S = GetTextExtent(HDC, F, s);
            g.ReleaseHdc();
            return S;
        }

        //不推荐使用
        public static int GetTextHeight(IntPtr HDC, Font f, string s)
        {
            return GetTextExtent(HDC, f, s).Height;
        }
        //不推荐使用
        public static int GetTextHeight(Graphics g, Font f, string s)
        {
            IntPtr HDC = g.GetHdc();
            int n = GetTextHeight(HDC, f, s);
            g.ReleaseHdc();
            return n;
        }

        //不推荐使用
        public static int GetTextWidth(IntPtr HDC, Font f, string s)
        {
            return GetTextExtent(HDC, f, s).Width;
        }
        //不推荐使用
        public static int GetTextWidth(Graphics g, Font f, string s)
        {
            IntPtr HDC = g.GetHdc();
            int n = GetTextWidth(HDC, f, s);
            g.ReleaseHdc();
            return n;
        }


        /// <summary>
        /// Clipboard viewer registration goes through WinApiStandIn rather than user32.
        /// </summary>
        public static IntPtr SetClipboardViewer(IntPtr hWndNewViewer) { return WinApiStandIn.SetClipboardViewer(hWndNewViewer); }
        public static bool ChangeClipboardChain(IntPtr hWndNewRemove,IntPtr hWndNewNext) { return WinApiStandIn.ChangeClipboardChain(hWndNewRemove, hWndNewNext); }

        [DllImport("user32.dll")]
        private static extern bool CreateCaret(IntPtr hWnd, IntPtr hBitmap, int nWidth, int nHeight);
        public static bool CreateCaret(Control c,int nWidth, int nHeight)
        {
            // IntPtr.Zero as the bitmap asks for a solid caret of the given size.
            return (CreateCaret(c.Handle,IntPtr.Zero, nWidth, nHeight));
        }

        public static bool CreateCaret(Control c, Bitmap b, int nWidth, int nHeight)
        {
            // GetHbitmap creates a new GDI bitmap from b for the caret.
            return (CreateCaret(c.Handle,b.GetHbitmap(), nWidth, nHeight));
        }

        [DllImport("user32.dll")]
        private extern static bool ShowCaret(IntPtr hWnd);
        public static bool ShowCaret(Control c, int nWidth, int nHeight)
        {
            return (ShowCaret(c.Handle));
        }

        [DllImport("user32.dll")]
        private extern static bool HideCaret(IntPtr hWnd);
        public static bool HideCaret(Control c)
        {
            return (HideCaret(c.Handle));
        }

        [DllImport("user32.dll")]
        private extern static bool SetCaretPos(int x, int y);
        /// <summary>
        /// P is in client coordinates of the window that owns the caret.
        /// </summary>
        public static bool SetCaretPos(Point P)
        {
            return (SetCaretPos(P.X, P.Y));
        }

        [DllImport("user32.dll")]
        public static extern bool DestroyCaret();

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("gdi32.dll")]
        public extern static int GetPixel(IntPtr hdc, Point p);
        [DllImport("gdi32.dll", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
        public extern static int BitBlt(IntPtr hDestDC, int x, int y, int nWidth, int nHeight, IntPtr hSourceDC, int xSrc, int ySrc, int dwRop);

        /// <summary>
        /// Mouse capture is released first so the system move loop can take the mouse. The message
        /// then carries SC_MOVE + HTCAPTION = 0xF010 + 0x0002 = 0xF012, which starts a move as if
        /// the window's caption had been grabbed.
        /// </summary>
        public static void MoveWindow(IntPtr Wnd)
        {
            ReleaseCapture();
            int WM_SYSCOMMAND = 0x0112;
            int SC_MOVE = 0xF010;
            int HTCAPTION = 0x0002;
            MessageUtils.SendMessage(Wnd, WM_SYSCOMMAND, (IntPtr)(SC_MOVE + HTCAPTION), (IntPtr)0);
        }

        /// <summary>
        /// Blocks the calling thread. On the UI thread this freezes painting and input for the
        /// whole duration.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int Sleep(int milliseconds);

        [DllImport("kernel32.dll")]
        private static extern int Beep(int dwFreq, int dwDuration);



        //WINAPI   PlaySound  play   a   .wav   sound   file
        [DllImport("winmm.dll")]
        public static extern int PlaySound(String lpxzName, IntPtr hModul, int dwFlags);
    }
}
