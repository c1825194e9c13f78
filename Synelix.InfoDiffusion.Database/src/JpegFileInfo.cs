/*
 * Loads one JpegFile row by primary key into a value-type record over any of three connection
 * kinds, then turns the row's stored SQL into runnable text. Each constructor resets every field
 * and calls GetInfo. GetInfo copies the columns listed by StructureFields into fields by position,
 * then follows the row's FileCatalogID to the FileCatalog table to fill Param and to put the
 * catalog's directory in front of Directory. GetSQLString later inflates the compressed SQL bytes
 * and puts Param's semicolon-separated values into numbered placeholders. The three overload sets
 * differ only in how they reach the database.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using Synelix.Database;
using ZipTool = Synelix.Enterprise.Zip.ZipTool;


namespace Synelix.InfoDiffusion.Database
{
	/// <summary>
	/// JpegFile的结构化数据
	/// </summary>
	public struct JpegFileInfo
	{
		/// <summary>
		/// JpegFile主键值
		/// </summary>
		public int ID;
		/// <summary>
		/// Key of the owning FileCatalog row. GetParam and GetDiretory read this key again from the
		/// database by ID instead of using this field.
		/// </summary>
		public int FileCatalogID;
		
		/// <summary>
		/// JpegFile的Order
		/// </summary>
		public int Order;
		
		/// <summary>
		/// JpegFile的Name
		/// </summary>
		public string Name;
		
		/// <summary>
		/// JpegFile的Table
		/// </summary>
		public string Table;
		
		/// <summary>
		/// JpegFile的KeyField
		/// </summary>
		public string KeyField;
		
		/// <summary>
		/// JpegFile的FileField
		/// </summary>
		public string FileField;
		
		/// <summary>
		/// JpegFile的ImageField
		/// </summary>
		public string ImageField;
		
		/// <summary>
		/// JpegFile的NameField
		/// </summary>
		public string NameField;
		
		/// <summary>
		/// JpegFile的Directory
		/// </summary>
		public string Directory;
        /// <summary>
        /// Semicolon-separated values from the catalog's Params column. Value i replaces "{i}" in
        /// the SQL text. It is not a JpegFile column, so AssignFrom(DataRow) leaves it unchanged.
        /// </summary>
        public string Param;
		
		/// <summary>
		/// JpegFile的SQL
		/// </summary>
		public object SQL;
		
		/// <summary>
		/// C# requires a struct constructor to assign every field before it calls an instance
		/// method such as GetInfo, so all fields are reset first.
		/// </summary>
		public JpegFileInfo(WSConnection Connection, int AID)
		{
			ID = 0;
			Order = 0;
			Name = "";
			Table = "";
			KeyField = "";
			FileField = "";
			ImageField = "";
			NameField = "";
			FileField = "";
			Directory = "";
			SQL = null;
			FileCatalogID = 0;
            Param = "";
			
			// If no row matches AID, the fields keep these defaults until GetParam throws.
			GetInfo(Connection, AID);
		}
		
		public JpegFileInfo(OleDbConnection Connection, int AID)
		{
			ID = 0;
			Order = 0;
			Name = "";
			Table = "";
			KeyField = "";
			FileField = "";
			ImageField = "";
			NameField = "";
			Directory = "";
			SQL = null;
			FileCatalogID = 0;
            Param = "";
			
			GetInfo(Connection, AID);
		}

        public JpegFileInfo(WDOleDbConnection Connection, int AID)
        {
            ID = 0;
            Order = 0;
            Name = "";
            Table = "";
            KeyField = "";
            FileField = "";
            ImageField = "";
            NameField = "";
            Directory = "";
            SQL = null;
            FileCatalogID = 0;
            Param = "";

            GetInfo(Connection, AID);
        }

        /// <summary>
        /// The order of this array must match the indexes in AssignFrom(DataRow): index 9 is SQL
        /// and index 10 is FileCatalogID.
        /// </summary>
        private string[] StructureFields()
        {
            return new string[]{InfoDiffusionIntf.JpegFile.ID.FieldName,
					InfoDiffusionIntf.JpegFile.Order.FieldName,
					InfoDiffusionIntf.JpegFile.Name.FieldName,
					InfoDiffusionIntf.JpegFile.Table.FieldName,
					InfoDiffusionIntf.JpegFile.KeyField.FieldName,
					InfoDiffusionIntf.JpegFile.FileField.FieldName,
					InfoDiffusionIntf.JpegFile.ImageField.FieldName,
					InfoDiffusionIntf.JpegFile.NameField.FieldName,
					InfoDiffusionIntf.JpegFile.Directory.FieldName,
					InfoDiffusionIntf.JpegFile.SQL.FieldName,
					InfoDiffusionIntf.JpegFile.FileCatalogID.FieldName};
        }

		/// <summary>
		/// Reads by column position, not by name. A null column becomes an empty string, which
		/// Convert.ToInt32 rejects with a FormatException.
		/// </summary>
		private void AssignFrom(DataRow Row)
		{
			ID = Convert.ToInt32(Row[0].ToString());
			Order = Convert.ToInt32(Row[1].ToString());
			Name = Row[2].ToString();
			Table = Row[3].ToString();
			KeyField = Row[4].ToString();
			FileField = Row[5].ToString();
			ImageField = Row[6].ToString();
			NameField = Row[7].ToString();
			Directory = Row[8].ToString();
			// Keeps the raw column object. GetSourceSQL decodes it only when it is a byte array.
			SQL = Row[9];
			FileCatalogID = Convert.ToInt32(Row[10].ToString());
        }

		/// <summary>
		/// Copies every field, including Param, which is not loaded from the row.
		/// </summary>
		private void AssignFrom(JpegFileInfo Source)
		{
			ID = Source.ID;
			Order = Source.Order;
			Name = Source.Name;
			Table = Source.Table;
			KeyField = Source.KeyField;
			FileField = Source.FileField;
			ImageField = Source.ImageField;
			NameField = Source.NameField;
			Directory = Source.Directory;
			FileCatalogID = Source.FileCatalogID;
			SQL = Source.SQL;
            Param = Source.Param;
        }
		
		/// <summary>
		/// 获取JpegFile的结构化数据
		/// </summary>
		/// <param name="Connection">已经打开的数据链接，AConnection.Open</param>
		/// <param name="AID">JpegFile主键值</param>
		public void GetInfo(WSConnection Connection, int AID)
		{
			// Filters on the primary key and uses only the first returned row. The table is sorted
			// by Order.
			DataTable aTable = Connection.GetData(InfoDiffusionIntf.JpegFile.TableName,
							   StructureFields(),
							   new string[]{InfoDiffusionIntf.JpegFile.ID.FieldName},
							   new object[]{AID},
                               InfoDiffusionIntf.JpegFile.Order.FieldName);
			if (aTable.Rows.Count > 0)
			{
				AssignFrom(aTable.Rows[0]);
			}

            // These lookups must run after AssignFrom, because GetDiretory combines the catalog
            // directory with the Directory value just read. Both throw if the JpegFile row is
            // gone.
            Param = GetParam(Connection, AID);
            Directory = GetDiretory(Connection, AID);
		}
		
		public void GetInfo(OleDbConnection Connection, int AID)
		{
			DataTable aTable = DatabaseUtils.GetData(Connection, InfoDiffusionIntf.JpegFile.TableName,
							   StructureFields(),
							   new string[]{InfoDiffusionIntf.JpegFile.ID.FieldName},
							   new object[]{AID},
							   InfoDiffusionIntf.JpegFile.Order.FieldName);
			if (aTable.Rows.Count > 0)
			{
				AssignFrom(aTable.Rows[0]);
			}

            Param = GetParam(Connection, AID);
            Directory = GetDiretory(Connection, AID);
		}

        public void GetInfo(WDOleDbConnection Connection, int AID)
        {
            DataTable aTable = DatabaseUtils.GetData(Connection, InfoDiffusionIntf.JpegFile.TableName,
                               StructureFields(),
                               new string[] { InfoDiffusionIntf.JpegFile.ID.FieldName },
                               new object[] { AID },
                               InfoDiffusionIntf.JpegFile.Order.FieldName);
            if (aTable.Rows.Count > 0)
            {
                AssignFrom(aTable.Rows[0]);
            }

            Param = GetParam(Connection, AID);
            Directory = GetDiretory(Connection, AID);
        }

        /// <summary>
        /// Needs GetInfo to have filled SQL and Param. Without stored bytes the result is an empty
        /// string.
        /// </summary>
        public string GetSQLString()
        {
            string sql = GetSourceSQL();
            return GetSQL(sql, Param);
        }

        /// <summary>
        /// Example: ASQL "select * from T where a={0} and b={1}" with AParam "x;y" gives "select *
        /// from T where a=x and b=y". An empty AParam splits into one empty value, so "{0}" is
        /// removed.
        /// </summary>
        private string GetSQL(string ASQL, string AParam)
        {
            string result = ASQL;
            string[] aParams = AParam.Split(new char[] { ';' });
            if (aParams != null)
            {
                for (int i = 0; i < aParams.Length; i++)
                {
                    // Placeholders numbered past the value count stay as they are. Values with no
                    // matching placeholder have no effect.
                    result = result.Replace("{" + i.ToString() + "}", aParams[i]);
                }
            }
            return result;
        }

        /// <summary>
        /// The column holds compressed bytes. They are inflated with ZipTool and decoded as UTF-8.
        /// Null or non-byte content gives an empty string.
        /// </summary>
        private string GetSourceSQL()
        {
            if ((SQL != null) && (SQL is byte[]))
            {
                MemoryStream ms = new MemoryStream((byte[])SQL);
                byte[] aBytes = ZipTool.InflateBytes(ms.ToArray());
                return Encoding.UTF8.GetString(aBytes);
            }
            return "";
        }

        /// <summary>
        /// Looks up in two steps: the row's FileCatalogID by JpegFile ID, then that catalog's
        /// Params value.
        /// </summary>
        private string GetParam(OleDbConnection Connection, int AID)
        {
            object aID = DatabaseUtils.GetFieldValue(Connection, InfoDiffusionIntf.JpegFile.TableName,
                        InfoDiffusionIntf.JpegFile.FileCatalogID.FieldName,
                        InfoDiffusionIntf.JpegFile.ID.FieldName,
                        AID);
            // A missing JpegFile row is reported as data deleted by another operator.
            if (aID == null)
                throw new Exception("正在操作的数据被其它操作员删除!");
            object aParam = DatabaseUtils.GetFieldValue(Connection, InfoDiffusionIntf.FileCatalog.TableName,
                        InfoDiffusionIntf.FileCatalog.Params.FieldName,
                        InfoDiffusionIntf.FileCatalog.ID.FieldName,
                        aID);
            // A missing catalog row or value gives an empty parameter string.
            if (aParam != null)
                return aParam.ToString();
            else
                return "";
        }

        /// <summary>
        /// Same two-step lookup, through the connection's own GetFieldValue.
        /// </summary>
        private string GetParam(WDOleDbConnection Connection, int AID)
        {
            object aID = Connection.GetFieldValue(InfoDiffusionIntf.JpegFile.TableName,
                        InfoDiffusionIntf.JpegFile.FileCatalogID.FieldName,
                        InfoDiffusionIntf.JpegFile.ID.FieldName,
                        AID);
            if (aID == null)
                throw new Exception("正在操作的数据被其它操作员删除!");
            object aParam = Connection.GetFieldValue(InfoDiffusionIntf.FileCatalog.TableName,
                        InfoDiffusionIntf.FileCatalog.Params.FieldName,
                        InfoDiffusionIntf.FileCatalog.ID.FieldName,
                        aID);
            if (aParam != null)
                return aParam.ToString();
            else
                return "";
        }

        /// <summary>
        /// Same two-step lookup, through the WSConnection's GetFieldValue.
        /// </summary>
        private string GetParam(WSConnection Connection, int AID)
        {
            object aID = Connection.GetFieldValue(InfoDiffusionIntf.JpegFile.TableName,
                        InfoDiffusionIntf.JpegFile.FileCatalogID.FieldName,
                        InfoDiffusionIntf.JpegFile.ID.FieldName,
                        AID);
            if (aID == null)
                throw new Exception("正在操作的数据被其它操作员删除!");
            object aParam = Connection.GetFieldValue(InfoDiffusionIntf.FileCatalog.TableName,
                        InfoDiffusionIntf.FileCatalog.Params.FieldName,
                        InfoDiffusionIntf.FileCatalog.ID.FieldName,
                        aID);
            if (aParam != null)
                return aParam.ToString();
            else
                return "";
        }


        /// <summary>
        /// Example: catalog directory "D:\Images" and row Directory "News" give "D:\Images\News".
        /// An empty row Directory gives just the catalog directory, and a rooted row Directory is
        /// returned unchanged by Path.Combine.
        /// </summary>
        private string GetDiretory(WSConnection Connection, int AID)
        {
            object aID = Connection.GetFieldValue(InfoDiffusionIntf.JpegFile.TableName,
                        InfoDiffusionIntf.JpegFile.FileCatalogID.FieldName,
                        InfoDiffusionIntf.JpegFile.ID.FieldName,
                        AID);
            if (aID == null)
                throw new Exception("正在操作的数据被其它操作员删除!");
            object aDirectory = Connection.GetFieldValue(InfoDiffusionIntf.FileCatalog.TableName,
                        InfoDiffusionIntf.FileCatalog.Directory.FieldName,
                        InfoDiffusionIntf.FileCatalog.ID.FieldName,
                        aID);
            if (aDirectory != null)
            {
                return System.IO.Path.Combine((string)aDirectory, Directory);
            }
            else
                return Directory;
        }

        /// <summary>
        /// Same as the WSConnection overload, but converts the catalog value with ToString.
        /// </summary>
        private string GetDiretory(OleDbConnection Connection, int AID)
        {
            object aID = DatabaseUtils.GetFieldValue(Connection, InfoDiffusionIntf.JpegFile.TableName,
                        InfoDiffusionIntf.JpegFile.FileCatalogID.FieldName,
                        InfoDiffusionIntf.JpegFile.ID.FieldName,
                        AID);
            if (aID == null)
                throw new Exception("正在操作的数据被其它操作员删除!");
            object aDirectory = DatabaseUtils.GetFieldValue(Connection, InfoDiffusionIntf.FileCatalog.TableName,
                        InfoDiffusionIntf.FileCatalog.Directory.FieldName,
                        InfoDiffusionIntf.FileCatalog.ID.FieldName,
                        aID);
            if (aDirectory != null)
            {
                return System.IO.Path.Combine(aDirectory.ToString(), Directory);
            }
            else
                return Directory;
        }

        /// <summary>
        /// Same lookup through the WDOleDbConnection's GetFieldValue.
        /// </summary>
        private string GetDiretory(WDOleDbConnection Connection, int AID)
        {
            object aID = Connection.GetFieldValue(InfoDiffusionIntf.JpegFile.TableName,
                        InfoDiffusionIntf.JpegFile.FileCatalogID.FieldName,
                        InfoDiffusionIntf.JpegFile.ID.FieldName,
                        AID);
            if (aID == null)
                throw new Exception("正在操作的数据被其它操作员删除!");
            object aDirectory = Connection.GetFieldValue(InfoDiffusionIntf.FileCatalog.TableName,
                        InfoDiffusionIntf.FileCatalog.Directory.FieldName,
                        InfoDiffusionIntf.FileCatalog.ID.FieldName,
                        aID);
            if (aDirectory != null)
            {
                return System.IO.Path.Combine(aDirectory.ToString(), Directory);
            }
            else
                return Directory;
        }
	}
}
