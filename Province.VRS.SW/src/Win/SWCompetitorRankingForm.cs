/*
 * Edits one competitor's result for the row currently selected in the base form's grid. DoShowData
 * copies that row's cells into the text boxes through the protected properties, and DoUpdateData
 * sends those property values, with the row's ID, to SWCompetitorFrame.Input_Ranking. For Point
 * and Total match types the result box holds the Total column; for other types it holds the Result
 * column, and the label changes to match. Keyboard handlers add shortcuts: Ctrl+1/2/3 fill the
 * remark, Enter saves and moves on, and Space can stand for another character.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Synelix.Framework;
using Synelix.Database;
using Synelix.Framework.Win;
using Synelix.Enterprise;

using Game.Foundation.Database;
using Province.CYSAVEX.Gather.Business;
using Province.CYSAVEX.GameManage.Database;

using Province.VRS.SW.Database;
using Province.VRS.SW.Business;

namespace Province.VRS.SW.Win
{
	/// <summary>
	/// 成绩录入窗口类.
	/// </summary>
	public class SWCompetitorRankingForm : EditForm
	{
		#region 构造与析构
		/// <summary>
		/// 成绩录入窗口构造函数.
		/// </summary>
		public SWCompetitorRankingForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 成绩录入窗口构造函数.
		/// </summary>
		/// <param name="frame">交互类.</param>
		public SWCompetitorRankingForm(BSDataSetFrame frame) : base(frame)
		{
			InitializeComponent();

			// Limits typed text to the database column widths, so the saved Result and Remark fit
			// their fields.
			textBox_Result.MaxLength = VRS_SW_Intf.SWCompetitor.Result.FieldWidth;
			textBox_Remark.MaxLength = VRS_SW_Intf.SWCompetitor.Remark.FieldWidth;
		}
		#endregion

		#region 状态初始化
		//_________________________________________________________________________
		//前2个方法必须实现, 后面2个方法需要时实现.
		//当然, 需要时你还可是定义不同OperationMode下的控件状态.
		//如果你需要特别个性化的状态设置, 则可重载SetState方法.
		//_________________________________________________________________________

		/// <summary>
		/// 显示控件信息.
		/// </summary>
		protected override void DoShowData()
		{
			base.DoShowData();

			Delegation = base.Grid.CurrentRow.Cells[VRS_SW_Intf.SWCompetitor.DelegationName.FieldName].Value.ToString();
			Competitor = base.Grid.CurrentRow.Cells[VRS_SW_Intf.SWCompetitor.Name.FieldName].Value.ToString();
			// Rank takes the raw cell object so a null value clears the box. Setting it fires
			// textBox_Rank_TextChanged, which can overwrite RankOrder, so RankOrder must be
			// assigned after it for the row's stored order to win.
			Rank = base.Grid.CurrentRow.Cells[VRS_SW_Intf.SWCompetitor.Rank.FieldName].Value;
			RankOrder = ConvertTool.TryToInt32(base.Grid.CurrentRow.Cells[VRS_SW_Intf.SWCompetitor.RankOrder.FieldName].Value.ToString(), 0);

			//是否积分赛.
			if(CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.Point || CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.Total)
			{
				Result = base.Grid.CurrentRow.Cells[VRS_SW_Intf.SWCompetitor.Total.FieldName].Value.ToString();
			}
			else
			{
				Result = base.Grid.CurrentRow.Cells[VRS_SW_Intf.SWCompetitor.Result.FieldName].Value.ToString();
			}
			Remark = base.Grid.CurrentRow.Cells[VRS_SW_Intf.SWCompetitor.Remark.FieldName].Value.ToString();

			// Selects the whole result so that typing replaces the old value.
			textBox_Result.SelectAll();
		}

		/// <summary>
		/// 修改数据.
		/// </summary>
		protected override void DoUpdateData()
		{
			(base.DataFrame as SWCompetitorFrame).Input_Ranking(CompetitorID, Result, Rank, RankOrder, Remark);
		}
		#endregion
		#region 初始化相关选项
		#endregion
		#region 查看权限设置
		//ShowControlsState==字段访问设置
		//而且,所有参数都只针对当前选中记录.

		/// <summary>
		/// 设置控件状态.
		/// </summary>
		protected override void DoShowControlsState()
		{
			base.DoShowControlsState();

			//是否积分赛.
			if(CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.Point || CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.Total)
			{
				// Keeps the label in step with the column DoShowData chose for the result box.
				label_Result.Text = "积分/名次/排名";
			}
			else
			{
				label_Result.Text = "成绩/名次/排名";
			}
		}
		#endregion
		#region 界面属性
		/// <summary>
		/// 代表团.
		/// </summary>
		protected string Delegation
		{
			get
			{
				return textBox_Delegation.Text;
			}
			set
			{
				textBox_Delegation.Text = value;
			}
		}

		/// <summary>
		/// 参赛者.
		/// </summary>
		protected string Competitor
		{
			get
			{
				return textBox_Competitor.Text;
			}
			set
			{
				textBox_Competitor.Text = value;
			}
		}

		/// <summary>
		/// 名次.
		/// </summary>
		protected object Rank
		{
			get
			{
				// Always returns a boxed int; text that is not a number gives the fallback 0.
				return ConvertTool.TryToInt32(textBox_Rank.Text, 0);
			}
			set
			{
				// A null value clears the box, because null has no ToString to call.
				if(Object.ReferenceEquals(value, null))
				{
					textBox_Rank.Text = "";
					return;
				}

				textBox_Rank.Text = value.ToString();
			}
		}

		/// <summary>
		/// 排名.
		/// </summary>
		protected int RankOrder
		{
			get
			{
				return ConvertTool.TryToInt32(textBox_RankOrder.Text, 0);
			}
			set
			{
				textBox_RankOrder.Text = value.ToString();
			}
		}

		/// <summary>
		/// 成绩.
		/// </summary>
		protected string Result
		{
			get
			{
				return textBox_Result.Text;
			}
			set
			{
				textBox_Result.Text = value;
			}
		}

		/// <summary>
		/// 备注.
		/// </summary>
		protected string Remark
		{
			get
			{
				return textBox_Remark.Text;
			}
			set
			{
				textBox_Remark.Text = value;
			}
		}

		/// <summary>
		/// 参赛者ID.
		/// </summary>
		protected int CompetitorID
		{
			get
			{
				// In Insert mode no grid row exists yet, so the ID is 0. Otherwise int.Parse has
				// no fallback, so the ID cell must hold an integer.
				if(this.OperationMode == DataOperatorType.DataType.Insert)
				{
					return 0;
				}
				else
				{
					return int.Parse(base.Grid.CurrentRow.Cells[VRS_SW_Intf.SWCompetitor.ID.FieldName].Value.ToString());
				}
			}
		}

		/// <summary>
		/// 参赛者业务逻辑类.
		/// </summary>
		protected CompetitorFrame CompetitorFrame
		{
			get
			{
				// The as-cast gives null for any other frame type. DoShowData and
				// DoShowControlsState read SportItemInfo through this property, so the form needs
				// a CompetitorFrame.
				return base.DataSetFrame as CompetitorFrame;
			}
		}
		#endregion
		#region 控件事件
		//___________________________________________________________________________________________

		private void textBox_Rank_TextChanged(object sender, EventArgs e)
		{
			// While base.Locked is set, rank edits leave RankOrder alone.
			if(base.Locked) return;
			// RankOrder mirrors the typed rank. For example, typing "3" sets the rank order box to
			// "3", and "a" sets it to 0.
			RankOrder = ConvertTool.TryToInt32(Rank, 0);
		}

		private void SWCompetitorRankingForm_KeyUp(object sender, KeyEventArgs e)
		{	
			// The modifier must be exactly Ctrl, so Ctrl+Shift+1 does nothing. KeyPreview lets
			// these keys work while a text box has focus.
			if(Control.ModifierKeys == Keys.Control)
			{				
				switch(e.KeyValue)
				{
					// Each shortcut fills Remark only while its check box is ticked.
					case (int)Keys.D1:			//DNS.
						if(checkBox_DNS.Checked) textBox_Remark.Text = "DNS";
						break;
					case (int)Keys.D2:			//DNF.
						if(checkBox_DNF.Checked) textBox_Remark.Text = "DNF";
						break;
					case (int)Keys.D3:			//DQ.
						if(checkBox_DQ.Checked) textBox_Remark.Text = "DQ";
						break;
				}
			}
			else if(Control.ModifierKeys == Keys.None)
			{
				switch(e.KeyCode)
				{
					case Keys.Enter:			//Enter.
						{
							// Save runs before Next, so the current entries are stored before the
							// grid moves to the following row.
							if(checkBox_Enter.Checked)
							{
								btnSave_Click(this.Button_Save, null);
								btnNext_Click(this.Button_Next, null);
							}
						}
						break;
					default:
						break;
				}
			}
		}

		private void SWCompetitorRankingForm_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Replaces a typed space with the first character of textBox_Space (":" by default),
			// so "1 23.45" is entered as "1:23.45". If that box is empty or holds only spaces, the
			// space stays.
			if(checkBox_Space.Checked)
			{
				if(e.KeyChar == (char)Keys.Space)
				{
					if(textBox_Space.Text.Trim().Length > 0)
						e.KeyChar = textBox_Space.Text[0];
				}
			}
		}
		#endregion
		#region Windows Form 设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released here; the base class handles the rest.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox_Result;
		private System.Windows.Forms.Label label_Result;
		private System.Windows.Forms.Label label_Remark;
		private System.Windows.Forms.TextBox textBox_Remark;
		private System.Windows.Forms.TextBox textBox_Rank;
		private System.Windows.Forms.TextBox textBox_RankOrder;
		private System.Windows.Forms.TextBox textBox_Delegation;
		private System.Windows.Forms.Label label_Delegation;
		private System.Windows.Forms.Label label_Competitor;
		private System.Windows.Forms.TextBox textBox_Competitor;
		private System.Windows.Forms.GroupBox groupBox_Result;
		private System.Windows.Forms.GroupBox groupBox_Input;
		private System.Windows.Forms.CheckBox checkBox_Enter;
		private System.Windows.Forms.CheckBox checkBox_DNS;
		private System.Windows.Forms.CheckBox checkBox_Space;
		private System.Windows.Forms.CheckBox checkBox_DNF;
		private System.Windows.Forms.TextBox textBox_Space;
		private System.Windows.Forms.CheckBox checkBox_DQ;

		/// <summary>
		/// Sets up layout and event wiring. KeyPreview = true sends keystrokes to the form-level
		/// KeyUp and KeyPress handlers before the focused control, and textBox_Space.MaxLength = 1
		/// keeps the substitute to a single character.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox_Result = new System.Windows.Forms.TextBox();
			this.label_Result = new System.Windows.Forms.Label();
			this.label_Remark = new System.Windows.Forms.Label();
			this.textBox_Remark = new System.Windows.Forms.TextBox();
			this.textBox_RankOrder = new System.Windows.Forms.TextBox();
			this.textBox_Rank = new System.Windows.Forms.TextBox();
			this.textBox_Delegation = new System.Windows.Forms.TextBox();
			this.label_Delegation = new System.Windows.Forms.Label();
			this.label_Competitor = new System.Windows.Forms.Label();
			this.textBox_Competitor = new System.Windows.Forms.TextBox();
			this.groupBox_Result = new System.Windows.Forms.GroupBox();
			this.groupBox_Input = new System.Windows.Forms.GroupBox();
			this.checkBox_Enter = new System.Windows.Forms.CheckBox();
			this.checkBox_DNS = new System.Windows.Forms.CheckBox();
			this.checkBox_Space = new System.Windows.Forms.CheckBox();
			this.checkBox_DNF = new System.Windows.Forms.CheckBox();
			this.textBox_Space = new System.Windows.Forms.TextBox();
			this.checkBox_DQ = new System.Windows.Forms.CheckBox();
			this.Page1.SuspendLayout();
			this.Pages.SuspendLayout();
			this.EditPanel.SuspendLayout();
			this.groupBox_Result.SuspendLayout();
			this.groupBox_Input.SuspendLayout();
			this.SuspendLayout();
			// 
			// Page1
			// 
			this.Page1.Size = new System.Drawing.Size(512, 294);
			// 
			// Pages
			// 
			this.Pages.Size = new System.Drawing.Size(520, 320);
			// 
			// BottomPanel
			// 
			this.BottomPanel.Location = new System.Drawing.Point(3, 265);
			this.BottomPanel.Size = new System.Drawing.Size(506, 26);
			// 
			// Button_Close
			// 
			this.Button_Close.Location = new System.Drawing.Point(451, 337);
			// 
			// EditPanel
			// 
			this.EditPanel.Controls.Add(this.groupBox_Input);
			this.EditPanel.Controls.Add(this.groupBox_Result);
			this.EditPanel.Size = new System.Drawing.Size(506, 262);
			this.EditPanel.TabIndex = 0;
			// 
			// textBox_Result
			// 
			this.textBox_Result.Location = new System.Drawing.Point(103, 94);
			this.textBox_Result.Name = "textBox_Result";
			this.textBox_Result.Size = new System.Drawing.Size(80, 21);
			this.textBox_Result.TabIndex = 5;
			// 
			// label_Result
			// 
			this.label_Result.AutoSize = true;
			this.label_Result.Location = new System.Drawing.Point(8, 98);
			this.label_Result.Name = "label_Result";
			this.label_Result.Size = new System.Drawing.Size(89, 12);
			this.label_Result.TabIndex = 4;
			this.label_Result.Text = "成绩/名次/排名";
			// 
			// label_Remark
			// 
			this.label_Remark.AutoSize = true;
			this.label_Remark.Location = new System.Drawing.Point(296, 98);
			this.label_Remark.Name = "label_Remark";
			this.label_Remark.Size = new System.Drawing.Size(29, 12);
			this.label_Remark.TabIndex = 8;
			this.label_Remark.Text = "备注";
			// 
			// textBox_Remark
			// 
			this.textBox_Remark.Location = new System.Drawing.Point(327, 94);
			this.textBox_Remark.Name = "textBox_Remark";
			this.textBox_Remark.Size = new System.Drawing.Size(122, 21);
			this.textBox_Remark.TabIndex = 9;
			// 
			// textBox_RankOrder
			// 
			this.textBox_RankOrder.Location = new System.Drawing.Point(222, 94);
			this.textBox_RankOrder.Name = "textBox_RankOrder";
			this.textBox_RankOrder.Size = new System.Drawing.Size(25, 21);
			this.textBox_RankOrder.TabIndex = 7;
			// 
			// textBox_Rank
			// 
			this.textBox_Rank.Location = new System.Drawing.Point(189, 94);
			this.textBox_Rank.Name = "textBox_Rank";
			this.textBox_Rank.Size = new System.Drawing.Size(25, 21);
			this.textBox_Rank.TabIndex = 6;
			this.textBox_Rank.TextChanged += new System.EventHandler(this.textBox_Rank_TextChanged);
			// 
			// textBox_Delegation
			// 
			this.textBox_Delegation.Location = new System.Drawing.Point(103, 58);
			this.textBox_Delegation.Name = "textBox_Delegation";
			this.textBox_Delegation.ReadOnly = true;
			this.textBox_Delegation.Size = new System.Drawing.Size(144, 21);
			this.textBox_Delegation.TabIndex = 3;
			// 
			// label_Delegation
			// 
			this.label_Delegation.AutoSize = true;
			this.label_Delegation.Location = new System.Drawing.Point(56, 62);
			this.label_Delegation.Name = "label_Delegation";
			this.label_Delegation.Size = new System.Drawing.Size(41, 12);
			this.label_Delegation.TabIndex = 2;
			this.label_Delegation.Text = "代表团";
			// 
			// label_Competitor
			// 
			this.label_Competitor.AutoSize = true;
			this.label_Competitor.Location = new System.Drawing.Point(56, 27);
			this.label_Competitor.Name = "label_Competitor";
			this.label_Competitor.Size = new System.Drawing.Size(41, 12);
			this.label_Competitor.TabIndex = 0;
			this.label_Competitor.Text = "参赛者";
			// 
			// textBox_Competitor
			// 
			this.textBox_Competitor.Location = new System.Drawing.Point(103, 23);
			this.textBox_Competitor.Name = "textBox_Competitor";
			this.textBox_Competitor.ReadOnly = true;
			this.textBox_Competitor.Size = new System.Drawing.Size(351, 21);
			this.textBox_Competitor.TabIndex = 1;
			// 
			// groupBox_Result
			// 
			this.groupBox_Result.Controls.Add(this.textBox_Result);
			this.groupBox_Result.Controls.Add(this.textBox_RankOrder);
			this.groupBox_Result.Controls.Add(this.textBox_Rank);
			this.groupBox_Result.Controls.Add(this.label_Result);
			this.groupBox_Result.Controls.Add(this.textBox_Competitor);
			this.groupBox_Result.Controls.Add(this.label_Competitor);
			this.groupBox_Result.Controls.Add(this.textBox_Remark);
			this.groupBox_Result.Controls.Add(this.label_Remark);
			this.groupBox_Result.Controls.Add(this.label_Delegation);
			this.groupBox_Result.Controls.Add(this.textBox_Delegation);
			this.groupBox_Result.Location = new System.Drawing.Point(19, 14);
			this.groupBox_Result.Name = "groupBox_Result";
			this.groupBox_Result.Size = new System.Drawing.Size(466, 132);
			this.groupBox_Result.TabIndex = 0;
			this.groupBox_Result.TabStop = false;
			this.groupBox_Result.Text = "成绩数据";
			// 
			// groupBox_Input
			// 
			this.groupBox_Input.Controls.Add(this.checkBox_Enter);
			this.groupBox_Input.Controls.Add(this.checkBox_DNS);
			this.groupBox_Input.Controls.Add(this.checkBox_Space);
			this.groupBox_Input.Controls.Add(this.checkBox_DNF);
			this.groupBox_Input.Controls.Add(this.textBox_Space);
			this.groupBox_Input.Controls.Add(this.checkBox_DQ);
			this.groupBox_Input.Location = new System.Drawing.Point(19, 162);
			this.groupBox_Input.Name = "groupBox_Input";
			this.groupBox_Input.Size = new System.Drawing.Size(466, 83);
			this.groupBox_Input.TabIndex = 1;
			this.groupBox_Input.TabStop = false;
			this.groupBox_Input.Text = "辅助输入";
			// 
			// checkBox_Enter
			// 
			this.checkBox_Enter.AutoSize = true;
			this.checkBox_Enter.Checked = true;
			this.checkBox_Enter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_Enter.Location = new System.Drawing.Point(20, 24);
			this.checkBox_Enter.Name = "checkBox_Enter";
			this.checkBox_Enter.Size = new System.Drawing.Size(126, 16);
			this.checkBox_Enter.TabIndex = 0;
			this.checkBox_Enter.Text = "Enter：保存并下行";
			this.checkBox_Enter.UseVisualStyleBackColor = true;
			// 
			// checkBox_DNS
			// 
			this.checkBox_DNS.AutoSize = true;
			this.checkBox_DNS.Checked = true;
			this.checkBox_DNS.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_DNS.Location = new System.Drawing.Point(20, 51);
			this.checkBox_DNS.Name = "checkBox_DNS";
			this.checkBox_DNS.Size = new System.Drawing.Size(108, 16);
			this.checkBox_DNS.TabIndex = 3;
			this.checkBox_DNS.Text = "Ctrl + 1 = DNS";
			this.checkBox_DNS.UseVisualStyleBackColor = true;
			// 
			// checkBox_Space
			// 
			this.checkBox_Space.AutoSize = true;
			this.checkBox_Space.Checked = true;
			this.checkBox_Space.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_Space.Location = new System.Drawing.Point(176, 24);
			this.checkBox_Space.Name = "checkBox_Space";
			this.checkBox_Space.Size = new System.Drawing.Size(78, 16);
			this.checkBox_Space.TabIndex = 1;
			this.checkBox_Space.Text = "空格键 = ";
			this.checkBox_Space.UseVisualStyleBackColor = true;
			// 
			// checkBox_DNF
			// 
			this.checkBox_DNF.AutoSize = true;
			this.checkBox_DNF.Checked = true;
			this.checkBox_DNF.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_DNF.Location = new System.Drawing.Point(176, 51);
			this.checkBox_DNF.Name = "checkBox_DNF";
			this.checkBox_DNF.Size = new System.Drawing.Size(108, 16);
			this.checkBox_DNF.TabIndex = 4;
			this.checkBox_DNF.Text = "Ctrl + 2 = DNF";
			this.checkBox_DNF.UseVisualStyleBackColor = true;
			// 
			// textBox_Space
			// 
			this.textBox_Space.Location = new System.Drawing.Point(254, 22);
			this.textBox_Space.MaxLength = 1;
			this.textBox_Space.Name = "textBox_Space";
			this.textBox_Space.Size = new System.Drawing.Size(30, 21);
			this.textBox_Space.TabIndex = 2;
			this.textBox_Space.Text = ":";
			this.textBox_Space.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// checkBox_DQ
			// 
			this.checkBox_DQ.AutoSize = true;
			this.checkBox_DQ.Checked = true;
			this.checkBox_DQ.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_DQ.Location = new System.Drawing.Point(327, 51);
			this.checkBox_DQ.Name = "checkBox_DQ";
			this.checkBox_DQ.Size = new System.Drawing.Size(102, 16);
			this.checkBox_DQ.TabIndex = 5;
			this.checkBox_DQ.Text = "Ctrl + 3 = DQ";
			this.checkBox_DQ.UseVisualStyleBackColor = true;
			// 
			// SWCompetitorRankingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(534, 374);
			this.KeyPreview = true;
			this.Name = "SWCompetitorRankingForm";
			this.Text = "名次公告录入";
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SWCompetitorRankingForm_KeyPress);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SWCompetitorRankingForm_KeyUp);
			this.Page1.ResumeLayout(false);
			this.Pages.ResumeLayout(false);
			this.EditPanel.ResumeLayout(false);
			this.groupBox_Result.ResumeLayout(false);
			this.groupBox_Result.PerformLayout();
			this.groupBox_Input.ResumeLayout(false);
			this.groupBox_Input.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
