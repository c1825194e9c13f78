/*
 * Shows a modal login dialog and logs in against a WSConnection once the user confirms. It
 * remembers recent accounts, and optionally their passwords, in the application's configuration
 * file. Loading the form fills a combo box and a UserInfoList kept at matching indices, and
 * picking an entry fills the password when password remembering is on. Closing the form by any
 * route writes the list back, with the entered account moved to the front when account remembering
 * is on. ShowLogin drives the sequence and, on success, copies user, licence and configuration
 * data onto the connection and the global parameter sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Synelix.Enterprise;

namespace Synelix.Database
{
    /// <summary>
    /// 显示登录信息窗体
    /// </summary>
    public partial class LoginForm : AncestorForm
    {
        /// <summary>
        /// 记录配置文件中的用户登录信息
        /// </summary>
        private List<UserInfo> FUserInfoList;

        /// <summary>
        /// 用户登录信息类型
        /// </summary>
        protected List<UserInfo> UserInfoList
        {
            // Creates the list on first access, so callers never see null.
            get
            {
                if (object.ReferenceEquals(this.FUserInfoList, null))
                {
                    this.FUserInfoList = new List<UserInfo>();
                }

                return this.FUserInfoList;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public LoginForm()
        {
            this.InitializeComponent();
        }

        private void LoadConfigFile()
        {
            // While locked, comboBox_User_SelectedIndexChanged takes its else branch and only
            // clears the password box. That is why the password is assigned explicitly after
            // selecting index 0 below.
            this.Lock();

            try
            {
                bool iSaveUser;
                bool iSavePassword;

                UserInfo[] infos = DatabaseXmlUtils.LoadLoginUserInfos(GlobalDatabase.GetAppFileName(), out iSaveUser, out iSavePassword);

                this.CheckBox_User.Checked = iSaveUser;
                this.CheckBox_Password.Checked = iSavePassword;

                this.comboBox_User.Items.Clear();

                // Accounts already in UserInfoList are skipped, so duplicate codes in the file
                // appear once. Each accepted entry is appended to both the combo box and the list,
                // which keeps their indices aligned.
                if (!object.ReferenceEquals(infos, null)
                    && infos.Length > 0)
                {
                    for (int i = 0; i < infos.Length; i++)
                    {
                        int loc = this.FindUser(infos[i].Code);

                        if (loc == -1)
                        {
                            this.comboBox_User.Items.Add(infos[i].Code);
                            this.UserInfoList.Add(infos[i]);

                            // The check follows the add, so loading stops after four distinct
                            // accounts: once the fourth is added, Count is 4 and 4 > 3.
                            if (this.UserInfoList.Count > 3)
                            {
                                break;
                            }
                        }
                    }
                }

                // Index 0 of the combo box corresponds to UserInfoList[0], so that entry's
                // password is used when password remembering is on.
                if (this.comboBox_User.Items.Count > 0)
                {
                    this.comboBox_User.SelectedIndex = 0;

                    if (this.CheckBox_Password.Checked)
                    {
                        this.TextBox_Password.Text = this.UserInfoList[0].Password;
                    }
                }
            }
            finally
            {
                this.Unlock();
            }
        }

        /// <summary>
        /// 保存登录信息到配置文件中
        /// </summary>
        private void SaveConfigFile()
        {
            // When account remembering is on, any existing entry for the typed account is removed
            // and a fresh one is inserted at index 0 with the current password. This keeps the
            // most recent login first without duplicates.
            if (this.CheckBox_User.Checked)
            {
                int loc = this.FindUser(this.comboBox_User.Text);

                if (loc != -1)
                {
                    this.UserInfoList.RemoveAt(loc);
                }

                UserInfo info = new UserInfo();
                info.Code = this.comboBox_User.Text;
                info.Password = this.TextBox_Password.Text;

                this.UserInfoList.Insert(0, info);
            }
            else
            {
                // Turning off account remembering discards every stored account, not only the
                // current one.
                this.UserInfoList.Clear();
            }

            // Both checkbox states are written with the list, so the next LoadConfigFile restores
            // them.
            DatabaseXmlUtils.WriteLoginUserInfoList(GlobalDatabase.GetAppFileName(), this.UserInfoList, this.CheckBox_User.Checked, this.CheckBox_Password.Checked);
        }

        /// <summary>
        /// 查找用户位置
        /// </summary>
        /// <param name="UserCode"></param>
        /// <returns></returns>
        private int FindUser(string UserCode)
        {
            // Returns the index of the first entry whose code equals UserCode by exact,
            // case-sensitive string comparison, or -1 if none matches.
            for (int i = 0; i < this.UserInfoList.Count; i++)
            {
                if (this.UserInfoList[i].Code == UserCode)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// 当“记住密码”单选框状态发生改变时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPassword_CheckedChanged(object sender, EventArgs e)
        {
            // The link works in one direction only: ticking password remembering also ticks
            // account remembering, but unticking the account box leaves the password box as it is.
            if (this.CheckBox_Password.Checked)
            {
                this.CheckBox_User.Checked = true;
            }
        }

        /// <summary>
        /// 登录窗体加载时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginForm_Load(object sender, EventArgs e)
        {
            this.LoadConfigFile();

            // Puts the cursor in the password box, since the account is usually preselected from
            // the saved list.
            this.TextBox_Password.Select();
        }

        /// <summary>
        /// 登录波体关闭时调用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Cancel and the Enter key, and before ShowDialog
            // returns to ShowLogin.
            this.SaveConfigFile();
        }

        /// <summary>
        /// 显示登录窗体
        /// </summary>
        /// <param name="Connection"></param>
        /// <param name="ParentForm"></param>
        /// <param name="Title"></param>
        /// <returns></returns>
        public UserLogin.DataType ShowLogin(WSConnection Connection, Form ParentForm = null, string Title = "")
        {
            // An empty or null Title keeps the caption set by the designer.
            if ((Title != null) && (Title != ""))
            {
                this.Text = Title;
            }

            DialogResult result = DialogResult.Cancel;

            if (object.ReferenceEquals(ParentForm, null))
            {
                result = this.ShowDialog();
            }
            else
            {
                result = this.ShowDialog(ParentForm);
            }

            if (result == DialogResult.OK)
            {
                // The login uses the combo box text rather than a selected entry, so a typed
                // account that is not in the list also works. The connection's own version code
                // and number are sent along.
                UserLogin.DataType rCode = Connection.Login(this.comboBox_User.Text,
                                                            this.TextBox_Password.Text,
                                                            Connection.VersionInfo.Code,
                                                            Connection.VersionInfo.Number);

                if (rCode == UserLogin.DataType.OK)
                {
                    Connection.Connected = true;
                    Connection.UserInfo.Password = this.TextBox_Password.Text;

                    // Failures to fetch full user details are ignored, so a successful login still
                    // leaves at least the password set on Connection.UserInfo.
                    try
                    {
                        UserInfo info = Connection.GetUserInfo(comboBox_User.Text);
                        Connection.UserInfo.Assign(info, false);
                    }
                    catch
                    {
                    }

                    Connection.ConfigParams.LicenceInfo = Connection.GetLicenceInfo();

                    // The connection's configuration, now carrying the licence info, is copied
                    // into the local or the remote global parameter set, depending on the
                    // connection type.
                    if (Connection.ConnectionType == ConnectionInfo.ConnectionType.Local)
                    {
                        GlobalDatabase.LocalParams.Assign(Connection.ConfigParams);
                    }
                    else
                    {
                        GlobalDatabase.RemoteParams.Assign(Connection.ConfigParams);
                    }
                }
                else
                {
                    // On a rejected login, user and licence data on the connection are cleared and
                    // the server's result code is returned unchanged.
                    Connection.UserInfo.Clear();
                    Connection.ConfigParams.LicenceInfo.Clear();
                }

                return rCode;
            }
            else
            {
                // Cancelling clears the same data as a failed login but reports LoginCancel, so
                // callers can tell the two apart.
                Connection.UserInfo.Clear();
                Connection.ConfigParams.LicenceInfo.Clear();
                return UserLogin.DataType.LoginCancel;
            }
        }

        private void LoginForm_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Enter pressed in any child control reaches here. Setting
            // DialogResult closes the modal dialog with OK.
            if (e.KeyCode == Keys.Return)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void comboBox_User_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The password is filled only when the form is not loading, password remembering is
            // on, and the index falls inside UserInfoList. Every other case clears the box.
            if (!this.Locked
                && this.CheckBox_Password.Checked
                && this.comboBox_User.SelectedIndex >= 0
                && this.comboBox_User.SelectedIndex < this.UserInfoList.Count)
            {
                this.TextBox_Password.Text = this.UserInfoList[this.comboBox_User.SelectedIndex].Password;
            }
            else
            {
                this.TextBox_Password.Clear();
            }
        }
    }
}
