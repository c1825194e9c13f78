/*
 * Server-side handlers that add and remove permission rows linking an operator or an org to an
 * approval org, a registration org or a sport. Register binds all twelve handlers to names in
 * DatabaseServer.WebMethodEvents, and each handler receives the connection as Sender, the caller's
 * credentials and an InputParams array. Every handler first calls
 * ServerImpl.InnerCheckUserWriteAuthority. When GlobalDatabase.LocalParams.VerifyAuthority is set,
 * it then checks that the target lies within the caller's org scope. The three org-level deletes
 * run inside a transaction and cascade the removal to descendant orgs and their operators, matched
 * by org-code prefix, while every handler logs a failure and rethrows it with a standard message.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.Security.Database
{
	/// <summary>
	/// GIS安全模块服务器端代码定义
	/// </summary>
	public static class CYSAVEXSecurityImpl
	{
		/// <summary>
		/// 新增操作员审批机构权限记录
		/// </summary>
		/// <param name="Sender">ADO数据库连接对象</param>
		/// <param name="UserCode">登录操作员账户</param>
		/// <param name="Password">操作员密码</param>
		/// <param name="AuthorityCode">数据库操作权限代码</param>
		/// <param name="InputParams">操作参数</param>
		/// <returns>处理结果</returns>
		private static object OperatorApproveOrg_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			// Adds one row linking an operator to an approval org and returns what
			// DatabaseUtils.InsertRecord gives back. The steps run in a fixed order: write
			// authority, then the optional jurisdiction check, then the insert. A rejected caller
			// therefore never reaches the table, and any exception from these steps lands in the
			// catch below.
			try
			{
				// Sender is cast directly, so anything other than a WDOleDbConnection raises
				// InvalidCastException, which the catch reports as a standard insert failure.
				WDOleDbConnection AdoConnection = (WDOleDbConnection)Sender;
				// Checks the caller's credentials and AuthorityCode before any read or write; if
				// it throws, nothing below runs.
				ServerImpl.InnerCheckUserWriteAuthority(AdoConnection, UserCode, Password, AuthorityCode);

				// InputParams[0] is the operator receiving the permission and InputParams[1] the
				// related org, in the order of FieldNames1 below. Convert.ToInt32 throws on
				// non-numeric text and turns null into 0.
				int OperatorID = Convert.ToInt32(InputParams[0]);

				#region 验证管辖权限
				// With VerifyAuthority off the whole block is skipped, and any operator ID is
				// accepted as given.
				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					OperatorInfo OperatorItem = new OperatorInfo(AdoConnection, OperatorID);
					// Granting to the supervisor account is refused outright, before any org
					// comparison, by matching the target operator's code.
					if (OperatorItem.Code == SecurityIntf.SupervisorOperatorCode)
					{
						throw new Exception("不能给[系统管理员]分配审批机构权限！");
					}

					OrgInfo OperatorOrg = new OrgInfo(AdoConnection, OperatorItem.OrgID);
					// The caller is identified by UserCode, not by anything in InputParams, so the
					// scope check always reflects who is calling.
					OperatorInfo LoginOperator = new OperatorInfo(AdoConnection, UserCode);
					OrgInfo LoginOperatorOrg = new OrgInfo(AdoConnection, LoginOperator.OrgID);

					// Operator-level rule: the target operator's org may be the caller's own org
					// or any org for which HasChild(caller org code, target org code) is true. For
					// example, a caller in org A may manage operators of A or of an org B under A,
					// but not those of a sibling of A.
					if ((OperatorOrg.Code != LoginOperatorOrg.Code) &&
						(!SecurityIntf.Org.HasChild(LoginOperatorOrg.Code, OperatorOrg.Code)))
					{
						throw new Exception("超出当前操作员机构管辖范围！");
					}
				}
				#endregion

				object OperatorApproveOrgID;
				// Field names follow the order of InputParams: operator ID first, then the related
				// org ID.
				string[] FieldNames1 = new string[] { CYSAVEXSecurityIntf.OperatorApproveOrg.OperatorID.FieldName, CYSAVEXSecurityIntf.OperatorApproveOrg.RelationOrgID.FieldName };
				// InputParams is passed whole as the value list, so its first two entries fill
				// FieldNames1 in order; the ID field name tells InsertRecord which column is the
				// row key.
				OperatorApproveOrgID = DatabaseUtils.InsertRecord(AdoConnection,
					CYSAVEXSecurityIntf.OperatorApproveOrg.TableName, CYSAVEXSecurityIntf.OperatorApproveOrg.ID.FieldName, FieldNames1, InputParams, true);


				return OperatorApproveOrgID;
			}
			catch (Exception E)
			{
				// Logs under this method's name with the operation type, the table's display name
				// and the raw exception message.
				DatabaseServer.ServerLog.WriteLog("OperatorApproveOrg_Insert",
					ServerOperate.OperateType.Insert, CYSAVEXSecurityIntf.OperatorApproveOrg.DisplayName, E.Message);

				// Rethrows a new exception whose text is the generic insert caution, a comma and a
				// newline, then the message passed through GetErrorMessage; the original exception
				// object is not attached as InnerException.
				throw (new Exception(String.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Insert, CYSAVEXSecurityIntf.OperatorApproveOrg.DisplayName),
					ServerOperate.GetErrorMessage(E.Message))));
			}
		}

		/// <summary>
		/// 删除操作员审批机构权限记录
		/// </summary>
		/// <param name="Sender">ADO数据库连接对象</param>
		/// <param name="UserCode">登录操作员账户</param>
		/// <param name="Password">操作员密码</param>
		/// <param name="AuthorityCode">数据库操作权限代码</param>
		/// <param name="InputParams">操作参数</param>
		/// <returns>处理结果</returns>
		public static object OperatorApproveOrg_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			// Removes a single operator approval-org row whose own key is InputParams[0]. Only one
			// statement runs, so no transaction is opened, unlike the org-level deletes further
			// down.
			try
			{
				WDOleDbConnection AdoConnection = (WDOleDbConnection)Sender;
				ServerImpl.InnerCheckUserWriteAuthority(AdoConnection, UserCode, Password, AuthorityCode);

				// The row is loaded only when VerifyAuthority is on, because it is needed solely
				// to find the operator it belongs to; with the check off, the ID goes straight to
				// DeleteRecord.
				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					// The value goes through ToString before ToInt32, so a null entry throws
					// NullReferenceException here instead of becoming 0.
					OperatorApproveOrgInfo OperatorApproveOrgItem = new OperatorApproveOrgInfo(AdoConnection, Convert.ToInt32(InputParams[0].ToString()));
					OperatorInfo OperatorItem = new OperatorInfo(AdoConnection, OperatorApproveOrgItem.OperatorID);
					// Rows that belong to the supervisor account can't be removed through this
					// method.
					if (OperatorItem.Code == SecurityIntf.SupervisorOperatorCode)
					{
						throw new Exception("不能删除[系统管理员]已分配的审批机构权限！");
					}

					OrgInfo OperatorOrg = new OrgInfo(AdoConnection, OperatorItem.OrgID);
					OperatorInfo LoginOperator = new OperatorInfo(AdoConnection, UserCode);
					OrgInfo LoginOperatorOrg = new OrgInfo(AdoConnection, LoginOperator.OrgID);

					// Same scope rule as the insert: the owning operator's org must be the
					// caller's own org or one that HasChild places under it.
					if ((OperatorOrg.Code != LoginOperatorOrg.Code) &&
						(!SecurityIntf.Org.HasChild(LoginOperatorOrg.Code, OperatorOrg.Code)))
					{
						throw new Exception("超出当前操作员机构管辖范围！");
					}
				}

				string[] FieldNames = new string[] { CYSAVEXSecurityIntf.OperatorApproveOrg.ID.FieldName };
				// The key value is InputParams[0] as received, not the converted int used for the
				// lookup above.
				object[] FieldValues = new object[] { InputParams[0] };
				DatabaseUtils.DeleteRecord(AdoConnection, CYSAVEXSecurityIntf.OperatorApproveOrg.TableName,
					FieldNames, FieldValues, true);

				// Returns the shared OK marker rather than a row count.
				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
				DatabaseServer.ServerLog.WriteLog("OperatorApproveOrg_Delete",
					ServerOperate.OperateType.Delete, CYSAVEXSecurityIntf.OperatorApproveOrg.DisplayName, E.Message);

				throw (new Exception(String.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Delete, CYSAVEXSecurityIntf.OperatorApproveOrg.DisplayName),
					ServerOperate.GetErrorMessage(E.Message))));
			}
		}

        /// <summary>
        /// 注册本程序集导出的数据服务方法
        /// </summary>
        public static void Register()
        {
            // Binds each handler to a name in DatabaseServer.WebMethodEvents; the private insert
            // handlers are reachable from outside this class only through these registrations.
            // Every delegate shares the same five-parameter shape of connection, user code,
            // password, authority code and parameter array.
            DatabaseServer.WebMethodEvents.RegisterMethod("OperatorRegOrg_Insert", new WebMethodExecuteEventHandler(OperatorRegOrg_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("OperatorRegOrg_Delete", new WebMethodExecuteEventHandler(OperatorRegOrg_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("OperatorApproveOrg_Insert", new WebMethodExecuteEventHandler(OperatorApproveOrg_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("OperatorApproveOrg_Delete", new WebMethodExecuteEventHandler(OperatorApproveOrg_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("OperatorSport_Insert", new WebMethodExecuteEventHandler(OperatorSport_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("OperatorSport_Delete", new WebMethodExecuteEventHandler(OperatorSport_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("OrgRegOrg_Insert", new WebMethodExecuteEventHandler(OrgRegOrg_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("OrgRegOrg_Delete", new WebMethodExecuteEventHandler(OrgRegOrg_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("OrgApproveOrg_Insert", new WebMethodExecuteEventHandler(OrgApproveOrg_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("OrgApproveOrg_Delete", new WebMethodExecuteEventHandler(OrgApproveOrg_Delete));
            DatabaseServer.WebMethodEvents.RegisterMethod("OrgSport_Insert", new WebMethodExecuteEventHandler(OrgSport_Insert));
            DatabaseServer.WebMethodEvents.RegisterMethod("OrgSport_Delete", new WebMethodExecuteEventHandler(OrgSport_Delete));
        }

		/// <summary>
		/// 新增机构运动项目权限记录
		/// </summary>
		/// <param name="Sender">ADO数据库连接对象</param>
		/// <param name="UserCode">登录操作员账户</param>
		/// <param name="Password">操作员密码</param>
		/// <param name="AuthorityCode">数据库操作权限代码</param>
		/// <param name="InputParams">操作参数</param>
		/// <returns>处理结果</returns>
		private static object OrgSport_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			// Grants an org access to a sport. InputParams[0] is the org and InputParams[1] the
			// sport, matching the order of FieldNames1 below.
			try
			{
				WDOleDbConnection AdoConnection = (WDOleDbConnection)Sender;
				ServerImpl.InnerCheckUserWriteAuthority(AdoConnection, UserCode, Password, AuthorityCode);

				int OrgID = Convert.ToInt32(InputParams[0]);

				#region 验证管辖权限
				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					// The target org comes straight from InputParams[0], not through an operator
					// record as in the operator-level handlers.
					OrgInfo OperatorOrg = new OrgInfo(AdoConnection, OrgID);

					OperatorInfo LoginOperator = new OperatorInfo(AdoConnection, UserCode);
					OrgInfo LoginOperatorOrg = new OrgInfo(AdoConnection, LoginOperator.OrgID);

					// Org-level rules are stricter than the operator-level ones. The caller may
					// never manage its own org's grants and may manage only orgs that HasChild
					// places under its own. For example, a caller in org A targeting A fails here,
					// and targeting a sibling of A passes this test but fails the next one.
					if (OperatorOrg.Code == LoginOperatorOrg.Code)
					{
						throw new Exception("操作员无权对本机构运动项目权限进行管理！");
					}

					if (!SecurityIntf.Org.HasChild(LoginOperatorOrg.Code, OperatorOrg.Code))
					{
						throw new Exception("超出当前操作员机构管辖范围！");
					}
				}
				#endregion

				object OrgSportID;
				string[] FieldNames1 = new string[] { CYSAVEXSecurityIntf.OrgSport.OrgID.FieldName, CYSAVEXSecurityIntf.OrgSport.SportID.FieldName };
				OrgSportID = DatabaseUtils.InsertRecord(AdoConnection,
					CYSAVEXSecurityIntf.OrgSport.TableName, CYSAVEXSecurityIntf.OrgSport.ID.FieldName, FieldNames1, InputParams, true);


				return OrgSportID;
			}
			catch (Exception E)
			{
				DatabaseServer.ServerLog.WriteLog("OrgSport_Insert",
					ServerOperate.OperateType.Insert, CYSAVEXSecurityIntf.OrgSport.DisplayName, E.Message);

				throw (new Exception(String.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Insert, CYSAVEXSecurityIntf.OrgSport.DisplayName),
					ServerOperate.GetErrorMessage(E.Message))));
			}
		}

		/// <summary>
		/// 删除机构运动项目权限记录
		/// </summary>
		/// <param name="Sender">ADO数据库连接对象</param>
		/// <param name="UserCode">登录操作员账户</param>
		/// <param name="Password">操作员密码</param>
		/// <param name="AuthorityCode">数据库操作权限代码</param>
		/// <param name="InputParams">操作参数</param>
		/// <returns>处理结果</returns>
		public static object OrgSport_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			// The cast sits outside try, so a wrong Sender type escapes without logging or the
			// standard message. The transaction starts before try, so the rollback in the catch
			// covers every later step, including the authority check.
			WDOleDbConnection AdoConnection = (WDOleDbConnection)Sender;
			AdoConnection.BeginTransaction();
			try
			{
				ServerImpl.InnerCheckUserWriteAuthority(AdoConnection, UserCode, Password, AuthorityCode);

				// Unlike the operator-level deletes, the row is loaded whether or not
				// VerifyAuthority is on, because its org and sport drive the cascading deletes
				// below.
				OrgSportInfo OrgSportItem = new OrgSportInfo(AdoConnection, Convert.ToInt32(InputParams[0].ToString()));
				OrgInfo OperatorOrg = new OrgInfo(AdoConnection, OrgSportItem.OrgID);

				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					OperatorInfo LoginOperator = new OperatorInfo(AdoConnection, UserCode);
					OrgInfo LoginOperatorOrg = new OrgInfo(AdoConnection, LoginOperator.OrgID);

					if (OperatorOrg.Code == LoginOperatorOrg.Code)
					{
						throw new Exception("操作员无权对本机构的运动项目权限进行管理！");
					}

					if (!SecurityIntf.Org.HasChild(LoginOperatorOrg.Code, OperatorOrg.Code))
					{
						throw new Exception("超出当前操作员机构管辖范围！");
					}
				}

				// Keeps the first Level*2 characters of the org code. For example, Level 2 and
				// code "010300" give "0103". If Level*2 exceeds the code length, Substring throws
				// and the transaction is rolled back.
				string OperatorOrgCode = OperatorOrg.Code.Substring(0, OperatorOrg.Level * 2);

				// For OrgClass 0, the sport grant is removed from this org and from every org
				// whose code starts with the prefix, not just from the single row named by
				// InputParams[0]; for any other class only that row is deleted.
				if (OperatorOrg.OrgClass == 0)
				{
					// The outer delete selects rows by ID through a subquery so that a join with
					// the org table can pick them. The ? markers are positional and are filled
					// from Params2 in order: the sport first, then the LIKE pattern.
					string SQLString2 = " delete " + CYSAVEXSecurityIntf.OrgSport.TableName + "\n" +
						" where " + CYSAVEXSecurityIntf.OrgSport.ID.FieldName + " in \n" +
						" ( select x." + CYSAVEXSecurityIntf.OrgSport.ID.FieldName + "\n" +
						"   from " + CYSAVEXSecurityIntf.OrgSport.TableName + " x \n" +
						"      , " + SecurityIntf.Org.TableName + " x1 \n" +
						"   where x." + CYSAVEXSecurityIntf.OrgSport.SportID.FieldName + " = ? \n" +
						"     and x." + CYSAVEXSecurityIntf.OrgSport.OrgID.FieldName + " = x1." + SecurityIntf.Org.ID.FieldName + "\n" +
						"     and x1." + SecurityIntf.Org.Code.FieldName + " like ?)";

					// Appending % makes this a prefix match; "0103%" matches "0103", "010300" and
					// "01030101" but not "0104".
					object[] Params2 = new object[2] { OrgSportItem.SportID, OperatorOrgCode + "%" };
					AdoConnection.ExecuteCommand(SQLString2, Params2);
				}
				else
				{
					// Deletes only the row named by InputParams[0], matched on the key column.
					DatabaseUtils.DeleteRecord(AdoConnection, CYSAVEXSecurityIntf.OrgSport.TableName,
						CYSAVEXSecurityIntf.OrgSport.ID.FieldName, InputParams[0], true);
				}

				// Operator sport grants for the same sport are removed too. For OrgClass 0 this
				// covers operators of this org and of any org under the prefix; otherwise it
				// covers only operators whose OrgID is this org.
				if (OperatorOrg.OrgClass == 0)
				{
					// Joins operator sport rows to operators and then to orgs, so the org code
					// prefix can select operators by the org they belong to.
					string SQLString3 = " delete " + CYSAVEXSecurityIntf.OperatorSport.TableName + "\n" +
						" where " + CYSAVEXSecurityIntf.OperatorSport.ID.FieldName + " in \n" +
						" ( select x." + CYSAVEXSecurityIntf.OperatorSport.ID.FieldName + "\n" +
						"   from " + CYSAVEXSecurityIntf.OperatorSport.TableName + " x \n" +
						"      , " + SecurityIntf.Operator.TableName + " x1 \n" +
						"      , " + SecurityIntf.Org.TableName + " x2 \n" +
						"   where x." + CYSAVEXSecurityIntf.OperatorSport.SportID.FieldName + " = ? \n" +
						"     and x." + CYSAVEXSecurityIntf.OperatorSport.OperatorID.FieldName + " = x1." + SecurityIntf.Operator.ID.FieldName + "\n" +
						"     and x1." + SecurityIntf.Operator.OrgID.FieldName + " = x2." + SecurityIntf.Org.ID.FieldName + "\n" +
						"     and x2." + SecurityIntf.Org.Code.FieldName + " like ?)";

					object[] Params3 = new object[2] { OrgSportItem.SportID, OperatorOrgCode + "%" };
					AdoConnection.ExecuteCommand(SQLString3, Params3);
				}
				else
				{
					string SQLString3 = " delete " + CYSAVEXSecurityIntf.OperatorSport.TableName + "\n" +
						" where " + CYSAVEXSecurityIntf.OperatorSport.ID.FieldName + " in \n" +
						" ( select x." + CYSAVEXSecurityIntf.OperatorSport.ID.FieldName + "\n" +
						"   from " + CYSAVEXSecurityIntf.OperatorSport.TableName + " x \n" +
						"      , " + SecurityIntf.Operator.TableName + " x1 \n" +
						"   where x." + CYSAVEXSecurityIntf.OperatorSport.SportID.FieldName + " = ? \n" +
						"     and x." + CYSAVEXSecurityIntf.OperatorSport.OperatorID.FieldName + " = x1." + SecurityIntf.Operator.ID.FieldName + "\n" +
						"     and x1." + SecurityIntf.Operator.OrgID.FieldName + " = ?)";

					// Here the second parameter is the org ID itself, matched by equality instead
					// of by code prefix.
					object[] Params3 = new object[2] { OrgSportItem.SportID, OperatorOrg.ID };
					AdoConnection.ExecuteCommand(SQLString3, Params3);
				}

				// Commits only after both deletes succeed, so a failure in either one leaves both
				// undone.
				AdoConnection.CommitTransaction();

				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
				// Undoes any delete already executed in this call before the error is logged and
				// rethrown.
				AdoConnection.RollbackTransaction();

				DatabaseServer.ServerLog.WriteLog("OrgSport_Delete",
					ServerOperate.OperateType.Delete, CYSAVEXSecurityIntf.OrgSport.DisplayName, E.Message);

				throw (new Exception(String.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Delete, CYSAVEXSecurityIntf.OrgSport.DisplayName),
					ServerOperate.GetErrorMessage(E.Message))));
			}
		}

		/// <summary>
		/// 新增机构审批机构权限记录
		/// </summary>
		/// <param name="Sender">ADO数据库连接对象</param>
		/// <param name="UserCode">登录操作员账户</param>
		/// <param name="Password">操作员密码</param>
		/// <param name="AuthorityCode">数据库操作权限代码</param>
		/// <param name="InputParams">操作参数</param>
		/// <returns>处理结果</returns>
		private static object OrgApproveOrg_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			// Grants an org an approval org, with the org in InputParams[0] and the approval org
			// in InputParams[1]. The same write check, org-level scope rule and error wrapping
			// apply as in OrgSport_Insert.
			try
			{
				WDOleDbConnection AdoConnection = (WDOleDbConnection)Sender;
				ServerImpl.InnerCheckUserWriteAuthority(AdoConnection, UserCode, Password, AuthorityCode);

				int OrgID = Convert.ToInt32(InputParams[0]);

				#region 验证管辖权限
				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					OrgInfo OperatorOrg = new OrgInfo(AdoConnection, OrgID);
					OperatorInfo LoginOperator = new OperatorInfo(AdoConnection, UserCode);
					OrgInfo LoginOperatorOrg = new OrgInfo(AdoConnection, LoginOperator.OrgID);

					// The caller's own org is refused, so approval orgs can be assigned only to
					// orgs strictly under the caller's org.
					if (OperatorOrg.Code == LoginOperatorOrg.Code)
					{
						throw new Exception("操作员无权对本机构审批机构权限进行管理！");
					}

					if (!SecurityIntf.Org.HasChild(LoginOperatorOrg.Code, OperatorOrg.Code))
					{
						throw new Exception("超出当前操作员机构管辖范围！");
					}
				}
				#endregion

				object OrgApproveOrgID;
				// The org fills OrgID and the approval org fills RelationOrgID, in the order the
				// values arrive in InputParams.
				string[] FieldNames1 = new string[] { CYSAVEXSecurityIntf.OrgApproveOrg.OrgID.FieldName, CYSAVEXSecurityIntf.OrgApproveOrg.RelationOrgID.FieldName };
				OrgApproveOrgID = DatabaseUtils.InsertRecord(AdoConnection,
					CYSAVEXSecurityIntf.OrgApproveOrg.TableName, CYSAVEXSecurityIntf.OrgApproveOrg.ID.FieldName, FieldNames1, InputParams, true);


				return OrgApproveOrgID;
			}
			catch (Exception E)
			{
				DatabaseServer.ServerLog.WriteLog("OrgApproveOrg_Insert",
					ServerOperate.OperateType.Insert, CYSAVEXSecurityIntf.OrgApproveOrg.DisplayName, E.Message);

				throw (new Exception(String.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Insert, CYSAVEXSecurityIntf.OrgApproveOrg.DisplayName),
					ServerOperate.GetErrorMessage(E.Message))));
			}
		}

		/// <summary>
		/// 删除机构审批机构权限记录
		/// </summary>
		/// <param name="Sender">ADO数据库连接对象</param>
		/// <param name="UserCode">登录操作员账户</param>
		/// <param name="Password">操作员密码</param>
		/// <param name="AuthorityCode">数据库操作权限代码</param>
		/// <param name="InputParams">操作参数</param>
		/// <returns>处理结果</returns>
		public static object OrgApproveOrg_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			// Removes an approval org from an org and cascades in two statements inside one
			// transaction. The first clears OrgApproveOrg rows with the same RelationOrgID for
			// this org and every org under its code prefix. The second clears OperatorApproveOrg
			// rows with that RelationOrgID for operators in those orgs. There is no OrgClass
			// branch here, so the prefix cascade always applies.
			WDOleDbConnection AdoConnection = (WDOleDbConnection)Sender;
			AdoConnection.BeginTransaction();
			try
			{
				ServerImpl.InnerCheckUserWriteAuthority(AdoConnection, UserCode, Password, AuthorityCode);

				// Loaded unconditionally, because the org and RelationOrgID of this row drive both
				// deletes.
				OrgApproveOrgInfo OrgApproveOrgItem = new OrgApproveOrgInfo(AdoConnection, Convert.ToInt32(InputParams[0].ToString()));
				OrgInfo OperatorOrg = new OrgInfo(AdoConnection, OrgApproveOrgItem.OrgID);

				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					OperatorInfo LoginOperator = new OperatorInfo(AdoConnection, UserCode);
					OrgInfo LoginOperatorOrg = new OrgInfo(AdoConnection, LoginOperator.OrgID);

					if (OperatorOrg.Code == LoginOperatorOrg.Code)
					{
						throw new Exception("操作员无权对本机构的审批机构权限进行管理！");
					}

					if (!SecurityIntf.Org.HasChild(LoginOperatorOrg.Code, OperatorOrg.Code))
					{
						throw new Exception("超出当前操作员机构管辖范围！");
					}
				}

				// Same prefix as in OrgSport_Delete: for example, Level 3 and code "010203" give
				// "010203", which matches this org and every code that extends it.
				string OperatorOrgCode = OperatorOrg.Code.Substring(0, OperatorOrg.Level * 2);

				// The row named by InputParams[0] is never deleted by its key. It falls under this
				// statement because its own org matches the prefix and its RelationOrgID is the
				// one being matched.
				string SQLString2 = " delete " + CYSAVEXSecurityIntf.OrgApproveOrg.TableName + "\n" +
					" where " + CYSAVEXSecurityIntf.OrgApproveOrg.ID.FieldName + " in \n" +
					" ( select x." + CYSAVEXSecurityIntf.OrgApproveOrg.ID.FieldName + "\n" +
					"   from " + CYSAVEXSecurityIntf.OrgApproveOrg.TableName + " x \n" +
					"      , " + SecurityIntf.Org.TableName + " x1 \n" +
					"   where x." + CYSAVEXSecurityIntf.OrgApproveOrg.RelationOrgID.FieldName + " = ? \n" +
					"     and x." + CYSAVEXSecurityIntf.OrgApproveOrg.OrgID.FieldName + " = x1." + SecurityIntf.Org.ID.FieldName + "\n" +
					"     and x1." + SecurityIntf.Org.Code.FieldName + " like ?)";

				// Parameter order must follow the ? markers: RelationOrgID first, then the prefix
				// pattern.
				object[] Params2 = new object[2] { OrgApproveOrgItem.RelationOrgID, OperatorOrgCode + "%" };
				AdoConnection.ExecuteCommand(SQLString2, Params2);

				// SQLString2 is reused for the operator-level statement, which joins through
				// operators to their orgs so the same prefix selects them.
				SQLString2 = " delete " + CYSAVEXSecurityIntf.OperatorApproveOrg.TableName + "\n" +
					" where " + CYSAVEXSecurityIntf.OperatorApproveOrg.ID.FieldName + " in \n" +
					" ( select x." + CYSAVEXSecurityIntf.OperatorApproveOrg.ID.FieldName + "\n" +
					"   from " + CYSAVEXSecurityIntf.OperatorApproveOrg.TableName + " x \n" +
					"      , " + SecurityIntf.Operator.TableName + " x1 \n" +
					"      , " + SecurityIntf.Org.TableName + " x2 \n" +
					"   where x." + CYSAVEXSecurityIntf.OperatorApproveOrg.RelationOrgID.FieldName + " = ? \n" +
					"     and x." + CYSAVEXSecurityIntf.OperatorApproveOrg.OperatorID.FieldName + " = x1." + SecurityIntf.Operator.ID.FieldName + "\n" +
					"     and x1." + SecurityIntf.Operator.OrgID.FieldName + " = x2." + SecurityIntf.Org.ID.FieldName + "\n" +
					"     and x2." + SecurityIntf.Org.Code.FieldName + " like ?)";

				// Params3 holds the same two values as Params2, again in marker order.
				object[] Params3 = new object[2] { OrgApproveOrgItem.RelationOrgID, OperatorOrgCode + "%" };
				AdoConnection.ExecuteCommand(SQLString2, Params3);

				// Both deletes commit together; if either fails, the catch rolls both back.
				AdoConnection.CommitTransaction();

				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
				AdoConnection.RollbackTransaction();

				DatabaseServer.ServerLog.WriteLog("OrgApproveOrg_Delete",
					ServerOperate.OperateType.Delete, CYSAVEXSecurityIntf.OrgApproveOrg.DisplayName, E.Message);

				throw (new Exception(String.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Delete, CYSAVEXSecurityIntf.OrgApproveOrg.DisplayName),
					ServerOperate.GetErrorMessage(E.Message))));
			}
		}

		/// <summary>
		/// 新增操作员注册机构权限记录
		/// </summary>
		/// <param name="Sender">ADO数据库连接对象</param>
		/// <param name="UserCode">登录操作员账户</param>
		/// <param name="Password">操作员密码</param>
		/// <param name="AuthorityCode">数据库操作权限代码</param>
		/// <param name="InputParams">操作参数</param>
		/// <returns>处理结果</returns>
		private static object OperatorRegOrg_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			// Grants an operator a registration org, with the operator in InputParams[0] and the
			// org in InputParams[1]. It follows the same steps and scope rule as
			// OperatorApproveOrg_Insert, applied to the registration table.
			try
			{
				WDOleDbConnection AdoConnection = (WDOleDbConnection)Sender;
				ServerImpl.InnerCheckUserWriteAuthority(AdoConnection, UserCode, Password, AuthorityCode);

				int OperatorID = Convert.ToInt32(InputParams[0]);

				#region 验证管辖权限
				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					OperatorInfo OperatorItem = new OperatorInfo(AdoConnection, OperatorID);
					// The supervisor account can't receive registration-org grants through this
					// method.
					if (OperatorItem.Code == SecurityIntf.SupervisorOperatorCode)
					{
						throw new Exception("不能给[系统管理员]分配注册机构权限！");
					}

					OrgInfo OperatorOrg = new OrgInfo(AdoConnection, OperatorItem.OrgID);
					OperatorInfo LoginOperator = new OperatorInfo(AdoConnection, UserCode);
					OrgInfo LoginOperatorOrg = new OrgInfo(AdoConnection, LoginOperator.OrgID);

					// The target operator may sit in the caller's own org or in an org HasChild
					// places under it; any other org is rejected.
					if ((OperatorOrg.Code != LoginOperatorOrg.Code) &&
						(!SecurityIntf.Org.HasChild(LoginOperatorOrg.Code, OperatorOrg.Code)))
					{
						throw new Exception("超出当前操作员机构管辖范围！");
					}
				}
				#endregion

				object OperatorRegOrgID;
				string[] FieldNames1 = new string[] { CYSAVEXSecurityIntf.OperatorRegOrg.OperatorID.FieldName, CYSAVEXSecurityIntf.OperatorRegOrg.RelationOrgID.FieldName };
				// The new row's key comes back from InsertRecord and is returned to the caller
				// unchanged.
				OperatorRegOrgID = DatabaseUtils.InsertRecord(AdoConnection,
					CYSAVEXSecurityIntf.OperatorRegOrg.TableName, CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName, FieldNames1, InputParams, true);


				return OperatorRegOrgID;
			}
			catch (Exception E)
			{
				DatabaseServer.ServerLog.WriteLog("OperatorRegOrg_Insert",
					ServerOperate.OperateType.Insert, CYSAVEXSecurityIntf.OperatorRegOrg.DisplayName, E.Message);

				throw (new Exception(String.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Insert, CYSAVEXSecurityIntf.OperatorRegOrg.DisplayName),
					ServerOperate.GetErrorMessage(E.Message))));
			}
		}

		/// <summary>
		/// 删除操作员注册机构权限记录
		/// </summary>
		/// <param name="Sender">ADO数据库连接对象</param>
		/// <param name="UserCode">登录操作员账户</param>
		/// <param name="Password">操作员密码</param>
		/// <param name="AuthorityCode">数据库操作权限代码</param>
		/// <param name="InputParams">操作参数</param>
		/// <returns>处理结果</returns>
		public static object OperatorRegOrg_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			// Removes one operator registration-org row, keyed by InputParams[0], without a
			// transaction. The row is read only to find its operator when VerifyAuthority is on.
			try
			{
				WDOleDbConnection AdoConnection = (WDOleDbConnection)Sender;
				ServerImpl.InnerCheckUserWriteAuthority(AdoConnection, UserCode, Password, AuthorityCode);

				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					// ToString before ToInt32 means a null entry throws here instead of becoming
					// 0.
					OperatorRegOrgInfo OperatorRegOrgItem = new OperatorRegOrgInfo(AdoConnection, Convert.ToInt32(InputParams[0].ToString()));
					OperatorInfo OperatorItem = new OperatorInfo(AdoConnection, OperatorRegOrgItem.OperatorID);
					// Rows that belong to the supervisor account are kept.
					if (OperatorItem.Code == SecurityIntf.SupervisorOperatorCode)
					{
						throw new Exception("不能删除[系统管理员]已分配的注册机构权限！");
					}

					OrgInfo OperatorOrg = new OrgInfo(AdoConnection, OperatorItem.OrgID);
					OperatorInfo LoginOperator = new OperatorInfo(AdoConnection, UserCode);
					OrgInfo LoginOperatorOrg = new OrgInfo(AdoConnection, LoginOperator.OrgID);

					if ((OperatorOrg.Code != LoginOperatorOrg.Code) &&
						(!SecurityIntf.Org.HasChild(LoginOperatorOrg.Code, OperatorOrg.Code)))
					{
						throw new Exception("超出当前操作员机构管辖范围！");
					}
				}

				string[] FieldNames = new string[] { CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName };
				// The key is passed as received in InputParams[0], matching the single field name
				// above.
				object[] FieldValues = new object[] { InputParams[0] };
				DatabaseUtils.DeleteRecord(AdoConnection, CYSAVEXSecurityIntf.OperatorRegOrg.TableName,
					FieldNames, FieldValues, true);

				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
				DatabaseServer.ServerLog.WriteLog("OperatorRegOrg_Delete",
					ServerOperate.OperateType.Delete, CYSAVEXSecurityIntf.OperatorRegOrg.DisplayName, E.Message);

				throw (new Exception(String.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Delete, CYSAVEXSecurityIntf.OperatorRegOrg.DisplayName),
					ServerOperate.GetErrorMessage(E.Message))));
			}
		}

		/// <summary>
		/// 新增机构注册机构权限记录
		/// </summary>
		/// <param name="Sender">ADO数据库连接对象</param>
		/// <param name="UserCode">登录操作员账户</param>
		/// <param name="Password">操作员密码</param>
		/// <param name="AuthorityCode">数据库操作权限代码</param>
		/// <param name="InputParams">操作参数</param>
		/// <returns>处理结果</returns>
		private static object OrgRegOrg_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			// Grants an org a registration org, with the org in InputParams[0] and the
			// registration org in InputParams[1], under the org-level scope rule.
			try
			{
				WDOleDbConnection AdoConnection = (WDOleDbConnection)Sender;
				ServerImpl.InnerCheckUserWriteAuthority(AdoConnection, UserCode, Password, AuthorityCode);

				int OrgID = Convert.ToInt32(InputParams[0]);

				#region 验证管辖权限
				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					OrgInfo OperatorOrg = new OrgInfo(AdoConnection, OrgID);

					OperatorInfo LoginOperator = new OperatorInfo(AdoConnection, UserCode);
					OrgInfo LoginOperatorOrg = new OrgInfo(AdoConnection, LoginOperator.OrgID);

					// The caller's own org is refused, so the caller may manage only orgs strictly
					// under its own.
					if (OperatorOrg.Code == LoginOperatorOrg.Code)
					{
						throw new Exception("操作员无权对本机构注册机构权限进行管理！");
					}

					// A target that HasChild does not place under the caller's org, such as a
					// sibling or an ancestor, is rejected here.
					if (!SecurityIntf.Org.HasChild(LoginOperatorOrg.Code, OperatorOrg.Code))
					{
						throw new Exception("超出当前操作员机构管辖范围！");
					}
				}
				#endregion

				object OrgRegOrgID;
				string[] FieldNames1 = new string[] { CYSAVEXSecurityIntf.OrgRegOrg.OrgID.FieldName, CYSAVEXSecurityIntf.OrgRegOrg.RelationOrgID.FieldName };
				OrgRegOrgID = DatabaseUtils.InsertRecord(AdoConnection,
					CYSAVEXSecurityIntf.OrgRegOrg.TableName, CYSAVEXSecurityIntf.OrgRegOrg.ID.FieldName, FieldNames1, InputParams, true);


				return OrgRegOrgID;
			}
			catch (Exception E)
			{
				DatabaseServer.ServerLog.WriteLog("OrgRegOrg_Insert",
					ServerOperate.OperateType.Insert, CYSAVEXSecurityIntf.OrgRegOrg.DisplayName, E.Message);

				throw (new Exception(String.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Insert, CYSAVEXSecurityIntf.OrgRegOrg.DisplayName),
					ServerOperate.GetErrorMessage(E.Message))));
			}
		}

		/// <summary>
		/// 删除机构注册机构权限记录
		/// </summary>
		/// <param name="Sender">ADO数据库连接对象</param>
		/// <param name="UserCode">登录操作员账户</param>
		/// <param name="Password">操作员密码</param>
		/// <param name="AuthorityCode">数据库操作权限代码</param>
		/// <param name="InputParams">操作参数</param>
		/// <returns>处理结果</returns>
		public static object OrgRegOrg_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			// Mirrors OrgApproveOrg_Delete on the registration tables. Inside one transaction it
			// removes the registration org from this org and from orgs under its code prefix, then
			// from operators in those orgs.
			WDOleDbConnection AdoConnection = (WDOleDbConnection)Sender;
			AdoConnection.BeginTransaction();
			try
			{
				ServerImpl.InnerCheckUserWriteAuthority(AdoConnection, UserCode, Password, AuthorityCode);

				// Loaded whatever VerifyAuthority says, because OrgID and RelationOrgID feed the
				// cascade below.
				OrgRegOrgInfo OrgRegOrgItem = new OrgRegOrgInfo(AdoConnection, Convert.ToInt32(InputParams[0].ToString()));
				OrgInfo OperatorOrg = new OrgInfo(AdoConnection, OrgRegOrgItem.OrgID);

				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					OperatorInfo LoginOperator = new OperatorInfo(AdoConnection, UserCode);
					OrgInfo LoginOperatorOrg = new OrgInfo(AdoConnection, LoginOperator.OrgID);

					if (OperatorOrg.Code == LoginOperatorOrg.Code)
					{
						throw new Exception("操作员无权对本机构的注册机构权限进行管理！");
					}

					if (!SecurityIntf.Org.HasChild(LoginOperatorOrg.Code, OperatorOrg.Code))
					{
						throw new Exception("超出当前操作员机构管辖范围！");
					}
				}

				// Two characters per level: for example, Level 1 and code "0100" give "01", so the
				// cascade reaches every org whose code starts with "01".
				string OperatorOrgCode = OperatorOrg.Code.Substring(0, OperatorOrg.Level * 2);

				// Catches the row named by InputParams[0] along with the matching rows of
				// descendant orgs, all selected by RelationOrgID and org code prefix.
				string SQLString2 = " delete " + CYSAVEXSecurityIntf.OrgRegOrg.TableName + "\n" +
					" where " + CYSAVEXSecurityIntf.OrgRegOrg.ID.FieldName + " in \n" +
					" ( select x." + CYSAVEXSecurityIntf.OrgRegOrg.ID.FieldName + "\n" +
					"   from " + CYSAVEXSecurityIntf.OrgRegOrg.TableName + " x \n" +
					"      , " + SecurityIntf.Org.TableName + " x1 \n" +
					"   where x." + CYSAVEXSecurityIntf.OrgRegOrg.RelationOrgID.FieldName + " = ? \n" +
					"     and x." + CYSAVEXSecurityIntf.OrgRegOrg.OrgID.FieldName + " = x1." + SecurityIntf.Org.ID.FieldName + "\n" +
					"     and x1." + SecurityIntf.Org.Code.FieldName + " like ?)";

				object[] Params2 = new object[2] { OrgRegOrgItem.RelationOrgID, OperatorOrgCode + "%" };
				AdoConnection.ExecuteCommand(SQLString2, Params2);

				// Operator-level cascade, joining each operator registration-org row to its
				// operator and that operator's org so the same prefix applies.
				SQLString2 = " delete " + CYSAVEXSecurityIntf.OperatorRegOrg.TableName + "\n" +
					" where " + CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName + " in \n" +
					" ( select x." + CYSAVEXSecurityIntf.OperatorRegOrg.ID.FieldName + "\n" +
					"   from " + CYSAVEXSecurityIntf.OperatorRegOrg.TableName + " x \n" +
					"      , " + SecurityIntf.Operator.TableName + " x1 \n" +
					"      , " + SecurityIntf.Org.TableName + " x2 \n" +
					"   where x." + CYSAVEXSecurityIntf.OperatorRegOrg.RelationOrgID.FieldName + " = ? \n" +
					"     and x." + CYSAVEXSecurityIntf.OperatorRegOrg.OperatorID.FieldName + " = x1." + SecurityIntf.Operator.ID.FieldName + "\n" +
					"     and x1." + SecurityIntf.Operator.OrgID.FieldName + " = x2." + SecurityIntf.Org.ID.FieldName + "\n" +
					"     and x2." + SecurityIntf.Org.Code.FieldName + " like ?)";

				object[] Params3 = new object[2] { OrgRegOrgItem.RelationOrgID, OperatorOrgCode + "%" };
				AdoConnection.ExecuteCommand(SQLString2, Params3);

				// Commits only after both statements succeed; on any earlier exception the catch
				// rolls back.
				AdoConnection.CommitTransaction();

				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
				AdoConnection.RollbackTransaction();

				DatabaseServer.ServerLog.WriteLog("OrgRegOrg_Delete",
					ServerOperate.OperateType.Delete, CYSAVEXSecurityIntf.OrgRegOrg.DisplayName, E.Message);

				throw (new Exception(String.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Delete, CYSAVEXSecurityIntf.OrgRegOrg.DisplayName),
					ServerOperate.GetErrorMessage(E.Message))));
			}
		}

		/// <summary>
		/// 新增操作员运动项目权限记录
		/// </summary>
		/// <param name="Sender">ADO数据库连接对象</param>
		/// <param name="UserCode">登录操作员账户</param>
		/// <param name="Password">操作员密码</param>
		/// <param name="AuthorityCode">数据库操作权限代码</param>
		/// <param name="InputParams">操作参数</param>
		/// <returns>处理结果</returns>
		private static object OperatorSport_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			// Grants an operator access to a sport, with the operator in InputParams[0] and the
			// sport in InputParams[1], under the operator-level scope rule.
			try
			{
				WDOleDbConnection AdoConnection = (WDOleDbConnection)Sender;
				ServerImpl.InnerCheckUserWriteAuthority(AdoConnection, UserCode, Password, AuthorityCode);

				int OperatorID = Convert.ToInt32(InputParams[0]);

				#region 验证管辖权限
				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					OperatorInfo OperatorItem = new OperatorInfo(AdoConnection, OperatorID);
					// The supervisor account can't receive sport grants through this method.
					if (OperatorItem.Code == SecurityIntf.SupervisorOperatorCode)
					{
						throw new Exception("不能给[系统管理员]分配运动项目权限！");
					}

					OrgInfo OperatorOrg = new OrgInfo(AdoConnection, OperatorItem.OrgID);
					OperatorInfo LoginOperator = new OperatorInfo(AdoConnection, UserCode);
					OrgInfo LoginOperatorOrg = new OrgInfo(AdoConnection, LoginOperator.OrgID);

					// The operator's org may be the caller's own org or one HasChild places under
					// it.
					if ((OperatorOrg.Code != LoginOperatorOrg.Code) &&
						(!SecurityIntf.Org.HasChild(LoginOperatorOrg.Code, OperatorOrg.Code)))
					{
						throw new Exception("超出当前操作员机构管辖范围！");
					}
				}
				#endregion

				object OperatorSportID;
				// The operator fills OperatorID and the sport fills SportID, following InputParams
				// order.
				string[] FieldNames1 = new string[] { CYSAVEXSecurityIntf.OperatorSport.OperatorID.FieldName, CYSAVEXSecurityIntf.OperatorSport.SportID.FieldName };
				OperatorSportID = DatabaseUtils.InsertRecord(AdoConnection,
					CYSAVEXSecurityIntf.OperatorSport.TableName, CYSAVEXSecurityIntf.OperatorSport.ID.FieldName, FieldNames1, InputParams, true);


				return OperatorSportID;
			}
			catch (Exception E)
			{
				DatabaseServer.ServerLog.WriteLog("OperatorSport_Insert",
					ServerOperate.OperateType.Insert, CYSAVEXSecurityIntf.OperatorSport.DisplayName, E.Message);

				throw (new Exception(String.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Insert, CYSAVEXSecurityIntf.OperatorSport.DisplayName),
					ServerOperate.GetErrorMessage(E.Message))));
			}
		}

		/// <summary>
		/// 删除操作员运动项目权限记录
		/// </summary>
		/// <param name="Sender">ADO数据库连接对象</param>
		/// <param name="UserCode">登录操作员账户</param>
		/// <param name="Password">操作员密码</param>
		/// <param name="AuthorityCode">数据库操作权限代码</param>
		/// <param name="InputParams">操作参数</param>
		/// <returns>处理结果</returns>
		public static object OperatorSport_Delete(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
			// Removes one operator sport row, keyed by InputParams[0]. There is no cascade and no
			// transaction.
			try
			{
				WDOleDbConnection AdoConnection = (WDOleDbConnection)Sender;
				ServerImpl.InnerCheckUserWriteAuthority(AdoConnection, UserCode, Password, AuthorityCode);

				if (GlobalDatabase.LocalParams.VerifyAuthority)
				{
					// Loaded only for the scope check, to find which operator owns the row.
					OperatorSportInfo OperatorSportItem = new OperatorSportInfo(AdoConnection, Convert.ToInt32(InputParams[0].ToString()));
					OperatorInfo OperatorItem = new OperatorInfo(AdoConnection, OperatorSportItem.OperatorID);
					// Sport grants that belong to the supervisor account can't be removed through
					// this method.
					if (OperatorItem.Code == SecurityIntf.SupervisorOperatorCode)
					{
						throw new Exception("不能删除[系统管理员]已分配的运动项目权限！");
					}

					OrgInfo OperatorOrg = new OrgInfo(AdoConnection, OperatorItem.OrgID);
					OperatorInfo LoginOperator = new OperatorInfo(AdoConnection, UserCode);
					OrgInfo LoginOperatorOrg = new OrgInfo(AdoConnection, LoginOperator.OrgID);

					// Same scope rule as the insert, checked against the owning operator's org.
					if ((OperatorOrg.Code != LoginOperatorOrg.Code) &&
						(!SecurityIntf.Org.HasChild(LoginOperatorOrg.Code, OperatorOrg.Code)))
					{
						throw new Exception("超出当前操作员机构管辖范围！");
					}
				}

				string[] FieldNames = new string[] { CYSAVEXSecurityIntf.OperatorSport.ID.FieldName };
				object[] FieldValues = new object[] { InputParams[0] };
				// Deletes by the key column only, with the value taken as received in
				// InputParams[0].
				DatabaseUtils.DeleteRecord(AdoConnection, CYSAVEXSecurityIntf.OperatorSport.TableName,
					FieldNames, FieldValues, true);

				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
				DatabaseServer.ServerLog.WriteLog("OperatorSport_Delete",
					ServerOperate.OperateType.Delete, CYSAVEXSecurityIntf.OperatorSport.DisplayName, E.Message);

				throw (new Exception(String.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Delete, CYSAVEXSecurityIntf.OperatorSport.DisplayName),
					ServerOperate.GetErrorMessage(E.Message))));
			}
		}
	}
}
