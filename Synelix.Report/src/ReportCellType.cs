/*
 * Lists the three ways a report cell gets its content and maps them to and from local display
 * names. ToDataType accepts the numeric index, the local name or the English name. The name lists
 * follow the enum's declared order, so a name's list position equals its numeric value.
 */
using System;
using Synelix.Report;

namespace Synelix.Report
{
    public static class ReportCellType
    {

        public enum DataType
        {
            Const,
            Expression,
            DataSource
        };

        public static String ToLocalString(DataType dt)
        {
            switch (dt)
            {
                case DataType.Const:
                    return "常量";
                case DataType.Expression:
                    return "表达式";
                case DataType.DataSource:
                    return "数据源";
            }
            return "常量";
        }

        /// <summary>
        /// Casts without a range check; an int such as 7 matches no case and yields the Const local
        /// name.
        /// </summary>
        public static String ToLocalString(int dt)
        {
            return ToLocalString((DataType)dt);
        }

        /// <summary>
        /// Any other text, including null, returns Const; for example, "2" gives DataSource but
        /// "Datasource" gives Const.
        /// </summary>
        public static DataType ToDataType(String dt)
        {
            switch (dt)
            {
                case "0":
                case "常量":
                case "Const":
                    return DataType.Const;
                case "1":
                case "表达式":
                case "Expression":
                    return DataType.Expression;
                case "2":
                case "数据源":
                case "DataSource":
                    return DataType.DataSource;
            }
            return DataType.Const;
        }

        /// <summary>
        /// Builds a comma-joined string in enum order and then splits it, giving one entry per
        /// member: three entries, with index 0 for Const.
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
}
