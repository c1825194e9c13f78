/*
 * Describes the T_BreakingMember table, whose rows link an athlete to a BreakingID with an Order,
 * and builds SQL text for it and for choosing athletes. DoCreate registers the field descriptors
 * and the table properties, and the properties hand those descriptors out. The query methods join
 * text from the descriptors' FieldName values with table and field names from the athlete, event
 * item, age group and sport item interfaces. Where the SQL differs by DataType, the method checks
 * for Oracle and uses generic SQL otherwise. Integer arguments are placed into the text with
 * ToString rather than bound as parameters.
 */
using System;
using System.Collections;   //必须包含
using System.Collections.Specialized;  //必须包含
using Synelix.Database;
using static Synelix.Database.Provider;

namespace Province.CYSAVEX.GameResult.Database{
	/// <summary>
	/// 破纪录成员接口
	/// </summary>
	public class BreakingMemberIntf : TableIntf{

		/// <summary>
		/// The descriptor fields are assigned only in DoCreate, so they and the properties that
		/// return them are null until DoCreate has run.
		/// </summary>
		private FieldParam FOrder;
		private FieldParam FAthleteID;
		private FieldParam FName;
		private FieldParam FCode;
		private FieldParam FGender;
		private FieldParam FGenderName;
		private FieldParam FBirthday;
		private FieldParam FBreakingID;

		/// <summary>
		/// Calls base.DoCreate before adding fields so the base setup comes first. Name, Code,
		/// GenderName and Birthday are added with extra size and caption arguments. Order,
		/// AthleteID, Gender and BreakingID get only a name and a type.
		/// </summary>
		protected override void DoCreate(){
			base.DoCreate();
			FOrder = base.FieldParams.Add("F_Order",typeof(int));
			FAthleteID = base.FieldParams.Add("F_AthleteID",typeof(int));
			FName = base.FieldParams.Add("F_Name",typeof(string),40,"姓名",40);
			FCode = base.FieldParams.Add("F_Code",typeof(string),8,"身份证号",8);
			FGender = base.FieldParams.Add("F_Gender",typeof(string));
			FGenderName = base.FieldParams.Add("F_GenderName",typeof(string),10,"性别",10);
			FBirthday = base.FieldParams.Add("F_Birthday",typeof(DateTime),10,"出生日期",10);
			FBreakingID = base.FieldParams.Add("F_BreakingID",typeof(int));
			base.TableProps.TableName = "T_BreakingMember";
			base.TableProps.DisplayName = "破纪录成员";
		    base.TableProps.GrantCode = GameResultIntf.GrantCode.Breaking;
		}
		
		/// <summary>
		/// 序号, Order.
		/// </summary>
		public FieldParam Order{
			// Each property returns the descriptor created in DoCreate, and the query builders
			// below read its FieldName.
			get{
				return FOrder;
			}
		}

		/// <summary>
		/// 成员, AthleteID.
		/// </summary>
		public FieldParam AthleteID{
			get{
				return FAthleteID;
			}
		}

		/// <summary>
		/// 名称, Name.
		/// </summary>
		public FieldParam Name{
			get{
				return FName;
			}
		}

		/// <summary>
		/// 身份证号, Code.
		/// </summary>
		public FieldParam Code{
			get{
				return FCode;
			}
		}

		/// <summary>
		/// 性别, Gender.
		/// </summary>
		public FieldParam Gender{
			get{
				return FGender;
			}
		}

		/// <summary>
		/// 性别, GenderName.
		/// </summary>
		public FieldParam GenderName{
			get{
				return FGenderName;
			}
		}

		/// <summary>
		/// 出生日期, Birthday.
		/// </summary>
		public FieldParam Birthday{
			get{
				return FBirthday;
			}
		}

		/// <summary>
		/// 破纪录, BreakingID.
		/// </summary>
		public FieldParam BreakingID{
			get{
				return FBreakingID;
			}
		}

        /// <summary>
        /// Builds the base member query as a comma join of this table (a) and the athlete table (b)
        /// on a.AthleteID = b.ID. Members whose athlete row is missing are dropped. The name,
        /// gender, birthday and code columns come from the athlete table, not from this table's own
        /// F_Name, F_Code or F_Birthday fields. The gender caption column is the dialect-specific
        /// expression from GenderType.GetEnumCommandText, aliased to F_GenderName.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            return @" select  a." + ID.FieldName + @"
   , a." + Order.FieldName + @"
   , a." + AthleteID.FieldName + @"
   , b." + GameEntry.Database.GameEntryIntf.Athlete.Name.FieldName + @"
   , b." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName + @"
   ,   " + Game.Foundation.Database.GenderType.GetEnumCommandText(pt,"b." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName,GenderName.FieldName) + @"
   , b." + GameEntry.Database.GameEntryIntf.Athlete.Birthday.FieldName + @"
   , b." + GameEntry.Database.GameEntryIntf.Athlete.Code.FieldName + @"
   , a." + BreakingID.FieldName + @"
 from " + TableName + @" a 
    , " + GameEntry.Database.GameEntryIntf.Athlete.TableName + @" b 
 where a." + AthleteID.FieldName + @" = b." + GameEntry.Database.GameEntryIntf.Athlete.ID.FieldName;
        }

        /// <summary>
        /// Wraps the joined query as an aliased derived table and filters it by record. The alias
        /// is written without "as", a form accepted by Oracle and by databases that require it.
        /// </summary>
        public string GetCommandTextByID(DataType pt, int ABreakID)
        {
			// The outer filter uses bare column names because the inner select exposes
			// a.F_BreakingID and a.F_Order under those names. For example, ABreakID 5 ends the
			// text with "t where F_BreakingID = 5 order by F_Order".
			return @" select * from ( " + GetCommandText(pt) + @" ) t where " + BreakingID.FieldName + @" = " + ABreakID.ToString() + @" order by " + Order.FieldName;
        }

		/// <summary>
		/// Reads only this table, with no athlete join and no dialect-specific text, so it needs no
		/// DataType. It uses the same BreakingID filter and Order sort as the wrapped overload.
		/// </summary>
		public string GetCommandTextByID(int ABreakID)
		{
			return @" select  " + ID.FieldName + @"
   , " + Order.FieldName + @"
   , " + AthleteID.FieldName + @"
   , " + BreakingID.FieldName + @"
 from " + TableName + @"
 where " + BreakingID.FieldName + " = " + ABreakID.ToString()
				+ " order by " + Order.FieldName;
		}

		/// <summary>
		/// Lists a delegation's athletes who can enter one event item. The item (b) leads to its
		/// age group (c) and its sport item (d). The age group's EventID must equal the athlete's
		/// EventID. The athlete's gender must equal the sport item's gender, unless that gender
		/// field is 2 or 3, in which case gender is not compared. Unlike the two variants below,
		/// age is not checked. Rows are sorted by gender descending, then by name.
		/// </summary>
		public string GetCommandText_ByAthleteList(DataType pt,int AEventItemID,int ADelegationID)
		{
			return @" select  a." + GameEntry.Database.GameEntryIntf.Athlete.ID.FieldName + @"
       , a." + GameEntry.Database.GameEntryIntf.Athlete.Name.FieldName + @"
       , a." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName + @"
       ,   " + Game.Foundation.Database.GenderType.GetEnumCommandText(pt,"a." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName,GenderName.FieldName) + @"
       , a." + GameEntry.Database.GameEntryIntf.Athlete.Birthday.FieldName + @"
       , a." + GameEntry.Database.GameEntryIntf.Athlete.Code.FieldName + @"
 from      " + GameEntry.Database.GameEntryIntf.Athlete.TableName + @" a 
         , " + GameManage.Database.GameManageIntf.EventItem.TableName + @" b 
         , " + GameManage.Database.GameManageIntf.AgeGroup.TableName + @" c 
         , " + Game.Foundation.Database.FoundationIntf.SportItem.TableName + @" d 
 where   a." + GameEntry.Database.GameEntryIntf.Athlete.DelegationID.FieldName + @" = " + ADelegationID.ToString() + @"
     and b." + GameManage.Database.GameManageIntf.EventItem.ID.FieldName + @" = " + AEventItemID.ToString() + @"
     and b." + GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + @" = c." + GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName + @"
     and c." + GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + @" = a." + GameEntry.Database.GameEntryIntf.Athlete.EventID.FieldName + @"
     and b." + GameManage.Database.GameManageIntf.EventItem.SportItemID.FieldName + @" = d." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName + @"
     and (a." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName + @" = d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + @"
       or d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + @" = 2 
       or d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + @" = 3)
 order by a." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName + @" desc         , a. " + GameEntry.Database.GameEntryIntf.Athlete.Name.FieldName;
		}

        /// <summary>
        /// Builds the same athlete list, but the athlete's Birthday must also fall between the age
        /// group's BeginDate and EndDate, inclusive at both ends.
        /// </summary>
        public string GetCommandText_ByAthleteList_ByBirthday(DataType pt, int AEventItemID, int ADelegationID)
        {
			// The text ends with a line break and no ORDER BY, so the dialect branch below can
			// append more AND conditions to the WHERE clause.
			string result = @" select  a." + GameEntry.Database.GameEntryIntf.Athlete.ID.FieldName + @"
       , a." + GameEntry.Database.GameEntryIntf.Athlete.Name.FieldName + @"
       , a." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName + @"
       ,   " + Game.Foundation.Database.GenderType.GetEnumCommandText(pt,"a." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName,GenderName.FieldName) + @"
       , a." + GameEntry.Database.GameEntryIntf.Athlete.Birthday.FieldName + @"
       , a." + GameEntry.Database.GameEntryIntf.Athlete.Code.FieldName + @"
 from      " + GameEntry.Database.GameEntryIntf.Athlete.TableName + @" a 
         , " + GameManage.Database.GameManageIntf.EventItem.TableName + @" b 
         , " + GameManage.Database.GameManageIntf.AgeGroup.TableName + @" c 
         , " + Game.Foundation.Database.FoundationIntf.SportItem.TableName + @" d 
 where   a." + GameEntry.Database.GameEntryIntf.Athlete.DelegationID.FieldName + @" = " + ADelegationID.ToString() + @"
     and b." + GameManage.Database.GameManageIntf.EventItem.ID.FieldName + @" = " + AEventItemID.ToString() + @"
     and b." + GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + @" = c." + GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName + @"
     and c." + GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + @" = a." + GameEntry.Database.GameEntryIntf.Athlete.EventID.FieldName + @"
     and b." + GameManage.Database.GameManageIntf.EventItem.SportItemID.FieldName + @" = d." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName + @"
     and (a." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName + @" = d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + @"
       or d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + @" = 2 
       or d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + @" = 3)
";
			// On Oracle both sides are turned into yyyymmdd numbers, so only the calendar day
			// counts. For example, a birthday of 2010-03-15 becomes 20100315 and passes a
			// BeginDate of 2010-01-01, which becomes 20100101. Other dialects compare the date
			// values directly, so any time part takes part in the comparison.
			if (pt == DataType.Oracle)
			{
				result = result
					+ " and to_number(to_char(a." + GameEntry.Database.GameEntryIntf.Athlete.Birthday.FieldName + @", 'yyyymmdd')) >= 
     to_number(to_char(c." + GameManage.Database.GameManageIntf.AgeGroup.BeginDate.FieldName + @", 'yyyymmdd'))
 and to_number(to_char(a." + GameEntry.Database.GameEntryIntf.Athlete.Birthday.FieldName + @", 'yyyymmdd')) <= 
     to_number(to_char(c." + GameManage.Database.GameManageIntf.AgeGroup.EndDate.FieldName + @", 'yyyymmdd'))
";
			}
			else
			{
				result = result
					+ " and a." + GameEntry.Database.GameEntryIntf.Athlete.Birthday.FieldName + @" >= 
     c." + GameManage.Database.GameManageIntf.AgeGroup.BeginDate.FieldName + @"
 and a." + GameEntry.Database.GameEntryIntf.Athlete.Birthday.FieldName + @" <= 
     c." + GameManage.Database.GameManageIntf.AgeGroup.EndDate.FieldName + @"
";
			}
			// ORDER BY must be appended after the dialect branch, because the age condition has to
			// land inside WHERE.
			result = result + @" order by a." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName + @" desc         , a. " + GameEntry.Database.GameEntryIntf.Athlete.Name.FieldName;
			return result;
        }

        /// <summary>
        /// Builds the same athlete list, but the athlete's Bone value must lie between the years of
        /// the age group's BeginDate and EndDate, inclusive. For example, a BeginDate of 2008-09-01
        /// and an EndDate of 2010-08-31 admit Bone values 2008 through 2010, because month and day
        /// are ignored.
        /// </summary>
        public string GetCommandText_ByAthleteList_ByBone(DataType pt, int AEventItemID, int ADelegationID)
        {
			string result = @" select  a." + GameEntry.Database.GameEntryIntf.Athlete.ID.FieldName + @"
       , a." + GameEntry.Database.GameEntryIntf.Athlete.Name.FieldName + @"
       , a." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName + @"
       ,   " + Game.Foundation.Database.GenderType.GetEnumCommandText(pt,"a." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName,GenderName.FieldName) + @"
       , a." + GameEntry.Database.GameEntryIntf.Athlete.Birthday.FieldName + @"
       , a." + GameEntry.Database.GameEntryIntf.Athlete.Code.FieldName + @"
 from      " + GameEntry.Database.GameEntryIntf.Athlete.TableName + @" a 
         , " + GameManage.Database.GameManageIntf.EventItem.TableName + @" b 
         , " + GameManage.Database.GameManageIntf.AgeGroup.TableName + @" c 
         , " + Game.Foundation.Database.FoundationIntf.SportItem.TableName + @" d 
 where   a." + GameEntry.Database.GameEntryIntf.Athlete.DelegationID.FieldName + @" = " + ADelegationID.ToString() + @"
     and b." + GameManage.Database.GameManageIntf.EventItem.ID.FieldName + @" = " + AEventItemID.ToString() + @"
     and b." + GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + @" = c." + GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName + @"
     and c." + GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + @" = a." + GameEntry.Database.GameEntryIntf.Athlete.EventID.FieldName + @"
     and b." + GameManage.Database.GameManageIntf.EventItem.SportItemID.FieldName + @" = d." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName + @"
     and (a." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName + @" = d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + @"
       or d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + @" = 2 
       or d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + @" = 3)
";
			// Both branches reduce the age group dates to a four-digit year number. Oracle uses
			// to_number(to_char(..., 'yyyy')), and other dialects use Year().
			if (pt == DataType.Oracle)
			{
				result = result
					+ " and a." + GameEntry.Database.GameEntryIntf.Athlete.Bone.FieldName + @" >= 
     to_number(to_char(c." + GameManage.Database.GameManageIntf.AgeGroup.BeginDate.FieldName + @", 'yyyy'))
 and a." + GameEntry.Database.GameEntryIntf.Athlete.Bone.FieldName + @" <= 
     to_number(to_char(c." + GameManage.Database.GameManageIntf.AgeGroup.EndDate.FieldName + @", 'yyyy'))
";
			}
			else
			{
				result = result
					+ " and a." + GameEntry.Database.GameEntryIntf.Athlete.Bone.FieldName + @" >= 
     Year(c." + GameManage.Database.GameManageIntf.AgeGroup.BeginDate.FieldName + @")
 and a." + GameEntry.Database.GameEntryIntf.Athlete.Bone.FieldName + @" <= 
     Year(c." + GameManage.Database.GameManageIntf.AgeGroup.EndDate.FieldName + @")
";
			}
			// As in the birthday variant, the sort is appended only after the Bone condition has
			// been added to WHERE.
			result = result + @" order by a." + GameEntry.Database.GameEntryIntf.Athlete.Gender.FieldName + @" desc         , a. " + GameEntry.Database.GameEntryIntf.Athlete.Name.FieldName;
			return result;
        }
	}
}
