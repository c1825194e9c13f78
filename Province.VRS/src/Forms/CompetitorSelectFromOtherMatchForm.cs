/*
 * Selection dialog that brings in competitors from another schedule item of the same event. Before
 * the dialog shows, it fills a combo with the event's other schedule items, leaving out the
 * current one, and tells the SelectFromOtherFrame which item is picked. Changing the pick updates
 * that ID and refills the data set. The checkbox for carrying results and the chosen result type
 * are handed back through GetOutParams. Every property casts DataFrame to
 * CompetitorFrame.SelectFromOtherFrame, so the form needs that frame type.
 */
using System;
using System.Windows.Forms;
using Synelix.Framework.Win;
using Synelix.Framework;
using Synelix.Database;
using System.Data;

using Province.CYSAVEX.Gather.Business;
using Province.CYSAVEX.Schedule.Database;
using Province.CYSAVEX.Gather.Database;

namespace Province.VRS.Forms
{
    public class CompetitorSelectFromOtherMatchForm : SelectForm
    {
        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox comboBox_OtherMatch;
        private System.Windows.Forms.Label labe_OtherMatch;
        private System.Windows.Forms.CheckBox checkBox_PriorResult;
        private System.Windows.Forms.RadioButton radio_BestResult;
        private System.Windows.Forms.RadioButton radio_MatchResult;
        private System.Windows.Forms.RadioButton radio_EntryResult;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.comboBox_OtherMatch = new System.Windows.Forms.ComboBox();
            this.labe_OtherMatch = new System.Windows.Forms.Label();
            this.checkBox_PriorResult = new System.Windows.Forms.CheckBox();
            this.radio_EntryResult = new System.Windows.Forms.RadioButton();
            this.radio_MatchResult = new System.Windows.Forms.RadioButton();
            this.radio_BestResult = new System.Windows.Forms.RadioButton();
            this.Pages.SuspendLayout();
            this.Page1.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(508, 475);
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(500, 449);
            // 
            // Button_Close
            // 
            this.Button_Close.Location = new System.Drawing.Point(438, 487);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.radio_BestResult);
            this.Panel_Condition.Controls.Add(this.radio_MatchResult);
            this.Panel_Condition.Controls.Add(this.radio_EntryResult);
            this.Panel_Condition.Controls.Add(this.checkBox_PriorResult);
            this.Panel_Condition.Controls.Add(this.comboBox_OtherMatch);
            this.Panel_Condition.Controls.Add(this.labe_OtherMatch);
            this.Panel_Condition.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Condition.Location = new System.Drawing.Point(3, 3);
            this.Panel_Condition.Size = new System.Drawing.Size(494, 78);
            this.Panel_Condition.TabIndex = 0;
            // 
            // Button_Selected
            // 
            this.Button_Selected.Location = new System.Drawing.Point(357, 487);
            this.Button_Selected.Text = "引入(&I)";
            // 
            // comboBox_OtherMatch
            // 
            this.comboBox_OtherMatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_OtherMatch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OtherMatch.FormattingEnabled = true;
            this.comboBox_OtherMatch.Location = new System.Drawing.Point(73, 12);
            this.comboBox_OtherMatch.Name = "comboBox_OtherMatch";
            this.comboBox_OtherMatch.Size = new System.Drawing.Size(400, 20);
            this.comboBox_OtherMatch.TabIndex = 1;
            this.comboBox_OtherMatch.SelectedIndexChanged += new System.EventHandler(this.comboBox_OtherMatch_SelectedIndexChanged);
            // 
            // labe_OtherMatch
            // 
            this.labe_OtherMatch.AutoSize = true;
            this.labe_OtherMatch.Location = new System.Drawing.Point(14, 16);
            this.labe_OtherMatch.Name = "labe_OtherMatch";
            this.labe_OtherMatch.Size = new System.Drawing.Size(53, 12);
            this.labe_OtherMatch.TabIndex = 0;
            this.labe_OtherMatch.Text = "其它场次";
            // 
            // checkBox_PriorResult
            // 
            this.checkBox_PriorResult.AutoSize = true;
            this.checkBox_PriorResult.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_PriorResult.Checked = true;
            this.checkBox_PriorResult.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_PriorResult.Location = new System.Drawing.Point(14, 48);
            this.checkBox_PriorResult.Name = "checkBox_PriorResult";
            this.checkBox_PriorResult.Size = new System.Drawing.Size(96, 16);
            this.checkBox_PriorResult.TabIndex = 2;
            this.checkBox_PriorResult.Text = "带入资格成绩";
            this.checkBox_PriorResult.UseVisualStyleBackColor = true;
            // 
            // radio_EntryResult
            // 
            this.radio_EntryResult.AutoSize = true;
            this.radio_EntryResult.Location = new System.Drawing.Point(128, 48);
            this.radio_EntryResult.Name = "radio_EntryResult";
            this.radio_EntryResult.Size = new System.Drawing.Size(83, 16);
            this.radio_EntryResult.TabIndex = 3;
            this.radio_EntryResult.Text = "取报项成绩";
            this.radio_EntryResult.UseVisualStyleBackColor = true;
            // 
            // radio_MatchResult
            // 
            this.radio_MatchResult.AutoSize = true;
            this.radio_MatchResult.Location = new System.Drawing.Point(242, 48);
            this.radio_MatchResult.Name = "radio_MatchResult";
            this.radio_MatchResult.Size = new System.Drawing.Size(83, 16);
            this.radio_MatchResult.TabIndex = 4;
            this.radio_MatchResult.Text = "取比赛成绩";
            this.radio_MatchResult.UseVisualStyleBackColor = true;
            // 
            // radio_BestResult
            // 
            this.radio_BestResult.AutoSize = true;
            this.radio_BestResult.Checked = true;
            this.radio_BestResult.Location = new System.Drawing.Point(368, 48);
            this.radio_BestResult.Name = "radio_BestResult";
            this.radio_BestResult.Size = new System.Drawing.Size(107, 16);
            this.radio_BestResult.TabIndex = 5;
            this.radio_BestResult.TabStop = true;
            this.radio_BestResult.Text = "取二者最好成绩";
            this.radio_BestResult.UseVisualStyleBackColor = true;
            // 
            // CompetitorSelectFromOtherMatchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(520, 522);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "CompetitorSelectFromOtherMatchForm";
            this.Text = "引入参赛者";
            this.Pages.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Construct

        public CompetitorSelectFromOtherMatchForm() { InitializeComponent(); }
        public CompetitorSelectFromOtherMatchForm(BSDataSetFrame frame) : base(frame) { InitializeComponent(); }
        #endregion

        #region Outparam
        protected override object[] GetOutParams()
        {
            // The order is fixed: index 0 says whether to carry prior results and index 1 gives
            // the result type, so anyone reading these out params must index them this way.
            return new object[] { IncludeResult, PriorResultDataType };
        }
        #endregion

        #region 外部检索
        /// <summary>
        /// 引入其它场次列表
        /// </summary>
        public override DialogResult ShowSelect(Form ParentForm = null)
        {
            // The list must be loaded before the selected ID is read, because OtherScheduleItemID
            // comes from the combo; on an empty list that ID is 0.
            LoadOtherMatchList();
            (DataFrame as CompetitorFrame.SelectFromOtherFrame).SelectedScheduleItemID = OtherScheduleItemID;

            return base.ShowSelect(ParentForm);
        }

        /// <summary>
        /// 装载参赛项目其它场次列表
        /// </summary>
        private void LoadOtherMatchList()
        {
            // Lock stops comboBox_OtherMatch_SelectedIndexChanged from refilling the data set
            // while the combo is rebound, and the Unlock in finally runs even if the query throws.
            Lock();
            try
            {
                // Items cannot be cleared while a DataSource is bound, so the binding is dropped
                // first.
                comboBox_OtherMatch.DataSource = null;
                comboBox_OtherMatch.Items.Clear();
                // The query lists the event item's schedule items except the one this form works
                // for.
                comboBox_OtherMatch.DataSource = Connection.GetData(GameScheduleIntf.ScheduleItem.GetCommandText_ByEventItemID_Except(Connection.ProviderType, EventItemID, ScheduleItemID));
                comboBox_OtherMatch.DisplayMember = GameScheduleIntf.ScheduleItem.Name.FieldName;
                comboBox_OtherMatch.ValueMember = GameScheduleIntf.ScheduleItem.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }
        #endregion

        /// <summary>
        /// 使用该窗体的场次ID
        /// </summary>
        protected int ScheduleItemID
        {
            get 
            {
                return (DataFrame as CompetitorFrame.SelectFromOtherFrame).CompetitorFrame.ScheduleItemID;
            }
        }

        /// <summary>
        /// 项目ID
        /// </summary>
        protected int EventItemID
        {
            get 
            {
                return (DataFrame as CompetitorFrame.SelectFromOtherFrame).CompetitorFrame.ScheduleItemInfo.EventItemID;    
            }
        }

        /// <summary>
        /// 其它场次ID
        /// </summary>
        protected int OtherScheduleItemID
        {
            get 
            {
                // SelectedIndex is -1 when nothing is selected, as on an empty list; 0 is returned
                // then instead of reading SelectedValue.
                if (comboBox_OtherMatch.SelectedIndex >= 0)
                    return Convert.ToInt32(comboBox_OtherMatch.SelectedValue.ToString());

                return 0;
            }
        }

        /// <summary>
        /// 是否带入
        /// </summary>
        protected bool IncludeResult
        {
            get { return checkBox_PriorResult.Checked; }
        }

        /// <summary>
        /// 成绩类型
        /// </summary>
        protected PriorResultType.DataType PriorResultDataType
        {
            get
            {
                // The entry result and then the match result are checked; anything else, including
                // the designer's default choice, yields BestResult.
                if (radio_EntryResult.Checked)
                    return PriorResultType.DataType.EntryResult;
                else if (radio_MatchResult.Checked)
                    return PriorResultType.DataType.MatchResult;
                else
                    return PriorResultType.DataType.BestResult;
            }
        }

        /// <summary>
        /// 改变引入的场次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_OtherMatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while locked, so the rebinding in LoadOtherMatchList does not trigger fills;
            // ShowSelect sets the ID itself after loading.
            if (!Locked)
            {
                (DataFrame as CompetitorFrame.SelectFromOtherFrame).SelectedScheduleItemID = OtherScheduleItemID;
                DataSetFrame.FillDataSet();
            }
        }
    }
}
