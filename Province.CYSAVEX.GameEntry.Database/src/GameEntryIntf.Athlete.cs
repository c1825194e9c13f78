/*
 * Describes the athlete table to the Synelix table layer and wraps its reads and writes. DoCreate
 * registers each column as a FieldParam and sets the table's name, display name, default grant
 * code and insert, update and delete event names; the property getters only hand out those
 * objects, so they stay null until DoCreate has run. The query methods return SQL text rather than
 * running it: GetCommandText and GetCommandText_ByGameID build the joined base select, and the
 * grant, operator and state variants wrap one of them as a derived table and append conditions.
 * The write methods pack their arguments into positional object arrays and pass them, with a grant
 * code, to the inherited Insert, Update or Execute. The lookup methods fetch one column for one
 * key and throw, or for GetIDByCode optionally return 0, when the lookup yields null.
 */
using System;
using System.Linq;
using Synelix.Framework;
using Synelix.Database;
using System.Data.OleDb;
using static Synelix.Database.Provider;
using Game.Foundation.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// 运动员
    /// </summary>
    public class AthleteIntf : TableIntf, IAthlete
    {
        #region 字段

        #region FGameID
        /// <summary>
        /// Each column object is assigned only in DoCreate and read through the matching property;
        /// every SQL builder below uses those properties' FieldName values, so calling one before
        /// DoCreate has run would dereference null.
        /// </summary>
        private FieldParam FGameID;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam GameID
        {
            // GameID is not part of the select list built by GetCommandText; it is used only as a
            // filter inside GetCommandText_ByGameID and the game-limited registration check, and
            // is read back by GetGameIDByID.
            get { return FGameID; }
        }
        #endregion

        #region FCode
        /// <summary>
        /// Code is the key for GetIDByCode, the sort order of both base queries, and the match
        /// against registered athletes in GetCommandText_UnEntry_ByRegistration.
        /// </summary>
        private FieldParam FCode;

        /// <summary>
        /// Type: String, Length: 18(18)
        /// </summary>
        public FieldParam Code
        {
            get { return FCode; }
        }
        #endregion

        #region FName
        private FieldParam FName;

        /// <summary>
        /// Type: String, Length: 40(8)
        /// </summary>
        public FieldParam Name
        {
            get { return FName; }
        }
        #endregion

        #region FGender
        private FieldParam FGender;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam Gender
        {
            get { return FGender; }
        }
        #endregion

        #region FGenderName
        /// <summary>
        /// In the select lists GenderName is not read from the table; GenderType.GetEnumCommandText
        /// derives it from the integer Gender column.
        /// </summary>
        private FieldParam FGenderName;

        /// <summary>
        /// Type: String, Length: 0(4)
        /// </summary>
        public FieldParam GenderName
        {
            get { return FGenderName; }
        }
        #endregion

        #region FBirthday
        private FieldParam FBirthday;

        /// <summary>
        /// Type: String, Length: 0(10)
        /// </summary>
        public FieldParam Birthday
        {
            get { return FBirthday; }
        }
        #endregion

        #region FNationID
        private FieldParam FNationID;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam NationID
        {
            get { return FNationID; }
        }
        #endregion

        #region FNationName
        /// <summary>
        /// NationName in the queries is the nation table's name column aliased under this field's
        /// name, reached through the inner join on NationID.
        /// </summary>
        private FieldParam FNationName;

        /// <summary>
        /// Type: String, Length: 0(4)
        /// </summary>
        public FieldParam NationName
        {
            get { return FNationName; }
        }
        #endregion

        #region FGrantDept
        private FieldParam FGrantDept;

        /// <summary>
        /// Type: String, Length: 40(40)
        /// </summary>
        public FieldParam GrantDept
        {
            get { return FGrantDept; }
        }
        #endregion

        #region FAddress
        private FieldParam FAddress;

        /// <summary>
        /// Type: String, Length: 0(0)
        /// </summary>
        public FieldParam Address
        {
            get { return FAddress; }
        }
        #endregion

        #region FLink
        private FieldParam FLink;

        /// <summary>
        /// Type: String, Length: 0(0)
        /// </summary>
        public FieldParam Link
        {
            get { return FLink; }
        }
        #endregion

        #region FHeight
        private FieldParam FHeight;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam Height
        {
            get { return FHeight; }
        }
        #endregion

        #region FWeight
        private FieldParam FWeight;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam Weight
        {
            get { return FWeight; }
        }
        #endregion

        #region FCountyID
        /// <summary>
        /// CountyID is turned into CountyName by a correlated subquery on the district table, so an
        /// athlete whose county ID matches no district row still appears, with a null county name.
        /// </summary>
        private FieldParam FCountyID;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam CountyID
        {
            get { return FCountyID; }
        }
        #endregion

        #region FCountyCode
        private FieldParam FCountyCode;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam CountyCode
        {
            get { return FCountyCode; }
        }
        #endregion

        #region FCountyName
        private FieldParam FCountyName;

        /// <summary>
        /// Type: String, Length: 0(8)
        /// </summary>
        public FieldParam CountyName
        {
            get { return FCountyName; }
        }
        #endregion

        #region FRegCode
        private FieldParam FRegCode;

        /// <summary>
        /// Type: String, Length: 20(20)
        /// </summary>
        public FieldParam RegCode
        {
            get { return FRegCode; }
        }
        #endregion

        #region FBone
        /// <summary>
        /// Bone is part of the full insert, update and import arrays and can also be changed on its
        /// own through UpdateBone under the admin grant.
        /// </summary>
        private FieldParam FBone;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam Bone
        {
            get { return FBone; }
        }
        #endregion

        #region FTechRank
        private FieldParam FTechRank;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam TechRank
        {
            get { return FTechRank; }
        }
        #endregion

        #region FTechRankName
        /// <summary>
        /// TechRankName is computed from TechRank by AthleteTechRank.GetEnumCommandText in the
        /// select lists.
        /// </summary>
        private FieldParam FTechRankName;

        /// <summary>
        /// Type: Int, Length: 8
        /// </summary>
        public FieldParam TechRankName
        {
            get { return FTechRankName; }
        }
        #endregion

        #region FDelegationID
        /// <summary>
        /// DelegationID is inner-joined to the delegation table in the base query and, in the grant
        /// variants, to the operator's permitted delegations; a row with no matching delegation is
        /// dropped in both places.
        /// </summary>
        private FieldParam FDelegationID;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam DelegationID
        {
            get { return FDelegationID; }
        }
        #endregion

        #region FDelegationName
        private FieldParam FDelegationName;

        /// <summary>
        /// Type: String, Length: 0(8)
        /// </summary>
        public FieldParam DelegationName
        {
            get { return FDelegationName; }
        }
        #endregion

        #region FRegAthleteID
        /// <summary>
        /// RegAthleteID links an entry to a registered athlete;
        /// GetCommandText_UnEntry_ByRegistration_ByGameID matches on it, while the variant without
        /// a game matches on Code instead.
        /// </summary>
        private FieldParam FRegAthleteID;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam RegAthleteID
        {
            get { return FRegAthleteID; }
        }
        #endregion

        #region FEventID
        /// <summary>
        /// EventID, like DelegationID, is inner-joined both to the event table in the base query
        /// and to the operator's permitted events in the grant variants.
        /// </summary>
        private FieldParam FEventID;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam EventID
        {
            get { return FEventID; }
        }
        #endregion

        #region FEventName
        private FieldParam FEventName;

        /// <summary>
        /// Type: String, Length: 0(8)
        /// </summary>
        public FieldParam EventName
        {
            get { return FEventName; }
        }
        #endregion

        #region FBib
        /// <summary>
        /// Bib can be changed alone through UpdateBib under the audit grant, besides being part of
        /// the full write arrays.
        /// </summary>
        private FieldParam FBib;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam Bib
        {
            get { return FBib; }
        }
        #endregion

        #region FIDPhoto
        /// <summary>
        /// Both photo columns are left out of every select list built here; they are written only
        /// through Insert, Update and the first Import overload.
        /// </summary>
        private FieldParam FIDPhoto;

        /// <summary>
        /// Type: Object
        /// </summary>
        public FieldParam IDPhoto
        {
            get { return FIDPhoto; }
        }
        #endregion

        #region FPhoto
        private FieldParam FPhoto;

        /// <summary>
        /// Type: Object
        /// </summary>
        public FieldParam Photo
        {
            get { return FPhoto; }
        }
        #endregion

        #region FDescription
        private FieldParam FDescription;

        /// <summary>
        /// Type: String, Length: 8(8)
        /// </summary>
        public FieldParam Description
        {
            get { return FDescription; }
        }
        #endregion

        #region FState
        /// <summary>
        /// State is compared against the integer value of a DataFlowState2.DataType in the ByState
        /// variants, and StateName is derived from it by DataFlowState2.GetEnumCommandText.
        /// </summary>
        private FieldParam FState;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam State
        {
            get { return FState; }
        }
        #endregion

        #region FStateName
        private FieldParam FStateName;

        /// <summary>
        /// Type: String, Length: 0(6)
        /// </summary>
        public FieldParam StateName
        {
            get { return FStateName; }
        }
        #endregion

        #region FApplyOperatorID
        /// <summary>
        /// ApplyOperatorID is inner-joined to the operator table in the base query, so rows whose
        /// applicant ID has no operator row are excluded from every query built on it.
        /// </summary>
        private FieldParam FApplyOperatorID;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam ApplyOperatorID
        {
            get { return FApplyOperatorID; }
        }
        #endregion

        #region FApproveOperatorID
        /// <summary>
        /// ApproveOperatorID is resolved by a correlated subquery instead of a join, so when no
        /// operator has this ID the row still appears with a null ApproveOperatorName.
        /// </summary>
        private FieldParam FApproveOperatorID;

        /// <summary>
        /// Type: Int
        /// </summary>
        public FieldParam ApproveOperatorID
        {
            get { return FApproveOperatorID; }
        }
        #endregion

        #region FApplyOperatorName
        private FieldParam FApplyOperatorName;

        /// <summary>
        /// Type: String, Length: 0(8)
        /// </summary>
        public FieldParam ApplyOperatorName
        {
            get { return FApplyOperatorName; }
        }
        #endregion

        #region FApproveOperatorName
        private FieldParam FApproveOperatorName;

        /// <summary>
        /// Type: String, Length: 0(8)
        /// </summary>
        public FieldParam ApproveOperatorName
        {
            get { return FApproveOperatorName; }
        }
        #endregion

        #endregion

        #region 创建
        /// <summary>
        /// Registers the 35 columns of this table and then configures the table-wide properties;
        /// the ID column used by every query and lookup here is not registered in this method, so
        /// it comes from the base class.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            // The third and fifth arguments line up with the property summaries: for F_Name the
            // values 40 and 8 appear there as Length: 40(8), and every integer column passes 0 as
            // the third argument.
            FGameID = FieldParams.Add("F_GameID", typeof(int), 0, "赛事ID", 0);
            FCode = FieldParams.Add("F_Code", typeof(string), 18, "身份证号", 18);
            FName = FieldParams.Add("F_Name", typeof(string), 40, "姓名", 8);
            FGender = FieldParams.Add("F_Gender", typeof(int), 0, "性别值", 0);
            FGenderName = FieldParams.Add("F_GenderName", typeof(string), 0, "性别", 4);
            FBirthday = FieldParams.Add("F_Birthday", typeof(string), 0, "出生日期", 10);
            FNationID = FieldParams.Add("F_NationID", typeof(int), 0, "民族ID", 0);
            FNationName = FieldParams.Add("F_NationName", typeof(string), 0, "民族", 4);
            FGrantDept = FieldParams.Add("F_GrantDept", typeof(string), 40, "发证机关", 40);
            FAddress = FieldParams.Add("F_Address", typeof(string), 0, "住址", 0);
            FLink = FieldParams.Add("F_Link", typeof(string), 0, "联系电话", 0);
            FHeight = FieldParams.Add("F_Height", typeof(int), 0, "身高", 4);
            FWeight = FieldParams.Add("F_Weight", typeof(int), 0, "体重", 4);
            FCountyID = FieldParams.Add("F_CountyID", typeof(int), 0, "区县ID", 0);
            FCountyCode = FieldParams.Add("F_CountyCode", typeof(int), 0, "区县代码", 0);
            FCountyName = FieldParams.Add("F_CountyName", typeof(string), 0, "代表区县", 8);
            FRegCode = FieldParams.Add("F_RegCode", typeof(string), 20, "注册证号", 20);
            FBone = FieldParams.Add("F_Bone", typeof(int), 0, "骨龄", 4);
            FTechRank = FieldParams.Add("F_TechRank", typeof(int), 0, "技术等级值", 0);
            FTechRankName = FieldParams.Add("F_TechRankName", typeof(string), 0, "技术等级", 8);
            FDelegationID = FieldParams.Add("F_DelegationID", typeof(int), 0, "代表团ID", 0);
            FDelegationName = FieldParams.Add("F_DelegationName", typeof(string), 0, "代表团", 8);
            FRegAthleteID = FieldParams.Add("F_RegAthleteID", typeof(int), 0, "注册运动员ID", 0);
            FEventID = FieldParams.Add("F_EventID", typeof(int), 0, "项目ID", 0);
            FEventName = FieldParams.Add("F_EventName", typeof(string), 0, "项目", 8);
            FBib = FieldParams.Add("F_Bib", typeof(int), 0, "号簿", 4);
            // The two photo columns are the only ones registered with typeof(object); all the
            // others are int or string.
            FIDPhoto = FieldParams.Add("F_IDPhoto", typeof(object), 0, "身份证照片", 0);
            FPhoto = FieldParams.Add("F_Photo", typeof(object), 0, "注册照片", 0);
            FDescription = FieldParams.Add("F_Description", typeof(string), 8, "备注", 8);
            FState = FieldParams.Add("F_State", typeof(int), 0, "状态值", 0);
            FStateName = FieldParams.Add("F_StateName", typeof(string), 0, "状态", 6);
            FApplyOperatorID = FieldParams.Add("F_ApplyOperatorID", typeof(int), 0, "申请人ID", 0);
            FApproveOperatorID = FieldParams.Add("F_ApproveOperatorID", typeof(int), 0, "审核人ID", 0);
            FApplyOperatorName = FieldParams.Add("F_ApplyOperatorName", typeof(string), 0, "申请人", 8);
            FApproveOperatorName = FieldParams.Add("F_ApproveOperatorName", typeof(string), 0, "审核人", 8);

            // The default grant code set here is the same Athlete_Apply code that Insert, Update
            // and the applicant actions pass explicitly, while the audit and admin actions pass
            // their own codes.
            TableProps.DisplayName = "运动员";
            TableProps.TableName = "T_Athlete";
            TableProps.GrantCode = GameEntryIntf.GrantCode.Athlete_Apply;
            // Insert, update and delete each get an event name here; the other operations name
            // their command directly when calling Execute.
            TableProps.InsertEvent = "Athlete_Insert";
            TableProps.UpdateEvent = "Athlete_Update";
            TableProps.DeleteEvent = "Athlete_Delete";
        }
        #endregion

        #region SQL语句

        #region GetCommandText
        /// <summary>
        /// Builds the unfiltered select over all athletes of all games; pt is only forwarded to the
        /// three GetEnumCommandText calls that produce the gender, technical rank and state labels.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            // Aliases: a is this table, b delegation, c nation, d event, f operator. The comma
            // joins with equality conditions act as inner joins, so an athlete without a matching
            // delegation, nation, event or applicant operator is dropped, while county and
            // approver names come from correlated subqueries and are null when unmatched. Derived
            // names are aliased to this class's own *Name field names, so the result columns carry
            // the same names as the FieldParams; GameID, CountyCode, RegAthleteID and both photos
            // are not selected.
            return @" select a." + ID.FieldName + @"
      , a." + DelegationID.FieldName + "      , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + @"
      , a." + EventID.FieldName + @"
      , d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName + @"
      , a." + Code.FieldName + @"
      , a." + Name.FieldName + @"
      , a." + Gender.FieldName + @"
      ,   " + GenderType.GetEnumCommandText(pt, "a." + Gender.FieldName, GenderName.FieldName) + @"
      , a." + Birthday.FieldName + @"
      , a." + NationID.FieldName + @"
      , c." + Game.Foundation.Database.FoundationIntf.Nation.Name.FieldName + " as " + NationName.FieldName + @"
      , a." + GrantDept.FieldName + @"
      , a." + Address.FieldName + @"
      , a." + Link.FieldName + @"
      , a." + Height.FieldName + @"
      , a." + Weight.FieldName + @"
      , a." + CountyID.FieldName + @"
      ,       ( select x." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + @"
                from " + Synelix.Database.SecurityIntf.District.TableName + @" x 
                where a." + CountyID.FieldName + @" = x." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
              ) as " + CountyName.FieldName + @"
      , a." + RegCode.FieldName + @"
      , a." + TechRank.FieldName + @"
      ,   " + Game.Foundation.Database.AthleteTechRank.GetEnumCommandText(pt, "a." + TechRank.FieldName, TechRankName.FieldName) + @"
      , a." + Bone.FieldName + @"
      , a." + Bib.FieldName + @"
      , a." + State.FieldName + @"
      ,   " + DataFlowState2.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName) + @"
      , a." + ApplyOperatorID.FieldName + @"
      , f." + Synelix.Database.SecurityIntf.Operator.Name.FieldName + " as " + ApplyOperatorName.FieldName + @"
      , a." + ApproveOperatorID.FieldName + @"
      ,       (select x." + Synelix.Database.SecurityIntf.Operator.Name.FieldName + @"
               from " + Synelix.Database.SecurityIntf.Operator.TableName + @" x 
               where a." + ApproveOperatorID.FieldName + @" = x." + Synelix.Database.SecurityIntf.Operator.ID.FieldName + @"
              ) as " + ApproveOperatorName.FieldName + @"
      , a." + Description.FieldName + @"
 from     " + TableName + @" a 
        , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.TableName + @" b 
        , " + Game.Foundation.Database.FoundationIntf.Nation.TableName + @" c 
        , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + @" d 
        , " + Synelix.Database.SecurityIntf.Operator.TableName + @" f 
 where  a." + DelegationID.FieldName + " = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName + @"
    and a." + NationID.FieldName + " = c." + Game.Foundation.Database.FoundationIntf.Nation.ID.FieldName + @"
    and a." + EventID.FieldName + " = d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + @"
    and a." + ApplyOperatorID.FieldName + " = f." + Synelix.Database.SecurityIntf.Operator.ID.FieldName + @"
 order by a." + Code.FieldName;
        }
        #endregion

        #region GetCommandText_ByGameID
        /// <summary>
        /// Same select as GetCommandText plus one condition on a's GameID placed before the ORDER
        /// BY; AGameID is written into the text as a literal, so for AGameID = 7 the tail reads
        /// "and a.&lt;GameID column&gt; = 7 order by a.&lt;Code column&gt;".
        /// </summary>
        public string GetCommandText_ByGameID(DataType pt, int AGameID)
        {
            // The column list and joins here are a separate copy of GetCommandText's; the ByGameID
            // wrappers filter on the same column names as their non-game twins, so both texts have
            // to expose the same columns.
            return @" select a." + ID.FieldName + @"
      , a." + DelegationID.FieldName + "      , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName + @"
      , a." + EventID.FieldName + @"
      , d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName + @"
      , a." + Code.FieldName + @"
      , a." + Name.FieldName + @"
      , a." + Gender.FieldName + @"
      ,   " + GenderType.GetEnumCommandText(pt, "a." + Gender.FieldName, GenderName.FieldName) + @"
      , a." + Birthday.FieldName + @"
      , a." + NationID.FieldName + @"
      , c." + Game.Foundation.Database.FoundationIntf.Nation.Name.FieldName + " as " + NationName.FieldName + @"
      , a." + GrantDept.FieldName + @"
      , a." + Address.FieldName + @"
      , a." + Link.FieldName + @"
      , a." + Height.FieldName + @"
      , a." + Weight.FieldName + @"
      , a." + CountyID.FieldName + @"
      ,       ( select x." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + @"
                from " + Synelix.Database.SecurityIntf.District.TableName + @" x 
                where a." + CountyID.FieldName + @" = x." + Synelix.Database.SecurityIntf.District.ID.FieldName + @"
              ) as " + CountyName.FieldName + @"
      , a." + RegCode.FieldName + @"
      , a." + TechRank.FieldName + @"
      ,   " + Game.Foundation.Database.AthleteTechRank.GetEnumCommandText(pt, "a." + TechRank.FieldName, TechRankName.FieldName) + @"
      , a." + Bone.FieldName + @"
      , a." + Bib.FieldName + @"
      , a." + State.FieldName + @"
      ,   " + DataFlowState2.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName) + @"
      , a." + ApplyOperatorID.FieldName + @"
      , f." + Synelix.Database.SecurityIntf.Operator.Name.FieldName + " as " + ApplyOperatorName.FieldName + @"
      , a." + ApproveOperatorID.FieldName + @"
      ,       (select x." + Synelix.Database.SecurityIntf.Operator.Name.FieldName + @"
               from " + Synelix.Database.SecurityIntf.Operator.TableName + @" x 
               where a." + ApproveOperatorID.FieldName + @" = x." + Synelix.Database.SecurityIntf.Operator.ID.FieldName + @"
              ) as " + ApproveOperatorName.FieldName + @"
      , a." + Description.FieldName + @"
 from     " + TableName + @" a 
        , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.TableName + @" b 
        , " + Game.Foundation.Database.FoundationIntf.Nation.TableName + @" c 
        , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + @" d 
        , " + Synelix.Database.SecurityIntf.Operator.TableName + @" f 
 where  a." + DelegationID.FieldName + " = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName + @"
    and a." + NationID.FieldName + " = c." + Game.Foundation.Database.FoundationIntf.Nation.ID.FieldName + @"
    and a." + EventID.FieldName + " = d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName + @"
    and a." + ApplyOperatorID.FieldName + " = f." + Synelix.Database.SecurityIntf.Operator.ID.FieldName + @"
    and a." + GameID.FieldName + " = " + AGameID + @" order by a." + Code.FieldName;
        }
        #endregion

        #region GetCommandText_ByGrant
        /// <summary>
        /// Limits the base query to athletes whose event and delegation both appear in the lists
        /// the operator is granted, joining the base query as a derived table with the two grant
        /// queries from GameManageIntf.
        /// </summary>
        public string GetCommandText_ByGrant(DataType pt, int AOperatorID)
        {
            // Both grant queries must expose their table's ID column under Event.ID and
            // Delegation.ID field names, because the join below compares against those names.
            string VSQLDelegation = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetCommandText_ByGrant(AOperatorID);
            string VSQLEvent = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetCommandText_ByGrant(AOperatorID);

            // Outside the derived table b is the event grant list and c the delegation grant list,
            // unlike inside the base query where b is the delegation table and c the nation table.
            // Only a.* is returned, so the result has exactly the base query's columns; if either
            // grant list is empty the result is empty.
            return @" select a.*  from ( " + GetCommandText(pt) + @") a" +
     "     , (" + VSQLEvent + @") b" +
     "     , (" + VSQLDelegation + @") c" +
  "  where a." + EventID.FieldName + " = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
   "   and a." + DelegationID.FieldName + " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName;
        }
        #endregion

        #region GetCommandText_ByGrant_ByGameID
        /// <summary>
        /// Like GetCommandText_ByGrant, but the base query and both grant lists are each limited to
        /// AGameID.
        /// </summary>
        public string GetCommandText_ByGrant_ByGameID(DataType pt, int AOperatorID, int AGameID)
        {
            string VSQLDelegation = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(AOperatorID, AGameID);
            string VSQLEvent = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(AOperatorID, AGameID);

            // An athlete appears only if it passes the base query's game filter and is matched in
            // both game-limited grant lists.
            return @" select a.*  from ( " + GetCommandText_ByGameID(pt, AGameID) + @") a" +
     "     , (" + VSQLEvent + @") b" +
     "     , (" + VSQLDelegation + @") c" +
  "  where a." + EventID.FieldName + " = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
   "   and a." + DelegationID.FieldName + " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName;
        }
        #endregion

        #region GetCommandText_ByGrant_ByState
        /// <summary>
        /// Adds a state filter on top of GetCommandText_ByGrant; the enum is written as its
        /// underlying integer, so a member whose value is 2 yields "and a.&lt;State column&gt; =
        /// 2".
        /// </summary>
        public string GetCommandText_ByGrant_ByState(DataType pt, int AOperatorID, DataFlowState2.DataType st)
        {
            string VSQLDelegation = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetCommandText_ByGrant(AOperatorID);
            string VSQLEvent = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetCommandText_ByGrant(AOperatorID);

            // a.State refers to the derived table's column, which exists because the base query
            // selects State.
            return @" select a.*  from ( " + GetCommandText(pt) + @") a" +
     "     , (" + VSQLEvent + @") b" +
     "     , (" + VSQLDelegation + @") c" +
  "  where a." + EventID.FieldName + " = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
   "   and a." + DelegationID.FieldName + " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
   "   and a." + State.FieldName + " = " + ((int)st);
        }
        #endregion

        #region GetCommandText_ByGrant_ByState_ByGameID
        /// <summary>
        /// Combines the game restriction of GetCommandText_ByGrant_ByGameID with the state filter
        /// of GetCommandText_ByGrant_ByState.
        /// </summary>
        public string GetCommandText_ByGrant_ByState_ByGameID(DataType pt, int AOperatorID, DataFlowState2.DataType st, int AGameID)
        {
            string VSQLDelegation = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(AOperatorID, AGameID);
            string VSQLEvent = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(AOperatorID, AGameID);

            return @" select a.*  from ( " + GetCommandText_ByGameID(pt, AGameID) + @") a" +
     "     , (" + VSQLEvent + @") b" +
     "     , (" + VSQLDelegation + @") c" +
  "  where a." + EventID.FieldName + " = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
   "   and a." + DelegationID.FieldName + " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
   "   and a." + State.FieldName + " = " + ((int)st);
        }
        #endregion

        #region GetCommandText_ByApplyOperatorID
        /// <summary>
        /// Filters the base query to rows whose applicant is AOperatorID, without any grant check.
        /// The wrapped query has no alias, so the condition names the column bare, relying on the
        /// base query selecting ApplyOperatorID under its own field name.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID(DataType pt, int AOperatorID)
        {
            return @" select * from ( " + GetCommandText(pt) + @") " +
 " where " + ApplyOperatorID.FieldName + " = " + AOperatorID;
        }
        #endregion

        #region GetCommandText_ByApplyOperatorID_ByGameID
        /// <summary>
        /// Same applicant filter as GetCommandText_ByApplyOperatorID, applied to the game-limited
        /// base query.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID_ByGameID(DataType pt, int AOperatorID, int AGameID)
        {
            return @" select * from ( " + GetCommandText_ByGameID(pt, AGameID) + @") " +
 " where " + ApplyOperatorID.FieldName + " = " + AOperatorID;
        }
        #endregion

        #region GetCommandText_ByApplyOperatorID_ByState
        /// <summary>
        /// Applicant and state conditions combined; both values are inserted into the text as
        /// integer literals.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID_ByState(DataType pt, int AOperatorID, DataFlowState2.DataType st)
        {
            return @" select * from ( " + GetCommandText(pt) + @") " +
 " where " + ApplyOperatorID.FieldName + " = " + AOperatorID +
   "   and " + State.FieldName + " = " + ((int)st);
        }
        #endregion

        #region GetCommandText_ByApplyOperatorID_ByState_ByGameID
        /// <summary>
        /// Game-limited form of GetCommandText_ByApplyOperatorID_ByState: the game filter is
        /// applied inside, applicant and state outside.
        /// </summary>
        public string GetCommandText_ByApplyOperatorID_ByState_ByGameID(DataType pt, int AOperatorID, DataFlowState2.DataType st, int AGameID)
        {
            return @" select * from ( " + GetCommandText_ByGameID(pt, AGameID) + @") " +
 " where " + ApplyOperatorID.FieldName + " = " + AOperatorID +
   "   and " + State.FieldName + " = " + ((int)st);
        }
        #endregion

        #region GetCommandText_ByApproveOperatorID
        /// <summary>
        /// Filters by approver instead of applicant; a row whose ApproveOperatorID is null never
        /// satisfies the SQL equality, so it is left out.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID(DataType pt, int AOperatorID)
        {
            return @" select * from ( " + GetCommandText(pt) + @") " +
 " where " + ApproveOperatorID.FieldName + " = " + AOperatorID;
        }
        #endregion

        #region GetCommandText_ByApproveOperatorID_ByGameID
        /// <summary>
        /// Approver filter over the game-limited base query.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID_ByGameID(DataType pt, int AOperatorID, int AGameID)
        {
            return @" select * from ( " + GetCommandText_ByGameID(pt, AGameID) + @") " +
 " where " + ApproveOperatorID.FieldName + " = " + AOperatorID;
        }
        #endregion

        #region GetCommandText_ByApproveOperatorID_ByState
        /// <summary>
        /// Approver and state conditions combined, both as integer literals.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID_ByState(DataType pt, int AOperatorID, DataFlowState2.DataType st)
        {
            return @" select * from ( " + GetCommandText(pt) + @") " +
 " where " + ApproveOperatorID.FieldName + " = " + AOperatorID +
   "   and " + State.FieldName + " = " + ((int)st);
        }
        #endregion

        #region GetCommandText_ByApproveOperatorID_ByState_ByGameID
        /// <summary>
        /// Game-limited form of GetCommandText_ByApproveOperatorID_ByState.
        /// </summary>
        public string GetCommandText_ByApproveOperatorID_ByState_ByGameID(DataType pt, int AOperatorID, DataFlowState2.DataType st, int AGameID)
        {
            return @" select * from ( " + GetCommandText_ByGameID(pt, AGameID) + @") " +
 " where " + ApproveOperatorID.FieldName + " = " + AOperatorID +
   "   and " + State.FieldName + " = " + ((int)st);
        }
        #endregion

        #region GetCommandText_UnEntry_ByRegistration
        /// <summary>
        /// 取未录入的注册运动员的SQL语句
        /// </summary>
        public string GetCommandText_UnEntry_ByRegistration(DataType pt)
        {
            // Starts from the registration module's selection query over registered athletes, with
            // pt passed through to it.
            string VSQL = Province.CYSAVEX.Registration.Database.RegistrationIntf.RegAthlete.GetCommandText_BySelect(pt);
            // Keeps only registered athletes for which no row in this table has a Code equal to
            // the registration's Code, in any game; once a person is entered for one game they
            // drop out of this list for every game.
            VSQL = @" select * from ( " + VSQL + @" ) a " +
 " where not exists (" +
                    "                    select x." + ID.FieldName +
                   "                   from " + TableName + @" x " +
                    "                   where x." + Code.FieldName + @" = a." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegAthlete.Code.FieldName +
                  "                  ) ";
            return VSQL;
        }

        /// <summary>
        /// 取未录入的注册运动员的SQL语句
        /// </summary>
        public string GetCommandText_UnEntry_ByRegistration_ByGameID(DataType pt, int AGameID)
        {
            // Same registration query as the method above; only the exclusion test below differs.
            string VSQL = Province.CYSAVEX.Registration.Database.RegistrationIntf.RegAthlete.GetCommandText_BySelect(pt);
            // Here the match is RegAthleteID against the registration's ID, limited to AGameID, so
            // a registered athlete entered only for game 3 still appears when AGameID is 4, and an
            // athlete row whose RegAthleteID does not point at the registration does not hide it
            // even if the Codes agree.
            VSQL = @" select * from ( " + VSQL + @" ) a " +
 " where not exists (" +
                    "                    select x." + ID.FieldName +
                   "                   from " + TableName + @" x " +
                    "                   where x." + RegAthleteID.FieldName + @" = a." + Province.CYSAVEX.Registration.Database.RegistrationIntf.RegAthlete.ID.FieldName +
                     "                     and x." + GameID.FieldName + " = " + AGameID +
                  "                  ) ";
            return VSQL;
        }
        #endregion

        #endregion

        #region 增删改操作

        #region Insert
        /// <summary>
        /// 从原始数据登记录入
        /// </summary>
        public int Insert(Synelix.Database.WSConnection Connection,
            string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept, string AAddress, string ALink, int AHeight, int AWeight, object ACountyID,
            string ARegCode, int ATechRank, int ABone,
            int ADelegationID, int AEventID, int ABib, string ADescription, int AApplyOperatorID, object AIDPhoto, object APhoto, int AGameID = 0)
        {
            Synelix.Database.WSConnection Conn = Connection;
            // Insert always uses the applicant grant code, which is also the table default set in
            // DoCreate.
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Apply;
            // Positional array of 22 values with ACode first and AGameID last; it carries nothing
            // but order, so adding or moving an element shifts every later value into another slot
            // of whatever consumes it. AGameID is 0 when the caller omits it, and ACountyID is
            // forwarded as the object received.
            object[] VParams = new object[] { 
                ACode, AName, AGender, ABirthday, ANationID,
                AGrantDept,
                AAddress, ALink, AHeight, AWeight, ACountyID, ARegCode, ATechRank, ABone,
                ADelegationID, AEventID, ABib, ADescription,
                AApplyOperatorID, AIDPhoto, APhoto,
                AGameID
            };

            // Returns the int produced by the inherited Insert without change.
            return base.Insert(Conn, VGrantCode, VParams);
        }

        /// <summary>
        /// 从原始数据登记录入
        /// </summary>
        public int InsertFromRegAthlete(Synelix.Database.WSConnection Connection,
            int ADelegationID, int ARegAthleteID,
            int AEventID, int AApplyOperatorID, int AGameID)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Apply;
            // No personal data such as Code or Name is passed, only the registration ID and the
            // entry's delegation, event, applicant and game, with AGameID last.
            object[] VParams = new object[] { ADelegationID, ARegAthleteID, AEventID, AApplyOperatorID, AGameID };

            // This command is named by the GameEntryIntf.Events constant rather than a literal;
            // the (int) unboxing throws if Execute returns null or a boxed type other than int.
            return (int)Execute(Conn, GameEntryIntf.Events.Athlete_FromRegAthlete, VGrantCode, VParams);
        }
        #endregion

        #region Update
        /// <summary>
        /// 修改
        /// </summary>
        public void Update(Synelix.Database.WSConnection Connection, object KeyValue,
            string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept, string AAddress, string ALink, int AHeight, int AWeight, object ACountyID,
            string ARegCode, int ATechRank, int ABone,
            int ADelegationID, int AEventID, int ABib, string ADescription, object AIDPhoto, object APhoto)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Apply;
            // KeyValue goes first, then the same fields as Insert in the same order but without
            // AApplyOperatorID and AGameID, so applicant and game are not sent for an existing
            // row; 21 values in total with the photos last.
            object[] VParams = new object[] { 
                KeyValue, ACode, AName, AGender, ABirthday, ANationID,
                AGrantDept,
                AAddress, ALink, AHeight, AWeight, ACountyID, ARegCode, ATechRank, ABone,
                ADelegationID, AEventID, ABib, ADescription,
                AIDPhoto, APhoto
            };

            base.Update(Conn, VGrantCode, VParams);
        }

        /// <summary>
        /// 修改
        /// </summary>
        public void UpdateWithoutPhoto(Synelix.Database.WSConnection Connection, object KeyValue,
            string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept, string AAddress, string ALink, int AHeight, int AWeight, object ACountyID,
            string ARegCode, int ATechRank, int ABone,
            int ADelegationID, int AEventID, int ABib, string ADescription)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Apply;
            // Update's array minus the two trailing photo slots, 19 values, sent with the same
            // grant code to the same inherited Update.
            object[] VParams = new object[] { 
                KeyValue, ACode, AName, AGender, ABirthday, ANationID,
                AGrantDept,
                AAddress, ALink, AHeight, AWeight, ACountyID, ARegCode, ATechRank, ABone,
                ADelegationID, AEventID, ABib, ADescription
            };

            base.Update(Conn, VGrantCode, VParams);
        }
        #endregion

        #region ClearData
        public void ClearData(Synelix.Database.WSConnection Connection, object KeyValue)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VCommandName = "Athlete_ClearData";
            // Clearing a row requires the admin grant, not the applicant grant used by the other
            // row edits.
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Admin;
            object[] VParams = new object[] { KeyValue };

            Execute(Conn, VCommandName, VGrantCode, VParams);
        }
        #endregion

        #region ApplyRefer
        public void ApplyRefer(Synelix.Database.WSConnection Connection, object KeyValue)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VCommandName = "Athlete_ApplyRefer";
            // Applicant-side action under Athlete_Apply that sends only the row key to the
            // Athlete_ApplyRefer command.
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Apply;
            object[] VParams = new object[] { KeyValue };

            Execute(Conn, VCommandName, VGrantCode, VParams);
        }
        #endregion

        #region ApplyTackBack
        public void ApplyTackBack(Synelix.Database.WSConnection Connection, object KeyValue)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VCommandName = "Athlete_ApplyTakeBack";
            // Counterpart of ApplyRefer under the same applicant grant, again sending only the
            // key.
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Apply;
            object[] VParams = new object[] { KeyValue };

            Execute(Conn, VCommandName, VGrantCode, VParams);
        }
        #endregion

        #region AuditReceipt
        public void AuditReceipt(Synelix.Database.WSConnection Connection, object KeyValue)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VCommandName = "Athlete_AuditReceipt";
            // The four Audit* actions share this shape and the Athlete_Audit grant; they differ
            // only in the command name sent.
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Audit;
            object[] VParams = new object[] { KeyValue };

            Execute(Conn, VCommandName, VGrantCode, VParams);
        }
        #endregion

        #region AuditUntread
        public void AuditUntread(Synelix.Database.WSConnection Connection, object KeyValue)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VCommandName = "Athlete_AuditUntread";
            // Same audit grant and single key parameter as AuditReceipt, with its own command
            // name.
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Audit;
            object[] VParams = new object[] { KeyValue };

            Execute(Conn, VCommandName, VGrantCode, VParams);
        }
        #endregion

        #region AuditPass
        public void AuditPass(Synelix.Database.WSConnection Connection, object KeyValue)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VCommandName = "Athlete_AuditPass";
            // Same audit grant and single key parameter, sent to Athlete_AuditPass.
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Audit;
            object[] VParams = new object[] { KeyValue };

            Execute(Conn, VCommandName, VGrantCode, VParams);
        }
        #endregion

        #region AuditTakeBack
        public void AuditTakeBack(Synelix.Database.WSConnection Connection, object KeyValue)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VCommandName = "Athlete_AuditTakeBack";
            // Same audit grant and single key parameter, sent to Athlete_AuditTakeBack.
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Audit;
            object[] VParams = new object[] { KeyValue };

            Execute(Conn, VCommandName, VGrantCode, VParams);
        }
        #endregion

        #region Over
        /// <summary>
        /// 整理号簿
        /// </summary>
        public void Over(Synelix.Database.WSConnection Connection, object KeyValue)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VCommandName = "Athlete_Over";
            // Uses the audit grant like the audit actions, not the admin grant.
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Audit;
            object[] VParams = new object[] { KeyValue };

            Execute(Conn, VCommandName, VGrantCode, VParams);
        }
        #endregion

        #region UnOver
        /// <summary>
        /// 取消整理 
        /// </summary>
        public void UnOver(Synelix.Database.WSConnection Connection, object KeyValue)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VCommandName = "Athlete_UnOver";
            // Reverse command of Over under the same grant and with the same single key parameter.
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Audit;
            object[] VParams = new object[] { KeyValue };

            Execute(Conn, VCommandName, VGrantCode, VParams);
        }
        #endregion

        #region UpdateBib
        /// <summary>
        /// 修改号簿 
        /// </summary>
        public void UpdateBib(Synelix.Database.WSConnection Connection, object KeyValue, int ABib)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VCommandName = "Athlete_Bib";
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Audit;
            // Key then bib; ABib is not checked here, so any int, including 0 or a negative
            // number, reaches the command.
            object[] VParams = new object[] { KeyValue, ABib };

            Execute(Conn, VCommandName, VGrantCode, VParams);
        }
        #endregion

        #region Import
        /// <summary>
        /// 从原始数据导入
        /// </summary>
        public int Import(Synelix.Database.WSConnection Connection,
            string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, string AGrantDept, string AAddress, string ALink, int AHeight, int AWeight, object ACountyID,
            string ARegCode, int ATechRank, int ABone,
            int ADelegationID, int AEventID, int ABib, string ADescription, int AApplyOperatorID, int AApproveOperatorID, int AState,
            object AIDPhoto, object APhoto)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VCommandName = "Athlete_Import";
            // Importing requires the admin grant.
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Admin;
            // Carries the full record plus approver and state, 23 values with the photos last;
            // unlike Insert there is no game ID in this array.
            object[] VParams = new object[] { 
                ACode, AName, AGender, ABirthday, ANationID,
                AGrantDept, AAddress, ALink, AHeight, AWeight, ACountyID, ARegCode, ATechRank, ABone,
                ADelegationID, AEventID, ABib, ADescription,
                AApplyOperatorID, AApproveOperatorID, AState,
                AIDPhoto, APhoto
            };

            // Same (int) unboxing as InsertFromRegAthlete, so a null or non-int result from
            // Execute throws.
            return (int)Execute(Conn, VCommandName, VGrantCode, VParams);
        }

        /// <summary>
        /// 从原始数据导入
        /// </summary>
        public int Import(Synelix.Database.WSConnection Connection,
            int AGameID, int ADelegationID, int ARegAthleteID, int AEventID, int AApplyOperatorID, int AApproveOperatorID, int AState)
        {
            Synelix.Database.WSConnection Conn = Connection;
            // Shares the Athlete_Import command name with the overload above, so that name
            // receives either a 23-value or a 7-value array.
            string VCommandName = "Athlete_Import";
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Admin;
            // AGameID comes first here, whereas InsertFromRegAthlete puts it last.
            object[] VParams = new object[] { 
                AGameID,
                ADelegationID, ARegAthleteID, AEventID, AApplyOperatorID, AApproveOperatorID, AState
            };

            return (int)Execute(Conn, VCommandName, VGrantCode, VParams);
        }
        #endregion

        #region UpdateBone
        /// <summary>
        /// 修改骨龄
        /// </summary>
        public void UpdateBone(Synelix.Database.WSConnection Connection, object KeyValue, int ABone)
        {
            Synelix.Database.WSConnection Conn = Connection;
            string VCommandName = "Athlete_Bone";
            // Bone changes need the admin grant, while bib changes through UpdateBib need only the
            // audit grant.
            string VGrantCode = GameEntryIntf.GrantCode.Athlete_Admin;
            object[] VParams = new object[] { KeyValue, ABone };

            Execute(Conn, VCommandName, VGrantCode, VParams);
        }
        #endregion

        #endregion

        #region 取值

        #region GetNameByID

        /// <summary>
        /// 取名称
        /// </summary>
        public string GetNameByID(Synelix.Database.WSConnection Connection, int AID)
        {
            string VText;
            object VObj;

            // Reads the Name column of the row whose ID equals AID through the WSConnection's own
            // lookup; the OleDbConnection and WDOleDbConnection overloads below do the same
            // through DatabaseUtils.
            VObj = Connection.GetFieldValue(TableName, Name.FieldName, ID.FieldName, AID);
            // Only a null reference counts as not found; any other returned object, DBNull.Value
            // included, is turned into text by ToString.
            if (ReferenceEquals(VObj, null))
            {
                // The message embeds AID and the display name set in DoCreate.
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            else
            {
                VText = VObj.ToString();
            }

            return VText;
        }

        /// <summary>
        /// 取名称
        /// </summary>
        public string GetNameByID(OleDbConnection Connection, int AID)
        {
            string VText;
            object VObj;

            // Same lookup as the WSConnection overload, through DatabaseUtils.GetFieldValue for an
            // OleDbConnection.
            VObj = Synelix.Database.DatabaseUtils.GetFieldValue(Connection, TableName, Name.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(VObj, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            else
            {
                VText = VObj.ToString();
            }

            return VText;
        }

        /// <summary>
        /// 取名称
        /// </summary>
        public string GetNameByID(Synelix.Database.WDOleDbConnection Connection, int AID)
        {
            string VText;
            object VObj;

            // Same lookup again, through DatabaseUtils.GetFieldValue for a WDOleDbConnection.
            VObj = Synelix.Database.DatabaseUtils.GetFieldValue(Connection, TableName, Name.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(VObj, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            else
            {
                VText = VObj.ToString();
            }

            return VText;
        }
        #endregion

        #region GetIDByCode

        /// <summary>
        /// 取ID
        /// </summary>
        /// <param name="ThrowError">若为真且不存在，抛出例外；若为假且不存在，返回0</param>
        public int GetIDByCode(Synelix.Database.WSConnection Connection, string ACode, bool ThrowError = true)
        {
            int VID;
            object VObj;

            // Searches the ID column by Code, comparing ACode against the Code column as given.
            VObj = Connection.GetFieldValue(TableName, ID.FieldName, Code.FieldName, ACode);
            if (ReferenceEquals(VObj, null))
            {
                // With ThrowError false a code that is not found returns 0, so that result cannot
                // be told apart from a row whose ID is 0.
                if (ThrowError)
                {
                    throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                // The value passes through its string form before conversion: a boxed 15 becomes
                // "15" and then 15; text that is not an integer makes Convert.ToInt32 throw
                // FormatException.
                VID = Convert.ToInt32(VObj.ToString());
            }

            return VID;
        }

        /// <summary>
        /// 取ID
        /// </summary>
        /// <param name="ThrowError">若为真且不存在，抛出例外；若为假且不存在，返回0</param>
        public int GetIDByCode(OleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            int VID;
            object VObj;

            // Same lookup and not-found handling as the WSConnection overload, through
            // DatabaseUtils for an OleDbConnection.
            VObj = Synelix.Database.DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, Code.FieldName, ACode);
            if (ReferenceEquals(VObj, null))
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                VID = Convert.ToInt32(VObj.ToString());
            }

            return VID;
        }

        /// <summary>
        /// 取ID
        /// </summary>
        /// <param name="ThrowError">若为真且不存在，抛出例外；若为假且不存在，返回0</param>
        public int GetIDByCode(Synelix.Database.WDOleDbConnection Connection, string ACode, bool ThrowError = true)
        {
            int VID;
            object VObj;

            // Same lookup and not-found handling again, through DatabaseUtils for a
            // WDOleDbConnection.
            VObj = Synelix.Database.DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, Code.FieldName, ACode);
            if (ReferenceEquals(VObj, null))
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                VID = Convert.ToInt32(VObj.ToString());
            }

            return VID;
        }
        #endregion

        #region GetGameIDByID

        /// <summary>
        /// 取赛事ID
        /// </summary>
        public int GetGameIDByID(Synelix.Database.WSConnection Connection, int AID)
        {
            // Same not-found rule as GetNameByID, but the found value is converted to int; if
            // GameID comes back as DBNull.Value its empty string form makes Convert.ToInt32 throw
            // FormatException.
            object VObj = Connection.GetFieldValue(TableName, GameID.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(VObj, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            else
            {
                return Convert.ToInt32(VObj.ToString());
            }
        }

        /// <summary>
        /// 取赛事ID
        /// </summary>
        public int GetGameIDByID(OleDbConnection Connection, int AID)
        {
            // OleDbConnection form of the same game ID lookup.
            object VObj = Synelix.Database.DatabaseUtils.GetFieldValue(Connection, TableName, GameID.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(VObj, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            else
            {
                return Convert.ToInt32(VObj.ToString());
            }
        }

        /// <summary>
        /// 取赛事ID
        /// </summary>
        public int GetGameIDByID(Synelix.Database.WDOleDbConnection Connection, int AID)
        {
            // WDOleDbConnection form of the same game ID lookup.
            object VObj = Synelix.Database.DatabaseUtils.GetFieldValue(Connection, TableName, GameID.FieldName, ID.FieldName, AID);
            if (ReferenceEquals(VObj, null))
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
            }
            else
            {
                return Convert.ToInt32(VObj.ToString());
            }
        }
        #endregion

        #endregion

    }
}
