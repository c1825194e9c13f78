/*
 * Describes the venue configuration table for the TableIntf base class and implements
 * ISportVenueConfig on top of it. DoCreate registers the fields and table properties, and the
 * properties expose each field's FieldParam. GetCommandText builds the select statements, while
 * Insert and Update hand value arrays to the base class.
 */
using System.Data.OleDb;
using Synelix.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.Gather.Database
{
	public class SportVenueConfigIntf : TableIntf, ISportVenueConfig
	{
		private FieldParam FSportCode;
		private FieldParam FSportName;
		private FieldParam FOrder;
		private FieldParam FName;
		private FieldParam FSportID;
		protected override void DoCreate()
		{
			// Runs the base setup before adding this table's fields; base.ID, used in both
			// queries, comes from the base class.
			base.DoCreate();
			this.FOrder = base.FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
			this.FName = base.FieldParams.Add("F_Name", typeof(string), 0, "名称", 20);
			this.FSportID = base.FieldParams.Add("F_SportID", typeof(int), 0, "项目ID", 0);
			// SportCode and SportName get their values in GetCommandText() from the sport table,
			// through column aliases.
			this.FSportCode = base.FieldParams.Add("F_SportCode", typeof(string), 0, "项目代码", 8);
			this.FSportName = base.FieldParams.Add("F_SportName", typeof(string), 0, "项目名称", 20);
			base.TableProps.TableName = "T_SportVenueConfig";
			base.TableProps.DisplayName = "模板配置";
			base.TableProps.GrantCode = GameGatherIntf.GrantCode.SportVenueConfig;
			base.TableProps.InsertEvent = "SportVenueConfig_Insert";
			base.TableProps.UpdateEvent = "SportVenueConfig_Update";
			base.TableProps.DeleteEvent = "SportVenueConfig_Delete";
		}
		public FieldParam Order
		{
			get
			{
				return this.FOrder;
			}
		}
		public FieldParam Name
		{
			get
			{
				return this.FName;
			}
		}
		public FieldParam SportID
		{
			get
			{
				return this.FSportID;
			}
		}
		public FieldParam SportCode
		{
			get
			{
				return this.FSportCode;
			}
		}
		public FieldParam SportName
		{
			get
			{
				return this.FSportName;
			}
		}
		/// <summary>
		/// Joins each configuration to its sport, aliases the sport code and name to this table's
		/// field names, and sorts by sport order then configuration order.
		/// </summary>
		public string GetCommandText()
		{
			return (" select a." + base.ID.FieldName + "\n      , b." + FoundationIntf.Sport.Code.FieldName + " as " + this.SportCode.FieldName + "\n      , b." + FoundationIntf.Sport.Name.FieldName + " as " + this.SportName.FieldName + "\n      , a." + this.Order.FieldName + "\n      , a." + this.Name.FieldName + "\n      , a." + this.SportID.FieldName + "\n from " + base.TableName + " a \n    , " + FoundationIntf.Sport.TableName + " b \n where a." + this.SportID.FieldName + " = b." + FoundationIntf.Sport.ID.FieldName + "\n order by b." + FoundationIntf.Sport.Order.FieldName + "\n        , a." + this.Order.FieldName);
		}
		/// <summary>
		/// Lists one sport's configurations by order; the int is written into the SQL text, so 12
		/// gives a.F_SportID = 12.
		/// </summary>
		public string GetCommandText(int ASportID)
		{
			return (" select a." + base.ID.FieldName + "\n      , a." + this.Order.FieldName + "\n      , a." + this.Name.FieldName + "\n from " + base.TableName + " a \n where a." + this.SportID.FieldName + " = " + ASportID + "\n order by a." + this.Order.FieldName);
		}
		public int Insert(WSConnection Connection, int AOrder, string AName, int ASportID)
		{
			// The values match the first three fields added in DoCreate: order, name and sport ID.
			return base.Insert(Connection, new object[]{ AOrder, AName, ASportID });
		}
		public void Update(WSConnection Connection, object KeyValue, int AOrder, string AName)
		{
			// The key comes first, and no sport ID is passed.
			base.Update(Connection, new object[]{ KeyValue, AOrder, AName });
		}
	}
}
