/*
 * Describes the table of entry members, the rows linking one athlete to one entry, and builds the
 * SQL text that reads it and its related tables. DoCreate registers the member fields and table
 * properties, and every query builder reads those fields back through the properties at the end of
 * the class, so DoCreate must have run before any builder is called. The builders join members to
 * entries, event items, age groups, events and athletes, with variants narrowed by game, entry or
 * athlete. Other variants list a delegation's athletes who are not yet entered in a given event
 * item. Only text is returned here; nothing executes it.
 */
using Synelix.Database;
using static Synelix.Database.Provider;
using Game.Foundation.Database;
namespace Province.CYSAVEX.GameEntry.Database
{
	/// <summary>
	/// 讯息类: 参与人员报项成员
    /// </summary>
    /// <remarks>
    /// update date: 2006-07-11 14:31:26
    /// update date: 2005-02-06
    /// </remarks>
	public class EntryMemberIntf:
        TableIntf
    {
        /// <summary>
        /// Sets up this table's definition. The four private FieldParam fields start as null and
        /// are assigned only here, so the Order, AthleteID, EntryID and Position properties, and
        /// every query builder that reads their FieldName, depend on this method having run.
        /// </summary>
        protected override void DoCreate()
        {
            // The base setup runs first, so the fields added below go into a FieldParams
            // collection the base class has already prepared.
            base.DoCreate();
            //Union
            //    子类基表对象，如Athlete
            //    如参与人员报项成员是运动员基表的子类
            this.UnionTableInf = GameEntryIntf.Athlete;
            //A02 序号
            this.FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            //A03 参与人员标识
            this.FAthleteID = FieldParams.Add("F_AthleteID", typeof(int));
            //A04 报项标识
            this.FEntryID = FieldParams.Add("F_EntryID", typeof(int));
            //A05 位置
            this.FPosition = FieldParams.Add("F_Position", typeof(string), 20, "位置", 20);

            // The table name set here is the one the query builders read back through
            // this.TableName in their FROM clauses, under the alias a.
            this.TableProps.TableName = "T_EntryMember";
            this.TableProps.DisplayName = "报项成员";
            // Ties this table's grant to the entry-apply code held by GameEntryIntf, the same code
            // used for applying for entries.
            this.TableProps.GrantCode = GameEntryIntf.GrantCode.Entry_Apply;
        }

        #region YF_Form_Load

        /// <summary>
        /// Lists every member row with the names of its event, age group and event item.
        /// Comma-separated tables joined by WHERE equalities act as inner joins, so a member
        /// appears only if its entry, event item, age group and event all exist. The chain runs
        /// a.EntryID to b, b.EventItemID to c, c.AgeGroupID to d, d.EventID to e. Rows are ordered
        /// by entry, then member order, then event, age group and event item order.
        /// </summary>
        public string GetCommandText()
        {
            return
                " select "
                + " a." + this.ID.FieldName
                + "\n   , a." + this.Order.FieldName
                + "\n   , a." + this.AthleteID.FieldName
                + "\n   , a." + this.Position.FieldName
                + "\n   , a." + this.EntryID.FieldName
                + "\n   , e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName
                    + " as " + GameEntryIntf.Entry.EventName.FieldName
                + "   , d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.Name.FieldName
                    + " as " + GameEntryIntf.Entry.AgeGroupName.FieldName
                + "   , c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.Name.FieldName
                    + " as " + GameEntryIntf.Entry.EventItemName.FieldName
                + " from "
                + "     " + this.TableName + " a "
                + "         , " + GameEntryIntf.Entry.TableName + " b "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " c "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " d "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " e "
                + " where "
                + "  a." + this.EntryID.FieldName + " = b." + GameEntryIntf.Entry.ID.FieldName
                + "    and b." + GameEntryIntf.Entry.EventItemID.FieldName + " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName
                + "    and c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName
                + "    and d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName
                + " order by a." + this.EntryID.FieldName
                + "        , a." + this.Order.FieldName
                + "        , e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Order.FieldName
                + "        , d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.Order.FieldName
                + "        , c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.Order.FieldName
                ;
        }

        /// <summary>
        /// Produces the same columns, joins and ordering as the parameterless GetCommandText. The
        /// only change is one extra condition that keeps events whose GameID equals AGameID. The
        /// integer is appended straight into the text, so a game id of 5 gives the condition "= 5".
        /// </summary>
        public string GetCommandText_ByGameID(int AGameID)
        {
            return
                " select "
                + " a." + this.ID.FieldName
                + "\n   , a." + this.Order.FieldName
                + "\n   , a." + this.AthleteID.FieldName
                + "\n   , a." + this.Position.FieldName
                + "\n   , a." + this.EntryID.FieldName
                + "\n   , e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName
                    + " as " + GameEntryIntf.Entry.EventName.FieldName
                + "   , d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.Name.FieldName
                    + " as " + GameEntryIntf.Entry.AgeGroupName.FieldName
                + "   , c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.Name.FieldName
                    + " as " + GameEntryIntf.Entry.EventItemName.FieldName
                + " from "
                + "     " + this.TableName + " a "
                + "         , " + GameEntryIntf.Entry.TableName + " b "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " c "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " d "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " e "
                + " where "
                + "  a." + this.EntryID.FieldName + " = b." + GameEntryIntf.Entry.ID.FieldName
                + "    and b." + GameEntryIntf.Entry.EventItemID.FieldName + " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName
                + "    and c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName
                + "    and d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName
                + "    and e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID
                + " order by a." + this.EntryID.FieldName
                + "        , a." + this.Order.FieldName
                + "        , e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Order.FieldName
                + "        , d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.Order.FieldName
                + "        , c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.Order.FieldName
                ;
        }

        #endregion YF_Form_Load

        /// <summary>
        /// Lists members with athlete details (name, gender, birthday, code, description) by
        /// joining a.AthleteID to the athlete table's ID. The gender name column comes from
        /// GenderType.GetEnumCommandText. That call receives the provider type pt, the qualified
        /// column "b." plus the gender field name, and GenderName's field name. A member whose
        /// athlete row is missing drops out of the result. Ordering is by entry and then member
        /// order, so each entry's members come out together in their set order.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            return
                " select a." + this.ID.FieldName
                + "\n   ,a." + this.Order.FieldName
                + "\n   ,a." + this.AthleteID.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Name.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Gender.FieldName
                + "\n   ,  " + GenderType.GetEnumCommandText(pt, "b." + GameEntryIntf.Athlete.Gender.FieldName, this.GenderName.FieldName)         //打印报名表用
                + "\n   ,b." + GameEntryIntf.Athlete.Birthday.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Code.FieldName
                + "\n   ,a." + this.Position.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Description.FieldName
                + " \n    ,a." + this.EntryID.FieldName
                + "\n from "
                + "     " + this.TableName + " a "
                + "         , " + GameEntryIntf.Athlete.TableName + " b "
                + " \n where "
                + "  a." + this.AthleteID.FieldName + " = b." + GameEntryIntf.Athlete.ID.FieldName
                + " order by a." + this.EntryID.FieldName
                + "        , a." + this.Order.FieldName
                ;
        }

        /// <summary>
        /// Returns the athlete-detail columns of GetCommandText(DataType) for one game. The join
        /// continues through entry c, event item d, age group e and event f, and the result is
        /// limited to f.GameID = AGameID. Ordering starts with event, age group and event item
        /// order and only then goes to entry and member order. The result therefore follows the
        /// game's event structure rather than the raw entry id.
        /// </summary>
        public string GetCommandText_ByGameID(DataType pt, int AGameID)
        {
            return
                " select a." + this.ID.FieldName
                + "\n   ,a." + this.Order.FieldName
                + "\n   ,a." + this.AthleteID.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Name.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Gender.FieldName
                + "\n   ,  " + GenderType.GetEnumCommandText(pt, "b." + GameEntryIntf.Athlete.Gender.FieldName, this.GenderName.FieldName)         //打印报名表用
                + "\n   ,b." + GameEntryIntf.Athlete.Birthday.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Code.FieldName
                + "\n   ,a." + this.Position.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Description.FieldName
                + " \n    ,a." + this.EntryID.FieldName
                + "\n from "
                + "     " + this.TableName + " a "
                + "         , " + GameEntryIntf.Athlete.TableName + " b "
                + " \n        , " + GameEntryIntf.Entry.TableName + " c "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " d "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " e "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " f "
                + " where "
                + "  a." + this.AthleteID.FieldName + " = b." + GameEntryIntf.Athlete.ID.FieldName
                + "    and a." + this.EntryID.FieldName + " = c." + GameEntryIntf.Entry.ID.FieldName
                + "    and c." + GameEntryIntf.Entry.EventItemID.FieldName + " = d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName
                + "    and d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName
                + "    and e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = f." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName
                + "    and f." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID
                + " order by f." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Order.FieldName
                + "        , e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.Order.FieldName
                + "        , d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.Order.FieldName
                + "        , a." + this.EntryID.FieldName
                + "        , a." + this.Order.FieldName
                ;
        }

        #region 报名表打印,一个人参加几个小项的问题
        /// <summary>
        /// Builds the same SELECT, joins and ordering as GetCommandText(DataType), so both return
        /// the same columns under the same names. Those column names come from this class's and the
        /// athlete table's field definitions.
        /// </summary>
        public string GetCommandText_ByPrint(DataType pt)
        {
            return
                " select a." + this.ID.FieldName
                + "\n   ,a." + this.Order.FieldName
                + "\n   ,a." + this.AthleteID.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Name.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Gender.FieldName
                + "\n   ,  " + GenderType.GetEnumCommandText(pt, "b." + GameEntryIntf.Athlete.Gender.FieldName, this.GenderName.FieldName)         //打印报名表用
                + "\n   ,b." + GameEntryIntf.Athlete.Birthday.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Code.FieldName
                + "\n   ,a." + this.Position.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Description.FieldName
                + " \n    ,a." + this.EntryID.FieldName
                + "\n from "
                + "     " + this.TableName + " a "
                + "         , " + GameEntryIntf.Athlete.TableName + " b "
                + " \n where "
                + "  a." + this.AthleteID.FieldName + " = b." + GameEntryIntf.Athlete.ID.FieldName
                + " order by a." + this.EntryID.FieldName
                + "        , a." + this.Order.FieldName
                ;
        }

        /// <summary>
        /// Builds the same text as GetCommandText_ByGameID(DataType, int): athlete details limited
        /// to one game. It is ordered by event, age group, event item, entry and member order.
        /// </summary>
        public string GetCommandText_ByPrint_ByGameID(DataType pt, int AGameID)
        {
            return
                " select a." + this.ID.FieldName
                + "\n   ,a." + this.Order.FieldName
                + "\n   ,a." + this.AthleteID.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Name.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Gender.FieldName
                + "\n   ,  " + GenderType.GetEnumCommandText(pt, "b." + GameEntryIntf.Athlete.Gender.FieldName, this.GenderName.FieldName)         //打印报名表用
                + "\n   ,b." + GameEntryIntf.Athlete.Birthday.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Code.FieldName
                + "\n   ,a." + this.Position.FieldName
                + "\n   ,b." + GameEntryIntf.Athlete.Description.FieldName
                + " \n    ,a." + this.EntryID.FieldName
                + "\n from "
                + "     " + this.TableName + " a "
                + "         , " + GameEntryIntf.Athlete.TableName + " b "
                + " \n        , " + GameEntryIntf.Entry.TableName + " c "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " d "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " e "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " f "
                + " where "
                + "  a." + this.AthleteID.FieldName + " = b." + GameEntryIntf.Athlete.ID.FieldName
                + "    and a." + this.EntryID.FieldName + " = c." + GameEntryIntf.Entry.ID.FieldName
                + "    and c." + GameEntryIntf.Entry.EventItemID.FieldName + " = d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName
                + "    and d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName
                + "    and e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = f." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName
                + "    and f." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID
                + " order by f." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Order.FieldName
                + "        , e." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.Order.FieldName
                + "        , d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.Order.FieldName
                + "        , a." + this.EntryID.FieldName
                + "        , a." + this.Order.FieldName
                ;
        }
        #endregion

        /// <summary>
        /// Wraps GetCommandText(pt) as a subquery and filters its rows by entry. The outer filter
        /// can use the bare EntryID field name because the inner select exposes a.EntryID under
        /// that plain column name. Entry id 12 gives an outer condition of the form "EntryID = 12"
        /// over the inner result.
        /// </summary>
        public string GetCommandText_ByEntryID(DataType pt, int AEntryID)
        {
            return
                ""
                + " select * from ( " + this.GetCommandText(pt)
                + " )  where " + this.EntryID.FieldName + " = " + AEntryID
                ;
        }

		/// <summary>
		/// Wraps the game-filtered GetCommandText_ByGameID(pt, AGameID) as a subquery and keeps the
		/// rows of one entry. Both ids are appended as plain integers.
		/// </summary>
		public string GetCommandText_ByEntryID_ByGameID(DataType pt, int AEntryID, int AGameID)
		{
			return
				""
				+ " select * from ( " + this.GetCommandText_ByGameID(pt, AGameID)
				+ " )  where " + this.EntryID.FieldName + " = " + AEntryID
				;
		}

        /// <summary>
        /// Reads only this table's own five columns for one entry, with no joins. The result needs
        /// no provider-specific text, which is why this overload takes no DataType. It also returns
        /// members whose athlete or entry rows are missing, since nothing here joins to them.
        /// </summary>
        public string GetCommandText_ByEntryID(int AEntryID)
        {
            return
                ""
                + " select "
                + " " + this.ID.FieldName
                + "\n   ," + this.Order.FieldName
                + "\n   ," + this.AthleteID.FieldName
                + "\n   ," + this.Position.FieldName
                + "\n   ," + this.EntryID.FieldName
                + "\n from "
                + "   " + this.TableName + " a "
                + " \n where "
                + "  " + this.EntryID.FieldName + " = " + AEntryID
                ;
        }

        /// <summary>
        /// Lists a delegation's athletes who could still be entered in one event item. Event item b
        /// is pinned by its id, and age group c and sport item d each follow from b, so each
        /// athlete yields at most one row. An athlete must belong to ADelegationID, and the
        /// athlete's EventID must equal the age group's EventID. The athlete's gender must match
        /// the sport item's gender, or the sport item's gender must be 2 or 3. The NOT EXISTS
        /// removes any athlete already listed as a member of any entry for this event item,
        /// whichever entry that is. Rows are ordered by gender descending, then by name.
        /// </summary>
        public string GetCommandText_ByUnEntry(DataType pt, int AEventItemID, int ADelegationID)
        {
            return
                ""
                + " select  a." + GameEntryIntf.Athlete.ID.FieldName
                + "\n       , a." + GameEntryIntf.Athlete.Name.FieldName
                + "\n       , a." + GameEntryIntf.Athlete.Gender.FieldName
                + "\n       ,   " + GenderType.GetEnumCommandText(pt, "a." + GameEntryIntf.Athlete.Gender.FieldName, this.GenderName.FieldName)
                + "\n       , a." + GameEntryIntf.Athlete.Birthday.FieldName
                + "\n       , a." + GameEntryIntf.Athlete.Code.FieldName
                + "\n       , a." + GameEntryIntf.Athlete.Description.FieldName
                + "\n from "
                + "      " + GameEntryIntf.Athlete.TableName + " a "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " b "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " c "
                + "         , " + Game.Foundation.Database.FoundationIntf.SportItem.TableName + " d "
                + " where "
                + "   a." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegationID
                + "\n     and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName + " = " + AEventItemID
                + "\n     and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName
                + "\n     and c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = a." + GameEntryIntf.Athlete.EventID.FieldName
                + "\n     and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.SportItemID.FieldName + " = d." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName
                + "\n     and (a." + GameEntryIntf.Athlete.Gender.FieldName + " = d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName
                + "\n       or d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + " = 2 "
                + "\n       or d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + " = 3)"
                + "\n     and not exists( "
                + "         select x." + GameEntryIntf.EntryMember.ID.FieldName
                + "\n         from " + GameEntryIntf.EntryMember.TableName + " x"
                + "\n            , " + GameEntryIntf.Entry.TableName + " x1"
                + "\n         where x." + GameEntryIntf.EntryMember.EntryID.FieldName + "= x1." + GameEntryIntf.Entry.ID.FieldName
                + "\n          and x1." + GameEntryIntf.Entry.EventItemID.FieldName + " = " + AEventItemID
                + "\n          and  x." + GameEntryIntf.EntryMember.AthleteID.FieldName + " = a." + GameEntryIntf.Athlete.ID.FieldName
                + ")"
                + " order by a." + GameEntryIntf.Athlete.Gender.FieldName + " desc"
                + "         , a. " + GameEntryIntf.Athlete.Name.FieldName
                ;
        }

        /// <summary>
        /// Applies the same candidate filter as GetCommandText_ByUnEntry and adds that the
        /// athlete's birthday must fall within the age group's begin and end dates, inclusive. The
        /// shared part is built first without an ORDER BY. The birthday condition can then be
        /// appended to the WHERE clause before the ordering is added.
        /// </summary>
        public string GetCommandText_ByUnEntry_ByBirthday(DataType pt, int AEventItemID, int ADelegationID)
        {
            // Ends after the NOT EXISTS clause with no ORDER BY, so the text stays inside the
            // WHERE clause and the conditions chosen below can continue it with "and".
            string vSQLCondition =
                ""
                + " select  a." + GameEntryIntf.Athlete.ID.FieldName
                + "\n       , a." + GameEntryIntf.Athlete.Name.FieldName
                + "\n       , a." + GameEntryIntf.Athlete.Gender.FieldName
                + "\n       ,   " + GenderType.GetEnumCommandText(pt, "a." + GameEntryIntf.Athlete.Gender.FieldName, this.GenderName.FieldName)
                + "\n       , a." + GameEntryIntf.Athlete.Birthday.FieldName
                + "\n       , a." + GameEntryIntf.Athlete.Code.FieldName
                + "\n       , a." + GameEntryIntf.Athlete.Description.FieldName
                + "\n from "
                + "      " + GameEntryIntf.Athlete.TableName + " a "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " b "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " c "
                + "         , " + Game.Foundation.Database.FoundationIntf.SportItem.TableName + " d "
                + " where "
                + "   a." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegationID
                + "\n     and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName + " = " + AEventItemID
                + "\n     and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName
                + "\n     and c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = a." + GameEntryIntf.Athlete.EventID.FieldName
                + "\n     and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.SportItemID.FieldName + " = d." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName
                + "\n     and (a." + GameEntryIntf.Athlete.Gender.FieldName + " = d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName
                + "\n       or d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + " = 2 "
                + "\n       or d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + " = 3)"
                + "\n     and not exists( "
                + "         select x." + GameEntryIntf.EntryMember.ID.FieldName
                + "\n         from " + GameEntryIntf.EntryMember.TableName + " x"
                + "\n            , " + GameEntryIntf.Entry.TableName + " x1"
                + "\n         where x." + GameEntryIntf.EntryMember.EntryID.FieldName + "= x1." + GameEntryIntf.Entry.ID.FieldName
                + "\n          and x1." + GameEntryIntf.Entry.EventItemID.FieldName + " = " + AEventItemID
                + "\n          and  x." + GameEntryIntf.EntryMember.AthleteID.FieldName + " = a." + GameEntryIntf.Athlete.ID.FieldName
                + ")"
                + "\n";
            // Holds the shared condition joined with the provider-specific birthday test.
            string vResult;
            // Oracle gets its own date form. Any other DataType falls to the else branch.
            if (pt == DataType.Oracle)
            {
                // Converts each date to a yyyymmdd number through to_char and to_number, so the
                // comparison runs on whole days and ignores any time part. The numbers rise in
                // step with the calendar, so a birthday equal to the begin or end day passes the
                // >= and <= tests.
                vResult = vSQLCondition
                    + " and to_number(to_char(a." + GameEntryIntf.Athlete.Birthday.FieldName + ", 'yyyymmdd')) >= "
                    + "\n     to_number(to_char(c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.BeginDate.FieldName + ", 'yyyymmdd'))"
                    + "\n and to_number(to_char(a." + GameEntryIntf.Athlete.Birthday.FieldName + ", 'yyyymmdd')) <= "
                    + "\n     to_number(to_char(c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EndDate.FieldName + ", 'yyyymmdd'))"
                    + "\n"
                    ;
            }
            else
            {
                // Compares the date columns directly. Unlike the Oracle branch, any time part
                // stored in the values takes part in the comparison.
                vResult = vSQLCondition
                    + " and a." + GameEntryIntf.Athlete.Birthday.FieldName + " >= "
                    + "\n     c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.BeginDate.FieldName
                    + "\n and a." + GameEntryIntf.Athlete.Birthday.FieldName + " <= "
                    + "\n     c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EndDate.FieldName
                    + "\n"
                    ;
            }
            // The ordering is appended only after the provider-specific condition, because an
            // ORDER BY placed earlier would end the WHERE clause before the age test.
            vResult += " order by a." + GameEntryIntf.Athlete.Gender.FieldName + " desc"
                      + "         , a. " + GameEntryIntf.Athlete.Name.FieldName
                 ;
            // Returns the assembled text: shared conditions, the birthday range, then the
            // ordering.
            return vResult;
        }

        /// <summary>
        /// Applies the same candidate filter as GetCommandText_ByUnEntry and requires the athlete's
        /// Bone value to lie between the years of the age group's begin and end dates, inclusive.
        /// The Bone column is compared as a number against a four-digit year.
        /// </summary>
        public string GetCommandText_ByUnEntry_ByBone(DataType pt, int AEventItemID, int ADelegationID)
        {
            // Ends after the NOT EXISTS clause, without ordering, so the Bone condition below can
            // be added with "and".
            string vSQLCondition =
                ""
                + " select  a." + GameEntryIntf.Athlete.ID.FieldName
                + "\n       , a." + GameEntryIntf.Athlete.Name.FieldName
                + "\n       , a." + GameEntryIntf.Athlete.Gender.FieldName
                + "\n       ,   " + GenderType.GetEnumCommandText(pt, "a." + GameEntryIntf.Athlete.Gender.FieldName, this.GenderName.FieldName)
                + "\n       , a." + GameEntryIntf.Athlete.Birthday.FieldName
                + "\n       , a." + GameEntryIntf.Athlete.Code.FieldName
                + "\n       , a." + GameEntryIntf.Athlete.Description.FieldName
                + "\n from "
                + "      " + GameEntryIntf.Athlete.TableName + " a "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " b "
                + "         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " c "
                + "         , " + Game.Foundation.Database.FoundationIntf.SportItem.TableName + " d "
                + " where "
                + "   a." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegationID
                + "\n     and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName + " = " + AEventItemID
                + "\n     and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName
                + "\n     and c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = a." + GameEntryIntf.Athlete.EventID.FieldName
                + "\n     and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.SportItemID.FieldName + " = d." + Game.Foundation.Database.FoundationIntf.SportItem.ID.FieldName
                + "\n     and (a." + GameEntryIntf.Athlete.Gender.FieldName + " = d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName
                + "\n       or d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + " = 2 "
                + "\n       or d." + Game.Foundation.Database.FoundationIntf.SportItem.Gender.FieldName + " = 3)"
                + "\n     and not exists( "
                + "         select x." + GameEntryIntf.EntryMember.ID.FieldName
                + "\n         from " + GameEntryIntf.EntryMember.TableName + " x"
                + "\n            , " + GameEntryIntf.Entry.TableName + " x1"
                + "\n         where x." + GameEntryIntf.EntryMember.EntryID.FieldName + "= x1." + GameEntryIntf.Entry.ID.FieldName
                + "\n          and x1." + GameEntryIntf.Entry.EventItemID.FieldName + " = " + AEventItemID
                + "\n          and  x." + GameEntryIntf.EntryMember.AthleteID.FieldName + " = a." + GameEntryIntf.Athlete.ID.FieldName
                + ")"
                + "\n";
            string vResult;
            // Oracle gets a year taken with to_char and to_number. Every other provider uses the
            // Year function.
            if (pt == DataType.Oracle)
            {
                // Takes the four-digit year of each age-group date as a number through to_char
                // with 'yyyy'. An age group whose begin and end dates fall in the same year
                // therefore accepts only that one Bone value.
                vResult = vSQLCondition
                    + " and a." + GameEntryIntf.Athlete.Bone.FieldName + " >= "
                    + "\n     to_number(to_char(c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.BeginDate.FieldName + ", 'yyyy'))"
                    + "\n and a." + GameEntryIntf.Athlete.Bone.FieldName + " <= "
                    + "\n     to_number(to_char(c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EndDate.FieldName + ", 'yyyy'))"
                    + "\n"
                    ;
            }
            else
            {
                // Takes the year of each age-group date with Year(). The bounds match the Oracle
                // branch, so both providers accept the same Bone range.
                vResult = vSQLCondition
                    + " and a." + GameEntryIntf.Athlete.Bone.FieldName + " >= "
                    + "\n     Year(c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.BeginDate.FieldName + ")"
                    + "\n and a." + GameEntryIntf.Athlete.Bone.FieldName + " <= "
                    + "\n     Year(c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EndDate.FieldName + ")"
                    + "\n"
                    ;
            }
            // The ordering is added last, after the Bone range, for the same reason as in the
            // birthday variant.
            vResult += " order by a." + GameEntryIntf.Athlete.Gender.FieldName + " desc"
                + "         , a. " + GameEntryIntf.Athlete.Name.FieldName
                ;
            return vResult;
        }

        /// <summary>
        /// Lists one athlete's memberships in entries whose state has reached at least Pass. The
        /// enum is cast to its integer and compared with &gt;=, so any state whose number is equal
        /// to or above Pass is kept. The test therefore depends on the numeric order of that enum's
        /// values. Rows are ordered by entry and then member order.
        /// </summary>
        public string GetCommandText_ByAthleteID_ByPass(int AAthleteID)
        {
            return
                ""
                + " select  a." + this.ID.FieldName
                + "\n       , a." + this.Order.FieldName
                + "\n       , a." + this.AthleteID.FieldName
                + "\n       , a." + this.Position.FieldName
                + "\n       , a." + this.EntryID.FieldName
                + "\n from "
                + "      " + this.TableName + " a "
                + "         , " + GameEntryIntf.Entry.TableName + " b "
                + " where "
                + "   a." + this.EntryID.FieldName + " = b." + GameEntryIntf.Entry.ID.FieldName
                + "\n     and a." + this.AthleteID.FieldName + " = " + AAthleteID
                + "\n     and b." + GameEntryIntf.Entry.State.FieldName + " >= " + (int)Synelix.Framework.DataFlowState2.DataType.Pass
                + " order by a." + this.EntryID.FieldName
                + "\n        , a." + this.Order.FieldName
                ;
        }

        #region YF_Define

        /// <summary>
        /// Backing field for the member-order column, assigned in DoCreate. It is read by every
        /// builder that selects or sorts by member order.
        /// </summary>
        private FieldParam FOrder = null;
        public FieldParam Order
        {
            get { return FOrder; }
        }

        /// <summary>
        /// Backing field for the column linking a member to its athlete row, assigned in DoCreate.
        /// It is the join key to the athlete table's ID in the athlete-detail queries.
        /// </summary>
        private FieldParam FAthleteID = null;
        public FieldParam AthleteID
        {
            get { return FAthleteID; }
        }
        /// <summary>
        /// This and the following properties without their own fields return the athlete table's
        /// field definitions. Columns named through them therefore belong to the athlete table, not
        /// to T_EntryMember.
        /// </summary>
        public FieldParam Name
        {
            get { return GameEntryIntf.Athlete.Name; }
        }
        public FieldParam Code
        {
            get { return GameEntryIntf.Athlete.Code; }
        }
        public FieldParam Gender
        {
            get { return GameEntryIntf.Athlete.Gender; }
        }
        /// <summary>
        /// Supplies the column name under which the gender expression from
        /// GenderType.GetEnumCommandText appears in the athlete-detail and candidate queries.
        /// </summary>
        public FieldParam GenderName
        {
            get { return GameEntryIntf.Athlete.GenderName; }
        }
        public FieldParam Birthday
        {
            get { return GameEntryIntf.Athlete.Birthday; }
        }

        /// <summary>
        /// Backing field for the column linking a member to its entry, assigned in DoCreate. It
        /// joins to the entry table's ID and is the first sort key in most of the listings.
        /// </summary>
        private FieldParam FEntryID = null;
        public FieldParam EntryID
        {
            get { return FEntryID; }
        }

        /// <summary>
        /// Backing field for the position column, assigned in DoCreate. This class only selects it
        /// and never filters or sorts by it.
        /// </summary>
        private FieldParam FPosition = null;
        public FieldParam Position
        {
            get { return FPosition; }
        }

        /// <summary>
        /// Returns the athlete table's description field, which the athlete-detail and candidate
        /// queries select from the athlete alias.
        /// </summary>
        public FieldParam Description
        {
            get { return GameEntryIntf.Athlete.Description; }
        }

        #endregion YF_Define
    }
}
