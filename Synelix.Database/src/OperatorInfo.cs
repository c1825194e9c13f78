/*
 * Loads one operator record, including its organization code and name, into a value struct from
 * one of three connection kinds: a WSConnection, a plain OleDbConnection or a WDOleDbConnection.
 * Each constructor sets every field to a default and then calls the matching GetInfo. GetInfo asks
 * SecurityIntf.Operator for the query text by ID or by code, runs it, copies the first returned
 * row through AssignFrom and throws when no row comes back. The struct holds no connection, so
 * GetInfo can be called again on an existing variable to reload it.
 */
using System;
using System.Data;
using System.Data.OleDb;


using static Synelix.Database.SecurityIntf;

namespace Synelix.Database
{
    /// <summary>
    /// OperatorInfo
    /// 操作员信息
    /// </summary>
    public struct OperatorInfo
    {
        #region 数据结构

        /// <summary>
        /// ID
        /// </summary>
        public int ID;
        /// <summary>
        /// 代码
        /// </summary>
        public string Code;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 密码
        /// </summary>
        public string Password;
        /// <summary>
        /// 机构ID
        /// </summary>
        public int OrgID;
        /// <summary>
        /// 机构代码
        /// </summary>
        public string OrgCode;
        /// <summary>
        /// 机构名称
        /// </summary>
        public string OrgName;
        /// <summary>
        /// 注册次数
        /// </summary>
        public int Flag;
        /// <summary>
        /// 状态
        /// </summary>
        public OperatorState.DataType State;
        #endregion

        #region 构造函数
        /// <summary>
        /// A struct constructor must assign every field before it may call an instance method, so
        /// these defaults come first; a successful GetInfo overwrites them all, and a missing
        /// record throws out of the constructor.
        /// </summary>
        public OperatorInfo(WSConnection Connection, int AID)
        {
            ID = 0;
            Code = "";
            Name = "";
            Password = "";
            OrgID = 0;
            OrgCode = "";
            OrgName = "";
            Flag = 0;
            State = OperatorState.DataType.Incumbency;

            GetInfo(Connection, AID);
        }
        /// <summary>
        /// Same as the WSConnection form, but the query runs through DatabaseUtils.GetData with the
        /// OleDbConnection as its first argument.
        /// </summary>
        public OperatorInfo(global::System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            ID = 0;
            Code = "";
            Name = "";
            Password = "";
            OrgID = 0;
            OrgCode = "";
            OrgName = "";
            Flag = 0;
            State = OperatorState.DataType.Incumbency;

            GetInfo(Connection, AID);
        }
        public OperatorInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            Code = "";
            Name = "";
            Password = "";
            OrgID = 0;
            OrgCode = "";
            OrgName = "";
            Flag = 0;
            State = OperatorState.DataType.Incumbency;

            GetInfo(Connection, AID);
        }
        /// <summary>
        /// Looks up by code instead of ID; the defaults are set for the same definite-assignment
        /// reason.
        /// </summary>
        public OperatorInfo(WSConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            Password = "";
            OrgID = 0;
            OrgCode = "";
            OrgName = "";
            Flag = 0;
            State = OperatorState.DataType.Incumbency;

            GetInfo(Connection, ACode);
        }
        public OperatorInfo(global::System.Data.OleDb.OleDbConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            Password = "";
            OrgID = 0;
            OrgCode = "";
            OrgName = "";
            Flag = 0;
            State = OperatorState.DataType.Incumbency;

            GetInfo(Connection, ACode);
        }
        public OperatorInfo(WDOleDbConnection Connection, string ACode)
        {
            ID = 0;
            Code = "";
            Name = "";
            Password = "";
            OrgID = 0;
            OrgCode = "";
            OrgName = "";
            Flag = 0;
            State = OperatorState.DataType.Incumbency;

            GetInfo(Connection, ACode);
        }
        #endregion

        #region 获得信息代码
        /// <summary>
        /// Reads columns by the names SecurityIntf.Operator defines, so the query must return all
        /// nine of them. Numbers go through ToString and then Convert.ToInt32, e.g. a stored 42
        /// becomes "42" and then 42. A DBNull value becomes an empty string and makes
        /// Convert.ToInt32 throw FormatException, while text columns turn DBNull into an empty
        /// string.
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            ID = Convert.ToInt32(Row[SecurityIntf.Operator.ID.FieldName].ToString());
            Code = Row[SecurityIntf.Operator.Code.FieldName].ToString();
            Name = Row[SecurityIntf.Operator.Name.FieldName].ToString();
            Password = Row[SecurityIntf.Operator.Password.FieldName].ToString();
            OrgID = Convert.ToInt32(Row[SecurityIntf.Operator.OrgID.FieldName].ToString());
            OrgCode = Row[SecurityIntf.Operator.OrgCode.FieldName].ToString();
            OrgName = Row[SecurityIntf.Operator.OrgName.FieldName].ToString();
            Flag = Convert.ToInt32(Row[SecurityIntf.Operator.Flag.FieldName].ToString());
            // The integer is cast to the state enum without a range check, so a stored value that
            // matches no member is kept as it is.
            State = (OperatorState.DataType)Convert.ToInt32(Row[SecurityIntf.Operator.State.FieldName].ToString());
        }
        /// <summary>
        /// 根据ID获得信息
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            // Only the first row is used; further matches are ignored, and which one comes first
            // depends on the query text.
            DataTable dt = Connection.GetData(SecurityIntf.Operator.GetCommandText_ByID(AID));
            // An empty result throws a plain Exception whose message holds the requested ID and
            // the Operator display name.
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!",
                                                    AID,
                                                    SecurityIntf.Operator.DisplayName)));
        }
        public void GetInfo(global::System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            // Same steps as the WSConnection overload, with DatabaseUtils running the query on the
            // raw OleDbConnection.
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.Operator.GetCommandText_ByID(AID));
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!",
                                                    AID,
                                                    SecurityIntf.Operator.DisplayName)));
        }
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            // The WDOleDbConnection runs the query through its own GetData here, unlike OrgInfo
            // and the role structs, which pass it to DatabaseUtils.GetData.
            DataTable dt = Connection.GetData(SecurityIntf.Operator.GetCommandText_ByID(AID));
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("ID为[{0}]的{1}不存在!",
                                                    AID,
                                                    SecurityIntf.Operator.DisplayName)));
        }
        /// <summary>
        /// 根据代码获得信息
        /// </summary>
        public void GetInfo(WSConnection Connection, string ACode)
        {
            // Same pattern keyed by code: the query text comes from GetCommandText_ByCode, and the
            // error message quotes the code.
            DataTable dt = Connection.GetData(SecurityIntf.Operator.GetCommandText_ByCode(ACode));
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("代码为[{0}]的{1}不存在!",
                                                    ACode,
                                                    SecurityIntf.Operator.DisplayName)));
        }
        public void GetInfo(global::System.Data.OleDb.OleDbConnection Connection, string ACode)
        {
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.Operator.GetCommandText_ByCode(ACode));
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("代码为[{0}]的{1}不存在!",
                                                    ACode,
                                                    SecurityIntf.Operator.DisplayName)));
        }
        public void GetInfo(WDOleDbConnection Connection, string ACode)
        {
            DataTable dt = Connection.GetData(SecurityIntf.Operator.GetCommandText_ByCode(ACode));
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
                return;
            }
            else
                throw (new Exception(String.Format("代码为[{0}]的{1}不存在!",
                                                    ACode,
                                                    SecurityIntf.Operator.DisplayName)));
        }
        #endregion
    }
}
