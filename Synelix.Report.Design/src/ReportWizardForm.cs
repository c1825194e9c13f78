/*
 * Runs a four-step modal wizard over a GridReport and, when it finishes, rebuilds that report's
 * page layout from the choices made. Navigation goes through the WorkStep setter, which detaches
 * every tab, adds back only the one for the current step and reloads it from FReport, so only one
 * page shows at a time. Data set tables are changed at once on step 0, and relations are edited
 * through ReportRelationEditForm on step 1. The column list is different: it stays in FHeader
 * until CreatePage turns it into page columns, rows, bands and cells. ShowWizard must set FReport
 * before the dialog opens, because the Shown handler builds step 0 from it straight away.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Synelix.Enterprise;
using Synelix.Report;



namespace Synelix.Report.Design
{
    public partial class ReportWizardForm : ReportAncestorForm
    {
        /// <summary>
        /// 报表
        /// </summary>
        private GridReport FReport;
        /// <summary>
        /// 想到第几步
        /// </summary>
        private int FWorkStep;
        /// <summary>
        /// 报表表头
        /// </summary>
        private List<ReportHeaderColumn> FHeader;
        /// <summary>
        /// 报表设置的纸张高度
        /// </summary>
        private int FPaperHeight;
        /// <summary>
        /// 报表设置的纸张宽度
        /// </summary>
        private int FPaperWidth;
        /// <summary>
        /// 报表设置的左边距
        /// </summary>
        private int FLeftMargin;
        /// <summary>
        /// 报表设置的右边距
        /// </summary>
        private int FRightMargin;
        /// <summary>
        /// 报表设置的上边距
        /// </summary>
        private int FTopMargin;
        /// <summary>
        /// 报表设置的下边距
        /// </summary>
        private int FBottomMargin;
        /// <summary>
        /// 报表定义多行式 主明细版式的高度
        /// </summary>
        private int FRowsHeight;

        /// <summary>
        /// 报表向导的总步骤
        /// </summary>
        private int FMaxStep = 3;
        

        /// <summary>
        /// FHeader is created once here and is never rebuilt by navigation, so the column list
        /// chosen on the layout step survives moving back and forth between steps.
        /// </summary>
        public ReportWizardForm()
        {
            InitializeComponent();
            FHeader = new List<ReportHeaderColumn>();
        }

        /// <summary>
        /// 显示按钮状态
        /// </summary>
        private void ShowButtonState()
        {
            // With FMaxStep at 3, step 0 enables only Next, steps 1 and 2 enable Prior and Next,
            // and step 3 enables Prior and OK, so the report can be generated only from the last
            // page.
            button_Prior.Enabled = FWorkStep > 0;
            button_Next.Enabled = FWorkStep < FMaxStep;
            Button_OK.Enabled = FWorkStep == FMaxStep;
        }
        
        private void button_Next_Click(object sender, EventArgs e)
        {
            String LMessage = "";
            // Validation is per step (see CanNextWorkStep). On failure the step stays unchanged
            // and the reason is shown. Going back through button_Prior_Click is never validated.
            if (!this.CanNextWorkStep(out LMessage))
            {
                MessageBox.Show(this, LMessage, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Incrementing through the WorkStep setter rather than FWorkStep is what rebuilds the
            // visible tab and the button states.
            WorkStep++;
        }

        private void button_Prior_Click(object sender, EventArgs e)
        {
            WorkStep--;
        }

        private void SetWorkPage()
        {
            // Every page is detached from the tab control before RefreshPage adds one back, so a
            // single tab is visible and the user moves between steps only with Prior and Next.
            this.Page_DataSource.Parent = null;
            this.Page_DataRelation.Parent = null;
            Page_Makeup.Parent = null;
            this.Page_PageSetup.Parent = null;
            RefreshPage();
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        private void RefreshPage()
        {
            // Each case also reloads its page from FReport, so edits made on other steps, such as
            // tables added on step 0, show up when a later page opens. Values outside 0 to 3 leave
            // the tab control empty.
            switch (FWorkStep)
            {
                case 0:
                    Pages.TabPages.Add(Page_DataSource);
                    ShowPage_DataSource();
                    break;
                case 1:
                    Pages.TabPages.Add(this.Page_DataRelation);
                    ShowPage_Relation();
                    break;
                case 2:
                    Pages.TabPages.Add(Page_Makeup);
                    ShowPage_Makeup();
                    break;
                case 3:
                    Pages.TabPages.Add(this.Page_PageSetup);
                    ShowPage_PageSetup();
                    break;
                default:
                    break;
            }
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            CreatePage();
        }

        private void CreatePage()
        {
            // The page-setup fields are parsed in order. The first one that is not an integer
            // shows a message and returns before any report state changes, leaving the dialog
            // open. DialogResult is set only at the very end, so every return above it keeps the
            // wizard running.
            if (!ConvertTool.TryToInteger(TextBox_Height.Text, out FPaperHeight))
            {
                MessageBox.Show(this, "纸张高度数据错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!ConvertTool.TryToInteger(TextBox_Width.Text, out FPaperWidth))
            {
                MessageBox.Show(this, "纸张宽度数据错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!ConvertTool.TryToInteger(TextBox_Left.Text, out FLeftMargin))
            {
                MessageBox.Show(this, "左边距数据错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!ConvertTool.TryToInteger(TextBox_Right.Text, out FRightMargin))
            {
                MessageBox.Show(this, "右边距数据错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!ConvertTool.TryToInteger(TextBox_Top.Text, out FTopMargin))
            {
                MessageBox.Show(this, "上边距数据错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (!ConvertTool.TryToInteger(TextBox_Bottom.Text, out FBottomMargin))
            {
                MessageBox.Show(this, "下边距数据错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // FRowsHeight is the fixed layout height that is checked against the page below. The
            // 30 difference between the two values matches the extra 30-high child data row that
            // the master-detail layout adds.
            if (radio_Makeup_1.Checked)
            {
                FRowsHeight = 215;
            }
            else
            {
                FRowsHeight = 245;
            }

            // Paper height and top margin are scaled by the same 3.779679 factor before the
            // comparison with FRowsHeight. Example: height 297 and top 25 give about 1122.6 and
            // 94.5 before rounding, and 215 + 94.5 + 94.5 is well under that, so a single-source
            // layout passes.
            Int32 LPageHeight =  MathUtils.Round(FPaperHeight * 3.779679f);
            Int32 LPageUsedHeight = MathUtils.Round(FTopMargin * 3.779679f);
            Int32 LPageFreeHeight = MathUtils.Round(FTopMargin * 3.779679f);
            if (LPageHeight < FRowsHeight + LPageUsedHeight + LPageFreeHeight)
            {
                MessageBox.Show(this, "版式设计超出页面高度!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Only the sum of the side margins is checked against the paper width. Example: width
            // 210 with margins 100 and 120 is rejected, while 100 and 110 (exactly 210) passes.
            if (FPaperWidth < FLeftMargin + FRightMargin)
            {
                MessageBox.Show(this, "左右边距超出纸张宽度!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // ComboBox_Paper holds the Paper objects that LoadPapers put there, so the cast
            // recovers the chosen paper and its Kind.
            FReport.Page.Paper.Kind = (ComboBox_Paper.SelectedItem as Paper).Kind;
            FReport.Page.Paper.Height = FPaperHeight;
            FReport.Page.Paper.Width = FPaperWidth;
            FReport.Page.Paper.Landscape = Radio_Landscape.Checked;
            FReport.Page.Margins.Top = FTopMargin;
            FReport.Page.Margins.Bottom = FBottomMargin;
            FReport.Page.Margins.Left = FLeftMargin;
            FReport.Page.Margins.Right = FRightMargin;
            // The page is rebuilt from scratch. All merges, columns, rows, cells and the selection
            // are cleared, so anything designed on this page before is discarded.
            FReport.Page.Merges.Clear();
            FReport.Page.Columns.Clear();
            FReport.Page.Rows.Clear();
            FReport.Page.Cells.Clear();
            FReport.Page.Selection.Clear();
            Int32 LWidth = 0;
            Int32 I = 0;
            // Columns get widths in proportion to their header widths over the printable span,
            // read from the page after the assignments above. Example: header widths 10, 30 and 60
            // (sum 100) with PaperWidth 210 and margins 5 and 5 give 10*200/100 = 20, then 60 and
            // 120. LWidth is reused later as a column loop index.
            for (I = 0; I < FHeader.Count; I++)
            {
                LWidth = LWidth + FHeader[I].Width;
            }
            for (I = 0; I < FHeader.Count; I++)
            {
                FReport.Page.Columns.Add(FHeader[I].Width * (FReport.Page.PaperWidth - FReport.Page.LeftMargin - FReport.Page.RightMargin) / LWidth);
            }

            // The band row counts below sum to LRowCount. Single-source gives 3 + 2 + 1 + 1 + 1 +
            // 1 = 9 (page header, master header, master data, master footer, page footer, page
            // free), and the one child data row makes 10 for master-detail.
            Int32 LRowCount = 9;
            FReport.Page.PageHeaderBand.RowCount = 3;
            FReport.Page.MasterHeaderBand.RowCount = 2;
            FReport.Page.MasterDataBand.RowCount = 1;
            // The master band is bound by the table name shown in the combo. FHeader entries store
            // the same name in Table, so the comparisons that bind data cells later match by name.
            FReport.Page.MasterDataBand.DataSource = comboBox_Makeup_MasterTable.Text;
            FReport.Page.ChildHeaderBand.RowCount = 0;
            
            if (radio_Makeup_2.Checked)
            {
                FReport.Page.ChildDataBand.RowCount = 1;
                FReport.Page.ChildDataBand.DataSource = comboBox_Makeup_ChildTable.Text;
                LRowCount = 10;
            }
            else
            {
                FReport.Page.ChildDataBand.RowCount = 0;
            }
            FReport.Page.ChildHeaderBand.RowCount = 0;
            FReport.Page.ChildFooterBand.RowCount = 0;
            FReport.Page.DetailHeaderBand.RowCount = 0;
            FReport.Page.DetailDataBand.RowCount = 0;
            FReport.Page.DetailFooterBand.RowCount = 0;
            FReport.Page.MasterFooterBand.RowCount = 1;
            FReport.Page.PageFooterBand.RowCount = 1;
            FReport.Page.PageFreeBand.RowCount = 1;
            
            // Row layout by index: 0 header text, 1 title, 2 blank, 3 column titles, 4 blank, 5
            // master data, then 6 child data in master-detail. The next row gets a closing line,
            // one row is skipped, and the footer goes on the last row (8 of 9, or 9 of 10).
            FReport.Page.Rows.AddCount(LRowCount);
            // Creates one cell per row and column, for example 4 columns by 9 rows gives 36 cells,
            // which are then reached through CellOf(row, column).
            FReport.Page.Cells.AddCount(FReport.Page.ColumnCount * FReport.Page.Rows.Count);
            // 创建各行高度
            FReport.Page.Rows[0].Height = 25;
            FReport.Page.Rows[1].Height = 50;
            FReport.Page.Rows[2].Height = 5;
            FReport.Page.Rows[3].Height = 30;
            FReport.Page.Rows[4].Height = 5;
            FReport.Page.Rows[5].Height = 30;
            // Heights are set only for rows that are written below. The 30-high row 6 here is the
            // child data row; in the single-source layout row 6 is instead the 5-high closing-line
            // row.
            if (radio_Makeup_2.Checked)
            {
                FReport.Page.Rows[6].Height = 30;
                FReport.Page.Rows[7].Height = 5;
                FReport.Page.Rows[9].Height = 30;
            }
            else
            {
                FReport.Page.Rows[6].Height = 5;
                FReport.Page.Rows[8].Height = 30;
            }

            // 行号
            Int32 LRowIndex = 0;

            // 第一行 添加页眉
            FReport.Page.CellOf(LRowIndex, 0).Frame.Left.Style = DashStyle.Custom;
            // Only cell 0 of the row gets text and alignment. Merging it with the rest of the row
            // below lets that text span the full width.
            FReport.Page.CellOf(LRowIndex, 0).Frame.Top.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Right.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Bottom.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Text = this.textBox_Header.Text;
            if (this.radio_PageSetup_Header_Left.Checked)
            {
                FReport.Page.CellOf(LRowIndex, 0).TextAlign = ContentAlignment.MiddleLeft;
            }
            else if (this.radio_PageSetup_Header_Center.Checked)
            {
                FReport.Page.CellOf(LRowIndex, 0).TextAlign = ContentAlignment.MiddleCenter;
            }
            else
            {
                FReport.Page.CellOf(LRowIndex, 0).TextAlign = ContentAlignment.MiddleRight;
            }
            // 只有一列 则可以不合并
            if (FReport.Page.Columns.Count > 1)
            {
                // Each full-width row gets its own Merge holding every cell of the row. With a
                // single column there is nothing to join, so no Merge is created.
                Merge LMege = FReport.Page.Merges.Add();
                for (LWidth = 0; LWidth < FReport.Page.Columns.Count; LWidth = LWidth + 1 )
                {
                    FReport.Page.CellOf(LRowIndex, LWidth).MergeTo(LMege);
                }
            }
            LRowIndex++;
            
            // 第二行 添加标题
            FReport.Page.CellOf(LRowIndex, 0).Frame.Left.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Top.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Right.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Bottom.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Text = this.textBox_Title.Text;
            // The title is the only cell given size 18.
            FReport.Page.CellOf(LRowIndex, 0).Font.Bold = true;
            FReport.Page.CellOf(LRowIndex, 0).Font.Size = 18;
            if (this.radio_PageSetup_Title_Left.Checked)
            {
                FReport.Page.CellOf(LRowIndex, 0).TextAlign = ContentAlignment.MiddleLeft;
            }
            else if (this.radio_PageSetup_Title_Center.Checked)
            {
                FReport.Page.CellOf(LRowIndex, 0).TextAlign = ContentAlignment.MiddleCenter;
            }
            else
            {
                FReport.Page.CellOf(LRowIndex, 0).TextAlign = ContentAlignment.MiddleRight;
            }
            // 只有一列 则可以不合并
            if (FReport.Page.Columns.Count > 1)
            {
                Merge LMege = FReport.Page.Merges.Add();
                for (LWidth = 0; LWidth < FReport.Page.Columns.Count; LWidth = LWidth + 1)
                {
                    FReport.Page.CellOf(LRowIndex, LWidth).MergeTo(LMege);
                }
            }
            LRowIndex++;

            // 第三行为空行
            FReport.Page.CellOf(LRowIndex, 0).Frame.Left.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Top.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Right.Style = DashStyle.Custom;
            // This blank spacer row draws a black bottom line, which forms the top rule above the
            // column titles.
            FReport.Page.CellOf(LRowIndex, 0).Frame.Bottom.Style = DashStyle.Solid;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Bottom.Color = ReportColor.Black;
            // 只有一列 则可以不合并
            if (FReport.Page.Columns.Count > 1)
            {
                Merge LMege = FReport.Page.Merges.Add();
                for (LWidth = 0; LWidth < FReport.Page.Columns.Count; LWidth = LWidth + 1)
                {
                    FReport.Page.CellOf(LRowIndex, LWidth).MergeTo(LMege);
                }
            }
            LRowIndex++;

            // Column title row: each FHeader title goes into its own cell, and the indexes line up
            // because the page columns were built from the same list. Column 0 is centred, the
            // rest are left-aligned, and all are bold.
            for (LWidth = 0; LWidth < FReport.Page.Columns.Count; LWidth ++)
            {
                FReport.Page.CellOf(LRowIndex, LWidth).Frame.Left.Style = DashStyle.Custom;
                FReport.Page.CellOf(LRowIndex, LWidth).Frame.Top.Style = DashStyle.Solid;
                FReport.Page.CellOf(LRowIndex, 0).Frame.Top.Color = ReportColor.Black;
                FReport.Page.CellOf(LRowIndex, LWidth).Frame.Right.Style = DashStyle.Custom;
                FReport.Page.CellOf(LRowIndex, LWidth).Frame.Bottom.Style = DashStyle.Solid;
                FReport.Page.CellOf(LRowIndex, 0).Frame.Bottom.Color = ReportColor.Black;
                FReport.Page.CellOf(LRowIndex, LWidth).Text = FHeader[LWidth].Title;
                if (LWidth == 0)
                {
                    FReport.Page.CellOf(LRowIndex, LWidth).TextAlign = ContentAlignment.MiddleCenter;
                }
                else
                {
                    FReport.Page.CellOf(LRowIndex, LWidth).TextAlign = ContentAlignment.MiddleLeft;
                }
                FReport.Page.CellOf(LRowIndex, LWidth).Font.Bold = true;
            }
            LRowIndex++;

            // 第五行为空行
            FReport.Page.CellOf(LRowIndex, 0).Frame.Left.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Top.Style = DashStyle.Solid;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Top.Color = ReportColor.Black;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Right.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Bottom.Style = DashStyle.Solid;
            // Silver bottom line on the spacer between the titles and the data; the data row below
            // draws its silver top the same way.
            FReport.Page.CellOf(LRowIndex, 0).Frame.Bottom.Color = ReportColor.Silver;
            // 只有一列 则可以不合并
            if (FReport.Page.Columns.Count > 1)
            {
                Merge LMege = FReport.Page.Merges.Add();
                for (LWidth = 0; LWidth < FReport.Page.Columns.Count; LWidth = LWidth + 1)
                {
                    FReport.Page.CellOf(LRowIndex, LWidth).MergeTo(LMege);
                }
            }
            LRowIndex++;

            // 第六行为 添加数据列
            for (I = 0; I < FReport.Page.Columns.Count; I++)
            {
                FReport.Page.CellOf(LRowIndex, I).Frame.Left.Style = DashStyle.Custom;
                FReport.Page.CellOf(LRowIndex, I).Frame.Top.Style = DashStyle.Solid;
                FReport.Page.CellOf(LRowIndex, I).Frame.Top.Color = ReportColor.Silver;
                FReport.Page.CellOf(LRowIndex, I).Frame.Right.Style = DashStyle.Custom;
                FReport.Page.CellOf(LRowIndex, I).Frame.Bottom.Style = DashStyle.Solid;
                FReport.Page.CellOf(LRowIndex, 0).Frame.Bottom.Color = ReportColor.Silver;
                // Alignment mirrors the title row: column 0 is centred and the rest are
                // left-aligned.
                if (I == 0)
                {
                    FReport.Page.CellOf(LRowIndex, I).TextAlign = ContentAlignment.MiddleCenter;
                }
                else
                {
                    FReport.Page.CellOf(LRowIndex, I).TextAlign = ContentAlignment.MiddleLeft;
                }

                // When the row-number option is on, column 0 is the placeholder added by
                // CheckBox_Makeup_RowNum_Click. It becomes an expression such as Orders.RowIndex +
                // 1 for a master table named Orders, which gives 1-based numbers.
                if (I == 0 && CheckBox_Makeup_RowNum.Checked)
                {
                    FReport.Page.CellOf(LRowIndex, I).CellType = ReportCellType.DataType.Expression;
                    FReport.Page.CellOf(LRowIndex, I).Text = FReport.Page.MasterDataBand.DataSource + ".RowIndex + 1";
                }
                else
                {
                    // A column is bound only when its table is the data source of the master or
                    // child band. Columns from any other table stay as empty cells in the layout.
                    if (FHeader[I].Table == FReport.Page.MasterDataBand.DataSource || FHeader[I].Table == FReport.Page.ChildDataBand.DataSource)
                    {
                        FReport.Page.CellOf(LRowIndex, I).CellType = ReportCellType.DataType.DataSource;
                        FReport.Page.CellOf(LRowIndex, I).DataSource = FHeader[I].Table;
                        FReport.Page.CellOf(LRowIndex, I).DataColumn = FHeader[I].Column;
                    }
                }
            }
            LRowIndex ++;

            if (radio_Makeup_2.Checked)
            {
                // The child data row binds only columns of the child table, so master columns in
                // that row stay empty.
                FReport.Page.ChildDataBand.StartDataRowIndex = 1;
                for (I = 0; I < FReport.Page.Columns.Count; I++)
                {
                    FReport.Page.CellOf(LRowIndex, I).Frame.Left.Style = DashStyle.Custom;
                    FReport.Page.CellOf(LRowIndex, I).Frame.Top.Style = DashStyle.Solid;
                    FReport.Page.CellOf(LRowIndex, I).Frame.Top.Color = ReportColor.Silver;
                    FReport.Page.CellOf(LRowIndex, I).Frame.Right.Style = DashStyle.Custom;
                    FReport.Page.CellOf(LRowIndex, I).Frame.Bottom.Style = DashStyle.Solid;
                    FReport.Page.CellOf(LRowIndex, 0).Frame.Bottom.Color = ReportColor.Silver;
                    if (FHeader[I].Table == FReport.Page.ChildDataBand.DataSource)
                    {
                        FReport.Page.CellOf(LRowIndex, I).CellType = ReportCellType.DataType.DataSource;
                        FReport.Page.CellOf(LRowIndex, I).DataSource = FHeader[I].Table;
                        FReport.Page.CellOf(LRowIndex, I).DataColumn = FHeader[I].Column;
                    }
                }
                LRowIndex++;
            }

            // add footer_info

            FReport.Page.CellOf(LRowIndex, 0).Frame.Left.Style = DashStyle.Custom;
            // Closing line under the data, with a silver top and a black bottom, merged across the
            // row like the header rows.
            FReport.Page.CellOf(LRowIndex, 0).Frame.Top.Style = DashStyle.Solid;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Top.Color = ReportColor.Silver;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Right.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Bottom.Style = DashStyle.Solid;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Bottom.Color = ReportColor.Black;
            // 只有一列 则可以不合并
            if (FReport.Page.Columns.Count > 1)
            {
                Merge LMege = FReport.Page.Merges.Add();
                for (LWidth = 0; LWidth < FReport.Page.Columns.Count; LWidth = LWidth + 1)
                {
                    FReport.Page.CellOf(LRowIndex, LWidth).MergeTo(LMege);
                }
            }
            // Adding 2 skips one row, which keeps its default height, so the footer lands on the
            // last row of the page: row 8 in single-source and row 9 in master-detail.
            LRowIndex = LRowIndex + 2;


            FReport.Page.CellOf(LRowIndex, 0).Frame.Left.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Top.Style = DashStyle.Solid;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Top.Color = ReportColor.Black;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Right.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Frame.Bottom.Style = DashStyle.Custom;
            FReport.Page.CellOf(LRowIndex, 0).Text = this.textBox_Footer.Text;
            // With page numbers on, the cell switches to an expression string that quotes the
            // footer text and appends the page index and count. A footer of Sales gives "Sales  第"
            // + (Cell.Page.Index + 1) + "/" + Cell.Page.Pages.Count + "页". SecondCalc is set on
            // this cell only, the one that reads the total page count.
            if (this.checkBox_PageSetup_PageNo.Checked)
            {
                FReport.Page.CellOf(LRowIndex, 0).CellType = ReportCellType.DataType.Expression;
                FReport.Page.CellOf(LRowIndex, 0).Text = "\"" + this.textBox_Footer.Text + "  第" + "\" + (Cell.Page.Index + 1) + \"/\" + Cell.Page.Pages.Count + \"页\"";
                FReport.Page.CellOf(LRowIndex, 0).SecondCalc = true;
            }

            if (this.radio_PageSetup_Footer_Left.Checked)
            {
                FReport.Page.CellOf(LRowIndex, 0).TextAlign = ContentAlignment.MiddleLeft;
            }
            else if (this.radio_PageSetup_Footer_Center.Checked)
            {
                FReport.Page.CellOf(LRowIndex, 0).TextAlign = ContentAlignment.MiddleCenter;
            }
            else
            {
                FReport.Page.CellOf(LRowIndex, 0).TextAlign = ContentAlignment.MiddleRight;
            }
            // 只有一列 则可以不合并
            if (FReport.Page.Columns.Count > 1)
            {
                Merge LMege = FReport.Page.Merges.Add();
                for (LWidth = 0; LWidth < FReport.Page.Columns.Count; LWidth = LWidth + 1)
                {
                    FReport.Page.CellOf(LRowIndex, LWidth).MergeTo(LMege);
                }
            }
            // Setting DialogResult on the modal form closes it and makes ShowWizard return OK.
            // Cancel comes from the DialogResult set on Button_Close.
            this.DialogResult = DialogResult.OK;
        }

        
        #region Page1
        /// <summary>
        /// The combo items are added in SourceList order, so the add and edit handlers use a combo
        /// index directly as a SourceList index.
        /// </summary>
        private void DataSource_LoadDataSourceList()
        {
            ComboBox_DataSource_Source.Items.Clear();
            for (Int32 I = 0; I < FReport.DataSet.SourceList.Count; I++)
            {
                ComboBox_DataSource_Source.Items.Add(FReport.DataSet.SourceList[I].TableName);
            }
            if (ComboBox_DataSource_Source.Items.Count > 0)
            {
                ComboBox_DataSource_Source.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rows are rebuilt in DataSet.Tables order with a 1-based order number, so a grid row
        /// index equals the table's index. Edit and Delete rely on this.
        /// </summary>
        private void DataSource_LoadReportTableList()
        {
            Grid_ReportTable.Rows.Clear();
            for (int I = 0; I < FReport.DataSet.Tables.Count; I++)
            {
                Grid_ReportTable.Rows.Add(I + 1, FReport.DataSet.Tables[I].TableName, FReport.DataSet.Tables[I].Sort, FReport.DataSet.Tables[I].Filter, FReport.DataSet.Tables[I].Source.TableName);
            }
        }

        private void CheckValues()
        {
            // Throws rather than returning a flag, so Add and Edit stop before changing the data
            // set. A name made only of spaces counts as empty.
            if (textBox_TableName.Text.Trim().Length == 0)
            {
                throw new Exception("名称不能为空!");
            }

            if (ComboBox_DataSource_Source.SelectedIndex == -1)
            {
                throw new Exception("未选择源数据表!");
            }
        }

        private void ShowReportTaleInfo()
        {
            // A row being added becomes current before its cells get their values; it is skipped.
            if (Grid_ReportTable.CurrentRow != null && Grid_ReportTable.CurrentRow.Cells[1].Value != null)
            {
                textBox_TableName.Text = Grid_ReportTable.CurrentRow.Cells[1].Value.ToString();
                textBox_Sort.Text = Grid_ReportTable.CurrentRow.Cells[2].Value.ToString();
                textBox_Filter.Text = Grid_ReportTable.CurrentRow.Cells[3].Value.ToString();
                // Assigning the source name as SelectedItem works because the combo items are the
                // same name strings.
                ComboBox_DataSource_Source.SelectedItem = Grid_ReportTable.CurrentRow.Cells[4].Value.ToString();
            }
        }

        private void Button_DataSource_Add_Click(object sender, EventArgs e)
        {
            CheckValues();
            // The new table is appended to the data set and a matching row is appended with order
            // Count + 1, which keeps grid and table indexes aligned without a reload.
            DataSet.ReportTable LReportTable = FReport.DataSet.Tables.Add(textBox_TableName.Text, textBox_Sort.Text, 
                textBox_Filter.Text, FReport.DataSet.SourceList[ComboBox_DataSource_Source.SelectedIndex].TableName);
            Grid_ReportTable.Rows.Add(Grid_ReportTable.Rows.Count + 1, LReportTable.TableName, LReportTable.Sort, LReportTable.Filter, LReportTable.Source.TableName);
            
        }

        private void Button_DataSource_Edit_Click(object sender, EventArgs e)
        {
            if (Grid_ReportTable.CurrentRow != null)
            {
                CheckValues();
                // The current row index selects the table because the grid mirrors DataSet.Tables
                // order. The grid cells are copied from the text boxes after the table is updated,
                // and the source cell shows the stored SourceName.
                DataSet.ReportTable LReportTable = FReport.DataSet.Tables[Grid_ReportTable.CurrentRow.Index];
                LReportTable.TableName = textBox_TableName.Text;
                LReportTable.Sort = textBox_Sort.Text;
                LReportTable.Filter = textBox_Filter.Text;
                LReportTable.SourceName = FReport.DataSet.SourceList[ComboBox_DataSource_Source.SelectedIndex].TableName;
                Grid_ReportTable.CurrentRow.Cells[1].Value = textBox_TableName.Text;
                Grid_ReportTable.CurrentRow.Cells[2].Value = textBox_Sort.Text;
                Grid_ReportTable.CurrentRow.Cells[3].Value = textBox_Filter.Text;
                Grid_ReportTable.CurrentRow.Cells[4].Value = LReportTable.SourceName;
            }
        }

        private void Button_DataSource_Delete_Click(object sender, EventArgs e)
        {
            if (Grid_ReportTable.CurrentRow != null)
            {
                // Reloading after the deletion renumbers the order column and keeps row indexes
                // aligned with the shifted tables.
                FReport.DataSet.Tables.Delete(Grid_ReportTable.CurrentRow.Index);
                DataSource_LoadReportTableList();
            }
        }

        private void Grid_ReportTable_CurrentCellChanged(object sender, EventArgs e)
        {
            ShowReportTaleInfo();
        }

        private void ShowDataSoourceButtonState()
        {
            this.Button_DataSource_Add.Enabled = true;
            // Evaluated when the page is shown, from whether the grid has a current row at that
            // moment.
            this.Button_DataSource_Edit.Enabled = Grid_ReportTable.CurrentRow != null;
            this.Button_DataSource_Delete.Enabled = Grid_ReportTable.CurrentRow != null;
        }

        private void ShowPage_DataSource()
        {
            // Both lists are reloaded from FReport each time step 0 is shown, so the grid always
            // reflects the data set rather than earlier grid contents.
            DataSource_LoadDataSourceList();
            DataSource_LoadReportTableList();
            ShowDataSoourceButtonState();
        }
        #endregion

        #region Page2
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            using (ReportRelationEditForm LForm = new ReportRelationEditForm())
            {
                // The edit form receives the grid, the report and InsertRelationData as its
                // callback. That callback expects the new relation as its sender.
                LForm.ShowInsert(this.Grid_Relation, FReport, InsertRelationData,this);
            }
        }

        private void Button_Relation_Edit_Click(object sender, EventArgs e)
        {
            using (ReportRelationEditForm LForm = new ReportRelationEditForm())
            {
                LForm.ShowUpdate(this.Grid_Relation, FReport, UpdateRelationData,this);
            }
        }

        private void Button_Relation_Delete_Click(object sender, EventArgs e)
        {
            // Deletes by grid row index, which matches Relations order because LoadReportRelation
            // fills the grid in that order. The reload then renumbers the rows.
            FReport.DataSet.Relations.Delete(Grid_Relation.CurrentRow.Index);
            LoadReportRelation();
            ShowDataRelationButtonState();
        }


        private void LoadReportRelation()
        {
            Grid_Relation.Rows.Clear();
            for (Int32 I = 0; I < FReport.DataSet.Relations.Count; I++)
            {
                Grid_Relation.Rows.Add(I + 1, FReport.DataSet.Relations[I].RelationName, 
                    FReport.DataSet.Relations[I].ParentTableName, FReport.DataSet.Relations[I].ParentColumnName,
                    FReport.DataSet.Relations[I].ChildTableName, FReport.DataSet.Relations[I].ChildColumnName);
            }
        }

        private void InsertRelationData(Object sender, EventArgs e)
        {
            // The sender is the relation itself, not a control. Its fields are appended as a new
            // grid row numbered Count + 1.
            DataSet.ReportRelation LData = sender as DataSet.ReportRelation;
            Grid_Relation.Rows.Add(Grid_Relation.Rows.Count + 1, LData.RelationName, 
                        LData.ParentTableName, LData.ParentColumnName,
                        LData.ChildTableName, LData.ChildColumnName);
            ShowDataRelationButtonState();
        }

        private void UpdateRelationData(Object sender, EventArgs e)
        {
            DataSet.ReportRelation LData = sender as DataSet.ReportRelation;
            // LData.Index is used as the grid row index, which holds while the grid lists
            // relations in Relations order.
            Grid_Relation.Rows[LData.Index].Cells[1].Value = LData.RelationName;
            Grid_Relation.Rows[LData.Index].Cells[2].Value = LData.ParentTableName;
            Grid_Relation.Rows[LData.Index].Cells[3].Value = LData.ParentColumnName;
            Grid_Relation.Rows[LData.Index].Cells[4].Value = LData.ChildTableName;
            Grid_Relation.Rows[LData.Index].Cells[5].Value = LData.ChildColumnName;
            ShowDataRelationButtonState();
        }

        private void ShowDataRelationButtonState()
        {
            this.Button_Relation_Add.Enabled = true;
            this.Button_Relation_Edit.Enabled = Grid_Relation.CurrentRow != null;
            this.Button_Relation_Delete.Enabled = Grid_Relation.CurrentRow != null;
        }

        private void ShowPage_Relation()
        {
            LoadReportRelation();
            ShowDataRelationButtonState();
        }
        #endregion

        #region Page3
        private void ShowPage_Makeup()
        {
            // Order matters here. Each column list reads the SelectedIndex its table combo has
            // just been given, and the header grid is shown last from FHeader, which persists
            // across visits.
            Makeup_LoadMasterTableList();
            Makeup_LoadMasterColumnList();
            Makeup_LoadChildTableList();
            Makeup_LoadChildColumnList();
            LoadReportHeader();
        }

        private void Makeup_LoadMasterTableList()
        {
            // Locks before filling and unlocks in finally, so the lock is released even if filling
            // throws. Setting SelectedIndex raises SelectedIndexChanged, and that handler checks
            // Locked, so it does not reload the column list while the table list is half built.
            Lock();
            try
            {
                comboBox_Makeup_MasterTable.Items.Clear();
                for (Int32 I = 0; I < FReport.DataSet.Tables.Count; I++)
                {
                    comboBox_Makeup_MasterTable.Items.Add(FReport.DataSet.Tables[I].TableName);
                }
                if (comboBox_Makeup_MasterTable.Items.Count > 0)
                {
                    comboBox_Makeup_MasterTable.SelectedIndex = 0;
                }
            }
            finally
            {
                Unlock();
            }
        }

        private void Makeup_LoadMasterColumnList()
        {
            Lock();
            try
            {
                comboBox_Makeup_MasterColumn.Items.Clear();
                if (comboBox_Makeup_MasterTable.SelectedIndex >= 0)
                {
                    // The combo lists tables in DataSet.Tables order, so its index selects the
                    // table. RefreshMapping is called before the table's Columns are read.
                    DataSet.ReportTable LTable = FReport.DataSet.Tables[comboBox_Makeup_MasterTable.SelectedIndex];
                    LTable.RefreshMapping();
                    for (Int32 I = 0; I < LTable.Columns.Count; I++)
                    {
                        comboBox_Makeup_MasterColumn.Items.Add(LTable.Columns[I].ColumnName);
                    }
                    if (comboBox_Makeup_MasterColumn.Items.Count > 0)
                    {
                        comboBox_Makeup_MasterColumn.SelectedIndex = 0;
                    }
                }
            }
            finally
            {
                Unlock();
            }
        }

        private void Makeup_LoadChildTableList()
        {
            // Unlike the master loaders, these take no lock and do nothing while Locked is set.
            // ShowPage_Makeup calls them after the master loaders have unlocked.
            if (!Locked)
            {
                comboBox_Makeup_ChildTable.Items.Clear();
                for (Int32 I = 0; I < FReport.DataSet.Tables.Count; I++)
                {
                    comboBox_Makeup_ChildTable.Items.Add(FReport.DataSet.Tables[I].TableName);
                }
                if (comboBox_Makeup_ChildTable.Items.Count > 0)
                {
                    comboBox_Makeup_ChildTable.SelectedIndex = 0;
                }
            }
        }

        private void Makeup_LoadChildColumnList()
        {
            if (!Locked)
            {
                comboBox_Makeup_ChildColumn.Items.Clear();
                if (comboBox_Makeup_ChildTable.SelectedIndex >= 0)
                {
                    DataSet.ReportTable LTable = FReport.DataSet.Tables[comboBox_Makeup_ChildTable.SelectedIndex];
                    LTable.RefreshMapping();
                    for (Int32 I = 0; I < LTable.Columns.Count; I++)
                    {
                        comboBox_Makeup_ChildColumn.Items.Add(LTable.Columns[I].ColumnName);
                    }
                    if (comboBox_Makeup_ChildColumn.Items.Count > 0)
                    {
                        comboBox_Makeup_ChildColumn.SelectedIndex = 0;
                    }
                }
            }
        }
        private void comboBox_Makeup_MasterTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // User changes of the master table reload its column list. Changes made while a loader
            // holds the lock are skipped, because that loader fills the list itself.
            if (!Locked)
            {
                Makeup_LoadMasterColumnList();
            }
        }

        private void comboBox_Makeup_ChildTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                Makeup_LoadChildColumnList();
            }
        }

        /// <summary>
        /// Redraws the grid from FHeader with 1-based order numbers. Every FHeader change below
        /// ends by calling this, so a grid row index equals the list index.
        /// </summary>
        private void LoadReportHeader()
        {
            Grid_Makeup.Rows.Clear();
            for (Int32 I = 0; I < FHeader.Count; I++)
            {
                Grid_Makeup.Rows.Add(I + 1, FHeader[I].Title, FHeader[I].Table, FHeader[I].Column, FHeader[I].Width);
            }
        }

        private void Button_Makeup_Master_Click(object sender, EventArgs e)
        {
            if (comboBox_Makeup_MasterColumn.SelectedIndex >= 0)
            {
                String LTitle = textBox_Makeup_ColumnTile.Text;
                // A blank or whitespace-only title falls back to the column name. The width comes
                // from Num_Makeup_ColumnWidth, which the designer limits to 5..1000.
                if (LTitle == null || LTitle.Trim().Length == 0)
                {
                    LTitle = comboBox_Makeup_MasterColumn.Text;
                }
                FHeader.Add(new ReportHeaderColumn(LTitle,
                    comboBox_Makeup_MasterTable.Text, comboBox_Makeup_MasterColumn.Text, (Int32)Num_Makeup_ColumnWidth.Value));
                LoadReportHeader();
            }
        }

        private void Button_Makeup_Child_Click(object sender, EventArgs e)
        {
            // Same as the master handler, but takes the table and column from the child combos.
            // CreatePage matches these entries to the child band by table name.
            if (comboBox_Makeup_ChildColumn.SelectedIndex >= 0)
            {
                String LTitle = textBox_Makeup_ColumnTile.Text;
                if (LTitle == null || LTitle.Trim().Length == 0)
                {
                    LTitle = comboBox_Makeup_ChildColumn.Text;
                }
                FHeader.Add(new ReportHeaderColumn(LTitle,
                    comboBox_Makeup_ChildTable.Text, comboBox_Makeup_ChildColumn.Text, (Int32)this.Num_Makeup_ColumnWidth.Value));
                LoadReportHeader();
            }
        }

        private void Button_Makeup_ColumnWidth_Click(object sender, EventArgs e)
        {
            if (Grid_Makeup.CurrentRow != null)
            {
                // Edits the title and width of the selected entry by grid index. Unlike the add
                // handlers, a blank title is stored as blank rather than replaced by the column
                // name.
                FHeader[Grid_Makeup.CurrentRow.Index].Title = textBox_Makeup_ColumnTile.Text;
                FHeader[Grid_Makeup.CurrentRow.Index].Width = (Int32)this.Num_Makeup_ColumnWidth.Value;
                LoadReportHeader();
            }
        }

        private void Button_Makeup_Delete_Click(object sender, EventArgs e)
        {
            if (Grid_Makeup.CurrentRow != null)
            {
                // Removing by grid index works because LoadReportHeader keeps grid rows in FHeader
                // order.
                FHeader.RemoveAt(Grid_Makeup.CurrentRow.Index);
                LoadReportHeader();
            }
        }

        private void CheckBox_Makeup_RowNum_Click(object sender, EventArgs e)
        {
            // The placeholder is recognised by an empty Table. Checking inserts one at index 0
            // (width 5) only if the first entry is not already a placeholder, and unchecking
            // removes index 0 only if it is one, so repeated toggles never stack placeholders.
            // CreatePage turns column 0 into the row-number expression.
            if (CheckBox_Makeup_RowNum.Checked)
            {
                if (FHeader.Count == 0)
                {
                    ReportHeaderColumn LHeader = new ReportHeaderColumn("序号",
                        "", "", 5);
                    FHeader.Add(LHeader);
                }
                else
                {
                    if (FHeader[0].Table != null && FHeader[0].Table.Trim().Length > 0)
                    {
                        ReportHeaderColumn LHeader = new ReportHeaderColumn("序号",
                        "", "", 5);
                        FHeader.Insert(0, LHeader);
                    }
                }
            }
            else
            {
                if (FHeader.Count > 0)
                {
                    if (FHeader[0].Table == null || FHeader[0].Table.Trim().Length == 0)
                        FHeader.RemoveAt(0);
                }
            }
            LoadReportHeader();
        }
        #endregion
        
        #region Page4
        private void ShowPage_PageSetup()
        {
            // Papers must be loaded before ShowPaperDatas selects one by index.
            this.LoadPapers();
            ShowPaperDatas(FReport.Page);
        }

        /// <summary>
        /// 刷新打印纸张
        /// </summary>
        private void LoadPapers()
        {
            ComboBox_Paper.Items.Clear();
            for (Int32 I = 0; I < ReportGlobal.ReportEnvironment.Papers.Length; I++)
            {
                ComboBox_Paper.Items.Add(ReportGlobal.ReportEnvironment.Papers[I]);
            }
            // DisplayMember makes the combo show each Paper's DisplayName, while SelectedItem
            // still yields the Paper object that CreatePage casts.
            ComboBox_Paper.DisplayMember = "DisplayName";
        }

        private void ShowPaperDatas(ReportPage Page)
        {
            // The paper is selected by name through IndexOfPaper. The text boxes are filled from
            // the page's current values, so CreatePage parses them back unchanged if the user
            // edits nothing.
            ComboBox_Paper.SelectedIndex = ReportGlobal.ReportEnvironment.IndexOfPaper(Page.Paper.PaperName);
            TextBox_Height.Text = Page.Paper.Height.ToString();
            TextBox_Width.Text = Page.Paper.Width.ToString();
            Radio_Landscape.Checked = Page.Paper.Landscape;
            Radio_Orgineral.Checked = !Page.Paper.Landscape;
            TextBox_Left.Text = Page.Margins.Left.ToString();
            TextBox_Right.Text = Page.Margins.Right.ToString();
            TextBox_Top.Text = Page.Margins.Top.ToString();
            TextBox_Bottom.Text = Page.Margins.Bottom.ToString();
        }
        #endregion
        
        
        public DialogResult ShowWizard(GridReport report, Form PF)
        {
            // FReport must be set before ShowDialog, because the Shown handler moves to step 0,
            // whose loaders read FReport.
            this.FReport = report;
            return ShowDialog(PF);
        }

        /// <summary>
        /// 能否进入下一步
        /// </summary>
        /// <param name="Msg"></param>
        /// <returns></returns>
        private bool CanNextWorkStep(out String Msg)
        {
            Msg = "";
            // Step 0 needs at least one data set table, and step 1 has no check. Step 2 needs a
            // master table, a child table for the master-detail layout, and at least one column.
            // Any other step passes.
            switch (FWorkStep)
            {
                case 0:
                    if (FReport.DataSet.Tables.Count == 0)
                    {
                        Msg = "未添加数据源";
                        return false;
                    }
                    break;
                case 1:
                    break;
                case 2:
                    if (comboBox_Makeup_MasterTable.SelectedIndex < 0)
                    {
                        Msg = "未指定主表";
                        return false;
                    }

                    if (radio_Makeup_2.Checked && comboBox_Makeup_ChildTable.SelectedIndex < 0)
                    {
                        Msg = "选择主明细报表版式，必须指定子表";
                        return false;
                    }
                    if (FHeader.Count == 0)
                    {
                        Msg = "未添加任何报表列";
                        return false;
                    }
                    break;
                default:
                    return true;
            }
            return true; 
        }

        public Int32 WorkStep
        {
            get
            {
                return FWorkStep;
            }
            set
            {
                // Setting the step rebuilds the visible tab and the button states. No range check
                // is made here; the button states keep callers within 0..FMaxStep.
                FWorkStep = value;
                SetWorkPage();
                ShowButtonState();
            }
        }
        
        private void ReportWizardForm_Shown(object sender, EventArgs e)
        {
            // Entering step 0 builds the first page once the form is visible.
            WorkStep = 0;
            ShowButtonState();
        }
    }
}
