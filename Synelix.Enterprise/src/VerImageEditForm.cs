/*
 * A modal dialog lists the first-level actions of one frame item in a grid, each with its index,
 * name, icon number and icon preview, and lets the user reassign an icon, delete an action or
 * reload the list. ShowEdit must be called to use it: it stores the module manager and frame item,
 * fills the icon combo box, builds the grid rows and then shows the dialog. Each toolbar action
 * changes FFrameItem.VerbList directly and then calls ShowVerbs. ShowVerbs resizes the table bound
 * to the grid to match the list and rewrites every row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Data;

namespace Synelix.Enterprise
{
    #region 一级功能图标管理

    /// <summary>
    /// 一级功能图标管理
    /// </summary>
    public class VerImageEditForm : Form
    {
        /// <summary>
        /// Set by ShowEdit. LoadImageList, ShowVerbs and the combo box drawing all read its
        /// ImageList, so none of them can run before ShowEdit.
        /// </summary>
        private ModuleImageManage FModuleManage;
        private FrameImageItem FFrameItem;
        /// <summary>
        /// Bound to Grid, with rows that match VerbList by position, so a grid row index is used
        /// directly as the list index by edit, delete and sub-action.
        /// </summary>
        private DataTable FVerbTable;
        private System.ComponentModel.IContainer components;
        private TabControl Page;
        private TabPage PageVerb;
        private DataGridView Grid;
        private ToolStrip toolStrip;
        private ToolStripButton button_Refresh;
        private Button button_Close;
        private ImageList imageList;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBoxEx comboBox_ImageIndex;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton button_Edit;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton button_SubVerb;
        private ToolStripButton button_Delete;

        /// <summary>
        /// Disposing the container also disposes imageList, which was created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only and blocks adding or deleting rows, so data changes only through
        /// the toolbar. The combo box is owner-drawn, so each of its items is painted by
        /// comboBox_ImageIndex_DrawItem.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerImageEditForm));
            this.Page = new System.Windows.Forms.TabControl();
            this.PageVerb = new System.Windows.Forms.TabPage();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.button_Refresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.comboBox_ImageIndex = new ToolStripComboBoxEx();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.button_Edit = new System.Windows.Forms.ToolStripButton();
            this.button_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.button_SubVerb = new System.Windows.Forms.ToolStripButton();
            this.button_Close = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.Page.SuspendLayout();
            this.PageVerb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page
            // 
            this.Page.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.Page.Controls.Add(this.PageVerb);
            this.Page.Location = new System.Drawing.Point(6, 9);
            this.Page.Name = "Page";
            this.Page.SelectedIndex = 0;
            this.Page.Size = new System.Drawing.Size(460, 261);
            this.Page.TabIndex = 1;
            // 
            // PageVerb
            // 
            this.PageVerb.Controls.Add(this.Grid);
            this.PageVerb.Controls.Add(this.toolStrip);
            this.PageVerb.Location = new System.Drawing.Point(4, 22);
            this.PageVerb.Name = "PageVerb";
            this.PageVerb.Padding = new System.Windows.Forms.Padding(3);
            this.PageVerb.Size = new System.Drawing.Size(452, 235);
            this.PageVerb.TabIndex = 1;
            this.PageVerb.Text = "业务名称";
            this.PageVerb.UseVisualStyleBackColor = true;
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.BackgroundColor = System.Drawing.Color.White;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(3, 3);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.Grid.RowTemplate.Height = 23;
            this.Grid.RowTemplate.ReadOnly = true;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.Grid.Size = new System.Drawing.Size(446, 201);
            this.Grid.TabIndex = 16;
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.button_Refresh,
            this.toolStripSeparator1,
            this.toolStripLabel1,
            this.comboBox_ImageIndex,
            this.toolStripSeparator2,
            this.button_Edit,
            this.button_Delete,
            this.toolStripSeparator3,
            this.button_SubVerb});
            this.toolStrip.Location = new System.Drawing.Point(3, 204);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(446, 28);
            this.toolStrip.TabIndex = 15;
            this.toolStrip.Text = "toolStrip";
            // 
            // button_Refresh
            // 
            this.button_Refresh.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.button_Refresh.Name = "button_Refresh";
            this.button_Refresh.Size = new System.Drawing.Size(60, 25);
            this.button_Refresh.Text = "重新获取";
            this.button_Refresh.Click += new System.EventHandler(this.button_Refresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(32, 25);
            this.toolStripLabel1.Text = "图标";
            // 
            // comboBox_ImageIndex
            // 
            this.comboBox_ImageIndex.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.comboBox_ImageIndex.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.comboBox_ImageIndex.DisplayMember = "";
            this.comboBox_ImageIndex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_ImageIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ImageIndex.DropDownWidth = 80;
            this.comboBox_ImageIndex.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.comboBox_ImageIndex.ItemHeight = 18;
            this.comboBox_ImageIndex.MaxDropDownItems = 30;
            this.comboBox_ImageIndex.Name = "comboBox_ImageIndex";
            this.comboBox_ImageIndex.Size = new System.Drawing.Size(80, 25);
            this.comboBox_ImageIndex.ValueMember = "";
            this.comboBox_ImageIndex.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_ImageIndex_DrawItem);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            // 
            // button_Edit
            // 
            this.button_Edit.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.button_Edit.Name = "button_Edit";
            this.button_Edit.Size = new System.Drawing.Size(36, 25);
            this.button_Edit.Text = "修改";
            this.button_Edit.Click += new System.EventHandler(this.button_Edit_Click);
            // 
            // button_Delete
            // 
            this.button_Delete.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(36, 25);
            this.button_Delete.Text = "删除";
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            // 
            // button_SubVerb
            // 
            this.button_SubVerb.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.button_SubVerb.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.button_SubVerb.Name = "button_SubVerb";
            this.button_SubVerb.Size = new System.Drawing.Size(84, 25);
            this.button_SubVerb.Text = "二级功能图标";
            this.button_SubVerb.Click += new System.EventHandler(this.button_SubVerb_Click);
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.button_Close.DialogResult = DialogResult.Cancel;
            this.button_Close.ImageAlign = ContentAlignment.MiddleLeft;
            this.button_Close.ImageKey = "Exit";
            this.button_Close.ImageList = this.imageList;
            this.button_Close.Location = new Point(389, 274);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(75, 25);
            this.button_Close.TabIndex = 5;
            this.button_Close.Text = "关闭(&C)";
            this.button_Close.TextAlign = ContentAlignment.MiddleRight;
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = Color.Fuchsia;
            this.imageList.Images.SetKeyName(0, "Refresh.png");
            this.imageList.Images.SetKeyName(1, "Edit.png");
            this.imageList.Images.SetKeyName(2, "Delete.png");
            this.imageList.Images.SetKeyName(3, "Verb");
            this.imageList.Images.SetKeyName(4, "Exit");
            // 
            // VerImageEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.ClientSize = new Size(471, 306);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.Page);
            this.FormBorderStyle = ((FormBorderStyle)((FormBorderStyle.FixedDialog | FormBorderStyle.FixedSingle)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VerImageEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一级功能图标管理";
            this.Page.ResumeLayout(false);
            this.PageVerb.ResumeLayout(false);
            this.PageVerb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }


        #region 初始化

        /// <summary>
        /// 初始化窗口
        /// </summary>
        public VerImageEditForm()
        {
            // Must run first, because SetButtonImage and CreateVerbTable use imageList and Grid.
            InitializeComponent();

            SetButtonImage();
            CreateVerbTable();
        }

        /// <summary>
        /// 设置按钮的图像
        /// </summary>
        private void SetButtonImage()
        {
            // Images are taken by position, matching the keys set earlier: 0 Refresh, 1 Edit, 2
            // Delete, 3 Verb. Key "Exit" at position 4 is used by the close button.
            button_Refresh.Image = imageList.Images[0];
            button_Edit.Image = imageList.Images[1];
            button_Delete.Image = imageList.Images[2];
            button_SubVerb.Image = imageList.Images[3];
        }

        /// <summary>
        /// 创建动作数据表
        /// </summary>
        private void CreateVerbTable()
        {
            // ShowVerbs writes cells by column position 0 to 3, so this column order must stay as
            // it is. Binding the table generates the grid columns in the same order, which lets
            // them be styled by index right afterwards.
            FVerbTable = new DataTable("VerbList");
            DataColumn Column = new DataColumn();
            Column.ColumnName = "Order";
            Column.Caption = "索引";
            Column.DataType = typeof(System.Int32);
            FVerbTable.Columns.Add(Column);

            Column = new DataColumn();
            Column.ColumnName = "VerbName";
            Column.Caption = "功能";
            Column.DataType = typeof(System.String);
            FVerbTable.Columns.Add(Column);

            Column = new DataColumn();
            Column.ColumnName = "ImageList";
            Column.Caption = "图标号";
            Column.DataType = typeof(System.Int32);
            FVerbTable.Columns.Add(Column);

            Column = new DataColumn();
            Column.ColumnName = "Image";
            Column.Caption = "图标";
            Column.DataType = typeof(System.Drawing.Image);
            FVerbTable.Columns.Add(Column);

            Grid.DataSource = FVerbTable;

            Grid.Columns[0].Width = 40;
            Grid.Columns[0].HeaderText = "索引";
            Grid.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            Grid.Columns[1].Width = 180;
            Grid.Columns[1].HeaderText = "功能";
            Grid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            Grid.Columns[2].Width = 60;
            Grid.Columns[2].HeaderText = "图标号";
            Grid.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            Grid.Columns[3].Width = 40;
            Grid.Columns[3].HeaderText = "图标";
            Grid.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 装入图标数组
        /// </summary>
        private void LoadImageList()
        {
            // Adds one entry per manager image, with the index as its text, so SelectedIndex
            // equals the icon index that button_Edit stores. With no images the combo stays empty
            // and SelectedIndex remains -1.
            comboBox_ImageIndex.Items.Clear();
            for (int i = 0; i < FModuleManage.ImageList.Count; i++)
            {
                comboBox_ImageIndex.Items.Add(i.ToString());
            }
            if (comboBox_ImageIndex.Items.Count > 0)
            {
                comboBox_ImageIndex.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 显示操作名称
        /// </summary>
        private void ShowVerbs()
        {
            // Remembers the current cell so the selection can be restored after the rows are
            // rewritten.
            int gridrow, gridcol;
            if (Grid.CurrentCell == null)
            {
                gridrow = 0;
                gridcol = 0;
            }
            else
            {
                gridrow = Grid.CurrentCell.RowIndex;
                gridcol = Grid.CurrentCell.ColumnIndex;
            }

            if (FFrameItem.VerbList.Count == 0)
            {
                FVerbTable.Rows.Clear();
            }
            else
            {
                // Rows are matched to the list count by trimming from the end or appending empty
                // four-value rows. For example, a table with 5 rows and a list with 3 items loses
                // its last two rows.
                while (FVerbTable.Rows.Count > FFrameItem.VerbList.Count)
                {
                    FVerbTable.Rows.Remove(FVerbTable.Rows[FVerbTable.Rows.Count - 1]);
                }
                while (FVerbTable.Rows.Count < FFrameItem.VerbList.Count)
                {
                    FVerbTable.Rows.Add(new object[4]);
                }
            }
            // Commits the row changes so the table holds no pending additions or deletions before
            // the values are written.
            FVerbTable.AcceptChanges();

            for (int i = 0; i < FFrameItem.VerbList.Count; i++)
            {
                FVerbTable.Rows[i].BeginEdit();
                FVerbTable.Rows[i][0] = FFrameItem.VerbList[i].VerbIndex;
                FVerbTable.Rows[i][1] = FFrameItem.VerbList[i].VerbName;
                FVerbTable.Rows[i][2] = FFrameItem.VerbList[i].ImageIndex;
                // Only an index from 0 to Count-1 gets a preview. With 10 images, an index of -1
                // or 10 leaves column 3 unwritten.
                if (FFrameItem.VerbList[i].ImageIndex >= 0 &&
                    FFrameItem.VerbList[i].ImageIndex <= FModuleManage.ImageList.Count - 1)
                {
                    // Clones the manager's image so that MakeTransparent turns fuchsia pixels
                    // transparent only on the copy.
                    Bitmap bitmap = 
                        (Bitmap)((Image)FModuleManage.ImageList[FFrameItem.VerbList[i].ImageIndex]).Clone();
                    bitmap.MakeTransparent(Color.Fuchsia);
                    FVerbTable.Rows[i][3] = bitmap;
                }
                FVerbTable.Rows[i].EndEdit();
            }
            FVerbTable.AcceptChanges();

            // Clamps the saved row to the new list. If row 4 was current and the list shrinks to 3
            // items, row 2 becomes current; the column is kept.
            if (FFrameItem.VerbList.Count > 0)
            {
                if (gridrow > FFrameItem.VerbList.Count - 1)
                {
                    gridrow = FFrameItem.VerbList.Count - 1;
                }
                Grid.CurrentCell = Grid.Rows[gridrow].Cells[gridcol];
            }
            // Only Edit is toggled here. Delete and sub-action check CurrentRow themselves.
            button_Edit.Enabled = !(Grid.CurrentRow == null);
        }
                
        /// <summary>
        /// 显示窗口
        /// </summary>
        public void ShowEdit(ModuleImageManage manage, FrameImageItem frameitem, Form F)
        {
            // The manager must be stored before LoadImageList and ShowVerbs, because both read its
            // ImageList. The tab caption combines the frame type name and the display name.
            FModuleManage = manage;
            FFrameItem = frameitem;
            LoadImageList();
            ShowVerbs();
            this.PageVerb.Text = FFrameItem.FrameTypeName +
                   "(" + FFrameItem.DisplayName + ")";
            // Modal with F as the owner; the call returns only after the dialog closes.
            ShowDialog(F);
        }

        /// <summary>
        /// 选项组合框重绘
        /// </summary>
        private void comboBox_ImageIndex_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Draws the index padded to two characters at the left edge, and the icon 8 px inside
            // the right edge, centred vertically. For example, an item 18 px high with a 16 px
            // image draws it at Top+1. An index of -1 draws only the background.
            e.DrawBackground();
            e.DrawFocusRectangle();
            if (e.Index >= 0)
            {
                Bitmap bitmap = 
                    (Bitmap)((Image)FModuleManage.ImageList[e.Index]).Clone();
                using (SolidBrush brush = new SolidBrush(comboBox_ImageIndex.ForeColor))
                {
                    e.Graphics.DrawString(e.Index.ToString().PadLeft(2, ' '),
                        comboBox_ImageIndex.Font, brush,
                        e.Bounds.Left, e.Bounds.Top);
                }
                bitmap.MakeTransparent(Color.Fuchsia);
                e.Graphics.DrawImage(bitmap, (e.Bounds.Right - bitmap.Width - 8),
                    e.Bounds.Top + (e.Bounds.Height - bitmap.Height) / 2);
                bitmap.Dispose();
            }
        }

        /// <summary>
        /// 重新获取
        /// </summary>
        private void button_Refresh_Click(object sender, EventArgs e)
        {
            // The frame is created and asked for its verb count before VerbList is cleared, so a
            // failure there leaves the list unchanged. Each verb is then re-added with its title
            // and the base icon index the manager gives for that frame type and position.
            SynelixFrame dataframe = 
                GetDataFrameInstance(FFrameItem.FrameTypeName);
            int vbc = dataframe.GetVerbCount();
            FFrameItem.VerbList.Clear();
            for (int i = 0; i < vbc; i++)
            {
                int imageindex = 
                    FModuleManage.GetFrameVerbImageIndex_ByFrameType_Base(dataframe.GetType(), i);
                FFrameItem.VerbList.Add(i, dataframe.GetVerbTitle(i), imageindex);
            }
            ShowVerbs();
        }

        /// <summary>
        /// 根据程序集和类型获取类的实例对象
        /// </summary>
        /// <param name="FrameTypeName">类型名称</param>
        /// <returns></returns>
        private SynelixFrame GetDataFrameInstance(string FrameTypeName)
        {
            try
            {
                // Loads the assembly named by the owning collection and creates the type by name.
                // A null result means the type is unknown, and a result that is not a SynelixFrame
                // is rejected. Both of these exceptions, as well as load errors, are caught below
                // and rethrown with one combined message.
                Assembly asb = Assembly.Load(FFrameItem.Collection.AssemblyItem.AssemblyName);
                object target = asb.CreateInstance(FrameTypeName);
                if (!(target == null))
                {
                    if (target is SynelixFrame)
                    {
                        return (SynelixFrame)target;
                    }
                    else
                    {
                        throw new Exception(
                            string.Format("数据类型必须是[{0}]或其后代!", typeof(SynelixFrame).FullName));
                    }
                }
                else
                {
                    throw new Exception(
                        string.Format("数据类型[{0}]不存在!", FrameTypeName));
                }
            }
            catch (Exception err)
            {
                throw new Exception(
                    string.Format("系统不能识别数据类型[{0}]!\r\n错误信息:{1}", FrameTypeName, err.Message));
            }
        }

        /// <summary>
        /// 修改按钮事件
        /// </summary>
        private void button_Edit_Click(object sender, EventArgs e)
        {
            if (Grid.CurrentRow != null)
            {
                // Stores the combo's SelectedIndex for the verb at the current grid row. If the
                // combo is empty, -1 is stored, which ShowVerbs then displays without a preview.
                FFrameItem.VerbList[Grid.CurrentRow.Index].ImageIndex = 
                    comboBox_ImageIndex.SelectedIndex;
                ShowVerbs();
            }
        }

        /// <summary>
        /// 二级功能图标按钮事件
        /// </summary>
        private void button_SubVerb_Click(object sender, EventArgs e)
        {
            if (Grid.CurrentRow == null)
            {
                return;
            }

            // Opens the sub-action dialog for the selected verb's position, modal with this form
            // as the owner. The dialog is disposed when it returns.
            using (SubVerImageEditForm F = new SubVerImageEditForm())
            {
                F.ShowEdit(FModuleManage, FFrameItem, Grid.CurrentRow.Index, (Form)this);
            }
        }

        /// <summary>
        /// 删除按钮事件
        /// </summary>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (Grid.CurrentRow != null)
            {
                // Deletes by position. ShowVerbs then trims the table's last row, rewrites the
                // remaining rows and clamps the selection.
                FFrameItem.VerbList.Delete(Grid.CurrentRow.Index);
                ShowVerbs();
            }
        }
        #endregion
    }
    #endregion
}
