/*
 * Adds a registration-state drop-down to the browse form's condition panel. The frame reads the
 * selected state through two callbacks, the frame's GetValueEvent and the EntryStatChildFrame's
 * OnGetDataState. The list is filled from DataFlowState2.GetNameList, and the selected index is
 * cast straight to DataFlowState2.DataType, so names must be listed in enum order from zero.
 */
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Framework;
using System;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 运动员注册信息统计
    /// </summary>
    public class EntryStatBrowseForm : Synelix.Framework.Win.BrowseForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_State = new System.Windows.Forms.ComboBox();
            this.label_State = new System.Windows.Forms.Label();
            this.Panel.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Location = new System.Drawing.Point(0, 380);
            this.Panel.Size = new System.Drawing.Size(851, 95);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.label_State);
            this.Panel_Condition.Controls.Add(this.comboBox_State);
            this.Panel_Condition.Location = new System.Drawing.Point(0, 25);
            this.Panel_Condition.Size = new System.Drawing.Size(851, 45);
            // 
            // comboBox_State
            // 
            this.comboBox_State.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_State.FormattingEnabled = true;
            this.comboBox_State.Location = new System.Drawing.Point(81, 12);
            this.comboBox_State.Name = "comboBox_State";
            this.comboBox_State.Size = new System.Drawing.Size(142, 20);
            this.comboBox_State.TabIndex = 9;
            // 
            // label_State
            // 
            this.label_State.AutoSize = true;
            this.label_State.Location = new System.Drawing.Point(22, 16);
            this.label_State.Name = "label_State";
            this.label_State.Size = new System.Drawing.Size(53, 12);
            this.label_State.TabIndex = 14;
            this.label_State.Text = "注册状态";
            // 
            // EntryStatBrowseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(851, 475);
            this.Name = "EntryStatBrowseForm";
            this.Text = "运动员";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public ComboBox comboBox_State;
        public System.Windows.Forms.Label label_State;

        public EntryStatBrowseForm()
        {
            InitializeComponent();
        }

        public EntryStatBrowseForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();

            // Throws a NullReferenceException on the next line if the frame is not an
            // EntryStatChildFrame.
            frame.GetValueEvent = new GetValueEventHandler(GetCondition);
            (frame as GameEntry.Business.EntryStatChildFrame).OnGetDataState = new GetIntegerValueEventHandler(OnGetDataState);

            LoadStateList();
        }

        private void LoadStateList()
        {
            string[] names = DataFlowState2.GetNameList();
            for (int i = 0; i < names.Length; i++)
            {
                this.comboBox_State.Items.Add(names[i]);
            }
            // Selects the sixth name by default. This throws ArgumentOutOfRangeException if
            // GetNameList returns fewer than six names.
            this.comboBox_State.SelectedIndex = 5;
        }

        private object GetCondition(object sender, EventArgs e)
        {
            return (int)DataState;
        }

        private int OnGetDataState(object sender, IntegerEventArgs e)
        {
            return (int)DataState;
        }

        /// <summary>
        /// With nothing selected, the index is -1, which is cast as is.
        /// </summary>
        protected DataFlowState2.DataType DataState
        {
            get
            {
                return (DataFlowState2.DataType)this.comboBox_State.SelectedIndex;
            }
        }
    }

}
