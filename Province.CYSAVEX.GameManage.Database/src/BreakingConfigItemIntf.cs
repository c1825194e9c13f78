/*
 * Defines the table of record-breaking medal and score settings and builds the SELECT text that
 * lists its rows. DoCreate registers two kinds of field: the stored columns, and the ID and name
 * columns that only the queries fill from joined tables and enum expressions. The FieldParam
 * properties expose these fields so both GetCommandText overloads can take their column names from
 * them. The queries join this table through event item and age group up to event, and to record
 * type; one overload limits the result to a single game. Insert and Update pass only the stored
 * values, as one positional array.
 */
namespace Province.CYSAVEX.GameManage.Database
{
	using System;
	using Synelix.Database;
	using static Synelix.Database.Provider;
	using Game.Foundation.Database;

	public class BreakingConfigItemIntf : TableIntf, IBreakingConfigItem
	{
		protected override void DoCreate()
		{
			// Runs the base setup first; ID, which both queries select, is not added here and so
			// comes from the base class.
			base.DoCreate();
			
			// Insert and Update never pass the event ID, the age group ID or any name field
			// registered here; GetCommandText fills them from the joined tables and aliases each
			// one to its FieldName, so result columns line up with these fields.
			FEventID = FieldParams.Add("F_EventID", typeof(Int32), 0, "项目ID", 0);
			FEventName = FieldParams.Add("F_EventName", typeof(string), 0, "项目", 20);
			FAgeGroupID = FieldParams.Add("F_AgeGroupID", typeof(Int32), 0, "年龄组ID", 0);
			FAgeGroupName = FieldParams.Add("F_AgeGroupName", typeof(string), 0, "年龄组", 20);
			FEventItemID = FieldParams.Add("F_EventItemID", typeof(Int32), 0, "小项ID", 0);
			FEventItemName = FieldParams.Add("F_EventItemName", typeof(string), 0, "小项", 40);
			FRecordTypeID = FieldParams.Add("F_RecordTypeID", typeof(Int32), 0, "纪录ID", 0);
			FRecordTypeName = FieldParams.Add("F_RecordTypeName", typeof(string), 0, "纪录", 20);
			FProperty = FieldParams.Add("F_Property", typeof(Int32), 0, "属性值", 0);
			FPropertyName = FieldParams.Add("F_PropertyName", typeof(string), 0, "属性", 10);
			// The captions read gold, silver, bronze and score; the same four columns come back
			// with the suffixes 1, 2 and 3, one set for each numbered group below.
			FGold = FieldParams.Add("F_Gold", typeof(Int32), 0, "金牌", 6);
			FSilver = FieldParams.Add("F_Silver", typeof(Int32), 0, "银牌", 6);
			FBronze = FieldParams.Add("F_Bronze", typeof(Int32), 0, "铜牌", 6);
			FScore = FieldParams.Add("F_Score", typeof(Int32), 0, "得分", 6);
			// Three parallel groups follow, suffixes 1 to 3, each with a selector value PropN,
			// four medal and score columns, and an accumulated value MultiN. In the queries PropN
			// is named through ScoreMemberType and MultiN through ScoreLimitType.
			FProp1 = FieldParams.Add("F_Prop1", typeof(Int32), 0, "协议算法值", 0);
			FGold1 = FieldParams.Add("F_Gold1", typeof(Int32), 0, "金牌", 6);
			FSilver1 = FieldParams.Add("F_Silver1", typeof(Int32), 0, "银牌", 6);
			FBronze1 = FieldParams.Add("F_Bronze1", typeof(Int32), 0, "铜牌", 6);
			FScore1 = FieldParams.Add("F_Score1", typeof(Int32), 0, "得分", 6);
			FMulti1 = FieldParams.Add("F_Multi1", typeof(Int32), 0, "协议累计值", 0);
			FProp2 = FieldParams.Add("F_Prop2", typeof(Int32), 0, "双计算法值", 0);
			FGold2 = FieldParams.Add("F_Gold2", typeof(Int32), 0, "金牌", 6);
			FSilver2 = FieldParams.Add("F_Silver2", typeof(Int32), 0, "银牌", 6);
			FBronze2 = FieldParams.Add("F_Bronze2", typeof(Int32), 0, "铜牌", 6);
			FScore2 = FieldParams.Add("F_Score2", typeof(Int32), 0, "得分", 6);
			FMulti2 = FieldParams.Add("F_Multi2", typeof(Int32), 0, "双计累计值", 0);
			FProp3 = FieldParams.Add("F_Prop3", typeof(Int32), 0, "区县算法值", 0);
			FGold3 = FieldParams.Add("F_Gold3", typeof(Int32), 0, "金牌", 6);
			FSilver3 = FieldParams.Add("F_Silver3", typeof(Int32), 0, "银牌", 6);
			FBronze3 = FieldParams.Add("F_Bronze3", typeof(Int32), 0, "铜牌", 6);
			FScore3 = FieldParams.Add("F_Score3", typeof(Int32), 0, "得分", 6);
			FMulti3 = FieldParams.Add("F_Multi3", typeof(Int32), 0, "区县累计值", 0);
			
			// These name columns for each group's PropN and MultiN are added after every stored
			// column, and their values come only from the enum expressions in GetCommandText.
			FProp1Name = FieldParams.Add("F_Prop1Name", typeof(string), 0, "协议算法", 10);
			FMulti1Name = FieldParams.Add("F_Multi1Name", typeof(string), 0, "协议累计", 10);
			FProp2Name = FieldParams.Add("F_Prop2Name", typeof(string), 0, "双计算法", 10);
			FMulti2Name = FieldParams.Add("F_Multi2Name", typeof(string), 0, "双计累计", 10);
			FProp3Name = FieldParams.Add("F_Prop3Name", typeof(string), 0, "区县算法", 10);
			FMulti3Name = FieldParams.Add("F_Multi3Name", typeof(string), 0, "区县累计", 10);

			TableProps.TableName = "T_BreakingConfigItem";
			TableProps.DisplayName = "小项破纪录计牌计分";

			TableProps.GrantCode = GameManageIntf.GrantCode.BreakingConfigItem;

			TableProps.InsertEvent = "BreakingConfigItem_Insert";
			TableProps.UpdateEvent = "BreakingConfigItem_Update";
			TableProps.DeleteEvent = "BreakingConfigItem_Delete";
		}
		/// <summary>
		/// Builds the unfiltered listing query. Alias a is this table, b the event item, c the
		/// record type, d the age group and e the event, joined by equalities in the WHERE clause.
		/// A row therefore appears only when its event item, record type, age group and event all
		/// match. The event ID comes from d and the age group ID from b, not from a. Results sort
		/// by event, age group, event item and record type order, then by Property. pt is used only
		/// by the enum helpers.
		/// </summary>
		public string GetCommandText(DataType pt)
		{
			// Each code column (Property, PropN, MultiN) is followed by an expression that its
			// enum type's GetEnumCommandText builds from pt and the a-qualified column, aliased to
			// the paired Name field.
			return
					" select  a." + ID.FieldName +
					"       , d." + GameManageIntf.AgeGroup.EventID.FieldName +
					"       , e." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName +
					"       , b." + GameManageIntf.EventItem.AgeGroupID.FieldName +
					"       , d." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName +
					"       , a." + EventItemID.FieldName +
					"       , b." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName +
					"       , a." + RecordTypeID.FieldName +
					"       , c." + FoundationIntf.RecordType.Name.FieldName + " as " + RecordTypeName.FieldName +
					"       , a." + Property.FieldName +
					"       ,   " + RecordBreakingType.GetEnumCommandText(pt, "a."+Property.FieldName, PropertyName.FieldName) +
					"       , a." + Gold.FieldName +
					"       , a." + Silver.FieldName +
					"       , a." + Bronze.FieldName +
					"       , a." + Score.FieldName +
					"       , a." + Prop1.FieldName +
					"       ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop1.FieldName, Prop1Name.FieldName) +
					"       , a." + Gold1.FieldName +
					"       , a." + Silver1.FieldName +
					"       , a." + Bronze1.FieldName +
					"       , a." + Score1.FieldName +
					"       , a." + Multi1.FieldName +
					"       ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi1.FieldName, Multi1Name.FieldName) +
					"       , a." + Prop2.FieldName +
					"       ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop2.FieldName, Prop2Name.FieldName) +
					"       , a." + Gold2.FieldName +
					"       , a." + Silver2.FieldName +
					"       , a." + Bronze2.FieldName +
					"       , a." + Score2.FieldName +
					"       , a." + Multi2.FieldName +
					"       ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi2.FieldName, Multi2Name.FieldName) +
					"       , a." + Prop3.FieldName +
					"       ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop3.FieldName, Prop3Name.FieldName) +
					"       , a." + Gold3.FieldName +
					"       , a." + Silver3.FieldName +
					"       , a." + Bronze3.FieldName +
					"       , a." + Score3.FieldName +
					"       , a." + Multi3.FieldName +
					"       ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi3.FieldName, Multi3Name.FieldName) +
					" from " + TableName + " a " +
					"       ,   " + GameManageIntf.EventItem.TableName + " b " +
					"       ,   " + FoundationIntf.RecordType.TableName + " c " +
					"       ,   " + GameManageIntf.AgeGroup.TableName + " d " +
					"       ,   " + GameManageIntf.Event.TableName + " e " +
					" where " +
					"  a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName +
					"     and a." + RecordTypeID.FieldName + " = c." + FoundationIntf.RecordType.ID.FieldName +
					"     and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " =  d." + GameManageIntf.AgeGroup.ID.FieldName +
					"     and d." + GameManageIntf.AgeGroup.EventID.FieldName + " = e." + GameManageIntf.Event.ID.FieldName +
					" order by e." + GameManageIntf.Event.Order.FieldName +
					"       , d." + GameManageIntf.AgeGroup.Order.FieldName +
					"       , b." + GameManageIntf.EventItem.Order.FieldName +
					"       , c." + FoundationIntf.RecordType.Order.FieldName +
					"       , a." + Property.FieldName;
		}
		/// <summary>
		/// Returns the same query as the overload above with one extra condition, event GameID
		/// equal to AGameID, so only event items under that game's events are listed.
		/// </summary>
		public string GetCommandText(DataType pt, int AGameID)
		{
			// AGameID is concatenated as decimal text, so game 15 adds "and e.<GameID column> =
			// 15" just before ORDER BY. The rest copies the unfiltered text, so a change to one
			// overload needs the same change in the other.
			return
					" select  a." + ID.FieldName +
					"       , d." + GameManageIntf.AgeGroup.EventID.FieldName +
					"       , e." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName +
					"       , b." + GameManageIntf.EventItem.AgeGroupID.FieldName +
					"       , d." + GameManageIntf.AgeGroup.Name.FieldName + " as " + AgeGroupName.FieldName +
					"       , a." + EventItemID.FieldName +
					"       , b." + GameManageIntf.EventItem.Name.FieldName + " as " + EventItemName.FieldName +
					"       , a." + RecordTypeID.FieldName +
					"       , c." + FoundationIntf.RecordType.Name.FieldName + " as " + RecordTypeName.FieldName +
					"       , a." + Property.FieldName +
					"       ,   " + RecordBreakingType.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName) +
					"       , a." + Gold.FieldName +
					"       , a." + Silver.FieldName +
					"       , a." + Bronze.FieldName +
					"       , a." + Score.FieldName +
					"       , a." + Prop1.FieldName +
					"       ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop1.FieldName, Prop1Name.FieldName) +
					"       , a." + Gold1.FieldName +
					"       , a." + Silver1.FieldName +
					"       , a." + Bronze1.FieldName +
					"       , a." + Score1.FieldName +
					"       , a." + Multi1.FieldName +
					"       ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi1.FieldName, Multi1Name.FieldName) +
					"       , a." + Prop2.FieldName +
					"       ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop2.FieldName, Prop2Name.FieldName) +
					"       , a." + Gold2.FieldName +
					"       , a." + Silver2.FieldName +
					"       , a." + Bronze2.FieldName +
					"       , a." + Score2.FieldName +
					"       , a." + Multi2.FieldName +
					"       ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi2.FieldName, Multi2Name.FieldName) +
					"       , a." + Prop3.FieldName +
					"       ,   " + ScoreMemberType.GetEnumCommandText(pt, "a." + Prop3.FieldName, Prop3Name.FieldName) +
					"       , a." + Gold3.FieldName +
					"       , a." + Silver3.FieldName +
					"       , a." + Bronze3.FieldName +
					"       , a." + Score3.FieldName +
					"       , a." + Multi3.FieldName +
					"       ,   " + ScoreLimitType.GetEnumCommandText(pt, "a." + Multi3.FieldName, Multi3Name.FieldName) +
					" from " + TableName + " a " +
					"       ,   " + GameManageIntf.EventItem.TableName + " b " +
					"       ,   " + FoundationIntf.RecordType.TableName + " c " +
					"       ,   " + GameManageIntf.AgeGroup.TableName + " d " +
					"       ,   " + GameManageIntf.Event.TableName + " e " +
					" where " +
					"  a." + EventItemID.FieldName + " = b." + GameManageIntf.EventItem.ID.FieldName +
					"     and a." + RecordTypeID.FieldName + " = c." + FoundationIntf.RecordType.ID.FieldName +
					"     and b." + GameManageIntf.EventItem.AgeGroupID.FieldName + " =  d." + GameManageIntf.AgeGroup.ID.FieldName +
					"     and d." + GameManageIntf.AgeGroup.EventID.FieldName + " = e." + GameManageIntf.Event.ID.FieldName +
					"     and e." + GameManageIntf.Event.GameID.FieldName + " = " + AGameID +
					" order by e." + GameManageIntf.Event.Order.FieldName +
					"       , d." + GameManageIntf.AgeGroup.Order.FieldName +
					"       , b." + GameManageIntf.EventItem.Order.FieldName +
					"       , c." + FoundationIntf.RecordType.Order.FieldName +
					"       , a." + Property.FieldName;
		}

		/// <summary>
		/// Selected from the age group row d; Insert and Update take no event ID.
		/// </summary>
		private FieldParam FEventID;
		public FieldParam EventID
		{
			get
			{
				return FEventID;
			}
		}

		/// <summary>
		/// Filled by aliasing the event table's name column; it is never stored.
		/// </summary>
		private FieldParam FEventName;
		public FieldParam EventName
		{
			get
			{
				return FEventName;
			}
		}
		
		/// <summary>
		/// Selected from the event item row b, not from this table.
		/// </summary>
		private FieldParam FAgeGroupID;
		public FieldParam AgeGroupID
		{
			get
			{
				return FAgeGroupID;
			}
		}
		
		/// <summary>
		/// Filled by aliasing the age group name; it is never stored.
		/// </summary>
		private FieldParam FAgeGroupName;
		public FieldParam AgeGroupName
		{
			get
			{
				return FAgeGroupName;
			}
		}
		
		/// <summary>
		/// This stored column is the first value in the Insert array and the join key to the event
		/// item table.
		/// </summary>
		private FieldParam FEventItemID;
		public FieldParam EventItemID
		{
			get
			{
				return FEventItemID;
			}
		}
		
		/// <summary>
		/// Filled by aliasing the event item name; it is never stored.
		/// </summary>
		private FieldParam FEventItemName;
		public FieldParam EventItemName
		{
			get
			{
				return FEventItemName;
			}
		}
		
		/// <summary>
		/// Stored column, joined to the record type table c.
		/// </summary>
		private FieldParam FRecordTypeID;
		public FieldParam RecordTypeID
		{
			get
			{
				return FRecordTypeID;
			}
		}
		
		/// <summary>
		/// Filled by aliasing the record type name; it is never stored.
		/// </summary>
		private FieldParam FRecordTypeName;
		public FieldParam RecordTypeName
		{
			get
			{
				return FRecordTypeName;
			}
		}
		
		/// <summary>
		/// This stored code is the last sort key and the input to the RecordBreakingType name
		/// expression.
		/// </summary>
		private FieldParam FProperty;
		public FieldParam Property
		{
			get
			{
				return FProperty;
			}
		}
		
		/// <summary>
		/// Filled only by the RecordBreakingType expression in the queries.
		/// </summary>
		private FieldParam FPropertyName;
		public FieldParam PropertyName
		{
			get
			{
				return FPropertyName;
			}
		}
		
		/// <summary>
		/// Score is declared here before Gold, but in DoCreate and in the Insert array it follows
		/// Bronze.
		/// </summary>
		private FieldParam FScore;
		public FieldParam Score
		{
			get
			{
				return FScore;
			}
		}
		
		private FieldParam FGold;
		public FieldParam Gold
		{
			get
			{
				return FGold;
			}
		}
		
		private FieldParam FSilver;
		public FieldParam Silver
		{
			get
			{
				return FSilver;
			}
		}
		
		private FieldParam FBronze;
		public FieldParam Bronze
		{
			get
			{
				return FBronze;
			}
		}
		
		/// <summary>
		/// Group 1 selector, turned into a name through ScoreMemberType.
		/// </summary>
		private FieldParam FProp1;
		public FieldParam Prop1
		{
			get
			{
				return FProp1;
			}
		}
		
		/// <summary>
		/// Filled only by the ScoreMemberType expression over Prop1.
		/// </summary>
		private FieldParam FProp1Name;
		public FieldParam Prop1Name
		{
			get
			{
				return FProp1Name;
			}
		}
		
		private FieldParam FGold1;
		public FieldParam Gold1
		{
			get
			{
				return FGold1;
			}
		}
		
		private FieldParam FSilver1;
		public FieldParam Silver1
		{
			get
			{
				return FSilver1;
			}
		}
		
		private FieldParam FBronze1;
		public FieldParam Bronze1
		{
			get
			{
				return FBronze1;
			}
		}
		
		private FieldParam FScore1;
		public FieldParam Score1
		{
			get
			{
				return FScore1;
			}
		}
		
		/// <summary>
		/// Group 1 accumulated value, turned into a name through ScoreLimitType; in the Insert
		/// array it follows Score1.
		/// </summary>
		private FieldParam FMulti1;
		public FieldParam Multi1
		{
			get
			{
				return FMulti1;
			}
		}
		
		/// <summary>
		/// Filled only by the ScoreLimitType expression over Multi1.
		/// </summary>
		private FieldParam FMulti1Name;
		public FieldParam Multi1Name
		{
			get
			{
				return FMulti1Name;
			}
		}
		
		/// <summary>
		/// Group 2 selector; groups 2 and 3 follow the same layout and naming as group 1.
		/// </summary>
		private FieldParam FProp2;
		public FieldParam Prop2
		{
			get
			{
				return FProp2;
			}
		}
		
		private FieldParam FProp2Name;
		public FieldParam Prop2Name
		{
			get
			{
				return FProp2Name;
			}
		}
		
		private FieldParam FGold2;
		public FieldParam Gold2
		{
			get
			{
				return FGold2;
			}
		}
		
		private FieldParam FSilver2;
		public FieldParam Silver2
		{
			get
			{
				return FSilver2;
			}
		}
		
		private FieldParam FBronze2;
		public FieldParam Bronze2
		{
			get
			{
				return FBronze2;
			}
		}
		
		private FieldParam FScore2;
		public FieldParam Score2
		{
			get
			{
				return FScore2;
			}
		}
		
		private FieldParam FMulti2;
		public FieldParam Multi2
		{
			get
			{
				return FMulti2;
			}
		}
		
		private FieldParam FMulti2Name;
		public FieldParam Multi2Name
		{
			get
			{
				return FMulti2Name;
			}
		}
		
		private FieldParam FProp3;
		public FieldParam Prop3
		{
			get
			{
				return FProp3;
			}
		}
		
		private FieldParam FProp3Name;
		public FieldParam Prop3Name
		{
			get
			{
				return FProp3Name;
			}
		}
		
		private FieldParam FGold3;
		public FieldParam Gold3
		{
			get
			{
				return FGold3;
			}
		}
		
		private FieldParam FSilver3;
		public FieldParam Silver3
		{
			get
			{
				return FSilver3;
			}
		}
		
		private FieldParam FBronze3;
		public FieldParam Bronze3
		{
			get
			{
				return FBronze3;
			}
		}
		
		private FieldParam FScore3;
		public FieldParam Score3
		{
			get
			{
				return FScore3;
			}
		}
		
		private FieldParam FMulti3;
		public FieldParam Multi3
		{
			get
			{
				return FMulti3;
			}
		}
		
		private FieldParam FMulti3Name;
		public FieldParam Multi3Name
		{
			get
			{
				return FMulti3Name;
			}
		}

		
		/// <summary>
		/// Stores one row by passing 25 values in a positional array, in the same relative order
		/// their fields were added in DoCreate, leaving out every joined ID and name field. The
		/// returned int is whatever the base Insert returns.
		/// </summary>
		public Int32 Insert(WSConnection Connection, Int32 AEventItemID, Int32 ARecordTypeID, Int32 AProperty, Single AGold, Single ASilver, Single ABronze, Single AScore, Int32 AProp1, Single AGold1, Single ASilver1, Single ABronze1, Single AScore1, Int32 AMulti1, Int32 AProp2, Single AGold2, Single ASilver2, Single ABronze2, Single AScore2, Int32 AMulti2, Int32 AProp3, Single AGold3, Single ASilver3, Single ABronze3, Single AScore3, Int32 AMulti3)
		{
			return base.Insert(Connection, new object[] { AEventItemID, ARecordTypeID, AProperty, AGold, ASilver, ABronze, AScore, AProp1, AGold1, ASilver1, ABronze1, AScore1, AMulti1, AProp2, AGold2, ASilver2, ABronze2, AScore2, AMulti2, AProp3, AGold3, ASilver3, ABronze3, AScore3, AMulti3 });
		}
		
		/// <summary>
		/// Uses the same positional array as Insert with KeyValue put first, 26 values in all; the
		/// joined ID and name fields cannot be set through it.
		/// </summary>
		public void Update(WSConnection Connection, Object KeyValue, Int32 AEventItemID, Int32 ARecordTypeID, Int32 AProperty, Single AGold, Single ASilver, Single ABronze, Single AScore, Int32 AProp1, Single AGold1, Single ASilver1, Single ABronze1, Single AScore1, Int32 AMulti1, Int32 AProp2, Single AGold2, Single ASilver2, Single ABronze2, Single AScore2, Int32 AMulti2, Int32 AProp3, Single AGold3, Single ASilver3, Single ABronze3, Single AScore3, Int32 AMulti3)
		{
			base.Update(Connection, new object[] { KeyValue, AEventItemID, ARecordTypeID, AProperty, AGold, ASilver, ABronze, AScore, AProp1, AGold1, ASilver1, ABronze1, AScore1, AMulti1, AProp2, AGold2, ASilver2, ABronze2, AScore2, AMulti2, AProp3, AGold3, ASilver3, ABronze3, AScore3, AMulti3 });
		}
	}
}
