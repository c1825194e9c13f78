/*
 * Loads single rows from two game-management tables into value structs, and supplies display
 * labels for a small score-type enum. SameRankScoreType maps its enum to Chinese labels and hands
 * that mapper to library helpers that build name lists or enum command text. EventSubInfo and
 * EventItemInfo each fetch one row by key through one of three connection kinds: StructureFields
 * picks the columns, Assign copies the first row into the fields, and an exception is thrown when
 * no row matches. EventItemInfo reads the global FrameworkGlobal.BusinessType in both
 * StructureFields and Assign, so its column set and GameID handling depend on that setting.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Synelix.Database;
using Synelix.Framework;

namespace Province.CYSAVEX.GameManage.Database
{  
   	#region 统计表 

	/// <summary>
	/// 同级统计表数据的用途与表示编码
	/// </summary>
	public static class SameRankScoreType
	{
		/// <summary>
		/// Stored as the integers 0 and 1, and ToLocal turns them into display labels. Only Average
		/// gets its own label; None falls to the default branch.
		/// </summary>
		public enum DataType
		{
			Average = 0,			
			None = 1
		}

		/// <summary>
		/// Casts to int and uses the int overload, so both overloads share one switch.
		/// </summary>
		public static string ToLocal(DataType dt)
		{
			return ToLocal((int)dt);
		}

		/// <summary>
		/// Any value other than 0 returns "原分", including 1 (None) and out-of-range codes such as 5
		/// or -1. An unknown code never throws.
		/// </summary>
		public static string ToLocal(int dt)
		{
			switch(dt)
			{
				case (int)DataType.Average: return "平均";
				default: return "原分";
			}
		}

		/// <summary>
		/// Passes ToLocal as the name callback, so the list the library builds holds the localized
		/// labels rather than the enum identifiers.
		/// </summary>
		public static string[] GetNameList()
		{
			return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType),
				new Synelix.Enterprise.GetEnumNameEventHandle(ToLocal));
		}

		/// <summary>
		/// Hands the provider type pt, the two column names, the enum type and ToLocal to the
		/// library. The library builds command text that pairs each enum value with its label.
		/// </summary>
		public static string GetEnumCommandText(Synelix.Database.Provider.DataType pt, string EnumField, string NameField)
		{
			return Synelix.Database.Provider.GetEnumCommandText(pt, EnumField, NameField,
				typeof(DataType),
				new Synelix.Enterprise.GetEnumNameEventHandle(ToLocal));
		}		
	}
    #endregion

	#region 比赛子项信息结构体

	/// <summary>
	/// 比赛子项信息
	/// </summary>
	public struct EventSubInfo
	{
		/// <summary>
		/// These fields are filled by name from the EventSub table's columns in Assign. EventItemID
		/// links the row to an EventItemInfo, and Order is the row's position within that item.
		/// </summary>
		public int ID;
		public int Order;
		public string Name;
		public int EventItemID;
		public int SportItemID;

		/// <summary>
		/// A struct constructor must assign every field before it can call an instance method such
		/// as GetInfo. That is why each constructor zeroes all five fields first. GetInfo then
		/// overwrites them or throws, and the exception escapes the constructor, so no partly
		/// loaded instance is returned.
		/// </summary>
		public EventSubInfo(WSConnection Connection, int AID)
		{
			ID = 0;
			Order = 0;
			Name = "";
			EventItemID = 0;
			SportItemID = 0;

			this.GetInfo(Connection, AID);		
		}

		public EventSubInfo(OleDbConnection Connection, int AID)
		{
			ID = 0;
			Order = 0;
			Name = "";
			EventItemID = 0;
			SportItemID = 0;

			this.GetInfo(Connection, AID);		
		}

		public EventSubInfo(WDOleDbConnection Connection, int AID)
		{
			ID = 0;
			Order = 0;
			Name = "";
			EventItemID = 0;
			SportItemID = 0;

			this.GetInfo(Connection, AID);		
		}

		/// <summary>
		/// These three constructors look up a sub-item by its parent event item and position,
		/// rather than by its own ID.
		/// </summary>
		public EventSubInfo(WSConnection Connection, int AEventItemID, int AOrder)
		{
			ID = 0;
			Order = 0;
			Name = "";
			EventItemID = 0;
			SportItemID = 0;

			this.GetInfo(Connection, AEventItemID, AOrder);		
		}

		public EventSubInfo(OleDbConnection Connection, int AEventItemID, int AOrder)
		{
			ID = 0;
			Order = 0;
			Name = "";
			EventItemID = 0;
			SportItemID = 0;

			this.GetInfo(Connection, AEventItemID, AOrder);		
		}

		public EventSubInfo(WDOleDbConnection Connection, int AEventItemID, int AOrder)
		{
			ID = 0;
			Order = 0;
			Name = "";
			EventItemID = 0;
			SportItemID = 0;

			this.GetInfo(Connection, AEventItemID, AOrder);		
		}

		/// <summary>
		/// Lists the columns to select. Assign reads columns by name, so the array order does not
		/// matter. However, every column Assign reads must appear here, or the DataRow indexer
		/// throws ArgumentException.
		/// </summary>
		private string[] StructureFields()
		{
			string[] Fields = new string[5];

			Fields[0] = GameManageIntf.EventSub.ID.FieldName;
			Fields[1] = GameManageIntf.EventSub.Order.FieldName;
			Fields[2] = GameManageIntf.EventSub.Name.FieldName;
			Fields[3] = GameManageIntf.EventSub.EventItemID.FieldName;
			Fields[4] = GameManageIntf.EventSub.SportItemID.FieldName;	
		
			return Fields;
		}

		/// <summary>
		/// Each integer goes through ToString and then Convert.ToInt32. A DBNull cell becomes ""
		/// and makes Convert.ToInt32 throw FormatException, so every integer column in the row must
		/// hold a value.
		/// </summary>
		private void Assign(DataRow Row)
		{
			ID = Convert.ToInt32(Row[GameManageIntf.EventSub.ID.FieldName].ToString());
			Order = Convert.ToInt32(Row[GameManageIntf.EventSub.Order.FieldName].ToString());
			Name = Row[GameManageIntf.EventSub.Name.FieldName].ToString();
			EventItemID = Convert.ToInt32(Row[GameManageIntf.EventSub.EventItemID.FieldName].ToString());
			SportItemID = Convert.ToInt32(Row[GameManageIntf.EventSub.SportItemID.FieldName].ToString());	

		}

		/// <summary>
		/// Copies all five fields from another instance, field by field.
		/// </summary>
		private void Assign(EventSubInfo Info)
		{
			ID = Info.ID;
			Order = Info.Order;
			Name = Info.Name;
			EventItemID = Info.EventItemID;
			SportItemID = Info.SportItemID;

		}

		/// <summary>
		/// 获得比赛子项信息
		/// </summary>		
		public void GetInfo(WSConnection Connection, int AID)
		{
			string TableName = GameManageIntf.EventSub.TableName;

			// Filters on ID and sorts by Order, then takes the first row. If the table is empty,
			// it throws with the ID and the table's display name. For example, AID 7 with no match
			// yields "ID为[7]的…不存在!", where the table's DisplayName fills the gap.
			DataTable Table = Connection.GetData(TableName,
				StructureFields(),
				new string[]{GameManageIntf.EventSub.ID.FieldName},
				new object[]{AID}, GameManageIntf.EventSub.Order.FieldName);

			if(Table.Rows.Count > 0)
			{
				Assign(Table.Rows[0]);				
			}
			else
			{
				throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.EventSub.DisplayName));
			}
		}

		/// <summary>
		/// 获得比赛子项信息
		/// </summary>
		public void GetInfo(OleDbConnection Connection, int AID)
		{
			string TableName = GameManageIntf.EventSub.TableName;

			// Uses the same filter and sort as the WSConnection overload, but goes through the
			// DatabaseUtils.GetData helper with the OleDb connection passed in.
			DataTable Table = DatabaseUtils.GetData(Connection, TableName, 
				StructureFields(),
				new string[]{GameManageIntf.EventSub.ID.FieldName},
				new object[]{AID}, GameManageIntf.EventSub.Order.FieldName);
                       
			if(Table.Rows.Count > 0)
			{
				Assign(Table.Rows[0]);				
			}
			else
			{
				throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.EventSub.DisplayName));
			}
		}

		/// <summary>
		/// 获得比赛子项信息
		/// </summary>
		public void GetInfo(WDOleDbConnection Connection, int AID)
		{
			string TableName = GameManageIntf.EventSub.TableName;

			// Uses the same query again, through the DatabaseUtils helper for a WDOleDbConnection.
			DataTable Table = DatabaseUtils.GetData(Connection, TableName, 
				StructureFields(),
				new string[]{GameManageIntf.EventSub.ID.FieldName},
				new object[]{AID}, GameManageIntf.EventSub.Order.FieldName);
                       
			if(Table.Rows.Count > 0)
			{
				Assign(Table.Rows[0]);				
			}
			else
			{
				throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.EventSub.DisplayName));
			}
		}

		/// <summary>
		/// 获得比赛子项信息
		/// </summary>
		public void GetInfo(WSConnection Connection, int AEventItemID, int AOrder)
		{
			string TableName = GameManageIntf.EventSub.TableName;

			// Filters on the pair of EventItemID and Order, and takes the first matching row.
			DataTable Table = Connection.GetData(TableName,
				StructureFields(),
				new string[]{GameManageIntf.EventSub.EventItemID.FieldName, 
								GameManageIntf.EventSub.Order.FieldName},
				new object[]{AEventItemID, AOrder}, GameManageIntf.EventSub.Order.FieldName);

			if(Table.Rows.Count > 0)
			{
				Assign(Table.Rows[0]);				
			}
			else
			{
				// On a miss, this loads the parent item only to put its Name into the message. If
				// AEventItemID itself does not exist, the EventItemInfo constructor throws its own
				// "ID…不存在!" exception first, so the caller sees that message instead. For example,
				// item 3 named X with no second sub-item gives "比赛小项[X]的第2子项不存在!".
				EventItemInfo EventItemInfo = new EventItemInfo(Connection, AEventItemID);
				throw new Exception(string.Format("比赛小项[{0}]的第{1}子项不存在!", 
					EventItemInfo.Name, AOrder));
			}
		}

		/// <summary>
		/// 获得比赛子项信息
		/// </summary>
		public void GetInfo(OleDbConnection Connection, int AEventItemID, int AOrder)
		{
			string TableName = GameManageIntf.EventSub.TableName;

			// Runs the same pair lookup through DatabaseUtils for an OleDb connection.
			DataTable Table = DatabaseUtils.GetData(Connection, TableName, 
				StructureFields(),
				new string[]{GameManageIntf.EventSub.EventItemID.FieldName, 
								GameManageIntf.EventSub.Order.FieldName},
				new object[]{AEventItemID, AOrder}, GameManageIntf.EventSub.Order.FieldName);
                       
			if(Table.Rows.Count > 0)
			{
				Assign(Table.Rows[0]);				
			}
			else
			{
				// As in the WSConnection overload, a missing parent item surfaces as
				// EventItemInfo's own exception rather than this one.
				EventItemInfo EventItemInfo = new EventItemInfo(Connection, AEventItemID);
				throw new Exception(string.Format("比赛小项[{0}]的第{1}子项不存在!", 
					EventItemInfo.Name, AOrder));
			}
		}

		/// <summary>
		/// 获得比赛子项信息
		/// </summary>
		public void GetInfo(WDOleDbConnection Connection, int AEventItemID, int AOrder)
		{
			string TableName = GameManageIntf.EventSub.TableName;

			// This overload calls the connection's own GetData, whereas the WDOleDbConnection
			// overload keyed on ID calls DatabaseUtils.GetData.
			DataTable Table = Connection.GetData(TableName, 
				StructureFields(),
				new string[]{GameManageIntf.EventSub.EventItemID.FieldName, 
								GameManageIntf.EventSub.Order.FieldName},
				new object[]{AEventItemID, AOrder}, GameManageIntf.EventSub.Order.FieldName);
                       
			if(Table.Rows.Count > 0)
			{
				Assign(Table.Rows[0]);				
			}
			else
			{
				EventItemInfo EventItemInfo = new EventItemInfo(Connection, AEventItemID);
				throw new Exception(string.Format("比赛小项[{0}]的第{1}子项不存在!", 
					EventItemInfo.Name, AOrder));
			}
		}
	}

	#endregion

    #region 比赛小项信息结构体
    /// <summary>
    /// 比赛小项信息
    /// </summary>
    public struct EventItemInfo
    {
        /// <summary>
        /// Filled by Assign from the EventItem table. GameID is read only when BusinessType is not
        /// BusinessType2; otherwise it stays 0.
        /// </summary>
        public int ID;
        public int GameID;
        public int Order;
        public string Code;
        public string Name;
        public int AgeGroupID;
        public int SportItemID;
        /// <summary>
        /// Every field is zeroed so that the struct is fully assigned before GetInfo runs. GetInfo
        /// then replaces the values or throws out of the constructor.
        /// </summary>
        public EventItemInfo(WSConnection Connection, int AID)
        {
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            AgeGroupID = 0;
            SportItemID = 0;

            this.GetInfo(Connection, AID);
        }

        public EventItemInfo(OleDbConnection Connection, int AID)
        {
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            AgeGroupID = 0;
            SportItemID = 0;

            this.GetInfo(Connection, AID);
        }

        public EventItemInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            AgeGroupID = 0;
            SportItemID = 0;

            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// 通过代码查找EventItemInfo
        /// </summary>
        public EventItemInfo(WSConnection Connection, string ACode)
        {
            // This group of constructors finds the item by its Code string instead of its numeric
            // ID, and fails the same way when nothing matches.
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            AgeGroupID = 0;
            SportItemID = 0;

            this.GetInfo(Connection, ACode);
        }

        /// <summary>
        /// 通过代码查找EventItemInfo
        /// </summary>
        public EventItemInfo(OleDbConnection Connection, string ACode)
        {
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            AgeGroupID = 0;
            SportItemID = 0;

            this.GetInfo(Connection, ACode);
        }

        /// <summary>
        /// 通过代码查找EventItemInfo
        /// </summary>
        public EventItemInfo(WDOleDbConnection Connection, string ACode)
        {
            ID = 0;
            GameID = 0;
            Order = 0;
            Code = "";
            Name = "";
            AgeGroupID = 0;
            SportItemID = 0;

            this.GetInfo(Connection, ACode);
        }

        private string[] StructureFields()
        {
            // Under BusinessType2, six columns are selected and GameID is left out. In any other
            // mode, seven are selected, with GameID at index 6. Assign branches on the same
            // global, and the two must stay in step.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)            
            {
                string[] Fields = new string[6];

                Fields[0] = GameManageIntf.EventItem.ID.FieldName;
                Fields[1] = GameManageIntf.EventItem.Order.FieldName;
                Fields[2] = GameManageIntf.EventItem.Code.FieldName;
                Fields[3] = GameManageIntf.EventItem.Name.FieldName;
                Fields[4] = GameManageIntf.EventItem.AgeGroupID.FieldName;
                Fields[5] = GameManageIntf.EventItem.SportItemID.FieldName;
                return Fields;
            }
            else
            {
                string[] Fields = new string[7];

                Fields[0] = GameManageIntf.EventItem.ID.FieldName;
                Fields[1] = GameManageIntf.EventItem.Order.FieldName;
                Fields[2] = GameManageIntf.EventItem.Code.FieldName;
                Fields[3] = GameManageIntf.EventItem.Name.FieldName;
                Fields[4] = GameManageIntf.EventItem.AgeGroupID.FieldName;
                Fields[5] = GameManageIntf.EventItem.SportItemID.FieldName;
                Fields[6] = GameManageIntf.EventItem.GameID.FieldName;
                return Fields;
            }
        }

        private void Assign(DataRow Row)
        {
            // Under BusinessType2, the GameID column is not selected, so reading it would throw
            // ArgumentException. GameID is therefore set to 0 instead. As with EventSubInfo, a
            // DBNull in any integer column makes Convert.ToInt32 throw FormatException.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)           
            {
                ID = Convert.ToInt32(Row[GameManageIntf.EventItem.ID.FieldName].ToString());
                Order = Convert.ToInt32(Row[GameManageIntf.EventItem.Order.FieldName].ToString());
                Code = Row[GameManageIntf.EventItem.Code.FieldName].ToString();
                Name = Row[GameManageIntf.EventItem.Name.FieldName].ToString();
                AgeGroupID = Convert.ToInt32(Row[GameManageIntf.EventItem.AgeGroupID.FieldName].ToString());
                SportItemID = Convert.ToInt32(Row[GameManageIntf.EventItem.SportItemID.FieldName].ToString());
                GameID = 0;
            }
            else
            {
                ID = Convert.ToInt32(Row[GameManageIntf.EventItem.ID.FieldName].ToString());
                Order = Convert.ToInt32(Row[GameManageIntf.EventItem.Order.FieldName].ToString());
                Code = Row[GameManageIntf.EventItem.Code.FieldName].ToString();
                Name = Row[GameManageIntf.EventItem.Name.FieldName].ToString();
                AgeGroupID = Convert.ToInt32(Row[GameManageIntf.EventItem.AgeGroupID.FieldName].ToString());
                SportItemID = Convert.ToInt32(Row[GameManageIntf.EventItem.SportItemID.FieldName].ToString());
                GameID = Convert.ToInt32(Row[GameManageIntf.EventItem.GameID.FieldName].ToString());
            }
        }

        /// <summary>
        /// Copies all seven fields from another instance.
        /// </summary>
        private void Assign(EventItemInfo Info)
        {
            ID = Info.ID;
            GameID = Info.GameID;
            Order = Info.Order;
            Code = Info.Code;
            Name = Info.Name;
            AgeGroupID = Info.AgeGroupID;
            SportItemID = Info.SportItemID;

        }

        /// <summary>
        /// 获得比赛小项信息
        /// </summary>		
        public void GetInfo(WSConnection Connection, int AID)
        {
            string TableName = GameManageIntf.EventItem.TableName;

            // Filters on ID and sorts by Order, then takes the first row, or throws with the ID
            // and the table's display name when there is none.
            DataTable Table = Connection.GetData(TableName,
                StructureFields(),
                new string[] { GameManageIntf.EventItem.ID.FieldName },
                new object[] { AID }, GameManageIntf.EventItem.Order.FieldName);

            if (Table.Rows.Count > 0)
            {
                Assign(Table.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.EventItem.DisplayName));
            }
        }

        /// <summary>
        /// 获得比赛小项信息
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            string TableName = GameManageIntf.EventItem.TableName;

            // Runs the same ID lookup through DatabaseUtils for an OleDb connection.
            DataTable Table = DatabaseUtils.GetData(Connection, TableName,
                StructureFields(),
                new string[] { GameManageIntf.EventItem.ID.FieldName },
                new object[] { AID }, GameManageIntf.EventItem.Order.FieldName);

            if (Table.Rows.Count > 0)
            {
                Assign(Table.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.EventItem.DisplayName));
            }
        }

        /// <summary>
        /// 获得比赛小项信息
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            string TableName = GameManageIntf.EventItem.TableName;

            // Runs the same ID lookup through DatabaseUtils for a WDOleDbConnection.
            DataTable Table = DatabaseUtils.GetData(Connection, TableName,
                StructureFields(),
                new string[] { GameManageIntf.EventItem.ID.FieldName },
                new object[] { AID }, GameManageIntf.EventItem.Order.FieldName);

            if (Table.Rows.Count > 0)
            {
                Assign(Table.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameManageIntf.EventItem.DisplayName));
            }
        }

        /// <summary>
        /// 通过代码查找EventItemInfo
        /// </summary>
        public void GetInfo(WSConnection Connection, string ACode)
        {
            string TableName = GameManageIntf.EventItem.TableName;

            // Matches Code exactly against ACode. If several items share a code, the first row
            // after sorting by Order is loaded and the rest are ignored.
            DataTable Table = Connection.GetData(TableName,
                StructureFields(),
                new string[] { GameManageIntf.EventItem.Code.FieldName },
                new object[] { ACode }, GameManageIntf.EventItem.Order.FieldName);

            if (Table.Rows.Count > 0)
            {
                Assign(Table.Rows[0]);
            }
            else
            {
                // The message carries the code rather than an ID. For example, ACode "A01" gives
                // "代码为[A01]的…不存在!".
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", 
                    ACode, GameManageIntf.EventItem.DisplayName));
            }
        }

        /// <summary>
        /// 通过代码查找EventItemInfo
        /// </summary>
        public void GetInfo(OleDbConnection Connection, string ACode)
        {
            string TableName = GameManageIntf.EventItem.TableName;

            // Runs the same code lookup through DatabaseUtils for an OleDb connection.
            DataTable Table = DatabaseUtils.GetData(Connection, TableName,
                StructureFields(),
                new string[] { GameManageIntf.EventItem.Code.FieldName },
                new object[] { ACode }, GameManageIntf.EventItem.Order.FieldName);

            if (Table.Rows.Count > 0)
            {
                Assign(Table.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!",
                    ACode, GameManageIntf.EventItem.DisplayName));
            }
        }

        /// <summary>
        /// 通过代码查找EventItemInfo
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, string ACode)
        {
            string TableName = GameManageIntf.EventItem.TableName;

            // Runs the same code lookup through DatabaseUtils for a WDOleDbConnection, with the
            // same first-row and exception rules.
            DataTable Table = DatabaseUtils.GetData(Connection, TableName,
                StructureFields(),
                new string[] { GameManageIntf.EventItem.Code.FieldName },
                new object[] { ACode }, GameManageIntf.EventItem.Order.FieldName);

            if (Table.Rows.Count > 0)
            {
                Assign(Table.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!",
                    ACode, GameManageIntf.EventItem.DisplayName));
            }
        }
    }
    #endregion
}
