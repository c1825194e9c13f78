/*
 * Supplies the row-level hooks of a ProcessForm for entry records. Each grid row or data row
 * yields a five-field description and its entry ID as the processing parameter. When shown, the
 * window retitles itself from the process type carried in Params.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Database;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
	// <summary>
	// EntryProcessForm 的摘要说明。
	// </summary>
	public class EntryProcessForm : ProcessForm
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 初始化变量
		/// </summary>
		public EntryProcessForm() {
			InitializeComponent();
		}

		/// <summary>
		/// 使用关联Frame初始化窗口
		/// </summary>
		/// <param name="frame">关联的Frame</param>
		public EntryProcessForm(BSDataSetFrame frame) : base(frame) {
			InitializeComponent();
		}

		/// <summary>
		/// 获得处理记录的相关信息
		/// </summary>
		/// <param name="row">记录行</param>
		/// <returns>相关信息</returns>
		protected override string GetDataInfoByRow(DataGridViewRow row) {
			// The five placeholders are filled in order with delegation, entrant, event, age group
			// and event item; the grid must carry columns named by these Entry field definitions.
			string format = "代表团：{0}，参赛者：{1}, 项目：{2}， 年龄组：{3}，小项：{4}";
			// Convert.ToString turns a null cell value into an empty string instead of throwing.
			object[] args = new object[] { 
				Convert.ToString(row.Cells[GameEntryIntf.Entry.DelegationName.FieldName].Value),
				Convert.ToString(row.Cells[GameEntryIntf.Entry.Name.FieldName].Value),
				Convert.ToString(row.Cells[GameEntryIntf.Entry.EventName.FieldName].Value),
				Convert.ToString(row.Cells[GameEntryIntf.Entry.AgeGroupName.FieldName].Value),
				Convert.ToString(row.Cells[GameEntryIntf.Entry.EventItemName.FieldName].Value)
			};
			return string.Format(format, args);
		}
		/// <summary>
		/// 获得处理记录的相关信息
		/// </summary>
		/// <param name="row">记录行</param>
		/// <returns>相关信息</returns>
		protected override string GetDataInfoByRow(System.Data.DataRow row) {
			// Uses the same format as the grid overload, so both row sources describe an entry the
			// same way.
			string format = "代表团：{0}，参赛者：{1}, 项目：{2}， 年龄组：{3}，小项：{4}";
			object[] args = new object[] { 
				row[GameEntryIntf.Entry.DelegationName.FieldName].ToString(),
				row[GameEntryIntf.Entry.Name.FieldName].ToString(),
				row[GameEntryIntf.Entry.EventName.FieldName].ToString(),
				row[GameEntryIntf.Entry.AgeGroupName.FieldName].ToString(),
				row[GameEntryIntf.Entry.EventItemName.FieldName].ToString()
			};
			return string.Format(format, args);
		}

		/// <summary>
		/// 获得处理过程需要用到参数
		/// </summary>
		/// <param name="row">记录行</param>
		/// <returns>参数</returns>
		protected override object GetProcessParams(DataGridViewRow row) {
			return row.Cells[GameEntryIntf.Entry.ID.FieldName].Value;
		}

		/// <summary>
		/// 获得处理过程需要用到参数
		/// </summary>
		/// <param name="row">记录行</param>
		/// <returns>参数</returns>
		protected override object GetProcessParams(DataRow row) {
			// The ID is returned as stored in the column, without conversion.
			return row[GameEntryIntf.Entry.ID.FieldName];
		}

		protected override void DoShown() {
			base.DoShown();
			// The title is set after base.DoShown, so it replaces the placeholder Text that
			// InitializeComponent sets.
			this.Text = WorkProcessType2.ToLocal(this.ProcessType);
		}

		protected WorkProcessType2.DataType ProcessType {
			// Params must hold a boxed WorkProcessType2.DataType or its underlying integer type.
			// Any other boxed value makes this unboxing cast throw InvalidCastException, and null
			// throws NullReferenceException.
			get { return (WorkProcessType2.DataType) this.Params; }
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();

			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "Form1";
		}
		#endregion
	}
}
