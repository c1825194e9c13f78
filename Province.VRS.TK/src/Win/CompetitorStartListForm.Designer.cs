using System;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Province.CYSAVEX.Gather.Database;
using Province.CYSAVEX.Gather.Business;
using Province.VRS.TK.Business;

namespace Province.VRS.TK.Win
{
	public class CompetitorStartListForm : EditForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label_Group;
		private System.Windows.Forms.Label label_GroupOrder;
		private System.Windows.Forms.TextBox textBox_GroupOrder;
		private System.Windows.Forms.TextBox textBox_Delegation;
		private System.Windows.Forms.TextBox textBox_Competitor;
		private System.Windows.Forms.Label label_Competitor;
		private System.Windows.Forms.Label label_Delegation;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label_StartRemark;
		private System.Windows.Forms.TextBox textBox_StartRemark;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox textBox_PriorResult;
		private System.Windows.Forms.Label label_PriorResult;
		private System.Windows.Forms.ComboBox comboBox_Group;

		#region Windows 窗体设计器生成的代码

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 设计器生成的方法存根。
		/// </summary>
		private void InitializeComponent()
		{
			this.label_Group = new System.Windows.Forms.Label();
			this.label_GroupOrder = new System.Windows.Forms.Label();
			this.textBox_GroupOrder = new System.Windows.Forms.TextBox();
			this.label_Delegation = new System.Windows.Forms.Label();
			this.label_Competitor = new System.Windows.Forms.Label();
			this.textBox_Competitor = new System.Windows.Forms.TextBox();
			this.textBox_Delegation = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label_StartRemark = new System.Windows.Forms.Label();
			this.textBox_StartRemark = new System.Windows.Forms.TextBox();
			this.textBox_PriorResult = new System.Windows.Forms.TextBox();
			this.label_PriorResult = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.comboBox_Group = new System.Windows.Forms.ComboBox();
			this.Page1.SuspendLayout();
			this.Pages.SuspendLayout();
			this.EditPanel.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Page1
			// 
			this.Page1.Size = new System.Drawing.Size(473, 240);
			// 
			// Pages
			// 
			this.Pages.Size = new System.Drawing.Size(481, 266);
			// 
			// Bottom
			// 
			this.BottomPanel.Location = new System.Drawing.Point(3, 211);
			this.BottomPanel.Size = new System.Drawing.Size(467, 26);
			// 
			// Button_Close
			// 
			this.Button_Close.Location = new System.Drawing.Point(412, 283);
			// 
			// EditPanel
			// 
			this.EditPanel.Controls.Add(this.groupBox1);
			this.EditPanel.Controls.Add(this.groupBox3);
			this.EditPanel.Size = new System.Drawing.Size(467, 208);
			this.EditPanel.TabIndex = 0;
			// label_Group
			// 
			this.label_Group.AutoSize = true;
			this.label_Group.Location = new System.Drawing.Point(34, 24);
			this.label_Group.Name = "label_Group";
			this.label_Group.Size = new System.Drawing.Size(29, 12);
			this.label_Group.TabIndex = 0;
			this.label_Group.Text = "组别";
			// 
			// label_GroupOrder
			// 
			this.label_GroupOrder.AutoSize = true;
			this.label_GroupOrder.Location = new System.Drawing.Point(299, 24);
			this.label_GroupOrder.Name = "label_GroupOrder";
			this.label_GroupOrder.Size = new System.Drawing.Size(29, 12);
			this.label_GroupOrder.TabIndex = 2;
			this.label_GroupOrder.Text = "道次";
			// 
			// textBox_GroupOrder
			// 
			this.textBox_GroupOrder.Location = new System.Drawing.Point(334, 20);
			this.textBox_GroupOrder.Name = "textBox_GroupOrder";
			this.textBox_GroupOrder.Size = new System.Drawing.Size(76, 21);
			this.textBox_GroupOrder.TabIndex = 3;
			// 
			// label_Delegation
			// 
			this.label_Delegation.AutoSize = true;
			this.label_Delegation.Location = new System.Drawing.Point(22, 30);
			this.label_Delegation.Name = "label_Delegation";
			this.label_Delegation.Size = new System.Drawing.Size(41, 12);
			this.label_Delegation.TabIndex = 0;
			this.label_Delegation.Text = "代表团";
			// 
			// label_Competitor
			// 
			this.label_Competitor.AutoSize = true;
			this.label_Competitor.Location = new System.Drawing.Point(22, 62);
			this.label_Competitor.Name = "label_Competitor";
			this.label_Competitor.Size = new System.Drawing.Size(41, 12);
			this.label_Competitor.TabIndex = 2;
			this.label_Competitor.Text = "参赛者";
			// 
			// textBox_Competitor
			// 
			this.textBox_Competitor.Location = new System.Drawing.Point(69, 58);
			this.textBox_Competitor.Name = "textBox_Competitor";
			this.textBox_Competitor.ReadOnly = true;
			this.textBox_Competitor.Size = new System.Drawing.Size(341, 21);
			this.textBox_Competitor.TabIndex = 3;
			// 
			// textBox_Delegation
			// 
			this.textBox_Delegation.Location = new System.Drawing.Point(69, 26);
			this.textBox_Delegation.Name = "textBox_Delegation";
			this.textBox_Delegation.ReadOnly = true;
			this.textBox_Delegation.Size = new System.Drawing.Size(76, 21);
			this.textBox_Delegation.TabIndex = 1;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.textBox_Delegation);
			this.groupBox3.Controls.Add(this.label_Delegation);
			this.groupBox3.Controls.Add(this.label_Competitor);
			this.groupBox3.Controls.Add(this.textBox_Competitor);
			this.groupBox3.Location = new System.Drawing.Point(17, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(432, 91);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "参赛者";
			// 
			// label_StartRemark
			// 
			this.label_StartRemark.AutoSize = true;
			this.label_StartRemark.Location = new System.Drawing.Point(299, 64);
			this.label_StartRemark.Name = "label_StartRemark";
			this.label_StartRemark.Size = new System.Drawing.Size(29, 12);
			this.label_StartRemark.TabIndex = 6;
			this.label_StartRemark.Text = "备注";
			// 
			// textBox_StartRemark
			// 
			this.textBox_StartRemark.Location = new System.Drawing.Point(334, 60);
			this.textBox_StartRemark.Name = "textBox_StartRemark";
			this.textBox_StartRemark.Size = new System.Drawing.Size(76, 21);
			this.textBox_StartRemark.TabIndex = 7;
			// 
			// textBox_PriorResult
			// 
			this.textBox_PriorResult.Location = new System.Drawing.Point(69, 56);
			this.textBox_PriorResult.Name = "textBox_PriorResult";
			this.textBox_PriorResult.Size = new System.Drawing.Size(76, 21);
			this.textBox_PriorResult.TabIndex = 5;
			// 
			// label_PriorResult
			// 
			this.label_PriorResult.AutoSize = true;
			this.label_PriorResult.Location = new System.Drawing.Point(10, 60);
			this.label_PriorResult.Name = "label_PriorResult";
			this.label_PriorResult.Size = new System.Drawing.Size(53, 12);
			this.label_PriorResult.TabIndex = 4;
			this.label_PriorResult.Text = "资格成绩";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.comboBox_Group);
			this.groupBox1.Controls.Add(this.label_Group);
			this.groupBox1.Controls.Add(this.textBox_GroupOrder);
			this.groupBox1.Controls.Add(this.textBox_StartRemark);
			this.groupBox1.Controls.Add(this.label_StartRemark);
			this.groupBox1.Controls.Add(this.textBox_PriorResult);
			this.groupBox1.Controls.Add(this.label_PriorResult);
			this.groupBox1.Controls.Add(this.label_GroupOrder);
			this.groupBox1.Location = new System.Drawing.Point(17, 105);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(432, 91);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "秩序单";
			// 
			// comboBox_Group
			// 
			this.comboBox_Group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Group.FormattingEnabled = true;
			this.comboBox_Group.Location = new System.Drawing.Point(69, 20);
			this.comboBox_Group.Name = "comboBox_Group";
			this.comboBox_Group.Size = new System.Drawing.Size(75, 20);
			this.comboBox_Group.TabIndex = 1;
			// 
			// CompetitorStartListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(495, 320);
			this.KeyPreview = true;
			this.Name = "CompetitorStartListForm";
			this.Text = "秩序单录入";
			this.Page1.ResumeLayout(false);
			this.Pages.ResumeLayout(false);
			this.EditPanel.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		public CompetitorStartListForm()
		{
			InitializeComponent();
		}

		public CompetitorStartListForm(BSDataSetFrame frame)
			: base(frame)
		{
			InitializeComponent();
			LoadGroupList();
			textBox_StartRemark.MaxLength = GameGatherIntf.Competitor.StartRemark.FieldWidth;
		}

        private void LoadGroupList()
        {
            MatchGroupFrame groupFrame = this.MatchGroupFrame;
            if ((groupFrame as MatchGroupFrame).LocalDataSet.Tables.Count == 0)
                groupFrame.FillDataSet();
            //加载下拉列表框
            comboBox_Group.DataSource = groupFrame.LocalDataSet.Tables[0];
            comboBox_Group.DisplayMember = GameGatherIntf.MatchGroup.Order.FieldName;
            comboBox_Group.ValueMember = GameGatherIntf.MatchGroup.ID.FieldName;
        }

        /// <summary>
        /// 对改窗口进行数据绑定
        /// </summary>
		protected override void DoShowData()
		{
			base.DoShowData();

            Delegation = Grid.CurrentRow.Cells[GameGatherIntf.Competitor.DelegationName.FieldName].Value.ToString();
            Competitor = Grid.CurrentRow.Cells[GameGatherIntf.Competitor.Name.FieldName].Value.ToString();
            Group = Convert.ToInt32(Grid.CurrentRow.Cells[GameGatherIntf.Competitor.Group.FieldName].Value.ToString());
            GroupOrder = Convert.ToInt32(Grid.CurrentRow.Cells[GameGatherIntf.Competitor.GroupOrder.FieldName].Value.ToString());
            PriorResult = Grid.CurrentRow.Cells[GameGatherIntf.Competitor.PriorResult.FieldName].Value.ToString();
            StartRemark = Grid.CurrentRow.Cells[GameGatherIntf.Competitor.StartRemark.FieldName].Value.ToString();

		}

        /// <summary>
        /// 校验并保存秩序单数据
        /// </summary>
		protected override void DoUpdateData()
		{
            if (comboBox_Group.SelectedIndex < 0)
                throw new Exception("未选择组别！");
			TKCompetitorFrame competitorFrame = DataFrame as TKCompetitorFrame;
			competitorFrame.Input_StartList
				(
				this.CompetitorID,
				Group, GroupOrder, PriorResult, StartRemark
				);
		}

        /// <summary>
        /// 显示页面的头
        /// </summary>
		protected override void DoShowFormText()
		{
			this.Page1.Text = "秩序单数据";
		}

		#region 属性

		/// <summary>
		/// 代表团
		/// </summary>
		protected string Delegation
		{
			get { return this.textBox_Delegation.Text; }
			set { this.textBox_Delegation.Text = value; }
		}
		
		/// <summary>
		/// 参赛者
		/// </summary>
		protected string Competitor
		{
			get { return this.textBox_Competitor.Text; }
			set { this.textBox_Competitor.Text = value; }
		}

		/// <summary>
		/// 组别
		/// </summary>
		protected int Group
		{
			get { return this.comboBox_Group.SelectedIndex + 1; }
            set { this.comboBox_Group.SelectedIndex = value - 1; }
		}
		
		/// <summary>
		/// 道次
		/// </summary>
		protected int GroupOrder
		{
            get { return Synelix.Enterprise.ConvertTool.TryToInt32(this.textBox_GroupOrder.Text, 0); }
			set { this.textBox_GroupOrder.Text = value.ToString(); }
		}

		/// <summary>
		/// 资格成绩
		/// </summary>
		protected string PriorResult
		{
			get { return this.textBox_PriorResult.Text; }
			set { this.textBox_PriorResult.Text = value; }
		}
		
		/// <summary>
		/// 备注
		/// </summary>
		protected string StartRemark
		{
			get { return this.textBox_StartRemark.Text; }
			set { this.textBox_StartRemark.Text = value; }
		}
		
		protected int CompetitorID
		{
			get { return int.Parse(Grid.CurrentRow.Cells[GameGatherIntf.Competitor.ID.FieldName].Value.ToString()); }
		}
		
		protected CompetitorFrame CompetitorFrame { get { return this.DataFrame as CompetitorFrame; } }
		
		protected MatchGroupFrame MatchGroupFrame { get { return CompetitorFrame.MatchGroup; } }
		
		#endregion
	}
}
