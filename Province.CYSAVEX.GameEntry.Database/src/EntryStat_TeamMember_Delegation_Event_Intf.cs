/*
 * Builds the SQL for a statistics table that counts team members per delegation and per event,
 * plus a total row, and defines the matching output columns. Both GetCommandText overloads build
 * two SELECTs: one row per delegation and one total row driven from the game table. They join the
 * two with UNION and wrap them in an outer select ordered by the delegation order column. Each row
 * of the event table becomes one count column aliased as the event-name field plus its row index,
 * so CreateParams must get the same event table in the same order for columns and captions to line
 * up.
 */
using System;
using System.Data;
using Synelix.Framework;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
	/// <summary>
	/// 队部人员报名统计
	/// </summary>
	public class EntryStat_TeamMember_Delegation_Event_Intf : TableIntf
	{
		/// <summary>
		/// Builds the query with no game filter: delegation rows come from every delegation, and
		/// the total row is produced once per row of the game table. Identical total rows are
		/// merged by the UNION.
		/// </summary>
		public String GetCommandText(DataTable AEvent,DataFlowState2.DataType AState = DataFlowState2.DataType.All)
		{
			String tmpCommandText;
			int tmpInt;
      String tmpRightSql = "";
      String tmpDelegationRowsSql= "";
      String tmpTotalRowSql = "";
			// The same fragment is appended to every count subquery in both halves; it is left
			// empty for All, and otherwise compares the state field with the enum's integer value.
			if(AState != DataFlowState2.DataType.All)
        tmpRightSql = " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + (Int32)AState;

			// The first count column covers all events for the delegation and is aliased with the
			// bare event-name field, which CreateParams captions as the total.
			tmpCommandText = 
					  " select a." + GameManageIntf.Delegation.Order.FieldName + 
             "\n      , a." + GameManageIntf.Delegation.ShortName.FieldName + " as " + GameManageIntf.Delegation.Name.FieldName +
             "\n      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
             "\n         from " + GameEntryIntf.TeamMember.TableName + " x " +      
             "\n     where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName +
             "\n" + tmpRightSql + 
             "\n     ) as " + GameEntryIntf.TeamMember.EventName.FieldName +      
             "\n";

      // One correlated count per event row, with the event ID pasted in as text. For example, two
      // event rows give the columns EventName0 and EventName1, in row order.
      for(tmpInt = 0;tmpInt < AEvent.Rows.Count;tmpInt ++)
			{
        tmpCommandText += 
             "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
             "\n     from " + GameEntryIntf.TeamMember.TableName + " x " +      
             "\n     where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName +
             "\n       and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[tmpInt][GameManageIntf.Event.ID.FieldName].ToString() +
             "\n" + tmpRightSql + 
             "\n     ) as " + GameEntryIntf.TeamMember.EventName.FieldName + tmpInt +      
             "\n";
      }

      tmpDelegationRowsSql = tmpCommandText + " from " + GameManageIntf.Delegation.TableName + " a \n";

      // The total row uses order 0 and a literal name, and counts members without a delegation
      // condition; "1 = 1" lets the state fragment, which starts with " and", be appended
      // unchanged.
      tmpCommandText = 
					  " select 0 as " + GameManageIntf.Delegation.Order.FieldName + 
             "\n      , '合计' as " + GameManageIntf.Delegation.Name.FieldName +
             "\n      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
             "\n         from " + GameEntryIntf.TeamMember.TableName + " x " +      
             "\n         where 1 = 1 " + tmpRightSql +
             "\n     ) as " + GameEntryIntf.TeamMember.EventName.FieldName +      
             "\n";

      // Per-event totals differ from the delegation columns only by dropping the delegation match,
      // so both halves keep the same column count and order, which the UNION requires.
      for(tmpInt = 0;tmpInt < AEvent.Rows.Count;tmpInt ++)
			{
        tmpCommandText += 
             "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
             "\n     from " + GameEntryIntf.TeamMember.TableName + " x " +      
             "\n     where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[tmpInt][GameManageIntf.Event.ID.FieldName].ToString() +
             "\n" + tmpRightSql + 
             "\n     ) as " + GameEntryIntf.TeamMember.EventName.FieldName + tmpInt +      
             "\n";
      }

      tmpTotalRowSql = tmpCommandText + " from " + GameManageIntf.Game.TableName + " a \n";

      // Ordering is by the delegation order column, where the total row carries 0.
      tmpCommandText = " select * \n from ( \n" + tmpDelegationRowsSql + 
                       " union \n" + tmpTotalRowSql + 
                       "      ) \n order by " + GameManageIntf.Delegation.Order.FieldName;
            
      return tmpCommandText;
		}

    /// <summary>
    /// Same layout as the first overload, but delegation rows are limited to delegations whose game
    /// ID equals AGameID, and the total row comes from that game's row only.
    /// </summary>
    public String GetCommandText(DataTable AEvent, Int32 AGameID, DataFlowState2.DataType AState = DataFlowState2.DataType.All)
    {
      String tmpCommandText;
      int tmpInt;
      String tmpRightSql = "";
      String tmpDelegationRowsSql = "";
      String tmpTotalRowSql = "";
      if (AState != DataFlowState2.DataType.All)
        tmpRightSql = " and x." + GameEntryIntf.TeamMember.State.FieldName + " = " + (Int32)AState;

      tmpCommandText =
             " select a." + GameManageIntf.Delegation.Order.FieldName +
             "\n      , a." + GameManageIntf.Delegation.ShortName.FieldName + " as " + GameManageIntf.Delegation.Name.FieldName +
             "\n      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
             "\n         from " + GameEntryIntf.TeamMember.TableName + " x " +
             "\n     where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName +
             "\n" + tmpRightSql +
             "\n     ) as " + GameEntryIntf.TeamMember.EventName.FieldName +
             "\n";

      for (tmpInt = 0; tmpInt < AEvent.Rows.Count; tmpInt++)
      {
        tmpCommandText +=
             "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
             "\n     from " + GameEntryIntf.TeamMember.TableName + " x " +
             "\n     where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = a." + GameManageIntf.Delegation.ID.FieldName +
             "\n       and x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[tmpInt][GameManageIntf.Event.ID.FieldName].ToString() +
             "\n" + tmpRightSql +
             "\n     ) as " + GameEntryIntf.TeamMember.EventName.FieldName + tmpInt +
             "\n";
      }

      tmpDelegationRowsSql = tmpCommandText +
                " from " + GameManageIntf.Delegation.TableName + " a \n" +
                " where a." + GameManageIntf.Delegation.GameID.FieldName + " = " + AGameID + "\n";

      // The overall total joins members to delegations and keeps those whose delegation belongs to
      // the outer game row, so it counts only members of this game's delegations.
      tmpCommandText =
             " select 0 as " + GameManageIntf.Delegation.Order.FieldName +
             "\n      , '合计' as " + GameManageIntf.Delegation.Name.FieldName +
             "\n      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
             "\n         from " + GameEntryIntf.TeamMember.TableName + " x " +
             "\n            , " + GameManageIntf.Delegation.TableName + " x1 " +
             "\n         where x." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = x1." + GameManageIntf.Delegation.ID.FieldName +
             "\n           and x1." + GameManageIntf.Delegation.GameID.FieldName + " = a." + GameManageIntf.Game.ID.FieldName +
             "\n" + tmpRightSql +
             "\n     ) as " + GameEntryIntf.TeamMember.EventName.FieldName +
             "\n";

      // These per-event total columns filter by event ID and state only; they have no delegation
      // or game condition.
      for (tmpInt = 0; tmpInt < AEvent.Rows.Count; tmpInt++)
      {
        tmpCommandText +=
             "      , (select Count(x." + GameEntryIntf.TeamMember.ID.FieldName + " ) " +
             "\n     from " + GameEntryIntf.TeamMember.TableName + " x " +
             "\n     where x." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEvent.Rows[tmpInt][GameManageIntf.Event.ID.FieldName].ToString() +
             "\n" + tmpRightSql +
             "\n     ) as " + GameEntryIntf.TeamMember.EventName.FieldName + tmpInt +
             "\n";
      }

      // With the filter on the game ID, the total half yields one row per game row with ID
      // AGameID.
      tmpTotalRowSql = tmpCommandText + 
                " from " + GameManageIntf.Game.TableName + " a \n" +
                " where a." + GameManageIntf.Game.ID.FieldName + " = " + AGameID + "\n";

      tmpCommandText = " select * \n from ( \n" + tmpDelegationRowsSql +
                       " union \n" + tmpTotalRowSql +
                       "      ) \n order by " + GameManageIntf.Delegation.Order.FieldName;

      return tmpCommandText;
    }

    /// <summary>
    /// Runs the base setup first, then sets the table name, display name and grant code.
    /// </summary>
    protected override void DoCreate()
		{
			base.DoCreate();

			this.TableProps.TableName = "EntryStat_TeamMember_Delegation_Event";
			this.TableProps.DisplayName = "分代表团、分项目的队部人员数";
			this.TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;
		}

    public void CreateParams(DataTable AEvent)
		{
			// Columns are added only while there are four or fewer parameters, so once a call has
			// pushed the count past four, later calls add nothing, even with a different event
			// table.
			if (this.FieldParams.Count <= 4)
			{
        this.FieldParams.Add(GameManageIntf.Event.Order.Clone());
        // The query aliases its name column with the delegation name field, so that field must
        // resolve to this F_Name key for the name column to bind.
        this.FieldParams.Add("F_Name", typeof(string), 0, "代表团", 4);
        this.FieldParams.Add(GameEntryIntf.TeamMember.EventName.FieldName, typeof(Int32), 0, "合计", 4);
        for (int i = 0; i < AEvent.Rows.Count; i++)
        {
          // Uses the same index suffix as GetCommandText, and captions each column with the
          // event's name from the same row.
          this.FieldParams.Add(GameEntryIntf.TeamMember.EventName.FieldName + i, typeof(Int32), 0, AEvent.Rows[i][GameManageIntf.Event.Name.FieldName].ToString(), 4);
        }
			}
		}
  }
}
