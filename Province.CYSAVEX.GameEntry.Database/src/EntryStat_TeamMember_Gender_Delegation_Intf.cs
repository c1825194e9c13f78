/*
 * Builds SQL text for a statistics table that counts team members by a gender value, with one
 * overall count and one count per delegation. DoCreate registers the fixed columns. The two
 * GetCommandText overloads produce the query, one across all rows and one limited to a game ID.
 * CreateParams adds one column per delegation, using the same row order and index-based names that
 * GetCommandText gives its per-delegation count aliases, so both should get the same delegation
 * table.
 */
using System;
using System.Data;
using System.Data.Common;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Registration.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// Defines the result columns and generates the query text; it does not run the query itself.
    /// </summary>
    public class EntryStat_TeamMember_Gender_Delegation_Intf : TableIntf
    {

        /// <summary>
        /// Holds the gender value 0, 1 or 2 from the derived table; the value 2 marks the row that
        /// counts members of every gender.
        /// </summary>
        private FieldParam FGender;
        private FieldParam FGenderName;
        private FieldParam FTotal;



        protected override void DoCreate()
        {
            base.DoCreate();

            TableProps.TableName = "EntryStat_TeamMember_Gender_Delegation";
            TableProps.DisplayName = "分性别、分代表团的队部人员数";
            TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;

            // Gender is registered with type only, while GenderName and Total get a caption and
            // extra sizing arguments.
            FGender = FieldParams.Add("F_Gender", typeof(System.Int32));
            FGenderName = FieldParams.Add("F_GenderName", typeof(string), 0, "性别", 4);
            FTotal = FieldParams.Add("F_Total", typeof(int), 0, "合计", 4);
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
        /// Returns one row per gender value with a Total column and one count column per row of
        /// ADelegation, each filtered by that row's delegation ID.
        /// </summary>
        public string GetCommandText(DataTable ADelegation, Synelix.Framework.DataFlowState2.DataType AState = Synelix.Framework.DataFlowState2.DataType.All)
        {
            string sSQL;
            int i;
            string sState;

            // The state filter is added only for a specific state; DataType.All leaves every state
            // in. The enum is written as its integer value.
            if (AState != Synelix.Framework.DataFlowState2.DataType.All)
                sState = " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + (int)AState;
            else
                sState = "";

            // Every count subquery matches a member when its gender equals the row's value or when
            // the row's value is 2, so the row with value 2 counts all genders.
            sSQL = " select a." + Gender.FieldName +
                "\n      , a." + GenderName.FieldName +
                "\n      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")" +
                "\n          from " + GameEntryIntf.TeamMember.TableName + " x " +
                "\n          where (x." + GameEntryIntf.TeamMember.Gender.FieldName + " = a." + Gender.FieldName +
                " or a." + Gender.FieldName + " = 2 ) " +
                "\n" + sState +
                "\n        ) as " + Total.FieldName +
                "\n";

            // Each delegation adds one column aliased as the DelegationName field name plus its
            // index. For delegation IDs 5 and 9, the aliases end in 0 and 1 and count members
            // whose DelegationID is 5 and 9.
            for (i = 0; i < ADelegation.Rows.Count; i++)
            {
                sSQL +=
                      "      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")" +
                      "\n          from " + GameEntryIntf.TeamMember.TableName + " x " +
                      "\n          where (x." + GameEntryIntf.TeamMember.Gender.FieldName + " = a." + Gender.FieldName + " or a." + Gender.FieldName + " = 2 ) " +
                      "\n            and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() +
                      "\n" + sState +
                      "\n        ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + i + "\n";
            }

            // The derived table selects the three constant rows from the Game table. Union drops
            // duplicates, so any number of game rows still gives three rows, and an empty Game
            // table gives none. Sorting in descending order puts the row with value 2 first.
            sSQL +=
                   " from        ( select 0 as " + Gender.FieldName +
                   "\n              , '女' as " + GenderName.FieldName +
                   "\n         from " + GameManageIntf.Game.TableName +
                   "\n         union " +
                   "\n         select 1 as " + Gender.FieldName +
                   "\n              , '男' as " + GenderName.FieldName +
                   "\n         from " + GameManageIntf.Game.TableName +
                   "\n         union " +
                   "\n         select 2 as " + Gender.FieldName +
                   "\n              , '计' as " + GenderName.FieldName +
                   "         from " + GameManageIntf.Game.TableName +
                   "\n       ) a  order by a." + Gender.FieldName + " desc ";

            return sSQL;
        }

        /// <summary>
        /// Same shape as the other overload, but Total counts only members whose delegation belongs
        /// to AGameID, and the derived rows come only from that game's row.
        /// </summary>
        public string GetCommandText(DataTable ADelegation, int AGameID, Synelix.Framework.DataFlowState2.DataType AState = Synelix.Framework.DataFlowState2.DataType.All)
        {
            string sSQL;
            int i;
            string sState;

            if (AState != Synelix.Framework.DataFlowState2.DataType.All)
                sState = " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + (int)AState;
            else
                sState = "";

            // Total joins each member to the Delegation table through DelegationID and keeps only
            // delegations whose GameID equals AGameID.
            sSQL = " select a." + Gender.FieldName +
                "\n      , a." + GenderName.FieldName +
                "\n      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")" +
                "\n          from " + GameEntryIntf.TeamMember.TableName + " x " +
                "\n             , " + GameManageIntf.Delegation.TableName + " x1 " +
                "\n          where (x." + GameEntryIntf.TeamMember.Gender.FieldName + " = a." + Gender.FieldName + " or a." + Gender.FieldName + " = 2 ) " +
                "\n           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName +
                "\n           and x1." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID +
                "\n" + sState +
                "\n        ) as " + Total.FieldName +
                "\n";

            // Per-delegation counts filter on the delegation ID directly, without checking the
            // game, so they depend on ADelegation holding that game's delegations.
            for (i = 0; i < ADelegation.Rows.Count; i++)
            {
                sSQL +=
                      "      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + ")" +
                      "\n          from " + GameEntryIntf.TeamMember.TableName + " x " +
                      "\n          where (x." + GameEntryIntf.TeamMember.Gender.FieldName + " = a." + Gender.FieldName + " or a." + Gender.FieldName + " = 2 ) " +
                      "\n            and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() +
                      "\n" + sState +
                      "\n        ) as " + GameEntryIntf.TeamMember.DelegationName.FieldName + i + "\n";
            }

            // Each union branch is filtered to AGameID, so an unknown game ID returns no rows at
            // all.
            sSQL +=
                   " from        ( select 0 as " + Gender.FieldName +
                   "\n              , '女' as " + GenderName.FieldName +
                   "\n         from " + GameManageIntf.Game.TableName +
                   "\n         where " + GameManageIntf.Game.ID.FieldName + " = " + AGameID +
                   "\n         union " +
                   "\n         select 1 as " + Gender.FieldName +
                   "\n              , '男' as " + GenderName.FieldName +
                   "\n         from " + GameManageIntf.Game.TableName +
                   "\n         where " + GameManageIntf.Game.ID.FieldName + " = " + AGameID +
                   "\n         union " +
                   "\n         select 2 as " + Gender.FieldName +
                   "\n              , '计' as " + GenderName.FieldName +
                   "         from " + GameManageIntf.Game.TableName +
                   "\n         where " + GameManageIntf.Game.ID.FieldName + " = " + AGameID +
                   "\n       ) a  order by a." + Gender.FieldName + " desc ";

            return sSQL;
        }

        /// <summary>
        /// Adds integer columns whose names match the per-delegation aliases in GetCommandText and
        /// whose captions come from each delegation's ShortName.
        /// </summary>
        public void CreateParams(DataTable ADelegation)
        {
            int i;
            // Returns without adding anything once the collection holds more than seven entries.
            if (FieldParams.Count > 7)
            {
                return;
            }

            for (i = 0; i < ADelegation.Rows.Count; i++)
            {
                // The index i follows the row order of ADelegation, so the caption lines up with
                // the count column built for the same row in GetCommandText.
                FieldParams.Add(GameEntryIntf.TeamMember.DelegationName.FieldName + i
                    , typeof(int), 0
                    , ADelegation.Rows[i][GameManageIntf.Delegation.ShortName.FieldName].ToString(), 4);
            }
        }
    }
}
