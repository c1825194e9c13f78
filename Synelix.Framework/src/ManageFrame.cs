using System.ComponentModel;
using System.Data;
using Synelix.Database;
using Synelix.Enterprise;

namespace Synelix.Framework
{
	/// <summary>
	/// 处于树形结构，最高一层，用来管理数据单据系统的数据单据类型。
	/// 这个文件中主要完成了框架的两个主要接口 DoFillDataSet 和 GetCanRead
	/// 这两个接口是被调用 GetRows 函数的时候调用的。
	/// 该类中未完成的功能是"展开"此文件，在BSModule中实现展开的功能。
	/// </summary>
    public class ManageFrame: BSFrame
	{
		/// <summary>
		/// 构造函数ManageFrame，用来初始化考虑后的操作接口 
		/// 该类型是处于，树形结构最高层，用来显示数据单据的子类型
		/// 直接继承于BSFrame的类型，没有实现任何的数据访问操作，
		/// 但是具有框架基本操作。更详细的内容，请参考BSFrame的文档
		/// </summary>
		public ManageFrame()
		{
			ShowImageColumn = true;
			TableIntf = FrameworkGlobal.Manage;
		}
		/// <summary>
		/// 当调用GetRows方法后时，会再回调该方法，用来填充自身，显示在框架数据显示处
		/// ，当GetRows调用后，刷新填充，不是继续填充新数据。
		/// </summary>
		protected override void DoFillDataSet()
		{
			DataTable Table;
			// The table is built only once; later fills reuse Tables[0] and just clear its rows,
			// so a refresh replaces the rows rather than appending to them.
			if(DataSet.Tables.Count == 0)
			{
				Table = new DataTable(FrameName);
				Table.TableName = DataSet.DataSetName;
				// Column names come from the Manage interface fields, so child code that adds rows
				// must use the same field names.
				DataColumn myDataColumn = new DataColumn(((ManageIntf)TableIntf).Order.FieldName, typeof(string));
				myDataColumn.MaxLength = 6;
				DataColumn myDataColumn1 = new DataColumn(((ManageIntf)TableIntf).Name.FieldName, typeof(string));
				myDataColumn1.MaxLength = 100;
				Table.Columns.AddRange(new DataColumn[] {
															myDataColumn,
															myDataColumn1});
				DataSet.Tables.Add(Table);
			}
			else
				Table = DataSet.Tables[0];

			// The rows must be cleared before CreateChildren runs, or children would be listed
			// twice after each refresh.
			Table.Rows.Clear();

			CreateChildren();
		}
		/// <summary>
		/// 具体的创建子分类的方法，这里是虚函数，在子类中实现
		/// </summary>
		protected virtual void DoCreateChildren()
		{

		}
		/// <summary>
		/// 为了刷新时候有权限显示界面
		/// </summary>
		/// <returns></returns>
		protected override bool GetCanRead()
		{
			// Always readable, so a refresh is never blocked by permissions at this top tree
			// level.
			return true;
		}
		/// <summary>
		/// 创建孩子，加入对事件的处理
		/// </summary>
		public virtual void CreateChildren()
		{
			// The virtual hook runs first and the event after it, so handlers see the rows the
			// subclass has already added.
			DoCreateChildren();

			if(OnCreateChildren!=null)
			{
				CreateChildrenEventArgs Args= new CreateChildrenEventArgs(PageTable);
				OnCreateChildren(this, Args);
			}
		}
		/// <summary>
		/// 创建子分类时发生
		/// </summary>
		[Description("创建数据子条目时发生")]
		public event OnCreateChildrenEventHandler OnCreateChildren;
		/// <summary>
		/// 返回是否可打印
		/// </summary>
		/// <returns></returns>
		protected override bool GetCanPrint()
		{
			return false;
		}
		/// <summary>
		/// 返回是否设计报表
		/// </summary>
		/// <returns></returns>
		protected override bool GetCanDesign()
		{
			return false;
		}
		/// <summary>
		/// 返回是否导入
		/// </summary>
		/// <returns></returns>
		protected override bool GetCanImport()
		{
			return false;
		}
		/// <summary>
		/// 返回是否导出
		/// </summary>
		/// <returns></returns>
		protected override bool GetCanExport()
		{
			return false;
		}
		/// <summary>
		/// 返回是否经任务上播
		/// </summary>
		/// <returns></returns>
		protected override bool GetCanUpload()
		{
			return false;
		}
		/// <summary>
		/// 返回是否经任务下载
		/// </summary>
		/// <returns></returns>
		protected override bool GetCanDownload()
		{
			return false;
		}
	}
}
