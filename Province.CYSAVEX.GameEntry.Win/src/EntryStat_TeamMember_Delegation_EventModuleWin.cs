/*
 * Hooks the team-member-by-delegation-and-event statistic into the Windows client. DoCreateFrames
 * adds one frame, and that frame's CreateWorkForm returns a new EntryStatBrowseForm built with the
 * frame.
 */
using System;

using Synelix;
using Synelix.Framework;
using Game.Foundation.Database;
using Province.CYSAVEX.GameEntry.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
  public class EntryStat_TeamMember_Delegation_EventModuleWin : EntryStat_TeamMember_Delegation_EventModule
  {
    protected override void DoCreateFrames()
    {
      AddFrame(new EntryStat_TeamMember_Delegation_EventFrameWin());
    }
  }

  public class EntryStat_TeamMember_Delegation_EventFrameWin : EntryStat_TeamMember_Delegation_EventFrame
  {
    public override Object CreateWorkForm()
    {
      return new EntryStatBrowseForm(this);
    }
  }
}
