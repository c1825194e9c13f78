/*
 * Provides a docked editor panel for the report's selected cell: it edits the cell's text in a
 * code editor and its type, data binding, decimal places, zero and same-value display modes,
 * read-only flag and group. The constructor fills the drop-down lists while locked and then copies
 * the selected cell into the controls with ShowDatas, which runs again on every report selection
 * change. DoApplySet reads the controls back and hands everything to one
 * ReportCommand.SetCellContent call. The editor's GetCodesEvent wraps its text in generated C# so
 * it can be parsed, and OnLoad starts a background parser thread. Data source and column names are
 * the list item text up to the first '|'.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using Synelix.Enterprise;
using Synelix.Report;
using Synelix.CSharp;

namespace Synelix.Report.Design
{
    /// <summary>
    /// The cell being edited is never stored here; it is always read from Report.Page.SelectedCell
    /// when showing and applying.
    /// </summary>
    public class TextDesignForm : CodeEditorForm
    {
        /// <summary>
        /// Owns the editor's context menu, which is created with this container and released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_Refresh;
        private System.Windows.Forms.Panel panel_Bottom;
        private System.Windows.Forms.TextBox textBox_Group;
        private System.Windows.Forms.Label label_Group;
        private System.Windows.Forms.CheckBox checkBox_ReadOnly;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBox_SameValue;
        private System.Windows.Forms.RadioButton radio_Same_Both;
        private System.Windows.Forms.RadioButton radio_Same_After;
        private System.Windows.Forms.RadioButton radio_Same_Prefix;
        private System.Windows.Forms.RadioButton radio_Same_Value;
        private System.Windows.Forms.RadioButton radio_Same_None;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_ZeroValue;
        private System.Windows.Forms.RadioButton radio_Zero_Both;
        private System.Windows.Forms.RadioButton radio_Zero_After;
        private System.Windows.Forms.RadioButton radio_Zero_Prefix;
        private System.Windows.Forms.RadioButton radio_Zero_Value;
        private System.Windows.Forms.RadioButton radio_Zero_None;
        private System.Windows.Forms.CheckBox checkBox_SecondCalc;
        private System.Windows.Forms.TextBox textBox_Dec;
        private System.Windows.Forms.Label label_Dec;
        private System.Windows.Forms.ComboBox comboBox_DataColumn;
        private System.Windows.Forms.Label label_DataColumn;
        private System.Windows.Forms.ComboBox comboBox_DataSource;
        private System.Windows.Forms.Label label_DataSource;
        private System.Windows.Forms.ComboBox comboBox_DataType;
        private System.Windows.Forms.Label label_DataType;
        private System.Windows.Forms.ComboBox comboBox_CellType;
        private System.Windows.Forms.Label label_CellType;
        /// <summary>
        /// Holds the cell text; GetCodesEventHandler updates its PrefixLength and PrefixLine on
        /// every call.
        /// </summary>
        private Synelix.CodeEditor.CodeEditorControl textEditorControl_Editor;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Editor;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Cut;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Paste;
        #region 编辑窗口相关

        #region 获取参与编译的C#代码
        /// <summary>
        /// Builds the full source for the editor: the report's generated code, then the editor
        /// text, then a line break and two closing braces (the first indented four spaces).
        /// </summary>
        private string GetCodesEventHandler(object sender, EventArgs e)
        {
            string codes;
            string[] lines;

            codes = Report.Compiler.CreateReportCellGetValueCSharpCode(Report);
            // Tells the editor how many characters of the returned source come before its own
            // text.
            textEditorControl_Editor.PrefixLength = codes.Length;
            // PrefixLine counts the line breaks in the prefix, for example "a\nb\n" splits into
            // three parts and gives 2, the zero-based line on which the editor text starts.
            lines = codes.Split('\n');
            if (lines == null)
                textEditorControl_Editor.PrefixLine = 0;
            else
                textEditorControl_Editor.PrefixLine = lines.Length - 1;
            codes += textEditorControl_Editor.Text;
            // The line break puts the closing braces on their own lines even when the editor text
            // does not end with one.
            codes += "\r\n";
            codes += string.Empty.PadLeft(4, ' ') + "}\r\n";
            codes += "}\r\n";

            return codes;
        }
        #endregion 获取参与编译的C#代码

        #endregion 编辑窗口相关

        /// <summary>
        /// Builds the controls only: no GetCodesEvent is hooked and nothing is loaded or shown.
        /// </summary>
        public TextDesignForm()
        {
            InitializeComponent();

            FirstControl = textEditorControl_Editor;
        }
        /// <summary>
        /// InitializeComponent must run before GetCodesEvent is assigned, because it sets that
        /// event to null. DoCreated must fill the lists before ShowDatas sets their SelectedIndex
        /// values, or those assignments would fall outside the item ranges.
        /// </summary>
        public TextDesignForm(Form DockForm, TabControl DockControl, GridReport report, ReportDesignSpace designspace,
            ReportCommand command)
            : base(DockForm, DockControl, report, designspace, command)
        {
            InitializeComponent();

            FirstControl = textEditorControl_Editor;

            //为单元格ReportCellType.FIELD或ReportCellType.VARIABLE与ReportCellType.IMAGE创建需要的C#代码环境
            textEditorControl_Editor.GetCodesEvent = new Synelix.CodeEditor.GetCodesEventHandler(GetCodesEventHandler);

            DoCreated();
            ShowDatas();
        }

        /// <summary>
        /// Loads the three lists while locked so that comboBox_DataSource_SelectedIndexChanged
        /// skips loading columns. Unlock sits in finally so that a failing loader cannot leave the
        /// form locked.
        /// </summary>
        private void DoCreated()
        {
            Lock();
            try
            {
                //装载单元格类型列表
                LoadReportCellTypeList();

                //装载数据类型列表
                LoadReportDataTypeList();

                //装载数据源列表
                LoadDataSourceList();
            }
            finally
            {
                Unlock();
            }
        }

        private void LoadReportCellTypeList()
        {
            comboBox_CellType.Items.Clear();
            // Item order must match ReportCellType.DataType values, because ShowDatas and
            // DoApplySet cast between SelectedIndex and that enum.
            comboBox_CellType.Items.AddRange(ReportCellType.GetLocalNameList());
        }

        private void LoadReportDataTypeList()
        {
            comboBox_DataType.Items.Clear();
            // Item order must match ReportDataType.DataType values for the same casts.
            comboBox_DataType.Items.AddRange(ReportDataType.GetLocalNameList());
        }
        private void LoadDataSourceList()
        {
            comboBox_DataSource.Items.Clear();
            // Item i must name Tables[i], because LoadDataColumnList reads the table by the
            // selected index.
            if (Report.DataSet.Tables.Count > 0)
                comboBox_DataSource.Items.AddRange(Report.DataSet.Tables.GetTableNameList());
        }
        /// <summary>
        /// Leaves the column list empty when no source is selected or the index is past the last
        /// table.
        /// </summary>
        private void LoadDataColumnList()
        {
            comboBox_DataColumn.Items.Clear();
            if (comboBox_DataSource.SelectedIndex >= 0)
            {
                if (comboBox_DataSource.SelectedIndex < Report.DataSet.Tables.Count)
                {
                    DataSet.ReportTable table = Report.DataSet.Tables[comboBox_DataSource.SelectedIndex];
                    if (table != null)
                    {
                        // A source with zero columns is reset first so its names can be listed; if
                        // it still has none, the list stays empty.
                        if (table.Source.DataColumnCount == 0)
                            table.Source.ResetDataColumns();
                        comboBox_DataColumn.Items.AddRange(table.Source.GetColumnNameList());
                    }
                }
            }
        }

        protected override void ReportSelectionChanged(object sender, EventArgs e)
        {
            ShowDatas();
        }
        /// <summary>
        /// Does nothing when there is no page or selected cell, so the controls keep their previous
        /// values.
        /// </summary>
        private void ShowDatas()
        {
            if ((Report.Page != null) && (Report.Page.SelectedCell != null))
            {
                //对象类型
                Editor.Text = Report.Page.SelectedCell.Text;
                Editor.Refresh();

                // Editor.Text is already set at this point. If this assignment changes the index
                // to DataSource, the cell type handler clears the editor again.
                comboBox_CellType.SelectedIndex = (int)Report.Page.SelectedCell.CellType;

                //对象数据类型
                comboBox_DataType.SelectedIndex = (int)Report.Page.SelectedCell.DataType;

                //数据源
                if (Report.Page.SelectedCell.DataSource != null)
                    comboBox_DataSource.SelectedIndex = IndexOfDataSource(Report.Page.SelectedCell.DataSource);
                else
                    comboBox_DataSource.SelectedIndex = -1;

                //数据列
                if (Report.Page.SelectedCell.DataColumn != null)
                    comboBox_DataColumn.SelectedIndex = IndexOfDataColumn(Report.Page.SelectedCell.DataColumn);
                else
                    comboBox_DataColumn.SelectedIndex = -1;

                //保留小数
                textBox_Dec.Text = Report.Page.SelectedCell.Dec.ToString();

                //零值方式
                radio_Zero_None.Checked = Report.Page.SelectedCell.ZeroMode == ValueDisplayMode.DataType.None;
                // Each radio button is set by comparing it with the mode, so the one matching
                // ZeroMode ends up checked.
                radio_Zero_Prefix.Checked = Report.Page.SelectedCell.ZeroMode == ValueDisplayMode.DataType.Prefix;
                radio_Zero_After.Checked = Report.Page.SelectedCell.ZeroMode == ValueDisplayMode.DataType.After;
                radio_Zero_Both.Checked = Report.Page.SelectedCell.ZeroMode == ValueDisplayMode.DataType.Both;
                radio_Zero_Value.Checked = Report.Page.SelectedCell.ZeroMode == ValueDisplayMode.DataType.Value;

                //零值定值
                textBox_ZeroValue.Text = Report.Page.SelectedCell.ZeroValue;

                //同值方式
                radio_Same_None.Checked = Report.Page.SelectedCell.SameMode == ValueDisplayMode.DataType.None;
                radio_Same_Prefix.Checked = Report.Page.SelectedCell.SameMode == ValueDisplayMode.DataType.Prefix;
                radio_Same_After.Checked = Report.Page.SelectedCell.SameMode == ValueDisplayMode.DataType.After;
                radio_Same_Both.Checked = Report.Page.SelectedCell.SameMode == ValueDisplayMode.DataType.Both;
                radio_Same_Value.Checked = Report.Page.SelectedCell.SameMode == ValueDisplayMode.DataType.Value;

                //同值定值
                textBox_SameValue.Text = Report.Page.SelectedCell.SameValue;

                //是否二次运算
                checkBox_SecondCalc.Checked = Report.Page.SelectedCell.SecondCalc;

                //是否是只读单元格
                checkBox_ReadOnly.Checked = Report.Page.SelectedCell.ReadOnly;

                //分组
                textBox_Group.Text = Report.Page.SelectedCell.Group.ToString();
            }
        }
        /// <summary>
        /// Linear search comparing the names after the '|' cut. The first match wins, and -1 means
        /// the name was not found.
        /// </summary>
        private int IndexOfDataSource(string ADataSource)
        {
            for (int i = 0; i < comboBox_DataSource.Items.Count; i++)
                if (ADataSource == GetDataSourceName(i))
                    return i;
            return -1;
        }
        /// <summary>
        /// Same search over the column list; the list must already be loaded for the selected
        /// source.
        /// </summary>
        private int IndexOfDataColumn(string AColumnName)
        {
            for (int i = 0; i < comboBox_DataColumn.Items.Count; i++)
                if (AColumnName == GetDataColumnName(i))
                    return i;
            return -1;
        }

        /// <summary>
        /// Returns the text before the first '|', for example "Orders|Sales" gives "Orders"; text
        /// without '|' is returned whole. Index must lie within Items.
        /// </summary>
        public string GetDataSourceName(int Index)
        {
            string s;

            s = comboBox_DataSource.Items[Index].ToString();
            if (s.IndexOf('|') >= 0)
            {
                string[] splited = s.Split('|');
                return splited[0];
            }
            else
            {
                return s;
            }
        }
        public string GetDataColumnName(int Index)
        {
            string s;

            s = comboBox_DataColumn.Items[Index].ToString();
            if (s.IndexOf('|') >= 0)
            {
                string[] splited = s.Split('|');
                return splited[0];
            }
            else
            {
                return s;
            }
        }
        /// <summary>
        /// Decimal places and group are parsed with 0 passed as the fallback. The mode chains take
        /// the first checked radio button and fall back to Value when none of the first four is
        /// checked.
        /// </summary>
        protected override void DoApplySet()
        {
            if ((Report.Page != null) && (Report.Page.SelectedCell != null))
            {
                int dec = ConvertTool.TryToInt32(textBox_Dec.Text, 0);
                int group = ConvertTool.TryToInt32(textBox_Group.Text, 0);
                ValueDisplayMode.DataType zeromode;
                ValueDisplayMode.DataType samemode;

                if (radio_Zero_None.Checked == true)
                    zeromode = ValueDisplayMode.DataType.None;
                else if (radio_Zero_Prefix.Checked == true)
                    zeromode = ValueDisplayMode.DataType.Prefix;
                else if (radio_Zero_After.Checked == true)
                    zeromode = ValueDisplayMode.DataType.After;
                else if (radio_Zero_Both.Checked == true)
                    zeromode = ValueDisplayMode.DataType.Both;
                else
                    zeromode = ValueDisplayMode.DataType.Value;

                if (radio_Same_None.Checked == true)
                    samemode = ValueDisplayMode.DataType.None;
                else if (radio_Same_Prefix.Checked == true)
                    samemode = ValueDisplayMode.DataType.Prefix;
                else if (radio_Same_After.Checked == true)
                    samemode = ValueDisplayMode.DataType.After;
                else if (radio_Same_Both.Checked == true)
                    samemode = ValueDisplayMode.DataType.Both;
                else
                    samemode = ValueDisplayMode.DataType.Value;

                // The enum casts rely on list order matching the enums. DataSource and DataColumn
                // give "" when nothing is selected.
                ReportCommand.SetCellContent(Editor.Text, (ReportDataType.DataType)comboBox_DataType.SelectedIndex,
                    (ReportCellType.DataType)comboBox_CellType.SelectedIndex, DataSource, DataColumn, dec, checkBox_SecondCalc.Checked,
                    zeromode, textBox_ZeroValue.Text, samemode, textBox_SameValue.Text, checkBox_ReadOnly.Checked, group);
            }
        }

        /// <summary>
        /// Skipped while Locked, so clearing and refilling the lists in DoCreated does not trigger
        /// column loads.
        /// </summary>
        private void comboBox_DataSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            //装载数据源列列表
            if (!Locked)
                LoadDataColumnList();
        }

        /// <summary>
        /// The combo box is a DropDownList, so Text is the selected item's text; the name before
        /// any '|' is returned, or "" when nothing is selected.
        /// </summary>
        public string DataSource
        {
            get
            {
                if (comboBox_DataSource.SelectedIndex >= 0)
                {
                    if (comboBox_DataSource.Text.IndexOf('|') < 0)
                    {
                        return comboBox_DataSource.Text;
                    }
                    else
                    {
                        string[] splited = comboBox_DataSource.Text.Split('|');
                        return splited[0];
                    }
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Same rule as DataSource, applied to the column combo box.
        /// </summary>
        public string DataColumn
        {
            get
            {
                if (comboBox_DataColumn.SelectedIndex >= 0)
                {
                    if (comboBox_DataColumn.Text.IndexOf('|') < 0)
                    {
                        return comboBox_DataColumn.Text;
                    }
                    else
                    {
                        string[] splited = comboBox_DataColumn.Text.Split('|');
                        return splited[0];
                    }
                }
                else
                    return "";
            }
        }

        private void Editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With no Shift, Ctrl or Alt held, a carriage return (13) is replaced with '\0'; with
            // a modifier held it passes through unchanged.
            if (Control.ModifierKeys == 0)
            {
                if (e.KeyChar == 13)
                    e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// Reloads the table list, then shows the selected cell again so the selection indexes are
        /// recomputed against the new items.
        /// </summary>
        private void button_Refresh_Click(object sender, EventArgs e)
        {
            LoadDataSourceList();
            ReportSelectionChanged(this, new EventArgs());
        }

        private void comboBox_CellType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Relies on the item order matching ReportCellType.DataType.
            ReportCellType.DataType type = (ReportCellType.DataType)comboBox_CellType.SelectedIndex;
            switch (type)
            {
                // Data source cells take no text, so the editor is cleared. Other types leave the text
                // as it is.
                case ReportCellType.DataType.DataSource:
                    Editor.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Supplies this form's editor to the base class.
        /// </summary>
        protected override Synelix.CodeEditor.CodeEditorControl GetTextEditorControl()
        {
            return textEditorControl_Editor;
        }

        /// <summary>
        /// Parsing is initialised before the thread starts. IsBackground means the thread does not
        /// keep the process alive once the foreground threads end.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (Editor != null)
            {
                DoInitCodeParse();

                FParserThread = new Thread(new ThreadStart(ParserThread));
                FParserThread.IsBackground = true;
                FParserThread.Start();
            }
        }

        private void toolStripMenuItem_Copy_Click(object sender, EventArgs e)
        {
            Editor.Copy();
        }

        private void toolStripMenuItem_Cut_Click(object sender, EventArgs e)
        {
            Editor.Cut();
        }

        private void toolStripMenuItem_Paste_Click(object sender, EventArgs e)
        {
            Editor.Paste();
        }

        /// <summary>
        /// Disposes the components container, and with it the context menu, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the layout and wires the Click, SelectedIndexChanged and KeyPress handlers. All
        /// four combo boxes are DropDownList, and GetCodesEvent is set to null here, which the full
        /// constructor overrides afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_Refresh = new System.Windows.Forms.Button();
            this.panel_Bottom = new System.Windows.Forms.Panel();
            this.textBox_Group = new System.Windows.Forms.TextBox();
            this.label_Group = new System.Windows.Forms.Label();
            this.checkBox_ReadOnly = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox_SameValue = new System.Windows.Forms.TextBox();
            this.radio_Same_Both = new System.Windows.Forms.RadioButton();
            this.radio_Same_After = new System.Windows.Forms.RadioButton();
            this.radio_Same_Prefix = new System.Windows.Forms.RadioButton();
            this.radio_Same_Value = new System.Windows.Forms.RadioButton();
            this.radio_Same_None = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_ZeroValue = new System.Windows.Forms.TextBox();
            this.radio_Zero_Both = new System.Windows.Forms.RadioButton();
            this.radio_Zero_After = new System.Windows.Forms.RadioButton();
            this.radio_Zero_Prefix = new System.Windows.Forms.RadioButton();
            this.radio_Zero_Value = new System.Windows.Forms.RadioButton();
            this.radio_Zero_None = new System.Windows.Forms.RadioButton();
            this.checkBox_SecondCalc = new System.Windows.Forms.CheckBox();
            this.textBox_Dec = new System.Windows.Forms.TextBox();
            this.label_Dec = new System.Windows.Forms.Label();
            this.comboBox_DataColumn = new System.Windows.Forms.ComboBox();
            this.label_DataColumn = new System.Windows.Forms.Label();
            this.comboBox_DataSource = new System.Windows.Forms.ComboBox();
            this.label_DataSource = new System.Windows.Forms.Label();
            this.comboBox_DataType = new System.Windows.Forms.ComboBox();
            this.label_DataType = new System.Windows.Forms.Label();
            this.comboBox_CellType = new System.Windows.Forms.ComboBox();
            this.label_CellType = new System.Windows.Forms.Label();
            this.textEditorControl_Editor = new Synelix.CodeEditor.CodeEditorControl();
            this.contextMenuStrip_Editor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel_Bottom.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip_Editor.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_Refresh);
            this.panel1.Location = new System.Drawing.Point(0, 518);
            this.panel1.Size = new System.Drawing.Size(214, 30);
            this.panel1.TabIndex = 2;
            this.panel1.Controls.SetChildIndex(this.Button_OK, 0);
            this.panel1.Controls.SetChildIndex(this.Button_Dock, 0);
            this.panel1.Controls.SetChildIndex(this.Button_Cancel, 0);
            this.panel1.Controls.SetChildIndex(this.button_Refresh, 0);
            // 
            // Button_Dock
            // 
            this.Button_Dock.Location = new System.Drawing.Point(184, 0);
            this.Button_Dock.TabIndex = 3;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.TabIndex = 1;
            // 
            // button_Refresh
            // 
            this.button_Refresh.Dock = System.Windows.Forms.DockStyle.Left;
            this.button_Refresh.Location = new System.Drawing.Point(60, 0);
            this.button_Refresh.Name = "button_Refresh";
            this.button_Refresh.Size = new System.Drawing.Size(30, 30);
            this.button_Refresh.TabIndex = 2;
            this.button_Refresh.UseVisualStyleBackColor = true;
            this.button_Refresh.Click += new System.EventHandler(this.button_Refresh_Click);
            // 
            // panel_Bottom
            // 
            this.panel_Bottom.Controls.Add(this.textBox_Group);
            this.panel_Bottom.Controls.Add(this.label_Group);
            this.panel_Bottom.Controls.Add(this.checkBox_ReadOnly);
            this.panel_Bottom.Controls.Add(this.groupBox2);
            this.panel_Bottom.Controls.Add(this.groupBox1);
            this.panel_Bottom.Controls.Add(this.checkBox_SecondCalc);
            this.panel_Bottom.Controls.Add(this.textBox_Dec);
            this.panel_Bottom.Controls.Add(this.label_Dec);
            this.panel_Bottom.Controls.Add(this.comboBox_DataColumn);
            this.panel_Bottom.Controls.Add(this.label_DataColumn);
            this.panel_Bottom.Controls.Add(this.comboBox_DataSource);
            this.panel_Bottom.Controls.Add(this.label_DataSource);
            this.panel_Bottom.Controls.Add(this.comboBox_DataType);
            this.panel_Bottom.Controls.Add(this.label_DataType);
            this.panel_Bottom.Controls.Add(this.comboBox_CellType);
            this.panel_Bottom.Controls.Add(this.label_CellType);
            this.panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Bottom.Location = new System.Drawing.Point(0, 160);
            this.panel_Bottom.Name = "panel_Bottom";
            this.panel_Bottom.Size = new System.Drawing.Size(214, 358);
            this.panel_Bottom.TabIndex = 4;
            // 
            // textBox_Group
            // 
            this.textBox_Group.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Group.Location = new System.Drawing.Point(83, 161);
            this.textBox_Group.MaximumSize = new System.Drawing.Size(50, 21);
            this.textBox_Group.MinimumSize = new System.Drawing.Size(30, 21);
            this.textBox_Group.Name = "textBox_Group";
            this.textBox_Group.Size = new System.Drawing.Size(44, 21);
            this.textBox_Group.TabIndex = 12;
            // 
            // label_Group
            // 
            this.label_Group.AutoSize = true;
            this.label_Group.Location = new System.Drawing.Point(16, 165);
            this.label_Group.Name = "label_Group";
            this.label_Group.Size = new System.Drawing.Size(29, 12);
            this.label_Group.TabIndex = 11;
            this.label_Group.Text = "分组";
            // 
            // checkBox_ReadOnly
            // 
            this.checkBox_ReadOnly.AutoSize = true;
            this.checkBox_ReadOnly.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_ReadOnly.Location = new System.Drawing.Point(152, 163);
            this.checkBox_ReadOnly.Name = "checkBox_ReadOnly";
            this.checkBox_ReadOnly.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ReadOnly.TabIndex = 13;
            this.checkBox_ReadOnly.Text = "只读";
            this.checkBox_ReadOnly.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.textBox_SameValue);
            this.groupBox2.Controls.Add(this.radio_Same_Both);
            this.groupBox2.Controls.Add(this.radio_Same_After);
            this.groupBox2.Controls.Add(this.radio_Same_Prefix);
            this.groupBox2.Controls.Add(this.radio_Same_Value);
            this.groupBox2.Controls.Add(this.radio_Same_None);
            this.groupBox2.Location = new System.Drawing.Point(15, 280);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(189, 72);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "同值模式";
            // 
            // textBox_SameValue
            // 
            this.textBox_SameValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.textBox_SameValue.Location = new System.Drawing.Point(136, 42);
            this.textBox_SameValue.Name = "textBox_SameValue";
            this.textBox_SameValue.Size = new System.Drawing.Size(47, 21);
            this.textBox_SameValue.TabIndex = 5;
            // 
            // radio_Same_Both
            // 
            this.radio_Same_Both.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radio_Same_Both.AutoSize = true;
            this.radio_Same_Both.Location = new System.Drawing.Point(11, 47);
            this.radio_Same_Both.Name = "radio_Same_Both";
            this.radio_Same_Both.Size = new System.Drawing.Size(47, 16);
            this.radio_Same_Both.TabIndex = 3;
            this.radio_Same_Both.TabStop = true;
            this.radio_Same_Both.Text = "双缀";
            this.radio_Same_Both.UseVisualStyleBackColor = true;
            // 
            // radio_Same_After
            // 
            this.radio_Same_After.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radio_Same_After.AutoSize = true;
            this.radio_Same_After.Location = new System.Drawing.Point(136, 20);
            this.radio_Same_After.Name = "radio_Same_After";
            this.radio_Same_After.Size = new System.Drawing.Size(47, 16);
            this.radio_Same_After.TabIndex = 2;
            this.radio_Same_After.TabStop = true;
            this.radio_Same_After.Text = "后缀";
            this.radio_Same_After.UseVisualStyleBackColor = true;
            // 
            // radio_Same_Prefix
            // 
            this.radio_Same_Prefix.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.radio_Same_Prefix.AutoSize = true;
            this.radio_Same_Prefix.Location = new System.Drawing.Point(79, 20);
            this.radio_Same_Prefix.Name = "radio_Same_Prefix";
            this.radio_Same_Prefix.Size = new System.Drawing.Size(47, 16);
            this.radio_Same_Prefix.TabIndex = 1;
            this.radio_Same_Prefix.TabStop = true;
            this.radio_Same_Prefix.Text = "前缀";
            this.radio_Same_Prefix.UseVisualStyleBackColor = true;
            // 
            // radio_Same_Value
            // 
            this.radio_Same_Value.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.radio_Same_Value.AutoSize = true;
            this.radio_Same_Value.Location = new System.Drawing.Point(79, 47);
            this.radio_Same_Value.Name = "radio_Same_Value";
            this.radio_Same_Value.Size = new System.Drawing.Size(47, 16);
            this.radio_Same_Value.TabIndex = 4;
            this.radio_Same_Value.TabStop = true;
            this.radio_Same_Value.Text = "定值";
            this.radio_Same_Value.UseVisualStyleBackColor = true;
            // 
            // radio_Same_None
            // 
            this.radio_Same_None.AutoSize = true;
            this.radio_Same_None.Checked = true;
            this.radio_Same_None.Location = new System.Drawing.Point(11, 20);
            this.radio_Same_None.Name = "radio_Same_None";
            this.radio_Same_None.Size = new System.Drawing.Size(59, 16);
            this.radio_Same_None.TabIndex = 0;
            this.radio_Same_None.TabStop = true;
            this.radio_Same_None.Text = "无变化";
            this.radio_Same_None.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.textBox_ZeroValue);
            this.groupBox1.Controls.Add(this.radio_Zero_Both);
            this.groupBox1.Controls.Add(this.radio_Zero_After);
            this.groupBox1.Controls.Add(this.radio_Zero_Prefix);
            this.groupBox1.Controls.Add(this.radio_Zero_Value);
            this.groupBox1.Controls.Add(this.radio_Zero_None);
            this.groupBox1.Location = new System.Drawing.Point(15, 195);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(189, 72);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "零值模式";
            // 
            // textBox_ZeroValue
            // 
            this.textBox_ZeroValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.textBox_ZeroValue.Location = new System.Drawing.Point(136, 43);
            this.textBox_ZeroValue.Name = "textBox_ZeroValue";
            this.textBox_ZeroValue.Size = new System.Drawing.Size(47, 21);
            this.textBox_ZeroValue.TabIndex = 5;
            // 
            // radio_Zero_Both
            // 
            this.radio_Zero_Both.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radio_Zero_Both.AutoSize = true;
            this.radio_Zero_Both.Location = new System.Drawing.Point(11, 45);
            this.radio_Zero_Both.Name = "radio_Zero_Both";
            this.radio_Zero_Both.Size = new System.Drawing.Size(47, 16);
            this.radio_Zero_Both.TabIndex = 3;
            this.radio_Zero_Both.TabStop = true;
            this.radio_Zero_Both.Text = "双缀";
            this.radio_Zero_Both.UseVisualStyleBackColor = true;
            // 
            // radio_Zero_After
            // 
            this.radio_Zero_After.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radio_Zero_After.AutoSize = true;
            this.radio_Zero_After.Location = new System.Drawing.Point(136, 20);
            this.radio_Zero_After.Name = "radio_Zero_After";
            this.radio_Zero_After.Size = new System.Drawing.Size(47, 16);
            this.radio_Zero_After.TabIndex = 2;
            this.radio_Zero_After.TabStop = true;
            this.radio_Zero_After.Text = "后缀";
            this.radio_Zero_After.UseVisualStyleBackColor = true;
            // 
            // radio_Zero_Prefix
            // 
            this.radio_Zero_Prefix.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.radio_Zero_Prefix.AutoSize = true;
            this.radio_Zero_Prefix.Location = new System.Drawing.Point(79, 20);
            this.radio_Zero_Prefix.Name = "radio_Zero_Prefix";
            this.radio_Zero_Prefix.Size = new System.Drawing.Size(47, 16);
            this.radio_Zero_Prefix.TabIndex = 1;
            this.radio_Zero_Prefix.TabStop = true;
            this.radio_Zero_Prefix.Text = "前缀";
            this.radio_Zero_Prefix.UseVisualStyleBackColor = true;
            // 
            // radio_Zero_Value
            // 
            this.radio_Zero_Value.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.radio_Zero_Value.AutoSize = true;
            this.radio_Zero_Value.Location = new System.Drawing.Point(79, 45);
            this.radio_Zero_Value.Name = "radio_Zero_Value";
            this.radio_Zero_Value.Size = new System.Drawing.Size(47, 16);
            this.radio_Zero_Value.TabIndex = 4;
            this.radio_Zero_Value.TabStop = true;
            this.radio_Zero_Value.Text = "定值";
            this.radio_Zero_Value.UseVisualStyleBackColor = true;
            // 
            // radio_Zero_None
            // 
            this.radio_Zero_None.AutoSize = true;
            this.radio_Zero_None.Checked = true;
            this.radio_Zero_None.Location = new System.Drawing.Point(11, 20);
            this.radio_Zero_None.Name = "radio_Zero_None";
            this.radio_Zero_None.Size = new System.Drawing.Size(59, 16);
            this.radio_Zero_None.TabIndex = 0;
            this.radio_Zero_None.TabStop = true;
            this.radio_Zero_None.Text = "无变化";
            this.radio_Zero_None.UseVisualStyleBackColor = true;
            // 
            // checkBox_SecondCalc
            // 
            this.checkBox_SecondCalc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_SecondCalc.AutoSize = true;
            this.checkBox_SecondCalc.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_SecondCalc.Location = new System.Drawing.Point(128, 134);
            this.checkBox_SecondCalc.Name = "checkBox_SecondCalc";
            this.checkBox_SecondCalc.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SecondCalc.TabIndex = 10;
            this.checkBox_SecondCalc.Text = "二次运算";
            this.checkBox_SecondCalc.UseVisualStyleBackColor = true;
            // 
            // textBox_Dec
            // 
            this.textBox_Dec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_Dec.Location = new System.Drawing.Point(83, 132);
            this.textBox_Dec.MaximumSize = new System.Drawing.Size(50, 21);
            this.textBox_Dec.MinimumSize = new System.Drawing.Size(30, 21);
            this.textBox_Dec.Name = "textBox_Dec";
            this.textBox_Dec.Size = new System.Drawing.Size(44, 21);
            this.textBox_Dec.TabIndex = 9;
            // 
            // label_Dec
            // 
            this.label_Dec.AutoSize = true;
            this.label_Dec.Location = new System.Drawing.Point(16, 136);
            this.label_Dec.Name = "label_Dec";
            this.label_Dec.Size = new System.Drawing.Size(53, 12);
            this.label_Dec.TabIndex = 8;
            this.label_Dec.Text = "小数点位";
            // 
            // comboBox_DataColumn
            // 
            this.comboBox_DataColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_DataColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataColumn.FormattingEnabled = true;
            this.comboBox_DataColumn.Location = new System.Drawing.Point(83, 102);
            this.comboBox_DataColumn.Name = "comboBox_DataColumn";
            this.comboBox_DataColumn.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DataColumn.TabIndex = 7;
            // 
            // label_DataColumn
            // 
            this.label_DataColumn.AutoSize = true;
            this.label_DataColumn.Location = new System.Drawing.Point(16, 106);
            this.label_DataColumn.Name = "label_DataColumn";
            this.label_DataColumn.Size = new System.Drawing.Size(41, 12);
            this.label_DataColumn.TabIndex = 6;
            this.label_DataColumn.Text = "数据列";
            // 
            // comboBox_DataSource
            // 
            this.comboBox_DataSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_DataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataSource.FormattingEnabled = true;
            this.comboBox_DataSource.Location = new System.Drawing.Point(83, 72);
            this.comboBox_DataSource.Name = "comboBox_DataSource";
            this.comboBox_DataSource.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DataSource.TabIndex = 5;
            this.comboBox_DataSource.SelectedIndexChanged += new System.EventHandler(this.comboBox_DataSource_SelectedIndexChanged);
            // 
            // label_DataSource
            // 
            this.label_DataSource.AutoSize = true;
            this.label_DataSource.Location = new System.Drawing.Point(16, 76);
            this.label_DataSource.Name = "label_DataSource";
            this.label_DataSource.Size = new System.Drawing.Size(41, 12);
            this.label_DataSource.TabIndex = 4;
            this.label_DataSource.Text = "数据源";
            // 
            // comboBox_DataType
            // 
            this.comboBox_DataType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_DataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataType.FormattingEnabled = true;
            this.comboBox_DataType.Location = new System.Drawing.Point(83, 42);
            this.comboBox_DataType.Name = "comboBox_DataType";
            this.comboBox_DataType.Size = new System.Drawing.Size(121, 20);
            this.comboBox_DataType.TabIndex = 3;
            // 
            // label_DataType
            // 
            this.label_DataType.AutoSize = true;
            this.label_DataType.Location = new System.Drawing.Point(16, 46);
            this.label_DataType.Name = "label_DataType";
            this.label_DataType.Size = new System.Drawing.Size(53, 12);
            this.label_DataType.TabIndex = 2;
            this.label_DataType.Text = "数据类型";
            // 
            // comboBox_CellType
            // 
            this.comboBox_CellType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_CellType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CellType.FormattingEnabled = true;
            this.comboBox_CellType.Location = new System.Drawing.Point(83, 12);
            this.comboBox_CellType.Name = "comboBox_CellType";
            this.comboBox_CellType.Size = new System.Drawing.Size(121, 20);
            this.comboBox_CellType.TabIndex = 1;
            this.comboBox_CellType.SelectedIndexChanged += new System.EventHandler(this.comboBox_CellType_SelectedIndexChanged);
            // 
            // label_CellType
            // 
            this.label_CellType.AutoSize = true;
            this.label_CellType.Location = new System.Drawing.Point(16, 16);
            this.label_CellType.Name = "label_CellType";
            this.label_CellType.Size = new System.Drawing.Size(65, 12);
            this.label_CellType.TabIndex = 0;
            this.label_CellType.Text = "单元格类型";
            // 
            // textEditorControl_Editor
            // 
            this.textEditorControl_Editor.ContextMenuStrip = this.contextMenuStrip_Editor;
            this.textEditorControl_Editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEditorControl_Editor.GetCodesEvent = null;
            this.textEditorControl_Editor.IsReadOnly = false;
            this.textEditorControl_Editor.LineViewerStyle = Synelix.CodeEditor.Document.LineViewerStyle.FullRow;
            this.textEditorControl_Editor.Location = new System.Drawing.Point(0, 0);
            this.textEditorControl_Editor.Name = "textEditorControl_Editor";
            this.textEditorControl_Editor.PrefixLength = 0;
            this.textEditorControl_Editor.PrefixLine = 0;
            this.textEditorControl_Editor.ShowLineNumbers = false;
            this.textEditorControl_Editor.Size = new System.Drawing.Size(214, 160);
            this.textEditorControl_Editor.TabIndex = 5;
            this.textEditorControl_Editor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Editor_KeyPress);
            // 
            // contextMenuStrip_Editor
            // 
            this.contextMenuStrip_Editor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Copy,
            this.toolStripMenuItem_Cut,
            this.toolStripMenuItem_Paste});
            this.contextMenuStrip_Editor.Name = "contextMenuStrip_Editor";
            this.contextMenuStrip_Editor.Size = new System.Drawing.Size(153, 92);
            // 
            // toolStripMenuItem_Copy
            // 
            this.toolStripMenuItem_Copy.Name = "toolStripMenuItem_Copy";
            this.toolStripMenuItem_Copy.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_Copy.Text = "复制(&C)";
            this.toolStripMenuItem_Copy.Click += new System.EventHandler(this.toolStripMenuItem_Copy_Click);
            // 
            // toolStripMenuItem_Cut
            // 
            this.toolStripMenuItem_Cut.Name = "toolStripMenuItem_Cut";
            this.toolStripMenuItem_Cut.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_Cut.Text = "剪切(&X)";
            this.toolStripMenuItem_Cut.Click += new System.EventHandler(this.toolStripMenuItem_Cut_Click);
            // 
            // toolStripMenuItem_Paste
            // 
            this.toolStripMenuItem_Paste.Name = "toolStripMenuItem_Paste";
            this.toolStripMenuItem_Paste.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem_Paste.Text = "粘贴(&V)";
            this.toolStripMenuItem_Paste.Click += new System.EventHandler(this.toolStripMenuItem_Paste_Click);
            // 
            // TextDesignForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 548);
            this.Controls.Add(this.textEditorControl_Editor);
            this.Controls.Add(this.panel_Bottom);
            this.MinimumSize = new System.Drawing.Size(230, 490);
            this.Name = "TextDesignForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "文本内容";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel_Bottom, 0);
            this.Controls.SetChildIndex(this.textEditorControl_Editor, 0);
            this.panel1.ResumeLayout(false);
            this.panel_Bottom.ResumeLayout(false);
            this.panel_Bottom.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip_Editor.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
