/*
 * Clears data member by member within one delegation. It overrides two hooks of
 * DelegationMemberProcessByParamsForm. One builds the query listing the delegation's members that
 * may still be cleared. The other clears a single member by ID through the form's connection.
 */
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
    /// 按代表团清理运动员
    /// </summary>
    public partial class DelegationMemberClearDataForm : DelegationMemberProcessByParamsForm
    {
        public DelegationMemberClearDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the frame to the base form before the designer setup runs.
        /// </summary>
        public DelegationMemberClearDataForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
        }

        protected override string GetProcessListSQL(int ADelegationID)
        {
            // Returns the ID, code and name of members in the given delegation whose state is
            // below DataFlowState2.DataType.Pass, compared as an int. ADelegationID is an int, so
            // only digits are concatenated into the SQL.
            return " select a."+GameEntryIntf.DelegationMember.ID.FieldName
                + "      , a."+GameEntryIntf.DelegationMember.Code.FieldName
                + "      , a."+GameEntryIntf.DelegationMember.Name.FieldName 
                + " from "+GameEntryIntf.DelegationMember.TableName
                + " a  where a."+GameEntryIntf.DelegationMember.DelegationID.FieldName
                + " = "+ADelegationID
                //禁止修改状态的
                + "   and a."+GameEntryIntf.DelegationMember.State.FieldName + " < " + (int)DataFlowState2.DataType.Pass;
        }

        protected override void Process_ByRow(int AID)
        {
            // Clears the member with this ID using the form's own connection.
            GameEntryIntf.DelegationMember.ClearData(
                    this.Connection, AID);
        }
    }
}
