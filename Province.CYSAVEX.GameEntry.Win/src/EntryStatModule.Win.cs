/*
 * Statistics module that adds one EntryStatFrameWin and maps each child index to a statistics
 * submodule. Indexes 0 to 20 each pick one fixed submodule class, any other index gets a plain
 * GameChildModule, and every child receives this module's GameID.
 */
using Synelix.Framework;

namespace Province.CYSAVEX.GameEntry.Win
{
	/// <summary>
	/// EntryStat 的摘要说明。
	/// </summary>
	public class EntryStatModuleWin : Business.EntryStatModule
	{
		protected override void DoCreateFrames()
		{
			this.AddFrame(new EntryStatFrameWin());
		}

        protected override BSModule DoCreateChildModule(int CreateIndex)
        {
            Province.CYSAVEX.GameManage.Business.GameChildModule cModule;
            // The index fixes the report: 0–1 are DelegationMember views, 2–9 TeamMember views,
            // 10–17 Athlete views and 18–20 Entry views, so inserting or reordering cases shifts
            // which submodule each CreateIndex produces.
            switch (CreateIndex)
            {
                case 0:
                    cModule = new EntryStat_DelegationMember_Delegation_GenderModuleWin();
                    break;
                case 1:
                    cModule = new EntryStat_DelegationMember_Gender_DelegationModuleWin();
                    break;
                case 2:
                    cModule = new EntryStat_TeamMember_Delegation_GenderModuleWin();
                    break;
                case 3:
                    cModule = new EntryStat_TeamMember_Gender_DelegationModuleWin();
                    break;
                case 4:
                    cModule = new EntryStat_TeamMember_Event_DelegationModuleWin();
                    break;
                case 5:
                    cModule = new EntryStat_TeamMember_Event_Delegation_GenderModuleWin();
                    break;
                case 6:
                    cModule = new EntryStat_TeamMember_Event_Gender_DelegationModuleWin();
                    break;
                case 7:
                    cModule = new EntryStat_TeamMember_Delegation_EventModuleWin();
                    break;
                case 8:
                    cModule = new EntryStat_TeamMember_Delegation_Event_GenderModuleWin();
                    break;
                case 9:
                    cModule = new EntryStat_TeamMember_Delegation_Gender_EventModuleWin();
                    break;
                case 10:
                    cModule = new EntryStat_Athlete_Delegation_GenderModuleWin();
                    break;
                case 11:
                    cModule = new EntryStat_Athlete_Gender_DelegationModuleWin();
                    break;
                case 12:
                    cModule = new EntryStat_Athlete_Event_DelegationModuleWin();
                    break;
                case 13:
                    cModule = new EntryStat_Athlete_Event_Gender_DelegationModuleWin();
                    break;
                case 14:
                    cModule = new EntryStat_Athlete_Event_Delegation_GenderModuleWin();
                    break;
                case 15:
                    cModule = new EntryStat_Athlete_Delegation_EventModuleWin();
                    break;
                case 16:
                    cModule = new EntryStat_Athlete_Delegation_Event_GenderModuleWin();
                    break;
                case 17:
                    cModule = new EntryStat_Athlete_Delegation_Gender_EventModuleWin();
                    break;
                case 18:
                    cModule = new EntryStat_Entry_EventItem_DelegationModuleWin();
                    break;
                case 19:
                    cModule = new EntryStat_Entry_Athlete_EventItemModuleWin();
                    break;
                case 20:
                    cModule = new EntryStat_Entry_TeamMember_AthleteModuleWin();
                    break;
                default:
                    // Indexes outside 0–20, negative ones included, fall back to a base
                    // GameChildModule instead of throwing.
                    cModule = new Province.CYSAVEX.GameManage.Business.GameChildModule();
                    break;
            }
            // Every branch, default included, gets the parent's GameID, so each submodule reports
            // on the same game.
            cModule.GameID = GameID;

            return cModule;
        }

	}
}
