/*
 * Describes the sport item table to the shared table framework: DoCreate registers each column and
 * sets the table's name, display name, permission code and event names, and read-only properties
 * hand the field descriptors to callers. GetCommandText builds the listing query from those
 * descriptors and turns the gender and match type numbers into names through the enum helpers for
 * the given provider. The lookup methods read one column of one row, by code or by ID, through any
 * of three connection kinds. Each of them ends in ToID, which turns a missing value into an
 * exception or 0.
 */
using System;
using System.Data.OleDb;
using Synelix.Database;
using DataType = Synelix.Database.Provider.DataType;

namespace Game.Foundation.Database
{
    /// <summary>
    /// Table interface for T_SportItem, the sport items (小项) of each sport. Besides its name an
    /// item carries the gender it is open to (SportItemGender), its match type (GameMatchType),
    /// the head-count limits of one entry and the result rules used in gathering: the number of
    /// sections, the sort direction, the result decimals and the result format.
    /// </summary>
    public class SportItemIntf : TableIntf
    {
        /// <summary>
        /// Each backing field below is assigned only in DoCreate and is read through the matching
        /// property at the end of the class, so all of them are null until DoCreate has run.
        /// </summary>
        private FieldParam FSportID;
        private FieldParam FOrder;
        private FieldParam FCode;
        private FieldParam FName;
        private FieldParam FGender;
        /// <summary>
        /// GetCommandText reads no stored value for this name. It derives the name from F_Gender
        /// through SportItemGender and returns it under this field's name; F_MatchTypeName is
        /// derived the same way from F_MatchType through GameMatchType.
        /// </summary>
        private FieldParam FGenderName;
        private FieldParam FMatchType;
        private FieldParam FMatchTypeName;
        private FieldParam FMaxNum;
        private FieldParam FMinNum;
        private FieldParam FMaxMale;
        private FieldParam FMinMale;
        private FieldParam FMaxFemale;
        private FieldParam FMinFemale;
        private FieldParam FSection;
        private FieldParam FSort;
        private FieldParam FResultDec;
        private FieldParam FResultFormat;

        protected override void DoCreate()
        {
            base.DoCreate();
            FSportID = this.FieldParams.Add("F_SportID", typeof(int), 0, "大项ID", 0);
            FOrder = this.FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FCode = this.FieldParams.Add("F_Code", typeof(string), 10, "代码", 8);
            FName = this.FieldParams.Add("F_Name", typeof(string), 60, "名称", 30);
            FGender = this.FieldParams.Add("F_Gender", typeof(int), 0, "性别值", 0);
            FGenderName = this.FieldParams.Add("F_GenderName", typeof(string), 0, "性别", 4);
            FMatchType = this.FieldParams.Add("F_MatchType", typeof(int), 0, "比赛类型值", 0);
            FMatchTypeName = this.FieldParams.Add("F_MatchTypeName", typeof(string), 0, "比赛类型", 10);
            FMaxNum = this.FieldParams.Add("F_MaxNum", typeof(int), 0, "最多人数", 6);
            FMinNum = this.FieldParams.Add("F_MinNum", typeof(int), 0, "最少人数", 6);
            FMaxMale = this.FieldParams.Add("F_MaxMale", typeof(int), 0, "最多男", 6);
            FMinMale = this.FieldParams.Add("F_MinMale", typeof(int), 0, "最少男", 6);
            FMaxFemale = this.FieldParams.Add("F_MaxFemale", typeof(int), 0, "最多女", 6);
            FMinFemale = this.FieldParams.Add("F_MinFemale", typeof(int), 0, "最少女", 6);
            FSection = this.FieldParams.Add("F_Section", typeof(int), 0, "分段数", 6);
            FSort = this.FieldParams.Add("F_Sort", typeof(int), 0, "排序方式", 0);
            FResultDec = this.FieldParams.Add("F_ResultDec", typeof(int), 0, "成绩小数位", 0);
            FResultFormat = this.FieldParams.Add("F_ResultFormat", typeof(int), 0, "成绩格式", 0);
            TableProps.TableName = "T_SportItem";
            // The display name also fills the not-found message that ToID builds.
            TableProps.DisplayName = "小项";
            TableProps.GrantCode = FoundationIntf.GrantCode.SportItem;
            TableProps.InsertEvent = "SportItem_Insert";
            TableProps.UpdateEvent = "SportItem_Update";
            TableProps.DeleteEvent = "SportItem_Delete";
        }

        /// <summary>
        /// All sport items, ordered by sport and then by the item's order, with the gender and
        /// match type names worked out in the query (GenderName, MatchTypeName).
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            // Only field and table names go into the text, so the query takes no parameters. The
            // two enum helpers add provider-specific expressions under the F_GenderName and
            // F_MatchTypeName names. Sorting by F_SportID and then F_Order keeps each sport's
            // items together in their set order: all items of sport 4 come before items of sport
            // 5, and sport 5's item with order 1 comes before its item with order 2.
            return " select a." + ID.FieldName +
                   "\n      , a." + SportID.FieldName +
                   "\n      , a." + Order.FieldName +
                   "\n      , a." + Code.FieldName +
                   "\n      , a." + Name.FieldName +
                   "\n      , a." + Gender.FieldName +
                   "\n      , " + SportItemGender.GetEnumCommandText(pt, "a." + Gender.FieldName, GenderName.FieldName) +
                   "\n      , a." + MatchType.FieldName +
                   "\n      , " + GameMatchType.GetEnumCommandText(pt, "a." + MatchType.FieldName, MatchTypeName.FieldName) +
                   "\n      , a." + MaxNum.FieldName +
                   "\n      , a." + MinNum.FieldName +
                   "\n      , a." + MaxMale.FieldName +
                   "\n      , a." + MinMale.FieldName +
                   "\n      , a." + MaxFemale.FieldName +
                   "\n      , a." + MinFemale.FieldName +
                   "\n      , a." + Section.FieldName +
                   "\n      , a." + Sort.FieldName +
                   "\n      , a." + ResultDec.FieldName +
                   "\n      , a." + ResultFormat.FieldName +
                   "\n from " + TableName + " a" +
                   "\n order by a." + SportID.FieldName +
                   "\n        , a." + Order.FieldName;
        }

        #region 按代码取ID
        /// <summary>
        /// The ID of the sport item with this code. When no item has the code, ThrowError decides
        /// between an exception and 0.
        /// </summary>
        public int GetIDByCode(WSConnection Connection, string ACode, bool ThrowError = true)
        {
            // The lookup names the table, the ID field as the value to return, and the Code field
            // with ACode as the key.
            Object VObject = Connection.GetFieldValue(this.TableName, this.ID.FieldName, this.Code.FieldName, ACode);
            return ToID(VObject, "代码", ACode, ThrowError);
        }

        /// <summary>
        /// Does the same lookup as the WSConnection overload, through DatabaseUtils on an
        /// OleDbConnection; the WDOleDbConnection overload below differs only in the connection
        /// type.
        /// </summary>
        public int GetIDByCode(OleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.ID.FieldName, this.Code.FieldName, ACode);
            return ToID(VObject, "代码", ACode, ThrowError);
        }

        public int GetIDByCode(WDOleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.ID.FieldName, this.Code.FieldName, ACode);
            return ToID(VObject, "代码", ACode, ThrowError);
        }
        #endregion

        #region 按ID取比赛类型
        /// <summary>
        /// The stored match type (GameMatchType) of the sport item with this ID. When the item is
        /// missing, ThrowError decides between an exception and 0.
        /// </summary>
        public int GetMatchTypeByID(WSConnection Connection, int AID, bool ThrowError = true)
        {
            // This reads F_MatchType rather than an ID but reuses ToID for the conversion, so a
            // missing item is reported with ID as the key name. With ThrowError false, a missing
            // item and a stored match type of 0 both return 0.
            Object VObject = Connection.GetFieldValue(this.TableName, this.MatchType.FieldName, this.ID.FieldName, AID);
            return ToID(VObject, "ID", AID, ThrowError);
        }

        public int GetMatchTypeByID(OleDbConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.MatchType.FieldName, this.ID.FieldName, AID);
            return ToID(VObject, "ID", AID, ThrowError);
        }

        public int GetMatchTypeByID(WDOleDbConnection Connection, int AID, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.MatchType.FieldName, this.ID.FieldName, AID);
            return ToID(VObject, "ID", AID, ThrowError);
        }
        #endregion

        /// <summary>
        /// AKeyName and AKeyValue only feed the error text. For example, key 代码 and value A01 give
        /// the message 代码为[A01]的小项不存在!.
        /// </summary>
        private int ToID(Object VObject, string AKeyName, object AKeyValue, bool ThrowError)
        {
            // A missing row comes back as null, and a row whose column is empty comes back as
            // DBNull; both count as not found.
            if (object.ReferenceEquals(VObject, null) || VObject is DBNull)
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("{0}为[{1}]的{2}不存在!", AKeyName, AKeyValue, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            // The value goes through its string form, so a stored integer 3 becomes "3" and then
            // 3. Text that is not a whole number makes Convert.ToInt32 throw a FormatException
            // rather than return 0.
            return System.Convert.ToInt32(VObject.ToString());
        }

        /// <summary>
        /// These properties give read-only access to the descriptors created in DoCreate; the query
        /// and lookup code take FieldName from them.
        /// </summary>
        public FieldParam SportID { get { return FSportID; } }
        public FieldParam Order { get { return FOrder; } }
        public FieldParam Code { get { return FCode; } }
        public FieldParam Name { get { return FName; } }
        public FieldParam Gender { get { return FGender; } }
        public FieldParam GenderName { get { return FGenderName; } }
        public FieldParam MatchType { get { return FMatchType; } }
        public FieldParam MatchTypeName { get { return FMatchTypeName; } }
        public FieldParam MaxNum { get { return FMaxNum; } }
        public FieldParam MinNum { get { return FMinNum; } }
        public FieldParam MaxMale { get { return FMaxMale; } }
        public FieldParam MinMale { get { return FMinMale; } }
        public FieldParam MaxFemale { get { return FMaxFemale; } }
        public FieldParam MinFemale { get { return FMinFemale; } }
        public FieldParam Section { get { return FSection; } }
        public FieldParam Sort { get { return FSort; } }
        public FieldParam ResultDec { get { return FResultDec; } }
        public FieldParam ResultFormat { get { return FResultFormat; } }
    }
}
