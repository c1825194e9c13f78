/*
 * Frame for the venue configurations of one sport. It is also where a venue's whole settings tree
 * is written to XML and read back. On save, each venue row gets a TemplateConfig element and then
 * a SportItemConfig element, filled with Item nodes by temporary SportTemplateConfigFrame and
 * SportItemConfigFrame objects loaded for that venue. On load, the venue is matched by sport and
 * name, or inserted, and the two child frames then import their Item nodes under that venue's ID.
 * SportID is taken from OnGetSportID whenever that handler is set.
 */
using System;
using System.Data;
using System.Xml;
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.Gather.Database;
using Synelix.Enterprise;

namespace Province.CYSAVEX.Gather.Business
{
    /// <summary>
    /// 比赛项目配置
    /// </summary>
    public class SportVenueConfigFrame : StandardFrame, ISportVenueConfigLocal
    {
        public SportVenueConfigFrame()
            : base()
        {
            this.TableIntf = GameGatherIntf.SportVenueConfig;
            this.Caption = GameGatherIntf.SportVenueConfig.DisplayName;
            this.FrameName = GameGatherIntf.SportVenueConfig.TableName;
            this.ExpParams.AddRange(new string[] { GameGatherIntf.SportVenueConfig.Order.FieldName, GameGatherIntf.SportVenueConfig.Name.FieldName });
        }

        public override string GetCommandText()
        {
            return GameGatherIntf.SportVenueConfig.GetCommandText(SportID);
        }

        /// <summary>
        /// Writes the row's own fields through the base call, then adds the venue's template links
        /// and sport item configurations as nested elements.
        /// </summary>
        public override void DoSaveDataRowToXMLNode(XmlElement Node, DataRow row)
        {
            base.DoSaveDataRowToXMLNode(Node, row);

            // The row's ID is the parent key the child frames use to select their rows.
            int vSportVenueConfigID = Convert.ToInt32(row[this.TableIntf.ID.FieldName].ToString());
            
            // TemplateConfig is added before SportItemConfig. DoLoadDataRowFromXMLNode reads them
            // by position, ChildNodes[0] and then ChildNodes[1], so this order must match that.
            XmlElement vTemplateConfigNode = Node.OwnerDocument.CreateElement("TemplateConfig");
            Node.AppendChild(vTemplateConfigNode);
            // SportVenueConfigID and Connection must be set before CreateDataSet and FillDataSet,
            // because the child frame's GetCommandText reads the ID.
            SportTemplateConfigFrame vSportTemplateConfigFrame = new SportTemplateConfigFrame();
            vSportTemplateConfigFrame.SportVenueConfigID = vSportVenueConfigID;
            vSportTemplateConfigFrame.Connection = this.Connection;
            vSportTemplateConfigFrame.CreateDataSet();
            vSportTemplateConfigFrame.FillDataSet();
            for (int vIndex = 0; vIndex < vSportTemplateConfigFrame.LocalDataSet.Tables[0].Rows.Count; vIndex++)
            {
                XmlElement vItemNode = Node.OwnerDocument.CreateElement("Item");
                vTemplateConfigNode.AppendChild(vItemNode);
                vSportTemplateConfigFrame.DoSaveDataRowToXMLNode(vItemNode, vSportTemplateConfigFrame.LocalDataSet.Tables[0].Rows[vIndex]);
            }

            XmlElement vItemConfigNode = Node.OwnerDocument.CreateElement("SportItemConfig");
            Node.AppendChild(vItemConfigNode);
            SportItemConfigFrame vSportItemConfigFrame = new SportItemConfigFrame();
            vSportItemConfigFrame.SportVenueConfigID = vSportVenueConfigID;
            vSportItemConfigFrame.Connection = this.Connection;
            vSportItemConfigFrame.CreateDataSet();
            vSportItemConfigFrame.FillDataSet();
            for (int vIndex = 0; vIndex < vSportItemConfigFrame.LocalDataSet.Tables[0].Rows.Count; vIndex++)
            {
                XmlElement vItemNode = Node.OwnerDocument.CreateElement("Item");
                vItemConfigNode.AppendChild(vItemNode);
                vSportItemConfigFrame.DoSaveDataRowToXMLNode(vItemNode, vSportItemConfigFrame.LocalDataSet.Tables[0].Rows[vIndex]);
            }
        }

        /// <summary>
        /// Imports one venue node. The base call fills ExpParams with Order and Name before they
        /// are read.
        /// </summary>
        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);
       
            int vOrder = this.ExpParams.ItemOfName(GameGatherIntf.SportVenueConfig.Order.FieldName).AsInteger;
            string vName = this.ExpParams.ItemOfName(GameGatherIntf.SportVenueConfig.Name.FieldName).AsString;

            // Looks for a venue of this sport with the same name. If one is found it is reused as
            // is, and the XML's Order is not applied to it.
            object vSportVenueConfigID = this.Connection.GetFieldValue(this.TableIntf.TableName, this.TableIntf.ID.FieldName, new string[] { GameGatherIntf.SportVenueConfig.SportID.FieldName, GameGatherIntf.SportVenueConfig.Name.FieldName }, new object[] { this.SportID, vName });
                if (object.ReferenceEquals(vSportVenueConfigID, null))
                {
                    // Insert returns the new venue ID, so both branches end with a usable ID in
                    // vSportVenueConfigID.
                    vSportVenueConfigID = GameGatherIntf.SportVenueConfig.Insert(this.Connection, vOrder, vName, this.SportID);
                }


            SportTemplateConfigFrame vSportTemplateConfigFrame = new SportTemplateConfigFrame();
            // The ID is either an object from GetFieldValue or the int from Insert. ToString plus
            // Convert.ToInt32 handles both.
            vSportTemplateConfigFrame.SportVenueConfigID = Convert.ToInt32(vSportVenueConfigID.ToString());
            vSportTemplateConfigFrame.Connection = this.Connection;
            // The child sections are found by position, not by element name. The template section
            // must be first, matching the order written by DoSaveDataRowToXMLNode.
            XmlElement vTemplateConfigNode = Node.ChildNodes[0] as XmlElement;
            // Templates are imported before sport items. If a template is missing, the child frame
            // throws and the sport item section is not reached.
            for (int vIndex = 0; vIndex < vTemplateConfigNode.ChildNodes.Count; vIndex++)
            {
                vSportTemplateConfigFrame.DoLoadDataRowFromXMLNode(vTemplateConfigNode.ChildNodes[vIndex] as XmlElement);
            }

            SportItemConfigFrame vSportItemConfigFrame = new SportItemConfigFrame();
            vSportItemConfigFrame.SportVenueConfigID = Convert.ToInt32(vSportVenueConfigID.ToString());
            vSportItemConfigFrame.Connection = this.Connection;
            XmlElement vSportItemConfigNode = Node.ChildNodes[1] as XmlElement;
            for (int vIndex = 0; vIndex < vSportItemConfigNode.ChildNodes.Count; vIndex++)
            {
                vSportItemConfigFrame.DoLoadDataRowFromXMLNode(vSportItemConfigNode.ChildNodes[vIndex] as XmlElement);
            }
        }

        /// <summary>
        /// Inserts the row in the database first, then adds a local row with the returned ID, so
        /// the grid shows it without a reload.
        /// </summary>
        public void Insert(int AOrder,string AName)
        {
            int vID = GameGatherIntf.SportVenueConfig.Insert(this.Connection, AOrder, AName,this.SportID);
            this.LocalInsert(new string[] { this.TableIntf.ID.FieldName,GameGatherIntf.SportVenueConfig.Order.FieldName, GameGatherIntf.SportVenueConfig.Name.FieldName },
                                            new object[] { vID,AOrder, AName });
        }

        /// <summary>
        /// Writes Order and Name to the database, then applies the same two values to the local row
        /// whose ID equals KeyValue.
        /// </summary>
        public void Update(object KeyValue,int AOrder, string AName)
        {
            GameGatherIntf.SportVenueConfig.Update(this.Connection, KeyValue, AOrder, AName);
            this.LocalUpdate(this.TableIntf.ID.FieldName, KeyValue,
                                new string[] { GameGatherIntf.SportVenueConfig.Order.FieldName, GameGatherIntf.SportVenueConfig.Name.FieldName },
                                new object[] { AOrder, AName });
        }

        private int FSportID;
        public int SportID
        {
            // When OnGetSportID is set, every read calls it and overwrites FSportID. For example,
            // if SportID is set to 5 and the handler returns 7, reading it gives 7. The setter
            // only matters when no handler is attached.
            get
            {
                if (!object.ReferenceEquals(this.OnGetSportID, null))
                {
                    FSportID = this.OnGetSportID(this, null);
                }

                return FSportID;
            }
            set
            {
                FSportID = value;
            }
        }

        /// <summary>
        /// Supplies the sport ID on demand, and takes priority over any value stored through the
        /// setter.
        /// </summary>
        public GetIntegerValueEventHandler OnGetSportID
        { get; set; }
    }
}
