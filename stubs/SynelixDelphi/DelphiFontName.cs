// Stand-in for the font-name function of the maker's native Synelix.Delphi.dll (not available): reads a TrueType file's full font name (name table, name ID 4) in managed code.
using System;
using System.IO;
using System.Text;

namespace Synelix.Delphi
{
    public static class DelphiFontName
    {
        private static ushort U16(byte[] b, int p) { return (ushort)((b[p] << 8) | b[p + 1]); }
        private static uint U32(byte[] b, int p) { return (uint)((b[p] << 24) | (b[p + 1] << 16) | (b[p + 2] << 8) | b[p + 3]); }

        /// <summary>
        /// Full font name of a .ttf file as Windows shows it (e.g. "Arial Bold"); "" when the file
        /// holds no readable name.
        /// </summary>
        public static string GetFontNameByFontFile(string fontpath)
        {
            byte[] b;
            try
            {
                b = File.ReadAllBytes(fontpath);
            }
            catch (IOException)
            {
                return "";
            }
            catch (UnauthorizedAccessException)
            {
                return "";
            }
            if (b.Length < 12) { return ""; }

            int numTables = U16(b, 4);
            int nameOffset = -1;
            for (int i = 0; i < numTables; i++)
            {
                int rec = 12 + i * 16;
                if (rec + 16 > b.Length) { return ""; }
                if (b[rec] == 'n' && b[rec + 1] == 'a' && b[rec + 2] == 'm' && b[rec + 3] == 'e')
                {
                    nameOffset = (int)U32(b, rec + 8);
                    break;
                }
            }
            if (nameOffset < 0 || nameOffset + 6 > b.Length) { return ""; }

            int count = U16(b, nameOffset + 2);
            int strings = nameOffset + U16(b, nameOffset + 4);
            string windowsEnglish = null, windowsAny = null, mac = null;
            for (int i = 0; i < count; i++)
            {
                int r = nameOffset + 6 + i * 12;
                if (r + 12 > b.Length) { break; }
                int platform = U16(b, r), encoding = U16(b, r + 2), language = U16(b, r + 4), nameId = U16(b, r + 6);
                int length = U16(b, r + 8), offset = strings + U16(b, r + 10);
                if (nameId != 4 || offset + length > b.Length) { continue; }
                if (platform == 3)
                {
                    string s = Encoding.BigEndianUnicode.GetString(b, offset, length);
                    if (language == 0x0409 && windowsEnglish == null) { windowsEnglish = s; }
                    if (windowsAny == null) { windowsAny = s; }
                }
                else if (platform == 1 && encoding == 0 && mac == null)
                {
                    mac = Encoding.ASCII.GetString(b, offset, length);
                }
            }
            return windowsEnglish ?? windowsAny ?? mac ?? "";
        }
    }
}
