/*
 * Declares the operation contracts for registration records of organizations, approvals and
 * athletes. It also defines a value type that loads one athlete row, and a static hub of shared
 * interface objects, grant codes and event names. Each ARSAthleteDataInfo constructor first sets
 * every field to a default, then calls the GetData overload that matches its connection type and
 * lookup key (ID or code). That overload picks a column list, queries the athlete table on that
 * single key ordered by code, and copies the first row through AssignFrom. All table and column
 * names come from RegistrationIntf.ARSAthleteData, which is created on first use and then shared.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Game.Foundation.Database;
using Synelix.Database;

namespace Province.CYSAVEX.Registration.Database
{
    /// <summary>
    /// The Local variants leave out the WSConnection parameter that the matching non-local
    /// interface takes first.
    /// </summary>
    public interface IRegOrgLocal
    {
        void Update(object KeyValue, int AOrder);
    }

    public interface IRegOrg
    {
        /// <summary>
        /// Note the argument order: here AOrder comes before AOrgID, which is the reverse of
        /// IApproveOrg.Insert.
        /// </summary>
        int Insert(WSConnection Connection, int AOrder, int AOrgID);
        void Update(WSConnection Connection, object KeyValue, int AOrder);
    }

    public interface IApproveOrgLocal
    {
        void Update(object KeyValue, int AOrder);
    }

    public interface IApproveOrg
    {
        /// <summary>
        /// AOrgID comes before AOrder here, which is the opposite of IRegOrg.Insert, so positional
        /// calls must not be swapped between the two.
        /// </summary>
        int Insert(WSConnection Connection, int AOrgID, int AOrder);
        void Update(WSConnection Connection, object KeyValue, int AOrder);
    }

    public interface IRegAthleteLocal
    {
        /// <summary>
        /// Unlike IRegAthlete.UpdateByManage, this signature also takes the county, sport and
        /// organization names alongside their IDs.
        /// </summary>
        void UpdateByManage(object KeyValue, int AHeight, int AWeight, object ACountyID, string ACountyName, int ASportID, string ASportName, int ARegOrgID, string ARegOrgName, int ABone);
    }

    public interface IRegAthlete
    {
        /// <summary>
        /// ACountyID, AGuardian, ALink, AIDPhoto and APhoto are typed object, so callers are not
        /// held to one CLR type for those columns; the other values are strongly typed.
        /// </summary>
        int Insert(WSConnection Connection, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, int AHeight, int AWeight, object ACountyID, string AGrantDept, string AAddress, object AGuardian, object ALink, string ARegCode, int ABone, int ASportID, int ATechRank, int ARegOrgID, object AIDPhoto, object APhoto);
        /// <summary>
        /// Takes the same field set as Insert, plus KeyValue first to select the row to change.
        /// </summary>
        void Update(WSConnection Connection, object KeyValue, string ACode, string AName, int AGender, DateTime ABirthday, int ANationID, int AHeight, int AWeight, object ACountyID, string AGrantDept, string AAddress, object AGuardian, object ALink, string ARegCode, int ABone, int ASportID, int ATechRank, int ARegOrgID, object AIDPhoto, object APhoto);
        /// <summary>
        /// A narrower update than Update: only height, weight, county, sport, organization and bone
        /// values are passed.
        /// </summary>
        void UpdateByManage(WSConnection Connection, object KeyValue, int AHeight, int AWeight, object ACountyID, int ASportID, int ARegOrgID, int ABone);
        /// <summary>
        /// Changes only the bone value of the row selected by KeyValue.
        /// </summary>
        void UpdateBone(WSConnection Connection, object KeyValue, int ABone);
    }

    /// <summary>
    /// A struct, so assigning it copies every field; IDPhoto and Photo are object references, so
    /// copies still point to the same photo objects.
    /// </summary>
    public struct ARSAthleteDataInfo
    {
        public int ID;
        public string Code;
        public string Name;
        public int Gender;
        public DateTime Birthday;
        public int NationID;
        public int Property;
        public int FirstYear;
        public int LastYear;
        public object IDPhoto;
        public object Photo;

        /// <summary>
        /// A struct constructor must assign every field before it may call an instance method such
        /// as GetData, which is why all fields are set first. If no row matches, these defaults
        /// remain and ID stays 0.
        /// </summary>
        public ARSAthleteDataInfo(WSConnection Connection, int AID, bool WithPhoto = false)
        {
            ID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            // Birthday defaults to the current time, not to a fixed sentinel, so an unmatched
            // lookup has to be detected through ID rather than Birthday.
            Birthday = DateTime.Now;
            NationID = 0;
            Property = 0;
            FirstYear = 0;
            LastYear = 0;
            IDPhoto = null;
            Photo = null;
            GetData(Connection, AID, WithPhoto);
        }

        /// <summary>
        /// Same defaults as the WSConnection form; the query runs through the connection object's
        /// own GetData.
        /// </summary>
        public ARSAthleteDataInfo(WDOleDbConnection Connection, int AID, bool WithPhoto = false)
        {
            ID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            Birthday = DateTime.Now;
            NationID = 0;
            Property = 0;
            FirstYear = 0;
            LastYear = 0;
            IDPhoto = null;
            Photo = null;
            GetData(Connection, AID, WithPhoto);
        }

        /// <summary>
        /// For a plain OleDbConnection, the query runs through the static DatabaseUtils.GetData
        /// helper instead of a connection method.
        /// </summary>
        public ARSAthleteDataInfo(OleDbConnection Connection, int AID, bool WithPhoto = false)
        {
            ID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            Birthday = DateTime.Now;
            NationID = 0;
            Property = 0;
            FirstYear = 0;
            LastYear = 0;
            IDPhoto = null;
            Photo = null;
            GetData(Connection, AID, WithPhoto);
        }

        /// <summary>
        /// The lookup-by-code constructors preset Code to ACode, so after a failed lookup Code
        /// still holds the requested code while ID remains 0.
        /// </summary>
        public ARSAthleteDataInfo(WSConnection Connection, string ACode, bool WithPhoto = false)
        {
            ID = 0;
            Code = ACode;
            Name = "";
            Gender = 0;
            Birthday = DateTime.Now;
            NationID = 0;
            Property = 0;
            FirstYear = 0;
            LastYear = 0;
            IDPhoto = null;
            Photo = null;
            GetData(Connection, ACode, WithPhoto);
        }

        public ARSAthleteDataInfo(WDOleDbConnection Connection, string ACode, bool WithPhoto = false)
        {
            ID = 0;
            Code = ACode;
            Name = "";
            Gender = 0;
            Birthday = DateTime.Now;
            NationID = 0;
            Property = 0;
            FirstYear = 0;
            LastYear = 0;
            IDPhoto = null;
            Photo = null;
            GetData(Connection, ACode, WithPhoto);
        }

        public ARSAthleteDataInfo(OleDbConnection Connection, string ACode, bool WithPhoto = false)
        {
            ID = 0;
            Code = ACode;
            Name = "";
            Gender = 0;
            Birthday = DateTime.Now;
            NationID = 0;
            Property = 0;
            FirstYear = 0;
            LastYear = 0;
            IDPhoto = null;
            Photo = null;
            GetData(Connection, ACode, WithPhoto);
        }

        /// <summary>
        /// Eleven columns in the same order as the struct fields; the last two are the photo
        /// columns.
        /// </summary>
        string[] StructureFields_WithPhoto()
        {
            return new string[] { RegistrationIntf.ARSAthleteData.ID.FieldName, RegistrationIntf.ARSAthleteData.Code.FieldName, RegistrationIntf.ARSAthleteData.Name.FieldName, RegistrationIntf.ARSAthleteData.Gender.FieldName, RegistrationIntf.ARSAthleteData.Birthday.FieldName, RegistrationIntf.ARSAthleteData.NationID.FieldName, RegistrationIntf.ARSAthleteData.Property.FieldName, RegistrationIntf.ARSAthleteData.FirstYear.FieldName, RegistrationIntf.ARSAthleteData.LastYear.FieldName, RegistrationIntf.ARSAthleteData.IDPhoto.FieldName, RegistrationIntf.ARSAthleteData.Photo.FieldName };
        }

        /// <summary>
        /// The same first nine columns without the two photo columns, for lookups where WithPhoto
        /// is false.
        /// </summary>
        string[] StructureFields_WithoutPhoto()
        {
            return new string[] { RegistrationIntf.ARSAthleteData.ID.FieldName, RegistrationIntf.ARSAthleteData.Code.FieldName, RegistrationIntf.ARSAthleteData.Name.FieldName, RegistrationIntf.ARSAthleteData.Gender.FieldName, RegistrationIntf.ARSAthleteData.Birthday.FieldName, RegistrationIntf.ARSAthleteData.NationID.FieldName, RegistrationIntf.ARSAthleteData.Property.FieldName, RegistrationIntf.ARSAthleteData.FirstYear.FieldName, RegistrationIntf.ARSAthleteData.LastYear.FieldName };
        }

        /// <summary>
        /// Queries the athlete table with a single-field filter (ID equals AID) ordered by the code
        /// column, then uses only the first returned row.
        /// </summary>
        void GetData(WSConnection Connection, int AID, bool WithPhoto)
        {
            string[] VFields;
            if (WithPhoto)
            {
                VFields = StructureFields_WithPhoto();
            }
            else
            {
                VFields = StructureFields_WithoutPhoto();
            }
            DataTable VTable = Connection.GetData(RegistrationIntf.ARSAthleteData.TableName, VFields, new string[] { RegistrationIntf.ARSAthleteData.ID.FieldName }, new object[] { AID }, RegistrationIntf.ARSAthleteData.Code.FieldName);
            // An empty result leaves the struct with its constructor defaults and raises no error.
            if (VTable.Rows.Count > 0)
            {
                AssignFrom(VTable.Rows[0], WithPhoto);
            }
        }

        /// <summary>
        /// Identical logic to the WSConnection overload; only the connection type that carries
        /// GetData differs.
        /// </summary>
        void GetData(WDOleDbConnection Connection, int AID, bool WithPhoto)
        {
            string[] VFields;
            if (WithPhoto)
            {
                VFields = StructureFields_WithPhoto();
            }
            else
            {
                VFields = StructureFields_WithoutPhoto();
            }
            DataTable VTable = Connection.GetData(RegistrationIntf.ARSAthleteData.TableName, VFields, new string[] { RegistrationIntf.ARSAthleteData.ID.FieldName }, new object[] { AID }, RegistrationIntf.ARSAthleteData.Code.FieldName);
            if (VTable.Rows.Count > 0)
            {
                AssignFrom(VTable.Rows[0], WithPhoto);
            }
        }

        /// <summary>
        /// Same flow, but the connection is passed to DatabaseUtils.GetData as its first argument.
        /// </summary>
        void GetData(OleDbConnection Connection, int AID, bool WithPhoto)
        {
            string[] VFields;
            if (WithPhoto)
            {
                VFields = StructureFields_WithPhoto();
            }
            else
            {
                VFields = StructureFields_WithoutPhoto();
            }
            DataTable VTable = DatabaseUtils.GetData(Connection, RegistrationIntf.ARSAthleteData.TableName, VFields, new string[] { RegistrationIntf.ARSAthleteData.ID.FieldName }, new object[] { AID }, RegistrationIntf.ARSAthleteData.Code.FieldName);
            if (VTable.Rows.Count > 0)
            {
                AssignFrom(VTable.Rows[0], WithPhoto);
            }
        }

        /// <summary>
        /// Filters on the code column instead of ID; when several rows share the code, only the
        /// first returned row is copied.
        /// </summary>
        void GetData(WSConnection Connection, string ACode, bool WithPhoto)
        {
            string[] VFields;
            if (WithPhoto)
            {
                VFields = StructureFields_WithPhoto();
            }
            else
            {
                VFields = StructureFields_WithoutPhoto();
            }
            // The order-by column is the same column as the filter, so all matching rows have the
            // same sort key.
            DataTable VTable = Connection.GetData(RegistrationIntf.ARSAthleteData.TableName, VFields, new string[] { RegistrationIntf.ARSAthleteData.Code.FieldName }, new object[] { ACode }, RegistrationIntf.ARSAthleteData.Code.FieldName);
            if (VTable.Rows.Count > 0)
            {
                AssignFrom(VTable.Rows[0], WithPhoto);
            }
        }

        void GetData(WDOleDbConnection Connection, string ACode, bool WithPhoto)
        {
            string[] VFields;
            if (WithPhoto)
            {
                VFields = StructureFields_WithPhoto();
            }
            else
            {
                VFields = StructureFields_WithoutPhoto();
            }
            DataTable VTable = Connection.GetData(RegistrationIntf.ARSAthleteData.TableName, VFields, new string[] { RegistrationIntf.ARSAthleteData.Code.FieldName }, new object[] { ACode }, RegistrationIntf.ARSAthleteData.Code.FieldName);
            if (VTable.Rows.Count > 0)
            {
                AssignFrom(VTable.Rows[0], WithPhoto);
            }
        }

        void GetData(OleDbConnection Connection, string ACode, bool WithPhoto)
        {
            string[] VFields;
            if (WithPhoto)
            {
                VFields = StructureFields_WithPhoto();
            }
            else
            {
                VFields = StructureFields_WithoutPhoto();
            }
            DataTable VTable = DatabaseUtils.GetData(Connection, RegistrationIntf.ARSAthleteData.TableName, VFields, new string[] { RegistrationIntf.ARSAthleteData.Code.FieldName }, new object[] { ACode }, RegistrationIntf.ARSAthleteData.Code.FieldName);
            if (VTable.Rows.Count > 0)
            {
                AssignFrom(VTable.Rows[0], WithPhoto);
            }
        }

        /// <summary>
        /// Each number and the date are first turned into a string and then converted. A NULL
        /// column yields DBNull, whose string is empty, and Convert.ToInt32 on an empty string
        /// throws a FormatException. The Birthday round trip uses the current culture for both
        /// formatting and parsing.
        /// </summary>
        void AssignFrom(DataRow Row, bool WithPhoto)
        {
            ID = Convert.ToInt32(Row[RegistrationIntf.ARSAthleteData.ID.FieldName].ToString());
            Code = Row[RegistrationIntf.ARSAthleteData.Code.FieldName].ToString();
            Name = Row[RegistrationIntf.ARSAthleteData.Name.FieldName].ToString();
            Gender = Convert.ToInt32(Row[RegistrationIntf.ARSAthleteData.Gender.FieldName].ToString());
            Birthday = Convert.ToDateTime(Row[RegistrationIntf.ARSAthleteData.Birthday.FieldName].ToString());
            NationID = Convert.ToInt32(Row[RegistrationIntf.ARSAthleteData.NationID.FieldName].ToString());
            Property = Convert.ToInt32(Row[RegistrationIntf.ARSAthleteData.Property.FieldName].ToString());
            FirstYear = Convert.ToInt32(Row[RegistrationIntf.ARSAthleteData.FirstYear.FieldName].ToString());
            LastYear = Convert.ToInt32(Row[RegistrationIntf.ARSAthleteData.LastYear.FieldName].ToString());
            // With WithPhoto false, the photo columns were not selected, so reading them would
            // fail; IDPhoto and Photo then keep their constructor null.
            if (WithPhoto)
            {
                // Photo values are stored raw, so a NULL column is kept as DBNull.Value rather
                // than null.
                IDPhoto = Row[RegistrationIntf.ARSAthleteData.IDPhoto.FieldName];
                Photo = Row[RegistrationIntf.ARSAthleteData.Photo.FieldName];
            }
        }
    }

    /// <summary>
    /// A static access point: callers reach the shared interface objects through its properties
    /// instead of creating their own.
    /// </summary>
    public static class RegistrationIntf
    {
        /// <summary>
        /// 显示名
        /// </summary>
        public const string Caption = "注册库";
        /// <summary>
        /// 模块名
        /// </summary>
        public const string ModuleName = "Registration";

        /// <summary>
        /// Backing fields for the properties below; each stays null until its property is first
        /// read.
        /// </summary>
        static ARSYearIntf FARSYear;
        static ARSAthleteDataIntf FARSAthleteData;
        static ARSAthleteIntf FARSAthlete;
        static RegOrgIntf FRegOrg;
        static RegAthleteIntf FRegAthlete;
        static ApproveOrgIntf FApproveOrg;

        /// <summary>
        /// Auto-properties with no initializer, so each grant code is null until some code assigns
        /// it; the value is shared across the process.
        /// </summary>
        public static class GrantCode
        {
            public static string RegOrg
            {
                set;
                get;
            }

            public static string RegAthlete
            {
                set;
                get;
            }

            public static string ApproveOrg
            {
                set;
                get;
            }
        }

        /// <summary>
        /// Each event-name constant equals its own identifier text, so a name can be matched by
        /// string comparison.
        /// </summary>
        public static class Events
        {
            public const string RegOrg_Insert = "RegOrg_Insert";
            public const string RegOrg_Update = "RegOrg_Update";
            public const string RegOrg_Delete = "RegOrg_Delete";
            public const string RegAthlete_Insert = "RegAthlete_Insert";
            public const string RegAthlete_Update = "RegAthlete_Update";
            public const string RegAthlete_Manage = "RegAthlete_Manage";
            public const string RegAthlete_Delete = "RegAthlete_Delete";
            public const string RegAthlete_Bone = "RegAthlete_Bone";
            public const string ApproveOrg_Insert = "ApproveOrg_Insert";
            public const string ApproveOrg_Update = "ApproveOrg_Update";
            public const string ApproveOrg_Delete = "ApproveOrg_Delete";
        }

        /// <summary>
        /// The first read creates the instance, and later reads return that same object; the other
        /// properties below follow the same pattern.
        /// </summary>
        public static ARSYearIntf ARSYear
        {
            get
            {
                if (FARSYear == null)
                {
                    FARSYear = new ARSYearIntf();
                }
                return FARSYear;
            }
        }

        /// <summary>
        /// ARSAthleteDataInfo reads its table name and every column name through this property, so
        /// its first use there creates the shared instance.
        /// </summary>
        public static ARSAthleteDataIntf ARSAthleteData
        {
            get
            {
                if (FARSAthleteData == null)
                {
                    FARSAthleteData = new ARSAthleteDataIntf();
                }
                return FARSAthleteData;
            }
        }

        /// <summary>
        /// Created on first access, like ARSYear.
        /// </summary>
        public static ARSAthleteIntf ARSAthlete
        {
            get
            {
                if (FARSAthlete == null)
                {
                    FARSAthlete = new ARSAthleteIntf();
                }
                return FARSAthlete;
            }
        }

        /// <summary>
        /// Created on first access and then reused by every caller.
        /// </summary>
        public static RegOrgIntf RegOrg
        {
            get
            {
                if (FRegOrg == null)
                {
                    FRegOrg = new RegOrgIntf();
                }
                return FRegOrg;
            }
        }

        /// <summary>
        /// Created on first access and then reused by every caller.
        /// </summary>
        public static RegAthleteIntf RegAthlete
        {
            get
            {
                if (FRegAthlete == null)
                {
                    FRegAthlete = new RegAthleteIntf();
                }
                return FRegAthlete;
            }
        }

        /// <summary>
        /// Created on first access and then reused by every caller.
        /// </summary>
        public static ApproveOrgIntf ApproveOrg
        {
            get
            {
                if (FApproveOrg == null)
                {
                    FApproveOrg = new ApproveOrgIntf();
                }
                return FApproveOrg;
            }
        }
    }
}
