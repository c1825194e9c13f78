/*
 * Holds one OperatorGame row that links an operator to a game by their IDs. Each constructor
 * zeroes the three fields and calls the GetInfo overload for its connection type, which fetches
 * the StructureFields columns for one ID and passes the first row to AssignFrom. A missing ID
 * raises an exception instead of leaving defaults, so constructing with an unknown ID fails.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using GameManageIntf = Province.CYSAVEX.GameManage.Database.GameManageIntf;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// 操作员与比赛单位的关系
    /// </summary>
    public struct OperatorGameInfo
    {
        public int ID;
        public int OperatorID;
        public int GameID;

        /// <summary>
        /// Fields are zeroed first because a struct constructor must assign every field before
        /// calling GetInfo; if GetInfo throws, the exception propagates out of the constructor.
        /// </summary>
        public OperatorGameInfo(WSConnection Connection, int AID)
        {
            ID = 0;
            OperatorID = 0;
            GameID = 0;
            GetInfo(Connection, AID);
        }

        public OperatorGameInfo(OleDbConnection Connection, int AID)
        {
            ID = 0;
            OperatorID = 0;
            GameID = 0;
            GetInfo(Connection, AID);
        }

        public OperatorGameInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            OperatorID = 0;
            GameID = 0;
            GetInfo(Connection, AID);
        }

        /// <summary>
        /// Names the three columns requested; AssignFrom reads the same names, so both must change
        /// together.
        /// </summary>
        private string[] StructureFields()
        {
            string[] Fields = { 
			    GameManageIntf.OperatorGame.ID.FieldName,
			    GameManageIntf.OperatorGame.OperatorID.FieldName,
			    GameManageIntf.OperatorGame.GameID.FieldName,
			};
            return Fields;
        }

        /// <summary>
        /// 给结构体内各公共成员赋值,from DataRow
        /// </summary>
        /// <param name="Row"></param>
        private void AssignFrom(DataRow Row)
        {
            // Text then Convert.ToInt32, so a NULL or non-integer cell throws FormatException.
            ID = Convert.ToInt32(Row[GameManageIntf.OperatorGame.ID.FieldName].ToString());
            OperatorID = Convert.ToInt32(Row[GameManageIntf.OperatorGame.OperatorID.FieldName].ToString());
            GameID = Convert.ToInt32(Row[GameManageIntf.OperatorGame.GameID.FieldName].ToString());
        }

        /// <summary>
        /// 以ID值获得基本信息
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AID"></param>
        public void GetInfo(WSConnection Connection, int AID)
        {
            DataTable dt = Connection.GetData(GameManageIntf.OperatorGame.TableName, StructureFields(), new string[] { GameManageIntf.OperatorGame.ID.FieldName }, new object[] { AID }, GameManageIntf.OperatorGame.ID.FieldName);
            // With no row the method throws a plain Exception whose message embeds AID and the
            // table's DisplayName, so AID 7 gives a message starting ID为[7]; the fields keep their
            // previous values.
            if (dt.Rows.Count > 0) AssignFrom(dt.Rows[0]);
            else throw (new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.OperatorGame.DisplayName)));
        }

        /// <summary>
        /// 以ID值获得基本信息
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AID"></param>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            // Same query through the static DatabaseUtils.GetData.
            DataTable dt = DatabaseUtils.GetData(Connection, GameManageIntf.OperatorGame.TableName, StructureFields(), new string[] { GameManageIntf.OperatorGame.ID.FieldName }, new object[] { AID }, GameManageIntf.OperatorGame.ID.FieldName);
            if (dt.Rows.Count > 0) AssignFrom(dt.Rows[0]);
            else throw (new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.OperatorGame.DisplayName)));
        }

        /// <summary>
        /// 以ID值获得基本信息
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="AID"></param>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            // This overload also goes through DatabaseUtils.GetData, passing the WDOleDbConnection
            // as its first argument, and throws the same way on a missing ID.
            DataTable dt = DatabaseUtils.GetData(Connection, GameManageIntf.OperatorGame.TableName, StructureFields(), new string[] { GameManageIntf.OperatorGame.ID.FieldName }, new object[] { AID }, GameManageIntf.OperatorGame.ID.FieldName);
            if (dt.Rows.Count > 0) AssignFrom(dt.Rows[0]);
            else throw (new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.OperatorGame.DisplayName)));
        }
    }
}
