/*
 * Lists the age groups of one event, edits them, and moves them together with their event items to
 * and from XML. GetCommandText and every insert use EventID, which is refreshed from the owning
 * AgeGroupModule when there is one. On save, a nested EventItemFrame writes one "Item" element per
 * item. On load, the group is matched by event and code or inserted, and every child node goes to
 * a nested EventItemFrame tied to that group's key.
 */
using System;
using System.Xml;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;
using System.Data;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Business
{
	/// <summary>
	/// 项目组别？乚＜frame 类。
	/// </summary>
	[Serializable()]
    public class AgeGroupFrame : StandardFrame, IAgeGroupLocal
    {
        /// <summary>
        /// Overwritten by every read of EventID while the frame belongs to an AgeGroupModule.
        /// </summary>
        private int FEventID;
        private string FSportCode;

        /// <summary>
        /// DoLoadDataRowFromXMLNode reads back exactly these five export parameters by name, so a
        /// field added there must also be registered here.
        /// </summary>
        public AgeGroupFrame()
            : base()
        {
			this.TableIntf = GameManageIntf.AgeGroup;
            this.Caption = GameManageIntf.AgeGroup.DisplayName;
			this.FrameName = GameManageIntf.AgeGroup.TableName;

            //这里配置对应于配置方案框架类的ExpParams属性；
            this.ExpParams.Add(GameManageIntf.AgeGroup.Order.FieldName);
            this.ExpParams.Add(GameManageIntf.AgeGroup.Code.FieldName);
            this.ExpParams.Add(GameManageIntf.AgeGroup.Name.FieldName);
            this.ExpParams.Add(GameManageIntf.AgeGroup.BeginDate.FieldName);
            this.ExpParams.Add(GameManageIntf.AgeGroup.EndDate.FieldName);

        }

        public override string GetCommandText()
        {
            // Only the groups of the current event are queried.
            return (this.TableIntf as AgeGroupIntf).GetCommandText_ByEventID(this.EventID);
        }
        
        /// <summary>
        /// 将组别的信息以及其项目信息存储到XML中。
        /// </summary>
        public override void DoSaveDataRowToXMLNode(System.Xml.XmlElement Node, System.Data.DataRow row)
        {
            //保存这个组别的信息。
            base.DoSaveDataRowToXMLNode(Node,row);
            
            //创建一个组别项目，并将这个组别的项目存储到XML中。
            EventItemFrame Item = new EventItemFrame();
            Item.Connection = this.Connection;
            Item.CreateDataSet();
            // The group's key selects which items the nested frame loads; Convert.ToInt32 throws
            // if the ID column is empty, so the row must already carry its database key.
            Item.AgeGroupID = Convert.ToInt32(row[this.TableIntf.ID.FieldName].ToString());
            Item.FillDataSet();
            // Each item row gets its own child element under the group node, and the load side
            // walks these as Node.ChildNodes.
            for (int i = 0; i < Item.LocalDataSet.Tables[0].Rows.Count; i++)
            {
                XmlElement rows = Node.OwnerDocument.CreateElement("Item");
                Node.AppendChild(rows);
                //获取项目，并将这个项目保存到XML上。
                Item.DoSaveDataRowToXMLNode(rows, Item.LocalDataSet.Tables[0].Rows[i]);
            }
        }

        /// <summary>
        /// 从XML中取得组别的信息以及项目的信息。
        /// 1、先将组别的信息插入到数据库中；
        /// 2、再获取项目信息，存储到数据库中。
        /// </summary>
        public override void DoLoadDataRowFromXMLNode(System.Xml.XmlElement Node)
        {
            //对照保存的方法，这里的顺序有些怪异，
            //与保存的方法不一样的地方在于：这里的ID字段在保存时被过滤掉了。
            base.DoLoadDataRowFromXMLNode(Node);
            
            #region 向数据中插入组别信息
            //从对应的expParams中获取数值，这是从XML中获取的值，用以插入新组别数据。
            int AOrder = this.ExpParams.ItemOfName(GameManageIntf.AgeGroup.Order.FieldName).AsInteger;
            string ACode = this.ExpParams.ItemOfName(GameManageIntf.AgeGroup.Code.FieldName).AsString;
            string AName = this.ExpParams.ItemOfName(GameManageIntf.AgeGroup.Name.FieldName).AsString;
            DateTime ABeginDate = this.ExpParams.ItemOfName(GameManageIntf.AgeGroup.BeginDate.FieldName).AsDateTime;
            DateTime AEndDate = this.ExpParams.ItemOfName(GameManageIntf.AgeGroup.EndDate.FieldName).AsDateTime;
            //////////////////////////////////////////////////////////////////////////
            //判断是否需要新增项目组别，只在编码不存在时添加，否则直接使用已有的组别。
            //////////////////////////////////////////////////////////////////////////

            object EventIDKey = this.Connection.GetFieldValue(TableIntf.TableName, TableIntf.ID.FieldName,
                new string[] { (TableIntf as AgeGroupIntf).EventID.FieldName, (TableIntf as AgeGroupIntf).Code.FieldName }, new object[] { this.EventID, ACode });
            // The lookup matches EventID and Code together, so importing a group coded "U12" twice
            // into event 5 inserts it once; the second import keeps the existing row, drops the
            // XML's order, name and dates, and only adds items.
            int AgeGroupKey;
            if (EventIDKey == null)
            {
                // The values follow the order used by Insert below, with EventID placed between
                // Name and BeginDate.
                AgeGroupKey = this.TableIntf.Insert(this.Connection, new object[] { AOrder, ACode, AName, this.EventID, ABeginDate, AEndDate });
            }
            else
            {
                // The key comes back as an object and is parsed through its text form.
                AgeGroupKey = Convert.ToInt32(EventIDKey.ToString());
            }
            #endregion

            #region 从XML中获取项目信息。

            //此处创建了一个新的比赛项目，用以将XML的数据导入到数据库中。
            EventItemFrame Item = new EventItemFrame();
            Item.Connection = this.Connection;
            // The key found or created above is used instead of any ID from the XML, so the items
            // attach to the group in this database.
            Item.AgeGroupID = AgeGroupKey;
            Item.CreateDataSet();
            Item.FillDataSet();

            for (int i = 0; i < Node.ChildNodes.Count; i++)
            {
                XmlElement rows = Node.ChildNodes[i] as XmlElement;
                Item.DoLoadDataRowFromXMLNode(rows);
            }
            #endregion
        }

        #region IAgeGroupLocal 成员

        /// <summary>
        /// The database row is written first, and its returned key leads the values mirrored into
        /// the local data set.
        /// </summary>
        public void Insert(int AOrder, string ACode, string AName, DateTime ABeginDate, DateTime AEndDate)
        {
            int newID = this.TableIntf.Insert(this.Connection, new object[] { AOrder, ACode, AName, EventID, ABeginDate, AEndDate });
            this.LocalInsert(newID, AOrder,ACode,AName,this.EventID,ABeginDate,AEndDate);
        }

        /// <summary>
        /// EventID is passed to neither call, so an update never moves a group to another event.
        /// </summary>
        public void Update(object KeyValue, int AOrder, string ACode, string AName, DateTime ABeginDate, DateTime AEndDate)
        {
            (this.TableIntf as AgeGroupIntf).Update(this.Connection, KeyValue, AOrder, ACode, AName, ABeginDate, AEndDate);

            this.LocalUpdate(this.TableIntf.ID.FieldName, KeyValue,
                new string[] { (this.TableIntf as AgeGroupIntf).Order.FieldName, (this.TableIntf as AgeGroupIntf).Code.FieldName, (this.TableIntf as AgeGroupIntf).Name.FieldName, (this.TableIntf as AgeGroupIntf).BeginDate.FieldName, (this.TableIntf as AgeGroupIntf).EndDate.FieldName },
                new object[] { AOrder, ACode, AName, ABeginDate, AEndDate }
                );
        }

        /// <summary>
        /// A value given to the setter lasts only while the module is not an AgeGroupModule.
        /// </summary>
        public int EventID
        {
            get
            {
                //这个获取ID的方式必须
                //在这个模块的框架以及SaveAll方法调用之前，获得
                if (this.Module is AgeGroupModule)
                {
                    this.FEventID = this.Module.Params.ItemOfName(GameManageIntf.Event.ID.FieldName).AsInteger;
                }
                return FEventID;
            }
            set
            {

                this.FEventID = value;
            }
        }

        /// <summary>
        /// Read-only and stays null unless read from an AgeGroupModule's parameters.
        /// </summary>
        public string SportCode
        {
            get
            {
                //这个获取ID的方式必须
                //在这个模块的框架以及SaveAll方法调用之前，获得
                if (this.Module is AgeGroupModule)
                {
                    this.FSportCode = this.Module.Params.ItemOfName(GameManageIntf.Event.Code.FieldName).AsString;
                }
                return FSportCode;
            }
        }

        #endregion
    }
}
