/*
 * Maps the delegation member table: it declares the table's columns, builds SQL text for reading
 * member rows and routes writes and workflow steps through the base table class under grant codes.
 * DoCreate is the only place the FieldParam fields are assigned, so every property and query
 * builder here depends on it having run first. GetCommandText and GetCommandText_ByGameID build
 * the full joined select. The grant, applicant and approver variants wrap one of those two as a
 * derived table and add filters around it. Inserts, updates and state changes pass positional
 * value arrays or an event name plus a key to the base Insert, Update and Execute calls, and three
 * GetGameIDByID overloads read a single column by row ID.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;
using Synelix.Database;
using static Synelix.Database.Provider;
using Synelix.Framework;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// Column definitions come from the FieldParam list built in DoCreate. The ID column used in
    /// the queries is not declared here and is reached through the base class.
    /// </summary>
    public class DelegationMemberIntf : TableIntf, IDelegationMember
    {
        /// <summary>
        /// Each FieldParam below is null until DoCreate assigns it. The trailing comments give the
        /// same captions that DoCreate passes to FieldParams.Add.
        /// </summary>
        private FieldParam FGameID; //赛事ID
        private FieldParam FCode; //身份证号
        private FieldParam FName; //姓名
        private FieldParam FGender; //性别值
        private FieldParam FGenderName; //性别
        private FieldParam FBirthday; //出生日期
        private FieldParam FNationID; //民族ID
        private FieldParam FNationName; //民族
        private FieldParam FGrantDept; //发证机关
        private FieldParam FAddress; //住址
        private FieldParam FLink; //联系电话
        private FieldParam FDelegationID; //代表团ID
        private FieldParam FDelegationName; //代表团
        private FieldParam FMemberTypeID; //职务ID
        private FieldParam FMemberTypeName; //职务
        private FieldParam FIDPhoto; //身份证照片
        private FieldParam FPhoto; //注册照片
        private FieldParam FDescription; //备注
        private FieldParam FState; //状态值
        private FieldParam FStateName; //状态
        private FieldParam FApplyOperatorID; //申请人ID
        private FieldParam FApproveOperatorID; //审核人ID
        private FieldParam FApplyOperatorName; //申请人
        private FieldParam FApproveOperatorName; //审核人
        
        /// <summary>
        /// Callers and the SQL builders below read these read-only accessors and use their
        /// FieldName, so a column is renamed in one place, DoCreate, rather than in each query.
        /// </summary>
        public FieldParam GameID
        {
            get
            {
                return FGameID;
            }
        }
        
        public FieldParam Code
        {
            get
            {
                return FCode;
            }
        }
        
        public FieldParam Name
        {
            get
            {
                return FName;
            }
        }
        
        public FieldParam Gender
        {
            get
            {
                return FGender;
            }
        }
        
        public FieldParam GenderName
        {
            get
            {
                return FGenderName;
            }
        }
        
        public FieldParam Birthday
        {
            get
            {
                return FBirthday;
            }
        }
        
        public FieldParam NationID
        {
            get
            {
                return FNationID;
            }
        }
        
        public FieldParam NationName
        {
            get
            {
                return FNationName;
            }
        }
        
        public FieldParam GrantDept
        {
            get
            {
                return FGrantDept;
            }
        }
        
        public FieldParam Address
        {
            get
            {
                return FAddress;
            }
        }
        
        public FieldParam Link
        {
            get
            {
                return FLink;
            }
        }
        
        public FieldParam DelegationID
        {
            get
            {
                return FDelegationID;
            }
        }
        
        public FieldParam DelegationName
        {
            get
            {
                return FDelegationName;
            }
        }
        
        public FieldParam MemberTypeID
        {
            get
            {
                return FMemberTypeID;
            }
        }
        
        public FieldParam MemberTypeName
        {
            get
            {
                return FMemberTypeName;
            }
        }
        
        public FieldParam IDPhoto
        {
            get
            {
                return FIDPhoto;
            }
        }
        
        public FieldParam Photo
        {
            get
            {
                return FPhoto;
            }
        }
        
        public FieldParam Description
        {
            get
            {
                return FDescription;
            }
        }
        
        public FieldParam State
        {
            get
            {
                return FState;
            }
        }
        
        public FieldParam StateName
        {
            get
            {
                return FStateName;
            }
        }
        
        public FieldParam ApplyOperatorID
        {
            get
            {
                return FApplyOperatorID;
            }
        }
        
        public FieldParam ApplyOperatorName
        {
            get
            {
                return FApplyOperatorName;
            }
        }
        
        public FieldParam ApproveOperatorID
        {
            get
            {
                return FApproveOperatorID;
            }
        }
        
        public FieldParam ApproveOperatorName
        {
            get
            {
                return FApproveOperatorName;
            }
        }
        
        /// <summary>
        /// Registers all 24 columns and the table properties. Every FieldName used later comes from
        /// the names given here, so a column added here does not show up in the queries until it is
        /// also added to the select lists.
        /// </summary>
        protected override void DoCreate()
        {
            // The base setup runs before this table's columns are added to FieldParams.
            base.DoCreate();
            // Each call passes the column name, its CLR type, two numbers and a caption. The
            // numbers vary by column, for example 18 and 18 for F_Code and 40 and 8 for F_Name.
            FGameID = FieldParams.Add("F_GameID", typeof(Int32), 0, "赛事ID", 0);
            FCode = FieldParams.Add("F_Code", typeof(string), 18, "身份证号", 18);
            FName = FieldParams.Add("F_Name", typeof(string), 40, "姓名", 8);
            FGender = FieldParams.Add("F_Gender", typeof(Int32), 0, "性别值", 0);
            FGenderName = FieldParams.Add("F_GenderName", typeof(string), 0, "性别", 4);
            FBirthday = FieldParams.Add("F_Birthday", typeof(string), 0, "出生日期", 10);
            FNationID = FieldParams.Add("F_NationID", typeof(Int32), 0, "民族ID", 0);
            FNationName = FieldParams.Add("F_NationName", typeof(string), 0, "民族", 4);
            FGrantDept = FieldParams.Add("F_GrantDept", typeof(string), 40, "发证机关", 40);
            FAddress = FieldParams.Add("F_Address", typeof(string), 0, "住址", 0);
            FLink = FieldParams.Add("F_Link", typeof(string), 0, "联系电话", 0);
            FDelegationID = FieldParams.Add("F_DelegationID", typeof(Int32), 0, "代表团ID", 0);
            FDelegationName = FieldParams.Add("F_DelegationName", typeof(string), 0, "代表团", 8);
            FMemberTypeID = FieldParams.Add("F_MemberTypeID", typeof(Int32), 0, "职务ID", 0);
            FMemberTypeName = FieldParams.Add("F_MemberTypeName", typeof(string), 0, "职务", 8);
            // Both photo columns are typed as Object. Neither they nor F_GameID appears in the
            // select lists below, so query results carry no image data or game ID, even though
            // GameID is used as a filter.
            FIDPhoto = FieldParams.Add("F_IDPhoto", typeof(Object), 0, "身份证照片", 0);
            FPhoto = FieldParams.Add("F_Photo", typeof(Object), 0, "注册照片", 0);
            FDescription = FieldParams.Add("F_Description", typeof(string), 8, "备注", 8);
            FState = FieldParams.Add("F_State", typeof(Int32), 0, "状态值", 0);
            FStateName = FieldParams.Add("F_StateName", typeof(string), 0, "状态", 6);
            FApplyOperatorID = FieldParams.Add("F_ApplyOperatorID", typeof(Int32), 0, "申请人ID", 0);
            FApproveOperatorID = FieldParams.Add("F_ApproveOperatorID", typeof(Int32), 0, "审核人ID", 0);
            FApplyOperatorName = FieldParams.Add("F_ApplyOperatorName", typeof(string), 0, "申请人", 8);
            FApproveOperatorName = FieldParams.Add("F_ApproveOperatorName", typeof(string), 0, "审核人", 8);
            // Besides the display name and table name, this sets the default grant code to the
            // apply grant and names insert, update and delete events that follow the same
            // DelegationMember_ pattern as the Execute calls below.
            TableProps.DisplayName = "团部人员";
            TableProps.TableName = "T_DelegationMember";
            TableProps.GrantCode = GameEntryIntf.GrantCode.DelegationMember_Apply;
            TableProps.InsertEvent = "DelegationMember_Insert";
            TableProps.UpdateEvent = "DelegationMember_Update";
            TableProps.DeleteEvent = "DelegationMember_Delete";
        }
        
        /// <summary>
        /// Builds one select over five tables joined in the where clause. A member row is returned
        /// only if its nation, delegation, applying operator and member type all have matching
        /// rows; if any of them is missing, the row drops out of every query built on this one. The
        /// approver name comes from a correlated subquery instead, so a member with no approver
        /// still appears, with a null ApproveOperatorName.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            // GenderName and StateName are not stored values here. They are expressions produced
            // by GetEnumCommandText from the integer column for the given DataType pt, so the same
            // query text can differ between database types. Rows are ordered by F_Code.
            return @" select a." + ID.FieldName + @"
      , a." + Code.FieldName + @"
      , a." + Name.FieldName + @"
      , a." + Gender.FieldName + @"
      , " + GenderType.GetEnumCommandText(pt, @"a." + Gender.FieldName, GenderName.FieldName) + @"
      , a." + Birthday.FieldName + @"
      , a." + NationID.FieldName + @"
      , b." + FoundationIntf.Nation.Name.FieldName + @" as " + NationName.FieldName + @"
      , a." + GrantDept.FieldName + @"
      , a." + Address.FieldName + @"
      , a." + Link.FieldName + @"
      , a." + DelegationID.FieldName + @"
      , c." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName + @"
      , a." + MemberTypeID.FieldName + @"
      , e." + FoundationIntf.MemberType.Name.FieldName + @" as " + MemberTypeName.FieldName + @"
      , a." + Description.FieldName + @"
      , a." + State.FieldName + @"
      , " + Synelix.Framework.DataFlowState2.GetEnumCommandText(pt, @"a." + State.FieldName, StateName.FieldName) + @"
      , a." + ApplyOperatorID.FieldName + @"
      , d." + Synelix.Database.SecurityIntf.Operator.Name.FieldName + @" as " + ApplyOperatorName.FieldName + @"
      , a." + ApproveOperatorID.FieldName + @"
      ,       (select x." + SecurityIntf.Operator.Name.FieldName + @"
               from " + SecurityIntf.Operator.TableName + @" x
                where a." + ApproveOperatorID.FieldName + @" = x." + SecurityIntf.Operator.ID.FieldName + @"
              ) as " + ApproveOperatorName.FieldName + @"
 from     " + TableName + @" a
         , " + FoundationIntf.Nation.TableName + @" b
         , " + GameManageIntf.Delegation.TableName + @" c
         , " + SecurityIntf.Operator.TableName + @" d
         , " + FoundationIntf.MemberType.TableName + @" e
 where  a." + NationID.FieldName + @" = b." + FoundationIntf.Nation.ID.FieldName + @"
   and a." + DelegationID.FieldName + @" = c." + GameManageIntf.Delegation.ID.FieldName + @"
   and a." + ApplyOperatorID.FieldName + @" = d." + SecurityIntf.Operator.ID.FieldName + @"
   and a." + MemberTypeID.FieldName + @" = e." + FoundationIntf.MemberType.ID.FieldName + @"
 order by a." + Code.FieldName;
        }
        
        /// <summary>
        /// Repeats the GetCommandText select and adds a single game filter before the order by. The
        /// column list and joins are written out twice, so a change to one must be copied to the
        /// other, because the wrapping methods below use either one.
        /// </summary>
        public string GetCommandText_ByGameID(DataType pt, int AGameID)
        {
            // AGameID is concatenated as an integer literal. For AGameID 7 the tail reads "and
            // a.F_GameID = 7 order by a.F_Code".
            return @" select a." + ID.FieldName + @"
      , a." + Code.FieldName + @"
      , a." + Name.FieldName + @"
      , a." + Gender.FieldName + @"
      , " + GenderType.GetEnumCommandText(pt, @"a." + Gender.FieldName, GenderName.FieldName) + @"
      , a." + Birthday.FieldName + @"
      , a." + NationID.FieldName + @"
      , b." + FoundationIntf.Nation.Name.FieldName + @" as " + NationName.FieldName + @"
      , a." + GrantDept.FieldName + @"
      , a." + Address.FieldName + @"
      , a." + Link.FieldName + @"
      , a." + DelegationID.FieldName + @"
      , c." + GameManageIntf.Delegation.ShortName.FieldName + @" as " + DelegationName.FieldName + @"
      , a." + MemberTypeID.FieldName + @"
      , e." + FoundationIntf.MemberType.Name.FieldName + @" as " + MemberTypeName.FieldName + @"
      , a." + Description.FieldName + @"
      , a." + State.FieldName + @"
      , " + Synelix.Framework.DataFlowState2.GetEnumCommandText(pt, @"a." + State.FieldName, StateName.FieldName) + @"
      , a." + ApplyOperatorID.FieldName + @"
      , d." + Synelix.Database.SecurityIntf.Operator.Name.FieldName + @" as " + ApplyOperatorName.FieldName + @"
      , a." + ApproveOperatorID.FieldName + @"
      ,       (select x." + SecurityIntf.Operator.Name.FieldName + @"
               from " + SecurityIntf.Operator.TableName + @" x
                where a." + ApproveOperatorID.FieldName + @" = x." + SecurityIntf.Operator.ID.FieldName + @"
              ) as " + ApproveOperatorName.FieldName + @"
 from     " + TableName + @" a
         , " + FoundationIntf.Nation.TableName + @" b
         , " + GameManageIntf.Delegation.TableName + @" c
         , " + SecurityIntf.Operator.TableName + @" d
         , " + FoundationIntf.MemberType.TableName + @" e
 where  a." + NationID.FieldName + @" = b." + FoundationIntf.Nation.ID.FieldName + @"
   and a." + DelegationID.FieldName + @" = c." + GameManageIntf.Delegation.ID.FieldName + @"
   and a." + ApplyOperatorID.FieldName + @" = d." + SecurityIntf.Operator.ID.FieldName + @"
   and a." + MemberTypeID.FieldName + @" = e." + FoundationIntf.MemberType.ID.FieldName + @"
   and a." + GameID.FieldName + @" = " + AGameID + @" order by a." + Code.FieldName;
        }
        
        /// <summary>
        /// Limits the full member query to delegations that the delegation query returns for
        /// AOperatorID, by joining the two as derived tables a and b on the delegation ID. Only a's
        /// columns are returned. If b lists the same delegation twice, each of its members appears
        /// twice.
        /// </summary>
        public string GetCommandText_ByGrant(DataType pt, int AOperatorID)
        {
            string LDelegationSql = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetCommandText_ByGrant(AOperatorID);
            return @" select a.*  from ( " + GetCommandText(pt) + @") a
     , (" + LDelegationSql + @") b
  where a." + DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName;
        }
        
        /// <summary>
        /// Passes AGameID to both sides, so the member rows and the permitted delegations are each
        /// limited to that game before they are joined.
        /// </summary>
        public string GetCommandText_ByGrant_ByGameID(DataType pt, int AOperatorID, int AGameID)
        {
            string LDelegationSql = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(AOperatorID, AGameID);
            return @" select a.*  from ( " + GetCommandText_ByGameID(pt, AGameID) + @") a
     , (" + LDelegationSql + @") b
  where a." + DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName;
        }
        
        /// <summary>
        /// Adds a state filter to the grant-limited query. The enum value is cast to its underlying
        /// integer and written as a literal compared with the stored F_State column, not with the
        /// StateName text.
        /// </summary>
        public string GetCommandText_ByGrant_ByState(DataType pt, int AOperatorID, DataFlowState2.DataType st)
        {
            string LDelegationSql = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetCommandText_ByGrant(AOperatorID);
            return @" select a.*  from ( " + GetCommandText(pt) + @") a
     , (" + LDelegationSql + @") b
  where a." + DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName + @"
   and a." + State.FieldName + @" = " + (int)(st);
        }
        
        /// <summary>
        /// Combines the game, grant and state filters. The game is applied inside both derived
        /// tables, and the state is applied on the outer join.
        /// </summary>
        public string GetCommandText_ByGrant_ByState_ByGameID(DataType pt, int AOperatorID, DataFlowState2.DataType st, int AGameID)
        {
            string LDelegationSql = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(AOperatorID, AGameID);
            return @" select a.*  from ( " + GetCommandText_ByGameID(pt, AGameID) + @") a
     , (" + LDelegationSql + @") b
  where a." + DelegationID.FieldName + @" = b." + GameManageIntf.Delegation.ID.FieldName + @"
   and a." + State.FieldName + @" = " + (int)(st);
        }
        
        /// <summary>
        /// Filters the full query by applicant. The outer where uses bare column names because the
        /// inner select exposes each column under its own FieldName. The derived table has no alias
        /// after the closing parenthesis.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID(DataType pt, int AOperatorID)
        {
            return @" select * from ( " + GetCommandText(pt) + @")  where " + ApplyOperatorID.FieldName + @" = " + AOperatorID;
        }
        
        /// <summary>
        /// Same applicant filter, applied to the game-limited query. For operator 5 and game 7, the
        /// inner query keeps game 7 and the outer where keeps F_ApplyOperatorID = 5.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID_ByGameID(DataType pt, int AOperatorID, int AGameID)
        {
            return @" select * from ( " + GetCommandText_ByGameID(pt, AGameID) + @")  where " + ApplyOperatorID.FieldName + @" = " + AOperatorID;
        }
        
        /// <summary>
        /// Filters on both applicant and state. The state enum is written as its integer value, as
        /// in the grant variants.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID_ByState(DataType pt, int AOperatorID, DataFlowState2.DataType st)
        {
            return @" select * from ( " + GetCommandText(pt) + @")  where " + ApplyOperatorID.FieldName + @" = " + AOperatorID + @"
   and " + State.FieldName + @" = " + (int)(st);
        }
        
        /// <summary>
        /// Applicant and state filters over the game-limited query. The game filter is applied
        /// inside, and the other two are applied outside.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID_ByState_ByGameID(DataType pt, int AOperatorID, DataFlowState2.DataType st, int AGameID)
        {
            return @" select * from ( " + GetCommandText_ByGameID(pt, AGameID) + @")  where " + ApplyOperatorID.FieldName + @" = " + AOperatorID + @"
   and " + State.FieldName + @" = " + (int)(st);
        }
        
        /// <summary>
        /// Filters by approver ID. Rows whose F_ApproveOperatorID is null never satisfy the
        /// equality, so members not yet handled by any approver are excluded.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID(DataType pt, int AOperatorID)
        {
            return @" select * from ( " + GetCommandText(pt) + @")  where " + ApproveOperatorID.FieldName + @" = " + AOperatorID;
        }
        
        /// <summary>
        /// Approver filter applied to the game-limited query.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID_ByGameID(DataType pt, int AOperatorID, int AGameID)
        {
            return @" select * from ( " + GetCommandText_ByGameID(pt, AGameID) + @")  where " + ApproveOperatorID.FieldName + @" = " + AOperatorID;
        }
        
        /// <summary>
        /// Approver and state filters over the full query.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID_ByState(DataType pt, int AOperatorID, DataFlowState2.DataType st)
        {
            return @" select * from ( " + GetCommandText(pt) + @")  where " + ApproveOperatorID.FieldName + @" = " + AOperatorID + @"
   and " + State.FieldName + @" = " + (int)(st);
        }
        
        /// <summary>
        /// Approver, state and game filters. The game filter is applied inside
        /// GetCommandText_ByGameID, and the approver and state filters are applied on the outer
        /// select.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID_ByState_ByGameID(DataType pt, int AOperatorID, DataFlowState2.DataType st, int AGameID)
        {
            return @" select * from ( " + GetCommandText_ByGameID(pt, AGameID) + @")  where " + ApproveOperatorID.FieldName + @" = " + AOperatorID + @"
   and " + State.FieldName + @" = " + (int)(st);
        }
        
        /// <summary>
        /// Passes a 14-value positional array with no game ID under the apply grant. The value
        /// order must match the order the base Insert expects, and the returned Int32 comes from
        /// that base call.
        /// </summary>
        public Int32 Insert(WSConnection Connection, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept, string AAddress, string ALink, int ADelegationID, int AMemberTypeID, string ADescription, int AApplyOperatorID, Object AIDPhoto, Object APhoto)
        {
            return Insert(Connection, GameEntryIntf.GrantCode.DelegationMember_Apply, new Object[]{ACode, AName, AGender, ABirthday, ANationID, AGrantDept, AAddress, ALink, ADelegationID, AMemberTypeID, ADescription, AApplyOperatorID, AIDPhoto, APhoto});
        }
        
        /// <summary>
        /// Same as the overload above, but the array has 15 values with AGameID first, ahead of
        /// ACode. Swapping the two overloads' arrays would shift every value by one position.
        /// </summary>
        public Int32 Insert(WSConnection Connection, int AGameID, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept, string AAddress, string ALink, int ADelegationID, int AMemberTypeID, string ADescription, int AApplyOperatorID, Object AIDPhoto, Object APhoto)
        {
            return Insert(Connection, GameEntryIntf.GrantCode.DelegationMember_Apply, new Object[]{AGameID, ACode, AName, AGender, ABirthday, ANationID, AGrantDept, AAddress, ALink, ADelegationID, AMemberTypeID, ADescription, AApplyOperatorID, AIDPhoto, APhoto});
        }
        
        /// <summary>
        /// The key value comes first, followed by the editable fields. The array carries no game ID
        /// and no applicant, so this overload passes nothing for those two columns.
        /// </summary>
        public void Update(WSConnection Connection, Object KeyValue, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept, string AAddress, string ALink, int ADelegationID, int AMemberTypeID, string ADescription, Object AIDPhoto, Object APhoto)
        {
            Update(Connection, GameEntryIntf.GrantCode.DelegationMember_Apply, new Object[]{KeyValue, ACode, AName, AGender, ABirthday, ANationID, AGrantDept, AAddress, ALink, ADelegationID, AMemberTypeID, ADescription, AIDPhoto, APhoto});
        }
        
        /// <summary>
        /// Runs the named event with only the row key under the apply grant. The event name is the
        /// only thing that tells ApplyRefer apart from ApplyTakeBack.
        /// </summary>
        public void ApplyRefer(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "DelegationMember_ApplyRefer", GameEntryIntf.GrantCode.DelegationMember_Apply, KeyValue);
        }
        
        /// <summary>
        /// Uses the same apply grant and key-only call as ApplyRefer, with a different event name.
        /// </summary>
        public void ApplyTakeBack(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "DelegationMember_ApplyTakeBack", GameEntryIntf.GrantCode.DelegationMember_Apply, KeyValue);
        }
        
        /// <summary>
        /// The four audit steps, starting here, use the audit grant instead of the apply grant.
        /// Callers therefore need that grant even though the calls take the same arguments as the
        /// apply steps.
        /// </summary>
        public void AuditReceipt(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "DelegationMember_AuditReceipt", GameEntryIntf.GrantCode.DelegationMember_Audit, KeyValue);
        }
        
        /// <summary>
        /// Audit-grant event, key only.
        /// </summary>
        public void AuditUntread(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "DelegationMember_AuditUntread", GameEntryIntf.GrantCode.DelegationMember_Audit, KeyValue);
        }
        
        /// <summary>
        /// Audit-grant event, key only.
        /// </summary>
        public void AuditPass(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "DelegationMember_AuditPass", GameEntryIntf.GrantCode.DelegationMember_Audit, KeyValue);
        }
        
        /// <summary>
        /// Audit-grant event, key only.
        /// </summary>
        public void AuditTakeBack(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "DelegationMember_AuditTakeBack", GameEntryIntf.GrantCode.DelegationMember_Audit, KeyValue);
        }
        
        /// <summary>
        /// ClearData, Over and UnOver are checked against the admin grant, the third grant code
        /// used in this class.
        /// </summary>
        public void ClearData(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "DelegationMember_ClearData", GameEntryIntf.GrantCode.DelegationMember_Admin, KeyValue);
        }
        
        /// <summary>
        /// Admin-grant event, key only.
        /// </summary>
        public void Over(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "DelegationMember_Over", GameEntryIntf.GrantCode.DelegationMember_Admin, KeyValue);
        }
        
        /// <summary>
        /// Admin-grant event, key only.
        /// </summary>
        public void UnOver(WSConnection Connection, Object KeyValue)
        {
            Execute(Connection, "DelegationMember_UnOver", GameEntryIntf.GrantCode.DelegationMember_Admin, KeyValue);
        }
        
        /// <summary>
        /// Reads F_GameID for the row whose ID equals AID, using the WDOleDbConnection's own
        /// lookup. The other two overloads repeat this logic for WSConnection and a plain
        /// OleDbConnection.
        /// </summary>
        public int GetGameIDByID(WDOleDbConnection Connection, int AID)
        {
            object LValue = Connection.GetFieldValue(TableName, GameID.FieldName, ID.FieldName, AID);
            // A null result from the lookup is reported as an exception whose message includes the
            // table's display name. A value is never returned in that case.
            if (object.ReferenceEquals(LValue, null))
            {
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            }
            else
            {
                // The value goes through ToString before Convert, so for a lookup result of 12 the
                // method parses "12" and returns 12.
                return Convert.ToInt32(LValue.ToString());
            }
        }
        
        /// <summary>
        /// Same lookup and checks, done through the WSConnection's GetFieldValue.
        /// </summary>
        public int GetGameIDByID(WSConnection Connection, int AID)
        {
            object LValue = Connection.GetFieldValue(TableName, GameID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(LValue, null))
            {
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            }
            else
            {
                return Convert.ToInt32(LValue.ToString());
            }
        }
        
        /// <summary>
        /// Plain OleDbConnection has no such helper, so the lookup goes through
        /// DatabaseUtils.GetFieldValue with the connection passed in.
        /// </summary>
        public int GetGameIDByID(OleDbConnection Connection, int AID)
        {
            object LValue = DatabaseUtils.GetFieldValue(Connection, TableName, GameID.FieldName, ID.FieldName, AID);
            if (object.ReferenceEquals(LValue, null))
            {
                throw new Exception(string.Format("未找到指定的{0}!", TableProps.DisplayName));
            }
            else
            {
                return Convert.ToInt32(LValue.ToString());
            }
        }
    }
}
