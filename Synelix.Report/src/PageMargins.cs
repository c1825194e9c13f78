/*
 * Stores the four page margins of a report page as integers and serializes them as
 * "left,top,right,bottom". When a page is attached, each setter stores the new value and asks the
 * page whether the layout still fits the paper width or height. If it does not, the setter
 * restores the old value and shows a message box. Margins built without a page skip this check.
 * The DataElement overrides supply the default test, string and XML round trips, and copying from
 * another PageMargins.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Synelix.Enterprise;

namespace Synelix.Report
{
    public class PageMargins : DataElement
    {
        /// <summary>
        /// Null when built by the page-less constructor or by Clone, which turns off the fit checks
        /// in the setters.
        /// </summary>
        private ReportPage FPage;
        private int FLeft ;//页边距: 左 
        private int FTop ;//页边距: 上
        private int FRight ;//页边距: 右 
        private int FBottom ; //页边距: 下 

        public PageMargins(ReportPage page)
        {
            FPage = page;
        }

        /// <summary>
        /// Parameters come in left, right, top, bottom order, while the string forms use left, top,
        /// right, bottom.
        /// </summary>
        public PageMargins(ReportPage page, int left, int right, int top, int bottom)
        {
            this.FPage = page;
            this.FLeft = left;
            this.FTop = top;
            this.FRight = right;
            this.FBottom = bottom;
        }

        public PageMargins(int left , int right , int top , int bottom)                                                              
        {
            this.FLeft = left  ;
            this.FTop = top  ;
            this.FRight = right  ;
            this.FBottom =  bottom ;
        }

        #region 属性

        internal ReportPage Page
        {
            get { return FPage; }
        }

        public int Left
        {
            get { return FLeft; }
            set 
            {
                // The new value is stored before the page's parameterless check so the check can
                // see it, and the saved value is put back if the check fails. Unlike the other
                // three setters, this one runs the check even when the value is unchanged.
                int i = FLeft;
                FLeft = value;
                if (!object.ReferenceEquals(Page, null) && ! Page.CheckPaperWidth())
                {
                    FLeft = i;
                    MessageBox.Show("页边距超出页宽!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        public int Top
        {
            get { return FTop; }
            set 
            {
                // Assigning the current value skips both the check and the message.
                if (FTop != value)
                {
                    int i = FTop;
                    FTop = value;
                    // Top and Bottom are checked against the paper height, Left and Right against
                    // the width.
                    if (!object.ReferenceEquals(Page, null) && !Page.CheckPaperHeight())
                    {
                        FTop = i;
                        MessageBox.Show("页边距与报表段超出页高!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        public int Right
        {
            get { return FRight; }
            set 
            {
                if (FRight != value)
                {
                    int i = FRight;
                    FRight = value;
                    if (!object.ReferenceEquals(Page, null) && !Page.CheckPaperWidth())
                    {
                        FRight = i;
                        MessageBox.Show("页边距超出页宽!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        public int Bottom
        {
            get { return FBottom; }
            set 
            {
                if (FBottom != value)
                {
                    int i = FBottom;
                    FBottom = value;
                    if (!object.ReferenceEquals(Page, null) && !Page.CheckPaperHeight())
                    {
                        FBottom = i;
                        MessageBox.Show("页边距与报表段超出页高!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
        #endregion

        #region 公共方法

        public object Clone()
        {
            // The copy has no page, so its setters never check against paper size; the arguments
            // follow the constructor's left, right, top, bottom order.
            return new PageMargins(FLeft , FRight , FTop , FBottom );
        }

        public override bool IsDefault
        {
            get
            {                
                // Only all four margins at zero count as the default.
                return ( FLeft == 0 && FTop == 0 && FRight == 0 && FBottom == 0 ) ;
            }
        }
        
        public override string ToDefaultString()
        {
            // Order is left, top, right, bottom: margins of 10, 20, 30 and 40 in that order give
            // "10,20,30,40".
            return (string.Format("{0},{1},{2},{3}", FLeft, FTop, FRight, FBottom));
        }

        public override string ToLocalString()
        {
            return (string.Format("左{0},上{1},右{2},下{3}", FLeft, FTop, FRight, FBottom));
        }

        public override void RestoreToDefault()
        {
            // Resets the fields directly, without the page checks.
            FLeft = 0;
            FTop = 0;
            FRight = 0;
            FBottom = 0;
        }

        public override void FromString(string Value)
        {
            string[] vals ;
            vals = Value.Split( new Char[]{ ',' } ) ;
            // Text with any number of parts other than four leaves the margins unchanged. A
            // non-numeric part makes Convert.ToInt32 throw after the earlier parts have already
            // been assigned.
            if ( ! object.ReferenceEquals ( vals , null ) && vals.Length == 4 )
            { 
                FLeft = Convert.ToInt32( vals[0] ) ;
                FTop = Convert.ToInt32( vals[1] ) ;
                FRight = Convert.ToInt32( vals[2] ) ;
                FBottom = Convert.ToInt32( vals[3] ) ;
            }
        }

        public override void SaveToXmlNode(XmlElement Node, string Prefix)
        {
            // The whole margin set goes into one attribute named by Prefix, in the same order as
            // ToDefaultString.
            Node.SetAttribute(Prefix, string.Format("{0},{1},{2},{3}", FLeft, FTop, FRight, FBottom));
        }

        public override void LoadFromXmlNode(XmlElement Node, string Prefix)
        {
            if ( Node.HasAttribute( Prefix ) )
            {
                string value = Node.GetAttribute( Prefix ) ;

                // No length check here: the attribute must hold at least four comma-separated
                // integers, and any extra parts are ignored.
                string[] values = value.Split(new Char[1] { ',' });
                FLeft = Convert.ToInt32(values[0].ToString());
                FTop = Convert.ToInt32(values[1].ToString());
                FRight = Convert.ToInt32(values[2].ToString());
                FBottom = Convert.ToInt32(values[3].ToString());
            }
        }

        public override void Assign(DataElement Source)
        {
            // Copies the fields directly, bypassing the page checks; a source of another type
            // leaves this object unchanged.
            if (Source is PageMargins)
            {
                this.FLeft = (Source as PageMargins).FLeft;
                this.FTop = (Source as PageMargins).FTop ;
                this.FRight = (Source as PageMargins).FRight ;
                this.FBottom = (Source as PageMargins).FBottom ;
            }
        }
        #endregion
    }
}
