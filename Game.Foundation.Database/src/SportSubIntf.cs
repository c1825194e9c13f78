using System;
using System.Data.OleDb;
using Synelix.Database;

namespace Game.Foundation.Database
{
    /// <summary>
    /// Table interface for T_SportSub, the sub items (分项) of a sport item: the rounds or parts of
    /// a combined item, each of which is itself a sport item. A row ties the main item
    /// (SportItemID) at a given order to the sport item used for that part (SubSportItemID), so
    /// round 2 of a match reads its rules from the sub item at order 2.
    /// </summary>
    public class SportSubIntf : TableIntf
    {
        private FieldParam FSportItemID;
        private FieldParam FOrder;
        private FieldParam FName;
        private FieldParam FSubSportItemID;

        protected override void DoCreate()
        {
            base.DoCreate();
            FSportItemID = this.FieldParams.Add("F_SportItemID", typeof(int), 0, "小项ID", 0);
            FOrder = this.FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FName = this.FieldParams.Add("F_Name", typeof(string), 60, "名称", 30);
            FSubSportItemID = this.FieldParams.Add("F_SubSportItemID", typeof(int), 0, "分项小项ID", 0);
            TableProps.TableName = "T_SportSub";
            TableProps.DisplayName = "分项";
            TableProps.GrantCode = FoundationIntf.GrantCode.SportSub;
            TableProps.InsertEvent = "SportSub_Insert";
            TableProps.UpdateEvent = "SportSub_Update";
            TableProps.DeleteEvent = "SportSub_Delete";
        }

        /// <summary>
        /// The sub items of one sport item in their order.
        /// </summary>
        public string GetCommandText(int ASportItemID)
        {
            return " select a." + ID.FieldName +
                   "\n      , a." + SportItemID.FieldName +
                   "\n      , a." + Order.FieldName +
                   "\n      , a." + Name.FieldName +
                   "\n      , a." + SubSportItemID.FieldName +
                   "\n from " + TableName + " a" +
                   "\n where a." + SportItemID.FieldName + " = " + ASportItemID.ToString() +
                   "\n order by a." + Order.FieldName;
        }

        #region 按次序取分项
        /// <summary>
        /// The sport item that serves as the sub item at the given order (round) of a sport item.
        /// When there is none, ThrowError decides between an exception and 0.
        /// </summary>
        public int GetSportSubIDByOrder(WSConnection Connection, int ASportItemID, int AOrder, bool ThrowError = true)
        {
            Object VObject = Connection.GetFieldValue(this.TableName, this.SubSportItemID.FieldName,
                new string[] { this.SportItemID.FieldName, this.Order.FieldName },
                new object[] { ASportItemID, AOrder });
            return ToSubID(VObject, ASportItemID, AOrder, ThrowError);
        }

        public int GetSportSubIDByOrder(OleDbConnection Connection, int ASportItemID, int AOrder, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.SubSportItemID.FieldName,
                new string[] { this.SportItemID.FieldName, this.Order.FieldName },
                new object[] { ASportItemID, AOrder });
            return ToSubID(VObject, ASportItemID, AOrder, ThrowError);
        }

        public int GetSportSubIDByOrder(WDOleDbConnection Connection, int ASportItemID, int AOrder, bool ThrowError = true)
        {
            Object VObject = DatabaseUtils.GetFieldValue(Connection, this.TableName, this.SubSportItemID.FieldName,
                new string[] { this.SportItemID.FieldName, this.Order.FieldName },
                new object[] { ASportItemID, AOrder });
            return ToSubID(VObject, ASportItemID, AOrder, ThrowError);
        }
        #endregion

        private int ToSubID(Object VObject, int ASportItemID, int AOrder, bool ThrowError)
        {
            if (object.ReferenceEquals(VObject, null) || VObject is DBNull)
            {
                if (ThrowError)
                {
                    throw new Exception(String.Format("小项ID为[{0}]的第[{1}]个{2}不存在!", ASportItemID, AOrder, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            return System.Convert.ToInt32(VObject.ToString());
        }

        public FieldParam SportItemID { get { return FSportItemID; } }
        public FieldParam Order { get { return FOrder; } }
        public FieldParam Name { get { return FName; } }
        public FieldParam SubSportItemID { get { return FSubSportItemID; } }
    }
}
