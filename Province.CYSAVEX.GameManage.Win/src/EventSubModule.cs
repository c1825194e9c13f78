/*
 * Supplies the Windows front end for event-sub records: the module registers one EventSubFrameWin,
 * which browses records in a BrowseForm and opens dialogs for adding, editing and viewing. Adding
 * works by picking rows from a nested SelectFrame whose query is built from the parent frame's
 * EventItemID. Each checked row becomes one new record, and the records get consecutive order
 * numbers. The local data set is refilled afterwards. The edit and property dialogs report their
 * operation count back to the caller.
 */
using System;

using Synelix.Framework;
using Synelix.Framework.Win;

using Province.CYSAVEX.GameManage.Database;
using static Province.CYSAVEX.GameManage.Database.GameManageIntf;
using Province.CYSAVEX.GameManage.Business;

using static Game.Foundation.Database.FoundationIntf;
using Game.Foundation.Business;

namespace Province.CYSAVEX.GameManage.Win
{
    public class EventSubModuleWin : Province.CYSAVEX.GameManage.Business.EventSubModule
    {
        protected override void DoCreateFrames()
        {
            this.AddFrame(new EventSubFrameWin());
        }

    }

    public class EventSubFrameWin : Province.CYSAVEX.GameManage.Business.EventSubFrame
    {
        #region 构造函数
        public EventSubFrameWin()
            : base()
        {
            // Shows check-box and image columns and turns off paging for the browse grid.
            ShowCheckBoxColumn = true;    
            ShowImageColumn = true;
            PageMode = false;
        }

        #endregion
        #region 工作界面

        /// <summary>
        ///	建立工作界面
        /// </summary>		
        public override object CreateWorkForm()
        {
            return new BrowseForm(this);
        }
        #endregion


        #region 增删改操作
        /// <summary>
        /// 显示增加对话框
        /// </summary>

        public override object ShowInsert()
        {
            // The select frame shares this frame's connection, so its list and the inserts below
            // use the same database.
            int operateCount = 0;
            using (SelectFrame frame = new SelectFrame(this))
            {
                frame.Connection = this.Connection;
                using (EventSubSelectForm form = new EventSubSelectForm(frame))
                {
                    // Numbering starts after the rows already loaded. StartOrder is read back from
                    // the form after the dialog closes.
                    form.StartOrder = this.LocalDataSet.Tables[0].Rows.Count + 1;
                    if (form.ShowSelect(null) == System.Windows.Forms.DialogResult.OK)
                    {
                        DataGridViewRowList selectRowList = form.CheckedList;
                        for (int i = 0; i < selectRowList.Count; i++)
                        {
                            // Example: with StartOrder 5 and three checked rows, the inserts get
                            // orders 5, 6 and 7, following the order of CheckedList.
                            int order = form.StartOrder + i;
                            string name = selectRowList[i].Cells[SportItem.Name.FieldName].Value.ToString();
                            // The ID column name comes from this frame's table interface, but the
                            // value is read from the selection rows.
                            int sportItemID = Convert.ToInt32(selectRowList[i].Cells[this.TableIntf.ID.FieldName].Value.ToString());
                            EventSub.Insert(this.Connection, order, name, EventItemID, sportItemID);
                            operateCount++;
                        }
                    }

                }
            }
            // The data set is refilled only when something was inserted. A cancelled dialog or an
            // empty selection returns 0 without a refill.
            if (operateCount > 0)
            {
                FillDataSet();
            }
            return operateCount;
        }



        /// <summary>
        ///显示修改对话框
        /// </summary>

        public override object ShowUpdate()
        {
            using (EventSubEditForm form = new EventSubEditForm(this))
            {
                form.ShowUpdate(null);
                return form.OperateCount;
            }
        }

        public override object ShowProperty()
        {
            using (EventSubEditForm form = new EventSubEditForm(this))
            {
                form.ShowProperty(null);
                return form.OperateCount;
            }
        }
        #endregion

        public class SelectFrame : SportSubFrame
        {
            Province.CYSAVEX.GameManage.Business.EventSubFrame FEventSubFrame;
            public SelectFrame(Province.CYSAVEX.GameManage.Business.EventSubFrame frame)
                : base()
            {
                PageMode = false;
                ShowCheckBoxColumn = true;
                ShowImageColumn = true;
                FEventSubFrame = frame;
            }

            /// <summary>
            /// The list query is built by EventSub.GetCommandText_UnConfig from the connection's
            /// provider type and the parent frame's EventItemID.
            /// </summary>
            public override String GetCommandText()
            {
                return EventSub.GetCommandText_UnConfig(Connection.ProviderType, FEventSubFrame.EventItemID);
            }

            public Province.CYSAVEX.GameManage.Business.EventSubFrame ParentFrame
            {
                get
                {
                    return FEventSubFrame;
                }
            }
        }

    }
}
