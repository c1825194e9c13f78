using Synelix.Framework;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
	/// <summary>
	/// AthleteUnOverForm ProcessByParamsForm
	/// </summary>
	public class AthleteUnOverForm : ProcessByParamsForm
	{
		/// <summary>
		/// 设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 释放所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing ) {
			// Dispose managed components only when called from Dispose, not from the finalizer.
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent() {
			this.SuspendLayout();
			//
			// AthleteUnOverForm
			//
			this.Text = "重新归档";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(602, 503);
			this.Name = "AthleteUnOverForm";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// 初始化变量
		/// </summary>
		public AthleteUnOverForm() {
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用关联Frame初始化窗口
		/// </summary>
		/// <param name="frame">关联的Frame</param>
		public AthleteUnOverForm(BSDataSetFrame frame) : base(frame) {
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 根据参数获得处理队列SQL
		/// </summary>
		/// <param name="ADelegationID"></param>
		/// <param name="AEventID"></param>
		/// <returns></returns>
		protected override string GetProcessListSQL(int ADelegationID, int AEventID) {
			// Lists athletes of one delegation and event in state 4, the rows this form reopens.
			return " select a." + GameEntryIntf.Athlete.ID.FieldName 
				+ "      , a." + GameEntryIntf.Athlete.Code.FieldName 
				+ "      , a." + GameEntryIntf.Athlete.Name.FieldName 
				+ " from " + GameEntryIntf.Athlete.TableName + " a "
				+ " where a." + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + ADelegationID
				+ "   and a." + GameEntryIntf.Athlete.EventID.FieldName + " = " + AEventID
				+ "   and a." + GameEntryIntf.Athlete.State.FieldName + " = " + (int)DataFlowState2.DataType.Over;
		}

		/// <summary>
		/// 根据某行的ID列，执行各自的处理操作
		/// </summary>
		/// <param name="AID">某行的ID列</param>
		protected override void Process_ByRow(int AID) {
			// Reopens one athlete by ID; called once per queued row.
			GameEntryIntf.Athlete.UnOver(this.Connection, AID);
		}

		/// <summary>
		/// 获得处理记录的相关信息
		/// </summary>
		/// <param name="row">记录行</param>
		/// <returns>相关信息</returns>
		protected override string GetDataInfoByRow(System.Data.DataRow row) {
			// Expects the Code and Name columns that the list query selects.
			string code = row[GameEntryIntf.Athlete.Code.FieldName].ToString();
			string name = row[GameEntryIntf.Athlete.Name.FieldName].ToString();
			return string.Format("身份证号：{0}， 姓名：{1}", code, name);
		}
	}
}
