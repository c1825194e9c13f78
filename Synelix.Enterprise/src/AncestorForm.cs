/*
 * At run time, each form derived from this one gets images for its components from a shared module
 * image manager once the form is first shown. The Shown handler wired in InitializeComponent calls
 * LoadControlImage. LoadControlImage makes two passes, one over components that expose an Image
 * property and one over those that expose BackgroundImage. For each component it asks the manager
 * for an entry keyed by this form's type and the component's name. Subclasses can override
 * GetModuleImageManage to supply a different manager, or LoadControlImage to change how images are
 * assigned, and a separate Locked flag is set and cleared only through Lock and Unlock.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

using Synelix.Enterprise;

namespace Synelix.Enterprise
{
    public class AncestorForm : Form
    {
        /// <summary>
        /// Backing field for Locked; only Lock and Unlock change it.
        /// </summary>
        private bool FLocked;
        private System.ComponentModel.IContainer components = null;

        public AncestorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the global manager by default; LoadControlImage reads both the lookup entries
        /// and the ImageList through this method.
        /// </summary>
        protected virtual Synelix.Enterprise.ModuleImageManage GetModuleImageManage()
        {
            return Synelix.Enterprise.EnterpriseGlobal.ModuleImageManage;
        }

        protected virtual void LoadControlImage(Control ControlContainer)
        {
            Component[] components;
            Synelix.Enterprise.ModuleImageManage manage = GetModuleImageManage();

            // Image pass: the lookup below passes false as its last argument, while the
            // BackgroundImage pass passes true.
            components = ComponentUtils.FindComponents(ControlContainer, "Image");
            if ((!object.ReferenceEquals(components, null)) && (components.Length > 0))
            {
                for (int ii = 0; ii < components.Length; ii++)
                {
                    // Both the type and the type name sent to the manager are this form's, not the
                    // component's, so entries are keyed by form plus component name.
                    string controlTypeName = this.GetType().FullName;
                    string controlName;

                    // A component without a Name property uses its ToString text as the key
                    // instead.
                    if (Synelix.Enterprise.DesignTypeInfo.PropertyExists(components[ii], "Name"))
                    {
                        controlName   = Synelix.Enterprise.DesignTypeInfo.GetPropertyValue(components[ii], "Name").ToString();
                    }
                    else
                    {
                        controlName   = components[ii].ToString();
                    }

                    Synelix.Enterprise.ControlImageItem item = manage.ItemOfControlTypeName(
                        this.GetType(), controlTypeName, controlName, false);

                    if (!object.ReferenceEquals(item, null))
                    {
                        // The index must lie in 0..Count-1; with 10 images, an entry of 10 or -1
                        // leaves the component's property unchanged.
                        if ((item.ImageIndex >= 0) && (item.ImageIndex < manage.ImageList.Count))
                        {
                            Synelix.Enterprise.DesignTypeInfo.SetPropertyValue(components[ii], "Image", manage.ImageList[item.ImageIndex]);
                        }
                    }
                }
            }

            components = ComponentUtils.FindComponents(ControlContainer, "BackgroundImage");
            if ((!object.ReferenceEquals(components, null)) && (components.Length > 0))
            {
                for (int ii = 0; ii < components.Length; ii++)
                {
                    string controlTypeName = this.GetType().FullName;
                    string controlName;

                    if (Synelix.Enterprise.DesignTypeInfo.PropertyExists(components[ii], "Name"))
                    {
                        controlName   = Synelix.Enterprise.DesignTypeInfo.GetPropertyValue(components[ii], "Name").ToString();
                    }
                    else
                    {
                        controlName   = components[ii].ToString();
                    }

                    Synelix.Enterprise.ControlImageItem item = manage.ItemOfControlTypeName(
                        this.GetType(), controlTypeName, controlName, true);

                    if (!object.ReferenceEquals(item, null))
                    {
                        if ((item.ImageIndex >= 0) && (item.ImageIndex < manage.ImageList.Count))
                        {
                            Synelix.Enterprise.DesignTypeInfo.SetPropertyValue(components[ii], "BackgroundImage", manage.ImageList[item.ImageIndex]);
                        }
                    }
                }
            }
        }

        private void AncerForm_Shown(object sender, EventArgs e)
        {
            // Images are assigned only outside the designer, so they are applied at run time
            // alone.
            if (!this.DesignMode)
            {
                LoadControlImage(this);
            }
         }

        public bool Locked
        {
            get { return FLocked; }
        }

        public void Lock()
        {
            FLocked = true;
        }

        public void Unlock()
        {
            FLocked = false;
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "AncestorForm";
            this.Text = "元窗体";
            this.Shown += new System.EventHandler(this.AncerForm_Shown);
            this.ResumeLayout(false);
        }
    }    
}
