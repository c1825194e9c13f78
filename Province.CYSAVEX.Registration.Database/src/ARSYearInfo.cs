/*
 * Loads one row of the registration-year table into a value type, looked up by its ID. Each
 * constructor fills every field with a placeholder, then calls the GetData overload for its
 * connection type. All three overloads request the five columns from StructureFields. When a row
 * comes back, AssignFrom copies the first row into the fields. When nothing matches, the
 * placeholders stay, so an ID of 0 and a State of Invalid mark a miss.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.Registration.Database
{
    public struct ARSYearInfo
    {
        /// <summary>
        /// Stays 0 when no row matched AID, so callers can test it after construction.
        /// </summary>
        public int ID;
        public int Year;
        public DateTime Begin;
        public DateTime End;
        public SwitchState.DataType State;
        /// <summary>
        /// Every field must be assigned before GetData is called, because a struct constructor
        /// cannot call instance methods until all its fields are definitely assigned.
        /// </summary>
        public ARSYearInfo(WSConnection Connection, int AID)
        {
            ID      = 0;
            Year    = 0;
            // If no row is found, Begin and End keep the construction time rather than a stored
            // date.
            Begin   = DateTime.Now;
            End     = DateTime.Now;
            State   = SwitchState.DataType.Invalid;

            GetData(Connection, AID);
        }

        public ARSYearInfo(WDOleDbConnection Connection, int AID)
        {
            ID      = 0;
            Year    = 0;
            Begin   = DateTime.Now;
            End     = DateTime.Now;
            State   = SwitchState.DataType.Invalid;

            GetData(Connection, AID);
        }

        public ARSYearInfo(OleDbConnection Connection, int AID)
        {
            ID      = 0;
            Year    = 0;
            Begin   = DateTime.Now;
            End     = DateTime.Now;
            State   = SwitchState.DataType.Invalid;

            GetData(Connection, AID);
        }
        
        /// <summary>
        /// These are the columns shared by the three GetData overloads, and AssignFrom reads the
        /// same five names back from the row.
        /// </summary>
        private string[] StructureFields()
        {
            return new string[5]
            {
                RegistrationIntf.ARSYear.ID.FieldName,
                RegistrationIntf.ARSYear.Year.FieldName,
                RegistrationIntf.ARSYear.Begin.FieldName,
                RegistrationIntf.ARSYear.End.FieldName,
                RegistrationIntf.ARSYear.State.FieldName
            };
        }

        /// <summary>
        /// Passes the ID field name and AID as a one-element name/value pair, with the Year field
        /// name as the last argument.
        /// </summary>
        private void GetData(WSConnection Connection, int AID)
        {
            DataTable dataTable = Connection.GetData(RegistrationIntf.ARSYear.TableName, StructureFields
                (), new string[1]
                {
                    RegistrationIntf.ARSYear.ID.FieldName
                }, new object[1]
                {
                    AID
                }, RegistrationIntf.ARSYear.Year.FieldName);
            // Only the first row is used, and an empty table leaves the constructor defaults
            // untouched.
            if (dataTable.Rows.Count > 0)
            {
                AssignFrom(dataTable.Rows[0]);
            }
        }

        private void GetData(WDOleDbConnection Connection, int AID)
        {
            DataTable dataTable = Connection.GetData(RegistrationIntf.ARSYear.TableName, StructureFields
                (), new string[1]
                {
                    RegistrationIntf.ARSYear.ID.FieldName
                }, new object[1]
                {
                    AID
                }, RegistrationIntf.ARSYear.Year.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                AssignFrom(dataTable.Rows[0]);
            }
        }

        private void GetData(OleDbConnection Connection, int AID)
        {
            DataTable dataTable = DatabaseUtils.GetData(Connection, RegistrationIntf.ARSYear.TableName, StructureFields
                (), new string[1]
                {
                    RegistrationIntf.ARSYear.ID.FieldName
                }, new object[1]
                {
                    AID
                }, RegistrationIntf.ARSYear.Year.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                AssignFrom(dataTable.Rows[0]);
            }
        }

        /// <summary>
        /// Each value is converted through its ToString form, so a DBNull column becomes an empty
        /// string and the Convert call throws FormatException.
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            ID = Convert.ToInt32(Row[RegistrationIntf.ARSYear.ID.FieldName].ToString());
            Year = Convert.ToInt32(Row[RegistrationIntf.ARSYear.Year.FieldName].ToString());
            Begin = Convert.ToDateTime(Row[RegistrationIntf.ARSYear.Begin.FieldName].ToString());
            End = Convert.ToDateTime(Row[RegistrationIntf.ARSYear.End.FieldName].ToString());
            // State is stored as an integer and cast to the enum, and an integer with no matching
            // member still casts without error.
            State = (SwitchState.DataType)Convert.ToInt32(Row[RegistrationIntf.ARSYear.State.FieldName].ToString());
        }
    }

}
