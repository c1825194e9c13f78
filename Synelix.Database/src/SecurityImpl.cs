/*
 * Server-side write handlers for security and reference data: authority types, authorities, roles,
 * role–authority links, districts, organisations, organisation–role and operator–role links,
 * operators, versions and system configuration. Register binds each handler to an event identifier
 * in DatabaseServer.WebMethodEvents. All handlers share one signature: Sender is cast to a
 * WDOleDbConnection, and InputParams carries the row values by position. When
 * GlobalDatabase.LocalParams.VerifyAuthority is on, many handlers refuse to touch the supervisor
 * operator or role, the caller's own account, or organisations outside the caller's organisation
 * as judged by SecurityIntf.Org.HasChild. Most handlers catch any failure, log it through
 * DatabaseServer.ServerLog and rethrow a new exception whose text joins a per-operation caution
 * with the original message.
 */
using System;
using System.Web;
using System.Windows.Forms;



namespace Synelix.Database
{
	/// <summary>
	/// Stateless: every handler works only on the connection and arguments it is given, plus the
	/// static settings and table descriptors in GlobalDatabase and SecurityIntf, so handlers can be
	/// called in any order.
	/// </summary>
	public static class SecurityImpl
	{
		/// <summary>
		/// Inserts one operator–role link, with InputParams[0] as the operator id and
		/// InputParams[1] as the role id. When verification is on, it checks the target operator
		/// before the insert.
		/// </summary>
		public static object OperatorRole_Insert (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
			int _OperatorID;				
			
			OperatorInfo _Operator;
			OrgInfo _OrgBelonged;
			OperatorInfo _LoginOperator;
			OrgInfo _LoginOrg;
			string[] _FieldNames;
			
						
			try
			{
				// Sender must be the connection object. Any other type raises InvalidCastException
				// here, which the catch below logs and rewraps like any other failure.
				_OperateCon = (WDOleDbConnection) Sender;			
				
				// The caller's credentials and authority code are checked before anything is read.
				// A failure here throws, so no lookups or writes happen for a rejected caller.
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
			
				// The operator id is converted even when verification is off, so a non-numeric
				// InputParams[0] fails here rather than inside the insert.
				_OperatorID = Convert	.ToInt32 (InputParams [0]);

				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					// Loads the operator who would receive the role. It is compared first with the
					// supervisor code and then with the caller's own code, so the supervisor and
					// the caller themselves cannot be given roles.
					_Operator = new OperatorInfo (_OperateCon, _OperatorID);
					if (_Operator	.Code == SecurityIntf.SupervisorOperatorCode)
					{
						throw new Exception ("不能给[系统管理员]分配角色！");
					}
					if (UserCode == _Operator	.Code)
					{
						throw new Exception ("不能给自己分配角色！");
					}
					
					_OrgBelonged = new OrgInfo (_OperateCon, _Operator	.OrgID);
					
					_LoginOperator = new OperatorInfo (_OperateCon, UserCode);
					
					_LoginOrg = new OrgInfo (_OperateCon, _LoginOperator	.OrgID);	
					// Jurisdiction rule used throughout this class: the target passes if its
					// organisation code equals the caller's, or if HasChild reports it under the
					// caller's organisation. For example, caller org "01" and target org "0103"
					// differ, so HasChild("01", "0103") decides.
					if (_OrgBelonged	.Code != _LoginOrg	.Code
							&& !SecurityIntf.Org.HasChild (_LoginOrg	.Code, _OrgBelonged .Code)
					)
					{
						throw new Exception ("超出当前操作员机构管辖范围！");
					}
				}
				
				// These field names pair by position with InputParams, so InputParams[0] fills
				// OperatorID and InputParams[1] fills RoleID. Reordering either array silently
				// swaps the values written.
				_FieldNames = new string [] 
				{
					SecurityIntf.OperatorRole.OperatorID	.FieldName,
					SecurityIntf.OperatorRole.RoleID		.FieldName
				};
				
				// The insert's own return value goes back to the caller unchanged. The update and
				// delete handlers return OperateResult.OK instead.
				return DatabaseUtils.InsertRecord
				(
					_OperateCon,  
					SecurityIntf.OperatorRole	.TableName, SecurityIntf.OperatorRole.ID	.FieldName,
					_FieldNames, InputParams,
					true
				);
		  	 }
			 catch (Exception _E)
			 {
				 // Logs the raw failure message under this handler's event and operation type
				 // before wrapping it, so the log keeps the untranslated text.
				 DatabaseServer	.ServerLog .WriteLog
				 (
				 	SecurityIntf.Events.OperatorRole_Insert,
				 	ServerOperate.OperateType.Insert,
				 	SecurityIntf.OperatorRole	.DisplayName,
				 	_E	.Message
				 );
				 // The rethrown exception holds only the combined caution and message text, with
				 // no inner exception. Callers therefore lose the original exception type and
				 // stack trace.
				 throw new Exception
				 (
				 	ServerOperate.GetErrorCaution (ServerOperate.OperateType.Insert, SecurityIntf.OperatorRole.DisplayName) + ",\n" 
				 	+  ServerOperate.GetErrorMessage (_E .Message)
				 );
			 }
		}	
		
		/// <summary>
		/// Deletes one operator–role link by its id in InputParams[0]. When verification is on, it
		/// first looks up the operator behind the link.
		/// </summary>
		public static object OperatorRole_Delete (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;		
			int _OperatorRoleID;
			
			OperatorRoleInfo _OperatorRole;
			OperatorInfo _Operator;
			OrgInfo _OrgBelonged;
			OperatorInfo _LoginOperator;
			OrgInfo _LoginOrg;
			string[] _FieldNames;
			object[] _ItemValues;
			
			try
			{					 
				_OperateCon = (WDOleDbConnection) Sender;
				
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
							
				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					// The link row must be read before the delete below, because its OperatorID is
					// the only route to the operator and organisation being checked.
					_OperatorRole = new OperatorRoleInfo (_OperateCon, Convert.ToInt32 (InputParams [0] .ToString ()));
					
					_Operator = new OperatorInfo (_OperateCon, _OperatorRole .OperatorID);
					// Unlike the insert handler, this one has no self check, so with verification
					// on a caller may remove their own role links if the organisation test passes.
					if (_Operator .Code == SecurityIntf.SupervisorOperatorCode)
					{
						throw new Exception ("不能删除[系统管理员]已分配的角色！");
					}
					
					_OrgBelonged = new OrgInfo (_OperateCon, _Operator .OrgID);
					
					_LoginOperator = new OperatorInfo (_OperateCon, UserCode);
					
					_LoginOrg = new OrgInfo (_OperateCon, _LoginOperator .OrgID);	
					if (_OrgBelonged .Code != _LoginOrg .Code
							&& !SecurityIntf.Org.HasChild (_LoginOrg .Code, _OrgBelonged .Code)
					)
					{
						throw new Exception ("超出当前操作员机构管辖范围！");
					}
				}
				
				// Deletes by primary key only. InputParams[0] is passed as stored, without the
				// Int32 conversion used for the lookup above.
				_FieldNames = new string [] {SecurityIntf.OperatorRole.ID.FieldName};
				_ItemValues = new object[] {InputParams [0]};
				DatabaseUtils.DeleteRecord (_OperateCon, SecurityIntf.OperatorRole.TableName, _FieldNames, _ItemValues, true);
					
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .OperatorRole_Delete,
					ServerOperate.OperateType.Delete,
					SecurityIntf.OperatorRole .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Delete, SecurityIntf.OperatorRole .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}				
		}
		
		/// <summary>
		/// Creates an operator account from InputParams ordered Code, Name, Password, OrgID, State.
		/// With verification on, the new account's code and organisation are checked first.
		/// </summary>
		public static object Operator_Insert (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;

			
			string[] _FieldNames;
			OrgInfo _OrgBelonged;
			OperatorInfo _LoginOperator;
			OrgInfo _LoginOrg;
			
			try
			{					 
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
	
				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					// Compares the requested code, not a stored row, because the operator does not
					// exist yet.
					if (InputParams [0] .ToString () == SecurityIntf.SupervisorOperatorCode)
					{
						throw new Exception ("不能添加[系统管理员]的帐号！");
					}
					
					// InputParams[3] is the OrgID slot in the field order below. The new account's
					// organisation must equal the caller's or lie under it.
					_OrgBelonged = new OrgInfo (_OperateCon, Convert.ToInt32 (InputParams [3] .ToString ()));
					
					_LoginOperator = new OperatorInfo (_OperateCon, UserCode);
					
					_LoginOrg = new OrgInfo (_OperateCon, _LoginOperator .OrgID);	
					if (_OrgBelonged .Code != _LoginOrg .Code 
							&& !SecurityIntf.Org.HasChild (_LoginOrg .Code, _OrgBelonged .Code)
					)
					{
						throw new Exception ("新建操作员的机构不隶属于登录操作员所在机构！");
					}
				}
				
				// Five names matching InputParams positions 0–4. An InputParams longer or shorter
				// than this reaches InsertRecord unchanged.
				_FieldNames = new string [] 
				{
					SecurityIntf.Operator.Code		.FieldName,
					SecurityIntf.Operator.Name		.FieldName,
					SecurityIntf.Operator.Password	.FieldName,
					SecurityIntf.Operator.OrgID		.FieldName,
					SecurityIntf.Operator.State		.FieldName
				};
				
				
				return DatabaseUtils.InsertRecord
				(
					_OperateCon,  
					SecurityIntf.Operator	.TableName, SecurityIntf.Operator.ID	.FieldName,
					_FieldNames, InputParams,
					true
				);
			}
			catch (Exception _E)
			{
				 DatabaseServer	.ServerLog .WriteLog
				 (
				 	SecurityIntf.Events.Operator_Insert,
				 	ServerOperate.OperateType.Insert,
				 	SecurityIntf.Operator	.DisplayName,
				 	_E	.Message
				 );
				 throw new Exception
				 (
				 	ServerOperate.GetErrorCaution (ServerOperate.OperateType.Insert, SecurityIntf.Operator.DisplayName) + ",\n" 
				 	+  ServerOperate.GetErrorMessage (_E .Message)
				 );
			}
		}	
		
		/// <summary>
		/// Updates an operator whose id is InputParams[0]. The remaining values have two layouts:
		/// six entries including a password, or five entries without one.
		/// </summary>
		public static object Operator_Update (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
		
			OperatorInfo _Operator;
			OrgInfo _OrgBelonged;
			OperatorInfo _LoginOperator;
			OrgInfo _LoginOrg;
			
			string[] _FieldNames;
			object[] _ItemValues;
			
			int _NameIndex;
			
			string[] _KeyNames;
			object[] _KeyValues;

			
			try
			{					 
				_OperateCon = (WDOleDbConnection) Sender;
				
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
				
				if (GlobalDatabase.LocalParams .VerifyAuthority)
				{
					// InputParams[1] is the new code. The check rejects renaming any account to
					// the supervisor code before the stored row is even loaded.
					if (InputParams [1] .ToString () == SecurityIntf.SupervisorOperatorCode)
					{
						throw new Exception ("不能修改[系统管理员]帐号资料！");
					}
					
					// The stored row is then loaded by id, so editing the existing supervisor
					// account or the caller's own account is refused as well.
					_Operator = new OperatorInfo (_OperateCon, Convert.ToInt32 (InputParams [0] .ToString ()));
					if (_Operator .Code == SecurityIntf.SupervisorOperatorCode)
					{
						throw new Exception ("不能修改[系统管理员]帐号资料！");
					}
					if (UserCode == _Operator .Code)
					{
						throw new Exception ("不能修改自己操作帐号资料!");
					}
					
					// First jurisdiction pass: the operator's current organisation must be within
					// the caller's reach.
					_OrgBelonged = new OrgInfo (_OperateCon, _Operator .OrgID);
					
					_LoginOperator = new OperatorInfo (_OperateCon, UserCode);
					
					_LoginOrg = new OrgInfo (_OperateCon, _LoginOperator .OrgID);	
					if (_OrgBelonged .Code != _LoginOrg .Code 
							&& !SecurityIntf.Org.HasChild (_LoginOrg .Code, _OrgBelonged .Code)
					)
					{
						throw new Exception ("超出当前操作员机构管辖范围！");
					}
					
					// Second pass, on the organisation the operator is being moved to. Its index
					// depends on the layout: with 6 entries OrgID is at 4 (after Code, Name,
					// Password), otherwise at 3. For example, {id, code, name, pwd, org, state}
					// reads index 4.
					_OrgBelonged = new OrgInfo (_OperateCon, Convert.ToInt32 (InputParams [InputParams .Length == 6 ? 4 : 3] .ToString ()));
					if (_OrgBelonged .Code != _LoginOrg .Code
							&& !SecurityIntf.Org.HasChild (_LoginOrg .Code, _OrgBelonged .Code)
					)
					{
						throw new Exception ("超出当前操作员机构管辖范围！");
					}
				}
				
				// The layout is chosen only by length. Six entries means the password is being
				// set; any other length takes the branch without a password.
				if (InputParams .Length == 6)
				{
					_FieldNames = new string [] 
					{
						SecurityIntf.Operator.Code		.FieldName,
						SecurityIntf.Operator.Name		.FieldName,
						SecurityIntf.Operator.Password	.FieldName,
						SecurityIntf.Operator.OrgID		.FieldName,
						SecurityIntf.Operator.State		.FieldName,
						SecurityIntf.Operator.Flag		.FieldName
					};
					
					_ItemValues = new object[6];
					// Copies InputParams[1..5] into slots 0–4, skipping the id at InputParams[0],
					// which becomes the key below.
					for (_NameIndex = 0; _NameIndex < 5; _NameIndex ++)
					{
						_ItemValues [_NameIndex] = InputParams [_NameIndex + 1];
					}	
					// Flag is not taken from input. It is always written as 1 whenever the
					// password is updated through this branch.
					_ItemValues [5] = 1;
					
					_KeyNames = new string[] {SecurityIntf.Operator.ID	.FieldName};
					_KeyValues = new object[] {InputParams [0]};
					
					DatabaseUtils.UpdateRecord (_OperateCon, SecurityIntf.Operator .TableName, _FieldNames, _ItemValues, _KeyNames, _KeyValues, true);
				}
				else
				{
					// Without a password, the four fields Code, Name, OrgID and State come from
					// InputParams[1..4]. The stored password and Flag are left untouched.
					_FieldNames = new string [] 
					{
						SecurityIntf.Operator.Code		.FieldName,
						SecurityIntf.Operator.Name		.FieldName,
						SecurityIntf.Operator.OrgID		.FieldName,
						SecurityIntf.Operator.State		.FieldName
					};
					
					_ItemValues = new object[4];
					for (_NameIndex = 0; _NameIndex < 4; _NameIndex ++)
					{
						_ItemValues [_NameIndex] = InputParams [_NameIndex + 1];
					}
					
					_KeyNames = new string[] {SecurityIntf.Operator.ID	.FieldName};
					_KeyValues = new object[] {InputParams [0]};
					
					DatabaseUtils.UpdateRecord (_OperateCon, SecurityIntf.Operator .TableName, _FieldNames, _ItemValues, _KeyNames, _KeyValues, true);
				}
				
				
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .Operator_Update,
					ServerOperate.OperateType.Update,
					SecurityIntf.Operator .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Update, SecurityIntf.Operator .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}
		}	
		
		/// <summary>
		/// Deletes the operator whose id is InputParams[0]. With verification on, it refuses the
		/// supervisor, the caller's own account and operators outside the caller's organisation
		/// subtree.
		/// </summary>
		public static object Operator_Delete (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;		
		
			OperatorInfo _Operator;
			OrgInfo _OrgBelonged;
			OperatorInfo _LoginOperator;
			OrgInfo _LoginOrg;
			
			string[] _KeyNames;
			object[] _KeyValues;
			
			
			try
			{					 
				_OperateCon = (WDOleDbConnection) Sender;
			
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
				
				if (GlobalDatabase.LocalParams .VerifyAuthority)
				{
					_Operator = new OperatorInfo (_OperateCon, Convert.ToInt32 (InputParams [0] .ToString ()));
					if (GlobalDatabase .LocalParams .VerifyAuthority 
							&& _Operator .Code == SecurityIntf.SupervisorOperatorCode)
					{
						throw new Exception ("不能删除[系统管理员]！");
					}
					
					if (UserCode == _Operator .Code)
					{
						throw new Exception ("不能删除自己操作帐号资料!");
					}
					
					_OrgBelonged = new OrgInfo (_OperateCon, _Operator .OrgID);
					
					_LoginOperator = new OperatorInfo (_OperateCon, UserCode);
					
					_LoginOrg = new OrgInfo (_OperateCon, _LoginOperator .OrgID);	
					if (_OrgBelonged .Code != _LoginOrg .Code 
							&& !SecurityIntf.Org.HasChild (_LoginOrg .Code, _OrgBelonged .Code)
					)
					{
						throw new Exception ("超出当前操作员机构管辖范围！");
					}
				}
				
				// The delete is by id alone. The code does not remove the operator's role links
				// here.
				_KeyNames = new string[] {SecurityIntf.Operator.ID	.FieldName};
				_KeyValues = new object[] {InputParams [0]};
				DatabaseUtils.DeleteRecord (_OperateCon, SecurityIntf.Operator .TableName, _KeyNames, _KeyValues, true);
					
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .Operator_Delete,
					ServerOperate.OperateType.Delete,
					SecurityIntf.Operator .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Delete, SecurityIntf.Operator .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}				
		}
			
		/// <summary>
		/// Inserts a role–authority link from InputParams ordered RoleID, AuthorityID, State. Only
		/// the supervisor role is protected; there is no organisation check.
		/// </summary>
		public static object RoleAuthority_Insert (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
			int _RoleID;
			
		
			int _AuthorityID;			
			RoleInfo _Role;
			OperatorInfo _LoginOperator;
			OrgInfo _LoginOrg;
			string[] _FieldNames;
			
			
			try
			{					 
				_OperateCon = (WDOleDbConnection) Sender;
			
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
				// The role id is converted before the verification flag is tested, so a bad
				// InputParams[0] throws whether or not verification is on.
				_RoleID = Convert	.ToInt32 (InputParams [0]);			

				if (GlobalDatabase .LocalParams .VerifyAuthority)
				{	
					_Role = new RoleInfo (_OperateCon, _RoleID);
					// Looks up the stored role by id and compares its code, so links cannot be
					// added to the supervisor role.
					if (_Role	.Code == SecurityIntf.SupervisorRoleCode)
					{
						throw new Exception ("不能给[系统管理员角色]添加权限！");
					}
				}
				
				_AuthorityID = Convert .ToInt32 (InputParams [1]);
				
				
				// Three names pair with InputParams[0..2]. All of InputParams is passed to the
				// insert as it is.
				_FieldNames = new string [] 
				{
					SecurityIntf.RoleAuthority.RoleID		.FieldName,
					SecurityIntf.RoleAuthority.AuthorityID	.FieldName,
					SecurityIntf.RoleAuthority.State		.FieldName
				};
				
				return DatabaseUtils.InsertRecord
				(
					_OperateCon,  
					SecurityIntf.RoleAuthority	.TableName, SecurityIntf.RoleAuthority.ID	.FieldName,
					_FieldNames, InputParams,
					true
				);
		  	 }
			 catch (Exception _E)
			 {
				 DatabaseServer	.ServerLog .WriteLog
				 (
				 	SecurityIntf.Events.RoleAuthority_Insert,
				 	ServerOperate.OperateType.Insert,
				 	SecurityIntf.RoleAuthority	.DisplayName,
				 	_E	.Message
				 );
				 throw new Exception
				 (
				 	ServerOperate.GetErrorCaution (ServerOperate.OperateType.Insert, SecurityIntf.RoleAuthority.DisplayName) + ",\n" 
				 	+  ServerOperate.GetErrorMessage (_E .Message)
				 );
			 }
		}	
		
		/// <summary>
		/// Changes only the State of an existing role–authority link. InputParams[0] is the link id
		/// and InputParams[1] is the new state.
		/// </summary>
		public static object RoleAuthority_Update (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
			
			RoleAuthorityInfo _RoleAuthority;
			RoleInfo _Role;
		
			string[] _FieldNames;
			object[] _ItemValues;
			string[] _KeyNames;
			object[] _KeyValues;
			
			try
			{					 
				_OperateCon = (WDOleDbConnection) Sender;
				
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
				
				if (GlobalDatabase .LocalParams .VerifyAuthority)
				{
					// The link row is read first to find its role. Editing any link that belongs
					// to the supervisor role is refused.
					_RoleAuthority = new RoleAuthorityInfo (_OperateCon, Convert.ToInt32 (InputParams [0] .ToString ()));
					
					_Role = new RoleInfo (_OperateCon, _RoleAuthority .RoleID);
					if (_Role .Code == SecurityIntf.SupervisorRoleCode)
					{
						throw new Exception ("不能修改[系统管理员角色]的权限！");
					}
				}
				
				_FieldNames = new string [] {SecurityIntf.RoleAuthority.State .FieldName};
				_ItemValues = new object[] {InputParams [1]};
				
				_KeyNames = new string[] {SecurityIntf.RoleAuthority.ID	.FieldName};
				_KeyValues = new object[] {InputParams [0]};
				
				DatabaseUtils.UpdateRecord (_OperateCon, SecurityIntf.RoleAuthority .TableName, _FieldNames, _ItemValues, _KeyNames, _KeyValues, true);
				
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .RoleAuthority_Update,
					ServerOperate.OperateType.Update,
					SecurityIntf.RoleAuthority .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Update, SecurityIntf.RoleAuthority .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}
		}
		
		/// <summary>
		/// Deletes a role–authority link by id, refusing links of the supervisor role when
		/// verification is on.
		/// </summary>
		public static object RoleAuthority_Delete (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;		
			
			RoleAuthorityInfo _RoleAuthority;
			RoleInfo _Role;
			
			string[] _KeyNames;
			object[] _KeyValues;
			
			try
			{					 
				_OperateCon = (WDOleDbConnection) Sender;
				
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
							
				if (GlobalDatabase .LocalParams .VerifyAuthority)
				{
					_RoleAuthority = new RoleAuthorityInfo (_OperateCon, Convert.ToInt32 (InputParams [0] .ToString ()));
					
					_Role = new RoleInfo (_OperateCon, _RoleAuthority .RoleID);
					if (_Role .Code == SecurityIntf.SupervisorRoleCode)
					{
						throw new Exception ("不能删除[系统管理员角色]的权限！");
					}
				}
				
				_KeyNames = new string[] {SecurityIntf.RoleAuthority.ID	.FieldName};
				_KeyValues = new object[] {InputParams [0]};
				DatabaseUtils.DeleteRecord (_OperateCon, SecurityIntf.RoleAuthority .TableName, _KeyNames, _KeyValues, true);
					
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .RoleAuthority_Delete,
					ServerOperate.OperateType.Delete,
					SecurityIntf.RoleAuthority .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Delete, SecurityIntf.RoleAuthority .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}				
		}
		
		
		/// <summary>
		/// Creates an organisation from InputParams ordered Code, Name, ShortName, Level, Class,
		/// ParentID, DistrictID, then passes the work to CommonImpl.Insert.
		/// </summary>
		private static object Org_Insert (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			string _OrgCode;
			OperatorInfo _Operator;
			OrgInfo _Org;
			string[] _FieldNames;
			
 
			// There is no try/catch here. Failures in these checks propagate straight to the
			// caller without the log entry and message wrapping used by the other handlers.
			if (GlobalDatabase.LocalParams.VerifyAuthority)
			{
				_OrgCode = InputParams [0] .ToString ();
				
				_Operator = new OperatorInfo ((WDOleDbConnection) Sender, UserCode);
				_Org = new OrgInfo ((WDOleDbConnection) Sender, _Operator .OrgID);	
				// Only HasChild is tested, with no equality shortcut. The new code must be
				// reported as lying under the caller's organisation.
				if (!SecurityIntf.Org .HasChild (_Org .Code, _OrgCode))
        {
        	throw new Exception ("超出当前操作员机构管辖范围！");
      	}       
			}
			
			_FieldNames = new string [] 
			{
				SecurityIntf.Org.Code			.FieldName,
				SecurityIntf.Org.Name			.FieldName,
				SecurityIntf.Org.ShortName		.FieldName,
				SecurityIntf.Org.Level			.FieldName,
				SecurityIntf.Org.Class			.FieldName,
				SecurityIntf.Org.ParentID		.FieldName,
				SecurityIntf.Org.DistrictID		.FieldName
			};
				
			// Credentials are passed on to CommonImpl along with the SecurityIntf.Org descriptor.
			// This handler does not call InnerCheckUserWriteAuthority itself.
			return CommonImpl.Insert (
				(WDOleDbConnection) Sender, UserCode, Password, AuthorityCode,
				SecurityIntf.Org, 
				_FieldNames, InputParams, true);
		}	
		
		/// <summary>
		/// Updates an organisation. InputParams[0] is the key, and the rest are field values in the
		/// same seven-field order as Org_Insert.
		/// </summary>
		private static object Org_Update (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			OrgInfo _OrgUpdated;
			OperatorInfo _Operator;
			OrgInfo _Org;
			
			string[] _FieldNames;
			object _KeyValue;
			object[] _ItemValues;
			int _NameIndex;
 
			if (GlobalDatabase.LocalParams.VerifyAuthority)
			{
				_OrgUpdated = new OrgInfo ((WDOleDbConnection) Sender, Convert .ToInt32 (InputParams [0] .ToString ()));
				
				_Operator = new OperatorInfo ((WDOleDbConnection) Sender, UserCode);
				
				_Org = new OrgInfo ((WDOleDbConnection) Sender, _Operator .OrgID);	
				// A caller may not edit their own organisation; only organisations strictly under
				// it, as tested by HasChild next.
				if (_OrgUpdated .Code == _Org .Code) 
				{
					throw new Exception ("操作员无权对本机构信息进行修改！");
				}
				
				if (!SecurityIntf.Org .HasChild (_Org .Code, _OrgUpdated .Code))
        {
        	throw new Exception ("超出当前操作员机构管辖范围！");
      	}       
			}
			
			_FieldNames = new string [] 
			{
				SecurityIntf.Org.Code			.FieldName,
				SecurityIntf.Org.Name			.FieldName,
				SecurityIntf.Org.ShortName		.FieldName,
				SecurityIntf.Org.Level			.FieldName,
				SecurityIntf.Org.Class			.FieldName,
				SecurityIntf.Org.ParentID		.FieldName,
				SecurityIntf.Org.DistrictID		.FieldName
			};
			
			_KeyValue = InputParams [0];
				
			// Strips the key off the front. For example, an 8-entry InputParams {id, code, name,
			// short, level, class, parent, district} yields 7 item values. The array length
			// follows the input, not the field list.
			_ItemValues = new object [InputParams.Length - 1];
			for (_NameIndex = 0; _NameIndex < _ItemValues	.Length; _NameIndex ++)
			{
				_ItemValues [_NameIndex] = InputParams [_NameIndex + 1];	
			}
				
			return CommonImpl.Update (
				(WDOleDbConnection) Sender, UserCode, Password, AuthorityCode,
				SecurityIntf.Org, 
				_FieldNames, _ItemValues, _KeyValue, true);	
		}	
				
		/// <summary>
		/// Deletes an organisation by the id in InputParams[0], under the same rules as Org_Update:
		/// not the caller's own organisation, and only one that HasChild places under it.
		/// </summary>
		public static object Org_Delete (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			OrgInfo _OrgDeleted;
			OperatorInfo _Operator;
			OrgInfo _Org;
			
			if (GlobalDatabase.LocalParams.VerifyAuthority)
			{
				_OrgDeleted = new OrgInfo ((WDOleDbConnection) Sender, Convert .ToInt32 (InputParams [0] .ToString ()));
			
				_Operator = new OperatorInfo ((WDOleDbConnection) Sender, UserCode);
				
				_Org = new OrgInfo ((WDOleDbConnection) Sender, _Operator .OrgID);	
				if (_OrgDeleted .Code == _Org .Code) 
				{
					throw new Exception ("操作员无权对本机构信息进行修改！");
				}
				
				if (!SecurityIntf.Org .HasChild (_Org .Code, _OrgDeleted .Code))
        {
        	throw new Exception ("超出当前操作员机构管辖范围！");
      	}      
			}			
  		
      return CommonImpl.Delete (
				(WDOleDbConnection) Sender, UserCode, Password, AuthorityCode,
				SecurityIntf.Org, 
				InputParams [0], true);
		}	
		
		
		/// <summary>
		/// Inserts a district from InputParams ordered Code, Name, ShortName, ShortCode, ParentID,
		/// Level, Flag. Apart from the credential check there is no verification.
		/// </summary>
		private static object District_Insert (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;

			
			string[] _FieldNames;
			
						
			try
			{					 
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
			
				_FieldNames = new string [] 
				{
					SecurityIntf.District.Code			.FieldName,
					SecurityIntf.District.Name			.FieldName,
					SecurityIntf.District.ShortName		.FieldName,
					SecurityIntf.District.ShortCode		.FieldName,
					SecurityIntf.District.ParentID		.FieldName,
					SecurityIntf.District.Level			.FieldName,
					SecurityIntf.District.Flag			.FieldName
				};
				
				return DatabaseUtils.InsertRecord
				(
					_OperateCon,  
					SecurityIntf.District.TableName, SecurityIntf.District.ID	.FieldName,
					_FieldNames, InputParams,
					true
				);
		  	 }
			 catch (Exception _E)
			 {
				 DatabaseServer	.ServerLog .WriteLog
				 (
				 	SecurityIntf.Events.District_Insert,
				 	ServerOperate.OperateType.Insert,
				 	SecurityIntf.District.DisplayName,
				 	_E	.Message
				 );
				 throw new Exception
				 (
				 	ServerOperate.GetErrorCaution (ServerOperate.OperateType.Insert, SecurityIntf.District.DisplayName) + ",\n" 
				 	+  ServerOperate.GetErrorMessage (_E .Message)
				 );
			 }
		}	
		
		/// <summary>
		/// Updates a district. InputParams[0] is the id, and InputParams[1..7] map one-to-one onto
		/// the seven fields.
		/// </summary>
		public static object District_Update (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
					
			string[] _FieldNames;
			object[] _ItemValues;
			string[] _KeyNames;
			object[] _KeyValues;
			
			try
			{					 
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
				
				_FieldNames = new string [] 
				{
					SecurityIntf.District.Code			.FieldName,
					SecurityIntf.District.Name			.FieldName,
					SecurityIntf.District.ShortName		.FieldName,
					SecurityIntf.District.ShortCode		.FieldName,
					SecurityIntf.District.ParentID		.FieldName,
					SecurityIntf.District.Level			.FieldName,
					SecurityIntf.District.Flag			.FieldName
				};
				
				// Explicit copies mean InputParams must have at least 8 entries. A shorter array
				// raises IndexOutOfRangeException, which is logged and wrapped below.
				_ItemValues = new object[7];
				_ItemValues [0] = InputParams [1];
				_ItemValues [1] = InputParams [2];
				_ItemValues [2] = InputParams [3];
				_ItemValues [3] = InputParams [4];
				_ItemValues [4] = InputParams [5];
				_ItemValues [5] = InputParams [6];
				_ItemValues [6] = InputParams [7];
				
				_KeyNames = new string[] {SecurityIntf.District.ID	.FieldName};
				_KeyValues = new object[] {InputParams [0]};
				
				DatabaseUtils.UpdateRecord (_OperateCon, SecurityIntf.District .TableName, _FieldNames, _ItemValues, _KeyNames, _KeyValues, true);
				
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .District_Update,
					ServerOperate.OperateType.Update,
					SecurityIntf.District .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Update, SecurityIntf.District .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}
		}

		/// <summary>
		/// Deletes a district by InputParams[0] entirely through CommonImpl.Delete, with no local
		/// checks or logging.
		/// </summary>
		public static object District_Delete (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
  		return CommonImpl.Delete (
				(WDOleDbConnection) Sender, UserCode, Password, AuthorityCode,
				SecurityIntf.District, 
				InputParams [0], true);
		}	
		
		
		/// <summary>
		/// Binds each handler to its SecurityIntf event identifier. Wrapping handlers in
		/// WebMethodEventHandler delegates lets the private ones (Org_Insert, Org_Update,
		/// District_Insert and the SysConfig handlers) be reached through WebMethodEvents as well.
		/// </summary>
		public static void Register ()
		{

			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.AuthorityType_Insert, new WebMethodExecuteEventHandler (AuthorityType_Insert));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.AuthorityType_Update, new WebMethodExecuteEventHandler (AuthorityType_Update));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.AuthorityType_Delete, new WebMethodExecuteEventHandler (AuthorityType_Delete));
			
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Authority_Insert, new WebMethodExecuteEventHandler (Authority_Insert));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Authority_Update, new WebMethodExecuteEventHandler (Authority_Update));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Authority_Delete, new WebMethodExecuteEventHandler (Authority_Delete));
			
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Role_Insert, new WebMethodExecuteEventHandler (Role_Insert));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Role_Update, new WebMethodExecuteEventHandler (Role_Update));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Role_Delete, new WebMethodExecuteEventHandler (Role_Delete));
			
			
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.RoleAuthority_Insert, new WebMethodExecuteEventHandler (RoleAuthority_Insert));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.RoleAuthority_Update, new WebMethodExecuteEventHandler (RoleAuthority_Update));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.RoleAuthority_Delete, new WebMethodExecuteEventHandler (RoleAuthority_Delete));
			
			
			
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.District_Insert, new WebMethodExecuteEventHandler (District_Insert));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.District_Update, new WebMethodExecuteEventHandler (District_Update));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.District_Delete, new WebMethodExecuteEventHandler (District_Delete));
			
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Org_Insert, new WebMethodExecuteEventHandler (Org_Insert));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Org_Update, new WebMethodExecuteEventHandler (Org_Update));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Org_Delete, new WebMethodExecuteEventHandler (Org_Delete));
			
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.OrgRole_Insert, new WebMethodExecuteEventHandler (OrgRole_Insert));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.OrgRole_Delete, new WebMethodExecuteEventHandler (OrgRole_Delete));
			
			
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Operator_Insert, new WebMethodExecuteEventHandler (Operator_Insert));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Operator_Update, new WebMethodExecuteEventHandler (Operator_Update));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Operator_Delete, new WebMethodExecuteEventHandler (Operator_Delete));
			
			
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.OperatorRole_Insert, new WebMethodExecuteEventHandler (OperatorRole_Insert));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.OperatorRole_Delete, new WebMethodExecuteEventHandler (OperatorRole_Delete));
			
			
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Version_Insert, new WebMethodExecuteEventHandler (Version_Insert));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Version_Update, new WebMethodExecuteEventHandler (Version_Update));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.Version_Delete, new WebMethodExecuteEventHandler (Version_Delete));
			
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.SysConfig_Insert, new WebMethodExecuteEventHandler (SysConfig_Insert));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.SysConfig_Update, new WebMethodExecuteEventHandler (SysConfig_Update));
			DatabaseServer	.WebMethodEvents .RegisterMethod (SecurityIntf.Events.SysConfig_Delete, new WebMethodExecuteEventHandler (SysConfig_Delete));
	  }
	
		/// <summary>
		/// Grants a role to an organisation, with InputParams[0] as OrgID and InputParams[1] as
		/// RoleID. With verification on, the caller cannot manage roles of their own organisation,
		/// only of organisations HasChild places under it.
		/// </summary>
		public static object OrgRole_Insert (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
			int _OrgID;
			
			OrgInfo _NewOrg;
			OperatorInfo _Operator;
			OrgInfo _Org;
			string[] _FieldNames;
			
						
			try
			{					 
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
				
				// Converting the org id up front also rejects non-numeric input when verification
				// is off.
				_OrgID = Convert	.ToInt32 (InputParams [0]);			

				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					_NewOrg = new OrgInfo ((WDOleDbConnection) Sender, _OrgID);
					_Operator = new OperatorInfo ((WDOleDbConnection) Sender, UserCode);
					_Org = new OrgInfo ((WDOleDbConnection) Sender, _Operator .OrgID);	
					// Equality is rejected outright here, unlike the operator handlers, where
					// equal organisation codes pass.
					if (_NewOrg .Code == _Org .Code) 
					{
						throw new Exception ("操作员无权对本机构角色进行管理！");
					}
				
					if (!SecurityIntf.Org .HasChild (_Org .Code, _NewOrg .Code))
		      {
		      	throw new Exception ("超出当前操作员机构管辖范围！");
		    	}         
				}
				
				_FieldNames = new string [] 
				{
					SecurityIntf.OrgRole.OrgID		.FieldName,
					SecurityIntf.OrgRole.RoleID		.FieldName
				};
				
				return DatabaseUtils.InsertRecord
				(
					_OperateCon,  
					SecurityIntf.OrgRole	.TableName, SecurityIntf.OrgRole.ID	.FieldName,
					_FieldNames, InputParams,
					true
				);
		  	 }
			 catch (Exception _E)
			 {
				 DatabaseServer	.ServerLog .WriteLog
				 (
				 	SecurityIntf.Events.OrgRole_Insert,
				 	ServerOperate.OperateType.Insert,
				 	SecurityIntf.OrgRole	.DisplayName,
				 	_E	.Message
				 );
				 throw new Exception
				 (
				 	ServerOperate.GetErrorCaution (ServerOperate.OperateType.Insert, SecurityIntf.OrgRole.DisplayName) + ",\n" 
				 	+  ServerOperate.GetErrorMessage (_E .Message)
				 );
			 }
		}	
		
		/// <summary>
		/// Revokes an organisation's role and the matching operator–role links. It runs all deletes
		/// inside one transaction on the connection, committed at the end and rolled back in the
		/// catch.
		/// </summary>
		public static object OrgRole_Delete (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon = (WDOleDbConnection) Sender;
			// The cast and BeginTransaction sit outside the try. If either fails, nothing is
			// logged or rolled back, and the exception reaches the caller as it is.
			_OperateCon .BeginTransaction ();
			
		
			OrgRoleInfo _OrgRole;
			OrgInfo _Org;
			OperatorInfo _Operator;
			OrgInfo _LoginUserOrg;
			
			string _OrgCode;
			
			try
			{
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
								
				// The link row is loaded before anything is deleted. Its RoleID and OrgID are
				// still needed after the row itself is gone.
				_OrgRole = new OrgRoleInfo ((WDOleDbConnection) Sender, Convert .ToInt32 (InputParams [0] .ToString ()));

				// Loaded even when verification is off, because its Code, Level, OrgClass and ID
				// drive the deletes below.
				_Org = new OrgInfo ((WDOleDbConnection) Sender, _OrgRole.OrgID);
				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					_Operator = new OperatorInfo ((WDOleDbConnection) Sender, UserCode);
					_LoginUserOrg = new OrgInfo ((WDOleDbConnection) Sender, _Operator.OrgID);	
					if (_Org.Code == _LoginUserOrg.Code) 
					{
						throw new Exception ("操作员无权对本机构角色进行管理！");
					}
				
					if (!SecurityIntf.Org .HasChild (_LoginUserOrg .Code, _Org.Code))
			      {
			      	throw new Exception ("超出当前操作员机构管辖范围！");
			    	}         
				}				
			
				// Takes two characters per level as the subtree prefix. For example, Code "010203"
				// with Level 2 gives "0102", matched as "0102%". If Level*2 exceeds the code
				// length, Substring throws and the transaction is rolled back.
				_OrgCode = _Org .Code .Substring (0 , _Org.Level * 2);
				
				// For OrgClass 0, the role is removed from every organisation whose code starts
				// with the prefix, not just the one named by InputParams[0]. Otherwise only that
				// single link is deleted by id.
				if (_Org .OrgClass == 0)
				{					
					// The two ? markers are positional OleDb parameters, bound in order to the
					// RoleID and then the LIKE pattern. Reordering the arguments would compare the
					// wrong values.
					_OperateCon.ExecuteCommand 
					(
						" delete " + SecurityIntf.OrgRole.TableName+ 
						"\n where " + SecurityIntf.OrgRole.ID .FieldName + " in "+ 
						"\n ( select x." + SecurityIntf.OrgRole.ID .FieldName+ 
						 "\n   from " + SecurityIntf.OrgRole.TableName + " x " + 
						"\n      , " + SecurityIntf.Org.TableName +" x1 " +
						 "\n   where x." + SecurityIntf.OrgRole .RoleID .FieldName + " = ? " + 
						 "\n     and x." + SecurityIntf.OrgRole .OrgID .FieldName + " = x1." + SecurityIntf.Org .ID .FieldName+
						"\n     and x1." + SecurityIntf.Org .Code .FieldName +" like ?)",   
						_OrgRole .RoleID, _OrgCode + "%"
					);
				}
				else
				{
					DatabaseUtils.DeleteRecord (_OperateCon, SecurityIntf.OrgRole.TableName, SecurityIntf.OrgRole.ID .FieldName, InputParams [0], true);
				}
				
				// Operator–role cleanup follows the same class split. OrgClass 0 reaches operators
				// of every organisation under the prefix through a three-table join; other classes
				// reach only operators directly in this organisation.
				if (_Org .OrgClass == 0)
				{
					_OperateCon.ExecuteCommand 
					(
						" delete " + SecurityIntf.OperatorRole.TableName+ 
						"\n where " + SecurityIntf.OperatorRole.ID .FieldName + " in "+ 
						"\n ( select x." + SecurityIntf.OperatorRole.ID .FieldName+ 
						 "\n   from " + SecurityIntf.OperatorRole.TableName + " x " + 
						"\n      , " + SecurityIntf.Operator.TableName +" x1 " +
						"\n      , " + SecurityIntf.Org.TableName +" x2 " +
						 "\n   where x." + SecurityIntf.OperatorRole .RoleID .FieldName + " = ? " + 
						 "\n     and x." + SecurityIntf.OperatorRole .OperatorID .FieldName + " = x1." + SecurityIntf.Operator .ID .FieldName+
						"\n     and x1." + SecurityIntf.Operator .OrgID .FieldName + " = x2." + SecurityIntf.Org .ID .FieldName +
					  "\n     and x2." + SecurityIntf.Org .Code .FieldName + " like ?)",
						_OrgRole .RoleID, _OrgCode + "%"
					);
				}
				else
				{
					// Parameters bind as RoleID, then the organisation's ID, matching the two ?
					// markers in order.
					_OperateCon.ExecuteCommand 
					(
						" delete " + SecurityIntf.OperatorRole.TableName+ 
						"\n where " + SecurityIntf.OperatorRole.ID .FieldName + " in "+ 
						"\n ( select x." + SecurityIntf.OperatorRole.ID .FieldName+ 
						 "\n   from " + SecurityIntf.OperatorRole.TableName + " x " + 
						"\n      , " + SecurityIntf.Operator.TableName +" x1 " +
						 "\n   where x." + SecurityIntf.OperatorRole .RoleID .FieldName + " = ? " + 
						 "\n     and x." + SecurityIntf.OperatorRole .OperatorID .FieldName + " = x1." + SecurityIntf.Operator .ID .FieldName+
						"\n     and x1." + SecurityIntf.Operator .OrgID .FieldName + " = ?)", 
						_OrgRole.RoleID , _Org .ID
					);
				}
				
				// Commits only after both the organisation–role and operator–role deletes succeed,
				// so a failure in either leaves both tables as they were.
				_OperateCon .CommitTransaction ();
	      
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				// Rolls back before logging, so the log call runs after the transaction has ended.
				_OperateCon .RollbackTransaction ();
				
				DatabaseServer	.ServerLog .WriteLog 
			 	(
			 		SecurityIntf.Events.OrgRole_Delete,
			 		ServerOperate.OperateType.Delete,
			 		SecurityIntf.OrgRole	.DisplayName,
				 	_E.Message
			 	);
			 	throw new Exception
				 (
				 	ServerOperate.GetErrorCaution (ServerOperate.OperateType.Delete, SecurityIntf.OrgRole.DisplayName) + ",\n" 
				 	+  ServerOperate.GetErrorMessage (_E .Message)
			 	);
			}
		}
		
		
		
		
			
		/// <summary>
		/// Inserts a system configuration row from InputParams ordered Order, Name, Value,
		/// Description. All checks and error handling are left to CommonImpl.Insert.
		/// </summary>
		private static object SysConfig_Insert (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			string[] _FieldNames;
 
			_FieldNames = new string [] 
			{
				SecurityIntf.SysConfig.Order			.FieldName,
				SecurityIntf.SysConfig.Name				.FieldName,
				SecurityIntf.SysConfig.Value			.FieldName,
				SecurityIntf.SysConfig.Description		.FieldName
			};
				
			return CommonImpl.Insert (
				(WDOleDbConnection) Sender, UserCode, Password, AuthorityCode,
				SecurityIntf.SysConfig, 
				_FieldNames, InputParams, true);
		}	
		
		/// <summary>
		/// Updates a configuration row. InputParams[0] is the key and the rest follow the Order,
		/// Name, Value, Description order, copied with the same loop as Org_Update.
		/// </summary>
		private static object SysConfig_Update (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			string[] _FieldNames;
			object _KeyValue;
			object[] _ItemValues;
			int _NameIndex;
 
			_FieldNames = new string [] 
			{
				SecurityIntf.SysConfig.Order			.FieldName,
				SecurityIntf.SysConfig.Name				.FieldName,
				SecurityIntf.SysConfig.Value			.FieldName,
				SecurityIntf.SysConfig.Description		.FieldName
			};
			
			_KeyValue = InputParams [0];
				
			_ItemValues = new object [InputParams.Length - 1];
			for (_NameIndex = 0; _NameIndex < _ItemValues	.Length; _NameIndex ++)
			{
				_ItemValues [_NameIndex] = InputParams [_NameIndex + 1];	
			}
				
			return CommonImpl.Update (
				(WDOleDbConnection) Sender, UserCode, Password, AuthorityCode,
				SecurityIntf.SysConfig, 
				_FieldNames, _ItemValues, _KeyValue, true);	
		}	
		
		/// <summary>
		/// Deletes a configuration row by InputParams[0] through CommonImpl.Delete.
		/// </summary>
		private static object SysConfig_Delete (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			return CommonImpl.Delete ((WDOleDbConnection) Sender, UserCode, Password, AuthorityCode,
					SecurityIntf.SysConfig, 
					InputParams [0], true);
		}	
		
		
		/// <summary>
		/// Inserts a role from InputParams ordered Code, Name.
		/// </summary>
		public static object Role_Insert (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
		
			string[] _FieldNames;
			
						
			try
			{					 
				// This check runs before the connection cast and credential check. A request using
				// the supervisor role code is refused before the caller's credentials are
				// examined.
				if (GlobalDatabase.LocalParams .VerifyAuthority)
				{
					if (InputParams [0] .ToString () == SecurityIntf.SupervisorRoleCode)
					{
						throw new Exception ("不能添加[系统管理员角色]！");
					}
				}
	  		
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
				
				_FieldNames = new string [] 
				{
					SecurityIntf.Role.Code		.FieldName,
					SecurityIntf.Role.Name		.FieldName
				};
				
				return DatabaseUtils.InsertRecord
				(
					_OperateCon,  
					SecurityIntf.Role	.TableName, SecurityIntf.Role.ID	.FieldName,
					_FieldNames, InputParams,
					true
				);
		  	 }
			 catch (Exception _E)
			 {
				 DatabaseServer	.ServerLog .WriteLog
				 (
				 	SecurityIntf.Events.Role_Insert,
				 	ServerOperate.OperateType.Insert,
				 	SecurityIntf.Role	.DisplayName,
				 	_E	.Message
				 );
				 throw new Exception
				 (
				 	ServerOperate.GetErrorCaution (ServerOperate.OperateType.Insert, SecurityIntf.Role.DisplayName) + ",\n" 
				 	+  ServerOperate.GetErrorMessage (_E .Message)
				 );
			 }
		}	
		
		/// <summary>
		/// Updates a role's Code and Name from InputParams[1] and InputParams[2], keyed by
		/// InputParams[0].
		/// </summary>
		public static object Role_Update (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
						
			string[] _FieldNames;
			object[] _ItemValues;
			string[] _KeyNames;
			object[] _KeyValues;
			
			try
			{					 				
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
	  		
				if (GlobalDatabase.LocalParams .VerifyAuthority)
				{
					// The || short-circuits: if the new code is the supervisor code, the stored
					// role is never loaded. Otherwise the stored role is read, so the supervisor
					// role itself cannot be edited.
					if (InputParams [1] .ToString () == SecurityIntf.SupervisorRoleCode
							|| new RoleInfo (_OperateCon, Convert.ToInt32 (InputParams [0] .ToString ())) .Code == SecurityIntf.SupervisorRoleCode)
					{
						throw new Exception ("不能修改[系统管理员角色]资料！");
					}
				}
				
				_FieldNames = new string [] 
				{
					SecurityIntf.Role.Code		.FieldName,
					SecurityIntf.Role.Name		.FieldName
				};
				
				_ItemValues = new object[2];
				_ItemValues[0] = InputParams[1];
				_ItemValues[1] = InputParams[2];
				
				_KeyNames = new string[] {SecurityIntf.Role.ID	.FieldName};
				_KeyValues = new object[] {InputParams [0]};
				
				DatabaseUtils.UpdateRecord (_OperateCon, SecurityIntf.Role .TableName, _FieldNames, _ItemValues, _KeyNames, _KeyValues, true);				
				
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .Role_Update,
					ServerOperate.OperateType.Update,
					SecurityIntf.Role .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Update, SecurityIntf.Role .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}
		}
		
		/// <summary>
		/// Deletes a role by id. With verification on, the supervisor role is refused; no
		/// organisation test applies to roles.
		/// </summary>
		public static object Role_Delete (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;

			RoleInfo _Role;
			
			string[] _KeyNames;
			object[] _KeyValues;
			
			try
			{					 					
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
							
				if (GlobalDatabase.LocalParams .VerifyAuthority)
				{
					_Role = new RoleInfo (_OperateCon, Convert.ToInt32 (InputParams [0] .ToString ()));
					if (GlobalDatabase .LocalParams .VerifyAuthority 
							&& _Role .Code == SecurityIntf.SupervisorRoleCode)
					{
						throw new Exception ("不能删除[系统管理员角色]！");
					}
				}
				
				
				_KeyNames = new string[] {SecurityIntf.Role.ID	.FieldName};
				_KeyValues = new object[] {InputParams [0]};
				// Only the role row is deleted here. Any organisation–role, operator–role or
				// role–authority rows that refer to it are not touched by this handler.
				DatabaseUtils.DeleteRecord (_OperateCon, SecurityIntf.Role .TableName, _KeyNames, _KeyValues, true);
					
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .Role_Delete,
					ServerOperate.OperateType.Delete,
					SecurityIntf.Role .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Delete, SecurityIntf.Role .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}				
		}
		
		
		
		/// <summary>
		/// Inserts a version row from InputParams ordered Order, Code, Name, Version, after the
		/// credential check. No other validation is done.
		/// </summary>
		public static object Version_Insert (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;

			string[] _FieldNames;
			
						
			try
			{					 
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);	
				_FieldNames = new string [] 
				{
				  SecurityIntf.Version.Order	.FieldName,
					SecurityIntf.Version.Code		.FieldName,
					SecurityIntf.Version.Name		.FieldName,
					SecurityIntf.Version.Version	.FieldName
				};
				
				return DatabaseUtils.InsertRecord
				(
					_OperateCon,  
					SecurityIntf.Version	.TableName, SecurityIntf.Version.ID	.FieldName,
					_FieldNames, InputParams,
					true
				);
		  	 }
			 catch (Exception _E)
			 {
				 DatabaseServer	.ServerLog .WriteLog
				 (
				 	SecurityIntf.Events.Version_Insert,
				 	ServerOperate.OperateType.Insert,
				 	SecurityIntf.Version	.DisplayName,
				 	_E	.Message
				 );
				 throw new Exception
				 (
				 	ServerOperate.GetErrorCaution (ServerOperate.OperateType.Insert, SecurityIntf.Version.DisplayName) + ",\n" 
				 	+  ServerOperate.GetErrorMessage (_E .Message)
				 );
			 }
		}	
		
		/// <summary>
		/// Updates a version row. InputParams[0] is the id, and InputParams[1..4] fill Order, Code,
		/// Name and Version.
		/// </summary>
		public static object Version_Update (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
						
			string[] _FieldNames;
			object[] _ItemValues;
			string[] _KeyNames;
			object[] _KeyValues;
			
			try
			{					 				
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);	
				_FieldNames = new string [] 
				{
				  SecurityIntf.Version.Order	.FieldName,
					SecurityIntf.Version.Code		.FieldName,
					SecurityIntf.Version.Name		.FieldName,
					SecurityIntf.Version.Version	.FieldName
				};
				
				// Fixed indexes mean InputParams needs at least five entries. A shorter array
				// fails here and is logged and wrapped by the catch.
				_ItemValues = new object[4];
				_ItemValues[0] = InputParams[1];
				_ItemValues[1] = InputParams[2];
				_ItemValues[2] = InputParams[3];
				_ItemValues[3] = InputParams[4];
				
				_KeyNames = new string[] {SecurityIntf.Version.ID	.FieldName};
				_KeyValues = new object[] {InputParams [0]};
				
				DatabaseUtils.UpdateRecord (_OperateCon, SecurityIntf.Version .TableName, _FieldNames, _ItemValues, _KeyNames, _KeyValues, true);				
				
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .Version_Update,
					ServerOperate.OperateType.Update,
					SecurityIntf.Version .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Update, SecurityIntf.Version .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}
		}
		
		/// <summary>
		/// Deletes a version row by the id in InputParams[0].
		/// </summary>
		public static object Version_Delete (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;

			
			string[] _KeyNames;
			object[] _KeyValues;
			
			try
			{					 					
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);	
				_KeyNames = new string[] {SecurityIntf.Version.ID	.FieldName};
				_KeyValues = new object[] {InputParams [0]};
				DatabaseUtils.DeleteRecord (_OperateCon, SecurityIntf.Version .TableName, _KeyNames, _KeyValues, true);		
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .Version_Delete,
					ServerOperate.OperateType.Delete,
					SecurityIntf.Version .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Delete, SecurityIntf.Version .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}				
		}
		
		
		
		/// <summary>
		/// Inserts an authority from InputParams ordered Code, Name, AuthorityTypeID, after the
		/// credential check.
		/// </summary>
		public static object Authority_Insert (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
		  
			string[] _FieldNames;
			
			try
			{					 				
		    _OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);			
				_FieldNames = new string [] 
				{
					SecurityIntf.Authority.Code				.FieldName,
					SecurityIntf.Authority.Name				.FieldName,
					SecurityIntf.Authority.AuthorityTypeID		.FieldName
				};
				
				return DatabaseUtils.InsertRecord
				(
					_OperateCon,  
					SecurityIntf.Authority	.TableName, SecurityIntf.Authority.ID	.FieldName,
					_FieldNames, InputParams,
					true
				);
		  	 }
			 catch (Exception _E)
			 {
				 DatabaseServer	.ServerLog .WriteLog
				 (
				 	SecurityIntf.Events.Authority_Insert,
				 	ServerOperate.OperateType.Insert,
				 	SecurityIntf.Authority	.DisplayName,
				 	_E	.Message
				 );
				 throw new Exception
				 (
				 	ServerOperate.GetErrorCaution (ServerOperate.OperateType.Insert, SecurityIntf.Authority.DisplayName) + ",\n" 
				 	+  ServerOperate.GetErrorMessage (_E .Message)
				 );
			 }
		}	
		
		/// <summary>
		/// Updates an authority. InputParams[0] is the id, and InputParams[1..3] fill Code, Name
		/// and AuthorityTypeID.
		/// </summary>
		public static object Authority_Update (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
						
			string[] _FieldNames;
			object[] _ItemValues;
			string[] _KeyNames;
			object[] _KeyValues;
			
			try
			{					 				
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
		
				_FieldNames = new string [] 
				{
					SecurityIntf.Authority.Code				.FieldName,
					SecurityIntf.Authority.Name				.FieldName,
					SecurityIntf.Authority.AuthorityTypeID		.FieldName
				};
				
				_ItemValues = new object[3];
				_ItemValues[0] = InputParams[1];
				_ItemValues[1] = InputParams[2];
				_ItemValues[2] = InputParams[3];
				
				_KeyNames = new string[] {SecurityIntf.Authority.ID	.FieldName};
				_KeyValues = new object[] {InputParams [0]};
				
				DatabaseUtils.UpdateRecord (_OperateCon, SecurityIntf.Authority .TableName, _FieldNames, _ItemValues, _KeyNames, _KeyValues, true);
				
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .Authority_Update,
					ServerOperate.OperateType.Update,
					SecurityIntf.Authority .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Update, SecurityIntf.Authority .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}
		}
		
		/// <summary>
		/// Deletes an authority by id. Role–authority rows pointing at it are not touched here.
		/// </summary>
		public static object Authority_Delete (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
			

			string[] _KeyNames;
			object[] _KeyValues;
			
			try
			{					 			
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
				_KeyNames = new string[] {SecurityIntf.Authority.ID	.FieldName};
				_KeyValues = new object[] {InputParams [0]};
				DatabaseUtils.DeleteRecord (_OperateCon, SecurityIntf.Authority .TableName, _KeyNames, _KeyValues, true);			
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .Authority_Delete,
					ServerOperate.OperateType.Delete,
					SecurityIntf.Authority .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Delete, SecurityIntf.Authority .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}				
		}
		
		
		/// <summary>
		/// Inserts an authority type from InputParams ordered Code, Name.
		/// </summary>
		public static object AuthorityType_Insert (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
					
			string[] _FieldNames;
			
			try
			{					 				
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
		
				_FieldNames = new string [] 
				{
					SecurityIntf.AuthorityType.Code 		.FieldName,
					SecurityIntf.AuthorityType.Name			.FieldName
				};
				
				return DatabaseUtils.InsertRecord
				(
					_OperateCon,  
					SecurityIntf.AuthorityType	.TableName, SecurityIntf.AuthorityType.ID	.FieldName,
					_FieldNames, InputParams,
					true
				);
		  	 }
			 catch (Exception _E)
			 {
				 DatabaseServer	.ServerLog .WriteLog
				 (
				 	SecurityIntf.Events.AuthorityType_Insert,
				 	ServerOperate.OperateType.Insert,
				 	SecurityIntf.AuthorityType	.DisplayName,
				 	_E	.Message
				 );
				 throw new Exception
				 (
				 	ServerOperate.GetErrorCaution (ServerOperate.OperateType.Insert, SecurityIntf.AuthorityType.DisplayName) + ",\n" 
				 	+  ServerOperate.GetErrorMessage (_E .Message)
				 );
			 }
		}	
		
		/// <summary>
		/// Updates an authority type's Code and Name from InputParams[1] and InputParams[2], keyed
		/// by InputParams[0].
		/// </summary>
		public static object AuthorityType_Update (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;
						
			string[] _FieldNames;
			object[] _ItemValues;
			string[] _KeyNames;
			object[] _KeyValues;
			
			try
			{					 				
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
		
				_FieldNames = new string [] 
				{
					SecurityIntf.AuthorityType.Code 		.FieldName,
					SecurityIntf.AuthorityType.Name			.FieldName
				};
				
				_ItemValues = new object[2];
				_ItemValues[0] = InputParams[1];
				_ItemValues[1] = InputParams[2];
				
				_KeyNames = new string[] {SecurityIntf.AuthorityType.ID	.FieldName};
				_KeyValues = new object[] {InputParams [0]};
				
				DatabaseUtils.UpdateRecord (_OperateCon, SecurityIntf.AuthorityType .TableName, _FieldNames, _ItemValues, _KeyNames, _KeyValues, true);
				
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .AuthorityType_Update,
					ServerOperate.OperateType.Update,
					SecurityIntf.AuthorityType .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Update, SecurityIntf.AuthorityType .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}
		}
		
		/// <summary>
		/// Deletes an authority type by the id in InputParams[0], with only the credential check in
		/// front.
		/// </summary>
		public static object AuthorityType_Delete (object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{				
			WDOleDbConnection _OperateCon;			

			string[] _KeyNames;
			object[] _KeyValues;
			
			try
			{					 			
				_OperateCon = (WDOleDbConnection) Sender;
				ServerImpl.InnerCheckUserWriteAuthority (_OperateCon, UserCode, Password, AuthorityCode);
				_KeyNames = new string[] {SecurityIntf.AuthorityType.ID	.FieldName};
				_KeyValues = new object[] {InputParams [0]};
				DatabaseUtils.DeleteRecord (_OperateCon, SecurityIntf.AuthorityType .TableName, _KeyNames, _KeyValues, true);				
				return ServerOperate.OperateResult.OK;
			}
			catch  (Exception _E)
			{
				DatabaseServer	.ServerLog .WriteLog 
				(
					SecurityIntf.Events .AuthorityType_Delete,
					ServerOperate.OperateType.Delete,
					SecurityIntf.AuthorityType .DisplayName,
					_E .Message
				);
				throw new Exception 
				(
					ServerOperate.GetErrorCaution (ServerOperate.OperateType.Delete, SecurityIntf.AuthorityType .DisplayName) + ",\n"
					+ ServerOperate.GetErrorMessage (_E .Message)
				);
			}				
		}
	}
}
