/*
 * Describes the file catalog table for the database layer. DoCreate registers four columns and
 * sets the table's name, display label, grant code and insert, update and delete event names, and
 * the read-only properties hand out those column descriptors. GetCommandText builds a select over
 * the same columns, and Insert and Update wrap field values in object arrays for the inherited
 * overloads.
 */
using System;
using System.Data.Common;
using Synelix.Database;

namespace Synelix.InfoDiffusion.Database
{
    public class FileCatalogIntf : TableIntf, IFileCatalog
    {
        private FieldParam FOrder;
        private FieldParam FName;
        private FieldParam FDirectory;
        private FieldParam FParams;

        /// <summary>
        /// Each FieldParams.Add result is kept in a field so the properties and GetCommandText can
        /// read its FieldName; the ID field used in the query is not declared here but inherited.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            FOrder = FieldParams.Add("F_Order", typeof(Int32), 0, "次序", 4);
            FName = FieldParams.Add("F_Name", typeof(String), 0, "名称", 60);
            FDirectory = FieldParams.Add("F_Directory", typeof(String), 0, "发布位置", 40);
            FParams = FieldParams.Add("F_Params", typeof(String), 0, "参数", 200);

            TableProps.TableName = "T_FileCatalog";
            TableProps.DisplayName = "订阅文档";
            TableProps.GrantCode = InfoDiffusionIntf.GrantCode.FileCatalog;
            TableProps.InsertEvent = "FileCatalog_Insert";
            TableProps.UpdateEvent = "FileCatalog_Update";
            TableProps.DeleteEvent = "FileCatalog_Delete";
        }

        public FieldParam Order
        {
            get { return FOrder; }
        }

        public FieldParam Name
        {
            get { return FName; }
        }

        public FieldParam Directory
        {
            get { return FDirectory; }
        }

        public FieldParam Params
        {
            get { return FParams; }
        }

        /// <summary>
        /// Lists ID, order, name, directory and params from the table under alias a, sorted by the
        /// order column; the \n separators only break the SQL text into lines.
        /// </summary>
        public String GetCommandText()
        {
            return " select   " + ID.FieldName + "\n" +
                   "        , " + Order.FieldName + "\n" +
                   "        , " + Name.FieldName + "\n" +
                   "        , " + Directory.FieldName + "\n" +
                   "        , " + Params.FieldName + "\n" +
                   " from     " + TableName +
                   " a \n" +
                   " order by " + Order.FieldName;
        }

        /// <summary>
        /// Values go in the same order the columns are added in DoCreate, without the ID.
        /// </summary>
        public Int32 Insert(WSConnection Connection, Int32 AOrder, String AName, String ADirectory, String AParams)
        {
            return Insert(Connection, new object[] { AOrder, AName, ADirectory, AParams });
        }

        /// <summary>
        /// Same value order as Insert, with KeyValue placed first.
        /// </summary>
        public void Update(WSConnection Connection, object KeyValue, int AOrder, string AName, string ADirectory, string AParams)
        {
            Update(Connection, new object[] { KeyValue, AOrder, AName, ADirectory, AParams });
        }
    }
}
