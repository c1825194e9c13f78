/*
 * Edits breaking-config records and keeps the database and the frame's local rows in step. Reads
 * build a query from BreakingConfigIntf. Outside BusinessType2 that query is narrowed to a game
 * ID, which is taken lazily from an owning BreakingConfigModule, and an optional GetValueEvent
 * handler can append further conditions. Insert and Update first write the database, then repeat
 * the change locally. The local copy adds the display names and the ToLocal texts for the
 * property, member and limit codes, which the database call does not receive.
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
    public class BreakingConfigFrame : StandardFrame, IBreakingConfigLocal
    {
        /// <summary>
        /// Cached game ID. 0 means not yet known, which makes the GameID getter ask the module
        /// again.
        /// </summary>
        private int FGameID;

        #region 构造函数

        public BreakingConfigFrame()
        {
            // TableIntf must be set first, since Caption and FrameName are read from it through
            // the BreakingConfigIntf cast.
            TableIntf = GameManageIntf.BreakingConfig;

            Caption = (TableIntf as BreakingConfigIntf).DisplayName;
            FrameName = (TableIntf as BreakingConfigIntf).TableName;
        }

        #endregion

        #region 自定义方法
        public override string GetCommandText()
        {
            string cmdText;

            // Under BusinessType2 the query gets no game ID. Any other business type passes
            // GameID, which can still be 0 when no game is known.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                cmdText = (TableIntf as BreakingConfigIntf).GetCommandText(Connection.ProviderType);
            }
            else
            {
                cmdText = (TableIntf as BreakingConfigIntf).GetCommandText(Connection.ProviderType, GameID);
            }

            //  只加上条件，如果有排序就加不上。
            if (!Object.ReferenceEquals(GetValueEvent, null))
            {
                // The handler is called with this frame and null. Its result must not be null,
                // because ToString is called on it, and the text is appended verbatim.
                string extraCondition = GetValueEvent(this, null).ToString();
                // Wrapping the base query as derived table T lets the handler's text filter any
                // query, and "1 = 1" keeps the SQL valid when that text is empty. For example, "
                // and EventID = 3" gives " select * from ( base ) T where 1 = 1  and EventID = 3".
                cmdText = " select * from ( " + cmdText + " ) T where 1 = 1 " + extraCondition;
            }

            return cmdText;
        }

        public void Insert(int AEventID, string AEventName, int ARecordTypeID, string ARecordTypeName, int AProperty, Single AGold, Single ASilver, Single ABronze, Single AScore, int AProp1, Single AGold1, Single ASilver1, Single ABronze1, Single AScore1, int AMulti1, int AProp2, Single AGold2, Single ASilver2, Single ABronze2, Single AScore2, int AMulti2, int AProp3, Single AGold3, Single ASilver3, Single ABronze3, Single AScore3, int AMulti3)
        {
            // The database insert takes IDs and numbers only, without the names, and returns the
            // new key that the local row needs.
            int id = (TableIntf as BreakingConfigIntf).Insert(Connection,
AEventID,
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

            // The local row gets the database ID, the names, and a display text for each code:
            // RecordBreakingType for AProperty, ScoreMemberType for each AProp, and ScoreLimitType
            // for each AMulti.
            LocalInsert(id,
 AEventID,
 AEventName,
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
        /// Changes the record keyed by KeyValue, first in the database and then locally, with the
        /// same three-tier layout of prop, medal, score and multi values as Insert.
        /// </summary>
        public void Update(object KeyValue,
			int AEventID,
			string AEventName,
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
            (TableIntf as BreakingConfigIntf).Update(Connection,
					KeyValue,
					 AEventID,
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
            // The field-name and value arrays pair up by position, with 34 entries each. Adding a
            // column means adding its name and its value at the same index; otherwise values land
            // in the wrong fields.
            LocalUpdate(TableIntf.ID.FieldName,
				 KeyValue,
					  new string[] { (TableIntf as BreakingConfigIntf).EventID.FieldName,
			 (TableIntf as BreakingConfigIntf).EventName.FieldName,
			 (TableIntf as BreakingConfigIntf).RecordTypeID.FieldName,
			 (TableIntf as BreakingConfigIntf).RecordTypeName.FieldName,
			 (TableIntf as BreakingConfigIntf).Property.FieldName,
			 (TableIntf as BreakingConfigIntf).PropertyName.FieldName,
			 (TableIntf as BreakingConfigIntf).Gold.FieldName,
			 (TableIntf as BreakingConfigIntf).Silver.FieldName,
			 (TableIntf as BreakingConfigIntf).Bronze.FieldName,
			 (TableIntf as BreakingConfigIntf).Score.FieldName,
			 (TableIntf as BreakingConfigIntf).Prop1.FieldName,
			 (TableIntf as BreakingConfigIntf).Prop1Name.FieldName,
			 (TableIntf as BreakingConfigIntf).Gold1.FieldName,
			 (TableIntf as BreakingConfigIntf).Silver1.FieldName,
			 (TableIntf as BreakingConfigIntf).Bronze1.FieldName,
			 (TableIntf as BreakingConfigIntf).Score1.FieldName,
			 (TableIntf as BreakingConfigIntf).Multi1.FieldName,
			 (TableIntf as BreakingConfigIntf).Multi1Name.FieldName,
			 (TableIntf as BreakingConfigIntf).Prop2.FieldName,
			 (TableIntf as BreakingConfigIntf).Prop2Name.FieldName,
			 (TableIntf as BreakingConfigIntf).Gold2.FieldName,
			 (TableIntf as BreakingConfigIntf).Silver2.FieldName,
			 (TableIntf as BreakingConfigIntf).Bronze2.FieldName,
			 (TableIntf as BreakingConfigIntf).Score2.FieldName,
			 (TableIntf as BreakingConfigIntf).Multi2.FieldName,
			 (TableIntf as BreakingConfigIntf).Multi2Name.FieldName,
			 (TableIntf as BreakingConfigIntf).Prop3.FieldName,
			 (TableIntf as BreakingConfigIntf).Prop3Name.FieldName,
			 (TableIntf as BreakingConfigIntf).Gold3.FieldName,
			 (TableIntf as BreakingConfigIntf).Silver3.FieldName,
			 (TableIntf as BreakingConfigIntf).Bronze3.FieldName,
			 (TableIntf as BreakingConfigIntf).Score3.FieldName,
			 (TableIntf as BreakingConfigIntf).Multi3.FieldName,
			 (TableIntf as BreakingConfigIntf).Multi3Name.FieldName},
				   new object[] {AEventID,
AEventName,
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
                // The lookup repeats while the value is 0, so a module whose GameID is still 0 is
                // asked again on the next read. A nonzero value that was set directly is kept.
                if (FGameID == 0)
                {
                    // Under any other owner the value stays as set, or 0.
                    if (Module is BreakingConfigModule)
                    {
                        FGameID = (Module as BreakingConfigModule).GameID;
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
