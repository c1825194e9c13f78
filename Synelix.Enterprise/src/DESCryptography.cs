/*
 * Static DES helpers that encrypt and decrypt strings and files with a key and IV, given either as
 * 8-character ASCII strings, as byte arrays, or taken from the built-in default arrays. The string
 * routines write the text and a line break through a StreamWriter into a CryptoStream. The result
 * is then returned either Base64-encoded or with its bytes read as UTF-16 characters. Each Decrypt
 * overload undoes the encoding of its matching Encrypt and reads back one line. The file routines
 * stream 100-byte chunks between two files through an encryptor or decryptor. Calls share no state
 * other than the two static default arrays.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Synelix.Enterprise
{
	/// <summary>
	/// DESCryptography 使用DES算法实现的加密解密类
	/// </summary>
	public struct DESCryptography
	{
		/// <summary>
		/// Fixed 8-byte key and IV, used by the overloads that take only the text.
		/// </summary>
		private static byte[] _Default_Keys = {0x01,0x02,0x03,0x04,0x05,0x06,0x07,0x08};
		private static byte[] _Default_IVs = {0x08,0x07,0x06,0x05,0x04,0x03,0x02,0x01};		
      
		#region 加解密过程
		/// <summary>
		/// DESEncryptBase64：使用Base64的方式加密字符串
		/// </summary>
		/// <param name="strSouce">要加密的字串</param>
        /// <param name="strKey">加密密钥，由8位字符构成</param>
        /// <param name="strIV">一个加密向量，由8位字符构成</param>
		/// <returns>Base64编码的加密字符串</returns>
        public static string DESEncryptBase64(string strSouce, string strKey, string strIV)
		{
            // ASCII turns each character into one byte and replaces non-ASCII characters with '?',
            // so an 8-character string gives the 8-byte key that DES requires.
            byte[] Rgbkey = Encoding.ASCII.GetBytes(strKey);
            byte[] Rgbiv = Encoding.ASCII.GetBytes(strIV);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, des.CreateEncryptor(Rgbkey, Rgbiv), CryptoStreamMode.Write);
            StreamWriter sWriter = new StreamWriter(cStream);
            // WriteLine adds a line break after the text before encryption. The Decrypt side reads
            // the result back with ReadLine, which drops that break, so text containing its own
            // line break comes back only up to that break.
            sWriter.WriteLine(strSouce);
            // Closing the writer flushes it and closes the CryptoStream, which writes the final
            // padded block, so ToArray must come after this. Example: "abc" plus a two-byte line
            // break is 5 bytes, which pads to one 8-byte block and gives 12 Base64 characters.
            sWriter.Close();
			cStream.Close();
			// MemoryStream.ToArray still works after the stream has been closed through the
			// CryptoStream.
			byte[] tmp = mStream.ToArray();
			mStream.Close();
			return Convert.ToBase64String(tmp, 0, tmp.Length);
		}

		/// <summary>
		/// DESEncryptBase64：使用Base64的方式加密字符串
		/// </summary>
		/// <param name="strSouce">要加密的字串</param>
        /// <param name="btKeys">加密密钥，由8位字符构成</param>
        /// <param name="btIVs">一个加密向量，由8位字符构成</param>
		/// <returns>Base64编码的加密字符串</returns>
        public static string DESEncryptBase64(string strSouce, byte[] btKeys, byte[] btIVs)
		{
            // Same steps as the string-key overload, with the key and IV bytes passed in directly.
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, des.CreateEncryptor(btKeys, btIVs), CryptoStreamMode.Write);
            StreamWriter sWriter = new StreamWriter(cStream);
            sWriter.WriteLine(strSouce);
            sWriter.Close();
			cStream.Close();
			byte[] tmp = mStream.ToArray();
			mStream.Close();
			return Convert.ToBase64String(tmp, 0, tmp.Length);
		}

		/// <summary>
		/// DESEncryptBase64：使用Base64的方式加密字符串
		/// </summary>
		/// <param name="strSouce">要加密的字串</param>
		/// <returns>Base64编码的加密字符串</returns>
        public static string DESEncryptBase64(string strSouce)
		{
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            // Uses the static default arrays as the key and IV.
            CryptoStream cStream = new CryptoStream(mStream, des.CreateEncryptor(_Default_Keys, _Default_IVs), CryptoStreamMode.Write);
            StreamWriter sWriter = new StreamWriter(cStream);
            sWriter.WriteLine(strSouce);
            sWriter.Close();
			cStream.Close();
			byte[] tmp = mStream.ToArray();
			mStream.Close();
			return Convert.ToBase64String(tmp, 0, tmp.Length);
		}

		/// <summary>
		/// DESEncrypt：加密字符串
		/// </summary>
		/// <param name="strSouce">要加密的字串</param>
        /// <param name="strKey">加密密钥，由8位字符构成</param>
        /// <param name="strIV">一个加密向量，由8位字符构成</param>
		/// <returns>加密后的字符</returns>
        public static string DESEncrypt(string strSouce, string strKey, string strIV)
		{
            byte[] Rgbkey = Encoding.ASCII.GetBytes(strKey);
            byte[] Rgbiv = Encoding.ASCII.GetBytes(strIV);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, des.CreateEncryptor(Rgbkey, Rgbiv), CryptoStreamMode.Write);
            StreamWriter sWriter = new StreamWriter(cStream);
            sWriter.WriteLine(strSouce);
            sWriter.Close();
			cStream.Close();
			byte[] tmp = mStream.ToArray();
			mStream.Close();
			// The ciphertext bytes are read as UTF-16 code units, two bytes per character, so 8
			// bytes of ciphertext become 4 characters; DESDecrypt turns them back into bytes with
			// the same encoding.
			return Encoding.Unicode.GetString(tmp);
		}

		/// <summary>
		/// DESEncrypt：加密字符串
		/// </summary>
		/// <param name="strSouce">要加密的字串</param>
        /// <param name="btKeys">加密密钥，由8位字符构成</param>
        /// <param name="btIVs">一个加密向量，由8位字符构成</param>
		/// <returns>加密后的字符</returns>
        public static string DESEncrypt(string strSouce, byte[] btKeys, byte[] btIVs)
		{
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, des.CreateEncryptor(btKeys, btIVs), CryptoStreamMode.Write);
            StreamWriter sWriter = new StreamWriter(cStream);
            sWriter.WriteLine(strSouce);
            sWriter.Close();
			cStream.Close();
			byte[] tmp = mStream.ToArray();
			mStream.Close();
			return Encoding.Unicode.GetString(tmp);
		}

		/// <summary>
		/// DESEncrypt：使用系统内部密钥加密字符串
		/// </summary>
		/// <param name="strSouce">要加密的字串</param>
		/// <returns>加密后的字符串</returns>
        public static string DESEncrypt(string strSouce)
		{
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, des.CreateEncryptor(_Default_Keys, _Default_IVs), CryptoStreamMode.Write);
            StreamWriter sWriter = new StreamWriter(cStream);
            sWriter.WriteLine(strSouce);
            sWriter.Close();
			cStream.Close();
			byte[] tmp = mStream.ToArray();
			mStream.Close();
			return Encoding.Unicode.GetString(tmp);
		}

		public static string DESDecryptBase64(string strSouce, string strKey, string strIV)
		{
			byte[] Rgbkey = Encoding.ASCII.GetBytes(strKey);
			byte[] Rgbiv = Encoding.ASCII.GetBytes(strIV);
			
			// Malformed Base64 makes FromBase64String throw before any decryption starts.
			byte[] tmp = Convert.FromBase64String(strSouce);
			DESCryptoServiceProvider des=new DESCryptoServiceProvider();
			MemoryStream mStream=new MemoryStream(tmp);
             // In Read mode the CryptoStream decrypts as the reader pulls bytes. A wrong key or
             // damaged data usually fails the padding check on the final block and throws.
             CryptoStream cStream=new CryptoStream(mStream, des.CreateDecryptor(Rgbkey, Rgbiv), CryptoStreamMode.Read);
			 StreamReader sReader=new StreamReader(cStream);
			// Only the first line of the decrypted text is returned, without its line break.
			// Example: encrypting an empty string stores only the line break, so decrypting it
			// returns an empty string.
			string sResult=sReader.ReadLine();
			sReader.Close();
			cStream.Close();
			mStream.Close();
			return sResult;
		}

		public static string DESDecryptBase64(string strSouce, byte[] btKeys, byte[] btIVs)
		{
			byte[] tmp = Convert.FromBase64String(strSouce);
			DESCryptoServiceProvider des=new DESCryptoServiceProvider();
			MemoryStream mStream=new MemoryStream(tmp);
             CryptoStream cStream=new CryptoStream(mStream, des.CreateDecryptor(btKeys, btIVs), CryptoStreamMode.Read);
			 StreamReader sReader=new StreamReader(cStream);
			string sResult=sReader.ReadLine();
			sReader.Close();
			cStream.Close();
			mStream.Close();
			return sResult;
		}

		public static string DESDecryptBase64(string strSouce)
		{
			byte[] tmp = Convert.FromBase64String(strSouce);
			DESCryptoServiceProvider des=new DESCryptoServiceProvider();
			MemoryStream mStream=new MemoryStream(tmp);
             CryptoStream cStream=new CryptoStream(mStream, des.CreateDecryptor(_Default_Keys, _Default_IVs), CryptoStreamMode.Read);
			 StreamReader sReader=new StreamReader(cStream);
			string sResult=sReader.ReadLine();
			sReader.Close();
			cStream.Close();
			mStream.Close();
			return sResult;
        }

        public static string DESDecrypt(string strSouce, string strKey, string strIV)
        {
            byte[] Rgbkey = Encoding.ASCII.GetBytes(strKey);
            byte[] Rgbiv = Encoding.ASCII.GetBytes(strIV);

            // Turns the string back into bytes with the same UTF-16 encoding that DESEncrypt used,
            // and decrypts those bytes.
            byte[] tmp = Encoding.Unicode.GetBytes(strSouce);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream(tmp);
            CryptoStream cStream = new CryptoStream(mStream, des.CreateDecryptor(Rgbkey, Rgbiv), CryptoStreamMode.Read);
            StreamReader sReader = new StreamReader(cStream);
            string sResult = sReader.ReadLine();
            sReader.Close();
            cStream.Close();
            mStream.Close();
            return sResult;
        }

        public static string DESDecrypt(string strSouce, byte[] btKeys, byte[] btIVs)
        {
            byte[] tmp = Encoding.Unicode.GetBytes(strSouce);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream(tmp);
            CryptoStream cStream = new CryptoStream(mStream, des.CreateDecryptor(btKeys, btIVs), CryptoStreamMode.Read);
            StreamReader sReader = new StreamReader(cStream);
            string sResult = sReader.ReadLine();
            sReader.Close();
            cStream.Close();
            mStream.Close();
            return sResult;
        }

        public static string DESDecrypt(string strSouce)
        {
            byte[] tmp = Encoding.Unicode.GetBytes(strSouce);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            MemoryStream mStream = new MemoryStream(tmp);
            CryptoStream cStream = new CryptoStream(mStream, des.CreateDecryptor(_Default_Keys, _Default_IVs), CryptoStreamMode.Read);
            StreamReader sReader = new StreamReader(cStream);
            string sResult = sReader.ReadLine();
            sReader.Close();
            cStream.Close();
            mStream.Close();
            return sResult;
        }
		#endregion

      #region 加解密文件

		#region 加密文件
		private static void EncryptData(String FileSource, String FileDesc, byte[] desKey, byte[] desIV)
		{
			// The source is opened read-only and must exist; the destination is created if it is
			// missing.
			FileStream fsr=new FileStream(FileSource,FileMode.Open,FileAccess.Read);
			FileStream fsw=new FileStream(FileDesc,FileMode.OpenOrCreate,FileAccess.Write);
			// OpenOrCreate does not shorten an existing file, so the length is reset to leave none
			// of an older, longer file's trailing bytes.
			fsw.SetLength(0);
			byte[] bytArrayInput=new Byte[100];
			long lngBytesWritten=0;
			long lngFileLength=fsr.Length;
			int intBytesRead;
			DES desEncrypt=new DESCryptoServiceProvider();
			CryptoStream cs=new CryptoStream(fsw,desEncrypt.CreateEncryptor(desKey,desIV),CryptoStreamMode.Write);
			// Copies in chunks of up to 100 bytes until the bytes read reach the source length
			// taken at open.
			while(lngBytesWritten<lngFileLength)
			{
				intBytesRead=fsr.Read(bytArrayInput,0,100);
				cs.Write(bytArrayInput,0,intBytesRead);
				lngBytesWritten+=(long)intBytesRead;
			}
			// Closing the CryptoStream writes the final padded block and also closes the
			// destination stream.
			cs.Close();
			fsw.Close();
			fsr.Close();
		}
		private static void EncryptData(String FileSource, String FileDesc, string desKey, string desIV)
		{
			// Same as the byte-array overload once the key and IV strings are turned into bytes
			// with ASCII.
			byte[] Rgbkey = Encoding.ASCII.GetBytes(desKey);
			byte[] Rgbiv = Encoding.ASCII.GetBytes(desIV);
			FileStream fsr=new FileStream(FileSource,FileMode.Open,FileAccess.Read);
			FileStream fsw=new FileStream(FileDesc,FileMode.OpenOrCreate,FileAccess.Write);
			fsw.SetLength(0);
			byte[] bytArrayInput=new Byte[100];
			long lngBytesWritten=0;
			long lngFileLength=fsr.Length;
			int intBytesRead;
			DES desEncrypt=new DESCryptoServiceProvider();
			CryptoStream cs=new CryptoStream(fsw,desEncrypt.CreateEncryptor(Rgbkey,Rgbiv),CryptoStreamMode.Write);
			while(lngBytesWritten<lngFileLength)
			{
				intBytesRead=fsr.Read(bytArrayInput,0,100);
				cs.Write(bytArrayInput,0,intBytesRead);
				lngBytesWritten+=(long)intBytesRead;
			}
			cs.Close();
			fsw.Close();
			fsr.Close();
		}
		#endregion

		#region 解密文件
		private static void DecryptData(String inName, String outName, byte[] desKey, byte[] desIV)
		{
			//建立输入输出对象
			FileStream fin=new FileStream(inName,FileMode.Open,FileAccess.Read);
			FileStream fout=new FileStream(outName,FileMode.OpenOrCreate,FileAccess.Write);
			fout.SetLength(0);
			//创建块
			byte[] bytArrayInput=new Byte[100];
			long lngBytesWritten=0;
			long lngFileLength=fin.Length;
			int intBytesRead;
			//创建数据加密标准（DES）的加密对象的新实例。
			DES desEncrypt=new DESCryptoServiceProvider();
			// Decryption runs in Write mode: ciphertext chunks go into the CryptoStream and
			// plaintext goes out to the output file. The padding is checked and removed when the
			// stream is closed.
			CryptoStream cs=new CryptoStream(fout,desEncrypt.CreateDecryptor(desKey,desIV),CryptoStreamMode.Write);
			while(lngBytesWritten<lngFileLength)
			{
				intBytesRead=fin.Read(bytArrayInput,0,100);
				cs.Write(bytArrayInput,0,intBytesRead);
				lngBytesWritten+=(long)intBytesRead;
			}
			cs.Close();
			fout.Close();
			fin.Close();
		}
		private static void DecryptData(String inName, String outName, string desKey, string desIV)
		{
			byte[] Rgbkey = Encoding.ASCII.GetBytes(desKey);
			byte[] Rgbiv = Encoding.ASCII.GetBytes(desIV);
			//建立输入输出对象
			FileStream fin=new FileStream(inName,FileMode.Open,FileAccess.Read);
			FileStream fout=new FileStream(outName,FileMode.OpenOrCreate,FileAccess.Write);
			fout.SetLength(0);
			//创建块
			byte[] bytArrayInput=new Byte[100];
			long lngBytesWritten=0;
			long lngFileLength=fin.Length;
			int intBytesRead;
			//创建数据加密标准（DES）的加密对象的新实例。
			DES desEncrypt=new DESCryptoServiceProvider();
			CryptoStream cs=new CryptoStream(fout,desEncrypt.CreateDecryptor(Rgbkey,Rgbiv),CryptoStreamMode.Write);
			while(lngBytesWritten<lngFileLength)
			{
				intBytesRead=fin.Read(bytArrayInput,0,100);
				cs.Write(bytArrayInput,0,intBytesRead);
				lngBytesWritten+=(long)intBytesRead;
			}
			cs.Close();
			fout.Close();
			fin.Close();
        }
        #endregion
        #endregion
    }
}
