/*
 * Holds a whole report: its pages, dataset, induction collection, descriptive metadata and
 * before/after print scripts, plus the current page index, zoom scale and design State.
 * Persistence goes through SaveToXML and LoadFromXML, which put the metadata on a Report root
 * element and the three collections in child elements whose order depends on InnerVersion. Each UI
 * or print entry point sets State for its own duration and restores the caller's value in a
 * finally block. Design, input, preview and compiler objects are created by reflection from types
 * held in ReportGlobal.ReportEnvironment, and preview or print first compiles the report and then
 * has a PreviewReport build itself from it.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using Microsoft.Win32;
using Microsoft.CSharp;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Data;

using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;

using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using ReportGlobal = Synelix.Report.ReportGlobal;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
using Synelix.Enterprise;
namespace Synelix.Report
{
	/// <summary>
	/// 报表对象
	/// </summary>
	public class GridReport : ReportElement
	{
		/// <summary>
		/// 源报表
		/// </summary>
		GridReport FSourceReport;

		/// <summary>
		/// 报表页集合
		/// </summary>
		ReportPageCollection FPages = null;

		/// <summary>
		/// 当前页
		/// </summary>
		int FPageIndex = 0;

		/// <summary>
		/// 当前显示比例
		/// </summary>
		int FScale = 100;

		/// <summary>
		/// 报表设计时的状态
		/// </summary>
		Design.DesignState.DataType FState = Design.DesignState.DataType.Load;

		/// <summary>
		/// Created in the constructor with this report as owner, exposed read-only through DataSet,
		/// and disposed and nulled in Dispose.
		/// </summary>
		Report.DataSet.ReportDataSet FDataSet = null;

		/// <summary>
		/// 报表编译对象
		/// </summary>
        ReportCompiler FCompiler = null;

		/// <summary>
		/// 依附的设计工作区域
		/// </summary>
		System.Windows.Forms.Control FDesignWorkSpace = null;

		/// <summary>
		/// 版本印记集
		/// </summary>
		ReportInductionCollection FInductions = null;

		#region version 1.0.0
		/// <summary>
		/// 标题
		/// </summary>
		string FTitle = null;

		/// <summary>
		/// 作者
		/// </summary>
		string FAuthor = null;

		/// <summary>
		/// 创建日期
		/// </summary>
		DateTime FCreateDate;

		/// <summary>
		/// 最后修改日期
		/// </summary>
		DateTime FLastDate;

		/// <summary>
		/// 报表校对人员
		/// </summary>
		string FExpurgator = null;

		/// <summary>
		/// 内部版本号
		/// </summary>
		int FInnerVersion = 0;

		/// <summary>
		/// 外部版本号
		/// </summary>
		string FUserVersion = "1.0";

		/// <summary>
		/// 描述
		/// </summary>
		string FDescription = null;
		#endregion

		/// <summary>
		/// 文档名称
		/// </summary>
		string FFileName = "";

		/// <summary>
		/// 打印报表之前事件
		/// </summary>
		string FBeforePrintEvent = null;

		/// <summary>
		/// 报表输出之后事件
		/// </summary>
		string FAfterPrintEvent = null;

		/// <summary>
		/// 是否修改过
		/// </summary>
		bool FModified = false;

		#region 变更事件
		/// <summary>
		/// These are raised only from SelectionChanged, PageChanged and ReportChanged below, while
		/// OnModified is raised by the Modified setter.
		/// </summary>
		public event System.EventHandler OnSelectionChanged;
		public event System.EventHandler OnPageChanged;
		public event System.EventHandler OnReportChanged;
		public event System.EventHandler OnModified;
		#endregion

        /// <summary>
        /// 当保存报表时
        /// </summary>
        public System.EventHandler OnSaveReport { get; set; }

		public GridReport()
			: base()
		{
			FState = Design.DesignState.DataType.Load;
			FDataSet = new Report.DataSet.ReportDataSet(this);
            
			FFileName = "";
			FUserVersion = "1.0";
			// A new report starts at inner version 103, the layout SaveToXML writes, whereas the
			// field initializer gives 0.
			FInnerVersion = 103;
			FModified = false;
			FScale = 100;
			// Both collections take this report as owner; ReportPageCollection keeps it as its
			// Report property.
			FPages = new ReportPageCollection(this);
			FInductions = new ReportInductionCollection(this);
		}

		#region Xml文档操作
		/// <summary>
		/// 保存数据到XML文档
		/// </summary>
		/// <returns></returns>
		private XmlDocument SaveToXML()
		{
			// The root element is named Report and carries the report's attributes; three children
			// follow in the fixed order Induction, DataSet, Pages, and
			// LoadFromXMLNodeByVersion_1_0_3 reads them by position 0, 1 and 2, so this order and
			// that loader must change together.
			XmlDocument vXmlDoc = XmlUtils.CreateXMLDocument("1.0", "UTF-8", "Report", "Create by Synelix.Report");
			SaveToXmlNode(vXmlDoc.DocumentElement);

			XmlElement vInductionsNode = vXmlDoc.CreateElement("Induction");
			vXmlDoc.DocumentElement.AppendChild(vInductionsNode);
			Inductions.SaveToXmlNode(vInductionsNode);

			XmlElement vDataSetNode = vXmlDoc.CreateElement("DataSet");
			vXmlDoc.DocumentElement.AppendChild(vDataSetNode);
			this.DataSet.SaveToXmlNode(vDataSetNode);

			XmlElement vPagesNode = vXmlDoc.CreateElement("Pages");
			vXmlDoc.DocumentElement.AppendChild(vPagesNode);
			Pages.SaveToXmlNode(vPagesNode);

			return vXmlDoc;
		}

		/// <summary>
		/// 从XML节点读入数据,版本0_0_0
		/// </summary>
		/// <param name="RootNode"></param>
		private void LoadFromXMLNodeByVersion_0_0_0(XmlElement RootNode)
		{
			// The oldest layout has no wrapper elements: every child of the root is read as one
			// page.
			Pages.LoadFromXmlNode(RootNode);
		}

		/// <summary>
		/// 从XML节点读入数据,版本1_0_0
		/// </summary>
		/// <param name="RootNode"></param>
		private void LoadFromXMLNodeByVersion_1_0_0(XmlElement RootNode)
		{
			// Layout 1.0.0 keeps pages at child 0 and dataset relations at child 1; only the
			// relations part of the dataset is read.
			this.DataSet.Relations.LoadFromXmlNode(RootNode.ChildNodes[1] as XmlElement);
			Pages.LoadFromXmlNode(RootNode.ChildNodes[0] as XmlElement);
		}

		/// <summary>
		/// 从XML节点读入数据,版本1_0_1
		/// </summary>
		/// <param name="RootNode"></param>
		private void LoadFromXMLNodeByVersion_1_0_1(XmlElement RootNode)
		{
			// Layout 1.0.1 keeps pages at child 0 and the whole dataset at child 1.
			this.DataSet.LoadFromXmlNode(RootNode.ChildNodes[1] as XmlElement);
			Pages.LoadFromXmlNode(RootNode.ChildNodes[0] as XmlElement);
		}

		/// <summary>
		/// 从XML节点读入数据,版本1_0_2
		/// </summary>
		/// <param name="RootNode"></param>
		private void LoadFromXMLNodeByVersion_1_0_2(XmlElement RootNode)
		{
			// Layout 1.0.2 adds inductions at child 2 while pages stay at 0 and the dataset at 1;
			// inductions are still read before pages.
			this.DataSet.LoadFromXmlNode(RootNode.ChildNodes[1] as XmlElement);
			FInductions.LoadFromXmlNode(RootNode.ChildNodes[2] as XmlElement);
			Pages.LoadFromXmlNode(RootNode.ChildNodes[0] as XmlElement);
		}

		/// <summary>
		/// 从XML节点读入数据,版本1_0_3，这里需要注意的是Inductions由于涉及到系统模块的变更性，必须保存在数据集，页集之前。
		/// </summary>
		/// <param name="RootNode"></param>
		private void LoadFromXMLNodeByVersion_1_0_3(XmlElement RootNode)
		{
			// Positions 0, 1 and 2 follow the append order in SaveToXML.
			FInductions.LoadFromXmlNode(RootNode.ChildNodes[0] as XmlElement);
			this.DataSet.LoadFromXmlNode(RootNode.ChildNodes[1] as XmlElement);
			Pages.LoadFromXmlNode(RootNode.ChildNodes[2] as XmlElement);
		}

		/// <summary>
		/// 从XML数据文档读入数据
		/// </summary>
		/// <param name="XmlDoc"></param>
		private void LoadFromXML(XmlDocument XmlDoc)
		{
			// Root attributes are read first because LoadFromXmlNode sets FInnerVersion, which
			// selects the layout below; a file without the attribute reads as 0 and gets the
			// oldest layout.
			LoadFromXmlNode(XmlDoc.DocumentElement);
			XmlElement vRootNode = XmlDoc.DocumentElement;
			switch (FInnerVersion)
			{
				case 0:
					LoadFromXMLNodeByVersion_0_0_0(vRootNode);
					break;
				case 100:
					LoadFromXMLNodeByVersion_1_0_0(vRootNode);
					break;
				case 101:
					LoadFromXMLNodeByVersion_1_0_1(vRootNode);
					break;
				case 102:
					LoadFromXMLNodeByVersion_1_0_2(vRootNode);
					break;
				case 103:
				// Any number not listed, for example 104 or 50, is read with the 1.0.3 layout.
				default:
					LoadFromXMLNodeByVersion_1_0_3(vRootNode);
					break;
			}

			// The version is raised after loading so the next save labels its output 103 to match
			// the layout SaveToXML writes; for example a file read as 101 is written back with
			// InnerVersion 103 and its children in the 1.0.3 order.
			FInnerVersion = 103;
		}

		#endregion

		#region 报表文档存储

		/// <summary>
		/// 通过对话框的形式保存报表
		/// </summary>
		public void SaveAs()
		{
			SaveFileDialog vDilog = new SaveFileDialog();
			try
			{
				vDilog.DefaultExt = "Synelix";
				vDilog.Filter = "报表文档(*.Synelix)|*.Synelix";
				vDilog.Title = "保存报表文档";

				// When no name is known the title suggests one, e.g. title Sales gives
				// Sales.Synelix; FFileName keeps that suggestion even if the dialog is cancelled.
				if ((FFileName == "") && !string.IsNullOrEmpty(FTitle))
					FFileName = FTitle + ".Synelix";
				vDilog.FileName = FFileName;
				// Only OK writes the file, and SaveToFile(string) then records the chosen path as
				// the new file name.
				if (vDilog.ShowDialog() == DialogResult.OK)
					SaveToFile(vDilog.FileName);
			}
			finally
			{
				vDilog.Dispose();
				vDilog = null;
			}
		}

		/// <summary>
		/// 通过存储的路径存储报表
		/// </summary>
		public void SaveToFile()
		{
			// A null or empty name means no path has been chosen yet, so the dialog is shown
			// instead of writing.
			if ((FFileName == null) || (FFileName.Length == 0))
				SaveAs();
			else
				SaveToFile(FFileName);
		}

		/// <summary>
		/// 按照文档名称存储报表
		/// </summary>
		/// <param name="filename"></param>
		public void SaveToFile(string filename)
		{
			// The name is stored before the document is built and written, so it stays set even if
			// writing throws.
			FFileName = filename;
			XmlDocument vDocment = SaveToXML();
			try
			{
				vDocment.Save(filename);
			}
			finally
			{
				vDocment = null;
			}
		}

		/// <summary>
		/// 通过对话框的方式读入一个报表文档
		/// </summary>
		public void LoadFromFile()
		{
			OpenFileDialog vDilog = new OpenFileDialog();
			try
			{
				vDilog.DefaultExt = "Synelix";
				vDilog.Filter = "报表文档(*.Synelix)|*.Synelix";
				vDilog.Title = "读入报表文档";

				// Same title-based suggestion as SaveAs; a cancelled dialog leaves FFileName
				// holding it and loads nothing.
				if ((FFileName == "") && !string.IsNullOrEmpty(FTitle))
					FFileName = FTitle + ".Synelix";
				vDilog.FileName = FFileName;
				if (vDilog.ShowDialog() == DialogResult.OK)
					LoadFromFile(vDilog.FileName);
			}
			finally
			{
				vDilog.Dispose();
				vDilog = null;
			}
		}


		/// <summary>
		/// 按照文档名称读入一个报表文档
		/// </summary>
		/// <param name="filename"></param>
		public void LoadFromFile(string filename)
		{
			// State is Load while the document is parsed and applied, and the finally puts back
			// the caller's state even when Load or LoadFromXML throws. The path is not stored in
			// FFileName, so a later SaveToFile() uses the earlier or suggested name.
			Report.Design.DesignState.DataType vOldState = this.State;

			this.State = Report.Design.DesignState.DataType.Load;
			XmlDocument vDocment = new XmlDocument();
			// Without a resolver, external DTDs and entities referenced by the file are not
			// fetched.
			vDocment.XmlResolver = null;
			try
			{
				vDocment.Load(filename);
				LoadFromXML(vDocment);
			}
			finally
			{
				vDocment = null;
				this.State = vOldState;
			}
		}

		/// <summary>
		/// 将报表数据保存到数据流中
		/// </summary>
		/// <param name="stream"></param>
		public void SaveToStream(System.IO.Stream stream)
		{
			// Writes the same document as SaveToFile, but FFileName is left unchanged and the
			// stream is left with the caller.
			XmlDocument vDocment = SaveToXML();
			try
			{
				vDocment.Save(stream);
			}
			finally
			{
				vDocment = null;
			}
		}

		/// <summary>
		/// 从数据流中读入报表数据
		/// </summary>
		/// <param name="stream"></param>
		public void LoadFromStream(System.IO.Stream stream)
		{
			Report.Design.DesignState.DataType vOldState = this.State;

			this.State = Report.Design.DesignState.DataType.Load;
			XmlDocument vDocment = new XmlDocument();
			vDocment.XmlResolver = null;
			try
			{
				// Reading always starts from position 0, so the stream must be seekable; a stream
				// just filled by SaveToStream can be passed in without rewinding it first.
				stream.Position = 0;
				vDocment.Load(stream);
				LoadFromXML(vDocment);
			}
			finally
			{
				vDocment = null;
				this.State = vOldState;
			}
		}
		#endregion

		/// <summary>
		/// 显示报表设计界面
		/// </summary>
		public virtual void ShowDesign(System.Windows.Forms.Form PF = null)
		{
			//在报表没有任何页信息时，增加一个报表页
			if (Pages.Count == 0)
				Pages.Add();

			// The earlier state is captured after any blank page is added, and restored in finally
			// once the form returns or its creation fails.
			Report.Design.DesignState.DataType vOldState = this.State;
			try
			{
				this.State = Report.Design.DesignState.DataType.Design;
				// Nothing is shown when the environment has no design form type or the type does
				// not derive from DesignForm. The form is created by full name from its own
				// assembly, handed this report, and disposed once its ShowDesign returns.
				if ((ReportGlobal.ReportEnvironment.ReportDesignFormType != null) && (typeof(Report.Design.DesignForm).IsAssignableFrom(ReportGlobal.ReportEnvironment.ReportDesignFormType)))
				{
					using (Report.Design.DesignForm vDesignForm = ReportGlobal.ReportEnvironment.ReportDesignFormType.Assembly.CreateInstance(ReportGlobal.ReportEnvironment.ReportDesignFormType.FullName) as Report.Design.DesignForm)
					{
						vDesignForm.ShowDesign(this, PF);
					}
				}
			}
			finally
			{
				this.State = vOldState;
			}
		}

		/// <summary>
		/// 显示报表数据输入界面
		/// </summary>
		public virtual void ShowInput(System.Windows.Forms.Form PF = null)
		{
			//在报表没有任何页信息时，增加一个报表页
			if (Pages.Count == 0)
				Pages.Add();

			Design.DesignState.DataType vOldState = this.State;
			try
			{
				// Same pattern as ShowDesign, with State set to Input and the form type required
				// to derive from InputForm.
				this.State = Design.DesignState.DataType.Input;

				if ((ReportGlobal.ReportEnvironment.ReportInputFormType != null) && (typeof(Report.Design.InputForm).IsAssignableFrom(ReportGlobal.ReportEnvironment.ReportInputFormType)))
				{
					using (Report.Design.InputForm vInputForm = ReportGlobal.ReportEnvironment.ReportInputFormType.Assembly.CreateInstance(ReportGlobal.ReportEnvironment.ReportInputFormType.FullName) as Report.Design.InputForm)
					{
						vInputForm.ShowInput(this, PF);
					}
				}
			}
			finally
			{
				this.State = vOldState;
			}
		}

		/// <summary>
		/// 显示报表预览界面
		/// </summary>
		public virtual void ShowPreview(System.Windows.Forms.Form PF = null)
		{
			Report.Design.DesignState.DataType vOldState = this.State;
			try
			{
				this.State = Design.DesignState.DataType.Preview;

				//创建预览报表
				using (Report.Preview.PreviewReport vReport = CreatePreviewReport(PF))
				{
					// CreatePreviewReport has just compiled, so CompileErrors describes this
					// compile; with errors the user must answer Yes, otherwise the method returns
					// and the using block still disposes the preview.
					if (Compiler.CompileErrors != null && Compiler.CompileErrors.Length > 0 && MessageBox.Show(PF, "报表编译时有错误发生，是否继续？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
						return;
					vReport.ShowPreviewForm(PF);
				}
			}
			finally
			{
				this.State = vOldState;
			}
		}

		/// <summary>
		/// 创建预览报表对象
		/// </summary>
		/// <returns></returns>
		public virtual Report.Preview.PreviewReport CreatePreviewReport(System.Windows.Forms.Form PF = null)
		{
			// A configured preview type is created by full name from its assembly; with no
			// configured type the base PreviewReport is used.
			Report.Preview.PreviewReport vViewReport = null;
			if (ReportGlobal.ReportEnvironment.ReportPreviewType != null)
				vViewReport = ReportGlobal.ReportEnvironment.ReportPreviewType.Assembly.CreateInstance(ReportGlobal.ReportEnvironment.ReportPreviewType.FullName) as Report.Preview.PreviewReport;
			else
				vViewReport = new Report.Preview.PreviewReport();

			// Compile runs before BuildReport so the compiler program and each page's compiled
			// state exist when the preview is built from this report. The caller owns the returned
			// preview; the methods here dispose it with using.
			Compile();
			CreatePreviewReportTo(vViewReport, PF);
			
			return vViewReport;
		}
		/// <summary>
		/// 从本报表创建一个预览报表
		/// </summary>
		/// <param name="ViewReport"></param>
		public virtual void CreatePreviewReportTo(Report.Preview.PreviewReport ViewReport, System.Windows.Forms.Form PF = null)
		{
			ViewReport.BuildReport(this, PF);
		}

		/// <summary>
		/// 显示报表配置界面,并打印出来
		/// </summary>
		public virtual void ShowPrint(System.Windows.Forms.Form PF = null, bool ShowDialog = true)
		{
			Report.Design.DesignState.DataType vOldState = this.State;
			try
			{
				// Same flow as ShowPreview, but the preview's print form is shown, with ShowDialog
				// passed through to decide whether the print setup dialog appears.
				this.State = Design.DesignState.DataType.Print;

				using (Report.Preview.PreviewReport vReport = CreatePreviewReport(PF))
				{
					if (Compiler.CompileErrors != null && Compiler.CompileErrors.Length > 0 && MessageBox.Show(PF, "报表编译时有错误发生，是否继续？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
						return;
					vReport.ShowPrintForm(PF, ShowDialog);
				}
			}
			finally
			{
				this.State = vOldState;
			}
		}

		/// <summary>
		/// 直接向打印机打印报表
		/// </summary>
		public virtual void Print(ReportPrint AReportPrint)
		{
			Report.Design.DesignState.DataType vOldState = this.State;
			try
			{
				this.State = Design.DesignState.DataType.Print;

				using (Report.Preview.PreviewReport vReport = CreatePreviewReport(null))
				{
					// There is no owner window on this path, so the question box is shown without
					// a parent form.
					if (Compiler.CompileErrors != null && Compiler.CompileErrors.Length > 0 && MessageBox.Show("报表编译时有错误发生，是否继续？", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
						return;
					vReport.Print(AReportPrint);
				}
			}
			finally
			{
				this.State = vOldState;
			}
		}

		public void Compile()
		{
			// The report program is built from this report first, then each page is marked
			// compiled in index order.
			Compiler.CreateReportProgram(this);
			for (int vIndex = 0; vIndex < Pages.Count;vIndex ++ )
				Pages[vIndex].Compiled();
		}

		/// <summary>
		/// 执行打印前改变报表结构的事件
		/// </summary>
		public void ExecuteBeforePrintEvent()
		{
			// Only non-blank script text reaches the compiler; null, empty or whitespace-only text
			// is skipped.
			if ((FBeforePrintEvent != null) && (FBeforePrintEvent.Trim().Length > 0))
			{
				Compiler.ExecuteBeBeforePrintEvent();
			}
		}

		/// <summary>
		/// 合并另外一个报表到本报表
		/// </summary>
		/// <param name="Source"></param>
		public void MergeReport(GridReport Source)
		{
			// Each source page is appended as a new page and copied with its children; existing
			// pages stay in front, and the source's dataset, inductions and metadata are not
			// copied.
			for (int vIndex = 0; vIndex < Source.Pages.Count;vIndex ++)
			{
				ReportPage vPage = Pages.Add();
				vPage.Assign(Source.Pages[vIndex], true);
			}
		}

		/// <summary>
		/// 选择的对象发生了变化
		/// </summary>
		public void SelectionChanged()
		{
			// Listeners are called synchronously with empty EventArgs; nothing happens when none
			// are attached.
			if (OnSelectionChanged != null)
				OnSelectionChanged(this, new EventArgs());
		}

		/// <summary>
		/// 页发生了变化
		/// </summary>
		public void PageChanged()
		{
			if (OnPageChanged != null)
				OnPageChanged(this, new EventArgs());
		}

		/// <summary>
		/// 报表发生了变化
		/// </summary>
		public void ReportChanged()
		{
			if (OnReportChanged != null)
				OnReportChanged(this, new EventArgs());
		}

        internal bool Focused
        {
			get
			{
				// False whenever no design workspace has been attached.
				return (FDesignWorkSpace != null) && (FDesignWorkSpace.Focused);
			}
		}

		/// <summary>
		/// 源报表类,从源报表类衍生
		/// </summary>
		public GridReport SourceReport
		{
			get
			{
				return FSourceReport;
			}
			set
			{
				FSourceReport = value;
			}
		}

		/// <summary>
		/// 依附的设计工作区域
		/// </summary>
		public Control DesignWorkSpace
		{
			get
			{
				return FDesignWorkSpace;
			}
			set
			{
				FDesignWorkSpace = value;
			}
		}

		/// <summary>
		/// 数据集
		/// </summary>
		public Report.DataSet.ReportDataSet DataSet
		{
			get
			{
				return FDataSet;
			}
		}

		#region 属性
		/// <summary>
		/// 当前页
		/// </summary>
		public int PageIndex
		{
			get
			{
				// The stored index is clamped on every read too, since pages can be added or
				// removed after it was set; e.g. with 3 pages a stored 5 reads as 2, and with no
				// pages any value reads as -1.
				if (PageCount == 0)
					FPageIndex = -1;
				else if (FPageIndex < 0)
					FPageIndex = 0;
				else if (FPageIndex > PageCount - 1)
					FPageIndex = PageCount -1;
				return FPageIndex;
			}
			set
			{
				// Out-of-range values are clamped rather than rejected, e.g. -3 with 4 pages
				// stores 0.
				FPageIndex = value;
				if (PageCount == 0)
					FPageIndex = -1;
				else if (FPageIndex < 0)
					FPageIndex = 0;
				else if (FPageIndex > PageCount -1)
					FPageIndex = PageCount-1;
			}
		}

		/// <summary>
		/// 当前打印页
		/// </summary>
		public ReportPage Page
		{
			get
			{
				// Null with no pages; otherwise PageIndex is already clamped into range, so the
				// indexer gets a valid position.
				if (PageCount == 0)
					return null;
				else
					return Pages[PageIndex];
			}
		}

		/// <summary>
		/// 当前显示比例
		/// </summary>
		public int Scale
		{
			get
			{
				return FScale;
			}
			set
			{
				FScale = value;
			}
		}

        /// <summary>
        /// 当前设计状态
        /// </summary>
		public Report.Design.DesignState.DataType State
		{
			get
			{
				return FState;
			}
            set
            {
                FState = value;
            }
		}

		/// <summary>
		/// 报表标题
		/// </summary>
		public string Title
		{
			get
			{
				return FTitle;
			}
			set
			{
				FTitle = value;
			}
		}

		/// <summary>
		/// 报表作者
		/// </summary>
		public string Author
		{
			get
			{
				return FAuthor;
			}
			set
			{
				FAuthor = value;
			}
		}

		/// <summary>
		/// 创建日期
		/// </summary>
		public DateTime CreateDate
		{
			get
			{
				// Only the date part is returned; the setter still stores any time of day, and
				// SaveToXmlNode also writes just the date.
				return FCreateDate.Date;
			}
			set
			{
				FCreateDate = value;
			}
		}

		/// <summary>
		/// 报表外版本号
		/// </summary>
		public string UserVersion
		{
			get
			{
				return FUserVersion;
			}
			set
			{
				FUserVersion = value;
			}
		}

		/// <summary>
		/// 报表的内版本号
		/// </summary>
		public int InnerVersion
		{
			get
			{
				// Read-only from outside; it is set by the constructor, by reading the root
				// attributes, and to 103 after every load.
				return FInnerVersion;
			}
		}

		/// <summary>
		/// 报表描述
		/// </summary>
		public string Description
		{
			get
			{
				return FDescription;
			}
			set
			{
				FDescription = value;
			}
		}

		/// <summary>
		/// 版本改变印记
		/// </summary>
		public ReportInductionCollection Inductions
		{
			get
			{
				return FInductions;
			}
            set
            {
                FInductions = value;
            }
		}

		/// <summary>
		/// 最后一次修改的时间
		/// </summary>
		public DateTime LastDate
		{
			get
			{
				return FLastDate;
			}
			set
			{
				FLastDate = value;
			}
		}

		/// <summary>
		/// 报表校核人员
		/// </summary>
		public string Expurgator
		{
			get
			{
				return FExpurgator;
			}
			set
			{
				FExpurgator = value;
			}
		}
		#endregion

		#region 报表页操作
		/// <summary>
		/// 报表页
		/// </summary>
		[Browsable(false)]
		public ReportPageCollection Pages
		{
			get
			{
				return FPages;
			}
		}

		/// <summary>
		/// 页数
		/// </summary>
		public int PageCount
		{
			get
			{
				return Pages.Count;
			}
		}
		#endregion

		#region 报表编译

        /// <summary>
        /// 打印报表初始化完成并编译了数据后，流程进入到BeforePrint时触发
        /// 参数sender为DataSetRecord
        /// </summary>
		public string BeforePrintEvent
		{
			get
			{
				return FBeforePrintEvent;
			}
			set
			{
				FBeforePrintEvent = value;
			}
		}

		/// <summary>
		/// 报表输出之后事件
		/// </summary>
		public string AfterPrintEvent
		{
			get
			{
				return FAfterPrintEvent;
			}
			set
			{
				FAfterPrintEvent = value;
			}
		}

		/// <summary>
		/// 修改标记
		/// </summary>
		public bool Modified
		{
			get 
			{ 
				return FModified; 
			}
			set
			{
				// OnModified fires on every assignment, even when the value is unchanged.
				FModified = value;
				if (OnModified != null)
					OnModified(this, new EventArgs());
			}
		}

		/// <summary>
		/// 编译对象
		/// </summary>
        public ReportCompiler Compiler
		{
			get
			{
				// Created once on first use and reused until Dispose. The configured type is used
				// only when it is ReportCompiler or derives from it; a null or unrelated type
				// falls back to the base ReportCompiler, since IsAssignableFrom returns false for
				// null.
				if (FCompiler == null)
				{
                    if (typeof(ReportCompiler).IsAssignableFrom(ReportGlobal.ReportEnvironment.ReportCompilerType))
                        FCompiler = ReportGlobal.ReportEnvironment.ReportCompilerType.Assembly.CreateInstance(ReportGlobal.ReportEnvironment.ReportCompilerType.FullName) as ReportCompiler;
                    else
                        FCompiler = new ReportCompiler();
				}
				return FCompiler;
			}
		}

		#endregion

		#region 接口规范
		public override void Assign(ReportElement Source, bool Recursion)
		{
			// Only a GridReport source is copied; anything else leaves this report unchanged.
			if (Source is GridReport)
			{
				//a) 版本信息					
				FTitle = (Source as GridReport).FTitle;
				FAuthor = (Source as GridReport).FAuthor;
				FCreateDate = (Source as GridReport).FCreateDate;
				FInnerVersion = (Source as GridReport).FInnerVersion;
				FUserVersion = (Source as GridReport).FUserVersion;
				FDescription = (Source as GridReport).FDescription;
				// Without Recursion the inductions are still copied, shallowly; with Recursion
				// they are copied below together with the dataset and pages. LastDate, the print
				// event scripts and the file name are not copied in either case.
				if (!Recursion)
					FInductions.Assign((Source as GridReport).FInductions, false);

				if (Recursion)
				{
					//b) 子对象
					FDataSet.Assign((Source as GridReport).DataSet, Recursion);
					FInductions.Assign((Source as GridReport).FInductions, Recursion);
					Pages.Assign((Source as GridReport).Pages, Recursion);
				}
			}
		}

		public override void SaveToXmlNode(XmlElement Node)
		{
			base.SaveToXmlNode(Node);
			Node.SetAttribute("Title", FTitle);
			Node.SetAttribute("Author", FAuthor);
			// Only the date part is written, using DateTime.ToString with the current culture.
			Node.SetAttribute("CreateDate", FCreateDate.Date.ToString());
			Node.SetAttribute("LastDate", FLastDate.Date.ToString());

			Node.SetAttribute("InnerVersion", FInnerVersion.ToString());
			Node.SetAttribute("UserVersion", FUserVersion);
			Node.SetAttribute("Description", FDescription);
			Node.SetAttribute("BeforePrintEvent", FBeforePrintEvent);
			Node.SetAttribute("AfterPrintEvent", FAfterPrintEvent);
		}

		public override void LoadFromXmlNode(XmlElement Node)
		{
			base.LoadFromXmlNode(Node);
			FTitle = XmlUtils.GetAttrbuteAsString(Node, "Title", FTitle);
			FAuthor = XmlUtils.GetAttrbuteAsString(Node, "Author", FAuthor);
			FCreateDate = XmlUtils.GetAttrbuteAsDateTime(Node, "CreateDate", FCreateDate.Date);
			FLastDate = XmlUtils.GetAttrbuteAsDateTime(Node, "LastDate", FLastDate.Date);
			// Title, author and user version keep their current values when absent, but
			// InnerVersion falls back to 0 and description and both event scripts fall back to
			// empty strings.
			FInnerVersion = XmlUtils.GetAttributeAsInteger(Node, "InnerVersion", 0);
			FUserVersion = XmlUtils.GetAttrbuteAsString(Node, "UserVersion", FUserVersion);
			FDescription = XmlUtils.GetAttrbuteAsString(Node, "Description", "");
			FBeforePrintEvent = XmlUtils.GetAttrbuteAsString(Node, "BeforePrintEvent", "");
			FAfterPrintEvent = XmlUtils.GetAttrbuteAsString(Node, "AfterPrintEvent", "");
		}

		public override void Dispose()
		{
			// State becomes Destroy before anything is released. The owned dataset, pages,
			// inductions and compiler are then disposed and nulled in that order, and the
			// workspace and source report references are dropped without disposing them.
			State = Design.DesignState.DataType.Destroy;

			//释放资源
			if (FDataSet != null)
			{
				FDataSet.Dispose();
				FDataSet = null;
			}
			if (FPages != null)
			{
				FPages.Dispose();
				FPages = null;
			}
			if (FInductions != null)
			{
				FInductions.Dispose();
				FInductions = null;
			}
			if (FCompiler != null)
			{
				FCompiler.Dispose();
				FCompiler = null;
			}

			//释放指向
			FDesignWorkSpace = null;
			FSourceReport = null;

			base.Dispose();
		}
		#endregion
	}
}
