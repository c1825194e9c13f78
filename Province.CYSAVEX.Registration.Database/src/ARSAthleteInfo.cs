/*
 * Loads one athlete registration record from the database into a value struct, reached through
 * three connection kinds (WSConnection, WDOleDbConnection, OleDbConnection) and two lookup keys: a
 * numeric ID, or a code plus year. Each constructor first gives every field a default, then calls
 * the matching GetData overload. GetData builds a query with the ARSAthlete command-text helpers,
 * runs it and, if any row comes back, copies the first row through AssignFrom. Code lookups turn
 * code and year into an ID with ARSAthlete.GetIDByCode and then take the ID path. When no row is
 * found the defaults stay, so ID remains 0 and JoinDate and the agreement dates hold the
 * construction time.
 */
using System;
using System.Data;
using System.Data.OleDb;

using Synelix.Database;

using static Province.CYSAVEX.Registration.Database.RegistrationIntf;

namespace Province.CYSAVEX.Registration.Database
{
    public struct ARSAthleteInfo
    {
        public int ID;
        public int YearID;
        /// <summary>
        /// Filled from the same joined row as the registration columns below; its photo members
        /// stay null unless WithPhoto was requested.
        /// </summary>
        public ARSAthleteDataInfo AthleteData;
        public int Height;
        public int Weight;
        public int CountyID;
        public string GrantDept;
        public string Address;
        public string Guardian;
        public string Link;
        public string School;
        public int Education;
        public string StudentID;
        public int TrainingOrgID;
        public DateTime JoinDate;
        public int Bone;
        public int SportID;
        public string Coach;
        public int TechRank;
        public int ApplyOrgID;
        public int OldOrgID;
        public int RegOrgID;
        public int ApproveOrgID;
        public int FirstYear;
        public DateTime AgreementBDate;
        public DateTime AgreementEDate;
        public string Content1;
        public string Content2;
        public string RFCode;
        /// <summary>
        /// Typed as object rather than DateTime so it can be null: AssignFrom stores the raw column
        /// value and maps DBNull to null.
        /// </summary>
        public object RFDate;
        /// <summary>
        /// Every field is assigned before GetData is called because C# has required a struct
        /// constructor to definitely assign all fields before an instance method uses this; the
        /// five other constructors repeat the same defaults.
        /// </summary>
        public ARSAthleteInfo(WSConnection Connection, int AID, bool WithPhoto = false)
        {
            ID = 0;
            YearID = 0;
            AthleteData = new ARSAthleteDataInfo();
            AthleteData.ID = 0;
            AthleteData.Code = "";
            AthleteData.Name = "";
            AthleteData.Gender = 0;
            // Birthday defaults to DateTime.MinValue, while JoinDate and the agreement dates below
            // default to DateTime.Now, so a record that was not found shows today's date in those
            // fields.
            AthleteData.Birthday = DateTime.MinValue;
            AthleteData.NationID = 0;
            AthleteData.IDPhoto = null;
            AthleteData.Photo = null;
            Height = 0;
            Weight = 0;
            CountyID = 0;
            GrantDept = "";
            Address = "";
            Guardian = "";
            Link = "";
            School = "";
            Education = 0;
            StudentID = "";
            TrainingOrgID = 0;
            JoinDate = DateTime.Now;
            Bone = 0;
            SportID = 0;
            Coach = "";
            TechRank = 0;
            ApplyOrgID = 0;
            OldOrgID = 0;
            RegOrgID = 0;
            ApproveOrgID = 0;
            FirstYear = 0;
            AgreementBDate = DateTime.Now;
            AgreementEDate = DateTime.Now;
            Content1 = "";
            Content2 = "";
            RFCode = "";
            RFDate = null;

            // Runs last so values from the database overwrite the defaults above; if no row
            // matches, the defaults remain.
            GetData(Connection, AID, WithPhoto);
        }

        public ARSAthleteInfo(WDOleDbConnection Connection, int AID, bool WithPhoto = false)
        {
            ID = 0;
            YearID = 0;
            AthleteData = new ARSAthleteDataInfo();
            AthleteData.ID = 0;
            AthleteData.Code = "";
            AthleteData.Name = "";
            AthleteData.Gender = 0;
            AthleteData.Birthday = DateTime.MinValue;
            AthleteData.NationID = 0;
            AthleteData.IDPhoto = null;
            AthleteData.Photo = null;
            Height = 0;
            Weight = 0;
            CountyID = 0;
            GrantDept = "";
            Address = "";
            Guardian = "";
            Link = "";
            School = "";
            Education = 0;
            StudentID = "";
            TrainingOrgID = 0;
            JoinDate = DateTime.Now;
            Bone = 0;
            SportID = 0;
            Coach = "";
            TechRank = 0;
            ApplyOrgID = 0;
            OldOrgID = 0;
            RegOrgID = 0;
            ApproveOrgID = 0;
            FirstYear = 0;
            AgreementBDate = DateTime.Now;
            AgreementEDate = DateTime.Now;
            Content1 = "";
            Content2 = "";
            RFCode = "";
            RFDate = null;

            GetData(Connection, AID, WithPhoto);
        }

        public ARSAthleteInfo(OleDbConnection Connection, int AID, bool WithPhoto = false)
        {
            ID = 0;
            YearID = 0;
            AthleteData = new ARSAthleteDataInfo();
            AthleteData.ID = 0;
            AthleteData.Code = "";
            AthleteData.Name = "";
            AthleteData.Gender = 0;
            AthleteData.Birthday = DateTime.MinValue;
            AthleteData.NationID = 0;
            AthleteData.IDPhoto = null;
            AthleteData.Photo = null;
            Height = 0;
            Weight = 0;
            CountyID = 0;
            GrantDept = "";
            Address = "";
            Guardian = "";
            Link = "";
            School = "";
            Education = 0;
            StudentID = "";
            TrainingOrgID = 0;
            JoinDate = DateTime.Now;
            Bone = 0;
            SportID = 0;
            Coach = "";
            TechRank = 0;
            ApplyOrgID = 0;
            OldOrgID = 0;
            RegOrgID = 0;
            ApproveOrgID = 0;
            FirstYear = 0;
            AgreementBDate = DateTime.Now;
            AgreementEDate = DateTime.Now;
            Content1 = "";
            Content2 = "";
            RFCode = "";
            RFDate = null;

            GetData(Connection, AID, WithPhoto);
        }

        /// <summary>
        /// Looks the athlete up by code within a year instead of by ID; the defaults are identical
        /// and GetData resolves the ID before loading.
        /// </summary>
        public ARSAthleteInfo(WSConnection Connection, string ACode, int AYearID, bool WithPhoto = false)
        {
            ID = 0;
            YearID = 0;
            AthleteData = new ARSAthleteDataInfo();
            AthleteData.ID = 0;
            AthleteData.Code = "";
            AthleteData.Name = "";
            AthleteData.Gender = 0;
            AthleteData.Birthday = DateTime.MinValue;
            AthleteData.NationID = 0;
            AthleteData.IDPhoto = null;
            AthleteData.Photo = null;
            Height = 0;
            Weight = 0;
            CountyID = 0;
            GrantDept = "";
            Address = "";
            Guardian = "";
            Link = "";
            School = "";
            Education = 0;
            StudentID = "";
            TrainingOrgID = 0;
            JoinDate = DateTime.Now;
            Bone = 0;
            SportID = 0;
            Coach = "";
            TechRank = 0;
            ApplyOrgID = 0;
            OldOrgID = 0;
            RegOrgID = 0;
            ApproveOrgID = 0;
            FirstYear = 0;
            AgreementBDate = DateTime.Now;
            AgreementEDate = DateTime.Now;
            Content1 = "";
            Content2 = "";
            RFCode = "";
            RFDate = null;

            GetData(Connection, ACode, AYearID, WithPhoto);
        }

        public ARSAthleteInfo(WDOleDbConnection Connection, string ACode, int AYearID, bool WithPhoto = false)
        {
            ID = 0;
            YearID = 0;
            AthleteData = new ARSAthleteDataInfo();
            AthleteData.ID = 0;
            AthleteData.Code = "";
            AthleteData.Name = "";
            AthleteData.Gender = 0;
            AthleteData.Birthday = DateTime.MinValue;
            AthleteData.NationID = 0;
            AthleteData.IDPhoto = null;
            AthleteData.Photo = null;
            Height = 0;
            Weight = 0;
            CountyID = 0;
            GrantDept = "";
            Address = "";
            Guardian = "";
            Link = "";
            School = "";
            Education = 0;
            StudentID = "";
            TrainingOrgID = 0;
            JoinDate = DateTime.Now;
            Bone = 0;
            SportID = 0;
            Coach = "";
            TechRank = 0;
            ApplyOrgID = 0;
            OldOrgID = 0;
            RegOrgID = 0;
            ApproveOrgID = 0;
            FirstYear = 0;
            AgreementBDate = DateTime.Now;
            AgreementEDate = DateTime.Now;
            Content1 = "";
            Content2 = "";
            RFCode = "";
            RFDate = null;

            GetData(Connection, ACode, AYearID, WithPhoto);
        }

        public ARSAthleteInfo(OleDbConnection Connection, string ACode, int AYearID, bool WithPhoto = false)
        {
            ID = 0;
            YearID = 0;
            AthleteData = new ARSAthleteDataInfo();
            AthleteData.ID = 0;
            AthleteData.Code = "";
            AthleteData.Name = "";
            AthleteData.Gender = 0;
            AthleteData.Birthday = DateTime.MinValue;
            AthleteData.NationID = 0;
            AthleteData.IDPhoto = null;
            AthleteData.Photo = null;
            Height = 0;
            Weight = 0;
            CountyID = 0;
            GrantDept = "";
            Address = "";
            Guardian = "";
            Link = "";
            School = "";
            Education = 0;
            StudentID = "";
            TrainingOrgID = 0;
            JoinDate = DateTime.Now;
            Bone = 0;
            SportID = 0;
            Coach = "";
            TechRank = 0;
            ApplyOrgID = 0;
            OldOrgID = 0;
            RegOrgID = 0;
            ApproveOrgID = 0;
            FirstYear = 0;
            AgreementBDate = DateTime.Now;
            AgreementEDate = DateTime.Now;
            Content1 = "";
            Content2 = "";
            RFCode = "";
            RFDate = null;

            GetData(Connection, ACode, AYearID, WithPhoto);
        }

        /// <summary>
        /// Picks the with-photo or without-photo query for the given ID, runs it on the connection
        /// and copies only the first row; extra rows are ignored and an empty result leaves every
        /// field at its default.
        /// </summary>
        private void GetData(WSConnection Connection, int AID, bool WithPhoto)
        {
            DataTable dataTable;

            if (WithPhoto)
            {
                dataTable = Connection.GetData(ARSAthlete.GetCommandText_ByID_WithPhoto(AID));
            }
            else
            {
                dataTable = Connection.GetData(ARSAthlete.GetCommandText_ByID_WithoutPhoto(AID));
            }

            if (dataTable.Rows.Count > 0)
            {
                // WithPhoto is passed on so AssignFrom reads the photo columns only when the
                // with-photo query produced this row.
                AssignFrom(dataTable.Rows[0], WithPhoto);
            }
        }

        private void GetData(WDOleDbConnection Connection, int AID, bool WithPhoto)
        {
            DataTable dataTable;

            if (WithPhoto)
            {
                dataTable = Connection.GetData(ARSAthlete.GetCommandText_ByID_WithPhoto(AID));
            }
            else
            {
                dataTable = Connection.GetData(ARSAthlete.GetCommandText_ByID_WithoutPhoto(AID));
            }

            if (dataTable.Rows.Count > 0)
            {
                AssignFrom(dataTable.Rows[0], WithPhoto);
            }
        }

        /// <summary>
        /// Same steps as the other ID overloads, but the query runs through the static
        /// DatabaseUtils.GetData helper because a plain OleDbConnection does not carry its own
        /// GetData method here.
        /// </summary>
        private void GetData(OleDbConnection Connection, int AID, bool WithPhoto)
        {
            DataTable dataTable;

            if (WithPhoto)
            {
                dataTable = DatabaseUtils.GetData(Connection, ARSAthlete.GetCommandText_ByID_WithPhoto(AID));
            }
            else
            {
                dataTable = DatabaseUtils.GetData(Connection, ARSAthlete.GetCommandText_ByID_WithoutPhoto(AID));
            }

            if (dataTable.Rows.Count > 0)
            {
                AssignFrom(dataTable.Rows[0], WithPhoto);
            }
        }

        /// <summary>
        /// Resolves code and year to an ID and then reuses the ID path, so both kinds of lookup
        /// share the same query and the same column mapping; whatever ID GetIDByCode returns is the
        /// one loaded.
        /// </summary>
        private void GetData(WSConnection Connection, string ACode, int AYearID, bool WithPhoto)
        {
            int AID = ARSAthlete.GetIDByCode(Connection, ACode, AYearID, false);
            GetData(Connection, AID, WithPhoto);
        }

        private void GetData(WDOleDbConnection Connection, string ACode, int AYearID, bool WithPhoto)
        {
            int AID = ARSAthlete.GetIDByCode(Connection, ACode, AYearID, false);
            GetData(Connection, AID, WithPhoto);
        }

        private void GetData(OleDbConnection Connection, string ACode, int AYearID, bool WithPhoto)
        {
            int AID = ARSAthlete.GetIDByCode(Connection, ACode, AYearID, false);
            GetData(Connection, AID, WithPhoto);
        }


        /// <summary>
        /// Copies one result row into the fields. Numbers and dates are read by turning the column
        /// value into text and parsing it back, so a DBNull in any of these columns becomes an
        /// empty string and Convert.ToInt32 or Convert.ToDateTime then throws FormatException, out
        /// of the constructor. RFDate is the only nullable column handled here.
        /// </summary>
        private void AssignFrom(DataRow Row, bool WithPhoto)
        {
            ID = Convert.ToInt32(Row[ARSAthlete.ID.FieldName].ToString());
            YearID = Convert.ToInt32(Row[ARSAthlete.YearID.FieldName].ToString());

            AthleteData.ID = Convert.ToInt32(Row[ARSAthlete.AthleteDataID.FieldName].ToString());
            AthleteData.Code = Row[ARSAthlete.Code.FieldName].ToString();
            AthleteData.Name = Row[ARSAthlete.Name.FieldName].ToString();
            AthleteData.Gender = Convert.ToInt32(Row[ARSAthlete.Gender.FieldName].ToString());
            // Dates go through ToString and Convert.ToDateTime, both using the current culture, so
            // a stored value such as 2005-03-07 is rendered and reparsed in that same culture's
            // format.
            AthleteData.Birthday = Convert.ToDateTime(Row[ARSAthlete.Birthday.FieldName].ToString());
            AthleteData.NationID = Convert.ToInt32(Row[ARSAthlete.NationID.FieldName].ToString());

            Height = Convert.ToInt32(Row[ARSAthlete.Height.FieldName].ToString());
            Weight = Convert.ToInt32(Row[ARSAthlete.Weight.FieldName].ToString());
            CountyID = Convert.ToInt32(Row[ARSAthlete.CountyID.FieldName].ToString());
            GrantDept = Row[ARSAthlete.GrantDept.FieldName].ToString();
            Address = Row[ARSAthlete.Address.FieldName].ToString();
            Guardian = Row[ARSAthlete.Guardian.FieldName].ToString();
            Link = Row[ARSAthlete.Link.FieldName].ToString();
            School = Row[ARSAthlete.School.FieldName].ToString();
            Education = Convert.ToInt32(Row[ARSAthlete.Education.FieldName].ToString());
            StudentID = Row[ARSAthlete.StudentID.FieldName].ToString();
            TrainingOrgID = Convert.ToInt32(Row[ARSAthlete.TrainingOrgID.FieldName].ToString());
            JoinDate = Convert.ToDateTime(Row[ARSAthlete.JoinDate.FieldName].ToString());
            Bone = Convert.ToInt32(Row[ARSAthlete.Bone.FieldName].ToString());
            SportID = Convert.ToInt32(Row[ARSAthlete.SportID.FieldName].ToString());
            Coach = Row[ARSAthlete.Coach.FieldName].ToString();
            TechRank = Convert.ToInt32(Row[ARSAthlete.TechRank.FieldName].ToString());
            ApplyOrgID = Convert.ToInt32(Row[ARSAthlete.ApplyOrgID.FieldName].ToString());
            OldOrgID = Convert.ToInt32(Row[ARSAthlete.OldOrgID.FieldName].ToString());
            RegOrgID = Convert.ToInt32(Row[ARSAthlete.RegOrgID.FieldName].ToString());
            ApproveOrgID = Convert.ToInt32(Row[ARSAthlete.ApproveOrgID.FieldName].ToString());
            FirstYear = Convert.ToInt32(Row[ARSAthlete.FirstYear.FieldName].ToString());
            AgreementBDate = Convert.ToDateTime(Row[ARSAthlete.AgreementBDate.FieldName].ToString());
            AgreementEDate = Convert.ToDateTime(Row[ARSAthlete.AgreementEDate.FieldName].ToString());
            Content1 = Row[ARSAthlete.Content1.FieldName].ToString();
            Content2 = Row[ARSAthlete.Content2.FieldName].ToString();
            RFCode = Row[ARSAthlete.RFCode.FieldName].ToString();
            // Kept as the raw column object instead of being parsed, so no conversion can fail for
            // this column.
            RFDate = Row[ARSAthlete.RFDate.FieldName];
            // DBNull is replaced by null so callers can test RFDate == null without knowing about
            // DBNull.
            if (RFDate is System.DBNull)
            {
                RFDate = null;
            }

            // Photo values are kept as raw column objects without conversion and are read only
            // when the caller asked for them, matching the query chosen in GetData.
            if (WithPhoto)
            {
                AthleteData.IDPhoto = Row[ARSAthlete.IDPhoto.FieldName];
                AthleteData.Photo = Row[ARSAthlete.Photo.FieldName];
            }
        }
    }
}
