/*
 * Holds one row of the sport template config table as four ints, loaded either by its ID or by a
 * venue config ID together with an order value. Each constructor zeroes all four fields and then
 * calls the matching GetInfo overload. GetInfo requests the columns listed by StructureFields with
 * equality filters, sorts by Order, and copies the first returned row through AssignFrom. When
 * nothing matches, the fields keep their earlier values, so a newly constructed instance stays all
 * zeros. Every path comes in three overloads, one per connection type.
 */
using System;
using Synelix.Database;
using System.Data.OleDb;
using System.Data;

namespace Province.CYSAVEX.Gather.Database
{
    public struct SportTemplateConfigInfo
    {
        /// <summary>
        /// All four stay 0 after construction when the lookup returns no row.
        /// </summary>
        public int ID;
        public int Order;
        public int SportVenueConfigID;
        public int SportTemplateID;

        /// <summary>
        /// Loads by ID. The zeroing before GetInfo sets the values that remain when no row is
        /// found.
        /// </summary>
        public SportTemplateConfigInfo(WSConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            SportVenueConfigID = 0;
            SportTemplateID = 0;
            GetInfo(Connection, AID);
        }

        public SportTemplateConfigInfo(OleDbConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            SportVenueConfigID = 0;
            SportTemplateID = 0;
            GetInfo(Connection, AID);
        }

        public SportTemplateConfigInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            SportVenueConfigID = 0;
            SportTemplateID = 0;
            GetInfo(Connection, AID);
        }

        /// <summary>
        /// Loads the entry identified by a venue config ID and an order value instead of by ID.
        /// </summary>
        public SportTemplateConfigInfo(WSConnection Connection, int ASportVenueConfigID, int AOrder)
        {
            ID = 0;
            Order = 0;
            SportVenueConfigID = 0;
            SportTemplateID = 0;
            GetInfo(Connection, ASportVenueConfigID, AOrder);
        }

        public SportTemplateConfigInfo(OleDbConnection Connection, int ASportVenueConfigID, int AOrder)
        {
            ID = 0;
            Order = 0;
            SportVenueConfigID = 0;
            SportTemplateID = 0;
            GetInfo(Connection, ASportVenueConfigID, AOrder);
        }

        public SportTemplateConfigInfo(WDOleDbConnection Connection, int ASportVenueConfigID, int AOrder)
        {
            ID = 0;
            Order = 0;
            SportVenueConfigID = 0;
            SportTemplateID = 0;
            GetInfo(Connection, ASportVenueConfigID, AOrder);
        }

        /// <summary>
        /// Column list shared by all six GetInfo overloads. Its order does not matter to
        /// AssignFrom, which reads each column by name.
        /// </summary>
        private string[] StructureFields()
        {
            return new string[]
                {
                     GameGatherIntf.SportTemplateConfig.ID.FieldName
                    ,GameGatherIntf.SportTemplateConfig.Order.FieldName
                    ,GameGatherIntf.SportTemplateConfig.SportVenueConfigID.FieldName
                    ,GameGatherIntf.SportTemplateConfig.SportTemplateID.FieldName
                };
        }

        /// <summary>
        /// Converts each column through its string form. A DBNull value would become an empty
        /// string, which Convert.ToInt32 rejects with a FormatException.
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            ID = Convert.ToInt32(Row[GameGatherIntf.SportTemplateConfig.ID.FieldName].ToString());
            Order = Convert.ToInt32(Row[GameGatherIntf.SportTemplateConfig.Order.FieldName].ToString());
            SportVenueConfigID = Convert.ToInt32(Row[GameGatherIntf.SportTemplateConfig.SportVenueConfigID.FieldName].ToString());
            SportTemplateID = Convert.ToInt32(Row[GameGatherIntf.SportTemplateConfig.SportTemplateID.FieldName].ToString());
        }

        /// <summary>
        /// GetInfo changes this struct in place. Calling it on a copy, such as a value read from a
        /// collection or a readonly field, updates only that copy.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            DataTable dt =
                Connection.GetData(GameGatherIntf.SportTemplateConfig.TableName
                    , StructureFields(), new string[] { GameGatherIntf.SportTemplateConfig.ID.FieldName }
                    , new object[] { AID }
                    , GameGatherIntf.SportTemplateConfig.Order.FieldName);
            // Only the first row after sorting by Order is used; any further matching rows are
            // ignored.
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
        }

        /// <summary>
        /// A plain OleDbConnection goes through the static DatabaseUtils.GetData helper instead of
        /// a connection method.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            DataTable dt =
                DatabaseUtils.GetData(Connection, GameGatherIntf.SportTemplateConfig.TableName
                    , StructureFields(), new string[] { GameGatherIntf.SportTemplateConfig.ID.FieldName }
                    , new object[] { AID }
                    , GameGatherIntf.SportTemplateConfig.Order.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
        }

        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable dt =
                Connection.GetData(GameGatherIntf.SportTemplateConfig.TableName
                    , StructureFields(), new string[] { GameGatherIntf.SportTemplateConfig.ID.FieldName }
                    , new object[] { AID }
                    , GameGatherIntf.SportTemplateConfig.Order.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
        }

        /// <summary>
        /// The filter field names and their values are paired by position, so venue config goes
        /// with ASportVenueConfigID and order goes with AOrder. The two arrays must stay the same
        /// length and in the same order.
        /// </summary>
        public void GetInfo(WSConnection Connection, int ASportVenueConfigID, int AOrder)
        {
            DataTable dt =
                Connection.GetData(GameGatherIntf.SportTemplateConfig.TableName
                    , StructureFields()
                    , new string[] 
                    { 
                         GameGatherIntf.SportTemplateConfig.SportVenueConfigID.FieldName
                        ,GameGatherIntf.SportTemplateConfig.Order.FieldName
                    }
                    , new object[] 
                    { 
                         ASportVenueConfigID
                        ,AOrder
                    }
                    , GameGatherIntf.SportTemplateConfig.Order.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
        }

        /// <summary>
        /// Runs the same venue-and-order lookup through DatabaseUtils for a plain OleDbConnection.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int ASportVenueConfigID, int AOrder)
        {
            DataTable dt =
                DatabaseUtils.GetData(Connection, GameGatherIntf.SportTemplateConfig.TableName
                    , StructureFields()
                    , new string[] 
                    { 
                         GameGatherIntf.SportTemplateConfig.SportVenueConfigID.FieldName
                        ,GameGatherIntf.SportTemplateConfig.Order.FieldName
                    }
                    , new object[] 
                    { 
                         ASportVenueConfigID
                        ,AOrder
                    }
                    , GameGatherIntf.SportTemplateConfig.Order.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
        }

        /// <summary>
        /// Runs the same venue-and-order lookup for a WDOleDbConnection, keeping the first row when
        /// one or more match.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int ASportVenueConfigID, int AOrder)
        {
            DataTable dt =
                Connection.GetData(GameGatherIntf.SportTemplateConfig.TableName
                    , StructureFields()
                    , new string[] 
                    { 
                         GameGatherIntf.SportTemplateConfig.SportVenueConfigID.FieldName
                        ,GameGatherIntf.SportTemplateConfig.Order.FieldName
                    }
                    , new object[] 
                    { 
                         ASportVenueConfigID
                        ,AOrder
                    }
                    , GameGatherIntf.SportTemplateConfig.Order.FieldName);
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
        }
    }
}
