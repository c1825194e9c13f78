 /*
  * Shows and maintains organization rows beneath a parent org whose details are read from the
  * owning OrgModule's parameters. Most parent, district and level properties re-read those
  * parameters on every access, while ParentID reads them once and caches the result. Level,
  * Property and ParentID feed every Insert and Update, so the module parameters and the data type
  * must be in place before a write. GetCommandText picks a query from the data type and the
  * Recursion flag. Loading from an XML node derives a parent code, resolves the district and
  * parent IDs, and inserts or updates the org by its code.
  */
 using System;
using Synelix.Framework;
using System.Data;
using Synelix.Report;
using System.Data.Common;
using Synelix.Database;
using System.Xml;

namespace Synelix.Security.Business
{
    public class OrgFrame : StandardFrame,IOrgLocal
    {
        /// <summary>
        /// Indexes of the view, add and edit verbs, as checked in GetVerbVisible.
        /// </summary>
        private const int ViewVerb = 0;
        private const int AddVerb = 1;
        private const int EditVerb = 2;

        private OrgType.DataType FOrgDataType = new OrgType.DataType();
        /// <summary>
        /// -1 marks ParentID as not yet read from the module, while 0 is the value the name and
        /// code properties treat as no parent.
        /// </summary>
        private int FParentID = -1;
        private string FParentName;
        private string FParentCode;
        private int FParentLevel = 0;
        private string FLevelName;
        private int FDistrictID = 0;
        private string FDistrictName;
        private int FLevel;
        private bool FRecursion;
        /// <summary>
        /// FProperty has no initializer, so it holds the enum's zero value until Property is set.
        /// </summary>
        private OrgProperty.DataType FProperty;

        public OrgFrame()
        {
            TableIntf = SecurityIntf.Org;
            Caption = SecurityIntf.Org.DisplayName;
            FrameName = SecurityIntf.Org.TableName;
            ExpParams.AddRange(new[]{SecurityIntf.Org.Code.FieldName,
                                    SecurityIntf.Org.Name.FieldName,
                                    SecurityIntf.Org.ShortName.FieldName,
                                    SecurityIntf.Org.Level.FieldName,
                                    SecurityIntf.Org.Class.FieldName,
                                    SecurityIntf.Org.ParentCode.FieldName,
                                    SecurityIntf.Org.DistrictCode.FieldName});
        }
        /// <summary>
        /// Level, Property and ParentID come from the frame's properties, not from arguments, so
        /// their current values decide where the new org is placed.
        /// </summary>
        public void Insert(string ACode,string AName,string AShortName,int ADistrictID,string ADistrictCode,string ADistrictName)
        {
            int ID = (TableIntf as OrgIntf).Insert(Connection , ACode , AName , AShortName , Level , (int)Property , ParentID ,ADistrictID);
            // Besides the raw values, LocalInsert also receives DistrictLevel.ToLocal(Level) and
            // OrgProperty.ToLocal(Property), together with the parent's code and name.
            LocalInsert(ID , ACode , AName , AShortName ,Level , DistrictLevel.ToLocal(Level), Property , OrgProperty.ToLocal(Property) , ParentID , ParentCode , ParentName ,ADistrictID, ADistrictCode, ADistrictName);
        }
        public void Update(object KeyValue,string ACode, string AName, string AShortName, int ADistrictID, string ADistrictCode, string ADistrictName)
        {
            (TableIntf as OrgIntf).Update(Connection  ,KeyValue, ACode, AName, AShortName, Level, (int)Property, ParentID ,ADistrictID);
            // The thirteen field names pair by position with the thirteen values below, so any
            // added column needs an entry in both arrays at the same index.
            LocalUpdate(TableIntf.ID.FieldName , KeyValue , new []{(TableIntf as OrgIntf).Code.FieldName,
                                    (TableIntf as OrgIntf).Name.FieldName,
                                    (TableIntf as OrgIntf).ShortName.FieldName,
                                    (TableIntf as OrgIntf).Level.FieldName,
                                    (TableIntf as OrgIntf).LevelName.FieldName,
                                    (TableIntf as OrgIntf).Class.FieldName,
                                    (TableIntf as OrgIntf).ClassName.FieldName,
                                    (TableIntf as OrgIntf).ParentID.FieldName,
                                    (TableIntf as OrgIntf).ParentCode.FieldName,
                                    (TableIntf as OrgIntf).ParentName.FieldName,
                                    (TableIntf as OrgIntf).DistrictID.FieldName,
                                    (TableIntf as OrgIntf).DistrictCode.FieldName,
                                    (TableIntf as OrgIntf).DistrictName.FieldName}, new object[]{
                                    ACode,
                                    AName,
                                    AShortName,
                                    Level , DistrictLevel.ToLocal(Level),
                                    Property , OrgProperty.ToLocal(Property),
                                    ParentID , ParentCode , ParentName ,
                                    ADistrictID, ADistrictCode, ADistrictName});
        }
        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);

            string Code = ExpParams.ItemOfName(SecurityIntf.Org.Code.FieldName).AsString;
            string Name = ExpParams.ItemOfName(SecurityIntf.Org.Name.FieldName).AsString;
            string ShortName = ExpParams.ItemOfName(SecurityIntf.Org.ShortName.FieldName).AsString;
            // A short name that is empty or only whitespace falls back to the full name.
            if (ShortName == null || ShortName.Trim().Length == 0)
                ShortName = Name;
            string DistrictCode = ExpParams.ItemOfName(SecurityIntf.Org.DistrictCode.FieldName).AsString;
            int Class = ExpParams.ItemOfName(SecurityIntf.Org.Class.FieldName).AsInteger;
            int iLevel = ExpParams.ItemOfName(SecurityIntf.Org.Level.FieldName).AsInteger;

            // With no parent code given, one is built from the district. Class 0 uses the parent
            // district's code and other classes use the org's own district code, each followed by
            // "000". For example, class 1 with district code "3201" gives "3201000".
            string PCode = ExpParams.ItemOfName(SecurityIntf.Org.ParentCode.FieldName).AsString;
            if (PCode == null || PCode.Trim().Length == 0)
            {
                string s = "";
                if (Class == 0)
                {
                    // This looks up the district's ParentID by its code. With no match the prefix
                    // falls back to "000000"; otherwise the parent district's code is fetched by
                    // that ID.
                    object tmp = Connection.GetFieldValue(SecurityIntf.District.TableName, SecurityIntf.District.ParentID.FieldName, SecurityIntf.District.Code.FieldName, DistrictCode);
                    if (tmp == null)
                        s = "000000";
                    else
                        s = (string)Connection.GetFieldValue(SecurityIntf.District.TableName, SecurityIntf.District.Code.FieldName, SecurityIntf.District.ID.FieldName, tmp);

                    PCode = s + "000";
                }
                else
                    PCode = DistrictCode + "000";
            }

            // A parent code that matches no org leaves PID at 0, the same value ParentName and
            // ParentCode treat as no parent, so loading goes on instead of failing.
            object PID = Connection.GetFieldValue(SecurityIntf.Org.TableName, SecurityIntf.Org.ID.FieldName, SecurityIntf.Org.Code.FieldName, PCode);
            if (PID == null)
                PID = 0;

            // DistrictCode is replaced here by the node's uppercase attribute, after the earlier
            // value has already been used to derive the parent code. A node without that attribute
            // throws.
            if (Node.HasAttribute(SecurityIntf.Org.DistrictCode.FieldName.ToUpper()))
            {
                DistrictCode = Node.GetAttribute(SecurityIntf.Org.DistrictCode.FieldName.ToUpper());
            }

            else
                throw new Exception(string.Format("属性[{0}]不存在!" ,SecurityIntf.Org.DistrictID.FieldName));

            // An unknown district code throws before any org row is written.
            object DistrictID = Connection.GetFieldValue(SecurityIntf.District.TableName, SecurityIntf.District.ID.FieldName, SecurityIntf.District.Code.FieldName, DistrictCode);
            if (DistrictID == null)
                throw new Exception(string.Format("未找到代码为[{0}]的[{1}]!" , DistrictCode , SecurityIntf.District.DisplayName));

            // Orgs are matched by Code: an existing code is updated and a new one is inserted.
            object ID = Connection.GetFieldValue(SecurityIntf.Org.TableName, SecurityIntf.Org.ID.FieldName, SecurityIntf.Org.Code.FieldName, Code);
            if (ID == null)
                (TableIntf as OrgIntf).Insert(Connection, Code , Name , ShortName , iLevel , Class , Convert.ToInt32(PID.ToString()) ,Convert.ToInt32(DistrictID.ToString()));
            else
                (TableIntf as OrgIntf).Update(Connection, ID , Code, Name, ShortName, iLevel, Class, Convert.ToInt32(PID.ToString()), Convert.ToInt32(DistrictID.ToString()));
        }
        public override string GetCommandText()
        {
            // With Recursion, All and Root select by parent code and level, which takes in the
            // whole subtree. Without it, selection is by the direct parent ID only.
            switch (FOrgDataType)
            {
                case OrgType.DataType.All:
                    if (Recursion)
                        return (TableIntf as OrgIntf).GetCommandText(Connection.ProviderType, ParentCode, ParentLevel);
                    else
                        return (TableIntf as OrgIntf).GetCommandText(Connection.ProviderType, ParentID, FProperty);
                // Unlike All, the non-recursive Root query filters by ParentID alone and leaves
                // out Property.
                case OrgType.DataType.Root:
                    if (Recursion)
                        return (TableIntf as OrgIntf).GetCommandText(Connection.ProviderType, ParentCode, ParentLevel);
                    else
                        return (TableIntf as OrgIntf).GetCommandText(Connection.ProviderType, ParentID);
                // Any other data type uses the non-recursive parent-and-property query, the same
                // one All uses without Recursion.
                default:
                    return (TableIntf as OrgIntf).GetCommandText(Connection.ProviderType, ParentID, FProperty);
            }
        }

        public override bool GetVerbVisible(int Index)
        {
            switch (Index)
            {
                case ViewVerb :
                case AddVerb :
                case EditVerb :
                    // View, add and edit are hidden when the frame shows the Root data type.
                    return base.GetVerbVisible(Index) && OrgDataType != OrgType.DataType.Root;
                default :
                    return base.GetVerbVisible(Index);
            }
        }
        
        public int ParentID
        {
            get
            {
                // Only a read that finds the -1 sentinel consults the module. After that the
                // cached ID is returned even if the module's parameters change, until the property
                // is set to -1 again. A missing, null or DBNull parameter gives 0, and a module
                // that is not an OrgModule leaves it at -1.
                if (FParentID == -1)
                    if (Module is OrgModule)
                    {
                        ParamItem Item = Module.Params.ItemOfName(SecurityIntf.Org.ID.FieldName);
                        if (Item == null || Item.ParamValue == null || Item.ParamValue is System.DBNull)
                            FParentID = 0;
                        else
                            FParentID = Convert.ToInt32(Item.ParamValue);
                    }
                return FParentID;
            }
            set { FParentID = value; }
        }
        public string ParentName
        {
            get
            {
                // Re-read on every access; the name is empty when ParentID is 0.
                if (Module is OrgModule)
                {
                    ParamItem Item = Module.Params.ItemOfName(SecurityIntf.Org.Name.FieldName);
                    FParentName = ParentID == 0 ? "" : Convert.ToString(Item.ParamValue);
                }
                return FParentName;
            }
            set { FParentName = value; }
        }
        public string ParentCode
        {
            get
            {
                // As with ParentName, the code is empty when ParentID is 0. This value drives the
                // recursive queries in GetCommandText.
                if (Module is OrgModule)
                {
                    ParamItem Item = Module.Params.ItemOfName(SecurityIntf.Org.Code.FieldName);
                    FParentCode = ParentID == 0 ? "" : Convert.ToString(Item.ParamValue);
                }
                return FParentCode;
            }
        }
        public int ParentLevel
        {
            get
            {
                if (Module is OrgModule)
                {
                    ParamItem Item = Module.Params.ItemOfName(SecurityIntf.Org.Level.FieldName);
                    // A missing Level parameter gives 0.
                    FParentLevel = Item == null ? 0 : Convert.ToInt32(Item.ParamValue);
                }
                return FParentLevel; 
            }
        }

        public string LevelName
        {
            get
            {
                if (Module is OrgModule)
                {
                    ParamItem Item = Module.Params.ItemOfName(SecurityIntf.Org.LevelName.FieldName);
                    FLevelName = Convert.ToString(Item.ParamValue);
                }
                return FLevelName;
            }
            set { FLevelName = value; }
        }

        public int DistrictID
        {
            get
            {
                if (Module is OrgModule)
                {
                    ParamItem Item = Module.Params.ItemOfName(SecurityIntf.Org.DistrictID.FieldName);
                    // A missing DistrictID parameter gives 0, and that also makes DistrictName
                    // empty.
                    FDistrictID = Item == null ? 0 : Convert.ToInt32(Item.ParamValue);
                }
                return FDistrictID;
            }
            set { FDistrictID = value; }
        }
        public string DistrictName
        {
            get
            {
                if (Module is OrgModule)
                {
                    ParamItem Item = Module.Params.ItemOfName(SecurityIntf.Org.DistrictName.FieldName);
                    FDistrictName = DistrictID == 0 ? "" : Convert.ToString(Item.ParamValue);
                }
                return FDistrictName;
            }
            set { FDistrictName = value; }
        }
        public OrgType.DataType OrgDataType
        {
            get { return FOrgDataType; }
            set { FOrgDataType = value; }
        }
        public OrgProperty.DataType Property
        {
            get { return FProperty; }
            set { FProperty = value; }
        }
        public int Level
        {
            get
            {
                if (Module is OrgModule)
                {
                    ParamItem Item = Module.Params.ItemOfName(SecurityIntf.Org.Level.FieldName);
                    // Subdivision adds a child one level below the selected org, for example level 2
                    // gives 3; Diretion keeps the same level. Any other type keeps the last cached
                    // value.
                    if (((System.Enum)OrgDataType).Equals(OrgType.DataType.Subdivision))
                        FLevel = Item == null ? 0 : Convert.ToInt32(Item.ParamValue) + 1;
                    else if (((System.Enum)OrgDataType).Equals(OrgType.DataType.Diretion))
                        FLevel = Item == null ? 0 : Convert.ToInt32(Item.ParamValue);
                }
                return FLevel;
            }
        }
        public bool Recursion
        {
            get
            {
                // As with AuthorityTypeID, an attached handler receives the stored flag on every
                // read and its boolean result replaces that flag, so the query choice in
                // GetCommandText follows the handler.
                if (GetValueEvent != null)
                    FRecursion = (bool)GetValueEvent.Invoke(this, new Enterprise.ValueEventArgs(FRecursion) );
                return FRecursion;
            }
            set { FRecursion = value; }
        }
    }
}
