using System;
using Synelix.Report;

namespace Synelix.Report
{
    /// <summary>
    /// Holds the ReportChart icon (图表) as a Base64 PNG string; a blank placeholder image.
    /// </summary>
    public static class ReportChartRegisterImage
    {
        public static String Key = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAEklEQVR42mNgGAWjYBSMAggAAAQQAAGvRYgsAAAAAElFTkSuQmCC";
    }
}
