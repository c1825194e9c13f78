/*
 * Builds SQL text and write calls for the table that links athletes to a competitor entry. It sits
 * on the TableIntf base class and on the Athlete, Delegation, Protocol, schedule and event tables
 * reached through the static imports. DoCreate creates the field objects and sets the table
 * properties; every query method reads FieldName from those objects, so DoCreate must have run
 * before any query text is built. The select methods only build and return text and execute
 * nothing. Insert and Update pass positional value arrays to the base class, and the three
 * GetCompetitorIDByID overloads read one column back through different connection types.
 */
using System;
using Synelix.Database;
using static Synelix.Database.Provider;
using static Province.CYSAVEX.Schedule.Database.GameScheduleIntf;
using static Province.CYSAVEX.GameManage.Database.GameManageIntf;
using static Province.CYSAVEX.GameEntry.Database.GameEntryIntf;
using Game.Foundation.Database;
using static Game.Foundation.Database.FoundationIntf;
using System.Data.OleDb;

namespace Province.CYSAVEX.Gather.Database
{
    /// <summary>
    /// 库表 参赛选手
    /// </summary>
    public class CompetitorMemberIntf : TableIntf, ICompetitorMember
    {
        /// <summary>
        /// These field descriptors are set once in DoCreate. The public properties below return
        /// these same objects, so they are null until DoCreate has run.
        /// </summary>
        private FieldParam FOrder;
        private FieldParam FPosition;
        private FieldParam FAthleteID;
        private FieldParam FName;
        private FieldParam FGender;
        private FieldParam FGenderName;
        private FieldParam FBirthday;
        private FieldParam FHeight;
        private FieldParam FWeight;
        private FieldParam FCode;
        private FieldParam FBib;
        private FieldParam FCompetitorID;
        private FieldParam FProtocolName;

        /// <summary>
        /// Registers the fields in the base FieldParams collection. It then sets the table name,
        /// display name, grant code and the insert, update and delete event names on TableProps.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            // The last argument appears to be a display width; 0 is used for ID-like fields that
            // are not shown. Only four fields are written: Insert writes CompetitorID, Order,
            // Position and AthleteID, in that order, and Update the last three of them. The other
            // fields are filled only by the join queries.
            FOrder = base.FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            // F_Position is the only field with a nonzero third argument (20), which matches its
            // string type; the other string fields pass 0.
            FPosition = base.FieldParams.Add("F_Position", typeof(string), 20, "位置", 10);
            FAthleteID = base.FieldParams.Add("F_AthleteID", typeof(int), 0, "运动员ID", 0);
            FName = base.FieldParams.Add("F_Name", typeof(string), 0, "运动员", 20);
            // ProtocolName is produced only by GetCommandText_ByPrint, as the alias of its
            // correlated delegation subquery.
            FProtocolName = base.FieldParams.Add("F_ProtocolName", typeof(string), 0, "协议单位", 10);
            FGender = base.FieldParams.Add("F_Gender", typeof(int), 0, "性别值", 0);
            // GenderName is the alias passed to GenderType.GetEnumCommandText in each select,
            // which maps the athlete gender column to a label under this name.
            FGenderName = base.FieldParams.Add("F_GenderName", typeof(string), 0, "性别", 4);
            FBirthday = base.FieldParams.Add("F_Birthday", typeof(DateTime), 0, "出生日期", 12);
            FHeight = base.FieldParams.Add("F_Height", typeof(int), 0, "身高", 4);
            FWeight = base.FieldParams.Add("F_Weight", typeof(int), 0, "体重", 4);
            FCode = base.FieldParams.Add("F_Code", typeof(string), 0, "身份证号", 18);
            FBib = base.FieldParams.Add("F_Bib", typeof(int), 0, "参赛号", 6);
            // CompetitorID links each row to its entry in GameGatherIntf.Competitor. The queries
            // use it to filter a single entry and, in GetCommandText_ByPrint, to reach that
            // entry's ScheduleItemID.
            FCompetitorID = base.FieldParams.Add("F_CompetitorID", typeof(int), 0, "参赛者ID", 0);

            base.TableProps.TableName = "T_CompetitorMember";
            base.TableProps.DisplayName = "参赛成员";
            // This table uses GameGatherIntf.GrantCode.Competitor, so it shares the Competitor
            // grant code rather than having one of its own.
            base.TableProps.GrantCode = GameGatherIntf.GrantCode.Competitor;
            base.TableProps.InsertEvent = "CompetitorMember_Insert";
            base.TableProps.UpdateEvent = "CompetitorMember_Update";
            base.TableProps.DeleteEvent = "CompetitorMember_Delete";
        }

        #region IFields 接口

        /// <summary>
        /// These read-only accessors fulfil ICompetitorMember by exposing the descriptors, so other
        /// code can read column names through the interface.
        /// </summary>
        public FieldParam Order { get { return FOrder; } }
        public FieldParam Position { get { return FPosition; } }
        public FieldParam AthleteID { get { return FAthleteID; } }
        public FieldParam Name { get { return FName; } }
        public FieldParam ProtocolName { get { return FProtocolName; } }
        public FieldParam Gender { get { return FGender; } }
        public FieldParam GenderName { get { return FGenderName; } }
        public FieldParam Birthday { get { return FBirthday; } }
        public FieldParam Height { get { return FHeight; } }
        public FieldParam Weight { get { return FWeight; } }
        public FieldParam Code { get { return FCode; } }
        public FieldParam Bib { get { return FBib; } }
        public FieldParam CompetitorID { get { return FCompetitorID; } }

        /// <summary>
        /// 全部数据
        /// </summary>
        /// <returns>全部数据的语句</returns>
        public string GetCommandText(DataType pt)
        {
            // Joins every member row to its athlete by AthleteID with an implicit comma join, so a
            // member whose AthleteID has no athlete row is left out. Name, gender, birthday and
            // code come from athlete table b; order, position and entry come from member table a.
            // Rows are sorted by CompetitorID and then Order, which groups members by entry. pt
            // only selects the dialect for the gender label expression.
            return
                " select a." + ID.FieldName +
                "\n   ,a." + Order.FieldName +
                "\n   ,a." + AthleteID.FieldName +

                "\n   ,b." + Athlete.Name.FieldName +
                "\n   ,b." + Athlete.Gender.FieldName +
                "\n   ,  " + GenderType.GetEnumCommandText(
                    pt, "b." + Athlete.Gender.FieldName,
                    this.GenderName.FieldName) +
                "\n   ,b." + Athlete.Birthday.FieldName +
                "\n   ,b." + Athlete.Code.FieldName +

                "\n   ,a." + Position.FieldName +
                "\n   ,a." + CompetitorID.FieldName +

                "\n from     " + base.TableName + " a         , " +
                Athlete.TableName + " b " +
			    "\n where  a." + this.AthleteID.FieldName +
				" = b." + Athlete.ID.FieldName + " order by a." + CompetitorID.FieldName +
			    "        , a." + this.Order.FieldName;
        }
        #endregion

        /// <summary>
        /// 根据参赛ID查询
        /// </summary>
        /// <param name="pt">数据类型</param>
        /// <param name="ACompetitorID">参赛ID</param>
        /// <returns>结果</returns>
        public string GetCommandText_ByCompetitorID(DataType pt,int ACompetitorID)
        {
            // Uses the same join and columns as GetCommandText without CompetitorID, filtered to
            // one entry. ACompetitorID is an int concatenated as a literal, so 57 gives "and
            // a.F_CompetitorID = 57". Since every returned row shares that CompetitorID, the Order
            // column sets the row sequence.
            return
                " select a." + ID.FieldName +
                "\n   ,a." + Order.FieldName +
                "\n   ,a." + AthleteID.FieldName +

                "\n   ,b." + Athlete.Name.FieldName +
                "\n   ,b." + Athlete.Gender.FieldName +
                "\n   ,  " + GenderType.GetEnumCommandText(
                    pt, "b." + Athlete.Gender.FieldName,
                    this.GenderName.FieldName) +
                "\n   ,b." + Athlete.Birthday.FieldName +
                "\n   ,b." + Athlete.Code.FieldName +

                "\n   ,a." + Position.FieldName +

                "\n from     " + base.TableName + " a         , " +
                Athlete.TableName + " b " +
                "\n where  a." + this.AthleteID.FieldName +
                " = b." + Athlete.ID.FieldName +
                "    and a." + this.CompetitorID.FieldName + " = " + ACompetitorID +
                " order by a." + CompetitorID.FieldName +
                        "        , a." + this.Order.FieldName;
        }

        /// <summary>
        /// 根据参赛ID查询
        /// </summary>
        /// <param name="ACompetitorID">参赛ID</param>
        /// <returns>结果</returns>
        public string GetCommandText_ByCompetitorID(int ACompetitorID)
        {
            // This lighter overload has no athlete join and no pt argument. It reads only member
            // columns, so members without a matching athlete row are still returned, unlike the
            // joined overload.
            return
                " select a." + ID.FieldName +
                "\n   ,a." + Order.FieldName +
                "\n   ,a." + AthleteID.FieldName +

                "\n   ,a." + Position.FieldName +

                "\n from     " + base.TableName + " a" +
                "  where  a." + this.CompetitorID.FieldName + " = " + ACompetitorID +
                " order by a." + this.Order.FieldName;
        }

        /// <summary>
        /// 竞赛日程打印
        /// </summary>
        /// <param name="pt">数据类型</param>
        /// <param name="AScheduleItemID">竞赛日程</param>
        /// <returns>SQL语句</returns> 
        public string GetCommandText_ByPrint(DataType pt, int AScheduleItemID)
        {
            // Selects every member of every entry in one schedule item by joining member to
            // athlete and to competitor table c, whose ScheduleItemID is filtered. It adds the
            // athlete's weight, height and bib. It also adds a scalar subquery that finds the
            // delegation short name through the protocol table, using the athlete's
            // OtherDelegationID, and returns it as ProtocolName.
            return
                " select a." + ID.FieldName +
				"\n      , a." + CompetitorID.FieldName +
				"\n      , a." + Order.FieldName +
                "\n       ,b." + Athlete.Name.FieldName +
                "\n       ,  " + GenderType.GetEnumCommandText(
                    pt, "b." + Athlete.Gender.FieldName,
                    this.GenderName.FieldName) +
                "\n       ,b." + Athlete.Birthday.FieldName +
                "\n       ,b." + Athlete.Code.FieldName +
                "\n       ,b." + Athlete.Weight.FieldName +
                "\n       ,b." + Athlete.Height.FieldName +
                "\n       ,b." + Athlete.Bib.FieldName +
                "\n       ,a." + Position.FieldName +
				"\n       ,      ( select x." + Delegation.ShortName.FieldName +
				"\n                from " + Delegation.TableName +
				" x \n                   , " + Protocol.TableName +
				" x1 \n              where b." + Athlete.ID.FieldName +
				" = x1." + Protocol.AthleteID.FieldName +
				"\n                and x1." + Protocol.OtherDelegationID.FieldName +
				" = x." + Delegation.ID.FieldName +
				"\n             )" +
				" as " + ProtocolName.FieldName +
                "\n from     " + base.TableName + " a         , " +
                Athlete.TableName + " b \n        , " +
                GameGatherIntf.Competitor.TableName + " c " +
                "\n where  a." + this.AthleteID.FieldName +
                " = b." + Athlete.ID.FieldName +
				"\n    and a." + this.CompetitorID.FieldName +
				" = c." + GameGatherIntf.Competitor.ID.FieldName +
				"\n    and c." + GameGatherIntf.Competitor.ScheduleItemID.FieldName +
				" = " + AScheduleItemID.ToString() +
                "\n order by a." + CompetitorID.FieldName +
                        "        , a." + this.Order.FieldName;
        }

		/// <summary>
		/// 根据对手查询
		/// </summary>
		/// <param name="pt">数据类型</param>
		/// <param name="AScheduleItemID">竞赛日程</param>
		/// <param name="ADelegationID">代表队</param>
		/// <returns>结果</returns>
		public string GetCommandText_ByUnEntry(DataType pt, int AScheduleItemID, int ADelegationID)
		{
			// Lists athletes of one delegation who are eligible for a schedule item and not yet in
			// it. Schedule item e leads to event item b, then to age group c, whose EventID must
			// equal the athlete's EventID, and to sport item d for the gender rule. An athlete
			// passes the gender test when its gender equals the sport item's, or when the sport
			// item's gender value is 2 or 3. NOT EXISTS drops athletes already listed as a member
			// of any entry in the same schedule item. Results sort by gender descending, then
			// name.
			return
				" select  a." + Athlete.ID.FieldName + 
				"\n       , a." + Athlete.Name.FieldName +
				"\n       , a." + Athlete.Gender.FieldName +
				"\n       ,   " + GenderType.GetEnumCommandText(
					pt, "a." + Athlete.Gender.FieldName,
					this.GenderName.FieldName) +
				"\n       , a." + Athlete.Birthday.FieldName +
				"\n       , a." + Athlete.Code.FieldName +
				"\n from      " + Athlete.TableName + " a " +
				"\n         , " + EventItem.TableName + " b " +
				"\n         , " + AgeGroup.TableName + " c " +
				"\n         , " + SportItem.TableName + " d " +
				"\n         , " + ScheduleItem.TableName + " e " +
				"\n where   a." + Athlete.DelegationID .FieldName + 
				" = " + ADelegationID +
				"\n     and e." + ScheduleItem.ID.FieldName +
				" = " + AScheduleItemID +
				"\n     and e." + ScheduleItem.EventItemID.FieldName + 
				" = b." + EventItem.ID.FieldName +
				"\n     and b." + EventItem.AgeGroupID.FieldName +
				" = c." + AgeGroup.ID.FieldName +
				"\n     and c." + AgeGroup.EventID.FieldName +
				" = a." + Athlete.EventID.FieldName +
				"\n     and b." + EventItem.SportItemID.FieldName +
				" = d." + SportItem.ID.FieldName +
				"\n     and (a." + Athlete.Gender.FieldName + 
				" = d." + SportItem.Gender.FieldName + 
				"\n       or d." + SportItem.Gender.FieldName + 
				" = 2 " +
				"\n       or d." + SportItem.Gender.FieldName + 
				" = 3)" + 

				"\n     and not exists( " +
				"\n         select x." + GameGatherIntf.CompetitorMember.ID.FieldName +
				"\n         from " + GameGatherIntf.CompetitorMember.TableName +
				" x" +
				"\n            , " + GameGatherIntf.Competitor.TableName +
				" x1" +
				"\n         where x." + GameGatherIntf.CompetitorMember.CompetitorID.FieldName +
				"= x1." + GameGatherIntf.Competitor.ID.FieldName +
				"\n          and x1." + GameGatherIntf.Competitor.ScheduleItemID.FieldName +
				" = " + AScheduleItemID.ToString() +
				"\n          and  x." + GameGatherIntf.CompetitorMember.AthleteID.FieldName +
				" = a." + Athlete.ID.FieldName +
				")" +
                "\n order by a." + Athlete.Gender.FieldName +
                        " desc         , a. " + 
						Athlete.Name.FieldName;

		}

        /// <summary>
        /// 根据对手查询-按出生日期
        /// </summary>
        /// <param name="pt">数据类型</param>
        /// <param name="AScheduleItemID">竞赛日程</param>
        /// <param name="ADelegationID">代表队</param>
        /// <returns>结果</returns>
        public string GetCommandText_ByUnEntry_ByBirthday (DataType pt, int AScheduleItemID, int ADelegationID)
		{
            // Starts from the same text as GetCommandText_ByUnEntry but without ORDER BY. It then
            // appends a dialect-specific birthday window against the age group, and only after
            // that appends ORDER BY, so these three appends must stay in this order.
            string SC = 
                " select  a." + Athlete.ID.FieldName + 
				"\n       , a." + Athlete.Name.FieldName +
				"\n       , a." + Athlete.Gender.FieldName +
				"\n       ,   " + GenderType.GetEnumCommandText(
					pt, "a." + Athlete.Gender.FieldName,
					this.GenderName.FieldName) +
				"\n       , a." + Athlete.Birthday.FieldName +
				"\n       , a." + Athlete.Code.FieldName +
				"\n from      " + Athlete.TableName + " a " +
				"\n         , " + EventItem.TableName + " b " +
				"\n         , " + AgeGroup.TableName + " c " +
				"\n         , " + SportItem.TableName + " d " +
				"\n         , " + ScheduleItem.TableName + " e " +
				"\n where   a." + Athlete.DelegationID .FieldName + 
				" = " + ADelegationID +
				"\n     and e." + ScheduleItem.ID.FieldName +
				" = " + AScheduleItemID +
				"\n     and e." + ScheduleItem.EventItemID.FieldName + 
				" = b." + EventItem.ID.FieldName +
				"\n     and b." + EventItem.AgeGroupID.FieldName +
				" = c." + AgeGroup.ID.FieldName +
				"\n     and c." + AgeGroup.EventID.FieldName +
				" = a." + Athlete.EventID.FieldName +
				"\n     and b." + EventItem.SportItemID.FieldName +
				" = d." + SportItem.ID.FieldName +
				"\n     and (a." + Athlete.Gender.FieldName + 
				" = d." + SportItem.Gender.FieldName + 
				"\n       or d." + SportItem.Gender.FieldName + 
				" = 2 " +
				"\n       or d." + SportItem.Gender.FieldName + 
				" = 3)" + 
				"\n     and not exists( " +
				"\n         select x." + GameGatherIntf.CompetitorMember.ID.FieldName +
				"\n         from " + GameGatherIntf.CompetitorMember.TableName +
				" x" +
				"\n            , " + GameGatherIntf.Competitor.TableName +
				" x1" +
				"\n         where x." + GameGatherIntf.CompetitorMember.CompetitorID.FieldName +
				"= x1." + GameGatherIntf.Competitor.ID.FieldName +
				"\n          and x1." + GameGatherIntf.Competitor.ScheduleItemID.FieldName +
				" = " + AScheduleItemID.ToString() +
				"\n          and  x." + GameGatherIntf.CompetitorMember.AthleteID.FieldName +
				" = a." + Athlete.ID.FieldName +
				")" +
                "\n";
            // In the Oracle branch, to_char with 'yyyymmdd' followed by to_number turns each date
            // into an integer, so time parts play no role. A birthday of 2010-03-05 becomes
            // 20100305 and passes for a group whose dates become 20100101 and 20101231.
            if (pt == DataType.Oracle)
            {
                SC += " and to_number(to_char(a." + Athlete.Birthday.FieldName +
                    ", 'yyyymmdd')) >= " +
                    "\n     to_number(to_char(c." + AgeGroup.BeginDate.FieldName +
                    ", 'yyyymmdd'))" +
                    "\n and to_number(to_char(a." + Athlete.Birthday.FieldName +
                    ", 'yyyymmdd')) <= " +
                    "\n     to_number(to_char(c." + AgeGroup.EndDate.FieldName +
                    ", 'yyyymmdd'))" +
                    "\n";
            }
            else
            {//SqlServer,OleDb,
                // Other providers compare the date columns directly, and both ends of the range
                // are inclusive.
                SC += " and a." + Athlete.Birthday.FieldName +
                    " >= " +
                    "\n     c." + AgeGroup.BeginDate.FieldName +
                    "\n and a." + Athlete.Birthday.FieldName +
                    " <= " +
                    "\n     c." + AgeGroup.EndDate.FieldName +
                    "\n";
            }

            // ORDER BY is appended last because it must follow every WHERE condition. Each branch
            // ends its clause with a newline so the text joins cleanly.
            SC +=
				" order by a." + Athlete.Gender.FieldName +
                        " desc         , a. " +
						Athlete.Name.FieldName;

            return SC;
		}

        /// <summary>
        /// 根据对手查询-按骨龄
        /// </summary>
        /// <param name="pt">数据类型</param>
        /// <param name="AScheduleItemID">竞赛日程</param>
        /// <param name="ADelegationID">代表队</param>
        /// <returns>结果</returns>
        public string GetCommandText_ByUnEntry_ByBone(DataType pt, int AScheduleItemID, int ADelegationID)
        {
            // Builds the same candidate query as GetCommandText_ByUnEntry_ByBirthday, but filters
            // on the athlete's Bone column instead of the birthday. Bone is compared as a number
            // with the years of the age group's begin and end dates.
            string SC =
                " select  a." + Athlete.ID.FieldName +
                "\n       , a." + Athlete.Name.FieldName +
                "\n       , a." + Athlete.Gender.FieldName +
                "\n       ,   " + GenderType.GetEnumCommandText(
                    pt, "a." + Athlete.Gender.FieldName,
                    this.GenderName.FieldName) +
                "\n       , a." + Athlete.Birthday.FieldName +
                "\n       , a." + Athlete.Code.FieldName +
                "\n from      " + Athlete.TableName + " a " +
                "\n         , " + EventItem.TableName + " b " +
                "\n         , " + AgeGroup.TableName + " c " +
                "\n         , " + SportItem.TableName + " d " +
                "\n         , " + ScheduleItem.TableName + " e " +
                "\n where   a." + Athlete.DelegationID.FieldName +
                " = " + ADelegationID +
                "\n     and e." + ScheduleItem.ID.FieldName +
                " = " + AScheduleItemID +
                "\n     and e." + ScheduleItem.EventItemID.FieldName +
                " = b." + EventItem.ID.FieldName +
                "\n     and b." + EventItem.AgeGroupID.FieldName +
                " = c." + AgeGroup.ID.FieldName +
                "\n     and c." + AgeGroup.EventID.FieldName +
                " = a." + Athlete.EventID.FieldName +
                "\n     and b." + EventItem.SportItemID.FieldName +
                " = d." + SportItem.ID.FieldName +
                "\n     and (a." + Athlete.Gender.FieldName +
                " = d." + SportItem.Gender.FieldName +
                "\n       or d." + SportItem.Gender.FieldName +
                " = 2 " +
                "\n       or d." + SportItem.Gender.FieldName +
                " = 3)" +
                "\n     and not exists( " +
                "\n         select x." + GameGatherIntf.CompetitorMember.ID.FieldName +
                "\n         from " + GameGatherIntf.CompetitorMember.TableName +
                " x" +
                "\n            , " + GameGatherIntf.Competitor.TableName +
                " x1" +
                "\n         where x." + GameGatherIntf.CompetitorMember.CompetitorID.FieldName +
                "= x1." + GameGatherIntf.Competitor.ID.FieldName +
                "\n          and x1." + GameGatherIntf.Competitor.ScheduleItemID.FieldName +
                " = " + AScheduleItemID.ToString() +
                "\n          and  x." + GameGatherIntf.CompetitorMember.AthleteID.FieldName +
                " = a." + Athlete.ID.FieldName +
                ")" +
                "\n";
            // Oracle extracts the year with to_char 'yyyy' and to_number. A group from 2010-01-01
            // to 2011-12-31 accepts Bone values from 2010 through 2011, inclusive.
            if (pt == DataType.Oracle)
            {
                SC += " and a." + Athlete.Bone.FieldName +
                    " >= " +
                    "\n     to_number(to_char(c." + AgeGroup.BeginDate.FieldName +
                    ", 'yyyy'))" +
                    "\n and a." + Athlete.Bone.FieldName +
                    " <= " +
                    "\n     to_number(to_char(c." + AgeGroup.EndDate.FieldName +
                    ", 'yyyy'))" +
                    "\n";
            }
            else
            {//SqlServer,OleDb,
                // Year() gives the same integer year that the Oracle branch computes, so both
                // branches apply the same inclusive bounds.
                SC += " and a." + Athlete.Bone.FieldName +
                    " >= " +
                    "\n     Year(c." + AgeGroup.BeginDate.FieldName +
                    ")" +
                    "\n and a." + Athlete.Bone.FieldName +
                    " <= " +
                    "\n     Year(c." + AgeGroup.EndDate.FieldName +
                    ")" +
                    "\n";
            }

            SC +=
                " order by a." + Athlete.Gender.FieldName +
                        " desc         , a. " +
                        Athlete.Name.FieldName;

            return SC;
		}

        /// <summary>
        /// 追加一条数据
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="ACompetitorID">参赛ID</param>
        /// <param name="AOrder">次序</param>
        /// <param name="APosition">位置</param>
        /// <param name="AAthleteID">运动员ID</param>
        /// <returns>附加的记录的ID</returns>
        public int Insert(WSConnection Connection,
            int ACompetitorID,
            int AOrder,
			string APosition,
            int AAthleteID)
        {
            // Values go to base.Insert as a positional array, so swapping arguments here writes
            // them to other columns without any error. No key value is passed in. The result is
            // whatever base.Insert returns, documented as the new record's ID.
            return base.Insert(Connection, new object[] {
                ACompetitorID,
                AOrder,
				APosition,
                AAthleteID
                });
        }

        /// <summary>
        /// 更改一条数据
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="KeyValue">主键值</param>
        /// <param name="AOrder">次序</param>
        /// <param name="APosition">位置</param>
        /// <param name="AAthleteID">运动员ID</param>
        public void Update(WSConnection Connection, object KeyValue, 
            int AOrder,
			string APosition, 
            int AAthleteID)
        {
            // The key comes first in the array, followed by the three writable values.
            // CompetitorID is not in the array, so this method cannot move a member to another
            // entry.
            base.Update(Connection, new object[]{
                KeyValue,
                AOrder,
				APosition,
                AAthleteID
                });
        }

        /// <summary>
        /// 根据ID获取CompetitorID
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AID">键值</param>
        /// <returns>参赛ID</returns>
        public int GetCompetitorIDByID(WSConnection Connection, int AID)
        {
            // Reads the CompetitorID column of the row whose ID equals AID through the
            // connection's own GetFieldValue. A null result is treated as a row deleted by someone
            // else and raised as an exception. Otherwise the value goes through ToString and
            // Convert.ToInt32, so a returned 57 becomes the int 57.
            Object AObject = Connection.GetFieldValue(base.TableName, CompetitorID.FieldName,
                this.ID.FieldName, AID);
            if (AObject == null)
                throw new Exception("当前操作的数据被意外删除!");
            return Convert.ToInt32(AObject.ToString());
        }

        /// <summary>
        /// 根据ID获取CompetitorID
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AID">键值</param>
        /// <returns>参赛ID</returns>
        public int GetCompetitorIDByID(WDOleDbConnection Connection, int AID)
        {
            // Performs the same lookup for a WDOleDbConnection, which offers its own GetFieldValue
            // with the same arguments.
            Object AObject = Connection.GetFieldValue(base.TableName, CompetitorID.FieldName,
                this.ID.FieldName, AID);
            if (AObject == null)
                throw new Exception("当前操作的数据被意外删除!");
            return Convert.ToInt32(AObject.ToString());
        }

        /// <summary>
        /// 根据ID获取CompetitorID
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AID">键值</param>
        /// <returns>参赛ID</returns>
        public int GetCompetitorIDByID(OleDbConnection Connection, int AID)
        {
            // For a plain OleDbConnection the lookup goes through the static
            // DatabaseUtils.GetFieldValue, which takes the connection as its first argument. Null
            // handling and conversion match the other overloads.
            Object AObject = DatabaseUtils.GetFieldValue(Connection, base.TableName, CompetitorID.FieldName,
                this.ID.FieldName, AID);
            if (AObject == null)
                throw new Exception("当前操作的数据被意外删除!");
            return Convert.ToInt32(AObject.ToString());
        }
    }
}
