using Synelix.Database;
using DataType = Synelix.Database.Provider.DataType;

namespace Game.Foundation.Database
{
    /// <summary>
    /// Table interface for T_RecordType, the levels of records (记录类型: world, national,
    /// provincial and so on) that record-breaking rules refer to.
    /// </summary>
    public class RecordTypeIntf : TableIntf
    {
        private FieldParam FOrder;
        private FieldParam FName;

        protected override void DoCreate()
        {
            base.DoCreate();
            FOrder = this.FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FName = this.FieldParams.Add("F_Name", typeof(string), 40, "名称", 20);
            TableProps.TableName = "T_RecordType";
            TableProps.DisplayName = "记录类型";
            TableProps.GrantCode = FoundationIntf.GrantCode.RecordType;
            TableProps.InsertEvent = "RecordType_Insert";
            TableProps.UpdateEvent = "RecordType_Update";
            TableProps.DeleteEvent = "RecordType_Delete";
        }

        /// <summary>
        /// All record types in their display order. The query is the same for every provider.
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            return " select " + ID.FieldName +
                   "      , " + Order.FieldName +
                   "      , " + Name.FieldName +
                   " from " + TableName +
                   " order by " + Order.FieldName;
        }

        public FieldParam Order { get { return FOrder; } }
        public FieldParam Name { get { return FName; } }
    }
}
