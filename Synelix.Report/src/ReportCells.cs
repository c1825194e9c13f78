/*
 * Holds the ReportCell objects of one ReportPage in a flat list stored row by row, so the
 * two-index indexer maps (row, col) through the page's ColumnCount. Cells are created through Add
 * or Insert, which pass this collection as owner, and Remove unmerges and disposes each cell it
 * takes out. Saving writes one "Cell" element per cell in list order. Loading and Assign rebuild
 * the list by clearing it and then adding cells one at a time.
 */
using System;
using System.Collections;
using System.Xml;

namespace Synelix.Report
{
    public class ReportCells : ReportElement
    {
        private ReportPage FPage;
        private ArrayList FInnerList;

        public ReportCells(ReportPage page)
        {
            FPage = page;
            FInnerList = new ArrayList();
        }

        public ReportCell Add()
        {
            ReportCell item = new ReportCell(this);
            FInnerList.Add(item);
            return item;
        }

        public void Clear()
        {
            while (this.Count > 0)
            {
                // Deletes from the end so that each cell passes through Remove for unmerge and
                // dispose; the FInnerList.Clear that follows runs on a list that is already empty.
                Delete(Count - 1);
            }
            FInnerList.Clear();
        }

        public void Delete(int Index)
        {
            Remove(this[Index]);
        }

        public void Remove(ReportCell Cell)
        {
            // The cell is unmerged while it is still in the collection, before it is taken out of
            // the list and disposed.
            Cell.UnMerge();
            FInnerList.Remove(Cell);
            if (!object.ReferenceEquals(Cell, null))
            {
                Cell.Dispose(); Cell = null;
            }
        }

        public void AddCount(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Add();
            }
        }

        public ReportCell Insert(int Index)
        {
            ReportCell item = new ReportCell(this);
            // Later cells move up one position; an Index equal to Count appends.
            FInnerList.Insert(Index, item); return item;
        }
        public int IndexOf(ReportCell Cell)
        {
            return FInnerList.IndexOf(Cell);
        }

        public void MoveTo(int oldindex, int newindex)
        {
            // The snapshot makes the second assignment read the original value, so the two
            // positions are swapped. For example, [A,B,C,D] with MoveTo(1,3) becomes [A,D,C,B].
            Object[] objlist = FInnerList.ToArray();
            FInnerList[oldindex] = objlist[newindex];
            FInnerList[newindex] = objlist[oldindex];
        }

        public void MoveTo(ReportCell Source, ReportCell Dest)
        {
            MoveTo(Source.Index, Dest.Index);
        }

        public ReportCell[] ToArray()
        {
            return (ReportCell[])(FInnerList.ToArray(typeof(ReportCell)));
        }

        public int Count
        {
            get { return FInnerList.Count; }
        }

        public ReportCell FirstCell
        {
            get
            {
                if (this.Count > 0)
                {
                    return this[0];
                }
                return null;
            }
        }

        public ReportCell LastCell
        {
            get
            {
                if (this.Count > 0)
                {
                    return this[this.Count - 1];
                }
                return null;
            }
        }


        public ReportCell this[int Index]
        {
            get
            {
                // There is no range check here, so an index outside 0..Count-1 makes ArrayList
                // throw ArgumentOutOfRangeException.
                return (ReportCell)FInnerList[Index];
            }
        }

        public ReportPage Page
        {
            get { return FPage; }
        }

        public ReportCell this[int row, int col]
        {
            get
            {
                // For example, with ColumnCount 5, row 2 and column 3 map to flat index 13.
                return this[row * Page.ColumnCount + col];
            }
        }

        public override String Name
        {
            get { return "Cells"; }
        }

        public override String Display
        {
            get { return "网格集合"; }
        }

        public override void SaveToXmlNode(XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            // Each cell gets its own child "Cell" element, appended before the cell fills it, in
            // list order.
            for (int i = 0; i < this.Count; ++i)
            {
                XmlElement item = Node.OwnerDocument.CreateElement("Cell");
                Node.AppendChild(item);
                this[i].SaveToXmlNode(item);
            }
        }

        public override void LoadFromXmlNode(XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            // Clearing first makes the load replace the existing cells. One cell is then added for
            // each child node, in document order.
            this.Clear();
            for (int i = 0; i < Node.ChildNodes.Count; i++)
            {
                ReportCell item = this.Add();
                item.LoadFromXmlNode(Node.ChildNodes[i] as XmlElement);
            }
        }

        public override void Assign(ReportElement Source, Boolean Recursion = false)
        {
            base.Assign(Source, Recursion);
            if (Source is ReportCells)
            {
                // Rebuilds the list to the source's count and copies each cell's state with
                // Recursion set to false.
                this.Clear();
                for (int i = 0; i < (Source as ReportCells).Count; i++)
                {
                    ReportCell item = this.Add();
                    item.Assign((Source as ReportCells)[i], false);
                }
            }
        }

        public override void Dispose()
        {
            // Clears only when the list exists, so every remaining cell is unmerged and disposed
            // before base disposal.
            if (!object.ReferenceEquals(FInnerList, null)) Clear();
            base.Dispose();
        }
    }
}
