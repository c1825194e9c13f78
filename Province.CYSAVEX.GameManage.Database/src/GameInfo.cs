/*
 * Holds one sports-meet record from the table named by GameManageIntf.Game, loaded by numeric ID
 * or by code through one of three connection kinds. Each constructor first gives every field a
 * default (empty strings, zeros, today's date, nulls) and then calls the matching GetInfo
 * overload. GetInfo fetches rows filtered on a single key column, using the column list built by
 * StructureFields, and copies the first row into the fields through AssignFrom. An empty result
 * throws, so a constructed instance always holds a row that was found.
 */
using System;
using System.Data;
using System.Data.OleDb;

using Synelix.Database;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 数据层结构：GameInfo
    /// 版本：1.0
    /// 包括：运动会的信息
    /// </summary>
    public struct GameInfo
    {
        /// <summary>
        /// Numeric key matched by the int overloads of the constructors and GetInfo.
        /// </summary>
        public int ID;
        /// <summary>
        /// Text key matched by the string overloads; its column is also passed as the last argument
        /// of every GetData call.
        /// </summary>
        public string Code;
        public string Name;
        public string ShortName;
        public string Primary;
        public string Responsible;
        public string Place;
        public int Level;
        public int GameTypeID;
        public string GameTypeName;
        public int Property;
        /// <summary>
        /// Today's date at midnight until a row is loaded; for example, a call at 14:30 leaves
        /// 00:00 of that day.
        /// </summary>
        public DateTime OpenDate;
        public DateTime CloseDate;
        /// <summary>
        /// Symbol, Mascot and Sponsor keep the raw cell object with no conversion, so a null cell
        /// shows up here as DBNull.Value rather than null.
        /// </summary>
        public object Symbol;
        public object Mascot;
        public object Sponsor;

        /// <summary>
        /// Every field is assigned before GetInfo is called, so the struct is fully set when the
        /// instance method runs. If no row matches, GetInfo throws and the caller gets no instance.
        /// </summary>
        public GameInfo(WSConnection Connection, int AID)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortName = "";
            Primary = "";
            Responsible = "";
            Place = "";
            Level = 0;
            GameTypeID = 0;
            GameTypeName = "";
            Property = 0;
            OpenDate = DateTime.Now.Date;
            CloseDate = DateTime.Now.Date;
            Symbol = null;
            Mascot = null;
            Sponsor = null;

            // Looks up by ID with a WSConnection; the next two constructors differ only in the
            // connection type they pass on.
            GetInfo(Connection, AID);
        }

        public GameInfo(OleDbConnection Connection, int AID)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortName = "";
            Primary = "";
            Responsible = "";
            Place = "";
            Level = 0;
            GameTypeID = 0;
            GameTypeName = "";
            Property = 0;
            OpenDate = DateTime.Now.Date;
            CloseDate = DateTime.Now.Date;
            Symbol = null;
            Mascot = null;
            Sponsor = null;

            GetInfo(Connection, AID);
        }

        public GameInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortName = "";
            Primary = "";
            Responsible = "";
            Place = "";
            Level = 0;
            GameTypeID = 0;
            GameTypeName = "";
            Property = 0;
            OpenDate = DateTime.Now.Date;
            CloseDate = DateTime.Now.Date;
            Symbol = null;
            Mascot = null;
            Sponsor = null;

            GetInfo(Connection, AID);
        }

        /// <summary>
        /// Same as the ID constructors but looks up by code; the three code constructors differ
        /// only in connection type.
        /// </summary>
        public GameInfo(WSConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortName = "";
            Primary = "";
            Responsible = "";
            Place = "";
            Level = 0;
            GameTypeID = 0;
            GameTypeName = "";
            Property = 0;
            OpenDate = DateTime.Now.Date;
            CloseDate = DateTime.Now.Date;
            Symbol = null;
            Mascot = null;
            Sponsor = null;

            GetInfo(Connection, ACode);
        }

        public GameInfo(OleDbConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortName = "";
            Primary = "";
            Responsible = "";
            Place = "";
            Level = 0;
            GameTypeID = 0;
            GameTypeName = "";
            Property = 0;
            OpenDate = DateTime.Now.Date;
            CloseDate = DateTime.Now.Date;
            Symbol = null;
            Mascot = null;
            Sponsor = null;

            GetInfo(Connection, ACode);
        }

        public GameInfo(WDOleDbConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            ShortName = "";
            Primary = "";
            Responsible = "";
            Place = "";
            Level = 0;
            GameTypeID = 0;
            GameTypeName = "";
            Property = 0;
            OpenDate = DateTime.Now.Date;
            CloseDate = DateTime.Now.Date;
            Symbol = null;
            Mascot = null;
            Sponsor = null;

            GetInfo(Connection, ACode);
        }

        /// <summary>
        /// 获取数据结构中字段列表
        /// </summary>
        /// <returns>返回字段列表</returns>
        private string[] StructureFields()
        {
            // One slot per struct field, in declaration order. Adding a field means growing this
            // array and reading the new column in AssignFrom as well.
            string[] TmpFields = new string[16];

            TmpFields[0] = GameManageIntf.Game.ID.FieldName;
            TmpFields[1] = GameManageIntf.Game.Code.FieldName;
            TmpFields[2] = GameManageIntf.Game.Name.FieldName;
            TmpFields[3] = GameManageIntf.Game.ShortName.FieldName;
            TmpFields[4] = GameManageIntf.Game.Primary.FieldName;
            TmpFields[5] = GameManageIntf.Game.Responsible.FieldName;
            TmpFields[6] = GameManageIntf.Game.Place.FieldName;
            TmpFields[7] = GameManageIntf.Game.Level.FieldName;
            TmpFields[8] = GameManageIntf.Game.GameTypeID.FieldName;
            TmpFields[9] = GameManageIntf.Game.GameTypeName.FieldName;
            TmpFields[10] = GameManageIntf.Game.Property.FieldName;
            TmpFields[11] = GameManageIntf.Game.OpenDate.FieldName;
            TmpFields[12] = GameManageIntf.Game.CloseDate.FieldName;
            TmpFields[13] = GameManageIntf.Game.Symbol.FieldName;
            TmpFields[14] = GameManageIntf.Game.Mascot.FieldName;
            TmpFields[15] = GameManageIntf.Game.Sponsor.FieldName;

            return TmpFields;
        }

        /// <summary>
        /// Reads each column by the same names StructureFields requests, so a column left out of
        /// that list would fail here when the row lacks it.
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            // Integers go through the cell's string form. A DBNull cell becomes "", and
            // Convert.ToInt32("") throws FormatException, so a null ID, Level, GameTypeID or
            // Property aborts the load.
            ID = Convert.ToInt32(Row[GameManageIntf.Game.ID.FieldName].ToString());
            Code = Row[GameManageIntf.Game.Code.FieldName].ToString();
            Name = Row[GameManageIntf.Game.Name.FieldName].ToString();
            ShortName = Row[GameManageIntf.Game.ShortName.FieldName].ToString();
            Primary = Row[GameManageIntf.Game.Primary.FieldName].ToString();
            Responsible = Row[GameManageIntf.Game.Responsible.FieldName].ToString();
            Place = Row[GameManageIntf.Game.Place.FieldName].ToString();
            Level = Convert.ToInt32(Row[GameManageIntf.Game.Level.FieldName].ToString());
            GameTypeID = Convert.ToInt32(Row[GameManageIntf.Game.GameTypeID.FieldName].ToString());
            GameTypeName = Row[GameManageIntf.Game.GameTypeName.FieldName].ToString();
            Property = Convert.ToInt32(Row[GameManageIntf.Game.Property.FieldName].ToString());
            // Dates also round-trip through ToString, so they are parsed with the current
            // culture's format. A null date cell gives "", which Convert.ToDateTime rejects with
            // FormatException.
            OpenDate = Convert.ToDateTime(Row[GameManageIntf.Game.OpenDate.FieldName].ToString());
            CloseDate = Convert.ToDateTime(Row[GameManageIntf.Game.CloseDate.FieldName].ToString());
            Symbol = Row[GameManageIntf.Game.Symbol.FieldName];
            Mascot = Row[GameManageIntf.Game.Mascot.FieldName];
            Sponsor = Row[GameManageIntf.Game.Sponsor.FieldName];
        }

        /// <summary>
        /// Filters the Game table on the ID column equal to AID through the WSConnection's own
        /// GetData. Fields change only when a row is found, so a failed call on an existing
        /// instance leaves its earlier values in place.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            //从服务器获取数据
            DataTable TmpTable = Connection.GetData
                (
                GameManageIntf.Game.TableName,
                StructureFields(),
                new string[] { GameManageIntf.Game.ID.FieldName },
                new object[] { AID },
                GameManageIntf.Game.Code.FieldName
                );

            //如果表中有记录
            if (TmpTable.Rows.Count > 0)
            {
                // Only the first returned row is used; any further rows with the same ID are
                // ignored.
                AssignFrom(TmpTable.Rows[0]);
            }
            else throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.Game.DisplayName));
        }

        /// <summary>
        /// Same lookup as the WSConnection version, but the query goes through
        /// DatabaseUtils.GetData with the OleDbConnection passed as its first argument.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            DataTable TmpTable = DatabaseUtils.GetData
                (
                Connection,
                GameManageIntf.Game.TableName,
                StructureFields(),
                new string[] { GameManageIntf.Game.ID.FieldName },
                new object[] { AID },
                GameManageIntf.Game.Code.FieldName
                );

            //如果表中有记录
            if (TmpTable.Rows.Count > 0)
            {
                // The first row wins, as in the other overloads.
                AssignFrom(TmpTable.Rows[0]);
            }
            else throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.Game.DisplayName));
        }

        /// <summary>
        /// Identical to the OleDbConnection overload apart from the connection type handed to
        /// DatabaseUtils.GetData.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            //从服务器获取数据
            DataTable TmpTable = DatabaseUtils.GetData
                (
                Connection,
                GameManageIntf.Game.TableName,
                StructureFields(),
                new string[] { GameManageIntf.Game.ID.FieldName },
                new object[] { AID },
                GameManageIntf.Game.Code.FieldName
                );

            //如果表中有记录
            if (TmpTable.Rows.Count > 0)
            {
                // The first row wins, as in the other overloads.
                AssignFrom(TmpTable.Rows[0]);
            }
            else throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.Game.DisplayName));
        }

        /// <summary>
        /// Filters on the Code column equal to ACode. The error message quotes the code rather than
        /// an ID.
        /// </summary>
        public void GetInfo(WSConnection Connection, string ACode)
        {
            //从服务器获取数据
            DataTable TmpTable = Connection.GetData
                (
                GameManageIntf.Game.TableName,
                StructureFields(),
                new string[] { GameManageIntf.Game.Code.FieldName },
                new object[] { ACode },
                GameManageIntf.Game.Code.FieldName
                );

            //如果表中有记录
            if (TmpTable.Rows.Count > 0)
            {
                // If codes are not unique, the first row returned is the one loaded.
                AssignFrom(TmpTable.Rows[0]);
            }
            else throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameManageIntf.Game.DisplayName));
        }

        /// <summary>
        /// The code lookup for an OleDbConnection, routed through DatabaseUtils.GetData like the ID
        /// version.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, string ACode)
        {
            //从服务器获取数据
            DataTable TmpTable = DatabaseUtils.GetData
                (
                Connection,
                GameManageIntf.Game.TableName,
                StructureFields(),
                new string[] { GameManageIntf.Game.Code.FieldName },
                new object[] { ACode },
                GameManageIntf.Game.Code.FieldName
                );

            //如果表中有记录
            if (TmpTable.Rows.Count > 0)
            {
                // The first row wins; none is found means the code-specific exception below.
                AssignFrom(TmpTable.Rows[0]);
            }
            else throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameManageIntf.Game.DisplayName));
        }

        /// <summary>
        /// The code lookup for a WDOleDbConnection; the filter, ordering argument and error text
        /// match the other code overloads.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, string ACode)
        {
            //从服务器获取数据
            DataTable TmpTable = DatabaseUtils.GetData
                (
                Connection,
                GameManageIntf.Game.TableName,
                StructureFields(),
                new string[] { GameManageIntf.Game.Code.FieldName },
                new object[] { ACode },
                GameManageIntf.Game.Code.FieldName
                );

            //如果表中有记录
            if (TmpTable.Rows.Count > 0)
            {
                // As in every overload, AssignFrom runs only on a non-empty result, so an
                // exception from it can come only from converting a present row.
                AssignFrom(TmpTable.Rows[0]);
            }
            else throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameManageIntf.Game.DisplayName));
        }

    }
}
