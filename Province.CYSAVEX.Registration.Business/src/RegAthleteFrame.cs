/*
 * Connects the RegAthlete table definition to the generic module and frame. The list query wraps
 * the table's provider-specific SQL in a derived table, so that condition text from GetValueEvent
 * can be appended. UpdateByManage saves the editable athlete fields and then refreshes the local
 * row. A fifth verb is added at index 4 for the bone update, enabled by write permission.
 */
using System;


using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.Registration.Business
{
    public class RegAthleteModule : BSModule
    {
        public RegAthleteModule()
        {
            this.HasChild = false;
            this.Caption = RegistrationIntf.RegAthlete.DisplayName;
            this.ModuleName = RegistrationIntf.RegAthlete.TableName;
        }
    }

    public class RegAthleteFrame : StandardFrame, IRegAthleteLocal
    {
        public RegAthleteFrame()
        {
            this.TableIntf = RegistrationIntf.RegAthlete;
            this.Caption = (this.TableIntf as RegAthleteIntf).DisplayName;
            this.FrameName = (this.TableIntf as RegAthleteIntf).TableName;
        }

        #region 回导

        public override string GetCommandText()
        {
           
            // The `where 1 = 1` lets condition text be appended as is, so the handler's string
            // must begin with its own connector, such as `and`.
            string SQLTemp = " select * from ( " + (base.TableIntf as RegAthleteIntf).GetCommandText(Connection.ProviderType) + " ) T where 1 = 1 ";
            if (!Object.ReferenceEquals(base.GetValueEvent, null))
            {
                // The handler is called with a null value, and the string form of whatever it
                // returns is appended.
                string FConditions = base.GetValueEvent(this, new ValueEventArgs(null)).ToString();
                SQLTemp += FConditions;
            }

            return SQLTemp;
        }

        #endregion

        #region IRegAthleteLocal 成员

        public WSConnection RemoteConnection
        {
            get { return GlobalDatabase.RemoteConnection; }
        }

        /// <summary>
        /// Only IDs and numbers go to the database call. The name parameters are used only in the
        /// local update, which keeps the displayed names in step with the new IDs.
        /// </summary>
        public void UpdateByManage(object KeyValue, int AHeight,
            int AWeight, object ACountyID, string ACountyName,
            int ASportID, string ASportName, int ARegOrgID, string ARegOrgName,
            int ABone)
        {
            (base.TableIntf as RegAthleteIntf).UpdateByManage(base.Connection, KeyValue, AHeight, AWeight, ACountyID,
                ASportID, ARegOrgID, ABone);

            // Field names and values are matched by position, nine of each.
            this.LocalUpdate(base.TableIntf.ID.FieldName, KeyValue,
                new string[] { RegistrationIntf.RegAthlete.Height.FieldName,
                        RegistrationIntf.RegAthlete.Weight.FieldName,
                        RegistrationIntf.RegAthlete.CountyID.FieldName,
                        RegistrationIntf.RegAthlete.CountyName.FieldName,
                        RegistrationIntf.RegAthlete.SportID.FieldName,
                        RegistrationIntf.RegAthlete.SportName.FieldName,
                        RegistrationIntf.RegAthlete.RegOrgID.FieldName,
                        RegistrationIntf.RegAthlete.RegOrgName.FieldName,
                        RegistrationIntf.RegAthlete.Bone.FieldName },
                new object[] { AHeight, AWeight, ACountyID, ACountyName,
                    ASportID, ASportName, ARegOrgID, ARegOrgName, ABone });

        }

        #endregion

        #region 重载方法

        /// <summary>
        /// This does nothing here. Verb 4 calls it, so a subclass overrides it to supply the bone
        /// update.
        /// </summary>
        public virtual void ShowUpdateBone()
        { }

        /// <summary>
        /// Five verbs means index 4 is the added one, handled by the overrides below.
        /// </summary>
        public override int GetVerbCount()
        {
            return 5;
        }

        public override string GetVerbTitle(int Index)
        {
            if (Index == 4)
            {
                return "更新骨龄";
            }
            else
            {
                return base.GetVerbTitle(Index);
            }
        }

        public override void ExecuteVerb(int Index)
        {
            if (Index == 4)
            {
                this.ShowUpdateBone();
            }
            else
            {
                base.ExecuteVerb(Index);
            }
        }

        public override bool GetVerbStatus(int Index)
        {
            if (Index == 4)
            {
                // The bone update is available only when the frame allows writing.
                return base.CanWrite;
            }
            else
            {
                return base.GetVerbStatus(Index);
            }
        }


        #endregion
    }
}
