/*
 * Inserts, updates and deletes protocol records through the shared CommonImpl routines, with
 * logging turned on. Each operation first calls Check_Game_Switch. In BusinessType2 it passes 0.
 * Otherwise it passes the record's game, taken from the input on insert and from the stored record
 * on update and delete. The field lists handed to CommonImpl must line up position by position
 * with the values taken from InputParams.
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
        /// <summary>
        /// Outside BusinessType2, InputParams[0] is the game ID and GameID leads the field list. In
        /// BusinessType2 the list starts at AthleteID, so the same input positions map to different
        /// fields in the two modes, and the caller must build the array to match.
        /// </summary>
        private static object Protocol_Insert(object Sender, string UserCode, string Password, string AuthorityCode, params object[] InputParams)
        {
            string[] sFields;
            //--
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
                sFields = new string[]
                {
                    GameEntryIntf.Protocol.AthleteID.FieldName,
                    GameEntryIntf.Protocol.OtherDelegationID.FieldName,
                    GameEntryIntf.Protocol.Property.FieldName,
                    GameEntryIntf.Protocol.Remark.FieldName
                };
            }
            else
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, Convert.ToInt32(InputParams[0].ToString()));
                sFields = new string[]
                {
                    GameEntryIntf.Protocol.GameID.FieldName,
                    GameEntryIntf.Protocol.AthleteID.FieldName,
                    GameEntryIntf.Protocol.OtherDelegationID.FieldName,
                    GameEntryIntf.Protocol.Property.FieldName,
                    GameEntryIntf.Protocol.Remark.FieldName
                };
            }
            //--
            return CommonImpl.Insert
            (
                (WDOleDbConnection)Sender,
                 UserCode,
                 Password,
                 AuthorityCode,
                 GameEntryIntf.Protocol,
                 sFields,
                 InputParams,
                 true /* Log_Flag */
            );
        }

        /// <summary>
        /// InputParams[0] is the key of the record to change, and the rest are the new values for
        /// the four fields listed below. GameID is not among them, so an update cannot move a
        /// protocol to another game.
        /// </summary>
        private static object Protocol_Update(object Sender, string UserCode, string Password, string AuthorityCode, params object[] InputParams)
        {
            string[] sFields;
            //--
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                //--
                ProtocolInfo vInfo = new ProtocolInfo((WDOleDbConnection)Sender, Convert.ToInt32(InputParams[0].ToString()));
                // The game is taken from the stored record, loaded by its key, because update
                // input carries no game ID.
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, vInfo.GameID);
            }
            //--
            sFields = new string[]
            {
                    GameEntryIntf.Protocol.AthleteID.FieldName,
                    GameEntryIntf.Protocol.OtherDelegationID.FieldName,
                    GameEntryIntf.Protocol.Property.FieldName,
                    GameEntryIntf.Protocol.Remark.FieldName
            };
            object vKeyValue = InputParams[0];
            // Drops the key so the values line up with sFields. For example, input {7, athlete,
            // other delegation, property, remark} gives key 7 and four values.
            object[] vValues = new object[InputParams.Length - 1];
            for (int i = 0; i < vValues.Length; i++)
            {
                vValues[i] = InputParams[i + 1];
            }
            //--
            return CommonImpl.Update
            (
                (WDOleDbConnection)Sender,
                 UserCode,
                 Password,
                 AuthorityCode,
                 GameEntryIntf.Protocol,
                 sFields,
                 vValues,
                 vKeyValue,
                 true /* Log_Flag */
            );
        }

        /// <summary>
        /// InputParams[0] is the key of the record to delete. It is used both to load the record's
        /// game for the switch check and as the delete key.
        /// </summary>
        private static object Protocol_Delete(object Sender, string UserCode, string Password, string AuthorityCode, params object[] InputParams)
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, 0);
            }
            else
            {
                ProtocolInfo vInfo = new ProtocolInfo((WDOleDbConnection)Sender, Convert.ToInt32(InputParams[0].ToString()));
                GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, vInfo.GameID);
            }
            return CommonImpl.Delete
            (
                (WDOleDbConnection)Sender,
                 UserCode,
                 Password,
                 AuthorityCode,
                 GameEntryIntf.Protocol,
                 InputParams[0],
                 true /* Log_Flag */
            );
        }
    }
}
