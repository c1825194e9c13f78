// Stand-in for System.Data.OleDb.OleDbSchemaGuid (Mono has no OLE DB): the schema rowsets that OleDbConnection.GetOleDbSchemaTable answers.
using System;

namespace System.Data.OleDb
{
    /// <summary>
    /// The OLE DB schema rowset identifiers (DBSCHEMA_TABLES, DBSCHEMA_COLUMNS).
    /// </summary>
    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
    }
}
