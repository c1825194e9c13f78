/*
 * A modal dialog that edits the band layout of a ReportPage. It covers the row counts of the page
 * header and footer and of the master, child and detail header, data and footer bands, plus each
 * data band's source table, auto row height, start data row and the master-only page break,
 * only-first-page and no-print flags. ShowEditor stores the page in FPage, fills the controls from
 * it through ShowPageDatas, then shows the form. On OK, CheckValues enforces the band nesting
 * rules, and only if they hold does SetValues resize each band on the page and copy the settings
 * back. Cancel closes through its DialogResult without touching FPage.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Synelix.Report;

namespace Synelix.Report.Design
{
    /// <summary>
    /// 打印模板-版式设置窗口类
    /// </summary>
    public class MakeupForm : ReportAncestorForm
    {
        /// <summary>
        /// The page under edit, set by ShowEditor and then read and written by ShowPageDatas,
        /// SetValues and the OK handler; none of those can run before ShowEditor has assigned it.
        /// </summary>
        private ReportPage FPage;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.GroupBox GroupBox_Page;
        private System.Windows.Forms.Label Lable_FooterRows;
        private System.Windows.Forms.NumericUpDown NumericUpDown_Footer_RowCount;
        private System.Windows.Forms.Label Lable_Footer;
        private System.Windows.Forms.Label Lable_HeaderRows;
        private System.Windows.Forms.NumericUpDown NumericUpDown_Header_RowCount;
        private System.Windows.Forms.Label Lable_Header;
        private System.Windows.Forms.GroupBox GroupBox_Master;
        private System.Windows.Forms.CheckBox CheckBox_MasterDataAutoRowHeight;
        private System.Windows.Forms.CheckBox CheckBox_MasterDataBreakPage;
        private System.Windows.Forms.Label Label_MasterDataRows;
        private System.Windows.Forms.NumericUpDown NumericUpDown_MasterData_RowCount;
        private System.Windows.Forms.Label Label_MasterData;
        private System.Windows.Forms.Label Label_MasterFooterRows;
        private System.Windows.Forms.NumericUpDown NumericUpDown_MasterFooter_RowCount;
        private System.Windows.Forms.Label Label_MasterFooter;
        private System.Windows.Forms.Label Label_MasterHeaderRows;
        private System.Windows.Forms.NumericUpDown NumericUpDown_MasterHeader_RowCount;
        private System.Windows.Forms.Label Label_MasterHeader;
        private System.Windows.Forms.GroupBox GroupBox_Child;
        private System.Windows.Forms.CheckBox CheckBox_ChildDataAutoRowHeight;
        private System.Windows.Forms.Label Label_ChildDataRows;
        private System.Windows.Forms.NumericUpDown NumericUpDown_ChildData;
        private System.Windows.Forms.Label Label_ChildData;
        private System.Windows.Forms.Label Label_ChildFooterRows;
        private System.Windows.Forms.NumericUpDown NumericUpDown_ChildFooter;
        private System.Windows.Forms.Label Label_ChildFooter;
        private System.Windows.Forms.Label Label_ChildHeaderRows;
        private System.Windows.Forms.NumericUpDown NumericUpDown_ChildHeader;
        private System.Windows.Forms.Label Label_ChildHeader;
        private System.Windows.Forms.GroupBox GroupBox_Detail;
        private System.Windows.Forms.CheckBox CheckBox_DetailDataAutoRowHeight;
        private System.Windows.Forms.Label Label_DetailDataRows;
        private System.Windows.Forms.NumericUpDown NumericUpDown_DetailData_RowCount;
        private System.Windows.Forms.Label Label_DetailData;
        private System.Windows.Forms.Label Label_DetailFooterRows;
        private System.Windows.Forms.NumericUpDown NumericUpDown_DetailFooter_RowCount;
        private System.Windows.Forms.Label Label_DetailFooter;
        private System.Windows.Forms.Label Label_DetailHeaderRows;
        private System.Windows.Forms.NumericUpDown NumericUpDown_DetailHeader_RowCount;
        private System.Windows.Forms.Label Label_DetailHeader;
        private System.Windows.Forms.CheckBox CheckBox_MasterFooterOnlyFirstPage;
        private System.Windows.Forms.CheckBox CheckBox_MasterHeaderOnlyFirstPage;
        private System.Windows.Forms.ComboBox ComboBox_MasterData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ComboBox_ChildData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ComboBox_DetailData;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown NumericUpDown_MasterData_StartRow;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown NumericUpDown_ChildData_StartRow;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown NumericUpDown_DetailData_StartRow;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Works as the inverse of FPage.Print: checked means the page is not printed, which
        /// ShowPageDatas and the Print property both translate.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_NoPrint;
        private System.Windows.Forms.GroupBox groupBox_Print;

        public MakeupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Page must already have a Report with a DataSet, because LoadDataSetList reads its table
        /// list before the form appears. The controls are filled first so the dialog opens showing
        /// the page's current layout; ShowDialog then blocks, with F as owner, until the form
        /// closes.
        /// </summary>
        public void ShowEditor(ReportPage Page, Form F)
        {
            // ShowPageDatas reads this field, so it has to be stored before that call.
            FPage = Page;
            ShowPageDatas();
            this.ShowDialog(F);
        }

        /// <summary>
        /// 加载数据集列表
        /// </summary>
        private void LoadDataSetList()
        {
            // Clearing first keeps the lists from growing duplicate entries if the controls are
            // filled more than once.
            ComboBox_MasterData.Items.Clear();
            ComboBox_ChildData.Items.Clear();
            ComboBox_DetailData.Items.Clear();

            // The "无" entry always sits at index 0 and means no data source; ShowPageDatas falls
            // back to it when a band's DataSource matches no table, and SetValues then writes this
            // text back as the band's DataSource.
            ComboBox_MasterData.Items.Add("无");
            ComboBox_ChildData.Items.Add("无");
            ComboBox_DetailData.Items.Add("无");
            // All three lists get the same tables, in DataSet order, after the placeholder; with
            // tables A and B each box holds "无", "A", "B".
            for (int i = 0; i < FPage.Report.DataSet.Tables.Count; i++)
            {
                ComboBox_MasterData.Items.Add(FPage.Report.DataSet.Tables[i].TableName);
                ComboBox_ChildData.Items.Add(FPage.Report.DataSet.Tables[i].TableName);
                ComboBox_DetailData.Items.Add(FPage.Report.DataSet.Tables[i].TableName);
            }
        }

        /// <summary>
        /// 显示打印面板数据
        /// </summary>
        private void ShowPageDatas()
        {
            // Has to run before the SelectedItem assignments below, which can only match items
            // already in the lists.
            LoadDataSetList();
            // Assigning NumericUpDown.Value throws ArgumentOutOfRangeException outside
            // Minimum..Maximum, which the designer leaves at the defaults 0 and 100, so every band
            // count and start row read here must fall in that range.
            NumericUpDown_Header_RowCount.Value = FPage.PageHeaderBand.RowCount;
            NumericUpDown_Footer_RowCount.Value = FPage.PageFooterBand.RowCount;

            NumericUpDown_MasterHeader_RowCount.Value = FPage.MasterHeaderBand.RowCount;
            CheckBox_MasterHeaderOnlyFirstPage.Checked = FPage.MasterHeaderBand.OnlyFirstPage;
            NumericUpDown_MasterData_RowCount.Value = FPage.MasterDataBand.RowCount;
            CheckBox_MasterDataAutoRowHeight.Checked = FPage.MasterDataBand.AutoRowHeight;
            CheckBox_MasterDataBreakPage.Checked = FPage.MasterDataBand.BreakPage;
            // A DataSource string that names no listed table, or null, leaves SelectedIndex at -1,
            // and the next line then selects the "无" placeholder; a band whose table was removed
            // from the DataSet therefore shows, and is saved as, "无".
            ComboBox_MasterData.SelectedItem = FPage.MasterDataBand.DataSource;
            if (ComboBox_MasterData.SelectedIndex == -1) ComboBox_MasterData.SelectedIndex = 0;
            // The start data row is shown as stored; nothing here checks it against the table's
            // row count.
            NumericUpDown_MasterData_StartRow.Value = FPage.MasterDataBand.StartDataRowIndex;
            NumericUpDown_MasterFooter_RowCount.Value = FPage.MasterFooterBand.RowCount;
            CheckBox_MasterFooterOnlyFirstPage.Checked = FPage.MasterFooterBand.OnlyFirstPage;

            NumericUpDown_ChildHeader.Value = FPage.ChildHeaderBand.RowCount;
            NumericUpDown_ChildData.Value = FPage.ChildDataBand.RowCount;
            CheckBox_ChildDataAutoRowHeight.Checked = FPage.ChildDataBand.AutoRowHeight;
            ComboBox_ChildData.SelectedItem = FPage.ChildDataBand.DataSource;
            if (ComboBox_ChildData.SelectedIndex == -1) ComboBox_ChildData.SelectedIndex = 0;
            NumericUpDown_ChildData_StartRow.Value = FPage.ChildDataBand.StartDataRowIndex;
            NumericUpDown_ChildFooter.Value = FPage.ChildFooterBand.RowCount;

            NumericUpDown_DetailHeader_RowCount.Value = FPage.DetailHeaderBand.RowCount;
            NumericUpDown_DetailData_RowCount.Value = FPage.DetailDataBand.RowCount;
            CheckBox_DetailDataAutoRowHeight.Checked = FPage.DetailDataBand.AutoRowHeight;
            ComboBox_DetailData.SelectedItem = FPage.DetailDataBand.DataSource;
            if (ComboBox_DetailData.SelectedIndex == -1) ComboBox_DetailData.SelectedIndex = 0;
            NumericUpDown_DetailData_StartRow.Value = FPage.DetailDataBand.StartDataRowIndex;
            NumericUpDown_DetailFooter_RowCount.Value = FPage.DetailFooterBand.RowCount;

            // Print is inverted into the no-print box: a printing page leaves it unchecked.
            checkBox_NoPrint.Checked = FPage.Print == false;
        }

        /// <summary>
        /// 检查值是否合法
        /// </summary>
        private bool CheckValues()
        {
            // Checks run in this order and stop at the first failure, showing one message and
            // returning false. Master header, master footer and child data need master data rows;
            // child header, child footer and detail data need child data rows; detail header and
            // footer need detail data rows. For example, master header 2 with master data 0 fails
            // on this first check.
            if (NumericUpDown_MasterHeader_RowCount.Value > 0 && NumericUpDown_MasterData_RowCount.Value == 0)
            {
                MessageBox.Show(this, "设置主头行数大于0,必须设置主段行数大于0!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (NumericUpDown_MasterFooter_RowCount.Value > 0 && NumericUpDown_MasterData_RowCount.Value == 0)
            {
                MessageBox.Show(this, "设置主脚行数大于0,必须设置主段行数大于0!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (NumericUpDown_ChildData.Value > 0 && NumericUpDown_MasterData_RowCount.Value == 0)
            {
                MessageBox.Show(this, "设置子段行数大于0,必须设置主段行数大于0!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (NumericUpDown_ChildHeader.Value > 0 && NumericUpDown_ChildData.Value == 0)
            {
                MessageBox.Show(this, "设置子头行数大于0,必须设置子段行数大于0!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (NumericUpDown_ChildFooter.Value > 0 && NumericUpDown_ChildData.Value == 0)
            {
                MessageBox.Show(this, "设置子脚行数大于0,必须设置子段行数大于0!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Detail data depends on child data rather than directly on master data; together with
            // the child-data check above, any detail rows therefore require both child and master
            // data rows.
            if (NumericUpDown_DetailData_RowCount.Value > 0 && NumericUpDown_ChildData.Value == 0)
            {
                MessageBox.Show(this, "设置从段行数大于0,必须设置子段行数大于0!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (NumericUpDown_DetailHeader_RowCount.Value > 0 && NumericUpDown_DetailData_RowCount.Value == 0)
            {
                MessageBox.Show(this, "设置从头行数大于0,必须设置从段行数大于0!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (NumericUpDown_DetailFooter_RowCount.Value > 0 && NumericUpDown_DetailData_RowCount.Value == 0)
            {
                MessageBox.Show(this, "设置从脚行数大于0,必须设置从段行数大于0!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Only whole-form dependencies are checked; counts that pass go straight to SetValues
            // unchanged.
            return true;
        }

        /// <summary>
        /// Read live from the checkbox, not from FPage, so it reflects the user's current choice
        /// until SetValues copies it to the page.
        /// </summary>
        public bool Print
        {
            get { return !checkBox_NoPrint.Checked; }
        }

        /// <summary>
        /// 设置打印面板的值
        /// </summary>
        private void SetValues()
        {
            // 设置页头行数
            while (FPage.PageHeaderBand.RowCount < NumericUpDown_Header_RowCount.Value)
            {
                // An empty band has no last row to extend from, so its first row is inserted at
                // StartRowIndex with the second argument false; later rows go in at EndRowIndex
                // with that argument true. The loop raises RowCount itself after each insert and
                // stops at the target, so for RowCount 1 and a target of 3 it inserts twice.
                if (FPage.PageHeaderBand.RowCount == 0)
                    FPage.InsertRow(FPage.PageHeaderBand.StartRowIndex, false, CellCopyParams.None, true);
                else
                    FPage.InsertRow(FPage.PageHeaderBand.EndRowIndex, true, CellCopyParams.None, true);
                FPage.PageHeaderBand.RowCount++;
            }
            // Shrinking deletes from the bottom of the band one row at a time, reading EndRowIndex
            // again after each decrement; going from 3 to 1 deletes the last row twice.
            while (FPage.PageHeaderBand.RowCount > NumericUpDown_Header_RowCount.Value)
            {
                FPage.DeleteRow(FPage.PageHeaderBand.EndRowIndex);
                FPage.PageHeaderBand.RowCount--;
            }

            // 主头行数
            while (FPage.MasterHeaderBand.RowCount < NumericUpDown_MasterHeader_RowCount.Value)
            {
                // Bands are resized top to bottom in page order: headers from the outside in
                // (page, master, child, detail) and footers from the inside out (detail, child,
                // master, page). Each pass reads the band's row indices fresh rather than caching
                // them.
                if (FPage.MasterHeaderBand.RowCount == 0)
                    FPage.InsertRow(FPage.MasterHeaderBand.StartRowIndex, false, CellCopyParams.None, true);
                else
                    FPage.InsertRow(FPage.MasterHeaderBand.EndRowIndex, true, CellCopyParams.None, true);
                FPage.MasterHeaderBand.RowCount++;
            }
            while (FPage.MasterHeaderBand.RowCount > NumericUpDown_MasterHeader_RowCount.Value)
            {
                FPage.DeleteRow(FPage.MasterHeaderBand.EndRowIndex);
                FPage.MasterHeaderBand.RowCount--;
            }
            // Flags are copied only after the band's rows are settled; they do not affect the
            // insert or delete steps.
            FPage.MasterHeaderBand.OnlyFirstPage = CheckBox_MasterHeaderOnlyFirstPage.Checked;

            while (FPage.MasterDataBand.RowCount < NumericUpDown_MasterData_RowCount.Value)
            {
                if (FPage.MasterDataBand.RowCount == 0)
                    FPage.InsertRow(FPage.MasterDataBand.StartRowIndex, false, CellCopyParams.None, true);
                else
                    FPage.InsertRow(FPage.MasterDataBand.EndRowIndex, true, CellCopyParams.None, true);
                FPage.MasterDataBand.RowCount++;
            }
            while (FPage.MasterDataBand.RowCount > NumericUpDown_MasterData_RowCount.Value)
            {
                FPage.DeleteRow(FPage.MasterDataBand.EndRowIndex);
                FPage.MasterDataBand.RowCount--;
            }
            // Text is written, not SelectedIndex, so a band with no table stores the placeholder
            // text itself as its DataSource.
            FPage.MasterDataBand.DataSource = ComboBox_MasterData.Text;
            FPage.MasterDataBand.AutoRowHeight = CheckBox_MasterDataAutoRowHeight.Checked;
            FPage.MasterDataBand.BreakPage = CheckBox_MasterDataBreakPage.Checked;
            // NumericUpDown.Value is a decimal; with the default of zero decimal places it holds a
            // whole number, so the cast to int loses nothing.
            FPage.MasterDataBand.StartDataRowIndex = (int)NumericUpDown_MasterData_StartRow.Value;

            while (FPage.ChildHeaderBand.RowCount < NumericUpDown_ChildHeader.Value)
            {
                // The child header is resized before the child data band, keeping to the
                // top-to-bottom order used for every header.
                if (FPage.ChildHeaderBand.RowCount == 0)
                    FPage.InsertRow(FPage.ChildHeaderBand.StartRowIndex, false, CellCopyParams.None, true);
                else
                    FPage.InsertRow(FPage.ChildHeaderBand.EndRowIndex, true, CellCopyParams.None, true);
                FPage.ChildHeaderBand.RowCount++;
            }
            while (FPage.ChildHeaderBand.RowCount > NumericUpDown_ChildHeader.Value)
            {
                FPage.DeleteRow(FPage.ChildHeaderBand.EndRowIndex);
                FPage.ChildHeaderBand.RowCount--;
            }

            while (FPage.ChildDataBand.RowCount < NumericUpDown_ChildData.Value)
            {
                if (FPage.ChildDataBand.RowCount == 0)
                    FPage.InsertRow(FPage.ChildDataBand.StartRowIndex, false, CellCopyParams.None, true);
                else
                    FPage.InsertRow(FPage.ChildDataBand.EndRowIndex, true, CellCopyParams.None, true);
                FPage.ChildDataBand.RowCount++;
            }
            while (FPage.ChildDataBand.RowCount > NumericUpDown_ChildData.Value)
            {
                FPage.DeleteRow(FPage.ChildDataBand.EndRowIndex);
                FPage.ChildDataBand.RowCount--;
            }
            // The child band has no page-break option; only its source, auto row height and start
            // row are copied.
            FPage.ChildDataBand.DataSource = ComboBox_ChildData.Text;
            FPage.ChildDataBand.AutoRowHeight = CheckBox_ChildDataAutoRowHeight.Checked;
            FPage.ChildDataBand.StartDataRowIndex = (int)NumericUpDown_ChildData_StartRow.Value;

            while (FPage.DetailHeaderBand.RowCount < NumericUpDown_DetailHeader_RowCount.Value)
            {
                if (FPage.DetailHeaderBand.RowCount == 0)
                    FPage.InsertRow(FPage.DetailHeaderBand.StartRowIndex, false, CellCopyParams.None, true);
                else
                    FPage.InsertRow(FPage.DetailHeaderBand.EndRowIndex, true, CellCopyParams.None, true);
                FPage.DetailHeaderBand.RowCount++;
            }
            while (FPage.DetailHeaderBand.RowCount > NumericUpDown_DetailHeader_RowCount.Value)
            {
                FPage.DeleteRow(FPage.DetailHeaderBand.EndRowIndex);
                FPage.DetailHeaderBand.RowCount--;
            }

            while (FPage.DetailDataBand.RowCount < NumericUpDown_DetailData_RowCount.Value)
            {
                if (FPage.DetailDataBand.RowCount == 0)
                    FPage.InsertRow(FPage.DetailDataBand.StartRowIndex, false, CellCopyParams.None, true);
                else
                    FPage.InsertRow(FPage.DetailDataBand.EndRowIndex, true, CellCopyParams.None, true);
                FPage.DetailDataBand.RowCount++;
            }
            while (FPage.DetailDataBand.RowCount > NumericUpDown_DetailData_RowCount.Value)
            {
                FPage.DeleteRow(FPage.DetailDataBand.EndRowIndex);
                FPage.DetailDataBand.RowCount--;
            }
            // Detail settings mirror the child band's: source text, auto row height and start row.
            FPage.DetailDataBand.DataSource = ComboBox_DetailData.Text;
            FPage.DetailDataBand.AutoRowHeight = CheckBox_DetailDataAutoRowHeight.Checked;
            FPage.DetailDataBand.StartDataRowIndex = (int)NumericUpDown_DetailData_StartRow.Value;

            // Footers are handled innermost first, so the detail footer is settled before the
            // child and master footers beneath it.
            while (FPage.DetailFooterBand.RowCount < NumericUpDown_DetailFooter_RowCount.Value)
            {
                if (FPage.DetailFooterBand.RowCount == 0)
                    FPage.InsertRow(FPage.DetailFooterBand.StartRowIndex, false, CellCopyParams.None, true);
                else
                    FPage.InsertRow(FPage.DetailFooterBand.EndRowIndex, true, CellCopyParams.None, true);
                FPage.DetailFooterBand.RowCount++;
            }
            while (FPage.DetailFooterBand.RowCount > NumericUpDown_DetailFooter_RowCount.Value)
            {
                FPage.DeleteRow(FPage.DetailFooterBand.EndRowIndex);
                FPage.DetailFooterBand.RowCount--;
            }

            while (FPage.ChildFooterBand.RowCount < NumericUpDown_ChildFooter.Value)
            {
                if (FPage.ChildFooterBand.RowCount == 0)
                    FPage.InsertRow(FPage.ChildFooterBand.StartRowIndex, false, CellCopyParams.None, true);
                else
                    FPage.InsertRow(FPage.ChildFooterBand.EndRowIndex, true, CellCopyParams.None, true);
                FPage.ChildFooterBand.RowCount++;
            }
            while (FPage.ChildFooterBand.RowCount > NumericUpDown_ChildFooter.Value)
            {
                FPage.DeleteRow(FPage.ChildFooterBand.EndRowIndex);
                FPage.ChildFooterBand.RowCount--;
            }

            while (FPage.MasterFooterBand.RowCount < NumericUpDown_MasterFooter_RowCount.Value)
            {
                if (FPage.MasterFooterBand.RowCount == 0)
                    FPage.InsertRow(FPage.MasterFooterBand.StartRowIndex, false, CellCopyParams.None, true);
                else
                    FPage.InsertRow(FPage.MasterFooterBand.EndRowIndex, true, CellCopyParams.None, true);
                FPage.MasterFooterBand.RowCount++;
            }
            while (FPage.MasterFooterBand.RowCount > NumericUpDown_MasterFooter_RowCount.Value)
            {
                FPage.DeleteRow(FPage.MasterFooterBand.EndRowIndex);
                FPage.MasterFooterBand.RowCount--;
            }
            // The master footer's only-first-page flag is applied after its rows, as with the
            // master header.
            FPage.MasterFooterBand.OnlyFirstPage = CheckBox_MasterFooterOnlyFirstPage.Checked;

            while (FPage.PageFooterBand.RowCount < NumericUpDown_Footer_RowCount.Value)
            {
                if (FPage.PageFooterBand.RowCount == 0)
                    FPage.InsertRow(FPage.PageFooterBand.StartRowIndex, false, CellCopyParams.None, true);
                else
                    FPage.InsertRow(FPage.PageFooterBand.EndRowIndex, true, CellCopyParams.None, true);
                FPage.PageFooterBand.RowCount++;
            }
            while (FPage.PageFooterBand.RowCount > NumericUpDown_Footer_RowCount.Value)
            {
                FPage.DeleteRow(FPage.PageFooterBand.EndRowIndex);
                FPage.PageFooterBand.RowCount--;
            }
            // The print flag is written last, through the Print property that inverts the no-print
            // box.
            FPage.Print = Print;
        }

        /// <summary>
        /// 点击OK按钮时将值转到网格对象
        /// </summary>
        private void Button_OK_Click(object sender, System.EventArgs e)
        {
            // If any check fails, the form stays open with all entered values intact, so the user
            // can correct them and press OK again.
            if (CheckValues())
            {
                SetValues();
                // Clearing the selection leaves no selected cells on the page once its rows have
                // been inserted or deleted.
                FPage.Selection.Clear();
                // Closing ends the ShowDialog call in ShowEditor; by then FPage already holds the
                // new layout, and no DialogResult is passed back to ShowEditor's caller.
                this.Close();
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, when disposing is true,
            // and not during finalization; the base Form then releases the controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.GroupBox_Page = new System.Windows.Forms.GroupBox();
            this.Lable_FooterRows = new System.Windows.Forms.Label();
            this.NumericUpDown_Footer_RowCount = new System.Windows.Forms.NumericUpDown();
            this.Lable_Footer = new System.Windows.Forms.Label();
            this.Lable_HeaderRows = new System.Windows.Forms.Label();
            this.NumericUpDown_Header_RowCount = new System.Windows.Forms.NumericUpDown();
            this.Lable_Header = new System.Windows.Forms.Label();
            this.GroupBox_Master = new System.Windows.Forms.GroupBox();
            this.NumericUpDown_MasterData_StartRow = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.CheckBox_MasterFooterOnlyFirstPage = new System.Windows.Forms.CheckBox();
            this.CheckBox_MasterHeaderOnlyFirstPage = new System.Windows.Forms.CheckBox();
            this.ComboBox_MasterData = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CheckBox_MasterDataAutoRowHeight = new System.Windows.Forms.CheckBox();
            this.CheckBox_MasterDataBreakPage = new System.Windows.Forms.CheckBox();
            this.Label_MasterDataRows = new System.Windows.Forms.Label();
            this.NumericUpDown_MasterData_RowCount = new System.Windows.Forms.NumericUpDown();
            this.Label_MasterData = new System.Windows.Forms.Label();
            this.Label_MasterFooterRows = new System.Windows.Forms.Label();
            this.NumericUpDown_MasterFooter_RowCount = new System.Windows.Forms.NumericUpDown();
            this.Label_MasterFooter = new System.Windows.Forms.Label();
            this.Label_MasterHeaderRows = new System.Windows.Forms.Label();
            this.NumericUpDown_MasterHeader_RowCount = new System.Windows.Forms.NumericUpDown();
            this.Label_MasterHeader = new System.Windows.Forms.Label();
            this.GroupBox_Child = new System.Windows.Forms.GroupBox();
            this.NumericUpDown_ChildData_StartRow = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.ComboBox_ChildData = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CheckBox_ChildDataAutoRowHeight = new System.Windows.Forms.CheckBox();
            this.Label_ChildDataRows = new System.Windows.Forms.Label();
            this.NumericUpDown_ChildData = new System.Windows.Forms.NumericUpDown();
            this.Label_ChildData = new System.Windows.Forms.Label();
            this.Label_ChildFooterRows = new System.Windows.Forms.Label();
            this.NumericUpDown_ChildFooter = new System.Windows.Forms.NumericUpDown();
            this.Label_ChildFooter = new System.Windows.Forms.Label();
            this.Label_ChildHeaderRows = new System.Windows.Forms.Label();
            this.NumericUpDown_ChildHeader = new System.Windows.Forms.NumericUpDown();
            this.Label_ChildHeader = new System.Windows.Forms.Label();
            this.GroupBox_Detail = new System.Windows.Forms.GroupBox();
            this.NumericUpDown_DetailData_StartRow = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.ComboBox_DetailData = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CheckBox_DetailDataAutoRowHeight = new System.Windows.Forms.CheckBox();
            this.Label_DetailDataRows = new System.Windows.Forms.Label();
            this.NumericUpDown_DetailData_RowCount = new System.Windows.Forms.NumericUpDown();
            this.Label_DetailData = new System.Windows.Forms.Label();
            this.Label_DetailFooterRows = new System.Windows.Forms.Label();
            this.NumericUpDown_DetailFooter_RowCount = new System.Windows.Forms.NumericUpDown();
            this.Label_DetailFooter = new System.Windows.Forms.Label();
            this.Label_DetailHeaderRows = new System.Windows.Forms.Label();
            this.NumericUpDown_DetailHeader_RowCount = new System.Windows.Forms.NumericUpDown();
            this.Label_DetailHeader = new System.Windows.Forms.Label();
            this.checkBox_NoPrint = new System.Windows.Forms.CheckBox();
            this.groupBox_Print = new System.Windows.Forms.GroupBox();
            this.GroupBox_Page.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Footer_RowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Header_RowCount)).BeginInit();
            this.GroupBox_Master.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_MasterData_StartRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_MasterData_RowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_MasterFooter_RowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_MasterHeader_RowCount)).BeginInit();
            this.GroupBox_Child.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_ChildData_StartRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_ChildData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_ChildFooter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_ChildHeader)).BeginInit();
            this.GroupBox_Detail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_DetailData_StartRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_DetailData_RowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_DetailFooter_RowCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_DetailHeader_RowCount)).BeginInit();
            this.groupBox_Print.SuspendLayout();
            this.SuspendLayout();
            // 
            // Button_OK
            // 
            this.Button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_OK.ImageIndex = 1;
            this.Button_OK.Location = new System.Drawing.Point(385, 332);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(75, 25);
            this.Button_OK.TabIndex = 5;
            this.Button_OK.Text = "确定(&O)";
            this.Button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_Cancel.ImageIndex = 2;
            this.Button_Cancel.Location = new System.Drawing.Point(466, 332);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(75, 25);
            this.Button_Cancel.TabIndex = 4;
            this.Button_Cancel.Text = "取消(&C)";
            this.Button_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // GroupBox_Page
            // 
            this.GroupBox_Page.Controls.Add(this.Lable_FooterRows);
            this.GroupBox_Page.Controls.Add(this.NumericUpDown_Footer_RowCount);
            this.GroupBox_Page.Controls.Add(this.Lable_Footer);
            this.GroupBox_Page.Controls.Add(this.Lable_HeaderRows);
            this.GroupBox_Page.Controls.Add(this.NumericUpDown_Header_RowCount);
            this.GroupBox_Page.Controls.Add(this.Lable_Header);
            this.GroupBox_Page.Location = new System.Drawing.Point(12, 12);
            this.GroupBox_Page.Name = "GroupBox_Page";
            this.GroupBox_Page.Size = new System.Drawing.Size(239, 56);
            this.GroupBox_Page.TabIndex = 6;
            this.GroupBox_Page.TabStop = false;
            this.GroupBox_Page.Text = "页头与页脚";
            // 
            // Lable_FooterRows
            // 
            this.Lable_FooterRows.AutoSize = true;
            this.Lable_FooterRows.Location = new System.Drawing.Point(215, 28);
            this.Lable_FooterRows.Name = "Lable_FooterRows";
            this.Lable_FooterRows.Size = new System.Drawing.Size(17, 12);
            this.Lable_FooterRows.TabIndex = 5;
            this.Lable_FooterRows.Text = "行";
            // 
            // NumericUpDown_Footer_RowCount
            // 
            this.NumericUpDown_Footer_RowCount.Location = new System.Drawing.Point(171, 24);
            this.NumericUpDown_Footer_RowCount.Name = "NumericUpDown_Footer_RowCount";
            this.NumericUpDown_Footer_RowCount.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_Footer_RowCount.TabIndex = 4;
            this.NumericUpDown_Footer_RowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Lable_Footer
            // 
            this.Lable_Footer.AutoSize = true;
            this.Lable_Footer.Location = new System.Drawing.Point(137, 28);
            this.Lable_Footer.Name = "Lable_Footer";
            this.Lable_Footer.Size = new System.Drawing.Size(29, 12);
            this.Lable_Footer.TabIndex = 3;
            this.Lable_Footer.Text = "页脚";
            this.Lable_Footer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lable_HeaderRows
            // 
            this.Lable_HeaderRows.AutoSize = true;
            this.Lable_HeaderRows.Location = new System.Drawing.Point(106, 28);
            this.Lable_HeaderRows.Name = "Lable_HeaderRows";
            this.Lable_HeaderRows.Size = new System.Drawing.Size(17, 12);
            this.Lable_HeaderRows.TabIndex = 2;
            this.Lable_HeaderRows.Text = "行";
            // 
            // NumericUpDown_Header_RowCount
            // 
            this.NumericUpDown_Header_RowCount.Location = new System.Drawing.Point(61, 24);
            this.NumericUpDown_Header_RowCount.Name = "NumericUpDown_Header_RowCount";
            this.NumericUpDown_Header_RowCount.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_Header_RowCount.TabIndex = 1;
            this.NumericUpDown_Header_RowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Lable_Header
            // 
            this.Lable_Header.AutoSize = true;
            this.Lable_Header.Location = new System.Drawing.Point(26, 28);
            this.Lable_Header.Name = "Lable_Header";
            this.Lable_Header.Size = new System.Drawing.Size(29, 12);
            this.Lable_Header.TabIndex = 0;
            this.Lable_Header.Text = "页头";
            this.Lable_Header.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GroupBox_Master
            // 
            this.GroupBox_Master.Controls.Add(this.NumericUpDown_MasterData_StartRow);
            this.GroupBox_Master.Controls.Add(this.label4);
            this.GroupBox_Master.Controls.Add(this.CheckBox_MasterFooterOnlyFirstPage);
            this.GroupBox_Master.Controls.Add(this.CheckBox_MasterHeaderOnlyFirstPage);
            this.GroupBox_Master.Controls.Add(this.ComboBox_MasterData);
            this.GroupBox_Master.Controls.Add(this.label1);
            this.GroupBox_Master.Controls.Add(this.CheckBox_MasterDataAutoRowHeight);
            this.GroupBox_Master.Controls.Add(this.CheckBox_MasterDataBreakPage);
            this.GroupBox_Master.Controls.Add(this.Label_MasterDataRows);
            this.GroupBox_Master.Controls.Add(this.NumericUpDown_MasterData_RowCount);
            this.GroupBox_Master.Controls.Add(this.Label_MasterData);
            this.GroupBox_Master.Controls.Add(this.Label_MasterFooterRows);
            this.GroupBox_Master.Controls.Add(this.NumericUpDown_MasterFooter_RowCount);
            this.GroupBox_Master.Controls.Add(this.Label_MasterFooter);
            this.GroupBox_Master.Controls.Add(this.Label_MasterHeaderRows);
            this.GroupBox_Master.Controls.Add(this.NumericUpDown_MasterHeader_RowCount);
            this.GroupBox_Master.Controls.Add(this.Label_MasterHeader);
            this.GroupBox_Master.Location = new System.Drawing.Point(12, 73);
            this.GroupBox_Master.Name = "GroupBox_Master";
            this.GroupBox_Master.Size = new System.Drawing.Size(240, 186);
            this.GroupBox_Master.TabIndex = 7;
            this.GroupBox_Master.TabStop = false;
            this.GroupBox_Master.Text = "主数据段";
            // 
            // NumericUpDown_MasterData_StartRow
            // 
            this.NumericUpDown_MasterData_StartRow.Location = new System.Drawing.Point(171, 148);
            this.NumericUpDown_MasterData_StartRow.Name = "NumericUpDown_MasterData_StartRow";
            this.NumericUpDown_MasterData_StartRow.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_MasterData_StartRow.TabIndex = 16;
            this.NumericUpDown_MasterData_StartRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(125, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "起始行";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CheckBox_MasterFooterOnlyFirstPage
            // 
            this.CheckBox_MasterFooterOnlyFirstPage.AutoSize = true;
            this.CheckBox_MasterFooterOnlyFirstPage.Location = new System.Drawing.Point(137, 56);
            this.CheckBox_MasterFooterOnlyFirstPage.Name = "CheckBox_MasterFooterOnlyFirstPage";
            this.CheckBox_MasterFooterOnlyFirstPage.Size = new System.Drawing.Size(60, 16);
            this.CheckBox_MasterFooterOnlyFirstPage.TabIndex = 7;
            this.CheckBox_MasterFooterOnlyFirstPage.Text = "仅首页";
            this.CheckBox_MasterFooterOnlyFirstPage.UseVisualStyleBackColor = true;
            // 
            // CheckBox_MasterHeaderOnlyFirstPage
            // 
            this.CheckBox_MasterHeaderOnlyFirstPage.AutoSize = true;
            this.CheckBox_MasterHeaderOnlyFirstPage.Location = new System.Drawing.Point(137, 25);
            this.CheckBox_MasterHeaderOnlyFirstPage.Name = "CheckBox_MasterHeaderOnlyFirstPage";
            this.CheckBox_MasterHeaderOnlyFirstPage.Size = new System.Drawing.Size(60, 16);
            this.CheckBox_MasterHeaderOnlyFirstPage.TabIndex = 3;
            this.CheckBox_MasterHeaderOnlyFirstPage.Text = "仅首页";
            this.CheckBox_MasterHeaderOnlyFirstPage.UseVisualStyleBackColor = true;
            // 
            // ComboBox_MasterData
            // 
            this.ComboBox_MasterData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_MasterData.FormattingEnabled = true;
            this.ComboBox_MasterData.Location = new System.Drawing.Point(62, 116);
            this.ComboBox_MasterData.Name = "ComboBox_MasterData";
            this.ComboBox_MasterData.Size = new System.Drawing.Size(169, 20);
            this.ComboBox_MasterData.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "数据源";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CheckBox_MasterDataAutoRowHeight
            // 
            this.CheckBox_MasterDataAutoRowHeight.AutoSize = true;
            this.CheckBox_MasterDataAutoRowHeight.Location = new System.Drawing.Point(137, 87);
            this.CheckBox_MasterDataAutoRowHeight.Name = "CheckBox_MasterDataAutoRowHeight";
            this.CheckBox_MasterDataAutoRowHeight.Size = new System.Drawing.Size(72, 16);
            this.CheckBox_MasterDataAutoRowHeight.TabIndex = 11;
            this.CheckBox_MasterDataAutoRowHeight.Text = "自动行高";
            this.CheckBox_MasterDataAutoRowHeight.UseVisualStyleBackColor = true;
            // 
            // CheckBox_MasterDataBreakPage
            // 
            this.CheckBox_MasterDataBreakPage.AutoSize = true;
            this.CheckBox_MasterDataBreakPage.Location = new System.Drawing.Point(62, 150);
            this.CheckBox_MasterDataBreakPage.Name = "CheckBox_MasterDataBreakPage";
            this.CheckBox_MasterDataBreakPage.Size = new System.Drawing.Size(48, 16);
            this.CheckBox_MasterDataBreakPage.TabIndex = 14;
            this.CheckBox_MasterDataBreakPage.Text = "断页";
            this.CheckBox_MasterDataBreakPage.UseVisualStyleBackColor = true;
            // 
            // Label_MasterDataRows
            // 
            this.Label_MasterDataRows.AutoSize = true;
            this.Label_MasterDataRows.Location = new System.Drawing.Point(106, 89);
            this.Label_MasterDataRows.Name = "Label_MasterDataRows";
            this.Label_MasterDataRows.Size = new System.Drawing.Size(17, 12);
            this.Label_MasterDataRows.TabIndex = 10;
            this.Label_MasterDataRows.Text = "行";
            // 
            // NumericUpDown_MasterData_RowCount
            // 
            this.NumericUpDown_MasterData_RowCount.Location = new System.Drawing.Point(62, 85);
            this.NumericUpDown_MasterData_RowCount.Name = "NumericUpDown_MasterData_RowCount";
            this.NumericUpDown_MasterData_RowCount.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_MasterData_RowCount.TabIndex = 9;
            this.NumericUpDown_MasterData_RowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_MasterData
            // 
            this.Label_MasterData.AutoSize = true;
            this.Label_MasterData.Location = new System.Drawing.Point(26, 89);
            this.Label_MasterData.Name = "Label_MasterData";
            this.Label_MasterData.Size = new System.Drawing.Size(29, 12);
            this.Label_MasterData.TabIndex = 8;
            this.Label_MasterData.Text = "主段";
            this.Label_MasterData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_MasterFooterRows
            // 
            this.Label_MasterFooterRows.AutoSize = true;
            this.Label_MasterFooterRows.Location = new System.Drawing.Point(106, 55);
            this.Label_MasterFooterRows.Name = "Label_MasterFooterRows";
            this.Label_MasterFooterRows.Size = new System.Drawing.Size(17, 12);
            this.Label_MasterFooterRows.TabIndex = 6;
            this.Label_MasterFooterRows.Text = "行";
            // 
            // NumericUpDown_MasterFooter_RowCount
            // 
            this.NumericUpDown_MasterFooter_RowCount.Location = new System.Drawing.Point(62, 54);
            this.NumericUpDown_MasterFooter_RowCount.Name = "NumericUpDown_MasterFooter_RowCount";
            this.NumericUpDown_MasterFooter_RowCount.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_MasterFooter_RowCount.TabIndex = 5;
            this.NumericUpDown_MasterFooter_RowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_MasterFooter
            // 
            this.Label_MasterFooter.AutoSize = true;
            this.Label_MasterFooter.Location = new System.Drawing.Point(26, 58);
            this.Label_MasterFooter.Name = "Label_MasterFooter";
            this.Label_MasterFooter.Size = new System.Drawing.Size(29, 12);
            this.Label_MasterFooter.TabIndex = 4;
            this.Label_MasterFooter.Text = "主脚";
            this.Label_MasterFooter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_MasterHeaderRows
            // 
            this.Label_MasterHeaderRows.AutoSize = true;
            this.Label_MasterHeaderRows.Location = new System.Drawing.Point(106, 27);
            this.Label_MasterHeaderRows.Name = "Label_MasterHeaderRows";
            this.Label_MasterHeaderRows.Size = new System.Drawing.Size(17, 12);
            this.Label_MasterHeaderRows.TabIndex = 2;
            this.Label_MasterHeaderRows.Text = "行";
            // 
            // NumericUpDown_MasterHeader_RowCount
            // 
            this.NumericUpDown_MasterHeader_RowCount.Location = new System.Drawing.Point(62, 23);
            this.NumericUpDown_MasterHeader_RowCount.Name = "NumericUpDown_MasterHeader_RowCount";
            this.NumericUpDown_MasterHeader_RowCount.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_MasterHeader_RowCount.TabIndex = 1;
            this.NumericUpDown_MasterHeader_RowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_MasterHeader
            // 
            this.Label_MasterHeader.AutoSize = true;
            this.Label_MasterHeader.Location = new System.Drawing.Point(26, 27);
            this.Label_MasterHeader.Name = "Label_MasterHeader";
            this.Label_MasterHeader.Size = new System.Drawing.Size(29, 12);
            this.Label_MasterHeader.TabIndex = 0;
            this.Label_MasterHeader.Text = "主头";
            this.Label_MasterHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GroupBox_Child
            // 
            this.GroupBox_Child.Controls.Add(this.NumericUpDown_ChildData_StartRow);
            this.GroupBox_Child.Controls.Add(this.label6);
            this.GroupBox_Child.Controls.Add(this.ComboBox_ChildData);
            this.GroupBox_Child.Controls.Add(this.label2);
            this.GroupBox_Child.Controls.Add(this.CheckBox_ChildDataAutoRowHeight);
            this.GroupBox_Child.Controls.Add(this.Label_ChildDataRows);
            this.GroupBox_Child.Controls.Add(this.NumericUpDown_ChildData);
            this.GroupBox_Child.Controls.Add(this.Label_ChildData);
            this.GroupBox_Child.Controls.Add(this.Label_ChildFooterRows);
            this.GroupBox_Child.Controls.Add(this.NumericUpDown_ChildFooter);
            this.GroupBox_Child.Controls.Add(this.Label_ChildFooter);
            this.GroupBox_Child.Controls.Add(this.Label_ChildHeaderRows);
            this.GroupBox_Child.Controls.Add(this.NumericUpDown_ChildHeader);
            this.GroupBox_Child.Controls.Add(this.Label_ChildHeader);
            this.GroupBox_Child.Location = new System.Drawing.Point(263, 12);
            this.GroupBox_Child.Name = "GroupBox_Child";
            this.GroupBox_Child.Size = new System.Drawing.Size(280, 149);
            this.GroupBox_Child.TabIndex = 8;
            this.GroupBox_Child.TabStop = false;
            this.GroupBox_Child.Text = "子数据段";
            // 
            // NumericUpDown_ChildData_StartRow
            // 
            this.NumericUpDown_ChildData_StartRow.Location = new System.Drawing.Point(62, 117);
            this.NumericUpDown_ChildData_StartRow.Name = "NumericUpDown_ChildData_StartRow";
            this.NumericUpDown_ChildData_StartRow.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_ChildData_StartRow.TabIndex = 20;
            this.NumericUpDown_ChildData_StartRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 121);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 19;
            this.label6.Text = "起始行";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ComboBox_ChildData
            // 
            this.ComboBox_ChildData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_ChildData.FormattingEnabled = true;
            this.ComboBox_ChildData.Location = new System.Drawing.Point(62, 86);
            this.ComboBox_ChildData.Name = "ComboBox_ChildData";
            this.ComboBox_ChildData.Size = new System.Drawing.Size(200, 20);
            this.ComboBox_ChildData.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "数据源";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CheckBox_ChildDataAutoRowHeight
            // 
            this.CheckBox_ChildDataAutoRowHeight.AutoSize = true;
            this.CheckBox_ChildDataAutoRowHeight.Location = new System.Drawing.Point(155, 56);
            this.CheckBox_ChildDataAutoRowHeight.Name = "CheckBox_ChildDataAutoRowHeight";
            this.CheckBox_ChildDataAutoRowHeight.Size = new System.Drawing.Size(72, 16);
            this.CheckBox_ChildDataAutoRowHeight.TabIndex = 10;
            this.CheckBox_ChildDataAutoRowHeight.Text = "自动行高";
            this.CheckBox_ChildDataAutoRowHeight.UseVisualStyleBackColor = true;
            // 
            // Label_ChildDataRows
            // 
            this.Label_ChildDataRows.AutoSize = true;
            this.Label_ChildDataRows.Location = new System.Drawing.Point(107, 58);
            this.Label_ChildDataRows.Name = "Label_ChildDataRows";
            this.Label_ChildDataRows.Size = new System.Drawing.Size(17, 12);
            this.Label_ChildDataRows.TabIndex = 8;
            this.Label_ChildDataRows.Text = "行";
            // 
            // NumericUpDown_ChildData
            // 
            this.NumericUpDown_ChildData.Location = new System.Drawing.Point(61, 54);
            this.NumericUpDown_ChildData.Name = "NumericUpDown_ChildData";
            this.NumericUpDown_ChildData.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_ChildData.TabIndex = 7;
            this.NumericUpDown_ChildData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_ChildData
            // 
            this.Label_ChildData.AutoSize = true;
            this.Label_ChildData.Location = new System.Drawing.Point(26, 58);
            this.Label_ChildData.Name = "Label_ChildData";
            this.Label_ChildData.Size = new System.Drawing.Size(29, 12);
            this.Label_ChildData.TabIndex = 6;
            this.Label_ChildData.Text = "子段";
            this.Label_ChildData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_ChildFooterRows
            // 
            this.Label_ChildFooterRows.AutoSize = true;
            this.Label_ChildFooterRows.Location = new System.Drawing.Point(242, 28);
            this.Label_ChildFooterRows.Name = "Label_ChildFooterRows";
            this.Label_ChildFooterRows.Size = new System.Drawing.Size(17, 12);
            this.Label_ChildFooterRows.TabIndex = 5;
            this.Label_ChildFooterRows.Text = "行";
            // 
            // NumericUpDown_ChildFooter
            // 
            this.NumericUpDown_ChildFooter.Location = new System.Drawing.Point(185, 24);
            this.NumericUpDown_ChildFooter.Name = "NumericUpDown_ChildFooter";
            this.NumericUpDown_ChildFooter.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_ChildFooter.TabIndex = 4;
            this.NumericUpDown_ChildFooter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_ChildFooter
            // 
            this.Label_ChildFooter.AutoSize = true;
            this.Label_ChildFooter.Location = new System.Drawing.Point(155, 28);
            this.Label_ChildFooter.Name = "Label_ChildFooter";
            this.Label_ChildFooter.Size = new System.Drawing.Size(29, 12);
            this.Label_ChildFooter.TabIndex = 3;
            this.Label_ChildFooter.Text = "子脚";
            this.Label_ChildFooter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_ChildHeaderRows
            // 
            this.Label_ChildHeaderRows.AutoSize = true;
            this.Label_ChildHeaderRows.Location = new System.Drawing.Point(107, 28);
            this.Label_ChildHeaderRows.Name = "Label_ChildHeaderRows";
            this.Label_ChildHeaderRows.Size = new System.Drawing.Size(17, 12);
            this.Label_ChildHeaderRows.TabIndex = 2;
            this.Label_ChildHeaderRows.Text = "行";
            // 
            // NumericUpDown_ChildHeader
            // 
            this.NumericUpDown_ChildHeader.Location = new System.Drawing.Point(61, 24);
            this.NumericUpDown_ChildHeader.Name = "NumericUpDown_ChildHeader";
            this.NumericUpDown_ChildHeader.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_ChildHeader.TabIndex = 1;
            this.NumericUpDown_ChildHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_ChildHeader
            // 
            this.Label_ChildHeader.AutoSize = true;
            this.Label_ChildHeader.Location = new System.Drawing.Point(26, 28);
            this.Label_ChildHeader.Name = "Label_ChildHeader";
            this.Label_ChildHeader.Size = new System.Drawing.Size(29, 12);
            this.Label_ChildHeader.TabIndex = 0;
            this.Label_ChildHeader.Text = "子头";
            this.Label_ChildHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GroupBox_Detail
            // 
            this.GroupBox_Detail.Controls.Add(this.NumericUpDown_DetailData_StartRow);
            this.GroupBox_Detail.Controls.Add(this.label5);
            this.GroupBox_Detail.Controls.Add(this.ComboBox_DetailData);
            this.GroupBox_Detail.Controls.Add(this.label3);
            this.GroupBox_Detail.Controls.Add(this.CheckBox_DetailDataAutoRowHeight);
            this.GroupBox_Detail.Controls.Add(this.Label_DetailDataRows);
            this.GroupBox_Detail.Controls.Add(this.NumericUpDown_DetailData_RowCount);
            this.GroupBox_Detail.Controls.Add(this.Label_DetailData);
            this.GroupBox_Detail.Controls.Add(this.Label_DetailFooterRows);
            this.GroupBox_Detail.Controls.Add(this.NumericUpDown_DetailFooter_RowCount);
            this.GroupBox_Detail.Controls.Add(this.Label_DetailFooter);
            this.GroupBox_Detail.Controls.Add(this.Label_DetailHeaderRows);
            this.GroupBox_Detail.Controls.Add(this.NumericUpDown_DetailHeader_RowCount);
            this.GroupBox_Detail.Controls.Add(this.Label_DetailHeader);
            this.GroupBox_Detail.Location = new System.Drawing.Point(263, 169);
            this.GroupBox_Detail.Name = "GroupBox_Detail";
            this.GroupBox_Detail.Size = new System.Drawing.Size(280, 154);
            this.GroupBox_Detail.TabIndex = 9;
            this.GroupBox_Detail.TabStop = false;
            this.GroupBox_Detail.Text = "从数据段";
            // 
            // NumericUpDown_DetailData_StartRow
            // 
            this.NumericUpDown_DetailData_StartRow.Location = new System.Drawing.Point(62, 119);
            this.NumericUpDown_DetailData_StartRow.Name = "NumericUpDown_DetailData_StartRow";
            this.NumericUpDown_DetailData_StartRow.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_DetailData_StartRow.TabIndex = 18;
            this.NumericUpDown_DetailData_StartRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "起始行";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ComboBox_DetailData
            // 
            this.ComboBox_DetailData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_DetailData.FormattingEnabled = true;
            this.ComboBox_DetailData.Location = new System.Drawing.Point(62, 86);
            this.ComboBox_DetailData.Name = "ComboBox_DetailData";
            this.ComboBox_DetailData.Size = new System.Drawing.Size(200, 20);
            this.ComboBox_DetailData.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 15;
            this.label3.Text = "数据源";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CheckBox_DetailDataAutoRowHeight
            // 
            this.CheckBox_DetailDataAutoRowHeight.AutoSize = true;
            this.CheckBox_DetailDataAutoRowHeight.Location = new System.Drawing.Point(155, 56);
            this.CheckBox_DetailDataAutoRowHeight.Name = "CheckBox_DetailDataAutoRowHeight";
            this.CheckBox_DetailDataAutoRowHeight.Size = new System.Drawing.Size(72, 16);
            this.CheckBox_DetailDataAutoRowHeight.TabIndex = 10;
            this.CheckBox_DetailDataAutoRowHeight.Text = "自动行高";
            this.CheckBox_DetailDataAutoRowHeight.UseVisualStyleBackColor = true;
            // 
            // Label_DetailDataRows
            // 
            this.Label_DetailDataRows.AutoSize = true;
            this.Label_DetailDataRows.Location = new System.Drawing.Point(107, 58);
            this.Label_DetailDataRows.Name = "Label_DetailDataRows";
            this.Label_DetailDataRows.Size = new System.Drawing.Size(17, 12);
            this.Label_DetailDataRows.TabIndex = 8;
            this.Label_DetailDataRows.Text = "行";
            // 
            // NumericUpDown_DetailData_RowCount
            // 
            this.NumericUpDown_DetailData_RowCount.Location = new System.Drawing.Point(62, 54);
            this.NumericUpDown_DetailData_RowCount.Name = "NumericUpDown_DetailData_RowCount";
            this.NumericUpDown_DetailData_RowCount.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_DetailData_RowCount.TabIndex = 7;
            this.NumericUpDown_DetailData_RowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_DetailData
            // 
            this.Label_DetailData.AutoSize = true;
            this.Label_DetailData.Location = new System.Drawing.Point(26, 58);
            this.Label_DetailData.Name = "Label_DetailData";
            this.Label_DetailData.Size = new System.Drawing.Size(29, 12);
            this.Label_DetailData.TabIndex = 6;
            this.Label_DetailData.Text = "从段";
            this.Label_DetailData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_DetailFooterRows
            // 
            this.Label_DetailFooterRows.AutoSize = true;
            this.Label_DetailFooterRows.Location = new System.Drawing.Point(245, 28);
            this.Label_DetailFooterRows.Name = "Label_DetailFooterRows";
            this.Label_DetailFooterRows.Size = new System.Drawing.Size(17, 12);
            this.Label_DetailFooterRows.TabIndex = 5;
            this.Label_DetailFooterRows.Text = "行";
            // 
            // NumericUpDown_DetailFooter_RowCount
            // 
            this.NumericUpDown_DetailFooter_RowCount.Location = new System.Drawing.Point(188, 24);
            this.NumericUpDown_DetailFooter_RowCount.Name = "NumericUpDown_DetailFooter_RowCount";
            this.NumericUpDown_DetailFooter_RowCount.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_DetailFooter_RowCount.TabIndex = 4;
            this.NumericUpDown_DetailFooter_RowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_DetailFooter
            // 
            this.Label_DetailFooter.AutoSize = true;
            this.Label_DetailFooter.Location = new System.Drawing.Point(155, 28);
            this.Label_DetailFooter.Name = "Label_DetailFooter";
            this.Label_DetailFooter.Size = new System.Drawing.Size(29, 12);
            this.Label_DetailFooter.TabIndex = 3;
            this.Label_DetailFooter.Text = "从脚";
            this.Label_DetailFooter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_DetailHeaderRows
            // 
            this.Label_DetailHeaderRows.AutoSize = true;
            this.Label_DetailHeaderRows.Location = new System.Drawing.Point(107, 28);
            this.Label_DetailHeaderRows.Name = "Label_DetailHeaderRows";
            this.Label_DetailHeaderRows.Size = new System.Drawing.Size(17, 12);
            this.Label_DetailHeaderRows.TabIndex = 2;
            this.Label_DetailHeaderRows.Text = "行";
            // 
            // NumericUpDown_DetailHeader_RowCount
            // 
            this.NumericUpDown_DetailHeader_RowCount.Location = new System.Drawing.Point(62, 24);
            this.NumericUpDown_DetailHeader_RowCount.Name = "NumericUpDown_DetailHeader_RowCount";
            this.NumericUpDown_DetailHeader_RowCount.Size = new System.Drawing.Size(40, 21);
            this.NumericUpDown_DetailHeader_RowCount.TabIndex = 1;
            this.NumericUpDown_DetailHeader_RowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // Label_DetailHeader
            // 
            this.Label_DetailHeader.AutoSize = true;
            this.Label_DetailHeader.Location = new System.Drawing.Point(26, 28);
            this.Label_DetailHeader.Name = "Label_DetailHeader";
            this.Label_DetailHeader.Size = new System.Drawing.Size(29, 12);
            this.Label_DetailHeader.TabIndex = 0;
            this.Label_DetailHeader.Text = "从头";
            this.Label_DetailHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_NoPrint
            // 
            this.checkBox_NoPrint.AutoSize = true;
            this.checkBox_NoPrint.Location = new System.Drawing.Point(61, 22);
            this.checkBox_NoPrint.Name = "checkBox_NoPrint";
            this.checkBox_NoPrint.Size = new System.Drawing.Size(120, 16);
            this.checkBox_NoPrint.TabIndex = 10;
            this.checkBox_NoPrint.Text = "本页不输出打印页";
            this.checkBox_NoPrint.UseVisualStyleBackColor = true;
            // 
            // groupBox_Print
            // 
            this.groupBox_Print.Controls.Add(this.checkBox_NoPrint);
            this.groupBox_Print.Location = new System.Drawing.Point(12, 271);
            this.groupBox_Print.Name = "groupBox_Print";
            this.groupBox_Print.Size = new System.Drawing.Size(240, 52);
            this.groupBox_Print.TabIndex = 7;
            this.groupBox_Print.TabStop = false;
            this.groupBox_Print.Text = "输出选项";
            // 
            // MakeupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 367);
            this.Controls.Add(this.GroupBox_Detail);
            this.Controls.Add(this.GroupBox_Child);
            this.Controls.Add(this.groupBox_Print);
            this.Controls.Add(this.GroupBox_Master);
            this.Controls.Add(this.GroupBox_Page);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.Button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MakeupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "版式设置";
            this.GroupBox_Page.ResumeLayout(false);
            this.GroupBox_Page.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Footer_RowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_Header_RowCount)).EndInit();
            this.GroupBox_Master.ResumeLayout(false);
            this.GroupBox_Master.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_MasterData_StartRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_MasterData_RowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_MasterFooter_RowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_MasterHeader_RowCount)).EndInit();
            this.GroupBox_Child.ResumeLayout(false);
            this.GroupBox_Child.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_ChildData_StartRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_ChildData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_ChildFooter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_ChildHeader)).EndInit();
            this.GroupBox_Detail.ResumeLayout(false);
            this.GroupBox_Detail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_DetailData_StartRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_DetailData_RowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_DetailFooter_RowCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_DetailHeader_RowCount)).EndInit();
            this.groupBox_Print.ResumeLayout(false);
            this.groupBox_Print.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
