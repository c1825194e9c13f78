/*
 * Thin wrappers over the card reader's native library. One method loads the module handle and one
 * frees it, while the others resolve an exported function by name from that handle and call it.
 * The read wrapper fills a CardInfo from the native PTCardInfo and a photo file. Each call
 * resolves its entry point afresh and throws when the export cannot be found. Reader status comes
 * back as a Boolean result and, for reads, as a message chosen from the native return code.
 */
using System;

namespace Synelix.CardII
{
    public static class PTCardUtils
    {
        private const string PT_API_Name = "cardapi2.dll";
        private const string PT_OpenPort_Name = "OpenCardReader";
        private const string PT_ClosePort_Name = "CloseCardReader";
        private const string PT_ResetPort_Name = "ResetCardReader";
        private const string PT_ReadBaseMsg_Name = "GetPersonMsgW";

        /// <summary>
        /// Ini file name that Reader combines with the application path to store its port setting.
        /// </summary>
        public const string PT_ConfigFile_Name = "CardII.ini";

        private const string MSG_Library_Load_Failed = "调用动态链接库[{0}]失败!";
        private const string MSG_GetAddress_Failed = "获取函数[{0}]入口地址失败!";

        /// <summary>
        /// Native return codes, where 0 means success. Code 30 has no case of its own in
        /// CardII_ReadBaseMsg, so it gets the default message, as does any unlisted code.
        /// </summary>
        private const int PT_OK = 0;
        private const int PT_OpenFaild = 1;
        private const int PT_Timeout = 2;
        private const int PT_NotFoundCard = 10;
        private const int PT_ReadError = 11;
        private const int PT_CheckError = 20;
        private const int PT_OtherError = 30;
        private const int PT_PhotoError = 40;

        /// <summary>
        /// Throws with the library name when LoadLibrary returns a null handle. Otherwise the
        /// caller owns the handle and releases it through CardII_FreeLibrary.
        /// </summary>
        public static IntPtr CardII_LoadLibrary()
        {
            IntPtr LibHandle = Synelix.Enterprise.Win32.LoadLibrary(PT_API_Name);
            if (LibHandle == IntPtr.Zero)
            {
                throw new Exception(String.Format(MSG_Library_Load_Failed, PT_API_Name));
            }
            else
            {
                return LibHandle;
            }
        }

        public static void CardII_FreeLibrary(IntPtr HD)
        {
            Synelix.Enterprise.Win32.FreeLibrary(HD);
        }

        /// <summary>
        /// Passes the port's numeric value, such as 3 for COM03 or 1001 for USB01, together with a
        /// fixed flag of 4. Only a zero return counts as success.
        /// </summary>
        public static Boolean CardII_OpenPort(IntPtr HD, Int32 iPort)
        {
            PT_OpenPort Func = (PT_OpenPort)Synelix.Enterprise.Win32.GetAddress(HD, PT_OpenPort_Name, typeof(PT_OpenPort));
            if (Func == null)
            {
                throw new Exception(String.Format(MSG_GetAddress_Failed, PT_OpenPort_Name));
            }
            Int32 nRet = Func(iPort, 4);
            return nRet == PT_OK;
        }

        /// <summary>
        /// Returns true only when the native close returns 0; a missing entry point throws instead
        /// of returning false.
        /// </summary>
        public static Boolean CardII_ClosePort(IntPtr HD)
        {
            PT_ClosePort Func = (PT_ClosePort)Synelix.Enterprise.Win32.GetAddress(HD, PT_ClosePort_Name, typeof(PT_ClosePort));
            if (Func == null)
            {
                throw new Exception(String.Format(MSG_GetAddress_Failed, PT_ClosePort_Name));
            }
            Int32 nRet = Func();
            return nRet == PT_OK;
        }

        /// <summary>
        /// Same lookup-and-call pattern as CardII_ClosePort, for the reset entry point.
        /// </summary>
        public static Boolean CardII_ResetPort(IntPtr HD)
        {
            PT_ResetPort Func = (PT_ResetPort)Synelix.Enterprise.Win32.GetAddress(HD, PT_ResetPort_Name, typeof(PT_ResetPort));
            if (Func == null)
            {
                throw new Exception(String.Format(MSG_GetAddress_Failed, PT_ResetPort_Name));
            }
            Int32 nRet = Func();
            return nRet == PT_OK;
        }

        /// <summary>
        /// Returns true with a filled Info only when the native read returns 0. Otherwise Info
        /// stays a new, empty CardInfo and Msg holds a text for the return code. A missing export
        /// still throws.
        /// </summary>
        public static Boolean CardII_ReadBaseMsg(IntPtr HD, out CardInfo Info, out string Msg)
        {
            Boolean Result = false;
            Info = new CardInfo();
            PTCardInfo PTInfo = new PTCardInfo();
            Msg = "";
            PT_ReadBaseMsg Func = (PT_ReadBaseMsg)Synelix.Enterprise.Win32.GetAddress(HD, PT_ReadBaseMsg_Name, typeof(PT_ReadBaseMsg));
            if (Func == null)
            {
                throw new Exception(String.Format(MSG_GetAddress_Failed, PT_ReadBaseMsg_Name));
            }

            // Every read writes its photo to the same Photo.bmp beside the application. The previous
            // one is removed first, so a read that writes no photo leaves Photo null.
            String PhotoFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Photo.bmp");
            System.IO.File.Delete(PhotoFile);
            int iRet = Windows32.GetPersonMsgW(ref PTInfo, PhotoFile);
            if (iRet == PT_OK)
            {
                Info.Name = PTInfo.Name;
                Info.Gender = PTInfo.GenderCode;
                Info.Nation = PTInfo.NationCode;
                Info.Birthday = PTInfo.Birthday;
                Info.Address = PTInfo.Address;
                // A lowercase letter in the number, such as a trailing x, is stored upper-cased as
                // X.
                Info.IDCardNo = PTInfo.IDCardNo.ToUpper();
                Info.GrantDepartment = PTInfo.GrantDepartment;
                Info.StartDate = PTInfo.StartDate;
                Info.ExpiryDate = PTInfo.ExpiryDate;
                if (System.IO.File.Exists(PhotoFile))
                {
                    // Image.FromFile keeps the file locked until the image is disposed, so
                    // disposing it here lets the next read delete Photo.bmp. The photo is stored
                    // re-encoded as JPEG, not as the bitmap file's bytes.
                    System.Drawing.Image Image = System.Drawing.Image.FromFile(PhotoFile);
                    Info.Photo = Enterprise.ConvertTool.ToBytes(Image, System.Drawing.Imaging.ImageFormat.Jpeg);
                    Image.Dispose();
                    Image = null;
                    GC.Collect();
                }
                Result= true;
            }
            else
            {
                switch (iRet)
                {
                    case PT_OpenFaild:
                        Msg = "端口打开失败!";
                        break;
                    case PT_Timeout:
                        Msg = "数据传输超时!";
                        break;
                    case PT_NotFoundCard:
                        Msg = "需要重新放卡!";
                        break;
                    case PT_ReadError:
                        Msg = "读卡操作失败!";
                        break;
                    case PT_CheckError:
                        Msg = "自检失败!";
                        break;
                    case PT_PhotoError:
                        Msg = "相片解码失败!";
                        break;
                    default:
                        Msg = "其他错误!";
                        break;
                }
            }
            return Result;
        }
    }
}
