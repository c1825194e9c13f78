using Synelix.Database;

namespace Game.Foundation.Database
{
    /// <summary>
    /// Table interface for T_GameType, the kinds of games (比赛分类) a game can be filed under.
    /// </summary>
    public class GameTypeIntf : TableIntf
    {
        private FieldParam FOrder;
        private FieldParam FName;

        protected override void DoCreate()
        {
            base.DoCreate();
            FOrder = this.FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FName = this.FieldParams.Add("F_Name", typeof(string), 60, "名称", 30);
            TableProps.TableName = "T_GameType";
            TableProps.DisplayName = "比赛分类";
            TableProps.GrantCode = FoundationIntf.GrantCode.GameType;
            TableProps.InsertEvent = "GameType_Insert";
            TableProps.UpdateEvent = "GameType_Update";
            TableProps.DeleteEvent = "GameType_Delete";
        }

        /// <summary>
        /// All game types in their display order.
        /// </summary>
        public string GetCommandText()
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
