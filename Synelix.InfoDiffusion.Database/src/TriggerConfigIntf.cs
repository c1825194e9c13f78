/*
 * Describes the T_TriggerConfig table, where each row links a source table and column to a module
 * and method name with a state code. It registers columns and event names on the TableIntf base,
 * builds a full listing query and a per-table lookup query, and passes insert and update values to
 * the base in order.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using Synelix.Database;
using ZipTool = Synelix.Enterprise.Zip.ZipTool;


namespace Synelix.InfoDiffusion.Database
{
	public class TriggerConfigIntf : TableIntf, ITriggerConfig
	{
		private FieldParam FOrder;
		private FieldParam FModuleName;
		private FieldParam FName;
		private FieldParam FMethodName;
		private FieldParam FTable;
		private FieldParam FField;
		private FieldParam FState;
		private FieldParam FStateName;
		
		/// <summary>
		/// Calls base.DoCreate first so the base fields, such as ID, exist before these columns are
		/// added.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate();
			FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序"      , 4);
			FModuleName = FieldParams.Add("F_ModuleName", typeof(string), 40, "模块名称"      , 60);
			FName = FieldParams.Add("F_Name", typeof(string), 40, "名称"      , 40);
			FMethodName = FieldParams.Add("F_MethodName", typeof(string), 40, "执行方法"      , 60);
			FTable = FieldParams.Add("F_Table", typeof(string), 40, "触发源"      , 40);
			FField = FieldParams.Add("F_Field", typeof(string), 40, "触发列"      , 40);
			FState = FieldParams.Add("F_State", typeof(int));
			FStateName = FieldParams.Add("F_StateName", typeof(string), 0, "状态"      , 2);
			
			TableProps.TableName = "T_TriggerConfig";
			TableProps.DisplayName = "触发器配置";
            TableProps.GrantCode = InfoDiffusionIntf.GrantCode.TriggerConfig;
			TableProps.InsertEvent = "TriggerConfig_Insert";
			TableProps.UpdateEvent = "TriggerConfig_Update";
			TableProps.DeleteEvent = "TriggerConfig_Delete";
		}
		
		public FieldParam Order { get { return FOrder; } }
		public FieldParam ModuleName { get { return FModuleName; } }
		public FieldParam Name { get { return FName; } }
		public FieldParam MethodName { get { return FMethodName; } }
		public FieldParam Table { get { return FTable; } }
		public FieldParam Field { get { return FField; } }
		public FieldParam State { get { return FState; } }
		public FieldParam StateName { get { return FStateName; } }
		
		/// <summary>
		/// Returns every configuration with a state label computed in SQL, sorted by Order.
		/// </summary>
		public string GetCommandText(Provider.DataType pt)
		{
			return " select   " + ID.FieldName +
				 	"\n        , " + Order.FieldName +
					"\n        , " + ModuleName.FieldName +
					"\n        , " + Name.FieldName +
					"\n        , " + MethodName.FieldName +
					"\n        , " + Table.FieldName +
					"\n        , " + Field.FieldName +
					"\n        , " + State.FieldName +
					"\n        , " + TriggerState.GetEnumCommandText(pt, State.FieldName, StateName.FieldName) +
					"\n from     " + TableName + " a " +
					"\n order by " + Order.FieldName;
		}

        /// <summary>
        /// Matches the source table without regard to case by upper-casing both sides. Single
        /// quotes are doubled so the name stays inside the literal: "o'data" becomes 'O''DATA'.
        /// Only rows whose state field equals 2 are returned, sorted by Order.
        /// </summary>
        public string GetCommandText_ByTableName(string ATableName)
        {
            return " select   " + ID.FieldName +
                     "\n        , " + Order.FieldName +
                    "\n        , " + ModuleName.FieldName +
                    "\n        , " + Name.FieldName +
                    "\n        , " + MethodName.FieldName +
                    "\n        , " + Table.FieldName +
                    "\n        , " + Field.FieldName +
                    "\n from     " + TableName + " a " +
                    "\n where    upper(" + Table.FieldName + ") = '" + ATableName.ToUpper().Replace("'", "''") + "'" +
                    "\n      and " + State.FieldName + " = " + 2 +
                    "\n order by " + Order.FieldName;
        }

		/// <summary>
		/// Values follow the field order of DoCreate, ending with the state code.
		/// </summary>
		public int Insert(WSConnection Connection, int AOrder, string AModuleName, string AName, string AMethodName, string ATable, string AField, int AState)
		{
			return base.Insert(Connection, new object[] { AOrder, AModuleName, AName, AMethodName, ATable, AField, AState });
		}
		
		/// <summary>
		/// KeyValue goes first and the remaining values follow the Insert order.
		/// </summary>
		public void Update(WSConnection Connection, object KeyValue, int AOrder, string AModuleName, string AName, string AMethodName, string ATable, string AField, int AState)
		{
			base.Update(Connection, new object[] { KeyValue, AOrder, AModuleName, AName, AMethodName, ATable, AField, AState });
		}
	}
}
