/*
 * Defines the registered-athlete table and builds its queries. DoCreate registers every column
 * with FieldParams and sets the table's name, grant code and event names; until it runs, every
 * field and property here is null. The read-only properties expose those columns, and the query
 * builders read their FieldName values to assemble SQL. That SQL joins the nation, sport and
 * organisation tables and looks up the county name with a subquery. Insert, Update, UpdateByManage
 * and UpdateBone send positional value arrays to the base class, so the order of values in each
 * array matters.
 */
using System;

using Game.Foundation.Database;
using Province.CYSAVEX.Registration.Database;
using Synelix.Database;
using static Synelix.Database.Provider;

namespace Province.CYSAVEX.Registration.Database
{
	/// <summary>
	/// Inherits the shared table behaviour from TableIntf and adds this table's columns, its SQL
	/// builders and typed wrappers around the base write calls.
	/// </summary>
	public class RegAthleteIntf:TableIntf,IRegAthlete 
	{
		/// <summary>
		/// Each of these fields is assigned exactly once, in DoCreate; code that reads a property
		/// before DoCreate has run gets null.
		/// </summary>
		private FieldParam FCode;
		private FieldParam FName;
		private FieldParam FGender;
		private FieldParam FGenderName;
		private FieldParam FBirthday;
		private FieldParam FNationID;
		private FieldParam FNationCode;
		private FieldParam FNationName;
		private FieldParam FHeight;
		private FieldParam FWeight;
		private FieldParam FCountyID;
		private FieldParam FCountyCode;
		private FieldParam FCountyName;
		private FieldParam FGrantDept;
		private FieldParam FAddress;
		private FieldParam FGuardian;
		private FieldParam FLink;
		private FieldParam FRegCode;
		private FieldParam FBone;
		private FieldParam FSportID;
		private FieldParam FSportCode;
		private FieldParam FSportName;
		private FieldParam FTechRank;
		private FieldParam FTechRankName;
		private FieldParam FRegOrgID;
		private FieldParam FRegOrgCode;
		private FieldParam FRegOrgName;
		private FieldParam FIDPhoto;
		private FieldParam FPhoto;

		/// <summary>
		/// Each property simply returns its field, so callers can read column metadata such as
		/// FieldName but cannot replace the registered parameter.
		/// </summary>
		public FieldParam Code
		{
			get { return FCode; }
		}
		
		public FieldParam Name
		{
			get { return FName; }
		}
		
		public FieldParam Gender
		{
			get { return FGender; }
		}
		
		public FieldParam GenderName
		{
			get { return FGenderName; }
		}
		
		public FieldParam Birthday
		{
			get { return FBirthday; }
		}
		
		public FieldParam NationID
		{
			get { return FNationID; }
		}
		
		public FieldParam NationCode
		{
			get { return FNationCode; }
		}
		
		public FieldParam NationName
		{
			get { return FNationName; }
		}
		
		public FieldParam Height
		{
			get { return FHeight; }
		}
		
		public FieldParam Weight
		{
			get { return FWeight; }
		}
		
		public FieldParam CountyID
		{
			get { return FCountyID; }
		}
		
		public FieldParam CountyCode
		{
			get { return FCountyCode; }
		}
		
		public FieldParam CountyName
		{
			get { return FCountyName; }
		}
		
		public FieldParam GrantDept
		{
			get { return FGrantDept; }
		}
		
		public FieldParam Address
		{
			get { return FAddress; }
		}
		
		public FieldParam Guardian
		{
			get { return FGuardian; }
		}
		
		public FieldParam Link
		{
			get { return FLink; }
		}
		
		public FieldParam RegCode
		{
			get { return FRegCode; }
		}
		
		public FieldParam Bone
		{
			get { return FBone; }
		}
		
		public FieldParam SportID
		{
			get { return FSportID; }
		}
		
		public FieldParam SportCode
		{
			get { return FSportCode; }
		}
		
		public FieldParam SportName
		{
			get { return FSportName; }
		}
		
		public FieldParam TechRank
		{
			get { return FTechRank; }
		}
		
		public FieldParam TechRankName
		{
			get { return FTechRankName; }
		}
		
		public FieldParam RegOrgID
		{
			get { return FRegOrgID; }
		}
		
		public FieldParam RegOrgCode
		{
			get { return FRegOrgCode; }
		}
		
		public FieldParam RegOrgName
		{
			get { return FRegOrgName; }
		}
		
		public FieldParam IDPhoto
		{
			get { return FIDPhoto; }
		}
		
		public FieldParam Photo
		{
			get { return FPhoto; }
		}

		/// <summary>
		/// Calls base.DoCreate first so the inherited setup, including the FieldParams collection
		/// and the ID column that the query builders use, runs before this table adds its own
		/// columns.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate();
			// Links this table to the organisation table from SecurityIntf, which is the same
			// table the query builders join as alias d.
			UnionTableInf = SecurityIntf.Org;
			// The Add calls run in the same order as the values in the Insert and Update arrays,
			// except that those arrays leave out the name and code columns that are derived from
			// other tables.
			FCode =	FieldParams.Add("F_Code",		typeof(string),	18,	"身份证号",		18	);
			FName =	FieldParams.Add("F_Name",		typeof(string),	20,	"姓名",			20	);
			// Gender is stored as an int; GenderName is filled only by the SQL that
			// GetCommandText(pt) and GetCommandText_BySelect build, through
			// GenderType.GetEnumCommandText.
			FGender =	FieldParams.Add("F_Gender",		typeof(int),	0,	"性别值",		0	);
			FGenderName =	FieldParams.Add("F_GenderName",		typeof(string),	0,	"性别",			4	);
			// This is the only column given a format string, yyyy-MM-dd, which shows a date such
			// as 2010-03-05 without a time part.
			FBirthday =	FieldParams.Add("F_Birthday",		typeof(DateTime),	0,	"出生日期",		10	,"yyyy-MM-dd");
			FNationID =	FieldParams.Add("F_NationID",		typeof(int),	0,	"民族ID",		0	);
			// NationCode, CountyCode, SportCode and RegOrgCode are registered here but no query
			// builder in this class selects them.
			FNationCode =	FieldParams.Add("F_NationCode",		typeof(string),	0,	"民族代码",		0	);
			FNationName =	FieldParams.Add("F_NationName",		typeof(string),	0,	"民族",			4	);
			FHeight =	FieldParams.Add("F_Height",		typeof(int),	0,	"身高",			4	);
			FWeight =	FieldParams.Add("F_Weight",		typeof(int),	0,	"体重",			4	);
			FCountyID =	FieldParams.Add("F_CountyID",		typeof(int),	0,	"区县ID",		0	);
			FCountyCode =	FieldParams.Add("F_CountyCode",		typeof(string),	0,	"区县代码",		0	);
			FCountyName =	FieldParams.Add("F_CountyName",		typeof(string),	0,	"代表县区",		10	);
			FGrantDept =	FieldParams.Add("F_GrantDept",		typeof(string),	40,	"户籍派出所",		20	);
			FAddress =	FieldParams.Add("F_Address",		typeof(string),	60,	"地址",			40	);
			FGuardian =	FieldParams.Add("F_Guardian",		typeof(string),	20,	"法定监护人",		10	);
			FLink =	FieldParams.Add("F_Link",		typeof(string),	40,	"联系方式",		20	);
			FRegCode =	FieldParams.Add("F_RegCode",		typeof(string),	20,	"注册号",		20	);
			FBone =	FieldParams.Add("F_Bone",		typeof(int),	0,	"骨龄",			4	);
			FSportID =	FieldParams.Add("F_SportID",		typeof(int),	0,	"注册项目ID",		0	);
			FSportCode =	FieldParams.Add("F_SportCode",		typeof(string),	0,	"注册项目代码",		0	);
			FSportName =	FieldParams.Add("F_SportName",		typeof(string),	0,	"注册项目",		20	);
			FTechRank =	FieldParams.Add("F_TechRank",		typeof(int),	0,	"技术等级值",		0	);
			FTechRankName =	FieldParams.Add("F_TechRankName",	typeof(string),	0,	"技术等级",		8	);
			FRegOrgID =	FieldParams.Add("F_RegOrgID",		typeof(int),	0,	"注册机构iD",		0	);
			FRegOrgCode =	FieldParams.Add("F_RegOrgCode",		typeof(string),	0,	"注册机构代码",		0	);
			FRegOrgName =	FieldParams.Add("F_RegOrgName",		typeof(string),	0,	"注册单位",		40	);
			// The two photo columns are typed object rather than a concrete type, and no query
			// builder in this class selects them.
			FIDPhoto =	FieldParams.Add("F_IDPhoto",		typeof(object),	0,  "身份证照片",		0	);
			FPhoto =	FieldParams.Add("F_Photo",		typeof(object),	0,  "注册照片",		0	);
			
			// These three event names are separate from the RegAthlete_Manage and RegAthlete_Bone
			// names that the last two methods pass to Execute.
			TableProps.TableName = "T_RegAthlete";
			TableProps.DisplayName = "注册运动员";
			TableProps.GrantCode = RegistrationIntf.GrantCode.RegAthlete;
			TableProps.InsertEvent = "RegAthlete_Insert";
			TableProps.UpdateEvent = "RegAthlete_Update";
			TableProps.DeleteEvent = "RegAthlete_Delete";
		}

		/// <summary>
		/// Builds the full list query. The pt argument goes only to the two GetEnumCommandText
		/// calls, which produce the GenderName and TechRankName columns. Because the FROM list
		/// joins with commas and WHERE conditions, an athlete whose NationID, SportID or RegOrgID
		/// has no matching row is left out. The county name comes from a correlated subquery, so a
		/// missing or unmatched CountyID yields a null name instead of dropping the row.
		/// </summary>
		public string GetCommandText(DataType pt)
		{
			return
			" select a."+this.ID.FieldName+"\n"+
			"      , a."+Code.FieldName+"\n"+
			"      , a."+Name.FieldName+"\n"+
			"      , a."+Gender.FieldName+"\n"+
			"      ,  "+GenderType.GetEnumCommandText(pt, "a."+Gender.FieldName, GenderName.FieldName)+"\n"+
			"      , a."+Birthday.FieldName+"\n"+
			"      , a."+NationID.FieldName+"\n"+
			"      , b."+FoundationIntf.Nation.Name.FieldName+" as "+NationName.FieldName+"\n"+
			"      , a."+Height.FieldName+"\n"+
			"      , a."+Weight.FieldName+"\n"+
			"      , a."+CountyID.FieldName+"\n"+
			"      ,       (select x."+SecurityIntf.District.Name.FieldName+"\n"+
			"               from "+SecurityIntf.District.TableName+" x \n"+
			"               where x."+SecurityIntf.District.ID.FieldName+" = a."+CountyID.FieldName+"\n"+
			"              ) as "+CountyName.FieldName+"\n"+
			"      , a."+GrantDept.FieldName+"\n"+
			"      , a."+Address.FieldName+"\n"+
			"      , a."+Guardian.FieldName+"\n"+
			"      , a."+Link.FieldName+"\n"+
			"      , a."+RegCode.FieldName+"\n"+
			"      , a."+Bone.FieldName+"\n"+
			"      , a."+SportID.FieldName+"\n"+
			"      , c."+FoundationIntf.Sport.Name.FieldName+" as "+SportName.FieldName+"\n"+
			"      , a."+TechRank.FieldName+"\n"+
			"      ,   "+AthleteTechRank.GetEnumCommandText(pt, "a."+TechRank.FieldName, TechRankName.FieldName)+"\n"+
			"      , a."+RegOrgID.FieldName+"\n"+
			"      , d."+SecurityIntf.Org.Name.FieldName+" as "+RegOrgName.FieldName+"\n"+
			" from "+TableName+" a \n"+
			" , "+FoundationIntf.Nation.TableName+" b \n"+
			" , "+FoundationIntf.Sport.TableName+" c \n"+
			" , "+SecurityIntf.Org.TableName+" d \n"+
			" where a."+NationID.FieldName+" = b."+FoundationIntf.Nation.ID.FieldName+"\n"+
			"   and a."+SportID.FieldName+" = c."+FoundationIntf.Sport.ID.FieldName+"\n"+
			"   and a."+RegOrgID.FieldName+" = d."+SecurityIntf.Org.ID.FieldName+"\n";
		}

		/// <summary>
		/// Returns the same joins and WHERE conditions as GetCommandText(pt) but leaves out the
		/// GenderName and TechRankName columns. That lets it work without a DataType; the raw
		/// Gender and TechRank values are still returned.
		/// </summary>
		public string GetCommandText()
		{
			return
			" select a."+this.ID.FieldName+"\n"+
			"      , a."+Code.FieldName+"\n"+
			"      , a."+Name.FieldName+"\n"+
			"      , a."+Gender.FieldName+"\n"+
			"      , a."+Birthday.FieldName+"\n"+
			"      , a."+NationID.FieldName+"\n"+
			"      , b."+FoundationIntf.Nation.Name.FieldName+" as "+NationName.FieldName+"\n"+
			"      , a."+Height.FieldName+"\n"+
			"      , a."+Weight.FieldName+"\n"+
			"      , a."+CountyID.FieldName+"\n"+
			"      ,       (select x."+SecurityIntf.District.Name.FieldName+"\n"+
			"               from "+SecurityIntf.District.TableName+" x \n"+
			"               where x."+SecurityIntf.District.ID.FieldName+" = a."+CountyID.FieldName+"\n"+
			"              ) as "+CountyName.FieldName+"\n"+
			"      , a."+GrantDept.FieldName+"\n"+
			"      , a."+Address.FieldName+"\n"+
			"      , a."+Guardian.FieldName+"\n"+
			"      , a."+Link.FieldName+"\n"+
			"      , a."+RegCode.FieldName+"\n"+
			"      , a."+Bone.FieldName+"\n"+
			"      , a."+SportID.FieldName+"\n"+
			"      , c."+FoundationIntf.Sport.Name.FieldName+" as "+SportName.FieldName+"\n"+
			"      , a."+TechRank.FieldName+"\n"+
			"      , a."+RegOrgID.FieldName+"\n"+
			"      , d."+SecurityIntf.Org.Name.FieldName+" as "+RegOrgName.FieldName+"\n"+
			" from "+TableName+" a \n"+
			" , "+FoundationIntf.Nation.TableName+" b \n"+
			" , "+FoundationIntf.Sport.TableName+" c \n"+
			" , "+SecurityIntf.Org.TableName+" d \n"+
			" where a."+NationID.FieldName+" = b."+FoundationIntf.Nation.ID.FieldName+"\n"+
			"   and a."+SportID.FieldName+" = c."+FoundationIntf.Sport.ID.FieldName+"\n"+
			"   and a."+RegOrgID.FieldName+" = d."+SecurityIntf.Org.ID.FieldName+"\n";
		}

		/// <summary>
		/// Returns a shorter column list for picking athletes: it leaves out height, weight, police
		/// station, address, guardian and contact. The rows are sorted by organisation code, then
		/// sport order, then gender descending, then name. The ORDER BY fragments have no newline
		/// between them, but each one begins with spaces, so the clauses stay separated.
		/// </summary>
		public string GetCommandText_BySelect(DataType pt)
		{
			return
			" select a."+this.ID.FieldName+"\n"+
			"      , a."+Code.FieldName+"\n"+
			"      , a."+Name.FieldName+"\n"+
			"      , a."+Gender.FieldName+"\n"+
			"      ,  "+GenderType.GetEnumCommandText(pt, "a."+Gender.FieldName, GenderName.FieldName)+"\n"+
			"      , a."+Birthday.FieldName+"\n"+
			"      , a."+NationID.FieldName+"\n"+
			"      , b."+FoundationIntf.Nation.Name.FieldName+" as "+NationName.FieldName+"\n"+
			"      , a."+CountyID.FieldName+"\n"+
			"      ,       (select x."+SecurityIntf.District.Name.FieldName+"\n"+
			"               from "+SecurityIntf.District.TableName+" x \n"+
			"               where x."+SecurityIntf.District.ID.FieldName+" = a."+CountyID.FieldName+"\n"+
			"              ) as "+CountyName.FieldName+"\n"+
			"      , a."+RegCode.FieldName+"\n"+
			"      , a."+Bone.FieldName+"\n"+
			"      , a."+SportID.FieldName+"\n"+
			"      , c."+FoundationIntf.Sport.Name.FieldName+" as "+SportName.FieldName+"\n"+
			"      , a."+TechRank.FieldName+"\n"+
			"      ,   "+AthleteTechRank.GetEnumCommandText(pt, "a."+TechRank.FieldName, TechRankName.FieldName)+"\n"+
			"      , a."+RegOrgID.FieldName+"\n"+
			"      , d."+SecurityIntf.Org.Name.FieldName+" as "+RegOrgName.FieldName+"\n"+
			" from "+TableName+" a \n"+
			" , "+FoundationIntf.Nation.TableName+" b \n"+
			" , "+FoundationIntf.Sport.TableName+" c \n"+
			" , "+SecurityIntf.Org.TableName+" d \n"+
			" where a."+NationID.FieldName+" = b."+FoundationIntf.Nation.ID.FieldName+"\n"+
			"   and a."+SportID.FieldName+" =c."+FoundationIntf.Sport.ID.FieldName+"\n"+
			"   and a."+RegOrgID.FieldName+" =d."+SecurityIntf.Org.ID.FieldName+"\n"+
			" order by d."+SecurityIntf.Org.Code.FieldName+
			"        , c."+FoundationIntf.Sport.Order.FieldName+
			"        , a."+Gender.FieldName+" desc "+
			"        , a."+Name.FieldName;
		}

		/// <summary>
		/// Reads the editable columns of one athlete for the insert form; it returns neither the ID
		/// nor SportID nor RegOrgID. AID is an int and is formatted as digits, so AID 42 gives the
		/// clause where a.&lt;id column&gt; = 42. An ID with no row gives an empty result.
		/// </summary>
		public string GetCommandText_ByInsert(int AID)
		{
			return
			" select     a."+Code.FieldName+"\n"+
			"      , a."+Name.FieldName+"\n"+
			"      , a."+Gender.FieldName+"\n"+
			"      , a."+Birthday.FieldName+"\n"+
			"      , a."+NationID.FieldName+"\n"+
			"      , a."+CountyID.FieldName+"\n"+
			"      , a."+Height.FieldName+"\n"+
			"      , a."+Weight.FieldName+"\n"+
			"      , a."+GrantDept.FieldName+"\n"+
			"      , a."+Address.FieldName+"\n"+
			"      , a."+Guardian.FieldName+"\n"+
			"      , a."+Link.FieldName+"\n"+
			"      , a."+RegCode.FieldName+"\n"+
			"      , a."+Bone.FieldName+"\n"+
			"      , a."+TechRank.FieldName+"\n"+
			" from "+TableName+" a \n"+
			" where a."+ID.FieldName+" = "+AID+"";
		}

		/// <summary>
		/// Wraps the caller's values in one 19-element array for base.Insert and returns that
		/// call's int result unchanged. ACountyID, AGuardian and ALink are typed object, so they
		/// take whatever value the caller passes, unlike the typed parameters beside them.
		/// </summary>
		public int Insert(WSConnection Connection,string ACode,string AName,int AGender,DateTime ABirthday,int ANationID,int AHeight,int AWeight,object ACountyID,string AGrantDept,string AAddress,object AGuardian,object ALink,string ARegCode,int ABone,int ASportID,int ATechRank,int ARegOrgID,object AIDPhoto,object Photo)
		{
			return base.Insert(Connection,new object[] { ACode,	AName,AGender,	ABirthday,	ANationID,	AHeight,		AWeight,ACountyID,	AGrantDept,AAddress,	AGuardian,	ALink,ARegCode,	ABone,	ASportID,ATechRank,	ARegOrgID,	AIDPhoto,	Photo });
		}

		/// <summary>
		/// Uses the same 19 values in the same order as Insert, but puts KeyValue first, so the
		/// array passed to base.Update has 20 elements.
		/// </summary>
		public void Update(WSConnection Connection,object KeyValue,string ACode,string AName,int AGender,DateTime ABirthday,int ANationID,int AHeight,int AWeight,object ACountyID,string AGrantDept,string AAddress,object AGuardian,object ALink,string ARegCode,int ABone,int ASportID,int ATechRank,int ARegOrgID,object AIDPhoto,object Photo)
		{
			base.Update(Connection,new object[] { KeyValue,ACode,	AName	,AGender,ABirthday,	ANationID,	AHeight,	AWeight,ACountyID,	AGrantDept,	AAddress,	AGuardian,	ALink,		ARegCode,ABone,	ASportID,	ATechRank,ARegOrgID,AIDPhoto,	Photo });
		}
		/// <summary>
		/// Changes only the management fields through Execute with RegAthlete_Manage. Its grant
		/// code comes from RegistrationIntf.RegAthlete.GrantCode, not from the TableProps value set
		/// in DoCreate. The array order, key then height, weight, county, sport, organisation and
		/// bone, matches the order of the method's parameters.
		/// </summary>
		public void UpdateByManage(WSConnection Connection,object KeyValue,int AHeight,int AWeight,object ACountyID,int ASportID,int ARegOrgID,int ABone)
		{
			Execute(Connection,"RegAthlete_Manage",RegistrationIntf.RegAthlete.GrantCode,new object[] { KeyValue,AHeight,AWeight,ACountyID,ASportID,ARegOrgID,ABone });
		}
		/// <summary>
		/// Sends just the key and the new bone value to Execute under RegAthlete_Bone, with the
		/// same grant code as UpdateByManage.
		/// </summary>
		public void UpdateBone(WSConnection Connection,object KeyValue,int ABone)
		{
			Execute(Connection,"RegAthlete_Bone",RegistrationIntf.RegAthlete.GrantCode,new object[] { KeyValue,ABone });
		}
  }
}
