/*
 * Base for table descriptors: each instance holds column metadata (FieldParams) and table settings
 * (TableProps), both created on first read. The constructor adds four shared columns, then calls
 * the virtual DoCreate, where subclasses add their own columns and set the table name, grant code
 * and event names. SetGridViewColumns applies that metadata to a DataGridView, also drawing on up
 * to four union tables. Insert, Update and Delete pass the event name from TableProps and the
 * current user's code and password on to Connection.Execute.
 */
using System;
using System.Windows.Forms;

namespace Synelix.Database
{
	/// <summary>
	/// 表接口类
	/// </summary>
	public class TableIntf
	{
		private FieldParams FFieldParams;
		private TableProps FTableProps;
		private FieldParam FID;
		private FieldParam FErrorOrder;
		private FieldParam FErrorName;
		private FieldParam FErrorDescription;
		private TableIntf FUnionTableInf;
		private TableIntf FUnionTableInf1;
		private TableIntf FUnionTableInf2;
		private TableIntf FUnionTableInf3;
		private FieldSortMode FSortMode;
		private bool FAlternating;

		/// <summary>
		/// 构造函数
		/// </summary>
		public TableIntf()
		{
			// DoCreate is virtual and runs here, before any subclass constructor body, so
			// overrides can rely only on these base fields and on subclass field initializers.
			FSortMode = FieldSortMode.Automatic;
			FAlternating = true;
			FID = this.FieldParams.Add("F_ID", typeof(System.Int32), 0, "ID", 0);
			FErrorOrder = this.FieldParams.Add("F_ErrorOrder", typeof(System.String), 0, "序号", 4);
			FErrorName = this.FieldParams.Add("F_ErrorName", typeof(System.String), 100, "错误项", 100);
			FErrorDescription = this.FieldParams.Add("F_ErrorDescription", typeof(System.String), 200, "错误原因", 200);

			DoCreate();
		}

		#region 虚拟方法

		/// <summary>
		/// Empty hook; overrides add fields to FieldParams and fill in TableProps.
		/// </summary>
		protected virtual void DoCreate()
		{
		}

		#endregion

		/// <summary>
		/// 设置表格列
		/// </summary>
		/// <param name="DataGrid"></param>
		public virtual void SetGridViewColumns(DataGridView DataGrid)
		{
			// Only a false flag clears the grid's alternating style; true leaves whatever style
			// the grid already has.
			if (FAlternating == false)
				DataGrid.AlternatingRowsDefaultCellStyle= null;

			// Builds a temporary list from this table's fields, then from each union table that is
			// set, in the order union, 1, 2, 3, so that lookups cover them all.
			FieldParams FPTemp  = new Synelix.Database.FieldParams();

			FPTemp.Assign(FieldParams);
			if (object.ReferenceEquals(FUnionTableInf, null) == false)
				FPTemp.Assign(FUnionTableInf.FieldParams);

			if (object.ReferenceEquals(FUnionTableInf1, null) == false)
				FPTemp.Assign(FUnionTableInf1.FieldParams);
			if (object.ReferenceEquals(FUnionTableInf2, null) == false)
				FPTemp.Assign(FUnionTableInf2.FieldParams);
			if (object.ReferenceEquals(FUnionTableInf3, null) == false)
				FPTemp.Assign(FUnionTableInf3.FieldParams);
			for(int i=0; i < DataGrid.Columns.Count; i++)	
			{
				// Columns whose DataPropertyName matches no field are left as they are.
				FieldParam FPTemp1 = FPTemp.ItemOf(DataGrid.Columns[i].DataPropertyName);
				if(FPTemp1 != null)
				{
					// A zero display width hides the column instead of sizing it.
					if (FPTemp1.DisplayWidth == 0)
					{
						DataGrid.Columns[i].Visible = false;
					}
					else
					{
						DataGrid.Columns[i].DefaultCellStyle.Format = FPTemp1.Format;
						// Width is the font size in points times DisplayWidth: a 9-point font and
						// a DisplayWidth of 40 give 360.
						DataGrid.Columns[i].Width = System.Convert.ToInt32(DataGrid.Font.SizeInPoints*FPTemp1.DisplayWidth);
						DataGrid.Columns[i].HeaderText = FPTemp1.DisplayName;
                        DataGrid.Columns[i].DefaultCellStyle.Alignment = AlignmentConvert.ToDataGridViewContentAlignment(FPTemp1.Alignment);
						DataGrid.Columns[i].Frozen = FPTemp1.Frozen;

						// The table-wide SortMode overrides each field: only Automatic lets the
						// field's own mode, cast to DataGridViewColumnSortMode, take effect.
						if (SortMode == FieldSortMode.Automatic)
							DataGrid.Columns[i].SortMode = (DataGridViewColumnSortMode)FPTemp1.SortMode;
						else
							DataGrid.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
					}
				}
			}
		}

		#region 事件

		/// <summary>
		/// A null result becomes 0; any other result is unboxed as int, so it has to be a boxed
		/// Int32.
		/// </summary>
		public int Insert(WSConnection Connection, params Object[] Values)
		{
			object FValue = Execute(Connection, TableProps.InsertEvent, Values);

			if(FValue == null)
				return 0;
			else
				return (int)FValue;
		}

		public int Insert(WSConnection Connection, string AAuthorityCode, Object[] Values)
		{
			object FValue = Execute(Connection, TableProps.InsertEvent, AAuthorityCode, Values);

			if (FValue == null)
				return 0;
			else
				return (int)FValue;
		}

		/// <summary>
		/// A call with a string followed by an object[] binds to the authority-code overload below,
		/// not to this one.
		/// </summary>
		public void Update(WSConnection Connection, params Object[] Values)
		{
			Execute(Connection, TableProps.UpdateEvent, Values);
		}

		public void Update(WSConnection Connection, string AAuthorityCode, Object[] Values)
		{
			Execute(Connection, TableProps.UpdateEvent, AAuthorityCode, Values);
		}

		public void Delete(WSConnection Connection, string AAuthorityCode, Object[] Values)
		{
			Execute(Connection, TableProps.DeleteEvent, AAuthorityCode, Values);
		}

		public void Delete(WSConnection Connection, params Object[] Values)
		{
			Execute(Connection, TableProps.DeleteEvent, Values);
		}

		/// <summary>
		/// Uses the table's GrantCode as the authority code and takes the credentials from
		/// Connection.UserInfo. The overloads below let the caller supply the authority code, or
		/// the user code and password as well.
		/// </summary>
		public Object Execute(WSConnection Connection, string MethodName, Object[] InputParams)
		{
			return Connection.Execute(Connection, MethodName, Connection.UserInfo.Code, Connection.UserInfo.Password, TableProps.GrantCode, InputParams);
		}

		public Object Execute(WSConnection Connection, string MethodName, string AuthorityCode, params Object[] InputParams)
		{
			return Connection.Execute(Connection, MethodName, Connection.UserInfo.Code, Connection.UserInfo.Password, AuthorityCode, InputParams);
		}

		public Object Execute(WSConnection Connection, string MethodName, string UserCode, string Password, string AuthorityCode, Object[] InputParams)
		{
			return Connection.Execute(Connection, MethodName, UserCode, Password, AuthorityCode, InputParams);
		}

		#endregion

		#region Oracle函数
		public string GetSequnceName()
		{
			// Builds the sequence name from the table name with an "_Mivetor" suffix.
			return TableProps.TableName+"_Mivetor";
		}
		#endregion

		#region 属性方法
		/// <summary>
		/// Created on first read, so the constructor's Add calls work before anything is assigned;
		/// setting null makes the next read start a new empty list.
		/// </summary>
		public FieldParams FieldParams
		{
			get 
			{
				if (FFieldParams == null)
					FFieldParams = new FieldParams();
				return FFieldParams;
			}
			set
			{
				FFieldParams = value;
			}
		}

		public TableProps TableProps
		{
			get 
			{
				if (FTableProps == null)
					FTableProps = new TableProps();
				return FTableProps;
			}
			set
			{
				FTableProps = value;
			}
		}

		public string TableName
		{
			get 
			{
				return TableProps.TableName;
			}
			set
			{
				TableProps.TableName = value;
			}
		}

		public string DisplayName
		{
			get 
			{
				return TableProps.DisplayName;
			}
			set
			{
				TableProps.DisplayName = value;
			}
		}

		public string GrantCode
		{
			get 
			{
				return TableProps.GrantCode;
			}
			set
			{
				TableProps.GrantCode = value;
			}
		}

		/// <summary>
		/// The four union tables are read only by SetGridViewColumns, to find metadata for grid
		/// columns that this table's own fields do not describe.
		/// </summary>
		public TableIntf UnionTableInf
		{
			get 
			{
				return FUnionTableInf;
			}
			set
			{
				FUnionTableInf = value;
			}
		}

		public TableIntf UnionTableInf1
		{
			get 
			{
				return FUnionTableInf1;
			}
			set
			{
				FUnionTableInf1 = value;
			}
		}

		public TableIntf UnionTableInf2
		{
			get 
			{
				return FUnionTableInf2;
			}
			set
			{
				FUnionTableInf2 = value;
			}
		}

		public TableIntf UnionTableInf3
		{
			get 
			{
				return FUnionTableInf3;
			}
			set
			{
				FUnionTableInf3 = value;
			}
		}

		public FieldParam ID
		{
			get
			{
				return FID;
			}
		}

		public FieldParam ErrorOrder
		{
			get
			{
				return FErrorOrder;
			}
		}

		public FieldParam ErrorName
		{
			get
			{
				return FErrorName;
			}
		}

		public FieldParam ErrorDescription
		{
			get
			{
				return FErrorDescription;
			}
		}

		public FieldSortMode SortMode
		{
			get
			{
				return FSortMode;
			}
			set
			{
				FSortMode= value;
			}
		}

		public bool Alternating
		{
			get
			{
				return FAlternating;
			}
			set
			{
				FAlternating= value;
			}
		}

		#endregion
	}
}
