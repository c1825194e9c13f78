/*
 * Windows front end for venues. Insert, update and property requests each open a VenueEditForm in
 * the matching mode, dispose of it, and return the form's OperateCount. Import from Excel is
 * turned off for this list.
 */
using System.Data.Common;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameManage.Win
{
	/// <summary>
	/// <para>场馆管理窗体管理框架，实现了场馆管理窗体管理框架所定义的接口</para>
	/// </summary>
	public class VenueFrameWin : Business.VenueFrame
	{
		public VenueFrameWin()
		{
            ShowCheckBoxColumn = true;
            ShowImageColumn = true;
		}
		
		
		public override object CreateWorkForm()
		{
			return new BrowseForm(this);
		}
		
		public override object ShowInsert()
		{
            using (VenueEditForm Form = new VenueEditForm(this))
            {
                Form.ShowInsert();
                return Form.OperateCount;
            }
		}
		
		public override object ShowUpdate()
		{
            using (VenueEditForm Form = new VenueEditForm(this))
            {
                Form.ShowUpdate();
                return Form.OperateCount;
            }
		}
		
		public override object ShowProperty()
		{
            using (VenueEditForm Form = new VenueEditForm(this))
            {
                Form.ShowProperty();
                return Form.OperateCount;
            }
		}

        /// <summary>
        /// Returning false turns off Excel import for venues.
        /// </summary>
        protected override bool GetCanImportFromExcel()
        {
            return false;
        }
	}
}
