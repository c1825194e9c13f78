/*
 * Describes one column of a data table: the owning table, the column's own name and an optional
 * display name, with ShowName joining the two for display.
 */
namespace Synelix.Report.DataSet
{
	/// <summary>
	/// DataColumnItem 的类型摘要说明。
	/// </summary>
	public class DataColumnItem
	{
		public DataColumnItem(DataTableItem datatableitem,string columnname)
		{
			FDataTableItem = datatableitem;
			FColumnName = columnname;
			// An empty display name, not null, keeps ShowName's Length check working and makes
			// ShowName return the bare column name.
			FDisplayName = "";
		}
		public DataColumnItem(DataTableItem datatableitem,string columnname,string displayname)
		{
			FDataTableItem = datatableitem;
			FColumnName = columnname;
			FDisplayName = displayname;
		}

		#region 字段
		private DataTableItem FDataTableItem;	// 父对象
		private string FColumnName;				// 列名
		private string FDisplayName;			// 列显示名
		#endregion

		#region 内部函数
		internal DataTableItem DataTableItem
		{
			get
			{
				return FDataTableItem;
			}

			set
			{
				FDataTableItem = value;
			}
		}
		#endregion

		#region public函数
		public string ColumnName
		{
			get
			{
				return FColumnName;
			}
			set
			{
				FColumnName = value;
			}
		}
		public string DisplayName
		{
			get
			{
				return FDisplayName;
			}

			set
			{
				FDisplayName = value;
			}
		}

		public string ShowName
		{
			get
			{
				// For column "qty" with display name "Quantity" this yields "qty|Quantity"; with
				// an empty display name it yields only "qty".
				if (FDisplayName.Length > 0)
				{
					return FColumnName + "|" + FDisplayName;
				}
				else
				{
					return FColumnName;
				}
			}
		}
		#endregion
	}
}
