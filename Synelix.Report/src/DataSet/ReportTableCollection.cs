/*
 * Keeps the ordered list of report tables that belong to one report data set, stored in an untyped
 * ArrayList. Tables are found by position or by name, and name comparisons upper-case both sides,
 * so names that differ only in letter case collide. The named Add overloads refuse a duplicate
 * name with a message box and return null, while the parameterless Add creates a blank table for
 * LoadFromXmlNode to fill. Column lookups go through a table's Source data table. Saving writes
 * one Table child per item in list order, and loading rebuilds the list from those children.
 */
using System;
using System.Collections.Generic;
using Synelix.Report.DataSet;
using System.Data;
using System.Xml;
using System.Windows.Forms;

namespace Synelix.Report.DataSet
{
    public class ReportTableCollection : ReportElement
    {
        private System.Collections.ArrayList FInnerList;

        private ReportDataSet FReportDataSet;
        public ReportTableCollection(ReportDataSet dataset)
        {
            FReportDataSet = dataset;
            FInnerList = new System.Collections.ArrayList();
        }

        public void CopyTo(Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }

        public void CopyTo(Array array)
        {
            FInnerList.CopyTo(array);
        }

        public void CopyTo(int index, Array array, int arrayindex, int count)
        {
            FInnerList.CopyTo(index, array, arrayindex, count);
        }

        public void Clear()
        {
            if (!object.ReferenceEquals(FInnerList, null))
            {
                // Removes from the end through Remove, so each table's Collection link is set to
                // null before the list is emptied.
                while (this.Count > 0)
                {
                    this.Remove(this[this.Count - 1]);
                }
                FInnerList.Clear();
            }
        }

        /// <summary>
        /// Removes by position without touching the table's Collection; an index outside the list
        /// makes the ArrayList indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public void Delete(int index)
        {
            if (!object.ReferenceEquals(FInnerList, null))
                FInnerList.Remove(FInnerList[index]);
        }

        /// <summary>
        /// Detaches the given table from this collection by setting its Collection to null after
        /// taking it out of the list.
        /// </summary>
        public void Remove(ReportTable index)
        {
            if (!object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Remove(index);
                index.Collection = null;
            }
        }

        /// <summary>
        /// When a table with the same name already exists, ignoring case, shows a message box and
        /// returns null; otherwise appends the new table and returns it.
        /// </summary>
        public ReportTable Add(String tablename, String sort, String filter, String sourcename)
        {
            if (this.IndexOfTableName(tablename) != -1)
            {
               MessageBox.Show(String.Format("数据表[{0}]已经存在!", tablename), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            ReportTable item = new ReportTable(this, tablename, sort, filter, sourcename);
            FInnerList.Add(item);
            return item;
        }

        /// <summary>
        /// Uses the same duplicate-name check as the four-argument overload, with sort and filter
        /// left to the two-argument ReportTable constructor.
        /// </summary>
        public ReportTable Add(String tablename, String sourceName)
        {
            if (this.IndexOfTableName(tablename) != -1)
            {
                MessageBox.Show(String.Format("数据表[{0}]已经存在!", tablename), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            ReportTable item = new ReportTable(this, tablename, sourceName);
            FInnerList.Add(item);
            return item;
        }

        /// <summary>
        /// Appends a blank table with no name check; LoadFromXmlNode calls this and then lets the
        /// table read its own settings.
        /// </summary>
        public ReportTable Add()
        {
            ReportTable item = new ReportTable(this);
            FInnerList.Add(item);
            return item;
        }

        public int IndexOf(ReportTable value)
        {
            return FInnerList.IndexOf(value);
        }

        /// <summary>
        /// Searches linearly and upper-cases both names, so "orders" matches "ORDERS". Returns -1
        /// when no name matches, and a null name throws NullReferenceException on ToUpper.
        /// </summary>
        public int IndexOfTableName(String name)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].TableName.ToUpper() == name.ToUpper())
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Uses the same comparison as IndexOfTableName but returns the first matching table, or
        /// null.
        /// </summary>
        public ReportTable ItemOfTableName(String name)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].TableName.ToUpper() == name.ToUpper())
                {
                    return this[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns -1 when the table is unknown, has no Source, or its source data table has no
        /// column by that name.
        /// </summary>
        public int IndexOfColumn(String tablename, String columnname)
        {
            ReportTable table = this.ItemOfTableName(tablename);
            if (!object.ReferenceEquals(table, null))
            {
                if (!object.ReferenceEquals(table.Source, null))
                {
                    return table.Source.Table.Columns.IndexOf(columnname);
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the DataColumn only when the table, its Source and the column all exist;
        /// otherwise returns null.
        /// </summary>
        public DataColumn ItemOfColumn(String tablename, String columnname)
        {
            ReportTable table = this.ItemOfTableName(tablename);
            if (!object.ReferenceEquals(table, null))
            {
                if (!object.ReferenceEquals(table.Source, null))
                {
                    int index = table.Source.Table.Columns.IndexOf(columnname);
                    if (index >= 0)
                    {
                        return table.Source.Table.Columns[index];
                    }
                }
            }
            return null;
        }


        public int Count
        {
            get
            {
                if (object.ReferenceEquals(FInnerList, null))
                {
                    return 0;
                }
                return FInnerList.Count;
            }
        }

        /// <summary>
        /// Indexes out of range return null instead of throwing.
        /// </summary>
        public ReportTable this[int index]
        {
            get
            {
                if (object.ReferenceEquals(FInnerList, null))
                {
                    return null;
                }
                if ((index >= 0) && (index < FInnerList.Count))
                {
                    return (ReportTable)(FInnerList[index]);
                }
                return null;
            }
        }

        public ReportTable this[String name]
        {
            get
            {
                if (object.ReferenceEquals(FInnerList, null))
                {
                    return null;
                }
                return ItemOfTableName(name);
            }
        }

        public ReportDataSet ReportDataSet
        {
            get
            {
                return FReportDataSet;
            }
        }

        /// <summary>
        /// Each entry is the TableName, or "TableName|DisplayName" when the source has a non-empty
        /// display name; for example, T1 with display Sales gives "T1|Sales". An empty collection
        /// returns null, not an empty array.
        /// </summary>
        public String[] GetTableNameList()
        {
            if (this.Count > 0)
            {
                String[] result = new String[this.Count];
                for (int i = 0; i < this.Count; i++)
                {
                    if (!object.ReferenceEquals(this[i].Source, null) && this[i].Source.DisplayName.Length > 0)
                    {
                        result[i] = this[i].TableName + "|" + this[i].Source.DisplayName;
                    }
                    else
                    {
                        result[i] = this[i].TableName;
                    }
                }
                return result;
            }
            return null;
        }

        public override string Name
        {
            get
            {
                return "Tables";
            }
        }

        public override string Display
        {
            get
            {
                return "数据表集合";
            }
        }

        /// <summary>
        /// Rebuilds this list from each source table's name, sort, filter and source name only,
        /// through the duplicate-checking Add, so no other table settings are copied.
        /// </summary>
        public override void Assign(ReportElement Source, bool Recursion = false)
        {
            base.Assign(Source, Recursion);
            if (Source is ReportTableCollection)
            {
                Clear();
                for (int i = 0; i < (Source as ReportTableCollection).Count; i++)
                {
                    Add((Source as ReportTableCollection)[i].TableName,
                        (Source as ReportTableCollection)[i].Sort,
                        (Source as ReportTableCollection)[i].Filter,
                        (Source as ReportTableCollection)[i].SourceName);
                }
            }
        }

        /// <summary>
        /// After the base class writes to Node, each table writes itself into its own Table
        /// element, appended in list order.
        /// </summary>
        public override void SaveToXmlNode(XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            for (int i = 0; i < Count; i++)
            {
                XmlElement tableNode = Node.OwnerDocument.CreateElement("Table");
                Node.AppendChild(tableNode);
                this[i].SaveToXmlNode(tableNode);
            }
        }

        /// <summary>
        /// Clears the list first, then expects every child of Node to be one table element and
        /// loads them in document order.
        /// </summary>
        public override void LoadFromXmlNode(XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            Clear();
            for (int i = 0; i < Node.ChildNodes.Count; i++)
            {
                ReportTable tbl = Add();
                tbl.LoadFromXmlNode(Node.ChildNodes[i] as XmlElement);
            }
        }

        /// <summary>
        /// Empties the list without calling Remove, so unlike Clear the tables keep their
        /// Collection reference.
        /// </summary>
        public override void Dispose()
        {
            if (!object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Clear();
            }
            base.Dispose();
        }
    }
}
