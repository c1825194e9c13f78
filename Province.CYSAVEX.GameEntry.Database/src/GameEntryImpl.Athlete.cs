/*
 * These handlers serve athlete entries in a game: one creates an entry from a registry athlete,
 * others edit or delete it, and the rest move its State through a review workflow. Each handler
 * reads positional InputParams, casts Sender to WDOleDbConnection, and runs a chain of check
 * methods that throw to reject the request. It then builds parallel FieldNames/Values arrays and
 * passes them to CommonImpl.Insert, Update or Delete. The transitions are Apply→ReferForAudit
 * (refer), ReferForAudit→Apply (take back), ReferForAudit→Audit (receipt), Audit→Apply (untread),
 * Audit→Pass (pass) and Pass→Audit (audit take back). Under BusinessType1 the GameID is read from
 * the stored athlete row; in the update and workflow handlers it otherwise stays 0.
 */
using System;
using System.Data;
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.Registration.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
	public static partial class GameEntryImpl
	{
		#region Athlete
		/// <summary>
		/// Creates an entry by copying a registry athlete into a delegation and event. Input slots
		/// 0, 1, 2 and 4 are read here, in the order AthleteIntf.InsertFromRegAthlete sends them. The applying operator comes from UserCode, not from the
		/// input array, so a caller cannot submit on someone else's behalf.
		/// </summary>
		private static object Athlete_FromRegAthlete(Object Sender,
            string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
            // Each slot goes through ToString before conversion, so a null slot throws
            // NullReferenceException and non-numeric text throws FormatException, all before any
            // check or write happens.
            int DelegationID = Convert.ToInt32(InputParams[0].ToString());
            int RegAthleteID = Convert.ToInt32(InputParams[1].ToString());
            int EventID = Convert.ToInt32(InputParams[2].ToString());
            // The operator's ID becomes ApplyOperatorID on the new row; the edit, delete and refer
            // handlers below later pass the row ID and UserCode to Athlete_CheckApplyOperator.
            OperatorInfo ApplyOperator = new OperatorInfo((WDOleDbConnection)Sender, UserCode);
            int ApplyOperatorID = Convert.ToInt32(ApplyOperator.ID);
            int GameID = Convert.ToInt32(InputParams[4].ToString());

            // The registry record is loaded before the checks because its Gender feeds the count
            // check and its fields are copied into the new row.
            RegAthleteInfo RegAthlete = new RegAthleteInfo((WDOleDbConnection)Sender, RegAthleteID, true);

            // The checks run in sequence and the first one that throws aborts the request with
            // nothing inserted: game switch, name-apply switch for the event, operator authority
            // over the delegation and over the event, then the count limit for this gender.
            GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            CheckEntryByNameApplySwitch_ByEventID((WDOleDbConnection)Sender, EventID);
            Athlete_CheckOperatorDelegationAuthorityByDelegationID((WDOleDbConnection)Sender, DelegationID, UserCode);
            Athlete_CheckOperatorEventAuthorityByEventID((WDOleDbConnection)Sender, EventID, UserCode);
            // This handler passes true as the last argument, while both update handlers pass
            // false.
            Athelte_Check_Count((WDOleDbConnection)Sender, DelegationID, EventID, RegAthlete.Gender, true);

            string[] FieldNames;
            object[] Values;

            // The two branches differ only in the GameID column: BusinessType2 leaves it out, and
            // every other business type appends it as the 19th column with the GameID from slot 4.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // FieldNames and Values are paired by position, so the i-th value is written to
                // the i-th field. For example, index 15 is DelegationID in both arrays. Adding or
                // moving a column means editing both arrays at the same index.
                FieldNames = new string[] { 
				    GameEntryIntf.Athlete.RegAthleteID.FieldName,
				    GameEntryIntf.Athlete.Code.FieldName,
				    GameEntryIntf.Athlete.Name.FieldName,
				    GameEntryIntf.Athlete.Gender.FieldName, 
				    GameEntryIntf.Athlete.Birthday.FieldName, 
				    GameEntryIntf.Athlete.NationID.FieldName, 
				    GameEntryIntf.Athlete.GrantDept.FieldName,
				    GameEntryIntf.Athlete.Address.FieldName,
				    GameEntryIntf.Athlete.Link.FieldName,
				    GameEntryIntf.Athlete.Height.FieldName,
				    GameEntryIntf.Athlete.Weight.FieldName,
				    GameEntryIntf.Athlete.CountyID.FieldName,
				    GameEntryIntf.Athlete.RegCode.FieldName,
				    GameEntryIntf.Athlete.TechRank.FieldName, 
				    GameEntryIntf.Athlete.Bone.FieldName,
				    GameEntryIntf.Athlete.DelegationID.FieldName,
				    GameEntryIntf.Athlete.EventID.FieldName,
				    GameEntryIntf.Athlete.ApplyOperatorID.FieldName,
                };

                // The athlete's personal fields are copied from the registry record once, at
                // insert time; this handler keeps no other link to the registry row apart from
                // RegAthleteID.
                Values = new Object[] {
                    RegAthleteID,
                    RegAthlete.Code,
                    RegAthlete.Name,
                    RegAthlete.Gender,
                    RegAthlete.Birthday,
                    RegAthlete.NationID,
                    RegAthlete.GrantDept,
                    RegAthlete.Address,
                    RegAthlete.Link,
                    RegAthlete.Height,
                    RegAthlete.Weight,
                    RegAthlete.CountyID,
                    RegAthlete.RegCode,
                    RegAthlete.TechRank,
                    RegAthlete.Bone,
                    DelegationID,
                    EventID,
                    ApplyOperatorID,
                };
            }
            else
            {
                // These are the same 18 columns as the BusinessType2 branch, in the same order,
                // with GameID added last.
                FieldNames = new string[] { 
				    GameEntryIntf.Athlete.RegAthleteID.FieldName,
				    GameEntryIntf.Athlete.Code.FieldName,
				    GameEntryIntf.Athlete.Name.FieldName,
				    GameEntryIntf.Athlete.Gender.FieldName, 
				    GameEntryIntf.Athlete.Birthday.FieldName, 
				    GameEntryIntf.Athlete.NationID.FieldName, 
				    GameEntryIntf.Athlete.GrantDept.FieldName,
				    GameEntryIntf.Athlete.Address.FieldName,
				    GameEntryIntf.Athlete.Link.FieldName,
				    GameEntryIntf.Athlete.Height.FieldName,
				    GameEntryIntf.Athlete.Weight.FieldName,
				    GameEntryIntf.Athlete.CountyID.FieldName,
				    GameEntryIntf.Athlete.RegCode.FieldName,
				    GameEntryIntf.Athlete.TechRank.FieldName, 
				    GameEntryIntf.Athlete.Bone.FieldName,
				    GameEntryIntf.Athlete.DelegationID.FieldName,
				    GameEntryIntf.Athlete.EventID.FieldName,
				    GameEntryIntf.Athlete.ApplyOperatorID.FieldName,
                    GameEntryIntf.Athlete.GameID.FieldName
                };

                Values = new Object[] {
                    RegAthleteID,
                    RegAthlete.Code,
                    RegAthlete.Name,
                    RegAthlete.Gender,
                    RegAthlete.Birthday,
                    RegAthlete.NationID,
                    RegAthlete.GrantDept,
                    RegAthlete.Address,
                    RegAthlete.Link,
                    RegAthlete.Height,
                    RegAthlete.Weight,
                    RegAthlete.CountyID,
                    RegAthlete.RegCode,
                    RegAthlete.TechRank,
                    RegAthlete.Bone,
                    DelegationID,
                    EventID,
                    ApplyOperatorID,
                    GameID
                };
            }

            // The last argument is true, and the value returned by CommonImpl.Insert is passed
            // back unchanged to the caller.
            return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameEntryIntf.Athlete, FieldNames, Values, true);
		}

		/// <summary>
		/// Full edit of an entry, photos included. It reads 21 slots: slot 0 is the row ID, slots 1
		/// to 18 are the editable fields, and slots 19 and 20 hold the ID photo and the photo.
		/// </summary>
		private static object Athlete_Update(Object Sender,
            string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
            int ID = Convert.ToInt32(InputParams[0].ToString());
            string Code = InputParams[1].ToString();
            string Name = InputParams[2].ToString();
            int Gender = Convert.ToInt32(InputParams[3].ToString());
            // Convert.ToDateTime(string) parses with the current culture, so the text form of the
            // birthday must match the server's date format.
            DateTime Birthday = Convert.ToDateTime(InputParams[4].ToString());
            int NationID = Convert.ToInt32(InputParams[5].ToString());
            string GrantDept = InputParams[6].ToString();
            string Address = InputParams[7].ToString();
            string Link = InputParams[8].ToString();
            int Height = Convert.ToInt32(InputParams[9].ToString());
            int Weight = Convert.ToInt32(InputParams[10].ToString());
            // CountyID, IDPhoto and Photo are kept as raw objects with no ToString call, so a null
            // in these slots reaches the update without a conversion exception.
            object CountyID = InputParams[11];
            string RegCode = InputParams[12].ToString();
            int TechRank = Convert.ToInt32(InputParams[13].ToString());
            int Bone = Convert.ToInt32(InputParams[14].ToString());
            int DelegationID = Convert.ToInt32(InputParams[15].ToString());
            int EventID = Convert.ToInt32(InputParams[16].ToString());
            int Bib = Convert.ToInt32(InputParams[17].ToString());
            string Description = InputParams[18].ToString();
            object IDPhoto = InputParams[19];
            object Photo = InputParams[20];


            // GameID is 0 unless the business type is BusinessType1, in which case it is looked up
            // from the stored row by ID; Check_Game_Switch then receives that 0 for the other
            // business types.
            int GameID = 0;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection)Sender,ID);
            }

            GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            // The entry must still be in Apply state, so an entry that has been referred for audit
            // cannot be edited until it is taken back or untreaded.
            Athlete_CheckState_Match((WDOleDbConnection)Sender, ID,DataFlowState2.DataType.Apply);
            Athlete_CheckApplyOperator((WDOleDbConnection)Sender, ID,UserCode);
            // The delegation and event authority checks use the incoming DelegationID and EventID,
            // the values the row will have after the edit, not the values stored now.
            Athlete_CheckOperatorDelegationAuthorityByDelegationID((WDOleDbConnection)Sender, DelegationID, UserCode);
            Athlete_CheckOperatorEventAuthorityByEventID((WDOleDbConnection)Sender, EventID, UserCode);
            // This check receives the looked-up GameID, the new DelegationID and the new GrantDept
            // text.
            Athlete_CheckLocalCardID((WDOleDbConnection)Sender, GameID,DelegationID, GrantDept);
            Athlete_CheckEventChange((WDOleDbConnection)Sender, ID, EventID);
            // Only Photo is checked here; IDPhoto is written without this check.
            CheckPersonPhoto((WDOleDbConnection)Sender, Photo, PersonType.DataType.Athlete);
            Athelte_Check_Count((WDOleDbConnection)Sender, DelegationID, EventID, Gender, false);

            // RegAthleteID, ApplyOperatorID, GameID, State and ApproveOperatorID are absent from
            // this list, so this handler does not set them.
            string[] FieldNames = new string[] { 
				    GameEntryIntf.Athlete.Code.FieldName,
				    GameEntryIntf.Athlete.Name.FieldName,
				    GameEntryIntf.Athlete.Gender.FieldName, 
				    GameEntryIntf.Athlete.Birthday.FieldName, 
				    GameEntryIntf.Athlete.NationID.FieldName, 
				    GameEntryIntf.Athlete.GrantDept.FieldName,
				    GameEntryIntf.Athlete.Address.FieldName,
				    GameEntryIntf.Athlete.Link.FieldName,
				    GameEntryIntf.Athlete.Height.FieldName,
				    GameEntryIntf.Athlete.Weight.FieldName,
				    GameEntryIntf.Athlete.CountyID.FieldName,
				    GameEntryIntf.Athlete.RegCode.FieldName,
				    GameEntryIntf.Athlete.TechRank.FieldName, 
				    GameEntryIntf.Athlete.Bone.FieldName,
				    GameEntryIntf.Athlete.DelegationID.FieldName,
				    GameEntryIntf.Athlete.EventID.FieldName,
				    GameEntryIntf.Athlete.Bib.FieldName,
				    GameEntryIntf.Athlete.Description.FieldName,
                    GameEntryIntf.Athlete.IDPhoto.FieldName,
                    GameEntryIntf.Athlete.Photo.FieldName
            };
            object[] Values = new Object[] {
                Code,
                Name,
                Gender,
                Birthday,
                NationID,
                GrantDept,
                Address,
                Link,
                Height,
                Weight,
                CountyID,
                RegCode,
                TechRank,
                Bone,
                DelegationID,
                EventID,
                Bib,
                Description,
                IDPhoto,
                Photo
            };

            // ID from slot 0 identifies the row to update, and the 20 values pair with the 20
            // field names above.
            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameEntryIntf.Athlete, FieldNames, Values, ID, true);
		}

		/// <summary>
		/// This handler matches Athlete_Update except for photos. It reads only slots 0 to 18,
		/// skips CheckPersonPhoto, and leaves IDPhoto and Photo out of the field list, so the
		/// stored photos are not set here.
		/// </summary>
		private static object Athlete_UpdateWithoutPhoto(Object Sender,
            string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
            int ID = Convert.ToInt32(InputParams[0].ToString());
            string Code = InputParams[1].ToString();
            string Name = InputParams[2].ToString();
            int Gender = Convert.ToInt32(InputParams[3].ToString());
            DateTime Birthday = Convert.ToDateTime(InputParams[4].ToString());
            int NationID = Convert.ToInt32(InputParams[5].ToString());
            string GrantDept = InputParams[6].ToString();
            string Address = InputParams[7].ToString();
            string Link = InputParams[8].ToString();
            int Height = Convert.ToInt32(InputParams[9].ToString());
            int Weight = Convert.ToInt32(InputParams[10].ToString());
            object CountyID = InputParams[11];
            string RegCode = InputParams[12].ToString();
            int TechRank = Convert.ToInt32(InputParams[13].ToString());
            int Bone = Convert.ToInt32(InputParams[14].ToString());
            int DelegationID = Convert.ToInt32(InputParams[15].ToString());
            int EventID = Convert.ToInt32(InputParams[16].ToString());
            int Bib = Convert.ToInt32(InputParams[17].ToString());
            string Description = InputParams[18].ToString();

            // GameID is looked up the same way as in Athlete_Update: it is read from the stored
            // row only under BusinessType1.
            int GameID = 0;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection)Sender,ID);
            }

            GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            Athlete_CheckState_Match((WDOleDbConnection)Sender, ID, DataFlowState2.DataType.Apply);
            Athlete_CheckApplyOperator((WDOleDbConnection)Sender, ID,UserCode);
            Athlete_CheckOperatorDelegationAuthorityByDelegationID((WDOleDbConnection)Sender, DelegationID, UserCode);
            Athlete_CheckOperatorEventAuthorityByEventID((WDOleDbConnection)Sender, EventID, UserCode);
            Athlete_CheckLocalCardID((WDOleDbConnection)Sender, GameID,DelegationID, GrantDept);
            Athlete_CheckEventChange((WDOleDbConnection)Sender, ID, EventID);
            // Count check in update mode, with false as the last argument, using the incoming
            // Gender, delegation and event.
            Athelte_Check_Count((WDOleDbConnection)Sender, DelegationID, EventID, Gender, false);

            // These are 18 columns, matching the 18 values below by position.
            string[] FieldNames = new string[] { 
				    GameEntryIntf.Athlete.Code.FieldName,
				    GameEntryIntf.Athlete.Name.FieldName,
				    GameEntryIntf.Athlete.Gender.FieldName, 
				    GameEntryIntf.Athlete.Birthday.FieldName, 
				    GameEntryIntf.Athlete.NationID.FieldName, 
				    GameEntryIntf.Athlete.GrantDept.FieldName,
				    GameEntryIntf.Athlete.Address.FieldName,
				    GameEntryIntf.Athlete.Link.FieldName,
				    GameEntryIntf.Athlete.Height.FieldName,
				    GameEntryIntf.Athlete.Weight.FieldName,
				    GameEntryIntf.Athlete.CountyID.FieldName,
				    GameEntryIntf.Athlete.RegCode.FieldName,
				    GameEntryIntf.Athlete.TechRank.FieldName, 
				    GameEntryIntf.Athlete.Bone.FieldName,
				    GameEntryIntf.Athlete.DelegationID.FieldName,
				    GameEntryIntf.Athlete.EventID.FieldName,
				    GameEntryIntf.Athlete.Bib.FieldName,
				    GameEntryIntf.Athlete.Description.FieldName,
            };
            object[] Values = new Object[] {
                Code,
                Name,
                Gender,
                Birthday,
                NationID,
                GrantDept,
                Address,
                Link,
                Height,
                Weight,
                CountyID,
                RegCode,
                TechRank,
                Bone,
                DelegationID,
                EventID,
                Bib,
                Description
            };

            return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameEntryIntf.Athlete, FieldNames, Values, ID, true);
		}

		/// <summary>
		/// Only slot 0, the row ID, is read. It is passed to the checks and to Delete as the raw
		/// object, and converted to int only for the BusinessType1 game lookup.
		/// </summary>
		private static object Athlete_Delete(Object Sender,
           string UserCode, string Password, string AuthorityCode, object[] InputParams)
		{
            int GameID = 0;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection)Sender,Convert.ToInt32(InputParams[0].ToString()));
            }

            GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            // Unlike the update handlers, deletion also requires the event's apply switch, looked
            // up from the stored row.
            Athlete_CheckEventApplySwitchByID((WDOleDbConnection)Sender, InputParams[0]);
			// Only entries still in Apply state, created by this operator, can be deleted here;
			// Athlete_ClearData covers the other non-Pass states.
			Athlete_CheckState_Match((WDOleDbConnection)Sender, InputParams[0], DataFlowState2.DataType.Apply);
            Athlete_CheckApplyOperator((WDOleDbConnection)Sender,InputParams[0], UserCode);
            // The authority checks here use the ID-based variants, which take the stored row's
            // delegation and event because no new values are supplied.
            Athlete_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);
            Athlete_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);

            return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
				GameEntryIntf.Athlete, InputParams[0], true);
		}

        /// <summary>
        /// Refers an entry for audit, moving State from Apply to ReferForAudit. It has the same
        /// guards as delete: applicant only, apply switch on.
        /// </summary>
        private static object Athlete_ApplyRefer(Object Sender,
            string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int GameID = 0;
            int ID = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                // Slot 0 is parsed a second time here; the result is the same integer as ID.
                GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection)Sender,Convert.ToInt32(InputParams[0].ToString()));
            }

            GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            Athlete_CheckEventApplySwitchByID((WDOleDbConnection)Sender, InputParams[0]);
            Athlete_CheckState_Match((WDOleDbConnection)Sender, InputParams[0], DataFlowState2.DataType.Apply);
            Athlete_CheckApplyOperator((WDOleDbConnection)Sender, InputParams[0],UserCode);
            Athlete_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);
            Athlete_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);

            // Only the State column is written, so all other fields, including ApproveOperatorID,
            // keep their stored values.
            string[] FieldNames = new string[] { 
				    GameEntryIntf.Athlete.State.FieldName
            };
            Object[] Values = new Object[] {
                DataFlowState2.DataType.ReferForAudit
            };

            return Synelix.Database.CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameEntryIntf.Athlete, FieldNames, Values, ID, true);
        }

        /// <summary>
        /// Reverses a refer: an entry in ReferForAudit goes back to Apply, so the applicant can
        /// edit or delete it again. Only the original applicant can do this, and only while the
        /// apply switch is on.
        /// </summary>
        private static object Athlete_ApplyTackBack(Object Sender,
            string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int GameID = 0;
            int ID = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection)Sender,Convert.ToInt32(InputParams[0].ToString()));
            }

            GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            Athlete_CheckEventApplySwitchByID((WDOleDbConnection)Sender, ID);
            Athlete_CheckState_Match((WDOleDbConnection)Sender, InputParams[0], DataFlowState2.DataType.ReferForAudit);
            Athlete_CheckApplyOperator((WDOleDbConnection)Sender, InputParams[0], UserCode);
            Athlete_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);
            Athlete_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);

            string[] FieldNames = new string[] { 
				    GameEntryIntf.Athlete.State.FieldName
            };
            Object[] Values = new Object[] {
                DataFlowState2.DataType.Apply
            };

            return Synelix.Database.CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameEntryIntf.Athlete, FieldNames, Values, ID, true);
        }

        /// <summary>
        /// Receives an entry for audit, moving State from ReferForAudit to Audit. It uses the
        /// event's audit switch instead of the apply switch, does not require the applicant, and
        /// adds an explicit write-authority check for the Athlete_Audit grant code.
        /// </summary>
        private static object Athlete_AuditReceipt(Object Sender,
            string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int GameID = 0;
            int ID = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection)Sender,Convert.ToInt32(InputParams[0].ToString()));
            }

            GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            Athlete_CheckEventAuditSwitchByID((WDOleDbConnection)Sender, ID);
            Athlete_CheckState_Match((WDOleDbConnection)Sender, InputParams[0], DataFlowState2.DataType.ReferForAudit);
            Athlete_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);
            Athlete_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, InputParams[0], UserCode);

            // The operator object is built before the authority check so its Name can go into the
            // exception text, which says the operator lacks the named audit permission.
            OperatorInfo UserObj = new OperatorInfo((WDOleDbConnection)Sender, UserCode);
            if (DatabaseUtils.CheckWriteAuthority((WDOleDbConnection)Sender, UserCode, GameEntryIntf.GrantCode.Athlete_Audit)
                != UserLogin.DataType.OK)
            {
                throw new Exception(string.Format("操作员[{0}]没有审核权限[{1}]！",
                  UserObj.Name, GameEntryIntf.GrantCode.Athlete_Audit));
            }

            string[] FieldNames = new string[] { 
				    GameEntryIntf.Athlete.State.FieldName,
                    GameEntryIntf.Athlete.ApproveOperatorID.FieldName
            };
            // The receiving operator's ID is stored as ApproveOperatorID; untread, pass and audit
            // take back then call Athlete_CheckApproveOperator with the row and UserCode.
            Object[] Values = new Object[] {
                DataFlowState2.DataType.Audit,
                UserObj.ID
            };

            return Synelix.Database.CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameEntryIntf.Athlete, FieldNames, Values, ID, true);
        }

        /// <summary>
        /// Returns an audited entry to the applicant: State goes from Audit back to Apply and
        /// ApproveOperatorID is set to null. This makes the entry editable again through the update
        /// handlers, which require Apply.
        /// </summary>
        private static object Athlete_AuditUntread(Object Sender,
            string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int GameID = 0;
            int ID = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                // Converting ID to a string and back yields the same integer; the value is
                // unchanged.
                GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection)Sender,Convert.ToInt32(ID.ToString()));
            }

            GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            Athlete_CheckEventAuditSwitchByID((WDOleDbConnection)Sender, ID);
            Athlete_CheckState_Match((WDOleDbConnection)Sender, ID, DataFlowState2.DataType.Audit);
            Athlete_CheckApproveOperator((WDOleDbConnection)Sender, ID,UserCode);
            Athlete_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, ID, UserCode);
            Athlete_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, ID, UserCode);

            string[] FieldNames = new string[] { 
				    GameEntryIntf.Athlete.State.FieldName,
                    GameEntryIntf.Athlete.ApproveOperatorID.FieldName
            };
            // The null clears the approver, so the next receipt records whoever receives the entry
            // then.
            Object[] Values = new Object[] {
                DataFlowState2.DataType.Apply,
                null
            };

            return Synelix.Database.CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameEntryIntf.Athlete, FieldNames, Values, ID, true);
        }

        /// <summary>
        /// Approves an entry, moving State from Audit to Pass. Beyond the approver and authority
        /// checks, no grant-code write check is made here.
        /// </summary>
        private static object Athlete_AuditPass(Object Sender,
            string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int GameID = 0;
            int ID = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection)Sender,Convert.ToInt32(ID.ToString()));
            }

            GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            Athlete_CheckEventAuditSwitchByID((WDOleDbConnection)Sender, ID);
            Athlete_CheckState_Match((WDOleDbConnection)Sender, ID, DataFlowState2.DataType.Audit);
            Athlete_CheckApproveOperator((WDOleDbConnection)Sender, ID,UserCode);
            Athlete_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, ID, UserCode);
            Athlete_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, ID, UserCode);

            string[] FieldNames = new string[] { 
				    GameEntryIntf.Athlete.State.FieldName
            };
            // Only State changes; ApproveOperatorID keeps the receiving operator's ID.
            Object[] Values = new Object[] {
                DataFlowState2.DataType.Pass
            };

            return Synelix.Database.CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameEntryIntf.Athlete, FieldNames, Values, ID, true);
        }

        /// <summary>
        /// Withdraws approval, moving State from Pass back to Audit. The same approver must do it,
        /// and it is refused when the athlete already has passed event entries.
        /// </summary>
        private static object Athlete_AuditTakeBack(Object Sender,
            string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int GameID = 0;
            int ID = Convert.ToInt32(InputParams[0].ToString());
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection)Sender,Convert.ToInt32(ID.ToString()));
            }

            GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            Athlete_CheckEventAuditSwitchByID((WDOleDbConnection)Sender, ID);
            Athlete_CheckState_Match((WDOleDbConnection)Sender, ID, DataFlowState2.DataType.Pass);
            Athlete_CheckApproveOperator((WDOleDbConnection)Sender, ID,UserCode);
            Athlete_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender, ID, UserCode);
            Athlete_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender, ID, UserCode);

            // The query comes from GetCommandText_ByAthleteID_ByPass for this athlete. Any
            // returned row blocks the step, with a message saying passed entry data already exists
            // and the operation cannot proceed.
            DataTable dt = DatabaseUtils.GetData((WDOleDbConnection)Sender, GameEntryIntf.EntryMember.GetCommandText_ByAthleteID_ByPass(ID));
            if (dt.Rows.Count > 0)
            {
                throw new Exception("该运动员已经有审核通过的报项数据，不能执行本操作！");
            }

            string[] FieldNames = new string[] { 
				    GameEntryIntf.Athlete.State.FieldName
            };
            Object[] Values = new Object[] {
                DataFlowState2.DataType.Audit
            };

            return Synelix.Database.CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameEntryIntf.Athlete, FieldNames, Values, ID, true);
        }

        /// <summary>
        /// Deletes an entry in any state except Pass, regardless of who applied. It is gated by the
        /// event's admin switch instead of the apply switch. For example, an entry in ReferForAudit
        /// or Audit is rejected by Athlete_Delete but accepted here.
        /// </summary>
        private static object Athlete_ClearData(Object Sender,
            string UserCode, string Password, string AuthorityCode, object[] InputParams)
        {
            int GameID = 0;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                GameID = GameEntryIntf.Athlete.GetGameIDByID((WDOleDbConnection)Sender,Convert.ToInt32(InputParams[0].ToString()));
            }

            GameConfigGlobal.Check_Game_Switch((WDOleDbConnection)Sender, GameID);
            Athlete_CheckEventAdminSwitchByID((WDOleDbConnection)Sender,InputParams[0]);
            // NoMatch rejects only the Pass state, so Apply, ReferForAudit and Audit entries all
            // pass this check.
            Athlete_CheckState_NoMatch((WDOleDbConnection)Sender, InputParams[0], DataFlowState2.DataType.Pass);
            Athlete_CheckOperatorDelegationAuthorityByID((WDOleDbConnection)Sender,InputParams[0], UserCode);
            Athlete_CheckOperatorEventAuthorityByID((WDOleDbConnection)Sender,InputParams[0], UserCode);

            return Synelix.Database.CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                GameEntryIntf.Athlete, InputParams[0], true);
        }


        #endregion

    }
}
