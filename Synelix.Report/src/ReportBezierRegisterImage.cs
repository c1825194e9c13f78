using System;
using Synelix.Report;

namespace Synelix.Report
{
    /// <summary>
    /// Holds the ReportBezier icon (贝塞尔曲线) as a Base64 PNG string; a blank placeholder image.
    /// </summary>
    public static class ReportBezierRegisterImage
    {
        public static String Key = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAEklEQVR42mNgGAWjYBSMAggAAAQQAAGvRYgsAAAAAElFTkSuQmCC";
    }
}
