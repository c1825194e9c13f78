using System.Data;
using System.Windows.Forms;

using Synelix.Framework.Win;
using Synelix.Framework;
using Synelix.Database;


using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 按运动员清理
    /// </summary>
    public partial class TeamMemberClearDataForm : ProcessByParamsForm
    {
        public TeamMemberClearDataForm()
        {
            InitializeComponent();
        }

        public TeamMemberClearDataForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 取得参数语句
        /// </summary>
        /// <param name="ADelegationID"></param>
        /// <param name="AEventID"></param>
        /// <returns></returns>
        protected override string GetProcessListSQL(int ADelegationID, int AEventID)
        {
            // Selects team members for one delegation and one event whose state is below 3, as the
            // delegation clearing form does (the server refuses to clear from state 3). Both IDs
            // are ints, so only numbers are concatenated into the SQL.
            return " select a." + GameEntryIntf.TeamMember.ID.FieldName
                + "      , a." + GameEntryIntf.TeamMember.Code.FieldName
                + "      , a." + GameEntryIntf.TeamMember.Name.FieldName
                + " from " + GameEntryIntf.TeamMember.TableName
                + " a  where a." + GameEntryIntf.TeamMember.DelegationID.FieldName
                + " = " + ADelegationID
                + "   and a." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEventID
                //禁止修改状态的
                + "   and a." + GameEntryIntf.TeamMember.State.FieldName + " < " + (int)DataFlowState2.DataType.Pass;
        }

        /// <summary>
        /// Runs for each listed ID and clears that team member's data using the form's connection.
        /// </summary>
        protected override void Process_ByRow(int AID)
        {
            GameEntryIntf.TeamMember.ClearData(
                    this.Connection, AID);
        }

        protected override string GetDataInfoByRow(DataRow row)
        {
            // Builds a per-row message that shows the code as the ID number, followed by the name.
            // The columns are looked up by DelegationMember field names, so those names have to
            // match the aliases selected from the TeamMember table.
            return string.Format("身份证号:{0}，姓名：{1}"
                , row[GameEntryIntf.DelegationMember.Code.FieldName].ToString()
                , row[GameEntryIntf.DelegationMember.Name.FieldName].ToString());
        }
    }
}
