/*
 * Records globally that the framework runs as a WinForms application.
 */
namespace Synelix.Framework.Win
{
    using System.Windows.Forms;

public class WinStart
	{
		public static void Start() 
		{
			FrameworkGlobal.ApplicationType = Synelix.Framework.ApplicationType.DataType.WinForm;
		}
	}
}
