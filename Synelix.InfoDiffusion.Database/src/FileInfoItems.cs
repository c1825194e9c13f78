/*
 * Loads descriptions of XML export files and report files from their database tables and keeps
 * them in simple lists. XmlFileInfo and ReportFileInfo each read one row by ID through one of
 * three connection kinds. They then look up that row's file catalog to fetch a parameter string
 * and a base directory, which is joined in front of the row's own directory. Their GetSQLString
 * turns the stored SQL bytes into text and fills numbered placeholders from the catalog's
 * semicolon-separated parameters. XmlFileInfoItems and ReportFileInfoItems hold the structs in a
 * list with lookup by ID, and TriggerState maps a two-value enum to local display text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using Synelix.Database;

namespace Synelix.InfoDiffusion.Database
{
    /// <summary>
    /// Value type describing one XML file row; assignment and the list indexer give independent
    /// copies, so a change made to a copy is not seen anywhere else.
    /// </summary>
    public struct XmlFileInfo
    {
        public int ID;
        public int FileCatalogID;
        public int Order;

        public string Name;
        public string Table;
        public string FileName;
        /// <summary>
        /// After GetInfo this is the catalog's base directory combined with the row's own
        /// directory, not the raw column value.
        /// </summary>
        public string Directory;
        /// <summary>
        /// Holds the raw column value; GetSourceSQL only reads it when it is a byte array, and any
        /// other value yields empty SQL text.
        /// </summary>
        public object SQL;
        /// <summary>
        /// Not a column of the row: GetInfo fills it from the file catalog's parameter field, and
        /// it supplies the values for the placeholders in the SQL.
        /// </summary>
        public string Param;

        /// <summary>
        /// The three constructors differ only in connection type. A struct constructor must assign
        /// every field before it may call an instance method, so all fields get empty values first
        /// and GetInfo then overwrites them.
        /// </summary>
        public XmlFileInfo(WSConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Name = "";
            Table = "";
            FileName = "";
            Directory = "";
            SQL = null;
            FileCatalogID = 0;
            Param = "";
            GetInfo(Connection, AID);
        }

        public XmlFileInfo(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Name = "";
            Table = "";
            FileName = "";
            Directory = "";
            SQL = null;
            FileCatalogID = 0;
            Param = "";
            GetInfo(Connection, AID);
        }

        public XmlFileInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Name = "";
            Table = "";
            FileName = "";
            Directory = "";
            SQL = null;
            FileCatalogID = 0;
            Param = "";
            GetInfo(Connection, AID);
        }

        /// <summary>
        /// Column list for the query; each name's position must match the index AssignFrom reads,
        /// so reordering or inserting a column here needs the same change there.
        /// </summary>
        private string[] StructureFields()
        {
            string[] trans_field = new string[]{
					InfoDiffusionIntf.XmlFile.ID.FieldName,				//0
                    InfoDiffusionIntf.XmlFile.Order.FieldName,			//1
					InfoDiffusionIntf.XmlFile.Name.FieldName,			//2
                    InfoDiffusionIntf.XmlFile.Table.FieldName,			//3
                    InfoDiffusionIntf.XmlFile.FileName.FieldName,		//4
                    InfoDiffusionIntf.XmlFile.Directory.FieldName,		//5
					InfoDiffusionIntf.XmlFile.SQL.FieldName,			//6
                    InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName
                    };
            return trans_field;
        }

        private void AssignFrom(System.Data.DataRow Row)
        {
            // Integer columns go through ToString and Convert.ToInt32, so a DBNull value becomes
            // an empty string and makes the conversion throw; these columns must hold numbers.
            ID = Convert.ToInt32(Row[0].ToString());
            Order = Convert.ToInt32(Row[1].ToString());

            Name = Row[2].ToString();
            Table = Row[3].ToString();
            FileName = Row[4].ToString();
            Directory = Row[5].ToString();
            // Kept as the raw object rather than a string, because GetSourceSQL expects the SQL as
            // a byte array.
            SQL = Row[6];
            FileCatalogID = Convert.ToInt32(Row[7].ToString());
        }

        private void AssignFrom(XmlFileInfo Source)
        {
            ID = Source.ID;
            Order = Source.Order;

            Name = Source.Name;
            Table = Source.Table;
            FileName = Source.FileName;
            Directory = Source.Directory;
            FileCatalogID = Source.FileCatalogID;
            SQL = Source.SQL;
        }

        /// <summary>
        /// Queries the XML file table for rows whose ID equals AID, ordered by Order, and copies
        /// only the first row; if no row comes back, the fields keep their previous values.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            System.Data.DataTable vt = Connection.GetData(InfoDiffusionIntf.XmlFile.TableName,
                StructureFields(),
                new string[] { InfoDiffusionIntf.XmlFile.ID.FieldName }, new object[] { AID },
                InfoDiffusionIntf.XmlFile.Order.FieldName);
            if (vt.Rows.Count > 0)
            {
                AssignFrom(vt.Rows[0]);
            }

            // Param and Directory each look up the catalog ID again by AID and throw if that
            // lookup yields null.
            Param = GetParam(Connection, AID);
            // Must run after AssignFrom, because GetDiretory prefixes the Directory value just
            // read from the row; run earlier, it would combine the catalog path with the old
            // value.
            Directory = GetDiretory(Connection, AID);
        }

        /// <summary>
        /// Same steps as the WSConnection overload, with the queries made through DatabaseUtils.
        /// </summary>
        public void GetInfo(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            System.Data.DataTable vt = DatabaseUtils.GetData(Connection, InfoDiffusionIntf.XmlFile.TableName,
                StructureFields(),
                new string[] { InfoDiffusionIntf.XmlFile.ID.FieldName }, new object[] { AID },
                InfoDiffusionIntf.XmlFile.Order.FieldName);
            if (vt.Rows.Count > 0)
            {
                AssignFrom(vt.Rows[0]);
            }

            Param = GetParam(Connection, AID);
            Directory = GetDiretory(Connection, AID);
        }

        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            System.Data.DataTable vt = DatabaseUtils.GetData(Connection, InfoDiffusionIntf.XmlFile.TableName,
                StructureFields(),
                new string[] { InfoDiffusionIntf.XmlFile.ID.FieldName }, new object[] { AID },
                InfoDiffusionIntf.XmlFile.Order.FieldName);
            if (vt.Rows.Count > 0)
            {
                AssignFrom(vt.Rows[0]);
            }

            Param = GetParam(Connection, AID);
            Directory = GetDiretory(Connection, AID);
        }

        /// <summary>
        /// Only reads the fields, so GetInfo (or SQL and Param set by hand) must come first;
        /// returns the stored SQL as text with its placeholders filled.
        /// </summary>
        public string GetSQLString()
        {
            string vs = GetSourceSQL();
            return GetSQL(vs, Param);
        }

        /// <summary>
        /// Replaces {0}, {1}, ... with the semicolon-separated items of AParam in order. Example:
        /// SQL "select * from T where A={0} and B='{1}'" with AParam "10;X" gives "select * from T
        /// where A=10 and B='X'". An empty AParam splits into one empty item, so {0} is replaced by
        /// nothing. Placeholders numbered beyond the item count stay unchanged.
        /// </summary>
        private string GetSQL(string ASQL, string AParam)
        {
            string vs = ASQL;
            string[] vl = AParam.Split(';');
            if (!object.ReferenceEquals(vl, null))
            {
                for (int vi = 0; vi < vl.Length; vi++)
                {
                    // Every occurrence of the same placeholder gets the same value, and the whole
                    // text is rewritten once per parameter.
                    vs = vs.Replace("{" + vi.ToString() + "}", vl[vi]);
                }
            }
            return vs;
        }

        /// <summary>
        /// Only a byte array is decoded. Its bytes are copied through a MemoryStream, passed to
        /// ZipTool.InflateBytes, and the result is read as UTF-8. Null, DBNull or any other type
        /// gives an empty string.
        /// </summary>
        private string GetSourceSQL()
        {
            if (!object.ReferenceEquals(SQL, null) && SQL is byte[])
            {
                System.IO.MemoryStream vStream = new System.IO.MemoryStream(SQL as byte[]);
                byte[] vBytes = Synelix.Enterprise.Zip.ZipTool.InflateBytes(vStream.ToArray());
                return Encoding.UTF8.GetString(vBytes);
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Two-step lookup: first the row's catalog ID by AID in the XML file table, then that
        /// catalog's parameter field. A missing catalog ID throws; a missing parameter value yields
        /// an empty string.
        /// </summary>
        private string GetParam(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            object vCatalogID = DatabaseUtils.GetFieldValue(Connection, InfoDiffusionIntf.XmlFile.TableName,
                InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName, InfoDiffusionIntf.XmlFile.ID.FieldName, AID);
            // A null catalog ID stops the load with an exception instead of leaving default
            // values.
            if (object.ReferenceEquals(vCatalogID, null))
            {
                throw new System.Exception("正在操作的数据被其它操作员删除!");
            }

            object vo = DatabaseUtils.GetFieldValue(Connection, InfoDiffusionIntf.FileCatalog.TableName,
                InfoDiffusionIntf.FileCatalog.Params.FieldName, InfoDiffusionIntf.FileCatalog.ID.FieldName, vCatalogID);
            if (object.ReferenceEquals(vo, null))
                return "";
            else
                return vo.ToString();
        }

        /// <summary>
        /// Same two-step lookup as the OleDbConnection overload, using the connection's own
        /// GetFieldValue.
        /// </summary>
        private string GetParam(WDOleDbConnection Connection, int AID)
        {
            object vCatalogID = Connection.GetFieldValue(InfoDiffusionIntf.XmlFile.TableName,
                InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName, InfoDiffusionIntf.XmlFile.ID.FieldName, AID);
            if (object.ReferenceEquals(vCatalogID, null))
            {
                throw new System.Exception("正在操作的数据被其它操作员删除!");
            }

            object vo = Connection.GetFieldValue(InfoDiffusionIntf.FileCatalog.TableName,
                InfoDiffusionIntf.FileCatalog.Params.FieldName, InfoDiffusionIntf.FileCatalog.ID.FieldName, vCatalogID);
            if (object.ReferenceEquals(vo, null))
                return "";
            else
                return vo.ToString();
        }

        private string GetParam(WSConnection Connection, int AID)
        {
            object vCatalogID = Connection.GetFieldValue(InfoDiffusionIntf.XmlFile.TableName,
                InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName, InfoDiffusionIntf.XmlFile.ID.FieldName, AID);
            if (object.ReferenceEquals(vCatalogID, null))
            {
                throw new System.Exception("正在操作的数据被其它操作员删除!");
            }

            object vo = Connection.GetFieldValue(InfoDiffusionIntf.FileCatalog.TableName,
                InfoDiffusionIntf.FileCatalog.Params.FieldName, InfoDiffusionIntf.FileCatalog.ID.FieldName, vCatalogID);
            if (object.ReferenceEquals(vo, null))
                return "";
            else
                return vo.ToString();
        }

        /// <summary>
        /// Reads the catalog ID again, then the catalog's directory, and joins it in front of the
        /// row's Directory with Path.Combine. Example: catalog "D:\Export" and row "xml" give
        /// "D:\Export\xml". If the row's value is itself a rooted path, Path.Combine returns it
        /// unchanged. With no catalog directory, the row's value is returned as is.
        /// </summary>
        private string GetDiretory(WSConnection Connection, int AID)
        {
            object vCatalogID = Connection.GetFieldValue(InfoDiffusionIntf.XmlFile.TableName,
                InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName, InfoDiffusionIntf.XmlFile.ID.FieldName, AID);
            if (object.ReferenceEquals(vCatalogID, null))
            {
                throw new System.Exception("正在操作的数据被其它操作员删除!");
            }

            // The value is cast straight to string, so this overload needs the catalog directory
            // field to be a string or null; the other overloads call ToString instead.
            string vs = (string)Connection.GetFieldValue(InfoDiffusionIntf.FileCatalog.TableName,
                InfoDiffusionIntf.FileCatalog.Directory.FieldName, InfoDiffusionIntf.FileCatalog.ID.FieldName, vCatalogID);
            if (!object.ReferenceEquals(vs, null))
                return System.IO.Path.Combine(vs, Directory);
            else
                return Directory;
        }

        /// <summary>
        /// Same as the WSConnection overload, but the directory value goes through ToString rather
        /// than a cast.
        /// </summary>
        private string GetDiretory(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            object vCatalogID = DatabaseUtils.GetFieldValue(Connection, InfoDiffusionIntf.XmlFile.TableName,
                InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName, InfoDiffusionIntf.XmlFile.ID.FieldName, AID);
            if (object.ReferenceEquals(vCatalogID, null))
            {
                throw new System.Exception("正在操作的数据被其它操作员删除!");
            }

            object vo = DatabaseUtils.GetFieldValue(Connection, InfoDiffusionIntf.FileCatalog.TableName,
                InfoDiffusionIntf.FileCatalog.Directory.FieldName, InfoDiffusionIntf.FileCatalog.ID.FieldName, vCatalogID);
            if (!object.ReferenceEquals(vo, null))
                return System.IO.Path.Combine(vo.ToString(), Directory);
            else
                return Directory;
        }
        private string GetDiretory(WDOleDbConnection Connection, int AID)
        {
            object vCatalogID = Connection.GetFieldValue(InfoDiffusionIntf.XmlFile.TableName,
                InfoDiffusionIntf.XmlFile.FileCatalogID.FieldName, InfoDiffusionIntf.XmlFile.ID.FieldName, AID);
            if (object.ReferenceEquals(vCatalogID, null))
            {
                throw new System.Exception("正在操作的数据被其它操作员删除!");
            }

            object vo = Connection.GetFieldValue(InfoDiffusionIntf.FileCatalog.TableName,
                InfoDiffusionIntf.FileCatalog.Directory.FieldName, InfoDiffusionIntf.FileCatalog.ID.FieldName, vCatalogID);
            if (!object.ReferenceEquals(vo, null))
                return System.IO.Path.Combine(vo.ToString(), Directory);
            else
                return Directory;
        }
    }

    /// <summary>
    /// Ordered list of XmlFileInfo values. The items are structs, so the indexer returns a copy,
    /// and a changed copy has to be stored back with RemoveAt and Add.
    /// </summary>
    public class XmlFileInfoItems
    {
        private System.Collections.Generic.List<XmlFileInfo> FList;

        public XmlFileInfoItems()
        {
            FList = new List<XmlFileInfo>();
        }

        public int Count
        {
            get
            {
                return FList.Count;
            }
        }

        public XmlFileInfo this[int Index]
        {
            get
            {
                return FList[Index];
            }
        }

        /// <summary>
        /// Builds an entry from the given values without any database access and appends it. Param
        /// is not among the arguments and stays at its default. The return value is a copy of the
        /// stored entry.
        /// </summary>
        public XmlFileInfo Add(int AID, int AOrder,
            string AName, string ATable, string AFileName, string ADirectory, object ASQL, int AFileCatalogID)
        {
            XmlFileInfo info = new XmlFileInfo();
            info.ID = AID;
            info.Order = AOrder;

            info.Name = AName;
            info.Table = ATable;
            info.FileName = AFileName;
            info.Directory = ADirectory;
            info.SQL = ASQL;
            info.FileCatalogID = AFileCatalogID;


            FList.Add(info);

            return info;
        }

        public void Add(XmlFileInfo AInfo)
        {
            FList.Add(AInfo);
        }

        /// <summary>
        /// An index outside 0 to Count-1 throws ArgumentOutOfRangeException, as List does.
        /// </summary>
        public void RemoveAt(int Index)
        {
            FList.RemoveAt(Index);
        }

        public void Clear()
        {
            FList.Clear();
        }

        /// <summary>
        /// Linear search that returns the index of the first entry whose ID equals AID, or -1 when
        /// none does; Add allows duplicate IDs, and later duplicates are never returned.
        /// </summary>
        public int IndexOfID(int AID)
        {
            for (int vi = 0; vi < this.Count; vi++)
            {
                if (this[vi].ID == AID)
                    return vi;
            }

            return -1;
        }
    }


    /// <summary>
    /// Maps a two-value enum to local display text and exposes it for name lists and for command
    /// text built by Provider.
    /// </summary>
    public static class TriggerState
    {
        public enum DataType
        {
            /// <summary>
            /// The values are 0 and 2, not consecutive, so code storing the number must use exactly
            /// these.
            /// </summary>
            Disabled = 0,
            Enabled = 2
        }

        public static string ToLocal(DataType dt)
        {
            return ToLocal((int)dt);
        }

        /// <summary>
        /// Returns one label for 0 and the other for every other integer, so 1, 2 or any unknown
        /// value all get the same label as Enabled.
        /// </summary>
        public static string ToLocal(int dt)
        {
            switch (dt)
            {
                case 0: return "停用";
                default: return "启用";
            }

        }

        public static string[] GetNameList()
        {

            // Hands the enum type and ToLocal to StringTool.GetEnumNameList, which builds the
            // list.
            return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), ToLocal);
        }

        public static string GetEnumCommandText(Provider.DataType pt, string EnumField, string NameField)
        {

            // Delegates to Provider.GetEnumCommandText with the provider type, both field names,
            // this enum and ToLocal.
            return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), ToLocal);
        }
    }
    
    /// <summary>
    /// Same structure and loading steps as XmlFileInfo, but read from the report file table, with
    /// key, file, report and name field columns.
    /// </summary>
    public struct ReportFileInfo
    {
        public int ID;
        public int FileCatalogID;
        public int Order;

        public string Name;
        public string Table;
        public string KeyField;
        public string FileField;
        public string ReportField;
        public string NameField;
        public string Directory;
        /// <summary>
        /// Filled from the file catalog by GetInfo, not from the report row.
        /// </summary>
        public string Param;
        public object SQL;

        public ReportFileInfo(WSConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Name = "";
            Table = "";
            KeyField = "";
            FileField = "";
            ReportField = "";
            NameField = "";
            Directory = "";
            SQL = null;
            FileCatalogID = 0;
            Param = "";
            GetInfo(Connection, AID);
        }

        public ReportFileInfo(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Name = "";
            Table = "";
            KeyField = "";
            FileField = "";
            ReportField = "";
            NameField = "";
            Directory = "";
            SQL = null;
            FileCatalogID = 0;
            Param = "";
            GetInfo(Connection, AID);
        }

        public ReportFileInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Name = "";
            Table = "";
            KeyField = "";
            FileField = "";
            ReportField = "";
            NameField = "";
            Directory = "";
            SQL = null;
            FileCatalogID = 0;
            Param = "";
            GetInfo(Connection, AID);
        }

        /// <summary>
        /// Eleven columns whose positions 0 to 10 match the indexes read in AssignFrom; keep both
        /// in step.
        /// </summary>
        private string[] StructureFields()
        {
            string[] trans_field = new string[]{
					InfoDiffusionIntf.ReportFile.ID.FieldName,				//0
                    InfoDiffusionIntf.ReportFile.Order.FieldName,			//1
					InfoDiffusionIntf.ReportFile.Name.FieldName,			//2
                    InfoDiffusionIntf.ReportFile.Table.FieldName,			//3
                    InfoDiffusionIntf.ReportFile.KeyField.FieldName,		//4
                    InfoDiffusionIntf.ReportFile.FileField.FieldName,		//5
                    InfoDiffusionIntf.ReportFile.ReportField.FieldName,	    //6
                    InfoDiffusionIntf.ReportFile.NameField.FieldName,	    //7
                    InfoDiffusionIntf.ReportFile.Directory.FieldName,		//8
					InfoDiffusionIntf.ReportFile.SQL.FieldName,			    //9
                    InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName	//10
                    };
            return trans_field;
        }

        private void AssignFrom(System.Data.DataRow Row)
        {
            ID = Convert.ToInt32(Row[0].ToString());
            Order = Convert.ToInt32(Row[1].ToString());

            Name = Row[2].ToString();
            Table = Row[3].ToString();
            KeyField = Row[4].ToString();
            FileField = Row[5].ToString();
            ReportField = Row[6].ToString();
            NameField = Row[7].ToString();
            Directory = Row[8].ToString();
            SQL = Row[9];
            // FileCatalogID is read last, at index 10, so a DBNull there throws after the other
            // fields are already set.
            FileCatalogID = Convert.ToInt32(Row[10].ToString());
        }

        private void AssignFrom(ReportFileInfo Source)
        {
            ID = Source.ID;
            Order = Source.Order;

            Name = Source.Name;
            Table = Source.Table;
            KeyField = Source.KeyField;
            FileField = Source.FileField;
            ReportField = Source.ReportField;
            NameField = Source.NameField;
            Directory = Source.Directory;
            FileCatalogID = Source.FileCatalogID;
            SQL = Source.SQL;
            Param = Source.Param;
        }

        /// <summary>
        /// Loads the report row by ID, copies only the first row, then replaces Param and Directory
        /// with values built from the catalog.
        /// </summary>
        public void GetInfo(WSConnection Connection, int AID)
        {
            System.Data.DataTable vt = Connection.GetData(InfoDiffusionIntf.ReportFile.TableName,
                StructureFields(),
                new string[] { InfoDiffusionIntf.ReportFile.ID.FieldName }, new object[] { AID },
                InfoDiffusionIntf.ReportFile.Order.FieldName);
            if (vt.Rows.Count > 0)
            {
                AssignFrom(vt.Rows[0]);
            }

            // Both catalog lookups read the catalog ID from the report file table, not the XML
            // file table.
            Param = GetParam(Connection, AID);
            Directory = GetDiretory(Connection, AID);
        }

        /// <summary>
        /// Same steps as the WSConnection overload, with the queries made through DatabaseUtils.
        /// </summary>
        public void GetInfo(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            System.Data.DataTable vt = DatabaseUtils.GetData(Connection, InfoDiffusionIntf.ReportFile.TableName,
                StructureFields(),
                new string[] { InfoDiffusionIntf.ReportFile.ID.FieldName }, new object[] { AID },
                InfoDiffusionIntf.ReportFile.Order.FieldName);
            if (vt.Rows.Count > 0)
            {
                AssignFrom(vt.Rows[0]);
            }

            Param = GetParam(Connection, AID);
            Directory = GetDiretory(Connection, AID);
        }

        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            System.Data.DataTable vt = DatabaseUtils.GetData(Connection, InfoDiffusionIntf.ReportFile.TableName,
               StructureFields(),
               new string[] { InfoDiffusionIntf.ReportFile.ID.FieldName }, new object[] { AID },
               InfoDiffusionIntf.ReportFile.Order.FieldName);
            if (vt.Rows.Count > 0)
            {
                AssignFrom(vt.Rows[0]);
            }

            Param = GetParam(Connection, AID);
            Directory = GetDiretory(Connection, AID);
        }

        /// <summary>
        /// Same placeholder filling as XmlFileInfo: each {n} in the decoded SQL takes the n-th
        /// semicolon-separated item of Param.
        /// </summary>
        public string GetSQLString()
        {
            string vs = GetSourceSQL();
            return GetSQL(vs, Param);
        }

        private string GetSQL(string ASQL, string AParam)
        {
            string vs = ASQL;
            string[] vl = AParam.Split(';');
            if (!object.ReferenceEquals(vl, null))
            {
                for (int vi = 0; vi < vl.Length; vi++)
                {
                    vs = vs.Replace("{" + vi.ToString() + "}", vl[vi]);
                }
            }
            return vs;
        }

        /// <summary>
        /// Decodes only a byte array, through ZipTool.InflateBytes and UTF-8; any other value gives
        /// an empty string.
        /// </summary>
        private string GetSourceSQL()
        {
            if (!object.ReferenceEquals(SQL, null) && SQL is byte[])
            {
                System.IO.MemoryStream vStream = new System.IO.MemoryStream(SQL as byte[]);
                byte[] vBytes = Synelix.Enterprise.Zip.ZipTool.InflateBytes(vStream.ToArray());
                return Encoding.UTF8.GetString(vBytes);
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Reads the catalog ID for AID from the report file table, then the catalog's parameter
        /// field. A null ID throws; a null parameter gives an empty string.
        /// </summary>
        private string GetParam(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            object vCatalogID = DatabaseUtils.GetFieldValue(Connection, InfoDiffusionIntf.ReportFile.TableName,
                InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName, InfoDiffusionIntf.ReportFile.ID.FieldName, AID);
            if (object.ReferenceEquals(vCatalogID, null))
            {
                throw new System.Exception("正在操作的数据被其它操作员删除!");
            }

            object vo = DatabaseUtils.GetFieldValue(Connection, InfoDiffusionIntf.FileCatalog.TableName,
                InfoDiffusionIntf.FileCatalog.Params.FieldName, InfoDiffusionIntf.FileCatalog.ID.FieldName, vCatalogID);
            if (object.ReferenceEquals(vo, null))
                return "";
            else
                return vo.ToString();
        }

        private string GetParam(WDOleDbConnection Connection, int AID)
        {
            object vCatalogID = Connection.GetFieldValue(InfoDiffusionIntf.ReportFile.TableName,
                InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName, InfoDiffusionIntf.ReportFile.ID.FieldName, AID);
            if (object.ReferenceEquals(vCatalogID, null))
            {
                throw new System.Exception("正在操作的数据被其它操作员删除!");
            }

            object vo = Connection.GetFieldValue(InfoDiffusionIntf.FileCatalog.TableName,
                InfoDiffusionIntf.FileCatalog.Params.FieldName, InfoDiffusionIntf.FileCatalog.ID.FieldName, vCatalogID);
            if (object.ReferenceEquals(vo, null))
                return "";
            else
                return vo.ToString();
        }

        private string GetParam(WSConnection Connection, int AID)
        {
            object vCatalogID = Connection.GetFieldValue(InfoDiffusionIntf.ReportFile.TableName,
                InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName, InfoDiffusionIntf.ReportFile.ID.FieldName, AID);
            if (object.ReferenceEquals(vCatalogID, null))
            {
                throw new System.Exception("正在操作的数据被其它操作员删除!");
            }

            object vo = Connection.GetFieldValue(InfoDiffusionIntf.FileCatalog.TableName,
                InfoDiffusionIntf.FileCatalog.Params.FieldName, InfoDiffusionIntf.FileCatalog.ID.FieldName, vCatalogID);
            if (object.ReferenceEquals(vo, null))
                return "";
            else
                return vo.ToString();
        }

        /// <summary>
        /// Joins the catalog directory in front of the row's Directory. The string cast requires
        /// that field to be a string or null.
        /// </summary>
        private string GetDiretory(WSConnection Connection, int AID)
        {
            object vCatalogID = Connection.GetFieldValue(InfoDiffusionIntf.ReportFile.TableName,
                InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName, InfoDiffusionIntf.ReportFile.ID.FieldName, AID);
            if (object.ReferenceEquals(vCatalogID, null))
            {
                throw new System.Exception("正在操作的数据被其它操作员删除!");
            }

            string vs = (string)Connection.GetFieldValue(InfoDiffusionIntf.FileCatalog.TableName,
                InfoDiffusionIntf.FileCatalog.Directory.FieldName, InfoDiffusionIntf.FileCatalog.ID.FieldName, vCatalogID);
            if (!object.ReferenceEquals(vs, null))
                return System.IO.Path.Combine(vs, Directory);
            else
                return Directory;
        }

        /// <summary>
        /// Like the WSConnection overload, but the directory value goes through ToString rather
        /// than a cast.
        /// </summary>
        private string GetDiretory(System.Data.OleDb.OleDbConnection Connection, int AID)
        {
            object vCatalogID = DatabaseUtils.GetFieldValue(Connection, InfoDiffusionIntf.ReportFile.TableName,
                InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName, InfoDiffusionIntf.ReportFile.ID.FieldName, AID);
            if (object.ReferenceEquals(vCatalogID, null))
            {
                throw new System.Exception("正在操作的数据被其它操作员删除!");
            }

            object vo = DatabaseUtils.GetFieldValue(Connection, InfoDiffusionIntf.FileCatalog.TableName,
                InfoDiffusionIntf.FileCatalog.Directory.FieldName, InfoDiffusionIntf.FileCatalog.ID.FieldName, vCatalogID);
            if (!object.ReferenceEquals(vo, null))
                return System.IO.Path.Combine(vo.ToString(), Directory);
            else
                return Directory;
        }
        private string GetDiretory(WDOleDbConnection Connection, int AID)
        {
            object vCatalogID = Connection.GetFieldValue(InfoDiffusionIntf.ReportFile.TableName,
                InfoDiffusionIntf.ReportFile.FileCatalogID.FieldName, InfoDiffusionIntf.ReportFile.ID.FieldName, AID);
            if (object.ReferenceEquals(vCatalogID, null))
            {
                throw new System.Exception("正在操作的数据被其它操作员删除!");
            }

            object vo = Connection.GetFieldValue(InfoDiffusionIntf.FileCatalog.TableName,
                InfoDiffusionIntf.FileCatalog.Directory.FieldName, InfoDiffusionIntf.FileCatalog.ID.FieldName, vCatalogID);
            if (!object.ReferenceEquals(vo, null))
                return System.IO.Path.Combine(vo.ToString(), Directory);
            else
                return Directory;
        }
    }

    /// <summary>
    /// Ordered list of ReportFileInfo values; as with XmlFileInfoItems, the indexer returns copies
    /// of the structs.
    /// </summary>
    public class ReportFileInfoItems
    {
        private System.Collections.Generic.List<ReportFileInfo> FList;

        public ReportFileInfoItems()
        {
            FList = new List<ReportFileInfo>();
        }

        public int Count
        {
            get
            {
                return FList.Count;
            }
        }

        public ReportFileInfo this[int Index]
        {
            get
            {
                return FList[Index];
            }
        }

        /// <summary>
        /// Appends an entry built from the arguments without database access. FileField is not
        /// among them and stays at its default, while Param is set here, unlike
        /// XmlFileInfoItems.Add.
        /// </summary>
        public ReportFileInfo Add(int AID, int AOrder,
            string AName, string ATable, string AKeyField, string ANameField, string AReportField,
            string ADirectory, object ASQL, int AFileCatalogID, string AParam)
        {
            ReportFileInfo info = new ReportFileInfo();
            info.ID = AID;
            info.Order = AOrder;

            info.Name = AName;
            info.Table = ATable;
            info.KeyField = AKeyField;
            info.NameField = ANameField;
            info.ReportField = AReportField;
            info.Directory = ADirectory;
            info.SQL = ASQL;
            info.FileCatalogID = AFileCatalogID;
            info.Param = AParam;

            FList.Add(info);

            return info;
        }

        public void Add(ReportFileInfo AInfo)
        {
            FList.Add(AInfo);
        }

        public void RemoveAt(int Index)
        {
            FList.RemoveAt(Index);
        }

        public void Clear()
        {
            FList.Clear();
        }

        /// <summary>
        /// Returns the index of the first entry with a matching ID, or -1 if none matches.
        /// </summary>
        public int IndexOfID(int AID)
        {
            for (int vi = 0; vi < this.Count; vi++)
            {
                if (this[vi].ID == AID)
                    return vi;
            }

            return -1;
        }
    }
}
