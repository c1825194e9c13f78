/*
 * Lists, adds and updates rank configuration items, each holding a rank plus three tiers of medal
 * and score settings for an event item. GetCommandText restricts the query to GameID unless the
 * global business type is BusinessType2, and wraps it with any filter returned by GetValueEvent.
 * GameID is fetched lazily from the owning RankConfigItemModule. Insert and Update send only the
 * event item key and scoring values to the database, while the local row also gets event,
 * age-group and item names plus display names for the member and limit types.
 */
using System;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Business
{
	/// <summary>
	/// 排名设置项？乚＜frame 类。
	/// </summary>
	[Serializable()]
    public class RankConfigItemFrame : StandardFrame, IRankConfigItemLocal
    {
        /// <summary>
        /// Zero means not yet known, which makes the GameID getter ask the module.
        /// </summary>
        private int FGameID;

        public RankConfigItemFrame()
            : base()
        {
			// Caption and frame name are both taken from the rank configuration table definition.
			this.TableIntf = GameManageIntf.RankConfigItem;
            this.Caption = ((TableIntf)(this.TableIntf as RankConfigItemIntf)).DisplayName;
			this.FrameName = ((TableIntf)(this.TableIntf as RankConfigItemIntf)).TableName;
        }

        /// <summary>
        /// 这里需要处理一个情况就是与Module有关系的表不能直接确定GameID的值进行查询，
        /// 是需要通过Module取得这个值。
        /// 针对GameID的问题，重新写了个获取sql命令的方法。
        /// </summary>
        public override string GetCommandText()
        {
            string sCommandText;
            // Under BusinessType2 no game filter is applied; any other type filters by GameID,
            // which may trigger the module lookup.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                sCommandText = (this.TableIntf as RankConfigItemIntf).GetCommandText(this.Connection.ProviderType);
            }
            else
            {
                sCommandText = (this.TableIntf as RankConfigItemIntf).GetCommandText(this.Connection.ProviderType, this.GameID);
            }
            // The handler's result is appended after "where 1 = 1", so it must start with a
            // connector: returning " and A = 1" gives "select * from ( ... ) T where 1 = 1  and A
            // = 1". A null result makes ToString throw.
            if (this.GetValueEvent != null)
            {
                String sFilter = this.GetValueEvent(this, null).ToString();
                sCommandText = " select * from ( " + sCommandText + " ) T where 1 = 1 " + sFilter;
            }
            return sCommandText;
        }

        #region IRankConfigItemLocal 成员

        /// <summary>
        /// 新增一个排名设置项。
        /// </summary>
        public void Insert(int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemName, int ARank, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3)
        {
            // Only the event item key and scoring values reach the database; the event and
            // age-group IDs and names are not passed.
            int newID = (this.TableIntf as RankConfigItemIntf).Insert(this.Connection, AEventItemID, ARank, AGold, ASilver, ABronze, AScore, AProp1, AGold1, ASilver1, ABronze1, AScore1, AMulti1, AProp2, AGold2, ASilver2, ABronze2, AScore2, AMulti2, AProp3, AGold3, ASilver3, ABronze3, AScore3, AMulti3);

            // For each tier, the local row also stores display names from ScoreMemberType.ToLocal
            // and ScoreLimitType.ToLocal, so the arguments must follow the local column order
            // exactly.
            this.LocalInsert(newID, AEventID, AEventName, AAgeGroupID, AAgeGroupName, AEventItemID, AEventItemName, ARank, AGold, ASilver, ABronze, AScore, AProp1, ScoreMemberType.ToLocal(AProp1), AGold1, ASilver1, ABronze1, AScore1, AMulti1, ScoreLimitType.ToLocal(AMulti1), AProp2, ScoreMemberType.ToLocal(AProp2), AGold2, ASilver2, ABronze2, AScore2, AMulti2, ScoreLimitType.ToLocal(AMulti2), AProp3, ScoreMemberType.ToLocal(AProp3), AGold3, ASilver3, ABronze3, AScore3, AMulti3, ScoreLimitType.ToLocal(AMulti3));
        }

        /// <summary>
        /// 更新一个排名设置项。
        /// </summary>
        public void Update(Object KeyValue, int AEventID, string AEventName, int AAgeGroupID, string AAgeGroupName, int AEventItemID, string AEventItemName, int ARank, float AGold, float ASilver, float ABronze, float AScore, int AProp1, float AGold1, float ASilver1, float ABronze1, float AScore1, int AMulti1, int AProp2, float AGold2, float ASilver2, float ABronze2, float AScore2, int AMulti2, int AProp3, float AGold3, float ASilver3, float ABronze3, float AScore3, int AMulti3)
        {
            (this.TableIntf as RankConfigItemIntf).Update(this.Connection, KeyValue, AEventItemID, ARank, AGold, ASilver, ABronze, AScore, AProp1, AGold1, ASilver1, ABronze1, AScore1, AMulti1, AProp2, AGold2, ASilver2, ABronze2, AScore2, AMulti2, AProp3, AGold3, ASilver3, ABronze3, AScore3, AMulti3);

                // The 35 field names and 35 values pair up by position, in the same order as
                // LocalInsert, so a new column needs both entries at the same index.
                this.LocalUpdate(this.TableIntf.ID.FieldName, KeyValue, new string[] 
				{ (this.TableIntf as RankConfigItemIntf).EventID.FieldName, (this.TableIntf as RankConfigItemIntf).EventName.FieldName, (this.TableIntf as RankConfigItemIntf).AgeGroupID.FieldName, (this.TableIntf as RankConfigItemIntf).AgeGroupName.FieldName, (this.TableIntf as RankConfigItemIntf).EventItemID.FieldName, (this.TableIntf as RankConfigItemIntf).EventItemName.FieldName, (this.TableIntf as RankConfigItemIntf).Rank.FieldName, (this.TableIntf as RankConfigItemIntf).Gold.FieldName, (this.TableIntf as RankConfigItemIntf).Silver.FieldName, (this.TableIntf as RankConfigItemIntf).Bronze.FieldName, (this.TableIntf as RankConfigItemIntf).Score.FieldName, (this.TableIntf as RankConfigItemIntf).Prop1.FieldName, (this.TableIntf as RankConfigItemIntf).Prop1Name.FieldName, (this.TableIntf as RankConfigItemIntf).Gold1.FieldName, (this.TableIntf as RankConfigItemIntf).Silver1.FieldName, (this.TableIntf as RankConfigItemIntf).Bronze1.FieldName, (this.TableIntf as RankConfigItemIntf).Score1.FieldName, (this.TableIntf as RankConfigItemIntf).Multi1.FieldName, (this.TableIntf as RankConfigItemIntf).Multi1Name.FieldName, (this.TableIntf as RankConfigItemIntf).Prop2.FieldName, (this.TableIntf as RankConfigItemIntf).Prop2Name.FieldName, (this.TableIntf as RankConfigItemIntf).Gold2.FieldName, (this.TableIntf as RankConfigItemIntf).Silver2.FieldName, (this.TableIntf as RankConfigItemIntf).Bronze2.FieldName, (this.TableIntf as RankConfigItemIntf).Score2.FieldName, (this.TableIntf as RankConfigItemIntf).Multi2.FieldName, (this.TableIntf as RankConfigItemIntf).Multi2Name.FieldName, (this.TableIntf as RankConfigItemIntf).Prop3.FieldName, (this.TableIntf as RankConfigItemIntf).Prop3Name.FieldName, (this.TableIntf as RankConfigItemIntf).Gold3.FieldName, (this.TableIntf as RankConfigItemIntf).Silver3.FieldName, (this.TableIntf as RankConfigItemIntf).Bronze3.FieldName, (this.TableIntf as RankConfigItemIntf).Score3.FieldName, (this.TableIntf as RankConfigItemIntf).Multi3.FieldName, (this.TableIntf as RankConfigItemIntf).Multi3Name.FieldName },
				new object[] { AEventID, AEventName, AAgeGroupID, AAgeGroupName, AEventItemID, AEventItemName, ARank, AGold, ASilver, ABronze, AScore, AProp1, ScoreMemberType.ToLocal(AProp1), AGold1, ASilver1, ABronze1, AScore1, AMulti1, ScoreLimitType.ToLocal(AMulti1), AProp2, ScoreMemberType.ToLocal(AProp2), AGold2, ASilver2, ABronze2, AScore2, AMulti2, ScoreLimitType.ToLocal(AMulti2), AProp3, ScoreMemberType.ToLocal(AProp3), AGold3, ASilver3, ABronze3, AScore3, AMulti3, ScoreLimitType.ToLocal(AMulti3) });
        }

        /// <summary>
        /// A nonzero value is kept. While the value is zero and the module is a
        /// RankConfigItemModule, each read copies the module's GameID, so a module still holding
        /// zero is asked again on the next read. Setting a nonzero value skips the lookup entirely.
        /// </summary>
        public int GameID
        {
            get
            {
                if (this.FGameID == 0 && this.Module is RankConfigItemModule)
                {
                    this.FGameID = (this.Module as RankConfigItemModule).GameID;
                }
                return FGameID;
            }
            set
            {
                this.FGameID = value;
            }
        }

        #endregion
    }
}
