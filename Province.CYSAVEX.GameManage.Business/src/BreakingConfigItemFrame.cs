/*
 * Edits breaking-config records per event item and mirrors each change into the frame's local
 * rows. The query comes from BreakingConfigItemIntf. Outside BusinessType2 it is narrowed by a
 * game ID that is read lazily from an owning BreakingConfigItemModule, and an optional
 * GetValueEvent handler can wrap it with extra conditions. Insert and Update send the database
 * only the event item ID and the numeric settings. The local rows additionally carry the event,
 * age group, event item and record type IDs and names, plus ToLocal texts for the codes.
 */
#region

using System;

using Synelix.Framework;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;

#endregion

namespace Province.CYSAVEX.GameManage.Business
{
    public class BreakingConfigItemFrame : StandardFrame, IBreakingConfigItemLocal
    {
        /// <summary>
        /// Cached game ID, where 0 means unknown. The GameID getter retries the module while it is
        /// 0.
        /// </summary>
        private int FGameID;

        #region 构造函数

        public BreakingConfigItemFrame()
        {
            // Caption and FrameName below depend on TableIntf already being set.
            TableIntf = GameManageIntf.BreakingConfigItem;

            Caption = (TableIntf as BreakingConfigItemIntf).DisplayName;
            FrameName = (TableIntf as BreakingConfigItemIntf).TableName;
        }

        #endregion

        #region 自定义方法
        public override string GetCommandText()
        {
            string cmdText;

            // BusinessType2 uses the overload without a game ID. Every other type filters by
            // GameID, which may be 0 when nothing supplied one.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                cmdText = (TableIntf as BreakingConfigItemIntf).GetCommandText(Connection.ProviderType);
            }
            else
            {
                cmdText = (TableIntf as BreakingConfigItemIntf).GetCommandText(Connection.ProviderType, GameID);
            }

            //  只加上条件，如果有排序就加不上。
            if (!Object.ReferenceEquals(GetValueEvent, null))
            {
                // The handler receives this frame and null. A null result would throw on ToString,
                // and the returned text goes into the SQL unchanged.
                string extraCondition = GetValueEvent(this, null).ToString();
                // The base query becomes derived table T, so the appended text can filter it
                // whatever it contains. "where 1 = 1" stays valid for an empty string. For
                // example, " and RecordTypeID = 2" yields " select * from ( base ) T where 1 = 1
                // and RecordTypeID = 2".
                cmdText = " select * from ( " + cmdText + " ) T where 1 = 1 " + extraCondition;
            }

            return cmdText;
        }

        public void Insert(int AEventID,
string AEventName,
int AAgeGroupID,
string AAgeGroupName,
int AEventItemID,
string AEventItemName,
int ARecordTypeID,
string ARecordTypeName,
int AProperty,
Single AGold,
Single ASilver,
Single ABronze,
Single AScore,
int AProp1,
Single AGold1,
Single ASilver1,
Single ABronze1,
Single AScore1,
int AMulti1,
int AProp2,
Single AGold2,
Single ASilver2,
Single ABronze2,
Single AScore2,
int AMulti2,
int AProp3,
Single AGold3,
Single ASilver3,
Single ABronze3,
Single AScore3,
int AMulti3)
        {
            // Only AEventItemID identifies the parent here. AEventID and AAgeGroupID never reach
            // the database and appear in the local row only. The returned key becomes the local
            // row's ID.
            int id = (TableIntf as BreakingConfigItemIntf).Insert(Connection,
                    AEventItemID,
 ARecordTypeID,
 AProperty,
 AGold,
 ASilver,
 ABronze,
 AScore,
 AProp1,
 AGold1,
 ASilver1,
 ABronze1,
 AScore1,
 AMulti1,
 AProp2,
 AGold2,
 ASilver2,
 ABronze2,
 AScore2,
 AMulti2,
 AProp3,
 AGold3,
 ASilver3,
 ABronze3,
 AScore3,
 AMulti3); // 插入记录，返回ID

            // The local row is filled in order: the ID, the three ID and name pairs of event, age
            // group and event item, then the record type, and then each code followed by its text.
            // AProperty goes through RecordBreakingType, each AProp through ScoreMemberType, and
            // each AMulti through ScoreLimitType.
            LocalInsert(id,
 AEventID,
 AEventName,
 AAgeGroupID,
 AAgeGroupName,
 AEventItemID,
 AEventItemName,
 ARecordTypeID,
 ARecordTypeName,
 AProperty,
 RecordBreakingType.ToLocal(AProperty),
 AGold,
 ASilver,
 ABronze,
 AScore,
 AProp1,
 ScoreMemberType.ToLocal(AProp1),
 AGold1,
 ASilver1,
 ABronze1,
 AScore1,
 AMulti1,
 ScoreLimitType.ToLocal(AMulti1),
 AProp2,
 ScoreMemberType.ToLocal(AProp2),
 AGold2,
 ASilver2,
 ABronze2,
 AScore2,
 AMulti2,
 ScoreLimitType.ToLocal(AMulti2),
 AProp3,
 ScoreMemberType.ToLocal(AProp3),
 AGold3,
 ASilver3,
 ABronze3,
 AScore3,
 AMulti3,
 ScoreLimitType.ToLocal(AMulti3)); // 更新本地记录
        }

        /// <summary>
        /// Rewrites the record keyed by KeyValue, first in the database with the event item ID and
        /// the settings, then in the local rows with all names and texts.
        /// </summary>
        public void Update(object KeyValue,
			int AEventID,
			string AEventName,
			int AAgeGroupID,
			string AAgeGroupName,
			int AEventItemID,
			string AEventItemName,
			int ARecordTypeID,
			string ARecordTypeName,
			int AProperty,
			Single AGold,
			Single ASilver,
			Single ABronze,
			Single AScore,
			int AProp1,
			Single AGold1,
			Single ASilver1,
			Single ABronze1,
			Single AScore1,
			int AMulti1,
			int AProp2,
			Single AGold2,
			Single ASilver2,
			Single ABronze2,
			Single AScore2,
			int AMulti2,
			int AProp3,
			Single AGold3,
			Single ASilver3,
			Single ABronze3,
			Single AScore3,
			int AMulti3)
        {
            (TableIntf as BreakingConfigItemIntf).Update(Connection,
					KeyValue,
					 AEventItemID,
					 ARecordTypeID,
					 AProperty,
					 AGold,
					 ASilver,
					 ABronze,
					 AScore,
					 AProp1,
					 AGold1,
					 ASilver1,
					 ABronze1,
					 AScore1,
					 AMulti1,
					 AProp2,
					 AGold2,
					 ASilver2,
					 ABronze2,
					 AScore2,
					 AMulti2,
					 AProp3,
					 AGold3,
					 ASilver3,
					 ABronze3,
					 AScore3,
					 AMulti3); // 修改记录
            // The two arrays match by index, with 38 entries each: the 34 breaking-config fields
            // plus the age group and event item ID and name pairs. A field added to one array
            // without the same index in the other shifts every later value.
            LocalUpdate(TableIntf.ID.FieldName,
				 KeyValue,
					  new string[] { (TableIntf as BreakingConfigItemIntf).EventID.FieldName,
			 (TableIntf as BreakingConfigItemIntf).EventName.FieldName,
			 (TableIntf as BreakingConfigItemIntf).AgeGroupID.FieldName,
			 (TableIntf as BreakingConfigItemIntf).AgeGroupName.FieldName,
			 (TableIntf as BreakingConfigItemIntf).EventItemID.FieldName,
			 (TableIntf as BreakingConfigItemIntf).EventItemName.FieldName,
			 (TableIntf as BreakingConfigItemIntf).RecordTypeID.FieldName,
			 (TableIntf as BreakingConfigItemIntf).RecordTypeName.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Property.FieldName,
			 (TableIntf as BreakingConfigItemIntf).PropertyName.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Gold.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Silver.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Bronze.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Score.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Prop1.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Prop1Name.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Gold1.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Silver1.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Bronze1.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Score1.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Multi1.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Multi1Name.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Prop2.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Prop2Name.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Gold2.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Silver2.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Bronze2.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Score2.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Multi2.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Multi2Name.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Prop3.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Prop3Name.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Gold3.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Silver3.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Bronze3.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Score3.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Multi3.FieldName,
			 (TableIntf as BreakingConfigItemIntf).Multi3Name.FieldName},
				   new object[] {AEventID,
AEventName,
AAgeGroupID,
AAgeGroupName,
AEventItemID,
AEventItemName,
ARecordTypeID,
ARecordTypeName,
AProperty,
RecordBreakingType.ToLocal(AProperty),
AGold,
ASilver,
ABronze,
AScore,
AProp1,
ScoreMemberType.ToLocal(AProp1),
AGold1,
ASilver1,
ABronze1,
AScore1,
AMulti1,
ScoreLimitType.ToLocal(AMulti1),
AProp2,
ScoreMemberType.ToLocal(AProp2),
AGold2,
ASilver2,
ABronze2,
AScore2,
AMulti2,
ScoreLimitType.ToLocal(AMulti2),
AProp3,
ScoreMemberType.ToLocal(AProp3),
AGold3,
ASilver3,
ABronze3,
AScore3,
AMulti3,
ScoreLimitType.ToLocal(AMulti3)}); // 更新本地记录
        }

        #endregion

        public int GameID
        {
            get
            {
                // While FGameID is 0, every read asks the module again. Once it is nonzero, later
                // module changes are not seen unless the setter is used.
                if (FGameID == 0)
                {
                    // Under other owners the getter only returns what was set, or 0.
                    if (Module is BreakingConfigItemModule)
                    {
                        FGameID = (Module as BreakingConfigItemModule).GameID;
                    }
                }

                return FGameID;
            }
            set
            {
                FGameID = value;
            }
        }


    }
}
