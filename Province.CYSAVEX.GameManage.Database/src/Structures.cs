/*
 * Reads single database rows into value-type records for three tables: a breaking configuration, a
 * venue and an age group. Each struct has constructors for three connection kinds (WSConnection,
 * OleDbConnection, WDOleDbConnection). Every constructor zeroes all fields and then calls the
 * matching GetInfo. GetInfo builds a column list with StructureFields, pairs key columns with
 * lookup values, fetches a DataTable and copies its first row into the struct. Venue and age-group
 * column lists depend on FrameworkGlobal.BusinessType, and their row readers make the same test so
 * they only read columns that were selected. When nothing matches, the breaking-config and venue
 * records keep their current field values, while the age-group record throws.
 */
namespace Province.CYSAVEX.GameManage.Database
{
    using Game.Foundation.Database;
    using Province.CYSAVEX.Registration.Database;
    using Province.CYSAVEX.Security.Database;
    using System;
    using System.Data;
    using System.Data.OleDb;
    using Synelix.Database;
    using Synelix.Enterprise;
    using Synelix.Framework;

    /// <summary>
    /// Holds one breaking-configuration row: four integer key and lookup columns followed by 22
    /// float columns. It can be loaded either by its own ID or by the combination of event, record
    /// type and property, and copied with Clone.
    /// </summary>
    public struct BreakingConfigInfo
    {
        public int ID;
        /// <summary>
        /// Together with RecordTypeID and Property, this forms the three-column key used by the
        /// second set of constructors and GetInfo overloads.
        /// </summary>
        public int EventID;
        public int RecordTypeID;
        public int Property;
        public float Gold;
        public float Silver;
        public float Bronze;
        public float Score;
        /// <summary>
        /// First of three six-field groups (Prop, Gold, Silver, Bronze, Score, Multi) with the same
        /// layout; the groups suffixed 2 and 3 repeat it. Their order here matches the column order
        /// returned by StructureFields.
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
        /// Every field is set before GetInfo is called because C# requires a struct constructor to
        /// assign all of this before calling an instance method on it. If no row has this ID, the
        /// instance keeps these zero values rather than failing.
        /// </summary>
        public BreakingConfigInfo(WSConnection Connection, int AID)
        {
            this.ID = 0;
            this.EventID = 0;
            this.RecordTypeID = 0;
            this.Property = 0;
            this.Gold = 0f;
            this.Silver = 0f;
            this.Bronze = 0f;
            this.Score = 0f;
            this.Prop1 = 0f;
            this.Gold1 = 0f;
            this.Silver1 = 0f;
            this.Bronze1 = 0f;
            this.Score1 = 0f;
            this.Multi1 = 0f;
            this.Prop2 = 0f;
            this.Gold2 = 0f;
            this.Silver2 = 0f;
            this.Bronze2 = 0f;
            this.Score2 = 0f;
            this.Multi2 = 0f;
            this.Prop3 = 0f;
            this.Gold3 = 0f;
            this.Silver3 = 0f;
            this.Bronze3 = 0f;
            this.Score3 = 0f;
            this.Multi3 = 0f;
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// Same zero-then-load sequence as the WSConnection constructor, but the lookup runs
        /// through the static DatabaseUtils.GetData with a plain OleDbConnection.
        /// </summary>
        public BreakingConfigInfo(OleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.EventID = 0;
            this.RecordTypeID = 0;
            this.Property = 0;
            this.Gold = 0f;
            this.Silver = 0f;
            this.Bronze = 0f;
            this.Score = 0f;
            this.Prop1 = 0f;
            this.Gold1 = 0f;
            this.Silver1 = 0f;
            this.Bronze1 = 0f;
            this.Score1 = 0f;
            this.Multi1 = 0f;
            this.Prop2 = 0f;
            this.Gold2 = 0f;
            this.Silver2 = 0f;
            this.Bronze2 = 0f;
            this.Score2 = 0f;
            this.Multi2 = 0f;
            this.Prop3 = 0f;
            this.Gold3 = 0f;
            this.Silver3 = 0f;
            this.Bronze3 = 0f;
            this.Score3 = 0f;
            this.Multi3 = 0f;
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// Same zero-then-load sequence for a WDOleDbConnection, whose own GetData method performs
        /// the query.
        /// </summary>
        public BreakingConfigInfo(WDOleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.EventID = 0;
            this.RecordTypeID = 0;
            this.Property = 0;
            this.Gold = 0f;
            this.Silver = 0f;
            this.Bronze = 0f;
            this.Score = 0f;
            this.Prop1 = 0f;
            this.Gold1 = 0f;
            this.Silver1 = 0f;
            this.Bronze1 = 0f;
            this.Score1 = 0f;
            this.Multi1 = 0f;
            this.Prop2 = 0f;
            this.Gold2 = 0f;
            this.Silver2 = 0f;
            this.Bronze2 = 0f;
            this.Score2 = 0f;
            this.Multi2 = 0f;
            this.Prop3 = 0f;
            this.Gold3 = 0f;
            this.Silver3 = 0f;
            this.Bronze3 = 0f;
            this.Score3 = 0f;
            this.Multi3 = 0f;
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// Looks the row up by event, record type and property instead of by ID. All fields are
        /// zeroed first for the same definite-assignment reason, and they stay zero when no row
        /// matches.
        /// </summary>
        public BreakingConfigInfo(WSConnection Connection, int AEventID, int ARecordTypeID, int ABreakingProperty)
        {
            this.ID = 0;
            this.EventID = 0;
            this.RecordTypeID = 0;
            this.Property = 0;
            this.Gold = 0f;
            this.Silver = 0f;
            this.Bronze = 0f;
            this.Score = 0f;
            this.Prop1 = 0f;
            this.Gold1 = 0f;
            this.Silver1 = 0f;
            this.Bronze1 = 0f;
            this.Score1 = 0f;
            this.Multi1 = 0f;
            this.Prop2 = 0f;
            this.Gold2 = 0f;
            this.Silver2 = 0f;
            this.Bronze2 = 0f;
            this.Score2 = 0f;
            this.Multi2 = 0f;
            this.Prop3 = 0f;
            this.Gold3 = 0f;
            this.Silver3 = 0f;
            this.Bronze3 = 0f;
            this.Score3 = 0f;
            this.Multi3 = 0f;
            this.GetInfo(Connection, AEventID, ARecordTypeID, ABreakingProperty);
        }

        /// <summary>
        /// OleDbConnection variant of the three-key constructor; the query goes through
        /// DatabaseUtils.GetData.
        /// </summary>
        public BreakingConfigInfo(OleDbConnection Connection, int AEventID, int ARecordTypeID, int ABreakingProperty)
        {
            this.ID = 0;
            this.EventID = 0;
            this.RecordTypeID = 0;
            this.Property = 0;
            this.Gold = 0f;
            this.Silver = 0f;
            this.Bronze = 0f;
            this.Score = 0f;
            this.Prop1 = 0f;
            this.Gold1 = 0f;
            this.Silver1 = 0f;
            this.Bronze1 = 0f;
            this.Score1 = 0f;
            this.Multi1 = 0f;
            this.Prop2 = 0f;
            this.Gold2 = 0f;
            this.Silver2 = 0f;
            this.Bronze2 = 0f;
            this.Score2 = 0f;
            this.Multi2 = 0f;
            this.Prop3 = 0f;
            this.Gold3 = 0f;
            this.Silver3 = 0f;
            this.Bronze3 = 0f;
            this.Score3 = 0f;
            this.Multi3 = 0f;
            this.GetInfo(Connection, AEventID, ARecordTypeID, ABreakingProperty);
        }

        /// <summary>
        /// WDOleDbConnection variant of the three-key constructor; the query goes through the
        /// connection's own GetData.
        /// </summary>
        public BreakingConfigInfo(WDOleDbConnection Connection, int AEventID, int ARecordTypeID, int ABreakingProperty)
        {
            this.ID = 0;
            this.EventID = 0;
            this.RecordTypeID = 0;
            this.Property = 0;
            this.Gold = 0f;
            this.Silver = 0f;
            this.Bronze = 0f;
            this.Score = 0f;
            this.Prop1 = 0f;
            this.Gold1 = 0f;
            this.Silver1 = 0f;
            this.Bronze1 = 0f;
            this.Score1 = 0f;
            this.Multi1 = 0f;
            this.Prop2 = 0f;
            this.Gold2 = 0f;
            this.Silver2 = 0f;
            this.Bronze2 = 0f;
            this.Score2 = 0f;
            this.Multi2 = 0f;
            this.Prop3 = 0f;
            this.Gold3 = 0f;
            this.Silver3 = 0f;
            this.Bronze3 = 0f;
            this.Score3 = 0f;
            this.Multi3 = 0f;
            this.GetInfo(Connection, AEventID, ARecordTypeID, ABreakingProperty);
        }

        /// <summary>
        /// Returns a field-by-field copy made through Assign(BreakingConfigInfo). It does not touch
        /// the database, so the copy reflects whatever this instance currently holds, including
        /// zero defaults left by a lookup that found nothing.
        /// </summary>
        public BreakingConfigInfo Clone()
        {
            BreakingConfigInfo info;
            info = new BreakingConfigInfo();
            info.Assign(this);
            return info;
        }

        /// <summary>
        /// Lists the 26 column names in the same order as the fields. GetInfo passes this list as
        /// the columns to fetch, and Assign(DataRow) reads each one back by name. A column added
        /// here must also be read there, and a column read there must be listed here, or the row
        /// lookup by name fails.
        /// </summary>
        private string[] StructureFields()
        {
            return new string[] { GameManageIntf.BreakingConfig.ID.FieldName, GameManageIntf.BreakingConfig.EventID.FieldName, GameManageIntf.BreakingConfig.RecordTypeID.FieldName, GameManageIntf.BreakingConfig.Property.FieldName, GameManageIntf.BreakingConfig.Gold.FieldName, GameManageIntf.BreakingConfig.Silver.FieldName, GameManageIntf.BreakingConfig.Bronze.FieldName, GameManageIntf.BreakingConfig.Score.FieldName, GameManageIntf.BreakingConfig.Prop1.FieldName, GameManageIntf.BreakingConfig.Gold1.FieldName, GameManageIntf.BreakingConfig.Silver1.FieldName, GameManageIntf.BreakingConfig.Bronze1.FieldName, GameManageIntf.BreakingConfig.Score1.FieldName, GameManageIntf.BreakingConfig.Multi1.FieldName, GameManageIntf.BreakingConfig.Prop2.FieldName, GameManageIntf.BreakingConfig.Gold2.FieldName, GameManageIntf.BreakingConfig.Silver2.FieldName, GameManageIntf.BreakingConfig.Bronze2.FieldName, GameManageIntf.BreakingConfig.Score2.FieldName, GameManageIntf.BreakingConfig.Multi2.FieldName, GameManageIntf.BreakingConfig.Prop3.FieldName, GameManageIntf.BreakingConfig.Gold3.FieldName, GameManageIntf.BreakingConfig.Silver3.FieldName, GameManageIntf.BreakingConfig.Bronze3.FieldName, GameManageIntf.BreakingConfig.Score3.FieldName, GameManageIntf.BreakingConfig.Multi3.FieldName };
        }

        /// <summary>
        /// Reads each column by name, converts the cell to a string and parses it. A DBNull cell
        /// becomes an empty string, which Convert.ToInt32 and Convert.ToSingle reject with a
        /// FormatException, so every listed column needs a value for the load to finish. For
        /// example, a Score cell holding 3 becomes the string "3" and then 3f. If parsing fails
        /// partway, the fields already assigned keep their new values.
        /// </summary>
        private void Assign(DataRow Row)
        {
            this.ID = Convert.ToInt32(Row[GameManageIntf.BreakingConfig.ID.FieldName].ToString());
            this.EventID = Convert.ToInt32(Row[GameManageIntf.BreakingConfig.EventID.FieldName].ToString());
            this.RecordTypeID = Convert.ToInt32(Row[GameManageIntf.BreakingConfig.RecordTypeID.FieldName].ToString());
            this.Property = Convert.ToInt32(Row[GameManageIntf.BreakingConfig.Property.FieldName].ToString());
            this.Gold = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Gold.FieldName].ToString());
            this.Silver = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Silver.FieldName].ToString());
            this.Bronze = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Bronze.FieldName].ToString());
            this.Score = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Score.FieldName].ToString());
            this.Prop1 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Prop1.FieldName].ToString());
            this.Gold1 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Gold1.FieldName].ToString());
            this.Silver1 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Silver1.FieldName].ToString());
            this.Bronze1 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Bronze1.FieldName].ToString());
            this.Score1 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Score1.FieldName].ToString());
            this.Multi1 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Multi1.FieldName].ToString());
            this.Prop2 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Prop2.FieldName].ToString());
            this.Gold2 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Gold2.FieldName].ToString());
            this.Silver2 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Silver2.FieldName].ToString());
            this.Bronze2 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Bronze2.FieldName].ToString());
            this.Score2 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Score2.FieldName].ToString());
            this.Multi2 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Multi2.FieldName].ToString());
            this.Prop3 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Prop3.FieldName].ToString());
            this.Gold3 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Gold3.FieldName].ToString());
            this.Silver3 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Silver3.FieldName].ToString());
            this.Bronze3 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Bronze3.FieldName].ToString());
            this.Score3 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Score3.FieldName].ToString());
            this.Multi3 = Convert.ToSingle(Row[GameManageIntf.BreakingConfig.Multi3.FieldName].ToString());
        }

        /// <summary>
        /// Copies all 26 fields from Info; Clone uses it to fill a freshly created default
        /// instance.
        /// </summary>
        private void Assign(BreakingConfigInfo Info)
        {
            this.ID = Info.ID;
            this.EventID = Info.EventID;
            this.RecordTypeID = Info.RecordTypeID;
            this.Property = Info.Property;
            this.Gold = Info.Gold;
            this.Silver = Info.Silver;
            this.Bronze = Info.Bronze;
            this.Score = Info.Score;
            this.Prop1 = Info.Prop1;
            this.Gold1 = Info.Gold1;
            this.Silver1 = Info.Silver1;
            this.Bronze1 = Info.Bronze1;
            this.Score1 = Info.Score1;
            this.Multi1 = Info.Multi1;
            this.Prop2 = Info.Prop2;
            this.Gold2 = Info.Gold2;
            this.Silver2 = Info.Silver2;
            this.Bronze2 = Info.Bronze2;
            this.Score2 = Info.Score2;
            this.Multi2 = Info.Multi2;
            this.Prop3 = Info.Prop3;
            this.Gold3 = Info.Gold3;
            this.Silver3 = Info.Silver3;
            this.Bronze3 = Info.Bronze3;
            this.Score3 = Info.Score3;
            this.Multi3 = Info.Multi3;
        }

        /// <summary>
        /// Fetches rows whose ID column equals AID, passing the ID column name again as the last
        /// argument. When the table is empty the method returns silently and leaves the current
        /// field values untouched. Calling it on an already loaded instance with an unknown ID
        /// therefore keeps the old data.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            WSConnection connection = Connection;
            string tableName = GameManageIntf.BreakingConfig.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.BreakingConfig.ID.FieldName };
            object[] valueArray = new object[] { AID };
            DataTable table = connection.GetData(tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.BreakingConfig.ID.FieldName);
            // Only row 0 is copied; any further rows in the result are ignored.
            if (table.Rows.Count > 0)
            {
                this.Assign(table.Rows[0]);
            }
        }

        /// <summary>
        /// Identical to the WSConnection overload except that the connection is passed as the first
        /// argument to the static DatabaseUtils.GetData.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            OleDbConnection connection = Connection;
            string tableName = GameManageIntf.BreakingConfig.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.BreakingConfig.ID.FieldName };
            object[] valueArray = new object[] { AID };
            DataTable table = DatabaseUtils.GetData(connection, tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.BreakingConfig.ID.FieldName);
            if (table.Rows.Count > 0)
            {
                this.Assign(table.Rows[0]);
            }
        }

        /// <summary>
        /// Identical lookup by ID, calling GetData on the WDOleDbConnection itself.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            WDOleDbConnection connection = Connection;
            string tableName = GameManageIntf.BreakingConfig.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.BreakingConfig.ID.FieldName };
            object[] valueArray = new object[] { AID };
            DataTable table = connection.GetData(tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.BreakingConfig.ID.FieldName);
            if (table.Rows.Count > 0)
            {
                this.Assign(table.Rows[0]);
            }
        }

        /// <summary>
        /// Matches on three columns at once. keyFieldArray and valueArray are paired by position,
        /// so EventID pairs with AEventID, RecordTypeID with ARecordTypeID, and Property with
        /// ABreakingProperty. For example, arguments (5, 2, 1) select rows whose EventID is 5,
        /// RecordTypeID is 2 and Property is 1.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AEventID, int ARecordTypeID, int ABreakingProperty)
        {
            WSConnection connection = Connection;
            string tableName = GameManageIntf.BreakingConfig.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.BreakingConfig.EventID.FieldName, GameManageIntf.BreakingConfig.RecordTypeID.FieldName, GameManageIntf.BreakingConfig.Property.FieldName };
            object[] valueArray = new object[] { AEventID, ARecordTypeID, ABreakingProperty };
            DataTable table = connection.GetData(tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.BreakingConfig.ID.FieldName);
            // If several rows share the three values, only the first returned one is copied. An
            // empty result leaves the fields as they were.
            if (table.Rows.Count > 0)
            {
                this.Assign(table.Rows[0]);
            }
        }

        /// <summary>
        /// OleDbConnection form of the three-key lookup through DatabaseUtils.GetData, with the
        /// same pairing of keys and values.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AEventID, int ARecordTypeID, int ABreakingProperty)
        {
            OleDbConnection connection = Connection;
            string tableName = GameManageIntf.BreakingConfig.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.BreakingConfig.EventID.FieldName, GameManageIntf.BreakingConfig.RecordTypeID.FieldName, GameManageIntf.BreakingConfig.Property.FieldName };
            object[] valueArray = new object[] { AEventID, ARecordTypeID, ABreakingProperty };
            DataTable table = DatabaseUtils.GetData(connection, tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.BreakingConfig.ID.FieldName);
            if (table.Rows.Count > 0)
            {
                this.Assign(table.Rows[0]);
            }
        }

        /// <summary>
        /// WDOleDbConnection form of the three-key lookup, calling GetData on the connection.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AEventID, int ARecordTypeID, int ABreakingProperty)
        {
            WDOleDbConnection connection = Connection;
            string tableName = GameManageIntf.BreakingConfig.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.BreakingConfig.EventID.FieldName, GameManageIntf.BreakingConfig.RecordTypeID.FieldName, GameManageIntf.BreakingConfig.Property.FieldName };
            object[] valueArray = new object[] { AEventID, ARecordTypeID, ABreakingProperty };
            DataTable table = connection.GetData(tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.BreakingConfig.ID.FieldName);
            if (table.Rows.Count > 0)
            {
                this.Assign(table.Rows[0]);
            }
        }
    }

    /// <summary>
    /// Holds one venue row, loaded by ID only. Whether the GameID column is fetched depends on the
    /// current business type.
    /// </summary>
    public struct VenueInfo
    {
        public int ID;
        public int GameID;
        public string Code;
        public string Name;
        /// <summary>
        /// Strings start as empty strings rather than null. So when no row matches, Code and Name
        /// read as "" and ID and GameID read as 0.
        /// </summary>
        public VenueInfo(WSConnection Connection, int AID)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Code = "";
            this.Name = "";
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// OleDbConnection form; zeroes the fields, then loads through DatabaseUtils.GetData.
        /// </summary>
        public VenueInfo(OleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Code = "";
            this.Name = "";
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// WDOleDbConnection form; zeroes the fields, then loads by ID.
        /// </summary>
        public VenueInfo(WDOleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Code = "";
            this.Name = "";
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// Under BusinessType2 the GameID column is left out of the query, giving three columns.
        /// Any other business type selects all four.
        /// </summary>
        private string[] StructureFields()
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return new string[] { GameManageIntf.Venue.ID.FieldName, GameManageIntf.Venue.Code.FieldName, GameManageIntf.Venue.Name.FieldName };
            }
            return new string[] { GameManageIntf.Venue.ID.FieldName, GameManageIntf.Venue.GameID.FieldName, GameManageIntf.Venue.Code.FieldName, GameManageIntf.Venue.Name.FieldName };
        }

        /// <summary>
        /// Reads GameID only under BusinessType1, so GameID keeps its previous value under any
        /// other type. Code and Name use ToString, so a DBNull cell yields an empty string. The
        /// integer columns, by contrast, would fail to parse.
        /// </summary>
        private void Assign(DataRow Row)
        {
            this.ID = Convert.ToInt32(Row[GameManageIntf.Venue.ID.FieldName].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                this.GameID = Convert.ToInt32(Row[GameManageIntf.Venue.GameID.FieldName].ToString());
            }
            this.Code = Row[GameManageIntf.Venue.Code.FieldName].ToString();
            this.Name = Row[GameManageIntf.Venue.Name.FieldName].ToString();
        }

        /// <summary>
        /// Copies the four fields from Info.
        /// </summary>
        private void Assign(VenueInfo Info)
        {
            this.ID = Info.ID;
            this.GameID = Info.GameID;
            this.Code = Info.Code;
            this.Name = Info.Name;
        }

        /// <summary>
        /// Looks up by ID; the last argument here names the Code column rather than ID. A missing
        /// row leaves the fields untouched and raises no error.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            WSConnection connection = Connection;
            string tableName = GameManageIntf.Venue.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.Venue.ID.FieldName };
            object[] valueArray = new object[] { AID };
            DataTable table = connection.GetData(tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.Venue.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.Assign(table.Rows[0]);
            }
        }

        /// <summary>
        /// Same lookup by ID through the static DatabaseUtils.GetData.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            OleDbConnection connection = Connection;
            string tableName = GameManageIntf.Venue.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.Venue.ID.FieldName };
            object[] valueArray = new object[] { AID };
            DataTable table = DatabaseUtils.GetData(connection, tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.Venue.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.Assign(table.Rows[0]);
            }
        }

        /// <summary>
        /// This WDOleDbConnection overload also passes the connection to DatabaseUtils.GetData
        /// rather than calling a method on the connection.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            WDOleDbConnection connection = Connection;
            string tableName = GameManageIntf.Venue.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.Venue.ID.FieldName };
            object[] valueArray = new object[] { AID };
            DataTable table = DatabaseUtils.GetData(connection, tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.Venue.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.Assign(table.Rows[0]);
            }
        }
    }

    /// <summary>
    /// Holds one age-group row, loaded by ID or by Code. Unlike the other two records, a missing
    /// row throws. Any instance returned by these constructors has therefore been filled from a
    /// database row.
    /// </summary>
    public struct AgeGroupInfo
    {
        public int ID;
        public int GameID;
        public int Order;
        public string Code;
        public string Name;
        public int EventID;
        /// <summary>
        /// BeginDate and EndDate are typed object and receive the raw cell without conversion.
        /// After a load they may hold DBNull.Value rather than null; null only appears before
        /// loading.
        /// </summary>
        public object BeginDate;
        public object EndDate;
        /// <summary>
        /// Fields are assigned first to satisfy struct definite assignment. The exception GetInfo
        /// raises for a missing ID propagates out of the constructor.
        /// </summary>
        public AgeGroupInfo(WSConnection Connection, int AID)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Order = 0;
            this.Code = "";
            this.Name = "";
            this.EventID = 0;
            this.BeginDate = null;
            this.EndDate = null;
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// OleDbConnection form of the ID constructor; a missing ID makes it throw.
        /// </summary>
        public AgeGroupInfo(OleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Order = 0;
            this.Code = "";
            this.Name = "";
            this.EventID = 0;
            this.BeginDate = null;
            this.EndDate = null;
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// WDOleDbConnection form of the ID constructor; a missing ID makes it throw.
        /// </summary>
        public AgeGroupInfo(WDOleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Order = 0;
            this.Code = "";
            this.Name = "";
            this.EventID = 0;
            this.BeginDate = null;
            this.EndDate = null;
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// Loads by the Code column instead of ID. A code with no matching row makes the
        /// constructor throw.
        /// </summary>
        public AgeGroupInfo(WSConnection Connection, string ACode)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Order = 0;
            this.Code = "";
            this.Name = "";
            this.EventID = 0;
            this.BeginDate = null;
            this.EndDate = null;
            this.GetInfo(Connection, ACode);
        }

        /// <summary>
        /// OleDbConnection form of the code constructor.
        /// </summary>
        public AgeGroupInfo(OleDbConnection Connection, string ACode)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Order = 0;
            this.Code = "";
            this.Name = "";
            this.EventID = 0;
            this.BeginDate = null;
            this.EndDate = null;
            this.GetInfo(Connection, ACode);
        }

        /// <summary>
        /// WDOleDbConnection form of the code constructor.
        /// </summary>
        public AgeGroupInfo(WDOleDbConnection Connection, string ACode)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Order = 0;
            this.Code = "";
            this.Name = "";
            this.EventID = 0;
            this.BeginDate = null;
            this.EndDate = null;
            this.GetInfo(Connection, ACode);
        }

        /// <summary>
        /// Both lists share the same first seven columns in the same order, and GameID is appended
        /// last only outside BusinessType2. AssignFrom reads by position, so it depends on this
        /// order. For example, under BusinessType2 a row has seven cells at indexes 0 to 6;
        /// otherwise it has eight, with GameID at index 7.
        /// </summary>
        private string[] StructureFields()
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return new string[] { GameManageIntf.AgeGroup.ID.FieldName, GameManageIntf.AgeGroup.Order.FieldName, GameManageIntf.AgeGroup.Code.FieldName, GameManageIntf.AgeGroup.Name.FieldName, GameManageIntf.AgeGroup.EventID.FieldName, GameManageIntf.AgeGroup.BeginDate.FieldName, GameManageIntf.AgeGroup.EndDate.FieldName };
            }
            return new string[] { GameManageIntf.AgeGroup.ID.FieldName, GameManageIntf.AgeGroup.Order.FieldName, GameManageIntf.AgeGroup.Code.FieldName, GameManageIntf.AgeGroup.Name.FieldName, GameManageIntf.AgeGroup.EventID.FieldName, GameManageIntf.AgeGroup.BeginDate.FieldName, GameManageIntf.AgeGroup.EndDate.FieldName, GameManageIntf.AgeGroup.GameID.FieldName };
        }

        /// <summary>
        /// Reads cells by position rather than by name. Reordering StructureFields would shift
        /// values into the wrong fields or make the integer parses fail. As with the other records,
        /// a DBNull in an integer column becomes an empty string and throws FormatException.
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                this.ID = Convert.ToInt32(Row[0].ToString());
                this.Order = Convert.ToInt32(Row[1].ToString());
                this.Code = Row[2].ToString();
                this.Name = Row[3].ToString();
                this.EventID = Convert.ToInt32(Row[4].ToString());
                // The date cells are stored as they come from the row, with no parsing or null
                // check.
                this.BeginDate = Row[5];
                this.EndDate = Row[6];
                // GameID is set explicitly because its column was not selected. This also clears a
                // value left from an earlier load of the same instance.
                this.GameID = 0;
            }
            else
            {
                this.ID = Convert.ToInt32(Row[0].ToString());
                this.Order = Convert.ToInt32(Row[1].ToString());
                this.Code = Row[2].ToString();
                this.Name = Row[3].ToString();
                this.EventID = Convert.ToInt32(Row[4].ToString());
                this.BeginDate = Row[5];
                this.EndDate = Row[6];
                this.GameID = Convert.ToInt32(Row[7].ToString());
            }
        }

        /// <summary>
        /// On an empty result this throws a plain Exception whose message includes AID and the
        /// table's DisplayName. The fields are left unchanged in that case.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            WSConnection connection = Connection;
            string tableName = GameManageIntf.AgeGroup.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.AgeGroup.ID.FieldName };
            object[] valueArray = new object[] { AID };
            DataTable table = connection.GetData(tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.AgeGroup.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.AssignFrom(table.Rows[0]);
            }
            else
            {
                // Because the thrown type is System.Exception, a caller that wants to handle a
                // missing age group separately has to catch Exception itself.
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.AgeGroup.DisplayName));
            }
        }

        /// <summary>
        /// OleDbConnection form of the ID lookup through DatabaseUtils.GetData; it throws the same
        /// way on an empty result.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            OleDbConnection connection = Connection;
            string tableName = GameManageIntf.AgeGroup.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.AgeGroup.ID.FieldName };
            object[] valueArray = new object[] { AID };
            DataTable table = DatabaseUtils.GetData(connection, tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.AgeGroup.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.AssignFrom(table.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.AgeGroup.DisplayName));
            }
        }

        /// <summary>
        /// The WDOleDbConnection is passed to DatabaseUtils.GetData here as well; it throws the
        /// same way on an empty result.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            WDOleDbConnection connection = Connection;
            string tableName = GameManageIntf.AgeGroup.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.AgeGroup.ID.FieldName };
            object[] valueArray = new object[] { AID };
            DataTable table = DatabaseUtils.GetData(connection, tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.AgeGroup.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.AssignFrom(table.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.AgeGroup.DisplayName));
            }
        }

        /// <summary>
        /// ACode is paired with the Code column and passed as given. If several rows share the
        /// code, the first returned one is used. On an empty result the exception message includes
        /// the code instead of an ID.
        /// </summary>
        public void GetInfo(WSConnection Connection, string ACode)
        {
            WSConnection connection = Connection;
            string tableName = GameManageIntf.AgeGroup.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.AgeGroup.Code.FieldName };
            object[] valueArray = new object[] { ACode };
            DataTable table = connection.GetData(tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.AgeGroup.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.AssignFrom(table.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameManageIntf.AgeGroup.DisplayName));
            }
        }

        /// <summary>
        /// OleDbConnection form of the code lookup through DatabaseUtils.GetData; it throws on an
        /// empty result.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, string ACode)
        {
            OleDbConnection connection = Connection;
            string tableName = GameManageIntf.AgeGroup.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.AgeGroup.Code.FieldName };
            object[] valueArray = new object[] { ACode };
            DataTable table = DatabaseUtils.GetData(connection, tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.AgeGroup.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.AssignFrom(table.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameManageIntf.AgeGroup.DisplayName));
            }
        }

        /// <summary>
        /// WDOleDbConnection form of the code lookup, also through DatabaseUtils.GetData; it throws
        /// on an empty result.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, string ACode)
        {
            WDOleDbConnection connection = Connection;
            string tableName = GameManageIntf.AgeGroup.TableName;
            string[] fieldArray = this.StructureFields();
            string[] keyFieldArray = new string[] { GameManageIntf.AgeGroup.Code.FieldName };
            object[] valueArray = new object[] { ACode };
            DataTable table = DatabaseUtils.GetData(connection, tableName, fieldArray, keyFieldArray, valueArray, GameManageIntf.AgeGroup.Code.FieldName);
            if (table.Rows.Count > 0)
            {
                this.AssignFrom(table.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameManageIntf.AgeGroup.DisplayName));
            }
        }
    }
}
