/*
 * Module entry for the per-delegation, per-gender, per-event athlete statistic. It has no child
 * modules, and its caption and name come from that statistic's table interface.
 */
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Framework;
using Synelix.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
   /// <summary>
   /// 统计各代表团运动员获奖牌数统计
   /// </summary>
   public class EntryStat_Athlete_Delegation_Gender_EventModule : EntryStatChildModule
   {
      public EntryStat_Athlete_Delegation_Gender_EventModule()
      {
         HasChild = false;
         Caption = GameEntryIntf.EntryStat_Athlete_Delegation_Gender_Event.DisplayName;
         ModuleName = GameEntryIntf.EntryStat_Athlete_Delegation_Gender_Event.TableName;
      }
   }
}
