/*
 * Static MD5 helpers that hash the bytes of a string in Encoding.Default and format the digest as
 * hex text.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Synelix.Enterprise
{
    /// <summary>
    /// MD5 的摘要说明：单向加密
    /// </summary>
    public struct MD5Cryptography
    {
        public static string GetMD5_32(string strSource)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            // Encoding.Default depends on the platform and the system code page, so the same
            // string can hash differently on different machines.
            byte[] result = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(strSource));
            StringBuilder sb = new StringBuilder(32);
            for (int i = 0; i < result.Length; i++)
            {
                // Each byte becomes two lowercase hex digits, for example 10 gives "0a", so the
                // 16-byte digest yields 32 characters.
                sb.Append(result[i].ToString("x").PadLeft(2, '0'));
            }
            return sb.ToString();
        }


        /// <summary>
        /// 生成16位大写的Md5签名串
        /// </summary>
        /// <param name="strSource">明文</param>
        /// <returns>密文</returns>
        public static string GetMd5_16(string strSource)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Takes digest bytes 4 through 11 as dash-separated uppercase pairs. Removing the
            // dashes leaves 16 characters, which are the middle of the 32-character hex form.
            string sBase = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(strSource)), 4, 8);
            sBase = sBase.Replace("-", "");
            return sBase;
        }
    }
}
