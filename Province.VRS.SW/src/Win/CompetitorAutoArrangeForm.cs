/*
 * Dialog that assigns the competitors already loaded in a competitor frame to groups. It reads the
 * lane limit, the minimum per group, the arrangement mode and the random option from its controls,
 * and hands every competitor's ID and result to SW_Arrange. It then resizes the frame's
 * match-group rows to the group count and writes each competitor's group and order through
 * GameGatherIntf.Competitor.Arranage before reloading the frame. The competitor and group counts
 * sit in disabled spinners that only code updates, and the group count is recomputed whenever the
 * lane limit changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Synelix.Framework.Win;
using Synelix.Framework;
using Synelix.Enterprise;
using Synelix.Database;
using Province.CYSAVEX.Gather.Database;
using Province.VRS.Tools;

namespace Province.VRS.SW.Win
{
    public class CompetitorAutoArrangeForm : WorkForm
    {
        #region ==========  继承接口  ==========
        /// <summary>
        /// Builds the controls only and reads no frame, so the counts keep the values set in
        /// InitializeComponent.
        /// </summary>
        public CompetitorAutoArrangeForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The frame passed in must be a CompetitorFrame: the CompetitorFrame property casts with
        /// as, so any other frame type makes the first row-count read below throw.
        /// </summary>
        public CompetitorAutoArrangeForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();

            // The competitor and heat spinners are widened as needed so the entered row count
            // and the resulting heat count always fit.
            int count = CompetitorFrame.LocalDataSet.Tables[0].Rows.Count;
            // NumericUpDown throws when Value is set outside Minimum..Maximum, so the ranges are
            // widened before the CompetitorCount and GroupCount assignments below.
            num_Competitor.Minimum = Math.Min(num_Competitor.Minimum, count);
            num_Competitor.Maximum = Math.Max(num_Competitor.Maximum, count);
            num_Group.Minimum = Math.Min(num_Group.Minimum, count);
            // The group maximum is computed with the smallest allowed lane limit rather than the
            // current one, so the count is sized for the lowest lane setting the spinner permits.
            num_Group.Maximum = Math.Max(num_Group.Maximum, MathUtils.Ceil(count, (int)num_LineMax.Minimum));
            this.CompetitorCount = count;
            this.GroupCount = MathUtils.Ceil(CompetitorCount, LineMax);
        }
        #endregion

        #region ==========  自动编排  ==========
        /// <summary>
        /// The order of steps matters. Group rows are resized first, then each competitor is
        /// written through the connection one by one. Only after that is the competitor frame
        /// refilled, so its local rows show the new group and order values.
        /// </summary>
        private void AutoArrange()
        {
            SW_Arrange arrange = new SW_Arrange();
            for (int i = 0; i < CompetitorFrame.LocalDataSet.Tables[0].Rows.Count; i++)
            {
                arrange.AddCompetitor(CompetitorFrame.LocalDataSet.Tables[0].Rows[i][GameGatherIntf.Competitor.ID.FieldName],
                    CompetitorFrame.LocalDataSet.Tables[0].Rows[i][GameGatherIntf.Competitor.Result.FieldName]);
            }
            // Arrange receives the controls' current values, and its results are read back from
            // MemberList as each competitor's key, group index and group order.
            arrange.Arrange(GroupArrangeMode, GroupCount, LineMax, GroupMin, this.checkBox_Random.Checked);

            // Surplus group rows are removed from the end, last row first, by their ID.
            while (MatchGroupFrame.LocalDataSet.Tables[0].Rows.Count > GroupCount)
            {
                MatchGroupFrame.LocalDelete(GameGatherIntf.MatchGroup.ID.FieldName,
                    MatchGroupFrame.LocalDataSet.Tables[0].Rows[MatchGroupFrame.LocalDataSet.Tables[0].Rows.Count - 1][GameGatherIntf.MatchGroup.ID.FieldName]);
            }
            // Missing group rows are added with the next sequence number: with 2 rows and
            // GroupCount 4, Insert is called with 3 and then with 4.
            while (MatchGroupFrame.LocalDataSet.Tables[0].Rows.Count < GroupCount)
            {
                MatchGroupFrame.Insert(MatchGroupFrame.LocalDataSet.Tables[0].Rows.Count + 1, "");
            }
            for (int i = 0; i < arrange.MemberList.Count; i++)
            {
                GameGatherIntf.Competitor.Arranage(Connection, arrange.MemberList[i].Key,
                    arrange.MemberList[i].GroupIndex, arrange.MemberList[i].GroupOrder);
            }
            CompetitorFrame.FillDataSet();
            // The OK button has no DialogResult, so the form closes here only after every
            // competitor has been written; an exception above leaves it open.
            this.Close();
        }
        #endregion

        #region ==========  事件  ==========
        private void button_OK_Click(object sender, EventArgs e)
        {
            AutoArrange();
        }

        /// <summary>
        /// Only the lane limit triggers a recount; changing the minimum per group leaves GroupCount
        /// as it is.
        /// </summary>
        private void num_LineMax_ValueChanged(object sender, EventArgs e)
        {
            GroupCount = MathUtils.Ceil(CompetitorCount, LineMax);
        }
        #endregion

        #region ==========  Protected  ==========
        /// <summary>
        /// None of the spinners sets DecimalPlaces, so the int casts in these properties drop no
        /// fraction.
        /// </summary>
        protected int LineMax
        {
            get
            {
                return (int)num_LineMax.Value;
            }
            set
            {
                this.num_LineMax.Value = value;
            }
        }
        protected int GroupMin
        {
            get
            {
                return (int)num_GroupMin.Value;
            }
            set
            {
                this.num_GroupMin.Value = value;
            }
        }
        protected int CompetitorCount
        {
            get
            {
                return (int)num_Competitor.Value;
            }
            set
            {
                num_Competitor.Value = value;
            }
        }
        protected int GroupCount
        {
            get
            {
                return (int)num_Group.Value;
            }
            set
            {
                num_Group.Value = value;
            }
        }
        protected SW_Arrange.GroupArrangeMode GroupArrangeMode
        {
            get
            {
                // The checked final option arranges the groups by final, anything else
                // by heat.
                return radio_Final.Checked ? SW_Arrange.GroupArrangeMode.Final : SW_Arrange.GroupArrangeMode.Heat;
            }
        }
        protected Province.CYSAVEX.Gather.Business.CompetitorFrame CompetitorFrame
        {
            get
            {
                return DataFrame as Province.CYSAVEX.Gather.Business.CompetitorFrame;
            }
        }
        /// <summary>
        /// Reached through CompetitorFrame, so it carries the same requirement that DataFrame be a
        /// CompetitorFrame.
        /// </summary>
        protected Province.CYSAVEX.Gather.Business.MatchGroupFrame MatchGroupFrame
        {
            get
            {
                return CompetitorFrame.MatchGroup;
            }
        }
        #endregion

        #region ==========  容器管理  ==========
        /// <summary>
        /// 清除所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Params = new System.Windows.Forms.GroupBox();
            this.checkBox_Random = new System.Windows.Forms.CheckBox();
            this.radio_Heat = new System.Windows.Forms.RadioButton();
            this.radio_Final = new System.Windows.Forms.RadioButton();
            this.label_Group = new System.Windows.Forms.Label();
            this.label_GroupMin = new System.Windows.Forms.Label();
            this.label_Event = new System.Windows.Forms.Label();
            this.label_Competitor = new System.Windows.Forms.Label();
            this.label_LineMax = new System.Windows.Forms.Label();
            this.num_Group = new System.Windows.Forms.NumericUpDown();
            this.num_Competitor = new System.Windows.Forms.NumericUpDown();
            this.num_GroupMin = new System.Windows.Forms.NumericUpDown();
            this.num_LineMax = new System.Windows.Forms.NumericUpDown();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox_Params.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_Group)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Competitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_GroupMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_LineMax)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Params
            // 
            this.groupBox_Params.Controls.Add(this.checkBox_Random);
            this.groupBox_Params.Controls.Add(this.radio_Heat);
            this.groupBox_Params.Controls.Add(this.radio_Final);
            this.groupBox_Params.Controls.Add(this.label_Group);
            this.groupBox_Params.Controls.Add(this.label_GroupMin);
            this.groupBox_Params.Controls.Add(this.label_Event);
            this.groupBox_Params.Controls.Add(this.label_Competitor);
            this.groupBox_Params.Controls.Add(this.label_LineMax);
            this.groupBox_Params.Controls.Add(this.num_Group);
            this.groupBox_Params.Controls.Add(this.num_Competitor);
            this.groupBox_Params.Controls.Add(this.num_GroupMin);
            this.groupBox_Params.Controls.Add(this.num_LineMax);
            this.groupBox_Params.Location = new System.Drawing.Point(18, 12);
            this.groupBox_Params.Name = "groupBox_Params";
            this.groupBox_Params.Size = new System.Drawing.Size(362, 179);
            this.groupBox_Params.TabIndex = 0;
            this.groupBox_Params.TabStop = false;
            this.groupBox_Params.Text = "分组参数";
            // 
            // checkBox_Random
            // 
            this.checkBox_Random.AutoSize = true;
            this.checkBox_Random.Checked = true;
            this.checkBox_Random.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Random.Location = new System.Drawing.Point(52, 135);
            this.checkBox_Random.Name = "checkBox_Random";
            this.checkBox_Random.Size = new System.Drawing.Size(216, 16);
            this.checkBox_Random.TabIndex = 4;
            this.checkBox_Random.Text = "对无资格成绩及相同成绩做随机编排";
            this.checkBox_Random.UseVisualStyleBackColor = true;
            // 
            // radio_Heat
            // 
            this.radio_Heat.AutoSize = true;
            this.radio_Heat.Location = new System.Drawing.Point(222, 99);
            this.radio_Heat.Name = "radio_Heat";
            this.radio_Heat.Size = new System.Drawing.Size(71, 16);
            this.radio_Heat.TabIndex = 3;
            this.radio_Heat.Text = "分组编排";
            this.radio_Heat.UseVisualStyleBackColor = true;
            // 
            // radio_Final
            // 
            this.radio_Final.AutoSize = true;
            this.radio_Final.Checked = true;
            this.radio_Final.Location = new System.Drawing.Point(110, 99);
            this.radio_Final.Name = "radio_Final";
            this.radio_Final.Size = new System.Drawing.Size(71, 16);
            this.radio_Final.TabIndex = 3;
            this.radio_Final.TabStop = true;
            this.radio_Final.Text = "标准编排";
            this.radio_Final.UseVisualStyleBackColor = true;
            // 
            // label_Group
            // 
            this.label_Group.AutoSize = true;
            this.label_Group.Location = new System.Drawing.Point(220, 68);
            this.label_Group.Name = "label_Group";
            this.label_Group.Size = new System.Drawing.Size(53, 12);
            this.label_Group.TabIndex = 2;
            this.label_Group.Text = "参赛组数";
            // 
            // label_GroupMin
            // 
            this.label_GroupMin.AutoSize = true;
            this.label_GroupMin.Location = new System.Drawing.Point(196, 30);
            this.label_GroupMin.Name = "label_GroupMin";
            this.label_GroupMin.Size = new System.Drawing.Size(77, 12);
            this.label_GroupMin.TabIndex = 2;
            this.label_GroupMin.Text = "每组至少人数";
            // 
            // label_Event
            // 
            this.label_Event.AutoSize = true;
            this.label_Event.Location = new System.Drawing.Point(50, 99);
            this.label_Event.Name = "label_Event";
            this.label_Event.Size = new System.Drawing.Size(53, 12);
            this.label_Event.TabIndex = 0;
            this.label_Event.Text = "编排方式";
            // 
            // label_Competitor
            // 
            this.label_Competitor.AutoSize = true;
            this.label_Competitor.Location = new System.Drawing.Point(50, 68);
            this.label_Competitor.Name = "label_Competitor";
            this.label_Competitor.Size = new System.Drawing.Size(53, 12);
            this.label_Competitor.TabIndex = 0;
            this.label_Competitor.Text = "参赛人数";
            // 
            // label_LineMax
            // 
            this.label_LineMax.AutoSize = true;
            this.label_LineMax.Location = new System.Drawing.Point(26, 30);
            this.label_LineMax.Name = "label_LineMax";
            this.label_LineMax.Size = new System.Drawing.Size(77, 12);
            this.label_LineMax.TabIndex = 0;
            this.label_LineMax.Text = "最大有效泳道";
            // 
            // num_Group
            // 
            this.num_Group.Enabled = false;
            this.num_Group.Location = new System.Drawing.Point(279, 64);
            this.num_Group.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.num_Group.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_Group.Name = "num_Group";
            this.num_Group.Size = new System.Drawing.Size(64, 21);
            this.num_Group.TabIndex = 1;
            this.num_Group.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_Group.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // num_Competitor
            // 
            this.num_Competitor.Enabled = false;
            this.num_Competitor.Location = new System.Drawing.Point(109, 64);
            this.num_Competitor.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.num_Competitor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_Competitor.Name = "num_Competitor";
            this.num_Competitor.Size = new System.Drawing.Size(64, 21);
            this.num_Competitor.TabIndex = 1;
            this.num_Competitor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_Competitor.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // num_GroupMin
            // 
            this.num_GroupMin.Location = new System.Drawing.Point(279, 26);
            this.num_GroupMin.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.num_GroupMin.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.num_GroupMin.Name = "num_GroupMin";
            this.num_GroupMin.Size = new System.Drawing.Size(64, 21);
            this.num_GroupMin.TabIndex = 1;
            this.num_GroupMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_GroupMin.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // num_LineMax
            // 
            this.num_LineMax.Location = new System.Drawing.Point(109, 26);
            this.num_LineMax.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.num_LineMax.Minimum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.num_LineMax.Name = "num_LineMax";
            this.num_LineMax.Size = new System.Drawing.Size(64, 21);
            this.num_LineMax.TabIndex = 1;
            this.num_LineMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_LineMax.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.num_LineMax.ValueChanged += new System.EventHandler(this.num_LineMax_ValueChanged);
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Close.ImageKey = "(无)";
            this.button_Close.Location = new System.Drawing.Point(294, 200);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(80, 25);
            this.button_Close.TabIndex = 3;
            this.button_Close.Text = "关闭(&C)";
            this.button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_OK.ImageKey = "(无)";
            this.button_OK.Location = new System.Drawing.Point(203, 200);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 25);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "确定(&O)";
            this.button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // CompetitorAutoArrangeForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(399, 241);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_Params);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompetitorAutoArrangeForm";
            this.Text = "自动编排";
            this.groupBox_Params.ResumeLayout(false);
            this.groupBox_Params.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_Group)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Competitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_GroupMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_LineMax)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region ==========  私有变量  ==========
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_Params;
        private System.Windows.Forms.Label label_LineMax;
        private System.Windows.Forms.NumericUpDown num_LineMax;
        private System.Windows.Forms.Label label_GroupMin;
        /// <summary>
        /// button_Close is the form's CancelButton and has DialogResult Cancel, so Escape or a
        /// click closes the dialog without arranging.
        /// </summary>
        public System.Windows.Forms.Button button_Close;
        public System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.CheckBox checkBox_Random;
        private System.Windows.Forms.RadioButton radio_Heat;
        private System.Windows.Forms.RadioButton radio_Final;
        private System.Windows.Forms.Label label_Group;
        private System.Windows.Forms.Label label_Event;
        private System.Windows.Forms.Label label_Competitor;
        /// <summary>
        /// Both count spinners are disabled in InitializeComponent, so their values change only
        /// through the GroupCount and CompetitorCount setters.
        /// </summary>
        private System.Windows.Forms.NumericUpDown num_Group;
        private System.Windows.Forms.NumericUpDown num_Competitor;
        private System.Windows.Forms.NumericUpDown num_GroupMin;
        #endregion
    }
}
