/*
 * Loads and edits protocol rows for a game, keeping the database and the frame's local rows in
 * step. GetCommandText builds a provider-specific query, with or without GameID depending on
 * FrameworkGlobal.BusinessType, and can wrap it with filter text from GetValueEvent. Insert and
 * Update send only the athlete ID, other-delegation ID, property and remark to the database. They
 * then push the full set of display values into the local rows through LocalInsert and
 * LocalUpdate, including the gender and property names from ToLocal. GameID is taken lazily from
 * the owning GameChildModule.
 */
using System;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Game.Foundation.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameEntry.Business
{
    public class ProtocolFrame : StandardFrame, IProtocolLocal
    {
        public ProtocolFrame()
        {
            TableIntf = GameEntryIntf.Protocol;
            Caption = GameEntryIntf.Protocol.DisplayName;
            FrameName = GameEntryIntf.Protocol.TableName;
        }

        /// <summary>
        /// The GameID used here is this class's own property, so reading it may pull the ID from
        /// the module.
        /// </summary>
        public override string GetCommandText()
        {
            string Result;

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                Result = (TableIntf as ProtocolIntf).GetCommandText(Connection.ProviderType);
            }
            else
            {
                Result = (TableIntf as ProtocolIntf).GetCommandText(Connection.ProviderType, GameID);
            }

            // The base query becomes derived table T with the handler's text placed after "where 1
            // = 1", so that text must be empty or begin with a connective such as "and".
            if (!ReferenceEquals(GetValueEvent, null))
            {
                Result = @" select * from ( " + Result + " ) T where 1 = 1 " + GetValueEvent(this, null).ToString();
            }

            return Result;
        }

        /// <summary>
        /// The delegation, name, gender, code, event and other-delegation-name arguments never
        /// reach the database; they only fill the local row. The integer returned by the database
        /// insert is passed to LocalInsert ahead of them. The gender and property codes are also
        /// turned into their local names. Under BusinessType2 the insert is made without GameID.
        /// </summary>
        public void Insert(int ADelegationID, string ADelegationName, int AAthleteID, string AName, int AGender, string ACode, int AEventID, string AEventName, int AOtherDelegationID, string AOtherDelegationName, int AProperty, string ARemark)
        {
            int Result;

            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                Result = (TableIntf as ProtocolIntf).Insert(Connection, 
                    AAthleteID,
                    AOtherDelegationID,
                    AProperty, 
                    ARemark);
            }
            else
            {
                Result = (TableIntf as ProtocolIntf).Insert(Connection, GameID,
                    AAthleteID,
                    AOtherDelegationID,
                    AProperty, 
                    ARemark);
            }

            LocalInsert(Result,
                ADelegationID,
                ADelegationName,
                AAthleteID,
                AName,
                AGender,
                GenderType.ToLocal(AGender),
                ACode,
                AEventID,
                AEventName,
                AOtherDelegationID,
                AOtherDelegationName,
                AProperty,
                AthleteProtocolType.ToLocal(AProperty),
                ARemark);
        }

        /// <summary>
        /// The database update has no BusinessType branch, takes no GameID and is keyed by KeyValue
        /// alone. The two arrays given to LocalUpdate pair up by position, 14 field names to 14
        /// values. A field added to one array must go at the same index in the other. The local row
        /// is located by the ID field matching KeyValue.
        /// </summary>
        public void Update(object KeyValue, int ADelegationID, string ADelegationName, int AAthleteID, string AName, int AGender, string ACode, int AEventID, string AEventName, int AOtherDelegationID, string AOtherDelegationName, int AProperty, string ARemark)
        {
            //修改数据库中的记录信息
            (TableIntf as ProtocolIntf).Update(Connection, 
                KeyValue, 
                AAthleteID,
                AOtherDelegationID,
                AProperty, 
                ARemark);

            //修改页面中的缓存数据
            LocalUpdate(TableIntf.ID.FieldName, KeyValue,
                new string[] 
                {
                    (TableIntf as ProtocolIntf).DelegationID.FieldName,
                    (TableIntf as ProtocolIntf).DelegationName.FieldName,
                    (TableIntf as ProtocolIntf).AthleteID.FieldName,
                    (TableIntf as ProtocolIntf).Name.FieldName,
                    (TableIntf as ProtocolIntf).Gender.FieldName,
                    (TableIntf as ProtocolIntf).GenderName.FieldName,
                    (TableIntf as ProtocolIntf).Code.FieldName,
                    (TableIntf as ProtocolIntf).EventID.FieldName,
                    (TableIntf as ProtocolIntf).EventName.FieldName,
                    (TableIntf as ProtocolIntf).OtherDelegationID.FieldName,
                    (TableIntf as ProtocolIntf).OtherDelegationName.FieldName,
                    (TableIntf as ProtocolIntf).Property.FieldName,
                    (TableIntf as ProtocolIntf).PropertyName.FieldName,
                    (TableIntf as ProtocolIntf).Remark.FieldName
                }, 
                new object[] 
                {
                    ADelegationID,
                    ADelegationName,
                    AAthleteID,
                    AName,
                    AGender,
                    GenderType.ToLocal(AGender),
                    ACode,
                    AEventID,
                    AEventName,
                    AOtherDelegationID,
                    AOtherDelegationName,
                    AProperty,
                    AthleteProtocolType.ToLocal(AProperty),
                    ARemark
                });
        }

        /// <summary>
        /// Holds the game ID. Zero means not yet known.
        /// </summary>
        private int FGameID;

        public int GameID
        {
            get
            {
                // While FGameID is 0 and the owner is a GameChildModule, each read copies the
                // module's GameID; once that ID is nonzero it is kept. Example: a module GameID of
                // 5 makes the first read return 5, and later reads still return 5 even if the
                // module changes. Assigning 0 makes the next read look it up again. If Module is
                // not a GameChildModule, the value stays 0 unless it is set.
                if ((FGameID == 0) && (Module is GameChildModule))
                {
                    FGameID = (Module as GameChildModule).GameID;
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
