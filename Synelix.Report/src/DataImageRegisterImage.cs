using System;
using Synelix.Report;

namespace Synelix.Report
{
    /// <summary>
    /// Holds the DataImage icon (数据图像) as a Base64 PNG string; a blank placeholder image.
    /// </summary>
    public static class DataImageRegisterImage
    {
        public static String Key = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAEklEQVR42mNgGAWjYBSMAggAAAQQAAGvRYgsAAAAAElFTkSuQmCC";
    }
}
