/*
 * Builds SQL text for two entry statistics tables and describes their result columns. Each
 * GetCommandText overload takes a table of delegation rows and adds one count subquery per row,
 * aliased as a base name plus the row index, so the number of columns grows with the delegation
 * list. The optional state argument adds the same member state filter to every count. CreateParams
 * adds field descriptions named and ordered like those aliases, with each delegation's short name
 * as the caption, so it should get the same delegation table that built the query. The overloads
 * with a game ID limit the outer rows to that game.
 */
using System;
using System.Data;
using Synelix;
using Synelix.Database;
using static Synelix.Framework.DataFlowState2;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
	/// <summary>
	/// Counts team members per event, split by delegation, with an extra total row.
	/// </summary>
	public class EntryStat_TeamMember_Event_Delegation_Intf : TableIntf
	{
		/// <summary>
		/// Returns one row per event in the event table (all games), with order, name, a total
		/// count and one count per delegation, unioned with one total row. Example: with delegation
		/// rows of ID 7 and 9 the columns are order, name, the base alias, the alias plus 0 (ID 7)
		/// and the alias plus 1 (ID 9).
		/// </summary>
		public string GetCommandText(DataTable ADelegation, DataType AState = DataType.All)
		{
			// The condition is either empty or " and x.<state> = n". It goes after each subquery's
			// where clause, so it has to start with "and".
			string condition;
			if (AState != DataType.All)
				condition = " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + ((int)AState);
			else
				condition = "";

			// This column counts the event's members across all delegations.
			string commandText0 = " select a." + GameManageIntf.Event.Order.FieldName + "\n" +
				"      , a." + GameManageIntf.Event.Name.FieldName + "\n" +
				"      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                "         from " + GameEntryIntf.TeamMember.TableName + " x \n" +
				"     where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n" +
				condition + "\n" +
				"     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + "\n";

			string commandText1 = commandText0;
			// The alias comes from the index i, not from the delegation ID, so columns follow the
			// row order of ADelegation. An empty table leaves only the total column.
			for (int i = 0; i < ADelegation.Rows.Count; ++i) {
				commandText1 += "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                "     from " + GameEntryIntf.TeamMember.TableName + " x \n" +
                     "     where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n" + 
					 "       and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" +
					condition + "\n" +
					"     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + i + "\n";
			}

            // The FROM clause is added only after the loop has finished appending select columns.
            commandText0 = commandText1 + " from " + GameManageIntf.Event.TableName + " a \n";

			// The total row has order 0 and a fixed label. Its "where 1 = 1" lets the state
			// condition, which begins with "and", attach.
			string commandText2 = " select 0 as " + GameManageIntf.Event.Order.FieldName + "\n" +
				"      , '合计' as " + GameManageIntf.Event.Name.FieldName + "\n" +
				"      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                "         from " + GameEntryIntf.TeamMember.TableName + " x \n" +
				"         where 1 = 1 " + condition + "\n" +
				"     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + "\n";

			string commandText3 = commandText2;
			for (int i = 0; i < ADelegation.Rows.Count; ++i) {
				commandText3 += "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                    "     from " + GameEntryIntf.TeamMember.TableName + " x \n" +
					 "     where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" +
					condition + "\n" +
					"     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + i + "\n";
			}

            // The total row reads from the game table, so it yields identical rows. The union
            // below collapses them to one row, or to none if the game table is empty.
            commandText2 = commandText3 + " from " + GameManageIntf.Game.TableName + " a \n";

			// The union is wrapped in an outer select so that the order by sorts the combined set.
			// The total row's 0 sorts ahead of any event with a positive order. Plain union also
			// drops event rows that are fully identical.
			commandText0 = " select * \n" +
				" from ( \n" + commandText0 + 
				 " union \n" + commandText2 +
				"      ) \n" +
				" order by " + GameManageIntf.Event.Order.FieldName;

			return commandText0;
		}

		/// <summary>
		/// Has the same shape as the first overload, limited to AGameID. Event rows are filtered by
		/// the event's game ID. The total row's overall count joins members to delegations of that
		/// game. Its per-delegation columns filter only by delegation ID.
		/// </summary>
		public string GetCommandText(DataTable ADelegation, int AGameID, DataType AState = DataType.All)
		{
			string condition;
			if (AState != DataType.All)
				condition = " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + ((int)AState);
			else
				condition = "";

			string commandText0 = " select a." + GameManageIntf.Event.Order.FieldName + "\n" +
				"      , a." + GameManageIntf.Event.Name.FieldName + "\n" +
				"      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                "         from " + GameEntryIntf.TeamMember.TableName + " x \n" +
				"     where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n" +
				condition + "\n" +
				"     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + "\n";

			string commandText1 = commandText0;
			for (int i = 0; i < ADelegation.Rows.Count; ++i) {
				commandText1 += "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                "     from " + GameEntryIntf.TeamMember.TableName + " x \n" +
                     "     where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = a." + GameManageIntf.Event.ID.FieldName + "\n" + 
					 "       and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" +
					condition + "\n" +
					"     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + i + "\n";
			}

            commandText0 = commandText1 + " from " + GameManageIntf.Event.TableName + " a \n"
			+ " where a." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID + "\n";

			// The join to the delegation table through x1 ties this count to the outer game row a.
			string commandText2 = " select 0 as " + GameManageIntf.Event.Order.FieldName + "\n" +
				"      , '合计' as " + GameManageIntf.Event.Name.FieldName + "\n" +
				"      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                "         from " + GameEntryIntf.TeamMember.TableName + " x \n" +
				"            , " + GameManageIntf.Delegation.TableName + " x1 \n" +
				"         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName + "\n" +
				"           and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" +
				condition + "\n" +
				"       ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + "\n";

			string commandText3 = commandText2;
			for (int i = 0; i < ADelegation.Rows.Count; ++i) {
				commandText3 += "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                    "     from " + GameEntryIntf.TeamMember.TableName + " x \n" +
					 "     where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" +
					condition + "\n" +
					"     ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + i + "\n";
			}

            // The total row comes only from the game row whose ID is AGameID, and there is no
            // total row if that game is missing.
            commandText2 = commandText3 + " from " + GameManageIntf.Game.TableName + " a \n"
				+ " where a." + GameManageIntf.Game.ID.FieldName + " = " + AGameID + "\n";

			commandText0 = " select * \n" +
				" from ( \n" + commandText0 + 
				 " union \n" + commandText2 +
				"      ) \n" +
				" order by " + GameManageIntf.Event.Order.FieldName;

			return commandText0;
		}

		/// <summary>
		/// Calls the base first, then sets the table name, display caption and grant code.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate();

			TableProps.TableName = "EntryStat_TeamMember_Event_Delegation";
			TableProps.DisplayName = "分项目、分代表团的队部人员数";
			TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
		}

		/// <summary>
		/// Adds column descriptions in select-list order: order, name, total, then one per
		/// delegation captioned with its short name.
		/// </summary>
		public void CreateParams(DataTable ADelegation)
		{
			// Adds columns only while the collection has at most four entries, so once it has
			// grown past that, repeated calls add nothing. The delegation rows seen by the call
			// that adds them fix the column set.
			if (FieldParams.Count <= 4) {
				FieldParams.Add(GameManageIntf.Event.Order.Clone());
				FieldParams.Add("F_Name", typeof(string), 0, @"项目", 4);
				FieldParams.Add(GameEntryIntf.TeamMember.DelegationName.FieldName, typeof(int), 0, @"合计", 4);
				for (int i = 0; i < ADelegation.Rows.Count; ++i)
					FieldParams.Add(GameEntryIntf.TeamMember.DelegationName.FieldName + i, typeof(int), 0, ADelegation.Rows[i][GameManageIntf.Delegation.ShortName.FieldName].ToString(), 4);
			}
		}
	}

	/// <summary>
	/// Counts delegation members by gender, split by delegation, with a total column.
	/// </summary>
	public class EntryStat_DelegationMember_Gender_Delegation_Intf : TableIntf
	{
		/// <summary>
		/// These are created in DoCreate and read through the properties below. The SQL uses their
		/// field names as aliases.
		/// </summary>
		private FieldParam FGender, FGenderName, FTotal;

		protected override void DoCreate()
		{
			base.DoCreate();

			TableProps.TableName = "EntryStat_DelegationMember_Gender_Delegation";
			TableProps.DisplayName = "分性别、分代表团的团部人员数";
			TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
			FGender = FieldParams.Add("F_Gender", typeof(int));
			FGenderName = FieldParams.Add("F_GenderName", typeof(string), 0, @"性别", 4);
			FTotal = FieldParams.Add("F_Total", typeof(int), 0, @"合计", 4);
		}

		public FieldParam Gender
		{
			get { return FGender; }
		}

		public FieldParam GenderName
		{
			get { return FGenderName; }
		}

		public FieldParam Total
		{
			get { return FTotal; }
		}

		/// <summary>
		/// The outer rows come from a derived table with gender codes 0, 1 and 2. Each count
		/// matches the member's gender to the row's code, and code 2 matches every member, so that
		/// row is the all-gender count. Example: a member with gender 1 in delegation index 0 adds
		/// 1 to rows 1 and 2 in both the total column and the index 0 column.
		/// </summary>
		public string GetCommandText(DataTable ADelegation, DataType AState = DataType.All)
		{
			string condition;
			if (AState != DataType.All)
				condition = " and x." + GameEntryIntf.DelegationMember.State.FieldName + " = " + ((int)AState);
			else
				condition = "";

			string commandText0 = " select a." + Gender.FieldName + "\n" +
				"      , a." + GenderName.FieldName + "\n" +
				"      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x \n" +
				"          where (x." + GameEntryIntf.DelegationMember.Gender.FieldName + " = a." + Gender.FieldName + " or a." + Gender.FieldName + " = 2 ) \n" +
				condition + "\n" +
				"        ) as " + Total.FieldName + "\n";

			string commandText1 = commandText0;
			for (int i = 0; i < ADelegation.Rows.Count; ++i) {
				commandText1 += "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x \n" +
					"          where (x." + GameEntryIntf.DelegationMember.Gender.FieldName + " = a." + Gender.FieldName + " or a." + Gender.FieldName + " = 2 ) \n" +
					"            and x." + GameEntryIntf.DelegationMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" +
					condition + "\n" +
					"        ) as " + GameEntryIntf.DelegationMember.DelegationName.FieldName + i + "\n";
			}

			// Each branch of the derived table reads the game table, and the union collapses its
			// identical rows. This gives one row per code when games exist and no rows when there
			// are none. Descending order lists code 2 first, then 1, then 0.
			commandText0 = commandText1 + 
				" from        ( select 0 as " + Gender.FieldName + "\n" +
				"              , '女' as " + GenderName.FieldName + "\n" +
                "         from " + GameManageIntf.Game.TableName + "\n" +
				"         union \n" +
				"         select 1 as " + Gender.FieldName + "\n" +
				"              , '男' as " + GenderName.FieldName + "\n" +
                "         from " + GameManageIntf.Game.TableName + "\n" +
				"         union \n" +
				"         select 2 as " + Gender.FieldName + "\n" +
				"              , '计' as " + GenderName.FieldName +
                "         from " + GameManageIntf.Game.TableName + "\n" +
				"       ) a " + " order by a." + Gender.FieldName + " desc ";

			return commandText0;
		}

		/// <summary>
		/// The total column keeps only members whose game ID is AGameID, and each derived row needs
		/// the game row with that ID. The per-delegation columns filter by delegation ID only.
		/// </summary>
		public string GetCommandText(DataTable ADelegation, int AGameID, DataType AState = DataType.All)
		{
			string condition;
			if (AState != DataType.All)
				condition = " and x." + GameEntryIntf.DelegationMember.State.FieldName + " = " + ((int)AState);
			else
				condition = "";

			string commandText0 = " select a." + Gender.FieldName + "\n" +
				"      , a." + GenderName.FieldName + "\n" +
				"      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x \n" +
				"          where (x." + GameEntryIntf.DelegationMember.Gender.FieldName + " = a." + Gender.FieldName + " or a." + Gender.FieldName + " = 2 ) \n" +
				"            and x." + GameEntryIntf.DelegationMember.GameID.FieldName + " = " + AGameID + "\n" +
				condition + "\n" +
				"        ) as " + Total.FieldName + "\n";

			string commandText1 = commandText0;
			for (int i = 0; i < ADelegation.Rows.Count; ++i) {
				commandText1 += "      , ( select count(x." + GameEntryIntf.DelegationMember.ID.FieldName + ")\n" +
                "          from " + GameEntryIntf.DelegationMember.TableName + " x \n" +
					"          where (x." + GameEntryIntf.DelegationMember.Gender.FieldName + " = a." + Gender.FieldName + " or a." + Gender.FieldName + " = 2 ) \n" +
					"            and x." + GameEntryIntf.DelegationMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n" +
					condition + "\n" +
					"        ) as " + GameEntryIntf.DelegationMember.DelegationName.FieldName + i + "\n";
			}

			commandText0 = commandText1 + 
				" from        ( select 0 as " + Gender.FieldName + "\n" +
				"              , '女' as " + GenderName.FieldName + "\n" +
                "         from " + GameManageIntf.Game.TableName + "\n" +
				"         where " + GameManageIntf.Game.ID.FieldName + " = " + AGameID + "\n" +
				"         union \n" +
				"         select 1 as " + Gender.FieldName + "\n" +
				"              , '男' as " + GenderName.FieldName + "\n" +
                "         from " + GameManageIntf.Game.TableName + "\n" +
				"         where " + GameManageIntf.Game.ID.FieldName + " = " + AGameID + "\n" +
				"         union \n" +
				"         select 2 as " + Gender.FieldName + "\n" +
				"              , '计' as " + GenderName.FieldName +
                "         from " + GameManageIntf.Game.TableName + "\n" +
				"         where " + GameManageIntf.Game.ID.FieldName + " = " + AGameID + "\n" +
				"       ) a " + " order by a." + Gender.FieldName + " desc ";

			return commandText0;
		}

		public void CreateParams(DataTable ADelegation)
		{
			// Only the per-delegation columns are added here, because gender, label and total were
			// added in DoCreate. The guard skips adding once the collection holds more than seven
			// entries.
			if (FieldParams.Count <= 7) {
				for (int i = 0; i < ADelegation.Rows.Count; ++i)
					FieldParams.Add(GameEntryIntf.DelegationMember.DelegationName.FieldName + i, typeof(int), 0, ADelegation.Rows[i][GameManageIntf.Delegation.ShortName.FieldName].ToString(), 4);
			}
		}
	}
}
