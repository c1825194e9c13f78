/*
 * Six EventArgs types each carry one value that is set in the constructor and exposed read-only: a
 * module, a frame, a child-module create index, a DataTable for creating children, a CheckState
 * and a grid column. No argument is checked, so a null passed in is returned as null.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace Synelix.Framework
{
	#region
	/// <summary>
	/// 模块载入事件
	/// </summary>
	public class ModuleEventArgs : EventArgs
	{
		private BSModule FModule;
		
		public ModuleEventArgs(BSModule AModule)
		{
			FModule = AModule;
		}
		
		public BSModule Module
		{
			get { return FModule; }
		}
	}
	
	public class DataFrameEventArgs : EventArgs
	{
		private BSFrame FDataFrame;
		
		public DataFrameEventArgs(BSFrame ADataFrame)
		{
			FDataFrame = ADataFrame;
		}
		
		public BSFrame DataFrame
		{
			get { return FDataFrame; }
		}
	}
	
	public class CreateChildModuleEventArgs : EventArgs
	{
		/// <summary>
		/// The index is stored as given, with no range check.
		/// </summary>
		private int FCreateIndex;
		
		public CreateChildModuleEventArgs(int Index)
		{
			FCreateIndex = Index;
		}
		
		public int CreateIndex
		{
			get { return FCreateIndex; }
		}
	}
	
	public class CreateChildrenEventArgs : EventArgs
	{
		/// <summary>
		/// The argument holds a reference to the caller's DataTable, so handlers work on that same
		/// table.
		/// </summary>
		private DataTable FDataTable;
		
		public CreateChildrenEventArgs(DataTable ADataTable)
		{
			FDataTable = ADataTable;
		}
		
		public DataTable DataTable
		{
			get { return FDataTable; }
		}
	}

	public class CheckStateEventArgs : EventArgs
	{
		private CheckState FCheckState;
		
		public CheckStateEventArgs(CheckState ACheckState)
		{
			FCheckState = ACheckState;
		}
		
		public CheckState CheckState
		{
			get { return FCheckState; }
		}
	}
	
	public class DataGridViewColumnArgs : EventArgs
	{
		private DataGridViewColumn FColumn;
		
		public DataGridViewColumnArgs(DataGridViewColumn column)
		{
			FColumn = column;
		}
		
		public DataGridViewColumn Column
		{
			get { return FColumn; }
		}
	}
	#endregion
}
