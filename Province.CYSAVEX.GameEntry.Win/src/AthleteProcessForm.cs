/*
 * Adapts the generic process form to athlete rows. Each grid row or data row is described by its
 * ID card number and name, and the row's athlete ID is supplied as the process parameter. Once the
 * form is shown, it takes its title from the process type held in Params.
 */
using System.Data;
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;

using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 运动员录入窗体
    /// </summary>
    public partial class AthleteProcessForm : ProcessForm
    {
        public AthleteProcessForm()
        {
            InitializeComponent();
        }

        public AthleteProcessForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
        }

        protected override string GetDataInfoByRow(DataGridViewRow row)
        {
            string code = row.Cells[GameEntryIntf.Athlete.Code.FieldName].Value.ToString();
            string name = row.Cells[GameEntryIntf.Athlete.Name.FieldName].Value.ToString();

            return string.Format("身份证号：{0}， 姓名：{1}", code, name);
        }

        protected override string GetDataInfoByRow(DataRow row)
        {
            string code = row[GameEntryIntf.Athlete.Code.FieldName].ToString();
            string name = row[GameEntryIntf.Athlete.Name.FieldName].ToString();

            return string.Format("身份证号：{0}， 姓名：{1}", code, name);
        }

        /// <summary>
        /// Both overloads return the ID exactly as it is stored in the row, without converting it.
        /// </summary>
        protected override object GetProcessParams(DataGridViewRow row)
        {
            return row.Cells[GameEntryIntf.Athlete.ID.FieldName].Value;
        }

        protected override object GetProcessParams(DataRow row)
        {
            return row[GameEntryIntf.Athlete.ID.FieldName];
        }

        protected override void DoShown()
        {
            base.DoShown();

            // This runs after base.DoShown, so the caption for the process type replaces whatever
            // title was there before, such as the designer's "Form1".
            Text = WorkProcessType2.ToLocal(ProcessType);
        }

        /// <summary>
        /// Params must hold a WorkProcessType2.DataType value, or this unboxing cast throws.
        /// </summary>
        protected WorkProcessType2.DataType ProcessType
        {
            get
            {
                return (WorkProcessType2.DataType)Params;
            }
        }
    }
}
