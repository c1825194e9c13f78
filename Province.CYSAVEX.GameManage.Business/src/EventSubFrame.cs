/*
 * Lists sub-events of one event item and imports them from XML. The item ID is read from the
 * owning EventSubModule's Params on each access. Each imported node supplies an order, a name and
 * a sport item code through ExpParams; the code is resolved to a sport item, and the node then
 * becomes an insert or an update keyed by event item and order.
 */
#region

using System;

using Synelix.Framework;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;

#endregion

namespace Province.CYSAVEX.GameManage.Business
{
    public class EventSubFrame : StandardFrame, IEventSubLocal
    {
        /// <summary>
        /// Backing value, overwritten on every read when the owner is an EventSubModule.
        /// </summary>
        private int FEventItemID;

        #region 构造函数

        public EventSubFrame()
        {
            TableIntf = GameManageIntf.EventSub;

            Caption = GameManageIntf.EventSub.DisplayName;
            FrameName = GameManageIntf.EventSub.TableName;

            // Registers the three params that the XML import reads back by name.
            ExpParams.Add(GameManageIntf.EventSub.Order.FieldName);
            ExpParams.Add(GameManageIntf.EventSub.Name.FieldName);
            ExpParams.Add(GameManageIntf.EventSub.SportItemCode.FieldName);
        }

        #endregion

        #region 自定义方法

        public override string GetCommandText()
        {
            return (TableIntf as EventSubIntf).GetCommandText_ByEventItemID(EventItemID);
        }

        public override void DoLoadDataRowFromXMLNode(System.Xml.XmlElement Node)
        {
            // The base load runs first, and the three ExpParams values are read after it.
            base.DoLoadDataRowFromXMLNode(Node);

            int order = ExpParams.ItemOfName(GameManageIntf.EventSub.Order.FieldName).AsInteger;
            string name = ExpParams.ItemOfName(GameManageIntf.EventSub.Name.FieldName).AsString;
            string code = ExpParams.ItemOfName(GameManageIntf.EventSub.SportItemCode.FieldName).AsString;

            // An unknown code aborts the import with an exception, so no row is written without a
            // sport item.
            object sportItemIDVal = Connection.GetFieldValue(FoundationIntf.SportItem.TableName, FoundationIntf.SportItem.ID.FieldName, FoundationIntf.SportItem.Code.FieldName, code);

            if (Object.ReferenceEquals(sportItemIDVal, null))
            {
                throw new System.Exception(string.Format("未找到代码为[{0}]的运动小项!",code));
            }

            // 按项目和序号查找已有记录
            object idVal = Connection.GetFieldValue(GameManageIntf.EventSub.TableName, GameManageIntf.EventSub.ID.FieldName, new string[] { GameManageIntf.EventSub.EventItemID.FieldName, GameManageIntf.EventSub.Order.FieldName }, new object[] { EventItemID, order });

            // With no row for this item and order, a new one is inserted with the resolved sport
            // item. An existing row gets only its order and name updated, so a changed code does
            // not change its sport item.
            if (Object.ReferenceEquals(idVal, null))
            {
               GameManageIntf.EventSub.Insert(Connection, order, name, EventItemID, Convert.ToInt32(sportItemIDVal.ToString()));
            }
            else
            {
                GameManageIntf.EventSub.Update(Connection, idVal, order, name);
            }
        }

        public void Update(object KeyValue,
			int AOrder,
			string AName)
        {
            (TableIntf as EventSubIntf).Update(Connection,
					KeyValue,
					 AOrder,
					 AName); // 修改记录
            LocalUpdate(TableIntf.ID.FieldName,
				 KeyValue,
					  new string[] { (TableIntf as EventSubIntf).Order.FieldName,
			 (TableIntf as EventSubIntf).Name.FieldName},
				   new object[] {AOrder,
AName}); // 更新本地记录
        }

        #endregion

        public int EventItemID
        {
            get
            {
                // Because Params are read on each access, a value from the setter lasts only when
                // the owner is not an EventSubModule.
                if (Module is EventSubModule)
                {
                    FEventItemID = Module.Params.ItemOfName(GameManageIntf.EventItem.ID.FieldName).AsInteger;
                }

                return FEventItemID;
            }
            set
            {
                FEventItemID = value;
            }
        }
    }
}
