using System;

using Synelix.Enterprise;

namespace Synelix.Database
{
    /// <summary>
    /// 数据类型操作类
    /// </summary>
    public static class LicenceType
    {
        /// <summary>
        /// 数据类型枚举类型
        /// </summary>
        public enum DataType
        {

            /// <summary>
            /// 训练版
            /// </summary>
            Training,

            /// <summary>
            /// 许可证
            /// </summary>
            Licence
        }

        /// <summary>
        /// 将数据类型转换为表示字符串
        /// </summary>
        /// <param name="dt">需要转换的数据类型</param>
        /// <returns>表达数据类型的字符串</returns>
        public static string ToLocal(DataType dt)
        {
            // Every value other than Training, including undefined casts, gets the registered
            // label.
            switch (dt)
            {
                case DataType.Training:
                    return "试用版";

                default:
                    return "注册版";
            }
        }

        /// <summary>
        /// 检查没有加入计算机CPU的序列号和验证码知否吻合
        /// </summary>
        /// <param name="ACode">单位代码</param>
        /// <param name="AName">单位名全称</param>
        /// <param name="ACheckCode">验证码</param>
        /// <returns>验证码是否吻合</returns>
        public static bool CheckLicenceWithoutCPU(string ACode, string AName, string ACheckCode)
        {
            // Short-circuits so null or whitespace-only code or name returns false before hashing.
            // Blank input never matches, whatever ACheckCode holds.
            return (ACode != null) && (ACode.Trim().Length > 0)
                && (AName != null) && (AName.Trim().Length > 0)
                && MD5Cryptography.GetMD5_32(ACode + AName) == ACheckCode;
        }

        /// <summary>
        /// 检查加入计算机CPU的序列号和验证码知否吻合
        /// </summary>
        /// <param name="ACode">单位代码</param>
        /// <param name="AName">单位名全称</param>
        /// <param name="ACheckCode">验证码</param>
        /// <returns>验证码是否吻合</returns>
        public static bool CheckLicenceWithCPU(string ACode, string AName, string ACheckCode)
        {
            // The result depends on the local machine, so a code made for one machine fails on
            // another.
            string strCPUInfo = SystemTool.GetCPUInfo();
            return (ACode != null) && (ACode.Trim().Length > 0)
                && (AName != null) && (AName.Trim().Length > 0)
                && MD5Cryptography.GetMD5_32(ACode + AName + strCPUInfo) == ACheckCode;
        }

        /// <summary>
        /// 取得不加入计算机CPU的代码
        /// </summary>
        /// <param name="ACode">单位代码</param>
        /// <param name="AName">单位名全称</param>
        /// <returns>验证码</returns>
        public static string GetCheckCodeWithoutCPU(string ACode, string AName)
        {
            // Has no blank check. A null argument concatenates as an empty string.
            return MD5Cryptography.GetMD5_32(ACode + AName);
        }

        /// <summary>
        /// 取得加入计算机CPU的代码
        /// </summary>
        /// <param name="ACode">单位代码</param>
        /// <param name="AName">单位名全称</param>
        /// <returns>验证码</returns>
        public static string GetCheckCodeWithCPU(string ACode, string AName)
        {
            // A null argument throws NullReferenceException here. Blank input returns an empty
            // string instead of a hash.
            if ((ACode.Trim().Length == 0) || (AName.Trim().Length == 0))
            {
                return "";
            }
            else
            {
                string strCPUInfo = SystemTool.GetCPUInfo();
                return MD5Cryptography.GetMD5_32(ACode + AName + strCPUInfo);
            }
        }

        /// <summary>
        /// 直接产生注册码
        /// </summary>
        /// <param name="ACode">单位代码</param>
        /// <param name="AName">单位名全称</param>
        /// <param name="CPUID">计算机cpu编号</param>
        /// <returns>产生的注册码</returns>
        public static string GetLicenceCode(string ACode, string AName, string CPUID)
        {
            // Takes the CPU ID as an argument so a code can be produced for another machine. It
            // equals GetCheckCodeWithCPU when CPUID is that machine's SystemTool.GetCPUInfo()
            // value.
            return MD5Cryptography.GetMD5_32(ACode + AName + CPUID);
        }
    }
}
