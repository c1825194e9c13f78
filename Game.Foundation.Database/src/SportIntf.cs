using Synelix.Database;

namespace Game.Foundation.Database
{
    /// <summary>
    /// Table interface for T_Sport, the sports (大项). The code names the sport to the rest of the
    /// program, e.g. "AT" for athletics picks the athletics result rules in gathering.
    /// </summary>
    public class SportIntf : TableIntf
    {
        private FieldParam FOrder;
        private FieldParam FCode;
        private FieldParam FName;
        private FieldParam FSymbol;

        protected override void DoCreate()
        {
            base.DoCreate();
            FOrder = this.FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FCode = this.FieldParams.Add("F_Code", typeof(string), 10, "代码", 6);
            FName = this.FieldParams.Add("F_Name", typeof(string), 60, "名称", 20);
            FSymbol = this.FieldParams.Add("F_Symbol", typeof(object), 0, "图标", 0);
            TableProps.TableName = "T_Sport";
            TableProps.DisplayName = "大项";
            TableProps.GrantCode = FoundationIntf.GrantCode.Sport;
            TableProps.InsertEvent = "Sport_Insert";
            TableProps.UpdateEvent = "Sport_Update";
            TableProps.DeleteEvent = "Sport_Delete";
        }

        /// <summary>
        /// All sports in their display order, without the symbol image; callers that need the
        /// image read it by ID.
        /// </summary>
        public string GetCommandText()
        {
            return " select " + ID.FieldName +
                   "      , " + Order.FieldName +
                   "      , " + Code.FieldName +
                   "      , " + Name.FieldName +
                   " from " + TableName +
                   " order by " + Order.FieldName;
        }

        public FieldParam Order { get { return FOrder; } }
        public FieldParam Code { get { return FCode; } }
        public FieldParam Name { get { return FName; } }
        public FieldParam Symbol { get { return FSymbol; } }
    }
}
