/*
 * Describes the T_RankingMember table, which links athletes to a ranking in a set order, and
 * builds the SQL text used to read it. DoCreate registers the table's fields and properties after
 * the base setup, and the read-only properties expose those field definitions to the query
 * builders and to other code. GetCommandText joins member rows to the athlete table.
 * GetCommandTextInRank narrows that join to one ranking, and GetCommandTextByID reads the bare
 * member rows. The three GetCommandText_ByAthleteList methods list a delegation's athletes who may
 * still be added for an event item. Two of them also apply age-group limits, by birthday or by the
 * Bone field. Argument values are written straight into the SQL text, and pt selects
 * dialect-specific expressions.
 */
namespace Province.CYSAVEX.GameResult.Database	
{
	using System;
	using System.Data.OleDb;
	using System.Data.SqlClient;
	
	using Synelix.Database;
	using static Synelix.Database.Provider;

	using Province.CYSAVEX.GameManage.Database;
	using Province.CYSAVEX.GameEntry.Database;
	using Game.Foundation.Database;

	/// <summary>
	/// RankingMemberIntf
	/// </summary>	
	public class RankingMemberIntf : TableIntf
	{
		/// <summary>
		/// These field definitions stay null until DoCreate runs, so the properties and query
		/// builders depend on DoCreate having been called first.
		/// </summary>
		private FieldParam FRankingID;
		private FieldParam FOrder;
		private FieldParam FAthleteID;
		private FieldParam FName;
		private FieldParam FCode;
		private FieldParam FGender;
		private FieldParam FGenderName;
		private FieldParam FBirthday;

		#region DoCreate		
		/// <summary>
		/// 初始化资源数据表结构
		/// </summary>
		protected override void DoCreate()
		{
			// The base setup runs first. ID is not added in this method, but the queries below
			// still read ID.FieldName from the base.
			base.DoCreate();
		
			 FOrder = FieldParams.Add("F_Order", typeof(int)); //顺序
			 FAthleteID = FieldParams.Add("F_AthleteID", typeof(int)); //运动员标识
			 FName = FieldParams.Add("F_Name", typeof(string), 40, "姓名", 40); //姓名
			 FCode = FieldParams.Add("F_Code", typeof(string), 8, "身份证号", 8); //身份证号
			 FGender = FieldParams.Add("F_Gender", typeof(string)); //性别
			 FGenderName = FieldParams.Add("F_GenderName", typeof(string), 10, "性别", 10); //性别
			 FBirthday = FieldParams.Add("F_Birthday", typeof(DateTime), 0, "出生日期", 10); //出生日期
			 // RankingID ties a member row to its ranking, and GetCommandTextInRank and
			 // GetCommandTextByID both filter on it.
			 FRankingID = FieldParams.Add("F_RankingID", typeof(int));

			// 数据表属性
			TableProps.TableName = "T_RankingMember";
			TableProps.DisplayName = "报项成员";
			TableProps.GrantCode = GameResultIntf.GrantCode.Ranking;
		}
		#endregion

		#region GetCommandText
		/// <summary>
		/// 排序项数据
		/// </summary>
		public string GetCommandText(Synelix.Database.Provider.DataType pt)
		{			
            // Name, gender, birthday and code come from the athlete table (alias b) through the
            // join on AthleteID, not from this table's own columns. The gender label column comes
            // from GenderType.GetEnumCommandText for dialect pt and is named after GenderName's
            // field. There is no ORDER BY here, so callers add their own ordering.
            return  " select  a." + ID.FieldName + "\n" +
							   "   , a." + this.Order.FieldName + "\n" +
							   "   , a." + AthleteID.FieldName + "\n" +
							   "   , b." + GameEntryIntf.Athlete.Name.FieldName + "\n" +  
							   "   , b." + GameEntryIntf.Athlete.Gender.FieldName + "\n" +  
							   "   ,   " +  GenderType.GetEnumCommandText(pt, "b." + GameEntryIntf.Athlete.Gender.FieldName, GenderName.FieldName) + "\n" +  
							   "   , b." + GameEntryIntf.Athlete.Birthday.FieldName + "\n" +  
							   "   , b." + GameEntryIntf.Athlete.Code.FieldName + "\n" +  
							   "   , a." + RankingID.FieldName + "\n" + 
							   " from " + this.TableName + " a \n" + 
							   "    , " + GameEntryIntf.Athlete.TableName + " b \n" + 
							   " where a." + AthleteID.FieldName + " = b." + GameEntryIntf.Athlete.ID.FieldName;
		}
		#endregion

		#region GetCommandTextInRank
		/// <summary>
		/// 排序项数据
		/// </summary>
		public string GetCommandTextInRank(Synelix.Database.Provider.DataType pt, int ARankID)
		{			
            // Wraps the join as a derived table so the outer query can filter and sort by bare
            // column names. For example, ARankID 5 gives "where F_RankingID = 5 order by F_Order",
            // which keeps the members in their stored order.
            return  " select * from ( " + GetCommandText(pt) + " )" + 
							   "  where " + RankingID.FieldName + " = " + ARankID.ToString() + 
							   " order by " + this.Order.FieldName;
		}
		#endregion

		#region GetCommandTextByID
		/// <summary>
		/// 报项数据
		/// </summary>
		public string GetCommandTextByID(int ARankID)
		{			
            // Reads only this table's own columns, with no join, so it returns no athlete details
            // and needs no dialect parameter.
            return  " select  " + ID.FieldName + "\n" +
							   "   , " + this.Order.FieldName + "\n" +
							   "   , " + AthleteID.FieldName + "\n" +
							   "   , " + RankingID.FieldName + "\n" +
							   " from " + this.TableName + "\n" +
							   " where " + RankingID.FieldName + " = " + ARankID + 
							   " order by " + this.Order.FieldName;
		}
		#endregion

		#region GetCommandText_ByAthleteList
		/// <summary>
		/// GetCommandText_ByAthleteList
		/// </summary>		
		public string GetCommandText_ByAthleteList(Synelix.Database.Provider.DataType pt, int AEventItemID, int ADelegationID)
		{
			// Returns the athletes of delegation ADelegationID whose EventID matches the event of
			// the item's age group. An athlete's gender must equal the sport item's gender, unless
			// the sport item's gender value is 2 or 3, which admits anyone. The NOT EXISTS clause
			// drops athletes already in any ranking of AEventItemID, so an athlete placed once for
			// that item no longer appears in this list. Rows are sorted by gender descending, then
			// by name.
			return " select  a." + GameEntryIntf.Athlete.ID.FieldName + "\n" +
							   "       , a." + GameEntryIntf.Athlete.Name.FieldName + "\n" +
							   "       , a." + GameEntryIntf.Athlete.Gender.FieldName + "\n" +
							   "       ,   " + GenderType.GetEnumCommandText(pt, "a." + GameEntryIntf.Athlete.Gender.FieldName, GenderName.FieldName) +  "\n" +
							   "       , a." + GameEntryIntf.Athlete.Birthday.FieldName + "\n" +
							   "       , a." + GameEntryIntf.Athlete.Code.FieldName + "\n" +
							   " from      " + GameEntryIntf.Athlete.TableName + " a \n" +
							   "         , " + GameManageIntf.EventItem.TableName + " b \n" +
							   "         , " + GameManageIntf.AgeGroup.TableName + " c \n" +
							   "         , " + FoundationIntf.SportItem.TableName + " d \n" +
							   " where   a." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegationID + "\n" +
							   "     and b." + GameManageIntf.EventItem.ID.FieldName + " = " + AEventItemID + "\n" +
							   "     and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName + "\n" +
							   "     and c." + GameManageIntf.AgeGroup.EventID.FieldName + " = a." + GameEntryIntf.Athlete.EventID.FieldName + "\n" +
							   "     and b." + GameManageIntf.EventItem.SportItemID.FieldName + " = d." + FoundationIntf.SportItem.ID.FieldName + "\n" +
							   "     and (a." + GameEntryIntf.Athlete.Gender.FieldName + " = d." + FoundationIntf.SportItem.Gender.FieldName + "\n" +
							   "       or d." + FoundationIntf.SportItem.Gender.FieldName + " = 2 \n" +
							   "       or d." + FoundationIntf.SportItem.Gender.FieldName + " = 3)\n" +
							   "     and not exists( \n" +
							   "         select x." + GameResultIntf.RankingMember.ID.FieldName + "\n" +
							   "         from " + GameResultIntf.RankingMember.TableName + " x\n" +
							   "            , " + GameResultIntf.Ranking.TableName + " x1\n" +
							   "         where x." + GameResultIntf.RankingMember.RankingID.FieldName + "= x1." + GameResultIntf.Ranking.ID.FieldName + "\n" +
							   "          and x1." + GameResultIntf.Ranking.EventItemID.FieldName + " = " + AEventItemID + "\n" +
							   "          and  x." + GameResultIntf.RankingMember.AthleteID.FieldName + " = a." + GameEntryIntf.Athlete.ID.FieldName + ")\n" +
							   " order by a." + GameEntryIntf.Athlete.Gender.FieldName + " desc " +
							   "         , a. " + GameEntryIntf.Athlete.Name.FieldName;

		}
		#endregion

		#region GetCommandText_ByAthleteList_ByBirthday
		/// <summary>
		/// GetCommandText_ByAthleteList_ByBirthday
		/// </summary>		
		public string GetCommandText_ByAthleteList_ByBirthday(Synelix.Database.Provider.DataType pt, int AEventItemID, int ADelegationID)
		{
			// Uses the same base query as GetCommandText_ByAthleteList but leaves off the ORDER
			// BY, so the age condition can be added to the WHERE clause first.
			string FCommandText =	" select  a." + GameEntryIntf.Athlete.ID.FieldName + "\n" +
								    "       , a." + GameEntryIntf.Athlete.Name.FieldName + "\n" +
								    "       , a." + GameEntryIntf.Athlete.Gender.FieldName + "\n" +
								    "       ,   " +  GenderType.GetEnumCommandText(pt, "a." + GameEntryIntf.Athlete.Gender.FieldName, GenderName.FieldName) +  "\n" +
								    "       , a." + GameEntryIntf.Athlete.Birthday.FieldName + "\n" +
								    "       , a." + GameEntryIntf.Athlete.Code.FieldName + "\n" +
								    " from      " + GameEntryIntf.Athlete.TableName + " a \n" +
								    "         , " + GameManageIntf.EventItem.TableName + " b \n" +
								    "         , " + GameManageIntf.AgeGroup.TableName + " c \n" +
								    "         , " + FoundationIntf.SportItem.TableName + " d \n" +	
								    " where   a." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegationID + "\n" +
								    "     and b." + GameManageIntf.EventItem.ID.FieldName + " = " + AEventItemID + "\n" +							    
									"     and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName + "\n" +
								    "     and c." + GameManageIntf.AgeGroup.EventID.FieldName + " = a." + GameEntryIntf.Athlete.EventID.FieldName + "\n" +
								    "     and b." + GameManageIntf.EventItem.SportItemID.FieldName + " = d." + FoundationIntf.SportItem.ID.FieldName + "\n" +
								    "     and (a." + GameEntryIntf.Athlete.Gender.FieldName + " = d." + FoundationIntf.SportItem.Gender.FieldName + "\n" +
								    "       or d." + FoundationIntf.SportItem.Gender.FieldName + " = 2 \n" +
								    "       or d." + FoundationIntf.SportItem.Gender.FieldName + " = 3)\n" +
								    "     and not exists( \n" +
								    "         select x." + GameResultIntf.RankingMember.ID.FieldName + "\n" +
								    "         from " + GameResultIntf.RankingMember.TableName + " x\n" +
								    "            , " + GameResultIntf.Ranking.TableName + " x1\n" +
								    "         where x." + GameResultIntf.RankingMember.RankingID.FieldName + "= x1." + GameResultIntf.Ranking.ID.FieldName + "\n" +
								    "          and x1." + GameResultIntf.Ranking.EventItemID.FieldName + " = " + AEventItemID + "\n" +
								    "          and  x." + GameResultIntf.RankingMember.AthleteID.FieldName + " = a." + GameEntryIntf.Athlete.ID.FieldName + ")" +
									"\n";
			// In the Oracle branch, dates become yyyymmdd numbers so that only the calendar day is
			// compared. For example, a birthday of 2010-03-05 becomes 20100305 and passes when it
			// lies between the converted BeginDate and EndDate. Both bounds are inclusive. Other
			// providers compare the date columns directly.
			if (pt == Synelix.Database.Provider.DataType.Oracle)
			{
				FCommandText += " and to_number(to_char(a." + GameEntryIntf.Athlete.Birthday.FieldName + ", 'yyyymmdd')) >= \n" +
								"     to_number(to_char(c." + GameManageIntf.AgeGroup.BeginDate.FieldName + ", 'yyyymmdd'))\n" +
								" and to_number(to_char(a." + GameEntryIntf.Athlete.Birthday.FieldName + ", 'yyyymmdd')) <= \n" +
								"     to_number(to_char(c." + GameManageIntf.AgeGroup.EndDate.FieldName + ", 'yyyymmdd'))\n";
			}
			else
			{
				FCommandText += " and a." + GameEntryIntf.Athlete.Birthday.FieldName + " >= \n" +
								"     c." + GameManageIntf.AgeGroup.BeginDate.FieldName + "\n" +
								" and a." + GameEntryIntf.Athlete.Birthday.FieldName + " <= \n" +
								"     c." + GameManageIntf.AgeGroup.EndDate.FieldName + "\n";
			}

			// ORDER BY has to come after every WHERE condition, so it is appended last.
			FCommandText += " order by a." + GameEntryIntf.Athlete.Gender.FieldName + " desc " +
								    "         , a. " + GameEntryIntf.Athlete.Name.FieldName;

			return FCommandText;
		}
		#endregion

		#region GetCommandText_ByAthleteList_ByBone
		/// <summary>
		/// GetCommandText_ByAthleteList_ByBone
		/// </summary>		
		public string GetCommandText_ByAthleteList_ByBone(Synelix.Database.Provider.DataType pt, int AEventItemID, int ADelegationID)
		{
			// Uses the same base query again, this time limited by the Bone field instead of by
			// birthday.
			string FCommandText =	" select  a." + GameEntryIntf.Athlete.ID.FieldName + "\n" +
								    "       , a." + GameEntryIntf.Athlete.Name.FieldName + "\n" +
								    "       , a." + GameEntryIntf.Athlete.Gender.FieldName + "\n" +
								    "       ,   " +  GenderType.GetEnumCommandText(pt, "a." + GameEntryIntf.Athlete.Gender.FieldName, GenderName.FieldName) +  "\n" +
								    "       , a." + GameEntryIntf.Athlete.Birthday.FieldName + "\n" +
								    "       , a." + GameEntryIntf.Athlete.Code.FieldName + "\n" +
								    " from      " + GameEntryIntf.Athlete.TableName + " a \n" +
								    "         , " + GameManageIntf.EventItem.TableName + " b \n" +
								    "         , " + GameManageIntf.AgeGroup.TableName + " c \n" +
								    "         , " + FoundationIntf.SportItem.TableName + " d \n" +	
								    " where   a." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegationID + "\n" +
								    "     and b." + GameManageIntf.EventItem.ID.FieldName + " = " + AEventItemID + "\n" +							    
									"     and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + GameManageIntf.AgeGroup.ID.FieldName + "\n" +
								    "     and c." + GameManageIntf.AgeGroup.EventID.FieldName + " = a." + GameEntryIntf.Athlete.EventID.FieldName + "\n" +
								    "     and b." + GameManageIntf.EventItem.SportItemID.FieldName + " = d." + FoundationIntf.SportItem.ID.FieldName + "\n" +
								    "     and (a." + GameEntryIntf.Athlete.Gender.FieldName + " = d." + FoundationIntf.SportItem.Gender.FieldName + "\n" +
								    "       or d." + FoundationIntf.SportItem.Gender.FieldName + " = 2 \n" +
								    "       or d." + FoundationIntf.SportItem.Gender.FieldName + " = 3)\n" +
								    "     and not exists( \n" +
								    "         select x." + GameResultIntf.RankingMember.ID.FieldName + "\n" +
								    "         from " + GameResultIntf.RankingMember.TableName + " x\n" +
								    "            , " + GameResultIntf.Ranking.TableName + " x1\n" +
								    "         where x." + GameResultIntf.RankingMember.RankingID.FieldName + "= x1." + GameResultIntf.Ranking.ID.FieldName + "\n" +
								    "          and x1." + GameResultIntf.Ranking.EventItemID.FieldName + " = " + AEventItemID + "\n" +
								    "          and  x." + GameResultIntf.RankingMember.AthleteID.FieldName + " = a." + GameEntryIntf.Athlete.ID.FieldName + ")" +
									"\n";
			// Bone is compared with the year numbers of the age group's dates, taken with to_char
			// 'yyyy' on Oracle and with Year() elsewhere. For example, BeginDate 2008-01-01 and
			// EndDate 2010-12-31 accept Bone values from 2008 to 2010 inclusive.
			if (pt == Synelix.Database.Provider.DataType.Oracle)
			{
				FCommandText += " and a." + GameEntryIntf.Athlete.Bone.FieldName + " >= \n" +
						        "     to_number(to_char(c." + GameManageIntf.AgeGroup.BeginDate.FieldName + ", 'yyyy'))\n" +
								" and a." + GameEntryIntf.Athlete.Bone.FieldName + " <= \n" +
								"     to_number(to_char(c." + GameManageIntf.AgeGroup.EndDate.FieldName + ", 'yyyy'))\n";
			}
			else
			{
                FCommandText += " and a." + GameEntryIntf.Athlete.Bone.FieldName + " >= \n" +
						        "     Year(c." + GameManageIntf.AgeGroup.BeginDate.FieldName + ")\n" +
								" and a." + GameEntryIntf.Athlete.Bone.FieldName + " <= \n" +
								"     Year(c." + GameManageIntf.AgeGroup.EndDate.FieldName + ")\n";
			}

			// Appended after the Bone condition so that the SQL remains valid.
			FCommandText += " order by a." + GameEntryIntf.Athlete.Gender.FieldName + " desc " +
							"         , a. " + GameEntryIntf.Athlete.Name.FieldName;

			return FCommandText;
		}
		#endregion

		#region Properties
		/// <summary>
		/// 顺序
		/// </summary>
		public FieldParam Order
		{
			// Returns null if DoCreate has not run yet.
			get { return FOrder; }
		}

		/// <summary>
		/// 运动员标识
		/// </summary>
		public FieldParam AthleteID
		{
			get { return FAthleteID; }
		}

		/// <summary>
		/// 姓名
		/// </summary>
		public FieldParam Name
		{
			get { return FName; }
		}

		/// <summary>
		/// 身份证号
		/// </summary>
		public FieldParam Code
		{
			get { return FCode; }
		}

		/// <summary>
		/// 性别
		/// </summary>
		public FieldParam Gender
		{
			get { return FGender; }
		}

		/// <summary>
		/// 性别
		/// </summary>
		public FieldParam GenderName
		{
			get { return FGenderName; }
		}

		/// <summary>
		/// 出生日期
		/// </summary>
		public FieldParam Birthday
		{
			get { return FBirthday; }
		}

		/// <summary>
		/// 报项标识
		/// </summary>
		public FieldParam RankingID
		{
			get { return FRankingID; }
		}
		#endregion
	}
}
