/*
 * Data shapes for the card reader. PTCardInfo mirrors the native buffer filled by GetPersonMsgW,
 * CardInfo holds the strings copied out of it, and PersonInfo holds the display-ready values
 * CardIIUtils derives from CardInfo. The delegates type the exports looked up by name, while
 * Windows32 binds the read export directly.
 */
using System;
using System.Runtime.InteropServices;

namespace Synelix.CardII
{
    /// <summary>
    /// Gender and Nation are filled from the native GenderCode and NationCode fields, not from the
    /// text fields of the same name.
    /// </summary>
    public struct CardInfo
    {
        public string Name;
        public string Gender;
        public string Nation;
        public string Birthday;
        public string Address;
        public string IDCardNo;
        public string GrantDepartment;
        public string StartDate;
        public string ExpiryDate;
        public object Photo;
    }

    /// <summary>
    /// Each field is an inline, fixed-length UTF-16 array of SizeConst characters. Field order and
    /// sizes therefore set the byte offsets the native read writes to, and changing either shifts
    /// every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode, Pack = 4)]
    public struct PTCardInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string Name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
        public string Gender;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string Nation;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string Birthday;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
        public string Address;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string IDCardNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string GrantDepartment;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string StartDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string ExpiryDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
        public string GenderCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string NationCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 36)]
        public string AppendMsg;
    }

    /// <summary>
    /// Gender is 1, 0 or 2 as remapped by CardInfo2PersonInfo. Birthday, Start and Expiry keep the
    /// raw card strings next to their parsed DateTime fields.
    /// </summary>
    public struct PersonInfo
    {
        public string Name;
        public Int32 Gender;
        public string GenderName;
        public Int32 Nation;
        public string NationName;
        public DateTime Birthdate;
        public string Birthday;
        public string Address;
        public string IDCardNo;
        public string GrantDepartment;
        public string Start;
        public string Expiry;
        public DateTime StartDate;
        public DateTime ExpiryDate;
        public object Photo;
    }

    public delegate Int32 PT_OpenPort(Int32 iPort, Int32 iFlag);
    public delegate Int32 PT_ClosePort();
    public delegate Int32 PT_ResetPort();
    public delegate Int32 PT_ReadBaseMsg(ref PTCardInfo PTInfo, string PhotoFileName);

    public static class Windows32
    {
        [DllImport("cardapi2.dll", EntryPoint = "GetPersonMsgW", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetPersonMsgW(ref PTCardInfo pInfo, string pszImageFile);
    }
}
