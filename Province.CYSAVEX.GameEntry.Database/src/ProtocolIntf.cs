/*
 * Describes the T_Protocol table, which links an athlete to a second delegation with a type value
 * and a remark, to a data layer built on TableIntf. DoCreate registers the field descriptors and
 * table properties. The read-only properties hand those descriptors out. GetCommandText uses their
 * field names to build a select that joins the athlete table, the event table and two copies of
 * the delegation table. Insert and Update pass their values on to the base class in a fixed order.
 * DoCreate must have run before any other member is used, since the descriptors are null until
 * then.
 */
using Game.Foundation.Database;
using Synelix.Database;
using static Synelix.Database.Provider;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Registration.Database;
namespace Province.CYSAVEX.GameEntry.Database
{
	/// <summary>
	/// Proyocol接口
	/// </summary>
	public class ProtocolIntf : TableIntf, IProtocol
	{
		/// <summary>
		/// Each descriptor is created once in DoCreate and stays null until then; the getters below
		/// return these same objects.
		/// </summary>
		private FieldParam FGameID;
		private FieldParam FDelegationID;
		private FieldParam FDelegationName;
		private FieldParam FAthleteID;
		private FieldParam FName;
		private FieldParam FGender;
		private FieldParam FGenderName;
		private FieldParam FCode;
		private FieldParam FEventName;
		private FieldParam FEventID;
		private FieldParam FOtherDelegationID;
		private FieldParam FOtherDelegationName;
		private FieldParam FProperty;
		private FieldParam FPropertyName;
		private FieldParam FRemark;

		/// <summary>
		/// Registers every field with FieldParams and fills TableProps with the table name, display
		/// name, grant code and the names of the insert, update and delete handlers.
		/// </summary>
		protected override void DoCreate()
		{
			// The base setup runs before this class adds its own fields.
			base.DoCreate();
			
			// The values passed to Insert and Update go, by position, to the fields that the
			// Protocol_Insert and Protocol_Update handlers name (GameID, AthleteID, OtherDelegationID,
			// Property, Remark), not by the order of these Add calls.
			FGameID             = FieldParams.Add("F_GameID"             , typeof(int)    , 0  , "赛事ID" , 0  );
			// Of these two keys only AthleteID is joined in the query; GameID is used only as the
			// filter in the second GetCommandText overload.
			FAthleteID          = FieldParams.Add("F_AthleteID"          , typeof(int)    , 0  , "运动员ID" , 0  );
			// Name, Gender and Code are read in GetCommandText from the athlete table b, not from
			// T_Protocol, and none of them is passed to Insert or Update. String fields carry a
			// positive last argument, while int fields carry 0.
			FName               = FieldParams.Add("F_Name"               , typeof(string) , 0  , "运动员" , 40 );
			FGender             = FieldParams.Add("F_Gender"             , typeof(int)    , 0  , "性别值" , 0  );
			FGenderName         = FieldParams.Add("F_GenderName"         , typeof(string) , 0  , "性别", 4 );
			FCode               = FieldParams.Add("F_Code"               , typeof(string) , 0  , "身份证号" , 18 );
			// OtherDelegationID is stored in T_Protocol, while OtherDelegationName is looked up by
			// joining that id to the second delegation copy e.
			FOtherDelegationID  = FieldParams.Add("F_OtherDelegationID"  , typeof(int)    , 0  , "协议代表团ID" , 0  );
			FOtherDelegationName= FieldParams.Add("F_OtherDelegationName", typeof(string) , 0  , "协议代表团" , 40 );
			// PropertyName, like GenderName, is a computed column: the query builds it from the
			// stored Property value through AthleteProtocolType.
			FProperty           = FieldParams.Add("F_Property"           , typeof(int)    , 0  , "协议类型值" , 0  );
			FPropertyName       = FieldParams.Add("F_PropertyName"       , typeof(string) , 0  , "协议类型" , 10 );
			FRemark             = FieldParams.Add("F_Remark"             , typeof(string) , 0  , "备注" , 40 );

			// These four describe the athlete's current delegation and event. The query reads
			// DelegationID from b, gives DelegationName and EventName as aliases of columns in d
			// and c, and takes the event id through the athlete's own EventID field.
			FEventName          = FieldParams.Add("F_EventName"          , typeof(string) , 0  , "项目" , 20 );
			FDelegationID       = FieldParams.Add("F_DelegationID"       , typeof(int)    , 0  , "现役代表团Id" , 0  );
			FDelegationName     = FieldParams.Add("F_DelegationName"     , typeof(string) , 0  , "现役代表团" , 20 );
			FEventID            = FieldParams.Add("F_EventID"            , typeof(int)    , 0  , "项目ID" , 0  );
			
			this.TableProps.TableName = "T_Protocol";
			this.TableProps.DisplayName = "协议运动员";
			// Access to this table is tied to the Protocol grant code defined in GameEntryIntf.
			this.TableProps.GrantCode = GameEntryIntf.GrantCode.Protocol;
			// Handler names for inserting, updating and deleting rows, kept in TableProps next to
			// the table name.
			this.TableProps.InsertEvent = "Protocol_Insert";
			this.TableProps.UpdateEvent = "Protocol_Update";
			this.TableProps.DeleteEvent = "Protocol_Delete";
		}
        

        /// <summary>
        /// Each getter returns the descriptor made in DoCreate, so callers can use its FieldName to
        /// build SQL, as GetCommandText does.
        /// </summary>
        public FieldParam GameID
        {
            get { return FGameID; }
        }

        public FieldParam AthleteID
        {
            get { return FAthleteID; }
        }

        public FieldParam Name
        {
            get { return FName; }
        }

        public FieldParam Gender
        {
            get { return FGender; }
        }

        public FieldParam GenderName
        {
            get { return FGenderName; }
        }

        public FieldParam Code
        {
            get { return FCode; }
        }
        public FieldParam OtherDelegationID
        {
            get { return FOtherDelegationID; }
        }

        public FieldParam OtherDelegationName
        {
            get { return FOtherDelegationName; }
        }

        public FieldParam Property
        {
            get { return FProperty; }
        }

        public FieldParam PropertyName
        {
            get { return FPropertyName; }
        }

        public FieldParam Remark
        {
            get { return FRemark; }
        }

        public FieldParam DelegationID
        {
            get { return FDelegationID; }
        }

        public FieldParam DelegationName
        {
            get { return FDelegationName; }
        }

        public FieldParam EventName
        {
            get { return FEventName; }
        }

        public FieldParam EventID
        {
            get { return FEventID; }
        }

        /// <summary>
        /// 获得SQL命令文本
        /// </summary>
        /// <param name="pt">数据类型</param>
        public string GetCommandText(DataType pt)
        {
            // Lists protocol rows for every game. The comma-separated tables plus the four
            // equalities act as inner joins, so a row appears only if its athlete, that athlete's
            // delegation, its other delegation and the athlete's event all have matching rows. The
            // delegation table appears twice, as d for the athlete's own delegation and e for the
            // other one, so both short names fit in one row. Rows sort by d's order, then gender
            // descending, then athlete name. pt is used only by the two GetEnumCommandText calls.
            return " select   a." + ID.FieldName +
                "\n        , b." + DelegationID.FieldName +
                "\n        , d." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName +
                "\n        , a." + AthleteID.FieldName +
                "\n        , b." + GameEntryIntf.Athlete.Name.FieldName +
                "\n        , b." + GameEntryIntf.Athlete.Gender.FieldName +
                "\n        ,   "+GenderType.GetEnumCommandText(pt,"b."+ GameEntryIntf.Athlete.Gender.FieldName, GenderName.FieldName) +
                "\n        , b." + GameEntryIntf.Athlete.Code.FieldName +
                "\n        , b." + GameEntryIntf.Athlete.EventID.FieldName +
                "\n        , c." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName +
                "\n        , a." + OtherDelegationID.FieldName +
                "\n        , e." + GameManageIntf.Delegation.ShortName.FieldName + " as " + OtherDelegationName.FieldName +
                "\n        , a." + Property.FieldName +
                "\n         ,  " + AthleteProtocolType.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName) +
                "\n        , a." + Remark.FieldName +
                "\n from     " + TableName +
                " a \n        , " + GameEntryIntf.Athlete.TableName +
                " b \n        , " + GameManageIntf.Event.TableName +
                " c \n        , " + GameManageIntf.Delegation.TableName +
                " d \n        , " + GameManageIntf.Delegation.TableName +
                " e \n where  a." + AthleteID.FieldName + " = b." + GameEntryIntf.Athlete.ID.FieldName +
                "\n    and b." + DelegationID.FieldName + " = d." + GameManageIntf.Delegation.ID.FieldName +
                "\n    and a." + OtherDelegationID.FieldName + " = e." + GameManageIntf.Delegation.ID.FieldName +
                "\n    and b." + GameEntryIntf.Athlete.EventID.FieldName + " = c." + GameManageIntf.Event.ID.FieldName +
                "\n order by d." + GameManageIntf.Delegation.Order.FieldName +
                "\n        , b." + GameEntryIntf.Athlete.Gender.FieldName + " desc " +
                "\n        , b." + GameEntryIntf.Athlete.Name.FieldName;
        }

        /// <summary>
        /// 获得SQL命令文本
        /// </summary>
        /// <param name="pt">数据类型</param>
        /// <param name="AGameID">赛事ID</param>
        public string GetCommandText(DataType pt, int AGameID)
        {
            // Builds the same text as the overload above, with one more condition on a's GameID
            // placed before the order by clause. AGameID is an int, so it is written as plain
            // digits: with AGameID 5 the added line ends in "= 5". Protocol rows from other games
            // are left out.
            return " select   a." + ID.FieldName +
                "\n        , b." + DelegationID.FieldName +
                "\n        , d." + GameManageIntf.Delegation.ShortName.FieldName + " as " + DelegationName.FieldName +
                "\n        , a." + AthleteID.FieldName +
                "\n        , b." + GameEntryIntf.Athlete.Name.FieldName +
                "\n        , b." + GameEntryIntf.Athlete.Gender.FieldName +
                "\n        ,   "+GenderType.GetEnumCommandText(pt,"b."+ GameEntryIntf.Athlete.Gender.FieldName, GenderName.FieldName) +
                "\n        , b." + GameEntryIntf.Athlete.Code.FieldName +
                "\n        , b." + GameEntryIntf.Athlete.EventID.FieldName +
                "\n        , c." + GameManageIntf.Event.Name.FieldName + " as " + EventName.FieldName +
                "\n        , a." + OtherDelegationID.FieldName +
                "\n        , e." + GameManageIntf.Delegation.ShortName.FieldName + " as " + OtherDelegationName.FieldName +
                "\n        , a." + Property.FieldName +
                "\n         ,  " + AthleteProtocolType.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName) +
                "\n        , a." + Remark.FieldName +
                "\n from     " + TableName +
                " a \n        , " + GameEntryIntf.Athlete.TableName +
                " b \n        , " + GameManageIntf.Event.TableName +
                " c \n        , " + GameManageIntf.Delegation.TableName +
                " d \n        , " + GameManageIntf.Delegation.TableName +
                " e \n where  a." + AthleteID.FieldName + " = b." + GameEntryIntf.Athlete.ID.FieldName +
                "\n    and b." + DelegationID.FieldName + " = d." + GameManageIntf.Delegation.ID.FieldName +
                "\n    and a." + OtherDelegationID.FieldName + " = e." + GameManageIntf.Delegation.ID.FieldName +
                "\n    and b." + GameEntryIntf.Athlete.EventID.FieldName + " = c." + GameManageIntf.Event.ID.FieldName +
                "\n    and a." + GameID.FieldName + " = "+ AGameID +
                "\n order by d." + GameManageIntf.Delegation.Order.FieldName +
                "\n        , b." + GameEntryIntf.Athlete.Gender.FieldName + " desc " +
                "\n        , b." + GameEntryIntf.Athlete.Name.FieldName;
        }
      

        /// <summary>
        /// 执行插入
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AAthleteID">运动员ID</param>
        /// <param name="AOtherDelegationID">协议代表团ID</param>
        /// <param name="AProperty">类型值</param>
        /// <param name="ARemark">备注</param>
        /// <returns></returns>
        public int Insert(WSConnection Connection,  int AAthleteID, int AOtherDelegationID, int AProperty, string ARemark)
        {
            // This overload gives no GameID, so the values start at AthleteID, as Protocol_Insert's
            // field list does under BusinessType2.
            return  base.Insert(Connection, AAthleteID, AOtherDelegationID , AProperty , ARemark);
        }

        /// <summary>
        /// 执行插入
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="AGameID">赛事ID</param>
        /// <param name="AAthleteID">运动员ID</param>
        /// <param name="AOtherDelegationID">协议代表团ID</param>
        /// <param name="AProperty">类型值</param>
        /// <param name="ARemark">备注</param>
        /// <returns></returns>
        public int Insert(WSConnection Connection, int AGameID, int AAthleteID, int AOtherDelegationID, int AProperty, string ARemark)
        {
            // This overload starts at GameID, so AGameID is the first value, then AAthleteID, and
            // so on in the order of Protocol_Insert's field list.
            return base.Insert(Connection, AGameID, AAthleteID, AOtherDelegationID, AProperty, ARemark);
        }

        /// <summary>
        /// 执行修改
        /// </summary>
        /// <param name="Connection">数据库连接</param>
        /// <param name="KeyValue">关键值</param>
        /// <param name="AAthleteID">运动员ID</param>
        /// <param name="AOtherDelegationID">协议代表团ID</param>
        /// <param name="AProperty">类型值</param>
        /// <param name="ARemark">备注</param>
        public void Update(WSConnection Connection, object KeyValue,  int AAthleteID, int AOtherDelegationID, int AProperty, string ARemark)
        {
            // The key comes first, then the same four values in the same order as the shorter
            // Insert overload. No GameID value is passed.
            base.Update(Connection, KeyValue, AAthleteID, AOtherDelegationID, AProperty, ARemark);
        }
    }
}
