/*
 * Describes the T_ReportFile table to the TableIntf base class and builds the SQL text used to
 * list its rows. DoCreate registers the column parameters, the table name, the grant code and the
 * insert, update and delete event names. The properties expose those parameters, and the
 * GetCommandText methods join their field names into select statements. Some of these statements
 * join the file catalog table, and some keep only the reports a given subscriber has no
 * SubscriberReport row for. Insert, Update and UpdateSQL pack their arguments into positional
 * arrays for the base class's Insert, Update and Execute.
 */
namespace Synelix.InfoDiffusion.Database
{
  using Synelix.Database;

  public class ReportFileIntf : Synelix.Database.TableIntf, IReportFile
  {
    /// <summary>
    /// These fields hold the FieldParam objects that FieldParams.Add returns in DoCreate. They stay
    /// null until DoCreate has run, so the properties and query builders below depend on DoCreate
    /// having run first.
    /// </summary>
    private FieldParam FOrder;
    private FieldParam FName;
    private FieldParam FTable;
    private FieldParam FKeyField;
    private FieldParam FFileField;
    private FieldParam FReportField;
    private FieldParam FNameField;
    private FieldParam FDirectory;
    private FieldParam FFileCatalogID;
    private FieldParam FFileCatalogName;
    private FieldParam FSQL;
    
    protected override void DoCreate()
    {
      base.DoCreate();
      // The declaration order here sets the layout of FieldParams. Insert and Update below pass
      // their values by position to the fields that the ReportFile_Insert and ReportFile_Update
      // handlers name (Order through Directory, then FileCatalogID), not in this order.
      FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
      FName = FieldParams.Add("F_Name", typeof(string), 400, "名称", 60);
      FTable = FieldParams.Add("F_Table", typeof(string), 200, "源表", 60);
      FKeyField = FieldParams.Add("F_KeyField", typeof(string), 40, "标识列", 40);
      FFileField = FieldParams.Add("F_FileField", typeof(string), 40, "文件列", 40);
      FReportField = FieldParams.Add("F_ReportField", typeof(string), 40, "报表列", 40);
      FNameField = FieldParams.Add("F_NameField", typeof(string), 40, "名称列", 40);
      FDirectory = FieldParams.Add("F_Directory", typeof(string), 40, "发布位置", 40);
      // F_SQL gets a type but no size or caption. Insert and Update leave it out, so only
      // UpdateSQL writes it.
      FSQL = FieldParams.Add("F_SQL", typeof(object));
      FFileCatalogID = FieldParams.Add("F_FileCatalogID", typeof(int));
      // Its values do not come from T_ReportFile's own columns in these queries. The _Full and
      // _UnGrant builders alias the catalog table's name column to this field name.
      FFileCatalogName = FieldParams.Add("F_FileCatalogName", typeof(string), 0, "分类", 8);
      
      TableProps.TableName = "T_ReportFile";
      TableProps.DisplayName = "报表文档";
      TableProps.GrantCode = InfoDiffusionIntf.GrantCode.ReportFile;
      TableProps.InsertEvent = "ReportFile_Insert";
      TableProps.UpdateEvent = "ReportFile_Update";
      TableProps.DeleteEvent = "ReportFile_Delete";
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

    public FieldParam Table
    {
      get
      {
        return FTable;
      }
    }
    
    public FieldParam KeyField
    {
      get
      {
        return FKeyField;
      }
    }
    
    public FieldParam FileField
    {
      get
      {
        return FFileField;
      }
    }
    
    public FieldParam ReportField
    {
      get
      {
        return FReportField;
      }
    }
    
    public FieldParam NameField
    {
      get
      {
        return FNameField;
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
    /// Lists all report rows, ordered by F_Order alone. There is no catalog join, so a row is
    /// returned whether or not its F_FileCatalogID matches a catalog. F_SQL and F_FileCatalogID are
    /// not selected.
    /// </summary>
    public string GetCommandText()
    {
      return " select   " + ID.FieldName +
             "\n        , " + Order.FieldName +
             "\n        , " + Name.FieldName +
             "\n        , " + Table.FieldName +
             "\n        , " + KeyField.FieldName +
             "\n        , " + FileField.FieldName +
             "\n        , " + ReportField.FieldName +
             "\n        , " + NameField.FieldName +
             "\n        , " + Directory.FieldName +
             "\n from     " + TableName + " a " +
             "\n order by " + Order.FieldName;
    }

    /// <summary>
    /// Uses the same column list, restricted to one catalog. The int is concatenated as decimal
    /// text, so 12 gives "where F_FileCatalogID = 12 order by F_Order". The order by piece begins
    /// with a space, which keeps it apart from the number.
    /// </summary>
    public string GetCommandText(int AFileCatalogID)
    {
      return " select   " + ID.FieldName +
             "\n        , " + Order.FieldName +
             "\n        , " + Name.FieldName +
             "\n        , " + Table.FieldName +
             "\n        , " + KeyField.FieldName +
             "\n        , " + FileField.FieldName +
             "\n        , " + ReportField.FieldName +
             "\n        , " + NameField.FieldName +
             "\n        , " + Directory.FieldName +
             "\n from     " + TableName + " a " +
             "\n where " + FFileCatalogID.FieldName + " = " + AFileCatalogID +
             " order by " + Order.FieldName;
    }

		/// <summary>
		/// The comma join plus the where condition acts as an inner join, so a report whose
		/// F_FileCatalogID matches no catalog ID is dropped. Rows sort by the catalog's Order first
		/// and then the report's Order. For example, reports in a catalog with Order 0 come before
		/// those in a catalog with Order 1, whatever their own Order values.
		/// </summary>
		public string GetCommandText_Full()
		{
			return " select   a." + ID.FieldName +
             "\n        , a." + Order.FieldName +
             "\n        , a." + Name.FieldName +
             "\n        , a." + Table.FieldName +
             "\n        , a." + KeyField.FieldName +
             "\n        , a." + FileField.FieldName +
             "\n        , a." + ReportField.FieldName +
             "\n        , a." + NameField.FieldName +
						 "\n        , a." + Directory.FieldName +
						 "\n        , b." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
             " from     " + TableName + " a " +
             "\n        , " + InfoDiffusionIntf.FileCatalog.TableName + " b " +
             " where  a." + FFileCatalogID.FieldName + " = b." + InfoDiffusionIntf.FileCatalog.ID.FieldName +
             " order by b." + InfoDiffusionIntf.FileCatalog.Order.FieldName + 
						 "        , a." + Order.FieldName;
		}

		/// <summary>
		/// Adds a literal catalog filter to the _Full query. With AFileCatalogID 5, only reports of
		/// catalog 5 come back, and the join still needs a catalog row with ID 5 to exist.
		/// </summary>
		public string GetCommandText_Full(int AFileCatalogID)
		{
			return " select   a." + ID.FieldName +
             "\n        , a." + Order.FieldName +
             "\n        , a." + Name.FieldName +
             "\n        , a." + Table.FieldName +
             "\n        , a." + KeyField.FieldName +
             "\n        , a." + FileField.FieldName +
             "\n        , a." + ReportField.FieldName +
             "\n        , a." + NameField.FieldName +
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
		/// Returns the reports the subscriber has no SubscriberReport row for, matched by both
		/// subscriber ID and report ID. For example, if subscriber 7 has rows for reports 3 and 4,
		/// every joined report except 3 and 4 is listed. Rows that belong to other subscribers do
		/// not change the result.
		/// </summary>
		public string GetCommandText_UnGrant(int ASubscriberID)
		{
			return " select   a." + ID.FieldName +
             "\n        , a." + Order.FieldName +
             "\n        , a." + Name.FieldName +
             "\n        , a." + Table.FieldName +
             "\n        , a." + KeyField.FieldName +
             "\n        , a." + FileField.FieldName +
             "\n        , a." + ReportField.FieldName +
             "\n        , a." + NameField.FieldName +
						 "\n        , a." + Directory.FieldName +
						 "\n        , b." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
             " from     " + TableName + " a " +
             "\n        , " + InfoDiffusionIntf.FileCatalog.TableName + " b " +
             " where  a." + FFileCatalogID.FieldName + " = b." + InfoDiffusionIntf.FileCatalog.ID.FieldName +
             "   and not exists ( \n " +
						 "                   select x." + InfoDiffusionIntf.SubscriberReport.ID.FieldName +
						 "\n                   from " + InfoDiffusionIntf.SubscriberReport.TableName + " x " +
						 "                   where x." + InfoDiffusionIntf.SubscriberReport.SubscriberID.FieldName + " = " + ASubscriberID +
						 "\n                     and x." + InfoDiffusionIntf.SubscriberReport.ReportFileID.FieldName + " = a." + ID.FieldName +
						 "\n                   ) " +
             "\n order by b." + InfoDiffusionIntf.FileCatalog.Order.FieldName + 
						 "        , a." + Order.FieldName;
		}

		/// <summary>
		/// Applies the catalog filter from GetCommandText_Full(int) and the subscriber not exists
		/// test from GetCommandText_UnGrant(int) together. A report must be in AFileCatalogID and
		/// lack a SubscriberReport row for ASubscriberID.
		/// </summary>
		public string GetCommandText_UnGrant(int ASubscriberID, int AFileCatalogID)
		{
			return " select   a." + ID.FieldName +
             "\n        , a." + Order.FieldName +
             "\n        , a." + Name.FieldName +
             "\n        , a." + Table.FieldName +
             "\n        , a." + KeyField.FieldName +
             "\n        , a." + FileField.FieldName +
             "\n        , a." + ReportField.FieldName +
             "\n        , a." + NameField.FieldName +
						 "\n        , a." + Directory.FieldName +
						 "\n        , b." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
             " from     " + TableName + " a " +
             "\n        , " + InfoDiffusionIntf.FileCatalog.TableName + " b " +
             " where a." + FFileCatalogID.FieldName + " = " + AFileCatalogID +
             "   and a." + FFileCatalogID.FieldName + " = b." + InfoDiffusionIntf.FileCatalog.ID.FieldName +
             "   and not exists ( \n " +
						 "                   select x." + InfoDiffusionIntf.SubscriberReport.ID.FieldName +
						 "\n                   from " + InfoDiffusionIntf.SubscriberReport.TableName + " x " +
						 "                   where x." + InfoDiffusionIntf.SubscriberReport.SubscriberID.FieldName + " = " + ASubscriberID +
						 "\n                     and x." + InfoDiffusionIntf.SubscriberReport.ReportFileID.FieldName + " = a." + ID.FieldName +
						 "\n                   ) " +
             "\n order by b." + InfoDiffusionIntf.FileCatalog.Order.FieldName + 
						 "        , a." + Order.FieldName;
		}

    /// <summary>
    /// The values go in the order of ReportFile_Insert's field list, without ID and F_SQL. The new
    /// key comes back as an int from the base Insert.
    /// </summary>
    public int Insert(WSConnection Connection, int AOrder, string AName, string ATable, string AKeyField, string AFileField, string AReportField, 
      string ANameField, string ADirectory, int AFileCatalogID)
    {
      // The array has nine entries in the parameter order of this method. A new column needs its
      // value placed at the matching position here.
      return Insert(Connection, new object[] {AOrder, AName, ATable, AKeyField, AFileField, AReportField, ANameField, ADirectory, AFileCatalogID});
    }

    /// <summary>
    /// The key goes first, followed by the same nine values in the same order as Insert, so the
    /// array has ten entries. F_SQL is not among them and is left to UpdateSQL.
    /// </summary>
    public void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, string ATable, string AKeyField, string AFileField, string AReportField,
      string ANameField, string ADirectory, int AFileCatalogID)
    {
      Update(Connection, new object[] { KeyValue, AOrder, AName, ATable, AKeyField, AFileField, AReportField, ANameField, ADirectory, AFileCatalogID });
    }

    public void UpdateSQL(WSConnection Connection, object KeyValue, object ASQL)
    {
			// Sends only the key and the SQL value, under the ReportFile_SQL event name and this
			// table's GrantCode. It is a separate call from the ReportFile_Update event.
			Execute(Connection, "ReportFile_SQL", GrantCode, new object[] { KeyValue, ASQL });
    }
  }
}
