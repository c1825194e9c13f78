/*
 * Loads one RankConfig row into a value type, picked either by its ID or by an EventID and rank
 * pair. Both constructors zero every field and then call the matching GetInfo overload. That
 * overload asks the connection for the columns named by StructureFields and, when at least one row
 * comes back, copies the first row into the fields through Assign. When nothing matches, every
 * field stays zero, so callers such as RankingScoreParam test ID > 0 to tell a found row from a
 * missing one. Because it is a struct, each copy holds its own values.
 */
using System;
using System.Data;
using Synelix.Database;

namespace Province.CYSAVEX.GameManage.Database
{
	/// <summary>
	/// 项目名次配分信息: one row of RankConfig, read by its ID or by EventID and rank.
	/// </summary>
	public struct RankConfigInfo
	{
		/// <summary>
		/// Stays 0 when no row matched; callers use ID &gt; 0 as the found test.
		/// </summary>
		public int ID;
		public int EventID;
		public int Rank;
		public float Gold;
		public float Silver;
		public float Bronze;
		public float Score;
		/// <summary>
		/// Prop1 to Prop3 and Multi1 to Multi3 are held as floats here, but RankingScoreParam casts
		/// them through int into enum values, so a stored 2 becomes enum value 2 and a fraction
		/// such as 1.9 truncates to 1.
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
		/// The : this() call zeroes every field first, because a struct constructor must have all
		/// fields assigned before it can call an instance method such as GetInfo.
		/// </summary>
		public RankConfigInfo(WDOleDbConnection Connection, int AID)
			: this()
		{
			GetInfo(Connection, AID);
		}

		public RankConfigInfo(WDOleDbConnection Connection, int AEventID, int ARank)
			: this()
		{
			GetInfo(Connection, AEventID, ARank);
		}

		/// <summary>
		/// Lists every column that Assign reads; a name dropped here but still read in Assign makes
		/// the DataRow indexer throw ArgumentException.
		/// </summary>
		private string[] StructureFields()
		{
			return new string[] {
				GameManageIntf.RankConfig.ID.FieldName,
				GameManageIntf.RankConfig.EventID.FieldName,
				GameManageIntf.RankConfig.Rank.FieldName,
				GameManageIntf.RankConfig.Gold.FieldName,
				GameManageIntf.RankConfig.Silver.FieldName,
				GameManageIntf.RankConfig.Bronze.FieldName,
				GameManageIntf.RankConfig.Score.FieldName,
				GameManageIntf.RankConfig.Prop1.FieldName,
				GameManageIntf.RankConfig.Gold1.FieldName,
				GameManageIntf.RankConfig.Silver1.FieldName,
				GameManageIntf.RankConfig.Bronze1.FieldName,
				GameManageIntf.RankConfig.Score1.FieldName,
				GameManageIntf.RankConfig.Multi1.FieldName,
				GameManageIntf.RankConfig.Prop2.FieldName,
				GameManageIntf.RankConfig.Gold2.FieldName,
				GameManageIntf.RankConfig.Silver2.FieldName,
				GameManageIntf.RankConfig.Bronze2.FieldName,
				GameManageIntf.RankConfig.Score2.FieldName,
				GameManageIntf.RankConfig.Multi2.FieldName,
				GameManageIntf.RankConfig.Prop3.FieldName,
				GameManageIntf.RankConfig.Gold3.FieldName,
				GameManageIntf.RankConfig.Silver3.FieldName,
				GameManageIntf.RankConfig.Bronze3.FieldName,
				GameManageIntf.RankConfig.Score3.FieldName,
				GameManageIntf.RankConfig.Multi3.FieldName
			};
		}

		private void Assign(DataRow Row)
		{
			// Each value goes through ToString and back. A DBNull column therefore becomes an
			// empty string, which Convert.ToInt32 and Convert.ToSingle reject with a
			// FormatException.
			ID = Convert.ToInt32(Row[GameManageIntf.RankConfig.ID.FieldName].ToString());
			EventID = Convert.ToInt32(Row[GameManageIntf.RankConfig.EventID.FieldName].ToString());
			Rank = Convert.ToInt32(Row[GameManageIntf.RankConfig.Rank.FieldName].ToString());
			// A stored 12.5 becomes the text "12.5" and then 12.5f; values finer than float
			// precision are rounded on the way.
			Gold = Convert.ToSingle(Row[GameManageIntf.RankConfig.Gold.FieldName].ToString());
			Silver = Convert.ToSingle(Row[GameManageIntf.RankConfig.Silver.FieldName].ToString());
			Bronze = Convert.ToSingle(Row[GameManageIntf.RankConfig.Bronze.FieldName].ToString());
			Score = Convert.ToSingle(Row[GameManageIntf.RankConfig.Score.FieldName].ToString());
			Prop1 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Prop1.FieldName].ToString());
			Gold1 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Gold1.FieldName].ToString());
			Silver1 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Silver1.FieldName].ToString());
			Bronze1 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Bronze1.FieldName].ToString());
			Score1 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Score1.FieldName].ToString());
			Multi1 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Multi1.FieldName].ToString());
			Prop2 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Prop2.FieldName].ToString());
			Gold2 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Gold2.FieldName].ToString());
			Silver2 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Silver2.FieldName].ToString());
			Bronze2 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Bronze2.FieldName].ToString());
			Score2 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Score2.FieldName].ToString());
			Multi2 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Multi2.FieldName].ToString());
			Prop3 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Prop3.FieldName].ToString());
			Gold3 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Gold3.FieldName].ToString());
			Silver3 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Silver3.FieldName].ToString());
			Bronze3 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Bronze3.FieldName].ToString());
			Score3 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Score3.FieldName].ToString());
			Multi3 = Convert.ToSingle(Row[GameManageIntf.RankConfig.Multi3.FieldName].ToString());
		}

		/// <summary>
		/// No match leaves the fields as they are (zero after construction).
		/// </summary>
		public void GetInfo(WDOleDbConnection Connection, int AID)
		{
			DataTable dt = Connection.GetData(GameManageIntf.RankConfig.TableName, StructureFields(),
				new string[] { GameManageIntf.RankConfig.ID.FieldName }, new object[] { AID }, GameManageIntf.RankConfig.ID.FieldName);
			// If several rows match, only the first row of the returned table is used; with none,
			// the fields keep whatever they held before the call.
			if (dt.Rows.Count > 0) Assign(dt.Rows[0]);
		}

		/// <summary>
		/// Looks up by the EventID and rank pair rather than the key; an event that has no row for
		/// this rank leaves ID at 0.
		/// </summary>
		public void GetInfo(WDOleDbConnection Connection, int AEventID, int ARank)
		{
			DataTable dt = Connection.GetData(GameManageIntf.RankConfig.TableName, StructureFields(),
				new string[] { GameManageIntf.RankConfig.EventID.FieldName, GameManageIntf.RankConfig.Rank.FieldName },
				new object[] { AEventID, ARank }, GameManageIntf.RankConfig.ID.FieldName);
			if (dt.Rows.Count > 0) Assign(dt.Rows[0]);
		}
	}
}
