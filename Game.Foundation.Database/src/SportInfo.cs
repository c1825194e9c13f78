/*
 * Loads one sport's ID, code, name and, on request, its symbol image by ID, over any of three
 * connection kinds. Each constructor blanks the fields and calls the matching GetInfo. Each
 * GetInfo gets its column list from StructureFields and queries the sport table filtered on ID and
 * sorted by order. It then passes the result to Assign, which copies the first row or throws when
 * there is none.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;

namespace Game.Foundation.Database
{
    /// <summary>
    /// 大项信息
    /// </summary>
    public struct SportInfo
    {
        public int ID;
        public string Code;
        public string Name;
        public object Symbol;

        /// <summary>
        /// Struct constructors must assign every field before an instance method can be called on
        /// this, so all fields are defaulted before GetInfo runs. GetInfo throws when no sport has
        /// this ID. The symbol image is read only when WithSymbol is set.
        /// </summary>
        public SportInfo(WSConnection Connection, int AID, bool WithSymbol = false)
        {
            ID = 0;
            Code = "";
            Name = "";
            Symbol = null;
            this.GetInfo(Connection, AID, WithSymbol);
        }

        public SportInfo(OleDbConnection Connection, int AID, bool WithSymbol = false)
        {
            ID = 0;
            Code = "";
            Name = "";
            Symbol = null;
            this.GetInfo(Connection, AID, WithSymbol);
        }

        public SportInfo(WDOleDbConnection Connection, int AID, bool WithSymbol = false)
        {
            ID = 0;
            Code = "";
            Name = "";
            Symbol = null;
            this.GetInfo(Connection, AID, WithSymbol);
        }

        /// <summary>
        /// Leaving the symbol column out when it is not wanted keeps the image data out of the
        /// query; WithSymbol must be the same here and in Assign.
        /// </summary>
        private static string[] StructureFields(bool WithSymbol)
        {
            if (WithSymbol)
                return new string[] { FoundationIntf.Sport.ID.FieldName,
                    FoundationIntf.Sport.Code.FieldName, FoundationIntf.Sport.Name.FieldName, FoundationIntf.Sport.Symbol.FieldName };
            else
                return new string[] { FoundationIntf.Sport.ID.FieldName,
                    FoundationIntf.Sport.Code.FieldName, FoundationIntf.Sport.Name.FieldName };
        }

        private void Assign(DataTable Table, int AID, bool WithSymbol)
        {
            // Throws before any field is written, so a failed GetInfo on an existing instance
            // leaves its earlier values in place.
            if (Table.Rows.Count == 0)
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, FoundationIntf.Sport.DisplayName));
            }
            // Only the first row is used; when several rows share the ID, sorting by order decides
            // which one.
            DataRow Row = Table.Rows[0];
            ID = Convert.ToInt32(Row[FoundationIntf.Sport.ID.FieldName].ToString());
            // An empty column reads as an empty string, because DBNull's ToString returns "".
            Code = Row[FoundationIntf.Sport.Code.FieldName].ToString();
            Name = Row[FoundationIntf.Sport.Name.FieldName].ToString();
            // The symbol column exists in the result only when WithSymbol was set, so it is read
            // only then; the raw column object is kept, which may be DBNull.
            Symbol = WithSymbol ? Row[FoundationIntf.Sport.Symbol.FieldName] : null;
        }

        /// <summary>
        /// 获得大项信息
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID, bool WithSymbol = false)
        {
            // WSConnection has its own GetData; the two OleDb overloads pass identical arguments
            // to DatabaseUtils.GetData. Because SportInfo is a struct, calling GetInfo on a copy
            // updates only that copy.
            DataTable Table = Connection.GetData(FoundationIntf.Sport.TableName, StructureFields(WithSymbol),
                new string[] { FoundationIntf.Sport.ID.FieldName }, new object[] { AID }, FoundationIntf.Sport.Order.FieldName);
            Assign(Table, AID, WithSymbol);
        }

        public void GetInfo(OleDbConnection Connection, int AID, bool WithSymbol = false)
        {
            DataTable Table = DatabaseUtils.GetData(Connection, FoundationIntf.Sport.TableName, StructureFields(WithSymbol),
                new string[] { FoundationIntf.Sport.ID.FieldName }, new object[] { AID }, FoundationIntf.Sport.Order.FieldName);
            Assign(Table, AID, WithSymbol);
        }

        public void GetInfo(WDOleDbConnection Connection, int AID, bool WithSymbol = false)
        {
            DataTable Table = DatabaseUtils.GetData(Connection, FoundationIntf.Sport.TableName, StructureFields(WithSymbol),
                new string[] { FoundationIntf.Sport.ID.FieldName }, new object[] { AID }, FoundationIntf.Sport.Order.FieldName);
            Assign(Table, AID, WithSymbol);
        }
    }
}
