/*
 * Wraps a GridReport and exposes its dataset's first two tables under the names Game and Report.
 * It also has a per-cell value method that returns today's date as text.
 */
using System;

namespace Synelix.Report.Design
{
    public class Synelix_MainProgram_CodeTemlate
    {
        private Synelix.Report.GridReport FSynelixReport;
        public Synelix_MainProgram_CodeTemlate(Synelix.Report.GridReport report)
        {
            this.FSynelixReport = report;
        }

        public Synelix.Report.GridReport SynelixReport { get => FSynelixReport; }
        public Synelix.Report.DataSet.ReportTable Game
        {
            get
            {
                // Throws if the dataset has no tables; the Report property below needs at least
                // two.
                return this.FSynelixReport.DataSet.Tables[0];

            }
        }
        public Synelix.Report.DataSet.ReportTable Report
        {
            get
            {
                return this.FSynelixReport.DataSet.Tables[1];

            }
        }
        public object Cell_0_35_GetValue(Synelix.Report.ReportCell Cell)
        { 
            // Formats the local current date as a four-digit year, two-digit month and two-digit
            // day joined by hyphens, and ignores Cell.
            return DateTime.Now.ToString("yyyy-MM-dd"); 
        }
    }
}
