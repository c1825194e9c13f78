/*
 * Statistics child module with HasChild set false. It takes its caption and module name from
 * GameEntryIntf.EntryStat_Athlete_Gender_Delegation, the definition its matching frame also uses.
 */
using Province.CYSAVEX.GameEntry.Database;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Report;

namespace Province.CYSAVEX.GameEntry.Business
{
	/// <summary>
	/// 运动会-统计子模块-参赛人数按代表团按性别统计模块
	/// </summary>
	public class EntryStat_Athlete_Gender_DelegationModule : EntryStatChildModule
	{
		#region 实体
		/// <summary>
		/// 实体
		/// </summary>
		public EntryStat_Athlete_Gender_DelegationModule()
			: base()
		{
			HasChild = false;
     
			Caption = GameEntryIntf.EntryStat_Athlete_Gender_Delegation.DisplayName;
			
			ModuleName = GameEntryIntf.EntryStat_Athlete_Gender_Delegation.TableName;
		}

		#endregion
	}
}
