/*
 * Offers the name of each table in the data set of the report that owns a page band, in collection
 * order, as drop-down choices. Unlike the cell converters, it expects a single PageBand instance
 * rather than an array.
 */
using System.ComponentModel;

namespace Synelix.Report.DataSet
{
    internal class ReportPageBandDataSetConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }        

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            PageBand pc = context.Instance as PageBand;
            string[] ss = new string[pc.Page.Report.DataSet.Tables.Count];
            for (int i = 0; i < pc.Page.Report.DataSet.Tables.Count; i++)
            {
                ss[i] = pc.Page.Report.DataSet.Tables[i].TableName;
            }

            return new StandardValuesCollection(ss);
        }
    }
}
