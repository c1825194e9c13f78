/*
 * Holds the six border lines of a report cell, four sides and two diagonals, and passes each
 * operation (default check, reset, copy, XML save and load, disposal) on to every line. The
 * diagonals use DashStyle.Custom as their resting style, so the constructor, RestoreToDefault and
 * IsDefault all treat that style as their default, while the sides rely on each FrameLine's own
 * default. Saving needs the cell: the three-argument SaveToXmlNode stores it in FCell before the
 * two-argument overload reads its row position.
 */
using System.Xml;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Synelix.Report
{
	/// <summary>
	/// Summary description for Frame.
	/// </summary>
	public class Frame : DataElement
	{
        private FrameLine FLeft;
        private FrameLine FTop;
        private FrameLine FRight;
        private FrameLine FBottom;
        private FrameLine FLeftDiagonal;
        private FrameLine FRightDiagonal;

        /// <summary>
        /// Cell being saved; set by the three-argument SaveToXmlNode and read by the two-argument
        /// one to decide whether the bottom line is written.
        /// </summary>
        private ReportCell FCell;

		public Frame()
		{
            FLeft = new FrameLine();
            FTop = new FrameLine();
            FRight = new FrameLine();
            FBottom = new FrameLine();
            FLeftDiagonal = new FrameLine();
            // Diagonals start as DashStyle.Custom rather than the FrameLine default; IsDefault and
            // RestoreToDefault use the same value, so all three places must change together.
            FLeftDiagonal.Style = DashStyle.Custom;
            FRightDiagonal = new FrameLine();
            FRightDiagonal.Style = DashStyle.Custom;
		}

        public override bool IsDefault
        {
            get
            {
                // The sides count as default through their own IsDefault, but the diagonals only
                // through their style, so no other setting of a diagonal is checked here.
                return (
                    FLeft.IsDefault &&
                    FTop.IsDefault &&
                    FRight.IsDefault &&
                    FBottom.IsDefault &&
                    FLeftDiagonal.Style == DashStyle.Custom &&
                    FRightDiagonal.Style == DashStyle.Custom
                    );
            }
        }
        public override string ToDefaultString()
        {
            return "Frame";
        }
        public override string ToLocalString()
        {
            return "边框";
        }
        public override void RestoreToDefault()
        {
            FLeft.RestoreToDefault();
            FTop.RestoreToDefault();
            FRight.RestoreToDefault();
            FBottom.RestoreToDefault();
            FLeftDiagonal.RestoreToDefault();
            // The style is set again after the reset so the diagonal ends in the same state the
            // constructor gives it.
            FLeftDiagonal.Style = DashStyle.Custom;
            FRightDiagonal.RestoreToDefault();
            FRightDiagonal.Style = DashStyle.Custom;
        }
        public override void FromString(string Value)
        {

        }
        public void SaveToXmlNode(XmlElement Node, string Prefix, ReportCell Cell)
        {
            FCell = Cell;
            SaveToXmlNode(Node, Prefix);
        }
        public override void SaveToXmlNode(XmlElement Node, string Prefix)
        {
            FLeft.SaveToXmlNode(Node, Prefix + ".Left");
            FTop.SaveToXmlNode(Node, Prefix + ".Top");
            FRight.SaveToXmlNode(Node, Prefix + ".Right");
            FLeftDiagonal.SaveToXmlNode(Node, Prefix + ".LeftDiagonal");
            FRightDiagonal.SaveToXmlNode(Node, Prefix + ".RightDiagonal");
            // The bottom line is written only for a cell on the last row of its band or of the
            // page; e.g. with a band ending at row 5, a cell on row 3 writes no ".Bottom"
            // attributes.
            if (FCell.RowIndex == FCell.PageBand.EndRowIndex ||
                FCell.RowIndex == FCell.Page.RowCount - 1)
                FBottom.SaveToXmlNode(Node, Prefix + ".Bottom");
        }
        public override void LoadFromXmlNode(XmlElement Node, string Prefix)
        {
            FLeft.LoadFromXmlNode(Node, Prefix + ".Left");
            FTop.LoadFromXmlNode(Node, Prefix + ".Top");
            FRight.LoadFromXmlNode(Node, Prefix + ".Right");
            FBottom.LoadFromXmlNode(Node, Prefix + ".Bottom");
            FLeftDiagonal.LoadFromXmlNode(Node, Prefix + ".LeftDiagonal");
            FRightDiagonal.LoadFromXmlNode(Node, Prefix + ".RightDiagonal");
        }
        public override void Assign(DataElement Source)
        {
            base.Assign(Source);
            // Lines are copied only from another Frame, and into the existing FrameLine objects,
            // so references already taken from Left or Top keep pointing at the updated lines.
            if (Source is Frame)
            {
                FLeft.Assign((Source as Frame).FLeft);
                FTop.Assign((Source as Frame).FTop);
                FRight.Assign((Source as Frame).FRight);
                FBottom.Assign((Source as Frame).FBottom);
                FLeftDiagonal.Assign((Source as Frame).FLeftDiagonal);
                FRightDiagonal.Assign((Source as Frame).FRightDiagonal);
            }
        }
        public override void Dispose()
        {
            // Each line is disposed and then set to null, so a second Dispose skips it; afterwards
            // the line properties return null.
            if (!object.ReferenceEquals(FLeft, null))
            {
                FLeft.Dispose();
                FLeft = null;
            }
            if (!object.ReferenceEquals(FTop, null))
            {
                FTop.Dispose();
                FTop = null;
            }
            if (!object.ReferenceEquals(FRight, null))
            {
                FRight.Dispose();
                FRight = null;
            }
            if (!object.ReferenceEquals(FBottom, null))
            {
                FBottom.Dispose();
                FBottom = null;
            }
            if (!object.ReferenceEquals(FLeftDiagonal, null))
            {
                FLeftDiagonal.Dispose();
                FLeftDiagonal = null;
            }
            if (!object.ReferenceEquals(FRightDiagonal, null))
            {
                FRightDiagonal.Dispose();
                FRightDiagonal = null;
            }
        }

        /// <summary>
        /// The display names read left, top, right, bottom, left diagonal and right diagonal frame;
        /// the numeric prefixes keep that order under an alphabetical sort.
        /// </summary>
        [DisplayName("1.左框")]
        public FrameLine Left
        {
            get { return FLeft; }
            // The setters replace the line object itself, unlike Assign, which copies into the
            // existing one.
            set { FLeft = value; }
        }
        [DisplayName("2.上框")]
        public FrameLine Top
        {
            get { return FTop; }
            set { FTop = value; }
        }
        [DisplayName("3.右框")]
        public FrameLine Right
        {
            get { return FRight; }
            set { FRight = value; }
        }
        [DisplayName("4.下框")]
        public FrameLine Bottom
        {
            get { return FBottom; }
            set { FBottom = value; }
        }
        [DisplayName("5.左斜线")]
        public FrameLine LeftDiagonal
        {
            get { return FLeftDiagonal; }
            set { FLeftDiagonal = value; }
        }
        [DisplayName("6.右斜线")]
        public FrameLine RightDiagonal
        {
            get { return FRightDiagonal; }
            set { FRightDiagonal = value; }
        }
	}
}
