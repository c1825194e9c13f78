/*
 * Describes one table of image-document records for the data layer and builds the SQL text and
 * parameter arrays used to read and change it. DoCreate registers each column descriptor and the
 * table settings, and the read-only properties hand those descriptors out. The GetCommandText
 * methods join column names from these descriptors into select statements, sometimes joined with
 * the file-catalogue table or filtered by catalogue or subscriber. Insert, Update and UpdateSQL
 * take typed arguments, pack them into object arrays in a fixed order and pass them to the
 * inherited Insert, Update and Execute calls.
 */
using System;
using Synelix.Database;

namespace Synelix.InfoDiffusion.Database
{
    /// <summary>
    /// JPEG文档结构声明类
    /// </summary>
    public class JpegFileIntf : TableIntf, IJpegFile
    {
        #region 私有属性

        /// <summary>
        /// Only DoCreate assigns these descriptors, so every property below returns null until
        /// DoCreate has run.
        /// </summary>
        private FieldParam FOrder;
        private FieldParam FName;
        private FieldParam FTable;
        private FieldParam FKeyField;
        private FieldParam FFileField;
        private FieldParam FImageField;
        private FieldParam FNameField;
        private FieldParam FDirectory;
        private FieldParam FFileCatalogID;
        private FieldParam FFileCatalogName;
        /// <summary>
        /// None of the select commands below return this column; UpdateSQL is the only method here
        /// that writes it.
        /// </summary>
        private FieldParam FSQL;

        #endregion 私有属性

        #region 重载方法

        protected override void DoCreate()
        {
            // The base setup goes first; the ID descriptor that every query below selects is not
            // declared in this class, so it is inherited.
            base.DoCreate();

            // Insert and Update below pass their values by position to the fields that the
            // JpegFile_Insert and JpegFile_Update handlers name (Order through Directory, then
            // FileCatalogID), not in the order of these Add calls.
            FOrder = FieldParams.Add("F_Order", typeof(int), 0, "次序", 4);
            FName = FieldParams.Add("F_Name", typeof(string), 400, "名称", 60);
            FTable = FieldParams.Add("F_Table", typeof(string), 200, "源表", 60);
            FKeyField = FieldParams.Add("F_KeyField", typeof(string), 40, "标识列", 40);
            FFileField = FieldParams.Add("F_FileField", typeof(string), 40, "文件列", 40);
            FImageField = FieldParams.Add("F_ImageField", typeof(string), 40, "图像列", 40);
            FNameField = FieldParams.Add("F_NameField", typeof(string), 40, "名称列", 40);
            FDirectory = FieldParams.Add("F_Directory", typeof(string), 40, "发布位置", 40);
            FSQL = FieldParams.Add("F_SQL", typeof(object));

            FFileCatalogID = FieldParams.Add("F_FileCatalogID", typeof(int));
            // The queries never read this from the image table; the _Full and _UnGrant commands
            // fill it by aliasing the catalogue's name column to this field name.
            FFileCatalogName = FieldParams.Add("F_FileCatalogName", typeof(string), 0, "分类", 8);

            TableProps.TableName = "T_JpegFile";
            TableProps.DisplayName = "图像文档";
            TableProps.GrantCode = InfoDiffusionIntf.GrantCode.JpegFile;
            TableProps.InsertEvent = "JpegFile_Insert";
            TableProps.UpdateEvent = "JpegFile_Update";
            TableProps.DeleteEvent = "JpegFile_Delete";

        }

        #endregion 重载方法

        #region 对外属性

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

        public FieldParam ImageField
        {
            get
            {
                return FImageField;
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

        #endregion 对外属性

        #region 检索命令

        /// <summary>
        /// 返回检索全部记录的命令
        /// </summary>
        /// <returns>检索命令</returns>
        public string GetCommandText()
        {
            // The column names are unqualified and there is no join or filter, so every image
            // document is returned, sorted only by F_Order, and no catalogue name is included.
            return
                " select   " + ID.FieldName +
                "\n        , " + Order.FieldName +
                "\n        , " + Name.FieldName +
                "\n        , " + Table.FieldName +
                "\n        , " + KeyField.FieldName +
                "\n        , " + FileField.FieldName +
                "\n        , " + ImageField.FieldName +
                "\n        , " + NameField.FieldName +
                "\n        , " + Directory.FieldName +
                "\n from     " + TableName + " a " +
                "\n order by " + Order.FieldName;
        }

        public string GetCommandText(int AFileCatalogID)
        {
            // The integer goes straight into the text; for AFileCatalogID = 3 the tail reads
            // "where F_FileCatalogID = 3 order by F_Order", using this table's own field names.
            String strSQL = " select   " + ID.FieldName +
                "\n        , " + Order.FieldName +
                "\n        , " + Name.FieldName +
                "\n        , " + Table.FieldName +
                "\n        , " + KeyField.FieldName +
                "\n        , " + FileField.FieldName +
                "\n        , " + ImageField.FieldName +
                "\n        , " + NameField.FieldName +
                "\n        , " + Directory.FieldName +
                "\n from     " + TableName + " a " + 
                "\n where " + FFileCatalogID.FieldName + " = " + AFileCatalogID +
                " order by " + Order.FieldName;

            return strSQL;
        }

        public string GetCommandText_Full()
        {
            // The comma join with a where condition is an inner join, so an image row whose
            // catalogue ID has no matching catalogue row is left out. Rows are grouped by the
            // catalogue's order and then by each document's own order.
            return
                " select   a." + ID.FieldName +
                "\n        , a." + Order.FieldName +
                "\n        , a." + Name.FieldName +
                "\n        , a." + Table.FieldName +
                "\n        , a." + KeyField.FieldName +
                "\n        , a." + FileField.FieldName +
                "\n        , a." + ImageField.FieldName +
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
        /// 返回指定目录检索文档的命令
        /// </summary>
        /// <returns>检索命令</returns>
        public string GetCommandText_Full(int AFileCatalogID)
        {
            // Like the unfiltered _Full command, but with the catalogue condition added. For
            // AFileCatalogID = 3 only rows with F_FileCatalogID = 3 remain, and all of them then
            // share one catalogue order, so in practice F_Order sets the sequence.
            return
                " select   a." + ID.FieldName +
                "\n        , a." + Order.FieldName +
                "\n        , a." + Name.FieldName +
                "\n        , a." + Table.FieldName +
                "\n        , a." + KeyField.FieldName +
                "\n        , a." + FileField.FieldName +
                "\n        , a." + ImageField.FieldName +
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
        /// 返回检索用户尚未赋权文档的命令
        /// </summary>
        public string GetCommandText_UnGrant(int ASubscriberID)
        {
            // The not exists subquery drops every document that already has a subscriber-image row
            // for this subscriber. For example, if subscriber 7 has a row linking it to document
            // 12, then document 12 is missing from the result for ASubscriberID = 7 but can still
            // appear for other subscribers.
            return
                " select   a." + ID.FieldName +
                "\n        , a." + Order.FieldName +
                "\n        , a." + Name.FieldName +
                "\n        , a." + Table.FieldName +
                "\n        , a." + KeyField.FieldName +
                "\n        , a." + FileField.FieldName +
                "\n        , a." + ImageField.FieldName +
                "\n        , a." + NameField.FieldName +
                "\n        , a." + Directory.FieldName +
                "\n        , b." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
                " from     " + TableName + " a " +
                "\n        , " + InfoDiffusionIntf.FileCatalog.TableName + " b " +
                " where  a." + FFileCatalogID.FieldName + " = b." + InfoDiffusionIntf.FileCatalog.ID.FieldName +
                "   and not exists ( " +
                        "\n                   select x." + InfoDiffusionIntf.SubscriberJpeg.ID.FieldName +
                        "\n                   from " + InfoDiffusionIntf.SubscriberJpeg.TableName + " x" +
                        "                    where x." + InfoDiffusionIntf.SubscriberJpeg.SubscriberID.FieldName + " = " + ASubscriberID +
                        "\n                     and x." + InfoDiffusionIntf.SubscriberJpeg.JpegFileID.FieldName + " = a." + ID.FieldName +
                        "\n                   ) \n" +
                " order by b." + InfoDiffusionIntf.FileCatalog.Order.FieldName +
                "        , a." + Order.FieldName;        
        }

        /// <summary>
        /// 返回检索用户尚未赋权文档的命令
        /// </summary>
        public string GetCommandText_UnGrant(int ASubscriberID, int AFileCatalogID)
        {
            // This combines the catalogue filter of GetCommandText_Full(int) with the subscriber
            // exclusion of GetCommandText_UnGrant(int). A row must be in catalogue AFileCatalogID,
            // have a matching catalogue row and have no subscriber-image link for ASubscriberID.
            return
                " select   a." + ID.FieldName +
                "\n        , a." + Order.FieldName +
                "\n        , a." + Name.FieldName +
                "\n        , a." + Table.FieldName +
                "\n        , a." + KeyField.FieldName +
                "\n        , a." + FileField.FieldName +
                "\n        , a." + ImageField.FieldName +
                "\n        , a." + NameField.FieldName +
                "\n        , a." + Directory.FieldName +
                "\n        , b." + InfoDiffusionIntf.FileCatalog.Name.FieldName + " as " + FileCatalogName.FieldName +
                " from     " + TableName + " a " +
                "\n        , " + InfoDiffusionIntf.FileCatalog.TableName + " b " +
                " where a." + FFileCatalogID.FieldName + " = " + AFileCatalogID +
                "   and a." + FFileCatalogID.FieldName + " = b." + InfoDiffusionIntf.FileCatalog.ID.FieldName +
                "   and not exists ( " +
                        "\n                   select x." + InfoDiffusionIntf.SubscriberJpeg.ID.FieldName +
                        "\n                   from " + InfoDiffusionIntf.SubscriberJpeg.TableName + " x" +
                        "                    where x." + InfoDiffusionIntf.SubscriberJpeg.SubscriberID.FieldName + " = " + ASubscriberID +
                        "\n                     and x." + InfoDiffusionIntf.SubscriberJpeg.JpegFileID.FieldName + " = a." + ID.FieldName +
                        "\n                   ) \n" +
                " order by b." + InfoDiffusionIntf.FileCatalog.Order.FieldName +
                "        , a." + Order.FieldName;                        
        }
        #endregion 检索命令

        #region 操作方法

        /// <summary>
        /// 插入指定的表记录
        /// </summary>
        /// <param name="Connection">数据连接</param>
        /// <param name="AOrder">次序</param>
        /// <param name="AName">名称</param>
        /// <param name="ATable">源表</param>
        /// <param name="AKeyField">标识列</param>
        /// <param name="AFileField">文件列</param>
        /// <param name="AImageField">图像列</param>
        /// <param name="ANameField">名称列</param>
        /// <param name="ADirectory">发布位置</param>
        /// <returns>标识值。如果是-1，则出错</returns>
        public int Insert(WSConnection Connection, int AOrder, string AName, string ATable, string AKeyField, string AFileField, string AImageField, string ANameField, string ADirectory, int AFileCatalogID)
        {
            // Values go in the order of JpegFile_Insert's field list, after the ID and with the
            // catalogue ID last. The base call returns the new ID, or -1 on failure.
            return Insert(Connection, new object[] { AOrder, AName, ATable, AKeyField, AFileField, AImageField, ANameField, ADirectory, AFileCatalogID });
        }

        /// <summary>
        /// 更新指定的表记录
        /// </summary>
        /// <param name="Connection">数据连接</param>
        /// <param name="KeyValue">标识值</param>
        /// <param name="AOrder">次序</param>
        /// <param name="AName">名称</param>
        /// <param name="ATable">源表</param>
        /// <param name="AKeyField">标识列</param>
        /// <param name="AFileField">文件列</param>
        /// <param name="AImageField">图像列</param>
        /// <param name="ANameField">名称列</param>
        /// <param name="ADirectory">发布位置</param>
        public void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, string ATable, string AKeyField, string AFileField, string AImageField, string ANameField, string ADirectory, int AFileCatalogID)
        {
            // The key value comes first, followed by the same nine values in the same order that
            // Insert sends.
            Update(Connection, new object[] { KeyValue, AOrder, AName, ATable, AKeyField, AFileField, AImageField, ANameField, ADirectory, AFileCatalogID });
        }

        public void UpdateSQL(WSConnection Connect, object KeyValue, object ASQL)
        {
            // The query column is written through its own JpegFile_SQL handler rather than through
            // Update. The array holds only the key and the new value, so none of the other columns
            // are touched.
            Execute(Connect, "JpegFile_SQL", GrantCode, new object[] { KeyValue, ASQL });
        }

        #endregion 操作方法
    }
}
