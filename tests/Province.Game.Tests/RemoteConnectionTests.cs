using System;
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
    public class RemoteConnectionTests
    {
        private const string AdminCode = "admin";
        private const string AdminPassword = "admin";

        private static void StartWebHost()
        {
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "web", "start-web.sh"));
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
            ProgramStart.Run();
            StartWebHost();
            WSConnection local = new WSConnection();
            local.Assign(GlobalDatabase.LocalConnection);
            // Tools > 本地连接配置 > 远程: the same settings, the kind Remote (RemoteConnectionEditorForm).
            WSConnection remote = new WSConnection();
            remote.Assign(GlobalDatabase.LocalConnection);
            remote.ConfigParams.ConnectionType = ConnectionInfo.ConnectionType.Remote;

            Assert.Equal(UserLogin.DataType.OK, LogIn(local, AdminCode, AdminPassword));
            int left = SecurityIntf.Role.GetIDByCode(local, "Y9", 0);
            if (left != 0)
                SecurityIntf.Role.Delete(local, new object[] { left });
            int id = SecurityIntf.Role.Insert(local, "Y9", "远程角色");
            try
            {
                Assert.Equal(UserLogin.DataType.PasswordVerifyError, LogIn(remote, AdminCode, AdminPassword + "x"));
                Assert.Equal(UserLogin.DataType.OK, LogIn(remote, AdminCode, AdminPassword));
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
