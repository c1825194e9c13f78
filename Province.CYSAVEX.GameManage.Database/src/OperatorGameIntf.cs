/*
 * Records which games each operator is granted and builds two queries over those grants. DoCreate
 * registers the operator and game fields and sets UnionTableInf to the game table. GetCommandText
 * lists an operator's granted games by joining to the game table, and GetCommandText_UnGrant lists
 * the games that operator has not been granted. Insert stores one operator and game pair.
 */
namespace Province.CYSAVEX.GameManage.Database
{
	using System;
	using Synelix.Database;
	using static Synelix.Database.Provider;
	using Province.CYSAVEX.Security.Database;

	public class OperatorGameIntf : TableIntf, IOperatorGame
	{
		protected override void DoCreate()
		{
			base.DoCreate();

			UnionTableInf = GameManageIntf.Game;

			// Insert passes only OperatorID and GameID; it stores none of the other three fields.
			FOperatorID = FieldParams.Add("F_OperatorID", typeof(Int32), 0, "操作员ID", 0);
			FOperatorName = FieldParams.Add("F_OperatorName", typeof(String), 40, "操作员", 10);
			FGameID = FieldParams.Add("F_GameID", typeof(Int32), 0, "赛事ID", 0);
			FGameCode = FieldParams.Add("F_Code", typeof(String), 0, "代码", 4);
			FGameName = FieldParams.Add("F_Name", typeof(String), 40, "赛事", 20);
			TableProps.TableName = "T_OperatorGame";
			TableProps.DisplayName = "赛事权限";
			TableProps.GrantCode = GameManageIntf.GrantCode.OperatorGame;

			TableProps.InsertEvent = "OperatorGame_Insert";
			TableProps.DeleteEvent = "OperatorGame_Delete";
		}
		/// <summary>
		/// Lists the games granted to AOperatorID by joining each grant's GameID to the game ID,
		/// sorted by game code. For operator 7 the filter ends in "= 7".
		/// </summary>
		public string GetCommandText(int AOperatorID)
		{
			return
				" select   a." + ID.FieldName +
				"        , a." + GameID.FieldName +
				"        , b." + GameManageIntf.Game.Code.FieldName +
				"        , b." + GameManageIntf.Game.Name.FieldName +
				" from       " + TableName + " a " +
				"        ,   " + GameManageIntf.Game.TableName + " b " +
				" where    a." + GameID.FieldName + " = b." + GameManageIntf.Game.ID.FieldName +
				"     and a." + OperatorID.FieldName + " = " + AOperatorID +
				" order by b." + GameManageIntf.Game.Code.FieldName;
		}
		/// <summary>
		/// Wraps the game table's own query for pt as derived table a, and a correlated NOT EXISTS
		/// drops each game that has a grant row for AOperatorID. With games 1, 2 and 3 and operator
		/// 7 granted only game 2, games 1 and 3 are returned, sorted by code. Every column selected
		/// from a must be produced by Game.GetCommandText(pt).
		/// </summary>
		public string GetCommandText_UnGrant(DataType pt, int AOperatorID)
		{
			string GameCommandText = GameManageIntf.Game.GetCommandText(pt);
			return
				" select a." + GameManageIntf.Game.Code.FieldName +
				"      , a." + GameManageIntf.Game.Name.FieldName +
				"      , a." + GameManageIntf.Game.ShortName.FieldName +
				"      , a." + GameManageIntf.Game.PropertyName.FieldName +
				"      , a." + GameManageIntf.Game.GameTypeName.FieldName +
				"      , a." + GameManageIntf.Game.LevelName.FieldName +
				"      , a." + GameManageIntf.Game.Year.FieldName +
				"      , a." + GameManageIntf.Game.YearID.FieldName +
				"      , a." + GameManageIntf.Game.Level.FieldName +
				"      , a." + GameManageIntf.Game.GameTypeID.FieldName +
				"      , a." + GameManageIntf.Game.Property.FieldName +
				"      , a." + GameManageIntf.Game.ID.FieldName +
				" from ( " + GameCommandText + " ) a " +
				" where not exists " +
				"   (" +
				"          select x." + ID.FieldName +
				"         from " + TableName + " x" +
				"          where x." + GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName +
				"           and x." + OperatorID.FieldName + " = " + AOperatorID +
				"   ) " +
				" order by a." + GameManageIntf.Game.Code.FieldName;
		}

		private FieldParam FOperatorID;
		public FieldParam OperatorID
		{
			get
			{
				return FOperatorID;
			}
		}
		
		private FieldParam FOperatorName;
		public FieldParam OperatorName
		{
			get
			{
				return FOperatorName;
			}
		}
		
		private FieldParam FGameID;
		public FieldParam GameID
		{
			get
			{
				return FGameID;
			}
		}
		
		private FieldParam FGameCode;
		public FieldParam GameCode
		{
			get
			{
				return FGameCode;
			}
		}
		
		private FieldParam FGameName;
		public FieldParam GameName
		{
			get
			{
				return FGameName;
			}
		}

		/// <summary>
		/// Passes the operator ID and then the game ID positionally, in the order these fields were
		/// added in DoCreate.
		/// </summary>
		public int Insert(WSConnection Connection, Int32 AOperatorID, Int32 AGameID)
		{
			return base.Insert(Connection, new object[] { AOperatorID, AGameID });
		}
	}
}
