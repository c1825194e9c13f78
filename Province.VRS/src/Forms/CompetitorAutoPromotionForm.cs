/*
 * Dialog that stamps promotion marks onto the current frame's competitors. The OK handler selects
 * local rows whose promotion field is null and orders them by group rank and overall rank, in the
 * order the user picks. It passes the IDs of the first N rows, with the first mark, to the frame's
 * Promotioning method, then repeats with the second count, order and mark before closing. The
 * clear button walks every row of the owning browse form's grid and passes null as the mark. Both
 * handlers need DataSetFrame to be a CompetitorFrame whose work form is a BrowseForm.
 */
using System;
using System.Windows.Forms;
using Synelix.Framework.Win;
using Synelix.Framework;
using Synelix.Database;
using System.Data;

using Province.CYSAVEX.Gather.Business;
using Province.CYSAVEX.Gather.Database;

namespace Province.VRS.Forms
{
    public class CompetitorAutoPromotionForm : WorkForm
    {
        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NumericUpDown num_First;
        private System.Windows.Forms.RadioButton radio_First1;
        private System.Windows.Forms.RadioButton radio_First2;
        private System.Windows.Forms.RadioButton radio_Second2;
        private System.Windows.Forms.RadioButton radio_Second1;
        private System.Windows.Forms.Label label_FirstFlag;
        private System.Windows.Forms.GroupBox groupBox_Option;
        private System.Windows.Forms.TextBox textBox_Second;
        private System.Windows.Forms.TextBox textBox_First;
        private System.Windows.Forms.Label label_SecondFlag;
        private System.Windows.Forms.GroupBox groupBox_First;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Button button_Ok;
        private System.Windows.Forms.Label label_FirstCount;
        private System.Windows.Forms.GroupBox groupBox_Second;
        private System.Windows.Forms.Button button_Clear;
        private System.Windows.Forms.NumericUpDown num_Second;
        private System.Windows.Forms.Label label_SecondCount;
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
            this.groupBox_First = new System.Windows.Forms.GroupBox();
            this.radio_First1 = new System.Windows.Forms.RadioButton();
            this.radio_First2 = new System.Windows.Forms.RadioButton();
            this.label_FirstCount = new System.Windows.Forms.Label();
            this.num_First = new System.Windows.Forms.NumericUpDown();
            this.button_Ok = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.groupBox_Second = new System.Windows.Forms.GroupBox();
            this.radio_Second2 = new System.Windows.Forms.RadioButton();
            this.radio_Second1 = new System.Windows.Forms.RadioButton();
            this.button_Clear = new System.Windows.Forms.Button();
            this.label_FirstFlag = new System.Windows.Forms.Label();
            this.groupBox_Option = new System.Windows.Forms.GroupBox();
            this.textBox_Second = new System.Windows.Forms.TextBox();
            this.textBox_First = new System.Windows.Forms.TextBox();
            this.num_Second = new System.Windows.Forms.NumericUpDown();
            this.label_SecondCount = new System.Windows.Forms.Label();
            this.label_SecondFlag = new System.Windows.Forms.Label();
            this.groupBox_First.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_First)).BeginInit();
            this.groupBox_Second.SuspendLayout();
            this.groupBox_Option.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_Second)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_First
            // 
            this.groupBox_First.Controls.Add(this.radio_First1);
            this.groupBox_First.Controls.Add(this.radio_First2);
            this.groupBox_First.Location = new System.Drawing.Point(16, 124);
            this.groupBox_First.Name = "groupBox_First";
            this.groupBox_First.Size = new System.Drawing.Size(151, 102);
            this.groupBox_First.TabIndex = 1;
            this.groupBox_First.TabStop = false;
            this.groupBox_First.Text = "首选次序";
            // 
            // radio_First1
            // 
            this.radio_First1.AutoSize = true;
            this.radio_First1.Checked = true;
            this.radio_First1.Location = new System.Drawing.Point(15, 31);
            this.radio_First1.Name = "radio_First1";
            this.radio_First1.Size = new System.Drawing.Size(119, 16);
            this.radio_First1.TabIndex = 1;
            this.radio_First1.TabStop = true;
            this.radio_First1.Text = "小组名次、总名次";
            this.radio_First1.UseVisualStyleBackColor = true;
            // 
            // radio_First2
            // 
            this.radio_First2.AutoSize = true;
            this.radio_First2.Location = new System.Drawing.Point(15, 66);
            this.radio_First2.Name = "radio_First2";
            this.radio_First2.Size = new System.Drawing.Size(119, 16);
            this.radio_First2.TabIndex = 0;
            this.radio_First2.Text = "总名次、小组名次";
            this.radio_First2.UseVisualStyleBackColor = true;
            // 
            // label_FirstCount
            // 
            this.label_FirstCount.AutoSize = true;
            this.label_FirstCount.Location = new System.Drawing.Point(13, 32);
            this.label_FirstCount.Name = "label_FirstCount";
            this.label_FirstCount.Size = new System.Drawing.Size(53, 12);
            this.label_FirstCount.TabIndex = 0;
            this.label_FirstCount.Text = "首选人数";
            // 
            // num_First
            // 
            this.num_First.Location = new System.Drawing.Point(72, 28);
            this.num_First.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.num_First.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_First.Name = "num_First";
            this.num_First.Size = new System.Drawing.Size(62, 21);
            this.num_First.TabIndex = 1;
            this.num_First.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_First.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // button_Ok
            // 
            this.button_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Ok.ImageKey = "Write.bmp";
            this.button_Ok.Location = new System.Drawing.Point(169, 236);
            this.button_Ok.Name = "button_Ok";
            this.button_Ok.Size = new System.Drawing.Size(75, 25);
            this.button_Ok.TabIndex = 4;
            this.button_Ok.Text = "处理(&P)";
            this.button_Ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Ok.UseVisualStyleBackColor = true;
            this.button_Ok.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Close.ImageKey = "Close.bmp";
            this.button_Close.Location = new System.Drawing.Point(251, 236);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 25);
            this.button_Close.TabIndex = 6;
            this.button_Close.Text = "关闭(&C)";
            this.button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // groupBox_Second
            // 
            this.groupBox_Second.Controls.Add(this.radio_Second2);
            this.groupBox_Second.Controls.Add(this.radio_Second1);
            this.groupBox_Second.Location = new System.Drawing.Point(177, 124);
            this.groupBox_Second.Name = "groupBox_Second";
            this.groupBox_Second.Size = new System.Drawing.Size(151, 102);
            this.groupBox_Second.TabIndex = 2;
            this.groupBox_Second.TabStop = false;
            this.groupBox_Second.Text = "次选次序";
            // 
            // radio_Second2
            // 
            this.radio_Second2.AutoSize = true;
            this.radio_Second2.Location = new System.Drawing.Point(20, 66);
            this.radio_Second2.Name = "radio_Second2";
            this.radio_Second2.Size = new System.Drawing.Size(119, 16);
            this.radio_Second2.TabIndex = 1;
            this.radio_Second2.TabStop = true;
            this.radio_Second2.Text = "小组名次、总名次";
            this.radio_Second2.UseVisualStyleBackColor = true;
            // 
            // radio_Second1
            // 
            this.radio_Second1.AutoSize = true;
            this.radio_Second1.Checked = true;
            this.radio_Second1.Location = new System.Drawing.Point(20, 31);
            this.radio_Second1.Name = "radio_Second1";
            this.radio_Second1.Size = new System.Drawing.Size(119, 16);
            this.radio_Second1.TabIndex = 0;
            this.radio_Second1.TabStop = true;
            this.radio_Second1.Text = "总名次、小组名次";
            this.radio_Second1.UseVisualStyleBackColor = true;
            // 
            // button_Clear
            // 
            this.button_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Clear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Clear.ImageKey = "Write.bmp";
            this.button_Clear.Location = new System.Drawing.Point(17, 236);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(105, 25);
            this.button_Clear.TabIndex = 3;
            this.button_Clear.Text = "清除晋级标志";
            this.button_Clear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Clear.UseVisualStyleBackColor = true;
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // label_FirstFlag
            // 
            this.label_FirstFlag.AutoSize = true;
            this.label_FirstFlag.Location = new System.Drawing.Point(185, 32);
            this.label_FirstFlag.Name = "label_FirstFlag";
            this.label_FirstFlag.Size = new System.Drawing.Size(53, 12);
            this.label_FirstFlag.TabIndex = 2;
            this.label_FirstFlag.Text = "首选标志";
            // 
            // groupBox_Option
            // 
            this.groupBox_Option.Controls.Add(this.textBox_Second);
            this.groupBox_Option.Controls.Add(this.textBox_First);
            this.groupBox_Option.Controls.Add(this.num_Second);
            this.groupBox_Option.Controls.Add(this.num_First);
            this.groupBox_Option.Controls.Add(this.label_SecondCount);
            this.groupBox_Option.Controls.Add(this.label_SecondFlag);
            this.groupBox_Option.Controls.Add(this.label_FirstCount);
            this.groupBox_Option.Controls.Add(this.label_FirstFlag);
            this.groupBox_Option.Location = new System.Drawing.Point(16, 12);
            this.groupBox_Option.Name = "groupBox_Option";
            this.groupBox_Option.Size = new System.Drawing.Size(312, 100);
            this.groupBox_Option.TabIndex = 0;
            this.groupBox_Option.TabStop = false;
            this.groupBox_Option.Text = "晋级参数";
            // 
            // textBox_Second
            // 
            this.textBox_Second.Location = new System.Drawing.Point(244, 64);
            this.textBox_Second.Name = "textBox_Second";
            this.textBox_Second.Size = new System.Drawing.Size(49, 21);
            this.textBox_Second.TabIndex = 7;
            this.textBox_Second.Text = "q";
            this.textBox_Second.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_First
            // 
            this.textBox_First.Location = new System.Drawing.Point(244, 28);
            this.textBox_First.Name = "textBox_First";
            this.textBox_First.Size = new System.Drawing.Size(49, 21);
            this.textBox_First.TabIndex = 3;
            this.textBox_First.Text = "Q";
            this.textBox_First.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // num_Second
            // 
            this.num_Second.Location = new System.Drawing.Point(72, 64);
            this.num_Second.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.num_Second.Name = "num_Second";
            this.num_Second.Size = new System.Drawing.Size(62, 21);
            this.num_Second.TabIndex = 5;
            this.num_Second.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_Second.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label_SecondCount
            // 
            this.label_SecondCount.AutoSize = true;
            this.label_SecondCount.Location = new System.Drawing.Point(13, 68);
            this.label_SecondCount.Name = "label_SecondCount";
            this.label_SecondCount.Size = new System.Drawing.Size(53, 12);
            this.label_SecondCount.TabIndex = 4;
            this.label_SecondCount.Text = "次选人数";
            // 
            // label_SecondFlag
            // 
            this.label_SecondFlag.AutoSize = true;
            this.label_SecondFlag.Location = new System.Drawing.Point(185, 68);
            this.label_SecondFlag.Name = "label_SecondFlag";
            this.label_SecondFlag.Size = new System.Drawing.Size(53, 12);
            this.label_SecondFlag.TabIndex = 6;
            this.label_SecondFlag.Text = "次选标志";
            // 
            // CompetitorPromotionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(346, 273);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Clear);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.groupBox_Second);
            this.Controls.Add(this.groupBox_Option);
            this.Controls.Add(this.groupBox_First);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompetitorPromotionForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自动晋级";
            this.groupBox_First.ResumeLayout(false);
            this.groupBox_First.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_First)).EndInit();
            this.groupBox_Second.ResumeLayout(false);
            this.groupBox_Second.PerformLayout();
            this.groupBox_Option.ResumeLayout(false);
            this.groupBox_Option.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_Second)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Construct

        public CompetitorAutoPromotionForm()
        {
            InitializeComponent();
        }
        public CompetitorAutoPromotionForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// 首选人数
        /// </summary>
        protected int FirstCount
        {
            get
            {
                // Value is a decimal that the designer holds between Minimum 1 and Maximum 99,
                // with a default of 6, so the cast always yields a count of at least one.
                return (int)num_First.Value;
            }
        }

        /// <summary>
        /// 次选人数
        /// </summary>
        protected int SecondCount
        {
            get
            {
                // num_Second sets no Minimum, so it keeps the control's default of 0; a value of 0
                // makes the second pass mark no one. Its default value is 2.
                return (int)num_Second.Value;
            }
        }

        /// <summary>
        /// 浏览列表
        /// </summary>
        protected FrameGridView Grid
        {
            get
            {
                // Reads the grid of the frame's work form; the as cast gives null for any other
                // form type, so this works only when that form is a BrowseForm.
                return (DataSetFrame.WorkForm as BrowseForm).Grid;
            }
        }

        /// <summary>
        /// 清除晋级标志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Clear_Click(object sender, EventArgs e)
        {
            // Clearing walks the grid rows, not the local table, so only the rows the grid holds
            // get a null mark.
            for (int i = 0; i < Grid.Rows.Count; i++)
            {
                (DataSetFrame as CompetitorFrame).Promotioning(Grid.Rows[i].Cells[GameGatherIntf.Competitor.ID.FieldName].Value, null);
            }
        }

        /// <summary>
        /// 处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Only rows that carry no promotion mark yet are candidates in both passes.
            string fixFilter = GameGatherIntf.Competitor.Promotion.FieldName + " is null ";
            string sort = "";
            // radio_First1 sorts by group rank first and then overall rank; radio_First2 does the
            // reverse.
            if (radio_First1.Checked)
                sort = GameGatherIntf.Competitor.GroupRankOrder.FieldName + " , " + GameGatherIntf.Competitor.RankOrder.FieldName;
            else
                sort = GameGatherIntf.Competitor.RankOrder.FieldName + " , " + GameGatherIntf.Competitor.GroupRankOrder.FieldName;

            // With 10 unmarked rows and FirstCount 6, the loop below marks rows 0 to 5; with only
            // 4 rows, all 4 are marked.
            DataRow[] rows = DataSetFrame.LocalDataSet.Tables[0].Select(fixFilter, sort);
            for (int i = 0; i < rows.Length; i++)
            {
                if (i < FirstCount)
                    (DataSetFrame as CompetitorFrame).Promotioning(rows[i][GameGatherIntf.Competitor.ID.FieldName], textBox_First.Text);
            }

            // The mapping is mirrored from the first group: radio_Second1 sorts by overall rank
            // first and radio_Second2 by group rank first, matching their captions.
            if (radio_Second1.Checked)
                sort = GameGatherIntf.Competitor.RankOrder.FieldName + " , " + GameGatherIntf.Competitor.GroupRankOrder.FieldName;
            else
                sort = GameGatherIntf.Competitor.GroupRankOrder.FieldName + " , " + GameGatherIntf.Competitor.RankOrder.FieldName;

            // Rows are selected again with the same null filter instead of reusing the first
            // array, so the second pass reads the table after the first pass's Promotioning calls.
            rows = DataSetFrame.LocalDataSet.Tables[0].Select(fixFilter, sort);
            for (int i = 0; i < rows.Length; i++)
            {
                if (i < SecondCount)
                    (DataSetFrame as CompetitorFrame).Promotioning(rows[i][GameGatherIntf.Competitor.ID.FieldName], textBox_Second.Text);
            }

            Close();
        }

    }
}
