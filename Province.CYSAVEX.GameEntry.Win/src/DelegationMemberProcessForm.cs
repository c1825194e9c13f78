/*
 * Adapts a generic processing form to delegation members. Grid rows and data rows are both
 * described by Code and Name, and both are processed by their ID column. The window title comes
 * from the process type held in Params.
 */
using System.Data;
using System.Windows.Forms;
using Province.CYSAVEX.GameEntry.Business;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Database;
using static Province.CYSAVEX.GameEntry.Database.GameEntryIntf;
using Synelix.Enterprise;


namespace Province.CYSAVEX.GameEntry.Win
{
    public partial class DelegationMemberProcessForm : ProcessForm
    {
        public DelegationMemberProcessForm()
        {
            InitializeComponent();
        }

        public DelegationMemberProcessForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Grid cells must hold values, because a null Value throws here. In the DataRow overload
        /// below, DBNull becomes an empty string instead.
        /// </summary>
        protected override string GetDataInfoByRow(DataGridViewRow row)
        {
            string code = row.Cells[DelegationMember.Code.FieldName].Value.ToString();
            string name = row.Cells[DelegationMember.Name.FieldName].Value.ToString();
            return string.Format("身份证号：{0}， 姓名：{1}", code, name);
        }



        protected override string GetDataInfoByRow(DataRow row)
        {
            string code = row[DelegationMember.Code.FieldName].ToString();
            string name = row[DelegationMember.Name.FieldName].ToString();
            return string.Format("身份证号：{0}， 姓名：{1}", code, name);
        }

        /// <summary>
        /// Returns the raw ID cell value as an object, without converting it to int.
        /// </summary>
        protected override object GetProcessParams(DataGridViewRow row)
        {
            return row.Cells[DelegationMember.ID.FieldName].Value;
        }

        protected override object GetProcessParams(DataRow row)
        {
            return row[DelegationMember.ID.FieldName];
        }


        protected override void DoShown()
        {
            base.DoShown();
            // The title is set after the base DoShown runs, so it replaces the designer's "Form1"
            // caption.
            this.Text = WorkProcessType2.ToLocal(ProcessType);            
        }

        #region 成员
        protected WorkProcessType2.DataType ProcessType
        {
            get
            {
                // This unboxes Params, so a null or differently typed Params makes the cast throw.
                return (WorkProcessType2.DataType)Params;
            }
        }
        #endregion
    }
}
