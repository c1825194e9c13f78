/*
 * Describes the administrative-district table and builds the SQL and lookups used around it.
 * DoCreate registers the column descriptors and table properties; the other members read them back
 * through FieldName and TableName. The GetCommandText family only returns SELECT text. The base
 * query self-joins the table to pull each district's parent code and name, and the filtered
 * variants wrap it in an outer select. The remaining methods run single-value or first-row lookups
 * by ID or code, and 0 stands for "no parent" both in the queries and in the insert and update
 * wrappers. Overloads marked Obsolete with true are compile errors to call, which leaves the
 * WSConnection versions as the callable ones.
 */
using System;
using System.Linq;
using Synelix.Enterprise;
using System.Data;
using System.ComponentModel;

namespace Synelix.Database
{
    //区划表;
    public class DistrictIntf : TableIntf, IDistrict
    {
        //公共代码;
        private FieldParam FCode;
        [Description("")]
        public FieldParam Code { get { return this.FCode; } }
        //名称;
        private FieldParam FName;
        //名称;
        public FieldParam Name { get { return this.FName; } }
        //简称;
        private FieldParam FShortName;
        //简称;
        public FieldParam ShortName { get { return this.FShortName; } }
        //简码;
        private FieldParam FShortCode;
        //简码;
        public FieldParam ShortCode { get { return this.FShortCode; } }
        //上级ID;
        private FieldParam FParentID;
        //上级ID;
        public FieldParam ParentID { get { return this.FParentID; } }
        //上级;
        private FieldParam FParentCode;
        //上级;
        public FieldParam ParentCode { get { return this.FParentCode; } }
        //上级;
        private FieldParam FParentName;
        //上级;
        public FieldParam ParentName { get { return this.FParentName; } }
        //级别;
        private FieldParam FLevel;
        //级别;
        public FieldParam Level { get { return this.FLevel; } }
        //级别;
        private FieldParam FLevelName;
        //级别;
        public FieldParam LevelName { get { return this.FLevelName; } }
        //标志;
        private FieldParam FFlag;
        //标志;
        public FieldParam Flag { get { return this.FFlag; } }
        //标志;
        private FieldParam FFlagName;
        //标志;
        public FieldParam FlagName { get { return this.FFlagName; } }
        /// <summary>
        /// Runs the base DoCreate first, then adds the eleven columns and sets the table name,
        /// display name, grant code and insert/update/delete events. ID is not added here; it comes
        /// from the base class. ParentCode, ParentName, LevelName and FlagName are filled by
        /// GetCommandText as aliases of the joined parent row and of computed enum text.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            this.FCode = FieldParams.Add("F_Code", typeof(string), 6, "代码", 6);
            this.FName = FieldParams.Add("F_Name", typeof(string), 40, "名称", 20);
            this.FShortName = FieldParams.Add("F_ShortName", typeof(string), 20, "简称", 20);
            this.FShortCode = FieldParams.Add("F_ShortCode", typeof(string), 3, "简码", 3);
            this.FParentID = FieldParams.Add("F_ParentID", typeof(int), 0, "上级ID", 0);
            this.FParentCode = FieldParams.Add("F_ParentCode", typeof(string), 0, "上级代码", 0);
            this.FParentName = FieldParams.Add("F_ParentName", typeof(string), 40, "上级", 20);
            this.FLevel = FieldParams.Add("F_Level", typeof(int), 0, "级别值", 0);
            this.FLevelName = FieldParams.Add("F_LevelName", typeof(string), 10, "级别", 10);
            this.FFlag = FieldParams.Add("F_Flag", typeof(int), 0, "标志值", 0);
            this.FFlagName = FieldParams.Add("F_FlagName", typeof(string), 10, "标志", 10);
            this.TableProps.TableName = "T_District";
            this.TableProps.DisplayName = "行政区划";
            this.TableProps.GrantCode = SecurityIntf.GrantCode.District;
            this.TableProps.InsertEvent = SecurityIntf.Events.District_Insert;
            this.TableProps.UpdateEvent = SecurityIntf.Events.District_Update;
            this.TableProps.DeleteEvent = SecurityIntf.Events.District_Delete;
        }
        //取得区划明细命令;
        public string GetCommandText(Provider.DataType pt)
        {
            // In the base query, alias a is the district and b is its parent; ParentCode and
            // ParentName come from b, and LevelName and FlagName come from SQL that DistrictLevel
            // and DistrictFlag produce for the provider.
            string CmdText;
            CmdText = " select a." + this.ID.FieldName + "      , a." + this.Code.FieldName + @"
      , a." + this.Name.FieldName + @"
      , a." + this.ShortName.FieldName + @"
      , a." + this.ShortCode.FieldName + @"
      , a." + this.ParentID.FieldName + @"
      , b." + this.Code.FieldName + " as " + this.ParentCode.FieldName + @"
      , b." + this.Name.FieldName + " as " + this.ParentName.FieldName + @"
      , a." + this.Level.FieldName + @"
      ,   " + DistrictLevel.GetEnumCommandText(pt, "a." + this.Level.FieldName, this.LevelName.FieldName) + @"
      , a." + this.Flag.FieldName + @"
      ,   " + DistrictFlag.GetEnumCommandText(pt, "a." + this.Flag.FieldName, this.FlagName.FieldName);
            // Oracle gets the (+) outer-join syntax and other providers an ANSI LEFT OUTER JOIN;
            // either way, a district without a parent stays in the result with null parent code
            // and name.
            switch (pt)
            {
                case Provider.DataType.Oracle:
                    CmdText = CmdText + " from " + this.TableName + @" a 
    , " + this.TableName + @" b 
 where a." + this.ParentID.FieldName + " = b." + this.ID.FieldName + @"(+)
";
                    break;
                default:
                    CmdText = CmdText + " from " + this.TableName + @" a 
      Left outer join " + this.TableName + @" b 
      on a." + this.ParentID.FieldName + " = b." + this.ID.FieldName;
                    break;
            }
            // The whole result is ordered by district code, whichever join form was used.
            CmdText = CmdText + " order by a." + this.Code.FieldName;
            return CmdText;
        }
        //取得指定上级ID的区划的SQL语句;
        public string GetCommandText(Provider.DataType pt, int AParentID)
        {
            string SubCmd;
            SubCmd = this.GetCommandText(pt);
            // A parent ID of 0 selects root districts, those whose ParentID is NULL, matching
            // Insert and Update, which store 0 as NULL. For example, AParentID 15 gives "... where
            // F_ParentID = 15".
            if (AParentID == 0)
            {
                return " select * from ( " + SubCmd + " ) where " + this.ParentID.FieldName + " is null";
            }
            return " select * from ( " + SubCmd + " ) where " + this.ParentID.FieldName + " = " + AParentID.ToString();
        }
        //取得指定上级代码的区划的SQL语句;
        public string GetCommandText(Provider.DataType pt, string ParentCode, int ParentLevel)
        {
            string SubCmd;
            SubCmd = this.GetCommandText(pt);
            // A negative level means no filter, and the full base query comes back.
            if (ParentLevel < 0)
            {
                return SubCmd;
            }
            string ParentCode_;
            // The prefix is the first ParentLevel*2 characters of the code. For example,
            // ParentCode "320105" at level 2 gives prefix "3201", which matches every code
            // starting with "3201" except "320105" itself. Level 0 gives an empty prefix and
            // therefore every district except ParentCode. A level whose doubled value exceeds the
            // code length makes Substring throw ArgumentOutOfRangeException. Single quotes are
            // doubled so the value fits inside the SQL literal.
            ParentCode_ = ParentCode.Substring(0, ParentLevel * 2).Replace("'", "''");
            return " select * from ( " + SubCmd + " )  where " + this.Code.FieldName + " like '" + ParentCode_ +"%'" + " " + " and " + this.Code.FieldName + " <> '" + ParentCode.Replace("'", "''") +"'";
        }
        //指定ID的区划的SQL语句;
        public string GetCommandTextByID(Provider.DataType pt, int AID)
        {
            string SubCmd;
            SubCmd = this.GetCommandText(pt);
            // AID 0 does not look for ID 0; like the parent-ID overload, it returns the root
            // districts.
            if (AID == 0)
            {
                return " select * from ( " + SubCmd + " ) where " + this.ParentID.FieldName + " is null ";
            }
            return " select * from ( " + SubCmd + " )  where " + this.ID.FieldName + " = " + AID.ToString();
        }
        //指定区县代码对应的项目区域;
        public string GetCommandTextByCounty(Provider.DataType pt, int AAdminDistrictLevel, string AAdminDistrictCode)
        {
            string AreaCode;
            // Uses the same prefix rule as the ParentCode overload: level 1 with code "320105"
            // keeps "32", and the query returns county-level districts whose code starts with it.
            // Unlike the base query, it has no parent join, so ParentCode and ParentName are
            // absent.
            AreaCode = AAdminDistrictCode.Substring(0, AAdminDistrictLevel * 2).Replace("'", "''");
            return " select a." + this.ID.FieldName + "      , a." + this.Code.FieldName + @"
      , a." + this.Name.FieldName + @"
      , a." + this.ShortName.FieldName + @"
      , a." + this.ShortCode.FieldName + @"
      , a." + this.ParentID.FieldName + @"
      , a." + this.Level.FieldName + @"
      ,   " + DistrictLevel.GetEnumCommandText(pt, "a." + this.Level.FieldName, this.LevelName.FieldName) + @"
      , a." + this.Flag.FieldName + @"
      ,   " + DistrictFlag.GetEnumCommandText(pt, "a." + this.Flag.FieldName, this.FlagName.FieldName) + @"
 from " + this.TableName + @" a 
 where a." + this.Code.FieldName + " like '" + AreaCode + @"%'
   and a." + this.Level.FieldName + " = " + (int)DistrictLevel.DataType.County + @"
 order by a." + this.Code.FieldName;
        }
        //取得指定市级ID下的所有区县的信息;
        public string GetCommandTextByCityID(int ACityID)
        {
            // Returns only the ID and ShortName of county-level districts whose parent is ACityID;
            // no provider variant is needed because it uses no enum text.
            return " select " + this.ID.FieldName + "      , " + this.ShortName.FieldName + @" from " + this.TableName + @" where " + this.ParentID.FieldName + " = " + ACityID + " and " + this.Level.FieldName + " = " + ((int)DistrictLevel.DataType.County).ToString() + " order by " + this.Code.FieldName;
        }
        //指定区县代码对应的项目区域;
        public string GetCommandTextByCounty(int AAdminDistrictLevel, string AAdminDistrictCode)
        {
            string AreaCode;
            // Provider-free twin of the other GetCommandTextByCounty: it applies the same prefix
            // and county filter but does not compute LevelName or FlagName.
            AreaCode = AAdminDistrictCode.Substring(0, AAdminDistrictLevel * 2).Replace("'", "''");
            return " select a." + this.ID.FieldName
                 + "      , a." + this.Code.FieldName
                 + "      , a." + this.Name.FieldName
                 + "      , a." + this.ShortName.FieldName
                 + "      , a." + this.ShortCode.FieldName
                 + "      , a." + this.ParentID.FieldName
                 + "      , a." + this.Level.FieldName
                 + "      , a." + this.Flag.FieldName + " from " + this.TableName + @" a  where a." + this.Code.FieldName + " like '" + AreaCode + @"%'
   and a." + this.Level.FieldName + " = " + (int)DistrictLevel.DataType.County + @"
 order by a." + this.Code.FieldName;
        }
        //取得指定标志的区划SQL命令;
        public string GetCommandText_ByAdministration()
        {
            // Selects districts whose flag equals DistrictFlag.DataType.Local, ordered by code;
            // GetAdministrationInfo uses the first of them.
            return " select a." + this.ID.FieldName
                 + "      , a." + this.Code.FieldName
                 + "      , a." + this.Name.FieldName
                 + "      , a." + this.ShortName.FieldName
                 + "      , a." + this.ShortCode.FieldName
                 + "      , a." + this.ParentID.FieldName
                 + "      , a." + this.Level.FieldName
                 + "      , a." + this.Flag.FieldName + " from " + this.TableName + @" a  where a." + this.Flag.FieldName + " = " + (int)DistrictFlag.DataType.Local + " order by a." + this.Code.FieldName;
        }
        //取得指定标志的区划SQL命令;
        public string GetCommandText_ByRoot()
        {
            // Root districts are those with a NULL ParentID; GetRootInfo uses the first one by
            // code.
            return " select a." + this.ID.FieldName
                 + "      , a." + this.Code.FieldName
                 + "      , a." + this.Name.FieldName
                 + "      , a." + this.ShortName.FieldName
                 + "      , a." + this.ShortCode.FieldName
                 + "      , a." + this.ParentID.FieldName
                 + "      , a." + this.Level.FieldName
                 + "      , a." + this.Flag.FieldName + " from " + this.TableName + @" a  where a." + this.ParentID.FieldName + " is null  order by a." + this.Code.FieldName;
        }
        //插入;
        public int Insert(WSConnection Connection, string ACode, string AName, string AShortName, string AShortCode, int AParentID, int ALevel, int AFlag)
        {
            // A parent ID of 0 is sent as null, so the row's ParentID is stored empty, which is
            // what the root queries test with "is null".
            object oParentID = (AParentID == 0) ? null : (object)AParentID;
            return this.Insert(Connection, ACode, AName, AShortName, AShortCode, oParentID, ALevel, AFlag);
        }
        //更新;
        public void Update(WSConnection Connection, object KeyValue, string ACode, string AName, string AShortName, string AShortCode, int AParentID, int ALevel, int AFlag)
        {
            // Applies the same 0-to-null mapping as Insert to the row identified by KeyValue.
            object oParentID = (AParentID == 0) ? null : (object)AParentID;
            this.Update(Connection, KeyValue, ACode, AName, AShortName, AShortCode, oParentID, ALevel, AFlag);
        }
        //通过ID取得行政区函代码;
        [Obsolete("请使用多态函数 GetCodeByID(Database.WSConnection Connection, int AID, bool ThrowError = true)", true)]
        public string GetCodeByID(WDOleDbConnection Connection, int AID, bool ThrowError = true)
        {
            object oValue;
            oValue = Connection.GetFieldValue(this.TableName, this.Code.FieldName, this.ID.FieldName, AID);
            if (oValue == null)
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("未找到ID值为[{0}]的区划数据！", AID));
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return oValue.ToString();
            }
        }
        //通过ID取得行政区函代码;
        public string GetCodeByID(WSConnection Connection, int AID, bool ThrowError = true)
        {
            object oValue;
            // Reads the Code column of the row whose ID equals AID. A null result means no row: it
            // either throws or, with ThrowError false, returns an empty string.
            oValue = Connection.GetFieldValue(this.TableName, this.Code.FieldName, this.ID.FieldName, AID);
            if (oValue == null)
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("未找到ID值为[{0}]的区划数据！", AID));
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return oValue.ToString();
            }
        }
        //通过ID取得行政区函代码;
        [Obsolete("请使用多态函数 GetCodeByID(Database.WSConnection Connection, int AID, bool ThrowError = true)", true)]
        public string GetCodeByID(System.Data.OleDb.OleDbConnection Connection, int AID, bool ThrowError = true)
        {
            object oValue;
            // Raw OLE DB variant routed through DatabaseUtils.GetFieldValue, with the same null
            // handling.
            oValue = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.Code.FieldName, this.ID.FieldName, AID);
            if (oValue == null)
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("未找到ID值为[{0}]的区划数据！", AID));
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return oValue.ToString();
            }
        }
        //通过函代取得ID值;
        [Obsolete("请使用多态函数 GetIDByCode(Database.WSConnection Connection, string ACode, bool throwError = true)", true)]
        public Int32 GetIDByCode(WDOleDbConnection Connection, string ACode, bool throwError = true)
        {
            object oValue;
            // Unlike the WSConnection overload, this one throws on a missing code whatever
            // throwError says.
            oValue = Connection.GetFieldValue(this.TableName, this.ID.FieldName, this.Code.FieldName, ACode);
            if (oValue == null)
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, this.TableProps.DisplayName));
            }
            else
            {
                return Convert.ToInt32(oValue.ToString());
            }
        }
        //通过函代取得ID值;
        public Int32 GetIDByCode(WSConnection Connection, string ACode, bool throwError = true)
        {
            object oValue;
            // Reads the ID of the row whose code is ACode and converts it through its text. With
            // throwError false, a missing code yields 0, the value that Insert, Update and the
            // query builders treat as no parent.
            oValue = Connection.GetFieldValue(this.TableName, this.ID.FieldName, this.Code.FieldName, ACode);
            if (oValue == null)
            {
                if (throwError)
                {
                    throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, this.TableProps.DisplayName));
                }
                return 0;
            }
            else
            {
                return Convert.ToInt32(oValue.ToString());
            }
        }
        //通过函代取得ID值;
        [Obsolete("请使用多态函数 GetIDByCode(Database.WSConnection Connection, string ACode, bool throwError = true)", true)]
        public Int32 GetIDByCode(System.Data.OleDb.OleDbConnection Connection, string ACode, bool throwError = true)
        {
            object oValue;
            // This variant also throws on a missing code regardless of throwError.
            oValue = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.ID.FieldName, this.Code.FieldName, ACode);
            if (oValue == null)
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, this.TableProps.DisplayName));
            }
            else
            {
                return Convert.ToInt32(oValue.ToString());
            }
        }
        //指定区划ID取得区划名称;
        [Obsolete("请使用多态函数 GetNameByID(Database.WSConnection Connection, int AID, bool throwError = true)", true)]
        public string GetNameByID(WDOleDbConnection Connection, int AID, bool throwError = true)
        {
            object oValue;
            oValue = Connection.GetFieldValue(this.TableName, this.Name.FieldName, this.ID.FieldName, AID);
            if (oValue == null)
            {
                if (throwError)
                {
                    throw new Exception(string.Format("ID为{0}的{1}不存在!", AID, this.DisplayName));
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return oValue.ToString();
            }
        }
        //指定区划ID取得区划名称;
        public string GetNameByID(WSConnection Connection, int AID, bool throwError = true)
        {
            object oValue;
            // Name lookup by ID; the error text uses this.DisplayName, while the code lookups use
            // TableProps.DisplayName.
            oValue = Connection.GetFieldValue(this.TableName, this.Name.FieldName, this.ID.FieldName, AID);
            if (oValue == null)
            {
                if (throwError)
                {
                    throw new Exception(string.Format("ID为{0}的{1}不存在!", AID, this.DisplayName));
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return oValue.ToString();
            }
        }
        //指定区划ID取得区划名称;
        [Obsolete("请使用多态函数 GetNameByID(Database.WSConnection Connection, int AID, bool throwError = true)", true)]
        public string GetNameByID(System.Data.OleDb.OleDbConnection Connection, int AID, bool throwError = true)
        {
            object oValue;
            oValue = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.Name.FieldName, this.ID.FieldName, AID);
            if (oValue == null)
            {
                if (throwError)
                {
                    throw new Exception(string.Format("ID为{0}的{1}不存在!", AID, this.DisplayName));
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return oValue.ToString();
            }
        }
        //取得系统标志区划的信息;
        [Obsolete("请使用多态函数 GetAdministrationInfo(Database.WSConnection Connection)", true)]
        public DistrictInfo GetAdministrationInfo(WDOleDbConnection Connection)
        {
            DataTable dtTemp;
            // Obsolete variant that applies the same first-row rule as the WSConnection overload
            // below.
            dtTemp = Connection.GetData(this.GetCommandText_ByAdministration());
            if (dtTemp.Rows.Count > 0)
            {
                return new DistrictInfo(Connection, Convert.ToInt32(dtTemp.Rows[0][this.ID.FieldName].ToString()));
            }
            else
            {
                throw new Exception("未设置系统标志！");
            }
        }
        //取得系统标志区划的信息;
        public DistrictInfo GetAdministrationInfo(WSConnection Connection)
        {
            DataTable dtTemp;
            // Takes the first Local-flagged row, the lowest code, and passes its ID and the same
            // connection to DistrictInfo. With no flagged row it throws, so callers never receive
            // an empty result.
            dtTemp = Connection.GetData(this.GetCommandText_ByAdministration());
            if (dtTemp.Rows.Count > 0)
            {
                return new DistrictInfo(Connection, Convert.ToInt32(dtTemp.Rows[0][this.ID.FieldName].ToString()));
            }
            else
            {
                throw new Exception("未设置系统标志！");
            }
        }
        //取得系统标志区划的信息;
        [Obsolete("请使用多态函数 GetAdministrationInfo(Database.WSConnection Connection)", true)]
        public DistrictInfo GetAdministrationInfo(System.Data.OleDb.OleDbConnection Connection)
        {
        	// Raw OLE DB variant of the same lookup, routed through DatabaseUtils.GetData.
        	DataTable dtTemp = DatabaseUtils.GetData(Connection,this.GetCommandText_ByAdministration());
        	if(dtTemp.Rows.Count>0){
            	return new DistrictInfo(Connection,Convert.ToInt32(dtTemp.Rows[0][this.ID.FieldName].ToString()));
            }else{
            	throw new Exception("未设置系统标志！");
            }        	
        }
        //取得根区划的信息;
        [Obsolete("请使用多态函数 GetRootInfo(Database.WSConnection Connection)", true)]
        public DistrictInfo GetRootInfo(WDOleDbConnection Connection)
        {
            DataTable dtTemp;
            dtTemp = Connection.GetData(this.GetCommandText_ByRoot());
            if (dtTemp.Rows.Count > 0)
            {
                return new DistrictInfo(Connection, Convert.ToInt32(dtTemp.Rows[0][this.ID.FieldName].ToString()));
            }
            else
            {
                throw new Exception("无任何行政区划数据！");
            }
        }
        //取得根区划的信息;
        public DistrictInfo GetRootInfo(WSConnection Connection)
        {
            DataTable dtTemp;
            // Follows the same pattern for roots: the first NULL-parent district by code. An empty
            // table, or one where every row has a parent, throws.
            dtTemp = Connection.GetData(this.GetCommandText_ByRoot());
            if (dtTemp.Rows.Count > 0)
            {
                return new DistrictInfo(Connection, Convert.ToInt32(dtTemp.Rows[0][this.ID.FieldName].ToString()));
            }
            else
            {
                throw new Exception("无任何行政区划数据！");
            }
        }
        //取得根区划的信息;
        [Obsolete("请使用多态函数 GetRootInfo(Database.WSConnection Connection)", true)]
        public DistrictInfo GetRootInfo(System.Data.OleDb.OleDbConnection Connection)
        {
        	// Raw OLE DB variant of the root lookup, routed through DatabaseUtils.GetData.
        	DataTable dtTemp = DatabaseUtils.GetData(Connection,this.GetCommandText_ByRoot());
        	if(dtTemp.Rows.Count>0){
            	return new DistrictInfo(Connection,Convert.ToInt32(dtTemp.Rows[0][this.ID.FieldName].ToString()));
            }else{
            	throw new Exception("无任何行政区划数据！");
            }        	
        }      
    }
}
