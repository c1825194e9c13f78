/*
 * Lists the value types a report field can have and converts them to and from local display names
 * and numeric indexes. It also supplies column names for property-grid dropdowns.
 * DataColumnConverter finds the cell being edited and a table name from one of three edit targets.
 * It then looks that table up by name in the report's data set and returns the table's column
 * names as the standard values.
 */
using System;
using System.ComponentModel;
using Synelix.Report;
using System.Data;
using Synelix.Report.DataSet;

namespace Synelix.Report
{
    public static class ReportDataType
    {
        public enum DataType
        {
            String,
            Integer,
            Float,
            DateTime,
            Date,
            Time
        };

        public static String ToLocalString(DataType dt)
        {
            switch (dt)
            {
                case DataType.String:
                    return "字符串型";
                case DataType.Integer:
                    return "整型";
                case DataType.Float:
                    return "浮点型";
                case DataType.DateTime:
                    return "日期时间型";
                case DataType.Date:
                    return "日期型";
                case DataType.Time:
                    return "时间型";
            }
            return "字符串型";
        }

        /// <summary>
        /// Casts without a range check, so 6 or -1 fall through to the String local name.
        /// </summary>
        public static String ToLocalString(int dt)
        {
            return ToLocalString((DataType)dt);
        }

        /// <summary>
        /// Accepts the numeric index as text, the local name or the English name; for example, "3"
        /// gives DateTime. Anything else, including null, returns String.
        /// </summary>
        public static DataType ToDataType(String dt)
        {
            switch (dt)
            {
                case "0":
                case "字符串型":
                case "String":
                    return DataType.String;
                case "1":
                case "整型":
                case "Integer":
                    return DataType.Integer;
                case "2":
                case "浮点型":
                case "Float":
                    return DataType.Float;
                case "3":
                case "日期时间型":
                case "DateTime":
                    return DataType.DateTime;
                case "4":
                case "日期型":
                case "Date":
                    return DataType.Date;
                case "5":
                case "时间型":
                case "Time":
                    return DataType.Time;
            }
            return DataType.String;
        }

        /// <summary>
        /// Entries follow the enum's declared order, so position i matches the value ToDataType
        /// returns for the text "i".
        /// </summary>
        public static String[] GetLocalNameList()
        {
            String names = "";
            foreach (DataType dt in Enum.GetValues(typeof(DataType)))
            {
                if (object.ReferenceEquals(names, null) || names.Length == 0)
                {
                    names = ToLocalString(dt);
                }
                else
                {
                    names = names + "," + ToLocalString(dt);
                }
            }
            return names.Split(',');
        }

        public static String[] GetNameList()
        {
            String names = "";
            foreach (DataType dt in Enum.GetValues(typeof(DataType)))
            {
                if (object.ReferenceEquals(names, null) || names.Length == 0)
                {
                    names = dt.ToString();
                }
                else
                {
                    names = names + "," + dt.ToString();
                }
            }
            return names.Split(',');
        }
    }

    class DataColumnConverter : TypeConverter
    {
        /// <summary>
        /// Always reports standard values as supported, even when GetStandardValues later returns
        /// null.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            ReportCell cell = null;
            String tablename = null;
            // A plain cell supplies a table name only when its type is DataSource; the chart and
            // image wrappers supply their own cell and table name.
            if (context.Instance is ReportCell)
            {
                cell = context.Instance as ReportCell;
                if (cell.CellType == ReportCellType.DataType.DataSource)
                {
                    tablename = cell.DataSource;
                }
            }
            if (context.Instance is ReportChart.InnerChart)
            {
                cell = (context.Instance as ReportChart.InnerChart).Cell;
                tablename = (context.Instance as ReportChart.InnerChart).DataBingding;
            }
            if (context.Instance is DataImage.InnerObject)
            {
                cell = (context.Instance as DataImage.InnerObject).Cell;
                tablename = (context.Instance as DataImage.InnerObject).DataSource;
            }
            // Returns null when no known target was found, the table name is empty, or no table
            // has that name; the table lookup ignores case.
            if (!object.ReferenceEquals(cell, null) && !object.ReferenceEquals(tablename, null) && tablename.Length > 0)
            {
                DataSet.ReportTable tab = cell.Report.DataSet.Tables.ItemOfTableName(tablename);
                if (!object.ReferenceEquals(tab, null))
                {
                    // Copies the column names in the table's column order.
                    String[] names = new String[tab.Columns.Count];
                    for (int i = 0; i < tab.Columns.Count; i++)
                    {
                        names[i] = tab.Columns[i].ColumnName;
                    }
                    return new StandardValuesCollection(names);
                }
            }
            return null;
        }
    }
}
