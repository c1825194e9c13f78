/*
 * Loads one athlete record into a struct of public fields, looked up either by numeric ID or by
 * code through any of three connection kinds. Each constructor gives every field a default and
 * then calls the matching GetInfo. GetInfo asks its connection for the columns that
 * StructureFields lists, filtered on the ID or Code column, and hands the first returned row to
 * AssignFrom. StructureFields and AssignFrom both branch on FrameworkGlobal.BusinessType: in
 * BusinessType2 mode the GameID column is neither selected nor read, and otherwise it is selected
 * last and read. A missing row, or a column value that does not convert, ends in an exception, so
 * a constructor never returns a half-loaded struct.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Synelix.Database;
using Synelix.Framework;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// 说明：运动员数据结构
    /// </summary>
    public struct AthleteInfo
    {
        public int ID;
        /// <summary>
        /// Stays 0 whenever FrameworkGlobal.BusinessType is BusinessType2, since that mode never
        /// selects the GameID column.
        /// </summary>
        public int GameID;
        public string Code;
        public string Name;
        public int Gender;
        /// <summary>
        /// Holds DateTime.MinValue until AssignFrom replaces it with the parsed column text.
        /// </summary>
        public DateTime Birthday;
        public int NationID;
        public string GrantDept;
        public string Address;
        public string Link;
        public int Height;
        public int Weight;
        public int CountyID;
        public string RegCode;
        public int Bone;
        public int TechRank;
        /// <summary>
        /// IDPhoto and Photo take the row value as returned, without conversion, so a NULL column
        /// arrives as DBNull.Value rather than null.
        /// </summary>
        public object IDPhoto;
        public object Photo;
        public int DelegationID;
        public int EventID;
        public int Bib;
        public string Description;
        public int State;
        public int ApplyOperatorID;
        public int ApproveOperatorID;

        /// <summary>
        /// Every field gets a default before GetInfo is called, because C# before version 11 will
        /// not let a struct constructor call an instance method until all fields are assigned. A
        /// new field must therefore be defaulted in all six constructors. The six differ only in
        /// connection type and key, and each forwards to the GetInfo overload with the same
        /// parameters.
        /// </summary>
        public AthleteInfo(WSConnection Connection, int AID)
        {
            ID = 0;
            GameID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            Birthday = DateTime.MinValue;
            NationID = 0;
            GrantDept = "";
            Address = "";
            Link = "";
            Height = 0;
            Weight = 0;
            CountyID = 0;
            RegCode = "";
            Bone = 0;
            TechRank = 0;
            IDPhoto = null;
            Photo = null;
            DelegationID = 0;
            EventID = 0;
            Bib = 0;
            Description = "";
            State = 0;
            ApplyOperatorID = 0;
            ApproveOperatorID = 0;
            // If GetInfo throws, because no row matches or a column fails to convert, the
            // exception leaves the constructor and the caller gets no struct.
            GetInfo(Connection, AID);
        }

        public AthleteInfo(OleDbConnection Connection, int AID)
        {
            ID = 0;
            GameID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            Birthday = DateTime.MinValue;
            NationID = 0;
            GrantDept = "";
            Address = "";
            Link = "";
            Height = 0;
            Weight = 0;
            CountyID = 0;
            RegCode = "";
            Bone = 0;
            TechRank = 0;
            IDPhoto = null;
            Photo = null;
            DelegationID = 0;
            EventID = 0;
            Bib = 0;
            Description = "";
            State = 0;
            ApplyOperatorID = 0;
            ApproveOperatorID = 0;
            GetInfo(Connection, AID);
        }

        public AthleteInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            GameID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            Birthday = DateTime.MinValue;
            NationID = 0;
            GrantDept = "";
            Address = "";
            Link = "";
            Height = 0;
            Weight = 0;
            CountyID = 0;
            RegCode = "";
            Bone = 0;
            TechRank = 0;
            IDPhoto = null;
            Photo = null;
            DelegationID = 0;
            EventID = 0;
            Bib = 0;
            Description = "";
            State = 0;
            ApplyOperatorID = 0;
            ApproveOperatorID = 0;
            GetInfo(Connection, AID);
        }

        /// <summary>
        /// The code-keyed constructors match the ID-keyed ones, except that ACode replaces AID and
        /// GetInfo compares it with the Code column.
        /// </summary>
        public AthleteInfo(WSConnection Connection, string ACode)
        {
            ID = 0;
            GameID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            Birthday = DateTime.MinValue;
            NationID = 0;
            GrantDept = "";
            Address = "";
            Link = "";
            Height = 0;
            Weight = 0;
            CountyID = 0;
            RegCode = "";
            Bone = 0;
            TechRank = 0;
            IDPhoto = null;
            Photo = null;
            DelegationID = 0;
            EventID = 0;
            Bib = 0;
            Description = "";
            State = 0;
            ApplyOperatorID = 0;
            ApproveOperatorID = 0;
            GetInfo(Connection, ACode);
        }

        public AthleteInfo(OleDbConnection Connection, string ACode)
        {
            ID = 0;
            GameID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            Birthday = DateTime.MinValue;
            NationID = 0;
            GrantDept = "";
            Address = "";
            Link = "";
            Height = 0;
            Weight = 0;
            CountyID = 0;
            RegCode = "";
            Bone = 0;
            TechRank = 0;
            IDPhoto = null;
            Photo = null;
            DelegationID = 0;
            EventID = 0;
            Bib = 0;
            Description = "";
            State = 0;
            ApplyOperatorID = 0;
            ApproveOperatorID = 0;
            GetInfo(Connection, ACode);
        }

        public AthleteInfo(WDOleDbConnection Connection, string ACode)
        {
            ID = 0;
            GameID = 0;
            Code = "";
            Name = "";
            Gender = 0;
            Birthday = DateTime.MinValue;
            NationID = 0;
            GrantDept = "";
            Address = "";
            Link = "";
            Height = 0;
            Weight = 0;
            CountyID = 0;
            RegCode = "";
            Bone = 0;
            TechRank = 0;
            IDPhoto = null;
            Photo = null;
            DelegationID = 0;
            EventID = 0;
            Bib = 0;
            Description = "";
            State = 0;
            ApplyOperatorID = 0;
            ApproveOperatorID = 0;
            GetInfo(Connection, ACode);
        }

        /// <summary>
        /// Builds the SELECT column list, one entry per field the struct loads. Order carries no
        /// meaning, because AssignFrom reads every value by column name, but the set of names must
        /// match what AssignFrom reads or the DataRow indexer throws for an unknown column.
        /// </summary>
        private string[] StructureFields()
        {
            // BusinessType2 mode selects 24 columns and leaves out GameID; the other mode selects
            // the same 24 plus GameID, 25 in all.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                string[] ASelectFields = new string[]{
                    GameEntryIntf.Athlete.ID.FieldName,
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
                    GameEntryIntf.Athlete.Bone.FieldName,
                    GameEntryIntf.Athlete.TechRank.FieldName,
                    GameEntryIntf.Athlete.IDPhoto.FieldName,
                    GameEntryIntf.Athlete.Photo.FieldName,
                    GameEntryIntf.Athlete.DelegationID.FieldName,
                    GameEntryIntf.Athlete.EventID.FieldName,
                    GameEntryIntf.Athlete.Bib.FieldName,
                    GameEntryIntf.Athlete.Description.FieldName,
                    GameEntryIntf.Athlete.State.FieldName,
                    GameEntryIntf.Athlete.ApplyOperatorID.FieldName,
                    GameEntryIntf.Athlete.ApproveOperatorID.FieldName,
                };
                return ASelectFields;
            }
            else
            {
                // GameID goes last here, and AssignFrom's else branch reads it, so both methods
                // must keep the same mode split.
                string[] ASelectFields = new string[]{
                    GameEntryIntf.Athlete.ID.FieldName,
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
                    GameEntryIntf.Athlete.Bone.FieldName,
                    GameEntryIntf.Athlete.TechRank.FieldName,
                    GameEntryIntf.Athlete.IDPhoto.FieldName,
                    GameEntryIntf.Athlete.Photo.FieldName,
                    GameEntryIntf.Athlete.DelegationID.FieldName,
                    GameEntryIntf.Athlete.EventID.FieldName,
                    GameEntryIntf.Athlete.Bib.FieldName,
                    GameEntryIntf.Athlete.Description.FieldName,
                    GameEntryIntf.Athlete.State.FieldName,
                    GameEntryIntf.Athlete.ApplyOperatorID.FieldName,
                    GameEntryIntf.Athlete.ApproveOperatorID.FieldName,
                    GameEntryIntf.Athlete.GameID.FieldName,
                };
                return ASelectFields;
            }
        }

        /// <summary>
        /// Fills the fields from one row, with the same mode split as StructureFields. A NULL
        /// numeric, date or GameID column makes Convert throw, because the empty string that
        /// ToString gives cannot be parsed; the approver, empty until the athlete is passed,
        /// reads as 0.
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            // Fields are overwritten one by one in the order shown. If a conversion throws midway
            // on a struct that already held data, the fields before the failing column carry the
            // new row and the rest keep their old values.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // Each integer column is turned to text and parsed, so the text must be a plain
                // integer. A value printing as "175" gives 175, while "175.5" throws
                // FormatException and "3000000000" throws OverflowException.
                ID = Convert.ToInt32(Row[GameEntryIntf.Athlete.ID.FieldName].ToString());
                // Text columns go through ToString directly, so a NULL arrives as an empty string
                // rather than null.
                Code = Row[GameEntryIntf.Athlete.Code.FieldName].ToString();
                Name = Row[GameEntryIntf.Athlete.Name.FieldName].ToString();
                Gender = Convert.ToInt32(Row[GameEntryIntf.Athlete.Gender.FieldName].ToString());
                // If the column holds a DateTime, its ToString and Convert.ToDateTime both use the
                // current culture, so the value survives the round trip down to whole seconds.
                Birthday = Convert.ToDateTime(Row[GameEntryIntf.Athlete.Birthday.FieldName].ToString());
                NationID = Convert.ToInt32(Row[GameEntryIntf.Athlete.NationID.FieldName].ToString());
                GrantDept = Row[GameEntryIntf.Athlete.GrantDept.FieldName].ToString();
                Address = Row[GameEntryIntf.Athlete.Address.FieldName].ToString();
                Link = Row[GameEntryIntf.Athlete.Link.FieldName].ToString();
                Height = Convert.ToInt32(Row[GameEntryIntf.Athlete.Height.FieldName].ToString());
                Weight = Convert.ToInt32(Row[GameEntryIntf.Athlete.Weight.FieldName].ToString());
                CountyID = Convert.ToInt32(Row[GameEntryIntf.Athlete.CountyID.FieldName].ToString());
                RegCode = Row[GameEntryIntf.Athlete.RegCode.FieldName].ToString();
                Bone = Convert.ToInt32(Row[GameEntryIntf.Athlete.Bone.FieldName].ToString());
                TechRank = Convert.ToInt32(Row[GameEntryIntf.Athlete.TechRank.FieldName].ToString());
                IDPhoto = Row[GameEntryIntf.Athlete.IDPhoto.FieldName];
                Photo = Row[GameEntryIntf.Athlete.Photo.FieldName];
                DelegationID = Convert.ToInt32(Row[GameEntryIntf.Athlete.DelegationID.FieldName].ToString());
                EventID = Convert.ToInt32(Row[GameEntryIntf.Athlete.EventID.FieldName].ToString());
                Bib = Convert.ToInt32(Row[GameEntryIntf.Athlete.Bib.FieldName].ToString());
                Description = Row[GameEntryIntf.Athlete.Description.FieldName].ToString();
                State = Convert.ToInt32(Row[GameEntryIntf.Athlete.State.FieldName].ToString());
                ApplyOperatorID = Convert.ToInt32(Row[GameEntryIntf.Athlete.ApplyOperatorID.FieldName].ToString());
                int.TryParse(Row[GameEntryIntf.Athlete.ApproveOperatorID.FieldName].ToString(), out ApproveOperatorID);
                // Set explicitly because this mode does not select GameID; indexing Row by that
                // name here would throw, as the column is absent from the result.
                GameID = 0;
            }
            else
            {
                ID = Convert.ToInt32(Row[GameEntryIntf.Athlete.ID.FieldName].ToString());
                Code = Row[GameEntryIntf.Athlete.Code.FieldName].ToString();
                Name = Row[GameEntryIntf.Athlete.Name.FieldName].ToString();
                Gender = Convert.ToInt32(Row[GameEntryIntf.Athlete.Gender.FieldName].ToString());
                Birthday = Convert.ToDateTime(Row[GameEntryIntf.Athlete.Birthday.FieldName].ToString());
                NationID = Convert.ToInt32(Row[GameEntryIntf.Athlete.NationID.FieldName].ToString());
                GrantDept = Row[GameEntryIntf.Athlete.GrantDept.FieldName].ToString();
                Address = Row[GameEntryIntf.Athlete.Address.FieldName].ToString();
                Link = Row[GameEntryIntf.Athlete.Link.FieldName].ToString();
                Height = Convert.ToInt32(Row[GameEntryIntf.Athlete.Height.FieldName].ToString());
                Weight = Convert.ToInt32(Row[GameEntryIntf.Athlete.Weight.FieldName].ToString());
                CountyID = Convert.ToInt32(Row[GameEntryIntf.Athlete.CountyID.FieldName].ToString());
                RegCode = Row[GameEntryIntf.Athlete.RegCode.FieldName].ToString();
                Bone = Convert.ToInt32(Row[GameEntryIntf.Athlete.Bone.FieldName].ToString());
                TechRank = Convert.ToInt32(Row[GameEntryIntf.Athlete.TechRank.FieldName].ToString());
                IDPhoto = Row[GameEntryIntf.Athlete.IDPhoto.FieldName];
                Photo = Row[GameEntryIntf.Athlete.Photo.FieldName];
                DelegationID = Convert.ToInt32(Row[GameEntryIntf.Athlete.DelegationID.FieldName].ToString());
                EventID = Convert.ToInt32(Row[GameEntryIntf.Athlete.EventID.FieldName].ToString());
                Bib = Convert.ToInt32(Row[GameEntryIntf.Athlete.Bib.FieldName].ToString());
                Description = Row[GameEntryIntf.Athlete.Description.FieldName].ToString();
                State = Convert.ToInt32(Row[GameEntryIntf.Athlete.State.FieldName].ToString());
                ApplyOperatorID = Convert.ToInt32(Row[GameEntryIntf.Athlete.ApplyOperatorID.FieldName].ToString());
                int.TryParse(Row[GameEntryIntf.Athlete.ApproveOperatorID.FieldName].ToString(), out ApproveOperatorID);
                // Read only in this branch, matching the GameID entry that StructureFields appends
                // outside BusinessType2 mode.
                GameID = Convert.ToInt32(Row[GameEntryIntf.Athlete.GameID.FieldName].ToString());
            }
        }

        /// <summary>
        /// Looks up by ID through the WSConnection's own GetData. It passes the table name, the
        /// StructureFields column list, one filter column with its value, and the Code column name
        /// as the final argument.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            DataTable Dt = Connection.GetData(
                GameEntryIntf.Athlete.TableName,
                StructureFields(),
                new string[] { GameEntryIntf.Athlete.ID.FieldName },
                new object[] { AID },
                GameEntryIntf.Athlete.Code.FieldName);
            // Only the first returned row is read. An empty result throws a plain Exception before
            // any field changes; for example, AID 42 gives "ID为[42]的" followed by DisplayName and
            // "不存在!".
            if (Dt.Rows.Count > 0) AssignFrom(Dt.Rows[0]);
            else throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, GameEntryIntf.Athlete.DisplayName));
        }

        /// <summary>
        /// The OleDbConnection and WDOleDbConnection overloads send the same request through the
        /// static DatabaseUtils.GetData, passing the connection as its first argument rather than
        /// calling a method on it.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            DataTable Dt = DatabaseUtils.GetData(Connection,
                GameEntryIntf.Athlete.TableName,
                StructureFields(),
                new string[] { GameEntryIntf.Athlete.ID.FieldName },
                new object[] { AID },
                GameEntryIntf.Athlete.Code.FieldName);
            if (Dt.Rows.Count > 0) AssignFrom(Dt.Rows[0]);
            else throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, GameEntryIntf.Athlete.DisplayName));
        }

        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable Dt = DatabaseUtils.GetData(Connection,
                GameEntryIntf.Athlete.TableName,
                StructureFields(),
                new string[] { GameEntryIntf.Athlete.ID.FieldName },
                new object[] { AID },
                GameEntryIntf.Athlete.Code.FieldName);
            if (Dt.Rows.Count > 0) AssignFrom(Dt.Rows[0]);
            else throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, GameEntryIntf.Athlete.DisplayName));
        }

        /// <summary>
        /// Filters on the Code column with ACode instead of the ID; if several rows carry that
        /// code, only the first one GetData returns is loaded.
        /// </summary>
        public void GetInfo(WSConnection Connection, string ACode)
        {
            DataTable Dt = Connection.GetData(
                GameEntryIntf.Athlete.TableName,
                StructureFields(),
                new string[] { GameEntryIntf.Athlete.Code.FieldName },
                new object[] { ACode },
                GameEntryIntf.Athlete.Code.FieldName);
            // The not-found message uses the code form, so ACode "A01" gives "代码为[A01]的" followed
            // by DisplayName and "不存在!".
            if (Dt.Rows.Count > 0) AssignFrom(Dt.Rows[0]);
            else throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, GameEntryIntf.Athlete.DisplayName));
        }

        public void GetInfo(OleDbConnection Connection, string ACode)
        {
            DataTable Dt = DatabaseUtils.GetData(Connection,
                GameEntryIntf.Athlete.TableName,
                StructureFields(),
                new string[] { GameEntryIntf.Athlete.Code.FieldName },
                new object[] { ACode },
                GameEntryIntf.Athlete.Code.FieldName);
            if (Dt.Rows.Count > 0) AssignFrom(Dt.Rows[0]);
            else throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, GameEntryIntf.Athlete.DisplayName));
        }

        /// <summary>
        /// Differs from the OleDbConnection code overload only in the connection type that
        /// DatabaseUtils.GetData receives.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, string ACode)
        {
            DataTable Dt = DatabaseUtils.GetData(Connection,
                GameEntryIntf.Athlete.TableName,
                StructureFields(),
                new string[] { GameEntryIntf.Athlete.Code.FieldName },
                new object[] { ACode },
                GameEntryIntf.Athlete.Code.FieldName);
            if (Dt.Rows.Count > 0) AssignFrom(Dt.Rows[0]);
            else throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, GameEntryIntf.Athlete.DisplayName));
        }
    }
}
