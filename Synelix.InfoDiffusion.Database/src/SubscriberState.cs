/*
 * Maps subscriber state codes to display labels and hands that mapping to shared helpers that
 * build a name list and an SQL expression.
 */
using System;
using Synelix.Enterprise;

namespace Synelix.InfoDiffusion.Database
{
    public static class SubscriberState
    {
        /// <summary>
        /// Members take the default values 0, 1 and 2.
        /// </summary>
        public enum DataType
        {
            Normal, 
            Stop,
            Trouble
        }

        public static String ToLocal(DataType dt)
        {
            return ToLocal((Int32)dt);
        }

        /// <summary>
        /// Only 0 and 1 have their own labels; any other value, such as 2 or -1, gets the Trouble
        /// label.
        /// </summary>
        public static String ToLocal(Int32 dt)
        {
            switch (dt)
            {
                case (Int32)DataType.Normal: return "正常";
                case (Int32)DataType.Stop: return "停用";
                default:
                    return "故障";
            }
        }

        public static String[] GetNameList()
        {
            return StringTool.GetEnumNameList(typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }

        /// <summary>
        /// The caller supplies the provider type, the column holding the code and the name for the
        /// label column; the enum type and ToLocal are passed on with them.
        /// </summary>
        public static String GetEnumCommandText(Synelix.Database.Provider.DataType pt, String EnumField, String NameField)
        {
            return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), new GetEnumNameEventHandle(ToLocal));
        }
    }
}
