/*
 * Hooks the athlete-by-delegation-and-event statistic into the Windows client. DoCreateFrames adds
 * a single frame, and that frame's CreateWorkForm returns a new EntryStatBrowseForm bound to the
 * frame.
 */
using System;

using Synelix;
using Synelix.Framework;
using Game.Foundation.Database;
using Province.CYSAVEX.GameEntry.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
  public class EntryStat_Athlete_Delegation_EventModuleWin : EntryStat_Athlete_Delegation_EventModule
  {
    protected override void DoCreateFrames()
    {
      AddFrame(new EntryStat_Athlete_Delegation_EventFrameWin());
    }
  }

  public class EntryStat_Athlete_Delegation_EventFrameWin : EntryStat_Athlete_Delegation_EventFrame
  {
    public override Object CreateWorkForm()
    {
      return new EntryStatBrowseForm(this);
    }
  }
}
