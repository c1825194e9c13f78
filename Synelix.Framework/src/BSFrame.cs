/*
 * Ties a permission grant, a DataSet and an optional BSModule together, and gives subclasses and
 * event subscribers hooks around loading, exporting and reporting. Each constructed frame
 * registers itself with FrameworkGlobal.FrameManage, and Dispose removes it again after disposing
 * the work form. Rights start from AuthorizationGrant, pass through GetCanRead and GetCanWrite
 * into the derived Can* properties, and several of those also look at PageTable, the first table
 * of DataSet. CreateDataSet has to run before FillDataSet or any PageTable assignment, since both
 * work on the DataSet it builds. Most operations take one of two shapes: a subscribed event
 * replaces the protected Do* method, or Before/After events surround it.
 */
using System;
using System.Collections.Generic;
using Synelix.Enterprise;
using System.Drawing;
using System.Windows.Forms;
using System.Security;
using System.Data;
using Synelix.Framework;
using Synelix.Database;

namespace Synelix.Framework
{
  public class BSFrame : SynelixFrame
  {
    #region 内部变量
    /// <summary>
    /// Starts at None, so in this class every Can* property returns false until a Readonly or Write
    /// grant is assigned.
    /// </summary>
    AuthorityGrant.GrantType FAuthorizationGrant;
    /// <summary>
    /// Kept in step with TableIntf: its setter copies the table's GrantCode here, or an empty
    /// string when the table is cleared.
    /// </summary>
    String FAuthorityCode;
    ParamCollection FParams;
    Image FImage;
    /// <summary>
    /// -1 means no image; GetImage resets it to -1 when the registered index falls outside
    /// ImageList.
    /// </summary>
    int FImageIndex;
    DataSet FDataSet;
    TableIntf FTableIntf;
    /// <summary>
    /// Defaults to 0; the RowIndex setter is the only place that changes it, and it raises
    /// AfterScroll on change.
    /// </summary>
    int FRowIndex;
    BSModule FModule;
    Object FSiteForm;
    Object FSiteControl;
    Object FWorkControl;
    Object FWorkForm;
    bool FShowCheckBoxColumn;
    bool FShowImageColumn;

    #endregion


    #region 事件

    public event CreateObjectEventHandler OnCreateDataSet;
    public event DataSetEventHandler AfterCreateDataSet;
    public event DataSetEventHandler OnFillDataSet;
    public event DataSetEventHandler AfterFillDataSet;
    public event EventHandler OnImportFromXML;
    public event EventHandler OnExportToExcel;
    public event EventHandler OnExportToWord;
    public event EventHandler OnExportToPDF;
    public event EventHandler OnExportToXML;
    public event EventHandler OnExportToHTML;
    public event EventHandler BeforeDesignReport;
    public event EventHandler AfterDesignReport;
    public event EventHandler BeforePreviewReport;
    public event EventHandler AfterPreviewReport;
    public event EventHandler BeforePrintReport;
    public event EventHandler AfterPrintReport;
    public event EventHandler OnShowCheckBoxColumnChanged;
    public event EventHandler OnShowImageColumnChanged;
    public event GetImageEventHandler OnGetImage;
    public event EventHandler OnRowIndexChanged;
    public event EventHandler OnFinishedFillDataSet;
    public EventHandler OnSetGridViewColumns;

    #endregion

    #region 构造与析构

    public BSFrame()
      : base()
    {
      FParams = new ParamCollection();
      FAuthorizationGrant = AuthorityGrant.GrantType.None;
      FAuthorityCode = "";
      // Registers the frame in the global frame list; Dispose removes it, so a frame stays listed
      // until it is disposed.
      FrameworkGlobal.FrameManage.Add(this);
      // Set to -1 before GetImage, which leaves it untouched when no image entry exists for this
      // frame type.
      FImageIndex = -1;
      FImage = this.GetImage();
    }
    public override void Dispose()
    {
      // The work form was made for this frame and goes with it, so no window is left to the
      // finalizer (Mono's ToolStripControlHost disposes its control from the finalizer and fails).
      if (FWorkForm is IDisposable)
      {
        ((IDisposable)FWorkForm).Dispose();
        FWorkForm = null;
      }
      // Pairs with the Add in the constructor so the global list no longer holds a disposed frame.
      FrameworkGlobal.FrameManage.Remove(this);
      base.Dispose();
    }
    #endregion


    #region 定义虚拟函数
    /// <summary>
    /// Readonly and Write grants both allow reading. The other rights derive from this one and
    /// CanWrite. With a Readonly grant, CanRead, CanPrint and CanExport are true, while CanWrite,
    /// CanImport and CanInsert are false.
    /// </summary>
    protected virtual bool GetCanRead()
    {
      Boolean t;
      t = AuthorizationGrant == AuthorityGrant.GrantType.Readonly
        || AuthorizationGrant == AuthorityGrant.GrantType.Write;

      return t;

    }
    protected virtual bool GetCanView()
    {
      // Viewing needs a row to show: with a Readonly grant and a PageTable of zero rows, CanView
      // is false although CanRead is true.
      return GetCanRead() && !Object.ReferenceEquals(PageTable, null) && PageTable.Rows.Count > 0;
    }
    /// <summary>
    /// Only the Write grant allows writing.
    /// </summary>
    protected virtual bool GetCanWrite()
    {
      Boolean t;

      t = AuthorizationGrant == AuthorityGrant.GrantType.Write;

      return t;

    }
    protected virtual bool GetCanInsert()
    {
      // Insert needs only a table, not rows, while GetCanEdit also needs at least one row; a Write
      // grant with an empty PageTable gives CanInsert true and CanEdit false.
      return CanWrite && !Object.ReferenceEquals(PageTable, null);

    }
    protected virtual bool GetCanEdit()
    {
      return CanWrite && !Object.ReferenceEquals(PageTable, null) && PageTable.Rows.Count > 0;

    }
    protected virtual bool GetCanDelete()
    {
      // Delete follows edit, so it also needs a Write grant and at least one row.
      return CanEdit;

    }
    protected virtual bool GetCanPrint()
    {
      return CanRead;
    }
    protected virtual bool GetCanDesign()
    {
      return false;
    }
    protected virtual bool GetCanImport()
    {
      return CanWrite;
    }
    protected virtual bool GetCanExport()
    {
      return CanRead;
    }
    protected virtual bool GetCanUpload()
    {
      return false;
    }

    protected virtual bool GetCanDownload()
    {
      return false;
    }
    protected virtual bool GetCanExportToXml()
    {
      return CanRead;
    }
    protected virtual bool GetCanExportToExcel()
    {
      return CanRead;
    }
    protected virtual bool GetCanExportToWord()
    {
      return CanRead;
    }
    protected virtual bool GetCanExportToHTML()
    {
      return CanRead;
    }
    protected virtual bool GetCanExportToPDF()
    {
      return CanRead;
    }
    protected virtual bool GetCanImportFromXml()
    {
      return CanWrite;
    }
    protected virtual bool GetCanImportFromExcel()
    {
      return false;
    }

    /// <summary>
    /// Used by CreateDataSet only when no OnCreateDataSet handler is subscribed.
    /// </summary>
    protected virtual DataSet DoCreateDataSet()
    {
      return new DataSet();
    }
    protected virtual void DoAfterCreateDataSet()
    {

    }

    protected virtual String DoGetDataSetName()
    {
      return FrameName;
    }

    /// <summary>
    /// Called by FillDataSet before the OnFillDataSet event; the base does nothing.
    /// </summary>
    protected virtual void DoFillDataSet()
    {

    }
    protected virtual void DoAfterFillDataSet()
    {

    }
    protected virtual void DoImportFromXML()
    {


    }
    protected virtual void DoExportToExcel()
    {

    }
    protected virtual void DoExportToWord()
    {

    }
    protected virtual void DoExportToPDF()
    {

    }
    protected virtual void DoExportToXML()
    {

    }
    protected virtual void DoExportToHTML()
    {

    }
    protected virtual void DoDesignReport()
    {

    }
    protected virtual void DoPrintReport()
    {

    }
    protected virtual void DoPreviewReport()
    {

    }
    protected virtual DataTable GetPageTable()
    {
      // Only the first table counts as the page table; a missing DataSet or an empty table list
      // gives null, which the Can* checks treat as no table.
      if (DataSet != null && DataSet.Tables.Count > 0)
        return DataSet.Tables[0];
      return null;
    }
    protected virtual void SetPageTable(DataTable Value)
    {
      // A null value is ignored and leaves the current tables in place; otherwise DataSet must
      // already exist, so CreateDataSet has to run first.
      if (!Object.ReferenceEquals(Value, null))
      {
        // All tables are removed so the new one becomes Tables[0], the table GetPageTable returns;
        // ADO.NET rejects a table that still belongs to another DataSet, so Add throws in that
        // case.
        DataSet.Tables.Clear();
        DataSet.Tables.Add(Value);

        // Modules are reloaded so they work on the newly assigned page table.
        if (!Object.ReferenceEquals(FModule, null))
          FModule.LoadModules();
      }


    }

    protected virtual void DoAfterScroll()
    {

    }
    protected virtual Image GetImage()
    {

      Image result = null;
      // With no OnGetImage handler the image comes from the registry entry for this frame type;
      // otherwise the handler supplies both the image and the index.
      if (Object.ReferenceEquals(OnGetImage, null))
      {
        Type t = this.GetType();
        FrameImageItem item = EnterpriseGlobal.ModuleImageManage.ItemOfFrameTypeName_Base(t);
        if (!Object.ReferenceEquals(item, null))
        {
          FImageIndex = item.ImageIndex;
          // Bounds check against the shared ImageList: with 5 images an entry index of 7 gives -1
          // and a null image, while no entry at all leaves FImageIndex unchanged.
          if (FImageIndex >= 0 && EnterpriseGlobal.ModuleImageManage.ImageList.Count > FImageIndex)
            result = EnterpriseGlobal.ModuleImageManage.ImageList[FImageIndex];
          else
            FImageIndex = -1;
        }
      }
      else
      {
        // The handler receives the current index and may change it through e.Value, which is
        // copied back after the call.
        ImageEventArgs e = new ImageEventArgs(FImageIndex);
        result = OnGetImage(this, e);
        FImageIndex = e.Value;

      }
      return result;
    }

    #endregion

    #region 属性

    public ParamCollection Params
    {
      get { return FParams; }

    }
    public AuthorityGrant.GrantType AuthorizationGrant
    {
      get { return FAuthorizationGrant; }
      set { FAuthorizationGrant = value; }
    }
    public String AuthorityCode
    {
      get { return FAuthorityCode; }
      set { FAuthorityCode = value; }
    }

    public Image Image
    {
      get { return FImage; }
      set { FImage = value; }
    }
    public int ImageIndex
    {
      get { return FImageIndex; }
      set { FImageIndex = value; }
    }

    public virtual DataSet DataSet
    {
      get { return FDataSet; }
      set { FDataSet = value; }
    }
    /// <summary>
    /// Assigning null changes nothing, because SetPageTable ignores it.
    /// </summary>
    public virtual DataTable PageTable
    {
      get { return GetPageTable(); }
      set { SetPageTable(value); }
    }

    public TableIntf TableIntf
    {
      get { return FTableIntf; }
      set
      {
        FTableIntf = value;

        // Only AuthorityCode follows the table; AuthorizationGrant is left as it is and must be
        // set separately.
        if (Object.ReferenceEquals(FTableIntf, null))
        {
          AuthorityCode = "";
        }
        else
        {
          AuthorityCode = FTableIntf.TableProps.GrantCode;
        }
      }
    }

    public bool CanRead
    {
      get { return GetCanRead(); }
    }
    public bool CanWrite
    {
      get { return GetCanWrite(); }
    }
    public bool CanInsert
    {
      get { return GetCanInsert(); }
    }
    public bool CanEdit
    {
      get { return GetCanEdit(); }
    }
    public bool CanDelete
    {
      get { return GetCanDelete(); }
    }
    public bool CanImport
    {
      get { return GetCanImport(); }

    }
    public bool CanExport
    {
      get { return GetCanExport(); }

    }
    public bool CanExportToXml
    {
      get
      {
        return GetCanExportToXml();
      }
    }
    public bool CanExportToExcel
    {
      get
      {
        return GetCanExportToExcel();
      }
    }
    public bool CanExportToWord
    {
      get
      {
        return GetCanExportToWord();
      }
    }
    public bool CanExportToPDF
    {
      get
      {
        return GetCanExportToPDF();
      }
    }
    public bool CanExportToHTML
    {
      get
      {
        return GetCanExportToHTML();
      }
    }
    public bool CanImportFromXml
    {
      get
      {
        return GetCanImportFromXml();
      }
    }
    public bool CanImportFromExcel
    {
      get
      {
        return GetCanImportFromExcel();
      }
    }
    public bool CanPrint
    {
      get { return GetCanPrint(); }
    }
    public bool CanDesign
    {
      get { return GetCanDesign(); }
    }
    public bool CanUpload
    {
      get { return GetCanUpload(); }
    }
    public bool CanDownload
    {
      get { return GetCanDownload(); }
    }
    public bool CanView
    {
      get { return GetCanView(); }
    }
    public int RowIndex
    {
      get { return FRowIndex; }
      set
      {
        // Setting the same index again raises nothing; only a real change runs AfterScroll and
        // with it OnRowIndexChanged.
        if (FRowIndex != value)
        {
          FRowIndex = value;
          AfterScroll();
        }
      }
    }

    public BSModule Module
    {
      get { return FModule; }
      set { FModule = value; }
    }

    public Object SiteForm
    {
      get { return FSiteForm; }
      set { FSiteForm = value; }
    }
    public Object SiteControl
    {
      get { return FSiteControl; }
      set { FSiteControl = value; }
    }
    public Object WorkControl
    {
      get { return FWorkControl; }
      set { FWorkControl = value; }
    }
    public Object WorkForm
    {
      get { return FWorkForm; }
      set { FWorkForm = value; }
    }

    public bool ShowCheckBoxColumn
    {
      get { return FShowCheckBoxColumn; }
      set
      {
        // Only a real change raises OnShowCheckBoxColumnChanged; assigning the current value is
        // silent.
        if (FShowCheckBoxColumn != value)
        {
          FShowCheckBoxColumn = value;
          if (!Object.ReferenceEquals(OnShowCheckBoxColumnChanged, null))
            OnShowCheckBoxColumnChanged(this, new EventArgs());


        }
      }
    }

    public bool ShowImageColumn
    {
      get { return FShowImageColumn; }
      set
      {
        // Same rule as ShowCheckBoxColumn: the event fires only when the value actually changes.
        if (FShowImageColumn != value)
        {
          FShowImageColumn = value;
          if (!Object.ReferenceEquals(OnShowImageColumnChanged, null))
            OnShowImageColumnChanged(this, new EventArgs());


        }
      }
    }
    #endregion


    #region 方法
    public virtual void CreateDataSet()
    {
      // Calling CreateDataSet again replaces the DataSet, and the old one is disposed first.
      if (FDataSet != null)
      {
        FDataSet.Dispose();
        FDataSet = null;
      }

      // A subscribed handler replaces DoCreateDataSet; its result is cast to DataSet, and a null
      // result makes the name assignment below throw.
      if (OnCreateDataSet != null)
        FDataSet = (DataSet)OnCreateDataSet(this);
      else
        FDataSet = DoCreateDataSet();

      // The name always becomes FrameName, overriding whatever the handler or DoCreateDataSet set.
      FDataSet.DataSetName = FrameName;

      // The virtual hook runs before the AfterCreateDataSet event, so subscribers see any tables
      // the subclass adds.
      DoAfterCreateDataSet();
      if (AfterCreateDataSet != null)
      {
        DataSetEventArgs eventArgs = new DataSetEventArgs(FDataSet);
        AfterCreateDataSet(this, eventArgs);
      }
    }
    public virtual void FillDataSet()
    {

      // Modules are cleared before any fill step and reloaded only after all of them, so
      // LoadModules sees the filled data.
      if (!Object.ReferenceEquals(FModule, null))
        FModule.ClearModules();

      // Fill order is DoFillDataSet, OnFillDataSet, DoAfterFillDataSet, then AfterFillDataSet;
      // here the events run in addition to the virtual methods, not instead of them.
      DoFillDataSet();

      if (OnFillDataSet != null)
      {
        DataSetEventArgs eventArgs = new DataSetEventArgs(FDataSet);
        OnFillDataSet(this, eventArgs);
      }

      DoAfterFillDataSet();

      if (AfterFillDataSet != null)
      {
        DataSetEventArgs eventArgs = new DataSetEventArgs(FDataSet);
        AfterFillDataSet(this, eventArgs);
      }

      if (!Object.ReferenceEquals(FModule, null))
      {

        // A BSDataSetFrame whose FillDataSetError is set skips LoadModules and leaves its modules
        // cleared; every other frame reloads them.
        if (this is BSDataSetFrame)
        {
          if (!((BSDataSetFrame)this).FillDataSetError)
          {
            FModule.LoadModules();
          }
        }
        else
        {
          FModule.LoadModules();
        }
      }

      // Raised last, after the modules step, and also when that step was skipped.
      if (!Object.ReferenceEquals(OnFinishedFillDataSet, null))
        OnFinishedFillDataSet(this, new EventArgs());
    }

    public virtual void AfterScroll()
    {
      // Public, so it can also be called without a RowIndex change; the subclass hook runs before
      // OnRowIndexChanged.
      DoAfterScroll();

      if (!Object.ReferenceEquals(OnRowIndexChanged, null))
      { OnRowIndexChanged(this, new EventArgs()); }
    }
    public virtual Image GetImage(int Index)
    {

      Type t = this.GetType();

      // Looks up the image for verb Index of this frame type; an index outside ImageList,
      // including -1, yields null.
      int index = EnterpriseGlobal.ModuleImageManage.GetFrameVerbImageIndex_ByFrameType_Base(t, Index);

      if (index >= 0 && EnterpriseGlobal.ModuleImageManage.ImageList.Count > index)
        return EnterpriseGlobal.ModuleImageManage.ImageList[index];
      else
        return null;

    }
    /// <summary>
    /// Base verb hooks give no shortcut, GetVerbStatus false and GetVerbVisible true; subclasses
    /// map verb indexes to actions.
    /// </summary>
    public virtual Keys GetVerbShortcutKeys(int Index)
    {
      return Keys.None;
    }
    public virtual void ExecuteVerb(int Index)
    {

    }

    public virtual void ExecuteDefaultVerb()
    {

    }

    public virtual bool GetVerbStatus(int Index)
    {
      return false;
    }
    public virtual bool GetVerbVisible(int Index)
    {
      return true;
    }

    public virtual Image GetSubVerbImage(int Index, int SubIndex)
    {

      Type t = this.GetType();

      // Same bounds rule as GetImage(int), keyed by both the verb and the sub-verb index.
      int index = EnterpriseGlobal.ModuleImageManage.GetFrameSubVerbImageIndex_ByFrameType_Base(t, Index, SubIndex);

      if (index >= 0 && EnterpriseGlobal.ModuleImageManage.ImageList.Count > index)
        return EnterpriseGlobal.ModuleImageManage.ImageList[index];
      else
        return null;

    }
    public virtual void ExecuteSubVerb(int Index, int SubIndex)
    {

    }
    public virtual bool GetSubVerbStatus(int Index, int SubIndex)
    {
      return false;
    }
    public virtual bool GetSubVisible(int Index, int SubIndex)
    {
      return true;
    }

    public virtual Keys GetSubVerbShortcutKeys(int Index, int SubIndex)
    {
      return Keys.None;
    }

    public void VerbButtonClick(object sender, EventArgs e)
    {
      // The sender's Tag holds the verb index as text, so a Tag of "4" runs verb 4; a null Tag
      // does nothing, and text that is not a number in Int16 range makes Convert.ToInt16 throw.
      object obj = DesignTypeInfo.GetPropertyValue(sender, "Tag");

      if (obj != null)
        ExecuteVerb(Convert.ToInt16(obj.ToString()));

    }
    public void SubVerbButtonClick(object sender, EventArgs e)
    {
      object obj = DesignTypeInfo.GetPropertyValue(sender, "Tag");

      if (obj != null)
      {
        // The tag must hold two comma-separated integers: "2,3" splits into index 2 and sub-index
        // 3, and any parts after the second are ignored.
        string s = obj.ToString();
        char[] sep = new char[1];
        sep[0] = ',';
        string[] strings = s.Split(sep);

        int index = Convert.ToInt16(strings[0]);
        int subIndex = Convert.ToInt16(strings[1]);

        ExecuteSubVerb(index, subIndex);
      }
    }


    public virtual void Expand(int Index = 0)
    {

      // Child modules take precedence: a module with children receives the index; otherwise, or
      // with no module at all, the default verb runs and Index is unused.
      if (!Object.ReferenceEquals(FModule, null))
      {
        if (FModule.HasChild)
        {
          FModule.Expand(Index);
        }
        else
        {
          ExecuteDefaultVerb();
        }
      }
      else
      {

        ExecuteDefaultVerb();
      }


    }


    public virtual void ImportFromXML()
    {
      // A subscribed handler replaces DoImportFromXML rather than running alongside it; each
      // export method below follows the same rule.
      if (OnImportFromXML != null)
        OnImportFromXML(this, new EventArgs());
      else
        DoImportFromXML();
    }
    public virtual void ExportToExcel()
    {
      if (OnExportToExcel != null)
        OnExportToExcel(this, new EventArgs());
      else
        DoExportToExcel();
    }
    public virtual void ExportToWord()
    {
      if (OnExportToWord != null)
        OnExportToWord(this, new EventArgs());
      else
        DoExportToWord();
    }
    public virtual void ExportToPDF()
    {
      if (OnExportToPDF != null)
        OnExportToPDF(this, new EventArgs());
      else
        DoExportToPDF();
    }
    public virtual void ExportToXML()
    {
      if (OnExportToXML != null)
        OnExportToXML(this, new EventArgs());
      else
        DoExportToXML();
    }

    public virtual void ExportToHTML()
    {
      if (OnExportToHTML != null)
        OnExportToHTML(this, new EventArgs());
      else
        DoExportToHTML();
    }
    public virtual void DesignReport()
    {
      // Before and After events surround the virtual method and, unlike the export methods, do not
      // replace it; print and preview follow the same order.
      if (BeforeDesignReport != null)
        BeforeDesignReport(this, new EventArgs());

      DoDesignReport();

      if (AfterDesignReport != null)
        AfterDesignReport(this, new EventArgs());
    }
    public virtual void PrintReport()
    {
      if (BeforePrintReport != null)
        BeforePrintReport(this, new EventArgs());

      DoPrintReport();

      if (AfterPrintReport != null)
        AfterPrintReport(this, new EventArgs());
    }
    public virtual void PreviewReport()
    {
      if (BeforePreviewReport != null)
        BeforePreviewReport(this, new EventArgs());

      DoPreviewReport();

      if (AfterPreviewReport != null)
        AfterPreviewReport(this, new EventArgs());
    }

    /// <summary>
    /// The base returns null, as do all the Create* and Show* hooks below.
    /// </summary>
    public virtual Object CreateWorkForm()
    {
      return null;
    }
    public virtual Object CreateSelectForm()
    {
      return null;
    }
    public virtual object CreateEditForm()
    {

      return null;
    }
    public virtual Object ShowWorkForm()
    {
      return null;
    }
    public virtual Object ShowInsert()
    {
      return null;
    }
    public virtual Object ShowUpdate()
    {
      return null;
    }
    public virtual object ShowProperty()
    {
      return null;
    }

    public virtual Object ShowSelect()
    {
      return null;
    }


    public virtual Object ShowExportToHTML()
    {
      return null;
    }

    public virtual Object ShowExportToPDF()
    {
      return null;
    }
    public virtual Object ShowExportToExcel()
    {

      return null;
    }

    public virtual Object ShowReportPrintForm()
    {
      return null;
    }
    public virtual Object ShowReportDesignForm()
    {
      return null;
    }
    public virtual Object ShowExportToXml()
    {
      return null;

    }
    public virtual Object ShowImportFormXml()
    {
      return null;
    }

    #endregion

    public virtual void SetGridViewColumns(DataGridView Grid)
    {
      // The table's column setup runs first and then OnSetGridViewColumns, so a handler can adjust
      // columns the table created; the handler receives the grid as sender and null event
      // arguments.
      if (!Object.ReferenceEquals(TableIntf, null))
        TableIntf.SetGridViewColumns(Grid);

      if (!Object.ReferenceEquals(OnSetGridViewColumns, null))
        OnSetGridViewColumns(Grid, null);

    }
  }
}
