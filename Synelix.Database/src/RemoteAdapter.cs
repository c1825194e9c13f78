/*
 * Declares two delegates. One matches IServer.Execute without its MethodName and returns an
 * object; the other handles connection-login events with ConnectionLoginEventArgs.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using System.Data.Common;

using Synelix;

namespace Synelix.Database
{
	public delegate object WebMethodExecuteEventHandler(object sender, 
		string UserCode, string Password, string AuthorityCode, object[] InputParams);
	public delegate void ConnectionLoginEventHandler(object sender, ConnectionLoginEventArgs e);
}
