/*
 * Lists three sort modes a field can have: not sortable, sorted automatically, or sorted
 * programmatically.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using System.Data.Common;

using Synelix;

namespace Synelix.Database
{
	#region FieldSortMode ==============================================================

	public enum FieldSortMode {NotSortable, Automatic, Programmatic};

	#endregion
}
