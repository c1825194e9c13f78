/*
 * Builds the SQL for a table of athlete counts with one row per gender and one count column per
 * delegation. DoCreate registers the fixed gender, label and total fields. CreateParams adds one
 * field per row of a delegation table. Both GetCommandText overloads emit matching indexed count
 * columns, so pass them the same table in the same row order. The overloads differ only in
 * restricting every count to one game.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using static Synelix.Framework.DataFlowState2;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// 分性别、分代表团的运动员人数
    /// </summary>
	public class EntryStat_Athlete_Gender_Delegation_Intf : TableIntf
	{
		/// <summary>
		/// Field definitions created in DoCreate and exposed read-only through the properties
		/// below.
		/// </summary>
		FieldParam FGender;
		FieldParam FGenderName;
		FieldParam FTotal;

		/// <summary>
		/// Runs base setup first, then names the table, grant code and the three fixed columns; the
		/// delegation columns come later from CreateParams.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate ();

			TableProps.TableName = "EntryStat_Athlete_Gender_Delegation";
			TableProps.DisplayName = "分性别、分代表团的运动员人数";
			TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;

			FGender = FieldParams.Add("F_Gender", typeof(Int32));
			FGenderName = FieldParams.Add("F_GenderName", typeof(String), 0, "性别", 4);
			FTotal = FieldParams.Add("F_Total", typeof(Int32), 0, "合计", 4);


		}

		#region 自身属性

		public FieldParam Gender
		{
			get { return FGender; }
		}

		public FieldParam GenderName
		{
			get { return FGenderName; }
		}

		public FieldParam Total
		{
			get { return FTotal; }
		}

		#endregion
		#region 方法

		/// <summary>
		/// Counts across all games. The result has a gender column, a label column, the total and
		/// one column per delegation row.
		/// </summary>
		public string GetCommandText(DataTable ADelegation, DataType AState = DataType.All)//获得查询语句
		{
			string sqlWhere;
			// DataType.All means no state filter; any other value compares the athlete state to
			// the enum's integer value inside every subquery.
			if (AState != DataType.All)
				sqlWhere = " and x." + GameEntryIntf.Athlete.State.FieldName + " = " + (int)AState;
			else
				sqlWhere = "";


			//先合并开头
			string sqlText = " select a." + Gender.FieldName +
							 "\n      , a." + GenderName.FieldName +
							 "\n      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")" +
							 "\n          from " + GameEntryIntf.Athlete.TableName + " x " +
							 "\n          where (x." + GameEntryIntf.Athlete.Gender.FieldName + " = a." + Gender.FieldName + " or a." + Gender.FieldName + " = 2 ) " +
							 "\n" + sqlWhere +
							 "\n        ) as " + Total.FieldName +
							 "\n";

			//添加动态列
			for (int i = 0; i < ADelegation.Rows.Count; i++)
			{
				// One correlated subquery per delegation row, aliased as the DelegationName field
				// name plus the row index. With two rows this gives columns ending in 0 and 1,
				// each counting athletes whose delegation ID equals that row's ID text. The "or
				// gender = 2" condition makes the gender-2 row count athletes of all genders.
				sqlText += "      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")" +
							 "\n          from " + GameEntryIntf.Athlete.TableName + " x " +
						 "\n          where (x." + GameEntryIntf.Athlete.Gender.FieldName + " = a." + Gender.FieldName + " or a." + Gender.FieldName + " = 2 ) " +
							 "\n            and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() +
							 "\n" + sqlWhere +
							 "\n        ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + i.ToString() +
							 "\n";
			}

			//添加结尾
			sqlText += " from        ( select 0 as " + Gender.FieldName +
					   "\n              , '女' as " + GenderName.FieldName +
					   "\n         from " + GameManageIntf.Game.TableName +
					   "\n         union " +
					   "\n         select 1 as " + Gender.FieldName +
					   "\n              , '男' as " + GenderName.FieldName +
					   "\n         from " + GameManageIntf.Game.TableName +
					   "\n         union " +
					   "\n         select 2 as " + Gender.FieldName +
					   "\n              , '计' as " + GenderName.FieldName +
					   "         from " + GameManageIntf.Game.TableName +
					   "\n       ) a  order by a." + Gender.FieldName + " desc " +
					   "";


			// The derived table makes rows 0 (女), 1 (男) and 2 (计) from the Game table. UNION drops
			// duplicates, so each gender appears once however many games exist. Sorting descending
			// puts the total row first, then male, then female.
			return sqlText;
		}

		/// <summary>
		/// Same layout as the overload above, but every count also requires the athlete's game ID
		/// to equal AGameID.
		/// </summary>
		public string GetCommandText(DataTable ADelegation, int AGameID, DataType AState = DataType.All)//获得查询语句
		{
			string sqlWhere;
			if (AState != DataType.All)
				sqlWhere = " and x." + GameEntryIntf.Athlete.State.FieldName + " = " + (int)AState;
			else
				sqlWhere = "";


			//先合并开头
			string sqlText = " select a." + Gender.FieldName +
							 "\n      , a." + GenderName.FieldName +
							 "\n      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")" +
							 "\n          from " + GameEntryIntf.Athlete.TableName + " x " +
							 "\n          where (x." + GameEntryIntf.Athlete.Gender.FieldName + " = a." + Gender.FieldName + " or a." + Gender.FieldName + " = 2 ) " +
							 "\n           and x." + GameEntryIntf.Athlete.GameID.FieldName + " = " + AGameID +
							 "\n" + sqlWhere +
							 "\n        ) as " + Total.FieldName +
							 "\n";

			//添加动态列
			for (int i = 0; i < ADelegation.Rows.Count; i++)
			{
				// Same per-delegation column as the all-games version, with the extra game filter.
				// The column names must still match the indexes used by CreateParams.
				sqlText += "      , ( select count(x." + GameEntryIntf.Athlete.ID.FieldName + ")" +
							 "\n          from " + GameEntryIntf.Athlete.TableName + " x " +
						 "\n          where (x." + GameEntryIntf.Athlete.Gender.FieldName + " = a." + Gender.FieldName + " or a." + Gender.FieldName + " = 2 ) " +
							 "\n            and x." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() +
							 "\n           and x." + GameEntryIntf.Athlete.GameID.FieldName + " = " + AGameID +
							 "\n" + sqlWhere +
							 "\n        ) as " + GameEntryIntf.Athlete.DelegationName.FieldName + i.ToString() +
							 "\n";
			}

			//添加结尾
			sqlText += " from        ( select 0 as " + Gender.FieldName +
					   "\n              , '女' as " + GenderName.FieldName +
						 "\n         from " + GameManageIntf.Game.TableName +
						 "\n         where " + GameManageIntf.Game.ID.FieldName + " = " + AGameID +
					   "\n         union " +
					   "\n         select 1 as " + Gender.FieldName +
					   "\n              , '男' as " + GenderName.FieldName +
					   "\n         from " + GameManageIntf.Game.TableName +
						 "\n         where " + GameManageIntf.Game.ID.FieldName + " = " + AGameID +
					   "\n         union " +
					   "\n         select 2 as " + Gender.FieldName +
					   "\n              , '计' as " + GenderName.FieldName +
					   "         from " + GameManageIntf.Game.TableName +
						 "\n         where " + GameManageIntf.Game.ID.FieldName + " = " + AGameID +
					   "\n       ) a  order by a." + Gender.FieldName + " desc " +
					   "";


			// Each of the three gender rows here is drawn only from the Game row with AGameID, so
			// an ID with no matching game yields an empty result.
			return sqlText;
		}


		/// <summary>
		/// Registers one integer field per delegation row so the dynamic columns of GetCommandText
		/// have definitions.
		/// </summary>
		public void CreateParams(DataTable ADelegation)
		{
			// Fields are added only while the collection holds at most seven entries; once it
			// exceeds seven, further calls add nothing.
			if (FieldParams.Count <= 7)
			{
				for (int i = 0; i < ADelegation.Rows.Count; i++)
				{
					// The field name is the DelegationName field name plus the row index, matching
					// the query aliases; the delegation's short name becomes its display caption.
					FieldParams.Add(GameEntryIntf.Athlete.DelegationName.FieldName + i.ToString(), typeof(int), 0, ADelegation.Rows[i][GameManageIntf.Delegation.ShortName.FieldName].ToString(), 4);
				}
			}

		}

        #endregion

	}
}
