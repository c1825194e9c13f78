/*
 * Holds four integer paddings that default to 1 each and serialize as one comma-separated
 * attribute in the order left, right, top, bottom. FromString reads the values back in that same
 * order. The XML methods skip the attribute for the all-ones default and restore the defaults when
 * the attribute is missing. Both Assign overloads copy the four values from another padding.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;

using System.Xml;
using System.Security.Cryptography;

using Synelix.Enterprise;

namespace Synelix.Report
{
    public class ReportPadding : DataElement, IDataElement
    {
        private int FLeft;  
        private int FTop;
        private int FRight;
        private int FBottom;

        public ReportPadding()
        {
            RestoreToDefault();
        }

        /// <summary>
        /// The parameters come in the same left, right, top, bottom order as the string form, not
        /// in the field order.
        /// </summary>
        public ReportPadding(int left, int right, int top, int bottom)
        {
            FLeft = left;
            FTop = top;
            FRight = right;
            FBottom = bottom;
        }

        public int Left
        {
            get
            {
                return FLeft;
            }
            set
            {
                FLeft = value;
            }
        }

        public int Top
        {
            get
            {
                return FTop;
            }
            set
            {
                FTop = value;
            }
        }

        public int Right
        {
            get
            {
                return FRight;
            }
            set
            {
                FRight = value;
            }
        }

        public int Bottom
        {
            get
            {
                return FBottom;
            }
            set
            {
                FBottom = value;
            }
        }

        public override bool IsDefault
        {
            get
            {
                return FLeft == 1 && FTop == 1 && FRight == 1 && FBottom == 1;
            }
        }

        public override string ToDefaultString()
        {
            // Left 2, Right 3, Top 4 and Bottom 5 give "2,3,4,5", which FromString maps back to
            // the same sides.
            return string.Format("{0},{1},{2},{3}", FLeft, FRight, FTop, FBottom);
        }

        public override string ToLocalString()
        {
            return ToDefaultString();
        }

        public override void RestoreToDefault()
        {
            FLeft = 1;
            FTop = 1;
            FRight = 1;
            FBottom = 1;
        }

        public override void FromString(string Value)
        {
            string[] sList = Value.Split(new char[] { ',' });
            // Any count other than four parts, such as "1,2,3", throws ArgumentException before
            // any field changes.
            if (ReferenceEquals(sList, null) || sList.Length != 4)
            {
                throw new ArgumentException("非法参数格式");
            }

            // Each part is converted by ConvertTool.ToInteger with the field's current value as
            // its second argument.
            FLeft = ConvertTool.ToInteger(sList[0], FLeft);
            FRight = ConvertTool.ToInteger(sList[1], FRight);
            FTop = ConvertTool.ToInteger(sList[2], FTop);
            FBottom = ConvertTool.ToInteger(sList[3], FBottom);
        }

        public override void Assign(DataElement Source)
        {
            base.Assign(Source);
            if (Source is ReportPadding)
            {
                FLeft = (Source as ReportPadding).FLeft;
                FTop = (Source as ReportPadding).FTop;
                FRight = (Source as ReportPadding).FRight;
                FBottom = (Source as ReportPadding).FBottom;
            }
        }

        public override void SaveToXmlNode(XmlElement Node, string Prefix)
        {
            base.SaveToXmlNode(Node, Prefix);
            // A default padding writes nothing, and LoadFromXmlNode turns a missing attribute back
            // into the defaults, so the round trip still holds.
            if (!IsDefault)
            {
                Node.SetAttribute(Prefix, ToDefaultString());
            }
        }

        public override void LoadFromXmlNode(XmlElement Node, string Prefix)
        {
            base.LoadFromXmlNode(Node, Prefix);
            if (Node.HasAttribute(Prefix))
            {
                FromString(Node.GetAttribute(Prefix));
            }
            else
            {
                RestoreToDefault();
            }
        }

        /// <summary>
        /// A call whose argument is typed ReportPadding picks this overload over the DataElement
        /// one, and this overload copies the four sides without calling base.Assign.
        /// </summary>
        public void Assign(ReportPadding Source)
        {
            FLeft = Source.FLeft;
            FTop = Source.FTop;
            FRight = Source.FRight;
            FBottom = Source.FBottom;
        }
    }
}
