/*
 * Loads one RankConfigItem row into a value type, selected either by its ID or by an EventItemID
 * and rank pair; it has the same shape as RankConfigInfo but is keyed on the event item instead of
 * the event. Each constructor zeroes the struct and runs a GetInfo overload. GetInfo fetches the
 * StructureFields columns and hands the first returned row, if there is one, to Assign.
 * RankingScoreParam builds one of these first and only falls back to the event-level config when
 * ID is still 0.
 */
using System;
using System.Data;
using Synelix.Database;

namespace Province.CYSAVEX.GameManage.Database
{
	/// <summary>
	/// 小项名次配分信息: one row of RankConfigItem, read by its ID or by EventItemID and rank.
	/// </summary>
	public struct RankConfigItemInfo
	{
		/// <summary>
		/// 0 means no row was found, since the fields are zeroed before the lookup and a miss
		/// assigns nothing.
		/// </summary>
		public int ID;
		public int EventItemID;
		public int Rank;
		public float Gold;
		public float Silver;
		public float Bronze;
		public float Score;
		/// <summary>
		/// The Prop and Multi columns arrive as floats and are turned into ScoreMemberType and
		/// ScoreLimitType values only by RankingScoreParam's (int) casts. A value of 3.0 gives enum
		/// value 3, and any fraction is dropped.
		/// </summary>
		public float Prop1;
		public float Gold1;
		public float Silver1;
		public float Bronze1;
		public float Score1;
		public float Multi1;
		public float Prop2;
		public float Gold2;
		public float Silver2;
		public float Bronze2;
		public float Score2;
		public float Multi2;
		public float Prop3;
		public float Gold3;
		public float Silver3;
		public float Bronze3;
		public float Score3;
		public float Multi3;

		/// <summary>
		/// Chaining to this() is what lets the constructor call GetInfo: without it, the struct's
		/// fields would not all be definitely assigned.
		/// </summary>
		public RankConfigItemInfo(WDOleDbConnection Connection, int AID)
			: this()
		{
			GetInfo(Connection, AID);
		}

		public RankConfigItemInfo(WDOleDbConnection Connection, int AEventItemID, int ARank)
			: this()
		{
			GetInfo(Connection, AEventItemID, ARank);
		}

		/// <summary>
		/// The select list; Assign reads by column name rather than by position, so the order here
		/// does not matter, but every name Assign uses must appear.
		/// </summary>
		private string[] StructureFields()
		{
			return new string[] {
				GameManageIntf.RankConfigItem.ID.FieldName,
				GameManageIntf.RankConfigItem.EventItemID.FieldName,
				GameManageIntf.RankConfigItem.Rank.FieldName,
				GameManageIntf.RankConfigItem.Gold.FieldName,
				GameManageIntf.RankConfigItem.Silver.FieldName,
				GameManageIntf.RankConfigItem.Bronze.FieldName,
				GameManageIntf.RankConfigItem.Score.FieldName,
				GameManageIntf.RankConfigItem.Prop1.FieldName,
				GameManageIntf.RankConfigItem.Gold1.FieldName,
				GameManageIntf.RankConfigItem.Silver1.FieldName,
				GameManageIntf.RankConfigItem.Bronze1.FieldName,
				GameManageIntf.RankConfigItem.Score1.FieldName,
				GameManageIntf.RankConfigItem.Multi1.FieldName,
				GameManageIntf.RankConfigItem.Prop2.FieldName,
				GameManageIntf.RankConfigItem.Gold2.FieldName,
				GameManageIntf.RankConfigItem.Silver2.FieldName,
				GameManageIntf.RankConfigItem.Bronze2.FieldName,
				GameManageIntf.RankConfigItem.Score2.FieldName,
				GameManageIntf.RankConfigItem.Multi2.FieldName,
				GameManageIntf.RankConfigItem.Prop3.FieldName,
				GameManageIntf.RankConfigItem.Gold3.FieldName,
				GameManageIntf.RankConfigItem.Silver3.FieldName,
				GameManageIntf.RankConfigItem.Bronze3.FieldName,
				GameManageIntf.RankConfigItem.Score3.FieldName,
				GameManageIntf.RankConfigItem.Multi3.FieldName
			};
		}

		private void Assign(DataRow Row)
		{
			// A DBNull in any column turns into an empty string through ToString, and the
			// conversion then throws a FormatException. The whole struct is then left partly
			// assigned, with the columns before the failing one already copied.
			ID = Convert.ToInt32(Row[GameManageIntf.RankConfigItem.ID.FieldName].ToString());
			EventItemID = Convert.ToInt32(Row[GameManageIntf.RankConfigItem.EventItemID.FieldName].ToString());
			Rank = Convert.ToInt32(Row[GameManageIntf.RankConfigItem.Rank.FieldName].ToString());
			// Decimal or float columns round-trip through text, so 7.25 in the table becomes 7.25f
			// here.
			Gold = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Gold.FieldName].ToString());
			Silver = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Silver.FieldName].ToString());
			Bronze = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Bronze.FieldName].ToString());
			Score = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Score.FieldName].ToString());
			Prop1 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Prop1.FieldName].ToString());
			Gold1 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Gold1.FieldName].ToString());
			Silver1 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Silver1.FieldName].ToString());
			Bronze1 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Bronze1.FieldName].ToString());
			Score1 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Score1.FieldName].ToString());
			Multi1 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Multi1.FieldName].ToString());
			Prop2 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Prop2.FieldName].ToString());
			Gold2 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Gold2.FieldName].ToString());
			Silver2 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Silver2.FieldName].ToString());
			Bronze2 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Bronze2.FieldName].ToString());
			Score2 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Score2.FieldName].ToString());
			Multi2 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Multi2.FieldName].ToString());
			Prop3 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Prop3.FieldName].ToString());
			Gold3 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Gold3.FieldName].ToString());
			Silver3 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Silver3.FieldName].ToString());
			Bronze3 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Bronze3.FieldName].ToString());
			Score3 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Score3.FieldName].ToString());
			Multi3 = Convert.ToSingle(Row[GameManageIntf.RankConfigItem.Multi3.FieldName].ToString());
		}

		/// <summary>
		/// No match leaves the fields as they are (zero after construction).
		/// </summary>
		public void GetInfo(WDOleDbConnection Connection, int AID)
		{
			DataTable dt = Connection.GetData(GameManageIntf.RankConfigItem.TableName, StructureFields(),
				new string[] { GameManageIntf.RankConfigItem.ID.FieldName }, new object[] { AID }, GameManageIntf.RankConfigItem.ID.FieldName);
			// Only dt.Rows[0] is used when more than one row matches; an empty result leaves the
			// struct as it was.
			if (dt.Rows.Count > 0) Assign(dt.Rows[0]);
		}

		/// <summary>
		/// Looks up by the EventItemID and rank pair. A rank with no item-level row yields ID 0,
		/// which is the signal RankingScoreParam uses to fall back to the event's config.
		/// </summary>
		public void GetInfo(WDOleDbConnection Connection, int AEventItemID, int ARank)
		{
			DataTable dt = Connection.GetData(GameManageIntf.RankConfigItem.TableName, StructureFields(),
				new string[] { GameManageIntf.RankConfigItem.EventItemID.FieldName, GameManageIntf.RankConfigItem.Rank.FieldName },
				new object[] { AEventItemID, ARank }, GameManageIntf.RankConfigItem.ID.FieldName);
			if (dt.Rows.Count > 0) Assign(dt.Rows[0]);
		}
	}
}
