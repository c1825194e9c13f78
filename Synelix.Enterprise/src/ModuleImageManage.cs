/*
 * Keeps an image collection, an assembly collection and the path of the file they belong to,
 * stores both collections in one XML file, and answers lookups that map assemblies, frame and
 * module types, verbs, sub-verbs and form controls to image entries. Under the root, the file
 * holds an Images element followed by an Assemblys element, and loading reads them back purely by
 * position. SaveToFile and LoadFromFile remember the path in FileName, while SaveAs writes the
 * chosen file without remembering it. The _Base lookups climb base classes while they stay
 * SynelixFrame or SynelixModule types, so a subclass without its own entry gets an ancestor's.
 */
using System;
using System.IO;



using System.Xml;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    public class ModuleImageManage
    {
        private ImageCollection FImageList;

        private AssemblyCollection FAssemblyList;

        /// <summary>
        /// Empty after construction; a null or empty value makes SaveToFile() ask for a path.
        /// </summary>
        private string FFileName;

        public ModuleImageManage()
        {
            FImageList = new ImageCollection();
            FAssemblyList = new AssemblyCollection();
            FFileName = "";
        }

        #region 保存与打开
        protected void SaveToXml(string filename)
        {
            // The root element must already exist in the document XmlUtils returns, because both
            // sections are appended to DocumentElement.
            XmlDocument m_xmlDoc = XmlUtils.CreateXMLDocument();
            try
            {
                XmlElement m_xmlElement_Images = m_xmlDoc.CreateElement("Images");
                // Images goes first and Assemblys second. LoadFromFile takes the root's child
                // nodes 0 and 1, so changing this order or adding a child before them breaks
                // loading.
                m_xmlDoc.DocumentElement.AppendChild(m_xmlElement_Images);

                FImageList.SaveToXmlNode(m_xmlElement_Images);

                XmlElement m_xmlElement_Assemblys = m_xmlDoc.CreateElement("Assemblys");
                m_xmlDoc.DocumentElement.AppendChild(m_xmlElement_Assemblys);

                FAssemblyList.SaveToXmlNode(m_xmlElement_Assemblys);

                // Any exception from the collections or from Save still propagates after the
                // finally block runs.
                m_xmlDoc.Save(filename);
            }
            finally
            {
                m_xmlDoc = null;
                GC.Collect();
            }
        }

        public void SaveToFile(string filename)
        {
            // Remembering the name first makes the parameterless overload skip its dialog, unless
            // filename is null or empty, in which case it prompts.
            FFileName = filename;
            SaveToFile();
        }

        public void SaveAs()
        {
            // The chosen file is written but FileName is left unchanged, so a later SaveToFile()
            // still goes to the previously remembered file or prompts again.
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.DefaultExt = "Image";
                sfd.Filter = "图标配置文件(*.Image)|*.Image";
                sfd.Title = "保存图标配置文件";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    SaveToXml(sfd.FileName);
                }
            }
        }

        public void SaveToFile()
        {
            // Null and empty both count as no file yet; cancelling the dialog returns without
            // saving and without changing FileName.
            if ((FFileName == null) || (FFileName.Length == 0))
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.DefaultExt = "Image";
                    sfd.Filter = "图标配置文件(*.Image)|*.Image";
                    sfd.Title = "保存图标配置文件";
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        FFileName = sfd.FileName;
                    }
                    else
                    {
                        return;
                    }
                }
            }
            SaveToXml(FFileName);
        }

        public bool Open()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.DefaultExt = "Image";
                ofd.Filter = "图标配置文件(*.Image)|*.Image";
                ofd.Title = "打开图标配置文件";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // Returns true only when LoadFromFile completes; its exceptions propagate to
                    // the caller, and Cancel returns false.
                    LoadFromFile(ofd.FileName);
                    return true;
                }
            }
            return false;
        }

        public void LoadFromFile(string filename)
        {
            // This check runs before FileName is touched, so a missing file leaves the previous
            // name in place.
            if (!File.Exists(filename))
                throw new Exception(string.Format("文件[{0}]不存在!", filename));

            // The name is set before parsing, so a file that then fails to load still becomes
            // FileName.
            FFileName = filename;

            XmlDocument m_xmlDoc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the file are not fetched.
            m_xmlDoc.XmlResolver = null;
            try
            {
                m_xmlDoc.Load(FFileName);

                // Sections are taken by position, child 0 as images and child 1 as assemblies, to
                // match SaveToXml; a node that is not an element becomes null through the as cast.
                FImageList.LoadFromXmlNode(m_xmlDoc.DocumentElement.ChildNodes[0] as XmlElement);

                FAssemblyList.LoadFromXmlNode(m_xmlDoc.DocumentElement.ChildNodes[1] as XmlElement);
            }
            finally
            {
                m_xmlDoc = null;
                GC.Collect();
            }
        }
        #endregion

        public AssemblyItem ItemOfAssemblyName(string AssemblyName)
        {
            // Returns the first assembly whose name equals the argument under ordinal,
            // case-sensitive comparison, or null when none matches.
            for (int i = 0; i < FAssemblyList.Count; i++)
                if (FAssemblyList[i].AssemblyName == AssemblyName)
                    return FAssemblyList[i];
            return null;
        }
        public FrameImageItem ItemOfFrameTypeName(string AFrameTypeFullName)
        {
            // The argument is split at its last dot: "Shop.Orders" gives assembly "Shop" and type
            // name "Orders", and "A.B.C" gives "A.B" and "C". With no dot at all, an assembly
            // named like the whole string makes Substring(1) throw on the empty extension.
            string H_AssemblyName = Path.GetFileNameWithoutExtension(AFrameTypeFullName);
            AssemblyItem H_Assembly = ItemOfAssemblyName(H_AssemblyName);
            if (!ReferenceEquals(H_Assembly, null))
            {
                string H_FrameTypeFullName = Path.GetExtension(AFrameTypeFullName).Substring(1);
                return H_Assembly.FrameList.ItemOfFrameTypeName(H_FrameTypeFullName);
            }
            return null;
        }
        /// <summary>
        /// 返回类类型从基类参数到子类定义的第一个
        /// </summary>
        public FrameImageItem ItemOfFrameTypeName_Base(Type SynelixFrameType)
        {
            // Looks up by the assembly's simple name and the type's full name including its
            // namespace, unlike ItemOfFrameTypeName, which takes one combined string.
            string H_AssemblyName = SynelixFrameType.Assembly.GetName().Name;
            string H_FrameTypeFullName = SynelixFrameType.FullName;
            FrameImageItem H_Result = null;
            AssemblyItem H_Assembly = ItemOfAssemblyName(H_AssemblyName);
            if (!ReferenceEquals(H_Assembly, null))
            {
                H_Result = H_Assembly.FrameList.ItemOfFrameTypeName(H_FrameTypeFullName);
            }
            if (!ReferenceEquals(H_Result, null))
                return H_Result;

            // Climbs one level while the parent is still a SynelixFrame type. For example, for C :
            // B : SynelixFrame with an entry only for B, C's lookup fails and B's result is
            // returned; the climb stops at the first base that is not a frame type.
            Type H_ParentType = SynelixFrameType.BaseType;
            if ((!ReferenceEquals(H_ParentType, null))
                && (typeof(SynelixFrame).IsAssignableFrom(H_ParentType)))
            {
                return ItemOfFrameTypeName_Base(H_ParentType);
            }
            return null;
        }
        public int GetFrameVerbImageIndex_ByFrameType_Base(Type SynelixFrameType, int VerbIndex)
        {
            // The item found may belong to an ancestor rather than to SynelixFrameType itself.
            FrameImageItem H_Frame = ItemOfFrameTypeName_Base(SynelixFrameType);
            if (!ReferenceEquals(H_Frame, null))
            {
                VerbImageItem H_Verb = H_Frame.VerbList.ItemOfVerbIndex(VerbIndex);
                if (!ReferenceEquals(H_Verb, null))
                {
                    return H_Verb.ImageIndex;
                }
                else
                {
                    // When the item found lacks the verb, the search restarts from this type's
                    // parent, so ancestors without their own entry find the same item again before
                    // a higher ancestor that has the verb is reached. The result is -1 when no
                    // frame item exists or no ancestor has the verb.
                    Type H_ParentType = SynelixFrameType.BaseType;
                    if ((!ReferenceEquals(H_ParentType, null))
                        && (typeof(SynelixFrame).IsAssignableFrom(H_ParentType)))
                    {
                        return GetFrameVerbImageIndex_ByFrameType_Base(H_ParentType, VerbIndex);
                    }
                }
            }
            return -1;
        }
        public int GetFrameSubVerbImageIndex_ByFrameType_Base(Type SynelixFrameType, int VerbIndex, int ASubVerbIndex)
        {
            FrameImageItem H_Frame = ItemOfFrameTypeName_Base(SynelixFrameType);
            if (!ReferenceEquals(H_Frame, null))
            {
                VerbImageItem H_Verb = H_Frame.VerbList.ItemOfVerbIndex(VerbIndex);
                if (!ReferenceEquals(H_Verb, null))
                {
                    SubVerbImageItem H_SubVerb = H_Verb.SubVerbList.ItemOfVerbIndex(ASubVerbIndex);
                    if (!ReferenceEquals(H_SubVerb, null))
                    {
                        return H_SubVerb.ImageIndex;
                    }
                }
                // Reached when either the verb or the sub-verb is missing; the parent is then
                // searched for the same pair, and the result is -1 once the chain ends without
                // both.
                Type H_ParentType = SynelixFrameType.BaseType;
                if ((!ReferenceEquals(H_ParentType, null))
                    && (typeof(SynelixFrame).IsAssignableFrom(H_ParentType)))
                {
                    return GetFrameSubVerbImageIndex_ByFrameType_Base(H_ParentType, VerbIndex, ASubVerbIndex);
                }
            }
            return -1;
        }
        public ModuleImageItem ItemOfModuleTypeName(string AModuleTypeFullName)
        {
            // Uses the same last-dot split as ItemOfFrameTypeName, but searches the module list.
            string H_AssemblyName = Path.GetFileNameWithoutExtension(AModuleTypeFullName);
            AssemblyItem H_Assembly = ItemOfAssemblyName(H_AssemblyName);
            if (!ReferenceEquals(H_Assembly, null))
            {
                string H_ModuleTypeFullName = Path.GetExtension(AModuleTypeFullName).Substring(1);
                return H_Assembly.ModuleList.ItemOfModuleTypeName(H_ModuleTypeFullName);
            }
            return null;
        }
        /// <summary>
        /// This walks base types while they are SynelixModule, and the nearest match wins.
        /// </summary>
        public ModuleImageItem ItemOfModuleTypeName_Base(Type SynelixModuleType)
        {
            string H_AssemblyName = SynelixModuleType.Assembly.GetName().Name;
            string H_ModuleTypeFullName = SynelixModuleType.FullName;
            ModuleImageItem H_Result = null;
            AssemblyItem H_Assembly = ItemOfAssemblyName(H_AssemblyName);
            if (!ReferenceEquals(H_Assembly, null))
            {
                H_Result = H_Assembly.ModuleList.ItemOfModuleTypeName(H_ModuleTypeFullName);
            }
            if (!ReferenceEquals(H_Result, null))
                return H_Result;

            Type H_ParentType = SynelixModuleType.BaseType;
            if ((!ReferenceEquals(H_ParentType, null))
                && (typeof(SynelixModule).IsAssignableFrom(H_ParentType)))
            {
                return ItemOfModuleTypeName_Base(H_ParentType);
            }
            return null;
        }

        public ControlImageItem ItemOfControlTypeName(Type FormType, string FormName, string ControlName, bool IsBackground)
        {
            ControlImageItem H_Result = null;
            // Assemblies are tried in list order and the first non-null match wins; an empty list
            // returns null.
            for (int i = 0; i < this.AssemblyList.Count; i++)
            {
                H_Result = this.ItemOfControlTypeName(this.AssemblyList[i], FormType, FormName, ControlName, IsBackground);
                if (!ReferenceEquals(H_Result, null))
                    return H_Result;
            }
            return H_Result;
        }

        public ControlImageItem ItemOfControlTypeName(AssemblyItem AssemblyItem, Type FormType, string FormName, string ControlName, bool IsBackground)
        {
            // A null assembly item yields null instead of throwing.
            if (!ReferenceEquals(AssemblyItem, null))
            {
                return AssemblyItem.ControlList.ItemOfControlTypeName(FormType, FormName, ControlName, IsBackground);
            }
            return null;
        }

        public ControlImageItem ItemOfControlTypeName(string AssemblyName, string FormName, string AButtonName)
        {
            // An unknown assembly name gives null; otherwise the match is left to
            // ItemOfButtonTypeName.
            AssemblyItem H_AssemblyItem = this.ItemOfAssemblyName(AssemblyName);
            if (!ReferenceEquals(H_AssemblyItem, null))
                return H_AssemblyItem.ControlList.ItemOfButtonTypeName(FormName, AButtonName);
            return null;
        }

        public AssemblyCollection AssemblyList
        {
            // This is the live collection that the lookups search and SaveToXml writes, so changes
            // made through it are what gets saved.
            get { return FAssemblyList; }
        }
        public ImageCollection ImageList
        {
            get { return FImageList; }
        }
        public string FileName
        {
            get { return FFileName; }
        }
    }
}
