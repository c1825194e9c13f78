/*
 * Defines the kinds of page band and converts them to and from text. Each kind has an English
 * name, returned by ToString, and a local display name, returned by ToLocalString. ToPageBandType
 * accepts either form, so text produced by one of these methods reads back to the same kind.
 * Unknown text falls back to Free.
 */
using System;
using Synelix.Report;


namespace Synelix.Report
{
    public static class PageBandType
    {
        /// <summary>
        /// Declaration order matters: ReportRow.PageBand walks these values from Header up to
        /// Footer by incrementing, so a band earlier in this list is returned when several visible
        /// bands cover the same row.
        /// </summary>
        public enum DataType
        {
            Header,
            MasterHeader,
            MasterData,
            ChildHeader,
            ChildData,
            DetailHeader,
            DetailData,
            DetailFooter,
            ChildFooter,
            MasterFooter,
            Free,
            Footer
        };

        /// <summary>
        /// Returns the member's own name for every declared value, matching the case labels in
        /// ToPageBandType.
        /// </summary>
        public static String ToString(DataType Value)
        {
            switch (Value)
            {
                // Only a value outside the declared members reaches default; for example,
                // (DataType)99 gives "None", which ToPageBandType turns into Free.
                default:
                    return "None";
                case DataType.Free:
                    return "Free";
                case DataType.Header:
                    return "Header";
                case DataType.MasterHeader:
                    return "MasterHeader";
                case DataType.MasterData:
                    return "MasterData";
                case DataType.ChildHeader:
                    return "ChildHeader";
                case DataType.ChildData:
                    return "ChildData";
                case DataType.DetailHeader:
                    return "DetailHeader";
                case DataType.DetailData:
                    return "DetailData";
                case DataType.DetailFooter:
                    return "DetailFooter";
                case DataType.ChildFooter:
                    return "ChildFooter";
                case DataType.MasterFooter:
                    return "MasterFooter";
                case DataType.Footer:
                    return "Footer";
            }
        }

        public static String ToLocalString(DataType Value)
        {
            switch (Value)
            {
                // Undefined values get the same local name as Free, so they also read back as
                // Free.
                default:
                    return "空段";
                case DataType.Header:
                    return "页头";
                case DataType.MasterHeader:
                    return "主头";
                case DataType.MasterData:
                    return "主段";
                case DataType.ChildHeader:
                    return "子头";
                case DataType.ChildData:
                    return "子段";
                case DataType.DetailHeader:
                    return "从头";
                case DataType.DetailData:
                    return "从段";
                case DataType.Free:
                    return "空段";
                case DataType.DetailFooter:
                    return "从脚";
                case DataType.ChildFooter:
                    return "子脚";
                case DataType.MasterFooter:
                    return "主脚";
                case DataType.Footer:
                    return "页脚";
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive, against English names first and local names after.
        /// A null or unmatched string, including "None", returns Free. For example, "MasterData"
        /// and its local name both map to MasterData, while "masterdata" maps to Free.
        /// </summary>
        public static DataType ToPageBandType(String Value)
        {
            switch (Value)
            {
                default:
                    return DataType.Free;
                case "Free":
                    return DataType.Free;
                case "Header":
                    return DataType.Header;
                case "MasterHeader":
                    return DataType.MasterHeader;
                case "MasterData":
                    return DataType.MasterData;
                case "ChildHeader":
                    return DataType.ChildHeader;
                case "ChildData":
                    return DataType.ChildData;
                case "DetailHeader":
                    return DataType.DetailHeader;
                case "DetailData":
                    return DataType.DetailData;
                case "DetailFooter":
                    return DataType.DetailFooter;
                case "ChildFooter":
                    return DataType.ChildFooter;
                case "MasterFooter":
                    return DataType.MasterFooter;
                case "Footer":
                    return DataType.Footer;
                case "空段":
                    return DataType.Free;
                case "页头":
                    return DataType.Header;
                case "主头":
                    return DataType.MasterHeader;
                case "主段":
                    return DataType.MasterData;
                case "子头":
                    return DataType.ChildHeader;
                case "子段":
                    return DataType.ChildData;
                case "从头":
                    return DataType.DetailHeader;
                case "从段":
                    return DataType.DetailData;
                case "从脚":
                    return DataType.DetailFooter;
                case "子脚":
                    return DataType.ChildFooter;
                case "主脚":
                    return DataType.MasterFooter;
                case "页脚":
                    return DataType.Footer;
            }
        }
    }
}
