/*
 * Builds SQL for the per-year athlete register table T_Athlete. DoCreate registers each column as
 * a FieldParam with its type, size and caption, and sets the table's properties. The
 * GetCommandText family then concatenates those field names into select statements. Variants that
 * take a DataType join the register (alias a) to the athlete data table (a1) and to lookup tables,
 * so names and enum captions come back with the IDs. Parameterless variants join only a1 and
 * return raw IDs. The by-ID and download-data builders wrap these as derived tables filtered on
 * ID, and small helpers look up the athlete data ID or delegate code-to-ID lookups, with one
 * overload per connection type.
 */
using System;
using System.Data;
using System.Data.OleDb;

using Synelix.Database;
using Province.CYSAVEX.GameEntry.Database;
using static Synelix.Database.Provider;

using Game.Foundation.Database;
using static Game.Foundation.Database.FoundationIntf;

using static Synelix.Database.SecurityIntf;

namespace Province.CYSAVEX.Registration.Database
{
    /// <summary>
    /// 在册名单
    /// </summary>
    public class ARSAthleteIntf : TableIntf
    {
        /// <summary>
        /// One FieldParam per T_Athlete column. Each is assigned once in DoCreate and exposed
        /// read-only by the matching property, and the query builders below read only its
        /// FieldName.
        /// </summary>
        private FieldParam FYearID
        ,                  FAthleteDataID
        ,                  FCode
        ,                  FName
        ,                  FGender
        ,                  FGenderName
        ,                  FBirthday
        ,                  FNationID
        ,                  FNationName
        ,                  FHeight
        ,                  FWeight
        ,                  FCountyID
        ,                  FCountyName
        ,                  FGrantDept
        ,                  FAddress
        ,                  FGuardian
        ,                  FLink
        ,                  FProperty
        ,                  FPropertyName
        ,                  FSchool
        ,                  FEducation
        ,                  FEducationName
        ,                  FStudentID
        ,                  FTrainingOrgID
        ,                  FTrainingOrgName
        ,                  FJoinDate
        ,                  FBone
        ,                  FSportID
        ,                  FSportName
        ,                  FCoach
        ,                  FTechRank
        ,                  FTechRankName
        ,                  FApplyOrgID
        ,                  FApplyOrgName
        ,                  FRegOrgID
        ,                  FRegOrgName
        ,                  FOldOrgID
        ,                  FOldOrgName
        ,                  FApproveOrgID
        ,                  FApproveOrgName
        ,                  FFirstYear
        ,                  FAgreementBDate
        ,                  FAgreementEDate
        ,                  FContent1
        ,                  FContent2
        ,                  FIDPhoto
        ,                  FPhoto
        ,                  FRFCode
        ,                  FRFDate
        ;
        /// <summary>
        /// Each getter returns its backing field as is, so it yields null if read before DoCreate
        /// has assigned it.
        /// </summary>
        public FieldParam YearID { get { return FYearID; } }
        public FieldParam AthleteDataID { get { return FAthleteDataID; } }
        public FieldParam Code { get { return FCode; } }
        public FieldParam Name { get { return FName; } }
        public FieldParam Gender { get { return FGender; } }
        /// <summary>
        /// GenderName, like the other ...Name companions of enum and ID columns, is produced in the
        /// joined queries as an alias: either of a GetEnumCommandText expression or of a lookup
        /// table's name column.
        /// </summary>
        public FieldParam GenderName { get { return FGenderName; } }

        public FieldParam Birthday { get { return FBirthday; } }

        /// <summary>
        /// In every query NationID is read from the athlete data table a1, and NationName comes
        /// from joining Nation on that value.
        /// </summary>
        public FieldParam NationID { get { return FNationID; } }
        public FieldParam NationName { get { return FNationName; } }

        public FieldParam Height { get { return FHeight; } }
        public FieldParam Weight { get { return FWeight; } }

        /// <summary>
        /// CountyID is registered as a String, yet the joined queries compare it by equality with
        /// District's ID column and return District's short name as CountyName.
        /// </summary>
        public FieldParam CountyID { get { return FCountyID; } }
        public FieldParam CountyName { get { return FCountyName; } }

        public FieldParam GrantDept { get { return FGrantDept; } }

        public FieldParam Address { get { return FAddress; } }

        public FieldParam Guardian { get { return FGuardian; } }
        public FieldParam Link { get { return FLink; } }

        /// <summary>
        /// Property is registered on this table, but every query reads it from a1, so the athlete
        /// data table must carry a column of the same name.
        /// </summary>
        public FieldParam Property { get { return FProperty; } }
        public FieldParam PropertyName { get { return FPropertyName; } }

        public FieldParam School { get { return FSchool; } }
        /// <summary>
        /// Education, unlike Gender and Property, is read from the register table a, so its value
        /// can differ per registration row.
        /// </summary>
        public FieldParam Education { get { return FEducation; } }
        public FieldParam EducationName { get { return FEducationName; } }
        public FieldParam StudentID { get { return FStudentID; } }

        public FieldParam TrainingOrgID { get { return FTrainingOrgID; } }
        public FieldParam TrainingOrgName { get { return FTrainingOrgName; } }
        public FieldParam JoinDate { get { return FJoinDate; } }
        public FieldParam Bone { get { return FBone; } }

        public FieldParam SportID { get { return FSportID; } }
        public FieldParam SportName { get { return FSportName; } }
        public FieldParam Coach { get { return FCoach; } }

        public FieldParam TechRank { get { return FTechRank; } }
        public FieldParam TechRankName { get { return FTechRankName; } }

        public FieldParam ApplyOrgID { get { return FApplyOrgID; } }
        public FieldParam ApplyOrgName { get { return FApplyOrgName; } }
        /// <summary>
        /// ApplyOrgID, RegOrgID, OldOrgID, ApproveOrgID and TrainingOrgID all refer to the Org
        /// table. The joined queries attach that table five times under separate aliases so that
        /// each ID gets its own name column.
        /// </summary>
        public FieldParam RegOrgID { get { return FRegOrgID; } }
        public FieldParam RegOrgName { get { return FRegOrgName; } }
        public FieldParam OldOrgID { get { return FOldOrgID; } }
        public FieldParam OldOrgName { get { return FOldOrgName; } }
        public FieldParam ApproveOrgID { get { return FApproveOrgID; } }
        public FieldParam ApproveOrgName { get { return FApproveOrgName; } }

        /// <summary>
        /// FirstYear is read from a1, not from the register table.
        /// </summary>
        public FieldParam FirstYear { get { return FFirstYear; } }

        public FieldParam AgreementBDate { get { return FAgreementBDate; } }
        public FieldParam AgreementEDate { get { return FAgreementEDate; } }
        public FieldParam Content1 { get { return FContent1; } }
        public FieldParam Content2 { get { return FContent2; } }

        /// <summary>
        /// IDPhoto and Photo are registered here, but the photo-carrying queries take the images
        /// from ARSAthleteData's own IDPhoto and Photo fields on a1.
        /// </summary>
        public FieldParam IDPhoto { get { return FIDPhoto; } }
        public FieldParam Photo { get { return FPhoto; } }

        public FieldParam RFCode { get { return FRFCode; } }
        public FieldParam RFDate { get { return FRFDate; } }


        /// <summary>
        /// Registers the columns and table settings. Every query method depends on these
        /// assignments because it reads FieldName from the fields set here.
        /// </summary>
        protected override void DoCreate()
        {
            // The base call runs first. ID, which every query selects and filters on, is not
            // registered in this method and comes from the base class.
            base.DoCreate();

            // Argument order is column name, .NET type, size, caption, then a further number.
            // Int32, DateTime and Object columns pass 0 as the size.
            FYearID = FieldParams.Add("F_YearID", typeof(System.Int32), 0, "年度ID", 0);
            FAthleteDataID = FieldParams.Add("F_AthleteDataID", typeof(System.Int32), 0, "运动员数据ID", 0);
            // Code is sized 18, and the same 18 appears as the final argument. Its FieldName is
            // reused with alias a1 in the joined queries.
            FCode = FieldParams.Add("F_Code", typeof(System.String), 18, "身份证号", 18);
            FName = FieldParams.Add("F_Name", typeof(System.String), 20, "姓名", 8);
            FGender = FieldParams.Add("F_Gender", typeof(System.Int32), 0, "性别值", 0);
            FGenderName = FieldParams.Add("F_GenderName", typeof(System.String), 0, "性别", 2);

            FBirthday = FieldParams.Add("F_Birthday", typeof(System.DateTime), 0, "出生日期", 10);

            FNationID = FieldParams.Add("F_NationID", typeof(System.Int32), 0, "民族ID", 0);
            FNationName = FieldParams.Add("F_NationName", typeof(System.String), 0, "民族", 4);

            // Height and Weight are stored as strings, not numbers.
            FHeight = FieldParams.Add("F_Height", typeof(System.String), 0, "身高", 2);
            FWeight = FieldParams.Add("F_Weight", typeof(System.String), 0, "体重", 2);

            // The County ID is typed String, while the other ...ID columns here are Int32.
            FCountyID = FieldParams.Add("F_CountyID", typeof(System.String), 0, "区县ID", 0);
            FCountyName = FieldParams.Add("F_CountyName", typeof(System.String), 0, "区县", 4);

            FGrantDept = FieldParams.Add("F_GrantDept", typeof(System.String), 40, "发证机关", 20);

            FAddress = FieldParams.Add("F_Address", typeof(System.String), 100, "住所", 40);

            FGuardian = FieldParams.Add("F_Guardian", typeof(System.String), 20, "监护人", 8);
            FLink = FieldParams.Add("F_Link", typeof(System.String), 40, "联系方式", 20);

            FProperty = FieldParams.Add("F_Property", typeof(System.Int32), 0, "属性值", 0);
            FPropertyName = FieldParams.Add("F_PropertyName", typeof(System.String), 0, "属性", 4);

            FSchool = FieldParams.Add("F_School", typeof(System.String), 60, "学校", 20);
            FEducation = FieldParams.Add("F_Education", typeof(System.Int32), 0, "文化程度值", 0);
            FEducationName = FieldParams.Add("F_EducationName", typeof(System.String), 0, "文化程度", 8);
            FStudentID = FieldParams.Add("F_StudentID", typeof(System.String), 20, "学号", 20);

            FTrainingOrgID = FieldParams.Add("F_TrainingOrgID", typeof(System.Int32), 0, "训练单位ID", 0);
            FTrainingOrgName = FieldParams.Add("F_TrainingOrgName", typeof(System.String), 0, "训练单位", 20);
            FJoinDate = FieldParams.Add("F_JoinDate", typeof(System.DateTime), 0, "入训日期", 10);
            // Bone is an Int32. The download-list queries treat a value above 0 as present when
            // BoneHas is true, so a Bone of 0 or less is excluded in that mode.
            FBone = FieldParams.Add("F_Bone", typeof(System.Int32), 0, "骨龄", 4);

            FSportID = FieldParams.Add("F_SportID", typeof(System.Int32), 0, "注册项目ID", 0);
            FSportName = FieldParams.Add("F_SportName", typeof(System.String), 0, "注册项目", 8);
            FCoach = FieldParams.Add("F_Coach", typeof(System.String), 40, "教练", 40);
            FTechRank = FieldParams.Add("F_TechRank", typeof(System.Int32), 0, "技术等级值", 0);
            FTechRankName = FieldParams.Add("F_TechRankName", typeof(System.String), 0, "技术等级", 8);
            
            FApplyOrgID = FieldParams.Add("F_ApplyOrgID", typeof(System.Int32), 0, "申请机构ID", 0);
            FApplyOrgName = FieldParams.Add("F_ApplyOrgName", typeof(System.String), 0, "申请机构", 8);
            FRegOrgID = FieldParams.Add("F_RegOrgID", typeof(System.Int32), 0, "注册机构ID", 0);
            FRegOrgName = FieldParams.Add("F_RegOrgName", typeof(System.String), 0, "注册机构", 8);
            FOldOrgID = FieldParams.Add("F_OldOrgID", typeof(System.Int32), 0, "原注册机构ID", 0);
            FOldOrgName = FieldParams.Add("F_OldOrgName", typeof(System.String), 0, "原注册机构", 8);
            FApproveOrgID = FieldParams.Add("F_ApproveOrgID", typeof(System.Int32), 0, "审批机构ID", 0);
            FApproveOrgName = FieldParams.Add("F_ApproveOrgName", typeof(System.String), 0, "审批机构", 8);

            // FirstYear is an Int32 with a final argument of 4, like Bone.
            FFirstYear = FieldParams.Add("F_FirstYear", typeof(System.Int32), 0, "首注年度", 4);

            FAgreementBDate = FieldParams.Add("F_AgreementBDate", typeof(System.DateTime), 0, "协议起始日期", 8);
            FAgreementEDate = FieldParams.Add("F_AgreementEDate", typeof(System.DateTime), 0, "协议截止日期", 8);
            // Content1 and Content2 are strings of size 100. Their final argument is 0, as with
            // the ID columns and the photos.
            FContent1 = FieldParams.Add("F_Content1", typeof(System.String), 100, "协议条款1", 0);
            FContent2 = FieldParams.Add("F_Content2", typeof(System.String), 100, "协议条款2", 0);

            // The two photo columns are typed Object rather than a concrete .NET type.
            FIDPhoto = FieldParams.Add("F_IDPhoto", typeof(System.Object), 0, "身份证照片", 0);
            FPhoto = FieldParams.Add("F_Photo", typeof(System.Object), 0, "注册照片", 0);

            // RFCode and RFDate are selected from the register table a in every listing query.
            FRFCode = FieldParams.Add("F_RFCode", typeof(System.String), 0, "注册卡号", 12);
            FRFDate = FieldParams.Add("F_RFDate", typeof(System.DateTime), 0, "发卡日期", 10);

            // GrantCode comes from RegistrationIntf. TableName and DisplayName are fixed literals
            // for this table.
            TableProps.GrantCode = RegistrationIntf.GrantCode.RegAthlete;
            TableProps.TableName = "T_Athlete";
            TableProps.DisplayName = "在册名单";
        }

        /// <summary>
        /// Full listing with names resolved. It joins the register a to a1, Nation b, Sport d,
        /// District m, and Org as c, e, f, g and h for the training, applying, registering,
        /// approving and former org. All of these are inner joins in the where clause, so a row
        /// appears only if every ID finds a match: an OldOrgID with no Org row drops that athlete
        /// from the list. The result is sorted by applying org code, sport order, gender
        /// descending, then name.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            // pt is passed into each GetEnumCommandText call, which supplies the select-list
            // expression for the gender, person type, education or tech rank value under its Name
            // alias. Person-level columns come from a1, and per-registration columns come from a.
            return
            @" select a." + ID.FieldName + @"
      , a." + YearID.FieldName + @"
      , a." + AthleteDataID.FieldName + @"
      , a1." + Code.FieldName + @"
      , a1." + Name.FieldName + @"
      , a1." + Gender.FieldName + @"
      ,   " + GenderType.GetEnumCommandText(pt, "a1." + Gender.FieldName, GenderName.FieldName) + @"
      , a1." + Birthday.FieldName + @"
      , a1." + NationID.FieldName + @"
      , b." + Nation.Name.FieldName + @" as " + NationName.FieldName + @"
      , a." + Height.FieldName + @"
      , a." + Weight.FieldName + @"
      , a." + CountyID.FieldName + @"
      , m." + District.ShortName.FieldName + @" as " + CountyName.FieldName + @"
      , a." + GrantDept.FieldName + @"
      , a." + Address.FieldName + @"
      , a." + Guardian.FieldName + @"
      , a." + Link.FieldName + @"
      , a1." + Property.FieldName + @"
      ,   " + PersonType.GetEnumCommandText(pt, "a1." + Property.FieldName, PropertyName.FieldName) + @"
      , a." + School.FieldName + @"
      , a." + Education.FieldName + @"
      ,   " + EducationType.GetEnumCommandText(pt, "a." + Education.FieldName, EducationName.FieldName) + @"
      , a." + StudentID.FieldName + @"
      , a." + TrainingOrgID.FieldName + @"
      , c." + SecurityIntf.Org.Name.FieldName + @" as  " + TrainingOrgName.FieldName + @"
      , a." + JoinDate.FieldName + @"
      , a." + Bone.FieldName + @"
      , a." + SportID.FieldName + @"
      , d." + Sport.Name.FieldName + @" as " + SportName.FieldName + @"
      , a." + Coach.FieldName + @"
      , a." + TechRank.FieldName + @"
      ,   " + AthleteTechRank.GetEnumCommandText(pt, "a." + TechRank.FieldName, TechRankName.FieldName) + @"
      , a." + ApplyOrgID.FieldName + @"
      , e." + SecurityIntf.Org.Name.FieldName + @" as " + ApplyOrgName.FieldName + @"
      , a." + RegOrgID.FieldName + @"
      , f." + SecurityIntf.Org.Name.FieldName + @" as " + RegOrgName.FieldName + @"
      , a." + OldOrgID.FieldName + @"
      , h." + SecurityIntf.Org.Name.FieldName + @" as " + OldOrgName.FieldName + @"
      , a." + ApproveOrgID.FieldName + @"
      , g." + SecurityIntf.Org.Name.FieldName + @" as " + ApproveOrgName.FieldName + @"
      , a1." + FirstYear.FieldName + @"
      , a." + AgreementBDate.FieldName + @"
      , a." + AgreementEDate.FieldName + @"
      , a." + Content1.FieldName + @"
      , a." + Content2.FieldName + @"
      , a." + RFCode.FieldName + @"
      , a." + RFDate.FieldName + @"
 from " + TableName + @" a 
    , " + RegistrationIntf.ARSAthleteData.TableName + @" a1 
    , " + Nation.TableName + @" b 
    , " + SecurityIntf.Org.TableName + @" c 
    , " + Sport.TableName + @" d 
    , " + SecurityIntf.Org.TableName + @" e 
    , " + SecurityIntf.Org.TableName + @" f 
    , " + SecurityIntf.Org.TableName + @" g 
    , " + SecurityIntf.Org.TableName + @" h 
    , " + District.TableName + @" m 
 where a." + AthleteDataID.FieldName + @" = a1." + RegistrationIntf.ARSAthleteData.ID.FieldName + @"
   and a1." + NationID.FieldName + @" = b." + Nation.ID.FieldName + @"
   and a." + TrainingOrgID.FieldName + @" = c." + SecurityIntf.Org.ID.FieldName + @"
   and a." + SportID.FieldName + @" = d." + Sport.ID.FieldName + @"
   and a." + ApplyOrgID.FieldName + @" = e." + SecurityIntf.Org.ID.FieldName + @"
   and a." + RegOrgID.FieldName + @" = f." + SecurityIntf.Org.ID.FieldName + @"
   and a." + ApproveOrgID.FieldName + @" = g." + SecurityIntf.Org.ID.FieldName + @"
   and a." + OldOrgID.FieldName + @" = h." + SecurityIntf.Org.ID.FieldName + @"
   and a." + CountyID.FieldName + @" = m." + District.ID.FieldName + @"
 order by e." + SecurityIntf.Org.Code.FieldName + @"
        , d." + Sport.Order.FieldName + @"
        , a1." + Gender.FieldName + @" desc 
        , a1." + Name.FieldName;
        }

        /// <summary>
        /// Same columns, joins, filters and order as GetCommandText(pt), with the two photo columns
        /// from a1 appended last. The with-photo and download-data builders wrap this text.
        /// </summary>
        public string GetCommandText_FullInfo(DataType pt)
        {
            // Because the photo columns are appended after RFDate, every other column keeps the
            // same position it has in GetCommandText(pt).
            return
            @" select a." + ID.FieldName + @"
      , a." + YearID.FieldName + @"
      , a." + AthleteDataID.FieldName + @"
      , a1." + Code.FieldName + @"
      , a1." + Name.FieldName + @"
      , a1." + Gender.FieldName + @"
      ,   " + GenderType.GetEnumCommandText(pt, "a1." + Gender.FieldName, GenderName.FieldName) + @"
      , a1." + Birthday.FieldName + @"
      , a1." + NationID.FieldName + @"
      , b." + Nation.Name.FieldName + @" as " + NationName.FieldName + @"
      , a." + Height.FieldName + @"
      , a." + Weight.FieldName + @"
      , a." + CountyID.FieldName + @"
      , m." + District.ShortName.FieldName + @" as " + CountyName.FieldName + @"
      , a." + GrantDept.FieldName + @"
      , a." + Address.FieldName + @"
      , a." + Guardian.FieldName + @"
      , a." + Link.FieldName + @"
      , a1." + Property.FieldName + @"
      ,   " + PersonType.GetEnumCommandText(pt, "a1." + Property.FieldName, PropertyName.FieldName) + @"
      , a." + School.FieldName + @"
      , a." + Education.FieldName + @"
      ,   " + EducationType.GetEnumCommandText(pt, "a." + Education.FieldName, EducationName.FieldName) + @"
      , a." + StudentID.FieldName + @"
      , a." + TrainingOrgID.FieldName + @"
      , c." + SecurityIntf.Org.Name.FieldName + @" as  " + TrainingOrgName.FieldName + @"
      , a." + JoinDate.FieldName + @"
      , a." + Bone.FieldName + @"
      , a." + SportID.FieldName + @"
      , d." + Sport.Name.FieldName + @" as " + SportName.FieldName + @"
      , a." + Coach.FieldName + @"
      , a." + TechRank.FieldName + @"
      ,   " + AthleteTechRank.GetEnumCommandText(pt, "a." + TechRank.FieldName, TechRankName.FieldName) + @"
      , a." + ApplyOrgID.FieldName + @"
      , e." + SecurityIntf.Org.Name.FieldName + @" as " + ApplyOrgName.FieldName + @"
      , a." + RegOrgID.FieldName + @"
      , f." + SecurityIntf.Org.Name.FieldName + @" as " + RegOrgName.FieldName + @"
      , a." + OldOrgID.FieldName + @"
      , h." + SecurityIntf.Org.Name.FieldName + @" as " + OldOrgName.FieldName + @"
      , a." + ApproveOrgID.FieldName + @"
      , g." + SecurityIntf.Org.Name.FieldName + @" as " + ApproveOrgName.FieldName + @"
      , a1." + FirstYear.FieldName + @"
      , a." + AgreementBDate.FieldName + @"
      , a." + AgreementEDate.FieldName + @"
      , a." + Content1.FieldName + @"
      , a." + Content2.FieldName + @"
      , a." + RFCode.FieldName + @"
      , a." + RFDate.FieldName + @"
      , a1." + RegistrationIntf.ARSAthleteData.IDPhoto.FieldName + @"
      , a1." + RegistrationIntf.ARSAthleteData.Photo.FieldName + @"
 from " + TableName + @" a 
    , " + RegistrationIntf.ARSAthleteData.TableName + @" a1 
    , " + Nation.TableName + @" b 
    , " + SecurityIntf.Org.TableName + @" c 
    , " + Sport.TableName + @" d 
    , " + SecurityIntf.Org.TableName + @" e 
    , " + SecurityIntf.Org.TableName + @" f 
    , " + SecurityIntf.Org.TableName + @" g 
    , " + SecurityIntf.Org.TableName + @" h 
    , " + District.TableName + @" m 
 where a." + AthleteDataID.FieldName + @" = a1." + RegistrationIntf.ARSAthleteData.ID.FieldName + @"
   and a1." + NationID.FieldName + @" = b." + Nation.ID.FieldName + @"
   and a." + TrainingOrgID.FieldName + @" = c." + SecurityIntf.Org.ID.FieldName + @"
   and a." + SportID.FieldName + @" = d." + Sport.ID.FieldName + @"
   and a." + ApplyOrgID.FieldName + @" = e." + SecurityIntf.Org.ID.FieldName + @"
   and a." + RegOrgID.FieldName + @" = f." + SecurityIntf.Org.ID.FieldName + @"
   and a." + ApproveOrgID.FieldName + @" = g." + SecurityIntf.Org.ID.FieldName + @"
   and a." + OldOrgID.FieldName + @" = h." + SecurityIntf.Org.ID.FieldName + @"
   and a." + CountyID.FieldName + @" = m." + District.ID.FieldName + @"
 order by e." + SecurityIntf.Org.Code.FieldName + @"
        , d." + Sport.Order.FieldName + @"
        , a1." + Gender.FieldName + @" desc 
        , a1." + Name.FieldName;
        }

        /// <summary>
        /// Lightweight listing that joins only a and a1. It returns raw IDs and enum values with no
        /// Name columns, so rows whose lookup IDs have no match in Nation, Org, Sport or District
        /// are still returned. It is sorted only by gender descending, then name.
        /// </summary>
        public String GetCommandText()
        {
            // RFCode is read here through the backing field FRFCode, which is the same FieldParam
            // the RFCode property returns.
            return
            @" select a." + ID.FieldName + @"
      , a." + YearID.FieldName + @"
      , a." + AthleteDataID.FieldName + @"
      , a1." + Code.FieldName + @"
      , a1." + Name.FieldName + @"
      , a1." + Gender.FieldName + @"
      , a1." + Birthday.FieldName + @"
      , a1." + NationID.FieldName + @"
      , a." + Height.FieldName + @"
      , a." + Weight.FieldName + @"
      , a." + CountyID.FieldName + @"
      , a." + GrantDept.FieldName + @"
      , a." + Address.FieldName + @"
      , a." + Guardian.FieldName + @"
      , a." + Link.FieldName + @"
      , a1." + Property.FieldName + @"
      , a." + School.FieldName + @"
      , a." + Education.FieldName + @"
      , a." + StudentID.FieldName + @"
      , a." + TrainingOrgID.FieldName + @"
      , a." + JoinDate.FieldName + @"
      , a." + Bone.FieldName + @"
      , a." + SportID.FieldName + @"
      , a." + Coach.FieldName + @"
      , a." + TechRank.FieldName + @"
      , a." + ApplyOrgID.FieldName + @"
      , a." + RegOrgID.FieldName + @"
      , a." + OldOrgID.FieldName + @"
      , a." + ApproveOrgID.FieldName + @"
      , a1." + FirstYear.FieldName + @"
      , a." + AgreementBDate.FieldName + @"
      , a." + AgreementEDate.FieldName + @"
      , a." + Content1.FieldName + @"
      , a." + Content2.FieldName + @"
      , a." + FRFCode.FieldName + @"
      , a." + RFDate.FieldName + @"
 from " + TableName + @" a 
    , " + RegistrationIntf.ARSAthleteData.TableName + @" a1 
 where a." + AthleteDataID.FieldName + @" = a1." + RegistrationIntf.ARSAthleteData.ID.FieldName + @"
 order by a1." + Gender.FieldName + @" desc 
        , a1." + Name.FieldName;
        }

        /// <summary>
        /// Parameterless full listing with the two photo columns from a1. Here they sit before
        /// RFCode and RFDate, while the DataType version puts them last, so positional readers see
        /// different column orders between the two.
        /// </summary>
        public String GetCommandText_FullInfo()
        {
            // Like GetCommandText(), this joins only a1, so missing lookup rows do not hide a
            // register row.
            return
            @" select a." + ID.FieldName + @"
      , a." + YearID.FieldName + @"
      , a." + AthleteDataID.FieldName + @"
      , a1." + Code.FieldName + @"
      , a1." + Name.FieldName + @"
      , a1." + Gender.FieldName + @"
      , a1." + Birthday.FieldName + @"
      , a1." + NationID.FieldName + @"
      , a." + Height.FieldName + @"
      , a." + Weight.FieldName + @"
      , a." + CountyID.FieldName + @"
      , a." + GrantDept.FieldName + @"
      , a." + Address.FieldName + @"
      , a." + Guardian.FieldName + @"
      , a." + Link.FieldName + @"
      , a1." + Property.FieldName + @"
      , a." + School.FieldName + @"
      , a." + Education.FieldName + @"
      , a." + StudentID.FieldName + @"
      , a." + TrainingOrgID.FieldName + @"
      , a." + JoinDate.FieldName + @"
      , a." + Bone.FieldName + @"
      , a." + SportID.FieldName + @"
      , a." + Coach.FieldName + @"
      , a." + TechRank.FieldName + @"
      , a." + ApplyOrgID.FieldName + @"
      , a." + RegOrgID.FieldName + @"
      , a." + OldOrgID.FieldName + @"
      , a." + ApproveOrgID.FieldName + @"
      , a1." + FirstYear.FieldName + @"
      , a." + AgreementBDate.FieldName + @"
      , a." + AgreementEDate.FieldName + @"
      , a." + Content1.FieldName + @"
      , a." + Content2.FieldName + @"
      , a1." + RegistrationIntf.ARSAthleteData.IDPhoto.FieldName + @"
      , a1." + RegistrationIntf.ARSAthleteData.Photo.FieldName + @"
      , a." + FRFCode.FieldName + @"
      , a." + RFDate.FieldName + @"
 from " + TableName + @" a 
    , " + RegistrationIntf.ARSAthleteData.TableName + @" a1 
 where a." + AthleteDataID.FieldName + @" = a1." + RegistrationIntf.ARSAthleteData.ID.FieldName + @"
 order by a1." + Gender.FieldName + @" desc 
        , a1." + Name.FieldName;
        }

        /// <summary>
        /// Same joined columns as GetCommandText(pt) without YearID, limited to one year. Rows are
        /// sorted by registering org code, district code, sport order, gender descending, then
        /// name, which groups the list by registering org and then by county.
        /// </summary>
        public string GetCommandText_ByYearID_ByInService(DataType pt, int AYearID)
        {
            String LSQL;

            // AYearID is an int, so it is concatenated straight into the SQL as a number: 7
            // produces "= 7".
            LSQL = @" select a." + ID.FieldName + @"
      , a." + AthleteDataID.FieldName + @"
      , a1." + Code.FieldName + @"
      , a1." + Name.FieldName + @"
      , a1." + Gender.FieldName + @"
      ,   " + GenderType.GetEnumCommandText(pt, "a1." + Gender.FieldName, GenderName.FieldName) + @"
      , a1." + Birthday.FieldName + @"
      , a1." + NationID.FieldName + @"
      , b." + Nation.Name.FieldName + @" as " + NationName.FieldName + @"
      , a." + Height.FieldName + @"
      , a." + Weight.FieldName + @"
      , a." + CountyID.FieldName + @"
      , m." + District.ShortName.FieldName + @" as " + CountyName.FieldName + @"
      , a." + GrantDept.FieldName + @"
      , a." + Address.FieldName + @"
      , a." + Guardian.FieldName + @"
      , a." + Link.FieldName + @"
      , a1." + Property.FieldName + @"
      ,   " + PersonType.GetEnumCommandText(pt, "a1." + Property.FieldName, PropertyName.FieldName) + @"
      , a." + School.FieldName + @"
      , a." + Education.FieldName + @"
      ,   " + EducationType.GetEnumCommandText(pt, "a." + Education.FieldName, EducationName.FieldName) + @"
      , a." + StudentID.FieldName + @"
      , a." + TrainingOrgID.FieldName + @"
      , c." + SecurityIntf.Org.Name.FieldName + @" as  " + TrainingOrgName.FieldName + @"
      , a." + JoinDate.FieldName + @"
      , a." + Bone.FieldName + @"
      , a." + SportID.FieldName + @"
      , d." + Sport.Name.FieldName + @" as " + SportName.FieldName + @"
      , a." + Coach.FieldName + @"
      , a." + TechRank.FieldName + @"
      ,   " + AthleteTechRank.GetEnumCommandText(pt, "a." + TechRank.FieldName, TechRankName.FieldName) + @"
      , a." + ApplyOrgID.FieldName + @"
      , e." + SecurityIntf.Org.Name.FieldName + @" as " + ApplyOrgName.FieldName + @"
      , a." + RegOrgID.FieldName + @"
      , f." + SecurityIntf.Org.Name.FieldName + @" as " + RegOrgName.FieldName + @"
      , a." + OldOrgID.FieldName + @"
      , h." + SecurityIntf.Org.Name.FieldName + @" as " + OldOrgName.FieldName + @"
      , a." + ApproveOrgID.FieldName + @"
      , g." + SecurityIntf.Org.Name.FieldName + @" as " + ApproveOrgName.FieldName + @"
      , a1." + FirstYear.FieldName + @"
      , a." + AgreementBDate.FieldName + @"
      , a." + AgreementEDate.FieldName + @"
      , a." + Content1.FieldName + @"
      , a." + Content2.FieldName + @"
      , a." + RFCode.FieldName + @"
      , a." + RFDate.FieldName + @"
 from " + TableName + @" a 
    , " + RegistrationIntf.ARSAthleteData.TableName + @" a1 
    , " + Nation.TableName + @" b 
    , " + SecurityIntf.Org.TableName + @" c 
    , " + Sport.TableName + @" d 
    , " + SecurityIntf.Org.TableName + @" e 
    , " + SecurityIntf.Org.TableName + @" f 
    , " + SecurityIntf.Org.TableName + @" g 
    , " + SecurityIntf.Org.TableName + @" h 
    , " + District.TableName + @" m 
 where a." + AthleteDataID.FieldName + @" = a1." + RegistrationIntf.ARSAthleteData.ID.FieldName + @"
   and a1." + NationID.FieldName + @" = b." + Nation.ID.FieldName + @"
   and a." + TrainingOrgID.FieldName + @" = c." + SecurityIntf.Org.ID.FieldName + @"
   and a." + SportID.FieldName + @" = d." + Sport.ID.FieldName + @"
   and a." + ApplyOrgID.FieldName + @" = e." + SecurityIntf.Org.ID.FieldName + @"
   and a." + RegOrgID.FieldName + @" = f." + SecurityIntf.Org.ID.FieldName + @"
   and a." + ApproveOrgID.FieldName + @" = g." + SecurityIntf.Org.ID.FieldName + @"
   and a." + OldOrgID.FieldName + @" = h." + SecurityIntf.Org.ID.FieldName + @"
   and a." + CountyID.FieldName + @" = m." + District.ID.FieldName + @"
   and a." + YearID.FieldName + @" = " + AYearID + @"
 order by f." + SecurityIntf.Org.Code.FieldName + @"
        , m." + District.Code.FieldName + @"
        , d." + Sport.Order.FieldName + @"
        , a1." + Gender.FieldName + @" desc 
        , a1." + Name.FieldName;
            return LSQL;
        }

        /// <summary>
        /// Wraps the full joined query as a derived table aliased a and keeps the row whose ID
        /// equals AID. An athlete missing any lookup match is already absent from the inner query,
        /// so it yields no row here.
        /// </summary>
        public string GetCommandText_ByID_WithPhoto(DataType pt, int AID)
        {
            return @" select * from ( " + GetCommandText_FullInfo(pt) + @" ) a where a." + ID.FieldName + @" = " + AID;
        }

        /// <summary>
        /// Same wrapping over the parameterless full query, which joins only a1.
        /// </summary>
        public string GetCommandText_ByID_WithPhoto(int AID)
        {
            return @" select * from ( " + GetCommandText_FullInfo() + @" ) a where a." + ID.FieldName + @" = " + AID;
        }

        /// <summary>
        /// Photo-free counterpart built on GetCommandText(pt). Its result has the same inner-join
        /// behaviour.
        /// </summary>
        public string GetCommandText_ByID_WithoutPhoto(DataType pt, int AID)
        {
            return @" select * from ( " + GetCommandText(pt) + @" ) a where a." + ID.FieldName + @" = " + AID;
        }

        /// <summary>
        /// Photo-free counterpart built on GetCommandText(), returning raw IDs only.
        /// </summary>
        public string GetCommandText_ByID_WithoutPhoto(int AID)
        {
            return @" select * from ( " + GetCommandText() + @" ) a where a." + ID.FieldName + @" = " + AID;
        }

        /// <summary>
        /// Selects the ID and Code columns from the register table without joins, filtered on
        /// YearID and SportID given as integer literals.
        /// </summary>
        public string GetCommandText_ByFirstYear_BySportID(DataType pt, int AYearID, int ASportID)
        {
            return @" select " + ID.FieldName + @"
      , " + Code.FieldName + @"
 from " + TableName + @"
 where " + YearID.FieldName + @" = " + AYearID + @"
   and " + SportID.FieldName + @" = " + ASportID;
        }

        /// <summary>
        /// Returns ID, AthleteDataID, and the person's code and name from a1 for one year,
        /// registering org and sport, all given as IDs. With BoneHas true (the default) it also
        /// requires Bone &gt; 0. With false, every matching row is returned whatever its Bone
        /// value.
        /// </summary>
        public string GetCommandText_ByDownloadList(int AYearID, int ASportID, int ARegOrgID, bool BoneHas = true)
        {
            String LSQL;
            // The two branches build identical text except for the final Bone condition.
            if (BoneHas)
            {
                // ARegOrgID and ASportID are compared with the register's own RegOrgID and SportID
                // columns, so no Org or Sport join is needed.
                LSQL = " select a." + ID.FieldName + @"
      , a." + AthleteDataID.FieldName + @"
      , a1." + Code.FieldName + @"
      , a1." + Name.FieldName + @"
 from " + TableName + @" a 
    , " + RegistrationIntf.ARSAthleteData.TableName + @" a1 
 where a." + AthleteDataID.FieldName + @" = a1." + RegistrationIntf.ARSAthleteData.ID.FieldName + @"
   and a." + YearID.FieldName + @" = " + AYearID + @"
   and a." + RegOrgID.FieldName + @" = " + ARegOrgID + @"
   and a." + SportID.FieldName + @" = " + ASportID + @"
   and a." + Bone.FieldName + @" > 0";
            }
            else
            {
                LSQL = " select a." + ID.FieldName + @"
      , a." + AthleteDataID.FieldName + @"
      , a1." + Code.FieldName + @"
      , a1." + Name.FieldName + @"
 from " + TableName + @" a 
    , " + RegistrationIntf.ARSAthleteData.TableName + @" a1 
 where a." + AthleteDataID.FieldName + @" = a1." + RegistrationIntf.ARSAthleteData.ID.FieldName + @"
   and a." + YearID.FieldName + @" = " + AYearID + @"
   and a." + RegOrgID.FieldName + @" = " + ARegOrgID + @"
   and a." + SportID.FieldName + @" = " + ASportID;
            }

            return LSQL;
        }

        /// <summary>
        /// Same result shape as the ID overload, but keyed by natural values. The registering org
        /// is matched on Org code (b), the sport on Sport code (c), and the year on ARSYear's Year
        /// column (d) rather than on YearID. The inner joins then map these back to the register's
        /// IDs.
        /// </summary>
        public string GetCommandText_ByDownloadList(int AYear, String ASportCode, String ARegOrgCode, bool BoneHas = true)
        {
            String LSQL;
            // As in the ID overload, BoneHas only decides whether the Bone > 0 condition is
            // appended.
            if (BoneHas)
            {
                // Both code strings pass through EscapeSqlText before being placed between single
                // quotes. AYear is an int and goes in unquoted.
                LSQL = " select a." + ID.FieldName + @"
      , a." + AthleteDataID.FieldName + @"
      , a1." + Code.FieldName + @"
      , a1." + Name.FieldName + @"
 from " + TableName + @" a 
    , " + RegistrationIntf.ARSAthleteData.TableName + @" a1 
    , " + SecurityIntf.Org.TableName + @" b 
    , " + Sport.TableName + @" c 
    , " + RegistrationIntf.ARSYear.TableName + @" d 
 where a." + AthleteDataID.FieldName + @" = a1." + RegistrationIntf.ARSAthleteData.ID.FieldName + @"
   and a." + RegOrgID.FieldName + @" = b." + SecurityIntf.Org.ID.FieldName + @"
   and a." + SportID.FieldName + @" = c." + Sport.ID.FieldName + @"
   and b." + SecurityIntf.Org.Code.FieldName + @" = '" + EscapeSqlText(ARegOrgCode) +
      @"'
   and c." + Sport.Code.FieldName + @" = '" + EscapeSqlText(ASportCode) + @"'   and a." + YearID.FieldName + @" = d." + RegistrationIntf.ARSYear.ID.FieldName + @"
   and d." + RegistrationIntf.ARSYear.Year.FieldName + @" = " + AYear + @"
   and a." + Bone.FieldName + @" > 0";
            }
            else
            {
                LSQL = " select a." + ID.FieldName + @"
      , a." + AthleteDataID.FieldName + @"
      , a1." + Code.FieldName + @"
      , a1." + Name.FieldName + @"
 from " + TableName + @" a 
    , " + RegistrationIntf.ARSAthleteData.TableName + @" a1 
    , " + SecurityIntf.Org.TableName + @" b 
    , " + Sport.TableName + @" c 
    , " + RegistrationIntf.ARSYear.TableName + @" d 
 where a." + AthleteDataID.FieldName + @" = a1." + RegistrationIntf.ARSAthleteData.ID.FieldName + @"
   and a." + RegOrgID.FieldName + @" = b." + SecurityIntf.Org.ID.FieldName + @"
   and a." + SportID.FieldName + @" = c." + Sport.ID.FieldName + @"
   and b." + SecurityIntf.Org.Code.FieldName + @" = '" + EscapeSqlText(ARegOrgCode) +
      @"'
   and c." + Sport.Code.FieldName + @" = '" + EscapeSqlText(ASportCode) + @"'   and a." + YearID.FieldName + @" = d." + RegistrationIntf.ARSYear.ID.FieldName + @"
   and d." + RegistrationIntf.ARSYear.Year.FieldName + @" = " + AYear;
            }

            return LSQL;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL string literal: ab'c becomes
        /// ab''c. A null input is returned as null.
        /// </summary>
        private static string EscapeSqlText(String AValue)
        {
            return AValue == null ? null : AValue.Replace("'", "''");
        }

        /// <summary>
        /// Download payload for one register row: the full joined query with photos, filtered to
        /// the ID equal to AID.
        /// </summary>
        public string GetCommandText_ByDownloadData(DataType pt, int AID)
        {
            return @" select a.*" +
              @"  from ( " + GetCommandText_FullInfo(pt) + @" ) a" +
                   @"  where a." + ID.FieldName + @" = " + AID;
        }

        /// <summary>
        /// Same payload built from the parameterless full query, where the photo columns sit before
        /// RFCode.
        /// </summary>
        public String GetCommandText_ByDownloadData(int AID)
        {
            return @" select a.*" +
              @"  from ( " + GetCommandText_FullInfo() + @" ) a" +
                   @"  where a." + ID.FieldName + @" = " + AID;
        }

        /// <summary>
        /// Reads AthleteDataID from the register row whose ID is AID through
        /// DatabaseUtils.GetFieldValue. A null result throws with AID in the message.
        /// </summary>
        public int GetAthleteDataIDByID(OleDbConnection Connection, int AID)
        {
            var LValue = DatabaseUtils.GetFieldValue(Connection, TableName, AthleteDataID.FieldName, ID.FieldName, AID);
            if (LValue == null)
            {
                throw new System.Exception(String.Format("未找到ID为[{0}的运动员数据！", AID));
            }

            // The value is converted through its string text: 42 becomes "42", then 42. Text that
            // is not an integer makes Convert.ToInt32 throw.
            return Convert.ToInt32(LValue.ToString());
        }

        /// <summary>
        /// WDOleDbConnection variant. The lookup is a method on the connection itself, with the
        /// same null check and conversion.
        /// </summary>
        public int GetAthleteDataIDByID(WDOleDbConnection Connection, int AID)
        {
            var LValue = Connection.GetFieldValue(TableName, AthleteDataID.FieldName, ID.FieldName, AID);
            if (LValue == null)
            {
                throw new System.Exception(String.Format("未找到ID为[{0}的运动员数据！", AID));
            }

            return Convert.ToInt32(LValue.ToString());
        }

        /// <summary>
        /// WSConnection variant with the same null check and string-based conversion.
        /// </summary>
        public int GetAthleteDataIDByID(WSConnection Connection, int AID)
        {
            var LValue = Connection.GetFieldValue(TableName, AthleteDataID.FieldName, ID.FieldName, AID);
            if (LValue == null)
            {
                throw new System.Exception(String.Format("未找到ID为[{0}的运动员数据！", AID));
            }

            return Convert.ToInt32(LValue.ToString());
        }

        /// <summary>
        /// Delegates entirely to ARSAthleteData.GetAthleteIDByCode, passing ACode, AYearID and
        /// ThrowError through unchanged. The three overloads differ only in connection type.
        /// </summary>
        public int GetIDByCode(WSConnection Connection, String ACode, int AYearID, bool ThrowError = false)
        {
            return RegistrationIntf.ARSAthleteData.GetAthleteIDByCode(Connection, ACode, AYearID, ThrowError);
        }

        public int GetIDByCode(WDOleDbConnection Connection, String ACode, int AYearID, bool ThrowError = false)
        {
            return RegistrationIntf.ARSAthleteData.GetAthleteIDByCode(Connection, ACode, AYearID, ThrowError);
        }

        public int GetIDByCode(OleDbConnection Connection, String ACode, int AYearID, bool ThrowError = false)
        {
            return RegistrationIntf.ARSAthleteData.GetAthleteIDByCode(Connection, ACode, AYearID, ThrowError);
        }
    }
}
