/*
 * Manages a district hierarchy with a module and a frame. The module's Params hold the currently
 * selected district. The frame lists, edits and imports the districts beneath it. When the frame
 * sits under a DistrictModule, its parent ID, name, code and level are derived from those Params
 * on each read, so inserts and updates use the selection current at that moment, one level below
 * it. In recursive mode the query is built from the parent code and parent level instead of the
 * parent ID, and writing and importing are turned off. XML import resolves each district's parent
 * by code and upserts the district by its own code.
 */
using System;
using System.Xml;
using Synelix.Framework;
using Synelix.Database;
using Synelix.Enterprise;

namespace Synelix.Security.Business
{
    public class DistrictModule : BSModule
    {
        public DistrictModule()
        {
            this.HasChild = false;

            this.Caption = SecurityIntf.District.DisplayName;
            this.ModuleName = SecurityIntf.District.TableName;
        }
    }

    public class DistrictFrame : StandardFrame, IDistrictLocal
    {
        /// <summary>
        /// The backing fields hold set values when the frame is not under a DistrictModule. Under
        /// one, the property getters overwrite them from the module's Params on every read.
        /// </summary>
        private Int32 FParentID;
        private String FParentName;
        private String FParentCode;
        private Int32 FLevel;
        /// <summary>
        /// This is the backing value for Recursion. A GetValueEvent handler may replace it each
        /// time Recursion is read.
        /// </summary>
        private Boolean FRecursion;

        public DistrictFrame()
        {
            this.TableIntf = SecurityIntf.District;

            this.Caption = (this.TableIntf as DistrictIntf).DisplayName;
            this.FrameName = (this.TableIntf as DistrictIntf).TableName;
            // These seven fields are read back during XML import. The parent is exported by code
            // rather than by ID, so on import it is looked up again by that code.
            this.ExpParams.AddRange(
                (this.TableIntf as DistrictIntf).Code.FieldName,
                (this.TableIntf as DistrictIntf).Name.FieldName,
                (this.TableIntf as DistrictIntf).ShortCode.FieldName,
                (this.TableIntf as DistrictIntf).ShortName.FieldName,
                (this.TableIntf as DistrictIntf).ParentCode.FieldName,
                (this.TableIntf as DistrictIntf).Level.FieldName,
                (this.TableIntf as DistrictIntf).Flag.FieldName
                    );
        }

        public override string GetCommandText()
        {
            // Recursive mode queries by parent code and ParentLevel. Otherwise the query uses
            // ParentID. Example: under a selected district at level 1, Level is 2 and ParentLevel
            // is 1.
            if (this.Recursion)
                return (this.TableIntf as DistrictIntf).GetCommandText(this.Connection.ProviderType, this.ParentCode, this.ParentLevel);
            else
                return (this.TableIntf as DistrictIntf).GetCommandText(this.Connection.ProviderType, this.ParentID);
        }

        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);

            string Code = ExpParams.ItemOfName((this.TableIntf as DistrictIntf).Code.FieldName).AsString;
            string Name = ExpParams.ItemOfName((this.TableIntf as DistrictIntf).Name.FieldName).AsString;
            string ShortCode = ExpParams.ItemOfName((this.TableIntf as DistrictIntf).ShortCode.FieldName).AsString;
            string ShortName = ExpParams.ItemOfName((this.TableIntf as DistrictIntf).ShortName.FieldName).AsString;
            string ParentCode = ExpParams.ItemOfName((this.TableIntf as DistrictIntf).ParentCode.FieldName).AsString;
            int Level = ExpParams.ItemOfName((this.TableIntf as DistrictIntf).Level.FieldName).AsInteger;
            int Flag = ExpParams.ItemOfName((this.TableIntf as DistrictIntf).Flag.FieldName).AsInteger;
            
            // A parent code that matches no row gives ParentID 0, the same value used when no
            // parent is selected.
            int ParentID;
            object PID = this.Connection.GetFieldValue(
                (this.TableIntf as DistrictIntf).TableName,
                (this.TableIntf as DistrictIntf).ID.FieldName,
                new string[] { (this.TableIntf as DistrictIntf).Code.FieldName },
                new object[] { ParentCode }
                );
            if (PID == null) ParentID = 0; else ParentID = Convert.ToInt32(PID.ToString());

            // Districts are matched by their own code. An existing one is updated, including its
            // parent and level, and a new one is inserted. A parent is only linked if its row
            // already exists, so parents must be imported before their children.
            object KeyValue = this.Connection.GetFieldValue(this.TableIntf.TableName, this.TableIntf.ID.FieldName, (this.TableIntf as DistrictIntf).Code.FieldName, Code);
            if (KeyValue == null)
                (this.TableIntf as DistrictIntf).Insert(this.Connection, Code, Name, ShortName, ShortCode, ParentID, Level, Flag);
            else
                (this.TableIntf as DistrictIntf).Update(this.Connection, KeyValue, Code, Name, ShortName, ShortCode, ParentID, Level, Flag);
        }

        /// <summary>
        /// Recursive listings cannot be written. GetCanImport and GetCanImportFromXml return
        /// CanWrite, so they follow this.
        /// </summary>
        protected override bool GetCanWrite()
        {
            return base.GetCanWrite() && !this.Recursion;
        }

        #region IDistrictLocal 成员

        public void Insert(String ACode, String AName, String AShortName, String AShortCode, Int32 AFlag)
        {

            // The parent ID and level come from the current selection, not from the arguments. The
            // local row also receives the parent code and name and the display texts from
            // DistrictLevel.ToLocal and DistrictFlag.ToLocal.
            int ID = (this.TableIntf as DistrictIntf).Insert(
                this.Connection, ACode, AName, AShortName, AShortCode, this.ParentID, this.Level, AFlag);
            LocalInsert(
                ID, ACode, AName, AShortName, AShortCode, this.ParentID, this.ParentCode, this.ParentName, this.Level, DistrictLevel.ToLocal(this.Level), AFlag, DistrictFlag.ToLocal(AFlag)
                );
        }

        public void Update(Object KeyValue, String ACode, String AName, String AShortName, String AShortCode, Int32 AFlag)
        {
            (this.TableIntf as DistrictIntf).Update(
                Connection, KeyValue, ACode, AName, AShortName, AShortCode, ParentID, this.Level, AFlag);
            // Because the database update also passes ParentID and Level, the district is moved
            // under the current selection. For the same reason all eleven local columns are
            // refreshed, including the parent and display columns, even when only code or name
            // changed.
            LocalUpdate(
                TableIntf.ID.FieldName,
                KeyValue,
                new string[] { 
                    (this.TableIntf as DistrictIntf).Code.FieldName,
                    (this.TableIntf as DistrictIntf).Name.FieldName,
                    (this.TableIntf as DistrictIntf).ShortName.FieldName,
                    (this.TableIntf as DistrictIntf).ShortCode.FieldName,
                    (this.TableIntf as DistrictIntf).ParentID.FieldName,
                    (this.TableIntf as DistrictIntf).ParentCode.FieldName,
                    (this.TableIntf as DistrictIntf).ParentName.FieldName,
                    (this.TableIntf as DistrictIntf).Level.FieldName,
                    (this.TableIntf as DistrictIntf).LevelName.FieldName,
                    (this.TableIntf as DistrictIntf).Flag.FieldName,
                    (this.TableIntf as DistrictIntf).FlagName.FieldName
                        },
                new object[] { ACode, AName, AShortName, AShortCode, ParentID, ParentCode, ParentName, Level, DistrictLevel.ToLocal(Level), AFlag, DistrictFlag.ToLocal(AFlag) }
                );
        }

        public Int32 ParentID
        {
            get
            {
                // Under a DistrictModule the selected district is this frame's parent, so its ID
                // parameter becomes ParentID, and a missing parameter gives 0. In that case a
                // value given to the setter is overwritten on the next read.
                if (Module is DistrictModule)
                {
                    ParamItem A = Module.Params.ItemOfName(SecurityIntf.District.ID.FieldName);
                    FParentID = (A == null) ? 0 : A.AsInteger;
                }
                return FParentID;
            }
            set { FParentID = value; }
        }

        public String ParentName
        {
            get
            {
                if (Module is DistrictModule)
                {
                    ParamItem A = Module.Params.ItemOfName(SecurityIntf.District.Name.FieldName);
                    // As with ParentID, a missing parameter means the top level, with an empty name.
                    FParentName = (A == null) ? String.Empty : A.AsString;
                }
                return FParentName;
            }
            set { FParentName = value; }
        }

        public String ParentCode
        {
            get
            {
                // The parent code is read again on every access, so a change of parent is
                // picked up at once.
                if (Module is DistrictModule)
                {
                    ParamItem A = Module.Params.ItemOfName(SecurityIntf.District.Code.FieldName);
                    // When ParentID is 0 a fixed code string is returned instead of the parameter
                    // value. ParentID is itself re-derived during this check.
                    FParentCode = ParentID == 0 ? "000000" : Convert.ToString(A.ParamValue);
                }
                return FParentCode;
            }
            set { FParentCode = value; }
        }

        public Int32 ParentLevel
        {
            get
            {
                // Because Level is the selected district's level plus one, this equals the
                // selected district's own level.
                return Level - 1;
            }
        }

        public Int32 Level
        {
            get
            {
                if (Module is DistrictModule)
                {
                    ParamItem A = Module.Params.ItemOfName(SecurityIntf.District.Level.FieldName);
                    // Example: a selected district at level 2 gives Level 3. With no level
                    // parameter, Level is 0.
                    FLevel = (A == null) ? 0 : Convert.ToInt32(A.ParamValue) + 1;

                }
                return FLevel;
            }
        }

        public Boolean Recursion
        {
            get
            {
                // The handler's result is cast to Boolean, so it must return one.
                if (GetValueEvent != null) FRecursion = (Boolean)GetValueEvent(this, new ValueEventArgs(FRecursion));
                // Reading Recursion also updates the module: it may open child modules only while
                // Level is below 3 and the frame is not recursive. GetCommandText and GetCanWrite
                // both read Recursion, so this runs whenever they are called. Example: Level 2
                // allows children, but Level 3 does not.
                if (!(Module == null)) Module.HasChild = (Level < 3) && !FRecursion;
                return FRecursion;
            }
            set { FRecursion = value; }
        }

        #endregion

        protected override bool GetCanImport()
        {
            // Import follows write access, so it is off in recursive mode.
            return this.CanWrite;
        }

        protected override bool GetCanImportFromXml()
        {
            return this.CanWrite;
        }
    }
}
