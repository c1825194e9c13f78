/*
 * Form that, for one delegation, lists the members whose state equals the Pass value of
 * DataFlowState2 and applies DelegationMember.Over to each chosen member ID. It overrides two
 * hooks of its base form: the list query and the per-row action. Both constructors just build the
 * designer layout, and the frame constructor first passes the frame to the base.
 */
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.Security.Database;
namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 代表团成员归档表单
    /// </summary>
    public class DelegationMemberOverForm : DelegationMemberProcessByParamsForm
    {
        private System.ComponentModel.IContainer components;

        public DelegationMemberOverForm()
        {
            InitializeComponent();
        }

        public DelegationMemberOverForm( BSDataSetFrame frame ) : base( frame )
        {
            InitializeComponent();
        }

        /// <summary>
        /// The delegation ID and the integer of Pass are concatenated into the text. Delegation 12
        /// gives a filter of delegation = 12 and state = that integer, so members in any other
        /// state are left out.
        /// </summary>
        protected override string GetProcessListSQL(int ADelegationID)
        {
            return " select a." + GameEntryIntf.DelegationMember.ID.FieldName +
                   "      , a." + GameEntryIntf.DelegationMember.Code.FieldName +
                   "      , a." + GameEntryIntf.DelegationMember.Name.FieldName +
                   " from " + GameEntryIntf.DelegationMember.TableName + " a" +
                   "  where a." + GameEntryIntf.DelegationMember.DelegationID.FieldName + " = " + ADelegationID +
                   "   and a." + GameEntryIntf.DelegationMember.State.FieldName + " = " + (int)DataFlowState2.DataType.Pass;
        }

        protected override void Process_ByRow(int AID)
        {
            // Runs Over on the form's connection for a single member ID.
            GameEntryIntf.DelegationMember.Over( Connection, AID );
        }
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DelegationMemberOverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(539, 503);
            this.Name = "DelegationMemberOverForm";
            this.Text = "归档";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
