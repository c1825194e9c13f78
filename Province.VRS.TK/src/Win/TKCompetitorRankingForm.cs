/*
 * Edits one competitor's result, rank, rank order and remark for the grid's current row.
 * DoShowData copies the row's cells into text boxes through the properties, and DoUpdateData sends
 * those values back through TKCompetitorFrame.Input_Ranking. For team match types, the result box
 * shows and labels the Total column. KeyPreview lets the form-level KeyUp and KeyPress handlers
 * see keys before the focused control, which drives the shortcuts: Ctrl+1/2/3 for remarks, Enter
 * to save and move on, and a space replacement character.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Enterprise;
using Synelix.Framework.Win;
using Game.Foundation.Database;
using Province.CYSAVEX.Gather.Business;
using Province.CYSAVEX.Gather.Database;
using Province.VRS.TK.Database;
using Province.VRS.TK.Business;

namespace Province.VRS.TK.Win
{
	/// <summary>
	/// TKCompetitorRankingForm 的摘要说明。
	/// </summary>
	public class TKCompetitorRankingForm : Synelix.Framework.Win.EditForm
	{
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
        /// <summary>
        /// These check boxes switch the matching keyboard shortcuts in KeyUp and KeyPress on or
        /// off, and all of them start checked.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_Enter;
        private System.Windows.Forms.CheckBox checkBox_DNS;
        private System.Windows.Forms.CheckBox checkBox_Space;
        private System.Windows.Forms.CheckBox checkBox_DNF;
        /// <summary>
        /// Holds the single character (MaxLength 1, default ":") that replaces a typed space while
        /// checkBox_Space is checked.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_Space;
        private System.Windows.Forms.CheckBox checkBox_DQ;
	
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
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
            // TKCompetitorRankingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 374);
            this.KeyPreview = true;
            this.Name = "TKCompetitorRankingForm";
            this.Text = "名次公告录入";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TKCompetitorRankingForm_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TKCompetitorRankingForm_KeyUp);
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
		
		public TKCompetitorRankingForm() : base()
		{
			InitializeComponent();
		}

		public TKCompetitorRankingForm(BSDataSetFrame frame) : base(frame)
		{
			InitializeComponent();

			// Limiting input to the field widths keeps typed text within the column sizes.
			textBox_Result.MaxLength = VRS_TK_Intf.TKCompetitor.Result.FieldWidth;
			textBox_Remark.MaxLength = VRS_TK_Intf.TKCompetitor.Remark.FieldWidth;
		}
	
		protected override void DoShowData()
		{
			base.DoShowData();

			// Cells are read by the field names from VRS_TK_Intf.TKCompetitor, and a DBNull cell
			// turns into an empty string through ToString.
			Delegation = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.DelegationName.FieldName].Value.ToString();
			Competitor = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Name.FieldName].Value.ToString();

			Rank = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Rank.FieldName].Value;
			// RankOrder is set after Rank because writing Rank raises textBox_Rank_TextChanged,
			// which can overwrite RankOrder with the rank when the form is not Locked. This order
			// keeps the stored rank order on screen; 0 is the fallback argument passed for
			// unparsable text.
			RankOrder = ConvertTool.TryToInt32(Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.RankOrder.FieldName].Value.ToString(), 0);

            // Team matches show the Total column in the result box, and DoShowControlsState
            // switches the label to match.
            if ((CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.TKTeamMatch)
                || (CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.RBTeamMatch))
            {
                Result = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Total.FieldName].Value.ToString();
            }
            else
            {
                Result = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Result.FieldName].Value.ToString();
            }
			Remark = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Remark.FieldName].Value.ToString();

			// Selecting the text lets the first keystroke replace the shown result.
			textBox_Result.SelectAll();
		}

		/// <summary>
		/// CompetitorID is 0 in Insert mode, and Rank passes the parsed integer from the rank box,
		/// so an empty box sends 0.
		/// </summary>
		protected override void DoUpdateData()
		{
			(DataFrame as TKCompetitorFrame).Input_Ranking(CompetitorID, Result, Rank, RankOrder, Remark);
		}
	
		protected override void DoShowControlsState()
		{
			base.DoShowControlsState();

            if ((CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.TKTeamMatch)
                || (CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.RBTeamMatch))
            {
                label_Result.Text = "积分/名次/排名";
            }
            else
            {
                label_Result.Text = "成绩/名次/排名";
            }
		}

		#region 属性

		protected string Delegation
		{
			get { return textBox_Delegation.Text;	}
			set	{ textBox_Delegation.Text = value;	}
		}

		protected string Competitor
		{ 
			get { return textBox_Competitor.Text;	}
			set	{ textBox_Competitor.Text = value;	}
		}

		/// <summary>
		/// The getter returns the parsed rank as a boxed int ("" or "abc" give 0), while the setter
		/// accepts any object and shows null as an empty box.
		/// </summary>
		protected object Rank
		{ 
			get { return ConvertTool.TryToInt32(textBox_Rank.Text, 0);	}
			set	
			{
				if (object.ReferenceEquals(value, null))
				{
					textBox_Rank.Text = "";
					return;
				}

				textBox_Rank.Text = value.ToString();	
			}
		}

		protected int RankOrder
		{ 
			get { return ConvertTool.TryToInt32(textBox_RankOrder.Text, 0);	}
			set	{ textBox_RankOrder.Text = value.ToString();	}
		}

		protected string Result
		{ 
			get { return textBox_Result.Text;	}
			set	{ textBox_Result.Text = value;	}
		}
	
		protected string Remark
		{ 
			get { return textBox_Remark.Text;	}
			set	{ textBox_Remark.Text = value;	}
		}	

		/// <summary>
		/// Insert mode has no row yet, so it gives 0; otherwise int.Parse reads the ID cell and
		/// throws FormatException on non-integer text.
		/// </summary>
		protected int CompetitorID
		{
			get
			{
				if (OperationMode == DataOperatorType.DataType.Insert)
					return 0;

				return int.Parse(Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.ID.FieldName].Value.ToString());
			}
		}

		/// <summary>
		/// This reads DataSetFrame, while DoUpdateData casts DataFrame.
		/// </summary>
		protected CompetitorFrame CompetitorFrame
		{
			get {  return DataSetFrame as CompetitorFrame;	}
		}
		#endregion

		#region 事件

		/// <summary>
		/// While not Locked, typing a rank copies it into the rank order; for example, typing "3"
		/// sets RankOrder to 3.
		/// </summary>
		private void textBox_Rank_TextChanged(object sender, System.EventArgs e)
		{
			if (!Locked)
			{
				RankOrder = Synelix.Enterprise.ConvertTool.TryToInt32(Rank, 0);
			}
		}

		private void TKCompetitorRankingForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The equality test needs Ctrl alone, so Ctrl+Shift+1 matches no case. KeyValue is
			// compared with the top-row digit keys, so numeric keypad digits are not matched.
			if (ModifierKeys == Keys.Control)
			{
				switch(e.KeyValue)
				{
					case (int)Keys.D1:
						//数字1 ^_^
						if (checkBox_DNS.Checked)
						{
							textBox_Remark.Text = "DNS";
						}

						break;
					case (int)Keys.D2:
						//数字2 ^_^
						if (checkBox_DNF.Checked)
						{
							textBox_Remark.Text = "DNF";
						}

						break;
					case (int)Keys.D3:
						//数字3 ^_^
						if (checkBox_DQ.Checked)
						{
							textBox_Remark.Text = "DQ";
						}

						break;
				}			
			}
			else if (ModifierKeys == Keys.None)
			{
				switch(e.KeyCode)
				{
					case Keys.Return:
						//Enter确认键 ^_^
						if (checkBox_Enter.Checked)
						{
							// Save runs before Next so the current row's values are written before
							// the grid moves on.
							btnSave_Click(Button_Save, null);
							btnNext_Click(Button_Next, null);
						}
						break;
				}		
			}
		}

		private void TKCompetitorRankingForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// For example, with ":" set, typing "1 30" enters "1:30". An empty or blank
			// replacement box lets the space through unchanged.
			if (checkBox_Space.Checked && e.KeyChar == ' ' && textBox_Space.Text.Trim().Length > 0)
			{
				e.KeyChar = textBox_Space.Text[0];
			}
		}

		#endregion
	}
}
