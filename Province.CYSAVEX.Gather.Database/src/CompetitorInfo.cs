/*
 * Loads one competitor row by its ID into a value type. The row holds results, scores and totals
 * with their differences, ranks, remarks, promotion, and the same figures within a group. Each of
 * the three constructors resets every field and then calls the matching GetInfo overload. That
 * overload fetches the columns listed by StructureFields for the given ID and hands the first row
 * to AssignFrom. The overloads differ only in the connection type they read through; if no row
 * matches, the fields keep whatever they held before.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    /// <summary>
    /// Because this is a struct, a copy taken from a collection or a readonly field is a separate
    /// value, so calling GetInfo on that copy leaves the original untouched.
    /// </summary>
    public struct CompetitorInfo
    {
        public int ID;

        public int ScheduleItemID;

        public int DelegationID;

        public string Name;

        public string PriorResult;

        public string Result;

        public string ResultDIFF;

        public string Score;

        public string ScoreDIFF;

        public string Total;

        public string TotalDIFF;

        /// <summary>
        /// Set to 0 when the column is null or DBNull, so a missing rank and a stored 0 look the
        /// same; GroupRank follows the same rule.
        /// </summary>
        public int Rank;

        public int RankOrder;

        public string StartRemark;

        public string ResultRemark;

        public string Remark;

        public string Return;

        public string Promotion;

        public int Group;

        public int GroupOrder;

        public string GroupResultDIFF;

        public string GroupScoreDIFF;

        public string GroupTotalDIFF;

        public int GroupRank;

        public int GroupRankOrder;

        public string GroupRemark;

        public string GroupReturn;

        /// <summary>
        /// Assigning every field first lets the constructor call GetInfo on this; these empty and
        /// zero values are also what remains when no row has the ID AID.
        /// </summary>
        public CompetitorInfo(WSConnection Connection, int AID)
        {
            this.ID = 0;
            this.ScheduleItemID = 0;
            this.DelegationID = 0;
            this.Name = "";
            this.PriorResult = "";
            this.Result = "";
            this.ResultDIFF = "";
            this.Score = "";
            this.ScoreDIFF = "";
            this.Total = "";
            this.TotalDIFF = "";
            this.Rank = 0;
            this.RankOrder = 0;
            this.StartRemark = "";
            this.ResultRemark = "";
            this.Remark = "";
            this.Return = "";
            this.Promotion = "";
            this.Group = 0;
            this.GroupOrder = 0;
            this.GroupResultDIFF = "";
            this.GroupScoreDIFF = "";
            this.GroupTotalDIFF = "";
            this.GroupRank = 0;
            this.GroupRankOrder = 0;
            this.GroupRemark = "";
            this.GroupReturn = "";
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// Same reset and load as the WSConnection constructor, reading through
        /// DatabaseUtils.GetData on a plain OleDbConnection.
        /// </summary>
        public CompetitorInfo(OleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.ScheduleItemID = 0;
            this.DelegationID = 0;
            this.Name = "";
            this.PriorResult = "";
            this.Result = "";
            this.ResultDIFF = "";
            this.Score = "";
            this.ScoreDIFF = "";
            this.Total = "";
            this.TotalDIFF = "";
            this.Rank = 0;
            this.RankOrder = 0;
            this.StartRemark = "";
            this.ResultRemark = "";
            this.Remark = "";
            this.Return = "";
            this.Promotion = "";
            this.Group = 0;
            this.GroupOrder = 0;
            this.GroupResultDIFF = "";
            this.GroupScoreDIFF = "";
            this.GroupTotalDIFF = "";
            this.GroupRank = 0;
            this.GroupRankOrder = 0;
            this.GroupRemark = "";
            this.GroupReturn = "";
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// Same reset and load again, reading through the WDOleDbConnection's own GetData.
        /// </summary>
        public CompetitorInfo(WDOleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.ScheduleItemID = 0;
            this.DelegationID = 0;
            this.Name = "";
            this.PriorResult = "";
            this.Result = "";
            this.ResultDIFF = "";
            this.Score = "";
            this.ScoreDIFF = "";
            this.Total = "";
            this.TotalDIFF = "";
            this.Rank = 0;
            this.RankOrder = 0;
            this.StartRemark = "";
            this.ResultRemark = "";
            this.Remark = "";
            this.Return = "";
            this.Promotion = "";
            this.Group = 0;
            this.GroupOrder = 0;
            this.GroupResultDIFF = "";
            this.GroupScoreDIFF = "";
            this.GroupTotalDIFF = "";
            this.GroupRank = 0;
            this.GroupRankOrder = 0;
            this.GroupRemark = "";
            this.GroupReturn = "";
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// Lists the columns to fetch, one per field in the struct's field order; AssignFrom reads
        /// by column name, so a column added here also needs a line there before it reaches a
        /// field.
        /// </summary>
        private string[] StructureFields()
        {
            return (new string[]
			{
				GameGatherIntf.Competitor.ID.FieldName,
				GameGatherIntf.Competitor.ScheduleItemID.FieldName,
				GameGatherIntf.Competitor.DelegationID.FieldName,
				GameGatherIntf.Competitor.Name.FieldName,
				GameGatherIntf.Competitor.PriorResult.FieldName,
				GameGatherIntf.Competitor.Result.FieldName,
				GameGatherIntf.Competitor.ResultDIFF.FieldName,
				GameGatherIntf.Competitor.Score.FieldName,
				GameGatherIntf.Competitor.ScoreDIFF.FieldName,
				GameGatherIntf.Competitor.Total.FieldName,
				GameGatherIntf.Competitor.TotalDIFF.FieldName,
				GameGatherIntf.Competitor.Rank.FieldName,
				GameGatherIntf.Competitor.RankOrder.FieldName,
				GameGatherIntf.Competitor.StartRemark.FieldName,
				GameGatherIntf.Competitor.ResultRemark.FieldName,
				GameGatherIntf.Competitor.Remark.FieldName,
				GameGatherIntf.Competitor.Return.FieldName,
				GameGatherIntf.Competitor.Promotion.FieldName,
				GameGatherIntf.Competitor.Group.FieldName,
				GameGatherIntf.Competitor.GroupOrder.FieldName,
				GameGatherIntf.Competitor.GroupResultDIFF.FieldName,
				GameGatherIntf.Competitor.GroupScoreDIFF.FieldName,
				GameGatherIntf.Competitor.GroupTotalDIFF.FieldName,
				GameGatherIntf.Competitor.GroupRank.FieldName,
				GameGatherIntf.Competitor.GroupRankOrder.FieldName,
				GameGatherIntf.Competitor.GroupRemark.FieldName,
				GameGatherIntf.Competitor.GroupReturn.FieldName
			});
        }

        /// <summary>
        /// Copies one row into the fields by column name. String columns go through ToString, so a
        /// DBNull becomes an empty string. Integer columns are turned into text and parsed with
        /// Convert.ToInt32. Apart from Rank and GroupRank, they must hold numbers, because an empty
        /// value makes Convert.ToInt32 throw FormatException.
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            this.ID = Convert.ToInt32(Row[GameGatherIntf.Competitor.ID.FieldName].ToString());
            this.ScheduleItemID = Convert.ToInt32(Row[GameGatherIntf.Competitor.ScheduleItemID.FieldName].ToString());
            this.DelegationID = Convert.ToInt32(Row[GameGatherIntf.Competitor.DelegationID.FieldName].ToString());
            this.Name = Row[GameGatherIntf.Competitor.Name.FieldName].ToString();
            this.PriorResult = Row[GameGatherIntf.Competitor.PriorResult.FieldName].ToString();
            this.Result = Row[GameGatherIntf.Competitor.Result.FieldName].ToString();
            this.ResultDIFF = Row[GameGatherIntf.Competitor.ResultDIFF.FieldName].ToString();
            this.Score = Row[GameGatherIntf.Competitor.Score.FieldName].ToString();
            this.ScoreDIFF = Row[GameGatherIntf.Competitor.ScoreDIFF.FieldName].ToString();
            this.Total = Row[GameGatherIntf.Competitor.Total.FieldName].ToString();
            this.TotalDIFF = Row[GameGatherIntf.Competitor.TotalDIFF.FieldName].ToString();
            // A null or DBNull rank becomes 0 instead of being parsed; a stored 3 gives Rank 3.
            if (Row[GameGatherIntf.Competitor.Rank.FieldName] == null || Row[GameGatherIntf.Competitor.Rank.FieldName] is DBNull)
            {
                this.Rank = 0;
            }
            else
            {
                this.Rank = Convert.ToInt32(Row[GameGatherIntf.Competitor.Rank.FieldName].ToString());
            }
            this.RankOrder = Convert.ToInt32(Row[GameGatherIntf.Competitor.RankOrder.FieldName].ToString());
            this.StartRemark = Row[GameGatherIntf.Competitor.StartRemark.FieldName].ToString();
            this.ResultRemark = Row[GameGatherIntf.Competitor.ResultRemark.FieldName].ToString();
            this.Remark = Row[GameGatherIntf.Competitor.Remark.FieldName].ToString();
            this.Return = Row[GameGatherIntf.Competitor.Return.FieldName].ToString();
            this.Promotion = Row[GameGatherIntf.Competitor.Promotion.FieldName].ToString();
            this.Group = Convert.ToInt32(Row[GameGatherIntf.Competitor.Group.FieldName].ToString());
            this.GroupOrder = Convert.ToInt32(Row[GameGatherIntf.Competitor.GroupOrder.FieldName].ToString());
            this.GroupResultDIFF = Row[GameGatherIntf.Competitor.GroupResultDIFF.FieldName].ToString();
            this.GroupScoreDIFF = Row[GameGatherIntf.Competitor.GroupScoreDIFF.FieldName].ToString();
            this.GroupTotalDIFF = Row[GameGatherIntf.Competitor.GroupTotalDIFF.FieldName].ToString();
            // Same null rule as Rank, applied to the group rank.
            if (Row[GameGatherIntf.Competitor.GroupRank.FieldName] == null || Row[GameGatherIntf.Competitor.GroupRank.FieldName] is DBNull)
            {
                this.GroupRank = 0;
            }
            else
            {
                this.GroupRank = Convert.ToInt32(Row[GameGatherIntf.Competitor.GroupRank.FieldName].ToString());
            }
            this.GroupRankOrder = Convert.ToInt32(Row[GameGatherIntf.Competitor.GroupRankOrder.FieldName].ToString());
            this.GroupRemark = Row[GameGatherIntf.Competitor.GroupRemark.FieldName].ToString();
            this.GroupReturn = Row[GameGatherIntf.Competitor.GroupReturn.FieldName].ToString();
        }

        /// <summary>
        /// Asks the WSConnection for the listed columns of the competitor table where the ID column
        /// equals AID; the key column array and key value array are parallel, with one entry each.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            DataTable dataTable = Connection.GetData(GameGatherIntf.Competitor.TableName, this.StructureFields(), new string[]
			{
				GameGatherIntf.Competitor.ID.FieldName
			}, new object[]
			{
				AID
			}, GameGatherIntf.Competitor.Name.FieldName);
            // Only the first row is used; an empty result leaves every field as it was, so reusing
            // an instance with an unknown ID keeps the previous competitor's data.
            if (dataTable.Rows.Count > 0)
            {
                this.AssignFrom(dataTable.Rows[0]);
            }
        }

        /// <summary>
        /// Same query through the static DatabaseUtils.GetData, which takes the OleDbConnection as
        /// its first argument.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            DataTable dataTable = DatabaseUtils.GetData(Connection, GameGatherIntf.Competitor.TableName, this.StructureFields(), new string[]
			{
				GameGatherIntf.Competitor.ID.FieldName
			}, new object[]
			{
				AID
			}, GameGatherIntf.Competitor.Name.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                this.AssignFrom(dataTable.Rows[0]);
            }
        }

        /// <summary>
        /// Same query through WDOleDbConnection.GetData, with the same first-row and empty-result
        /// handling.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable dataTable = Connection.GetData(GameGatherIntf.Competitor.TableName, this.StructureFields(), new string[]
			{
				GameGatherIntf.Competitor.ID.FieldName
			}, new object[]
			{
				AID
			}, GameGatherIntf.Competitor.Name.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                this.AssignFrom(dataTable.Rows[0]);
            }
        }
    }
}
