/*
 * Holds the ordered relations of a report data set in a private list, each relation linking a
 * parent table and column to a child table and column. Relations enter through Add, either
 * prebuilt or built from names after duplicate checks, and through Assign and LoadFromXmlNode.
 * Both of those clear the list, then rebuild it by adding a fresh relation bound to this
 * collection before copying values into it. Lookups scan the list from the start and return the
 * first match, comparing table and column names without regard to case. SaveToXmlNode writes one
 * Relation element per entry in list order, and LoadFromXmlNode reads them back.
 */
using System;
using System.Xml;
using System.Data;
using System.Collections;

namespace Synelix.Report.DataSet
{
    public class ReportRelationCollection:ReportElement
    {
        /// <summary>
        /// Backing list of ReportRelation objects; its order is insertion order, which is also the
        /// order used for saving and for first-match lookups.
        /// </summary>
        private ArrayList FInnerList;
        /// <summary>
        /// Owning data set, fixed at construction and exposed through the ReportDataSet property.
        /// </summary>
        private ReportDataSet FReportDataSet;
        public ReportRelationCollection(ReportDataSet dataset)
        {
            FReportDataSet = dataset;
            FInnerList = new ArrayList();
        }
        public void CopyTo(Array array, int index)
        {
            FInnerList.CopyTo(array,index);
        }
        public void CopyTo(Array array)
        {
            FInnerList.CopyTo(array);
        }
        public void CopyTo(int index,Array array, int arrayindex, int count)
        {
            FInnerList.CopyTo(index,array,arrayindex,count);
        }
        public void  Clear()
        {
            if (!object.ReferenceEquals(FInnerList, null))
                FInnerList.Clear();
        }
        /// <summary>
        /// Removes the relation found at Index; an out-of-range index makes the ArrayList indexer
        /// throw instead of doing nothing.
        /// </summary>
        public void Delete(int Index)
        {
            if(!object.ReferenceEquals(FInnerList,null))
                FInnerList.Remove(FInnerList[Index]);
        }
        public void Remove(ReportRelation value)
        {
            if (!object.ReferenceEquals(FInnerList,null))
                FInnerList.Remove(value);
        }
        /// <summary>
        /// Appends the relation as given, with no name or table checks, so duplicates can enter
        /// through this overload.
        /// </summary>
        public void Add(ReportRelation Value)
        {
            FInnerList.Add(Value);
        }
        /// <summary>
        /// Builds, appends and returns a relation owned by this collection. It throws, with the
        /// relation name in the message, if that name is already used; the name comparison is exact
        /// and case-sensitive.
        /// </summary>
        public ReportRelation Add(string relationName,string ParentTableName,string ParentColumnName,string ChildTableName,string ChildColumnName)
        {
            if (IndexOf(relationName) != -1)
            {
                throw new Exception(string.Format("数据关系[{0}]已经存在!", relationName));
            }
            // The two table checks are independent. With relations A->B and C->D, adding A->D
            // throws, because A is a parent somewhere and D is a child somewhere, even though no
            // relation links A to D. Table names here compare without regard to case.
            if (IndexOfParentTableName(ParentTableName) != -1 && IndexOfChildTableName(ChildTableName) != -1)
            {
                throw new Exception("数据关系重复!");
            }
            ReportRelation item = new ReportRelation(this, relationName, ParentTableName, ParentColumnName, ChildTableName, ChildColumnName);
            FInnerList.Add(item);
            return item;
        }
        public int IndexOf(ReportRelation value)
        {
            return FInnerList.IndexOf(value);
        }
        /// <summary>
        /// Exact, case-sensitive match on RelationName; returns the first matching index, or -1
        /// when none matches.
        /// </summary>
        public int IndexOf(string name)
        {
            for (int i=0;i<Count;i++)
            {
                if (this[i].RelationName == name)
                    return i;
            }
            return -1;

        }
        public ReportRelation ItemOf(string name)
        {
            for (int i=0;i<Count;i++)
            {
                if (this[i].RelationName == name)
                    return this[i];
            }
            return null;
        }
        /// <summary>
        /// Case-insensitive match through ToUpper on both sides; a null argument makes ToUpper
        /// throw.
        /// </summary>
        public int IndexOfChildTableName(string childtablename)
        {
            for (int i=0;i<Count;i++)
            {
                if (this[i].ChildTableName.ToUpper() == childtablename.ToUpper())
                    return i;
            }
            return -1;

        }
        public ReportRelation ItemOfChildTableName(string childtablename)
        {
            for (int i=0;i<Count;i++)
            {
                if (this[i].ChildTableName.ToUpper() == childtablename.ToUpper())
                    return this[i];
            }
            return null;

        }
        public int IndexOfParentTableName(string Parenttablename)
        {
            for (int i=0;i<Count;i++)
            {
                if (this[i].ParentTableName.ToUpper() == Parenttablename.ToUpper())
                    return i;
            }
            return -1;
        }
        public ReportRelation ItemOfParentTableName(string parenttablename)
        {
            for (int i=0;i<Count;i++)
            {
                if (this[i].ParentTableName.ToUpper() == parenttablename.ToUpper())
                    return this[i];
            }
            return null;
        }

        /// <summary>
        /// Table and column must both match, each without regard to case. A null column name is
        /// compared as null, so it matches no relation whose column name is set.
        /// </summary>
        public int IndexOfParentColumnName(string parenttablename,string parentcolumnname)
        {
            for (int i=0;i<Count;i++)
            {
                if (this[i].ParentTableName.ToUpper() == parenttablename.ToUpper() && this[i].ParentColumnName.ToUpper() == (parentcolumnname == null ? null : parentcolumnname.ToUpper()))
                    return i;
            }
            return -1;
        }
        public ReportRelation ItemOfParentColumnName(string parenttablename,string parentcolumnname)
        {
            for (int i=0;i<Count;i++)
            {
                if (this[i].ParentTableName.ToUpper() == parenttablename.ToUpper() && this[i].ParentColumnName.ToUpper() == (parentcolumnname == null ? null : parentcolumnname.ToUpper()))
                    return this[i];
            }
            return null;
        }

        public int IndexOfChildColumnName(string childtablename,string childcolumnname)
        {
            for (int i=0;i<Count;i++)
            {
                if (this[i].ChildTableName.ToUpper() == childtablename.ToUpper() && this[i].ChildColumnName.ToUpper() == (childcolumnname == null ? null : childcolumnname.ToUpper()))
                    return i;
            }
            return -1;
        }
        public ReportRelation ItemOfChildColumnName(string childtablename,string childcolumnname)
        {
            for (int i=0;i<Count;i++)
            {
                if (this[i].ChildTableName.ToUpper() == childtablename.ToUpper() && this[i].ChildColumnName.ToUpper() == (childcolumnname == null ? null : childcolumnname.ToUpper()))
                    return this[i];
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
        /// Returns null instead of throwing when the index is outside 0..Count-1, for example
        /// this[-1] or this[Count].
        /// </summary>
        public ReportRelation this[int index]
        {
            get
            {
                if (object.ReferenceEquals(FInnerList,null))
                {
                    return null;
                }
                if ((index>=0)&&(index<FInnerList.Count))
                {
                    return (ReportRelation)FInnerList[index];
                }
                return null;
            }
        }
        public ReportDataSet ReportDataSet
        {
            get
            {
                return FReportDataSet;
            }
        }
        public override string Name
        {
            get
            {
                return "Relations";
            }
        }
        /// <summary>
        /// Display label for this element, meaning "table relation collection".
        /// </summary>
        public override string Display
        {
            get
            {
                return "表关系集合";
            }
        }
        /// <summary>
        /// When the source is another relation collection, replaces the contents with copies of its
        /// relations. For any other source, only the base part is assigned.
        /// </summary>
        public override void Assign(ReportElement Source, bool Recursion = false)
        {
            base.Assign(Source, Recursion);
            if(Source is ReportRelationCollection)
            {
                this.Clear();
                for(int i =0;i<(Source as ReportRelationCollection).Count;i++)
                {
                    // Each copy is created with this collection as owner and added before its
                    // values are assigned from the matching source relation.
                    ReportRelation item = new ReportRelation(this);
                    Add(item);
                    item.Assign((Source as ReportRelationCollection)[i], false);
                }
            }
        }
        /// <summary>
        /// Base data is written first. Then a Relation child element is appended for each entry and
        /// filled in by that relation.
        /// </summary>
        public override void SaveToXmlNode(XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            for (int i = 0; i < Count; i++)
            {
                XmlElement relationNode = Node.OwnerDocument.CreateElement("Relation");
                Node.AppendChild(relationNode);
                this[i].SaveToXmlNode(relationNode);
            }
        }
        public override void LoadFromXmlNode(System.Xml.XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            // Clearing first makes a load replace the current relations rather than add to them.
            this.Clear();
            for (int i = 0; i < Node.ChildNodes.Count; i++)
            {
                XmlElement E = Node.ChildNodes[i] as XmlElement;
                // Only child elements that carry all five attributes become relations; other
                // elements are skipped.
                if (E.HasAttribute("RelationName") && E.HasAttribute("ParentTable") && E.HasAttribute("ParentColumn") && E.HasAttribute("ChildTable") && E.HasAttribute("ChildColumn"))
                {
                    ReportRelation item = new ReportRelation(this);
                    Add(item);
                    item.LoadFromXmlNode(Node.ChildNodes[i] as XmlElement);

                }
            }
        }
        /// <summary>
        /// Only empties the list; the relations themselves are not disposed here.
        /// </summary>
        public override void Dispose()
        {
            FInnerList.Clear();
            base.Dispose();
        }
    }
}
