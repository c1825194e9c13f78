/*
 * Describes the T_XmlFile table to the TableIntf base class and builds the SQL text used to list
 * its rows. It follows the same pattern as the report file table, with a single file name column
 * and with subscriber grants checked against SubscriberXml. DoCreate has to run before the
 * properties return anything but null. The query builders read field names through those
 * properties and the catalog and subscriber descriptors on InfoDiffusionIntf. Insert, Update and
 * UpdateSQL pass positional arrays to the base class.
 */
namespace Synelix.InfoDiffusion.Database
{
  using Synelix.Database;

  public class XmlFileIntf : Synelix.Database.TableIntf, IXmlFile
  {
    /// <summary>
    /// These fields are null until DoCreate assigns them from FieldParams.Add.
    /// </summary>
    private FieldParam FOrder;
    private FieldParam FName;
    private FieldParam FTable;
    private FieldParam FFileName;
    private FieldParam FDirectory;
    private FieldParam FFileCatalogID;
    private FieldParam FFileCatalogName;
    private FieldParam FSQL;
    
    protected override void DoCreate()
    {
      base.DoCreate();
      FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
      FName = FieldParams.Add("F_Name", typeof(string), 400, "名称", 60);
      // FileName is registered before Table here, but Insert and Update put Table before FileName.
      // Their arrays follow the method parameters, not this registration order.
      FFileName = FieldParams.Add("F_FileName", typeof(string), 40, "文件", 60);
      FTable = FieldParams.Add("F_Table", typeof(string), 200, "关联表", 60);
      FDirectory = FieldParams.Add("F_Directory", typeof(string), 40, "发布目录", 40);
      // F_SQL is left out of Insert and Update, and only UpdateSQL writes it.
      FSQL = FieldParams.Add("F_SQL", typeof(object));
      FFileCatalogID = FieldParams.Add("F_FileCatalogID", typeof(int));
      // The _Full and _UnGrant queries fill this field name by aliasing the catalog table's name
      // column to it.
      FFileCatalogName = FieldParams.Add("F_FileCatalogName", typeof(string), 0, "分类", 8);
      
      TableProps.TableName = "T_XmlFile";
      TableProps.DisplayName = "数据文档";
      TableProps.GrantCode = InfoDiffusionIntf.GrantCode.XmlFile;
      TableProps.InsertEvent = "XmlFile_Insert";
      TableProps.UpdateEvent = "XmlFile_Update";
      TableProps.DeleteEvent = "XmlFile_Delete";
    }
    
    public FieldParam Order
    {
      get
      {
        return FOrder;
      }
    }
    
    public FieldParam Name
    {
      get
      {
        return FName;
      }
    }

    public FieldParam FileName
    {
      get
      {
        return FFileName;
      }
    }

    public FieldParam Table
    {
      get
      {
        return FTable;
      }
    }
    
    public FieldParam Directory
    {
      get
      {
        return FDirectory;
      }
    }
    
    public FieldParam FileCatalogID
    {
      get
      {
        return FFileCatalogID;
      }
    }
    
    public FieldParam FileCatalogName
    {
      get
      {
        return FFileCatalogName;
      }
    }
    
    public FieldParam SQL
    {
      get
      {
        return FSQL;
      }
    }

    /// <summary>
    /// Lists all XML file rows, ordered by F_Order alone. There is no catalog join, so rows come
    /// back regardless of whether their catalog exists.
    /// </summary>
    public string GetCommandText()
    {
      return " select   " + ID.FieldName +
             "\n        , " + Order.FieldName +
             "\n        , " + Name.FieldName +
             "\n        , " + Table.FieldName +
             "\n        , " + FileName.FieldName +
             "\n        , " + Directory.FieldName +
             "\n from     " + TableName + " a " +
             "\n order by " + Order.FieldName;
    }

    /// <summary>
    /// The catalog ID is concatenated as decimal text, so 3 gives "where F_FileCatalogID = 3 order
    /// by F_Order".
    /// </summary>
    public string GetCommandText(int AFileCatalogID)
    {
      return " select   " + ID.FieldName +
             "\n        , " + Order.FieldName +
             "\n        , " + Name.FieldName +
             "\n        , " + Table.FieldName +
             "\n        , " + FileName.FieldName +
             "\n        , " + Directory.FieldName +
             "\n from     " + TableName + " a " +
             "\n where " + FFileCatalogID.FieldName + " = " + AFileCatalogID +
             " order by " + Order.FieldName;
    }

		/// <summary>
		/// The comma join with the where condition drops files whose F_FileCatalogID matches no
		/// catalog row. Results group by the catalog's Order first and then the file's own Order.
		/// </summary>
		public string GetCommandText_Full()
		{
			return " select   a." + ID.FieldName +
             "\n        , a." + Order.FieldName +
             "\n        , a." + Name.FieldName +
             "\n        , a." + Table.FieldName +
             "\n        , a." + FileName.FieldName +
             "\n        , a." + Directory.FieldName +
             "\n        , b." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
             " from     " + TableName + " a " +
             "\n        , " + InfoDiffusionIntf.FileCatalog.TableName + " b " +
             " where  a." + FFileCatalogID.FieldName + " = b." + InfoDiffusionIntf.FileCatalog.ID.FieldName +
			       " order by b." + InfoDiffusionIntf.FileCatalog.Order.FieldName + 
						 "        , a." + Order.FieldName;
		}

		/// <summary>
		/// Adds a literal catalog filter to the joined query, so only that catalog's files are
		/// returned, and only if the catalog row exists.
		/// </summary>
		public string GetCommandText_Full(int AFileCatalogID)
		{
			return " select   a." + ID.FieldName +
             "\n        , a." + Order.FieldName +
             "\n        , a." + Name.FieldName +
             "\n        , a." + Table.FieldName +
             "\n        , a." + FileName.FieldName +
             "\n        , a." + Directory.FieldName +
             "\n        , b." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
             " from     " + TableName + " a " +
             "\n        , " + InfoDiffusionIntf.FileCatalog.TableName + " b " +
             " where a." + FFileCatalogID.FieldName + " = " + AFileCatalogID +
             "   and a." + FFileCatalogID.FieldName + " = b." + InfoDiffusionIntf.FileCatalog.ID.FieldName +
			       " order by b." + InfoDiffusionIntf.FileCatalog.Order.FieldName + 
						 "        , a." + Order.FieldName;
		}

		/// <summary>
		/// Returns the files in AFileCatalogID that the subscriber has no SubscriberXml row for,
		/// matched on both subscriber ID and file ID. For example, if subscriber 7 has a row for
		/// file 2, file 2 is left out for subscriber 7 but not for other subscribers.
		/// </summary>
		public string GetCommandText_UnGrant(int ASubscriberID, int AFileCatalogID)
		{
			return " select   a." + ID.FieldName +
             "\n        , a." + Order.FieldName +
             "\n        , a." + Name.FieldName +
             "\n        , a." + Table.FieldName +
             "\n        , a." + FileName.FieldName +
             "\n        , a." + Directory.FieldName +
             "\n        , b." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
             "\n from     " + TableName + " a " +
             "\n        , " + InfoDiffusionIntf.FileCatalog.TableName + " b " +
             " where a." + FFileCatalogID.FieldName + " = " + AFileCatalogID +
             "   and a." + FFileCatalogID.FieldName + " = b." + InfoDiffusionIntf.FileCatalog.ID.FieldName +
			       "\n   and not exists ( \n " +
						 "                   select x." + InfoDiffusionIntf.SubscriberXml.ID.FieldName +
						 "\n                   from " + InfoDiffusionIntf.SubscriberXml.TableName + " x " +
						 "                   where x." + InfoDiffusionIntf.SubscriberXml.SubscriberID.FieldName + " = " + ASubscriberID +
						 "\n                     and x." + InfoDiffusionIntf.SubscriberXml.XmlFileID.FieldName + " = a." + ID.FieldName +
						 "\n                   ) " +
						 "\n order by b." + InfoDiffusionIntf.FileCatalog.Order.FieldName + 
						 "\n        , a." + Order.FieldName;
		}

		/// <summary>
		/// Runs the same not exists test across every catalog, and still needs the catalog join to
		/// match.
		/// </summary>
		public string GetCommandText_UnGrant(int ASubscriberID)
		{
			return " select   a." + ID.FieldName +
             "\n        , a." + Order.FieldName +
             "\n        , a." + Name.FieldName +
             "\n        , a." + Table.FieldName +
             "\n        , a." + FileName.FieldName +
             "\n        , a." + Directory.FieldName +
             "\n        , b." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
             " from     " + TableName + " a " +
             "\n        , " + InfoDiffusionIntf.FileCatalog.TableName + " b " +
             " where  a." + FFileCatalogID.FieldName + " = b." + InfoDiffusionIntf.FileCatalog.ID.FieldName +
			       "   and not exists ( \n " +
						 "                   select x." + InfoDiffusionIntf.SubscriberXml.ID.FieldName +
						 "\n                   from " + InfoDiffusionIntf.SubscriberXml.TableName + " x " +
						 "                   where x." + InfoDiffusionIntf.SubscriberXml.SubscriberID.FieldName + " = " + ASubscriberID +
						 "\n                     and x." + InfoDiffusionIntf.SubscriberXml.XmlFileID.FieldName + " = a." + ID.FieldName +
						 "\n                   ) " +
						 "\n order by b." + InfoDiffusionIntf.FileCatalog.Order.FieldName + 
						 "        , a." + Order.FieldName;
		}

    public int Insert(WSConnection Connection, int AOrder, string AName, string ATable, string AFileName, string ADirectory, int AFileCatalogID)
    {
      // The six values go in the parameter order of this method, with no key. The base Insert
      // returns the new key as an int.
      return Insert(Connection, new object[] {AOrder, AName, ATable, AFileName, ADirectory, AFileCatalogID});
    }

    public void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, string ATable, string AFileName, string ADirectory, int AFileCatalogID)
    {
      // The key comes first, then the same six values as Insert, so the array has seven entries
      // and F_SQL is not included.
      Update(Connection, new object[] { KeyValue, AOrder, AName, ATable, AFileName, ADirectory, AFileCatalogID });
    }

    public void UpdateSQL(WSConnection Connection, object KeyValue, object ASQL)
    {
			// Writes only F_SQL for one key, through the XmlFile_SQL event name and this table's
			// GrantCode.
			Execute(Connection, "XmlFile_SQL", GrantCode, new object[] { KeyValue, ASQL });
    }
  }
}
