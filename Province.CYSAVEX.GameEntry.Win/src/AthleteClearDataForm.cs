/*
 * Supplies a parameterised batch form with the athletes to clear and the action for each one. The
 * list query picks the athletes of one delegation and event whose state is still below Pass. Each
 * chosen ID goes to Athlete.ClearData on the form's connection, and each row is described by its
 * Code and Name.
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
    public partial class AthleteClearDataForm : ProcessByParamsForm
    {
        public AthleteClearDataForm()
        {
            InitializeComponent();
        }

        public AthleteClearDataForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both IDs are put into the text as integers. For delegation 3 and event 7 the filter
        /// reads "= 3 and ... = 7 and ... &lt; (int)Pass", so athletes whose state value is at or
        /// above Pass never appear.
        /// </summary>
        protected override string GetProcessListSQL(int ADelegationID, int AEventID)
        {
            return " select a." + Athlete.ID.FieldName +
                "      , a." + Athlete.Code.FieldName +
                "      , a." + Athlete.Name.FieldName +
                " from " + Athlete.TableName + " a" +
                "  where a." + Athlete.DelegationID.FieldName + " = " + ADelegationID +
                "   and a." + Athlete.EventID.FieldName + " = " + AEventID +
                "   and a." + Athlete.State.FieldName + " < " + (int)DataFlowState2.DataType.Pass;
        }

        protected override void Process_ByRow(int AID)
        {
            Athlete.ClearData(Connection, AID);
        }

        /// <summary>
        /// Reads the Code and Name columns that the list query selects.
        /// </summary>
        protected override string GetDataInfoByRow(System.Data.DataRow row)
        {
            string code = row[Athlete.Code.FieldName].ToString();
            string name = row[Athlete.Name.FieldName].ToString();
            // The text reads "ID number: {code}, name: {name}". A DBNull column yields an empty
            // string here rather than failing.
            return string.Format("身份证号：{0}， 姓名：{1}", code, name);
        }
    }
}
