/*
 * Keeps the ordered Merge objects of one report page and owns their lifetime. Add creates each
 * merge bound to this collection, while Remove and Clear dispose the merges they take out. Row and
 * column insertions on the page are passed on to every merge. Saving writes one Merge element per
 * entry. Loading and Assign first clear the list, disposing the old merges, then rebuild it
 * through Add.
 */
using System;
using System.Collections;

namespace Synelix.Report
{
    public class MergeCollection : ReportElement
    {
        /// <summary>
        /// Ordered list of Merge objects; every entry reaching it through this class is created by
        /// Add with this collection as owner.
        /// </summary>
        private ArrayList FInnerList;
        private ReportPage FPage;
        public MergeCollection(ReportPage page)
        {
            FInnerList = new ArrayList();
            FPage = page;
        }
        /// <summary>
        /// Creates a merge bound to this collection, appends it and returns it for the caller to
        /// fill in.
        /// </summary>
        public Merge Add()
        {
            Merge Result = new Merge(this);
            FInnerList.Add(Result);
            return Result;
        }
        /// <summary>
        /// Takes the merge out of the list and then disposes it, so a removed merge must not be
        /// used afterwards. A null value is skipped after the list removal.
        /// </summary>
        public void Remove(Merge Value)
        {
            FInnerList.Remove(Value);
            if (!object.ReferenceEquals(Value,null))
            {
                Value.Dispose();
                Value = null;
            }
        }
        /// <summary>
        /// Removes entries from the end one at a time, so each merge is disposed through Remove.
        /// The loop stops when Count reaches 0.
        /// </summary>
        public void Clear()
        {
            while (Count > 0)
            {
                Remove(LastItem);
            }
            FInnerList.Clear();
        }
        public int IndexOf(Merge Value)
        {
            return FInnerList.IndexOf(Value);
        }

        /// <summary>
        /// Unlike FirstItem and LastItem, an index outside the list makes the ArrayList indexer
        /// throw.
        /// </summary>
        public Merge this[int Index]
        {
            get
            {
                return (Merge)FInnerList[Index];
            }
        }
        public ReportPage Page
        {
            get
            {
                return FPage;
            }
        }
        public Merge FirstItem
        {
            get
            {
                if (Count > 0)
                    return this[0];
                return null;
            }
        }
        public Merge LastItem
        {
            get
            {
                if (Count > 0)
                    return this[Count - 1];
                return null;
            }
        }
        public void CopyTo(System.Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }
        public void CopyTo(System.Array array)
        {
            FInnerList.CopyTo(array);
        }
        public void CopyTo(int index, System.Array array, int arrayindex, int count)
        {
            FInnerList.CopyTo(index, array, arrayindex, count);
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
        /// Passes the inserted column index to every merge in list order; InsertRow does the same
        /// for rows.
        /// </summary>
        public void InsertColumn(int ColumnIndex)
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].InsertColumn(ColumnIndex);
            }
        }
        public void InsertRow(int RowIndex)
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].InsertRow(RowIndex);
            }
        }
        public override String Name
        {
            get
            {
                return "Merges";
            }
        }
        public override String Display
        {
            get
            {
                return "合并项集合";
            }
        }
        /// <summary>
        /// Writes the base data, then one Merge child element per entry in list order.
        /// </summary>
        public override void SaveToXmlNode(System.Xml.XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            for (int i = 0; i < Count; i++)
            {
                System.Xml.XmlElement mergenode = Node.OwnerDocument.CreateElement("Merge"); ;
                Node.AppendChild(mergenode);
                this[i].SaveToXmlNode(mergenode);
            }
        }
        public override void LoadFromXmlNode(System.Xml.XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            // Clear disposes the current merges before loading, so a load replaces them.
            this.Clear();
            // Every child node yields a new merge, with no check of its element name or
            // attributes.
            for (int i = 0; i < Node.ChildNodes.Count; i++)
            {
                Merge merge = this.Add();
                merge.LoadFromXmlNode(Node.ChildNodes[i] as System.Xml.XmlElement);
            }
        }
        public override void Assign(ReportElement Source, bool Recursion = false)
        {
            // The base part is always assigned with Recursion false, whatever the caller passes.
            base.Assign(Source, false);
            if (Source is MergeCollection)
            {
                this.Clear();
                for (int i = 0; i < (Source as MergeCollection).Count; i++)
                {
                    // Each source merge is copied into a fresh merge created through Add.
                    Merge item = this.Add();
                    item.Assign((Source as MergeCollection)[i],false);
                }
            }
        }
        /// <summary>
        /// Disposes every merge via Clear and drops the page reference before the base cleanup.
        /// </summary>
        public override void Dispose()
        {
            if (!object.ReferenceEquals(this.FInnerList, null))
            {
                Clear();
            }
            FPage = null;
            base.Dispose();
        }
    }
}
