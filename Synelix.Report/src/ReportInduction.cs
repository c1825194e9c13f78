/*
 * Records a reference to an already defined report as two strings, the report name and the name of
 * its output program, and belongs to the ReportInductionCollection given at construction. Assign
 * copies both strings from another ReportInduction, and the XML methods write and read them as the
 * "Induction" and "Program" attributes of the element, after the base class has handled its own
 * part.
 */
namespace Synelix.Report
{
    /// <summary>
    /// 报表引用,对已定义的报表信息进行引用
    /// </summary>
    public class ReportInduction:ReportElement
    {
        string FInductionName;
        string FInductionProgram;
        ReportInductionCollection FCollection;

        /// <summary>
        /// 创建一个实例
        /// </summary>
        /// <param name="collection">创建实例所属的报表集合对象</param>
        public ReportInduction(ReportInductionCollection collection)
        {
            // Both names stay null until set through a property, Assign or LoadFromXmlNode.
            FCollection = collection;
        }
        /// <summary>
        /// 创建一个实例,指定报表的程序名与模输出程序名
        /// </summary>
        /// <param name="collection">创建实例所属的报表集合对象</param>
        /// <param name="AInductionName">报表的程序名</param>
        /// <param name="AInductionProgram">报表输出模块程序名</param>
        public ReportInduction(ReportInductionCollection collection, string AInductionName, string AInductionProgram)
        {
            FCollection = collection;
            FInductionName = AInductionName;
            FInductionProgram = AInductionProgram;
        }

        /// <summary>
        /// 报表引用的名称
        /// </summary>
        public override string Name
        {
            get { return "Induction"; }
        }
        
        /// <summary>
        /// 报表引用的显示名称
        /// </summary>
        public override string Display
        {
            get { return "引用"; }
        }
        /// <summary>
        /// 从一个元素列表中获取所有属性
        /// </summary>
        /// <param name="Source"></param>
        /// <param name="Recursion"></param>
        public override void Assign(ReportElement Source, bool Recursion = false)
        {
            base.Assign(Source, Recursion);
            // Only another ReportInduction supplies the two names; for any other source only the
            // base copy runs.
            if (Source is ReportInduction)
            {
                this.FInductionName = (Source as ReportInduction).FInductionName;
                this.FInductionProgram = (Source as ReportInduction).FInductionProgram;
            }
        }
        /// <summary>
        /// 保存报表名与出表模块信息到指定的XML节点
        /// </summary>
        /// <param name="Node"></param>
        public override void SaveToXmlNode(System.Xml.XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            // These attribute names must match the ones read in LoadFromXmlNode, or saved
            // references would load without their names.
            Node.SetAttribute("Induction",this.FInductionName);
            Node.SetAttribute("Program",this.FInductionProgram);
        }
        /// <summary>
        /// 从指定的XML节点中加载报表信息
        /// </summary>
        /// <param name="Node"></param>
        public override void LoadFromXmlNode(System.Xml.XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            // XmlElement.GetAttribute returns an empty string for a missing attribute, so an
            // element without these attributes gives empty names rather than null and does not
            // throw.
            this.FInductionName = Node.GetAttribute("Induction");
            this.FInductionProgram = Node.GetAttribute("Program");
        }
        /// <summary>
        /// 报表的名称
        /// </summary>
        public string InductionName
        {
            get { return FInductionName; }
            set { FInductionName = value; }
        }

        /// <summary>
        /// 出表程序名
        /// </summary>
        public string InductionProgram
        {
            get { return FInductionProgram; }
            set { FInductionProgram = value; }
        }

        /// <summary>
        /// 获取引用所属的报表集合
        /// </summary>
        public ReportInductionCollection Collection
        {
            get { return FCollection; }
        }
    }
}
