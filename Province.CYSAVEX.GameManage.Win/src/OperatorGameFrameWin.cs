/*
 * Windows front end for granting games to an operator. ShowInsert opens a game list (the nested
 * SelectFrame) limited to games not yet granted to the current OperatorID. It then inserts one
 * grant per checked row through the shared connection, and refills the data set if anything was
 * added. SelectFrame can narrow the candidate query with extra condition text from a GetValueEvent
 * handler, by wrapping it as a derived table.
 */
using System;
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
	/// <para>赛事管理员授权窗体管理框架，实现了赛事管理员授权窗体管理框架所定义的接口</para>
	/// </summary>
	public class OperatorGameFrameWin : Business.OperatorGameFrame
	{
		public OperatorGameFrameWin()
		{
            ShowCheckBoxColumn = true;
            ShowImageColumn = true;
		}
		
		
		public override object CreateWorkForm()
		{
			return new BrowseForm(this);
		}
		
		/// <summary>
		/// Returns the number of grants added; a cancelled dialog gives 0.
		/// </summary>
		public override object ShowInsert()
		{
		    int Result = 0;
		    
            using (SelectFrame Frame = new SelectFrame(this))
            {
                Frame.Connection = Connection;
                
                using (SelectForm form = new OperatorGameSelectForm(Frame))
                {
                    if (form.ShowSelect() == DialogResult.OK)
                    {
                        DataGridViewRowList list = form.CheckedList;
                        // Each checked game's ID is converted from its cell text and inserted for
                        // OperatorID; this relies on TableIntf being an OperatorGameIntf.
                        for (int i = 0; i < list.Count; i++)
                        {
                            (TableIntf as OperatorGameIntf).Insert(Connection, OperatorID, Convert.ToInt32(list[i].Cells[TableIntf.ID.FieldName].Value.ToString()));
                            Result++;
                        }
                    }
                }
            }

		    if (Result > 0)
		    {
		        FillDataSet();
		    }
		    return Result;
		}
		
		
		/// <summary>
		/// <para>选择赛事框架类</para>
		/// </summary>
		public class SelectFrame : Business.GameFrame
		{
            private Business.OperatorGameFrame FMainFrame = null;
            
            public SelectFrame(Business.OperatorGameFrame frame)
			{
				PageMode = false;
                ShowCheckBoxColumn = true;
                ShowImageColumn = true;
				
				FMainFrame = frame;
			}
			
            public override string GetCommandText()
            {
			    // Uses the owning frame's connection and OperatorID, so both must be set before
			    // the dialog is shown.
			    string Result = GameManageIntf.OperatorGame.GetCommandText_UnGrant(FMainFrame.Connection.ProviderType, FMainFrame.OperatorID);
			    
			    if (GetValueEvent != null)
			    {
			        string extraCondition = GetValueEvent(this, null).ToString();
			        // The appended text follows "where 1 = 1" directly, so it must be empty or
			        // begin with a connective such as "and".
			        Result = " select * from ( " + Result + " ) T where 1 = 1 " + extraCondition;
			    }

			    return Result;
            }

			public Business.OperatorGameFrame ParentFrame
			{
			    get { return FMainFrame; }
			}
		}
	}
}
