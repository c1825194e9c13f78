/*
 * Edits one entry of an assembly item's control list, which ties a named control on a form inside
 * a compiled assembly to an index in the module image list, optionally applied as the background.
 * The assembly file is loaded by reflection: its namespaces fill the first combo, the Form-derived
 * types in the chosen namespace fill the second, and a live instance of the chosen form is
 * searched for components with Image or BackgroundImage properties to fill the third. Selecting in
 * one combo reloads the combos below it through the SelectedIndexChanged handlers. The base class
 * Lock flag stops those handlers and the load methods from running while code sets selections
 * itself. Saving writes the entry back as "Namespace.Form" plus control name, display name, image
 * index and background flag, then raises the update event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    public partial class ButtonImageItemEditForm : CommonEditForm
    {
        /// <summary>
        /// 当前工程
        /// </summary>
        private AssemblyItem FAssemblyItem;
        
        public ButtonImageItemEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The load order matters: images first, then namespaces, then forms for the first
        /// namespace. The control list is filled later by DoShowInsert or DoShowData.
        /// </summary>
        public ButtonImageItemEditForm(AssemblyItem AAssemblyItem, DataGridView AGrid,
            ModuleImageManage AModuleManage, UpdateItemsEvent AEvent, Form AParentForm = null)
            : base(AGrid, AModuleManage, AEvent, AParentForm)
        {
            InitializeComponent();

            this.FAssemblyItem = AAssemblyItem;

            this.LoadImageList();
            this.LoadWorkSpacelyList();
            this.LoadFormList();
        }

        /// <summary>
        /// 更新工作区列表
        /// </summary>
        private void LoadWorkSpacelyList()
        {
            // Locks so that setting SelectedIndex below does not fire the namespace handler; the
            // constructor loads the forms itself right afterwards.
            this.Lock();
            try
            {
                this.comboBox_NameSpace.Items.Clear();
                Assembly frmAssembly = Assembly.LoadFrom(this.FAssemblyItem.AssemblyFile);
                Type[] types = frmAssembly.GetTypes();
                for (int i = 0; i < types.Length; i++)
                {
                    // Types with no namespace are skipped and each namespace is added once, so an
                    // assembly with ten types spread over two namespaces yields two entries.
                    if (!object.ReferenceEquals(types[i].Namespace, null) &&
                        (this.comboBox_NameSpace.Items.IndexOf(types[i].Namespace) == -1))
                    {
                        this.comboBox_NameSpace.Items.Add(types[i].Namespace);
                    }
                }

                if (this.comboBox_NameSpace.Items.Count > 0)
                {
                    this.comboBox_NameSpace.SelectedIndex = 0;
                }
            }
            finally
            {
                this.UnLock();
            }
        }

        private void LoadFormList()
        {
            // Does nothing while locked, so a caller holding the lock must UnLock first, as
            // DoShowData does. The lock is a single flag, so the UnLock in finally clears it for
            // every caller.
            if (!this.Locked)
            {
                this.Lock();
                try
                {
                    this.comboBox_Form.Items.Clear();
                    if (this.comboBox_NameSpace.SelectedIndex >= 0)
                    {
                        Assembly frmAssembly = Assembly.LoadFrom(this.FAssemblyItem.AssemblyFile);
                        Type[] types = frmAssembly.GetTypes();
                        for (int i = 0; i < types.Length; i++)
                        {
                            // Compares against the combo text and keeps only types assignable to
                            // Form. Only the short type name is listed; the namespace is joined
                            // back on later.
                            if (types[i].Namespace == this.comboBox_NameSpace.Text &&
                                typeof(System.Windows.Forms.Form).IsAssignableFrom(types[i]))
                            {
                                this.comboBox_Form.Items.Add(types[i].Name);
                            }
                        }
                    }

                    // Setting the first form while still locked keeps
                    // comboBox_Form_SelectedIndexChanged from loading controls at this point.
                    if (this.comboBox_Form.Items.Count > 0)
                    {
                        this.comboBox_Form.SelectedIndex = 0;
                    }
                }
                finally
                {
                    this.UnLock();
                }
            }
        }

        private void LoadFormControls()
        {
            if (!this.Locked)
            {
                this.Lock();
                try
                {
                    this.comboBox_Control.Items.Clear();
                    if (this.comboBox_Form.SelectedIndex >= 0 &&
                        this.comboBox_NameSpace.SelectedIndex >= 0)
                    {
                        // Rebuilds the full type name, e.g. namespace "App.Views" and form
                        // "MainForm" give "App.Views.MainForm", and creates an instance of that
                        // form so its components can be inspected.
                        string frmName = this.comboBox_NameSpace.Text + "." + this.comboBox_Form.Text;
                        Assembly frmAssembly = Assembly.LoadFrom(this.FAssemblyItem.AssemblyFile);
                        object frmObj = frmAssembly.CreateInstance(frmName);
                        // Components exposing Image are listed first; those exposing
                        // BackgroundImage are appended afterwards, skipping names already present.
                        System.ComponentModel.Component[] coms = 
                            ComponentUtils.FindComponents(frmObj as Form, "Image"); // 长期使用时,会有问题
                        System.ComponentModel.Component[] bcoms =
                            ComponentUtils.FindComponents(frmObj as Form, "BackgroundImage"); // 长期使用时,会有问题
                        string sName;

                        if (!object.ReferenceEquals(coms, null) && (bcoms != null))
                        {
                            for (int i = 0; i < coms.Length; i++)
                            {
                                // Components without a Name property, or with an empty name, are
                                // left out, since the name is what the entry stores.
                                if (DesignTypeInfo.PropertyExists(coms[i], "Name"))
                                {
                                    sName = DesignTypeInfo.GetPropertyValue(coms[i], "Name").ToString();
                                }
                                else
                                {
                                    sName = "";
                                }
                                if (!object.ReferenceEquals(sName, null) && (sName.Length > 0))
                                {
                                    this.comboBox_Control.Items.Add(sName);
                                }
                            }
                        }

                        if (!object.ReferenceEquals(bcoms, null) && (bcoms != null))
                        {
                            for (int i = 0; i < bcoms.Length; i++)
                            {
                                if (DesignTypeInfo.PropertyExists(bcoms[i], "Name"))
                                {
                                    sName = DesignTypeInfo.GetPropertyValue(bcoms[i], "Name").ToString();
                                }
                                else
                                {
                                    sName = "";
                                }
                                if (!object.ReferenceEquals(sName, null) && (sName.Length > 0))
                                {
                                    if(this.comboBox_Control.Items.IndexOf(sName) == -1)
                                        this.comboBox_Control.Items.Add(sName);
                                }
                            }
                        }
                    }

                    // GetControlName is called directly because the selection change handler is
                    // suppressed while locked.
                    if (this.comboBox_Control.Items.Count > 0)
                    {
                        this.comboBox_Control.SelectedIndex = 0;
                        this.GetControlName();
                    }

                    // Save stays disabled when the chosen form has no matching components.
                    this.button_Save.Enabled = (this.comboBox_Control.SelectedIndex >= 0);
                }
                finally
                {
                    this.UnLock();
                }
            }
        }

        /// <summary>
        /// 得到指定控件的名称
        /// </summary>
        private void GetControlName()
        {
            // Needs all three selections; otherwise the display name is cleared. A fresh form
            // instance is created each time to read the chosen component's Text property.
            if (this.comboBox_NameSpace.SelectedIndex >= 0 && 
                this.comboBox_Form.SelectedIndex >= 0 && 
                this.comboBox_Control.SelectedIndex >= 0)
            {
                Assembly assembly = Assembly.LoadFrom(this.FAssemblyItem.AssemblyFile);
                string frmName = this.comboBox_NameSpace.Text + "." + this.comboBox_Form.Text;
                string controlName = this.comboBox_Control.Text;
                object frmObj = assembly.CreateInstance(frmName);
                System.ComponentModel.Component com = ComponentUtils.FindComponent(frmObj as Form, controlName);
                PropertyInfo pInfo = DesignTypeInfo.GetProperty(com, "Text");
                this.textBox_DisplayName.Text = DesignTypeInfo.GetPropertyValue(com, pInfo).ToString();
            }
            else
            {
                this.textBox_DisplayName.Text = "";
            }
        }

        /// <summary>
        /// 刷新图标关联表
        /// </summary>
        private void LoadImageList()
        {
            // One entry per image, holding only the index as text; the picture itself is painted
            // by comboBox_ImageIndex_DrawItem.
            this.comboBox_ImageIndex.Items.Clear();
            for (int i = 0; i < this.ModuleManage.ImageList.Count; i++)
            {
                this.comboBox_ImageIndex.Items.Add(i.ToString());
            }
            if (this.comboBox_ImageIndex.Items.Count > 0)
            {
                this.comboBox_ImageIndex.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs after a successful insert, so the display name box is empty for the next entry
        /// while the dialog stays open.
        /// </summary>
        protected override void DoAfterShowInsert()
        {
            this.textBox_DisplayName.Clear();
        }

        protected override void DoShowInsert()
        {
            this.textBox_DisplayName.Clear();
            // Loads controls for the form the constructor already selected; this also selects the
            // first control and fills in its display name.
            this.LoadFormControls();
        }

        protected override void DoShowData()
        {
            this.Lock();
            try
            {
                // The stored FormName is split back into its parts. For "App.Views.MainForm",
                // GetFileNameWithoutExtension gives "App.Views" and GetExtension gives
                // ".MainForm", whose leading dot Substring(1) drops. The grid's current row index
                // is used as the position in ControlList.
                this.comboBox_NameSpace.SelectedIndex = 
                    this.comboBox_NameSpace.Items.IndexOf(Path.GetFileNameWithoutExtension(this.FAssemblyItem.ControlList[this.Grid.CurrentCell.RowIndex].FormName));
                // Each step unlocks before calling a load method, which would otherwise return at
                // once, and locks again before selecting so the handlers do not reload a second
                // time.
                this.UnLock();
                this.LoadFormList();
                this.Lock();
                this.comboBox_Form.SelectedIndex =
                    this.comboBox_Form.Items.IndexOf(Path.GetExtension(this.FAssemblyItem.ControlList[this.Grid.CurrentCell.RowIndex].FormName).Substring(1));
                this.UnLock();
                this.LoadFormControls();
                this.Lock();
                this.comboBox_Control.SelectedIndex =
                    this.comboBox_Control.Items.IndexOf(this.FAssemblyItem.ControlList[this.Grid.CurrentCell.RowIndex].ControlName);
                // The stored display name replaces the one GetControlName read while the controls
                // were loading.
                this.textBox_DisplayName.Text = this.FAssemblyItem.ControlList[this.Grid.CurrentCell.RowIndex].DisplayName;
                // An out-of-range stored index leaves the current image selection as it was.
                if (this.FAssemblyItem.ControlList[this.Grid.CurrentCell.RowIndex].ImageIndex >= 0 &&
                    this.FAssemblyItem.ControlList[this.Grid.CurrentCell.RowIndex].ImageIndex < this.comboBox_ImageIndex.Items.Count)
                {
                    this.comboBox_ImageIndex.SelectedIndex = this.FAssemblyItem.ControlList[this.Grid.CurrentCell.RowIndex].ImageIndex;
                }
            }
            finally
            {
                this.UnLock();
            }
        }

        protected override void DoInsertData()
        {
            // The form name is stored as "Namespace.Form", the format that DoShowData splits
            // apart.
            this.FAssemblyItem.ControlList.Add(this.comboBox_NameSpace.Text + "." + this.comboBox_Form.Text,
                this.comboBox_Control.Text, this.textBox_DisplayName.Text, this.comboBox_ImageIndex.SelectedIndex,
                this.checkBox_Background.Checked);
            if (!object.ReferenceEquals(this.UpdateEvent, null))
            {
                this.UpdateEvent();
            }
        }

        protected override void DoUpdateData()
        {
            // Overwrites the entry at the grid's current row in place, then notifies listeners.
            this.FAssemblyItem.ControlList[this.Grid.CurrentCell.RowIndex].FormName = this.comboBox_NameSpace.Text + "." + this.comboBox_Form.Text;
            this.FAssemblyItem.ControlList[this.Grid.CurrentCell.RowIndex].ControlName = this.comboBox_Control.Text;
            this.FAssemblyItem.ControlList[this.Grid.CurrentCell.RowIndex].DisplayName = this.textBox_DisplayName.Text;
            this.FAssemblyItem.ControlList[this.Grid.CurrentCell.RowIndex].ImageIndex = this.comboBox_ImageIndex.SelectedIndex;
            this.FAssemblyItem.ControlList[this.Grid.CurrentCell.RowIndex].Background = this.checkBox_Background.Checked;
            if (!object.ReferenceEquals(this.UpdateEvent, null))
            {
                this.UpdateEvent();
            }
        }

        private void comboBox_ImageIndex_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();

            if (e.Index >= 0)
            {
                // Draws onto a clone so that MakeTransparent does not change the shared image list
                // entry.
                Bitmap b = (Bitmap)(this.ModuleManage.ImageList[e.Index] as Bitmap).Clone();
                using (SolidBrush brush = new SolidBrush(this.comboBox_ImageIndex.ForeColor))
                {
                    // The index is padded to two characters, so 5 is drawn as " 5" and lines up
                    // with 15.
                    e.Graphics.DrawString(e.Index.ToString().PadLeft(2, ' '), this.comboBox_ImageIndex.Font, brush, e.Bounds.Left, e.Bounds.Top + 3);
                }
                b.MakeTransparent(Color.Fuchsia);
                // The picture is right-aligned 8 pixels from the edge and centred vertically. With
                // a bounds height of 18 and a 16-pixel image, it starts 1 pixel below the top.
                e.Graphics.DrawImage(b, e.Bounds.Right - b.Width - 8, e.Bounds.Top + (e.Bounds.Height - b.Height) / 2);
                b.Dispose();
            }
        }

        private void comboBox_Control_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.Locked)
            {
                this.GetControlName();
            }
        }

        /// <summary>
        /// A namespace change reloads forms, then controls, then the display name, in that order
        /// because each depends on the one before it.
        /// </summary>
        private void comboBox_NameSpace_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.Locked)
            {
                this.LoadFormList();
                this.LoadFormControls();
                this.GetControlName();
            }
        }

        private void comboBox_Form_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.Locked)
            {
                this.LoadFormControls();
                this.GetControlName();
            }
        }
    }
}
