/*
 * Lets the user promote the rows checked in the browse form's grid. The constructor shows how many
 * rows are checked and enables the process button only when there is at least one. The click
 * handler calls the promotion routine once per checked competitor ID with the flag typed in the
 * text box, then reloads the frame's data set and closes.
 */
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using Province.CYSAVEX.Gather.Database;
using Synelix.Framework.Win;
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.VRS.Forms
{
    /// <summary>
    /// 选手手工晋级窗口。
    /// </summary>
    public class CompetitorManualPromotionForm : Synelix.Framework.Win.WorkForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown num_Selected;
        private System.Windows.Forms.Label label_Flag;
        private System.Windows.Forms.GroupBox groupBox_Option;
        private System.Windows.Forms.TextBox textBox_Flag;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Button button_Ok;
        private System.Windows.Forms.Label label_Selected;

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public CompetitorManualPromotionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public CompetitorManualPromotionForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
            // The designer value of 6 is replaced here, and the checked count must stay within the
            // control's range of 0 to 99999.
            this.num_Selected.Value = Grid.CheckedList.Count;
            this.button_Ok.Enabled = this.num_Selected.Value > 0;
        }
        #endregion

        #region 获取网格
        /// <summary>
        /// 获取网格。
        /// </summary>
        protected FrameGridView Grid
        {
            get
            {
                // The frame's work form must be a BrowseForm; otherwise the as-cast yields null
                // and reading Grid throws NullReferenceException.
                return (DataSetFrame.WorkForm as BrowseForm).Grid;
            }
        }
        #endregion

        #region button_OK_Click
        /// <summary>
        /// 晋级
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            DataGridViewRowList rows = this.Grid.CheckedList;

            for (int i = 0; i < rows.Count; i++)
            {
                // The ID cell's value is turned into text and parsed, so it must hold a whole
                // number; a null or non-numeric cell throws at that row, and rows promoted before
                // it are not undone here.
                int competitorid = Convert.ToInt32(rows[i].Cells[GameGatherIntf.Competitor.ID.FieldName].Value.ToString());
                // Every checked competitor gets the same flag text, which defaults to Q.
                GameGatherIntf.Competitor.Promotioning(Connection, competitorid, this.textBox_Flag.Text);
            }

            if (rows.Count > 0)
            {
                // The data is reloaded only when at least one competitor was passed to the
                // promotion routine.
                this.DataSetFrame.FillDataSet();
            }

            this.Close();
        }
        #endregion

        /// <summary>
        /// 清除使用的所有资源。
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
        /// 初始化窗口控件
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Selected = new System.Windows.Forms.Label();
            this.num_Selected = new System.Windows.Forms.NumericUpDown();
            this.button_Ok = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.label_Flag = new System.Windows.Forms.Label();
            this.groupBox_Option = new System.Windows.Forms.GroupBox();
            this.textBox_Flag = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.num_Selected)).BeginInit();
            this.groupBox_Option.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Selected
            // 
            this.label_Selected.AutoSize = true;
            this.label_Selected.Location = new System.Drawing.Point(13, 32);
            this.label_Selected.Name = "label_Selected";
            this.label_Selected.Size = new System.Drawing.Size(53, 12);
            this.label_Selected.TabIndex = 0;
            this.label_Selected.Text = "选中人数";
            // 
            // num_Selected
            // 
            this.num_Selected.Enabled = false;
            this.num_Selected.Location = new System.Drawing.Point(72, 28);
            this.num_Selected.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.num_Selected.Name = "num_Selected";
            this.num_Selected.Size = new System.Drawing.Size(62, 21);
            this.num_Selected.TabIndex = 1;
            this.num_Selected.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_Selected.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // button_Ok
            // 
            this.button_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Ok.ImageKey = "Write.bmp";
            this.button_Ok.Location = new System.Drawing.Point(169, 93);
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
            this.button_Close.Location = new System.Drawing.Point(251, 93);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 25);
            this.button_Close.TabIndex = 6;
            this.button_Close.Text = "关闭(&C)";
            this.button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // label_Flag
            // 
            this.label_Flag.AutoSize = true;
            this.label_Flag.Location = new System.Drawing.Point(185, 32);
            this.label_Flag.Name = "label_Flag";
            this.label_Flag.Size = new System.Drawing.Size(53, 12);
            this.label_Flag.TabIndex = 2;
            this.label_Flag.Text = "晋级标志";
            // 
            // groupBox_Option
            // 
            this.groupBox_Option.Controls.Add(this.textBox_Flag);
            this.groupBox_Option.Controls.Add(this.num_Selected);
            this.groupBox_Option.Controls.Add(this.label_Selected);
            this.groupBox_Option.Controls.Add(this.label_Flag);
            this.groupBox_Option.Location = new System.Drawing.Point(16, 12);
            this.groupBox_Option.Name = "groupBox_Option";
            this.groupBox_Option.Size = new System.Drawing.Size(312, 67);
            this.groupBox_Option.TabIndex = 0;
            this.groupBox_Option.TabStop = false;
            this.groupBox_Option.Text = "晋级参数";
            // 
            // textBox_Flag
            // 
            this.textBox_Flag.Location = new System.Drawing.Point(244, 28);
            this.textBox_Flag.Name = "textBox_Flag";
            this.textBox_Flag.Size = new System.Drawing.Size(49, 21);
            this.textBox_Flag.TabIndex = 3;
            this.textBox_Flag.Text = "Q";
            this.textBox_Flag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CompetitorManualPromotionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(346, 130);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_Ok);
            this.Controls.Add(this.groupBox_Option);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompetitorManualPromotionForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "手动晋级";
            ((System.ComponentModel.ISupportInitialize)(this.num_Selected)).EndInit();
            this.groupBox_Option.ResumeLayout(false);
            this.groupBox_Option.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
