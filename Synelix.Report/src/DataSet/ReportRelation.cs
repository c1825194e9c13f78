/*
 * Describes a link from a parent table column to a child table column by name only. It keeps the
 * names as strings and resolves them against the owning collection's dataset on each read. The
 * names round-trip through XML attributes and can be copied from another relation with Assign. The
 * table and column getters return null when a name matches nothing, so callers must check the
 * result before use.
 */
using System;
using System.Xml;
using System.Data;

namespace Synelix.Report.DataSet 
{
	public class ReportRelation : ReportElement
	{
		private string FRelationName;
		private string FParentTableName;
		private string FParentColumnName;
		private string FChildTableName;
		private string FChildColumnName;
		/// <summary>
		/// Owning collection; the table getters and Index dereference it without a null check.
		/// </summary>
		private ReportRelationCollection FCollection;

		public ReportRelation(ReportRelationCollection collection) {
			FCollection = collection;
		}

		public ReportRelation(ReportRelationCollection collection, string relationName, string parenttable, string parentColumn, string childtable, string childColumn) {
			FCollection = collection;
			FRelationName = relationName;
			FParentTableName = parenttable;
			FParentColumnName = parentColumn;
			FChildTableName = childtable;
			FChildColumnName = childColumn;
		}

		public override string Name {
			get { return "Relation"; }
		}

		public override string Display {
			get { return "数据关系";}
		}

		public override void Assign(ReportElement Source, bool Recursion = false) {
			base.Assign(Source, Recursion);

			// Only the five names are copied; the owning collection stays as set at construction,
			// so the copy resolves its tables against its own dataset.
			if (Source is ReportRelation) {
				FRelationName = (Source as ReportRelation).FRelationName;
				FParentTableName = (Source as ReportRelation).FParentTableName;
				FParentColumnName = (Source as ReportRelation).FParentColumnName;
				FChildTableName = (Source as ReportRelation).FChildTableName;
				FChildColumnName = (Source as ReportRelation).FChildColumnName;
			}
		}

		public override void SaveToXmlNode(XmlElement Node) {
			base.SaveToXmlNode(Node);

			Node.SetAttribute("RelationName", FRelationName);
			Node.SetAttribute("ParentTable", FParentTableName);
			Node.SetAttribute("ParentColumn", FParentColumnName);
			Node.SetAttribute("ChildTable", FChildTableName);
			Node.SetAttribute("ChildColumn", FChildColumnName);
		}

		public override void LoadFromXmlNode(XmlElement Node) {
			base.LoadFromXmlNode(Node);

			// XmlElement.GetAttribute returns an empty string for a missing attribute, so a node
			// without these attributes loads with empty names rather than null.
			FRelationName = Node.GetAttribute("RelationName");
			FParentTableName = Node.GetAttribute("ParentTable");
			FParentColumnName = Node.GetAttribute("ParentColumn");
			FChildTableName = Node.GetAttribute("ChildTable");
			FChildColumnName = Node.GetAttribute("ChildColumn");
		}

		public ReportTable ParentTable {
			// Looked up again on every access, so a change to ParentTableName takes effect at
			// once.
			get { return FCollection.ReportDataSet.Tables.ItemOfTableName(FParentTableName);}
		}

		public DataColumn ParentColumn {
			get {
				if (!ReferenceEquals(ParentTable, null)) {
					// Each use of ParentTable repeats the lookup; a column name not found in the
					// source table gives -1 here, and the getter then returns null.
					var _ =  ParentTable.Source.Table.Columns.IndexOf(FParentColumnName); 
					if (_ >= 0)
						return ParentTable.Source.Table.Columns[FParentColumnName];
				}
				return null;
			}
		}

		public ReportTable ChildTable {
			get { return FCollection.ReportDataSet.Tables.ItemOfTableName(FChildTableName);}
		}

		public DataColumn ChildColumn {
			get {
				if (!ReferenceEquals(ChildTable, null)) {
					// Follows the same rule as ParentColumn: a missing child table or column name
					// gives null.
					int _ = ChildTable.Source.Table.Columns.IndexOf(FChildColumnName);
					if (_ >= 0)
						return ChildTable.Source.Table.Columns[FChildColumnName];
				}
				return null;
			}
		}

		public string RelationName
		{
			get { return FRelationName; }
			set { FRelationName = value; }
		}
		public string ParentTableName
		{
			get { return FParentTableName; }
			set { FParentTableName = value; }
		}
		public string ParentColumnName
		{
			get { return FParentColumnName; }
			set { FParentColumnName = value; }
		}
		public string ChildTableName
		{
			get { return FChildTableName; }
			set { FChildTableName = value; }
		}
		public string ChildColumnName
		{
			get { return FChildColumnName; }
			set { FChildColumnName = value; }
		}

		public int Index {
			// Found by searching the owning collection on each read, so it follows later inserts
			// and removals.
			get { return Collection.IndexOf(this); }
		}

		public ReportRelationCollection Collection {
			get { return FCollection; }
		}
	}
}
