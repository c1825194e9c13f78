/*
 * Holds framework settings that are shared across the process in static fields. The module
 * collection, the frame collection and ManageIntf are each created on first read. The page sizes
 * for data frames are fixed defaults. The application, connection, print frame, version,
 * permission, business type and image list values can be set from outside. Two helpers copy column
 * captions from a TableIntf's field parameters into a report DataTableItem.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Report;

/*****************************************************
 * 优化原则
 * 0).所有配置项应全部在类或者结构体范围以内
 ******************************************************/

namespace Synelix.Framework
{
	#region 全局变量
	public static class FrameworkGlobal
	{
		// 模块管理
		private static ModuleCollection FModuleManage;
		private static FrameCollection FFrameManage;
		private static ManageIntf FManageIntf;
		
		public static ModuleCollection ModuleManage
		{
			get 
			{
				// The instance is created on first access and then reused for the rest of the
				// process, because nothing here resets the field.
				if(Object.ReferenceEquals(FModuleManage, null))
				{
					FModuleManage = new ModuleCollection();
				}
				return FModuleManage; 
			}
		}
		
		public static FrameCollection FrameManage
		{
			get 
			{
				if(Object.ReferenceEquals(FFrameManage, null))
				{
					FFrameManage = new FrameCollection();
				}
				return FFrameManage; 
			}
		}
		
		public static ManageIntf Manage
		{
			get
			{
				if(FManageIntf==null)
				{
					FManageIntf = new ManageIntf();
				}
				return FManageIntf;
			}
		}

		// 业务框架配置
		private static int FDataFramePageSize = 50;
		private static int FDataFrameMinPageSize = 10;
		private static int FDataFrameMaxPageSize = 1000;
		
		public static int DataFramePageSize 
		{
			get { return FDataFramePageSize; }
		}
		
		public static int DataFrameMinPageSize
		{
			get { return FDataFrameMinPageSize; }
		}
		
		public static int DataFrameMaxPageSize
		{
			get { return FDataFrameMaxPageSize; }
		}
		
		// 应用系统类型
		private static ApplicationType.DataType FApplicationType;
		
		public static ApplicationType.DataType ApplicationType
		{
			get { return FApplicationType; }
			set { FApplicationType = value; }
		}
		
		// 数据库连接类型
		private static Type FLocalConnectionType = typeof(WSConnection);
		private static Type FRemoveConnectionType = typeof(WSConnection);
		
		public static Type LocalConnectionType 
		{
			get { return FLocalConnectionType; }
			set { FLocalConnectionType = value; }
		}
		
		public static Type RemoveConnectionType 
		{
			get { return FRemoveConnectionType; }
			set { FRemoveConnectionType = value; }
		}
		
		// 打印窗口类型
		private static Type FPrintFrameType;
		
		public static Type PrintFrameType 
		{
			get { return FPrintFrameType; }
			set { FPrintFrameType = value; }
		}
		
		// 产品版本类型
		private static VersionType.DataType FVersionType;
		
		public static VersionType.DataType VersionType
		{
			get { return FVersionType; }
			set { FVersionType = value; }
		}
		
		// 操作员权限
		private static LimitLevel.DataType FLimitLevel;
		
		public static LimitLevel.DataType LimitLevel
		{
			get { return FLimitLevel; }
			set { FLimitLevel = value; }
		}
		
		// 可操作的是什么业务
		private static BusinessType.DataType FBusinessType;
		
		public static BusinessType.DataType BusinessType 
		{
			get { return FBusinessType; }
			set { FBusinessType = value; }
		}
		
		// 共用ImageList
		private static ImageList FImageList;
		
		public static ImageList ImageList 
		{
			get { return FImageList; }
			set { FImageList = value; }
		}

		/// <summary>
		/// Adds one entry to Item for each column of Item.Table, in column order. If the column's
		/// name is found in FieldParams with a non-empty DisplayName, the entry gets that caption;
		/// otherwise it is added by name only. For example, a column Qty whose field param has the
		/// caption 数量 is added as Qty/数量, and a column that is not in FieldParams is added as plain
		/// Qty.
		/// </summary>
		public static void LoadTableIntfToDataTableItem(TableIntf TableIntf, Synelix.Report.DataSet.DataTableItem Item)
		{
			for(int i=0;i<Item.Table.Columns.Count;i++)
			{
				int index = TableIntf.FieldParams.IndexOf(Item.Table.Columns[i].ColumnName);
				if((index>=0)&&(TableIntf.FieldParams[index].DisplayName.Length>0))
				{
					Item.Add(Item.Table.Columns[i].ColumnName, TableIntf.FieldParams[index].DisplayName);
				}
				else
				{
					Item.Add(Item.Table.Columns[i].ColumnName);
				}
			}
		}
		
		/// <summary>
		/// Walks the entries already in Item and adds none. A caption is replaced only while it
		/// still equals the column name, so a caption that was changed earlier is kept.
		/// </summary>
		public static void UpdateDataTableItemFromTableIntf(Synelix.Report.DataSet.DataTableItem Item, TableIntf TableIntf)
		{
			for(int i=0;i<Item.DataColumnCount;i++)
			{
				int index = TableIntf.FieldParams.IndexOf(Item[i].ColumnName);
				if((index>=0)
					&&(TableIntf.FieldParams[index].DisplayName.Length>0)
					&&(Item[i].ColumnName==Item[i].DisplayName))
				{
					Item[i].DisplayName = TableIntf.FieldParams[index].DisplayName;
				}
			}
		}
	}
	#endregion
}
