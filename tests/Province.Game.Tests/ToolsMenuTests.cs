/*
 * Drives the main window's Tools menu through the program's real dialogs and checks what each
 * action leaves behind. Each test hands OnWindowThread two things: an action that opens the UI,
 * and a callback that answers every modal dialog once it is visible. The callback fills fields and
 * clicks buttons it reads by name through Field, which comes from LoginTests. Each test restores
 * what it changed in a finally block, so later tests in the "Database" collection start from the
 * same connection state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Framework.Win;
using Xunit;
using static GameTests.LoginTests;

namespace GameTests
{
    /// <summary>
    /// The main window's Tools menu: the connection editor and the password change, through the
    /// program's own dialogs on a window thread whose timer answers each dialog as it appears.
    /// </summary>
    [Collection("Database")]
    public class ToolsMenuTests
    {
        [Fact]
        public void CancellingTheRemoteEditorLeavesTheConnectionType()
        {
            ProgramStart.Run();
            WSConnection connection = GlobalDatabase.LocalConnection;
            ConnectionInfo.ConnectionType before = connection.ConfigParams.ConnectionType;
            var answered = new List<string>();
            try
            {
                // Tools > 本地连接配置, 远程连接, then 关闭 in the remote editor.
                OnWindowThread(() =>
                {
                    using (var mainForm = new Province.Game.MIVETOR.GameMIVETORMainForm())
                    {
                        mainForm.Show();
                        mainForm.MenuItem_Tools_ConfigLocal.PerformClick();
                    }
                }, form =>
                {
                    answered.Add(form.GetType().Name);
                    if (form is ConnectionConfigQueryForm)
                    {
                        // Choosing remote in the query dialog is what leads to the remote editor;
                        // OK then closes the query dialog.
                        Field<RadioButton>(form, "RadioButton_Remote").Checked = true;
                        form.DialogResult = DialogResult.OK;
                    }
                    else if (form is RemoteConnectionEditorForm)
                        form.BeginInvoke(new Action(Field<Button>(form, "btnClose").PerformClick));
                });
                Assert.Contains("RemoteConnectionEditorForm", answered);
                // The test only means something if the connection started as Local, since the
                // remote choice must not stick after the editor is closed.
                Assert.Equal(ConnectionInfo.ConnectionType.Local, before);
                Assert.Equal(before, connection.ConfigParams.ConnectionType);
            }
            finally
            {
                // The type is put back even if an assertion fails, because the connection object
                // is shared with other tests.
                connection.ConfigParams.ConnectionType = before;
            }
        }

        [Fact]
        public void AfterAPasswordChangeThroughTheFormADataReadOnTheSameConnectionSucceeds()
        {
            WSConnection connection = Db.Login();
            var messages = new List<string>();
            try
            {
                // ShowDialog runs a modal message loop on the window thread, and the timer ticks
                // inside that loop.
                OnWindowThread(() => new ChangePasswordForm().ShowDialog(), form =>
                {
                    if (form is ChangePasswordForm)
                    {
                        Field<TextBox>(form, "TextBox_OldPassword").Text = "admin";
                        Field<TextBox>(form, "TextBox_NewPassword").Text = "admin2";
                        Field<TextBox>(form, "TextBox_ConfirmPassword").Text = "admin2";
                        form.BeginInvoke(new Action(Field<Button>(form, "Button_OK").PerformClick));
                    }
                    else if (form.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                    {
                        messages.Add(Field<string>(form, "msgbox_text"));
                        form.DialogResult = DialogResult.OK;
                    }
                });
                // Exactly one box with the success text must appear; an extra error box would fail
                // this comparison.
                Assert.Equal(new[] { "密码修改成功！" }, messages);
                Assert.NotEmpty(connection.GetData(SecurityIntf.Role.GetCommandText()).Rows);
            }
            finally
            {
                // Changes the password from admin2 back to admin on the same connection and keeps
                // the stored user password in step, so later logins still use admin.
                connection.ChangePassword("admin", "admin2", "admin");
                connection.UserInfo.Password = "admin";
            }
        }

        /// <summary>
        /// Runs the action on a window thread; a timer hands every dialog that shows to answer, once.
        /// </summary>
        private static void OnWindowThread(Action action, Action<Form> answer)
        {
            // An exception on the window thread would not reach the test runner, so it is kept
            // here and rethrown after the join.
            Exception failure = null;
            var thread = new Thread(() =>
            {
                // A form stays in OpenForms until it closes, so this set makes sure each dialog is
                // answered on only the first tick that sees it.
                var seen = new HashSet<Form>();
                // A Windows Forms timer ticks only while this thread pumps messages, which happens
                // inside ShowDialog and the modal loops the menu click opens.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // The snapshot is needed because answering can close forms and change
                    // OpenForms while it is being enumerated.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        if (form.Visible && form.Modal && seen.Add(form))
                            answer(form);
                };
                timer.Start();
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                timer.Dispose();
            });
            // Windows Forms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // If a dialog is never answered, its modal loop never ends, so the two-minute limit
            // turns a hang into a failure.
            Assert.True(thread.Join(120000), "a dialog stayed open");
            if (failure != null)
                throw new Exception("window thread failed", failure);
        }
    }
}
