/*
 * Maps the delegation medal-and-score table. DoCreate registers its columns and table properties
 * on the TableIntf base. The query builders turn those field names into SQL text, either for this
 * table alone or joined to GameManageIntf.Delegation. Insert and Update pass values to the base in
 * column sequence, and the three GetGameIDByID overloads reach a game identifier through the
 * linked delegation row. The FieldParam properties return null until DoCreate has run, so every
 * builder and data method depends on it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.Medal.Database
{
	#region DelegationGameIntf:代表团奖牌积分
	/// <summary>
	/// 代表团奖牌积分
	/// </summary>
	public class DelegationGameIntf : TableIntf, IDelegationGame
	{
		/// <summary>
		/// Each F-prefixed backing field is assigned only in DoCreate, so its property returns null
		/// if read before DoCreate runs.
		/// </summary>
		private FieldParam FOrder;
		/// <summary>
		/// 序号
		/// </summary>
		public FieldParam Order
		{
			get { return FOrder; }
		}

		private FieldParam FDelegationID;
		/// <summary>
		/// 代表团编号
		/// </summary>
		public FieldParam DelegationID
		{
			get { return FDelegationID; }
		}

		private FieldParam FDelegationName;
		/// <summary>
		/// 代表团名称
		/// </summary>
		public FieldParam DelegationName
		{
			get { return FDelegationName; }
		}

		private FieldParam FGold;
		/// <summary>
		/// 金牌数
		/// </summary>
		public FieldParam Gold
		{
			get { return FGold; }
		}

		private FieldParam FSilver;
		/// <summary>
		/// 银牌数
		/// </summary>
		public FieldParam Silver
		{
			get { return FSilver; }
		}

		private FieldParam FBronze;
		/// <summary>
		/// 铜牌数
		/// </summary>
		public FieldParam Bronze
		{
			get { return FBronze; }
		}

		private FieldParam FScore;
		/// <summary>
		/// 积分
		/// </summary>
		public FieldParam Score
		{
			get { return FScore; }
		}
		
		private FieldParam FDescription;
		/// <summary>
		/// 备注
		/// </summary>
		public FieldParam Description
		{
			get { return FDescription; }
		}
		
		/// <summary>
		/// base.DoCreate runs first, then the columns are added in the sequence Order,
		/// DelegationID, Gold, Silver, Bronze, Score, Description. The value arrays in Insert and
		/// Update list the same fields in this same sequence, so changing one sequence without the
		/// other breaks that correspondence. ID is not added here, although the query builders use
		/// it.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate();

			FOrder = FieldParams.Add(
				"F_Order", typeof(Int32), 3, "次序", 3);
			FDelegationID = FieldParams.Add(
				"F_DelegationID", typeof(Int32));
			FDelegationName = FieldParams.Add(
				"F_DelegationName", typeof(String), 0, "代表团", 20);
			FGold = FieldParams.Add(
				"F_Gold", typeof(Single), 0, "金牌", 4, "0.00");
			FSilver = FieldParams.Add(
				"F_Silver", typeof(Single), 0, "银牌", 4, "0.00");
			FBronze = FieldParams.Add(
				"F_Bronze", typeof(Single), 0, "铜牌", 4, "0.00");
			FScore = FieldParams.Add(
				"F_Score", typeof(Single), 0, "积分", 4, "0.00");
			FDescription = FieldParams.Add(
				"F_Description", typeof(String), 100, "备注", 100);

			// TableName set here is the table name every query builder below reads through
			// this.TableName.
			TableProps.TableName = "T_DelegationGame";
			TableProps.DisplayName = "代表团奖惩牌分";
			TableProps.GrantCode = GameMedalIntf.GrantCode.DelegationGame;
			TableProps.InsertEvent = "DelegationGame_Insert";
			TableProps.UpdateEvent = "DelegationGame_Update";
			TableProps.DeleteEvent = "DelegationGame_Delete";
		}

		/// <summary>
		/// 获取命令文本
		/// </summary>
		/// <returns>命令文本</returns>		
		public string GetCommandText()
		{
			// The comma join with an equality filter acts as an inner join, so a row whose
			// F_DelegationID has no match in the delegation table is dropped. For example, a row
			// pointing at delegation 7 is omitted when no delegation has ID 7. The delegation's
			// ShortName is returned under this table's DelegationName column name, so the stored
			// F_DelegationName column is not read. Rows come back sorted by F_Order.
			return
				" select  a." + ID.FieldName + "\n" +
				"       , a." + Order.FieldName + "\n" +
				"       , a." + DelegationID.FieldName + "\n" +
				"       , b." + GameManageIntf.Delegation.ShortName.FieldName + 
				" as " + DelegationName.FieldName + "\n" +
				"       , a." + Gold.FieldName + "\n" +
				"       , a." + Silver.FieldName + "\n" +
				"       , a." + Bronze.FieldName + "\n" +
				"       , a." + Score.FieldName + "\n" +
				"       , a." + Description.FieldName + "\n" +
				" from     " + this.TableName + " a \n" +
				"        , " + GameManageIntf.Delegation.TableName + " b \n" +
				" where a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName + 
				"\n order by a." + Order.FieldName;
		}

		/// <summary>
		/// 获取指定比赛命令文本
		/// </summary>
		/// <param name="AGameID">比赛标识</param>
		/// <returns>命令文本</returns>		
		public string GetCommandText(int AGameID)
		{
			// Same join as the parameterless overload, further limited to delegations whose GameID
			// equals AGameID. The int is concatenated straight into the text, so AGameID 12 yields
			// "= 12".
			return
				" select  a." + ID.FieldName + "\n" +
				"       , a." + Order.FieldName + "\n" +
				"       , a." + DelegationID.FieldName + "\n" +
				"       , b." + GameManageIntf.Delegation.ShortName.FieldName +
				" as " + DelegationName.FieldName + "\n" +
				"       , a." + Gold.FieldName + "\n" +
				"       , a." + Silver.FieldName + "\n" +
				"       , a." + Bronze.FieldName + "\n" +
				"       , a." + Score.FieldName + "\n" +
				"       , a." + Description.FieldName + "\n" +
				" from     " + this.TableName + " a \n" +
				"        , " + GameManageIntf.Delegation.TableName + " b \n" +
				" where a." + DelegationID.FieldName + " = b." + GameManageIntf.Delegation.ID.FieldName +
				"\n   and b." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID +  
				"\n order by a." + Order.FieldName;
		}

		/// <summary>
		/// 获取分析命令文本
		/// </summary>
		/// <returns>命令文本</returns>	
		public string GetCommandText_ByStat()
		{
			// Builds one row per delegation-table row, including delegations with no rows here.
			// Each medal and score total comes from a correlated subquery that sums this table's
			// rows for that delegation. In standard SQL, SUM over no rows gives NULL rather than
			// 0, so a delegation with no entries gets NULL totals. Results use this table's field
			// names as aliases and are sorted by the delegation table's Order, not by F_Order.
			return
				" select a." + GameManageIntf.Delegation.ID.FieldName + " as " + DelegationID.FieldName +
				"\n       , (select sum(x." + Gold.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
				"\n          ) as " + Gold.FieldName +
				"\n       , (select sum(x." + Silver.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
				"\n          ) as " + Silver.FieldName +
				"\n       , (select sum(x." + Bronze.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
				"\n          ) as " + Bronze.FieldName +
				"\n       , (select sum(x." + Score.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
				"\n          ) as " + Score.FieldName +
				"\n from " + GameManageIntf.Delegation.TableName + " a " +
				"\n order by a." + GameManageIntf.Delegation.Order.FieldName;
		}

		/// <summary>
		/// 获取指定比赛分析命令文本
		/// </summary>
		/// <param name="AGameID">比赛标识</param>
		/// <returns>命令文本</returns>		
		public string GetCommandText_ByStat(int AGameID)
		{
			// Same per-delegation totals as the parameterless overload, but only for delegation
			// rows whose GameID equals AGameID. The subqueries themselves are not filtered by
			// game; they sum every row for the delegation ID.
			return
				" select a." + GameManageIntf.Delegation.ID.FieldName + " as " + DelegationID.FieldName +
				"\n       , (select sum(x." + Gold.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
				"\n          ) as " + Gold.FieldName +
				"\n       , (select sum(x." + Silver.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
				"\n          ) as " + Silver.FieldName +
				"\n       , (select sum(x." + Bronze.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
				"\n          ) as " + Bronze.FieldName +
				"\n       , (select sum(x." + Score.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n          where x." + DelegationID.FieldName + " =  a." + GameManageIntf.Delegation.ID.FieldName +
				"\n          ) as " + Score.FieldName +
				"\n from " + GameManageIntf.Delegation.TableName + " a " +
				"\n where a." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID +
				"\n order by a." + GameManageIntf.Delegation.Order.FieldName;
		}
		
		/// <summary>
		/// 获取指定标识的命令文本
		/// </summary>
		/// <param name="AID">标识</param>
		/// <returns>命令文本</returns>	
		public string GetCommandText_ByID(int AID)
		{
			// Reads this table alone with no join, so unlike the other builders there is no
			// DelegationName column. AID is concatenated into the text, so AID 5 gives "where
			// F_ID... = 5" style filtering on the ID field.
			return
				" select  " + ID.FieldName + "\n" +
				"       , " + Order.FieldName + "\n" +
				"       , " + DelegationID.FieldName + "\n" +
				"       , " + Gold.FieldName + "\n" +
				"       , " + Silver.FieldName + "\n" +
				"       , " + Bronze.FieldName + "\n" +
				"       , " + Score.FieldName + "\n" +
				"       , " + Description.FieldName + "\n" +
				" from      " + this.TableName + " where " + ID.FieldName + " = " + AID;
		}

		/// <summary>
		/// 插入代表团积分
		/// </summary>
		/// <param name="AOrder">排序</param>
		/// <param name="ADelegationID">代表团</param>
		/// <param name="AGold">金牌数</param>
		/// <param name="ASilver">银牌数</param>
		/// <param name="ABronze">铜牌数</param>
		/// <param name="AScore">积分</param>
		/// <param name="ADescription">备注</param>
		/// <returns>标识</returns>
		/// <exception cref="System.Exception">引发异常!</exception> 
		public int Insert(
			WSConnection Connection, 
			int AOrder, 
			int ADelegationID, 
			Single AGold, 
			Single ASilver, 
			Single ABronze,
			Single AScore,
			string ADescription)
		{
			// No key value is passed; the array holds only the seven column values, and the int
			// returned is whatever base.Insert returns as the identifier.
			return base.Insert(
				Connection,
				new object[] {
				AOrder,
				ADelegationID,
				AGold,
				ASilver,
				ABronze,
				AScore,
				ADescription });
		}

		/// <summary>
		/// 更新代表团积分
		/// </summary>
		/// <param name="KeyValue">关键值</param>
		/// <param name="AOrder">排序</param>
		/// <param name="ADelegationID">代表团</param>
		/// <param name="AGold">金牌数</param>
		/// <param name="ASilver">银牌数</param>
		/// <param name="ABronze">铜牌数</param>
		/// <param name="AScore">积分</param>
		/// <param name="ADescription">备注</param>
		/// <exception cref="System.Exception">引发异常!</exception> 
		public void Update(
			WSConnection Connection,
			object KeyValue, 
			int AOrder, 
			int ADelegationID, 
			Single AGold, 
			Single ASilver, 
			Single ABronze,
			Single AScore,
			string ADescription)
		{
			// KeyValue leads the array, followed by the same seven values in the same sequence as
			// Insert.
			base.Update(
				Connection,
				new object[] {
				KeyValue,
				AOrder,
				ADelegationID,
				AGold,
				ASilver,
				ABronze,
				AScore,
				ADescription });
		}

		/// <summary>
		/// 根据标识获取比赛编号
		/// </summary>
		/// <param name="Connection">连接</param>
		/// <param name="AID">标识</param>
		/// <returns>比赛标识</returns>
		/// <exception cref="System.Exception">引发异常!</exception> 
		public int GetGameIDByID(WDOleDbConnection Connection, int AID)
		{
			// Two-step lookup: read the DelegationID stored on the row whose ID is AID, then ask
			// the delegation table which game that delegation belongs to.
			object delegationID = Connection.GetFieldValue(
				TableName, DelegationID.FieldName, ID.FieldName, AID);

			// A null result means no row matched AID, so an exception naming the table's
			// DisplayName is raised instead of continuing with no delegation.
			if (delegationID == null)
			{
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			}

			// The value is converted through its string form to an int before being passed on as
			// the delegation identifier.
			return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(delegationID.ToString()));
		}

		/// <summary>
		/// Same two-step lookup and not-found exception as the WDOleDbConnection overload, using
		/// the WSConnection's own GetFieldValue.
		/// </summary>
		public int GetGameIDByID(WSConnection Connection, int AID)
		{
			object delegationID = Connection.GetFieldValue(
				TableName, DelegationID.FieldName, ID.FieldName, AID);

			if (delegationID == null)
			{
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			}

			return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(delegationID.ToString()));
		}

		/// <summary>
		/// Same lookup for a plain OleDbConnection. Because that connection type has no
		/// GetFieldValue method, the static DatabaseUtils helper reads the field instead.
		/// </summary>
		public int GetGameIDByID(OleDbConnection Connection, int AID)
		{
			object delegationID = DatabaseUtils.GetFieldValue(
				Connection, TableName, DelegationID.FieldName, ID.FieldName, AID);

			if (delegationID == null)
			{
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			}

			return GameManageIntf.Delegation.GetGameIDByID(Connection, Convert.ToInt32(delegationID.ToString()));
		}
	}
	#endregion//代表团奖牌积分
}
