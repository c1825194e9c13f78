/*
 * Report frame for a statistic built per event. It loads the event list once and passes it to
 * CreateParams on the table interface, then asks that interface for the query text. Under
 * BusinessType2, neither the events nor the query are narrowed by game; otherwise both use GameID.
 */
using System.Windows.Forms;
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Report;
using System.Data;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Business
{
   /// <summary>
   /// 统计各代表团运动员获奖牌数统计
   /// </summary>
   public class EntryStat_Athlete_Delegation_Gender_EventFrame : EntryStatChildFrame
   {
       
       public EntryStat_Athlete_Delegation_Gender_EventFrame()
           : base()
       {
           Caption = GameEntryIntf.EntryStat_Athlete_Delegation_Gender_Event.DisplayName;
           FrameName = GameEntryIntf.EntryStat_Athlete_Delegation_Gender_Event.TableName;
           TableIntf = GameEntryIntf.EntryStat_Athlete_Delegation_Gender_Event;
       }

       private DataTable FEvent;
       public DataTable Event
       {
           get
           {
               // The list is loaded on the first read, and later reads reuse that same table.
               if (object.ReferenceEquals(FEvent, null))
               {
                   if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                   {
                       FEvent = Connection.GetData(GameManageIntf.Event.GetCommandText());
                   }
                   else
                   {
                       FEvent = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGameID(GameID));
                   }
               }
               return FEvent;
           }
       }



       /// <summary>
       /// Parameters are created from the event table before the query text is requested. Reading
       /// Event here also performs the first load if it has not happened yet.
       /// </summary>
       public override string GetCommandText()
       {
           (this.TableIntf as EntryStat_Athlete_Delegation_Gender_Event_Intf).CreateParams(this.Event);
           // This is the same test as in the Event getter, so the query and the event list agree
           // on whether they are limited to GameID.
           if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
           {
               return GameEntryIntf.EntryStat_Athlete_Delegation_Gender_Event.GetCommandText(Event, DataState);
           }
           else
           {
               return GameEntryIntf.EntryStat_Athlete_Delegation_Gender_Event.GetCommandText(Event, GameID, DataState);
           }
       }

       
   }
}
