/*
 * Holds the module's caption and name, a lazily created shared TKCompetitorIntf that forms read
 * field names and widths from, and the competitor event name strings.
 */
using Synelix.Database;

namespace Province.VRS.TK.Database
{
	/// <summary>
	/// VRS_TK_Intf
	/// </summary>
	public static class VRS_TK_Intf
	{
		public const string Caption = "跆拳道";

		public const string ModuleName = "TK";

		//跆拳道选手
		private static TKCompetitorIntf FTKCompetitorIntf;
		public static TKCompetitorIntf TKCompetitor
		{
			get
			{
				// The instance is built on the first read, and every later read returns that same
				// object.
				if (FTKCompetitorIntf == null)
					FTKCompetitorIntf = new TKCompetitorIntf();

				return FTKCompetitorIntf;
			}
		}


		public static class Events
		{
			public const string TKCompetitor_Draw = "TKCompetitor_Draw";
			public const string TKCompetitor_Weigh = "TKCompetitor_Weigh";
			public const string TKCompetitor_StartList = "TKCompetitor_StartList";
			public const string TKCompetitor_Result = "TKCompetitor_Result";
			public const string TKCompetitor_Ranking = "TKCompetitor_Ranking";
		}
	}
}
