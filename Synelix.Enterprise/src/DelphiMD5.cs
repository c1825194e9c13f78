/*
 * Wraps four stdcall exports of the native Synelix.Delphi.dll, each taking one string and handing
 * back another through an out pointer. Every public wrapper follows the same sequence. It copies
 * the managed string into unmanaged memory, passes that pointer to the export, and reads the
 * returned pointer back as a managed string. The input buffer is freed in a finally block, so it
 * is released even if the native call or the read throws. Both directions use the platform's Auto
 * character set, so each side sees the same encoding.
 */
using System;

using System.Runtime.InteropServices;
using System.Windows.Forms;
   
namespace Synelix.Enterprise
{
    public static class DelphiMD5
    {
        /// <summary>
        /// These private externs share their names with the public wrappers below. Overload
        /// resolution picks them by the IntPtr/out IntPtr signature.
        /// </summary>
        [DllImport("Synelix.Delphi.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int Get_Delphi_MD5_12(System.IntPtr Source, out IntPtr Dest);
        [DllImport("Synelix.Delphi.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int Get_Delphi_MD5_16(System.IntPtr Source, out IntPtr Dest);
        [DllImport("Synelix.Delphi.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int Get_Delphi_MD5_32(System.IntPtr Source, out IntPtr Dest);
        [DllImport("Synelix.Delphi.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int Get_Delphi_EncryptFile(System.IntPtr Source, out IntPtr Dest);

        public static string Get_Delphi_MD5_12(string Source)
        {
            string str = "";
            // StringToHGlobalAuto allocates a null-terminated copy that stays owned here until
            // FreeHGlobal in the finally block.
            IntPtr Pn0 = System.Runtime.InteropServices.Marshal.StringToHGlobalAuto(Source);
            try
            {
                IntPtr Pn;
                Get_Delphi_MD5_12(Pn0, out Pn);
                // The export's int result is not consulted. The string is built only from what Pn
                // points at.
                str = System.Runtime.InteropServices.Marshal.PtrToStringAuto(Pn);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(Pn0);
            }
            return str;
        }
        public static string Get_Delphi_MD5_16(string Source)
        {
            string str = "";
            IntPtr Pn0 = System.Runtime.InteropServices.Marshal.StringToHGlobalAuto(Source);
            try
            {
                IntPtr Pn;
                Get_Delphi_MD5_16(Pn0, out Pn);
                 str= System.Runtime.InteropServices.Marshal.PtrToStringAuto(Pn);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(Pn0);
            }
            return str;
        }
        public static string Get_Delphi_MD5_32(string Source)
        {
            string str = "";
            IntPtr Pn0 = System.Runtime.InteropServices.Marshal.StringToHGlobalAuto(Source);
            try
            {
                IntPtr Pn;
                Get_Delphi_MD5_32(Pn0, out Pn);
                str = System.Runtime.InteropServices.Marshal.PtrToStringAuto(Pn);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(Pn0);
            }
            return str;
        }
        public static string Get_Delphi_EncryptFile(string Source)
        {
            string str = "";
            IntPtr Pn0 = System.Runtime.InteropServices.Marshal.StringToHGlobalAuto(Source);
            try
            {
                IntPtr Pn;
                Get_Delphi_EncryptFile(Pn0, out Pn);
                str = System.Runtime.InteropServices.Marshal.PtrToStringAuto(Pn);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(Pn0);
            }
            return str;
        }
    }
}
