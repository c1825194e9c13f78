/*
 * Holds the settings a text search is configured with: which content to search, how text matches,
 * and what scope to cover, plus the characters that count as word boundaries.
 */
namespace Synelix.Report.Design {
    /// <summary>
    /// 查找选项
    /// </summary>
    public static class FindTextOption {
        #region Enums
        public enum ContentOption {
            All = 0,
            Text,
            DataSource,
            BeforePrint,
            AfterPrint
        }
        /// <summary>
        /// Values are separate bits, so options combine; Case | Up gives 5.
        /// </summary>
        public enum TextOption {
            None = 0,
            Case = 0x1,
            Word = 0x2,
            Up = 0x4
        }
        public enum ScopeOption { Page = 0, All, Selection }

        #endregion

        #region Static Fields

        public const string DelimiterString_ENG = " `~!@#$%^&*()-_=+[{]}\\|;:'\",<.>/?\r\n";
        public const string DelimiterString_CHN = "～·！＠＃￥％…＆×（）－—＋＝【】｛｝＼｜：；‘’“”，《。》？、";
        public const char DelimiterString_OTHER = '\t';

        #endregion
    }
}
