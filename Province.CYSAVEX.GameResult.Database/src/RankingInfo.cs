/*
 * Holds one ranking-table row as a value type and loads it by ID. The constructor gives every
 * field a default, then calls GetInfo. GetInfo queries with the column list from StructureFields,
 * filtered on ID and ordered by Order, and AssignFrom copies the first returned row into the
 * fields by column position.
 */
namespace Province.CYSAVEX.GameResult.Database
{
	using System;
	using System.Data;

	using Synelix.Database;

	/// <summary>
	/// 名次信息
	/// </summary>
	public struct RankingInfo
	{
		public int ID;
		public int EventItemID;
		public int DelegationID;
		public string Name;
		public DateTime Date;
		public string Result;
		public int Order;
		public int Rank;
		public float Score;
		public float Gold;
		public float Silver;
		public float Bronze;
		public string Remark;

		/// <summary>
		/// RankingInfo
		/// </summary>
		public RankingInfo(WDOleDbConnection Connection, int AID)
		{
			// A struct constructor must assign every field before it can call an instance method
			// such as GetInfo. Because GetInfo throws when the ID is missing, a caller never
			// receives a value holding only these defaults.
			ID = 0;
			EventItemID = 0;
			DelegationID = 0;
			Name = "";
			Date = DateTime.Now;
			Result = "";
			Order = 0;
			Rank = 0;
			Score = 0;
			Gold = 0;
			Silver = 0;
			Bronze = 0;
			Remark = "";

			GetInfo(Connection, AID);
		}

		/// <summary>
		/// Column order here must match the positional indexes in AssignFrom.
		/// </summary>
		private string[] StructureFields()
		{
			return new string[]{GameResultIntf.Ranking.ID.FieldName,
							GameResultIntf.Ranking.EventItemID.FieldName,
							GameResultIntf.Ranking.DelegationID.FieldName,
							GameResultIntf.Ranking.Name.FieldName,
							GameResultIntf.Ranking.Date.FieldName,
							GameResultIntf.Ranking.Result.FieldName,
							GameResultIntf.Ranking.Order.FieldName,
							GameResultIntf.Ranking.Rank.FieldName,
							GameResultIntf.Ranking.Score.FieldName,
							GameResultIntf.Ranking.Gold.FieldName,
							GameResultIntf.Ranking.Silver.FieldName,
							GameResultIntf.Ranking.Bronze.FieldName,
							GameResultIntf.Ranking.Remark.FieldName};
		}

		private void AssignFrom(DataRow Row)
		{
			// Each cell is turned into a string and then parsed. A DBNull cell gives an empty
			// string, and Convert.ToInt32, ToSingle or ToDateTime then throws FormatException.
			// Parsing uses the current culture.
			ID = Convert.ToInt32(Row[0].ToString());
			EventItemID = Convert.ToInt32(Row[1].ToString());
			DelegationID = Convert.ToInt32(Row[2].ToString());
			Name = Row[3].ToString();
			Date = Convert.ToDateTime(Row[4].ToString());
			Result = Row[5].ToString();
			Order = Convert.ToInt32(Row[6].ToString());
			Rank = Convert.ToInt32(Row[7].ToString());
			Score = Convert.ToSingle(Row[8].ToString());
			Gold = Convert.ToSingle(Row[9].ToString());
			Silver = Convert.ToSingle(Row[10].ToString());
			Bronze = Convert.ToSingle(Row[11].ToString());
			Remark = Row[12].ToString();
		}

		/// <summary>
		/// 获取信息; a missing ID throws.
		/// </summary>
		public void GetInfo(WDOleDbConnection Connection, int AID)
		{
			DataTable FInfoTable = DatabaseUtils.GetData(Connection, GameResultIntf.Ranking.TableName, StructureFields(),
				new string[]{GameResultIntf.Ranking.ID.FieldName}, new object[]{AID}, GameResultIntf.Ranking.Order.FieldName);
			// If the ID filter matches more than one row, only the first row in Order sequence is
			// copied.
			if(FInfoTable.Rows.Count > 0)
			{
				AssignFrom(FInfoTable.Rows[0]);
			}
			else
			{
				// The message is built from the requested ID and the table's DisplayName.
				throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameResultIntf.Ranking.DisplayName));
			}
		}
	}
}
