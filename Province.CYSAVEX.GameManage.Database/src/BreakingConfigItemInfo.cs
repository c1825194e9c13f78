/*
 * Holds one BreakingConfigItem row as a value type: four integer keys and twenty-two float
 * columns. Each constructor zeroes every field and then calls the matching GetInfo, which reads
 * either by ID or by the event item, record type and property triple through one of three
 * connection types. Every GetInfo asks for the columns listed by StructureFields and hands the
 * first returned row to Assign(DataRow), which converts each column by name. When no row comes
 * back the fields are left as they were, so a new instance keeps its zeros. Clone copies through
 * Assign(BreakingConfigItemInfo).
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using GameManageIntf = Province.CYSAVEX.GameManage.Database.GameManageIntf;

namespace Province.CYSAVEX.GameManage.Database
{
	/// <summary>
	/// 破纪录配置条目
	/// </summary>
	public struct BreakingConfigItemInfo
	{
		/// <summary>
		/// Key column; the ID form of GetInfo filters on it, and its column name is also the last
		/// argument of every GetData call here.
		/// </summary>
		public int ID;
		/// <summary>
		/// 所属单项赛事ID
		/// </summary>
		public int EventItemID;
		/// <summary>
		/// 所属成绩类型ID
		/// </summary>
		public int RecordTypeID;
		/// <summary>
		/// 破纪录性质
		/// </summary>
		public int Property;
		public float Gold;
		public float Silver;
		public float Bronze;
		public float Score;
		/// <summary>
		/// Prop1 to Multi1, Prop2 to Multi2 and Prop3 to Multi3 are three groups with the same six
		/// column kinds; each field maps to the BreakingConfigItem column of the same name and is
		/// read as float.
		/// </summary>
		public float Prop1;
		public float Gold1;
		public float Silver1;
		public float Bronze1;
		public float Score1;
		public float Multi1;
		public float Prop2;
		public float Gold2;
		public float Silver2;
		public float Bronze2;
		public float Score2;
		public float Multi2;
		public float Prop3;
		public float Gold3;
		public float Silver3;
		public float Bronze3;
		public float Score3;
		public float Multi3;

		/// <summary>
		/// All 26 fields are set before GetInfo because a struct constructor may not call an
		/// instance method until every field is assigned; these zeros are also what remains when no
		/// row matches AID.
		/// </summary>
		public BreakingConfigItemInfo(WSConnection Connection, int AID)
		{
			ID = 0;
			EventItemID = 0;
			RecordTypeID = 0;
			Property = 0;
			Gold = 0;
			Silver = 0;
			Bronze = 0;
			Score = 0;
			Prop1 = 0;
			Gold1 = 0;
			Silver1 = 0;
			Bronze1 = 0;
			Score1 = 0;
			Multi1 = 0;
			Prop2 = 0;
			Gold2 = 0;
			Silver2 = 0;
			Bronze2 = 0;
			Score2 = 0;
			Multi2 = 0;
			Prop3 = 0;
			Gold3 = 0;
			Silver3 = 0;
			Bronze3 = 0;
			Score3 = 0;
			Multi3 = 0;
			// GetInfo itself raises nothing when AID has no row, so the caller gets the all-zero
			// value.
			GetInfo(Connection, AID);
		}

		/// <summary>
		/// Same as the WSConnection form, except that the chosen GetInfo overload queries through
		/// DatabaseUtils.GetData.
		/// </summary>
		public BreakingConfigItemInfo(OleDbConnection Connection, int AID)
		{
			ID = 0;
			EventItemID = 0;
			RecordTypeID = 0;
			Property = 0;
			Gold = 0;
			Silver = 0;
			Bronze = 0;
			Score = 0;
			Prop1 = 0;
			Gold1 = 0;
			Silver1 = 0;
			Bronze1 = 0;
			Score1 = 0;
			Multi1 = 0;
			Prop2 = 0;
			Gold2 = 0;
			Silver2 = 0;
			Bronze2 = 0;
			Score2 = 0;
			Multi2 = 0;
			Prop3 = 0;
			Gold3 = 0;
			Silver3 = 0;
			Bronze3 = 0;
			Score3 = 0;
			Multi3 = 0;
			GetInfo(Connection, AID);
		}

		/// <summary>
		/// Same again for a WDOleDbConnection, whose GetInfo overload calls Connection.GetData
		/// directly.
		/// </summary>
		public BreakingConfigItemInfo(WDOleDbConnection Connection, int AID)
		{
			ID = 0;
			EventItemID = 0;
			RecordTypeID = 0;
			Property = 0;
			Gold = 0;
			Silver = 0;
			Bronze = 0;
			Score = 0;
			Prop1 = 0;
			Gold1 = 0;
			Silver1 = 0;
			Bronze1 = 0;
			Score1 = 0;
			Multi1 = 0;
			Prop2 = 0;
			Gold2 = 0;
			Silver2 = 0;
			Bronze2 = 0;
			Score2 = 0;
			Multi2 = 0;
			Prop3 = 0;
			Gold3 = 0;
			Silver3 = 0;
			Bronze3 = 0;
			Score3 = 0;
			Multi3 = 0;
			GetInfo(Connection, AID);
		}

		/// <summary>
		/// Looks the row up by the event item, record type and property triple instead of by ID;
		/// the zeroing has the same reason as in the ID constructors.
		/// </summary>
		public BreakingConfigItemInfo(WSConnection Connection, int AEventItemID, int ARecordTypeID, int ABreakingProperty)
		{
			ID = 0;
			EventItemID = 0;
			RecordTypeID = 0;
			Property = 0;
			Gold = 0;
			Silver = 0;
			Bronze = 0;
			Score = 0;
			Prop1 = 0;
			Gold1 = 0;
			Silver1 = 0;
			Bronze1 = 0;
			Score1 = 0;
			Multi1 = 0;
			Prop2 = 0;
			Gold2 = 0;
			Silver2 = 0;
			Bronze2 = 0;
			Score2 = 0;
			Multi2 = 0;
			Prop3 = 0;
			Gold3 = 0;
			Silver3 = 0;
			Bronze3 = 0;
			Score3 = 0;
			Multi3 = 0;
			GetInfo(Connection, AEventItemID, ARecordTypeID, ABreakingProperty);
		}

        /// <summary>
        /// Triple lookup over a plain OleDbConnection, going through DatabaseUtils.GetData.
        /// </summary>
        public BreakingConfigItemInfo(OleDbConnection Connection, int AEventItemID, int ARecordTypeID, int ABreakingProperty)
		{
			ID = 0;
			EventItemID = 0;
			RecordTypeID = 0;
			Property = 0;
			Gold = 0;
			Silver = 0;
			Bronze = 0;
			Score = 0;
			Prop1 = 0;
			Gold1 = 0;
			Silver1 = 0;
			Bronze1 = 0;
			Score1 = 0;
			Multi1 = 0;
			Prop2 = 0;
			Gold2 = 0;
			Silver2 = 0;
			Bronze2 = 0;
			Score2 = 0;
			Multi2 = 0;
			Prop3 = 0;
			Gold3 = 0;
			Silver3 = 0;
			Bronze3 = 0;
			Score3 = 0;
			Multi3 = 0;
			GetInfo(Connection, AEventItemID, ARecordTypeID, ABreakingProperty);
		}


        /// <summary>
        /// Triple lookup over a WDOleDbConnection, using its own GetData.
        /// </summary>
        public BreakingConfigItemInfo(WDOleDbConnection Connection, int AEventItemID, int ARecordTypeID, int ABreakingProperty)
		{
			ID = 0;
			EventItemID = 0;
			RecordTypeID = 0;
			Property = 0;
			Gold = 0;
			Silver = 0;
			Bronze = 0;
			Score = 0;
			Prop1 = 0;
			Gold1 = 0;
			Silver1 = 0;
			Bronze1 = 0;
			Score1 = 0;
			Multi1 = 0;
			Prop2 = 0;
			Gold2 = 0;
			Silver2 = 0;
			Bronze2 = 0;
			Score2 = 0;
			Multi2 = 0;
			Prop3 = 0;
			Gold3 = 0;
			Silver3 = 0;
			Bronze3 = 0;
			Score3 = 0;
			Multi3 = 0;
			GetInfo(Connection, AEventItemID, ARecordTypeID, ABreakingProperty);
		}

		/// <summary>
		/// Starts from the parameterless struct value, whose fields are all zero, and copies all 26
		/// fields into it, so the result is a separate value that later changes to either side do
		/// not affect.
		/// </summary>
		public BreakingConfigItemInfo Clone()
		{
		    BreakingConfigItemInfo info = new BreakingConfigItemInfo();
			info.Assign(this);
			return info;
		}
		
		/// <summary>
		/// Lists the 26 column names fetched by every GetInfo. Assign(DataRow) reads each of these
		/// by name, so a new field needs an entry here as well as in Assign, otherwise the DataRow
		/// indexer throws because the column is absent from the result.
		/// </summary>
		private string[] StructureFields()
		{
			string[] Fields = {
                                  GameManageIntf.BreakingConfigItem.ID.FieldName,
                                  GameManageIntf.BreakingConfigItem.EventItemID.FieldName,
                                  GameManageIntf.BreakingConfigItem.RecordTypeID.FieldName,
                                  GameManageIntf.BreakingConfigItem.Property.FieldName,
                                  GameManageIntf.BreakingConfigItem.Gold.FieldName,
                                  GameManageIntf.BreakingConfigItem.Silver.FieldName,
                                  GameManageIntf.BreakingConfigItem.Bronze.FieldName,
                                  GameManageIntf.BreakingConfigItem.Score.FieldName,
                                  GameManageIntf.BreakingConfigItem.Prop1.FieldName,
                                  GameManageIntf.BreakingConfigItem.Gold1.FieldName,
                                  GameManageIntf.BreakingConfigItem.Silver1.FieldName,
                                  GameManageIntf.BreakingConfigItem.Bronze1.FieldName,
                                  GameManageIntf.BreakingConfigItem.Score1.FieldName,
                                  GameManageIntf.BreakingConfigItem.Multi1.FieldName,
                                  GameManageIntf.BreakingConfigItem.Prop2.FieldName,
                                  GameManageIntf.BreakingConfigItem.Gold2.FieldName,
                                  GameManageIntf.BreakingConfigItem.Silver2.FieldName,
                                  GameManageIntf.BreakingConfigItem.Bronze2.FieldName,
                                  GameManageIntf.BreakingConfigItem.Score2.FieldName,
                                  GameManageIntf.BreakingConfigItem.Multi2.FieldName,
			                      GameManageIntf.BreakingConfigItem.Prop3.FieldName,
			                      GameManageIntf.BreakingConfigItem.Gold3.FieldName,
			                      GameManageIntf.BreakingConfigItem.Silver3.FieldName,
			                      GameManageIntf.BreakingConfigItem.Bronze3.FieldName,
			                      GameManageIntf.BreakingConfigItem.Score3.FieldName,
			                      GameManageIntf.BreakingConfigItem.Multi3.FieldName
			                  };
			return Fields;
		}

		/// <summary>
		/// 给结构体内各公共成员赋值,from DataRow
		/// </summary>
		/// <param name="Row"></param>
		private void Assign(DataRow Row)
		{
		        // Each cell goes through ToString and then Convert, so any column type whose text
		        // parses works; a NULL cell arrives as DBNull, whose text is not a number, and the
		        // conversion throws FormatException, leaving the fields assigned before it already
		        // changed.
		        ID = Convert.ToInt32(Row[GameManageIntf.BreakingConfigItem.ID.FieldName].ToString());
		        EventItemID = Convert.ToInt32(Row[GameManageIntf.BreakingConfigItem.EventItemID.FieldName].ToString());
		        RecordTypeID = Convert.ToInt32(Row[GameManageIntf.BreakingConfigItem.RecordTypeID.FieldName].ToString());
		        Property = Convert.ToInt32(Row[GameManageIntf.BreakingConfigItem.Property.FieldName].ToString());
		        // Convert.ToSingle parses with the current culture, the same culture ToString
		        // used, so the text round-trips: a cell of 9.58 under a comma-decimal culture
		        // becomes "9,58" and parses back as 9.58.
		        Gold = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Gold.FieldName].ToString());
		        Silver = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Silver.FieldName].ToString());
		        Bronze = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Bronze.FieldName].ToString());
		        Score = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Score.FieldName].ToString());
		        Prop1 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Prop1.FieldName].ToString());
		        Gold1 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Gold1.FieldName].ToString());
		        Silver1 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Silver1.FieldName].ToString());
		        Bronze1 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Bronze1.FieldName].ToString());
		        Score1 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Score1.FieldName].ToString());
		        Multi1 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Multi1.FieldName].ToString());
		        Prop2 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Prop2.FieldName].ToString());
		        Gold2 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Gold2.FieldName].ToString());
		        Silver2 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Silver2.FieldName].ToString());
		        Bronze2 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Bronze2.FieldName].ToString());
		        Score2 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Score2.FieldName].ToString());
		        Multi2 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Multi2.FieldName].ToString());
		        Prop3 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Prop3.FieldName].ToString());
		        Gold3 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Gold3.FieldName].ToString());
		        Silver3 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Silver3.FieldName].ToString());
		        Bronze3 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Bronze3.FieldName].ToString());
		        Score3 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Score3.FieldName].ToString());
		        Multi3 = Convert.ToSingle(Row[GameManageIntf.BreakingConfigItem.Multi3.FieldName].ToString());
		}

		/// <summary>
		/// 给结构体内各公共成员赋值,from BreakingConfigItemInfo
		/// </summary>
		/// <param name="Info"></param>
		private void Assign(BreakingConfigItemInfo Info)
		{
			// Copies all 26 fields from Info; Clone uses it to fill a fresh value.
			ID = Info.ID;
			EventItemID = Info.EventItemID;
			RecordTypeID = Info.RecordTypeID;
			Property = Info.Property;
			Gold = Info.Gold;
			Silver = Info.Silver;
			Bronze = Info.Bronze;
			Score = Info.Score;
			Prop1 = Info.Prop1;
			Gold1 = Info.Gold1;
			Silver1 = Info.Silver1;
			Bronze1 = Info.Bronze1;
			Score1 = Info.Score1;
			Multi1 = Info.Multi1;
			Prop2 = Info.Prop2;
			Gold2 = Info.Gold2;
			Silver2 = Info.Silver2;
			Bronze2 = Info.Bronze2;
			Score2 = Info.Score2;
			Multi2 = Info.Multi2;
			Prop3 = Info.Prop3;
			Gold3 = Info.Gold3;
			Silver3 = Info.Silver3;
			Bronze3 = Info.Bronze3;
			Score3 = Info.Score3;
			Multi3 = Info.Multi3;
		}
		
		/// <summary>
		/// 以ID值获得基本信息
		/// </summary>
		/// <param name="Connection"></param>
		public void GetInfo(WSConnection Connection, int AID)
		{
			// Fetches the StructureFields columns of rows whose ID column matches AID, through the
			// connection's own GetData.
			DataTable dt = Connection.GetData(GameManageIntf.BreakingConfigItem.TableName, StructureFields(),new string[] {GameManageIntf.BreakingConfigItem.ID.FieldName},new object[] {AID}, GameManageIntf.BreakingConfigItem.ID.FieldName);
			// Only the first row is used; with no row the struct is left unchanged, so calling
			// GetInfo on an already loaded value with a missing ID keeps the old values rather
			// than resetting them.
			if (dt.Rows.Count > 0) Assign(dt.Rows[0]);
		}
		/// <summary>
		/// 以ID值获得基本信息
		/// </summary>
		/// <param name="Connection"></param>
		public void GetInfo(OleDbConnection Connection, int AID)
		{
			// Same query as above, sent through the static DatabaseUtils.GetData with the
			// connection as first argument.
			DataTable dt = DatabaseUtils.GetData(Connection, GameManageIntf.BreakingConfigItem.TableName, StructureFields(), new string[] { GameManageIntf.BreakingConfigItem.ID.FieldName }, new object[] { AID }, GameManageIntf.BreakingConfigItem.ID.FieldName);
			if (dt.Rows.Count > 0) Assign(dt.Rows[0]);
		}
		/// <summary>
		/// 以ID值获得基本信息
		/// </summary>
		/// <param name="Connection"></param>
		public void GetInfo(WDOleDbConnection Connection, int AID)
		{
			// Same query through the WDOleDbConnection's own GetData.
			DataTable dt = Connection.GetData(GameManageIntf.BreakingConfigItem.TableName, StructureFields(), new string[] { GameManageIntf.BreakingConfigItem.ID.FieldName }, new object[] { AID }, GameManageIntf.BreakingConfigItem.ID.FieldName);
			if (dt.Rows.Count > 0) Assign(dt.Rows[0]);
		}

		/// <summary>
		/// 以单项赛事、成绩类型和破纪录性质获得基本信息
		/// </summary>
		/// <param name="Connection"></param>
		public void GetInfo(WSConnection Connection,int AEventItemID, int ARecordTypeID, int ABreakingProperty)
		{
			// Filters on all three columns at once, with values paired in the same order as the
			// names: EventItemID with AEventItemID, RecordTypeID with ARecordTypeID, Property with
			// ABreakingProperty.
			DataTable dt = Connection.GetData(GameManageIntf.BreakingConfigItem.TableName, StructureFields(),
			                                  new string[]
			                                  	{
			                                  		GameManageIntf.BreakingConfigItem.EventItemID.FieldName,
			                                  		GameManageIntf.BreakingConfigItem.RecordTypeID.FieldName,
			                                  		GameManageIntf.BreakingConfigItem.Property.FieldName
			                                  	}, new object[] {AEventItemID,ARecordTypeID,ABreakingProperty},
			                                  GameManageIntf.BreakingConfigItem.ID.FieldName);
			// If more than one row shares the triple, only the first row the query returns is
			// loaded; none leaves the fields unchanged.
			if (dt.Rows.Count > 0) Assign(dt.Rows[0]);
		}

		/// <summary>
		/// 以单项赛事、成绩类型和破纪录性质获得基本信息
		/// </summary>
		/// <param name="Connection"></param>
		public void GetInfo(OleDbConnection Connection, int AEventItemID, int ARecordTypeID, int ABreakingProperty)
		{
			// Triple query routed through DatabaseUtils.GetData for a plain OleDbConnection.
			DataTable dt = DatabaseUtils.GetData(Connection, GameManageIntf.BreakingConfigItem.TableName, StructureFields(),
												 new string[]
			                                  	{
			                                  		GameManageIntf.BreakingConfigItem.EventItemID.FieldName,
			                                  		GameManageIntf.BreakingConfigItem.RecordTypeID.FieldName,
			                                  		GameManageIntf.BreakingConfigItem.Property.FieldName
			                                  	}, new object[] { AEventItemID, ARecordTypeID, ABreakingProperty },
												 GameManageIntf.BreakingConfigItem.ID.FieldName);
			// Same first-row rule as the WSConnection triple lookup.
			if (dt.Rows.Count > 0) Assign(dt.Rows[0]);
		}

		/// <summary>
		/// 以单项赛事、成绩类型和破纪录性质获得基本信息
		/// </summary>
		/// <param name="Connection"></param>
		public void GetInfo(WDOleDbConnection Connection, int AEventItemID, int ARecordTypeID, int ABreakingProperty)
		{
			// Triple query through the WDOleDbConnection's own GetData.
			DataTable dt = Connection.GetData(GameManageIntf.BreakingConfigItem.TableName, StructureFields(),
			                                  new string[]
			                                  	{
			                                  		GameManageIntf.BreakingConfigItem.EventItemID.FieldName,
			                                  		GameManageIntf.BreakingConfigItem.RecordTypeID.FieldName,
			                                  		GameManageIntf.BreakingConfigItem.Property.FieldName
			                                  	}, new object[] {AEventItemID,ARecordTypeID,ABreakingProperty},
			                                  GameManageIntf.BreakingConfigItem.ID.FieldName);
			// First row or nothing, as in the other overloads.
			if (dt.Rows.Count > 0) Assign(dt.Rows[0]);
		}
	}
}
