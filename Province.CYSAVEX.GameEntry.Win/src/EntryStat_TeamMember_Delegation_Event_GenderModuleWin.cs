/*
 * Hooks the team-member statistic by delegation, event and gender into the Windows client.
 * DoCreateFrames adds one frame, and that frame's CreateWorkForm returns a new EntryStatBrowseForm
 * built with the frame.
 */
using System;

using Synelix;
using Synelix.Framework;
using Game.Foundation.Database;
using Province.CYSAVEX.GameEntry.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
  public class EntryStat_TeamMember_Delegation_Event_GenderModuleWin : EntryStat_TeamMember_Delegation_Event_GenderModule
  {
    protected override void DoCreateFrames()
    {
      AddFrame(new EntryStat_TeamMember_Delegation_Event_GenderFrameWin());
    }
  }

  public class EntryStat_TeamMember_Delegation_Event_GenderFrameWin : EntryStat_TeamMember_Delegation_Event_GenderFrame
  {
    public override Object CreateWorkForm()
    {
      return new EntryStatBrowseForm(this);
    }
  }
}
