/*
 * Shows a fixed dialog for automatic arrangement that takes its competitor count from the frame's
 * first local table and lets the user pick a duel format. The frame constructor fills the two
 * counters, DuelType reads the format radio buttons, and OK (also the form's AcceptButton) calls
 * AutoArrange while Close returns DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Enterprise;
using Synelix.Framework.Win;
using Province.CYSAVEX.Gather.Business;
using Province.CYSAVEX.Gather.Database;
using Province.VRS.Tools;
using Province.VRS.TK.Database;
using Province.VRS.TK.Business;

namespace Province.VRS.TK.Win
{
    /// <summary>
    /// CompetitorAutoArrangeForm 的摘要说明。
    /// </summary>
    public class CompetitorAutoArrangeForm : WorkForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox_Params;
        private System.Windows.Forms.Label label_Competitor;
        /// <summary>
        /// num_Competitor and num_Round are disabled and read-only, so their values come only from
        /// code: the designer default of 8 and the frame constructor.
        /// </summary>
        private System.Windows.Forms.NumericUpDown num_Competitor;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button button_Close;
        public System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.GroupBox groupBox_Event;
        private System.Windows.Forms.RadioButton radio_DoubleWashout;
        private System.Windows.Forms.RadioButton radio_SingleWashout;
        private System.Windows.Forms.NumericUpDown num_Round;
        private System.Windows.Forms.RadioButton radio_Relive;
        private System.Windows.Forms.RadioButton radio_Ranking;

        /// <summary>
        /// With this constructor both counters stay at the designer default of 8, and single
        /// elimination stays checked.
        /// </summary>
        public CompetitorAutoArrangeForm()
            : base()
        {
            InitializeComponent();
        }

        public CompetitorAutoArrangeForm(BSDataSetFrame frame)
            : base(frame)
        {
            // InitializeComponent must run first, because the clamping below reads the Minimum and
            // Maximum that the designer code sets, and it needs LocalDataSet to have at least one
            // table. For example, 0 rows become 1 and 150 rows become 99.
            InitializeComponent();

            // The competitor count is the row count of the first local table. num_Competitor only
            // allows 1 to 99, so the row count is clamped into that range before assignment.
            CompetitorCount = (int)Math.Max(num_Competitor.Minimum, Math.Min(num_Competitor.Maximum, DataSetFrame.LocalDataSet.Tables[0].Rows.Count));
            // The round value is 2 raised to MathUtils.Ceil(CompetitorCount, 2), clamped the same
            // way into num_Round's range of 1 to 99.
            RoundCount = (int)Math.Min(num_Round.Maximum, (decimal)Math.Pow(2, MathUtils.Ceil(CompetitorCount, 2)));
        }

        #region 方法

        private void AutoArrange()
        {
        }

        #endregion

        /// <summary>
        /// The Enter key also reaches this handler, because button_OK is the form's AcceptButton.
        /// </summary>
        private void button_OK_Click(object sender, System.EventArgs e)
        {
            AutoArrange();
        }

        #region 属性

        /// <summary>
        /// A NumericUpDown throws ArgumentOutOfRangeException for values outside Minimum..Maximum
        /// (1 to 99 here), so callers must clamp before assigning.
        /// </summary>
        protected int CompetitorCount
        {
            get { return (int)num_Competitor.Value; }
            set { num_Competitor.Value = value; }
        }

        protected int RoundCount
        {
            get { return (int)num_Round.Value; }
            set { num_Round.Value = value; }
        }

        /// <summary>
        /// The as cast gives null when DataFrame is not a TKCompetitorFrameWin.
        /// </summary>
        protected TKCompetitorFrameWin CompetitorFrame
        {
            get { return DataFrame as TKCompetitorFrameWin; }
        }

        /// <summary>
        /// The buttons are checked in order: single, double, then relive, and Ranking is returned
        /// when none of those three is checked. They share one group box, so normally just one is
        /// checked, and single elimination starts checked.
        /// </summary>
        protected DuelArranageType.DataType DuelType
        {
            get
            {
                if (radio_SingleWashout.Checked)
                {
                    return DuelArranageType.DataType.Single;
                }
                else if (radio_DoubleWashout.Checked)
                {
                    return DuelArranageType.DataType.Double;
                }
                else if (radio_Relive.Checked)
                {
                    return DuelArranageType.DataType.Relive;
                }

                return DuelArranageType.DataType.Ranking;
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Params = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_Competitor = new System.Windows.Forms.Label();
            this.num_Round = new System.Windows.Forms.NumericUpDown();
            this.num_Competitor = new System.Windows.Forms.NumericUpDown();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox_Event = new System.Windows.Forms.GroupBox();
            this.radio_Ranking = new System.Windows.Forms.RadioButton();
            this.radio_Relive = new System.Windows.Forms.RadioButton();
            this.radio_DoubleWashout = new System.Windows.Forms.RadioButton();
            this.radio_SingleWashout = new System.Windows.Forms.RadioButton();
            this.groupBox_Params.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_Round)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Competitor)).BeginInit();
            this.groupBox_Event.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Params
            // 
            this.groupBox_Params.Controls.Add(this.label1);
            this.groupBox_Params.Controls.Add(this.label_Competitor);
            this.groupBox_Params.Controls.Add(this.num_Round);
            this.groupBox_Params.Controls.Add(this.num_Competitor);
            this.groupBox_Params.Location = new System.Drawing.Point(18, 12);
            this.groupBox_Params.Name = "groupBox_Params";
            this.groupBox_Params.Size = new System.Drawing.Size(362, 71);
            this.groupBox_Params.TabIndex = 0;
            this.groupBox_Params.TabStop = false;
            this.groupBox_Params.Text = "编排参数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(232, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "轮次数";
            // 
            // label_Competitor
            // 
            this.label_Competitor.AutoSize = true;
            this.label_Competitor.Location = new System.Drawing.Point(26, 30);
            this.label_Competitor.Name = "label_Competitor";
            this.label_Competitor.Size = new System.Drawing.Size(53, 12);
            this.label_Competitor.TabIndex = 0;
            this.label_Competitor.Text = "参赛人数";
            // 
            // num_Round
            // 
            this.num_Round.Enabled = false;
            this.num_Round.Location = new System.Drawing.Point(279, 26);
            this.num_Round.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.num_Round.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_Round.Name = "num_Round";
            this.num_Round.ReadOnly = true;
            this.num_Round.Size = new System.Drawing.Size(64, 21);
            this.num_Round.TabIndex = 3;
            this.num_Round.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_Round.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // num_Competitor
            // 
            this.num_Competitor.Enabled = false;
            this.num_Competitor.Location = new System.Drawing.Point(85, 26);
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
            this.num_Competitor.ReadOnly = true;
            this.num_Competitor.Size = new System.Drawing.Size(64, 21);
            this.num_Competitor.TabIndex = 1;
            this.num_Competitor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_Competitor.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Close.ImageKey = "(无)";
            this.button_Close.Location = new System.Drawing.Point(299, 169);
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
            this.button_OK.Location = new System.Drawing.Point(208, 169);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 25);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "确定(&O)";
            this.button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // groupBox_Event
            // 
            this.groupBox_Event.Controls.Add(this.radio_Ranking);
            this.groupBox_Event.Controls.Add(this.radio_Relive);
            this.groupBox_Event.Controls.Add(this.radio_DoubleWashout);
            this.groupBox_Event.Controls.Add(this.radio_SingleWashout);
            this.groupBox_Event.Location = new System.Drawing.Point(18, 95);
            this.groupBox_Event.Name = "groupBox_Event";
            this.groupBox_Event.Size = new System.Drawing.Size(362, 63);
            this.groupBox_Event.TabIndex = 1;
            this.groupBox_Event.TabStop = false;
            this.groupBox_Event.Text = "赛制";
            // 
            // radio_Ranking
            // 
            this.radio_Ranking.AutoSize = true;
            this.radio_Ranking.Location = new System.Drawing.Point(283, 29);
            this.radio_Ranking.Name = "radio_Ranking";
            this.radio_Ranking.Size = new System.Drawing.Size(59, 16);
            this.radio_Ranking.TabIndex = 3;
            this.radio_Ranking.Text = "排位赛";
            this.radio_Ranking.UseVisualStyleBackColor = true;
            // 
            // radio_Relive
            // 
            this.radio_Relive.AutoSize = true;
            this.radio_Relive.Location = new System.Drawing.Point(206, 29);
            this.radio_Relive.Name = "radio_Relive";
            this.radio_Relive.Size = new System.Drawing.Size(59, 16);
            this.radio_Relive.TabIndex = 2;
            this.radio_Relive.Text = "复活赛";
            this.radio_Relive.UseVisualStyleBackColor = true;
            // 
            // radio_DoubleWashout
            // 
            this.radio_DoubleWashout.AutoSize = true;
            this.radio_DoubleWashout.Location = new System.Drawing.Point(117, 29);
            this.radio_DoubleWashout.Name = "radio_DoubleWashout";
            this.radio_DoubleWashout.Size = new System.Drawing.Size(71, 16);
            this.radio_DoubleWashout.TabIndex = 1;
            this.radio_DoubleWashout.Text = "双败淘汰";
            this.radio_DoubleWashout.UseVisualStyleBackColor = true;
            // 
            // radio_SingleWashout
            // 
            this.radio_SingleWashout.AutoSize = true;
            this.radio_SingleWashout.Checked = true;
            this.radio_SingleWashout.Location = new System.Drawing.Point(28, 29);
            this.radio_SingleWashout.Name = "radio_SingleWashout";
            this.radio_SingleWashout.Size = new System.Drawing.Size(71, 16);
            this.radio_SingleWashout.TabIndex = 0;
            this.radio_SingleWashout.TabStop = true;
            this.radio_SingleWashout.Text = "单败淘汰";
            this.radio_SingleWashout.UseVisualStyleBackColor = true;
            // 
            // CompetitorAutoArrangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(399, 210);
            this.Controls.Add(this.groupBox_Event);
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
            ((System.ComponentModel.ISupportInitialize)(this.num_Round)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Competitor)).EndInit();
            this.groupBox_Event.ResumeLayout(false);
            this.groupBox_Event.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
