/*
 * Holds a report's data definition: a collection of report tables, a collection of relations, and
 * a separate list of source data tables. The constructor creates all three once, with this data
 * set as their owner. Saving and loading write and read the tables and relations as two child
 * elements of one node. Assign copies both collections from another data set.
 */
using Synelix.Enterprise;
using System.Xml;
using Synelix.Report.DataSet;

namespace Synelix.Report.DataSet
{
    public class ReportDataSet : ReportElement
    {
        private GridReport FReport;
        private ReportTableCollection FTables;
        private ReportRelationCollection FRelations;
        private DataTableCollection FSourceList;
        public ReportDataSet(GridReport report)
        {
            FReport = report;
            FTables = new ReportTableCollection(this);
            FRelations = new ReportRelationCollection(this);
            FSourceList = new DataTableCollection(this);
        }

        public DataTableCollection SourceList
        {
            get
            {
                return FSourceList;
            }
        }

        public ReportTableCollection Tables
        {
            get
            {
                return FTables;
            }
        }

        public ReportRelationCollection Relations
        {
            get
            {
                return FRelations;
            }
        }

        public GridReport Report
        {
            get
            {
                return FReport;
            }
        }

        public override string Name
        {
            get
            {
                return "DataSet";
            }
        }

        public override string Display
        {
            get
            {
                return "数据集";
            }
        }

        public override void SaveToXmlNode(XmlElement Node)
        {
            // Tables is written before Relations because LoadFromXmlNode reads the children by
            // position, so this order must stay.
            XmlElement tablesNode = Node.OwnerDocument.CreateElement("Tables");
            Node.AppendChild(tablesNode);
            FTables.SaveToXmlNode(tablesNode);

            XmlElement relationsNode = Node.OwnerDocument.CreateElement("Relations");
            Node.AppendChild(relationsNode);
            FRelations.SaveToXmlNode(relationsNode);
        }

        public override void LoadFromXmlNode(XmlElement Node)
        {
            // Expects Tables as child 0 and Relations as child 1, the order SaveToXmlNode writes
            // them; the source list is neither saved nor loaded here.
            FTables.LoadFromXmlNode(Node.ChildNodes[0] as XmlElement);
            FRelations.LoadFromXmlNode(Node.ChildNodes[1] as XmlElement);
        }

        public override void Assign(ReportElement Source, bool Recursion = false)
        {
            base.Assign(Source, Recursion);
            if (Source is ReportDataSet)
            {
                // Both collections are copied from the source's own fields; FSourceList is not
                // touched here.
                FTables.Assign((Source as ReportDataSet).FTables);
                FRelations.Assign((Source as ReportDataSet).FRelations);
            }
        }

        public override void Dispose()
        {
            // Each collection is cleared and its field set to null, so a second Dispose call skips
            // both blocks.
            if (!object.ReferenceEquals(FTables, null))
            {
                FTables.Clear();
                FTables = null;
            }
            if (!object.ReferenceEquals(FRelations, null))
            {
                FRelations.Clear();
                FRelations = null;
            }
            base.Dispose();
        }
    }
}
