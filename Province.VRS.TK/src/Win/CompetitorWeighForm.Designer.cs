using System;
using Synelix.Framework.Win;
using Synelix.Framework;
using Synelix.Database;

using Province.VRS.TK.Database;
using Province.VRS.TK.Business;

namespace Province.VRS.TK.Win
{
	/// <summary>
	/// CompetitorWeighForm
	/// </summary>
	public class CompetitorWeighForm : EditForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox_Competitor;
		private System.Windows.Forms.Label label_Competitor;
		private System.Windows.Forms.TextBox textBox_Weigh1;
		private System.Windows.Forms.Label label_Weigh;
		private System.Windows.Forms.Label label_Delegation;
		private System.Windows.Forms.TextBox textBox_Delegation;
		private System.Windows.Forms.TextBox textBox_Weigh2;

		public CompetitorWeighForm()
		{
			InitializeComponent();
		}

		public CompetitorWeighForm(BSDataSetFrame frame)
			:base(frame)
		{	
			InitializeComponent();
		}
		
		protected override void DoShowData()
		{
			base.DoShowData ();
			Delegation = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.DelegationName.FieldName].Value.ToString();
			Competitor = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Name.FieldName].Value.ToString();
			Weigh1 = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Weigh1.FieldName].Value.ToString();
			Weigh2 = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Weigh2.FieldName].Value.ToString();
		}

		protected override void DoUpdateData()
		{
			float weigh1 = 0;
			if (Weigh1.Length > 0 && Synelix.Enterprise.ConvertTool.TryToFloat(Weigh1, out weigh1) == false)
			{
				throw new Exception("称重1输入有误！");
			}
            float weigh2 = 0;
            if (Weigh2.Length > 0 && Synelix.Enterprise.ConvertTool.TryToFloat(Weigh2, out weigh2) == false)
            {
                throw new Exception("称重2输入有误！");
            }
			(DataFrame as TKCompetitorFrame).Draw(CompetitorID, Weigh1,Weigh2);
		}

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

		protected string Weigh1
		{
			get
			{
				return textBox_Weigh1.Text.Trim();
			}
			set
			{
				textBox_Weigh1.Text = value;
			}
		}
        protected string Weigh2
        {
            get
            {
                return textBox_Weigh2.Text.Trim();
            }
            set
            {
                textBox_Weigh2.Text = value;
            }
        }

		protected int CompetitorID
		{
			get
			{
				if (OperationMode == DataOperatorType.DataType.Insert)
				{
					return 0;
				}
				return int.Parse(Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.ID.FieldName].Value.ToString());
			}
		}

		protected Province.CYSAVEX.Gather.Business.CompetitorFrame CompetitorFrame
		{
			get
			{
				return DataSetFrame as Province.CYSAVEX.Gather.Business.CompetitorFrame;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox_Competitor = new System.Windows.Forms.TextBox();
			this.label_Competitor = new System.Windows.Forms.Label();
			this.textBox_Weigh1 = new System.Windows.Forms.TextBox();
			this.label_Weigh = new System.Windows.Forms.Label();
			this.label_Delegation = new System.Windows.Forms.Label();
			this.textBox_Delegation = new System.Windows.Forms.TextBox();
			this.textBox_Weigh2 = new System.Windows.Forms.TextBox();
			this.Page1.SuspendLayout();
			this.Pages.SuspendLayout();
			this.EditPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Page1
			// 
			this.Page1.Size = new System.Drawing.Size(464, 127);
			// 
			// Pages
			// 
			this.Pages.Size = new System.Drawing.Size(472, 153);
			// 
			// BottomPanel
			// 
			this.BottomPanel.Location = new System.Drawing.Point(3, 98);
			this.BottomPanel.Size = new System.Drawing.Size(458, 26);
			// 
			// Button_Close
			// 
			this.Button_Close.Location = new System.Drawing.Point(403, 170);
			// 
			// EditPanel
			// 
			this.EditPanel.Controls.Add(this.textBox_Competitor);
			this.EditPanel.Controls.Add(this.label_Competitor);
			this.EditPanel.Controls.Add(this.textBox_Weigh2);
			this.EditPanel.Controls.Add(this.textBox_Weigh1);
			this.EditPanel.Controls.Add(this.label_Weigh);
			this.EditPanel.Controls.Add(this.label_Delegation);
			this.EditPanel.Controls.Add(this.textBox_Delegation);
			this.EditPanel.Size = new System.Drawing.Size(458, 95);
			this.EditPanel.TabIndex = 0;
			// 
			// textBox_Competitor
			// 
			this.textBox_Competitor.Location = new System.Drawing.Point(71, 17);
			this.textBox_Competitor.Name = "textBox_Competitor";
			this.textBox_Competitor.ReadOnly = true;
			this.textBox_Competitor.Size = new System.Drawing.Size(370, 21);
			this.textBox_Competitor.TabIndex = 1;
			// 
			// label_Competitor
			// 
			this.label_Competitor.AutoSize = true;
			this.label_Competitor.Location = new System.Drawing.Point(24, 21);
			this.label_Competitor.Name = "label_Competitor";
			this.label_Competitor.Size = new System.Drawing.Size(41, 12);
			this.label_Competitor.TabIndex = 0;
			this.label_Competitor.Text = "参赛者";
			// 
			// textBox_Weigh1
			// 
			this.textBox_Weigh1.Location = new System.Drawing.Point(325, 52);
			this.textBox_Weigh1.Name = "textBox_Weigh1";
			this.textBox_Weigh1.Size = new System.Drawing.Size(55, 21);
			this.textBox_Weigh1.TabIndex = 5;
			// 
			// label_Weigh
			// 
			this.label_Weigh.AutoSize = true;
			this.label_Weigh.Location = new System.Drawing.Point(212, 56);
			this.label_Weigh.Name = "label_Weigh";
			this.label_Weigh.Size = new System.Drawing.Size(107, 12);
			this.label_Weigh.TabIndex = 4;
			this.label_Weigh.Text = "称重(第1次/第2次)";
			// 
			// label_Delegation
			// 
			this.label_Delegation.AutoSize = true;
			this.label_Delegation.Location = new System.Drawing.Point(24, 56);
			this.label_Delegation.Name = "label_Delegation";
			this.label_Delegation.Size = new System.Drawing.Size(41, 12);
			this.label_Delegation.TabIndex = 2;
			this.label_Delegation.Text = "代表团";
			// 
			// textBox_Delegation
			// 
			this.textBox_Delegation.Location = new System.Drawing.Point(71, 52);
			this.textBox_Delegation.Name = "textBox_Delegation";
			this.textBox_Delegation.ReadOnly = true;
			this.textBox_Delegation.Size = new System.Drawing.Size(116, 21);
			this.textBox_Delegation.TabIndex = 3;
			// 
			// textBox_Weigh2
			// 
			this.textBox_Weigh2.Location = new System.Drawing.Point(386, 52);
			this.textBox_Weigh2.Name = "textBox_Weigh2";
			this.textBox_Weigh2.Size = new System.Drawing.Size(55, 21);
			this.textBox_Weigh2.TabIndex = 5;
			// 
			// CompetitorWeighForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(486, 207);
			this.KeyPreview = true;
			this.Name = "CompetitorWeighForm";
			this.Text = "手动抽签";
			this.Page1.ResumeLayout(false);
			this.Pages.ResumeLayout(false);
			this.EditPanel.ResumeLayout(false);
			this.EditPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
