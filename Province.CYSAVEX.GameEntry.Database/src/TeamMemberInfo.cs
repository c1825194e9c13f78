/*
 * Loads one team-member record into a struct of public fields, looked up by numeric ID or by code
 * through one of three connection kinds. Each constructor defaults every field and calls the
 * matching GetInfo, which requests the StructureFields columns filtered on ID or Code and passes
 * the first returned row to AssignFrom. There is no business-type split: the same 18 columns are
 * always selected and read, with no GameID, Height, Weight or other columns that AthleteInfo
 * loads. A missing row, or any column that fails to convert, raises an exception.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
	/// <summary>
	/// 说明：球队队员数据结构
	/// </summary>
	public struct TeamMemberInfo
	{
		public int ID;
		public string Code;
		public string Name;
		public int Gender;
		public DateTime Birthday;
		public int NationID;
		public string GrantDept;
		public string Address;
		public string Link;
		/// <summary>
		/// IDPhoto and Photo hold the row value unconverted, so a NULL photo is DBNull.Value after
		/// loading.
		/// </summary>
		public object IDPhoto;
		public object Photo;
		public int DelegationID;
		public int EventID;
		public int MemberTypeID;
		public string Description;
		public int State;
		public int ApplyOperatorID;
		public int ApproveOperatorID;

		/// <summary>
		/// All 18 fields are assigned before GetInfo runs, as the struct-constructor assignment
		/// rule requires before an instance method call. A new field must be defaulted in all six
		/// constructors.
		/// </summary>
		public TeamMemberInfo(WSConnection Connection, int AID)
		{
			ID = 0;
			Code = "";
			Name = "";
			Gender = 0;
			Birthday = DateTime.MinValue;
			NationID = 0;
			GrantDept = "";
			Address = "";
			Link = "";
			IDPhoto = null;
			Photo = null;
			DelegationID = 0;
			EventID = 0;
			MemberTypeID = 0;
			Description = "";
			State = 0;
			ApplyOperatorID = 0;
			ApproveOperatorID = 0;
			// An exception from GetInfo propagates out, so no struct is returned for a missing or
			// unreadable row.
			GetInfo(Connection, AID);
		}

		public TeamMemberInfo(OleDbConnection Connection, int AID)
		{
			ID = 0;
			Code = "";
			Name = "";
			Gender = 0;
			Birthday = DateTime.MinValue;
			NationID = 0;
			GrantDept = "";
			Address = "";
			Link = "";
			IDPhoto = null;
			Photo = null;
			DelegationID = 0;
			EventID = 0;
			MemberTypeID = 0;
			Description = "";
			State = 0;
			ApplyOperatorID = 0;
			ApproveOperatorID = 0;
			GetInfo(Connection, AID);
		}

		public TeamMemberInfo(WDOleDbConnection Connection, int AID)
		{
			ID = 0;
			Code = "";
			Name = "";
			Gender = 0;
			Birthday = DateTime.MinValue;
			NationID = 0;
			GrantDept = "";
			Address = "";
			Link = "";
			IDPhoto = null;
			Photo = null;
			DelegationID = 0;
			EventID = 0;
			MemberTypeID = 0;
			Description = "";
			State = 0;
			ApplyOperatorID = 0;
			ApproveOperatorID = 0;
			GetInfo(Connection, AID);
		}

		public TeamMemberInfo(WSConnection Connection, string ACode)
		{
			ID = 0;
			Code = "";
			Name = "";
			Gender = 0;
			Birthday = DateTime.MinValue;
			NationID = 0;
			GrantDept = "";
			Address = "";
			Link = "";
			IDPhoto = null;
			Photo = null;
			DelegationID = 0;
			EventID = 0;
			MemberTypeID = 0;
			Description = "";
			State = 0;
			ApplyOperatorID = 0;
			ApproveOperatorID = 0;
			GetInfo(Connection, ACode);
		}

		public TeamMemberInfo(OleDbConnection Connection, string ACode)
		{
			ID = 0;
			Code = "";
			Name = "";
			Gender = 0;
			Birthday = DateTime.MinValue;
			NationID = 0;
			GrantDept = "";
			Address = "";
			Link = "";
			IDPhoto = null;
			Photo = null;
			DelegationID = 0;
			EventID = 0;
			MemberTypeID = 0;
			Description = "";
			State = 0;
			ApplyOperatorID = 0;
			ApproveOperatorID = 0;
			GetInfo(Connection, ACode);
		}

		public TeamMemberInfo(WDOleDbConnection Connection, string ACode)
		{
			ID = 0;
			Code = "";
			Name = "";
			Gender = 0;
			Birthday = DateTime.MinValue;
			NationID = 0;
			GrantDept = "";
			Address = "";
			Link = "";
			IDPhoto = null;
			Photo = null;
			DelegationID = 0;
			EventID = 0;
			MemberTypeID = 0;
			Description = "";
			State = 0;
			ApplyOperatorID = 0;
			ApproveOperatorID = 0;
			GetInfo(Connection, ACode);
		}

		/// <summary>
		/// The names listed here must be exactly the ones AssignFrom indexes, since DataRow throws
		/// for a column name absent from the result; their order does not matter.
		/// </summary>
		private string[] StructureFields()
		{
			string[] ASelectFields = new string[]{
				GameEntryIntf.TeamMember.ID.FieldName,
				GameEntryIntf.TeamMember.Code.FieldName,
				GameEntryIntf.TeamMember.Name.FieldName,
				GameEntryIntf.TeamMember.Gender.FieldName,
				GameEntryIntf.TeamMember.Birthday.FieldName,
				GameEntryIntf.TeamMember.NationID.FieldName,
				GameEntryIntf.TeamMember.GrantDept.FieldName,
				GameEntryIntf.TeamMember.Address.FieldName,
				GameEntryIntf.TeamMember.Link.FieldName,
				GameEntryIntf.TeamMember.IDPhoto.FieldName,
				GameEntryIntf.TeamMember.Photo.FieldName,
				GameEntryIntf.TeamMember.DelegationID.FieldName,
				GameEntryIntf.TeamMember.EventID.FieldName,
				GameEntryIntf.TeamMember.MemberTypeID.FieldName,
				GameEntryIntf.TeamMember.Description.FieldName,
				GameEntryIntf.TeamMember.State.FieldName,
				GameEntryIntf.TeamMember.ApplyOperatorID.FieldName,
				GameEntryIntf.TeamMember.ApproveOperatorID.FieldName,
			};
			return ASelectFields;
		}

		/// <summary>
		/// Every numeric column, ApproveOperatorID included, goes through Convert.ToInt32 on its
		/// text, so a NULL in any of them becomes an empty string and a FormatException. Text
		/// columns become "" and the photos stay as raw values. Fields change one at a time, so a
		/// failure partway leaves an already-loaded struct holding a mix of old and new values.
		/// </summary>
		private void AssignFrom(DataRow Row)
		{
			ID = Convert.ToInt32(Row[GameEntryIntf.TeamMember.ID.FieldName].ToString());
			Code = Row[GameEntryIntf.TeamMember.Code.FieldName].ToString();
			Name = Row[GameEntryIntf.TeamMember.Name.FieldName].ToString();
			Gender = Convert.ToInt32(Row[GameEntryIntf.TeamMember.Gender.FieldName].ToString());
			// Date text is parsed with the current culture, the same culture ToString used to
			// produce it.
			Birthday = Convert.ToDateTime(Row[GameEntryIntf.TeamMember.Birthday.FieldName].ToString());
			NationID = Convert.ToInt32(Row[GameEntryIntf.TeamMember.NationID.FieldName].ToString());
			GrantDept = Row[GameEntryIntf.TeamMember.GrantDept.FieldName].ToString();
			Address = Row[GameEntryIntf.TeamMember.Address.FieldName].ToString();
			Link = Row[GameEntryIntf.TeamMember.Link.FieldName].ToString();
			IDPhoto = Row[GameEntryIntf.TeamMember.IDPhoto.FieldName];
			Photo = Row[GameEntryIntf.TeamMember.Photo.FieldName];
			DelegationID = Convert.ToInt32(Row[GameEntryIntf.TeamMember.DelegationID.FieldName].ToString());
			EventID = Convert.ToInt32(Row[GameEntryIntf.TeamMember.EventID.FieldName].ToString());
			MemberTypeID = Convert.ToInt32(Row[GameEntryIntf.TeamMember.MemberTypeID.FieldName].ToString());
			Description = Row[GameEntryIntf.TeamMember.Description.FieldName].ToString();
			State = Convert.ToInt32(Row[GameEntryIntf.TeamMember.State.FieldName].ToString());
			ApplyOperatorID = Convert.ToInt32(Row[GameEntryIntf.TeamMember.ApplyOperatorID.FieldName].ToString());
			// Unlike the approver in AthleteInfo, which falls back to 0 through int.TryParse, a
			// NULL or non-numeric approver here throws.
			ApproveOperatorID = Convert.ToInt32(Row[GameEntryIntf.TeamMember.ApproveOperatorID.FieldName].ToString());
		}

		/// <summary>
		/// Looks up by ID through the WSConnection's own GetData; the other two ID overloads send
		/// the same arguments through DatabaseUtils.GetData.
		/// </summary>
		public void GetInfo(WSConnection Connection, int AID)
		{
			DataTable Dt = Connection.GetData(
				GameEntryIntf.TeamMember.TableName,
				StructureFields(),
				new string[]{GameEntryIntf.TeamMember.ID.FieldName},
				new object[]{AID},
				GameEntryIntf.TeamMember.Code.FieldName);
			// Only the first row is read. With none, the exception is thrown before any field
			// changes; for example, AID 7 gives "ID为[7]的", then DisplayName, then "不存在!".
			if (Dt.Rows.Count > 0) AssignFrom(Dt.Rows[0]);
			else throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, GameEntryIntf.TeamMember.DisplayName));
		}

		public void GetInfo(OleDbConnection Connection, int AID)
		{
			DataTable Dt = DatabaseUtils.GetData(Connection,
				GameEntryIntf.TeamMember.TableName,
				StructureFields(),
				new string[]{GameEntryIntf.TeamMember.ID.FieldName},
				new object[]{AID},
				GameEntryIntf.TeamMember.Code.FieldName);
			if (Dt.Rows.Count > 0) AssignFrom(Dt.Rows[0]);
			else throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, GameEntryIntf.TeamMember.DisplayName));
		}

		public void GetInfo(WDOleDbConnection Connection, int AID)
		{
			DataTable Dt = DatabaseUtils.GetData(Connection,
				GameEntryIntf.TeamMember.TableName,
				StructureFields(),
				new string[]{GameEntryIntf.TeamMember.ID.FieldName},
				new object[]{AID},
				GameEntryIntf.TeamMember.Code.FieldName);
			if (Dt.Rows.Count > 0) AssignFrom(Dt.Rows[0]);
			else throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, GameEntryIntf.TeamMember.DisplayName));
		}

		/// <summary>
		/// Matches ACode against the Code column; if several rows share it, only the first one
		/// returned is loaded.
		/// </summary>
		public void GetInfo(WSConnection Connection, string ACode)
		{
			DataTable Dt = Connection.GetData(
				GameEntryIntf.TeamMember.TableName,
				StructureFields(),
				new string[]{GameEntryIntf.TeamMember.Code.FieldName},
				new object[]{ACode},
				GameEntryIntf.TeamMember.Code.FieldName);
			// The not-found message uses the code form, with ACode in the brackets instead of an
			// ID.
			if (Dt.Rows.Count > 0) AssignFrom(Dt.Rows[0]);
			else throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, GameEntryIntf.TeamMember.DisplayName));
		}

		public void GetInfo(OleDbConnection Connection, string ACode)
		{
			DataTable Dt = DatabaseUtils.GetData(Connection,
				GameEntryIntf.TeamMember.TableName,
				StructureFields(),
				new string[]{GameEntryIntf.TeamMember.Code.FieldName},
				new object[]{ACode},
				GameEntryIntf.TeamMember.Code.FieldName);
			if (Dt.Rows.Count > 0) AssignFrom(Dt.Rows[0]);
			else throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, GameEntryIntf.TeamMember.DisplayName));
		}

		/// <summary>
		/// Identical to the OleDbConnection code overload apart from the connection type handed to
		/// DatabaseUtils.GetData.
		/// </summary>
		public void GetInfo(WDOleDbConnection Connection, string ACode)
		{
			DataTable Dt = DatabaseUtils.GetData(Connection,
				GameEntryIntf.TeamMember.TableName,
				StructureFields(),
				new string[]{GameEntryIntf.TeamMember.Code.FieldName},
				new object[]{ACode},
				GameEntryIntf.TeamMember.Code.FieldName);
			if (Dt.Rows.Count > 0) AssignFrom(Dt.Rows[0]);
			else throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, GameEntryIntf.TeamMember.DisplayName));
		}
	}
}
