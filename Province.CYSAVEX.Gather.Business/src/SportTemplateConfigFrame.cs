/*
 * Frame for the sport template links under one sport venue configuration, used when a venue's
 * settings go to or from XML. Order and Name travel as extra parameters. On import, the template
 * is found by name within the venue's sport. A missing template stops the import with an
 * exception. A link that already exists is kept, and a new one is inserted with the order from the
 * XML.
 */
using System;
using System.Data;
using System.Xml;
using Synelix.Framework;
using Synelix.Database;
using Province.CYSAVEX.Gather.Database;
using Game.Foundation.Database;

namespace Province.CYSAVEX.Gather.Business
{
    /// <summary>
    /// 比赛项目配置
    /// </summary>
    public class SportTemplateConfigFrame : CrossFrame
    {
        public SportTemplateConfigFrame()
            : base()
        {
            this.TableIntf = GameGatherIntf.SportTemplateConfig;
            this.Caption = GameGatherIntf.SportTemplateConfig.DisplayName;
            this.FrameName = GameGatherIntf.SportTemplateConfig.TableName;
            this.ExpParams.AddRange(new string[] { GameGatherIntf.SportTemplateConfig.Order.FieldName, GameGatherIntf.SportTemplateConfig.Name.FieldName });
        }

        public override string GetCommandText()
        {
            return GameGatherIntf.SportTemplateConfig.GetCommandText_BySportVenueConfigID(this.Connection.ProviderType,SportVenueConfigID);
        }

        /// <summary>
        /// Imports one template link from an XML node. The base call first fills ExpParams with
        /// Name and Order.
        /// </summary>
        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);

            string vName = this.ExpParams.ItemOfName(GameGatherIntf.SportTemplateConfig.Name.FieldName).AsString;
            int vOrder = this.ExpParams.ItemOfName(GameGatherIntf.SportTemplateConfig.Order.FieldName).AsInteger;


            // Loaded fresh on every call instead of through the cached SportVenueConfigInfo
            // property, so the sport ID always follows the current SportVenueConfigID.
            SportVenueConfigInfo vSportVenueConfigInfo = new SportVenueConfigInfo(this.Connection, this.SportVenueConfigID);

            // Looks up the template ID in the SportTemplate table by the venue's sport and the
            // template name from the XML. This lets a template from another database be matched by
            // name.
            object vSportTemplateID = this.Connection.GetFieldValue(GameGatherIntf.SportTemplate.TableName, GameGatherIntf.SportTemplate.ID.FieldName,
                                                            new string[] { GameGatherIntf.SportTemplate.SportID.FieldName, GameGatherIntf.SportTemplate.Name.FieldName }, new object[] { vSportVenueConfigInfo.SportID, vName });

            // No matching template: the sport's name is loaded only to build the message, and the
            // exception ends this import. Nothing in this method catches it.
            if (object.ReferenceEquals(vSportTemplateID, null))
            {
                SportInfo vSportInfo = new SportInfo(this.Connection, vSportVenueConfigInfo.SportID, true);
                throw new Exception(string.Format("项目[{0}的模板[{1}]不存在！",vSportInfo.Name,vName));
            }

            // Skips pairs of venue configuration and template that already exist, so importing the
            // same XML again adds no duplicate rows.
            object vSportTemplateConfigID = this.Connection.GetFieldValue(GameGatherIntf.SportTemplateConfig.TableName,GameGatherIntf.SportTemplateConfig.ID.FieldName,
                                                                            new string[] { GameGatherIntf.SportTemplateConfig.SportVenueConfigID.FieldName,GameGatherIntf.SportTemplateConfig.SportTemplateID.FieldName},new object[] {this.SportVenueConfigID,vSportTemplateID});
            if (object.ReferenceEquals(vSportTemplateConfigID, null))
            {
                // GetFieldValue returns object, so the template ID is converted through ToString
                // before the insert.
                GameGatherIntf.SportTemplateConfig.Insert(this.Connection,vOrder, this.SportVenueConfigID, Convert.ToInt32(vSportTemplateID.ToString()));
            }
        }

        private int FSportVenueConfigID;
        public int SportVenueConfigID
        {
            get
            {
                return FSportVenueConfigID;
            }
            set
            {
                FSportVenueConfigID = value;
            }
        }

        /// <summary>
        /// Built from the connection for FSportVenueConfigID the first time it is read while its ID
        /// is 0, then reused. Later changes to SportVenueConfigID do not reload it.
        /// </summary>
        private SportVenueConfigInfo FSportVenueConfigInfo;
        public SportVenueConfigInfo SportVenueConfigInfo
        {
            get
            {
                if (FSportVenueConfigInfo.ID == 0)
                {
                    FSportVenueConfigInfo = new SportVenueConfigInfo(this.Connection, FSportVenueConfigID);
                }

                return FSportVenueConfigInfo;
            }
        }


    }
}
