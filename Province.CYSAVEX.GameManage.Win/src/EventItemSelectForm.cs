/*
 * Picks sport items from a list filtered by gender and match type, and returns a starting order
 * number to the caller. The constructor hooks GetCondition into the DataSetFrame and fills both
 * drop-downs under Lock, so the SelectedIndex assignments made while loading do not trigger a
 * refill. After that, any change to a filter check box or drop-down reaches
 * Condition_CheckedChanged, which refills the data set. The frame gets its filter text from
 * GetCondition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;

using Game.Foundation.Database;
using static Game.Foundation.Database.FoundationIntf;

using static Province.CYSAVEX.GameManage.Database.GameManageIntf;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// EventItemSelectForm 的摘要说明。
    /// </summary>
    public class EventItemSelectForm : Synelix.Framework.Win.SelectForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label_Order;
        private System.Windows.Forms.NumericUpDown num_Order;
        private System.Windows.Forms.ComboBox comboBox_GameMatchType;
        private System.Windows.Forms.ComboBox comboBox_SportItemGender;
        private System.Windows.Forms.CheckBox checkBox_GameMatchType;
        private System.Windows.Forms.CheckBox checkBox_SportItemGender;

        /// <summary>
        /// 清理所有正在使用的资源。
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

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Order = new System.Windows.Forms.Label();
            this.num_Order = new System.Windows.Forms.NumericUpDown();
            this.comboBox_SportItemGender = new System.Windows.Forms.ComboBox();
            this.comboBox_GameMatchType = new System.Windows.Forms.ComboBox();
            this.checkBox_SportItemGender = new System.Windows.Forms.CheckBox();
            this.checkBox_GameMatchType = new System.Windows.Forms.CheckBox();
            this.Pages.SuspendLayout();
            this.Page1.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_Order)).BeginInit();
            this.SuspendLayout();
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(614, 419);
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(606, 393);
            // 
            // Button_Close
            // 
            this.Button_Close.Location = new System.Drawing.Point(544, 431);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.AutoScroll = true;
            this.Panel_Condition.Controls.Add(this.checkBox_GameMatchType);
            this.Panel_Condition.Controls.Add(this.checkBox_SportItemGender);
            this.Panel_Condition.Controls.Add(this.comboBox_GameMatchType);
            this.Panel_Condition.Controls.Add(this.comboBox_SportItemGender);
            this.Panel_Condition.Controls.Add(this.num_Order);
            this.Panel_Condition.Controls.Add(this.label_Order);
            this.Panel_Condition.Location = new System.Drawing.Point(3, 354);
            this.Panel_Condition.Size = new System.Drawing.Size(600, 36);
            // 
            // Button_Selected
            // 
            this.Button_Selected.Location = new System.Drawing.Point(463, 431);
            // 
            // label_Order
            // 
            this.label_Order.AutoSize = true;
            this.label_Order.Location = new System.Drawing.Point(15, 13);
            this.label_Order.Name = "label_Order";
            this.label_Order.Size = new System.Drawing.Size(53, 12);
            this.label_Order.TabIndex = 0;
            this.label_Order.Text = "起始序号";
            // 
            // num_Order
            // 
            this.num_Order.Location = new System.Drawing.Point(74, 9);
            this.num_Order.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_Order.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_Order.Name = "num_Order";
            this.num_Order.Size = new System.Drawing.Size(73, 21);
            this.num_Order.TabIndex = 1;
            this.num_Order.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // comboBox_SportItemGender
            // 
            this.comboBox_SportItemGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SportItemGender.FormattingEnabled = true;
            this.comboBox_SportItemGender.Location = new System.Drawing.Point(248, 9);
            this.comboBox_SportItemGender.Name = "comboBox_SportItemGender";
            this.comboBox_SportItemGender.Size = new System.Drawing.Size(80, 20);
            this.comboBox_SportItemGender.TabIndex = 3;
            this.comboBox_SportItemGender.SelectedIndexChanged += new System.EventHandler(this.Condition_CheckedChanged);
            // 
            // comboBox_GameMatchType
            // 
            this.comboBox_GameMatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GameMatchType.FormattingEnabled = true;
            this.comboBox_GameMatchType.Location = new System.Drawing.Point(452, 9);
            this.comboBox_GameMatchType.Name = "comboBox_GameMatchType";
            this.comboBox_GameMatchType.Size = new System.Drawing.Size(135, 20);
            this.comboBox_GameMatchType.TabIndex = 5;
            this.comboBox_GameMatchType.SelectedIndexChanged += new System.EventHandler(this.Condition_CheckedChanged);
            // 
            // checkBox_SportItemGender
            // 
            this.checkBox_SportItemGender.AutoSize = true;
            this.checkBox_SportItemGender.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_SportItemGender.Location = new System.Drawing.Point(170, 11);
            this.checkBox_SportItemGender.Name = "checkBox_SportItemGender";
            this.checkBox_SportItemGender.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SportItemGender.TabIndex = 2;
            this.checkBox_SportItemGender.Text = "项目属性";
            this.checkBox_SportItemGender.UseVisualStyleBackColor = true;
            this.checkBox_SportItemGender.CheckedChanged += new System.EventHandler(this.Condition_CheckedChanged);
            // 
            // checkBox_GameMatchType
            // 
            this.checkBox_GameMatchType.AutoSize = true;
            this.checkBox_GameMatchType.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_GameMatchType.Location = new System.Drawing.Point(374, 11);
            this.checkBox_GameMatchType.Name = "checkBox_GameMatchType";
            this.checkBox_GameMatchType.Size = new System.Drawing.Size(72, 16);
            this.checkBox_GameMatchType.TabIndex = 4;
            this.checkBox_GameMatchType.Text = "项目类型";
            this.checkBox_GameMatchType.UseVisualStyleBackColor = true;
            this.checkBox_GameMatchType.CheckedChanged += new System.EventHandler(this.Condition_CheckedChanged);
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(626, 466);
            this.Name = "EventItemSelectForm";
            this.Pages.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_Order)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public EventItemSelectForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        public EventItemSelectForm(BSFrame frame)
            : base(frame)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            this.DataSetFrame.GetValueEvent = new GetValueEventHandler(GetCondition);

            // Setting SelectedIndex in the loaders raises SelectedIndexChanged. The lock makes
            // Condition_CheckedChanged skip FillDataSet until Unlock runs in the finally block.
            Lock();
            try
            {
                // 加载条件列表
                LoadSportItemGenderList();
                LoadGameMatchTypeList();
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// 项目属性列表
        /// </summary>
        private void LoadSportItemGenderList()
        {
            string[] items = SportItemGender.GetNameList();
            for (int i = 0; i < items.Length; i++)
            {
                this.comboBox_SportItemGender.Items.Add(items[i]);
            }
            // The name list must hold at least one entry, since selecting index 0 on an empty
            // ComboBox throws.
            this.comboBox_SportItemGender.SelectedIndex = 0;
        }

        /// <summary>
        /// 项目类型列表
        /// </summary>
        private void LoadGameMatchTypeList()
        {
            string[] items = GameMatchType.GetNameList();
            for (int i = 0; i < items.Length; i++)
            {
                this.comboBox_GameMatchType.Items.Add(items[i]);
            }
            // The same rule applies here: GameMatchType.GetNameList must return at least one name
            // for index 0 to be selectable.
            this.comboBox_GameMatchType.SelectedIndex = 0;
        }

        protected override object[] GetOutParams()
        {
            // The designer limits num_Order to 1–1000 with a default of 1, and its value becomes
            // the only out parameter, as an int.
            return new object[] { (int)this.num_Order.Value };
        }

        private object GetCondition(object sender, ValueEventArgs e)
        {
            string condition = "";
            // The drop-down position itself is the compared value, so the order of names from
            // GetNameList must match the stored codes. With the second gender and first match type
            // picked and both boxes checked, the result is " and <gender field> = 1 and <match
            // type field> = 0". With neither box checked it is an empty string.
            if (this.checkBox_SportItemGender.Checked) condition = condition + " and " + SportItem.Gender.FieldName + " = " + this.comboBox_SportItemGender.SelectedIndex;
            if (this.checkBox_GameMatchType.Checked) condition = condition + " and " + SportItem.MatchType.FieldName + " = " + this.comboBox_GameMatchType.SelectedIndex;
            return condition;
        }

        private void Condition_CheckedChanged(object sender, EventArgs e)
        {
            // Both check boxes and both drop-downs share this handler, so any filter change
            // refills at once, except while the constructor holds the lock.
            if (!Locked) this.DataFrame.FillDataSet();
        }
    }
}
