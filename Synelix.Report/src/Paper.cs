/*
 * Describes a printing paper: kind, name, display text, width, height and orientation, with A4
 * portrait at 210 by 297 as the built-in default. Saving is compact: A4 portrait writes nothing,
 * any other paper writes its kind number, with ",1" appended when landscape, and custom paper also
 * writes "width,height". Loading first resets to the environment's default paper, then takes names
 * and sizes for the stored kind from the environment's paper list, and reads the size attribute
 * only for custom kinds.
 */
using System;
using System.Drawing.Printing;
using System.Xml;

namespace Synelix.Report
{
    /// <summary>
    /// 报表打印纸信息类
    /// </summary>
    public class Paper : DataElement
    {
        string FPaperName;
        string FDisplayName;
        int FHeight;
        int FWidth;
        PaperKind FKind;
        bool FLandscape;    //横向定义

        /// <summary>
        /// Parameterless form gives A4 portrait, 210 wide and 297 high.
        /// </summary>
        public Paper()
            : this(System.Drawing.Printing.PaperKind.A4, System.Drawing.Printing.PaperKind.A4.ToString(), "A4纸(210毫米×297毫米)", 210, 297)
        {

        }
        /// <summary>
        /// Copies kind, names and size, but the result is always portrait because the chained
        /// constructor sets landscape to false.
        /// </summary>
        public Paper(Paper defaultPaper) : this(defaultPaper.Kind, defaultPaper.PaperName, defaultPaper.DisplayName, defaultPaper.Width, defaultPaper.Height) 
        {
        }
        public Paper(PaperKind kind, string name, string displayname, int width, int height)
        {
            FKind = kind;
            FPaperName = name;
            FDisplayName = displayname;
            FWidth = width;
            FHeight = height;
            FLandscape = false;
        }
        #region Public Property

        /// <summary>
        /// 纸张代名
        /// </summary>
        public string PaperName
        {
            get { return FPaperName; }
            set { FPaperName = value; }
        }
        /// <summary>
        /// 纸张描述
        /// </summary>
        public string DisplayName
        {
            get { return FDisplayName; }
            set { FDisplayName = value; }
        }
        /// <summary>
        /// 高度
        /// </summary>
        public int Height
        {
            get { return FHeight; }
            set { FHeight = value; }
        }
        /// <summary>
        /// 纸张类型代码
        /// </summary>
        public PaperKind Kind
        {
            get { return FKind; }
            set { FKind = value; }
        }
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width
        {
            get { return FWidth; }
            set { FWidth = value; }
        }
        /// <summary>
        /// 返回横向定义信息
        /// </summary>
        public bool Landscape
        {
            get { return FLandscape; }
            set { FLandscape = value; }        
        }
        #endregion

        /// <summary>
        /// A4 portrait is the default paper, the one SaveToXmlNode writes nothing for.
        /// </summary>
        public override bool IsDefault
        {
            // Width, height and names are not checked, so any A4 portrait paper counts as default
            // whatever its stored size.
            get { return this.FKind == System.Drawing.Printing.PaperKind.A4 && !this.FLandscape; }
        }

        /// <summary>
        /// 复制,赋值
        /// </summary>
        /// <param name="Source"></param>
        public override void Assign(DataElement Source)
        {
            // A source that is not a Paper leaves this object unchanged.
            if (Source is Paper)
            {
                this.FPaperName = (Source as Paper).FPaperName;
                this.FKind = (Source as Paper).FKind;
                this.FWidth = (Source as Paper).FWidth;
                this.FHeight = (Source as Paper).FHeight;
                this.FLandscape = (Source as Paper).FLandscape;
            }
        }
        /// <summary>
        /// Default paper writes no attributes. For a custom 100 by 150 landscape sheet it writes
        /// Kind as the Custom number followed by ",1" and Size as "100,150"; a named portrait kind
        /// writes only the number.
        /// </summary>
        public override void SaveToXmlNode(XmlElement Node, string Prefix)
        {
            if (this.FKind == System.Drawing.Printing.PaperKind.A4 && !this.FLandscape)
            {
                return;
            }

            if (this.FLandscape)
            {
                Node.SetAttribute(Prefix + ".Kind", string.Format("{0},{1}", (int)this.FKind, this.FLandscape ? 1 : 0));
            }
            else
            {
                Node.SetAttribute(Prefix + ".Kind", string.Format("{0}", (int)this.FKind));
            }          
            
            if (this.FKind == System.Drawing.Printing.PaperKind.Custom)
            {
                Node.SetAttribute(Prefix + ".Size", string.Format("{0},{1}", this.FWidth, this.FHeight));
            }
        }

        /// <summary>
        /// Resets to the environment's default paper in portrait first, so a node without the Kind
        /// attribute yields the default paper, not the values the object held before.
        /// </summary>
        public override void LoadFromXmlNode(XmlElement Node, string Prefix)
        {
            this.Assign(ReportGlobal.ReportEnvironment.DefaultPaper);
            this.FLandscape = false;
            if (Node.HasAttribute(Prefix + ".Kind"))
            {
                string value = Node.GetAttribute(Prefix + ".Kind");
                string[] ss = value.Split(new char[]{','});
                if (ss != null && ss.Length > 0)
                {
                    // The first field must be an integer string, as Convert.ToInt32 throws on
                    // other text; the environment's entry for that kind supplies the paper name.
                    this.FKind = (System.Drawing.Printing.PaperKind)Convert.ToInt32(ss[0].ToString());
                    Paper paper = ReportGlobal.ReportEnvironment.FindPaper(this.FKind);
                    this.FPaperName = paper.FPaperName;
                    // Custom paper takes its size from Size only when it holds exactly two
                    // numbers; otherwise the default paper's size stays.
                    if (this.FKind == System.Drawing.Printing.PaperKind.Custom)
                    {
                        if (Node.HasAttribute(Prefix + ".Size"))
                        {
                            string sizevalue = Node.GetAttribute(Prefix + ".Size");
                            string[] sss = sizevalue.Split(new char[] { ',' });
                            if (sss != null && sss.Length == 2)
                            {
                                FWidth = Convert.ToInt32(sss[0].ToString());
                                FHeight = Convert.ToInt32(sss[1].ToString());
                            }                                 
                        }
                    }
                    else
                    {
                        // Named kinds take their size and names from the environment's entry for
                        // that kind.
                        this.Assign(ReportGlobal.ReportEnvironment.FindPaper(this.FKind));
                        this.FLandscape = false;
                    }
                    // Orientation comes only from whether a second field exists; its value is not
                    // read, so any "kind,x" form loads as landscape.
                    this.FLandscape = (ss.Length > 1);
                }
            }
        }
    }
}
