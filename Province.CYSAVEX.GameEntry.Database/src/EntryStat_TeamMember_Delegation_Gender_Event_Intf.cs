/*
 * Builds the SQL text and the column definitions for a statistics table that counts team members
 * by delegation, by gender and by event. Each GetCommandText overload builds two SELECT branches
 * as strings and joins them with a union. The first branch gives one row per delegation and
 * gender, and the second gives grand-total rows. The second overload also limits both branches to
 * one game. CreateParams registers the matching result columns, and it should receive the same
 * AEvent rows in the same order, so that each event's numbered column alias gets the right
 * caption.
 */
using System.Data ;
using Province.CYSAVEX.GameManage.Database ;
using Synelix.Database ;
using Synelix.Framework ;

namespace Province.CYSAVEX.GameEntry.Database
{
  /// <summary>
  /// 代表团、性别、项目三维度统计表
  /// </summary>
  public class EntryStat_TeamMember_Delegation_Gender_Event_Intf : TableIntf
  {
    /// <summary>
    /// 获取三维度统计表的检索命令字符串
    /// </summary>
    /// <param name="AEvent">项目表 Table 类型，须包含项目ID、项目名称列。</param>
    /// <param name="AState">统计数据的状态，取默认值 dtNull 表示全部状态</param>
    public string GetCommandText( DataTable AEvent, DataFlowState2.DataType AState = DataFlowState2.DataType.All )
    {
      // vState is empty when all states are wanted; otherwise it is an extra "and x.<state field>
      // = n" clause, with n the enum's integer value. It is spliced into every correlated
      // subquery, so every count uses the same state filter.
      string vState, vSqlCommandText ;
      int i ;
      // vSqlCommandText holds the per-delegation branch and vSqlCommandText2 the grand-total
      // branch; the two are joined with a union only in the return statement.
      string vSqlCommandText2 ;
      int j ;

      // 构造状态条件
      vState = AState != DataFlowState2.DataType.All ? " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + (int) AState : "" ;

      // 构造数据统计语句第一部分，代表团方面的数据
      vSqlCommandText = " select a." + GameManageIntf.Delegation.Order.FieldName + "\n" +
                        "      , a." + GameManageIntf.Delegation.ShortName.FieldName + " as " + GameManageIntf.Delegation.Name.FieldName + "\n" +
                        "      , b." + GameEntryIntf.TeamMember.Gender.FieldName + "\n" +
                        "      , b." + GameEntryIntf.TeamMember.GenderName.FieldName + "\n" +
                        "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                        "         from " + GameEntryIntf.TeamMember.TableName + " x \n" +
                        "     where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                        "       and ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName +  " or \n" +
                        "             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 \n" +
                        "           ) \n" +
                        vState + "\n" +
                        "     ) as " + GameEntryIntf.TeamMember.EventName.FieldName + "\n" ;
      // Appends one count column per AEvent row, aliased as the event-name field plus the row
      // index; for example, three events give suffixes 0, 1 and 2 after the unsuffixed overall
      // column. An empty AEvent leaves only the overall column.
      for ( i = 0 ; i < AEvent.Rows.Count ; i ++ )
      {
        // The event ID is written into the SQL as literal text through ToString. The gender test
        // lets the gender-2 row match every member, so that row counts all genders together, while
        // rows 0 and 1 count only their own gender.
        vSqlCommandText = vSqlCommandText +
                          "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                          "     from " + GameEntryIntf.TeamMember.TableName + " x \n" +
                          "     where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                          "       and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + 
                          AEvent.Rows[ i ][ GameManageIntf.Event.ID.FieldName ].ToString() + "\n" +
                          "       and ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName +  " or \n" +
                          "             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 \n" +
                          "           ) \n" +
                          vState + "\n" +
                          "     ) as " + GameEntryIntf.TeamMember.EventName.FieldName + i + "\n";
      }
      // Cross-joins every delegation with a derived three-row gender table (0 女, 1 男, 2 计). Each
      // of those selects reads from the game table only to produce rows, and the union collapses
      // the per-game copies. The gender table therefore has three rows if the game table has any
      // rows and none if it is empty. The third select has no alias; the union takes its column
      // names from the first select. For example, five delegations give fifteen rows.
      vSqlCommandText = vSqlCommandText +
                        " from " + GameManageIntf.Delegation.TableName + " a \n" +
                        "    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + GameManageIntf.Game.TableName +
                        "           union " + 
                        "            select 1 as F_Gender, '男' as F_GenderName from " + GameManageIntf.Game.TableName + 
                        "           union " + 
                        "            select 2 as F_Gender, '计' from " + GameManageIntf.Game.TableName + 
                        "          ) b " ;

      // 构造数据统计语句第二部分，总计方面的数据
      vSqlCommandText2 = " select 0 as " + GameManageIntf.Delegation.Order.FieldName + "\n" +
                        "      , '合计' as " + GameManageIntf.Delegation.Name.FieldName + "\n" +
                        "      , b." + GameEntryIntf.TeamMember.Gender.FieldName + "\n" +
                        "      , b." + GameEntryIntf.TeamMember.GenderName.FieldName + "\n" +
                        "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                        "         from " + GameEntryIntf.TeamMember.TableName + " x \n" +
                        "     where ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName +  " or \n" +
                        "             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 \n" +
                        "           ) \n" +
                        vState + "\n" +
                        "     ) as " + GameEntryIntf.TeamMember.EventName.FieldName + "\n" ;
      // Builds the same column list, in the same order, as the first branch, because the union
      // matches columns by position; any change to one loop must be mirrored in the other.
      for ( j = 0 ; j < AEvent.Rows.Count ; j ++ )
      {
        // Has no delegation condition, so each count covers members of every delegation for that
        // event and gender.
        vSqlCommandText2 = vSqlCommandText2 +
                          "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                          "     from " + GameEntryIntf.TeamMember.TableName + " x \n" +
                          "     where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + 
                          AEvent.Rows[ j ][ GameManageIntf.Event.ID.FieldName ].ToString() + "\n" +
                          "       and ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName +  " or \n" +
                          "             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 \n" +
                          "           ) \n" +
                          vState + "\n" +
                          "     ) as " + GameEntryIntf.TeamMember.EventName.FieldName + j + "\n";
      }
      // Nothing selected in this branch depends on a, so every game row produces identical rows,
      // and the outer union collapses them to one total row per gender.
      vSqlCommandText2 = vSqlCommandText2 +
                        " from " + GameManageIntf.Game.TableName + " a \n" +
                        "    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + GameManageIntf.Game.TableName +
                        "           union " + 
                        "            select 1 as F_Gender, '男' as F_GenderName from " + GameManageIntf.Game.TableName + 
                        "           union " + 
                        "            select 2 as F_Gender, '计' from " + GameManageIntf.Game.TableName + 
                        "          ) b " ;

      // The union also removes any identical rows across both branches. Sorting by order and then
      // by gender descending puts the 计 row (2) first within each order value, then 男 (1), then 女
      // (0). Total rows carry order 0.
      return " select * \n" + 
             " from ( \n" + 
             vSqlCommandText + " union \n" + vSqlCommandText2 + 
          	 "      ) \n" +
             " order by " + GameManageIntf.Delegation.Order.FieldName + 
             "        , " + GameEntryIntf.TeamMember.Gender.FieldName + " desc " ;
    }
    
    /// <summary>
    /// 获取三维度统计表的检索命令字符串（限定赛事为 AGameID ）
    /// </summary>
    /// <param name="AEvent">项目表 Table 类型，须包含项目ID、项目名称列。</param>
    /// <param name="AGameID">赛事ID</param>
    /// <param name="AState">统计数据的状态，取默认值 dtNull 表示全部状态</param>
    public string GetCommandText( DataTable AEvent, int AGameID, DataFlowState2.DataType AState = DataFlowState2.DataType.All )
    {
      // This overload follows the same layout as the first one and adds conditions that limit both
      // branches to the game AGameID.
      string vState, vSqlCommandText ;
      int i ;
      string vSqlCommandText2 ;
      int j ;

      // 构造状态条件
      vState = AState != DataFlowState2.DataType.All ? " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + (int) AState : "" ;

      // 构造数据统计语句第一部分，代表团方面的数据
      vSqlCommandText = " select a." + GameManageIntf.Delegation.Order.FieldName + "\n" +
                        "      , a." + GameManageIntf.Delegation.ShortName.FieldName + " as " + GameManageIntf.Delegation.Name.FieldName + "\n" +
                        "      , b." + GameEntryIntf.TeamMember.Gender.FieldName + "\n" +
                        "      , b." + GameEntryIntf.TeamMember.GenderName.FieldName + "\n" +
                        "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                        "         from " + GameEntryIntf.TeamMember.TableName + " x \n" +
                        "     where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                        "       and ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName +  " or \n" +
                        "             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 \n" +
                        "           ) \n" +
                        vState + "\n" +
                        "     ) as " + GameEntryIntf.TeamMember.EventName.FieldName + "\n" ;
      // Builds one count column per event, exactly as in the first overload, with the same
      // index-suffixed aliases that CreateParams expects.
      for ( i = 0 ; i < AEvent.Rows.Count ; i ++ )
      {
        vSqlCommandText = vSqlCommandText +
                          "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                          "     from " + GameEntryIntf.TeamMember.TableName + " x \n" +
                          "     where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                          "       and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + 
                          AEvent.Rows[ i ][ GameManageIntf.Event.ID.FieldName ].ToString() + "\n" +
                          "       and ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName +  " or \n" +
                          "             b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 \n" +
                          "           ) \n" +
                          vState + "\n" +
                          "     ) as " + GameEntryIntf.TeamMember.EventName.FieldName + i + "\n";
      }
      // Adds a WHERE clause that keeps only delegations whose game ID equals AGameID, written into
      // the SQL as an integer literal.
      vSqlCommandText = vSqlCommandText +
                        " from " + GameManageIntf.Delegation.TableName + " a \n" +
                        "    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + GameManageIntf.Game.TableName +
                        "           union " + 
                        "            select 1 as F_Gender, '男' as F_GenderName from " + GameManageIntf.Game.TableName + 
                        "           union " + 
                        "            select 2 as F_Gender, '计' from " + GameManageIntf.Game.TableName + 
                        "          ) b " +
                        " where a." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID + "\n";

      // 构造数据统计语句第二部分，总计方面的数据
      vSqlCommandText2 = " select 0 as " + GameManageIntf.Delegation.Order.FieldName + "\n" +
                        "      , '合计' as " + GameManageIntf.Delegation.Name.FieldName + "\n" +
                        "      , b." + GameEntryIntf.TeamMember.Gender.FieldName + "\n" +
                        "      , b." + GameEntryIntf.TeamMember.GenderName.FieldName + "\n" +
                        "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                        "         from " + GameEntryIntf.TeamMember.TableName + " x \n" +
                        "           , " + GameManageIntf.Delegation.TableName + " x1 \n" +
                        "         where ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName +  " or \n" +
                        "                 b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 \n" +
                        "               ) \n" +
                        vState + "\n" +
                        "           and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                        "           and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" +
                        "         ) as " + GameEntryIntf.TeamMember.EventName.FieldName + "\n" ;
      // In the total branch, each subquery joins team members to their delegation (x1) and
      // requires x1's game to equal a's game. Because a is limited to AGameID further down, the
      // totals count only members of that game's delegations.
      for ( j = 0 ; j < AEvent.Rows.Count ; j ++ )
      {
        // Per-event total: counts members of AGameID's delegations for this event ID, with the
        // same gender and state conditions as the overall column.
        vSqlCommandText2 = vSqlCommandText2 +
                          "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) \n" +
                          "         from " + GameEntryIntf.TeamMember.TableName + " x \n" +
                          "               , " + GameManageIntf.Delegation.TableName + " x1 \n" +
                          "         where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + 
                          AEvent.Rows[ j ][ GameManageIntf.Event.ID.FieldName ].ToString() + "\n" +
                          "           and ( x." + GameEntryIntf.TeamMember.Gender.FieldName + " = b." + GameEntryIntf.TeamMember.Gender.FieldName +  " or \n" +
                          "                 b." + GameEntryIntf.TeamMember.Gender.FieldName + " = 2 \n" +
                          "               ) \n" +
                          vState + "\n" +
                          "               and x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName + "\n" +
                          "               and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName + "\n" +
                          "         ) as " + GameEntryIntf.TeamMember.EventName.FieldName + j + "\n";
      }
      // Limiting a to the single game AGameID yields one total row per gender when that game
      // exists; if it does not, the result has no total rows.
      vSqlCommandText2 = vSqlCommandText2 +
                        " from " + GameManageIntf.Game.TableName + " a \n" +
                        "    ,    ( select 0 as F_Gender, '女' as F_GenderName from " + GameManageIntf.Game.TableName +
                        "           union " + 
                        "            select 1 as F_Gender, '男' as F_GenderName from " + GameManageIntf.Game.TableName + 
                        "           union " + 
                        "            select 2 as F_Gender, '计' from " + GameManageIntf.Game.TableName + 
                        "          ) b " +
                        " where a." + GameManageIntf.Game.ID.FieldName + " = " + AGameID + "\n";

      // Same wrapping and sort as the first overload: delegations by order, and within each order
      // the genders from 2 down to 0.
      return " select * \n" + 
             " from ( \n" + 
             vSqlCommandText + " union \n" + vSqlCommandText2 + 
          	 "      ) \n" +
             " order by " + GameManageIntf.Delegation.Order.FieldName + 
             "        , " + GameEntryIntf.TeamMember.Gender.FieldName + " desc " ;
    }

    /// <summary>
    /// 设置表属性
    /// </summary>
    protected override void DoCreate()
    {
      // Runs the base setup first, so the table properties set below are the values left in place.
      base.DoCreate();

      // Name of the statistics table, followed by its display caption.
      TableProps.TableName = "EntryStat_TeamMember_Delegation_Gender_Event" ;
      TableProps.DisplayName = "分代表团、分性别、分项目的队部人员数" ;
      // Permission code taken from the game-entry grant codes for entry statistics.
      TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat ;
    }

    /// <summary>
    /// 创建字段列
    /// </summary>
    /// <param name="AEvent">项目表</param>
    public void CreateParams( System.Data.DataTable AEvent )
    {
      int i ;

      // Columns are added only while the collection holds four or fewer entries. A completed call
      // leaves at least five, so a repeated call adds nothing and keeps the column set from the
      // first AEvent passed.
      if ( FieldParams.Count <= 4 )
      {
        FieldParams.Add( GameManageIntf.Event.Order.Clone() ) ;
        // Text column for the delegation name, captioned 代表团.
        FieldParams.Add( "F_Name", typeof( string ), 0, "代表团", 4 ) ;
        // Gender code and gender name are cloned from the team-member field definitions and hold
        // the 0, 1 and 2 codes and their labels from the query.
        FieldParams.Add( GameEntryIntf.TeamMember.Gender.Clone() ) ;
        FieldParams.Add( GameEntryIntf.TeamMember.GenderName.Clone() ) ;
        // Integer column for the overall count per delegation and gender, captioned 合计; it uses
        // the unsuffixed event-name field name, as the first count column in the query does.
        FieldParams.Add( GameEntryIntf.TeamMember.EventName.FieldName, typeof( int ), 0, "合计", 4 ) ;
        for ( i = 0 ; i < AEvent.Rows.Count ; i ++ )
        {
          // One integer column per event, named with the same index suffix as its query alias and
          // captioned with that row's event name. For example, row 1 named "游泳" gets the column
          // ending in 1 with caption 游泳.
          FieldParams.Add( GameEntryIntf.TeamMember.EventName.FieldName + i, typeof( int ),
                           0, AEvent.Rows[ i ][ GameManageIntf.Event.Name.FieldName ].ToString(), 4 ) ;
        }
      }
    }
  }
}
