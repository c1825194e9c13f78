/*
 * Loads the match type and result rules of one sport item by ID, over any of three connection
 * kinds. Each constructor sets every field to a default and calls the matching GetInfo. Each
 * GetInfo queries the sport-item table for the columns listed by StructureFields, filtered on ID
 * and sorted by order. Assign then converts the first row field by field through AsInt, casting to
 * the enum types where needed, or throws when no row comes back.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;

namespace Game.Foundation.Database
{
    /// <summary>
    /// 小项信息：the match type and the result rules (sections, sort direction, decimals, format)
    /// that gathering and the competition modules work by.
    /// </summary>
    public struct SportItemInfo
    {
        public int ID;
        public int SportID;
        public GameMatchType.DataType MatchType;
        public int Section;
        public DataSortMode.DataType Sort;
        public int ResultDec;
        public GameResultFormat.DataType ResultFormat;

        /// <summary>
        /// Every field must be set before GetInfo can be called on this struct; the defaults are
        /// overwritten when the row is found, and GetInfo throws when it is not. An unfilled
        /// SportItemInfo has ID 0, which callers test to load it lazily.
        /// </summary>
        public SportItemInfo(WSConnection Connection, int AID)
        {
            ID = 0; SportID = 0;
            MatchType = GameMatchType.DataType.NotSet;
            Section = 0; Sort = DataSortMode.DataType.Ascending; ResultDec = 0;
            ResultFormat = GameResultFormat.DataType.Number;
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// The OleDb and WDOleDb constructors repeat the same defaults and differ only in which
        /// GetInfo overload they call.
        /// </summary>
        public SportItemInfo(OleDbConnection Connection, int AID)
        {
            ID = 0; SportID = 0;
            MatchType = GameMatchType.DataType.NotSet;
            Section = 0; Sort = DataSortMode.DataType.Ascending; ResultDec = 0;
            ResultFormat = GameResultFormat.DataType.Number;
            this.GetInfo(Connection, AID);
        }

        public SportItemInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0; SportID = 0;
            MatchType = GameMatchType.DataType.NotSet;
            Section = 0; Sort = DataSortMode.DataType.Ascending; ResultDec = 0;
            ResultFormat = GameResultFormat.DataType.Number;
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// Assign reads each value by field name, so the order of this list does not matter, but
        /// every field Assign reads must be in it.
        /// </summary>
        private static string[] StructureFields()
        {
            SportItemIntf I = FoundationIntf.SportItem;
            return new string[] { I.ID.FieldName, I.SportID.FieldName, I.MatchType.FieldName,
                I.Section.FieldName, I.Sort.FieldName, I.ResultDec.FieldName, I.ResultFormat.FieldName };
        }

        /// <summary>
        /// Number columns left empty read as 0.
        /// </summary>
        private static int AsInt(DataRow Row, FieldParam Field)
        {
            // For example, null, DBNull or "  " give 0 and "3" gives 3, while a text such as "2.5"
            // cannot be parsed as an int and throws.
            object V = Row[Field.FieldName];
            if (V == null || V is DBNull || V.ToString().Trim() == "") return 0;
            return Convert.ToInt32(V.ToString());
        }

        private void Assign(DataTable Table, int AID)
        {
            SportItemIntf I = FoundationIntf.SportItem;
            // Throws before any field changes, so a failed reload keeps the earlier values; since
            // this is a struct, a reload through a copy changes only that copy.
            if (Table.Rows.Count == 0)
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, I.DisplayName));
            }
            // Only the first row is used; if the ID matched several rows, sorting by order decides
            // which one.
            DataRow Row = Table.Rows[0];
            ID = AsInt(Row, I.ID);
            SportID = AsInt(Row, I.SportID);
            // The cast does not check the range: a stored 30 becomes a MatchType with no member,
            // which GameMatchType.ToLocal shows as an empty name.
            MatchType = (GameMatchType.DataType)AsInt(Row, I.MatchType);
            Section = AsInt(Row, I.Section);
            Sort = (DataSortMode.DataType)AsInt(Row, I.Sort);
            ResultDec = AsInt(Row, I.ResultDec);
            // An empty format column gives 0, which is Number, so such an item's results are
            // treated as plain numbers.
            ResultFormat = (GameResultFormat.DataType)AsInt(Row, I.ResultFormat);
        }

        /// <summary>
        /// 获得小项信息
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            // WSConnection has its own GetData; the OleDb overloads below call
            // DatabaseUtils.GetData with the same table, columns, ID filter and sort.
            DataTable Table = Connection.GetData(FoundationIntf.SportItem.TableName, StructureFields(),
                new string[] { FoundationIntf.SportItem.ID.FieldName }, new object[] { AID }, FoundationIntf.SportItem.Order.FieldName);
            Assign(Table, AID);
        }

        public void GetInfo(OleDbConnection Connection, int AID)
        {
            DataTable Table = DatabaseUtils.GetData(Connection, FoundationIntf.SportItem.TableName, StructureFields(),
                new string[] { FoundationIntf.SportItem.ID.FieldName }, new object[] { AID }, FoundationIntf.SportItem.Order.FieldName);
            Assign(Table, AID);
        }

        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable Table = DatabaseUtils.GetData(Connection, FoundationIntf.SportItem.TableName, StructureFields(),
                new string[] { FoundationIntf.SportItem.ID.FieldName }, new object[] { AID }, FoundationIntf.SportItem.Order.FieldName);
            Assign(Table, AID);
        }
    }
}
