/*
 * Windows front end for the items under an age group. It adds new items by picking sport items
 * that are not yet configured for the current AgeGroupID. Each checked row becomes an EventItem
 * insert with consecutive order numbers and a code built from AgeGroupCode. The data set is
 * refilled once when at least one row was added, and the insert count is returned. Edit and
 * property dialogs report their own OperateCount.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameManage.Win
{
	public class EventItemFrameWin : Business.EventItemFrame
	{
		public EventItemFrameWin()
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
		    int Result = 0;
		    
            using (SelectFrame Frame = new SelectFrame(this))
            {
                Frame.Connection = Connection;
                
                using (EventItemSelectForm form = new EventItemSelectForm(Frame))
                {
                    if (form.ShowSelect() == DialogResult.OK)
                    {
                        // The selection form's first out parameter is the starting order number,
                        // expected as a boxed int.
                        int OrderIndex = (int)((object[])form.OutParams)[0];
                    
                        DataGridViewRowList list = form.CheckedList;
                        for (int i = 0; i < list.Count; i++)
                        {
                            int Order = OrderIndex + i;
                            // The code is the age-group code plus the order padded to three
                            // digits; with AgeGroupCode "X" and order 7 it is "X007", while order
                            // 1000 keeps all four digits, giving "X1000".
                            string Code = AgeGroupCode + Order.ToString().PadLeft(3, '0');
                            string Name = list[i].Cells[FoundationIntf.SportItem.Name.FieldName].Value.ToString();
                            int SportItemID = Convert.ToInt32(list[i].Cells[TableIntf.ID.FieldName].Value.ToString());
                            
                            // Unlike events, items store no sport symbol; the age group links each
                            // item to its parent.
                            GameManageIntf.EventItem.Insert(Connection, Order, Code, Name, AgeGroupID, SportItemID);
                            Result++;
                        }
                    }
                }
            }

		    // Refill only after real inserts, so a cancel leaves the grid as it was.
		    if (Result > 0)
		    {
		        FillDataSet();
		    }
		    return Result;
		}
		
		public override object ShowUpdate()
		{
            using (EventItemEditForm Form = new EventItemEditForm(this))
            {
                Form.ShowUpdate();
                return Form.OperateCount;
            }
		}
		
		public override object ShowProperty()
		{
            using (EventItemEditForm Form = new EventItemEditForm(this))
            {
                Form.ShowProperty();
                return Form.OperateCount;
            }
		}
		
		/// <summary>
		/// <para>选择赛事分组下属项框架类</para>
		/// </summary>
		public class SelectFrame : Game.Foundation.Business.SportItemFrame
		{
            private Business.EventItemFrame FEventItemFrame = null;
            
            public SelectFrame(Business.EventItemFrame frame)
			{
				PageMode = false;
                ShowCheckBoxColumn = true;
                ShowImageColumn = true;
				
				FEventItemFrame = frame;
			}
			
			/// <summary>
			/// Builds the query for sport items not yet configured for the parent's AgeGroupID,
			/// using the parent's age group together with this frame's provider type.
			/// </summary>
			public override string GetCommandText()
			{
			    string Result = GameManageIntf.EventItem.GetCommandText_UnConfig(Connection.ProviderType, FEventItemFrame.AgeGroupID);
			    
			    if (GetValueEvent != null)
			    {
			        // When a GetValueEvent handler is attached, the base query becomes derived
			        // table T and the handler's text is appended after "where 1 = 1"; that text
			        // must therefore be empty or start with a connective such as "and".
			        Result = " select * from ( " + Result + " ) T where 1 = 1 " + GetValueEvent(this, null).ToString();
			    }

			    return Result;
			}
			
			public Business.EventItemFrame ParentFrame
			{
			    get { return FEventItemFrame; }
			}
		}
	}
}
