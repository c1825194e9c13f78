/*
 * Edits the paragraph settings of the report's selected cell: character, line and paragraph gaps,
 * four paddings, the wrap and clip flags, and text alignment. When the selection changes,
 * ReportSelectionChanged copies the cell's values into the boxes and marks the matching alignment
 * button SkyBlue, and clicking an alignment button moves that mark. The SkyBlue back colour is the
 * only record of the chosen alignment, so DoApplySet reads it back from the buttons, parses the
 * boxes and sends everything in one ReportCommand.SetParagraph call. The cell itself is not
 * changed by typing or clicking, only when DoApplySet runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Report;

namespace Synelix.Report.Design
{
    public partial class ParagraphDesignForm : DesignToolForm
    {
    	/// <summary>
    	/// ctor
    	/// </summary>
        public ParagraphDesignForm()
		{
			// The controls must exist before FirstControl can refer to the character-gap box;
			// otherwise the field would still be null at this point.
			InitializeComponent();
			FirstControl = this.num_CharGap ;
		}
        
    	/// <summary>
    	/// ctor
    	/// </summary>
        public ParagraphDesignForm(Form DockForm, TabControl DockControl, GridReport report, ReportDesignSpace designspace, ReportCommand command)
	        :base(DockForm, DockControl, report, designspace, command)
		{
			// Same setup as the parameterless constructor, after the base form has received the
			// dock form, tab control, report, design space and command.
			InitializeComponent();
			FirstControl = this.num_CharGap ;
		}

        /// <summary>
        /// 所选单元格更新时，更新参数
        /// </summary>
        protected override void ReportSelectionChanged(object sender, EventArgs e)
        {
            // With no page or no selected cell the method does nothing, so the boxes keep showing
            // whatever the last selected cell held.
            if ((this.Report.Page != null) && (this.Report.Page.SelectedCell != null))
            {
                //段落
                this.num_CharGap.Text = this.Report.Page.SelectedCell.CharGap.ToString();
                this.num_LineGap.Text = this.Report.Page.SelectedCell.LineGap.ToString();
                this.num_ParagraphGap.Text = this.Report.Page.SelectedCell.ParagraphGap.ToString();
                // Each padding side goes to its own box, and DoApplySet reads them back one by one
                // before passing them in the order left, top, right, bottom.
                this.num_PaddingLeft.Text = this.Report.Page.SelectedCell.Padding.Left.ToString();
                this.num_PaddingRight.Text = this.Report.Page.SelectedCell.Padding.Right.ToString();
                this.num_PaddingTop.Text = this.Report.Page.SelectedCell.Padding.Top.ToString();
                this.num_PaddingBottom.Text = this.Report.Page.SelectedCell.Padding.Bottom.ToString();
                // Check boxes take the flags directly, with no text conversion.
                this.checkBox_Paragraph_AutoWrap.Checked = this.Report.Page.SelectedCell.AutoWrap;
                this.checkBox_Paragraph_Cliped.Checked = this.Report.Page.SelectedCell.Cliped;
                //对齐
                if (this.Report.Page.SelectedCell.TextAlign == ContentAlignment.TopLeft)
                {
                    // Every alignment test sets its button either SkyBlue or Transparent. After
                    // the whole run, at most one button is highlighted: the one equal to
                    // TextAlign. DoApplySet depends on that single highlight.
                    button_Alignment_TopLeft.BackColor = Color.SkyBlue;
                }
                else
                {
                    button_Alignment_TopLeft.BackColor = Color.Transparent;
                }
                if (this.Report.Page.SelectedCell.TextAlign == ContentAlignment.TopCenter)
                {
                    button_Alignment_TopCenter.BackColor = Color.SkyBlue;
                }
                else
                {
                    button_Alignment_TopCenter.BackColor = Color.Transparent;
                }
                if (this.Report.Page.SelectedCell.TextAlign == ContentAlignment.TopRight)
                {
                    button_Alignment_TopRight.BackColor = Color.SkyBlue;
                }
                else
                {
                    button_Alignment_TopRight.BackColor = Color.Transparent;
                }
                if (this.Report.Page.SelectedCell.TextAlign == ContentAlignment.MiddleRight)
                {
                    button_Alignment_MiddleRight.BackColor = Color.SkyBlue;
                }
                else
                {
                    button_Alignment_MiddleRight.BackColor = Color.Transparent;
                }
                if (this.Report.Page.SelectedCell.TextAlign == ContentAlignment.BottomRight)
                {
                    button_Alignment_BottomRight.BackColor = Color.SkyBlue;
                }
                else
                {
                    button_Alignment_BottomRight.BackColor = Color.Transparent;
                }
                if (this.Report.Page.SelectedCell.TextAlign == ContentAlignment.BottomCenter)
                {
                    button_Alignment_BottomCenter.BackColor = Color.SkyBlue;
                }
                else
                {
                    button_Alignment_BottomCenter.BackColor = Color.Transparent;
                }
                if (this.Report.Page.SelectedCell.TextAlign == ContentAlignment.BottomLeft)
                {
                    button_Alignment_BottomLeft.BackColor = Color.SkyBlue;
                }
                else
                {
                    button_Alignment_BottomLeft.BackColor = Color.Transparent;
                }
                if (this.Report.Page.SelectedCell.TextAlign == ContentAlignment.MiddleLeft)
                {
                    button_Alignment_MiddleLeft.BackColor = Color.SkyBlue;
                }
                else
                {
                    button_Alignment_MiddleLeft.BackColor = Color.Transparent;
                }
                if (this.Report.Page.SelectedCell.TextAlign == ContentAlignment.MiddleCenter)
                {
                    button_Alignment_MiddleCenter.BackColor = Color.SkyBlue;
                }
                else
                {
                    button_Alignment_MiddleCenter.BackColor = Color.Transparent;
                }
                if (this.Report.Page.SelectedCell.TextAlign == ContentAlignment.MiddleCenter)
                {
                    button_Alignment_MiddleCenter.BackColor = Color.SkyBlue;
                }
                else
                {
                    button_Alignment_MiddleCenter.BackColor = Color.Transparent;
                }
            }
        }

        /// <summary>
        /// Handles clicks on all nine alignment buttons. It only moves the highlight and leaves the
        /// cell unchanged until DoApplySet reads the colours.
        /// </summary>
        private void Cell_Text_Alignment_Click(object sender, EventArgs e)
        {
            // The type test keeps a sender that is not a Button from reaching the cast below.
            if (sender is Button)
            {
                // Clearing every button before highlighting the clicked one keeps at most one
                // SkyBlue button, which DoApplySet's first-match chain needs in order to read the
                // clicked choice.
                this.button_Alignment_TopLeft.BackColor = Color.Transparent;
                this.button_Alignment_TopCenter.BackColor = Color.Transparent;
                this.button_Alignment_TopRight.BackColor = Color.Transparent;
                this.button_Alignment_MiddleRight.BackColor = Color.Transparent;
                this.button_Alignment_BottomRight.BackColor = Color.Transparent;
                this.button_Alignment_BottomCenter.BackColor = Color.Transparent;
                this.button_Alignment_BottomLeft.BackColor = Color.Transparent;
                this.button_Alignment_MiddleLeft.BackColor = Color.Transparent;
                this.button_Alignment_MiddleCenter.BackColor = Color.Transparent;
                this.button_Alignment_MiddleCenter.BackColor = Color.Transparent;
                (sender as Button).BackColor = Color.SkyBlue;
            }
        }
        
		/// <summary>
		/// 窗体设置
		/// </summary>
		protected override void DoApplySet()
		{
            // Same guard as ReportSelectionChanged: with no page or no selected cell, nothing is
            // sent to the command.
            if ((this.Report.Page != null) && (this.Report.Page.SelectedCell != null))
			{
				// Each value starts from the selected cell's current setting and is passed as the
				// default to TryToInteger with the box's text. The cell's own value is therefore the
				// starting point for every field.
				int charGap = this.Report.Page.SelectedCell.CharGap;
				charGap = ConvertTool.TryToInteger(this.num_CharGap.Text, charGap);
				int lineGap = this.Report.Page.SelectedCell.LineGap; 
				lineGap = ConvertTool.TryToInteger(this.num_LineGap.Text, lineGap);
				int paragraphGap = this.Report.Page.SelectedCell.ParagraphGap;
				paragraphGap = ConvertTool.TryToInteger(this.num_ParagraphGap.Text, paragraphGap);
				int paddingLeft = this.Report.Page.SelectedCell.Padding.Left;
				paddingLeft = ConvertTool.TryToInteger(this.num_PaddingLeft.Text, paddingLeft);
				int paddingTop = this.Report.Page.SelectedCell.Padding.Top;
				paddingTop = ConvertTool.TryToInteger(this.num_PaddingTop.Text, paddingTop);
				int paddingRight = this.Report.Page.SelectedCell.Padding.Right;
				paddingRight = ConvertTool.TryToInteger(this.num_PaddingRight.Text, paddingRight);
				int paddingBottom = this.Report.Page.SelectedCell.Padding.Bottom;
				paddingBottom = ConvertTool.TryToInteger(this.num_PaddingBottom.Text, paddingBottom);
				// This starting value never survives, because the chain below assigns textAlign in
				// every branch, including the final else.
				ContentAlignment textAlign = ContentAlignment.TopLeft;
				// Buttons are tested in a fixed order, and the first SkyBlue one wins. Example:
				// after a click on the bottom-left button only it is SkyBlue, so the tests for
				// top-left, top-center, top-right, middle-right, bottom-right and bottom-center
				// fail, and BottomLeft is chosen.
				if (this.button_Alignment_TopLeft.BackColor == Color.SkyBlue)
				{
					textAlign = ContentAlignment.TopLeft;
				}
				else
				if (this.button_Alignment_TopCenter.BackColor == Color.SkyBlue)
				{
					textAlign = ContentAlignment.TopCenter;
				}
				else
				if (this.button_Alignment_TopRight.BackColor == Color.SkyBlue)
				{
					textAlign = ContentAlignment.TopRight;
				}
				else
				if (this.button_Alignment_MiddleRight.BackColor == Color.SkyBlue)
				{
					textAlign = ContentAlignment.MiddleRight;
				}
				else
				if (this.button_Alignment_BottomRight.BackColor == Color.SkyBlue)
				{
					textAlign = ContentAlignment.BottomRight;
				}
				else
				if (this.button_Alignment_BottomCenter.BackColor == Color.SkyBlue)
				{
					textAlign = ContentAlignment.BottomCenter;
				}
				else
				if (this.button_Alignment_BottomLeft.BackColor == Color.SkyBlue)
				{
					textAlign = ContentAlignment.BottomLeft;
				}
				else
				if (this.button_Alignment_MiddleLeft.BackColor == Color.SkyBlue)
				{
					textAlign = ContentAlignment.MiddleLeft;
				}
				else
				{
					// Reached when no button is SkyBlue, for instance when the cell's TextAlign
					// matched none of the tests in ReportSelectionChanged, so MiddleCenter is
					// sent.
					textAlign = ContentAlignment.MiddleCenter;
				}
				// All ten values go to the command in a single call. The check boxes are read here
				// directly because they need no parsing or fallback.
				this.ReportCommand.SetParagraph(charGap, lineGap, paragraphGap, paddingLeft, paddingTop, paddingRight, paddingBottom, this.checkBox_Paragraph_AutoWrap.Checked, this.checkBox_Paragraph_Cliped.Checked, textAlign);
			}
		}
    }
}
