/*
 * Describes the organisation–role link table for the shared TableIntf machinery. DoCreate adds six
 * columns after the base ones and sets the table name, grant code and the insert and delete event
 * names that TableIntf.Insert and Delete send through Execute. The GetCommandText methods build
 * SELECT text that joins the link table with SecurityIntf's organisation and role tables. GetIDBy
 * finds one link row's ID by organisation and role over three kinds of connection.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace Synelix.Database
{
	/// <summary>
	/// 表接口类
	/// </summary>
	public class OrgRoleIntf : TableIntf, IOrgRole
	{
		private FieldParam FOrgID;
		private FieldParam FOrgCode;
		private FieldParam FOrgName;
		private FieldParam FRoleID;
		private FieldParam FRoleCode;
		private FieldParam FRoleName;

		/// <summary>
		/// Runs from the TableIntf constructor after the base has added F_ID and the error fields,
		/// so these fields follow those in FieldParams, with the role fields ahead of the
		/// organisation ones.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate();
			FRoleID = this.FieldParams.Add("F_RoleID", typeof(System.Int32), 0, "角色ID", 0);
			FRoleCode = this.FieldParams.Add("F_RoleCode", typeof(System.String), 2, "角色代码", 8);
			FRoleName = this.FieldParams.Add("F_RoleName", typeof(System.String), 40, "角色名称", 40);
			FOrgID = this.FieldParams.Add("F_OrgID", typeof(System.Int32), 0, "机构ID", 0);
			FOrgCode = this.FieldParams.Add("F_OrgCode", typeof(System.String), 5, "机构代码", 8);
			FOrgName = this.FieldParams.Add("F_OrgName", typeof(System.String), 40, "机构名称", 40);

			// TableName feeds every query below, and InsertEvent and DeleteEvent become the
			// MethodName that TableIntf.Insert and Delete pass to Connection.Execute.
			TableProps.TableName = "T_OrgRole";
			TableProps.DisplayName = "机构角色";
			TableProps.GrantCode = SecurityIntf.GrantCode.OrgRole;
			TableProps.InsertEvent = SecurityIntf.Events.OrgRole_Insert;
			TableProps.DeleteEvent = SecurityIntf.Events.OrgRole_Delete;
		}

		public FieldParam OrgID
		{
			get
			{
				return FOrgID;
			}
		}

		public FieldParam OrgCode
		{
			get
			{
				return FOrgCode;
			}
		}

		public FieldParam OrgName
		{
			get
			{
				return FOrgName;
			}
		}

		public FieldParam RoleID
		{
			get
			{
				return FRoleID;
			}
		}

		public FieldParam RoleCode
		{
			get
			{
				return FRoleCode;
			}
		}

		public FieldParam RoleName
		{
			get
			{
				return FRoleName;
			}
		}

		/// <summary>
		/// Lists link rows with their organisation and role code and name, joined through the comma
		/// FROM list, so a row whose org or role ID has no match is dropped. The code and name
		/// columns are aliased to this table's field names so that grid columns bound by
		/// DataPropertyName find this table's FieldParams. Rows sort by org code, then role code.
		/// </summary>
		public string GetCommandText()
		{
			return 
				" select a." +ID.FieldName+ 
				"      , a." +RoleID.FieldName+
				"      , b." +SecurityIntf.Org.Code.FieldName+ " as "+OrgCode.FieldName+
				"      , b." +SecurityIntf.Org.Name.FieldName+ " as "+OrgName.FieldName+
				"      , a." +OrgID.FieldName +
				"      , c." +SecurityIntf.Role.Code.FieldName+" as "+RoleCode.FieldName+
				"      , c." +SecurityIntf.Role.Name.FieldName+" as "+RoleName.FieldName+
				" from " +TableName+" a "+
				"    , "+ SecurityIntf.Org.TableName+" b "+
				"    , "+ SecurityIntf.Role.TableName+" c "+
				" where a." +OrgID.FieldName+" = b." +SecurityIntf.Org.ID.FieldName+
				"   and a." +RoleID.FieldName+" = c." +SecurityIntf.Role.ID.FieldName+
				" order by b." +SecurityIntf.Org.Code.FieldName+
				"        , c." +SecurityIntf.Role.Code.FieldName;
		}

		/// <summary>
		/// Returns the roles already linked to AOrgID: the link row's own ID (not the role ID) plus
		/// the role code and name, ordered by role code.
		/// </summary>
		public string GetCommandText_Grant(int AOrgID)
		{
			return 
				" select   a." + ID.FieldName + 
				"\n        , b." + SecurityIntf.Role.Code.FieldName + " as "+RoleCode.FieldName +
				"\n        , b." + SecurityIntf.Role.Name.FieldName + " as "+RoleName.FieldName +
				"\n from     " + TableProps.TableName +" a "+ 
				"\n        , " + SecurityIntf.Role.TableName +" b " +
				"\n where    a." + RoleID.FieldName + " = b." + SecurityIntf.Role.ID.FieldName + 
				"\n      and a." + OrgID.FieldName + " = "+AOrgID.ToString()+
				"\n order by b." + SecurityIntf.Role.Code.FieldName;
		}

		/// <summary>
		/// Returns roles not yet linked to AOrgID, under the role table's own column names. With
		/// AParentOrgID 0 every role is a candidate; otherwise only roles linked to the parent are.
		/// Example: a parent with roles 1, 2 and 3 and an AOrgID already holding 2 yields 1 and 3.
		/// </summary>
		public string GetCommandText_UnGrant(int AOrgID, int AParentOrgID)
		{
			if (AParentOrgID == 0)
				return 
					" select   a." + SecurityIntf.Role.ID.FieldName +
					"\n        , a." + SecurityIntf.Role.Code.FieldName +
					"\n        , a." + SecurityIntf.Role.Name.FieldName +
					"\n from     " + SecurityIntf.Role.TableName +" a " +
					"\n where not exists (     select x." + ID.FieldName +
					"    from " + TableName + " x" +
					"     where x." + RoleID.FieldName + " = a." + SecurityIntf.Role.ID.FieldName +
					"      and x." + OrgID.FieldName + " = "+AOrgID.ToString()+
					" ) order by a." + SecurityIntf.Role.Code.FieldName;
			else
				return 
					" select   a." + SecurityIntf.Role.ID.FieldName +
					"\n        , a." + SecurityIntf.Role.Code.FieldName +
					"\n        , a." + SecurityIntf.Role.Name.FieldName +
					"\n from    " + SecurityIntf.Role.TableName +" a " +
					"\n       , " + TableName + " b "+
					"\n where b." + RoleID.FieldName + " = a." + SecurityIntf.Role.ID.FieldName +
					"\n   and b." + OrgID.FieldName + " = "+AParentOrgID+
					"\n   and not exists ( "+
					"                   select x." + ID.FieldName +
					"                   from " + TableName + " x" +
					"                    where x." + RoleID.FieldName + " = a." + SecurityIntf.Role.ID.FieldName +
					"                     and x." + OrgID.FieldName + " = "+AOrgID.ToString()+ 
					"                   " + ") order by a." + SecurityIntf.Role.Code.FieldName;
		}

		/// <summary>
		/// Values go in organisation-then-role order, and a null result from the server comes back
		/// as 0 through TableIntf.Insert.
		/// </summary>
		public int Insert(WSConnection Connection, int AOrgID, int ARoleID)
		{
			return Insert(Connection, new object[]{AOrgID, ARoleID});
		}

		/// <summary>
		/// Returns Default when no row matches both OrgID and RoleID. Otherwise the value goes
		/// through ToString, so any numeric type whose text is an integer, such as a long 42,
		/// converts to 42. The next two overloads repeat this over OleDb connections through
		/// DatabaseUtils.
		/// </summary>
		public int GetIDBy(WSConnection Connection, int AOrgID, int ARoleID, int Default)
		{
			object FValue = Connection.GetFieldValue(TableName, ID.FieldName, 
				new string[]{OrgID.FieldName, RoleID.FieldName},
				new object[]{AOrgID, ARoleID});

			if(FValue == null) 
				return Default;
			else
				return Convert.ToInt32(FValue.ToString());
		}

		public int GetIDBy(System.Data.OleDb.OleDbConnection Connection, int AOrgID, int ARoleID, int Default)
		{
			object FValue = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, 
				new string[]{OrgID.FieldName, RoleID.FieldName},
				new object[]{AOrgID, ARoleID});

			if(FValue == null) 
				return Default;
			else
				return Convert.ToInt32(FValue.ToString());
		}

		public int GetIDBy(WDOleDbConnection Connection, int AOrgID, int ARoleID, int Default)
		{
			object FValue = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, 
				new string[]{OrgID.FieldName, RoleID.FieldName},
				new object[]{AOrgID, ARoleID});

			if(FValue == null) 
				return Default;
			else
				return Convert.ToInt32(FValue.ToString());
		}
	}
}
