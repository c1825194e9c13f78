/*
 * Describes the table that links operators to roles. DoCreate registers its six columns and its
 * table properties, and the properties hand those column descriptors out. The query builders
 * combine them with the operator, role and organisation-role descriptors on SecurityIntf to
 * produce SQL text. The GetIDBy overloads find the link row for one operator and role pair, each
 * through a different connection type. DoCreate must run before any query builder or lookup,
 * because they read the fields it fills in.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;

namespace Synelix.Database
{
	/// <summary>
	/// T_OperatorRole Table Interface
	/// </summary>
	public class OperatorRoleIntf : TableIntf, IOperatorRole
	{
		/// <summary>
		/// In the queries below, the code and name fields appear only as aliases for columns
		/// selected from the operator and role tables, while the two ID fields are the real join
		/// columns.
		/// </summary>
		private FieldParam FOperatorID;
		private FieldParam FOperatorCode;
		private FieldParam FOperatorName;
		private FieldParam FRoleID;
		private FieldParam FRoleCode;
		private FieldParam FRoleName;

		protected override void DoCreate()
		{
			// The base call runs first, and the ID field used by every query and lookup here is
			// not registered in this class.
			base.DoCreate();
			FRoleID = FieldParams.Add("F_RoleID",  typeof(int), 0, "角色ID", 0);
			FRoleCode = FieldParams.Add("F_RoleCode",  typeof(string), 2, "角色代码", 8);
			FRoleName = FieldParams.Add("F_RoleName",  typeof(string), 40, "角色名称", 40);
			FOperatorID = FieldParams.Add("F_OperatorID",  typeof(int), 0, "操作员ID", 0);
			FOperatorCode = FieldParams.Add("F_OperatorCode",  typeof(string), 5, "人员代码", 8);
			FOperatorName = FieldParams.Add("F_OperatorName",  typeof(string), 40, "人员名称", 40);

			// TableProps...
			TableProps.TableName = "T_OperatorRole";
			TableProps.DisplayName = "人员角色";
			// The grant code and the insert and delete events tie this table to the security
			// settings held on SecurityIntf.
			TableProps.GrantCode = SecurityIntf.GrantCode.OperatorRole;
			TableProps.InsertEvent = SecurityIntf.Events.OperatorRole_Insert;
			TableProps.DeleteEvent = SecurityIntf.Events.OperatorRole_Delete;
		}

		#region IOperatorRole 成员

		public FieldParam OperatorID
		{
			get
			{
				return FOperatorID;
			}
		}

		public FieldParam OperatorCode
		{
			get
			{
				return FOperatorCode;
			}
		}

		public FieldParam OperatorName
		{
			get
			{
				return FOperatorName;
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
		/// Lists every operator-role link with the operator's and the role's code and name. The
		/// three tables are joined in the where clause, so a link whose operator or role row is
		/// missing drops out. Rows sort by operator code, then by role code.
		/// </summary>
		public string GetCommandText()
		{
			return " select a." + ID.FieldName + "      , a." + RoleID.FieldName +
				"      , b."+ SecurityIntf.Operator.Code.FieldName + " as " + OperatorCode.FieldName +
				"      , b."+ SecurityIntf.Operator.Name.FieldName + " as " + OperatorName.FieldName +
				"      , a." + OperatorID.FieldName +
				"      , c." + SecurityIntf.Role.Code.FieldName + " as " + RoleCode.FieldName +
				"      , c." + SecurityIntf.Role.Name.FieldName     + " as " + RoleName.FieldName +
				" from "  + TableName +
				" a     , "    + SecurityIntf.Operator.TableName +
				" b     , "    + SecurityIntf.Role.TableName + " c "+
				" where a." + OperatorID.FieldName + " = b." + SecurityIntf.Operator.ID.FieldName +
				"   and a." + RoleID.FieldName     + " = c." + SecurityIntf.Role.ID.FieldName +
				" order by b." + SecurityIntf.Operator.Code.FieldName +
				"        , c." + SecurityIntf.Role.Code.FieldName;
		}
		//用于授权对话框中
		public string GetCommandText_Grant(int AOperatorID)
		{
			// Returns the roles already granted to one operator, with the link row's ID and the
			// role's code and name, sorted by role code. The operator ID is written into the SQL
			// as a number.
			return " select   a."+ID.FieldName+"\n"+
			"        , b."+SecurityIntf.Role.Code.FieldName+" as "+RoleCode.FieldName+"\n"+
			"        , b."+SecurityIntf.Role.Name.FieldName+" as "+RoleName.FieldName+"\n"+
			" from     "+TableProps.TableName+" a \n"+
			"        , "+SecurityIntf.Role.TableName+" b \n"+
			" where    a."+RoleID.FieldName+" = b."+SecurityIntf.Role.ID.FieldName+"\n"+
			"      and a."+OperatorID.FieldName+" = "+AOperatorID.ToString()+"\n"+
			" order by b."+SecurityIntf.Role.Code.FieldName;
		}

		public string GetCommandText_UnGrant(int AOperatorID)
		{
			// Lists the roles the operator may still receive: roles assigned to the operator's
			// organisation in the organisation-role table, minus those already linked to the
			// operator. Example: operator 7 is in organisation 3, organisation 3 has roles 1, 2
			// and 4, and a link (7, 2) exists, so roles 1 and 4 come back.
			string Result =
				" select   a."+SecurityIntf.Role.ID.FieldName+"\n"+
				"        , a."+SecurityIntf.Role.Code.FieldName+"\n"+
				"        , a."+SecurityIntf.Role.Name.FieldName+"\n"+
				" from     "+SecurityIntf.Role.TableName+" a \n"+
				"        , "+SecurityIntf.Operator.TableName+" b \n"+
				"        , "+SecurityIntf.OrgRole.TableName+" c \n"+
				" where b."+SecurityIntf.Operator.OrgID.FieldName+"= c."+SecurityIntf.OrgRole.OrgID.FieldName+"\n"+
				"    and a."+SecurityIntf.Role.ID.FieldName+" = c."+SecurityIntf.OrgRole.RoleID.FieldName+"\n"+
				"    and b."+SecurityIntf.Operator.ID.FieldName+" = "+AOperatorID.ToString()+"\n"+
				"    and not exists ( \n"+
				"                       select x."+ID.FieldName+"\n"+
				"                       from "+TableName+ " x \n"+
				"                       where x."+RoleID.FieldName+" = a."+SecurityIntf.Role.ID.FieldName+"\n"+
				"                         and x."+OperatorID.FieldName+" = "+AOperatorID.ToString()+"\n"+
				"                    )\n"+
				" order by a."+SecurityIntf.Role.Code.FieldName;
			return Result;
		}
		#endregion

		#region 重载方法

			public int Insert(WSConnection Connection,int AOperatorID,int ARoleID)
			{
				// Passes the operator ID before the role ID to the inherited Insert and returns
				// its result.
				return Insert(Connection,new object[]{AOperatorID,ARoleID});
			}
			public int GetIDBy(WSConnection Connection,int AOperatorID,int ARoleID, int Default)
			{
				// Reads the ID of the row whose operator ID and role ID both match the given pair.
				object Result = Connection.GetFieldValue(
						TableName,
						ID.FieldName,
						new string[]{OperatorID.FieldName,RoleID.FieldName},
						new object[]{AOperatorID,ARoleID});

				// A null result returns the caller's Default, so each caller picks its own
				// not-found value.
				if (Result == null)
				{
					return Default;
				}
				// The value is turned into text and then parsed, so any numeric type the provider
				// returns becomes an int.
				return Convert.ToInt32(Result.ToString());
			}
			
			/// <summary>
			/// Same lookup as the overload above, done through DatabaseUtils on a plain
			/// OleDbConnection.
			/// </summary>
			public int GetIDBy(OleDbConnection Connection,int AOperatorID,int ARoleID, int Default)
			{
				object Result = DatabaseUtils.GetFieldValue(
						Connection,
						TableName,
						ID.FieldName,
						new string[]{OperatorID.FieldName,RoleID.FieldName},
						new object[]{AOperatorID,ARoleID});

				if (Result == null)
				{
					return Default;
				}
				return Convert.ToInt32(Result.ToString());
			}
			
			/// <summary>
			/// Same lookup again, for a WDOleDbConnection.
			/// </summary>
			public int GetIDBy(WDOleDbConnection Connection,int AOperatorID,int ARoleID, int Default)
			{
				object Result = DatabaseUtils.GetFieldValue(
						Connection,
						TableName,
						ID.FieldName,
						new string[]{OperatorID.FieldName,RoleID.FieldName},
						new object[]{AOperatorID,ARoleID});

				if (Result == null)
				{
					return Default;
				}
				return Convert.ToInt32(Result.ToString());
			}
			
		#endregion

	}
}
