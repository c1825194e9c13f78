/*
 * Defines a statistics table of team-member head counts per delegation, split by gender, and
 * builds the SQL that fills it. DoCreate registers the five columns and keeps their FieldParam
 * objects in private fields. Read-only properties expose these fields, and both GetCommandText
 * overloads read them for column names, so DoCreate must have run before either overload is
 * called. Each query unions one summary row, with order 0 and the name 合计, with one row per
 * delegation. The delegation counts come from correlated subqueries on the team member table. The
 * first overload counts members across all games; the second limits both parts to one game.
 */
using System;
using Synelix.Database;
using Synelix.Framework;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// 分代表团、分性别的队部人员数
    /// </summary>
    public class EntryStat_TeamMember_Delegation_Gender_Intf : TableIntf
    {
        /// <summary>
        /// 在派生类重载具体的创建表、字段、及索引过程
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            TableProps.TableName = "EntryStat_TeamMember_Delegation_Gender";
            TableProps.DisplayName = "分代表团、分性别的队部人员数";
            TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
            // 创建字段成员
            FOrder = FieldParams.Add("F_Order", typeof(Int32), 0, "次序", 4);
            // In delegation rows this column carries the delegation's short name; in the summary
            // row it carries the literal 合计.
            FName = FieldParams.Add("F_Name", typeof(String), 0, "代表团", 4);
            // Total counts every member in the row's scope, whatever the gender. Male plus Female
            // can therefore fall below Total when a member's gender value is neither of the two
            // compared values.
            FTotal = FieldParams.Add("F_Total", typeof(Int32), 0, "合计", 4);
            FMale = FieldParams.Add("F_Male", typeof(Int32), 0, "男", 4);
            FFemale = FieldParams.Add("F_Female", typeof(Int32), 0, "女", 4);
        }

		///<summary>
		/// 次序
		///</summary>
        public FieldParam Order
        {
            get { return FOrder; }
        }
        /// <summary>
        /// Null until DoCreate assigns it; Order.FieldName is read by the order by clause of both
        /// queries.
        /// </summary>
        private FieldParam FOrder;
		///<summary>
		/// 代表团
		///</summary>
        public FieldParam Name
        {
            get { return FName; }
        }
        private FieldParam FName;
		///<summary>
		/// 合计
		///</summary>
        public FieldParam Total
        {
            get { return FTotal; }
        }
        private FieldParam FTotal;
		///<summary>
		/// 男
		///</summary>
        public FieldParam Male
        {
            get { return FMale; }
        }
        private FieldParam FMale;
		///<summary>
		/// 女
		///</summary>
        public FieldParam Female
        {
            get { return FFemale; }
        }
        private FieldParam FFemale;

        public string GetCommandText(DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            // Empty when AState is All, so no state filter applies. Otherwise each counting
            // subquery gets an extra condition on the member alias x; for example, a state whose
            // integer value is 2 appends and x.<state field> = 2. Because the fragment starts with
            // and, the total subquery keeps where 1 = 1 so it still has a condition to follow.
            string xWhere = AState != DataFlowState2.DataType.All ? " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + (int)AState : "";
            
            // The summary row selects from the game table with no where clause and no link to it,
            // so it appears once per game row with identical values. Union drops duplicate rows
            // and leaves one; with no game rows there is no summary row. Its counts cover all
            // members, including any whose delegation id matches no delegation, so its total can
            // exceed the sum of the delegation rows. The summary columns are named F_Order and
            // F_Name literally, and the outer order by relies on Order.FieldName being that same
            // F_Order.
            return " select * from (" +
                @"  select 0 as F_Order " + "\n" +
                @"      , '合计' as F_Name " + "\n" +
                @"      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + @")
          from " + GameEntryIntf.TeamMember.TableName + @" x 
          where 1 = 1 " + xWhere + @"
        ) as " + Total.FieldName + @"
      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + @")
          from " + GameEntryIntf.TeamMember.TableName + @" x 
          where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + (int)Game.Foundation.Database.GenderType.DataType.男 + @"
" + xWhere + @"
        ) as " + Male.FieldName + @"
      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + @")
          from " + GameEntryIntf.TeamMember.TableName + @" x 
          where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + (int)Game.Foundation.Database.GenderType.DataType.女 + @"
" + xWhere + @"
        ) as " + Female.FieldName + @"
        from " + GameManage.Database.GameManageIntf.Game.TableName +

            " union " +
                         
            @" select a." + GameManage.Database.GameManageIntf.Delegation.Order.FieldName + @"
      , a." + GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName + @" as " + Name.FieldName + @"
      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + @")
          from " + GameEntryIntf.TeamMember.TableName + @" x 
          where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = a." + GameManage.Database.GameManageIntf.Delegation.ID.FieldName + @"
" + xWhere + @"
        ) as " + Total.FieldName + @"
      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + @")
          from " + GameEntryIntf.TeamMember.TableName + @" x 
          where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = a." + GameManage.Database.GameManageIntf.Delegation.ID.FieldName + @"
            and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + (int)Game.Foundation.Database.GenderType.DataType.男 + @"
" + xWhere + @"
        ) as " + Male.FieldName + @"
      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + @")
          from " + GameEntryIntf.TeamMember.TableName + @" x 
          where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = a." + GameManage.Database.GameManageIntf.Delegation.ID.FieldName + @"
            and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + (int)Game.Foundation.Database.GenderType.DataType.女 + @"
" + xWhere + @"
        ) as " + Female.FieldName + @"
 from " + GameManage.Database.GameManageIntf.Delegation.TableName + @" a 
 ) a " +
 " order by a." + Order.FieldName;
        }
        /// <summary>
        /// AGameID is concatenated into the SQL as an integer. If no game has that id, the summary
        /// row is absent and only delegations whose game id equals it appear.
        /// </summary>
        public string GetCommandText(int AGameID, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
        {
            // Same state filter as the first overload, applied to every counting subquery of both
            // the summary and delegation parts.
            string xWhere = AState != DataFlowState2.DataType.All ? " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + (int)AState : "";

            // Here the summary counts join each member x to its delegation x1 and keep delegations
            // whose game id equals the outer game's id. A member therefore counts toward the game
            // only through a matching delegation. Ordering by F_Order puts the summary row, at 0,
            // ahead of delegation rows whose order is above 0.
            return " select * from ( \n" +
                @" select 0 as F_Order " + "\n" +
                @"      , '合计' as F_Name " + "\n" +
                @"      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + @")
          from " + GameEntryIntf.TeamMember.TableName + @" x 
             , " + GameManage.Database.GameManageIntf.Delegation.TableName + @" x1 
          where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = x1." + GameManage.Database.GameManageIntf.Delegation.ID.FieldName + @"
            and x1." + GameManage.Database.GameManageIntf.Delegation.GameID.FieldName + @" = a." + GameManage.Database.GameManageIntf.Game.ID.FieldName + @"
" + xWhere + @"
        ) as " + Total.FieldName + @"
      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + @")
          from " + GameEntryIntf.TeamMember.TableName + @" x 
             , " + GameManage.Database.GameManageIntf.Delegation.TableName + @" x1 
          where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + (int)Game.Foundation.Database.GenderType.DataType.男 + @"
            and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = x1." + GameManage.Database.GameManageIntf.Delegation.ID.FieldName + @"
            and x1." + GameManage.Database.GameManageIntf.Delegation.GameID.FieldName + @" = a." + GameManage.Database.GameManageIntf.Game.ID.FieldName + @"
" + xWhere + @"
        ) as " + Male.FieldName + @"
      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + @")
          from " + GameEntryIntf.TeamMember.TableName + @" x 
             , " + GameManage.Database.GameManageIntf.Delegation.TableName + @" x1 
          where x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + (int)Game.Foundation.Database.GenderType.DataType.女 + @"
            and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = x1." + GameManage.Database.GameManageIntf.Delegation.ID.FieldName + @"
            and x1." + GameManage.Database.GameManageIntf.Delegation.GameID.FieldName + @" = a." + GameManage.Database.GameManageIntf.Game.ID.FieldName + @"
" + xWhere + @"
        ) as " + Female.FieldName + @"
        from " + GameManage.Database.GameManageIntf.Game.TableName + 
                         " a \n"+
                         @"        where a." + GameManage.Database.GameManageIntf.Game.ID.FieldName + @" = " + AGameID +

            "\n union " +

            @" select a." + GameManage.Database.GameManageIntf.Delegation.Order.FieldName + @"
      , a." + GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName + @" as " + Name.FieldName + @"
      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + @")
          from " + GameEntryIntf.TeamMember.TableName + @" x 
          where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = a." + GameManage.Database.GameManageIntf.Delegation.ID.FieldName + @"
" + xWhere + @"
        ) as " + Total.FieldName + @"
      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + @")
          from " + GameEntryIntf.TeamMember.TableName + @" x 
          where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = a." + GameManage.Database.GameManageIntf.Delegation.ID.FieldName + @"
            and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + (int)Game.Foundation.Database.GenderType.DataType.男 + @"
" + xWhere + @"
        ) as " + Male.FieldName + @"
      , ( select count(x." + GameEntryIntf.TeamMember.ID.FieldName + @")
          from " + GameEntryIntf.TeamMember.TableName + @" x 
          where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + @" = a." + GameManage.Database.GameManageIntf.Delegation.ID.FieldName + @"
            and x." + GameEntryIntf.TeamMember.Gender.FieldName + " = " + (int)Game.Foundation.Database.GenderType.DataType.女 + @"
" + xWhere + @"
        ) as " + Female.FieldName + @"
 from " + GameManage.Database.GameManageIntf.Delegation.TableName + @" a 
 where a." + GameManage.Database.GameManageIntf.Delegation.GameID.FieldName + @" = " + AGameID +
                "\n ) a " +
                " order by a." + Order.FieldName;
        }
    }
}
