/*
 * Keeps delegation records (order, code, name, short name, organisation, property and flag) for a
 * frame: it builds the listing SQL, imports rows from XML, and inserts or updates rows both in the
 * database and in the frame's local data. Each path branches on FrameworkGlobal.BusinessType.
 * BusinessType2 treats records as shared across games, while any other type scopes them by GameID,
 * which is taken lazily from the owning DelegationModule. XML import writes through
 * GameManageIntf.Delegation directly, so unlike Insert and Update it does not touch the local
 * rows.
 */
namespace Province.CYSAVEX.GameManage.Business
{
    using System;
    using System.Data;
    using System.Xml;
    using Synelix.Database;
    using Synelix.Framework;
    using Province.CYSAVEX.GameManage.Database;
    using Game.Foundation.Database;

    /// <summary>业务窗体</summary>
    public class DelegationFrame : StandardFrame, IDelegationLocal
    {
        /// <summary>
        /// Cached game id, where 0 means not yet resolved; the GameID getter fills it from the
        /// module on first use.
        /// </summary>
        private int FGameID;

        /// <summary>构造函数</summary>
        public DelegationFrame()
        {
            // TableIntf is set first because the caption and frame name below are read from the
            // same delegation table description.
            this.TableIntf = GameManageIntf.Delegation;
            this.Caption = GameManageIntf.Delegation.DisplayName;
            this.FrameName = GameManageIntf.Delegation.TableName;

            // 设置导入导出参数
            this.ExpParams.Add(GameManageIntf.Delegation.Order.FieldName);
            // These names are the columns read back by DoLoadDataRowFromXMLNode. The OrgName
            // column holds the value that is matched against the organisation Name field.
            this.ExpParams.Add(GameManageIntf.Delegation.Code.FieldName);
            this.ExpParams.Add(GameManageIntf.Delegation.Name.FieldName);
            this.ExpParams.Add(GameManageIntf.Delegation.ShortName.FieldName);
            this.ExpParams.Add(GameManageIntf.Delegation.OrgName.FieldName); 
            this.ExpParams.Add(GameManageIntf.Delegation.Property.FieldName);
            this.ExpParams.Add(GameManageIntf.Delegation.Flag.FieldName);
        }

        /// <summary>根据Xml节点导入数据</summary>
        /// <param name="Node">Xml节点</param>
        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            // The base import runs before any of the parameter values below are read from
            // ExpParams.
            base.DoLoadDataRowFromXMLNode(Node);
            //导入文件的参数
            int AOrder = this.ExpParams.ItemOfName(GameManageIntf.Delegation.Order.FieldName).AsInteger;
            // The code, with the game outside package mode, is the natural key for import. It decides
            // between insert and update.
            string ACode = this.ExpParams.ItemOfName(GameManageIntf.Delegation.Code.FieldName).AsString;
            string AName = this.ExpParams.ItemOfName(GameManageIntf.Delegation.Name.FieldName).AsString;
            string AShortName = this.ExpParams.ItemOfName(GameManageIntf.Delegation.ShortName.FieldName).AsString;
            string ARegOrgName = this.ExpParams.ItemOfName(GameManageIntf.Delegation.OrgName.FieldName).AsString;
            int AProperty = this.ExpParams.ItemOfName(GameManageIntf.Delegation.Property.FieldName).AsInteger;
            int AFlag = this.ExpParams.ItemOfName(GameManageIntf.Delegation.Flag.FieldName).AsInteger;

            //查询机构ID
            object AOrgID = this.Connection.GetFieldValue(SecurityIntf.Org.TableName,
                SecurityIntf.Org.ID.FieldName, SecurityIntf.Org.Name.FieldName, ARegOrgName);
            // An organisation name with no match aborts this row's import with an exception,
            // before any lookup or write on the delegation table.
            if (AOrgID == null)
            {
                throw new Exception(string.Format("名称为[{0}]的机构不存在!", ARegOrgName));
            }

            //查询代办机构编码在是否已存在
            object AID = FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2
                ? this.Connection.GetFieldValue(this.TableIntf.TableName, this.TableIntf.ID.FieldName, GameManageIntf.Delegation.Code.FieldName, ACode)
                : this.Connection.GetFieldValue(this.TableIntf.TableName, this.TableIntf.ID.FieldName,
                    new string[] { GameManageIntf.Delegation.GameID.FieldName, GameManageIntf.Delegation.Code.FieldName }, new object[] { this.GameID, ACode });

           

            // Example: code "A01" already exists under game 3 and is imported while GameID is 5.
            // Outside BusinessType2 the lookup is scoped to game 5, finds nothing, and a new row
            // is inserted for game 5. Under BusinessType2 the code alone matches, so the existing
            // row is updated.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // The organisation ID found above is converted to int through its string form
                // before being written.
                if (AID == null)
                    GameManageIntf.Delegation.Insert(this.Connection, AOrder, ACode, AName, AShortName, Convert.ToInt32(AOrgID.ToString()), AProperty, AFlag);
                else
                    GameManageIntf.Delegation.Update(this.Connection, AID, AOrder, ACode, AName, AShortName, Convert.ToInt32(AOrgID.ToString()), AProperty, AFlag);
            }
            else
            {
                // Only the insert carries GameID; the update keeps the existing row's game.
                if (AID == null)
                    GameManageIntf.Delegation.Insert(this.Connection, this.GameID, AOrder, ACode, AName, AShortName, Convert.ToInt32(AOrgID.ToString()), AProperty, AFlag);
                else
                    GameManageIntf.Delegation.Update(this.Connection, AID, AOrder, ACode, AName, AShortName, Convert.ToInt32(AOrgID.ToString()), AProperty, AFlag);
            }
        }

        /// <summary>获取一个命令</summary>
        /// <returns>命令的SQL</returns>
        public override string GetCommandText()
        {
            // Under BusinessType2 the listing is not filtered by game; otherwise it is limited to
            // GameID, which may trigger the module lookup in the getter.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                return (this.TableIntf as DelegationIntf).GetCommandText(this.Connection.ProviderType);
            else
                return (this.TableIntf as DelegationIntf).GetCommandText_ByGameID(this.Connection.ProviderType, this.GameID);
        }

        /// <summary>插入一条记录</summary>
        /// <param name="AOrder">显示排序</param>
        /// <param name="ACode">编码</param>
        /// <param name="AName">名称</param>
        /// <param name="AShortName">名称</param>
       /// <param name="ARegOrgID">机构ID</param>
        /// <param name="ARegOrgName">机构名称</param>
        /// <param name="AProperty">单位属性</param>
       /// <param name="AFlag">标识</param>
        public void Insert(int AOrder, string ACode, string AName, string AShortName, int ARegOrgID, string ARegOrgName, int AProperty, int AFlag)
        {
            // AID receives the new row's ID returned by the database insert, and the local row is
            // then created with that ID.
            int AID;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                AID = (this.TableIntf as DelegationIntf).Insert(this.Connection, AOrder, ACode, AName, AShortName, ARegOrgID, AProperty, AFlag);
            else
                  AID = (this.TableIntf as DelegationIntf).Insert(this.Connection, this.GameID, AOrder, ACode, AName, AShortName, ARegOrgID, AProperty, AFlag);

            // ARegOrgName is used only for the local row and is not sent to the database. The
            // property and flag display names are derived with YesOrNo.ToLocal.
            this.LocalInsert(AID, AOrder, ACode, AName, AShortName, ARegOrgID, ARegOrgName, AProperty, YesOrNo.ToLocal(AProperty), AFlag, YesOrNo.ToLocal(AFlag));
        }

        /// <summary>更新一条记录</summary>
        /// <param name="KeyValue">键值</param>
        /// <param name="AOrder">显示排序</param>
        /// <param name="ACode">编码</param>
        /// <param name="AName">名称</param>
        /// <param name="AShortName">名称</param>
        /// <param name="ARegOrgID">机构ID</param>
        /// <param name="ARegOrgName">机构名称</param>
        /// <param name="AProperty">单位属性</param>
        /// <param name="AFlag">标识</param>
        public void Update(object KeyValue, int AOrder, string ACode, string AName, string AShortName, int ARegOrgID, string ARegOrgName, int AProperty, int AFlag)
        {
            (this.TableIntf as DelegationIntf).Update(this.Connection, KeyValue, AOrder, ACode, AName, AShortName, ARegOrgID, AProperty, AFlag);

            // The local row is matched on the ID field equal to KeyValue. The two arrays are
            // paired by position, so a column name and its value must stay at the same index. The
            // game of the row is not changed here.
            this.LocalUpdate(TableIntf.ID.FieldName, KeyValue,
                new string[] { GameManageIntf.Delegation.Order.FieldName, GameManageIntf.Delegation.Code.FieldName, GameManageIntf.Delegation.Name.FieldName, GameManageIntf.Delegation.ShortName.FieldName, GameManageIntf.Delegation.OrgID.FieldName, 
                    GameManageIntf.Delegation.OrgName.FieldName, GameManageIntf.Delegation.Property.FieldName, GameManageIntf.Delegation.PropertyName.FieldName, GameManageIntf.Delegation.Flag.FieldName, GameManageIntf.Delegation.FlagName.FieldName},
                new object[] { AOrder, ACode, AName, AShortName, ARegOrgID, ARegOrgName, AProperty, YesOrNo.ToLocal(AProperty), AFlag, YesOrNo.ToLocal(AFlag) });
        }

        /// <summary>
        /// Game id used to scope queries and inserts when the business type is not BusinessType2.
        /// </summary>
        public int GameID
        {
            get
            {
                // The lookup happens only while the cached value is 0 and the module is a
                // DelegationModule. If the module also reports 0, nothing is cached and the lookup
                // repeats on the next read.
                if (FGameID == 0 && this.Module is DelegationModule)
                {
                    FGameID = (this.Module as DelegationModule).GameID;
                }

                // Returns 0 when no game could be resolved, for example when the module is not a
                // DelegationModule.
                return FGameID;
            }
            set
            {
                // A nonzero value set here overrides the module's game; setting 0 lets the next
                // read ask the module again.
                FGameID = value;
            }
        }
    }
}
