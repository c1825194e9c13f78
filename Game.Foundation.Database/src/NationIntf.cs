/*
 * Describes the nationality table to the Synelix table layer. DoCreate registers the order and
 * name fields and sets the table properties. GetCommandText then builds the list query from those
 * registered field names.
 */
using Synelix.Database;

namespace Game.Foundation.Database
{
    /// <summary>
    /// Table interface for T_Nation, the list of nationalities (民族).
    /// </summary>
    public class NationIntf : TableIntf
    {
        private FieldParam FOrder;
        private FieldParam FName;

        protected override void DoCreate()
        {
            base.DoCreate();
            FOrder = this.FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FName = this.FieldParams.Add("F_Name", typeof(string), 40, "名称", 20);
            TableProps.TableName = "T_Nation";
            TableProps.DisplayName = "民族";
            TableProps.GrantCode = FoundationIntf.GrantCode.Nation;
            TableProps.InsertEvent = "Nation_Insert";
            TableProps.UpdateEvent = "Nation_Update";
            TableProps.DeleteEvent = "Nation_Delete";
        }

        /// <summary>
        /// All nationalities in their display order.
        /// </summary>
        public string GetCommandText()
        {
            // Table and column names come from the registered fields, so renaming a field in
            // DoCreate changes this query too; rows with equal order values have no defined order
            // among themselves.
            return " select " + ID.FieldName +
                   "      , " + Order.FieldName +
                   "      , " + Name.FieldName +
                   " from " + TableName +
                   " order by " + Order.FieldName;
        }

        /// <summary>
        /// These return null until DoCreate has assigned the backing fields.
        /// </summary>
        public FieldParam Order { get { return FOrder; } }
        public FieldParam Name { get { return FName; } }
    }
}
