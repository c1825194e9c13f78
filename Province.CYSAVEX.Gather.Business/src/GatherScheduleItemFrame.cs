/*
 * Builds the SQL that loads schedule items for result gathering, and sets the frame's caption,
 * name and table descriptor from the schedule item table. GetCommandText picks a base query by
 * business type: a plain query, or one limited to the frame's GameID. If a GetValueEvent handler
 * is attached, its returned values become optional filters and an ORDER BY clause around that base
 * query. Without a handler, the base query is returned unchanged.
 */
using System;
using System.Linq;
using Province.CYSAVEX.Schedule.Business;
using Province.CYSAVEX.Schedule.Database;
using Synelix.Database;
using Game.Foundation.Database;
using Synelix.Framework;

namespace Province.CYSAVEX.Gather.Business
{
    public class GatherScheduleItemFrame : ScheduleItemFrame
    {
        public GatherScheduleItemFrame()
            : base()
        {

            this.Caption = GameScheduleIntf.ScheduleItem.DisplayName;
            this.FrameName = GameScheduleIntf.ScheduleItem.TableName;
            this.TableIntf = GameScheduleIntf.ScheduleItem;
        }

        /// <summary>
        /// Returns the query text that fills this frame. Filters are added only when GetValueEvent
        /// is set. Every filter value is parsed to an int or cast to an enum before it is added to
        /// the SQL.
        /// </summary>
        public override string GetCommandText()
        {
            string vValue;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                vValue = GameScheduleIntf.ScheduleItem.GetCommandText(this.Connection.ProviderType);
            }
            else
            {
                vValue = GameScheduleIntf.ScheduleItem.GetCommandText_ByGameID(this.Connection.ProviderType, this.GameID);
            }
            
            
            if (!object.ReferenceEquals(this.GetValueEvent, null))
            {
                // The handler must return an object array of at least seven items in this order:
                // event, schedule event, age group, event item, round, gold-point flag and sort
                // mode. The first five are parsed with ToString and Convert.ToInt32. The last two
                // are cast directly, so they must already be YesOrNo.DataType and
                // ScheduleSortMode.DataType values.
                object[] vPrams = (object[])this.GetValueEvent(this, null);
                int vEventID = Convert.ToInt32(vPrams[0].ToString());
                int vScheduleEventID = Convert.ToInt32(vPrams[1].ToString());
                int vAgeGroupID = Convert.ToInt32(vPrams[2].ToString());
                int vEventItemID = Convert.ToInt32(vPrams[3].ToString());
                int vRound = Convert.ToInt32(vPrams[4].ToString());
                YesOrNo.DataType vExistGoldPoint = (YesOrNo.DataType)vPrams[5];
                ScheduleSortMode.DataType vScheduleSortMode = (ScheduleSortMode.DataType)vPrams[6];

                // Wrapping the base query as derived table T with "where 1 = 1" lets each filter
                // below be added the same way with " and ...", whichever ones apply.
                vValue = " select * from ( " + vValue+" ) T where 1 = 1";

                // For the ID filters, 0 or a negative value means "do not filter on this column".
                if (vEventID > 0)
                {
                    vValue += " and " + GameScheduleIntf.ScheduleItem.EventID.FieldName + " = " + vEventID;
                }
                if (vAgeGroupID > 0)
                {
                    vValue += " and " + GameScheduleIntf.ScheduleItem.AgeGroupID.FieldName + " = " + vAgeGroupID;
                }
                if (vScheduleEventID > 0)
                {
                    vValue += " and " + GameScheduleIntf.ScheduleItem.ScheduleEventID.FieldName + " = " + vScheduleEventID;
                }
                if (vEventItemID > 0)
                {
                    vValue += " and " + GameScheduleIntf.ScheduleItem.EventItemID.FieldName + " = " + vEventItemID;
                }
                // Round uses >= 0 rather than > 0, so round 0 is a real filter value and a
                // negative round such as -1 turns the filter off.
                if (vRound >= 0)
                {
                    vValue += " and " + GameScheduleIntf.ScheduleItem.Round.FieldName + " = " + vRound;
                }
                // Only Yes adds a condition (GoldPoint = Yes). Any other value leaves gold-point
                // rows unfiltered rather than requiring No.
                if (vExistGoldPoint == YesOrNo.DataType.Yes)
                {
                    vValue += " and " + GameScheduleIntf.ScheduleItem.GoldPoint.FieldName + " = " + (int)YesOrNo.DataType.Yes;
                }
                // For example, event 3, sort mode ByStartTime and every other ID 0 with round -1
                // gives "select * from ( base ) T where 1 = 1 and EventID = 3 order by StartTime",
                // using the table's actual field names.
                if (vScheduleSortMode == ScheduleSortMode.DataType.ByOrder)
                {
                    vValue += " order by " + GameScheduleIntf.ScheduleItem.Order.FieldName;
                }
                else if (vScheduleSortMode == ScheduleSortMode.DataType.ByStartTime)
                {
                    vValue += " order by " + GameScheduleIntf.ScheduleItem.StartTime.FieldName;
                }
                else
                {
                    // Any sort mode other than ByOrder or ByStartTime falls through to this
                    // four-level ordering: event, then age group, then event item, then round.
                    vValue += " order by " + GameScheduleIntf.ScheduleItem.EventOrder.FieldName + "        , " + GameScheduleIntf.ScheduleItem.AgeGroupOrder.FieldName + "        , " + GameScheduleIntf.ScheduleItem.EventItemOrder.FieldName + "        , " + GameScheduleIntf.ScheduleItem.Round.FieldName;
                }


                return vValue;
            }
            else
            {
                return vValue;
            }
        }
    }
}
