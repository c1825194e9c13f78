/*
 * Archives the team members of one delegation and event. The list query selects the ID, code and
 * name of members whose State equals the Pass value. Process_ByRow hands one row ID to
 * TeamMember.Over, and GetDataInfoByRow describes a row by its ID number and name.
 */
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
	/// <summary>
	/// 参赛人员连同参赛者归档
	/// </summary>
	public class TeamMemberOverForm : ProcessByParamsForm
	{
		/// <summary>
		/// 设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 初始化变量
		/// </summary>
		public TeamMemberOverForm() {
			InitializeComponent();
		}

		/// <summary>
		/// 使用关联Frame初始化窗口
		/// </summary>
		/// <param name="frame">关联的Frame</param>
		public TeamMemberOverForm(BSDataSetFrame frame) : base(frame) {
			InitializeComponent();
		}
		
		/// <summary>
		/// 根据参数获得处理队列SQL
		/// </summary>
		/// <param name="ADelegationID"></param>
		/// <param name="AEventID"></param>
		/// <returns></returns>
		protected override string GetProcessListSQL(int ADelegationID, int AEventID)
		{
			// Both IDs are ints, so they are concatenated as plain decimal digits. For delegation
			// 3 and event 7, the filter reads DelegationID = 3 and EventID = 7, plus State equal
			// to the integer value of DataFlowState2.DataType.Pass.
			return " select a." + GameEntryIntf.TeamMember.ID.FieldName 
				+ "      , a." + GameEntryIntf.TeamMember.Code.FieldName 
				+ "      , a." + GameEntryIntf.TeamMember.Name.FieldName 
				+ " from " + GameEntryIntf.TeamMember.TableName + " a "
				+ " where a." + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + ADelegationID
				+ "   and a." + GameEntryIntf.TeamMember.EventID.FieldName + " = " + AEventID
				+ "   and a." + GameEntryIntf.TeamMember.State.FieldName + " = " + (int)DataFlowState2.DataType.Pass;
		}

		/// <summary>
		/// 根据某行的ID列，执行各自的处理操作
		/// </summary>
		/// <param name="AID">某行的ID列</param>
		protected override void Process_ByRow(int AID)
		{
			// Uses the form's Connection; TeamMember.Over performs the state change itself.
			GameEntryIntf.TeamMember.Over(this.Connection, AID);
		}

		/// <summary>
		/// 获得处理记录的相关信息
		/// </summary>
		/// <param name="row">记录行</param>
		/// <returns>相关信息</returns>
		protected override string GetDataInfoByRow(System.Data.DataRow row)
		{
			// The row must contain the columns named here, or the DataRow indexer throws.
			string code = row[GameEntryIntf.DelegationMember.Code.FieldName].ToString();
			string name = row[GameEntryIntf.DelegationMember.Name.FieldName].ToString();
			return string.Format("身份证号:{0}，姓名：{1}", code, name);
		}
		#region Component Designer generated code
		/// <summary>
		/// 释放所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose( bool disposing ) {
			// components is disposed only on an explicit Dispose, not on the finalizer path.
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
			// TeamMemberOverForm
			//
			this.Text = "归档";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(602, 503);
			this.Name = "AthleteOverForm";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
