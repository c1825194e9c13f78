/*
 * A GameChildModule without children, captioned and named after the venue table, whose GameID
 * VenueFrame reads.
 */
using Province.CYSAVEX.GameManage.Database;
using Synelix.Database;

namespace Province.CYSAVEX.GameManage.Business
{
	public class VenueModule : GameChildModule
	{
		public VenueModule()
		{
			HasChild = false;
			
			Caption = GameManageIntf.Venue.DisplayName;
			ModuleName = GameManageIntf.Venue.TableName;
		}
	}
}
