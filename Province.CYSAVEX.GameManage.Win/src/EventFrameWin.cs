/*
 * Windows front end for the event list of a game: it browses events, adds new ones by picking
 * sports, and opens edit, property and switch-configuration dialogs. Adding works in two parts.
 * The nested SelectFrame supplies the query for sports not yet configured as events.
 * EventSelectForm shows those sports and returns the checked rows plus a starting order number.
 * Each checked row becomes one Event insert through the shared Connection, and the browse data set
 * is refilled once at the end. Every insert except under BusinessType2 also carries this frame's
 * GameID.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameManage.Win
{
	public class EventFrameWin : Business.EventFrame
	{
		public EventFrameWin()
		{
            ShowCheckBoxColumn = true;
            ShowImageColumn = true;
		}
		
		public override object CreateWorkForm()
		{
            return new BrowseForm(this);
		}
		
		/// <summary>
		/// Returns the number of events inserted as a boxed int; a cancelled dialog or no checked
		/// rows gives 0.
		/// </summary>
		public override object ShowInsert()
		{
		    int Result = 0;
		    
            using (SelectFrame Frame = new SelectFrame(this))
            {
                // The selection frame reuses this frame's connection, so the candidate query and
                // the inserts below go through the same Connection object.
                Frame.Connection = Connection;
                
                using (EventSelectForm form = new EventSelectForm(Frame))
                {
                    if (form.ShowSelect() == DialogResult.OK)
                    {
                        // The form's first out parameter is the starting order number; the cast
                        // expects a boxed int.
                        int OrderIndex = (int)((object[])form.OutParams)[0];
                    
                        DataGridViewRowList list = form.CheckedList;
                        for (int i = 0; i < list.Count; i++)
                        {
                            // Orders run on from the start value in checked-row order, e.g. start
                            // 5 with three rows gives 5, 6, 7.
                            int Order = OrderIndex + i;
                            string Code = list[i].Cells[Game.Foundation.Database.FoundationIntf.Sport.Code.FieldName].Value.ToString();
                            string Name = list[i].Cells[Game.Foundation.Database.FoundationIntf.Sport.Name.FieldName].Value.ToString();
                            string Explanation = "";
                            // The sport ID is read as text and converted, so the ID cell must hold
                            // a number.
                            int SportID = Convert.ToInt32(list[i].Cells[TableIntf.ID.FieldName].Value.ToString());
                            
                            // The sport's Symbol is fetched separately through GetFieldValue,
                            // keyed on the sport table's ID field, because it is not taken from
                            // the grid row.
                            object Symbol = Connection.GetFieldValue(Game.Foundation.Database.FoundationIntf.Sport.TableName,
                                    Game.Foundation.Database.FoundationIntf.Sport.Symbol.FieldName,
                                    Game.Foundation.Database.FoundationIntf.Sport.ID.FieldName,
                                    SportID);

                            // Under BusinessType2 the insert takes no game ID; in any other mode
                            // each event is tied to this frame's current GameID.
                            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                            {
                                GameManageIntf.Event.Insert(Connection, Order, Code, Name, Explanation, SportID, Symbol);
                            }
                            else
                            {
                                GameManageIntf.Event.Insert(Connection, GameID, Order, Code, Name, Explanation, SportID, Symbol);
                            }
                            Result++;
                        }
                    }
                }
            }

		    // The data set is only refilled when something was inserted, so cancelling costs no
		    // reload.
		    if (Result > 0)
		    {
		        FillDataSet();
		    }
		    return Result;
		}
		
		public override object ShowUpdate()
		{
            using (EventEditForm Form = new EventEditForm(this))
            {
                Form.ShowUpdate();
                return Form.OperateCount;
            }
		}
		
		public override object ShowProperty()
		{
            using (EventEditForm Form = new EventEditForm(this))
            {
                Form.ShowProperty();
                return Form.OperateCount;
            }
		}

		protected override void ShowConfigSwitch()
		{
            using (EventSwitchEditForm Form = new EventSwitchEditForm(this))
            {
                Form.ShowUpdate();
            }
		}

		protected override void ShowConfigBatch()
		{
            using (EventSwitchBatchForm Form = new EventSwitchBatchForm(this))
            {
                Form.ShowDialog();
            }
		}

		
		/// <summary>
		/// Sport list used as the source for new events: paging is off so every candidate appears
		/// on one page for checking.
		/// </summary>
		public class SelectFrame : Game.Foundation.Business.SportFrame
		{
            private Business.EventFrame FEventFrame = null;
            
            public SelectFrame(Business.EventFrame frame)
			{
				PageMode = false;
                ShowCheckBoxColumn = true;
                ShowImageColumn = true;
				
				FEventFrame = frame;
			}
			
			public override string GetCommandText()
			{
			    if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
			    {
			        return GameManageIntf.Event.GetCommandText_UnConfig();
			    }
			    else
			    {
			        // Uses the owning frame's GameID, so that value must be set before ShowInsert
			        // opens this frame.
			        return GameManageIntf.Event.GetCommandText_UnConfig_ByGameID(FEventFrame.GameID);
			    }
			}
			
			public Business.EventFrame ParentFrame
			{
			    get { return FEventFrame; }
			}
		}
	}
}
