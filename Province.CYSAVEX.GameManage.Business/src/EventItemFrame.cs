/*
 * Maintains event items for one age group. The constructor registers the import fields, and
 * GetCommandText loads the rows of the current age group. DoLoadDataRowFromXMLNode imports one XML
 * node: it resolves the node's sport item code to an ID, then inserts or updates the row that has
 * the same code. The age group comes from the owning module's parameters whenever that module is
 * an EventItemModule; otherwise it is whatever was last set.
 */
using System;
using System.Data;
using System.Xml;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX;
using Province.CYSAVEX.GameManage.Database;
using Game.Foundation.Database;


namespace Province.CYSAVEX.GameManage.Business
{
    public class EventItemFrame : StandardFrame, IEventItemLocal
    {
        public EventItemFrame()
        {
            this.TableIntf = GameManageIntf.EventItem;
            this.Caption = GameManageIntf.EventItem.DisplayName;
            this.FrameName = GameManageIntf.EventItem.TableName;
            // The names added here are the ones DoLoadDataRowFromXMLNode reads back through
            // ExpParams.ItemOfName.
            this.ExpParams.Add(GameManageIntf.EventItem.Order.FieldName);
            this.ExpParams.Add(GameManageIntf.EventItem.Code.FieldName);
            this.ExpParams.Add(GameManageIntf.EventItem.Name.FieldName);
            this.ExpParams.Add(GameManageIntf.EventItem.SportItemCode.FieldName);
        }

        public override string GetCommandText()
        {
            // AgeGroupID is read at call time, so the query follows the module's current age group
            // parameter.
            return (TableIntf as EventItemIntf).GetCommandText(this.AgeGroupID);
        }

        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);

            int FOrder = ExpParams.ItemOfName(GameManageIntf.EventItem.Order.FieldName).AsInteger;
            string FCode = ExpParams.ItemOfName(GameManageIntf.EventItem.Code.FieldName).AsString;
            string FName = ExpParams.ItemOfName(GameManageIntf.EventItem.Name.FieldName).AsString;
            string FSportItemCode = ExpParams.ItemOfName(GameManageIntf.EventItem.SportItemCode.FieldName).AsString;
            // A null lookup result means no sport item has that code, and the exception stops the
            // node before any row is written.
            Object FSportItemID = this.Connection.GetFieldValue(FoundationIntf.SportItem.TableName, FoundationIntf.SportItem.ID.FieldName, FoundationIntf.SportItem.Code.FieldName, FSportItemCode);
            if (object.ReferenceEquals(FSportItemID, null))
            {
                throw new Exception(string.Format("未找到代码为[{0}]的运动小项!",FSportItemCode));
            }

            // The match is on code alone. A new code is inserted with the current AgeGroupID and
            // the resolved sport item ID. An existing one only gets order, code and name updated,
            // so its stored age group and sport item stay as they are. Example: code E01 found
            // with ID 7 calls Update with key 7.
            Object KeyValue = this.Connection.GetFieldValue(this.TableIntf.TableName, this.TableIntf.ID.FieldName, (TableIntf as EventItemIntf).Code.FieldName, FCode);
            if (object.ReferenceEquals(KeyValue, null))
            {
                (TableIntf as EventItemIntf).Insert(this.Connection, FOrder, FCode, FName, this.AgeGroupID, Convert.ToInt32(FSportItemID.ToString()));
            }
            else
            {
                (TableIntf as EventItemIntf).Update(this.Connection, KeyValue, FOrder, FCode, FName);
            }
        }

        public void Update(object KeyValue, int AOrder, string ACode, string AName)
        {
            (TableIntf as EventItemIntf).Update(this.Connection, KeyValue, AOrder, ACode, AName);
            // Mirrors the database update into the local row; the name and value arrays pair up by
            // index.
            this.LocalUpdate(this.TableIntf.ID.FieldName, KeyValue,
                new string[] { (TableIntf as EventItemIntf).Order.FieldName, (TableIntf as EventItemIntf).Code.FieldName, 
                    (TableIntf as EventItemIntf).Name.FieldName},
                new object[] { AOrder, ACode, AName });
        }

        /// <summary>
        /// 年龄组ID
        /// </summary>
        private int FAgeGroupID;
        /// <summary>
        /// 年龄组ID
        /// </summary>
        public int AgeGroupID
        {
            get
            {
                // Under an EventItemModule, the module's age group ID overwrites the cached field
                // on every read and replaces any value given through the setter. Otherwise the
                // getter returns the setter's value, or 0.
                if ((this.Module is EventItemModule))
                {
                    FAgeGroupID = this.Module.Params.ItemOfName(GameManageIntf.AgeGroup.ID.FieldName).AsInteger;
                }
                return FAgeGroupID; 
            } 
            set { FAgeGroupID = value; }
        }

        /// <summary>
        /// 年龄组代码
        /// </summary>
        private string FAgeGroupCode;
        /// <summary>
        /// 年龄组代码
        /// </summary>
        public string AgeGroupCode
        {
            get
            {
                // Follows the same rule as AgeGroupID, but there is no setter, so the code stays
                // null unless the module is an EventItemModule.
                if ((this.Module is EventItemModule))
                {
                    FAgeGroupCode = this.Module.Params.ItemOfName(GameManageIntf.AgeGroup.Code.FieldName).AsString;
                }
                return FAgeGroupCode;
            }
        }
    }
}
