using System;
using Synelix.Report;

namespace Synelix.Report
{
    /// <summary>
    /// Holds the ReportEllipse icon (椭圆形) as a Base64 PNG string; a blank placeholder image.
    /// </summary>
    public static class ReportEllipseRegisterImage
    {
        public static String Key = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAEklEQVR42mNgGAWjYBSMAggAAAQQAAGvRYgsAAAAAElFTkSuQmCC";
    }
}
