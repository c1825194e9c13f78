/*
 * Offers drop-down choices for a report cell's column. The cell's DataSource names a table in its
 * report's data set, and that table's Mapping DataTable supplies the columns.
 */
using System.ComponentModel;

namespace Synelix.Report.DataSet
{
    internal class ReportCellDataColumnConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ReportCell pc;
            // When several cells are selected the instance is an array, and only the first cell's
            // data source is used.
            if (context.Instance is object[])
            {
                object[] o = (object[])context.Instance;
                pc = o[0] as ReportCell;
            }
            else
                pc = context.Instance as ReportCell;

            string s = pc.DataSource;
            if (s != "" && s != null && s != string.Empty)
            {
                System.Data.DataTable dt = pc.Report.DataSet.Tables[s].Mapping;
                if (!object.ReferenceEquals(dt, null))
                {
                    return new StandardValuesCollection(dt.Columns);
                }
            }
            // No list is offered when DataSource is empty or the named table has no Mapping.
            return null;
        }
    }
}
