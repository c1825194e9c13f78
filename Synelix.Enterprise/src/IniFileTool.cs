using System;

namespace Synelix.Enterprise
{
    /// <summary>
    /// IniFile帮助类
    /// </summary>
    public static class IniFileTool
    {
        #region 读取IniFile

        /// <summary>
        /// 读取IniFile Integer类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static int ReadInteger(string section, string key, int def, string fileName)
        {
            // def is returned when the section or key yields no value, as IniFiles.ReadInteger
            // decides.
            IniFiles iniFile = new IniFiles(fileName);
            int Result = iniFile.ReadInteger(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile String类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static string ReadString(string section, string key, string def, string fileName)
        {
            // A new IniFiles is built per call, so nothing is cached between reads.
            IniFiles iniFile = new IniFiles(fileName);
            string Result = iniFile.ReadString(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile Boolean类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static bool ReadBoolean(string section, string key, bool def, string fileName)
        {
            // The Boolean parsing rules are those of IniFiles.ReadBoolean.
            IniFiles iniFile = new IniFiles(fileName);
            bool Result = iniFile.ReadBoolean(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile DateTime类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static DateTime ReadDateTime(string section, string key, DateTime def, string fileName)
        {
            // The date format is the one IniFiles uses for reading and for WriteDateTime.
            IniFiles iniFile = new IniFiles(fileName);
            DateTime Result = iniFile.ReadDateTime(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile Float类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static float ReadFloat(string section, string key, float def, string fileName)
        {
            // Same float type as ReadSingle. Both are kept so either name can be called.
            IniFiles iniFile = new IniFiles(fileName);
            float Result = iniFile.ReadFloat(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile Single类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static float ReadSingle(string section, string key, float def, string fileName)
        {
            // Returns float, like ReadFloat.
            IniFiles iniFile = new IniFiles(fileName);
            float Result = iniFile.ReadSingle(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile Double类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static double ReadDouble(string section, string key, double def, string fileName)
        {
            // Reads a double through IniFiles, with def as the fallback.
            IniFiles iniFile = new IniFiles(fileName);
            double Result = iniFile.ReadDouble(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile Int16类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static Int16 ReadInt16(string section, string key, Int16 def, string fileName)
        {
            // Range checking for the 16-bit value is left to IniFiles.ReadInt16.
            IniFiles iniFile = new IniFiles(fileName);
            Int16 Result = iniFile.ReadInt16(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile Int32类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static Int32 ReadInt32(string section, string key, Int32 def, string fileName)
        {
            // Same Int32 type as ReadInteger, offered under the type name.
            IniFiles iniFile = new IniFiles(fileName);
            Int32 Result = iniFile.ReadInt32(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile Int64类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static Int64 ReadInt64(string section, string key, Int64 def, string fileName)
        {
            // Reads a 64-bit value, with def as the fallback.
            IniFiles iniFile = new IniFiles(fileName);
            Int64 Result = iniFile.ReadInt64(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile UInt16类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static UInt16 ReadUInt16(string section, string key, UInt16 def, string fileName)
        {
            // Unsigned 16-bit read, delegated to IniFiles.
            IniFiles iniFile = new IniFiles(fileName);
            UInt16 Result = iniFile.ReadUInt16(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile UInt32类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static UInt32 ReadUInt32(string section, string key, UInt32 def, string fileName)
        {
            // Same uint type as ReadUInteger.
            IniFiles iniFile = new IniFiles(fileName);
            UInt32 Result = iniFile.ReadUInt32(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile UInt64类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static UInt64 ReadUInt64(string section, string key, UInt64 def, string fileName)
        {
            // Unsigned 64-bit read, delegated to IniFiles.
            IniFiles iniFile = new IniFiles(fileName);
            UInt64 Result = iniFile.ReadUInt64(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile Char类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static char ReadChar(string section, string key, char def, string fileName)
        {
            // Reads a single character, with def as the fallback.
            IniFiles iniFile = new IniFiles(fileName);
            char Result = iniFile.ReadChar(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile Byte类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static byte ReadByte(string section, string key, byte def, string fileName)
        {
            // Shares its name with the sbyte overload. The type of def selects which one runs.
            IniFiles iniFile = new IniFiles(fileName);
            byte Result = iniFile.ReadByte(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile SByte类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static sbyte ReadByte(string section, string key, sbyte def, string fileName)
        {
            // The sbyte version of ReadByte. Passing an sbyte default selects it.
            IniFiles iniFile = new IniFiles(fileName);
            sbyte Result = iniFile.ReadByte(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile UInteger类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static uint ReadUInteger(string section, string key, uint def, string fileName)
        {
            // Same uint type as ReadUInt32.
            IniFiles iniFile = new IniFiles(fileName);
            uint Result = iniFile.ReadUInteger(section, key, def);
            iniFile = null;
            return Result;
        }

        /// <summary>
        /// 读取IniFile Decimal类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="def">返回默认值</param>
        /// <param name="fileName">文件名</param>
        /// <returns>读取值</returns>
        public static decimal ReadDecimal(string section, string key, decimal def, string fileName)
        {
            // Reads a decimal, with def as the fallback.
            IniFiles iniFile = new IniFiles(fileName);
            decimal Result = iniFile.ReadDecimal(section, key, def);
            iniFile = null;
            return Result;
        }

        #endregion

        #region 写IniFile

        /// <summary>
        /// 写IniFile Integer类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteInteger(string section, string key, int Value, string fileName)
        {
            // Each write opens its own IniFiles for fileName.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteInteger(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile String类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteString(string section, string key, string Value, string fileName)
        {
            // The write goes through IniFiles.WriteString immediately, with no batching.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteString(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile Boolean类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteBoolean(string section, string key, bool Value, string fileName)
        {
            // Stored in the form IniFiles.ReadBoolean expects to read back.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteBoolean(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile DateTime类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteDateTime(string section, string key, DateTime Value, string fileName)
        {
            // Use ReadDateTime with the same IniFiles rules to read the value back.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteDateTime(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile Float类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteFloat(string section, string key, float Value, string fileName)
        {
            // Same float type as WriteSingle.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteFloat(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile Single类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteSingle(string section, string key, float Value, string fileName)
        {
            // Same float type as WriteFloat.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteSingle(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile Double类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteDouble(string section, string key, double Value, string fileName)
        {
            // Writes a double through IniFiles.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteDouble(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile Int16类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteInt16(string section, string key, Int16 Value, string fileName)
        {
            // Writes a 16-bit value.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteInt16(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile Int32类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteInt32(string section, string key, Int32 Value, string fileName)
        {
            // Same Int32 type as WriteInteger.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteInt32(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile Int64类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteInt64(string section, string key, Int64 Value, string fileName)
        {
            // Writes a 64-bit value.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteInt64(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile UInt16类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteUInt16(string section, string key, UInt16 Value, string fileName)
        {
            // Writes an unsigned 16-bit value.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteUInt16(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile UInt32类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteUInt32(string section, string key, UInt32 Value, string fileName)
        {
            // Same uint type as WriteUInteger.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteUInt32(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile UInt64类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteUInt64(string section, string key, UInt64 Value, string fileName)
        {
            // Writes an unsigned 64-bit value.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteUInt64(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile Char类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteChar(string section, string key, char Value, string fileName)
        {
            // Writes a single character.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteChar(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile Byte类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteByte(string section, string key, byte Value, string fileName)
        {
            // Shares its name with the sbyte overload. The argument type selects which one runs.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteByte(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile SByte类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteByte(string section, string key, sbyte Value, string fileName)
        {
            // The sbyte version of WriteByte.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteByte(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile UInteger类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteUInteger(string section, string key, uint Value, string fileName)
        {
            // Same uint type as WriteUInt32.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteUInteger(section, key, Value);
            iniFile = null;
        }

        /// <summary>
        /// 写IniFile Decimal类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="Value">值</param>
        /// <param name="fileName">文件名</param>
        public static void WriteDecimal(string section, string key, decimal Value, string fileName)
        {
            // Writes a decimal value.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.WriteDecimal(section, key, Value);
            iniFile = null;
        }

        #endregion

        #region 删除IniFile

        /// <summary>
        /// 删除IniFile Key类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="key">关键字</param>
        /// <param name="fileName">文件名</param>
        public static void DeleteKey(string section, string key, string fileName)
        {
            // Removes one key from the section, as done by IniFiles.DeleteKey.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.DeleteKey(section, key);
            iniFile = null;
        }

        /// <summary>
        /// 删除IniFile Section类型
        /// </summary>
        /// <param name="section">区域名称</param>
        /// <param name="fileName">文件名</param>
        public static void DeleteSection(string section, string fileName)
        {
            // Removes the whole section with all its keys.
            IniFiles iniFile = new IniFiles(fileName);
            iniFile.DeleteSection(section);
            iniFile = null;
        }

        #endregion
    }
}
