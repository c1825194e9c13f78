/*
 * Edits one entry of an AssemblyItem's frame list in a dialog built on CommonEditForm. The
 * constructor fills three pickers in order: icon indices from the shared image list, the distinct
 * namespaces of the types in the assembly file, then the SynelixFrame types of the selected
 * namespace. Choosing a type loads the assembly, creates an instance and copies its FrameName and
 * Caption into read-only boxes. DoShowData maps the grid's current row back onto the pickers, and
 * DoInsertData or DoUpdateData write the dotted type name, the names and the icon index back into
 * the list and then raise UpdateEvent.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Synelix.Enterprise {
    public partial class FrameImageItemEditForm : CommonEditForm {
        /// <summary>
        /// Entry whose FrameList is read and changed. Only the full constructor sets it, so after
        /// the parameterless one it stays null and no list is filled.
        /// </summary>
        private AssemblyItem FAssemblyItem;

        public FrameImageItemEditForm() {
            InitializeComponent();
        }

        public FrameImageItemEditForm(AssemblyItem AAssemblyItem, DataGridView AGrid, ModuleImageManage AModuleManage,
                                      UpdateItemsEvent AEvent,
                                      Form AParentForm = null)
            : base(AGrid, AModuleManage, AEvent, AParentForm) {
            InitializeComponent();
            FAssemblyItem = AAssemblyItem;
            LoadImageList();
            // Namespaces must be loaded first, because LoadFrameList filters types by the
            // namespace selected here.
            LoadNameSpaceList();
            LoadFrameList();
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
            // The change handlers do nothing while Locked is set, so clearing and refilling the
            // list does not set off a reload for each change. The finally block unlocks even when
            // loading the assembly throws.
            Lock();
            try {
                comboBox_NameSpace.Items.Clear();
                var mAssembly = Assembly.LoadFrom(FAssemblyItem.AssemblyFile);
                Type[] types = mAssembly.GetTypes();
                for (int i = 0; i < types.Length; i++) {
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

        private void LoadFrameList() {
            Lock();
            try {
                comboBox_FrameType.Items.Clear();
                if (comboBox_NameSpace.SelectedIndex >= 0) {
                    var mAssembly = Assembly.LoadFrom(FAssemblyItem.AssemblyFile);
                    Type[] types = mAssembly.GetTypes();
                    for (int i = 0; i < types.Length; i++) {
                        // Only types in the chosen namespace that are SynelixFrame or derive from
                        // it are offered.
                        if ((types[i].Namespace == comboBox_NameSpace.Text) && typeof(SynelixFrame).IsAssignableFrom(types[i])) {
                            comboBox_FrameType.Items.Add(types[i].Name);
                        }
                    }
                }
                // GetFrameInfo runs only when some type matched. With none, the boxes keep their
                // old text, which is why the namespace handler calls GetFrameInfo again.
                if (comboBox_FrameType.Items.Count > 0) {
                    comboBox_FrameType.SelectedIndex = 0;
                    GetFrameInfo();
                }
            } finally {
                UnLock();
            }
        }

        //获取窗体信息
        private void GetFrameInfo() {
            // The boxes are cleared first, so a type that cannot be created or is not a
            // SynelixFrame leaves both empty.
            textBox_FrameName.Text = "";
            textBox_DisplayName.Text = "";
            if ((comboBox_NameSpace.SelectedIndex >= 0) && (comboBox_FrameType.SelectedIndex >= 0)) {
                var mAssembly = Assembly.LoadFrom(FAssemblyItem.AssemblyFile);
                string mFullFormName = comboBox_NameSpace.Text + "." + comboBox_FrameType.Text;
                object mForm = mAssembly.CreateInstance(mFullFormName);
                if (mForm is SynelixFrame) {
                    textBox_FrameName.Text = (mForm as SynelixFrame).FrameName;
                    textBox_DisplayName.Text = (mForm as SynelixFrame).Caption;
                }
            }
        }

        protected override void DoShowData() {
            Text = "修改";
            // FrameTypeName is split at its last dot. For "A.B.Frm", GetFileNameWithoutExtension
            // gives "A.B" as the namespace and GetExtension gives ".Frm", trimmed to "Frm" as the
            // type. IndexOf gives -1 when the name is absent, which clears the selection.
            comboBox_NameSpace.SelectedIndex =
                comboBox_NameSpace.Items.IndexOf(
                    Path.GetFileNameWithoutExtension(FAssemblyItem.FrameList[Grid.CurrentCell.RowIndex].FrameTypeName));
            LoadFrameList();
            comboBox_FrameType.SelectedIndex =
                comboBox_FrameType.Items.IndexOf(
                    Path.GetExtension(FAssemblyItem.FrameList[Grid.CurrentCell.RowIndex].FrameTypeName).Substring(1));
            // These are set after the type selection, whose change handler refills the boxes from
            // a new instance, so the stored names are the ones shown.
            textBox_FrameName.Text = FAssemblyItem.FrameList[Grid.CurrentCell.RowIndex].FrameName;
            textBox_DisplayName.Text = FAssemblyItem.FrameList[Grid.CurrentCell.RowIndex].DisplayName;
            if ((FAssemblyItem.FrameList[Grid.CurrentCell.RowIndex].ImageIndex >= 0) &&
                (FAssemblyItem.FrameList[Grid.CurrentCell.RowIndex].ImageIndex < comboBox_ImageIndex.Items.Count))
                comboBox_ImageIndex.SelectedIndex = FAssemblyItem.FrameList[Grid.CurrentCell.RowIndex].ImageIndex;
        }

        protected override void DoInsertData() {
            // Namespace and type are stored joined by a dot, the form DoShowData later splits.
            // SelectedIndex is -1 when the image list is empty.
            FAssemblyItem.FrameList.Add(comboBox_NameSpace.Text + "." + comboBox_FrameType.Text, textBox_FrameName.Text, textBox_DisplayName.Text, comboBox_ImageIndex.SelectedIndex);
            if (!ReferenceEquals(UpdateEvent, null)) {
                UpdateEvent();
            }
        }

        protected override void DoUpdateData() {
            FAssemblyItem.FrameList[Grid.CurrentCell.RowIndex].FrameTypeName = comboBox_NameSpace.Text + "." + comboBox_FrameType.Text;
            FAssemblyItem.FrameList[Grid.CurrentCell.RowIndex].FrameName = textBox_FrameName.Text;
            FAssemblyItem.FrameList[Grid.CurrentCell.RowIndex].DisplayName = textBox_DisplayName.Text;
            FAssemblyItem.FrameList[Grid.CurrentCell.RowIndex].ImageIndex = comboBox_ImageIndex.SelectedIndex;
            if (!ReferenceEquals(UpdateEvent, null)) {
                UpdateEvent();
            }
        }

        private void comboBox_ImageIndex_DrawItem(object sender, DrawItemEventArgs e) {
            e.DrawBackground();
            e.DrawFocusRectangle();
            if (e.Index >= 0) {
                // The code works on a clone so that MakeTransparent below does not change the
                // bitmap held in the shared image list.
                var mBitmap = (ModuleManage.ImageList[e.Index] as Bitmap).Clone() as Bitmap;
                using (var mBrush = new SolidBrush(comboBox_ImageIndex.ForeColor)) {
                    e.Graphics.DrawString(e.Index.ToString().PadLeft(2, ' '), comboBox_ImageIndex.Font,
                                          mBrush, e.Bounds.Left, e.Bounds.Top + 3);
                }
                mBitmap.MakeTransparent(Color.Fuchsia);
                e.Graphics.DrawImage(mBitmap, e.Bounds.Right - mBitmap.Width - 8,
                                     e.Bounds.Top + (e.Bounds.Height - mBitmap.Height) / 2);
                mBitmap.Dispose();
            }
        }

        private void comboBox_NameSpace_SelectedIndexChanged(object sender, EventArgs e) {
            if (!Locked) {
                // GetFrameInfo runs again because LoadFrameList skips it when the namespace has no
                // frame types. Without this call the previous type's names would stay on screen.
                LoadFrameList();
                GetFrameInfo();
            }
        }

        private void comboBox_FrameType_SelectedIndexChanged(object sender, EventArgs e) {
            if (!Locked) {
                GetFrameInfo();
            }
        }
    }
}
