/*
 * Lets a property grid edit a connection string through the standard data connection dialog.
 * GetEditStyle asks for a modal dialog, and EditValue opens the dialog with the standard data
 * sources, returning the chosen string on OK or the original value otherwise.
 */
#region using

using System;
using System.Drawing.Design;
using System.ComponentModel;
using Microsoft.Data.ConnectionUI;

#endregion

namespace Synelix.Database
{
    /// <summary>
    /// ConnectionString属性编辑器。
    /// </summary>
    public class ConnectionStringEditor : UITypeEditor
    {
        public ConnectionStringEditor()
        {
        }

        /// <summary>
        /// Modal makes the designer show a button that opens a dialog instead of a drop-down.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The current value is not passed into the dialog, so it does not start from the
            // existing connection string.
            DataConnectionDialog dcd = new DataConnectionDialog();
            DataSource.AddStandardDataSources(dcd);
            if (DataConnectionDialog.Show(dcd) == System.Windows.Forms.DialogResult.OK)
            {
                value = dcd.ConnectionString;
            }
            // On cancel or close, the value that came in is returned unchanged.
            return value;
        }
    }
}
