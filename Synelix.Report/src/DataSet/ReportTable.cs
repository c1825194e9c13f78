/*
 * Keeps a filtered, sorted working copy (the mapping) of a source DataTable, which it finds by
 * SourceName in the owning data set's source list, and lets the report read it by row and column.
 * RefreshMapping rebuilds that copy: it starts from a schema-only clone, adds a master-detail
 * condition on the parent table's current row when a relation names this table as child, and joins
 * the table's own Filter to that condition. Setting RowIndex always runs OnAfterScroll, which
 * refreshes every child table of this one before raising AfterScroll, so moving a master row
 * rebuilds the whole chain of detail tables beneath it. UpdateTableName carries a rename into
 * relations, page bands and cells, and the XML methods persist only the four settings, never the
 * rows.
 */
using System;
using System.Data;
using System.Xml;
using Synelix.Enterprise;
using Synelix.Report;

namespace Synelix.Report.DataSet
{
    /// <summary>
    /// 报表数据类包含
    /// </summary>
    public class ReportTable : ReportElement
    {
        #region Public Field

        /// <summary>
        /// 排序名
        /// </summary>
        string FSort;

        /// <summary>
        /// 数据集
        /// </summary>
        System.Data.DataTable FMapping;

        /// <summary>
        /// 移动相对索引位置
        /// </summary>
        int FRowIndex;

        /// <summary>
        /// 所属集合
        /// </summary>
        ReportTableCollection FCollection;
        
        /// <summary>
        /// 标识名
        /// </summary>
        string FTableName;

        /// <summary>
        /// 源名
        /// </summary>
        string FSourceName;

        /// <summary>
        /// 记录集
        /// </summary>
        CellsObject FCells;

        /// <summary>
        /// 选择条件字符串
        /// </summary>
        string FFilter;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="collection"></param>
        public ReportTable(ReportTableCollection collection)
        {
            // TableName, SourceName, Sort and Filter stay null here until they are set or loaded
            // from XML; no mapping exists until Mapping or RefreshMapping is used.
            FCollection = collection;
            FCells = new CellsObject(this);
        }
        /// <summary>
        /// Stores all settings; the mapping is still built only on first use.
        /// </summary>
        public ReportTable(ReportTableCollection collection, string tableName, string sort, string filter, string sourcename)
        {
            FCollection = collection;
            FTableName = tableName;
            FSourceName = sourcename;
            FSort = sort;
            FFilter = filter;
            FCells = new CellsObject(this);
        }
        /// <summary>
        /// Sort and Filter are left null with this constructor.
        /// </summary>
        public ReportTable(ReportTableCollection collection, string tableName, string sourcename)
        {
            FCollection = collection;
            FTableName = tableName;
            FSourceName = sourcename;
            FCells = new CellsObject(this);
        }
        /// <summary>
        /// Finds relations whose parent name equals this table's name after ToUpper on both sides,
        /// so "Orders" and "ORDERS" match, and rebuilds each child's mapping. The child's
        /// RefreshMapping ends by setting its own RowIndex, which runs its OnAfterScroll, so a
        /// chain such as orders, lines, details is refreshed level by level.
        /// </summary>
        public virtual void DoAfterScroll()
        {
            for (int i = 0; i < Collection.ReportDataSet.Relations.Count; i++)
            {
                if (Collection.ReportDataSet.Relations[i].ParentTableName.ToUpper() == TableName.ToUpper())
                {
                    if (!object.ReferenceEquals(Collection.ReportDataSet.Relations[i].ChildTable,null))
                    {
                        Collection.ReportDataSet.Relations[i].ChildTable.RefreshMapping();
                    }
                }
            }
        }
        #region Public Property
        /// <summary>
        /// Owning collection; most lookups here (Source, relations, the report) go through it, so a
        /// table outside a collection cannot resolve its source.
        /// </summary>
        internal ReportTableCollection Collection
        {
            get
            {
                return FCollection;
            }
            set
            {
                FCollection = value;
            }
        }
        public string Sort
        {
            get { return FSort; }
            set
            {
                FSort = value;
            }
        }

        /// <summary>
        /// 标识名
        /// </summary>
        public string TableName
        {
            get { return FTableName; }
            set
            {
                FTableName = value;
            }
        }

        /// <summary>
        /// 源名
        /// </summary>
        public string SourceName
        {
            get { return FSourceName; }
            set
            {
                FSourceName = value;
            }
        }

        /// <summary>
        /// 指向所属报表数据集
        /// </summary>
        public ReportDataSet ReportDataSet
        {
            // Returns null when the table is not in a collection, rather than throwing.
            get
            {
                if (object.ReferenceEquals(Collection, null))
                {
                    return null;
                }
                else
                {
                    return Collection.ReportDataSet;
                }
            }
        }

        /// <summary>
        /// 映像数据集
        /// </summary>
        public DataTable Mapping
        {
            // Creates the mapping lazily as DataTable.Clone of the source, which copies columns
            // and constraints but no rows; rows only arrive through RefreshMapping. If no source
            // is found it stays null and null is returned.
            get
            {
                if (object.ReferenceEquals(FMapping, null))
                {
                    if (!object.ReferenceEquals(Source, null))
                    {
                        FMapping = Source.Table.Clone();
                    }
                }
                return FMapping;
            }
        }

        /// <summary>
        /// 源对像
        /// </summary>
        public DataTableItem Source
        {
            // Looks the source up by name on every call instead of caching it, so a change to
            // SourceName or to the source list takes effect at once; returns null when not in a
            // collection or when the name is not found (IndexOfTableName gives an index outside
            // the list).
            get
            {
                if (!object.ReferenceEquals(FCollection, null))
                {
                    int sindex =  FCollection.ReportDataSet.SourceList.IndexOfTableName(FSourceName);
                    if (sindex >= 0 && sindex < FCollection.ReportDataSet.SourceList.Count)
                        return FCollection.ReportDataSet.SourceList[sindex];
                }
                return null;
            }
        }

        /// <summary>
        /// 移动相索引位置
        /// </summary>
        public int RowIndex
        {
            // Clamps the stored index on every read: -1 when there is no mapping or it has no
            // rows, otherwise into 0 to Count-1, writing the clamped value back. For example a
            // stored 7 with 5 rows returns 4. It checks FMapping directly, so reading it never
            // creates the mapping.
            get
            {
                if (object.ReferenceEquals(FMapping, null))
                {
                    FRowIndex = -1;
                }
                else
                {
                    if (Mapping.Rows.Count == 0)
                    {
                        FRowIndex = -1;
                    }
                    else
                    {
                        if (FRowIndex < 0)
                        {
                            FRowIndex = 0;
                        }
                        else if (FRowIndex > Mapping.Rows.Count - 1)
                        {
                            FRowIndex = Mapping.Rows.Count - 1;
                        }
                    }
                }
                return FRowIndex;
            }
            // Clamps the same way as the getter, then calls OnAfterScroll on every assignment,
            // even when the value is unchanged or there is no mapping, so each set refreshes child
            // tables and raises AfterScroll.
            set
            {
                if (object.ReferenceEquals(FMapping, null))
                {
                    FRowIndex = -1;
                }
                else
                {
                    FRowIndex = value;
                    if (FMapping.Rows.Count == 0)
                    {
                        FRowIndex = -1;
                    }
                    else if (FRowIndex < 0)
                    {
                        FRowIndex = 0;
                    }
                    else if (FRowIndex > Mapping.Rows.Count - 1)
                    {
                        FRowIndex = Mapping.Rows.Count - 1;
                    }
                }
                OnAfterScroll();
            }
        }

        /// <summary>
        /// 选择条件公式
        /// </summary>
        public string Filter
        {
            get { return FFilter; }
            set
            {
                FFilter = value;
            }
        }
        /// <summary>
        /// Children are refreshed before AfterScroll handlers run, so a handler already sees detail
        /// tables that match the new current row.
        /// </summary>
        public virtual void OnAfterScroll()
        {
            DoAfterScroll();
            if (this.AfterScroll != null)
            {
                this.AfterScroll(this, new EventArgs());
            }
        }
        #endregion

        #region Public Method
        /// <summary>
        /// 刷新映像
        /// </summary>
        public void RefreshMapping()
        {
            // Without a source the existing mapping object is kept but emptied of columns and
            // rows, and RowIndex is not touched, so no scroll event follows.
            if (object.ReferenceEquals(Source, null))
            {
                if (!object.ReferenceEquals(FMapping, null))
                {
                    FMapping.Columns.Clear();
                    FMapping.Rows.Clear();
                }
                return;
            }
            // A fresh clone replaces FMapping on each refresh, so DataRowCollection or
            // DataColumnCollection references taken earlier from Rows or Columns keep pointing at
            // the old table.
            FMapping = Source.Table.Clone();

            // The relation, if any, in which this table is the child, found by this table's name.
            ReportRelation r = FCollection.ReportDataSet.Relations.ItemOfChildTableName(FTableName);
            string strRowFilter = "";
            if (!object.ReferenceEquals(r,null) && !object.ReferenceEquals(r.ParentColumn,null) && !object.ReferenceEquals(r.ChildColumnName,null))
            {
                // The child filter compares against the parent's current row value as a string
                // literal with its quotes doubled, for example "ORDERID = '17'", which the select
                // converts to the child column's type; with no current parent row it becomes
                // "= null", which matches no rows.
                if (r.ParentTable.RowIndex >= 0 && r.ParentTable.RowIndex < r.ParentTable.Mapping.Rows.Count)
                    strRowFilter = string.Format("{0} = '{1}'", r.ChildColumnName, r.ParentTable.Mapping.Rows[r.ParentTable.RowIndex][r.ParentColumnName].ToString().Replace("'", "''"));
                else
                    strRowFilter = string.Format("{0} = null", r.ChildColumnName);
            }

            // The relation condition and the table's own filter are joined with " and ", for
            // example "ORDERID = '17' and QTY > 0"; if only one exists it is used alone, and an
            // empty string selects all source rows.
            if (FFilter.Trim().Length > 0)
            {
                if (strRowFilter.Trim().Length > 0)
                {
                    strRowFilter = strRowFilter + " and " + FFilter;
                }
                else
                {
                    strRowFilter = FFilter;
                }
            }
            Mapping.Rows.Clear();
            //过滤操作
            System.Data.DataRow[] rows = null;
            // With no sort the rows come back in source order. With a sort, any exception from the
            // sorted Select, such as one from a sort expression naming an unknown column, falls
            // back to an unsorted Select with the same filter; an invalid filter expression throws
            // again from that fallback.
            if (Sort == null || Sort.Length == 0)
            {
                rows = Source.Table.Select(strRowFilter);
            }
            else
            {
                try
                {
                    rows = Source.Table.Select(strRowFilter,Sort);
                }
                catch
                {
                    rows = Source.Table.Select(strRowFilter);
                }
            }
            if (!object.ReferenceEquals(rows, null))
            {
                for (int i = 0; i < rows.Length; i++)
                {
                    // Values are copied by position into a new row because a DataRow can belong to
                    // only one table; the positions line up because the mapping was cloned from
                    // this same source table just above.
                    object[] os = new object[Source.Table.Columns.Count];
                    for (int j = 0; j < os.Length; j++)
                    {
                        os[j] = rows[i][j];
                    }
                    Mapping.Rows.Add(os);
                }
            }
            // Selecting the first row, or -1 when nothing matched, goes through the RowIndex
            // setter, which raises OnAfterScroll and cascades the refresh to this table's
            // children.
            if (Mapping.Rows.Count > 0)
            {
                this.RowIndex = 0;
            }
            else
            {
                this.RowIndex = -1;
            }
        }
        /// <summary>
        /// 清除映像
        /// </summary>
        public void ClearMapping()
        {
            // After this, Rows and Columns return null and the counts return 0 until Mapping or
            // RefreshMapping runs again; the Find methods refresh by themselves when Rows is null.
            if (!object.ReferenceEquals(FMapping, null))
            {
                FMapping.Clear();
                FMapping.Dispose();
                FMapping = null;
            }
        }

        /// <summary>
        /// Builds the mapping first if there is none, then returns the ColumnName value from the
        /// first row in which every column in Columns, trimmed and turned to text, equals the
        /// trimmed text of the Values entry at the same index; null when no row matches. The
        /// comparison is case-sensitive text, so the integer 5 matches " 5" but not "05", and an
        /// empty Columns array matches the first row.
        /// </summary>
        public object Find(string ColumnName, string[] Columns,object[] Values)
        {
            if (object.ReferenceEquals(this.Rows,null))
            {
                this.RefreshMapping();
            }
            
            for (int i = 0; i < this.Rows.Count; i++)
            {
                bool found = true;
                for (int j = 0; j < Columns.Length; j++)
                {
                    if (this.Rows[i][Columns[j]].ToString().Trim() != Values[j].ToString().Trim())
                    {
                        found = false; break;
                    }
                }
                if (found)
                {
                    return this.Rows[i][ColumnName];
                }
            }
            return null;
        }

        /// <summary>
        /// Same textual, trimmed, case-sensitive match on one column; returns the first matching
        /// row's FindColumnName value or null.
        /// </summary>
        public object Find(string FindColumnName, string ConditionColumnName, object ConditionValue)
        {
            if (object.ReferenceEquals(this.Rows, null))
            {
                this.RefreshMapping();
            }

            for (int i = 0; i < this.Rows.Count; i++)
            {
                if (this.Rows[i][ConditionColumnName].ToString().Trim() == ConditionValue.ToString().Trim())
                {
                    return this.Rows[i][FindColumnName];
                }
            }
            return null;
        }

        /// <summary>
        /// Both conditions must hold in the same row; the first such row supplies the returned
        /// value.
        /// </summary>
        public object Find(string FindColumnName, string ConditionColumnName1, object ConditionValue1, string ConditionColumnName2, object ConditionValue2)
        {
            if (object.ReferenceEquals(this.Rows, null))
            {
                this.RefreshMapping();
            }

            for (int i = 0; i < this.Rows.Count; i++)
            {
                if (this.Rows[i][ConditionColumnName1].ToString().Trim() == ConditionValue1.ToString().Trim()
                    && this.Rows[i][ConditionColumnName2].ToString().Trim() == ConditionValue2.ToString().Trim())
                {
                    return this.Rows[i][FindColumnName];
                }
            }
            return null;
        }
        /// <summary>
        /// 数据标识改变时，应把使用本数据标识的公式及区域一起改变
        /// </summary>
        /// <param name="OldTableName">原数据标识名称</param>
        public void UpdateTableName(string OldTableName)
        {
            // TableName must already hold the new name; this call rewrites references to
            // OldTableName. It returns at once for a blank old name or an unchanged name. All
            // comparisons here are exact and case-sensitive, unlike the case-insensitive match in
            // DoAfterScroll.
            if (OldTableName.Trim().Length == 0 || this.TableName == OldTableName)
            {
                return;
            }

            // Reaching the report through ReportDataSet requires the table to belong to a
            // collection.
            GridReport report = this.ReportDataSet.Report;
            
            //关系的更新
            for (int i=0;i<this.ReportDataSet.Relations.Count;i++)
            {
                if (this.ReportDataSet.Relations[i].ParentTableName == OldTableName)
                {
                    this.ReportDataSet.Relations[i].ParentTableName = this.TableName;
                }
                if (this.ReportDataSet.Relations[i].ChildTableName == OldTableName)
                {
                    this.ReportDataSet.Relations[i].ChildTableName = this.TableName;
                }
            }

            // On every page the three data bands and every cell are checked against the old name.
            for (int i = 0; i < report.Pages.Count; i++)
            {
                //单页主区域数据源改变
                if (report.Pages[i].MasterDataBand.DataSource == OldTableName)
                {
                    report.Pages[i].MasterDataBand.DataSource = this.TableName;
                }

                //单页子区域数据源改变
                if (report.Pages[i].ChildDataBand.DataSource == OldTableName)
                {
                    report.Pages[i].ChildDataBand.DataSource = this.TableName;
                }

                //单页详细区域数据源改变
                if (report.Pages[i].DetailDataBand.DataSource == OldTableName)
                {
                    report.Pages[i].DetailDataBand.DataSource = this.TableName;
                }

                for (int j = 0; j < report.Pages[i].Cells.Count; j++)
                {
                    // DataSource cells are renamed only on an exact match; Expression cells get a
                    // whole-word replacement inside their text.
                    if (report.Pages[i].Cells[j].CellType == ReportCellType.DataType.DataSource)
                    {
                        if (report.Pages[i].Cells[j].DataSource == OldTableName)
                            report.Pages[i].Cells[j].DataSource = this.TableName;
                    }
                    else if (report.Pages[i].Cells[j].CellType == ReportCellType.DataType.Expression)
                    {
                        // Worked example renaming T1 to T2 in "T1.A+ABT1.B": the match at 0 has
                        // the default "." before and "." after, so NEWTEXT becomes "T2" and the
                        // rest ".A+ABT1.B"; the next match has "B" before it, so "ABT1" is copied
                        // unchanged; the result is "T2.A+ABT1.B".
                        int POS = 0;
                        string NEWTEXT = "";
                        string OLDTEXT = report.Pages[i].Cells[j].Text;

                        do
                        {
                            // Each occurrence is replaced only when the characters on both sides
                            // are not letters, digits or underscores, so renaming T1 leaves ABT1 and T1_X
                            // untouched; digits do not count as boundaries, and letter case must
                            // match exactly.
                            POS = OLDTEXT.IndexOf(OldTableName);
                            if (POS >= 0)
                            {
                                // The default "." stands for the text edge, so a match at the very
                                // start or end of the text can still qualify as a whole word.
                                string bfc = ".";
                                string afc = ".";
                                if (POS > 0) 
                                { 
                                    bfc = OLDTEXT.Substring(POS - 1, 1); 
                                }
                                if (POS + OldTableName.Length < OLDTEXT.Length) 
                                { 
                                    afc = OLDTEXT.Substring(POS + OldTableName.Length, 1); 
                                }
                                if (("ABCDEFGHIJKLMNOPQRSTUVWXYZ_0123456789".IndexOf(bfc.ToUpper()) == -1) && ("ABCDEFGHIJKLMNOPQRSTUVWXYZ_0123456789".IndexOf(afc.ToUpper()) == -1))
                                {
                                    // Each pass removes the match and everything before it from
                                    // OLDTEXT, so the loop always ends, and a new name containing
                                    // the old one is never scanned again.
                                    NEWTEXT = NEWTEXT + OLDTEXT.Substring(0, POS) + this.TableName;
                                    OLDTEXT = OLDTEXT.Substring(POS + OldTableName.Length);
                                }
                                else
                                {
                                    NEWTEXT += OLDTEXT.Substring(0, POS + OldTableName.Length);
                                    OLDTEXT = OLDTEXT.Substring(POS + OldTableName.Length);
                                }
                            }
                        } while (POS >= 0);
                        // The rebuilt prefix plus the tail after the last match becomes the cell's
                        // text.
                        report.Pages[i].Cells[j].Text = NEWTEXT + OLDTEXT;
                    }
                }
            }
        }
        #endregion

        #region Public Property
        /// <summary>
        /// Uses the clamping RowIndex getter, so the index is valid whenever rows exist; returns
        /// null with no mapping or no rows, and never creates the mapping.
        /// </summary>
        public System.Data.DataRow CurrentRow
        {
            get
            {
                if (!object.ReferenceEquals(FMapping, null) && FMapping.Rows.Count > 0)
                {
                    return FMapping.Rows[this.RowIndex];
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Read-only string view over this table's mapping by row and column.
        /// </summary>
        public CellsObject Cells { get { return FCells; } }

        /// <summary>
        /// 集合索引
        /// </summary>
        public int Index
        {
            // Position in the owning collection; LoadFromXmlNode uses it to build a default table
            // name.
            get  { return Collection.IndexOf(this); }
        }

        /// <summary>
        /// 映像数据集的行对像集合
        /// </summary>
        public DataRowCollection Rows
        {
            // Rows, Columns, RowCount and ColumnCount read FMapping directly, so they report null
            // or 0 until Mapping or RefreshMapping has created it.
            get
            {
                if (!object.ReferenceEquals(FMapping, null))
                {
                    return FMapping.Rows;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// 映像数据集的列对像集合
        /// </summary>
        public DataColumnCollection Columns
        {
            get
            {
                if (!object.ReferenceEquals(FMapping, null))
                {
                    return FMapping.Columns;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// 映像数据集的行总数
        /// </summary>
        public int RowCount
        {
            get
            {
                if (!object.ReferenceEquals(FMapping, null))
                {
                    return FMapping.Rows.Count;
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// 映像数据集的列总数
        /// </summary>
        public int ColumnCount
        {
            get
            {
                if (!object.ReferenceEquals(FMapping, null))
                {
                    return FMapping.Columns.Count;
                }
                else
                    return 0;
            }
        }
        #endregion

        #region Public Event

        /// <summary>
        /// 滚动操作激发的时间事件
        /// </summary>
        public event EventHandler AfterScroll;
        #endregion

        #region Public Method
        /// <summary>
        /// Also the prefix of the default TableName, such as "Table2", built in LoadFromXmlNode.
        /// </summary>
        public override string Name
        {
            get { return "Table"; }
        }
        public override string Display
        {
            get { return "数据表"; }
        }
        /// <summary>
        /// Only the four settings are written; the rows and RowIndex are rebuilt from the source
        /// after loading.
        /// </summary>
        public override void SaveToXmlNode(System.Xml.XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            Node.SetAttribute("Sort", FSort);
            Node.SetAttribute("TableName", FTableName);
            Node.SetAttribute("SourceName", FSourceName);
            Node.SetAttribute("Filter", FFilter);
        }
        /// <summary>
        /// Missing attributes get defaults: TableName becomes "Table" plus this table's Index, Sort
        /// and Filter become empty strings, and SourceName falls back to a numeric SourceIndex
        /// attribute or else to TableName.
        /// </summary>
        public override void LoadFromXmlNode(System.Xml.XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            if (Node.HasAttribute("TableName"))
            {
                FTableName = Node.GetAttribute("TableName");
            }
            else
            {
                // Index needs Collection to be set before loading; the third table in the
                // collection, for example, gets "Table2".
                FTableName = Name + this.Index.ToString();
            }

            if (Node.HasAttribute("Sort"))
            {
                FSort = Node.GetAttribute("Sort");
            }
            else
            {
                FSort = "";
            }

            if (Node.HasAttribute("Filter"))
            {
                FFilter = Node.GetAttribute("Filter");
            }
            else
            {
                FFilter = "";
            }

            if (Node.HasAttribute("SourceName"))
            {
                FSourceName = Node.GetAttribute("SourceName");
            }
            else
            {
                FSourceName = FTableName;

                // A SourceIndex that is out of range, or that cannot be read (the -1 default),
                // leaves SourceName equal to TableName. A valid index is turned into the source's
                // name now, so reordering the source list later does not change which source this
                // table uses.
                int sourceIndex = 0;
                if (Node.HasAttribute("SourceIndex"))
                {
                    sourceIndex = XmlUtils.GetAttributeAsInt32(Node, "SourceIndex", -1);
                    if (sourceIndex >= 0 && sourceIndex < Collection.ReportDataSet.SourceList.Count)
                    {
                        FSourceName = this.Collection.ReportDataSet.SourceList[sourceIndex].TableName;
                    }
                }
            }
        }

        /// <summary>
        /// Copies the settings and the raw row index but not the mapping or the owning collection;
        /// the copied index is clamped against this table's own mapping on first read.
        /// </summary>
        public override void Assign(ReportElement Source, bool Recursion = false)
        {
            base.Assign(Source, Recursion);
            if (Source is ReportTable)
            {
                FSort = (Source as ReportTable).FSort;
                FRowIndex = (Source as ReportTable).FRowIndex;
                FTableName = (Source as ReportTable).FTableName;
                FSourceName = (Source as ReportTable).FSourceName;
                FFilter = (Source as ReportTable).FFilter;
            }
        }
        /// <summary>
        /// Releases the mapping the same way ClearMapping does before the base disposal.
        /// </summary>
        public override void Dispose()
        {
            if (!object.ReferenceEquals(FMapping, null))
            {
                FMapping.Clear();
                FMapping.Dispose();
                FMapping = null;
            }
            base.Dispose();
        }
        #endregion

        /// <summary>
        /// 记录集
        /// </summary>
        public class CellsObject
        {
            /// <summary>
            /// Reads the owner's FMapping directly, so it never creates or refreshes the mapping.
            /// </summary>
            ReportTable FOwner;
            public CellsObject(ReportTable owner)
            {
                FOwner = owner;
            }
            /// <summary>
            /// Returns "" when there is no mapping or the row is out of range, and "∞" when the row
            /// is valid but the column is not. With 3 rows and 2 columns, [1,5] gives "∞" and [5,0]
            /// gives "". A DBNull value comes back as "" through ToString.
            /// </summary>
            public string this[int RowIndex, int ColumnIndex]
            {
                get
                {
                    if (!object.ReferenceEquals(FOwner,null) && !object.ReferenceEquals(FOwner.FMapping,null) && FOwner.FMapping.Rows.Count > 0 && RowIndex >= 0 && RowIndex < FOwner.FMapping.Rows.Count)
                    {
                        if (FOwner.FMapping.Columns.Count > 0 && ColumnIndex >= 0 && ColumnIndex < FOwner.FMapping.Columns.Count)
                        {
                            return FOwner.FMapping.Rows[RowIndex][ColumnIndex].ToString();
                        }
                        else
                        {
                            return "∞";
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
            }

            /// <summary>
            /// An unknown name makes Columns.IndexOf return -1, which leads to "∞" for a valid row.
            /// </summary>
            public string this[int RowIndex, string ColumnName]
            {
                get
                {
                    if (!object.ReferenceEquals(FOwner, null) && !object.ReferenceEquals(FOwner.FMapping, null) && FOwner.FMapping.Rows.Count > 0 && RowIndex >= 0 && RowIndex < FOwner.FMapping.Rows.Count)
                    {
                        int ColumnIndex = FOwner.FMapping.Columns.IndexOf(ColumnName);
                        if (FOwner.FMapping.Columns.Count > 0 && ColumnIndex >= 0 && ColumnIndex < FOwner.FMapping.Columns.Count)
                        {
                            return FOwner.FMapping.Rows[RowIndex][ColumnIndex].ToString();
                        }
                        else
                        {
                            return "∞";
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
            }

            /// <summary>
            /// 0 when there is no owner or no mapping yet.
            /// </summary>
            public int RowCount
            {
                get
                {
                    if (!object.ReferenceEquals(FOwner, null) && !object.ReferenceEquals(FOwner.FMapping, null))
                    {
                        return FOwner.FMapping.Rows.Count;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }

            public int ColumnCount
            {
                get
                {
                    if (!object.ReferenceEquals(FOwner, null) && !object.ReferenceEquals(FOwner.FMapping, null))
                    {
                        return FOwner.FMapping.Columns.Count;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }
    }
}
