using System;

namespace Synelix.Report.Filter.Excel
{
    /// <summary>
    /// Holds the filter's registry image (base64 PNG, a blank 16x16 placeholder) under the name Key.
    /// </summary>
    public static class ExcelFilterRegisterImage
    {
        /// <summary>
        /// This is a public static field, not a constant, so it can be reassigned at run time.
        /// </summary>
        public static String Key = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAEklEQVR42mNgGAWjYBSMAggAAAQQAAGvRYgsAAAAAElFTkSuQmCC";
    }
}
