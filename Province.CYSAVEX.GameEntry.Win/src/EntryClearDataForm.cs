/*
 * Clears the data of entries not yet at Pass, one delegation/event pair at a time, through the
 * loop of ProcessByParamsForm. That loop runs GetProcessListSQL for the pair and reads each row's
 * ID with the base GetIDByRow. It labels the row with GetDataInfoByRow and hands the ID to
 * Process_ByRow, which calls Entry.ClearData. The query joins delegation, event item, age group
 * and event so the label can name the entry.
 */
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 运动员清理数据
    /// </summary>
    public class EntryClearDataForm : ProcessByParamsForm
    {
        private System.ComponentModel.IContainer components;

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
            // AthleteClearDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 503);
            this.Name = "AthleteClearDataForm";
            this.Text = "清理";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Chains to the base parameterless constructor, which loads neither combo box. Both lists
        /// stay empty, so the Process button only shows a warning.
        /// </summary>
        public EntryClearDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// base(frame) fills both combo boxes before this form's own designer setup runs.
        /// </summary>
        public EntryClearDataForm(Synelix.Framework.BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
        }


        /// <summary>
        /// The comma-joined tables act as inner joins, so an entry is listed only when its
        /// delegation, event item, age group and event rows all exist. For delegation 3 and event 7
        /// the filter ends with delegation ID = 3, event ID = 7 and entry state &lt; the integer of
        /// Pass, so entries at or past Pass are skipped.
        /// </summary>
        protected override string GetProcessListSQL(int ADelegationID, int AEventID)
        {
            return " select a." + GameEntryIntf.Entry.ID.FieldName +
                         "      , a." + GameEntryIntf.Entry.Name.FieldName +
                         "      , b." + GameManage.Database.GameManageIntf.Delegation.ShortName.FieldName + " as " + GameEntryIntf.Entry.DelegationName.FieldName +
                         "      , e." + GameManage.Database.GameManageIntf.Event.Name.FieldName + " as " + GameEntryIntf.Entry.EventName.FieldName +
                         "      , d." + GameManage.Database.GameManageIntf.AgeGroup.Name.FieldName + " as " + GameEntryIntf.Entry.AgeGroupName.FieldName +
                         "      , c." + GameManage.Database.GameManageIntf.EventItem.Name.FieldName + " as " + GameEntryIntf.Entry.EventItemName.FieldName +
                         " from " + GameEntryIntf.Entry.TableName + " a" +
                         "     , " + GameManage.Database.GameManageIntf.Delegation.TableName + " b" +
                         "     , " + GameManage.Database.GameManageIntf.EventItem.TableName + " c" +
                         "     , " + GameManage.Database.GameManageIntf.AgeGroup.TableName + " d" +
                         "     , " + GameManage.Database.GameManageIntf.Event.TableName + " e" +
                         "  where a." + GameEntryIntf.Entry.DelegationID.FieldName + " = b." + GameManage.Database.GameManageIntf.Delegation.ID.FieldName +
                         "   and a." + GameEntryIntf.Entry.EventItemID.FieldName + " = c." + GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
                         "   and c." + GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = d." + GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
                         "   and d." + GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = e." + GameManage.Database.GameManageIntf.Event.ID.FieldName +
                         "   and b." + GameManage.Database.GameManageIntf.Delegation.ID.FieldName + " = " + ADelegationID +
                         "   and e." + GameManage.Database.GameManageIntf.Event.ID.FieldName + " = " + AEventID +
                         "   and a." + GameEntryIntf.Entry.State.FieldName + " < " + (int)Synelix.Framework.DataFlowState2.DataType.Pass;
        }

        protected override void Process_ByRow(int AID)
        {
            // The base loop catches an exception thrown here, writes it in red and counts it as a
            // failure, then goes on with the next row.
            GameEntryIntf.Entry.ClearData( Connection, AID );
        }

        /// <summary>
        /// The base loop calls this for every row before Process_ByRow and outside the per-row
        /// catch. If the query lacks one of these alias columns, the throw ends the whole pass. The
        /// text appears only in the red error line.
        /// </summary>
        protected override string GetDataInfoByRow(System.Data.DataRow row)
        {
            string format = "代表团：{0}，参赛者：{1}, 项目：{2}， 年龄组：{3}，小项：{4}";
            return string.Format( format, row[ GameEntryIntf.Entry.DelegationName.FieldName ].ToString(),
                                      row[ GameEntryIntf.Entry.Name.FieldName ].ToString(),
                                      row[ GameEntryIntf.Entry.EventName.FieldName ].ToString(),
                                      row[ GameEntryIntf.Entry.AgeGroupName.FieldName ].ToString(),
                                      row[ GameEntryIntf.Entry.EventItemName.FieldName ].ToString() );
        }

    }
}
