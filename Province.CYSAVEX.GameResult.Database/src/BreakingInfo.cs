/*
 * Loads one record-breaking entry from the Breaking table, looked up by its ID, into a value
 * struct. Each of the three constructors, one per connection type, first gives every field a
 * default and then calls the matching GetInfo overload. GetInfo queries the columns listed by
 * StructureFields, filtered by ID, and passes the first row to AssignFrom, which copies the values
 * by position. When no row matches, GetInfo throws, so the constructor fails rather than returning
 * a default-filled struct. StructureFields and AssignFrom must list the columns in the same order.
 */
namespace Province.CYSAVEX.GameResult.Database
{
	using System;
	using System.Data;
	using System.Data.OleDb;

	using Synelix.Database;
	using Synelix.Enterprise;

	/// <summary>
	/// 破纪录信息
	/// </summary>
	public struct BreakingInfo
	{		
		public int	ID;
		public int	EventItemID;
		public int	DelegationID;
		public string Name;
		public DateTime Date;
		public string Result;
		public int Order;
		public int RecordTypeID;
		public string RecordName;
		public int Property;
		public string OldResult;
		public string Keeper;
		public float Score;
		public float Gold;
		public float Silver;
		public float Bronze;
		public int Flag;
		public string Remark;

		/// <summary>
		/// BreakingInfo
		/// </summary>
		public BreakingInfo(WSConnection Connection, int AID)
		{
			// In a struct constructor every field must be assigned before an instance method such
			// as GetInfo can be called, so all of them get defaults here first.
			ID = 0;
			EventItemID = 0;
			DelegationID = 0;
			Name = "";
			// Date starts as the current time and is replaced only when a row is loaded.
			Date = DateTime.Now;
			Result = "";
			Order = 0;			
			Remark = "";
			RecordTypeID = 0;
			RecordName = "";
			Property = 0;
			OldResult = "";
			Keeper = "";
			Score = 0;
			Gold = 0;
			Silver = 0;
			Bronze = 0;
			Flag = 0;
			Remark = "";

			// Throws when AID matches no row, so a constructed value always holds data read from
			// the table.
			GetInfo(Connection, AID);
		}

		/// <summary>
		/// BreakingInfo
		/// </summary>
		public BreakingInfo(OleDbConnection Connection, int AID)
		{
			ID = 0;
			EventItemID = 0;
			DelegationID = 0;
			Name = "";
			Date = DateTime.Now;
			Result = "";
			Order = 0;			
			Remark = "";
			RecordTypeID = 0;
			RecordName = "";
			Property = 0;
			OldResult = "";
			Keeper = "";
			Score = 0;
			Gold = 0;
			Silver = 0;
			Bronze = 0;
			Flag = 0;
			Remark = "";

			GetInfo(Connection, AID);
		}

		/// <summary>
		/// BreakingInfo
		/// </summary>
		public BreakingInfo(WDOleDbConnection Connection, int AID)
		{
			ID = 0;
			EventItemID = 0;
			DelegationID = 0;
			Name = "";
			Date = DateTime.Now;
			Result = "";
			Order = 0;			
			Remark = "";
			RecordTypeID = 0;
			RecordName = "";
			Property = 0;
			OldResult = "";
			Keeper = "";
			Score = 0;
			Gold = 0;
			Silver = 0;
			Bronze = 0;
			Flag = 0;
			Remark = "";

			GetInfo(Connection, AID);
		}
		#region StructureFields
		/// <summary>
		/// The position of each name here is the column index that AssignFrom reads, so a new
		/// column has to be added at the same position in both methods.
		/// </summary>
		private string[] StructureFields()
		{
			return new string[]{GameResultIntf.Breaking.ID.FieldName,
							GameResultIntf.Breaking.EventItemID.FieldName,
							GameResultIntf.Breaking.DelegationID.FieldName,
							GameResultIntf.Breaking.Name.FieldName,
							GameResultIntf.Breaking.Date.FieldName,
							GameResultIntf.Breaking.Result.FieldName,
							GameResultIntf.Breaking.Order.FieldName,
							GameResultIntf.Breaking.RecordTypeID.FieldName,
							GameResultIntf.Breaking.RecordName.FieldName,
							GameResultIntf.Breaking.Property.FieldName,
							GameResultIntf.Breaking.OldResult.FieldName,
							GameResultIntf.Breaking.Keeper.FieldName,
							GameResultIntf.Breaking.Score.FieldName,
							GameResultIntf.Breaking.Gold.FieldName,
							GameResultIntf.Breaking.Silver.FieldName,
							GameResultIntf.Breaking.Bronze.FieldName,
							GameResultIntf.Breaking.Flag.FieldName,
							GameResultIntf.Breaking.Remark.FieldName};
		}
		#endregion

		#region AssignFrom
		/// <summary>
		/// Each value goes through ToString before it is converted, so a null database value
		/// becomes an empty string, which Convert.ToInt32, ToSingle and ToDateTime reject with a
		/// FormatException. The numeric and date columns therefore need values.
		/// </summary>
		private void AssignFrom(System.Data.DataRow Row)
		{					
			ID = Convert.ToInt32(Row[0].ToString());
			EventItemID = Convert.ToInt32(Row[1].ToString());
			DelegationID = Convert.ToInt32(Row[2].ToString());
			Name = Row[3].ToString();
			Date = Convert.ToDateTime(Row[4].ToString());
			Result = Row[5].ToString();
			Order = Convert.ToInt32(Row[6].ToString());
			RecordTypeID = Convert.ToInt32(Row[7].ToString());
			RecordName = Row[8].ToString();
			Property = Convert.ToInt32(Row[9].ToString());
			OldResult = Row[10].ToString();
			Keeper = Row[11].ToString();
			Score = Convert.ToSingle(Row[12].ToString());
			Gold = Convert.ToSingle(Row[13].ToString());
			Silver = Convert.ToSingle(Row[14].ToString());
			Bronze = Convert.ToSingle(Row[15].ToString());
			Flag = Convert.ToInt32(Row[16].ToString());
			Remark = Row[17].ToString();
		}
		#endregion

		#region GetInfo
		/// <summary>
		/// 获取信息
		/// </summary>
		public void GetInfo(WSConnection Connection, int AID)
		{
			// Filters on ID equal to AID and sorts by Order. Only the first returned row is used.
			System.Data.DataTable FInfoTable = Connection.GetData(GameResultIntf.Breaking.TableName, StructureFields(),
				new string[]{GameResultIntf.Breaking.ID.FieldName}, new object[]{AID}, GameResultIntf.Breaking.Order.FieldName);
			if(FInfoTable.Rows.Count > 0)
			{
				AssignFrom(FInfoTable.Rows[0]);
			}
			else
			{
				// The message names the missing ID and the table's display name, so the caller can
				// see which lookup failed.
				throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameResultIntf.Breaking.DisplayName));
			}
		}

		/// <summary>
		/// 获取信息
		/// </summary>
		public void GetInfo(OleDbConnection Connection, int AID)
		{
			// The logic matches the WSConnection overload, but the query runs through
			// DatabaseUtils on a plain OleDb connection.
			System.Data.DataTable FInfoTable = DatabaseUtils.GetData(Connection, GameResultIntf.Breaking.TableName, StructureFields(),
				new string[]{GameResultIntf.Breaking.ID.FieldName}, new object[]{AID}, GameResultIntf.Breaking.Order.FieldName);
			if(FInfoTable.Rows.Count > 0)
			{
				AssignFrom(FInfoTable.Rows[0]);
			}
			else
			{
				throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameResultIntf.Breaking.DisplayName));
			}
		}

		/// <summary>
		/// 获取信息
		/// </summary>
		public void GetInfo(WDOleDbConnection Connection, int AID)
		{
			System.Data.DataTable FInfoTable = DatabaseUtils.GetData(Connection, GameResultIntf.Breaking.TableName, StructureFields(),
				new string[]{GameResultIntf.Breaking.ID.FieldName}, new object[]{AID}, GameResultIntf.Breaking.Order.FieldName);
			if(FInfoTable.Rows.Count > 0)
			{
				AssignFrom(FInfoTable.Rows[0]);
			}
			else
			{
				throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameResultIntf.Breaking.DisplayName));
			}
		}
		#endregion
	}
}
