/*
 * Loads one match group row by ID into a value type holding its schedule item ID, order and
 * remark. Each constructor zeroes the four fields and then calls the GetInfo overload for its
 * connection type. That overload queries the columns from StructureFields and copies the first row
 * through AssignFrom; with no matching row the zeroed values stay.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public struct MatchGroupInfo
    {
        public int ID;

        public int ScheduleItemID;

        public int Order;

        public string Remark;

        /// <summary>
        /// Fields are assigned before GetInfo so the constructor may call it on this; the
        /// OleDbConnection and WDOleDbConnection constructors follow the same steps.
        /// </summary>
        public MatchGroupInfo(WSConnection Connection, int AID)
        {
            this.ID = 0;
            this.Order = 0;
            this.ScheduleItemID = 0;
            this.Remark = "";
            this.GetInfo(Connection, AID);
        }

        public MatchGroupInfo(OleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.Order = 0;
            this.ScheduleItemID = 0;
            this.Remark = "";
            this.GetInfo(Connection, AID);
        }

        public MatchGroupInfo(WDOleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.Order = 0;
            this.ScheduleItemID = 0;
            this.Remark = "";
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// Lists the four columns in field order; AssignFrom reads them back by name.
        /// </summary>
        private string[] StructureFields()
        {
            return (new string[]
			{
				GameGatherIntf.MatchGroup.ID.FieldName,
				GameGatherIntf.MatchGroup.ScheduleItemID.FieldName,
				GameGatherIntf.MatchGroup.Order.FieldName,
				GameGatherIntf.MatchGroup.Remark.FieldName
			});
        }

        /// <summary>
        /// The three integer columns are parsed via ToString and Convert.ToInt32 with no null
        /// check, so they must hold numbers; a null Remark becomes an empty string.
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            this.ID = Convert.ToInt32(Row[GameGatherIntf.MatchGroup.ID.FieldName].ToString());
            this.ScheduleItemID = Convert.ToInt32(Row[GameGatherIntf.MatchGroup.ScheduleItemID.FieldName].ToString());
            this.Order = Convert.ToInt32(Row[GameGatherIntf.MatchGroup.Order.FieldName].ToString());
            this.Remark = Row[GameGatherIntf.MatchGroup.Remark.FieldName].ToString();
        }

        /// <summary>
        /// Filters the match group table on the ID column equal to AID, with one key column and one
        /// key value in parallel arrays.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            DataTable dataTable = Connection.GetData(GameGatherIntf.MatchGroup.TableName, this.StructureFields(), new string[]
			{
				GameGatherIntf.MatchGroup.ID.FieldName
			}, new object[]
			{
				AID
			}, GameGatherIntf.MatchGroup.Order.FieldName);
            // An empty result leaves the fields unchanged, so a reused instance keeps its old
            // group.
            if (dataTable.Rows.Count > 0)
            {
                this.AssignFrom(dataTable.Rows[0]);
            }
        }

        /// <summary>
        /// Same lookup through the static DatabaseUtils.GetData on a plain OleDbConnection.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            DataTable dataTable = DatabaseUtils.GetData(Connection, GameGatherIntf.MatchGroup.TableName, this.StructureFields(), new string[]
			{
				GameGatherIntf.MatchGroup.ID.FieldName
			}, new object[]
			{
				AID
			}, GameGatherIntf.MatchGroup.Order.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                this.AssignFrom(dataTable.Rows[0]);
            }
        }

        /// <summary>
        /// Same lookup through the WDOleDbConnection's own GetData.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable dataTable = Connection.GetData(GameGatherIntf.MatchGroup.TableName, this.StructureFields(), new string[]
			{
				GameGatherIntf.MatchGroup.ID.FieldName
			}, new object[]
			{
				AID
			}, GameGatherIntf.MatchGroup.Order.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                this.AssignFrom(dataTable.Rows[0]);
            }
        }
    }
}
