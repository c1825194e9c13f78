/*
 * A modal dialog lists the sub-verbs of one verb of a frame image item in a grid and lets the user
 * change, delete or reload their image numbers. ShowEdit must run first, because it stores the
 * image manager, the frame item and the verb position that every other method reads. It then fills
 * the image-number combo box, fills the grid and shows the dialog. Edits go straight into the
 * verb's SubVerbList, and after each change ShowSubVerbs copies that list into a DataTable bound
 * to the grid. Refresh rebuilds the list from a frame object created by reflection from the item's
 * assembly.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace Synelix.Enterprise
{
    public partial class SubVerImageEditForm : Form
    {
        #region 构造函数

        public SubVerImageEditForm()
        {
            // This call must come before the next two, which use the imageList, buttons and Grid
            // it creates.
            InitializeComponent();

            SetButtonImage();
            CreateSubVerbTable();
        }

        private void SetButtonImage()
        {
            // Positions 0 to 2 are the images the designer keys as Refresh, Edit and Delete.
            button_Refresh.Image = imageList.Images[0];
            button_Edit.Image    = imageList.Images[1];
            button_Delete.Image  = imageList.Images[2];
        }

        #endregion

        #region 辅助函数

        private ModuleImageManage FModuleManage;
        private FrameImageItem    FFrameItem;
        private DataTable         FSubVerbTable;
        /// <summary>
        /// Position of the edited verb in FFrameItem.VerbList, set by ShowEdit.
        /// </summary>
        private int               FItemIndex;

        private void CreateSubVerbTable()
        {
            FSubVerbTable = new DataTable("VerbList");

            DataColumn column = new DataColumn();

            column.ColumnName = "Order";
            column.Caption    = "次序";
            column.DataType   = typeof(int);

            FSubVerbTable.Columns.Add(column);

            column            = new DataColumn();
            column.ColumnName = "VerbName";
            column.Caption    = "功能";
            column.DataType   = typeof(string);

            FSubVerbTable.Columns.Add(column);

            column            = new DataColumn();
            column.ColumnName = "ImageList";
            column.Caption    = "图标号";
            column.DataType   = typeof(int);

            FSubVerbTable.Columns.Add(column);

            column            = new DataColumn();
            column.ColumnName = "Image";
            column.Caption    = "图标";
            column.DataType   = typeof(Image);

            FSubVerbTable.Columns.Add(column);

            // Binding the table lets the grid build its columns; the Columns[0..3] settings below
            // assume they follow the table's order: Order, VerbName, ImageList, Image.
            Grid.DataSource = FSubVerbTable;

            // Grid["Order"]
            Grid.Columns[0].Width     = 40;
            Grid.Columns[0].HeaderText = "次序";
            Grid.Columns[0].DefaultCellStyle.Alignment 
                                     = DataGridViewContentAlignment.MiddleCenter;

            // Grid["VerbName"]
            Grid.Columns[1].Width     = 150;
            Grid.Columns[1].HeaderText = "功能";
            Grid.Columns[1].DefaultCellStyle.Alignment 
                                     = DataGridViewContentAlignment.MiddleLeft;

            // Grid["ImageList"]
            Grid.Columns[2].Width     = 60;
            Grid.Columns[2].HeaderText = "图标号";
            Grid.Columns[2].DefaultCellStyle.Alignment 
                                     = DataGridViewContentAlignment.MiddleCenter;

            // Grid["Image"]
            Grid.Columns[3].Width     = 40;
            Grid.Columns[3].HeaderText = "图标";
            Grid.Columns[3].DefaultCellStyle.Alignment 
                                     = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Adds one item per manager image, with the image's position as its text, so item i stands
        /// for image i. The owner-drawn combo uses e.Index to fetch that same image, and the first
        /// item is selected whenever there is any.
        /// </summary>
        private void LoadImageList()
        {
            comboBox_ImageIndex.Items.Clear();

            for (int ii = 0; ii < FModuleManage.ImageList.Count; ii++)
            {
                comboBox_ImageIndex.Items.Add(ii.ToString());
            }

            if (comboBox_ImageIndex.Items.Count > 0)
            {
                comboBox_ImageIndex.SelectedIndex = 0;
            }
        }

        private void ShowSubVerbs()
        {
            // Remembers the current cell so the selection can be restored after refilling; with no
            // current cell it falls back to row 0, column 0.
            int columnIndex, rowIndex;

            if (object.ReferenceEquals(Grid.CurrentCell, null))
            {
                rowIndex   = 0;
                columnIndex   = 0;
            }
            else
            {
                rowIndex   = Grid.CurrentCell.RowIndex;
                columnIndex   = Grid.CurrentCell.ColumnIndex;
            }

            if (FFrameItem.VerbList[FItemIndex].SubVerbList.Count == 0)
            {
                FSubVerbTable.Rows.Clear();
            }
            else
            {
                // Resizes the table to the list length instead of rebuilding it. With 5 rows and 3
                // sub-verbs, rows 4 and 3 are removed from the end; with 1 row and 3 sub-verbs,
                // two empty rows are appended.
                while (FSubVerbTable.Rows.Count > FFrameItem.VerbList[FItemIndex].SubVerbList.Count)
                {
                    FSubVerbTable.Rows.Remove(FSubVerbTable.Rows[FSubVerbTable.Rows.Count - 1]);
                }

                while (FSubVerbTable.Rows.Count < FFrameItem.VerbList[FItemIndex].SubVerbList.Count)
                {
                    FSubVerbTable.Rows.Add(new object[4]);
                }
            }

            FSubVerbTable.AcceptChanges();

            // Row ii takes the values of sub-verb ii, so grid row positions match SubVerbList
            // positions, which the Edit and Delete handlers rely on.
            for (int ii = 0; ii < FFrameItem.VerbList[FItemIndex].SubVerbList.Count; ii++)
            {
                FSubVerbTable.Rows[ii].BeginEdit();

                FSubVerbTable.Rows[ii][0] = FFrameItem.VerbList[FItemIndex].SubVerbList[ii].VerbIndex;
                FSubVerbTable.Rows[ii][1] = FFrameItem.VerbList[FItemIndex].SubVerbList[ii].VerbName;
                FSubVerbTable.Rows[ii][2] = FFrameItem.VerbList[FItemIndex].SubVerbList[ii].ImageIndex;

                if ((FFrameItem.VerbList[FItemIndex].SubVerbList[ii].ImageIndex >= 0) &&
                    (FFrameItem.VerbList[FItemIndex].SubVerbList[ii].ImageIndex <= FModuleManage.ImageList.Count - 1))
                {
                    // Works on a clone so that making fuchsia transparent leaves the manager's
                    // shared image as it was.
                    Bitmap bitmap = (Bitmap)(FModuleManage.ImageList[FFrameItem.VerbList[FItemIndex].SubVerbList[ii].ImageIndex] as Bitmap).Clone();
                    
                    bitmap.MakeTransparent(Color.Fuchsia);

                    FSubVerbTable.Rows[ii][3] = bitmap;
                }

                FSubVerbTable.Rows[ii].EndEdit();
            }

            FSubVerbTable.AcceptChanges();

            if (FFrameItem.VerbList[FItemIndex].SubVerbList.Count > 0)
            {
                // Clamps the remembered row; for example, row 4 after a delete that leaves 4
                // sub-verbs becomes row 3.
                if (rowIndex > FFrameItem.VerbList[FItemIndex].SubVerbList.Count - 1)
                {
                    rowIndex = FFrameItem.VerbList[FItemIndex].SubVerbList.Count - 1;
                }

                Grid.CurrentCell = Grid.Rows[rowIndex].Cells[columnIndex];
            }

            // Edit stays disabled while the grid has no current row.
            button_Edit.Enabled = !object.ReferenceEquals(Grid.CurrentRow, null);
        }

        public void ShowEdit(ModuleImageManage manage, FrameImageItem frameitem, int AIndex, Form F)
        {
            FModuleManage = manage;
            FFrameItem    = frameitem;
            FItemIndex    = AIndex;

            LoadImageList();
            ShowSubVerbs();

            PageVerb.Text = FFrameItem.VerbList[FItemIndex].VerbName;

            // Blocks until the dialog closes; by then every change is already written into the
            // frame item.
            ShowDialog(F);
        }

        #endregion

        #region 事件函数

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void comboBox_ImageIndex_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();                                                              

            if (e.Index >= 0)
            {
                Bitmap bitmap = (Bitmap)(FModuleManage.ImageList[e.Index] as Bitmap).Clone();

                // 画图标号
                using (SolidBrush brush = new SolidBrush(comboBox_ImageIndex.ForeColor))
                {
                    // Draws the image number padded to two characters at the item's top-left
                    // corner, so 7 becomes " 7".
                    e.Graphics.DrawString(e.Index.ToString().PadLeft(2, ' '), comboBox_ImageIndex.Font, 
                                brush, e.Bounds.Left, e.Bounds.Top);
                }

                // 画图标
                bitmap.MakeTransparent(Color.Fuchsia);

                // Places the image 8 pixels in from the right edge and centres it vertically: an
                // 18-pixel item with a 16-pixel image starts 1 pixel below its top.
                e.Graphics.DrawImage(bitmap, e.Bounds.Right - bitmap.Width - 8, e.Bounds.Top + (e.Bounds.Height - bitmap.Height)/2);

                // Releases the clone made for this item, so each redraw frees its own copy.
                bitmap.Dispose();
            }
        }

        private void button_Refresh_Click(object sender, EventArgs e)
        {
            // Creates a fresh frame object of the type name stored in the frame item.
            SynelixFrame F = GetDataFrameInstance(FFrameItem.FrameTypeName);

            //获取重构前功能索引数
            int VerbIndex_Base = F.GetSubVerbCount(FFrameItem.VerbList[FItemIndex].VerbIndex);

            //重构
            FFrameItem.VerbList[FItemIndex].SubVerbList.Clear();

            // The list was cleared above, so edited image numbers are lost. Each sub-verb ii is
            // re-added with ii as its index, the frame's title and the image number the manager
            // gives for the frame type.
            for (int ii = 0; ii < VerbIndex_Base; ii++)
            {
                int SubVerbImageIndex = FModuleManage.GetFrameSubVerbImageIndex_ByFrameType_Base(
                    F.GetType(), FFrameItem.VerbList[FItemIndex].VerbIndex, ii);

                FFrameItem.VerbList[FItemIndex].SubVerbList.Add(ii,
                    F.GetSubVerbTitle(FFrameItem.VerbList[FItemIndex].VerbIndex, ii), SubVerbImageIndex);
            }

            ShowSubVerbs();
        }

        /// <summary>
        /// 获取框架实例
        /// </summary>
        /// <param name="FrameTypeName">框架类型名称</param>
        /// <returns></returns>
        private SynelixFrame GetDataFrameInstance(string FrameTypeName)
        {
            try
            {
                // Loads the assembly named by the item's collection and creates the type by its
                // full name; CreateInstance returns null when the type is absent.
                Assembly DataAssembly = Assembly.Load(FFrameItem.Collection.AssemblyItem.AssemblyName);

                object V = DataAssembly.CreateInstance(FrameTypeName);

                if (!object.ReferenceEquals(V, null))
                {
                    if (!(V is SynelixFrame))
                    {
                        throw new Exception(string.Format("数据类型必须是[{0}]或其后代!", typeof(SynelixFrame).FullName));
                    }

                    return (SynelixFrame)V;
                }
                else
                {
                    throw new Exception(string.Format("数据类型[{0}]不存在!", FrameTypeName));
                }
            }
            catch (Exception E)
            {
                // This also catches the two exceptions thrown above, so every failure reaches the
                // caller as one exception whose message carries the type name and the inner
                // message.
                throw new Exception(string.Format("系统不能识别数据类型[{0}]!\r\n错误信息:{1}", FrameTypeName, E.Message));
            }
        }

        private void button_Edit_Click(object sender, EventArgs e)
        {
            if (object.ReferenceEquals(Grid.CurrentRow, null))
            {
                return;
            }

            // Stores the combo's position as the image number; with an empty combo that is -1,
            // which ShowSubVerbs treats as out of range and shows no image for.
            FFrameItem.VerbList[FItemIndex].SubVerbList[Grid.CurrentRow.Index].ImageIndex 
                = comboBox_ImageIndex.SelectedIndex;

            ShowSubVerbs();
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            if (!object.ReferenceEquals(Grid.CurrentRow, null))
            {
                // Removes by grid row position, which matches the list position.
                FFrameItem.VerbList[FItemIndex].SubVerbList.Delete(Grid.CurrentRow.Index);

                ShowSubVerbs();
            }
        }

        #endregion
    }
}
