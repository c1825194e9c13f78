/*
 * Shows and edits system configuration rows, each holding an order number, a name, a value and a
 * description. Writes go through the SysConfigIntf table object on the frame's Connection and are
 * then passed on to LocalInsert or LocalUpdate. Loading from an XML node inserts or updates a row
 * by its order number. The typed getters forward an order number, and an optional default value,
 * to the table object along with the frame's Connection.
 */
using Synelix.Database ;
using System.Xml;

namespace Synelix.Security.Business
{
    public class SysConfigFrame : Synelix.Framework.StandardFrame,ISysConfigLocal
    {
        public SysConfigFrame()
        {
            TableIntf = SecurityIntf.SysConfig;
            Caption = SecurityIntf.SysConfig.DisplayName;
            FrameName = SecurityIntf.SysConfig.TableName;
            ExpParams.AddRange(new[]{SecurityIntf.SysConfig.Order.FieldName,
                                    SecurityIntf.SysConfig.Name.FieldName,
                                    SecurityIntf.SysConfig.Value.FieldName,
                                    SecurityIntf.SysConfig.Description.FieldName});
        }
        /// <summary>
        /// The query takes no filter, unlike the authority and org frames.
        /// </summary>
        public override string GetCommandText()
        {
            return (TableIntf as SysConfigIntf).GetCommandText();
        }
        public void Insert(int AOrder , string AName , string AValue , string ADescription)
        {
            int ID = TableIntf.Insert(Connection , AOrder , AName , AValue , ADescription);
            LocalInsert(ID , AOrder , AName , AValue  , ADescription);
        }
        public void Update(object KeyValue , int AOrder , string AName , string AValue , string ADescription)
        {
            (TableIntf as SysConfigIntf).Update(Connection , KeyValue , AOrder , AName , AValue , ADescription);
            // Field names and values pair by position: Order, Name, Value and Description.
            LocalUpdate(TableIntf.ID.FieldName, KeyValue, new[]{(TableIntf as SysConfigIntf).Order.FieldName,
                                    (TableIntf as SysConfigIntf).Name.FieldName,
                                    (TableIntf as SysConfigIntf).Value.FieldName,
                                    (TableIntf as SysConfigIntf).Description.FieldName }, new object[] {AOrder , AName , AValue ,ADescription});
        }

        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);

            // Order is read as an integer because it is the key that identifies the row below.
            int Order = ExpParams.ItemOfName(SecurityIntf.SysConfig.Order.FieldName).AsInteger;
            string Name = ExpParams.ItemOfName(SecurityIntf.SysConfig.Name.FieldName).AsString;
            string Value = ExpParams.ItemOfName(SecurityIntf.SysConfig.Value.FieldName).AsString;
            string Description = ExpParams.ItemOfName(SecurityIntf.SysConfig.Description.FieldName).AsString;

            // Rows are matched by Order rather than by Name. If two entries in the input share an
            // order number, both update the same row and the later one wins.
            object ID = Connection.GetFieldValue(TableIntf.TableName, TableIntf.ID.FieldName, SecurityIntf.SysConfig.Order.FieldName ,Order);
            if (ID == null)
                ID = (TableIntf as SysConfigIntf).Insert(Connection , Order , Name , Value , Description );
            else
                (TableIntf as SysConfigIntf).Update(Connection , ID , Order , Name , Value , Description);
        }

        /// <summary>
        /// The getters below differ only in result type and in whether a DefaultValue is passed.
        /// Each one forwards its arguments to SysConfigIntf with the frame's Connection.
        /// </summary>
        public object GetValueByOrder(int Order)
        {
            return (TableIntf as SysConfigIntf).GetValueByOrder(Connection , Order);
        }

        public object GetValueByOrder(int Order, object DefaultValue)
        {
            return (TableIntf as SysConfigIntf).GetValueByOrder(Connection, Order , DefaultValue );
        }

        public int GetIntegerValueByOrder(int Order, object DefaultValue)
        {
            return (TableIntf as SysConfigIntf).GetIntegerValueByOrder(Connection, Order, DefaultValue);
        }

        public int GetIntegerValueByOrder(int Order)
        {
            return (TableIntf as SysConfigIntf).GetIntegerValueByOrder(Connection, Order );
        }

        public float GetFloatValueByOrder(int Order, object DefaultValue)
        {
            return (TableIntf as SysConfigIntf).GetFloatValueByOrder(Connection, Order, DefaultValue);
        }

        public float GetFloatValueByOrder(int Order)
        {
            return (TableIntf as SysConfigIntf).GetFloatValueByOrder(Connection, Order );
        }

        public string GetStringValueByOrder(int Order, object DefaultValue)
        {
            return (TableIntf as SysConfigIntf).GetStringValueByOrder(Connection, Order, DefaultValue);
        }
        public string GetStringValueByOrder(int Order)
        {
            return (TableIntf as SysConfigIntf).GetStringValueByOrder(Connection, Order);
        }
    }
}
