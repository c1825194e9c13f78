/*
 * Edits one entry of an AssemblyItem's module list. It follows the same flow as the frame editor
 * but offers SynelixModule types and reads ModuleName and Caption from a created instance. Pickers
 * for the icon, the namespace and the type are filled in that order, with a lock around each
 * reload so the change handlers stay quiet. DoShowData, DoInsertData and DoUpdateData all address
 * the list entry at the grid's current row index. A set of small EventArgs classes follows; each
 * one only carries values given to its constructor.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Synelix.Enterprise {
    public partial class ModuleImageItemEditForm : CommonEditForm {
        private AssemblyItem FAssemblyItem;

        public ModuleImageItemEditForm() {
            InitializeComponent();
        }

        public ModuleImageItemEditForm(AssemblyItem AAssemblyItem, DataGridView AGrid, ModuleImageManage AModuleManage,
                                       UpdateItemsEvent AEvent,
                                       Form AParentForm = null)
            : base(AGrid, AModuleManage, AEvent, AParentForm) {
            InitializeComponent();
            FAssemblyItem = AAssemblyItem;
            // Each icon entry's text is its own index, so SelectedIndex and the stored ImageIndex
            // are the same number.
            LoadImageList();
            LoadNameSpaceList();
            LoadModuleList();
        }

        private void LoadImageList() {
            comboBox_ImageIndex.Items.Clear();
            for (int i = 0; i < ModuleManage.ImageList.Count; i++) {
                comboBox_ImageIndex.Items.Add(i.ToString());
            }
            if (comboBox_ImageIndex.Items.Count > 0)
                comboBox_ImageIndex.SelectedIndex = 0;
        }

        private void LoadNameSpaceList() {
            Lock();
            try {
                comboBox_NameSpace.Items.Clear();
                var mAssembly = Assembly.LoadFrom(FAssemblyItem.AssemblyFile);
                Type[] types = mAssembly.GetTypes();
                for (int i = 0; i < types.Length; i++) {
                    // IndexOf keeps each namespace once, although many types share it; the list
                    // follows the order in which GetTypes first reports each namespace.
                    if (comboBox_NameSpace.Items.IndexOf(types[i].Namespace) == -1) {
                        comboBox_NameSpace.Items.Add(types[i].Namespace);
                    }
                }
                if (comboBox_NameSpace.Items.Count > 0)
                    comboBox_NameSpace.SelectedIndex = 0;
            } finally {
                UnLock();
            }
        }

        private void LoadModuleList() {
            // The reload is locked so the clearing and the SelectedIndex change below do not run
            // the type handler. GetModuleInfo is then called directly instead.
            Lock();
            try {
                comboBox_ModuleType.Items.Clear();
                if (comboBox_NameSpace.SelectedIndex >= 0) {
                    var mAssembly = Assembly.LoadFrom(FAssemblyItem.AssemblyFile);
                    Type[] types = mAssembly.GetTypes();
                    for (int i = 0; i < types.Length; i++) {
                        // Only types in the chosen namespace that are SynelixModule or derive
                        // from it are offered; the base type itself also passes IsAssignableFrom.
                        if ((types[i].Namespace == comboBox_NameSpace.Text) &&
                            typeof(SynelixModule).IsAssignableFrom(types[i])) {
                            comboBox_ModuleType.Items.Add(types[i].Name);
                        }
                    }
                }
                if (comboBox_ModuleType.Items.Count > 0) {
                    comboBox_ModuleType.SelectedIndex = 0;
                    GetModuleInfo();
                }
            } finally {
                UnLock();
            }
        }

        //获取模块的信息
        private void GetModuleInfo() {
            // The boxes are cleared first, so a name that creates nothing, or creates something
            // other than a SynelixModule, shows empty text.
            textBox_ModuleName.Text = "";
            textBox_DisplayName.Text = "";
            if ((comboBox_NameSpace.SelectedIndex >= 0) && (comboBox_ModuleType.SelectedIndex >= 0)) {
                var mAssembly = Assembly.LoadFrom(FAssemblyItem.AssemblyFile);
                string mFullFormName = comboBox_NameSpace.Text + "." + comboBox_ModuleType.Text;
                // CreateInstance uses the public parameterless constructor and gives null when no
                // type has that full name; null fails the is test.
                object mForm = mAssembly.CreateInstance(mFullFormName);
                if (mForm is SynelixModule) {
                    textBox_ModuleName.Text = (mForm as SynelixModule).ModuleName;
                    textBox_DisplayName.Text = (mForm as SynelixModule).Caption;
                }
            }
        }

        protected override void DoShowData() {
            Text = "修改";
            // This is not locked, so a change of namespace here already runs the handler; the
            // explicit LoadModuleList below still rebuilds the type list for the namespace now
            // selected. For "Sx.Mods.Sales", the namespace is "Sx.Mods" and the type is "Sales".
            comboBox_NameSpace.SelectedIndex =
                comboBox_NameSpace.Items.IndexOf(
                    Path.GetFileNameWithoutExtension(FAssemblyItem.ModuleList[Grid.CurrentCell.RowIndex].ModuleTypeName));
            LoadModuleList();
            comboBox_ModuleType.SelectedIndex =
                comboBox_ModuleType.Items.IndexOf(
                    Path.GetExtension(FAssemblyItem.ModuleList[Grid.CurrentCell.RowIndex].ModuleTypeName).Substring(1));
            // These run last because the type change handler above overwrites the boxes with
            // values from a fresh instance.
            textBox_ModuleName.Text = FAssemblyItem.ModuleList[Grid.CurrentCell.RowIndex].ModuleName;
            textBox_DisplayName.Text = FAssemblyItem.ModuleList[Grid.CurrentCell.RowIndex].DisplayName;
            // A stored index outside the icon list is ignored, so the picker keeps what
            // LoadImageList chose: 0 when images exist.
            if ((FAssemblyItem.ModuleList[Grid.CurrentCell.RowIndex].ImageIndex >= 0) &&
                (FAssemblyItem.ModuleList[Grid.CurrentCell.RowIndex].ImageIndex < comboBox_ImageIndex.Items.Count))
                comboBox_ImageIndex.SelectedIndex = FAssemblyItem.ModuleList[Grid.CurrentCell.RowIndex].ImageIndex;
        }

        protected override void DoInsertData() {
            // The entry is added with the dotted namespace and type name, which DoShowData splits
            // again at the last dot. UpdateEvent is raised only after the list has changed.
            FAssemblyItem.ModuleList.Add(comboBox_NameSpace.Text + "." + comboBox_ModuleType.Text, textBox_ModuleName.Text,
                                         textBox_DisplayName.Text, comboBox_ImageIndex.SelectedIndex);
            if (!ReferenceEquals(UpdateEvent, null)) {
                UpdateEvent();
            }
        }

        protected override void DoUpdateData() {
            // The list index is the grid's current row, so the list order has to match the rows of
            // the grid.
            FAssemblyItem.ModuleList[Grid.CurrentCell.RowIndex].ModuleTypeName = comboBox_NameSpace.Text + "." +
                                                                                  comboBox_ModuleType.Text;
            FAssemblyItem.ModuleList[Grid.CurrentCell.RowIndex].ModuleName = textBox_ModuleName.Text;
            FAssemblyItem.ModuleList[Grid.CurrentCell.RowIndex].DisplayName = textBox_DisplayName.Text;
            FAssemblyItem.ModuleList[Grid.CurrentCell.RowIndex].ImageIndex = comboBox_ImageIndex.SelectedIndex;
            if (!ReferenceEquals(UpdateEvent, null)) {
                UpdateEvent();
            }
        }

        private void comboBox_ImageIndex_DrawItem(object sender, DrawItemEventArgs e) {
            e.DrawBackground();
            e.DrawFocusRectangle();
            if (e.Index >= 0) {
                var mBitmap = (ModuleManage.ImageList[e.Index] as Bitmap).Clone() as Bitmap;
                using (var mBrush = new SolidBrush(comboBox_ImageIndex.ForeColor)) {
                    // PadLeft gives one-digit numbers a leading space, so 7 is drawn as " 7" and
                    // lines up with 10 and above.
                    e.Graphics.DrawString(e.Index.ToString().PadLeft(2, ' '), comboBox_ImageIndex.Font,
                                          mBrush, e.Bounds.Left, e.Bounds.Top + 3);
                }
                mBitmap.MakeTransparent(Color.Fuchsia);
                // The image is placed 8 pixels from the item's right edge and centred vertically.
                // With the 18-pixel item height and a 16-pixel bitmap, it starts 1 pixel below the
                // item top.
                e.Graphics.DrawImage(mBitmap, e.Bounds.Right - mBitmap.Width - 8,
                                     e.Bounds.Top + (e.Bounds.Height - mBitmap.Height) / 2);
                mBitmap.Dispose();
            }
        }

        private void comboBox_NameSpace_SelectedIndexChanged(object sender, EventArgs e) {
            if (!Locked) {
                // GetModuleInfo runs again to clear the boxes when the new namespace has no module
                // types, because LoadModuleList calls it only when a type was found.
                LoadModuleList();
                GetModuleInfo();
            }
        }

        private void comboBox_ModuleType_SelectedIndexChanged(object sender, EventArgs e) {
            if (!Locked) {
                GetModuleInfo();
            }
        }
    }

    #region EventArgs //自定义参数

    /// <summary>
    /// Each of these classes holds the constructor argument unchanged in a public field or property
    /// for the event handler to read.
    /// </summary>
    public class IntegerEventArgs : EventArgs {
        public int Value;

        public IntegerEventArgs(int I) {
            Value = I;
        }
    }

    public class StringEventArgs : EventArgs {
        public string Value;

        public StringEventArgs(string S) {
            Value = S;
        }
    }

    public class SingleEventArgs : EventArgs {
        public float Value;

        public SingleEventArgs(float S) {
            Value = S;
        }
    }

    /// <summary>
    /// Carries a bitmap and three integers stored exactly as passed; the code attaches no meaning
    /// to them.
    /// </summary>
    public class BitmapEventArges : EventArgs {
        public Bitmap Bmp;
        public int Value1;
        public int Value2;
        public int Value3;

        public BitmapEventArges(Bitmap bitmap, int value1, int value2, int value3) {
            Bmp = bitmap;
            Value1 = value1;
            Value2 = value2;
            Value3 = value3;
        }
    }

    public class DoubleEventArgs : EventArgs {
        public double Value;

        public DoubleEventArgs(double d) {
            Value = d;
        }
    }

    public class DateTimeEventArgs : EventArgs {
        public DateTime Value;

        public DateTimeEventArgs(DateTime d) {
            Value = d;
        }
    }

    public class ImageEventArgs : EventArgs {
        public int Value;

        public ImageEventArgs(int Index) {
            Value = Index;
        }
    }

    public class ValueEventArgs : EventArgs {
        public object Value;

        public ValueEventArgs(object d) {
            Value = d;
        }
    }

    public class ValuesEventArgs : EventArgs {
        public object[] Values;

        public ValuesEventArgs(object[] values) {
            Values = values;
        }
    }

    public class GrantTypeEventArgs : EventArgs {
        /// <summary>
        /// Unlike most of these classes, the value is an auto-property with a public setter, so a
        /// handler can change it.
        /// </summary>
        public GrantTypeEventArgs(AuthorityGrant.GrantType gt) {
            Value = gt;
        }

        public AuthorityGrant.GrantType Value { get; set; }
    }

    public class ExcelEventArgs : EventArgs {
        /// <summary>
        /// Wraps an Excel interop workbook, which is exposed read-only through WorkBook.
        /// </summary>
        private readonly Microsoft.Office.Interop.Excel.Workbook FBook;

        public ExcelEventArgs(Microsoft.Office.Interop.Excel.Workbook book) {
            FBook = book;
        }

        public Microsoft.Office.Interop.Excel.Workbook WorkBook {
            get { return FBook; }
        }
    }

    public class DataSetEventArgs : EventArgs {
        /// <summary>
        /// The DataSet is held by reference and is exposed only through the read-only DataSet
        /// property.
        /// </summary>
        private readonly System.Data.DataSet FDataSet;

        public DataSetEventArgs(System.Data.DataSet ADataSet) {
            FDataSet = ADataSet;
        }

        public System.Data.DataSet DataSet {
            get { return FDataSet; }
        }
    }

    #endregion
}
