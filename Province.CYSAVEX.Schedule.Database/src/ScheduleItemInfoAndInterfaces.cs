/*
 * Holds ScheduleItemInfo, a value that loads one schedule item row by ID, together with the write
 * contracts for schedules, schedule events and schedule items. Each ScheduleItemInfo constructor
 * sets every field to a default and then calls GetInfo. GetInfo fetches the columns listed by
 * StructureFields, filtered by ID, and copies the first row in through AssignFrom, or throws when
 * no row comes back. Column names come from GameScheduleIntf.ScheduleItem, so StructureFields and
 * AssignFrom must name the same columns. ISchedule and IScheduleItem have Local counterparts that
 * take no connection and carry extra name strings beside the IDs.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;

namespace Province.CYSAVEX.Schedule.Database
{
    /// <summary>
    /// Being a struct, a copy is independent, so GetInfo called on a copy leaves the original's
    /// fields unchanged.
    /// </summary>
    public struct ScheduleItemInfo
    {
        public int ID;
        public int Order;
        public string Name;
        public int EventID;
        public int EventItemID;
        public int ScheduleEventID;
        public int Round;
        public bool GoldPoint;
        public int VenueID;
        public DateTime StartTime;
        public CompeteState.DataType State;
        public ProtectState.DataType Protect;

        /// <summary>
        /// A struct constructor must assign all twelve fields before it may call an instance
        /// method, hence the defaults before GetInfo; StartTime's DateTime.Now is overwritten when
        /// the row is found, and if it is missing GetInfo throws and no value is produced.
        /// </summary>
        public ScheduleItemInfo(WSConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Name = "";
            EventID = 0;
            EventItemID = 0;
            ScheduleEventID = 0;
            Round = 0;
            GoldPoint = false;
            VenueID = 0;
            StartTime = DateTime.Now;
            State = CompeteState.DataType.None;
            Protect = ProtectState.DataType.None;
            GetInfo(Connection, AID);
        }

        /// <summary>
        /// Same defaults as the WSConnection constructor; only the connection type handed to
        /// GetInfo differs.
        /// </summary>
        public ScheduleItemInfo(OleDbConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Name = "";
            EventID = 0;
            EventItemID = 0;
            ScheduleEventID = 0;
            Round = 0;
            GoldPoint = false;
            VenueID = 0;
            StartTime = DateTime.Now;
            State = CompeteState.DataType.None;
            Protect = ProtectState.DataType.None;
            GetInfo(Connection, AID);
        }

        public ScheduleItemInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Name = "";
            EventID = 0;
            EventItemID = 0;
            ScheduleEventID = 0;
            Round = 0;
            GoldPoint = false;
            VenueID = 0;
            StartTime = DateTime.Now;
            State = CompeteState.DataType.None;
            Protect = ProtectState.DataType.None;
            GetInfo(Connection, AID);
        }

        /// <summary>
        /// The twelve columns that AssignFrom reads. A column read in AssignFrom but absent here
        /// makes Row[...] throw, while one listed here but not read there is fetched and ignored.
        /// </summary>
        private string[] StructureFields()
        {
            return new string[] {
                            GameScheduleIntf.ScheduleItem.ID.FieldName,
                            GameScheduleIntf.ScheduleItem.Order.FieldName,
                            GameScheduleIntf.ScheduleItem.Name.FieldName,
                            GameScheduleIntf.ScheduleItem.EventID.FieldName,
                            GameScheduleIntf.ScheduleItem.EventItemID.FieldName,
                            GameScheduleIntf.ScheduleItem.ScheduleEventID.FieldName,
                            GameScheduleIntf.ScheduleItem.Round.FieldName,
                            GameScheduleIntf.ScheduleItem.GoldPoint.FieldName,
                            GameScheduleIntf.ScheduleItem.VenueID.FieldName,
                            GameScheduleIntf.ScheduleItem.StartTime.FieldName,
                            GameScheduleIntf.ScheduleItem.State.FieldName,
                            GameScheduleIntf.ScheduleItem.Protect.FieldName
                                };
        }

        /// <summary>
        /// Each value goes through ToString and then a Convert call, so a DBNull becomes an empty
        /// string and Convert.ToInt32 throws a FormatException instead of yielding 0; Name is the
        /// one field that accepts it.
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            ID = Convert.ToInt32(Row[GameScheduleIntf.ScheduleItem.ID.FieldName].ToString());
            Order = Convert.ToInt32(Row[GameScheduleIntf.ScheduleItem.Order.FieldName].ToString());
            Name = Row[GameScheduleIntf.ScheduleItem.Name.FieldName].ToString();
            EventID = Convert.ToInt32(Row[GameScheduleIntf.ScheduleItem.EventID.FieldName].ToString());
            EventItemID = Convert.ToInt32(Row[GameScheduleIntf.ScheduleItem.EventItemID.FieldName].ToString());
            ScheduleEventID = Convert.ToInt32(Row[GameScheduleIntf.ScheduleItem.ScheduleEventID.FieldName].ToString());
            Round = Convert.ToInt32(Row[GameScheduleIntf.ScheduleItem.Round.FieldName].ToString());
            // Only a stored 1 counts as a gold point; 0, 2 or -1 all give false.
            GoldPoint = (Convert.ToInt32(Row[GameScheduleIntf.ScheduleItem.GoldPoint.FieldName].ToString()) == 1);
            VenueID = Convert.ToInt32(Row[GameScheduleIntf.ScheduleItem.VenueID.FieldName].ToString());
            // The time is parsed back from its text form under the current culture.
            StartTime = Convert.ToDateTime(Row[GameScheduleIntf.ScheduleItem.StartTime.FieldName].ToString());
            // State and Protect are cast from integers with no range check, so an unknown number
            // is kept as an unnamed enum value.
            State = (CompeteState.DataType)Convert.ToInt32(Row[GameScheduleIntf.ScheduleItem.State.FieldName].ToString());
            Protect = (ProtectState.DataType)Convert.ToInt32(Row[GameScheduleIntf.ScheduleItem.Protect.FieldName].ToString());
        }

        /// <summary>
        /// Selects the StructureFields columns of rows whose ID equals AID, ordered by Order, and
        /// copies only the first row; zero rows throw with the ID and the item table's display
        /// name.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            DataTable aTable = Connection.GetData(GameScheduleIntf.ScheduleItem.TableName,
                                StructureFields(),
                                new string[] { 
                                GameScheduleIntf.ScheduleItem.ID.FieldName },
                                     new object[] { AID },
                                     GameScheduleIntf.ScheduleItem.Order.FieldName);
            if (aTable.Rows.Count > 0)
                AssignFrom(aTable.Rows[0]);
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, GameScheduleIntf.ScheduleItem.DisplayName)));
        }

        /// <summary>
        /// Same query for an OleDbConnection, routed through DatabaseUtils.GetData.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            DataTable aTable = DatabaseUtils.GetData(Connection, GameScheduleIntf.ScheduleItem.TableName,
                                StructureFields(),
                                new string[] { 
                                GameScheduleIntf.ScheduleItem.ID.FieldName },
                                     new object[] { AID },
                                     GameScheduleIntf.ScheduleItem.Order.FieldName);
            if (aTable.Rows.Count > 0)
                AssignFrom(aTable.Rows[0]);
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, GameScheduleIntf.ScheduleItem.DisplayName)));
        }

        /// <summary>
        /// Same query for a WDOleDbConnection, also through DatabaseUtils.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable aTable = DatabaseUtils.GetData(Connection, GameScheduleIntf.ScheduleItem.TableName,
                                StructureFields(),
                                new string[] { 
                                GameScheduleIntf.ScheduleItem.ID.FieldName },
                                     new object[] { AID },
                                     GameScheduleIntf.ScheduleItem.Order.FieldName);
            if (aTable.Rows.Count > 0)
                AssignFrom(aTable.Rows[0]);
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, GameScheduleIntf.ScheduleItem.DisplayName)));
        }
    }

    /// <summary>
    /// Implemented by ScheduleIntf, whose Insert returns the int result of base.Insert.
    /// </summary>
    public interface ISchedule
    {
        int Insert(WSConnection Connection, int AOrder, string AName, DateTime ADate, int AMedal, int AFlag, int AMark, int AStat, int AStageID);
        void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, DateTime ADate, int AMedal, int AFlag, int AMark, int AStat, int AStageID);
    }

    /// <summary>
    /// Connection-free counterpart that also carries AStageName, the text that ScheduleIntf's
    /// queries otherwise get by joining the stage table.
    /// </summary>
    public interface IScheduleLocal
    {
        void Insert(int AOrder, string AName, DateTime ADate, int AMedal, int AFlag, int AMark, int AStat, int AStageID, string AStageName);
        void Update(object KeyValue, int AOrder, string AName, DateTime ADate, int AMedal, int AFlag, int AMark, int AStat, int AStageID, string AStageName);
    }

    public interface IScheduleEvent
    {
        int Insert(WSConnection Connection, int AScheduleID, int AEventID, int AMedal, int AProperty);
        void Update(WSConnection Connection, object KeyValue, int AScheduleID, int AEventID, int AMedal, int AProperty);
        /// <summary>
        /// Takes only a key and a medal value, apart from the connection.
        /// </summary>
        void UpdateMedal(WSConnection Connection, object KeyValue, int AMedal);
    }


    public interface IScheduleItem
    {
        /// <summary>
        /// AGoldPoint is an int here; ScheduleItemInfo reads the stored value back as true only
        /// when it equals 1.
        /// </summary>
        int Insert(WSConnection Connection, int AOrder, string AName, int AEventID, int AEventItemID, int AScheduleEventID, int ARound, int AGoldPoint, int AVenueID, DateTime AStartTime);

        void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, int AEventID, int AEventItemID, int AScheduleEventID, int ARound, int AGoldPoint, int AVenueID, DateTime AStartTime);

        /// <summary>
        /// AState and AProtect are plain ints, and ScheduleItemInfo casts them back to CompeteState
        /// and ProtectState values.
        /// </summary>
        void UpdateState(WSConnection Connection, object KeyValue, int AState);

        void UpdateProtect(WSConnection Connection, object KeyValue, int AProtect);

    }

    public interface IScheduleItemLocal
    {
        /// <summary>
        /// Beside the IDs, the Local form takes display strings for event, age group, event item
        /// and venue, plus AAgeGroupID, which the connection form lacks.
        /// </summary>
        void Insert(int AOrder, string AName, int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemCode, string AEventItemname, int AScheduleEventID, int ARound, int AGoldPoint, int AVenueID, string AVenueName, DateTime AStartTime);

        void Update(object KeyValue, int AOrder, string AName, int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemCode, string AEventItemname, int AScheduleEventID, int ARound, int AGoldPoint, int AVenueID, string AVenueName, DateTime AStartTime);

        void UpdateState(object KeyValue, int AState);

        void UpdateProtect(object KeyValue, int AProtect);

    }
}
