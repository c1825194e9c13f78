/*
 * Checks logging in the way the program does it: a connection built from the settings file,
 * WSConnection.Login with right and wrong credentials, and the main window's File > Login driven
 * through its LoginForm. ProgramStart.Run in the constructor prepares GlobalDatabase before every
 * test. The main-window path runs on its own STA thread, where a WinForms timer fills in the
 * LoginForm and answers message boxes. It reads non-public fields through Field and hands its
 * results back once the thread has ended. A separate test saves and reloads the login list file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Synelix.Database;
using Xunit;

namespace GameTests
{
    /// <summary>
    /// Logging in as the program does it: with the administrator of db/province-game.sql and the
    /// settings file of db/make-settings.sh, through WSConnection.Login and through the main
    /// window's File > Login with the LoginForm.
    /// </summary>
    [Collection("Database")]
    public class LoginTests
    {
        private const string AdminCode = "admin";
        private const string AdminPassword = "admin";

        /// <summary>
        /// xUnit creates a new instance for each test, so this constructor runs ProgramStart.Run
        /// before every test.
        /// </summary>
        public LoginTests()
        {
            ProgramStart.Run();
        }

        /// <summary>
        /// A connection made from the settings file as the program makes its local one.
        /// </summary>
        private WSConnection NewConnection()
        {
            var connection = new WSConnection();
            connection.ConnectionType = ConnectionInfo.ConnectionType.Local;
            // The version is copied from the program's local connection because the Login calls
            // below send this version's code and number.
            connection.VersionInfo.Assign(GlobalDatabase.LocalConnection.VersionInfo);
            connection.LoadConfigFile(GlobalDatabase.GetConfigFileName());
            return connection;
        }

        [Fact]
        public void SettingsFilePointsAtTheDatabaseAndTurnsTheChecksOn()
        {
            WSConnection connection = NewConnection();
            Assert.Equal(Provider.DataType.Oracle, connection.ConfigParams.ProviderType);
            Assert.Equal(ConnectionInfo.ConnectionType.Local, connection.ConfigParams.ConnectionType);
            Assert.Contains("province_game", connection.ConfigParams.ConnectionString);
            Assert.True(connection.ConfigParams.VerifyUser && connection.ConfigParams.VerifyPassword
                && connection.ConfigParams.VerifyAuthority && connection.ConfigParams.VerifyVersion);
            // Connect(true) must succeed, which shows that the settings reach a working database.
            Assert.True(connection.Connect(true));
        }

        [Fact]
        public void LoginWithTheAdministratorsPasswordSucceeds()
        {
            WSConnection connection = NewConnection();
            // Login only returns a result code; the user info is fetched and assigned separately
            // below.
            Assert.Equal(UserLogin.DataType.OK, connection.Login(AdminCode, AdminPassword, connection.VersionInfo.Code, connection.VersionInfo.Number));

            UserInfo info = connection.GetUserInfo(AdminCode);
            Assert.Equal("系统管理员", info.Name);
            Assert.Equal("系统管理", info.OrgName);

            // What LoginForm.ShowLogin does next; then the administrator may write in every module.
            connection.Connected = true;
            connection.UserInfo.Assign(info, false);
            connection.UserInfo.Password = AdminPassword;
            // The administrator passes the write check for a grant of the entry module and for one
            // of the security module.
            Assert.Equal(UserLogin.DataType.OK, connection.CheckWriteAuthority(AdminCode, Province.CYSAVEX.GameEntry.Database.GameEntryIntf.GrantCode.Athlete_Apply));
            Assert.Equal(UserLogin.DataType.OK, connection.CheckWriteAuthority(AdminCode, SecurityIntf.GrantCode.Operator));
        }

        [Fact]
        public void LoginWithAWrongPasswordIsRefused()
        {
            WSConnection connection = NewConnection();
            UserLogin.DataType result = connection.Login(AdminCode, "wrong" + AdminPassword, connection.VersionInfo.Code, connection.VersionInfo.Number);
            Assert.Equal(UserLogin.DataType.PasswordVerifyError, result);
            Assert.Equal("密码错误", UserLogin.ToLocal(result));
            // An unknown code gives UserNotExists rather than a password error.
            Assert.Equal(UserLogin.DataType.UserNotExists, connection.Login("nobody", AdminPassword, connection.VersionInfo.Code, connection.VersionInfo.Number));
        }

        [Fact]
        public void LoginFormWithTheRightPasswordBringsTheMainWindowToTheLoggedInState()
        {
            string loginInfo;
            bool connected;
            List<string> messages = LoginThroughMainWindow(AdminCode, AdminPassword, out loginInfo, out connected);

            Assert.True(connected);
            Assert.Equal("操作员：[admin, 系统管理员]", loginInfo);
            Assert.Contains("登录成功!", messages);
            Assert.Equal(1, GlobalDatabase.LocalConnection.UserInfo.ID);
        }

        [Fact]
        public void LoginFormWithAWrongPasswordShowsTheProgramsMessage()
        {
            string loginInfo;
            bool connected;
            List<string> messages = LoginThroughMainWindow(AdminCode, "wrong", out loginInfo, out connected);

            Assert.False(connected);
            Assert.Equal("操作员:未登录", loginInfo);
            // The expected text is the fixed failure prefix followed by UserLogin.ToLocal of the
            // result code.
            Assert.Contains("登录失败!\n原因是：" + UserLogin.ToLocal(UserLogin.DataType.PasswordVerifyError), messages);
        }

        /// <summary>
        /// LoginForm's save of the login list with 记住用户 on and 记住密码 off: the code is kept,
        /// the password is not written into the file.
        /// </summary>
        [Fact]
        public void LoginListSavedWithoutRememberPasswordKeepsNoPassword()
        {
            // A unique name in the temp folder keeps runs from overwriting each other's file.
            string file = Path.Combine(Path.GetTempPath(), "login-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                // The two flags turn remembering the user on and remembering the password off.
                DatabaseXmlUtils.WriteLoginUserInfoList(file, new List<UserInfo> { new UserInfo { Code = AdminCode, Password = "secret" } }, true, false);
                bool saveUser, savePassword;
                UserInfo[] infos = DatabaseXmlUtils.LoadLoginUserInfos(file, out saveUser, out savePassword);

                Assert.Equal(AdminCode, infos.Single().Code);
                // The password is read back as an empty string, and the next line shows the file
                // never held it.
                Assert.Equal("", infos.Single().Password);
                Assert.DoesNotContain("secret", File.ReadAllText(file));
            }
            finally
            {
                // The temp file is removed even when an assertion fails.
                File.Delete(file);
            }
        }

        /// <summary>
        /// Builds the main window as Program.Main does, chooses File > Login, types the code and
        /// password into the LoginForm and presses OK, and answers every message box on the way.
        /// Returns the message boxes' texts.
        /// </summary>
        private List<string> LoginThroughMainWindow(string code, string password, out string loginInfo, out bool connected)
        {
            // This resets the global connection to logged out, so connected and the login label
            // reflect only this login.
            GlobalDatabase.LocalConnection.Connected = false;
            GlobalDatabase.LocalConnection.UserInfo.Clear();

            var messages = new List<string>();
            string info = null;
            bool isConnected = false;
            // An exception thrown on the UI thread is kept here and rethrown after Join; otherwise
            // it would escape that thread instead of failing this test.
            Exception failure = null;

            var thread = new Thread(() =>
            {
                try
                {
                    var mainForm = new Province.Game.MIVETOR.GameMIVETORMainForm();
                    mainForm.Text = "年度赛事竞赛报名系统";
                    mainForm.MasterModule = new Province.Game.MIVETOR.MainModule();
                    mainForm.TreeView.Module = mainForm.MasterModule;
                    mainForm.MasterModule.Caption = "未登录";

                    // typed ensures the LoginForm is filled in only once, even if it is still open
                    // on later ticks.
                    bool typed = false;
                    var timer = new System.Windows.Forms.Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        // OpenForms is copied with ToArray because answering a message box closes
                        // it, and changing the collection while looping over it would throw.
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        {
                            if (form is LoginForm && form.Visible && !typed)
                            {
                                typed = true;
                                Field<ComboBox>(form, "comboBox_User").Text = code;
                                Field<TextBox>(form, "TextBox_Password").Text = password;
                                Field<Button>(form, "Button_OK").PerformClick();
                            }
                            else if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                            {
                                // The message box text is read from the non-public field
                                // msgbox_text of the framework's message box form.
                                messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                                // Setting DialogResult on a modal form closes it, which lets the
                                // call that showed it return.
                                form.DialogResult = DialogResult.OK;
                            }
                        }
                    };
                    timer.Start();

                    // BeginInvoke posts the menu click to the message loop after Shown.
                    // PerformClick opens the modal LoginForm and waits while the timer keeps
                    // ticking inside that modal loop. Once it returns, the label and the
                    // connection state are read, and closing the main form ends Application.Run.
                    mainForm.Shown += (s, e) => mainForm.BeginInvoke(new Action(() =>
                    {
                        Field<ToolStripMenuItem>(mainForm, "MenuItem_File_Login").PerformClick();
                        info = mainForm.label_LoginInfo.Text;
                        isConnected = GlobalDatabase.LocalConnection.Connected;
                        mainForm.Close();
                    }));
                    Application.Run(mainForm);
                    timer.Stop();
                    timer.Dispose();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            // Windows Forms requires a single-threaded apartment, so the thread is set to STA
            // before it starts.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Join waits at most 120000 ms, that is two minutes; a dialog left unanswered fails
            // the test instead of hanging it.
            Assert.True(thread.Join(120000), "the main window did not close");
            if (failure != null)
            {
                throw new Exception("main window failed", failure);
            }

            loginInfo = info;
            connected = isConnected;
            return messages;
        }

        /// <summary>A field of a form or control, declared by its type or a base type.</summary>
        internal static T Field<T>(object owner, string name)
        {
            // This walks up the base types because DeclaredOnly finds only the fields declared by
            // that exact type, and a base class's private fields are not returned by GetField on a
            // derived type.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            // If no type in the chain declares the name, the error names the owner's most derived
            // type.
            throw new MissingFieldException(owner.GetType().FullName, name);
        }
    }
}
