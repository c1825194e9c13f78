/*
 * Loads one match report row by ID into a value-type record, through any of three connection
 * kinds. Each constructor gives every field a default and then calls the matching GetInfo
 * overload. GetInfo fetches the row and passes the first result to AssignFrom. StructureFields and
 * AssignFrom take the same AWithBlob flag: the first decides whether the Template and Report
 * columns are requested, and the second whether they are read. The two calls therefore have to
 * receive the same value.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;

namespace Province.CYSAVEX.Gather.Database
{
    public struct MatchReportInfo
    {
        public int ID;
        public int Order;
        public string Name;
        public int ReportType;
        public int ScheduleItemID;
        /// <summary>
        /// Raw column values, set only when loaded with AWithBlob true. They hold DBNull.Value when
        /// the column is null in the row, and stay null when blobs are not loaded.
        /// </summary>
        public object Template;
        public object Report;
        public string Description;

        public int OfficialState;
        public int ControlState;
        public int Diffusion;

        /// <summary>
        /// A struct constructor must assign every field before it can call an instance method such
        /// as GetInfo. If no row matches AID, these defaults remain, so ID stays 0.
        /// </summary>
        public MatchReportInfo(WSConnection Connection, int AID, bool AWithBlob = false)
        {
            ID = 0;
            Order = 0;
            ReportType = 0;
            ScheduleItemID = 0;
            Template = null;
            Report = null;
            Name = "";
            Description = "";
            OfficialState = 0;
            ControlState = 0;
            Diffusion = 0;

            GetInfo(Connection, AID, AWithBlob);
        }

        /// <summary>
        /// Same defaults and flow as the WSConnection constructor, but for a plain OleDbConnection.
        /// </summary>
        public MatchReportInfo(OleDbConnection Connection, int AID, bool AWithBlob = false)
        {
            ID = 0;
            Order = 0;
            ReportType = 0;
            ScheduleItemID = 0;
            Template = null;
            Report = null;
            Name = "";
            Description = "";
            OfficialState = 0;
            ControlState = 0;
            Diffusion = 0;

            GetInfo(Connection, AID, AWithBlob);
        }

        /// <summary>
        /// Same defaults and flow again, for a WDOleDbConnection.
        /// </summary>
        public MatchReportInfo(WDOleDbConnection Connection, int AID, bool AWithBlob = false)
        {
            ID = 0;
            Order = 0;
            ReportType = 0;
            ScheduleItemID = 0;
            Template = null;
            Report = null;
            Name = "";
            Description = "";
            OfficialState = 0;
            ControlState = 0;
            Diffusion = 0;

            GetInfo(Connection, AID, AWithBlob);
        }        

        /// <summary>
        /// Returns the column list to request. The false branch leaves out Template and Report, so
        /// a lookup without blobs never asks for those two columns.
        /// </summary>
        private  string[] StructureFields(bool AWithBlob = false)
        {
            if (AWithBlob)
            {
                return new string[]{GameGatherIntf.MatchReport.ID.FieldName,
                                    GameGatherIntf.MatchReport.Order.FieldName,
                                    GameGatherIntf.MatchReport.Name.FieldName,
                                    GameGatherIntf.MatchReport.ReportType.FieldName,
                                    GameGatherIntf.MatchReport.ScheduleItemID.FieldName,
                                    GameGatherIntf.MatchReport.Template.FieldName,
                                    GameGatherIntf.MatchReport.Report.FieldName,
                                    GameGatherIntf.MatchReport.Description.FieldName,
                                    GameGatherIntf.MatchReport.OfficialState.FieldName,
                                    GameGatherIntf.MatchReport.ControlState.FieldName,
                                    GameGatherIntf.MatchReport.Diffusion.FieldName
                                   };
            }
            else
            {
                return new string[]{GameGatherIntf.MatchReport.ID.FieldName,
                                    GameGatherIntf.MatchReport.Order.FieldName,
                                    GameGatherIntf.MatchReport.Name.FieldName,
                                    GameGatherIntf.MatchReport.ReportType.FieldName,
                                    GameGatherIntf.MatchReport.ScheduleItemID.FieldName,
                                    GameGatherIntf.MatchReport.Description.FieldName,
                                    GameGatherIntf.MatchReport.OfficialState.FieldName,
                                    GameGatherIntf.MatchReport.ControlState.FieldName,
                                    GameGatherIntf.MatchReport.Diffusion.FieldName
                                   };
            }
        }

        /// <summary>
        /// Integer columns go through ToString and then Convert.ToInt32. A DBNull integer therefore
        /// becomes an empty string and raises a FormatException, while Name and Description turn
        /// DBNull into an empty string.
        /// </summary>
        private  void AssignFrom(DataRow Row, bool AWithBlob = false)
        {
            ID = Convert.ToInt32(Row[GameGatherIntf.MatchReport.ID.FieldName].ToString());
            Order = Convert.ToInt32(Row[GameGatherIntf.MatchReport.Order.FieldName].ToString());
            Name = Row[GameGatherIntf.MatchReport.Name.FieldName].ToString();
            ReportType = Convert.ToInt32(Row[GameGatherIntf.MatchReport.ReportType.FieldName].ToString());
            ScheduleItemID = Convert.ToInt32(Row[GameGatherIntf.MatchReport.ScheduleItemID.FieldName].ToString());
            Description = Row[GameGatherIntf.MatchReport.Description.FieldName].ToString();

            OfficialState = Convert.ToInt32(Row[GameGatherIntf.MatchReport.OfficialState.FieldName].ToString());
            ControlState = Convert.ToInt32(Row[GameGatherIntf.MatchReport.ControlState.FieldName].ToString());
            Diffusion = Convert.ToInt32(Row[GameGatherIntf.MatchReport.Diffusion.FieldName].ToString());

            // Read only when the caller also built the column list with AWithBlob true, because
            // StructureFields(false) does not request these columns.
            if (AWithBlob)
            {
                Template = Row[GameGatherIntf.MatchReport.Template.FieldName];
                Report = Row[GameGatherIntf.MatchReport.Report.FieldName];
            }
        }

        /// <summary>
        /// Passes the table name, the column list, the ID field paired with AID, and the ID field
        /// again to GetData, then copies only the first row. When no row comes back the fields are
        /// left untouched, so calling this on an already loaded struct keeps its old values.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID, bool AWithBlob = false)
        {
            using (DataTable LData = Connection.GetData(GameGatherIntf.MatchReport.TableName, StructureFields(AWithBlob), new string[] {GameGatherIntf.MatchReport.ID.FieldName}, new object[] {AID}, GameGatherIntf.MatchReport.ID.FieldName))
            {
                if (LData.Rows.Count > 0)
                {
                    AssignFrom(LData.Rows[0], AWithBlob);
                }
            }
        }

        /// <summary>
        /// Same lookup as the WSConnection overload, routed through DatabaseUtils for a plain OLE
        /// DB connection.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID, bool AWithBlob = false)
        {
            using (DataTable LData = DatabaseUtils.GetData(Connection, GameGatherIntf.MatchReport.TableName, StructureFields(AWithBlob), new string[] { GameGatherIntf.MatchReport.ID.FieldName }, new object[] { AID }, GameGatherIntf.MatchReport.ID.FieldName))
            {
                if (LData.Rows.Count > 0)
                {
                    AssignFrom(LData.Rows[0], AWithBlob);
                }
            }
        }

        /// <summary>
        /// Same lookup for a WDOleDbConnection, also routed through DatabaseUtils.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID, bool AWithBlob = false)
        {
            using (DataTable LData = DatabaseUtils.GetData(Connection, GameGatherIntf.MatchReport.TableName, StructureFields(AWithBlob), new string[] { GameGatherIntf.MatchReport.ID.FieldName }, new object[] { AID }, GameGatherIntf.MatchReport.ID.FieldName))
            {
                if (LData.Rows.Count > 0)
                {
                    AssignFrom(LData.Rows[0], AWithBlob);
                }
            }
        }

    }
}
