/*
 * Report frame counting team leaders per delegation and event. The event list is fetched once and
 * cached, handed to CreateParams on the table interface, and then passed with DataState to build
 * the query. Under BusinessType2, all events are read and the query takes no game; otherwise both
 * are limited to GameID.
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
   /// 统计各代表团项目领导人数
   /// </summary>
   public class EntryStat_TeamMember_Delegation_EventFrame : EntryStatChildFrame
   {
       
       public EntryStat_TeamMember_Delegation_EventFrame() : base()
       {
           Caption = GameEntryIntf.EntryStat_TeamMember_Delegation_Event.DisplayName;
           FrameName = GameEntryIntf.EntryStat_TeamMember_Delegation_Event.TableName;
           TableIntf = GameEntryIntf.EntryStat_TeamMember_Delegation_Event;
       }

       /// <summary>
       /// Null until Event is first read; the list from that first read is reused afterwards.
       /// </summary>
       private DataTable FEvent;
       public DataTable Event
       {
           get
           {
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
       /// Event is read before either branch, so the cache is filled with the list chosen by the
       /// same BusinessType test used below.
       /// </summary>
       public override string GetCommandText()
       {
           (this.TableIntf as EntryStat_TeamMember_Delegation_Event_Intf).CreateParams(this.Event);
           if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
           {
               return GameEntryIntf.EntryStat_TeamMember_Delegation_Event.GetCommandText(Event,DataState);
           }
           else
           {
               return GameEntryIntf.EntryStat_TeamMember_Delegation_Event.GetCommandText(Event, GameID, DataState);
           }
       }

    

       

    
   }
}
