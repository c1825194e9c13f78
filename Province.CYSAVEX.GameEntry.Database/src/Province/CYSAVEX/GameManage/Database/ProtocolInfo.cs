/*
 * Loads one row of the participation-confirmation table into a value struct by ID, over any of
 * three connection types. Each constructor zeroes every field, then calls the matching GetInfo
 * overload. That overload builds the column list with StructureFields, queries for rows whose ID
 * equals AID and, if any row comes back, copies the first one in through Assign.
 * FrameworkGlobal.BusinessType decides whether GameID is queried and read.
 */
using System;
using System.Data;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.Registration.Database;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameManage.Database
{
    ///<summary>
    ///名称:人员确认参赛信息
    ///</summary>
    public struct ProtocolInfo
    {
        ///<summary>
        ///人员确认参赛信息信息结构
        ///</summary>
        public int ID;
        public int GameID;
        public int AthleteID;
        public int OtherDelegationID;
        public int Property;
        public String Remark;

        /// <summary>
        /// A struct constructor must assign every field before it can call an instance method, so
        /// all six fields are zeroed before GetInfo. These zeros, with an empty Remark, are also
        /// the result when no row matches AID.
        /// </summary>
        public ProtocolInfo(WSConnection Connection, int AID)
        {
            // 初始化各数据结构成员
            ID = 0;
            GameID = 0;
            AthleteID = 0;
            OtherDelegationID = 0;
            Property = 0;
            Remark = "";

            GetInfo(Connection, AID);
        }

        /// <summary>
        /// Same as above for a plain OleDbConnection; its GetInfo queries through
        /// DatabaseUtils.GetData rather than a method on the connection.
        /// </summary>
        public ProtocolInfo(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            // 初始化各数据结构成员
            ID = 0;
            GameID = 0;
            AthleteID = 0;
            OtherDelegationID = 0;
            Property = 0;
            Remark = "";

            GetInfo(Connection, AID);
        }

        public ProtocolInfo(WDOleDbConnection Connection, int AID)
        {
            // 初始化各数据结构成员
            ID = 0;
            GameID = 0;
            AthleteID = 0;
            OtherDelegationID = 0;
            Property = 0;
            Remark = "";

            GetInfo(Connection, AID);
        }

        /// <summary>
        /// Under BusinessType2 the list has five columns and leaves out GameID; under any other
        /// value it has six. Assign may read only columns listed here, since a DataRow indexer
        /// throws for a column the result lacks.
        /// </summary>
        private string[] StructureFields()
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                string[] _Fields = new string[5];
                _Fields[0] = GameEntryIntf.Protocol.ID.FieldName;
                _Fields[1] = GameEntryIntf.Protocol.AthleteID.FieldName;
                _Fields[2] = GameEntryIntf.Protocol.OtherDelegationID.FieldName;
                _Fields[3] = GameEntryIntf.Protocol.Property.FieldName;
                _Fields[4] = GameEntryIntf.Protocol.Remark.FieldName;
                return _Fields;
            }
            else
            {
                string[] _Fields = new string[6];
                _Fields[0] = GameEntryIntf.Protocol.ID.FieldName;
                _Fields[1] = GameEntryIntf.Protocol.GameID.FieldName;
                _Fields[2] = GameEntryIntf.Protocol.AthleteID.FieldName;
                _Fields[3] = GameEntryIntf.Protocol.OtherDelegationID.FieldName;
                _Fields[4] = GameEntryIntf.Protocol.Property.FieldName;
                _Fields[5] = GameEntryIntf.Protocol.Remark.FieldName;

                return _Fields;
            }
        }

        private void Assign(DataRow Row)
        {
            // Each integer goes through ToString and then Convert.ToInt32. A stored 12 becomes
            // "12" and parses back to 12, while a database null becomes an empty string and makes
            // Convert.ToInt32 throw FormatException.
            ID = Convert.ToInt32(Row[GameEntryIntf.Protocol.ID.FieldName].ToString());
            // GameID is read only under BusinessType1, while StructureFields selects it under
            // every value except BusinessType2. Under any other value GameID keeps its previous
            // value, which is zero after a constructor.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
                GameID = Convert.ToInt32(Row[GameEntryIntf.Protocol.GameID.FieldName].ToString());
            AthleteID = Convert.ToInt32(Row[GameEntryIntf.Protocol.AthleteID.FieldName].ToString());
            OtherDelegationID = Convert.ToInt32(Row[GameEntryIntf.Protocol.OtherDelegationID.FieldName].ToString());
            Property = Convert.ToInt32(Row[GameEntryIntf.Protocol.Property.FieldName].ToString());
            Remark = Row[GameEntryIntf.Protocol.Remark.FieldName].ToString();
        }

        /// <summary>
        /// Example: AID 7 asks for rows whose ID is 7. With a match, the first row overwrites the
        /// fields; with none, the struct is left untouched, so calling GetInfo on an existing
        /// struct with an unknown ID keeps its old data.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            DataTable _Data = Connection.GetData(GameEntryIntf.Protocol.TableName, StructureFields(), new string[1] { GameEntryIntf.Protocol.ID.FieldName }, new object[1] { AID }, GameEntryIntf.Protocol.ID.FieldName);
            if (_Data.Rows.Count > 0)
                Assign(_Data.Rows[0]);
        }

        public void GetInfo(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            DataTable _Data = DatabaseUtils.GetData(Connection, GameEntryIntf.Protocol.TableName, StructureFields(), new string[1] { GameEntryIntf.Protocol.ID.FieldName }, new object[1] { AID }, GameEntryIntf.Protocol.ID.FieldName);
            if (_Data.Rows.Count > 0)
                Assign(_Data.Rows[0]);
        }

        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable _Data = DatabaseUtils.GetData(Connection, GameEntryIntf.Protocol.TableName, StructureFields(), new string[1] { GameEntryIntf.Protocol.ID.FieldName }, new object[1] { AID }, GameEntryIntf.Protocol.ID.FieldName);
            if (_Data.Rows.Count > 0)
                Assign(_Data.Rows[0]);
        }
    }
}
