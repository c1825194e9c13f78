/*
 * Base class for report export filters. It walks a GridReport's pages and cells and raises
 * optional handler callbacks around each step. The actual output is left to subclasses through
 * ExportCell, SaveToFile and SaveToStream. Every public export method follows the same order:
 * StartApplication, then StartExport, which switches the report into print state, then the pages,
 * then FinishedExport, which restores that state, then the save call, and last CloseApplication.
 * Nested finally blocks keep that tail running when a page or cell step throws. Helper parsers
 * turn page strings such as "1-3,5" into page arrays.
 */
using System;
using System.IO;
namespace Synelix.Report.Filter
{
	/// <summary>
	/// 报表输出导出过滤器
	/// </summary>	
	public class ReportFilter : IDisposable
	{
		/// <summary>
		/// Report being exported; it is set only through the Report property, which also copies its
		/// Title.
		/// </summary>
		private GridReport FReport;
		/// <summary>
		/// Report.State saved by StartExport and put back by FinishedExport.
		/// </summary>
		private Design.DesignState.DataType FReportState;
        /// <summary>
        /// Output kind and target name; ExportToStream and ExportToFile set both, while the
        /// single-page and page-list export methods leave them as they were.
        /// </summary>
        private FilterType.DataType FFilterDataType;
		private string FFileName;
		/// <summary>
		/// Set by Dispose so the finalizer does not call it again.
		/// </summary>
		private bool FDisposed;

		public ReportFilter()
		{
			// Message pumping starts off, so exports run without DoEvents calls until a caller
			// turns it on.
			ProssMessage = false;

		}

		~ReportFilter()
		{
			if (!FDisposed)
				Dispose();
		}

		/// <summary>
		/// 解析页码,用连接符-分析
		/// </summary>
		/// <param name="PageNums"></param>
		/// <returns></returns>
		public int[] ParsePageNumberByDash(string PageNums)
		{
            string StrParse = PageNums;
            char[] ASplitFormat = { '-' };
            // Splits on '-': exactly two parts form an inclusive range, and any other count is
            // tried as one whole number.
            string[] pageList = StrParse.Split(ASplitFormat);

            if ((pageList != null) && pageList.Length == 2)
            {
                // Convert.ToInt32 throws FormatException on a non-numeric end such as "a-3".
                int pTot = Convert.ToInt32(pageList[0]);
                int pEnd = Convert.ToInt32(pageList[1]);

                // Start must be strictly below end, so "3-3" and "5-2" throw while "2-4" passes.
                if (pTot >= pEnd)
                {
                    throw new Exception(String.Format("页码格式[{0}]错误!", PageNums));
                }
                // Inclusive range: "2-4" gives length 4-2+1 = 3 and the values {2,3,4}; numbers
                // here are still one-based.
                int[] axis = new int[pEnd - pTot + 1];
                for (int i = pTot; i <= pEnd; i++)
                {
                    axis[i - pTot] = i;
                }
                return axis;
            }
            else
            {
                int ret_val;
                // The whole text goes to TryToInt32: "7" gives {7}, and a failed conversion falls
                // through to null.
                if (Synelix.Enterprise.ConvertTool.TryToInt32(PageNums, out ret_val))
                {
                    int[] axis = new int[1];
                    axis[0] = ret_val;
                    return axis;
                }
            }
            return null;
        }

		/// <summary>
		/// 解析页码,用逗号分开
		/// </summary>
		/// <param name="PageNums"></param>
		/// <returns></returns>
		public int[] ParsePageNumberByDot(string PageNums)
		{
            // Collects pages from each comma-separated part in order; parts that give null are
            // skipped and duplicates are kept, so "1-2,2" gives {1,2,2}.
            System.Collections.ArrayList axisList = new System.Collections.ArrayList();
            string StrParse = PageNums;
            char[] ASplitFormat = { ',' };
            string[] pageList = StrParse.Split(ASplitFormat);
            for (int j = 0; j < pageList.Length; j++)
            {
                int[] axisn = ParsePageNumberByDash(pageList[j]);
                if ((axisn != null) && axisn.Length > 0)
                {
                    for (int k = 0; k < axisn.Length; k++)
                    {
                        axisList.Add(axisn[k]);
                    }
                }
            }
            // Returns null rather than an empty array when no part produced a page.
            if (axisList.Count > 0)
            {
                int[] resAxis = new int[axisList.Count];
                for (int i = 0; i < axisList.Count; i++)
                {
                    // Entries are boxed ints, so the round trip through ToString yields the same
                    // values.
                    resAxis[i] = Convert.ToInt32(axisList[i].ToString());
                }
                return resAxis;
            }
            return null;
        }

		/// <summary>
		/// Value must be non-null, since its Title is read; the filter's Title then follows the
		/// report's.
		/// </summary>
		protected virtual void SetReport(GridReport Value)
		{
			FReport = Value;
			Title = Value.Title;
		}

		protected virtual void StartApplication()
		{
			if (OnStartApplication != null)
			{
                OnStartApplication(this, new EventArgs());
			}
		}

        protected virtual void CloseApplication()
		{
			if (OnCloseApplication != null)
			{
                OnCloseApplication(this, new EventArgs());
			}
		}

		protected virtual void StartExport()
		{
			if (OnStartExport != null)
			{
                OnStartExport(this, new EventArgs());
			}
			// Saves the report's state before forcing print state; FinishedExport puts it back, so
			// the two must always run as a pair.
			FReportState = Report.State;
			Report.State = Design.DesignState.DataType.Print;
		}

		protected virtual void FinishedExport()
		{
			if (OnFinishedExport != null)
			{
                OnFinishedExport(this, new EventArgs());
			}
			Report.State = FReportState;
		}

		protected virtual void StartExportPage(int PageIndex)
		{
			if (OnStartExportPage != null)
			{
				// PageIndex is a zero-based index into Report.Pages.
				OnStartExportPage(this, new PageEventArgs(Report.Pages[PageIndex]));
			}
		}

		protected virtual void ExportPage(int PageIndex)
		{
			// For each cell of the page: start callback, ExportCell, finish callback, in that
			// order.
			for (int i = 0; i < Report.Pages[PageIndex].CellCount; i++)
			{
				// With ProssMessage set, queued Windows messages are processed before every cell,
				// so the UI can react while a long page exports.
				if (this.ProssMessage) { System.Windows.Forms.Application.DoEvents(); }
				StartExportCell(Report.Pages[PageIndex].Cells[i]);
				ExportCell(Report.Pages[PageIndex].Cells[i]);
				FinishedExportCell(Report.Pages[PageIndex].Cells[i]);
			}
		}

		protected virtual void FinishedExportPage(int PageIndex)
		{
			if (OnFinishedExportPage != null)
			{
				OnFinishedExportPage(this, new PageEventArgs(Report.Pages[PageIndex]));
			}
		}

		protected virtual void StartExportCell(ReportCell Cell)
		{
			if (OnStartExportCell != null)
			{
				OnStartExportCell(this, new CellEventArgs(Cell));
			}
		}

		/// <summary>
		/// Does nothing in this class; subclasses write each cell's output here.
		/// </summary>
		protected virtual void ExportCell(ReportCell Cell)
		{
		}

		protected virtual void FinishedExportCell(ReportCell Cell)
		{
			if (OnFinishedExportCell != null)
			{
				OnFinishedExportCell(this, new CellEventArgs(Cell));
			}
		}

		/// <summary>
		/// Exports every page from 0 to PageCount-1 between the pages start and finish callbacks; a
		/// report with no pages still raises both.
		/// </summary>
		protected virtual void Export()
		{
			if (OnStartExportPages != null)
			{
                OnStartExportPages(this, new EventArgs());
			}
			for (int i = 0; i < Report.PageCount; i++)
			{
				if (this.ProssMessage) { System.Windows.Forms.Application.DoEvents(); }
				StartExportPage(i);
				ExportPage(i);
				FinishedExportPage(i);
			}
			if (OnFinishedExportPages != null)
			{
                OnFinishedExportPages(this, new EventArgs());
			}
		}

        /// <summary>
        /// 保存报表到文件
        /// </summary>
        /// <param name="AFileName"></param>
		protected virtual void SaveToFile(string AFileName)
		{			
		}

        /// <summary>
        /// 保存报表到流
        /// </summary>
        /// <param name="stream"></param>
		protected virtual void SaveToStream(MemoryStream stream)
		{			
		}

        /// <summary>
        /// 报表转换为流
        /// </summary>
        /// <param name="stream"></param>
        public virtual void ExportToStream(MemoryStream stream)
        {
            // File name and stream mode are set before the checks, so they change even when a
            // check below throws.
            FFileName = "";
            this.FFilterDataType = FilterType.DataType.Stream;
            if (object.ReferenceEquals(Report, null))
            {
                throw new Exception("未指定报表!");
            }
            if (object.ReferenceEquals(stream, null))
            {
                throw new Exception("未实例化流对象!");
            }
            // StartApplication runs outside the try, so CloseApplication is skipped if it throws;
            // once it succeeds, CloseApplication always runs.
            StartApplication();
            try
            {
                StartExport();
                try
                {
                    Export();
                }
                finally
                {
                    // FinishedExport comes before the save, so the report state is restored and
                    // its callback has run first; the save also runs when Export threw, before
                    // that exception continues.
                    FinishedExport();
                    SaveToStream(stream);
                }
            }
            finally
            {
                CloseApplication();
            }
        }

        /// <summary>
        /// 报表一页转换为流
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="PageIndex"></param>
        public virtual void ExportPageToStream(MemoryStream stream, int PageIndex)
        {
            if (object.ReferenceEquals(Report, null))
            {
                throw new Exception("未指定报表!");
            }
            if (object.ReferenceEquals(stream, null))
            {
                throw new Exception("未实例化流对象!");
            }
            StartApplication();
			try
			{
				StartExport();
				try
				{
					// Exports only the page at the zero-based PageIndex, with the same start and
					// finish callbacks as the full loop.
					StartExportPage(PageIndex);
					ExportPage(PageIndex);
					FinishedExportPage(PageIndex);
				}
				finally
				{
					FinishedExport();
					SaveToStream(stream);
				}
			}
			finally
			{
				CloseApplication();
			}
		}

        /// <summary>
        /// 报表几页转换为流
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="PageNumbers"></param>
		public virtual void ExportPagesToStream(MemoryStream stream, int[] PageNumbers)
		{
			if (Report == null)
			{
				throw new Exception("未指定报表!");
			}			
			StartApplication();
			try
			{
				StartExport();
				try
				{
					// Pages are exported in array order and a repeated index exports that page
					// again; values are zero-based, as ParsePageNumber returns them.
					for (int i = 0; i < PageNumbers.Length; i++)
					{
						StartExportPage(PageNumbers[i]);
						ExportPage(PageNumbers[i]);
						FinishedExportPage(PageNumbers[i]);
					}
				}
				finally
				{
					FinishedExport();
					SaveToStream(stream);
				}
			}
			finally
			{
				CloseApplication();
			}
		}

    /// <summary>
    /// 报表转换为文件
    /// </summary>
    /// <param name="AFileName"></param>
		public virtual void ExportToFile(string AFileName)
		{
			// Records the target name and file mode before the report check.
			this.FFileName = AFileName;
			this.FFilterDataType = FilterType.DataType.File;
			if (Report == null)
			{
				throw new Exception("未指定报表!");
			}
			StartApplication();
			try
			{
				StartExport();
				try
				{
					Export();
				}
				finally
				{
					FinishedExport();
					SaveToFile(AFileName);
				}
			}
			finally
			{
				CloseApplication();
			}
		}

        /// <summary>
        /// 报表一页转化为文件
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="PageIndex"></param>
		public virtual void ExportPageToFile(string FileName, int PageIndex)
		{
			if (Report == null)
			{
				throw new Exception("未指定报表!");
			}
			StartApplication();
			try
			{
				StartExport();
				try
				{
					StartExportPage(PageIndex);
					ExportPage(PageIndex);
					FinishedExportPage(PageIndex);
				}
				finally
				{
					FinishedExport();
					SaveToFile(FileName);
				}
			}
			finally
			{
				CloseApplication();
			}
		}

        /// <summary>
        /// 报表几页转化为文件
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="PageNumbers"></param>
		public virtual void ExportPagesToFile(string FileName, int[] PageNumbers)
		{
			if (Report == null)
			{
				throw new Exception("未指定报表!");
			}			
			StartApplication();
			try
			{
				StartExport();
				try
				{
					for (int i = 0; i < PageNumbers.Length; i++)
					{
						StartExportPage(PageNumbers[i]);
						ExportPage(PageNumbers[i]);
						FinishedExportPage(PageNumbers[i]);
					}
				}
				finally
				{
					FinishedExport();
					SaveToFile(FileName);	
				}			
			}
			finally
			{
				CloseApplication();
			}
		}

		/// <summary>
		/// 解析页面
		/// </summary>
		/// <param name="PageNums"></param>
		/// <returns></returns>
		public int[] ParsePageNumber(string PageNums)
		{
            int[] axis = null;
            // A comma sends the whole text to ParsePageNumberByDot, otherwise a dash sends it to
            // ParsePageNumberByDash; a plain number skips both.
            if (PageNums.IndexOf(',') >= 0)
            {
                axis = ParsePageNumberByDot(PageNums);
            }
            else if (PageNums.IndexOf('-') >= 0)
            {
                axis = ParsePageNumberByDash(PageNums);
            }
            if (axis != null)
            {
                // Converts one-based page numbers to zero-based indexes: "1-3,5" parses to
                // {1,2,3,5} and becomes {0,1,2,4}.
                for (int i = 0; i < axis.Length; i++)
                {
                    axis[i]--; //转化为从0开始
                }
                return axis;
            }
            else
            {
                // Fallback for a single number or when the parsers returned null: "4" gives {3},
                // and a failed conversion gives null.
                int ret_val;
                if (Synelix.Enterprise.ConvertTool.TryToInt32(PageNums, out ret_val))
                {
                    int[] axist = new int[1];
                    axist[0] = ret_val - 1;
                    return axist;
                }
            }
            return null;
        }

		/// <summary>
		/// 显示参数窗口
		/// </summary>
        /// <param name="ParentForm"></param>
		/// <returns></returns>
        public virtual System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.Form ParentForm = null)
        {
            // The form is disposed as soon as ShowExport returns, and ShowExport's result is
            // passed back.
            using (FilterExportForm aExportForm = new FilterExportForm())
            {
                return aExportForm.ShowExport(this, null);
            }
		}

		/// <summary>
		/// Hook for subclasses; the base does nothing.
		/// </summary>
		public virtual void DoShowDialog(FilterExportForm AExportForm)
		{
		}

		#region Event

		/// <summary>
		/// 设置使用的报表
		/// </summary>
		public GridReport Report
		{
			get { return FReport; }
			set {	SetReport(value); }
		}

		/// <summary>
		/// 文档名称
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// 对话框默认文档名
		/// </summary>
		public string DoumentName { get; set; }

		/// <summary>
		/// 扩展名({sheet}.htm;{sheet}.html;{book}.htm;{book}.html)
		/// </summary>
		public string DefaultExt { get; set; }
        
		/// <summary>
		/// 是否处理消息
		/// </summary>
		public bool ProssMessage { get; set; }

        /// <summary>
        /// Filter的输出类型，Stream Or File
        /// </summary>
        public FilterType.DataType FilterDataType
        {
            get { return FFilterDataType; }
            set { FFilterDataType = value; }
        }

        /// <summary>
        /// 输出大名
        /// </summary>
        public string FileName
        {
            get { return FFileName; }
            set { FFileName = value; }
        }

		/// <summary>
		/// 导出初始化事件，系统每次导出开始执行一次
		/// </summary>
		public EventHandler OnStartApplication { get; set; }

		/// <summary>
		/// 开始导出事件，系统每次导出开始执行一次
		/// </summary>
		public EventHandler OnStartExport { get; set; }

		/// <summary>
		/// 开始导出页，系统每次导出开始执行一次
		/// </summary>
		public EventHandler OnStartExportPages { get; set; }

		/// <summary>
		/// These handlers are plain delegate properties: assigning one replaces any earlier
		/// handler, and a null value makes the matching step skip its callback.
		/// </summary>
		public EventHandler OnBeforeCheckPages { get; set; }

		/// <summary>
		/// 检查页事件，系统每次导出开始执行一次
		/// </summary>
		public EventHandler OnAfterCheckPages { get; set; }

		/// <summary>
		/// 开始导出页时触发
		/// </summary>
		public PageEventHandler OnStartExportPage { get; set; }

		/// <summary>
		/// 导出格开始时触发
		/// </summary>
		public CellEventHandler OnStartExportCell { get; set; }

		/// <summary>
		/// 导出格结束时触发
		/// </summary>
		public CellEventHandler OnFinishedExportCell { get; set; }

		/// <summary>
		/// 页导出结束时触发
		/// </summary>
		public PageEventHandler OnFinishedExportPage { get; set; }

		/// <summary>
		/// 导出页结束时触发
		/// </summary>
		public EventHandler OnFinishedExportPages { get; set; }

		/// <summary>
		/// 导出结束时触发
		/// </summary>
		public EventHandler OnFinishedExport { get; set; }

		/// <summary>
		/// 导出关闭时触发
		/// </summary>
		public EventHandler OnCloseApplication { get; set; }

		#endregion

		#region Virtual

        /// <summary>
        /// Only drops the report reference; the finalizer calls this for a filter its caller did not
        /// dispose (the filters' own Dispose clears their fields, so it runs once).
        /// </summary>
        public virtual void Dispose()
        {
            this.FReport = null;
            this.FDisposed = true;
        }
		
		#endregion
	}
}
