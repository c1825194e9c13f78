/*
 * Keeps an INI file as an in-memory list of its lines, read once in the constructor with the
 * system default encoding, and serves each read and write by scanning that list. IndexOfSection
 * finds a section, EndOfSection bounds it and IndexOfKey finds a key inside those bounds.
 * WriteValue edits the list in place, so comments and unknown lines are kept, and every write or
 * delete saves the whole list to the file at once. Typed readers parse with the invariant culture
 * and return the caller's default when the section, the key or a parsable value is missing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Synelix.Enterprise
{
    /// <summary>
    /// Ini文件读写类: [节]下的"键=值"行; 节名和键名不区分大小写。
    /// 构造时读入文件, 每次写入后立即保存。
    /// </summary>
    public class IniFiles
    {
        /// <summary>
        /// The path is kept as given; Save resolves it to a full path only to find its directory.
        /// </summary>
        private string FFileName;
        /// <summary>
        /// One entry per file line, without line endings; the private helpers pass around positions
        /// in this list.
        /// </summary>
        private List<string> FLines;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="FileName">Ini文件名</param>
        public IniFiles(string FileName)
        {
            FFileName = FileName;
            FLines = new List<string>();
            // For a missing file the list stays empty, and the file is first created by a write.
            if (File.Exists(FFileName))
            {
                FLines.AddRange(File.ReadAllLines(FFileName, Encoding.Default));
            }
        }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            get { return FFileName; }
        }

        #region 内部处理

        private static bool IsSection(string line, out string name)
        {
            // Trimming lets indented headers count. For example, "  [ Main ]  " gives the name
            // "Main", and "[]" gives an empty name.
            string s = line.Trim();
            if (s.StartsWith("[") && s.EndsWith("]"))
            {
                name = s.Substring(1, s.Length - 2).Trim();
                return true;
            }
            name = null;
            return false;
        }

        private int IndexOfSection(string section)
        {
            string name;
            for (int i = 0; i < FLines.Count; i++)
            {
                // The match ignores case, so "main" finds "[MAIN]". The first matching header
                // wins, and a later header with the same name is never read or written.
                if (IsSection(FLines[i], out name) && string.Equals(name, section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        // 节的结束位置(下一节的开始或文件末尾)
        private int EndOfSection(int sectionIndex)
        {
            string name;
            // Returns the index of the next header, or FLines.Count. For example, with a section
            // at 0 and the next header at 4 it returns 4, so the section's lines are 1..3.
            int i = sectionIndex + 1;
            while (i < FLines.Count && !IsSection(FLines[i], out name))
            {
                i++;
            }
            return i;
        }

        private int IndexOfKey(int sectionIndex, string key)
        {
            int end = EndOfSection(sectionIndex);
            for (int i = sectionIndex + 1; i < end; i++)
            {
                string s = FLines[i];
                int p = s.IndexOf('=');
                // p > 0 skips lines that start with '=', which have an empty key. Lines whose
                // first non-space character is ';' are comments. The key is trimmed, so "  Width =
                // 10" matches "width", and the first match in the section wins.
                if (p > 0 && !s.TrimStart().StartsWith(";") &&
                    string.Equals(s.Substring(0, p).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        private bool TryReadValue(string section, string key, out string value)
        {
            value = null;
            int s = IndexOfSection(section);
            if (s < 0)
            {
                return false;
            }
            int k = IndexOfKey(s, key);
            if (k < 0)
            {
                return false;
            }
            string line = FLines[k];
            // The value is everything after the first '=', trimmed, so "Path=a=b" gives "a=b".
            value = line.Substring(line.IndexOf('=') + 1).Trim();
            return true;
        }

        private void WriteValue(string section, string key, string value)
        {
            // Written with no spaces around '='; a null value is written as an empty value.
            string line = key + "=" + (object.ReferenceEquals(value, null) ? "" : value);
            int s = IndexOfSection(section);
            if (s < 0)
            {
                // A new section goes at the end of the file, after a blank line unless the last
                // line is already blank.
                if (FLines.Count > 0 && FLines[FLines.Count - 1].Trim().Length > 0)
                {
                    FLines.Add("");
                }
                FLines.Add("[" + section + "]");
                FLines.Add(line);
            }
            else
            {
                int k = IndexOfKey(s, key);
                if (k >= 0)
                {
                    // Replaces the whole line, so any indentation or spacing around '=' in the old
                    // line is lost.
                    FLines[k] = line;
                }
                else
                {
                    // 插在节内最后一个非空行之后
                    int end = EndOfSection(s);
                    // For example, with "[A]" at 0, "x=1" at 1, a blank line at 2 and "[B]" at 3,
                    // end steps back from 3 to 2. The key is inserted at 2, and the blank line
                    // stays before "[B]". The loop never goes back past the header.
                    while (end - 1 > s && FLines[end - 1].Trim().Length == 0)
                    {
                        end--;
                    }
                    FLines.Insert(end, line);
                }
            }
            Save();
        }

        private void Save()
        {
            // GetFullPath gives a relative file name a directory, which is created if it is
            // missing.
            string dir = Path.GetDirectoryName(Path.GetFullPath(FFileName));
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // 系统默认编码; 是UTF-8时不写字节顺序标记
            Encoding encoding = Encoding.Default.CodePage == Encoding.UTF8.CodePage ? new UTF8Encoding(false) : Encoding.Default;
            File.WriteAllLines(FFileName, FLines.ToArray(), encoding);
        }

        private string ReadText(string section, string key)
        {
            string value;
            // An empty value counts as missing, so every typed reader returns its default for
            // "Key=".
            if (TryReadValue(section, key, out value) && value.Length > 0)
            {
                return value;
            }
            return null;
        }

        private static string ToText(IFormattable value)
        {
            // A null format means the general format, and the invariant culture always writes '.'
            // as the decimal separator.
            return value.ToString(null, CultureInfo.InvariantCulture);
        }

        #endregion

        #region 读取

        public string ReadString(string section, string key, string def)
        {
            string value;
            // Unlike the typed readers, this returns "" for "Key="; def is returned only when the
            // section or key is missing.
            if (TryReadValue(section, key, out value))
            {
                return value;
            }
            return def;
        }

        public int ReadInteger(string section, string key, int def)
        {
            return ReadInt32(section, key, def);
        }

        public bool ReadBoolean(string section, string key, bool def)
        {
            string s = ReadText(section, key);
            if (object.ReferenceEquals(s, null)) { return def; }
            int i;
            // Integers are tried first, so "0" is false and "5" is true. After that, "True" or
            // "false" are read by bool.TryParse, and anything else gives def.
            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) { return i != 0; }
            bool b;
            if (bool.TryParse(s, out b)) { return b; }
            return def;
        }

        public DateTime ReadDateTime(string section, string key, DateTime def)
        {
            string s = ReadText(section, key);
            DateTime d;
            // The exact format written by WriteDateTime is tried first, then a general parse in
            // the current culture.
            if (!object.ReferenceEquals(s, null) &&
                (DateTime.TryParseExact(s, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ||
                 DateTime.TryParse(s, out d)))
            {
                return d;
            }
            return def;
        }

        public float ReadFloat(string section, string key, float def)
        {
            return ReadSingle(section, key, def);
        }

        public float ReadSingle(string section, string key, float def)
        {
            string s = ReadText(section, key);
            float r;
            // NumberStyles.Float allows a sign, a decimal point and an exponent but no group
            // separators, so "1,5" gives def.
            if (!object.ReferenceEquals(s, null) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out r)) { return r; }
            return def;
        }

        public double ReadDouble(string section, string key, double def)
        {
            string s = ReadText(section, key);
            double r;
            if (!object.ReferenceEquals(s, null) && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out r)) { return r; }
            return def;
        }

        public decimal ReadDecimal(string section, string key, decimal def)
        {
            string s = ReadText(section, key);
            decimal r;
            // NumberStyles.Number allows group separators, so "1,234.5" parses as 1234.5.
            if (!object.ReferenceEquals(s, null) && decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out r)) { return r; }
            return def;
        }

        public Int16 ReadInt16(string section, string key, Int16 def)
        {
            string s = ReadText(section, key);
            Int16 r;
            // A number out of range, such as "40000" for Int16, fails to parse and gives def.
            if (!object.ReferenceEquals(s, null) && Int16.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out r)) { return r; }
            return def;
        }

        public Int32 ReadInt32(string section, string key, Int32 def)
        {
            string s = ReadText(section, key);
            Int32 r;
            if (!object.ReferenceEquals(s, null) && Int32.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out r)) { return r; }
            return def;
        }

        public Int64 ReadInt64(string section, string key, Int64 def)
        {
            string s = ReadText(section, key);
            Int64 r;
            if (!object.ReferenceEquals(s, null) && Int64.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out r)) { return r; }
            return def;
        }

        public UInt16 ReadUInt16(string section, string key, UInt16 def)
        {
            string s = ReadText(section, key);
            UInt16 r;
            // A negative number fails for an unsigned type and gives def.
            if (!object.ReferenceEquals(s, null) && UInt16.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out r)) { return r; }
            return def;
        }

        public UInt32 ReadUInt32(string section, string key, UInt32 def)
        {
            string s = ReadText(section, key);
            UInt32 r;
            if (!object.ReferenceEquals(s, null) && UInt32.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out r)) { return r; }
            return def;
        }

        public UInt64 ReadUInt64(string section, string key, UInt64 def)
        {
            string s = ReadText(section, key);
            UInt64 r;
            if (!object.ReferenceEquals(s, null) && UInt64.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out r)) { return r; }
            return def;
        }

        public uint ReadUInteger(string section, string key, uint def)
        {
            return ReadUInt32(section, key, def);
        }

        public char ReadChar(string section, string key, char def)
        {
            string s = ReadText(section, key);
            // Only the first character is returned, so "abc" gives 'a'; an empty value has already
            // become null in ReadText.
            if (!object.ReferenceEquals(s, null)) { return s[0]; }
            return def;
        }

        public byte ReadByte(string section, string key, byte def)
        {
            string s = ReadText(section, key);
            byte r;
            if (!object.ReferenceEquals(s, null) && byte.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out r)) { return r; }
            return def;
        }

        /// <summary>
        /// This overload is chosen by the type of def: a sbyte default reads the range -128..127.
        /// </summary>
        public sbyte ReadByte(string section, string key, sbyte def)
        {
            string s = ReadText(section, key);
            sbyte r;
            if (!object.ReferenceEquals(s, null) && sbyte.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out r)) { return r; }
            return def;
        }

        #endregion

        #region 写入

        public void WriteString(string section, string key, string Value)
        {
            // A null Value is written as "Key=", which ReadString reads back as "".
            WriteValue(section, key, Value);
        }

        public void WriteInteger(string section, string key, int Value)
        {
            WriteValue(section, key, ToText(Value));
        }

        public void WriteBoolean(string section, string key, bool Value)
        {
            // Written as "1" or "0", which ReadBoolean reads through its integer branch.
            WriteValue(section, key, Value ? "1" : "0");
        }

        public void WriteDateTime(string section, string key, DateTime Value)
        {
            // Matches the exact format tried first by ReadDateTime. Fractions of a second and the
            // DateTimeKind are not written.
            WriteValue(section, key, Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        }

        public void WriteFloat(string section, string key, float Value)
        {
            // The "R" round-trip format writes enough digits for ReadSingle to get back the same
            // value.
            WriteValue(section, key, Value.ToString("R", CultureInfo.InvariantCulture));
        }

        public void WriteSingle(string section, string key, float Value)
        {
            WriteValue(section, key, Value.ToString("R", CultureInfo.InvariantCulture));
        }

        public void WriteDouble(string section, string key, double Value)
        {
            WriteValue(section, key, Value.ToString("R", CultureInfo.InvariantCulture));
        }

        public void WriteDecimal(string section, string key, decimal Value)
        {
            WriteValue(section, key, ToText(Value));
        }

        public void WriteInt16(string section, string key, Int16 Value)
        {
            WriteValue(section, key, ToText(Value));
        }

        public void WriteInt32(string section, string key, Int32 Value)
        {
            WriteValue(section, key, ToText(Value));
        }

        public void WriteInt64(string section, string key, Int64 Value)
        {
            WriteValue(section, key, ToText(Value));
        }

        public void WriteUInt16(string section, string key, UInt16 Value)
        {
            WriteValue(section, key, ToText(Value));
        }

        public void WriteUInt32(string section, string key, UInt32 Value)
        {
            WriteValue(section, key, ToText(Value));
        }

        public void WriteUInt64(string section, string key, UInt64 Value)
        {
            WriteValue(section, key, ToText(Value));
        }

        public void WriteUInteger(string section, string key, uint Value)
        {
            WriteValue(section, key, ToText(Value));
        }

        public void WriteChar(string section, string key, char Value)
        {
            // A whitespace character is written, but it is read back as the default, because the
            // value is trimmed to empty.
            WriteValue(section, key, Value.ToString());
        }

        public void WriteByte(string section, string key, byte Value)
        {
            WriteValue(section, key, ToText(Value));
        }

        public void WriteByte(string section, string key, sbyte Value)
        {
            WriteValue(section, key, ToText(Value));
        }

        #endregion

        #region 删除

        public void DeleteKey(string section, string key)
        {
            int s = IndexOfSection(section);
            if (s < 0) { return; }
            int k = IndexOfKey(s, key);
            if (k < 0) { return; }
            // Only the first matching key line is removed, and nothing is saved when the key is
            // missing.
            FLines.RemoveAt(k);
            Save();
        }

        public void DeleteSection(string section)
        {
            int s = IndexOfSection(section);
            if (s < 0) { return; }
            // Removes the header and every line up to the next header, including comments and
            // blank lines, and only in the first section with that name.
            FLines.RemoveRange(s, EndOfSection(s) - s);
            Save();
        }

        #endregion
    }
}
