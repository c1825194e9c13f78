/*
 * A dialog that runs an automatic draw over the competitors in the frame's local data set. Each
 * row is fed into Tools.Duel_Draw with its group order, its delegation and a seed of zero, and the
 * three option checkboxes steer the draw. Each resulting draw number is then written back through
 * VRS_TK_Intf.TKCompetitor.Draw on the connection. Clicking OK runs the draw, reloads the data set
 * and closes the form.
 */
using System;
using System.Windows.Forms;
using Synelix.Framework.Win;
using Synelix.Framework;
using Synelix.Database;

using Province.VRS.TK.Database;

namespace Province.VRS.TK.Win
{
	/// <summary>
	/// 自动抽签Form
	/// </summary>
	public class CompetitorAutoDrawForm : WorkForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox_Option;
		private System.Windows.Forms.CheckBox checkBox_ProtectSeed;
		/// <summary>
		/// 关闭
		/// </summary>
		public Button button_Close;
		/// <summary>
		/// 确定
		/// </summary>
		public Button button_OK;
		private CheckBox checkBox_SameTeamSplit;
		private CheckBox checkBox_SeedRandom;
		public CompetitorAutoDrawForm()
		{
			InitializeComponent();
		}

		public CompetitorAutoDrawForm(BSDataSetFrame frame)
			:base(frame)
		{	
			InitializeComponent();
		}

		/// <summary>
		/// Reads only Tables[0]. ID, GroupOrder and DelegationID must be present and numeric,
		/// because Convert.ToInt32 on an empty or non-numeric string throws.
		/// </summary>
		private void DoDraw()
		{
			Tools.Duel_Draw drawer = new Tools.Duel_Draw();

			for (int i = 0; i < DataSetFrame.LocalDataSet.Tables[0].Rows.Count; i++)
			{
				object competitorKey = DataSetFrame.LocalDataSet.Tables[0].Rows[i][VRS_TK_Intf.TKCompetitor.ID.FieldName];
				int kind = Convert.ToInt32(DataSetFrame.LocalDataSet.Tables[0].Rows[i][VRS_TK_Intf.TKCompetitor.GroupOrder.FieldName].ToString());
				int seed = 0;
				int delegation = Convert.ToInt32(DataSetFrame.LocalDataSet.Tables[0].Rows[i][VRS_TK_Intf.TKCompetitor.DelegationID.FieldName].ToString());
				drawer.AddCompetitor(competitorKey, kind, seed, delegation);
				// Registers each delegation once. For example, rows with delegations 5, 7, 5 add 5
				// and 7 to DelegationList.
				if (drawer.DelegationList.IndexOf(delegation) == -1)
				{
					drawer.AddDelegation(delegation);
				}
			}

			drawer.Draw(this.checkBox_ProtectSeed.Checked,this.checkBox_SeedRandom.Checked,this.checkBox_SameTeamSplit.Checked);

			// Results go straight to the database, so the local data set shows them only after
			// FillDataSet in button_OK_Click.
			for (int i = 0; i < drawer.MemberList.Count; i++)
			{
				VRS_TK_Intf.TKCompetitor.Draw(Connection, drawer.MemberList[i].Key, drawer.MemberList[i].DrawNum);
			}
		}

		protected TKCompetitorFrameWin CompetitorFrame
		{
			get { return DataFrame as TKCompetitorFrameWin; }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox_Option = new System.Windows.Forms.GroupBox();
            this.checkBox_SameTeamSplit = new System.Windows.Forms.CheckBox();
            this.checkBox_SeedRandom = new System.Windows.Forms.CheckBox();
            this.checkBox_ProtectSeed = new System.Windows.Forms.CheckBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.groupBox_Option.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Option
            // 
            this.groupBox_Option.Controls.Add(this.checkBox_SameTeamSplit);
            this.groupBox_Option.Controls.Add(this.checkBox_SeedRandom);
            this.groupBox_Option.Controls.Add(this.checkBox_ProtectSeed);
            this.groupBox_Option.Location = new System.Drawing.Point(13, 12);
            this.groupBox_Option.Name = "groupBox_Option";
            this.groupBox_Option.Size = new System.Drawing.Size(331, 141);
            this.groupBox_Option.TabIndex = 0;
            this.groupBox_Option.TabStop = false;
            this.groupBox_Option.Text = "参数";
            // 
            // checkBox_SameTeamSplit
            // 
            this.checkBox_SameTeamSplit.AutoSize = true;
            this.checkBox_SameTeamSplit.Checked = true;
            this.checkBox_SameTeamSplit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_SameTeamSplit.Location = new System.Drawing.Point(26, 103);
            this.checkBox_SameTeamSplit.Name = "checkBox_SameTeamSplit";
            this.checkBox_SameTeamSplit.Size = new System.Drawing.Size(108, 16);
            this.checkBox_SameTeamSplit.TabIndex = 2;
            this.checkBox_SameTeamSplit.Text = "同队运动员分离";
            this.checkBox_SameTeamSplit.UseVisualStyleBackColor = true;
            // 
            // checkBox_SeedRandom
            // 
            this.checkBox_SeedRandom.AutoSize = true;
            this.checkBox_SeedRandom.Checked = true;
            this.checkBox_SeedRandom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_SeedRandom.Location = new System.Drawing.Point(26, 68);
            this.checkBox_SeedRandom.Name = "checkBox_SeedRandom";
            this.checkBox_SeedRandom.Size = new System.Drawing.Size(120, 16);
            this.checkBox_SeedRandom.TabIndex = 1;
            this.checkBox_SeedRandom.Text = "种子选手随机抽签";
            this.checkBox_SeedRandom.UseVisualStyleBackColor = true;
            // 
            // checkBox_ProtectSeed
            // 
            this.checkBox_ProtectSeed.AutoSize = true;
            this.checkBox_ProtectSeed.Checked = true;
            this.checkBox_ProtectSeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ProtectSeed.Location = new System.Drawing.Point(26, 33);
            this.checkBox_ProtectSeed.Name = "checkBox_ProtectSeed";
            this.checkBox_ProtectSeed.Size = new System.Drawing.Size(288, 16);
            this.checkBox_ProtectSeed.TabIndex = 0;
            this.checkBox_ProtectSeed.Text = "保护种子选手（已有签号的运动员视为种子选手）";
            this.checkBox_ProtectSeed.UseVisualStyleBackColor = true;
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Close.ImageKey = "(无)";
            this.button_Close.Location = new System.Drawing.Point(264, 167);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(80, 25);
            this.button_Close.TabIndex = 2;
            this.button_Close.Text = "关闭(&C)";
            this.button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_OK.ImageKey = "(无)";
            this.button_OK.Location = new System.Drawing.Point(178, 167);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 25);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "确定(&O)";
            this.button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // CompetitorAutoDrawForm
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(357, 204);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.groupBox_Option);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompetitorAutoDrawForm";
            this.ShowIcon = false;
            this.Text = "自动抽签";
            this.groupBox_Option.ResumeLayout(false);
            this.groupBox_Option.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        private void button_OK_Click(object sender, EventArgs e)
        {
            DoDraw();
            // Refills after DoDraw so the grid shows the saved draw numbers. If DoDraw throws, the
            // refill and Close are skipped and the form stays open.
            DataSetFrame.FillDataSet();
            Close();
        }
	}
}
