/*
 * Builds a design-time preview of a GridReport. Its bands are expanded against their bound data
 * tables and the result is laid out on paginated print pages. DoBuildReport refreshes every data
 * table, then handles each printable source page in two steps. SourcePagePrintToPreviewPage walks
 * master, child and detail rows into intermediate PreviewPages made of row groups, flat cells and
 * merge groups. PreviewPagePrintToPage copies those groups onto pages from CreatePage and starts a
 * new page when the next group will not fit above the footer. Each band's DataRowIndex is a shared
 * cursor that loops advance and recursive calls resume from.
 */
using System;
using System.Windows.Forms;
using Synelix.Report.Design;
using Synelix.Enterprise;
using Synelix.Report;
using System.Collections;

namespace Synelix.Report.Preview
{
	/// <summary>
	/// 	设计时的预览报表类
	/// </summary>
	public class DesignPreviewReport : PreviewReport
	{
        /// <summary>
        /// PF is an optional parent form and is passed only to the progress window. Both branches
        /// end in Compile, so the compile step always runs on the finished pages.
        /// </summary>
        public override void BuildReport(GridReport Source, Form PF = null)
        {
            // When the environment asks for a progress display, the build runs through a
            // BuildReportForm. Otherwise it runs directly on the calling thread.
            if (ReportGlobal.ReportEnvironment.PreviewProgress)
            {
                ShowBuildReport(Source, PF);
            }
            else
            {
                DoBuildReport(Source);
            }

            base.Compile(); // 编译文档的相关信息
        }

        protected override void ShowBuildReport(GridReport Source, Form PF)
        {
            // The form lives only inside this using block and is disposed as soon as
            // ShowBuildPrviewReport returns.
            using (BuildReportForm BuildReportForm = new BuildReportForm())
            {
                BuildReportForm.ShowBuildPrviewReport(Source, this, PF);
            }
        }
		
		/// <summary>
		/// 	设计时预览的内部方法
		/// </summary>
		/// <param name="Source"></param>
        public override void DoBuildReport(GridReport Source)
        {
            // The previous State is captured before switching to Preview. The finally block
            // restores it even if an event handler or a page conversion throws.
            base.SourceReport = Source;

            DesignState.DataType oldDSType = Source.State;
            try
            {
                Source.State = DesignState.DataType.Preview; // 设置正在执行打印setp             
                
                base.Title = Source.Title; // 把当前脚本名称赋给打印页

                // 如果非空,则触发开始刷新数据表事件
                if (OnStartRefreshDatatable != null)
                {
                    OnStartRefreshDatatable(Source, new EventArgs());
                }

                // RefreshMapping runs for every table whether or not a handler is attached. The
                // per-table event is raised before each refresh, so a handler sees the table in
                // its pre-refresh state.
                for (int i = 0; i < Source.DataSet.Tables.Count; i++)
                {
                    // 每个表触发一次刷新事件
                    if (OnRefreshDatatable != null)
                    {
                        OnRefreshDatatable(Source.DataSet.Tables[i], new EventArgs());
                    }

                    Source.DataSet.Tables[i].RefreshMapping();
                }

                // 如果非空，则触发刷新完成事件
                if (OnFinishedRefreshDatatable != null)
                {
                    OnFinishedRefreshDatatable(Source, new EventArgs());
                }

                // The source's before-print handlers run after every table is refreshed and before
                // any page is converted. Data they change is therefore seen by the whole layout.
                Source.ExecuteBeforePrintEvent();   // 把用户设置的数据集的属性进行打印前事件

                // 如果非空,则触发开始创建打印页事件
                if (OnStartCreatePage != null)
                {
                    OnStartCreatePage(Source, new EventArgs());
                }

                for (int i = 0; i < Source.Pages.Count; i++)  // 当前脚本中的每一页
                {
                    if (Source.Pages[i].Print)  // 如果当前此页可打印
                    {
                        // 如果非空,则触发开始解析此页事件
                        if (OnStartParsePage != null)
                        {
                            OnStartParsePage(Source.Pages[i], new EventArgs());
                        }

                        // One source page can yield several preview pages, one extra for each
                        // forced page break on the master data band. Each preview page is then
                        // split across as many print pages as its height needs.
                        PreviewPage[] pPages = SourcePagePrintToPreviewPage(Source.Pages[i], true); // 先得到预览页,该页可能有许多行也可能为空页

                        // 如果非空,则触发完成解析此页事件
                        if (OnFinishedParsePage != null)
                        {
                            OnFinishedParsePage(Source.Pages[i], new EventArgs());
                        }

                        if (pPages != null)
                        {
                            for (int j = 0; j < pPages.Length; j++)
                            {
                                // Every preview page starts at its first row group. Later groups
                                // that overflow are continued by PreviewPagePrintToPage calling
                                // itself with the next group index.
                                int startRowGroupIndex = 0;

                                PreviewPagePrintToPage(Source.Pages[i], pPages[j], startRowGroupIndex);   // 再根据预览页转换为打印页
                            }
                        }
                    }
                }

                if (OnFinishedCreatePage != null)
                {
                    OnFinishedCreatePage(Source, new EventArgs());
                }

                // If no source page was printable, or nothing was produced, one blank page is
                // still added, so the preview always has at least one page.
                if (Pages.Count == 0)
                {
                    Pages.Add();             // 如果打印的数据为空时，亦自加一页
                }

                // The source's after-print handler is installed as this report's BeforePrintEvent
                // and then run through the base class's before-print mechanism. It therefore fires
                // once, after all pages exist.
                BeforePrintEvent = Source.AfterPrintEvent;
                base.ExecuteBeforePrintEvent(); // 把用户设置的数据集的属性进行打印后事件
            }
            finally
            {
                Source.State = oldDSType;
            }
        }
		
		/// <summary>
		/// 	打印一个页面的报表带
		/// </summary>
		/// <param name="SourcePage">源页面</param>
		/// <param name="SourceBand">源报表带</param>
		/// <param name="DestPage">目的页面</param>
		/// <param name="DestBand">目的报表带</param>
		public void PrintPageBandFrom(ReportPage SourcePage, PageBand SourceBand, ReportPage DestPage, PageBand DestBand)
        {
            // Invisible bands add no rows and leave DestBand.RowCount unchanged. Rows[0] is read
            // without a length check.
            if (SourceBand.Visible)
            {
                ReportRow[] Rows = SourceBand.Rows;
                // fromIndex is the source row index where the band starts, and toIndex is the
                // destination row count before copying. Their difference shifts merge coordinates.
                // For example, a band starting at source row 5, with 10 destination rows, maps a
                // merge cell at source row 6 to destination row 6 + 10 - 5 = 11.
                int fromIndex = Rows[0].Index;
                int toIndex = DestPage.RowCount;

                for (int i = 0; i < Rows.Length; i++)   // 先复制
                {
                    // Every row is inserted at RowCount - 1, so the page's last row stays at the
                    // end and new rows pile up just above it in source order.
                    ReportRow R = DestPage.InsertRow(DestPage.RowCount - 1, true, CellCopyParams.None, true);
                    R.PrintFrom(Rows[i]);
                }

                // DestBand.RowCount is only a counter. It must be kept in step by hand because
                // CreatePage zeroes it without recomputing it.
                DestBand.RowCount += Rows.Length;

                // 再处理Merge
                Merge[] ms = SourceBand.Merges;
                if (ms != null)
                {
                    for (int i = 0; i < ms.Length; i++)
                    {
                        // Each source merge becomes a fresh merge on the destination page, and the
                        // shifted cells join it through MergeTo.
                        Merge m = DestPage.Merges.Add();
                        for (int j = 0; j < ms[i].Count; j++)
                        {
                            ReportCell C = DestPage.CellOf(ms[i][j].RowIndex + toIndex - fromIndex, ms[i][j].ColumnIndex);
                            C.MergeTo(m);
                        }
                    }
                }
            }
        }
		
		/// <summary>
		/// 	打印一个报表带,到预览页面
		/// </summary>
		/// <param name="SourcePage">源页面</param>
		/// <param name="SourceBand">源报表带</param>
		/// <param name="DestPage">目的页面</param>
		internal void PrintPageBandToPreviewVirtaulPage(ReportPage SourcePage, PageBand SourceBand, PreviewPage DestPage)
        {
            if (SourceBand.Visible)
            {
                // fromIndex is the preview page's row count before this band is added. It is the
                // offset that turns band-relative row numbers into preview row numbers.
                int fromIndex = DestPage.Rows.Count;

                ReportRow[] Rows = SourceBand.Rows;
                // All rows from one call form a single row group. The later pagination step treats
                // a group as unbreakable and moves it to the next page whole.
                PreviewRowCollection rowCollection = new PreviewRowCollection(DestPage);
                for (int i = 0; i < Rows.Length; i++)   // 先复制
                {
                    PreviewRow r = DestPage.Rows.Add(Rows[i].Height);
                    rowCollection.Add(r);

                    ReportCell[] cs = Rows[i].RowCells;
                    // Cells are appended flat in row-major order. Cell k therefore belongs to row
                    // k / ColumnCount, which holds as long as each row supplies ColumnCount cells.
                    for (int j = 0; j < cs.Length; j++)
                    {
                        DestPage.Cells.Add(cs[j]);
                    }
                }
                DestPage.RowGroup.Add(rowCollection);

                // A merge collection is added even when the band has no merges. This keeps
                // MergeGroup index-aligned with RowGroup, which PreviewPagePrintToPage relies on
                // by reading both at the same index.
                PreviewCellMergeCollection cellMergeCollection = new PreviewCellMergeCollection(DestPage);
                Merge[] ms = SourceBand.Merges;
                if (ms != null)
                {
                    for (int i = 0; i < ms.Length; i++) // 处理Merge
                    {
                        PreviewCellMerge m = new PreviewCellMerge(DestPage);
                        cellMergeCollection.Add(m);
                        for (int j = 0; j < ms[i].Count; j++)
                        {
                            // This is the flat cell index. For example, with 4 columns, a band
                            // starting at source row 3 and 6 existing preview rows, a merge cell
                            // at row 4, column 2 lands at (4 - 3 + 6) * 4 + 2 = 30.
                            PreviewCell c = DestPage.Cells[(ms[i][j].RowIndex - SourceBand.StartRowIndex + fromIndex) * SourcePage.ColumnCount + ms[i][j].ColumnIndex];
                            m.Add(c);
                        }
                    }
                }
                DestPage.MergeGroup.Add(cellMergeCollection);
            }
        }
		
		/// <summary>
		/// 	源页面打印到预览页可能返回的预览页
		/// </summary>
		/// <param name="SourcePage">源页面</param>
		/// <returns>预览页数组</returns>
		internal PreviewPage[] SourcePagePrintToPreviewPage(ReportPage SourcePage, bool IsNewSource)
        {
            bool breakPage = false;
            ArrayList ALPP = new ArrayList();
            // A preview page is added to the result even when the master band is hidden. That case
            // returns a single empty preview page.
            PreviewPage pPage = new PreviewPage(); // 定义目标页


            if (SourcePage.MasterDataBand.Visible)  // “主数据带”可用
            {

                if (OnStartParseMasterDataBand != null)
                {
                    OnStartParseMasterDataBand(this, new EventArgs());
                }

                if (SourcePage.MasterDataBand.DataTable != null)    // “主数据带”绑定数据表
                {

                    // Only the first call resets the master cursor. The continuation call after a
                    // forced break passes false so it resumes at the row where the break happened.
                    if (IsNewSource)
                    {
                        SourcePage.MasterDataBand.DataRowIndex = SourcePage.MasterDataBand.StartDataRowIndex;
                    }

                    // Bands are emitted in nesting order: master, child header, then for each
                    // child row the child band, detail header, detail rows and detail footer.
                    // After that come the child footer, then the next master row.
                    while (SourcePage.MasterDataBand.DataRowIndex < SourcePage.MasterDataBand.DataTable.Rows.Count)
                    {
                        if (OnParseMasterDataBand != null)
                        {
                            OnParseMasterDataBand(SourcePage, new EventArgs());
                        }

                        PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.MasterDataBand, pPage);
                        PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.ChildHeaderBand, pPage);

                        if (SourcePage.ChildDataBand.DataTable != null) // 如果“子数据带”绑定数据表
                        {
                            // The child cursor is reset for every master row, so each master row
                            // walks the child table from StartDataRowIndex again. The same applies
                            // to the detail cursor for each child row.
                            SourcePage.ChildDataBand.DataRowIndex = SourcePage.ChildDataBand.StartDataRowIndex;
                            while (SourcePage.ChildDataBand.DataRowIndex < SourcePage.ChildDataBand.DataTable.Rows.Count) // “子数据带”
                            {
                                PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.ChildDataBand, pPage);
                                PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.DetailHeaderBand, pPage);

                                if (SourcePage.DetailDataBand.DataTable != null)    // 如果“明细数据带”绑定数据表
                                {
                                    SourcePage.DetailDataBand.DataRowIndex = SourcePage.DetailDataBand.StartDataRowIndex;
                                    while (SourcePage.DetailDataBand.DataRowIndex < SourcePage.DetailDataBand.DataTable.Rows.Count) // “明细数据带”
                                    {
                                        PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.DetailDataBand, pPage);
                                        SourcePage.DetailDataBand.DataRowIndex++;
                                    }
                                }
                                else // 如果没有绑定的话,则打一行
                                {
                                    // An unbound band is emitted exactly once, as a single
                                    // instance.
                                    PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.DetailDataBand, pPage);
                                }

                                PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.DetailFooterBand, pPage);
                                SourcePage.ChildDataBand.DataRowIndex++;

                            }
                        }
                        else // 反之则把其设成一行
                        {
                            PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.ChildDataBand, pPage);
                            PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.DetailHeaderBand, pPage);
                            PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.DetailDataBand, pPage);
                            PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.DetailFooterBand, pPage);
                        }
                        PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.ChildFooterBand, pPage);
                        SourcePage.MasterDataBand.DataRowIndex++;

                        // A break is taken only if more master rows remain. For example, with
                        // BreakPage set and 3 master rows, this call emits row 0 and breaks, and
                        // the recursion emits rows 1 and 2 as two more preview pages. The last row
                        // never triggers a further break.
                        if (SourcePage.MasterDataBand.BreakPage && SourcePage.MasterDataBand.DataRowIndex < SourcePage.MasterDataBand.DataTable.Rows.Count)
                        {
                            breakPage = true;
                            break;
                        }
                    }
                }
                else // 反之“主数据带”未绑定数据表时
                {
                    PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.MasterDataBand, pPage);
                    PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.ChildHeaderBand, pPage);
                    PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.ChildDataBand, pPage);
                    PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.DetailHeaderBand, pPage);
                    PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.DetailDataBand, pPage);
                    PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.DetailFooterBand, pPage);
                    PrintPageBandToPreviewVirtaulPage(SourcePage, SourcePage.ChildFooterBand, pPage);
                }

                if (OnFinishedParseMasterDataBand != null)
                {
                    OnFinishedParseMasterDataBand(this, new EventArgs());
                }

            }
            ALPP.Add(pPage);    // 加入预览页列表

            if (breakPage)//  强制分页
            {
                // The recursive call starts a new PreviewPage and continues the master loop from
                // the current cursor. Its pages are appended after this one, preserving row order.
                PreviewPage[] pPages = SourcePagePrintToPreviewPage(SourcePage, false);
                if (pPages != null)
                {
                    for (int j = 0; j < pPages.Length; j++)
                    {
                        ALPP.Add(pPages[j]);
                    }
                }
            }

            return ((PreviewPage[])ALPP.ToArray(typeof(PreviewPage)));
        }
		
		
		/// <summary>
		/// 	获取已经打印的主数据带的行数
		/// </summary>
		/// <param name="APage"></param>
		/// <returns></returns>
		private int GetPrintedMasterDataBandRowCount(ReportPage APage)
        {
            // This is the number of master-data rows already placed on the destination page, which
            // PreviewPagePrintToPage uses to rebase merge row indices.
            return APage.MasterDataBand.RowCount;
        }
		
		/// <summary>
		/// 	把预览页转换为一个打印页,部分资料可能打印到下一页
		/// </summary>
		/// <param name="SourcePage">源页面</param>
		/// <param name="PreviewPage">来源预览页面</param>
		/// <param name="PreviewStartRowGroupIndex">开始预览的行组索引 </param>
        internal void PreviewPagePrintToPage(ReportPage SourcePage, PreviewPage PreviewPage, int PreviewStartRowGroupIndex)
        {

            if (OnCreatePage != null)
            {
                OnCreatePage(this, new EventArgs());
            }

            bool restartPage = false;
            

            // Each call, including the recursive continuation, creates one new print page with a
            // fresh page header and master header, so both repeat on every page.
            ReportPage DestPage = CreatePage(SourcePage);
           

            PrintPageBandFrom(SourcePage, SourcePage.PageHeaderBand, DestPage, DestPage.PageHeaderBand);

            PrintPageBandFrom(SourcePage, SourcePage.MasterHeaderBand, DestPage, DestPage.MasterHeaderBand);

            int r = PreviewStartRowGroupIndex;

            if (OnStartCreateMasterBand != null)
            {
                // The event reports how many row groups are still to place. For example, 7 groups
                // starting at index 2 report 5.
                OnStartCreateMasterBand(this, new IntegerEventArgs(PreviewPage.RowGroup.Count - r));
            }

            while (r < PreviewPage.RowGroup.Count)
            {
                if (OnCreateMasterBand != null)
                {
                    OnCreateMasterBand(this, new EventArgs());
                }

                for (int i = 0; i < PreviewPage.RowGroup[r].Count; i++)
                {
                    PreviewRowCollection RowCollection = PreviewPage.RowGroup[r];
                    ReportRow PagePrintRow = DestPage.InsertRow(DestPage.RowCount - 1, true, CellCopyParams.None, true);
                    PagePrintRow.Height = RowCollection[i].Height;
                    for (int j = 0; j < SourcePage.ColumnCount; j++)
                    {
                        ReportCell RC = DestPage.CellOf(PagePrintRow.Index, j);

                        // The preview cell is found by the same row-major rule used when it was
                        // stored: the preview row's Index times ColumnCount plus the column. Text
                        // is copied after PrintTo.
                        PreviewCell PC = PreviewPage.Cells[RowCollection[i].Index * SourcePage.ColumnCount + j];
                        PC.PrintTo(RC);
                        RC.Text = PC.Text;
                    }
                }

                // Every placed preview row is counted in the destination master data band,
                // whatever source band it came from.
                DestPage.MasterDataBand.RowCount += PreviewPage.RowGroup[r].Count;

                for (int m = 0; m < PreviewPage.MergeGroup[r].Count; m++)
                {
                    PreviewCellMergeCollection MergeCollection = PreviewPage.MergeGroup[r];
                    PreviewCellMerge CellMerge = MergeCollection[m];
                    Merge SourceMerge = DestPage.Merges.Add();
                    for (int n = 0; n < CellMerge.Count; n++)
                    {
                        PreviewCell Cell = CellMerge[n];
                        // The merge cell's position is recovered from its flat index. For example,
                        // with 5 columns, index 23 gives preview row 4 and column 3. With 12
                        // destination rows of which 8 are master rows, it maps to destination row
                        // 4 + 12 - 8 = 8.
                        int cellIndex = PreviewPage.Cells.IndexOf(Cell);
                        int previewRow = MathUtils.Div(cellIndex, SourcePage.ColumnCount);
                        int previewColumn = cellIndex % SourcePage.ColumnCount;
                        ReportCell C = null;

                        C = DestPage.Cells[previewRow + DestPage.Rows.Count - GetPrintedMasterDataBandRowCount(DestPage), previewColumn];

                        C.MergeTo(SourceMerge);

                    }
                }

                r++;

                // Fit is checked only before the next group, never before the first group on a
                // page. A group taller than the page is therefore still placed, which stops the
                // recursion from looping forever on it.
                if (r < PreviewPage.RowGroup.Count)
                {

                    // Free height is the page height minus the rows already placed and the source
                    // page footer. The master footer is not reserved here.
                    int freeHeight = DestPage.Height - DestPage.Rows.Height - SourcePage.PageFooterBand.Height;
                    int rowCollectionHeight = 0;

                    for (int i = 0; i < PreviewPage.RowGroup[r].Count; i++)
                    {
                        rowCollectionHeight += PreviewPage.RowGroup[r][i].Height;
                    }

                    // If the next group does not fit, it is left unplaced. The current page is
                    // closed and the recursion at the end resumes at r.
                    if (freeHeight < rowCollectionHeight)
                    {
                        restartPage = true;

                        break;
                    }
                }
            }

            // The master footer appears only on the page that places the final group.
            if (!restartPage)
            {

                PrintPageBandFrom(SourcePage, SourcePage.MasterFooterBand, DestPage, DestPage.MasterFooterBand);
                
            }

            // A trailing row is added before the page footer and counted as the free band's single
            // row.
            DestPage.InsertRow(DestPage.RowCount - 1, true, CellCopyParams.None, false);
            DestPage.PageFreeBand.RowCount = 1; // 作一个最后空行

            PrintPageBandFrom(SourcePage, SourcePage.PageFooterBand, DestPage, DestPage.PageFooterBand);

            if (restartPage)
            {
                // The continuation page starts at group r, the first group that did not fit on
                // this page.
                PreviewPagePrintToPage(SourcePage, PreviewPage, r);
            }
        }
		
        
		/// <summary>
		/// 	获取源页的资料来创建一个打印页
		/// </summary>
		/// <param name="Source"></param>
		/// <returns></returns>
		public ReportPage CreatePage(ReportPage Source)
        {
            // The new page is appended to this report's Pages before it is filled. Pages therefore
            // appear in the order they are created, including recursive continuations.
            ReportPage DestPage = this.Pages.Add();   // 创建新页
            // Assign is asked not to copy columns, and columns are assigned separately just after.
            // The page then keeps the source's layout but starts with no rows, cells or merges.
            DestPage.Assign(Source, false);           // 进行赋值但不赋列
            DestPage.SourcePage = Source;
            DestPage.Columns.Assign(Source.Columns, false); // 赋值列
            DestPage.Merges.Clear();
            DestPage.Cells.Clear();
            DestPage.Rows.Clear();

            // 对其它的band清除行数不我不初始历数, 这样很快
            DestPage.PageHeaderBand.RowCount = 0;
            DestPage.PageFooterBand.RowCount = 0;
            DestPage.MasterHeaderBand.RowCount = 0;
            DestPage.MasterFooterBand.RowCount = 0;
            DestPage.MasterDataBand.RowCount = 0;
            DestPage.ChildHeaderBand.RowCount = 0;
            DestPage.ChildFooterBand.RowCount = 0;
            DestPage.ChildDataBand.RowCount = 0;
            DestPage.DetailHeaderBand.RowCount = 0;
            DestPage.DetailFooterBand.RowCount = 0;
            DestPage.DetailDataBand.RowCount = 0;
            
            // Clearing the data sources leaves the destination's data bands unbound. They hold
            // only the already-expanded rows copied in afterwards.
            DestPage.MasterDataBand.DataSource = "";
            DestPage.ChildDataBand.DataSource = "";
            DestPage.DetailDataBand.DataSource = "";

            DestPage.PageFreeBand.RowCount = 0;
            return DestPage;
        }
		
		/// <summary>
		/// 	源页面打印成打印页
		/// </summary>		
		/// <param name="SourcePage">源页面</param>
		/// <param name="FirstPage">是否为首页</param>
        public void PrintPageFrom(ReportPage SourcePage, bool FirstPage)
        {
            // This path copies bands straight onto print pages without a preview step. It relies
            // on the source bands' DataRowIndex cursors to continue where the previous page
            // stopped.
            bool restartPage = false;

            ReportPage DestPage = CreatePage(SourcePage);

            PrintPageBandFrom(SourcePage, SourcePage.PageHeaderBand, DestPage, DestPage.PageHeaderBand);

            // A master header marked OnlyFirstPage is printed only when FirstPage is true. The
            // recursive continuation passes false.
            if (FirstPage || !SourcePage.MasterHeaderBand.OnlyFirstPage)
            {
                PrintPageBandFrom(SourcePage, SourcePage.MasterHeaderBand, DestPage, DestPage.MasterHeaderBand);
            }

            PrintMasterDataBandFrom(SourcePage, DestPage, out restartPage);

            DestPage.InsertRow(DestPage.RowCount - 1, true, CellCopyParams.None, true);
            // When the master band continues on another page, PrintMasterDataBandFrom has already
            // handled the footer, so it is not printed again here.
            if (!restartPage)
            {
                PrintPageBandFrom(SourcePage, SourcePage.MasterFooterBand, DestPage, DestPage.MasterFooterBand);
            }

            PrintPageBandFrom(SourcePage, SourcePage.PageFooterBand, DestPage, DestPage.PageFooterBand);

            if (restartPage)
            {
                PrintPageFrom(SourcePage, false);
            }
        }
		
		/// <summary>
		/// 	打印“主数据报表带”
		/// </summary>
		/// <param name="SourcePage">源页面</param>
		/// <param name="DestPage">目的页面</param>
		/// <param name="RestartPage">重启印刷页面，表示显示横排报表带还在继续</param>
		public void PrintMasterDataBandFrom(ReportPage SourcePage, ReportPage DestPage, out bool RestartPage)
        {
            // The master cursor is not reset here, so the caller must position it. Continuation
            // pages rely on this to resume.
            RestartPage = false;
            if (SourcePage.MasterDataBand.Visible)
            {
                if (SourcePage.MasterDataBand.DataTable != null)    // “主数据带”绑定数据表
                {
                    while (SourcePage.MasterDataBand.DataRowIndex < SourcePage.MasterDataBand.DataTable.Rows.Count)
                    {
                        PrintPageBandFrom(SourcePage, SourcePage.MasterDataBand, DestPage, DestPage.MasterDataBand);
                        if (SourcePage.ChildDataBand.DataTable != null)
                        {
                            SourcePage.ChildDataBand.DataRowIndex = SourcePage.ChildDataBand.StartDataRowIndex;
                        }
                        PrintChileBandFrom(SourcePage, DestPage);
                        SourcePage.MasterDataBand.DataRowIndex++;

                        int freeHeight;
                        // While more master rows remain, the footer height is reserved only if the
                        // footer will repeat on this page, meaning it is visible and not
                        // OnlyFirstPage. After the last row, the footer height is always reserved.
                        if (SourcePage.MasterDataBand.DataRowIndex < SourcePage.MasterDataBand.DataTable.Rows.Count)
                        {
                            if (SourcePage.MasterFooterBand.Visible && !SourcePage.MasterFooterBand.OnlyFirstPage)
                            {
                                freeHeight = DestPage.Height - DestPage.Rows.Height - SourcePage.PageFooterBand.Height - SourcePage.MasterFooterBand.Height;
                            }
                            else
                            {
                                freeHeight = DestPage.Height - DestPage.Rows.Height - SourcePage.PageFooterBand.Height;
                            }
                        }
                        else
                        {
                            freeHeight = DestPage.Height - DestPage.Rows.Height - SourcePage.PageFooterBand.Height - SourcePage.MasterFooterBand.Height;
                        }

                        // A break happens only when another full master band would not fit and
                        // rows remain. The repeating footer is printed here before the caller
                        // starts the next page.
                        if (freeHeight < SourcePage.MasterDataBand.Height && SourcePage.MasterDataBand.DataRowIndex < SourcePage.MasterDataBand.DataTable.Rows.Count)
                        {
                            if (SourcePage.MasterFooterBand.Visible && !SourcePage.MasterFooterBand.OnlyFirstPage)
                            {
                                PrintPageBandFrom(SourcePage, SourcePage.MasterFooterBand, DestPage, DestPage.MasterFooterBand);
                            }
                            RestartPage = true;
                            break;
                        }
                    }
                }
                else // 反之“主数据带”未绑定数据表
                {
                    PrintPageBandFrom(SourcePage, SourcePage.MasterDataBand, DestPage, DestPage.MasterDataBand);
                    PrintChileBandFrom(SourcePage, DestPage);
                }
            }
        }
		
		/// <summary>
		/// 	打印“子数据报表带”
		/// </summary>
		/// <param name="SourcePage">源页面</param>
		/// <param name="DestPage">目的页面</param>
		public void PrintChileBandFrom(ReportPage SourcePage, ReportPage DestPage)
        {
            // Child header, child rows, detail output and child footer are all copied into the
            // destination's master data band. Its RowCount therefore includes every nested row.
            if (SourcePage.ChildDataBand.Visible)   // “子数据带”可用
            {
                PrintPageBandFrom(SourcePage, SourcePage.ChildHeaderBand, DestPage, DestPage.MasterDataBand);

                bool restartPage = false;

                if (SourcePage.ChildDataBand.DataTable != null) // “子数据带”绑定数据表
                {

                    while (SourcePage.ChildDataBand.DataRowIndex < SourcePage.ChildDataBand.DataTable.Rows.Count)
                    {
                        PrintPageBandFrom(SourcePage, SourcePage.ChildDataBand, DestPage, DestPage.MasterDataBand);
                        if (SourcePage.DetailDataBand.DataTable != null)
                        {
                            // The detail cursor is rewound for each child row, so every child row
                            // walks the detail table from StartDataRowIndex again.
                            SourcePage.DetailDataBand.DataRowIndex = SourcePage.DetailDataBand.StartDataRowIndex;
                        }
                        PrintDetailBandFrom(SourcePage, DestPage);
                        SourcePage.ChildDataBand.DataRowIndex++;

                        // The remaining space is measured against the master band height, ignoring
                        // any footers.
                        if (DestPage.Height - DestPage.Rows.Height < SourcePage.MasterDataBand.Height)
                        {
                            restartPage = true;
                            break;
                        }
                    }

                }
                else // 反之“子数据带”未绑定数据表
                {
                    PrintPageBandFrom(SourcePage, SourcePage.ChildDataBand, DestPage, DestPage.MasterDataBand);
                    PrintDetailBandFrom(SourcePage, DestPage);
                }

                if (!restartPage)
                {
                    PrintPageBandFrom(SourcePage, SourcePage.ChildFooterBand, DestPage, DestPage.MasterDataBand);
                }

                // On restart this method calls itself with the same destination page. That call
                // prints the child header again and continues from the current child cursor. Only
                // the call that finishes the loop prints the child footer.
                if (restartPage)
                {
                    PrintChileBandFrom(SourcePage, DestPage);
                }

            }
        }
		
		/// <summary>
		/// 	打印“明细数据报表带”
		/// </summary>
		/// <param name="SourcePage">源页面</param>
		/// <param name="DestPage">目的页面</param>
		public void PrintDetailBandFrom(ReportPage SourcePage, ReportPage DestPage)
        {
            // This mirrors PrintChileBandFrom one level down. Detail rows are copied into the
            // destination master data band until the remaining page height drops below one master
            // band height.
            if (SourcePage.DetailDataBand.Visible)  // “明细数据带”可用
            {
                PrintPageBandFrom(SourcePage, SourcePage.DetailHeaderBand, DestPage, DestPage.MasterDataBand);

                bool restartPage = false;

                if (SourcePage.DetailDataBand.DataTable != null)    // “明细数据带”绑定数据表
                {
                    while (SourcePage.DetailDataBand.DataRowIndex < SourcePage.DetailDataBand.DataTable.Rows.Count)
                    {
                        PrintPageBandFrom(SourcePage, SourcePage.DetailDataBand, DestPage, DestPage.MasterDataBand);
                        SourcePage.DetailDataBand.DataRowIndex++;

                        if (DestPage.Height - DestPage.Rows.Height < SourcePage.MasterDataBand.Height)
                        {
                            restartPage = true;
                            break;
                        }
                    }
                }
                else // 反之“明细数据带”未绑定数据表
                {
                    PrintPageBandFrom(SourcePage, SourcePage.DetailDataBand, DestPage, DestPage.MasterDataBand);
                }

                if (!restartPage)
                {
                    PrintPageBandFrom(SourcePage, SourcePage.DetailFooterBand, DestPage, DestPage.MasterDataBand);
                }

                // The recursion reuses the same destination page and the detail cursor as it was
                // left, so the detail header is printed again before the remaining rows.
                if (restartPage)
                {
                    PrintDetailBandFrom(SourcePage, DestPage);
                }
            }
        }

		
		#region 属性及事件

		/// <summary>
		/// 	开始刷新数据表中的属性
		/// </summary>
        public new event EventHandler OnStartRefreshDatatable;
		
		/// <summary>
		/// 当正在刷新某表
		/// </summary>
		public new event EventHandler OnRefreshDatatable;
		
		/// <summary>
		/// 刷新完成某表
		/// </summary>
		public new event EventHandler OnFinishedRefreshDatatable;
		
		/// <summary>
		/// 开始序列化到打印页
		/// </summary>
		public new event EventHandler OnStartCreatePage;
		
		/// <summary>
		/// 开始创建某页
		/// </summary>
		public new event EventHandler OnCreatePage;
		
		/// <summary>
		/// 开始创建主数据带,带有页的个数
		/// </summary>
		public new event IntegerValueEventHandler OnStartCreateMasterBand;
		
		/// <summary>
		/// 开始创建主数据带
		/// </summary>
		public new event EventHandler OnCreateMasterBand;
		
		/// <summary>
		/// 完成序列化到打印页
		/// </summary>
		public new event EventHandler OnFinishedCreatePage;
		
		/// <summary>
		/// 开始解析某页
		/// </summary>
		public new event EventHandler OnStartParsePage;
		
		/// <summary>
		/// 完成解析某页
		/// </summary>
		public new event EventHandler OnFinishedParsePage;
		
		/// <summary>
		/// 开始解析主数据带
		/// </summary>
		public new event EventHandler OnStartParseMasterDataBand;
		
		/// <summary>
		/// 正在解析主数据带
		/// </summary>
		public new event EventHandler OnParseMasterDataBand;
		
		/// <summary>
		/// 完成解析主数据带
		/// </summary>
		public new event EventHandler OnFinishedParseMasterDataBand;
		
		#endregion
		
	}
}
