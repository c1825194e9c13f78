/*
 * Loads one TriggerMonitor row by primary key into a value-type record over any of three
 * connection kinds. Each constructor resets every field and calls GetInfo, which copies the
 * columns listed by StructureFields into fields by position. If no row matches, GetInfo does not
 * throw and the defaults remain, including a Date equal to the time of construction.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;


namespace Synelix.InfoDiffusion.Database
{
	/// <summary>
	/// TriggerMonitor的结构化数据
	/// </summary>
	public struct TriggerMonitorInfo
	{
		/// <summary>
		/// TriggerMonitor主键值
		/// </summary>
		public int ID;
		
		/// <summary>
		/// TriggerMonitor的TriggerConfigID
		/// </summary>
		public int TriggerConfigID;
		
		/// <summary>
		/// TriggerMonitor的KeyValue
		/// </summary>
		public object KeyValue;
		
		/// <summary>
		/// TriggerMonitor的Date
		/// </summary>
		public DateTime Date;
		
		/// <summary>
		/// TriggerMonitor的State
		/// </summary>
		public DiffusionState.DataType State;
		
		/// <summary>
		/// TriggerMonitor的Description
		/// </summary>
		public string Description;
		
		/// <summary>
		/// C# requires every struct field to be assigned before the instance method GetInfo can be
		/// called, so all fields are reset here.
		/// </summary>
		public TriggerMonitorInfo(WSConnection Connection, int AID)
		{
			ID = 0;
			TriggerConfigID = 0;
			KeyValue = null;
			// Stays at the construction time when the ID has no row.
			Date = DateTime.Now;
			State = DiffusionState.DataType.None;
			Description = "";
			
			GetInfo(Connection, AID);
		}
		
		public TriggerMonitorInfo(OleDbConnection Connection, int AID)
		{
			ID = 0;
			TriggerConfigID = 0;
			KeyValue = null;
			Date = DateTime.Now;
			State = DiffusionState.DataType.None;
			Description = "";
			
			GetInfo(Connection, AID);
		}

        public TriggerMonitorInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            TriggerConfigID = 0;
            KeyValue = null;
            Date = DateTime.Now;
            State = DiffusionState.DataType.None;
            Description = "";

            GetInfo(Connection, AID);
        }

        /// <summary>
        /// The order here must match the indexes in AssignFrom(DataRow): 0 is ID, 4 is State and 5
        /// is Description.
        /// </summary>
        private string[] StructureFields()
        {
            return new string[]{InfoDiffusionIntf.TriggerMonitor.ID.FieldName,
					InfoDiffusionIntf.TriggerMonitor.TriggerConfigID.FieldName,
					InfoDiffusionIntf.TriggerMonitor.KeyValue.FieldName,
					InfoDiffusionIntf.TriggerMonitor.Date.FieldName,
					InfoDiffusionIntf.TriggerMonitor.State.FieldName,
					InfoDiffusionIntf.TriggerMonitor.Description.FieldName};
        }

		/// <summary>
		/// Reads by position. An empty string from a null numeric or date column makes Convert
		/// throw a FormatException.
		/// </summary>
		private void AssignFrom(DataRow Row)
		{
			ID = Convert.ToInt32(Row[0].ToString());
			TriggerConfigID = Convert.ToInt32(Row[1].ToString());
			// KeyValue is typed as object but is filled with the text form of the column.
			KeyValue = Row[2].ToString();
			Date = Convert.ToDateTime(Row[3].ToString());
			// The integer is cast without a range check. For example, 7 becomes an unnamed
			// DataType value, which DiffusionState.ToLocal labels with its default text.
			State = (DiffusionState.DataType)Convert.ToInt32(Row[4].ToString());
			Description = Row[5].ToString();
        }

		/// <summary>
		/// Copies all six fields from another record.
		/// </summary>
		private void AssignFrom(TriggerMonitorInfo Source)
		{
			ID = Source.ID;
			TriggerConfigID = Source.TriggerConfigID;
			KeyValue = Source.KeyValue;
			Date = Source.Date;
			State = Source.State;
			Description = Source.Description;
        }
		
		/// <summary>
		/// 获取TriggerMonitor的结构化数据
		/// </summary>
		/// <param name="Connection">已经打开的数据链接，AConnection.Open</param>
		/// <param name="AID">TriggerMonitor主键值</param>
		public void GetInfo(WSConnection Connection, int AID)
		{
			// Filters and sorts on the primary key and uses the first returned row.
			DataTable aTable = Connection.GetData(InfoDiffusionIntf.TriggerMonitor.TableName,
							   StructureFields(),
							   new string[]{InfoDiffusionIntf.TriggerMonitor.ID.FieldName},
							   new object[]{AID},
							   InfoDiffusionIntf.TriggerMonitor.ID.FieldName);
			// With no matching row the fields keep their constructor defaults and nothing is
			// thrown.
			if (aTable.Rows.Count > 0)
			{
				AssignFrom(aTable.Rows[0]);
			}
		}
		
		public void GetInfo(OleDbConnection Connection, int AID)
		{
			DataTable aTable = DatabaseUtils.GetData(Connection, InfoDiffusionIntf.TriggerMonitor.TableName,
							   StructureFields(),
							   new string[]{InfoDiffusionIntf.TriggerMonitor.ID.FieldName},
							   new object[]{AID},
							   InfoDiffusionIntf.TriggerMonitor.ID.FieldName);
			if (aTable.Rows.Count > 0)
			{
				AssignFrom(aTable.Rows[0]);
			}
		}

        /// <summary>
        /// Same query as the other overloads, issued through DatabaseUtils with the
        /// WDOleDbConnection.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable aTable = DatabaseUtils.GetData(Connection, InfoDiffusionIntf.TriggerMonitor.TableName,
                               StructureFields(),
                               new string[] { InfoDiffusionIntf.TriggerMonitor.ID.FieldName },
                               new object[] { AID },
                               InfoDiffusionIntf.TriggerMonitor.ID.FieldName);
            if (aTable.Rows.Count > 0)
            {
                AssignFrom(aTable.Rows[0]);
            }
        }
	}
}
