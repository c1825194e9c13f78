/*
 * Loads one delegation member row into a mutable struct, looked up either by its numeric ID or by
 * its code, over any of three connection types. Each constructor resets every field to a default
 * and then calls the matching GetInfo overload. GetInfo queries the table with the column list
 * from StructureFields and copies the first returned row through AssignFrom. StructureFields and
 * AssignFrom both branch on the global BusinessType, so the column list and the row reading must
 * stay in step: under BusinessType2 the GameID column is neither fetched nor read. A lookup that
 * matches no row raises an exception instead of returning an empty record.
 */
namespace Province.CYSAVEX.GameEntry.Database
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using Synelix.Database;
    using Synelix.Framework;

    /// <summary>
    /// Being a struct, every copy is independent: GetInfo called on a copy leaves the original
    /// untouched. A default(DelegationMemberInfo) has null strings, not the empty strings the
    /// constructors set.
    /// </summary>
    public struct DelegationMemberInfo
    {
        /// <summary>
        /// 0 until a row is loaded; this is the key matched by the int overloads of GetInfo.
        /// </summary>
        public int ID;
        /// <summary>
        /// Stays 0 under BusinessType2, where the column is not fetched.
        /// </summary>
        public int GameID;
        /// <summary>
        /// Key matched by the string overloads of GetInfo; its field name is also the final
        /// argument of every GetData call here.
        /// </summary>
        public string Code;
        public string Name;
        public int Gender;
        /// <summary>
        /// DateTime.MinValue until a row is loaded.
        /// </summary>
        public DateTime Birthday;
        public int NationID;
        public string GrantDept;
        public string Address;
        public string Link;
        /// <summary>
        /// Holds the raw cell object from the DataRow with no conversion, as does Photo. A database
        /// NULL arrives as DBNull.Value, not null, so a check for null alone misses it.
        /// </summary>
        public object IDPhoto;
        public object Photo;
        public int DelegationID;
        public int MemberTypeID;
        public string Description;
        public int State;
        public int ApplyOperatorID;
        public int ApproveOperatorID;
        
        public DelegationMemberInfo(WSConnection Connection, int AID)
        {
            // A struct constructor must definitely assign every field before it can call an
            // instance method such as GetInfo, which is why each constructor repeats this full
            // reset. A new field has to be added here and in the five other constructors.
            this.ID = 0;
            this.GameID = 0;
            this.Code = "";
            this.Name = "";
            this.Gender = 0;
            this.Birthday = DateTime.MinValue;
            this.NationID = 0;
            this.GrantDept = "";
            this.Address = "";
            this.Link = "";
            this.IDPhoto = null;
            this.Photo = null;
            this.DelegationID = 0;
            this.MemberTypeID = 0;
            this.Description = "";
            this.State = 0;
            this.ApplyOperatorID = 0;
            this.ApproveOperatorID = 0;

            // Throws if no row has this ID, so the caller never receives a value from a failed
            // lookup.
            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// Same defaults and ID lookup, with the query going through DatabaseUtils.GetData on a
        /// plain OleDb connection.
        /// </summary>
        public DelegationMemberInfo(OleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Code = "";
            this.Name = "";
            this.Gender = 0;
            this.Birthday = DateTime.MinValue;
            this.NationID = 0;
            this.GrantDept = "";
            this.Address = "";
            this.Link = "";
            this.IDPhoto = null;
            this.Photo = null;
            this.DelegationID = 0;
            this.MemberTypeID = 0;
            this.Description = "";
            this.State = 0;
            this.ApplyOperatorID = 0;
            this.ApproveOperatorID = 0;

            this.GetInfo(Connection, AID);
        }
        
        /// <summary>
        /// Same defaults and ID lookup over a WDOleDbConnection.
        /// </summary>
        public DelegationMemberInfo(WDOleDbConnection Connection, int AID)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Code = "";
            this.Name = "";
            this.Gender = 0;
            this.Birthday = DateTime.MinValue;
            this.NationID = 0;
            this.GrantDept = "";
            this.Address = "";
            this.Link = "";
            this.IDPhoto = null;
            this.Photo = null;
            this.DelegationID = 0;
            this.MemberTypeID = 0;
            this.Description = "";
            this.State = 0;
            this.ApplyOperatorID = 0;
            this.ApproveOperatorID = 0;

            this.GetInfo(Connection, AID);
        }

        /// <summary>
        /// Looks the member up by code instead of ID. If several rows share the code, only the
        /// first returned is kept.
        /// </summary>
        public DelegationMemberInfo(WSConnection Connection, string ACode)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Code = "";
            this.Name = "";
            this.Gender = 0;
            this.Birthday = DateTime.MinValue;
            this.NationID = 0;
            this.GrantDept = "";
            this.Address = "";
            this.Link = "";
            this.IDPhoto = null;
            this.Photo = null;
            this.DelegationID = 0;
            this.MemberTypeID = 0;
            this.Description = "";
            this.State = 0;
            this.ApplyOperatorID = 0;
            this.ApproveOperatorID = 0;

            this.GetInfo(Connection, ACode);
        }
        
        /// <summary>
        /// Code lookup over a plain OleDb connection.
        /// </summary>
        public DelegationMemberInfo(OleDbConnection Connection, string ACode)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Code = "";
            this.Name = "";
            this.Gender = 0;
            this.Birthday = DateTime.MinValue;
            this.NationID = 0;
            this.GrantDept = "";
            this.Address = "";
            this.Link = "";
            this.IDPhoto = null;
            this.Photo = null;
            this.DelegationID = 0;
            this.MemberTypeID = 0;
            this.Description = "";
            this.State = 0;
            this.ApplyOperatorID = 0;
            this.ApproveOperatorID = 0;

            this.GetInfo(Connection, ACode);
        }

        /// <summary>
        /// Code lookup over a WDOleDbConnection.
        /// </summary>
        public DelegationMemberInfo(WDOleDbConnection Connection, string ACode)
        {
            this.ID = 0;
            this.GameID = 0;
            this.Code = "";
            this.Name = "";
            this.Gender = 0;
            this.Birthday = DateTime.MinValue;
            this.NationID = 0;
            this.GrantDept = "";
            this.Address = "";
            this.Link = "";
            this.IDPhoto = null;
            this.Photo = null;
            this.DelegationID = 0;
            this.MemberTypeID = 0;
            this.Description = "";
            this.State = 0;
            this.ApplyOperatorID = 0;
            this.ApproveOperatorID = 0;

            this.GetInfo(Connection, ACode);
        }

        /// <summary>
        /// Returns the columns to select: 17 under BusinessType2, or the same 17 followed by GameID
        /// otherwise. A new array is built on every call.
        /// </summary>
        private string[] StructureFields()
        {
            // Must test the same condition as AssignFrom. If the two disagree, AssignFrom indexes
            // a column the query never fetched.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                string[] strArray = new string[] { GameEntryIntf.DelegationMember.ID.FieldName,
                                                   GameEntryIntf.DelegationMember.Code.FieldName, 
                                                   GameEntryIntf.DelegationMember.Name.FieldName, 
                                                   GameEntryIntf.DelegationMember.Gender.FieldName, 
                                                   GameEntryIntf.DelegationMember.Birthday.FieldName, 
                                                   GameEntryIntf.DelegationMember.NationID.FieldName, 
                                                   GameEntryIntf.DelegationMember.GrantDept.FieldName, 
                                                   GameEntryIntf.DelegationMember.Address.FieldName, 
                                                   GameEntryIntf.DelegationMember.Link.FieldName,
                                                   GameEntryIntf.DelegationMember.IDPhoto.FieldName, 
                                                   GameEntryIntf.DelegationMember.Photo.FieldName,
                                                   GameEntryIntf.DelegationMember.DelegationID.FieldName,
                                                   GameEntryIntf.DelegationMember.MemberTypeID.FieldName, 
                                                   GameEntryIntf.DelegationMember.Description.FieldName, 
                                                   GameEntryIntf.DelegationMember.State.FieldName, 
                                                   GameEntryIntf.DelegationMember.ApplyOperatorID.FieldName,
                                                   GameEntryIntf.DelegationMember.ApproveOperatorID.FieldName};
                return strArray;

            }else 
            {
                // GameID is appended last, so the first 17 entries match the BusinessType2 list.
                string[] strArray = new string[] { GameEntryIntf.DelegationMember.ID.FieldName,
                                                   GameEntryIntf.DelegationMember.Code.FieldName, 
                                                   GameEntryIntf.DelegationMember.Name.FieldName, 
                                                   GameEntryIntf.DelegationMember.Gender.FieldName, 
                                                   GameEntryIntf.DelegationMember.Birthday.FieldName, 
                                                   GameEntryIntf.DelegationMember.NationID.FieldName, 
                                                   GameEntryIntf.DelegationMember.GrantDept.FieldName, 
                                                   GameEntryIntf.DelegationMember.Address.FieldName, 
                                                   GameEntryIntf.DelegationMember.Link.FieldName,
                                                   GameEntryIntf.DelegationMember.IDPhoto.FieldName, 
                                                   GameEntryIntf.DelegationMember.Photo.FieldName,
                                                   GameEntryIntf.DelegationMember.DelegationID.FieldName,
                                                   GameEntryIntf.DelegationMember.MemberTypeID.FieldName, 
                                                   GameEntryIntf.DelegationMember.Description.FieldName, 
                                                   GameEntryIntf.DelegationMember.State.FieldName, 
                                                   GameEntryIntf.DelegationMember.ApplyOperatorID.FieldName,
                                                   GameEntryIntf.DelegationMember.ApproveOperatorID.FieldName,
                                                   GameEntryIntf.DelegationMember.GameID.FieldName};
                return strArray;
            }
        }

        /// <summary>
        /// Copies one row into the fields by column name, so the column order in the row does not
        /// matter. Integer and date cells go through ToString and then Convert. A database NULL
        /// becomes an empty string, on which Convert.ToInt32 and Convert.ToDateTime throw
        /// FormatException. Fields assigned before the failing one keep their new values.
        /// </summary>
        private void AssignFrom(DataRow Row)
        {
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // Example: a stored 42 becomes the text "42" and then the int 42.
                this.ID = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.ID.FieldName].ToString());
                this.Code = Row[GameEntryIntf.DelegationMember.Code.FieldName].ToString();
                this.Name = Row[GameEntryIntf.DelegationMember.Name.FieldName].ToString();
                this.Gender = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.Gender.FieldName].ToString());
                // The date is turned into text and parsed back. Both steps use the current
                // culture, so the round trip depends on them sharing it.
                this.Birthday = Convert.ToDateTime(Row[GameEntryIntf.DelegationMember.Birthday.FieldName].ToString());
                this.NationID = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.NationID.FieldName].ToString());
                this.GrantDept = Row[GameEntryIntf.DelegationMember.GrantDept.FieldName].ToString();
                this.Address = Row[GameEntryIntf.DelegationMember.Address.FieldName].ToString();
                this.Link = Row[GameEntryIntf.DelegationMember.Link.FieldName].ToString();
                this.IDPhoto = Row[GameEntryIntf.DelegationMember.IDPhoto.FieldName];
                this.Photo = Row[GameEntryIntf.DelegationMember.Photo.FieldName];
                this.DelegationID = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.DelegationID.FieldName].ToString());
                this.MemberTypeID = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.MemberTypeID.FieldName].ToString());
                this.Description = Row[GameEntryIntf.DelegationMember.Description.FieldName].ToString();
                this.State = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.State.FieldName].ToString());
                this.ApplyOperatorID = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.ApplyOperatorID.FieldName].ToString());
                this.ApproveOperatorID = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.ApproveOperatorID.FieldName].ToString());
                // GameID is not among the fetched columns in this mode, and indexing a DataRow by
                // a missing column throws. It is therefore set to 0 instead of read.
                this.GameID = 0;
            }
            else
            {
                this.ID = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.ID.FieldName].ToString());
                this.Code = Row[GameEntryIntf.DelegationMember.Code.FieldName].ToString();
                this.Name = Row[GameEntryIntf.DelegationMember.Name.FieldName].ToString();
                this.Gender = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.Gender.FieldName].ToString());
                this.Birthday = Convert.ToDateTime(Row[GameEntryIntf.DelegationMember.Birthday.FieldName].ToString());
                this.NationID = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.NationID.FieldName].ToString());
                this.GrantDept = Row[GameEntryIntf.DelegationMember.GrantDept.FieldName].ToString();
                this.Address = Row[GameEntryIntf.DelegationMember.Address.FieldName].ToString();
                this.Link = Row[GameEntryIntf.DelegationMember.Link.FieldName].ToString();
                this.IDPhoto = Row[GameEntryIntf.DelegationMember.IDPhoto.FieldName];
                this.Photo = Row[GameEntryIntf.DelegationMember.Photo.FieldName];
                this.DelegationID = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.DelegationID.FieldName].ToString());
                this.MemberTypeID = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.MemberTypeID.FieldName].ToString());
                this.Description = Row[GameEntryIntf.DelegationMember.Description.FieldName].ToString();
                this.State = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.State.FieldName].ToString());
                this.ApplyOperatorID = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.ApplyOperatorID.FieldName].ToString());
                this.ApproveOperatorID = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.ApproveOperatorID.FieldName].ToString());
                // Only this branch reads GameID, matching the extra column StructureFields adds.
                this.GameID = Convert.ToInt32(Row[GameEntryIntf.DelegationMember.GameID.FieldName].ToString());
            }            
        }

        /// <summary>
        /// Fetches the rows whose ID equals AID through the connection's own GetData and loads the
        /// first one. On no match it throws a plain Exception whose message holds AID and the
        /// table's display name. The fields then keep whatever values they had before the call.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            System.Data.DataTable dataTable = Connection.GetData(GameEntryIntf.DelegationMember.TableName, this.StructureFields(),
                                                                 new string[] { GameEntryIntf.DelegationMember.ID.FieldName },
                                                                 new object[] { AID }, GameEntryIntf.DelegationMember.Code.FieldName);
            // Only the first row is used; any further matches are ignored.
            if (dataTable.Rows.Count > 0)
            {
                this.AssignFrom(dataTable.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameEntryIntf.DelegationMember.DisplayName));
            }
        }

        /// <summary>
        /// Same lookup as the WSConnection overload, routed through DatabaseUtils.GetData with the
        /// given OleDb connection.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, int AID)
        {
            DataTable dataTable = DatabaseUtils.GetData(Connection, GameEntryIntf.DelegationMember.TableName,
                                                        this.StructureFields(),
                                                        new string[] { GameEntryIntf.DelegationMember.ID.FieldName },
                                                        new object[] { AID }, GameEntryIntf.DelegationMember.Code.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                this.AssignFrom(dataTable.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameEntryIntf.DelegationMember.DisplayName));
            }
        }
        
        /// <summary>
        /// Same lookup, routed through DatabaseUtils.GetData with a WDOleDbConnection.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable dataTable = DatabaseUtils.GetData(Connection, GameEntryIntf.DelegationMember.TableName,
                                                        this.StructureFields(),
                                                        new string[] { GameEntryIntf.DelegationMember.ID.FieldName },
                                                        new object[] { AID }, GameEntryIntf.DelegationMember.Code.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                this.AssignFrom(dataTable.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("ID为[{0}]的{1}不存在!", AID, GameEntryIntf.DelegationMember.DisplayName));
            }
        }

        /// <summary>
        /// Filters on the Code column instead of ID. The error message shows the code that was not
        /// found.
        /// </summary>
        public void GetInfo(WSConnection Connection, string ACode)
        {
            System.Data.DataTable dataTable = Connection.GetData(GameEntryIntf.DelegationMember.TableName,
                                                                 this.StructureFields(),
                                                                 new string[] { GameEntryIntf.DelegationMember.Code.FieldName },
                                                                 new object[] { ACode }, GameEntryIntf.DelegationMember.Code.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                this.AssignFrom(dataTable.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameEntryIntf.DelegationMember.DisplayName));
            }
        }

        /// <summary>
        /// Code lookup through DatabaseUtils.GetData on a plain OleDb connection.
        /// </summary>
        public void GetInfo(OleDbConnection Connection, string ACode)
        {
            DataTable dataTable = DatabaseUtils.GetData(Connection,
                                                        GameEntryIntf.DelegationMember.TableName,
                                                        this.StructureFields(),
                                                        new string[] { GameEntryIntf.DelegationMember.Code.FieldName },
                                                        new object[] { ACode }, GameEntryIntf.DelegationMember.Code.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                this.AssignFrom(dataTable.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameEntryIntf.DelegationMember.DisplayName));
            }
        }

        /// <summary>
        /// Code lookup through DatabaseUtils.GetData on a WDOleDbConnection.
        /// </summary>
        public void GetInfo(WDOleDbConnection Connection, string ACode)
        {
            DataTable dataTable = DatabaseUtils.GetData(Connection,
                                                        GameEntryIntf.DelegationMember.TableName,
                                                        this.StructureFields(),
                                                        new string[] { GameEntryIntf.DelegationMember.Code.FieldName },
                                                        new object[] { ACode }, GameEntryIntf.DelegationMember.Code.FieldName);
            if (dataTable.Rows.Count > 0)
            {
                this.AssignFrom(dataTable.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("代码为[{0}]的{1}不存在!", ACode, GameEntryIntf.DelegationMember.DisplayName));
            }
        }
    }
}
