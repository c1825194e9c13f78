/*
 * Exports a DataTable to XML and reads XML back in for import. On export, DoStartExport creates a
 * document rooted at DataTableName, and DoExportRow appends one "Row" element per DataRow with
 * each column stored as an attribute. DoFinishedExport then writes the document to FileName or to
 * a new MemoryStream, depending on FilterMode, and drops it. On import, DoStartImport loads
 * FileName, and DoInnerImport hands each child of the root to DoImportRow until Break is set.
 */
using System;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using System.IO;
namespace Synelix.Enterprise.Filter
{
    public class DataTableXMLFilter : DataTableFilter
    {
        /// <summary>
        /// Exists only between the start and finish of an export, or after an import load; XMLDoc
        /// returns null after DoFinishedExport.
        /// </summary>
        private XmlDocument FXMLDoc;
        private string FDataTableName;
        protected override string GetFileFilter()
        {
            return "XML文档(*.xml)|*.xml";
        }
        protected override string GetDefaultExt()
        {
            return "xml";
        }
        protected override void DoExportRow(DataRow row, int Index)
        {
            XmlElement elem = FXMLDoc.CreateElement("Row");
            FXMLDoc.DocumentElement.AppendChild(elem);
            for (int i = 0; i < row.Table.Columns.Count; i++)
            {
                object value = row[i];
                string s = "";
                // Null and DBNull become empty strings, byte arrays become Base64, and all other
                // values use ToString, so numbers and dates follow the current culture.
                if ((value == null) || object.ReferenceEquals(value, DBNull.Value))
                {
                    s = "";
                }
                else if (value is byte[])
                {
                    s = ConvertTool.ToBase64String((byte[])value);
                }
                else
                {
                    s = value.ToString();
                }
                // The column name is used as the attribute name, so a name that is not a valid XML
                // name, such as one with a space, makes SetAttribute throw.
                elem.SetAttribute(row.Table.Columns[i].ColumnName, s);
            }
        }
        protected override DataTableExportForm GetDataTableExportForm()
        {
            return new DataTableExportXMLForm();
        }
        protected override DataTableImportForm GetDataTableImportForm()
        {
            return new DataTableImportXMLForm();
        }
        protected override int GetImportCount()
        {
            // Counts the same root children that DoInnerImport walks, so progress totals match the
            // loop.
            return FXMLDoc.DocumentElement.ChildNodes.Count;
        }
        protected override int GetExportCount()
        {
            return DataTable.Rows.Count;
        }
        protected override void DoStartExport()
        {
            FXMLDoc = XmlUtils.CreateXMLDocument(FDataTableName);
        }
        protected override void DoStartImport()
        {
            FXMLDoc = new XmlDocument();
            FXMLDoc.Load(FileName);
        }
        protected override void DoFinishedExport()
        {
            if (FilterMode == Synelix.Enterprise.Filter.FilterMode.Mode.File)
            {
                FXMLDoc.Save(FileName);
            }
            else if (FilterMode == Synelix.Enterprise.Filter.FilterMode.Mode.Stream)
            {
                // A new stream is created for each export; after Save its position is at the end,
                // so readers must rewind it first.
                base.Stream = new MemoryStream();
                FXMLDoc.Save(base.Stream);
            }
            FXMLDoc = null;
        }
        protected override void DoInnerImport()
        {
            for (int Index = 0; Index < FXMLDoc.DocumentElement.ChildNodes.Count; Index++)
            {
                // Break is checked before each node, so rows already imported stay. DoEvents lets
                // clicks such as Stop be handled between rows.
                if (Break) { return; }
                Application.DoEvents();
                DoImportRow(FXMLDoc.DocumentElement.ChildNodes[Index], Index);
            }
        }
        public XmlDocument XMLDoc
        {
            get
            {
                return FXMLDoc;
            }
        }
        public string DataTableName
        {
            get
            {
                return FDataTableName;
            }
            set
            {
                FDataTableName = value;
            }
        }
    }
}
