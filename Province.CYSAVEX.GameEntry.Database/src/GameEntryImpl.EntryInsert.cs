/*
 * Creates one entry and its member rows. The input array is unpacked, and the caller's user code
 * is resolved to an operator ID. A fixed series of guards then runs on the open connection: the
 * game switch, the event's apply switch, delegation and event authority, the member head-count and
 * sex limits, and the delegation quotas. Only after every guard passes is a transaction opened.
 * Inside it the entry row is inserted, and each member is checked against the athlete quotas and
 * inserted under the new entry. The whole set is then committed, or rolled back together.
 */
using System;
using Synelix.Database;
using Synelix.Framework;
using GameEntryIntf = Province.CYSAVEX.GameEntry.Database.GameEntryIntf;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    public static partial class GameEntryImpl
    {
        #region Entry

        /// <summary>
        /// InputParams is positional: 0 is the name, 1 the delegation ID, 2 the event item ID, 3
        /// the result, 4 the description and 6 an array of member rows. Each member row is itself
        /// an object[] in which index 2 is the athlete ID, index 4 the sex flag read by
        /// Entry_CheckMember and index 8 the position. Sender must be a WDOleDbConnection, because
        /// every call below casts it.
        /// </summary>
        private static object Entry_Insert(object Sender, string UserCode, string Password, string AuthorityCode, params object[] InputParams)
        {
            string vName = InputParams[0].ToString();
            int vDelegationID = Convert.ToInt32(InputParams[1].ToString());
            int vEventItemID = Convert.ToInt32(InputParams[2].ToString());
            string vResult = InputParams[3].ToString();
            string vDescription = InputParams[4].ToString();
            object vOperatorID = DatabaseUtils.GetFieldValue((WDOleDbConnection)Sender,
                SecurityIntf.Operator.TableName,
                SecurityIntf.Operator.ID.FieldName,
                SecurityIntf.Operator.Code.FieldName,
                UserCode);
            // A null lookup means no operator row has this code, so nobody can be recorded as the
            // applicant.
            if (object.ReferenceEquals(vOperatorID, null))
            {
                throw new Exception("当前操作员已经被其它操作员删除!");
            }
            int vApplyOperatorID = Convert.ToInt32(vOperatorID.ToString());
            object[] vMemberList = (object[])InputParams[6];
            //--
            EventItemInfo vEventItem = new EventItemInfo((WDOleDbConnection)Sender, vEventItemID);
            // The age group supplies the event ID used by the game and apply switch checks below.
            AgeGroupInfo vAgeGroup = new AgeGroupInfo((WDOleDbConnection)Sender, vEventItem.AgeGroupID);
            //--
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // In BusinessType2 the game switch is checked with 0 instead of a game looked up
                // from the entry's event.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                int vGameID = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetGameIDByID((WDOleDbConnection)Sender, vAgeGroup.EventID);
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, vGameID);
            }
            //--
            CheckEntryByEventApplySwitch_ByEventID((WDOleDbConnection)Sender, vAgeGroup.EventID);
            //--
            Entry_CheckOperatorDelegationAuthorityByDelegationID((WDOleDbConnection)Sender, vDelegationID, UserCode);
            Entry_CheckOperatorEventAuthorityByEventItemID((WDOleDbConnection)Sender, vEventItemID, UserCode);
            //--
            Entry_CheckMember((WDOleDbConnection)Sender, vEventItemID, vMemberList);
            //--
            Entry_Check_TeamEntry((WDOleDbConnection)Sender, vDelegationID, vEventItemID);
            // Both quota checks run before the insert, so the counts they read do not include this
            // new entry.
            Entry_Check_EventItemInTeamEntry((WDOleDbConnection)Sender, vDelegationID, vEventItemID);
            //--
            ((WDOleDbConnection)Sender).BeginTransaction();
            // Every guard above runs outside the transaction. From here on, any exception rolls
            // back the entry and any member rows already written.
            try
            {
                string[] vFields = new string[]
                {
                    GameEntryIntf.Entry.Name.FieldName,
                    GameEntryIntf.Entry.DelegationID.FieldName,
                    GameEntryIntf.Entry.EventItemID.FieldName,
                    GameEntryIntf.Entry.Result.FieldName,
                    GameEntryIntf.Entry.Description.FieldName,
                    GameEntryIntf.Entry.ApplyOperatorID.FieldName
                };
                //--
                object[] vValues = new object[]
                {
                    vName,
                    vDelegationID,
                    vEventItemID,
                    vResult,
                    vDescription,
                    vApplyOperatorID
                };
                //--
                int vNum = DatabaseUtils.InsertRecord((WDOleDbConnection)Sender,
                    GameEntryIntf.Entry.TableName,
                    GameEntryIntf.Entry.ID.FieldName,
                    vFields,
                    vValues,
                    true);
                //--
                string[] vMemberFields = new string[]
                    {
                        GameEntryIntf.EntryMember.Order.FieldName,
                        GameEntryIntf.EntryMember.EntryID.FieldName,
                        GameEntryIntf.EntryMember.AthleteID.FieldName,
                        GameEntryIntf.EntryMember.Position.FieldName };
                // Order is written as i + 1, so members are numbered from 1 in list order. vNum,
                // the value returned by the entry insert, becomes every member's EntryID and is
                // also the method's result.
                for (int i = 0; i < vMemberList.Length; i++)
                {
                    // Each athlete is checked against the per-athlete quotas just before its row
                    // is inserted. A failure on the third member therefore also undoes the entry
                    // and the first two members.
                    object[] sRow = (object[])vMemberList[i];
                    Entry_Check_AthleteEntry((WDOleDbConnection)Sender,
                        Convert.ToInt32(InputParams[1].ToString()),
                        Convert.ToInt32(sRow[2].ToString()),
                        Convert.ToInt32(InputParams[2].ToString()));
                    //--
                    object[] vMemberValues = new object[]
                    {
                        i + 1,
                        vNum,
                        sRow[2],
                        sRow[8]
                    };
                    //--
                    DatabaseUtils.InsertRecord((WDOleDbConnection)Sender,
                        GameEntryIntf.EntryMember.TableName,
                        GameEntryIntf.EntryMember.ID.FieldName,
                        vMemberFields,
                        vMemberValues,
                        true);
                }
                //--
                ((WDOleDbConnection)Sender).CommitTransaction();
                //--
                return vNum;
                //--
            }
            catch
            {
                ((WDOleDbConnection)Sender).RollbackTransaction();
                // Rethrows the original exception, with its stack trace, after the rollback.
                throw;
            }
        }

        #endregion
    }
}
