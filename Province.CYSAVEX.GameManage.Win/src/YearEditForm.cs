/*
 * Edit dialog for one year record, built on the framework's EditForm and bound to a YearFrame. It
 * shows the Year cell of the grid's current row, or defaults to the current year when inserting.
 * The Year property parses the text box and is passed to YearFrame.Insert, or to YearFrame.Update
 * along with the current row's ID.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Framework.Win;
using Synelix.Framework;
using Synelix.Database;


using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameManage.Win
{
	/// <summary>
	/// ±à¼­´°¿Ú
	/// </summary>
	public class YearEditForm : Synelix.Framework.Win.EditForm
	{
		private System.Windows.Forms.TextBox textBox_Year;
		private System.Windows.Forms.Label Lable_Year;
		/// <summary>
		/// ±ØÒªµÄÉè¼ÆÆ÷±äÁ¿¡£
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	
		public YearEditForm()
		{
			// ¸Ã¸öÕë¶ÔÌ×Îå´°ÌåÉè¼ÆÆ÷µÄÖ§³Ö£¬ÇëÊ¹ÓÃÒÔÏÂº¯Êý³õÊ¼»¯´°¿Ú·½·¨¡£
			InitializeComponent();
		}

		public YearEditForm(BSDataSetFrame frame) : base(frame)
		{
			// ¸Ã¸öÕë¶ÔÌ×Îå´°ÌåÉè¼ÆÆ÷µÄÖ§³Ö£¬ÇëÊ¹ÓÃÒÔÏÂº¯Êý³õÊ¼»¯´°¿Ú·½·¨¡£
			InitializeComponent();
		}
		/// <summary>
		/// ÇåÀíËùÓÐÕýÔÚÊ¹ÓÃµÄ×ÊÔ´¡£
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

	
		/// <summary>
		/// ÉèÖÃÒª×÷µÄÊý¾Ý
		/// </summary>
		protected override void DoShowData()
		{
			base.DoShowData ();
			// Reads the Year column of the current grid row, using the field name from the frame's
			// YearIntf.
			Year = Convert.ToInt32(Grid.CurrentRow.Cells[((Province.CYSAVEX.GameManage.Database.YearIntf)DataSetFrame.TableIntf).Year.FieldName].Value.ToString());
		}

		protected override void DoShowInsert() 
		{
			base.DoShowInsert ();
			Year = DateTime.Now.Year;
		}

		/// <summary>
		/// DataSetFrame must be a YearFrame here, and Year may throw if the text box is not a valid
		/// integer.
		/// </summary>
		protected override void DoInsertData() 
		{
			(DataSetFrame as YearFrame).Insert(Year);
		}
		protected override void DoAfterInsert() 
		{
			base.DoAfterInsert ();
			// After each insert, the text box is replaced with StringTool.PlusString's result for
			// the next entry.
			textBox_Year.Text = StringTool.PlusString(textBox_Year.Text);
		}
		
		/// <summary>
		/// The row is identified by the ID cell of the grid's current row.
		/// </summary>
		protected override void DoUpdateData() 
		{
			(DataSetFrame as YearFrame).Update(Grid.CurrentRow.Cells[DataFrame.TableIntf.ID.FieldName].Value,Year);
		}

		#region ÊôÐÔÏî
		/// <summary>
		/// 统计年份
		/// </summary>
		protected int Year
		{
			get
			{
				// Text "99" gives 99. Empty, non-numeric or out-of-range text throws an Exception
				// asking for a valid year, and the underlying error is dropped.
				try
				{
					return Convert.ToInt32(textBox_Year.Text);
				}
				catch
				{
					throw new Exception("请正确输入年份!");
				}
			}
			set{textBox_Year.Text = value.ToString();}
		}
		#endregion

		#region Windows ´°ÌåÉè¼ÆÆ÷Éú³ÉµÄ´úÂë
		/// <summary>
		/// ÉèÖÃÉè¼ÆÆ÷Ö§³ÖËùÐèµÄ·½·¨ - ²»ÒªÊ¹ÓÃ´úÂë±à¼­Æ÷ÐÞ¸ÄÕâ¸ö·½·¨µÄÄÚÈÝ¡£
		/// </summary>
		private void InitializeComponent()
		{
            this.textBox_Year = new System.Windows.Forms.TextBox();
            this.Lable_Year = new System.Windows.Forms.Label();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(338, 93);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(346, 119);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 64);
            this.BottomPanel.Size = new System.Drawing.Size(332, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(277, 136);
            this.Button_Close.TabIndex = 555;
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.textBox_Year);
            this.EditPanel.Controls.Add(this.Lable_Year);
            this.EditPanel.Size = new System.Drawing.Size(332, 61);
            // 
            // textBox_Year
            // 
            this.textBox_Year.Location = new System.Drawing.Point(82, 19);
            this.textBox_Year.Name = "textBox_Year";
            this.textBox_Year.Size = new System.Drawing.Size(83, 21);
            this.textBox_Year.TabIndex = 1;
            // 
            // Lable_Year
            // 
            this.Lable_Year.AutoSize = true;
            this.Lable_Year.Location = new System.Drawing.Point(25, 23);
            this.Lable_Year.Name = "Lable_Year";
            this.Lable_Year.Size = new System.Drawing.Size(53, 12);
            this.Lable_Year.TabIndex = 10;
            this.Lable_Year.Text = "统计年份";
            this.Lable_Year.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // YearEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(360, 173);
            this.Name = "YearEditForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}

}
