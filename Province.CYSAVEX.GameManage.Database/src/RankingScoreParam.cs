/*
 * Gathers the scoring figures for one rank of an event item. It first tries the item's own
 * RankConfigItem row and, if none exists, walks from the event item to its age group and then to
 * that group's event, and reads the event's RankConfig row for the same rank. Which source won
 * shows in the result: EventID is 0 after an item-level hit, and EventItemID is 0 after an
 * event-level hit. If neither level has a row, the constructor throws, so a successfully built
 * value always carries a found ID.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.GameManage.Database
{
	/// <summary>
	/// Scoring parameters for one rank of an event item: taken from the item's own rank config
	/// (T_RankConfigItem) when there is one, else from the config of the event the item belongs
	/// to (T_RankConfig). The counterpart of BreakingScoreParam for rankings.
	/// </summary>
	public struct RankingScoreParam
	{
		public int ID;
		/// <summary>
		/// Neither the constructor nor GetInfo sets this beyond its first value, so it stays
		/// AthleteProtocolType.DataType.Single.
		/// </summary>
		public AthleteProtocolType.DataType ProtocolType;
		public int EventID;
		public int EventItemID;
		public int Rank;
		public Single Gold;
		public Single Silver;
		public Single Bronze;
		public Single Score;

		public ScoreMemberType.DataType Prop1;
		public Single Gold1;
		public Single Silver1;
		public Single Bronze1;
		public Single Score1;
		public ScoreLimitType.DataType Multi1;

		public ScoreMemberType.DataType Prop2;
		public Single Gold2;
		public Single Silver2;
		public Single Bronze2;
		public Single Score2;
		public ScoreLimitType.DataType Multi2;

		public ScoreMemberType.DataType Prop3;
		public Single Gold3;
		public Single Silver3;
		public Single Bronze3;
		public Single Score3;
		public ScoreLimitType.DataType Multi3;

		/// <summary>
		/// The constructor assigns every field by hand instead of chaining to this(), which a
		/// struct needs before it can call GetInfo. Any new field must be added to this list as
		/// well.
		/// </summary>
		public RankingScoreParam(WDOleDbConnection Connection, int AEventItemID, int ARank)
		{
			ID = 0;
			ProtocolType = AthleteProtocolType.DataType.Single;
			EventID = 0;
			EventItemID = 0;
			// Set from the argument now, so Rank keeps the requested rank until GetInfo copies the
			// stored one.
			Rank = ARank;
			Gold = 0.0f;
			Silver = 0.0f;
			Bronze = 0.0f;
			Score = 0.0f;
			Prop1 = ScoreMemberType.DataType.Average;
			Gold1 = 0.0f;
			Silver1 = 0.0f;
			Bronze1 = 0.0f;
			Score1 = 0.0f;
			Multi1 = ScoreLimitType.DataType.None;
			Prop2 = ScoreMemberType.DataType.Average;
			Gold2 = 0.0f;
			Silver2 = 0.0f;
			Bronze2 = 0.0f;
			Score2 = 0.0f;
			Multi2 = ScoreLimitType.DataType.None;
			Prop3 = ScoreMemberType.DataType.Average;
			Gold3 = 0.0f;
			Silver3 = 0.0f;
			Bronze3 = 0.0f;
			Score3 = 0.0f;
			Multi3 = ScoreLimitType.DataType.None;

			GetInfo(Connection, AEventItemID, ARank);
		}

		private void GetInfo(WDOleDbConnection Connection, int AEventItemID, int ARank)
		{
			// 查找小项
			RankConfigItemInfo configItem = new RankConfigItemInfo(Connection, AEventItemID, ARank);
			// RankConfigItemInfo leaves ID at 0 when no row matched, so a positive ID means the
			// item has its own config for this rank.
			if (configItem.ID > 0)
			{
				ID = configItem.ID;
				// Cleared so a caller can tell that the figures came from the item level.
				EventID = 0;
				EventItemID = configItem.EventItemID;
				Rank = configItem.Rank;
				Gold = configItem.Gold;
				Silver = configItem.Silver;
				Bronze = configItem.Bronze;
				Score = configItem.Score;
				Prop1 = (ScoreMemberType.DataType)(int)configItem.Prop1;
				Gold1 = configItem.Gold1;
				Silver1 = configItem.Silver1;
				Bronze1 = configItem.Bronze1;
				Score1 = configItem.Score1;
				// The float column is truncated through int before the enum cast; a stored 1.0
				// becomes enum value 1.
				Multi1 = (ScoreLimitType.DataType)(int)configItem.Multi1;
				Prop2 = (ScoreMemberType.DataType)(int)configItem.Prop2;
				Gold2 = configItem.Gold2;
				Silver2 = configItem.Silver2;
				Bronze2 = configItem.Bronze2;
				Score2 = configItem.Score2;
				Multi2 = (ScoreLimitType.DataType)(int)configItem.Multi2;
				Prop3 = (ScoreMemberType.DataType)(int)configItem.Prop3;
				Gold3 = configItem.Gold3;
				Silver3 = configItem.Silver3;
				Bronze3 = configItem.Bronze3;
				Score3 = configItem.Score3;
				Multi3 = (ScoreLimitType.DataType)(int)configItem.Multi3;
			}
			else
			{
				// 查找年龄组，找所属项目
				int ageGroupID = GameManageIntf.EventItem.GetAgeGroupIDByID(Connection, AEventItemID, true);
				// The event is reached through the item's age group, so an item whose age group
				// maps to no event finds no RankConfig row.
				int eventID = GameManageIntf.AgeGroup.GetEventIDByID(Connection, ageGroupID);

				RankConfigInfo config = new RankConfigInfo(Connection, eventID, ARank);
				// 名次配置信息存在
				if (config.ID > 0)
				{
					ID = config.ID;
					EventID = config.EventID;
					// Cleared so a caller can tell that the figures came from the event level.
					EventItemID = 0;
					Rank = config.Rank;
					Gold = config.Gold;
					Silver = config.Silver;
					Bronze = config.Bronze;
					Score = config.Score;
					Prop1 = (ScoreMemberType.DataType)(int)config.Prop1;
					Gold1 = config.Gold1;
					Silver1 = config.Silver1;
					Bronze1 = config.Bronze1;
					Score1 = config.Score1;
					Multi1 = (ScoreLimitType.DataType)(int)config.Multi1;
					Prop2 = (ScoreMemberType.DataType)(int)config.Prop2;
					Gold2 = config.Gold2;
					Silver2 = config.Silver2;
					Bronze2 = config.Bronze2;
					Score2 = config.Score2;
					Multi2 = (ScoreLimitType.DataType)(int)config.Multi2;
					Prop3 = (ScoreMemberType.DataType)(int)config.Prop3;
					Gold3 = config.Gold3;
					Silver3 = config.Silver3;
					Bronze3 = config.Bronze3;
					Score3 = config.Score3;
					Multi3 = (ScoreLimitType.DataType)(int)config.Multi3;
				}
				else
				{
					// The item's name is looked up only for the error text, so the message names
					// the item and rank that lack a config at both levels.
					string eventItemName = GameManageIntf.EventItem.GetNameByID(Connection, AEventItemID, true);
					throw new Exception(string.Format("小项[{0}]第{1}名的名次配置不存在!", eventItemName, ARank));
				}
			}
		}
	}
}
