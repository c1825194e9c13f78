/*
 * Defines the columns of the county record-breaking medal table and builds the SQL text used to
 * read it. DoCreate registers every column as a FieldParam, and the public properties hand those
 * same objects to the query builders, which take column names from their FieldName values. The
 * GetCommandText overloads list each row joined to its event item, age group, event, county
 * district and record type, while the GetCommandText_ByStat overloads return one row per county
 * with summed gold, silver, bronze and score. Overloads taking a game ID add a filter on the
 * event's game, and the GetGameIDByID overloads find a row's game through its event item.
 */
using Synelix.Database;
using System;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using Game.Foundation.Database;

namespace Province.CYSAVEX.Medal.Database
{
	/// <summary>
	/// Table wrapper built on TableIntf, which supplies ID, TableName, FieldParams, TableProps and
	/// Execute used below. Every SQL string here depends on DoCreate having run, since it reads
	/// FieldName from the FieldParam objects that DoCreate creates.
	/// </summary>
	public class CountyBreakingIntf : TableIntf, ICountyBreaking
	{
		/// <summary>
		/// Each property returns the FieldParam stored by DoCreate. Until DoCreate runs the backing
		/// field is still null, so any FieldName access through these properties would fail.
		/// </summary>
		public FieldParam EventID
		{
			get{return FEventID;}
		}
		public FieldParam EventName
		{
			get{return FEventName;}
		}
		public FieldParam AgeGroupID
		{
			get{return FAgeGroupID;}
		}
		public FieldParam AgeGroupName
		{
			get{return FAgeGroupName;}
		}
		public FieldParam EventItemID
		{
			get{return FEventItemID;}
		}
		public FieldParam EventItemName
		{
			get{return FEventItemName;}
		}
		public FieldParam CountyID
		{
			get{return FCountyID;}
		}
		public FieldParam CountyName
		{
			get{return FCountyName;}
		}
		public FieldParam Name
		{
			get{return FName;}
		}
		public FieldParam RecordTypeID
		{
			get{return FRecordTypeID;}
		}
		public FieldParam RecordTypeName
		{
			get{return FRecordTypeName;}
		}
		public FieldParam BreakingType
		{
			get{return FBreakingType;}
		}
		public FieldParam BreakingTypeName
		{
			get{return FBreakingTypeName;}
		}
		public FieldParam RecordName
		{
			get{return FRecordName;}
		}
		public FieldParam Date
		{
			get{return FDate;}
		}
		public FieldParam Gold
		{
			get{return FGold;}
		}
		public FieldParam Silver
		{
			get{return FSilver;}
		}
		public FieldParam Bronze
		{
			get{return FBronze;}
		}
		public FieldParam Score
		{
			get{return FScore;}
		}
		public FieldParam BreakingID
		{
			get{return FBreakingID;}
		}
		
		#region 私有变量
		/// <summary>
		/// Backing fields for the properties above, each assigned exactly once in DoCreate. The ID,
		/// name and type pairs (for example FRecordTypeID and FRecordTypeName) are partly joined
		/// columns: the name halves are produced only by the aliases in GetCommandText.
		/// </summary>
		private FieldParam FEventID;
		private FieldParam FEventName;
		private FieldParam FAgeGroupID;
		private FieldParam FAgeGroupName;
		private FieldParam FEventItemID;
		private FieldParam FEventItemName;
		private FieldParam FCountyID;
		private FieldParam FCountyName;
		private FieldParam FName;
		private FieldParam FRecordTypeID;
		private FieldParam FRecordTypeName;
		private FieldParam FBreakingType;
		private FieldParam FBreakingTypeName;
		private FieldParam FRecordName;
		private FieldParam FDate;
		private FieldParam FGold;
		private FieldParam FSilver;
		private FieldParam FBronze;
		private FieldParam FScore;
		private FieldParam FBreakingID;
		#endregion

		#region 建立各个字段变量(DoCreate)
		/// <summary>
		/// Registers the columns and table properties. Changing a column name string here renames
		/// it in every generated query, because the query builders read FieldName from these
		/// objects.
		/// </summary>
		protected override void DoCreate()
		{
			// The base setup runs first so that FieldParams and TableProps exist before the
			// columns and table properties below are written into them.
			base.DoCreate ();
			// ID columns are registered with only a name and type. The display columns pass a
			// caption and a width, and some also pass an alignment or a number format.
			FEventID = FieldParams.Add("F_EventID", typeof(System.Int32));
			FEventName = FieldParams.Add("F_EventName", typeof(System.String), 0, "项目", 8);
			FAgeGroupID = FieldParams.Add("F_AgeGroupID", typeof(System.Int32));
			FAgeGroupName = FieldParams.Add("F_AgeGroupName", typeof(System.String), 0, "年龄组", 8);
			FEventItemID = FieldParams.Add("F_EventItemID", typeof(System.Int32));
			FEventItemName = FieldParams.Add("F_EventItemName", typeof(System.String), 0, "小项", 40);
			FCountyID = FieldParams.Add("F_CountyID", typeof(System.Int32));
			FCountyName = FieldParams.Add("F_CountyName", typeof(System.String), 0, "代表团", 6);
			FName = FieldParams.Add("F_Name", typeof(System.String), 0, "参赛者", 6);
			FRecordTypeID = FieldParams.Add("F_RecordTypeID", typeof(System.Int32));
			// Record type and breaking type names are centred in display. Their values come from
			// the join on f and from an enum expression, not from stored text.
			FRecordTypeName = FieldParams.Add("F_RecordTypeName", typeof(System.String), 0, "纪录", 4, ContentAlignment.MiddleCenter);
			FBreakingType = FieldParams.Add("F_BreakingType", typeof(System.Int32));
			FBreakingTypeName = FieldParams.Add("F_BreakingTypeName", typeof(System.String), 0, "类型", 4, ContentAlignment.MiddleCenter);
			FRecordName = FieldParams.Add("F_RecordName", typeof(System.String), 20, "纪录名称", 4, ContentAlignment.MiddleCenter);
			FDate = FieldParams.Add("F_Date", typeof(System.DateTime), 0, "日期", 4);
			// Medals and score are stored as Single and shown with the format 0.00. A fractional
			// share such as 0.5 gold is therefore kept and displayed as 0.50.
			FGold = FieldParams.Add("F_Gold", typeof(System.Single), 0, "金牌", 4, "0.00");
			FSilver = FieldParams.Add("F_Silver", typeof(System.Single), 0, "银牌", 4, "0.00");
			FBronze = FieldParams.Add("F_Bronze", typeof(System.Single), 0, "铜牌", 4, "0.00");
			FScore = FieldParams.Add("F_Score", typeof(System.Single), 0, "积分", 4, "0.00");
			FBreakingID = FieldParams.Add("F_BreakingID", typeof(System.Int32));
			// Table name used as base.TableName and this.TableName in every query and lookup
			// below. The grant code is the same one passed to Execute in Calc_ByEventItemID.
			TableProps.TableName = "T_CountyBreaking";
			TableProps.DisplayName = "区县破纪录牌分";
			TableProps.GrantCode = GameMedalIntf.GrantCode.CountyBreaking;
		}
		#endregion

		#region SQL 脚本命令生成(GetCommandText)
		
		/// <summary>
		/// Builds the detail listing across all games. The pt argument only affects the
		/// BreakingTypeName expression, which RecordBreakingType.GetEnumCommandText writes for the
		/// given provider.
		/// </summary>
		public string GetCommandText(Synelix.Database.Provider.DataType pt)
		{
			// The comma-separated FROM list with WHERE equalities acts as an inner join. A row
			// whose event item, age group, event, county or record type has no match is left out.
			// The e, e1, e2 chain keeps only counties whose grandparent district has Flag 1. For
			// example, county 305 with parent 30 is kept when the parent of 30 is district 3 and
			// district 3 has Flag 1; if that grandparent's Flag is 0, the row is dropped. Rows
			// sort by event order, age group order, item order, record type order and breaking
			// type.
			return " select  a." + ID.FieldName +
				"\n       , c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + 
				"\n       , d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName + "" + " as " + this.EventName.FieldName +
				"\n       , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + 
				"\n       , c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName + 
				"\n       , a." + EventItemID.FieldName + 
				"\n       , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.Name.FieldName + " as " + this.EventItemName.FieldName +
				"\n       , a." + CountyID.FieldName + 
				"\n       , e." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + CountyName.FieldName + 
				"\n       , a." + Name.FieldName + 
				"\n       , a." + RecordTypeID.FieldName + 
				"\n       , f." + Game.Foundation.Database.FoundationIntf.RecordType.Name.FieldName + " as " + RecordTypeName.FieldName +
				"\n       , a." + RecordName.FieldName + 
				"\n       , a." + BreakingType.FieldName + 
				"\n       ,   " + Game.Foundation.Database.RecordBreakingType.GetEnumCommandText(pt, "a." + BreakingType.FieldName, BreakingTypeName.FieldName) +
				"\n       , a." + Gold.FieldName +
				"\n       , a." + Silver.FieldName +
				"\n       , a." + Bronze.FieldName +
				"\n       , a." + Score.FieldName +
				"\n       , a." + Date.FieldName +
				"\n from      " + base.TableName + " a" +
				"\n         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " b " +
				"\n         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " c " +
				"\n         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " d " +
				"\n         , " + Synelix.Database.SecurityIntf.District.TableName + " e " +
				"\n         , " + Synelix.Database.SecurityIntf.District.TableName + " e1 " +
				"\n         , " + Synelix.Database.SecurityIntf.District.TableName + " e2 " +
				"\n         , " + Game.Foundation.Database.FoundationIntf.RecordType.TableName + " f " +
				"\n where a." + EventItemID.FieldName + " = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
				"\n   and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
				"\n   and c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
				"\n   and a." + this.CountyID.FieldName + " = e." + Synelix.Database.SecurityIntf.District.ID.FieldName +
				"\n   and a." + this.RecordTypeID.FieldName + " = f." + Game.Foundation.Database.FoundationIntf.RecordType.ID.FieldName +
				"\n   and e." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = e1." + Synelix.Database.SecurityIntf.District.ID.FieldName +
				"\n   and e1." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = e2." + Synelix.Database.SecurityIntf.District.ID.FieldName + 
				"\n   and e2." + Synelix.Database.SecurityIntf.District.Flag.FieldName + " = " + 1.ToString() + 
				"\n order by d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Order.FieldName + 
				"\n        , c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.Order.FieldName + 
				"\n        , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.Order.FieldName + 
				"\n        , f." + Game.Foundation.Database.FoundationIntf.RecordType.Order.FieldName + 
				"\n        , a." + BreakingType.FieldName;
		}
		
		/// <summary>
		/// Same listing as the overload above, limited to one game.
		/// </summary>
		public string GetCommandText(Synelix.Database.Provider.DataType pt, int AGameID)
		{
			// The only difference from the all-games text is the d.GameID condition. AGameID is an
			// int, so concatenation writes it as a bare number: for example, 7 gives "= 7", with
			// no quotes or parameters. Any change to the columns or joins has to be made in both
			// overloads to keep them alike.
			return " select  a." + ID.FieldName +
				"\n       , c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + 
				"\n       , d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName + "" + " as " + this.EventName.FieldName +
				"\n       , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + 
				"\n       , c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName + 
				"\n       , a." + EventItemID.FieldName + 
				"\n       , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.Name.FieldName + " as " + this.EventItemName.FieldName +
				"\n       , a." + CountyID.FieldName + 
				"\n       , e." + Synelix.Database.SecurityIntf.District.ShortName.FieldName + " as " + CountyName.FieldName + 
				"\n       , a." + Name.FieldName + 
				"\n       , a." + RecordTypeID.FieldName + 
				"\n       , f." + Game.Foundation.Database.FoundationIntf.RecordType.Name.FieldName + " as " + RecordTypeName.FieldName +
				"\n       , a." + RecordName.FieldName + 
				"\n       , a." + BreakingType.FieldName + 
				"\n       ,   " + Game.Foundation.Database.RecordBreakingType.GetEnumCommandText(pt, "a." + BreakingType.FieldName, BreakingTypeName.FieldName) +
				"\n       , a." + Gold.FieldName +
				"\n       , a." + Silver.FieldName +
				"\n       , a." + Bronze.FieldName +
				"\n       , a." + Score.FieldName +
				"\n       , a." + Date.FieldName +
				"\n from      " + base.TableName + " a" +
				"\n         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " b " +
				"\n         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " c " +
				"\n         , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " d " +
				"\n         , " + Synelix.Database.SecurityIntf.District.TableName + " e " +
				"\n         , " + Synelix.Database.SecurityIntf.District.TableName + " e1 " +
				"\n         , " + Synelix.Database.SecurityIntf.District.TableName + " e2 " +
				"\n         , " + Game.Foundation.Database.FoundationIntf.RecordType.TableName + " f " +
				"\n where a." + EventItemID.FieldName + " = b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
				"\n   and b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
				"\n   and c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
				"\n   and a." + this.CountyID.FieldName + " = e." + Synelix.Database.SecurityIntf.District.ID.FieldName +
				"\n   and a." + this.RecordTypeID.FieldName + " = f." + Game.Foundation.Database.FoundationIntf.RecordType.ID.FieldName +
				"\n   and e." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = e1." + Synelix.Database.SecurityIntf.District.ID.FieldName +
				"\n   and e1." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = e2." + Synelix.Database.SecurityIntf.District.ID.FieldName + 
				"\n   and e2." + Synelix.Database.SecurityIntf.District.Flag.FieldName + " = " + 1.ToString() + 
				"\n   and d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
				"\n order by d." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Order.FieldName + 
				"\n        , c." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.Order.FieldName + 
				"\n        , b." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.Order.FieldName + 
				"\n        , f." + Game.Foundation.Database.FoundationIntf.RecordType.Order.FieldName + 
				"\n        , a." + BreakingType.FieldName;
		}

		/// <summary>
		/// Builds a per-county totals query over all games. It starts from the district table
		/// rather than the breaking table, so every qualifying county appears even if it has no
		/// rows.
		/// </summary>
		public string GetCommandText_ByStat()
		{
			// Each total is a correlated subquery summing the breaking rows whose CountyID equals
			// the outer district ID. A county with rows of gold 1 and 0.5 shows 1.5, while a
			// county with no rows gets NULL from SUM rather than 0. The a, a1, a2 chain applies
			// the same grandparent Flag 1 rule as the detail listing. Results are ordered by
			// district code, and totals are aliased to the breaking table's own column names.
			return " select a." + Synelix.Database.SecurityIntf.District.ID.FieldName + " as " + this.CountyID.FieldName + 
				"\n       , (select sum(x." + this.Gold.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n          where x." + CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
				"\n          ) as " + this.Gold.FieldName +
				"\n       , (select sum(x." + this.Silver.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n          where x." + CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
				"\n          ) as " + this.Silver.FieldName +
				"\n       , (select sum(x." + this.Bronze.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n          where x." + CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
				"\n          ) as " + this.Bronze.FieldName +
				"\n       , (select sum(x." + this.Score.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n          where x." + CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
				"\n          ) as " + this.Score.FieldName +
				"\n from " + Synelix.Database.SecurityIntf.District.TableName + " a " +
				"\n         , " + Synelix.Database.SecurityIntf.District.TableName + " a1" +
				"\n         , " + Synelix.Database.SecurityIntf.District.TableName + " a2" +
				"\n where a." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = a1." + Synelix.Database.SecurityIntf.District.ID.FieldName + 
				"\n   and a1." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = a2." + Synelix.Database.SecurityIntf.District.ID.FieldName + 
				"\n   and a2." + Synelix.Database.SecurityIntf.District.Flag.FieldName + " = " + 1.ToString() + 
				"\n order by a." + Synelix.Database.SecurityIntf.District.Code.FieldName;
		}

		/// <summary>
		/// Per-county totals limited to one game. As in the all-games version, the outer district
		/// list is unfiltered, so counties with nothing in that game still appear with NULL totals.
		/// </summary>
		public string GetCommandText_ByStat(int AGameID)
		{
			// Each of the four subqueries repeats the same joins from the breaking row x through
			// item x1 and age group x2 to event x3, with x3.GameID equal to AGameID. Only rows of
			// that game are summed. A row whose event item chain does not resolve is excluded from
			// every total.
			return " select a." + Synelix.Database.SecurityIntf.District.ID.FieldName + " as " + this.CountyID.FieldName + 
				"\n       , (select sum(x." + this.Gold.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " x1 " +
				"\n             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " x2 " +
				"\n             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " x3 " +
				"\n          where x." + CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
				"\n            and x." + EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
				"\n            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
				"\n            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
				"\n            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
				"\n          ) as " + this.Gold.FieldName +
				"\n       , (select sum(x." + this.Silver.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " x1 " +
				"\n             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " x2 " +
				"\n             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " x3 " +
				"\n          where x." + CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
				"\n            and x." + EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
				"\n            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
				"\n            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
				"\n            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
				"\n          ) as " + this.Silver.FieldName +
				"\n       , (select sum(x." + this.Bronze.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " x1 " +
				"\n             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " x2 " +
				"\n             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " x3 " +
				"\n          where x." + CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
				"\n            and x." + EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
				"\n            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
				"\n            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
				"\n            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
				"\n          ) as " + this.Bronze.FieldName +
				"\n       , (select sum(x." + this.Score.FieldName + ") " +
				"\n          from " + this.TableName + " x " +
				"\n             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.TableName + " x1 " +
				"\n             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.TableName + " x2 " +
				"\n             , " + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.TableName + " x3 " +
				"\n          where x." + CountyID.FieldName + " =  a." + Synelix.Database.SecurityIntf.District.ID.FieldName +
				"\n            and x." + EventItemID.FieldName + " = x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.ID.FieldName +
				"\n            and x1." + Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.AgeGroupID.FieldName + " = x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.ID.FieldName +
				"\n            and x2." + Province.CYSAVEX.GameManage.Database.GameManageIntf.AgeGroup.EventID.FieldName + " = x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName +
				"\n            and x3." + Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
				"\n          ) as " + this.Score.FieldName +
				"\n from " + Synelix.Database.SecurityIntf.District.TableName + " a " +
				"\n         , " + Synelix.Database.SecurityIntf.District.TableName + " a1" +
				"\n         , " + Synelix.Database.SecurityIntf.District.TableName + " a2" +
				"\n where a." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = a1." + Synelix.Database.SecurityIntf.District.ID.FieldName + 
				"\n   and a1." + Synelix.Database.SecurityIntf.District.ParentID.FieldName + " = a2." + Synelix.Database.SecurityIntf.District.ID.FieldName + 
				"\n   and a2." + Synelix.Database.SecurityIntf.District.Flag.FieldName + " = " + 1.ToString() + 
				"\n order by a." + Synelix.Database.SecurityIntf.District.Code.FieldName;
		}

		/// <summary>
		/// Reads the stored columns of one row by its ID, returning raw IDs with no joined names.
		/// The ID column itself is not selected. The text is written on one line with no newlines;
		/// the leading spaces in each fragment keep the columns separated. AID is concatenated as a
		/// number, and an ID with no row yields an empty result.
		/// </summary>
		public string GetCommandText_ByID(int AID)
		{
			return " select " + EventItemID.FieldName +
				"      , " + CountyID.FieldName +
				"      , " + Name.FieldName +
				"      , " + RecordTypeID.FieldName +
				"      , " + BreakingType.FieldName +
				"      , " + RecordName.FieldName +
				"      , " + Date.FieldName +
				"      , " + Gold.FieldName +
				"      , " + Silver.FieldName +
				"      , " + Bronze.FieldName +
				"      , " + Score.FieldName +
				"      , " + BreakingID.FieldName +
				" from " + base.TableName +
				" where " + base.ID.FieldName + " = " + AID;
		}
		#endregion 

		/// <summary>
		/// Hands the named calculation for one event item to the inherited Execute, together with
		/// this table's grant code and the item ID. Nothing here reads a result back.
		/// </summary>
		public void Calc_ByEventItemID(WSConnection Connection, int AEventItemID)
		{
			Execute(Connection, "CountyBreaking_CalcByEventItemID", GameMedalIntf.GrantCode.CountyBreaking, AEventItemID);
		}

		/// <summary>
		/// Finds the game of a breaking row in two steps: reads the row's EventItemID, then asks
		/// the event item table for that item's game. The three overloads differ only in the
		/// connection type they accept.
		/// </summary>
		public int GetGameIDByID(Synelix.Database.WDOleDbConnection Connection, int AID)
		{
			// Looks up F_EventItemID in this table where the ID column equals AID.
			object eventItemID = Connection.GetFieldValue(this.TableName, EventItemID.FieldName, this.ID.FieldName, AID);
			// A null result is treated as "no such row". The thrown message includes
			// TableProps.DisplayName, as set in DoCreate.
			if(eventItemID == null)
			{
				throw new Exception(string.Format("未找到指定的{0}!", this.TableProps.DisplayName));
			}
			// The value is converted to text and then to int before the event item lookup. The
			// final true argument is passed through unchanged to EventItem.GetGameIDByID.
			return Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetGameIDByID(Connection, Convert.ToInt32(eventItemID.ToString()), true);
		}

		/// <summary>
		/// Overload for WSConnection, following the same two-step lookup and the same null check.
		/// </summary>
		public int GetGameIDByID(Synelix.Database.WSConnection Connection, int AID)
		{
			object eventItemID = Connection.GetFieldValue(this.TableName, EventItemID.FieldName, this.ID.FieldName, AID);
			if(eventItemID == null)
			{
				throw new Exception(string.Format("未找到指定的{0}!", this.TableProps.DisplayName));
			}
			return Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetGameIDByID(Connection, Convert.ToInt32(eventItemID.ToString()), true);
		}

		/// <summary>
		/// Overload for a plain OleDbConnection. This connection type has no lookup method of its
		/// own, so DatabaseUtils.GetFieldValue does the read, and the rest of the steps match the
		/// other overloads.
		/// </summary>
		public int GetGameIDByID(OleDbConnection Connection, int AID)
		{
			object eventItemID = DatabaseUtils.GetFieldValue(Connection, this.TableName, EventItemID.FieldName, this.ID.FieldName, AID);
			if(eventItemID == null)
			{
				throw new Exception(string.Format("未找到指定的{0}!", this.TableProps.DisplayName));
			}
			return Province.CYSAVEX.GameManage.Database.GameManageIntf.EventItem.GetGameIDByID(Connection, Convert.ToInt32(eventItemID.ToString()), true);
		}
	}
}
