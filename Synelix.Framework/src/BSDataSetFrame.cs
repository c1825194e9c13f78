/*
 * Loads a query result from a server connection into a local data set, splits it into fixed-size
 * page tables for display, and keeps the two in step as rows are inserted, updated or deleted
 * locally or on the server. DoFillDataSet runs the command text from GetCommandText through
 * DataRequest, stores the single result table in LocalDataSet, and FillToPageTables copies it into
 * the page tables of the inherited DataSet before moving to page 0. When the request fails, a
 * one-row error table takes the result's place and a shared flag blocks reading, writing and
 * child-module reloads until the next successful fill. Excel, XML and report exports all read the
 * full local table, not only the current page. The same local table drives printing through a
 * print frame built by reflection, and events let a host grid report the current or selected rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Xml;

using Synelix.Enterprise;
using Synelix.Enterprise.Filter;
using Synelix.Database;
using Synelix.Report;
using Synelix.Framework;
using System.Windows.Forms;
using System.Reflection;

namespace Synelix.Framework
{
    /// <summary>
    /// Keeps two views of the same data: LocalDataSet holds the whole result as table 0, and the
    /// inherited DataSet holds one table per page, indexed by PageIndex.
    /// </summary>
    public class BSDataSetFrame : BSFrame
    {
        #region private field
        /// <summary>
        /// Server connection used for queries, authority checks, lookups and deletes; it is only
        /// replaced through the Connection setter so DoSetConnection runs.
        /// </summary>
        private WSConnection FConnection;
        /// <summary>
        /// Raw values; every read goes through PageSize and PageIndex, which clamp them and write
        /// the clamped value back.
        /// </summary>
        private int FPageSize, FPageIndex;
        private bool FPageMode;
        /// <summary>
        /// Created lazily by LocalDataSet; after a fill it holds exactly one table, the full result
        /// or the error table.
        /// </summary>
        private DataSet FLocalDataSet;
        /// <summary>
        /// Set while the last fill failed; read by GetCanRead, GetCanWrite, GotoPage and the
        /// PageIndex setter.
        /// </summary>
        private bool FFillDataSetError;
        private GetValueEventHandler FGetValueEvent;
        /// <summary>
        /// Created lazily by ExpParams; when empty at import or export time it is filled once with
        /// the local table's column names.
        /// </summary>
        private ParamCollection FExpParams = null;
        #endregion

        public BSDataSetFrame()
            : base()
        {
            // The stored size is not checked here; the PageSize getter clamps it to the framework
            // minimum and maximum on first read.
            this.FPageSize = FrameworkGlobal.DataFramePageSize;
            this.FPageMode = true;
        }

        /// <summary>
        /// Linear search by exact, case-sensitive TableName over the page tables; returns null when
        /// no table matches or the set is empty.
        /// </summary>
        private DataTable DataSetItemOf(string DataTableName)
        {
            for (int i = 0; i < this.DataSet.Tables.Count; i++)
                if (this.DataSet.Tables[i].TableName == DataTableName)
                    return this.DataSet.Tables[i];
            return null;
        }

        /// <summary>
        /// 创建错误数据表
        /// </summary>
        /// <param name="er">错误信息</param>
        /// <returns></returns>
        private DataTable CreateErroTable(Exception er)
        {
            // Named after the page data set so FillToPageTables can treat it like a normal result;
            // the three column names come from TableIntf's error fields.
            DataTable table = new DataTable();
            table.TableName = this.DataSet.DataSetName;
            DataColumn colID = new DataColumn(this.TableIntf.ErrorOrder.FieldName, typeof(string));
            colID.MaxLength = 6;
            DataColumn colName = new DataColumn(this.TableIntf.ErrorName.FieldName, typeof(string));
            colName.MaxLength = 40;
            DataColumn colDescription = new DataColumn(this.TableIntf.ErrorDescription.FieldName, typeof(string));
            colDescription.MaxLength = 4000;
            table.Columns.AddRange(new DataColumn[] { colID, colName, colDescription });
            // The columns are string-typed, so the order value 1 is stored as the text "1"; the
            // third column carries the exception message.
            table.Rows.Add(new object[] { 1, "查询数据时发生错误", er.Message });

            // Setting RowError flags the row itself as an error row, so a bound grid can show the
            // message on the row.
            table.Rows[0].RowError = string.Format("查询数据时发生错误,错误原因：{0}", er.Message);
            return table;
        }
        /// <summary>
        /// A failed request never escapes from this method: it is turned into the error table and
        /// flag, but an exception from FillToPageTables inside the catch block still propagates.
        /// </summary>
        protected override void DoFillDataSet()
        {
            // The page data set must exist before FillToPageTables clears and refills it.
            if (this.DataSet == null)
                this.CreateDataSet();

            // Emptied first so that, if DataRequest throws, no table from an earlier fill survives
            // at index 0.
            this.LocalDataSet.Tables.Clear();
            this.LocalDataSet.Clear();

            this.FFillDataSetError = false;

            try
            {
                DataTable data = this.DataRequest();
                // Renamed to the local data set's name so the result table is named the same way
                // on every fill.
                data.TableName = this.LocalDataSet.DataSetName;
                this.LocalDataSet.Tables.Add(data);

                this.FillToPageTables();
            }
            catch (Exception er)
            {
                // Raised before the error table is paged so that GotoPage, called at the end of
                // FillToPageTables, already sees the error and raises OnFillDataSetError.
                this.FFillDataSetError = true;

                // A partial add from the try block is discarded so the error table ends up as the
                // only table, at index 0.
                this.LocalDataSet.Tables.Clear();
                this.LocalDataSet.Clear();

                DataTable table = this.CreateErroTable(er);

                this.LocalDataSet.Tables.Add(table);

                this.FillToPageTables();
            }
        }

        /// <summary>
        /// Hook run after the page tables are cleared and before they are rebuilt; the base does
        /// nothing.
        /// </summary>
        protected virtual void DoBeforeFillToPageTables()
        {
        }
        /// <summary>
        /// Requires LocalDataSet to hold a table at index 0, as DoFillDataSet leaves it; the
        /// PageSize setter also calls this to re-split the same data.
        /// </summary>
        protected virtual void FillToPageTables()
        {

            this.DataSet.Tables.Clear();
            this.DataSet.Clear();

            this.DoBeforeFillToPageTables();
            // In page mode one table per page is built; otherwise a single full copy of the local
            // table becomes page 0.
            if (this.PageMode == true)
            {
                // Read once before the loop, because PageCount depends on the row count and
                // PageSize.
                int count = this.PageCount;

                for (int i = 0; i < count; i++)
                {
                    DataTable table = this.FillDatatable(i);
                    this.DataSet.Tables.Add(table);
                }
            }
            else
                this.DataSet.Tables.Add(this.LocalDataSet.Tables[0].Copy());

            // Guarantees at least one page table with the local schema, so page 0 exists even if
            // no page was built.
            if (this.DataSet.Tables.Count == 0)
            {
                DataTable table = LocalDataSet.Tables[0].Clone();
                this.DataSet.Tables.Add(table);
            }

            // Resets to the first page; through the PageIndex setter this reloads child modules
            // and raises OnPageIndexChanged only when the index actually changed.
            this.GotoPage(0);
        }

        /// <summary>
        /// Copies one page of rows from the full local table into a new table with the same
        /// columns. With a page size of 20, Index 2 gives StartIndex 40 and EndIndex 59; with 45
        /// rows only rows 40 to 44 are copied.
        /// </summary>
        protected DataTable FillDatatable(int Index)
        {
            int StartIndex = Index * this.PageSize;
            int EndIndex = StartIndex + this.PageSize - 1;

            // Clone copies the columns and constraints but no rows, so the page starts empty with
            // the local schema.
            DataTable result = this.LocalDataSet.Tables[0].Clone();
            // Page tables are named after the page data set plus their index, so names stay unique
            // within DataSet.
            result.TableName = DataSet.DataSetName + Index.ToString();

            for (int i = StartIndex; i <= EndIndex; i++)
            {
                if (i >= this.LocalDataSet.Tables[0].Rows.Count)
                    break;
                // Rows are added from their ItemArray values, so each page row is a new row
                // separate from its local counterpart; LocalDelete and LocalUpdate therefore have
                // to change both.
                result.Rows.Add(this.LocalDataSet.Tables[0].Rows[i].ItemArray);
            }
            return result;
        }

        /// <summary>
        /// Returns the page table for PageIndex, or null when DataSet is missing; PageIndex is
        /// clamped by its getter before the range test.
        /// </summary>
        protected override DataTable GetPageTable()
        {
            if (!object.ReferenceEquals(this.DataSet, null) &&
                this.PageIndex >= 0 &&
                this.PageIndex < this.DataSet.Tables.Count)
                return this.DataSet.Tables[this.PageIndex];
            else
                return null;
        }

        /// <summary>
        /// Replaces the current page table with Value. The table collection has no indexed setter,
        /// so the tables are saved in order, cleared, and added back with Value in the current
        /// slot.
        /// </summary>
        protected override void SetPageTable(DataTable Value)
        {
            if (!object.ReferenceEquals(Value, null) &&
                !object.ReferenceEquals(this.DataSet, null) &&
                this.PageIndex >= 0 &&
                this.PageIndex < this.DataSet.Tables.Count &&
                !object.ReferenceEquals(this.DataSet.Tables[this.PageIndex], null))
            {
                // The index is saved first, because clearing the tables changes PageCount's view
                // and the PageIndex getter could otherwise move it.
                int i_PageNumber = this.PageIndex;
                DataTable[] array = new DataTable[this.DataSet.Tables.Count];
                for (int i = 0; i < this.DataSet.Tables.Count; i++)
                    array[i] = this.DataSet.Tables[i];
                // Value must not belong to another DataSet, since adding a table that already has
                // a DataSet throws.
                this.DataSet.Tables.Clear();
                for (int i = 0; i < array.Length; i++)
                {
                    if (i == i_PageNumber)
                        this.DataSet.Tables.Add(Value);
                    else
                        this.DataSet.Tables.Add(array[i]);
                }

                // Restores the saved index, then RecordChanged reloads child modules for the new
                // page table.
                this.PageIndex = i_PageNumber;
                this.RecordChanged();
            
            }
        }
        #region connection
        /// <summary>
        /// Called by the Connection setter after a different connection is stored; the base does
        /// nothing.
        /// </summary>
        protected virtual void DoSetConnection()
        { 
        }
        #endregion

          #region import xml
        /// <summary>
        /// Runs only in a WinForm application; otherwise the call does nothing.
        /// </summary>
        protected override void DoImportFromXML()
        {
            if (FrameworkGlobal.ApplicationType == ApplicationType.DataType.WinForm)
            {
                DataTableXMLFilter filter = new DataTableXMLFilter();

                try
                {
                    filter.Title = this.Caption;
                    filter.DataTableName = this.DataSet.DataSetName;
                    // Each row the filter reports as imported reaches filter_OnImportRow, which
                    // passes the XML element to DoLoadDataRowFromXMLNode.
                    filter.OnImportRow += new DataRowEventHandler(filter_OnImportRow);

                    // Requires the local table to exist, so a fill must have happened before
                    // import.
                    filter.Import(this.LocalDataSet.Tables[0], true, null);

                    // The frame reloads from the server after the import, so any rows added to the
                    // local table during import are replaced by the query result.
                    this.FillDataSet();
                }
                finally
                { 
                    filter = null;
                    // The filter reference is dropped and a full garbage collection is forced when
                    // the import ends, even when it throws.
                    System.GC.Collect();
                }
            }
        }

        void filter_OnImportRow(DataTableFilter filter, DataRowEventArgs e)
        {
            // The row object is cast with as, so a value that is not an XmlElement arrives as
            // null.
            this.DoLoadDataRowFromXMLNode(e.RowObject as XmlElement);
        }

        public virtual void DoImportFromExcel()
        { 
        }

        /// <summary>
        /// Reads attribute values from an XML row element into ExpParams; this base version writes
        /// nothing into a data row, so overrides use the collected values.
        /// </summary>
        public virtual void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            // On first use the parameter list becomes the local table's column names, in column
            // order; this only happens when a local table exists.
            if (this.ExpParams.Count == 0 &&
                !object.ReferenceEquals(this.LocalDataSet, null) &&
                this.LocalDataSet.Tables.Count > 0)
            {
                for (int i = 0; i < this.LocalDataSet.Tables[0].Columns.Count; i++)
                    this.ExpParams.Add(this.LocalDataSet.Tables[0].Columns[i].ColumnName);
            }

            for (int i = 0; i < this.ExpParams.Count; i++)
            {
                // The upper-cased name is tried first because DoSaveDataRowToXMLNode writes
                // attribute names upper-cased; for a parameter "Code", attribute "CODE" wins over
                // "Code". A parameter with neither attribute keeps its previous value.
                if (Node.HasAttribute(this.ExpParams[i].ParamName.ToUpper()))
                    this.ExpParams[i].ParamValue = Node.GetAttribute(this.ExpParams[i].ParamName.ToUpper());
                else if (Node.HasAttribute(this.ExpParams[i].ParamName))
                    this.ExpParams[i].ParamValue = Node.GetAttribute(this.ExpParams[i].ParamName);
            }
        }
        #endregion

        #region export

        protected override void DoExportToExcel()
        {
            // Exports the whole local table, all pages, with the columns taken from the table
            // interface and its union interfaces.
            DataTableExcelFilter filter = new DataTableExcelFilter();
            try
            { 
                filter.Title = this.Caption;
                filter.FileName = this.Caption;

                // A field is exported only when DisplayWidth is above zero, the column exists in
                // the local table, and no column of that name was added yet, so the first
                // interface that lists a visible field supplies its caption.
                for (int i = 0; i < this.TableIntf.FieldParams.Count; i++)
                {
                    if (this.TableIntf.FieldParams[i].DisplayWidth > 0 &&
                        this.LocalDataSet.Tables[0].Columns.IndexOf(this.TableIntf.FieldParams[i].FieldName) >= 0 &&
                        filter.FindExportColumnByName(this.TableIntf.FieldParams[i].FieldName) == -1)
                        filter.ExportColumns.Add(new ExportColumnItem (this.TableIntf.FieldParams[i].FieldName,
                            this.TableIntf.FieldParams[i].DisplayName));
                }

                // The union interfaces are checked in a fixed order, 0 to 3. A field with width 0
                // in the main interface but width 80 in the first union one is exported with the
                // union interface's display name.
                if (!object.ReferenceEquals(this.TableIntf.UnionTableInf,null))
                    for (int i = 0; i < this.TableIntf.UnionTableInf.FieldParams.Count; i++)
                    {
                        if (this.TableIntf.UnionTableInf.FieldParams[i].DisplayWidth > 0 &&
                            this.LocalDataSet.Tables[0].Columns.IndexOf(this.TableIntf.UnionTableInf.FieldParams[i].FieldName) >= 0 &&
                            filter.FindExportColumnByName(TableIntf.UnionTableInf.FieldParams[i].FieldName) == -1)
                            filter.ExportColumns.Add(new ExportColumnItem (TableIntf.UnionTableInf.FieldParams[i].FieldName,
                                TableIntf.UnionTableInf.FieldParams[i].DisplayName));
                    }
                if (!object.ReferenceEquals(this.TableIntf.UnionTableInf1, null))
                    for (int i = 0; i < this.TableIntf.UnionTableInf1.FieldParams.Count; i++)
                    {
                        if (this.TableIntf.UnionTableInf1.FieldParams[i].DisplayWidth > 0 &&
                            this.LocalDataSet.Tables[0].Columns.IndexOf(TableIntf.UnionTableInf1.FieldParams[i].FieldName) >= 0 &&
                            filter.FindExportColumnByName(this.TableIntf.UnionTableInf1.FieldParams[i].FieldName) == -1)
                            filter.ExportColumns.Add(new ExportColumnItem(this.TableIntf.UnionTableInf1.FieldParams[i].FieldName,
                                this.TableIntf.UnionTableInf1.FieldParams[i].DisplayName));
                    }
                if (!object.ReferenceEquals(this.TableIntf.UnionTableInf2, null))
                    for (int i = 0; i < this.TableIntf.UnionTableInf2.FieldParams.Count; i++)
                    {
                        if (this.TableIntf.UnionTableInf2.FieldParams[i].DisplayWidth > 0 &&
                            this.LocalDataSet.Tables[0].Columns.IndexOf(this.TableIntf.UnionTableInf2.FieldParams[i].FieldName) >= 0 &&
                            filter.FindExportColumnByName(this.TableIntf.UnionTableInf2.FieldParams[i].FieldName) == -1)
                            filter.ExportColumns.Add(new ExportColumnItem (this.TableIntf.UnionTableInf2.FieldParams[i].FieldName,
                                 this.TableIntf.UnionTableInf2.FieldParams[i].DisplayName));
                    }
                if (!object.ReferenceEquals(this.TableIntf.UnionTableInf3, null))
                    for (int i = 0; i < this.TableIntf.UnionTableInf3.FieldParams.Count; i++)
                    {
                        if (this.TableIntf.UnionTableInf3.FieldParams[i].DisplayWidth > 0 &&
                            this.LocalDataSet.Tables[0].Columns.IndexOf(TableIntf.UnionTableInf3.FieldParams[i].FieldName) >= 0 &&
                            filter.FindExportColumnByName(this.TableIntf.UnionTableInf3.FieldParams[i].FieldName) == -1)
                            filter.ExportColumns.Add(new ExportColumnItem (this.TableIntf.UnionTableInf3.FieldParams[i].FieldName,
                                 this.TableIntf.UnionTableInf3.FieldParams[i].DisplayName));
                    }


                // The filter reads every row of local table 0, not the current page.
                filter.Export(this.LocalDataSet.Tables[0], true, null);
            }
            finally
            {
                filter = null;
                System.GC.Collect();
            }
        }
        /// <summary>
        /// No body at this level, so Word, PDF and HTML export do nothing unless a subclass
        /// overrides them.
        /// </summary>
        protected override void DoExportToWord()
        {
        }
        protected override void DoExportToPDF()
        {
        }
        /// <summary>
        /// Unlike the Excel export, the rows come from GetExportDataTable, so a subclass can export
        /// a different table.
        /// </summary>
        protected override void DoExportToXML()
        {
            DataTableXMLFilter filter = new DataTableXMLFilter();
            try
            {
                filter.Title = this.Caption;
                filter.DataTableName = this.DataSet.DataSetName;
                // Each exported row calls filter_OnExportRow, which builds its XML element.
                filter.OnExportRow += new DataRowEventHandler(filter_OnExportRow);
                filter.Export(this.GetExportDataTable(), true, null);
            }
            finally
            {
                filter = null;
                System.GC.Collect();
            }
        }

        /// <summary>
        /// Defaults to the full local table; requires a fill to have produced table 0.
        /// </summary>
        protected virtual DataTable GetExportDataTable()
        {
            return this.LocalDataSet.Tables[0];
        }
        void filter_OnExportRow(DataTableFilter filter, DataRowEventArgs e)
        {
            // Creates a Row element and appends it under the document's root element; this needs
            // the filter to be a DataTableXMLFilter whose document already has a root.
            XmlElement child = (filter as DataTableXMLFilter).XMLDoc.CreateElement("Row");
            (filter as DataTableXMLFilter).XMLDoc.DocumentElement.AppendChild(child);

            this.DoSaveDataRowToXMLNode(child, e.RowObject as DataRow);
        }

        /// <summary>
        /// Writes one attribute per export parameter onto Node, using the upper-cased parameter
        /// name, so the output can be read back by DoLoadDataRowFromXMLNode.
        /// </summary>
        public virtual void DoSaveDataRowToXMLNode(XmlElement Node, DataRow row)
        {
            // As on import, an empty parameter list is filled once with the local table's column
            // names.
            if (this.ExpParams.Count == 0)
            {
                for (int i = 0; i < this.LocalDataSet.Tables[0].Columns.Count; i++)
                    this.ExpParams.Add(this.LocalDataSet.Tables[0].Columns[i].ColumnName);
            }
            for (int i = 0; i < this.ExpParams.Count; i++)
            {
                object obj;
                // A parameter with no matching column in the row's table is fetched from the
                // server with GetFieldValue, by table name, field name and the row's ID value.
                // This costs one server call per missing field per row and needs the ID column in
                // the row.
                if (object.ReferenceEquals(row.Table.Columns[this.ExpParams[i].ParamName], null))
                    obj = this.Connection.GetFieldValue(this.TableIntf.TableName,
                        this.ExpParams[i].ParamName,
                        this.TableIntf.ID.FieldName,
                        row[this.TableIntf.ID.FieldName]);
                else
                    obj = row[this.ExpParams[i].ParamName.ToUpper()];
                // Binary values are written as Base64 text, because XML attributes can only hold
                // text.
                if (obj is Byte[])
                {
                    string buffer = Convert.ToBase64String((Byte[])obj);
                    Node.SetAttribute(this.ExpParams[i].ParamName.ToUpper(), buffer);
                }
                else if (object.ReferenceEquals(obj, null))
                {
                    // A null value becomes an empty attribute; DBNull goes to the last branch, and
                    // its ToString also gives an empty string.
                    Node.SetAttribute(this.ExpParams[i].ParamName.ToUpper(), "");
                }
                else
                    Node.SetAttribute(this.ExpParams[i].ParamName.ToUpper(), obj.ToString());
            }
        }
        protected override void DoExportToHTML()
        {
        }


        #endregion export

        #region print

        /// <summary>
        /// Does nothing unless FrameworkGlobal.PrintFrameType is set and is a PrintFrame or a type
        /// derived from it.
        /// </summary>
        protected override void DoPrintReport()
        {
            if (!object.ReferenceEquals(FrameworkGlobal.PrintFrameType, null) &&
                typeof(PrintFrame).IsAssignableFrom(FrameworkGlobal.PrintFrameType))
            { 
                // The print frame is created by reflection from the type's own assembly, passing
                // this frame as the single constructor argument, so that type needs a constructor
                // accepting it.
                PrintFrame frame = FrameworkGlobal.PrintFrameType.Assembly.CreateInstance(FrameworkGlobal.PrintFrameType.FullName,
                    false, BindingFlags.Default, null, new object[] { this }, null, null) as PrintFrame;

                frame.ShowPrint();
            }
        }
        /// <summary>
        /// Adds the local table under this frame's caption as a report data source and copies the
        /// table interface's field settings onto it.
        /// </summary>
        public virtual void LoadReportDataSet(GridReport Report)
        {
            // Fills lazily: the server is only queried when no local table exists yet, so an
            // earlier result is reported as it stands.
            if (this.LocalDataSet.Tables.Count == 0)
                this.FillDataSet();

            Synelix.Report.DataSet.DataTableItem item = Report.DataSet.SourceList.Add(LocalDataSet.Tables[0], this.Caption);
            FrameworkGlobal.LoadTableIntfToDataTableItem(this.TableIntf, item);
        }


        /// <summary>
        /// Same as the single-argument overload, then layers each union table interface that is
        /// set, in order 0 to 3, onto the same report item.
        /// </summary>
        public virtual void LoadReportDataSet(GridReport Report,object KeyValue)
        {
            if (this.LocalDataSet.Tables.Count == 0)
                this.FillDataSet();
            Synelix.Report.DataSet.DataTableItem item = Report.DataSet.SourceList.Add(this.LocalDataSet.Tables[0], this.Caption);
            FrameworkGlobal.LoadTableIntfToDataTableItem(this.TableIntf, item);

            if (!object.ReferenceEquals(this.TableIntf.UnionTableInf, null))
                FrameworkGlobal.UpdateDataTableItemFromTableIntf(item, this.TableIntf.UnionTableInf);

            if (!object.ReferenceEquals(this.TableIntf.UnionTableInf1, null))
                FrameworkGlobal.UpdateDataTableItemFromTableIntf(item, this.TableIntf.UnionTableInf1);

            if (!object.ReferenceEquals(this.TableIntf.UnionTableInf2, null))
                FrameworkGlobal.UpdateDataTableItemFromTableIntf(item, this.TableIntf.UnionTableInf2);

            if (!object.ReferenceEquals(this.TableIntf.UnionTableInf3, null))
                FrameworkGlobal.UpdateDataTableItemFromTableIntf(item, this.TableIntf.UnionTableInf3);
        }
        #endregion

        /// <summary>
        /// Runs the command text for this frame's authority code through the connection and returns
        /// the result table; a null connection throws before any request.
        /// </summary>
        public DataTable DataRequest()
        {
            if (this.Connection == null)
                throw new Exception("未指定连接池!");

            // GetCommandText returns an empty string in this class, so a subclass must override it
            // to supply the query.
            string strCommandText = GetCommandText();
            try
            {
                return this.Connection.GetData(this.AuthorityCode, strCommandText);
            }
            catch
            {
                // On failure the command text is written, one line per newline, to
                // DataRequest_Error.txt in the application folder, replacing any earlier file;
                // throw then rethrows the original exception with its stack.
                System.IO.File.WriteAllLines(System.IO.Path.Combine(SysIO.GetApplicationPath(), "DataRequest_Error.txt"), strCommandText.Split(new char[] { '\n' }));
                throw;
            }
        }

        /// <summary>
        /// Same request with parameters; a failure here is not written to the error file.
        /// </summary>
        public DataTable DataRequest(object[] Params)
        {
            if (this.Connection == null)
                throw new Exception("未指定连接池!");

            string strCommandText = GetCommandText();
            return this.Connection.GetData(this.AuthorityCode, strCommandText, Params);
        }

        /// <summary>
        /// Query text for DataRequest; the base returns an empty string.
        /// </summary>
        public virtual string GetCommandText()
        {
            return string.Empty;
        }

        /// <summary>
        /// The navigation helpers rely on PageIndex clamping: GotoNextPage on the last page and
        /// GotoPriorPage on page 0 leave the index where it is.
        /// </summary>
        public void GotoPirstPage()
        {
            this.GotoPage(0);
        }
        public void GotoNextPage()
        {
            this.GotoPage(this.PageIndex + 1);
        }
        public void GotoPriorPage()
        {
            this.GotoPage(this.PageIndex - 1);
        }
        public void GotoLastPage()
        {
            this.GotoPage(this.PageCount - 1);
        }
        /// <summary>
        /// The index is clamped by the PageIndex setter. While the last fill failed, every call
        /// raises OnFillDataSetError, even when the page does not change.
        /// </summary>
        public void GotoPage(int PageNumber)
        {
            this.PageIndex = PageNumber;
            if (this.FFillDataSetError && !object.ReferenceEquals(this.FOnFillDataSetError, null))
                this.FOnFillDataSetError(this, null);
        }

       
        /// <summary>
        /// Asks the host for the current row index through OnGetCurrentRowIndex; without a handler
        /// nothing is deleted. The index is taken against the current page table.
        /// </summary>
        public virtual void DeleteCurrentRow()
        {
            if (!object.ReferenceEquals(this.FOnGetCurrentRowIndex, null))
            {
                int RowIndex = this.FOnGetCurrentRowIndex(this, new IntegerEventArgs(0));
                this.DeleteRow(RowIndex);
            }
        }

        /// <summary>
        /// The host's OnGetSelectedList handler must return an Int32 array of page row indexes; any
        /// other value, or null, deletes nothing.
        /// </summary>
        public virtual void DeleteSelectedRows()
        {
            if (!object.ReferenceEquals(this.FOnGetSelectedList, null))
            {
                object obj = this.FOnGetSelectedList(this, new ValueEventArgs(0));
                if (!object.ReferenceEquals(obj, null) &&
                    obj is Int32[])
                    this.DeleteSelectedRows((Int32[])obj);
            }
        }

        /// <summary>
        /// Deletes each listed row on the server, last index first, then reloads everything with
        /// FillDataSet; a null or empty list skips both, so there is no reload.
        /// </summary>
        public virtual void DeleteSelectedRows(int[] List)
        {
            if (!object.ReferenceEquals(List, null) &&
                List.Length > 0)
            {
                // DeleteRemoteRow removes nothing locally, so the indexes stay valid for the whole
                // loop; the later FillDataSet brings local data in line.
                for (int i = List.Length - 1; i >= 0; i--)
                    this.DeleteRemoteRow(List[i]);
                this.FillDataSet();
            }
        }

        /// <summary>
        /// Deletes only the rows of the current page, not the whole result, then reloads.
        /// </summary>
        public virtual void DeleteRows()
        {
            for (int index = this.PageTable.Rows.Count - 1; index >= 0; index--)
                this.DeleteRemoteRow(index);
            this.FillDataSet();
        }

        /// <summary>
        /// Indexes outside the current page table are ignored.
        /// </summary>
        public virtual void DeleteRemoteRow(int RowIndex)
        {
            if (RowIndex >= 0 &&
                RowIndex < this.PageTable.Rows.Count)
            {
                // The key is read from the ID field and converted through its text to Int32, so
                // the ID must be integer text; "12" gives 12, and anything else throws.
                Int32 ID = Convert.ToInt32(this.PageTable.Rows[RowIndex][this.TableIntf.ID.FieldName].ToString());
                this.DeleteRemoteRowByKeyValue(ID);
            }
        }

        /// <summary>
        /// The key is passed as a one-element array to TableIntf.Delete over this frame's
        /// connection.
        /// </summary>
        public virtual void DeleteRemoteRowByKeyValue(object KeyValue)
        {
            this.TableIntf.Delete(this.Connection, new object[] { KeyValue });
        }

        public virtual void DeleteRow(int RowIndex)
        {
             /// 根据记录的唯一标识（通常情况就是主键，也有例外，有些Table的ID是根据主表的ID，以及Grid的选项产生的附加值，
             /// 这些情况应该需要特殊处理）
            this.DeleteRemoteRow(RowIndex);
            // Runs after the server delete, so if the remote call throws, the local row stays in
            // place.
            this.LocalDelete(RowIndex);
        }

        /// <summary>
        /// Values are matched to the columns by position and added to both the current page table
        /// and the local table; the pages are not re-split, so the current page can grow past
        /// PageSize.
        /// </summary>
        public virtual void LocalInsert(params object[] Values)
        {
            this.PageTable.Rows.Add(Values);
            this.LocalDataSet.Tables[0].Rows.Add(Values);

            // Accepting changes marks the new rows Unchanged, so they do not count as pending
            // inserts.
            this.PageTable.AcceptChanges();
            this.LocalDataSet.Tables[0].AcceptChanges();

            // OnInsertRecord is raised before RecordChanged reloads child modules.
            if (!object.ReferenceEquals(this.FOnInsertRecord, null))
                this.FOnInsertRecord(this, null);

            this.RecordChanged();
        }

        /// <summary>
        /// Child modules are reloaded only when a module is attached and has children.
        /// </summary>
        public virtual void RecordChanged()
        {
            if (!object.ReferenceEquals(this.Module, null) && this.Module.HasChild)
                this.Module.LoadModules();
        }

        /// <summary>
        /// Adds an empty row, then sets only the named fields; Values are paired with Fields by
        /// position, so Values needs at least as many entries as Fields. Columns not named keep
        /// their defaults.
        /// </summary>
        public virtual void LocalInsert(string[] Fields, params object[] Values)
        {
            this.PageTable.Rows.Add(new object[] { });
            DataRow NewRow = this.PageTable.Rows[this.PageTable.Rows.Count - 1];
            NewRow.BeginEdit();
            int i;
            for (i = 0; i < Fields.Length; i++)
            {
                // A null value is stored as DBNull, because a DataRow column holds DBNull rather
                // than null.
                if (object.ReferenceEquals(Values[i], null))
                    NewRow[Fields[i]] = DBNull.Value;
                else
                    NewRow[Fields[i]] = Values[i];
            }
            NewRow.EndEdit();
            NewRow.AcceptChanges();

            // The same field assignments are repeated on a new row in the full local table, so
            // both views keep the same values.
            this.LocalDataSet.Tables[0].Rows.Add(new object[] { });
            DataRow NewLocalRow = this.LocalDataSet.Tables[0].Rows[this.LocalDataSet.Tables[0].Rows.Count - 1];
            NewLocalRow.BeginEdit();
            for (i = 0; i < Fields.Length; i++)
            {
                if (object.ReferenceEquals(Values[i], null))
                    NewLocalRow[Fields[i]] = DBNull.Value;
                else
                    NewLocalRow[Fields[i]] = Values[i];
            }
            NewLocalRow.EndEdit();
            NewLocalRow.AcceptChanges();


            this.PageTable.AcceptChanges();
            this.LocalDataSet.Tables[0].AcceptChanges();

            if (!object.ReferenceEquals(this.FOnInsertRecord, null))
                this.FOnInsertRecord(this, null);

            this.RecordChanged();
        }

        /// <summary>
        /// Updates the named fields of one row in both the local table and the current page table.
        /// Both rows must be found exactly once, so the row must be on the current page.
        /// </summary>
        public virtual void LocalUpdate(string KeyField, object KeyValue, string[] Fields, params object[] Values)
        {
            // The filter is built from the key's text form: KeyField "ID" and KeyValue 15 give "ID
            // = 15".
            DataRow[] Rows = this.LocalDataSet.Tables[0].Select(string.Format("{0} = {1}", KeyField, KeyValue));
            if (Rows.Length < 1)
                throw new Exception(string.Format("本地未找到{0} = {1}的数据记录!", KeyField, KeyValue));
            if (Rows.Length > 1)
                throw new Exception(string.Format("本地找到多条{0} = {1}的数据记录!", KeyField, KeyValue));

            // Both lookups finish before any edit, so a missing or duplicated row throws without
            // leaving one table changed.
            DataRow[] LocalRows = this.PageTable.Select(string.Format("{0} = {1}", KeyField, KeyValue));
            if (LocalRows.Length < 1)
                throw new Exception(string.Format("本地未找到{0} = {1}的数据记录!", KeyField, KeyValue));
            if (LocalRows.Length > 1)
                throw new Exception(string.Format("本地找到多条{0} = {1}的数据记录!", KeyField, KeyValue));

            // As in LocalInsert, null values become DBNull and the edits are accepted at once, so
            // nothing is left pending.
            Rows[0].BeginEdit();
            int i;
            for (i = 0; i < Fields.Length; i++)
            {
                if (object.ReferenceEquals(Values[i], null))
                    Rows[0][Fields[i]] = DBNull.Value;
                else
                    Rows[0][Fields[i]] = Values[i];
            }
            Rows[0].EndEdit();
            Rows[0].AcceptChanges();

            LocalRows[0].BeginEdit();
            for (i = 0; i < Fields.Length; i++)
            {
                if (object.ReferenceEquals(Values[i], null))
                    LocalRows[0][Fields[i]] = DBNull.Value;
                else
                    LocalRows[0][Fields[i]] = Values[i];
            }
            LocalRows[0].EndEdit();
            LocalRows[0].AcceptChanges();

            if (!object.ReferenceEquals(this.FOnUpdateRecord, null))
                this.FOnUpdateRecord(this, null);
            this.RecordChanged();
        }


        /// <summary>
        /// Removes a row of the current page locally only; indexes outside the page table are
        /// ignored.
        /// </summary>
        public virtual void LocalDelete(int RowIndex)
        {
            if (RowIndex >= 0 &&
                 RowIndex < this.PageTable.Rows.Count)
            {
                // The page row and the full-table row are deleted together, so the page tables
                // stay aligned with the local table. Accepting changes afterwards removes them at
                // once, not just marks them deleted.
                // This maps the page row back to the full table, trying PageIndex * PageSize +
                // RowIndex first and otherwise searching for a row with the same values.
                // On page 2 with a page size of 20, row 5 of the page is usually row 45 of the full table.
                int LocalIndex = this.FindLocalRowIndex(this.PageTable.Rows[RowIndex], this.PageIndex * this.PageSize + RowIndex);
                // The page row is deleted after its local match is found, because its values
                // cannot be read once it is deleted.
                this.PageTable.Rows[RowIndex].Delete();
                // When no matching local row is found, only the page row is removed.
                if (LocalIndex >= 0)
                    this.LocalDataSet.Tables[0].Rows[LocalIndex].Delete();
                this.PageTable.AcceptChanges();
                this.LocalDataSet.Tables[0].AcceptChanges();
                // OnDeleteRecord is raised after both tables have accepted the deletion, followed
                // by the child-module reload.
                if (!object.ReferenceEquals(this.FOnDeleteRecord, null))
                    this.FOnDeleteRecord(this, null);
                this.RecordChanged();
            }
        }

        /// <summary>
        /// Returns the index of the local row matching PageRow, or -1 when none matches.
        /// </summary>
        private int FindLocalRowIndex(DataRow PageRow, int Expected)
        {
            DataTable table = this.LocalDataSet.Tables[0];
            // The expected position is checked first so the usual case costs one comparison; the
            // scan below is used only when rows have shifted.
            if (Expected >= 0 && Expected < table.Rows.Count && this.SameRowValues(table.Rows[Expected], PageRow))
                return Expected;
            // When several local rows hold identical values, the first one is taken.
            for (int i = 0; i < table.Rows.Count; i++)
                if (this.SameRowValues(table.Rows[i], PageRow))
                    return i;
            return -1;
        }

        /// <summary>
        /// Compares two rows value by value; it does not compare row identity.
        /// </summary>
        private bool SameRowValues(DataRow LocalRow, DataRow PageRow)
        {
            // A deleted row is never a match, and skipping it also avoids reading its ItemArray,
            // which throws for deleted rows.
            if (LocalRow.RowState == DataRowState.Deleted)
                return false;
            object[] a = LocalRow.ItemArray, b = PageRow.ItemArray;
            if (a.Length != b.Length)
                return false;
            // object.Equals compares boxed values, so two DBNull values are equal but an Int32 1
            // and an Int64 1 are not.
            for (int i = 0; i < a.Length; i++)
                if (!object.Equals(a[i], b[i]))
                    return false;
            return true;
        }

        /// <summary>
        /// Finds the row on the current page through Locate and deletes it locally; when no row
        /// matches, nothing happens.
        /// </summary>
        public virtual void LocalDelete(string KeyField, object KeyValue)
        {
            int Index = this.Locate(new string[] { KeyField }, new object[] { KeyValue });
            if (Index >= 0)
            {
                this.LocalDelete(Index);
            }
        }
        public virtual void LocalDelete(string[] KeyFields, object[] KeyValues)
        {
            int Index = this.Locate(KeyFields, KeyValues);
            if (Index >= 0)
            {
                this.LocalDelete(Index);
            }
        }

        /// <summary>
        /// Builds a filter joining each field and value pair with AND, for example "A = 1 AND B =
        /// 2", and returns the first matching row's index in the current page table, or -1.
        /// </summary>
        public int Locate(string[] KeyFields, object[] KeyValues)
        {
            string strFind = "";
            for (int i = 0; i < KeyFields.Length; i++)
            {
                if (i == 0)
                    strFind = string.Format("{0} = {1}", KeyFields[i], KeyValues[i]);
                else
                    strFind += string.Format(" AND {0} = {1}", KeyFields[i], KeyValues[i]);
            }

            // With no key fields the filter is an empty string, and Select then returns every row,
            // so index 0 comes back when the page has rows.
            DataRow[] rows = this.PageTable.Select(strFind);
            if (!object.ReferenceEquals(rows, null) && rows.Length > 0)
                return PageTable.Rows.IndexOf(rows[0]);
            return -1;
        }
        #region Write Authority
        protected override bool GetCanWrite()
        {
            // The grant is worked out only once, while it is still None, and then cached. Write
            // is chosen when the write check returns OK, and Readonly when the read check
            // does.
            if (this.AuthorizationGrant == AuthorityGrant.GrantType.None)
            { 
                if (this.Connection.CheckWriteAuthority(this.Connection.UserInfo.Code, this.AuthorityCode)
                    == UserLogin.DataType.OK)
                    this.AuthorizationGrant = AuthorityGrant.GrantType.Write;
                else if (this.Connection.CheckAuthority(this.Connection.UserInfo.Code, this.AuthorityCode)
                    == UserLogin.DataType.OK)
                    this.AuthorizationGrant = AuthorityGrant.GrantType.Readonly;
                else
                    this.AuthorizationGrant = AuthorityGrant.GrantType.Unknown;
            }
            // The cached grant is not read here; base.GetCanWrite decides from it, and a failed
            // fill always denies writing.
            return base.GetCanWrite()
                && !this.FFillDataSetError;
        }

        /// <summary>
        /// Works out the grant the same way as GetCanWrite, so whichever runs first fills the
        /// shared grant. Unknown is stored when both checks fail, so the server is not asked again.
        /// </summary>
        protected override bool GetCanRead()
        {
            if (this.AuthorizationGrant == AuthorityGrant.GrantType.None)
            { 
                if (this.Connection.CheckWriteAuthority(this.Connection.UserInfo.Code, this.AuthorityCode)
                    == UserLogin.DataType.OK)
                    this.AuthorizationGrant = AuthorityGrant.GrantType.Write;
                else if (this.Connection.CheckAuthority(this.Connection.UserInfo.Code, this.AuthorityCode)
                    == UserLogin.DataType.OK)
                    this.AuthorizationGrant = AuthorityGrant.GrantType.Readonly;
                else
                    this.AuthorizationGrant = AuthorityGrant.GrantType.Unknown;
            }
            // A failed fill denies reading even when the grant allows it.
            return base.GetCanRead() && !this.FFillDataSetError;
        }
        #endregion

        #region public property
        /// <summary>
        /// Counts rows of the full local result, not of the current page; 0 before any table
        /// exists.
        /// </summary>
        public Int32 RowCount
        {
            get
            {
                if (this.LocalDataSet.Tables.Count == 0)
                    return 0;
                else
                    return this.LocalDataSet.Tables[0].Rows.Count;
            }
        }
        /// <summary>
        /// The getter clamps the stored index into 0 to PageCount - 1 and keeps the clamped value;
        /// index 4 of 5 pages becomes 1 after a refill leaves 2 pages.
        /// </summary>
        public Int32 PageIndex
        {
            get
            {
                // The upper bound is applied before the lower one, so the result is never below 0.
                if (this.FPageIndex > this.PageCount - 1)
                    this.FPageIndex = this.PageCount - 1;
                if (this.FPageIndex < 0)
                    this.FPageIndex = 0;

                return this.FPageIndex;
            }
            // Values are clamped before they are stored; -3 becomes 0.
            set
            {
                int OldIndex = this.FPageIndex;
                this.FPageIndex = value;
                if (this.FPageIndex < 0)
                    this.FPageIndex = 0;
                if (this.FPageIndex > (this.PageCount - 1))
                    this.FPageIndex = this.PageCount - 1;

                // Reloads and the change event only happen when the clamped index differs from the
                // old one.
                if (OldIndex != this.FPageIndex)
                {
                    if (!object.ReferenceEquals(this.Module, null))
                    {
                        // Child modules are not reloaded while the last fill failed, so they do
                        // not load against the error table.
                        if (!FillDataSetError)
                            this.Module.LoadModules();
                    }

                    if (!object.ReferenceEquals(this.FOnPageIndexChanged, null))
                        this.FOnPageIndexChanged(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Never below 1: with no table or no rows there is still one page, so page 0 is always a
        /// valid index.
        /// </summary>
        public Int32 PageCount
        {
            get
            {
                if (this.LocalDataSet.Tables.Count == 0)
                    return 1;
                if (this.LocalDataSet.Tables[0].Rows.Count == 0)
                    return 1;
                // Derived from the local row count and PageSize through MathUtils.Ceil.
                return MathUtils.Ceil((double)this.LocalDataSet.Tables[0].Rows.Count, (double)this.PageSize);
            }
        }
        /// <summary>
        /// Created on first access and named after the frame, so it is never null.
        /// </summary>
        public DataSet LocalDataSet
        {
            get
            {
                if (object.ReferenceEquals(this.FLocalDataSet, null))
                    this.FLocalDataSet = new DataSet(this.FrameName);
                return this.FLocalDataSet;
            }
        }

        public Boolean FillDataSetError
        {
            get
            {
                return this.FFillDataSetError;
            }
        }
        
        /// <summary>
        /// Created on first access; import and export fill it with column names when it is empty.
        /// </summary>
        public ParamCollection ExpParams
        {
            get
            {
                if (object.ReferenceEquals(this.FExpParams, null))
                    this.FExpParams = new ParamCollection();
                return this.FExpParams;
            }
        }
        /// <summary>
        /// Setting the same connection again does not call DoSetConnection.
        /// </summary>
        public WSConnection Connection
        {
            get
            {
                return this.FConnection;
            }
            set
            {
                if (!object.ReferenceEquals(this.FConnection, value))
                {
                    this.FConnection = value;

                    this.DoSetConnection();
                }
            }
        }

        public Int32 PageSize
        {
            get
            {
              // In page mode each read clamps the stored size to the framework minimum and maximum
              // and keeps the result.
              if (this.FPageMode)
              {
                  if (this.FPageSize < FrameworkGlobal.DataFrameMinPageSize)
                      this.FPageSize = FrameworkGlobal.DataFrameMinPageSize;
                  if (this.FPageSize > FrameworkGlobal.DataFrameMaxPageSize)
                      this.FPageSize = FrameworkGlobal.DataFrameMaxPageSize;
              }
              else
              {
                  // Outside page mode the size equals the local row count, or 0 with no table, so
                  // page 0 holds every row.
                  if (this.LocalDataSet.Tables.Count > 0)
                      this.FPageSize = this.LocalDataSet.Tables[0].Rows.Count;
                  else
                      this.FPageSize = 0;
              }

                return this.FPageSize;
            }
            // Ignored outside page mode; otherwise the value is clamped, and the pages are rebuilt
            // only when the clamped size differs from the stored one.
            set
            {
                if (this.FPageMode == true)
                {
                    int SaveSize = value;
                    if (SaveSize < FrameworkGlobal.DataFrameMinPageSize)
                        SaveSize = FrameworkGlobal.DataFrameMinPageSize;
                    if (SaveSize > FrameworkGlobal.DataFrameMaxPageSize)
                        SaveSize = FrameworkGlobal.DataFrameMaxPageSize;

                    if (SaveSize != this.FPageSize)
                    {
                        this.FPageSize = SaveSize;

                        // Re-splitting needs a filled local table, and it ends by returning to
                        // page 0.
                        this.FillToPageTables();
                    }
                }
            }
        }
        public Boolean PageMode
        {
            get
            {
                return this.FPageMode;
            }
            // Only stores the flag; the pages are split the new way at the next FillToPageTables.
            set
            {
                this.FPageMode = value;
            }
        }

        public GetValueEventHandler GetValueEvent
        {
            get
            {
                return this.FGetValueEvent;
            }
            set
            {
                this.FGetValueEvent = value;
            }
        }
        #endregion public property
        #region public event
        /// <summary>
        /// Raised by GotoPage while the last fill failed; the event arguments are null.
        /// </summary>
        private EventHandler FOnFillDataSetError;
        public event EventHandler OnFillDataSetError
        {
            // Subscriptions use a compare-and-swap loop: the combined delegate is stored only if
            // the field still holds the value read, otherwise it retries with the newer value. The
            // other events below use the same pattern.
            add
            {
                EventHandler eventHandler = this.FOnFillDataSetError;
                EventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    EventHandler NewEvent = (EventHandler)Delegate.Combine(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnFillDataSetError,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
            remove
            {
                EventHandler eventHandler = this.FOnFillDataSetError;
                EventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    EventHandler NewEvent = (EventHandler)Delegate.Remove(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnFillDataSetError,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
        }

        /// <summary>
        /// Raised by both LocalInsert overloads with null arguments, after the rows are accepted.
        /// </summary>
        private EventHandler FOnInsertRecord;
        public event EventHandler OnInsertRecord
        {
            add
            {
                EventHandler eventHandler = this.FOnInsertRecord;
                EventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    EventHandler NewEvent = (EventHandler)Delegate.Combine(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnInsertRecord,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
            remove
            {
                EventHandler eventHandler = this.FOnInsertRecord;
                EventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    EventHandler NewEvent = (EventHandler)Delegate.Remove(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnInsertRecord,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
        }

        /// <summary>
        /// Raised by LocalUpdate with null arguments after both rows are updated.
        /// </summary>
        private EventHandler FOnUpdateRecord;
        public event EventHandler OnUpdateRecord
        {
            add
            {
                EventHandler eventHandler = this.FOnUpdateRecord;
                EventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    EventHandler NewEvent = (EventHandler)Delegate.Combine(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnUpdateRecord,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
            remove
            {
                EventHandler eventHandler = this.FOnUpdateRecord;
                EventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    EventHandler NewEvent = (EventHandler)Delegate.Remove(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnUpdateRecord,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
        }

        /// <summary>
        /// Raised by LocalDelete with null arguments after the rows are removed.
        /// </summary>
        private EventHandler FOnDeleteRecord;
        public event EventHandler OnDeleteRecord
        {
            add
            {
                EventHandler eventHandler = this.FOnDeleteRecord;
                EventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    EventHandler NewEvent = (EventHandler)Delegate.Combine(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnDeleteRecord,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
            remove
            {
                EventHandler eventHandler = this.FOnDeleteRecord;
                EventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    EventHandler NewEvent = (EventHandler)Delegate.Remove(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnDeleteRecord,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
        }

        /// <summary>
        /// Queried by DeleteCurrentRow; the handler returns the current page row index.
        /// </summary>
        private GetIntegerValueEventHandler  FOnGetCurrentRowIndex;
        public event GetIntegerValueEventHandler OnGetCurrentRowIndex
        {
            add
            {
                GetIntegerValueEventHandler eventHandler = this.FOnGetCurrentRowIndex;
                GetIntegerValueEventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    GetIntegerValueEventHandler  NewEvent = (GetIntegerValueEventHandler )Delegate.Combine(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnGetCurrentRowIndex,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
            remove
            {
                GetIntegerValueEventHandler eventHandler = this.FOnGetCurrentRowIndex;
                GetIntegerValueEventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    GetIntegerValueEventHandler NewEvent = (GetIntegerValueEventHandler)Delegate.Remove(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnGetCurrentRowIndex,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
        }

        /// <summary>
        /// Queried by DeleteSelectedRows; the handler should return an Int32 array of page row
        /// indexes.
        /// </summary>
        private GetValueEventHandler FOnGetSelectedList;
        public event GetValueEventHandler OnGetSelectedList
        {
            add
            {
                GetValueEventHandler eventHandler = this.FOnGetSelectedList;
                GetValueEventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    GetValueEventHandler NewEvent = (GetValueEventHandler)Delegate.Combine(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnGetSelectedList,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
            remove
            {
                GetValueEventHandler eventHandler = this.FOnGetSelectedList;
                GetValueEventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    GetValueEventHandler NewEvent = (GetValueEventHandler)Delegate.Remove(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnGetSelectedList,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
        }

        /// <summary>
        /// Raised by the PageIndex setter only when the clamped index changes.
        /// </summary>
        private EventHandler FOnPageIndexChanged;
        public event EventHandler OnPageIndexChanged
        {
            add
            {
                EventHandler eventHandler = this.FOnPageIndexChanged;
                EventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    EventHandler NewEvent = (EventHandler)Delegate.Combine(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnPageIndexChanged,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
            remove
            {
                EventHandler eventHandler = this.FOnPageIndexChanged;
                EventHandler OldEvent;
                do
                {
                    OldEvent = eventHandler;
                    EventHandler NewEvent = (EventHandler)Delegate.Remove(OldEvent, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(
                        ref this.FOnPageIndexChanged,
                        NewEvent,
                        OldEvent);
                }
                while (OldEvent != eventHandler);
            }
        }
        #endregion public event
    }
}
