/*
 * Describes the T_Subscriber table by registering its columns and insert, update and delete event
 * names on the TableIntf base. It builds the listing query, which adds a state-label column, and
 * passes insert and update values to the base as positional arrays.
 */
using System.Data.Common;
using System.Data.OleDb;
using Synelix.Database;
using ZipTool = Synelix.Enterprise.Zip.ZipTool;


namespace Synelix.InfoDiffusion.Database
{
	public class SubscriberIntf : TableIntf, ISubscriber
	{
		private FieldParam FOrder;
		private FieldParam FName;
		private FieldParam FURL;
		private FieldParam FUser;
		private FieldParam FPassword;
		private FieldParam FState;
		private FieldParam FStateName;
		
		/// <summary>
		/// Calls base.DoCreate first so the base fields, such as ID used in GetCommandText, exist
		/// before these columns are registered.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate();
			FOrder = FieldParams.Add("F_Order", typeof(string), 0, "次序"      , 4);
			FName = FieldParams.Add("F_Name", typeof(string), 40, "名称"      , 60);
			FURL = FieldParams.Add("F_URL", typeof(string), 100, "地址"      , 60);
			FUser = FieldParams.Add("F_User", typeof(string), 40, "用户"      , 40);
			// Password and State are registered with only a name and type, without the extra
			// arguments given to the other fields.
			FPassword = FieldParams.Add("F_Password", typeof(string));
			FState = FieldParams.Add("F_State", typeof(int));
			FStateName = FieldParams.Add("F_StateName", typeof(string), 0, "状态"      , 4);
			
			TableProps.TableName = "T_Subscriber";
			TableProps.DisplayName = "订阅者";
            TableProps.GrantCode = InfoDiffusionIntf.GrantCode.Subscriber;
			TableProps.InsertEvent = "Subscriber_Insert";
			TableProps.UpdateEvent = "Subscriber_Update";
			TableProps.DeleteEvent = "Subscriber_Delete";
		}
		
		public FieldParam Order { get { return FOrder; } }
		public FieldParam Name { get { return FName; } }
		public FieldParam URL { get { return FURL; } }
		public FieldParam User { get { return FUser; } }
		public FieldParam Password { get { return FPassword; } }
		public FieldParam State { get { return FState; } }
		public FieldParam StateName { get { return FStateName; } }
		
		/// <summary>
		/// Returns all columns, with Password last, and a state label computed in SQL under the
		/// StateName alias. Rows are sorted by Name.
		/// </summary>
		public string GetCommandText(Provider.DataType pt)
		{
			return " select   " + ID.FieldName +
				 	"\n        , " + Order.FieldName +
					"\n        , " + Name.FieldName +
					"\n        , " + URL.FieldName +
					"\n        , " + User.FieldName +
					"\n        , " + State.FieldName +
					"\n        , " + SubscriberState.GetEnumCommandText(pt, State.FieldName, StateName.FieldName) +
					"        , " + Password.FieldName +
					"\n from     " + TableName + " a " +
					"\n order by " + Name.FieldName;
		}
		
		/// <summary>
		/// The values follow the field list of the Subscriber_Insert handler (order, state, name,
		/// URL, user, password), not the order in which DoCreate adds the fields.
		/// </summary>
		public int Insert(WSConnection Connection, int AOrder, int AState, string AName, string AURL, string AUser, string APassword)
		{
			return base.Insert(Connection, new object[] { AOrder, AState, AName, AURL, AUser, APassword });
		}
		
		/// <summary>
		/// KeyValue goes first in the array and the remaining values follow the order used by
		/// Insert.
		/// </summary>
		public void Update(WSConnection Connection, object KeyValue, int AOrder, int AState, string AName, string AURL, string AUser, string APassword)
		{
			base.Update(Connection, new object[] { KeyValue, AOrder, AState, AName, AURL, AUser, APassword });
		}
	}
}
