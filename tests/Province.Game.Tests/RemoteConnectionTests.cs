using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Synelix.Database;
using Xunit;

namespace GameTests
{
    /// <summary>
    /// The remote connection: a WSConnection of kind Remote calls the CustomWebServer web service by
    /// SOAP, on the host that web/start-web.sh starts (started here if it isn't running), at the
    /// address of the program's settings file.
    /// </summary>
    [Collection("Database")]
    public class RemoteConnectionTests
    {
        private static void StartWebHost()
        {
            string script = Path.Combine(TestDatabase.RepoRoot, "web", "start-web.sh");
            using (Process p = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\"") { UseShellExecute = false }))
            {
                Assert.True(p.WaitForExit(180000), "web/start-web.sh did not finish");
                Assert.Equal(0, p.ExitCode);
            }
        }

        /// <summary>
        /// What LoginForm.ShowLogin does with the connection once the user presses OK.
        /// </summary>
        private static UserLogin.DataType LogIn(WSConnection connection, string code, string password)
        {
            UserLogin.DataType result = connection.Login(code, password, connection.VersionInfo.Code, connection.VersionInfo.Number);
            if (result == UserLogin.DataType.OK)
            {
                connection.Connected = true;
                connection.UserInfo.Password = password;
                connection.UserInfo.Assign(connection.GetUserInfo(code), false);
            }
            return result;
        }

        [Fact]
        public void RemoteLoginReadsTheRowsThatTheLocalConnectionWrote()
        {
            WSConnection local = Db.Login();
            StartWebHost();
            // Tools > 本地连接配置 > 远程 (RemoteConnectionEditorForm): the same settings, the kind Remote.
            WSConnection remote = new WSConnection();
            remote.Assign(local);
            remote.UserInfo.Clear();
            remote.ConfigParams.ConnectionType = ConnectionInfo.ConnectionType.Remote;

            int left = SecurityIntf.Role.GetIDByCode(local, "Y9", 0);
            if (left != 0)
                SecurityIntf.Role.Delete(local, new object[] { left });
            int id = SecurityIntf.Role.Insert(local, "Y9", "远程角色");
            try
            {
                Assert.Equal(UserLogin.DataType.PasswordVerifyError, LogIn(remote, "admin", "wrong"));
                Assert.Equal(UserLogin.DataType.OK, LogIn(remote, "admin", "admin"));
                Assert.Equal(id, SecurityIntf.Role.GetIDByCode(remote, "Y9"));
                DataTable roles = remote.GetData(SecurityIntf.Role.GetCommandText());
                Assert.Equal("远程角色", roles.Select("F_ID = " + id).Single()["F_Name"]);

                // And back: a change sent through the web service is read by the local connection.
                SecurityIntf.Role.Update(remote, id, "Y9", "远程改名");
                Assert.Equal("远程改名", local.GetFieldValue(SecurityIntf.Role.TableName, SecurityIntf.Role.Name.FieldName, SecurityIntf.Role.ID.FieldName, id));
            }
            finally
            {
                SecurityIntf.Role.Delete(local, new object[] { id });
            }
        }
    }
}
