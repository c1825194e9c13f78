/*
 * Supplies a drop-down of table names for property editing. It finds the ReportCell behind the
 * edited object, which may be the cell itself, a chart's inner object or an image's inner object.
 * It then lists every table name in that cell's report DataSet, in table order.
 */
using System.ComponentModel;

namespace Synelix.Report
{
    class ReportTableConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ReportCell Cell = null;
            if (context.Instance is ReportCell)
            {
                Cell = context.Instance as ReportCell;
            }
            if (context.Instance is ReportChart.InnerChart)
            {
                Cell = (context.Instance as ReportChart.InnerChart).Cell;
            }
            if (context.Instance is DataImage.InnerObject)
            {
                Cell = (context.Instance as DataImage.InnerObject).Cell;
            }
            // With no matching cell or an empty DataSet, the method returns null, and no list is
            // offered.
            if (!object.ReferenceEquals(Cell, null) && Cell.Report.DataSet.Tables.Count > 0)
            {
                string[] Values = new string[Cell.Report.DataSet.Tables.Count];
                for (int i = 0; i < Values.Length; i++)
                {
                    Values[i] = Cell.Report.DataSet.Tables[i].TableName;
                }
                return new TypeConverter.StandardValuesCollection(Values);
            }
            else
            {
                return null;
            }
        }
    }

}
