/*
 * Supplies a property-grid drop-down for ReportColor properties. EditValue reads the property's
 * current colour from the edited object and opens a ColorEditList seeded with that colour. It
 * waits for the drop-down to close and returns the colour chosen in the list. Without a context or
 * an editor service, it returns the incoming value unchanged.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Synelix.Enterprise;

namespace Synelix.Report
{
    internal class ReportColorEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override bool IsDropDownResizable
        {
            get
            {
                return false;
            }
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (context != null)
            {
                IWindowsFormsEditorService window = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                if (window != null)
                {
                    ReportColor color = ReportColor.Transparent;
                    // When several objects are selected the instance is an array, and only the
                    // first object's colour seeds the list.
                    if (context.Instance is object[])
                    {
                        object[] list = (object[])context.Instance;
                        // The property named by the descriptor must hold a ReportColor, or this
                        // cast throws.
                        color = (ReportColor)DesignTypeInfo.GetPropertyValue(list[0], context.PropertyDescriptor.Name);
                    }
                    else
                    {
                        color = (ReportColor)DesignTypeInfo.GetPropertyValue(context.Instance, context.PropertyDescriptor.Name);
                    }

                    ColorEditList colorList = new ColorEditList(color);
                    colorList.CreateColorButtons();
                    // DropDownControl blocks until the drop-down closes.
                    window.DropDownControl(colorList);
                    value = colorList.Color;
                    return value;
                }
            }
            return value;
        }
    }
}
