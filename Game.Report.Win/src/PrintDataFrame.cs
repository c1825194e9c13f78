using System;
using Synelix.Framework;
using Synelix.Report;

namespace Game.Report.Win
{
    /// <summary>
    /// 数据打印框架：the print frame that FrameworkGlobal.PrintFrameType names. A data set frame
    /// creates it with itself as the only constructor argument when the user prints; it hands the
    /// frame's data to a new report and opens the report designer on it, where the printout is
    /// laid out, previewed and printed.
    /// </summary>
    public class PrintDataFrame : PrintFrame
    {
        public PrintDataFrame(BSDataSetFrame frame)
            : base(frame)
        {
        }

        /// <summary>
        /// Loads the data of the frame being printed into the report's data set, through that
        /// frame's own LoadReportDataSet, so a frame that adds tables of its own adds them here
        /// too.
        /// </summary>
        public override void LoadReportDataSet(GridReport Report)
        {
            DataSetFrame.LoadReportDataSet(Report);
        }

        /// <summary>
        /// Builds a report over the frame's data and shows it in the report designer.
        /// </summary>
        public override void ShowPrint()
        {
            GridReport Report = new GridReport();
            LoadReportDataSet(Report);
            Report.ShowDesign();
        }
    }
}
