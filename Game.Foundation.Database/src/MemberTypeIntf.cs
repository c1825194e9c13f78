using Synelix.Database;

namespace Game.Foundation.Database
{
    /// <summary>
    /// Table interface for T_MemberType, the kinds of delegation and team members (团员类型:
    /// coach, team leader, doctor and so on).
    /// </summary>
    public class MemberTypeIntf : TableIntf
    {
        private FieldParam FCode;
        private FieldParam FName;

        protected override void DoCreate()
        {
            base.DoCreate();
            FCode = this.FieldParams.Add("F_Code", typeof(string), 10, "代码", 6);
            FName = this.FieldParams.Add("F_Name", typeof(string), 40, "名称", 20);
            TableProps.TableName = "T_MemberType";
            TableProps.DisplayName = "团员类型";
            TableProps.GrantCode = FoundationIntf.GrantCode.MemberType;
            TableProps.InsertEvent = "MemberType_Insert";
            TableProps.UpdateEvent = "MemberType_Update";
            TableProps.DeleteEvent = "MemberType_Delete";
        }

        public FieldParam Code { get { return FCode; } }
        public FieldParam Name { get { return FName; } }
    }
}
