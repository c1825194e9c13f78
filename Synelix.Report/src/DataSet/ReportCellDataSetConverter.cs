/*
 * Lists the name of each table in the owning report's data set, in collection order, as drop-down
 * choices for a report cell property.
 */
using System.ComponentModel;

namespace Synelix.Report.DataSet
{
    internal class ReportCellDataSetConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ReportCell pc;
            // A multi-cell selection arrives as an array, and the first cell's report supplies the
            // names.
            if (context.Instance is object[])
            {
                object[] o = (object[])context.Instance;
                pc = o[0] as ReportCell;
            }
            else
                pc = context.Instance as ReportCell;

            // There is one slot per table, so an empty data set gives an empty list.
            string[] ss = new string[pc.Report.DataSet.Tables.Count];
            for (int i = 0; i < pc.Report.DataSet.Tables.Count; i++)
            {
                ss[i] = pc.Report.DataSet.Tables[i].TableName;
            }

            return new StandardValuesCollection(ss);
        }
    }
}
