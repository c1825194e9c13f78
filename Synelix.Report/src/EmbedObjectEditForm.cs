/*
 * Dialog for editing an embedded object: ShowEdit finds the registry item for the object's runtime
 * type, builds a new instance for the same cell and fills it with Assign, then shows that instance
 * or its EditObject in the property grid. Each grid change reloads the preview image from the new
 * instance. The modal result comes from the OK and Cancel buttons, and the caller reads the edited
 * instance from EmbedObject.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Synelix.Report
{
    /// <summary>
    /// 嵌入对象编辑窗体: edits a copy of an embedded object in a property grid, with a preview of
    /// its image; the copy is handed back through EmbedObject when the dialog ends with OK.
    /// </summary>
    public class EmbedObjectEditForm : ReportAncestorForm
    {
        private System.ComponentModel.IContainer components = null;
        private PropertyGrid PropertyGrid_Object;
        private PictureBox PictureBox_Preview;
        private Button Button_OK;
        private Button Button_Cancel;
        private EmbedObject FEmbedObject;

        public EmbedObjectEditForm()
            : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PropertyGrid_Object = new PropertyGrid();
            this.PictureBox_Preview = new PictureBox();
            this.Button_OK = new Button();
            this.Button_Cancel = new Button();
            this.SuspendLayout();
            // 
            // PropertyGrid_Object
            // 
            this.PropertyGrid_Object.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.PropertyGrid_Object.Location = new Point(12, 12);
            this.PropertyGrid_Object.Name = "PropertyGrid_Object";
            this.PropertyGrid_Object.Size = new Size(260, 330);
            this.PropertyGrid_Object.ToolbarVisible = false;
            this.PropertyGrid_Object.PropertyValueChanged += new PropertyValueChangedEventHandler(this.PropertyGrid_Object_PropertyValueChanged);
            // 
            // PictureBox_Preview
            // 
            this.PictureBox_Preview.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.PictureBox_Preview.BorderStyle = BorderStyle.FixedSingle;
            this.PictureBox_Preview.Location = new Point(280, 12);
            this.PictureBox_Preview.Name = "PictureBox_Preview";
            this.PictureBox_Preview.Size = new Size(262, 330);
            this.PictureBox_Preview.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // Button_OK
            // 
            this.Button_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_OK.DialogResult = DialogResult.OK;
            this.Button_OK.Location = new Point(386, 352);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new Size(75, 25);
            this.Button_OK.Text = "确定(&O)";
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_Cancel.DialogResult = DialogResult.Cancel;
            this.Button_Cancel.Location = new Point(467, 352);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new Size(75, 25);
            this.Button_Cancel.Text = "取消(&C)";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            // 
            // EmbedObjectEditForm
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new Size(554, 389);
            this.Controls.Add(this.PropertyGrid_Object);
            this.Controls.Add(this.PictureBox_Preview);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.Button_Cancel);
            this.MinimizeBox = false;
            this.Name = "EmbedObjectEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "编辑对象";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 编辑后的对象
        /// </summary>
        public EmbedObject EmbedObject
        {
            // Null until ShowEdit finds a registry item; it is the new instance the grid changed,
            // not the Obj passed in, and it keeps those changes even after Cancel.
            get { return FEmbedObject; }
        }

        private void ShowPreviewImage()
        {
            // Not disposed here: some objects hand out their own stored image.
            this.PictureBox_Preview.Image = FEmbedObject.Image;
        }

        private void PropertyGrid_Object_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            ShowPreviewImage();
        }

        /// <summary>
        /// Edits a copy of Obj made through the embed registry, so the cell's own object stays as
        /// it is when the dialog is cancelled.
        /// </summary>
        public DialogResult ShowEdit(EmbedObject Obj)
        {
            EmbedRegistryItem registryitem = ReportGlobal.EmbedRegistry.ItemOfType(Obj.GetType());
            // With no registry entry for the type no instance can be built, so the dialog is
            // skipped and Cancel is returned.
            if (object.ReferenceEquals(registryitem, null))
            {
                return DialogResult.Cancel;
            }
            FEmbedObject = registryitem.CreateInstance(Obj.Cell);
            FEmbedObject.Assign(Obj);
            this.Text = "编辑" + registryitem.EmbedName;
            object editobject = FEmbedObject.EditObject;
            // When EditObject is null the instance itself is edited; otherwise the grid edits what
            // EditObject returns, while the preview still reads FEmbedObject.Image.
            this.PropertyGrid_Object.SelectedObject = object.ReferenceEquals(editobject, null) ? FEmbedObject : editobject;
            ShowPreviewImage();
            return this.ShowDialog();
        }
    }
}
