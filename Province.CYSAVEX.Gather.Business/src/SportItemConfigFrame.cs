/*
 * Frame for the sport item configuration rows under one sport venue configuration, used when a
 * venue's settings go to or from XML. Order and Code travel as extra parameters. On import, each
 * node's code is turned into a local sport item ID, and a row is inserted only if none exists yet
 * for this venue configuration and item. SportVenueConfigID should be set before loading or
 * importing, because it both selects rows and is the parent key for inserts.
 */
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
    public class SportItemConfigFrame : CrossFrame
    {
        public SportItemConfigFrame()
            : base()
        {
            this.TableIntf = GameGatherIntf.SportItemConfig;
            this.Caption = GameGatherIntf.SportItemConfig.DisplayName;
            this.FrameName = GameGatherIntf.SportItemConfig.TableName;
            this.ExpParams.AddRange(new string[] { GameGatherIntf.SportItemConfig.Order.FieldName, GameGatherIntf.SportItemConfig.Code.FieldName });
        }

        public override string GetCommandText()
        {
            return GameGatherIntf.SportItemConfig.GetCommandText_BySportVenueConfigID(SportVenueConfigID);
        }

        /// <summary>
        /// The base call fills ExpParams from the node, so it must run before Code and Order are
        /// read below.
        /// </summary>
        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);

            string vCode = this.ExpParams.ItemOfName(GameGatherIntf.SportItemConfig.Code.FieldName).AsString;
            int vOrder = this.ExpParams.ItemOfName(GameGatherIntf.SportItemConfig.Order.FieldName).AsInteger;


            // The sport item is matched by code, not by a stored ID, so the XML can be imported
            // into a database where the IDs differ.
            int vSportItemID = FoundationIntf.SportItem.GetIDByCode(this.Connection, vCode, true);
            // Checks for an existing row with this pair of venue configuration and sport item. A
            // null result means there is none.
            object vSportItemConfigID = this.Connection.GetFieldValue(GameGatherIntf.SportItemConfig.TableName, GameGatherIntf.SportItemConfig.ID.FieldName, new string[] {GameGatherIntf.SportItemConfig.SportVenueConfigID.FieldName,GameGatherIntf.SportItemConfig.SportItemID.FieldName},new object[] {SportVenueConfigID,vSportItemID});
                if (object.ReferenceEquals(vSportItemConfigID, null))
                {
                    // Inserts only new pairs, so importing the same XML again adds nothing. For an
                    // existing row, the Order from the XML is not applied.
                    GameGatherIntf.SportItemConfig.Insert(this.Connection,vOrder, this.SportVenueConfigID, vSportItemID);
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
        /// is 0, then reused. Changing SportVenueConfigID after that does not reload it.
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
