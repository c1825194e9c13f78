/*
 * Keeps an ordered list of DataTableItem wrappers for one ReportDataSet and refuses a table that
 * is already present, either as the same DataTable or under a name that differs only in letter
 * case. Lookups by position return null when the index is out of range. Lookups by name compare
 * upper-cased names. GetTableNameList turns the list into "name" or "name|display" strings. Items
 * are built with this collection as their owner, and the owning dataset is reachable through the
 * ReportDataSet property.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Synelix.Report.DataSet
{
    public class DataTableCollection : ReportElement
    {
        private List<DataTableItem> FList;
        private ReportDataSet FReportDataSet;

        public DataTableCollection(ReportDataSet dataset)
        {
            FReportDataSet = dataset;
            FList = new List<DataTableItem>();
        }

        public void Clear()
        {
            // The null guard lets Clear run even when the list is missing, in which case it does
            // nothing.
            if (!object.ReferenceEquals(FList, null))
            {
                while (this.Count > 0)
                {
                    // Removing the last item on each pass means no entry is skipped as the list
                    // shrinks.
                    Remove(this[this.Count - 1]);
                }
                FList.Clear();
            }
        }

        public void Remove(DataTableItem value)
        {
            FList.Remove(value);
        }

        public void RemoveAt(int Index)
        {
            FList.RemoveAt(Index);
        }

        public DataTableItem Add(DataTable source)
        {
            // The table is checked by object first and then by name. On either match a message box
            // is shown and null is returned, so callers must test the result for null.
            if (IndexOfTable(source) != -1)
            {
                MessageBox.Show(String.Format("数据表[{0}]已经存在!", source.TableName), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (IndexOfTableName(source.TableName) != -1)
            {
                MessageBox.Show(String.Format("数据表[{0}]已经存在!", source.TableName), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                DataTableItem item = new DataTableItem(this, source);
                FList.Add(item); return item;
            }
            return null;
        }

        public DataTableItem Add(DataTable source, String DisplayName)
        {
            // Same duplicate rules as the one-argument Add; the only difference is that the
            // display name is passed to the new item.
            if (IndexOfTable(source) != -1)
            {
                MessageBox.Show(String.Format("数据表[{0}]已经存在!", source.TableName), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (IndexOfTableName(source.TableName) != -1)
            {
                MessageBox.Show(String.Format("数据表[{0}]已经存在!", source.TableName), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                DataTableItem item = new DataTableItem(this, source, DisplayName);
                FList.Add(item); return item;
            }
            return null;
        }
        public int IndexOf(DataTableItem value)
        {
            return FList.IndexOf(value);
        }

        public int IndexOfTable(DataTable value)
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Compares each stored table with the argument through Equals and returns the
                // first matching position, or -1 when the list is empty or nothing matches.
                if (this[i].Table.Equals(value))
                {
                    return i;
                }
            }
            return -1;
        }

        public int IndexOfTableName(String name)
        {
            for (int i = 0; i < this.Count; i++)
            {
                // Both sides are upper-cased, so "Orders" and "ORDERS" count as the same name; a
                // null name throws on ToUpper whenever the list is not empty.
                if (this[i].TableName.ToUpper() == name.ToUpper())
                {
                    return i;
                }
            }
            return -1;
        }

        public DataTableItem ItemOfTableName(String name)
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

        public String[] GetTableNameList()
        {
            if (this.Count > 0)
            {
                String[] Result = new string[this.Count];
                for (int i = 0; i < this.Count; i++)
                {
                    // For example, table "Orders" with display name "订单" gives "Orders|订单", and an
                    // empty display name gives just "Orders"; an empty collection returns null
                    // rather than an empty array.
                    if (this[i].DisplayName.Length > 0) Result[i] = this[i].TableName + "|" + this[i].DisplayName;
                    else Result[i] = this[i].TableName;
                }
                return Result;
            }
            return null;
        }

        public int Count
        {
            get
            {
                if (object.ReferenceEquals(FList, null)) return 0;
                return FList.Count;
            }
        }
        public DataTableItem this[int index]
        {
            get
            {
                // Returns null instead of throwing for a negative index or one at or past Count.
                if (object.ReferenceEquals(FList, null)) return null;
                if ((index >= 0) && (index < FList.Count))
                {
                    return FList[index];
                }
                return null;
            }
        }

        public DataTableItem this[String name]
        {
            get
            {
                if (object.ReferenceEquals(FList, null)) return null;
                // Uses the same case-insensitive match as IndexOfTableName and returns the first
                // item found, or null.
                return ItemOfTableName(name);
            }
        }

        public ReportDataSet ReportDataSet
        {
            get { return FReportDataSet; }
        }

        public override String Name
        {
            get { return "DataTableCollection"; }
        }

        public override String Display
        {
            get { return "数据表集合"; }
        }

        public override void Dispose()
        {
            // Empties the list directly rather than removing items one by one, then lets the base
            // element finish disposal.
            FList.Clear(); base.Dispose();
        }
    }
}
