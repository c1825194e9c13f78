/*
 * Performs insert, update and delete operations on the table described by a TableIntf, for either
 * an OleDbConnection or a WDOleDbConnection, with an identical body for each connection type.
 * Every method first calls ServerImpl.InnerCheckUserWriteAuthority with the caller's user code,
 * password and authority code. It then hands the table name and the field or key arrays to
 * DatabaseUtils. Any exception from either step is written to DatabaseServer.ServerLog under the
 * table's event for that operation. It is then replaced by a new Exception whose text joins a
 * caution for the operation with the processed original message, and the original exception is not
 * attached as its InnerException.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using Synelix.Enterprise;
using static Synelix.Database.Provider;

namespace Synelix.Database
{
	/// <summary>
	/// 数据连接服务实现的公共部分
	/// </summary>
	public class CommonImpl
	{
		/// <summary>
		/// Inserts one record and returns whatever DatabaseUtils.InsertRecord returns, whereas
		/// Update and Delete return OperateResult.OK. The table's ID field name from Intf.ID is
		/// passed along with the field and value arrays, and CheckTrigger is forwarded unchanged.
		/// </summary>
		public static object Insert(OleDbConnection Connection, string UserCode,
			string Password, string AuthorityCode, TableIntf Intf, 
			string[] Fields, object[] Values, bool CheckTrigger = true)
		{
			try
			{
				// The authority check sits inside the try, so a refused check is logged and
				// rethrown as an insert failure exactly like a database error, and InsertRecord is
				// never reached.
				ServerImpl.InnerCheckUserWriteAuthority(Connection, UserCode, Password, AuthorityCode);
				return DatabaseUtils.InsertRecord(Connection, Intf.TableName,
                    Intf.ID.FieldName, Fields, Values, CheckTrigger);
			}
			catch (Exception E)
			{
                // Logging happens before the rethrow and uses the table's InsertEvent, the Insert
                // operation type, the display name and the raw exception message, so the log keeps
                // the unprocessed text while the caller receives the formatted one.
                DatabaseServer.ServerLog.WriteLog(Intf.TableProps.InsertEvent,
				    ServerOperate.OperateType.Insert, Intf.DisplayName, E.Message);
				// The text is the caution, a comma and a newline, then the result of
				// GetErrorMessage; for caution C and message M it reads C followed by a comma, a
				// line break and M. Only this text is thrown, so callers cannot catch by the
				// original exception type.
				throw new Exception(string.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Insert,
					Intf.DisplayName),
					ServerOperate.GetErrorMessage(E.Message)));
			}
		}

        /// <summary>
        /// Same sequence as the OleDbConnection overload above, with the connection passed to the
        /// WDOleDbConnection overloads of the authority check and InsertRecord.
        /// </summary>
        public static object Insert(WDOleDbConnection Connection, string UserCode,
			string Password, string AuthorityCode, TableIntf Intf, 
			string[] Fields, object[] Values, bool CheckTrigger = true)
		{
			try
			{
				ServerImpl.InnerCheckUserWriteAuthority(Connection, UserCode, Password, AuthorityCode);
				return DatabaseUtils.InsertRecord(Connection, Intf.TableName,
                    Intf.ID.FieldName, Fields, Values, CheckTrigger);
			}
			catch (Exception E)
			{
                DatabaseServer.ServerLog.WriteLog(Intf.TableProps.InsertEvent,
				    ServerOperate.OperateType.Insert, Intf.DisplayName, E.Message);
				throw new Exception(string.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Insert,
					Intf.DisplayName),
					ServerOperate.GetErrorMessage(E.Message)));
			}
		}

		/// <summary>
		/// Updates the records matched by the caller's KeyFields and KeyValues, which go to
		/// DatabaseUtils.UpdateRecord as given. OperateResult.OK is returned only after
		/// UpdateRecord completes without throwing, and failures are logged under the table's
		/// UpdateEvent.
		/// </summary>
		public static object Update(OleDbConnection Connection, string UserCode,
			string Password, string AuthorityCode, TableIntf Intf, 
			string[] Fields, object[] Values, string[] KeyFields, object[] KeyValues, bool CheckTrigger = true)
		{
			try
			{
				ServerImpl.InnerCheckUserWriteAuthority(Connection, UserCode, Password, AuthorityCode);
				DatabaseUtils.UpdateRecord(Connection, Intf.TableName,
					Fields, Values, KeyFields, KeyValues, CheckTrigger);
				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
                DatabaseServer.ServerLog.WriteLog(Intf.TableProps.UpdateEvent,
				    ServerOperate.OperateType.Update, Intf.DisplayName, E.Message);
				throw new Exception(string.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Update,
					Intf.DisplayName),
					ServerOperate.GetErrorMessage(E.Message)));
			}
		}

        /// <summary>
        /// WDOleDbConnection counterpart of the key-array Update, with the same check, log and
        /// rethrow sequence.
        /// </summary>
        public static object Update(WDOleDbConnection Connection, string UserCode,
			string Password, string AuthorityCode, TableIntf Intf, 
			string[] Fields, object[] Values, string[] KeyFields, object[] KeyValues, bool CheckTrigger = true)
		{
			try
			{
				ServerImpl.InnerCheckUserWriteAuthority(Connection, UserCode, Password, AuthorityCode);
				DatabaseUtils.UpdateRecord(Connection, Intf.TableName,
					Fields, Values, KeyFields, KeyValues, CheckTrigger);
				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
                DatabaseServer.ServerLog.WriteLog(Intf.TableProps.UpdateEvent,
				    ServerOperate.OperateType.Update, Intf.DisplayName, E.Message);
				throw new Exception(string.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Update,
					Intf.DisplayName),
					ServerOperate.GetErrorMessage(E.Message)));
			}
		}

		/// <summary>
		/// Updates by the table's own ID field: the single KeyValue is paired with
		/// Intf.ID.FieldName in one-element arrays, so a call with KeyValue 5 targets the record
		/// whose ID field equals 5.
		/// </summary>
		public static object Update(OleDbConnection Connection, string UserCode,
			string Password, string AuthorityCode, TableIntf Intf, 
			string[] Fields, object[] Values, object KeyValue, bool CheckTrigger = true)
		{
			try
			{
				ServerImpl.InnerCheckUserWriteAuthority(Connection, UserCode, Password, AuthorityCode);
				DatabaseUtils.UpdateRecord(Connection, Intf.TableName,
					Fields, Values, new string[1] { Intf.ID.FieldName }, new object[] { KeyValue }, CheckTrigger);
				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
                DatabaseServer.ServerLog.WriteLog(Intf.TableProps.UpdateEvent,
				    ServerOperate.OperateType.Update, Intf.DisplayName, E.Message);
				throw new Exception(string.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Update,
					Intf.DisplayName),
					ServerOperate.GetErrorMessage(E.Message)));
			}
		}

        /// <summary>
        /// WDOleDbConnection counterpart of the single-key Update; the key is likewise matched
        /// against Intf.ID.FieldName only.
        /// </summary>
        public static object Update(WDOleDbConnection Connection, string UserCode,
			string Password, string AuthorityCode, TableIntf Intf, 
			string[] Fields, object[] Values, object KeyValue, bool CheckTrigger = true)
		{
			try
			{
				ServerImpl.InnerCheckUserWriteAuthority(Connection, UserCode, Password, AuthorityCode);
				DatabaseUtils.UpdateRecord(Connection, Intf.TableName,
					Fields, Values, new string[1] { Intf.ID.FieldName }, new object[] { KeyValue }, CheckTrigger);
				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
                DatabaseServer.ServerLog.WriteLog(Intf.TableProps.UpdateEvent,
				    ServerOperate.OperateType.Update, Intf.DisplayName, E.Message);
				throw new Exception(string.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Update,
					Intf.DisplayName),
					ServerOperate.GetErrorMessage(E.Message)));
			}
		}

		/// <summary>
		/// Deletes by the table's ID field, building one-element key arrays from Intf.ID.FieldName
		/// and KeyValue before calling DatabaseUtils.DeleteRecord. Failures are logged under
		/// DeleteEvent and reported with the Delete caution.
		/// </summary>
		public static object Delete(OleDbConnection Connection, string UserCode,
			string Password, string AuthorityCode, TableIntf Intf, object KeyValue, bool CheckTrigger = true)
		{
			try
			{
				ServerImpl.InnerCheckUserWriteAuthority(Connection, UserCode, Password, AuthorityCode);
                string[] KeyFields = new string[1] { Intf.ID.FieldName };
                object[] KeyValues = new object[1] { KeyValue };
                DatabaseUtils.DeleteRecord(Connection, Intf.TableName, KeyFields, KeyValues, CheckTrigger);
				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
                DatabaseServer.ServerLog.WriteLog(Intf.TableProps.DeleteEvent,
				    ServerOperate.OperateType.Delete, Intf.DisplayName, E.Message);
				throw new Exception(string.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Delete,
					Intf.DisplayName),
					ServerOperate.GetErrorMessage(E.Message)));
			}
		}

		/// <summary>
		/// WDOleDbConnection counterpart of the single-key Delete.
		/// </summary>
		public static object Delete(WDOleDbConnection Connection, string UserCode,
			string Password, string AuthorityCode, TableIntf Intf, object KeyValue, bool CheckTrigger = true)
		{
			try
			{
				ServerImpl.InnerCheckUserWriteAuthority(Connection, UserCode, Password, AuthorityCode);
                string[] KeyFields = new string[1] { Intf.ID.FieldName };
                object[] KeyValues = new object[1] { KeyValue };
                DatabaseUtils.DeleteRecord(Connection, Intf.TableName, KeyFields, KeyValues, CheckTrigger);
				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
                DatabaseServer.ServerLog.WriteLog(Intf.TableProps.DeleteEvent,
				    ServerOperate.OperateType.Delete, Intf.DisplayName, E.Message);
				throw new Exception(string.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Delete,
					Intf.DisplayName),
					ServerOperate.GetErrorMessage(E.Message)));
			}
		}

		/// <summary>
		/// Deletes the records matched by caller-supplied key field and value arrays, which are
		/// passed through to DeleteRecord as given after the authority check.
		/// </summary>
		public static object Delete(OleDbConnection Connection, string UserCode,
			string Password, string AuthorityCode, TableIntf Intf, string[] KeyFields, object[] KeyValues, bool CheckTrigger = true)
		{
			try
			{
				ServerImpl.InnerCheckUserWriteAuthority(Connection, UserCode, Password, AuthorityCode);
                DatabaseUtils.DeleteRecord(Connection, Intf.TableName, KeyFields, KeyValues, CheckTrigger);
				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
                DatabaseServer.ServerLog.WriteLog(Intf.TableProps.DeleteEvent,
				    ServerOperate.OperateType.Delete, Intf.DisplayName, E.Message);
				throw new Exception(string.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Delete,
					Intf.DisplayName),
					ServerOperate.GetErrorMessage(E.Message)));
			}
		}

        /// <summary>
        /// WDOleDbConnection counterpart of the key-array Delete, with the same authority check
        /// before any deletion.
        /// </summary>
        public static object Delete(WDOleDbConnection Connection, string UserCode,
			string Password, string AuthorityCode, TableIntf Intf, string[] KeyFields, object[] KeyValues, bool CheckTrigger = true)
		{
			try
			{
				ServerImpl.InnerCheckUserWriteAuthority(Connection, UserCode, Password, AuthorityCode);
				DatabaseUtils.DeleteRecord(Connection, Intf.TableName, KeyFields, KeyValues, CheckTrigger);
				return ServerOperate.OperateResult.OK;
			}
			catch (Exception E)
			{
                DatabaseServer.ServerLog.WriteLog(Intf.TableProps.DeleteEvent,
				    ServerOperate.OperateType.Delete, Intf.DisplayName, E.Message);
				throw new Exception(string.Format("{0},\n{1}",
					ServerOperate.GetErrorCaution(ServerOperate.OperateType.Delete,
					Intf.DisplayName),
					ServerOperate.GetErrorMessage(E.Message)));
			}
		}
	}
}
