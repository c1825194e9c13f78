/*
 * Attaches the Windows venue frame as the venue module's only frame, so venues are edited through
 * VenueEditForm.
 */
using System.Data.Common;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameManage.Win
{
	/// <summary>
	/// <para>场馆管理模块类，实现了场馆管理模块所定义的接口</para>
	/// </summary>
	public class VenueModuleWin : Business.VenueModule
	{
		protected override void DoCreateFrames()
		{
			VenueFrameWin Frame = new VenueFrameWin();
            AddFrame(Frame);
		}
	}
}
