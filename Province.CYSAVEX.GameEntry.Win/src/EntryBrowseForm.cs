/*
 * Builds the entry query panel and turns it into an SQL condition fragment that the frame pulls
 * through GetValueEvent. The panel has four drop-down lists (delegation, event, age group, event
 * item) and a name box, and each one is switched on by a check box. The lists cascade: age groups
 * are queried by the selected event, and event items by the selected age group. Changing the event
 * or the age group reloads the lists below it. Every load takes Lock and releases it in a finally
 * block, and the reload paths do nothing while Locked is set.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;

using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 查询窗体
    /// </summary>
    public partial class EntryBrowseForm : BrowseForm
    {
        public EntryBrowseForm()
        {
            InitializeComponent();
        }

        public EntryBrowseForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();

            // GetCondition reads the controls each time it is called, so the condition the frame
            // gets matches the selections at that moment.
            DataSetFrame.GetValueEvent = new GetValueEventHandler(GetCondition);

            // 初始化界面
            LoadDelegationList();
            // The order matters because age groups are queried with EventID and event items with
            // AgeGroupID. Loading a list before the one it depends on would query with the 0 that
            // the ID properties return when nothing is selected.
            LoadEventList();
            LoadAgeGroupList();
            LoadEventItemList();
        }

        #region 初始化界面

        /// <summary>
        /// 查询代表团列表
        /// </summary>
        private void LoadDelegationList()
        {
            Lock();

            try
            {
                // Under BusinessType2 the delegations are limited only by the user's grant;
                // otherwise they are also limited to the current GameID. The event list below uses
                // the same split.
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    comboBox_Delegation.DataSource = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGrant(Connection.UserInfo.ID));
                }
                else
                {
                    comboBox_Delegation.DataSource = Connection.GetData(
                        GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
                }

                // These name columns of the returned table, so SelectedValue later yields the
                // delegation ID that DelegationID converts.
                comboBox_Delegation.DisplayMember = GameManageIntf.Delegation.Name.FieldName;
                comboBox_Delegation.ValueMember = GameManageIntf.Delegation.ID.FieldName;
            }
            finally
            {
                // Unlock sits in finally so that it still runs if the query throws.
                Unlock();
            }
        }

        /// <summary>
        /// 查询项目列表
        /// </summary>
        private void LoadEventList()
        {
            Lock();

            try
            {
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGrant(Connection.UserInfo.ID));
                }
                else
                {
                    comboBox_Event.DataSource = Connection.GetData(
                        GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
                }

                comboBox_Event.DisplayMember = GameManageIntf.Event.Name.FieldName;
                comboBox_Event.ValueMember = GameManageIntf.Event.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// 查询年龄组
        /// </summary>
        private void LoadAgeGroupList()
        {
            // The whole load is skipped while Locked is set, so a selection change raised during
            // another load does not start a second query.
            if (!Locked)
            {
                Lock();

                try
                {
                    comboBox_AgeGroup.DataSource = Connection.GetData(GameManageIntf.AgeGroup.GetCommandText_ByEventID(EventID));
                    comboBox_AgeGroup.DisplayMember = GameManageIntf.AgeGroup.Name.FieldName;
                    comboBox_AgeGroup.ValueMember = GameManageIntf.AgeGroup.ID.FieldName;
                }
                finally
                {
                    Unlock();
                }
            }
        }

        /// <summary>
        /// 查询小项
        /// </summary>
        private void LoadEventItemList()
        {
            if (!Locked)
            {
                Lock();

                try
                {
                    // This uses AgeGroupID, so it must run after LoadAgeGroupList has filled the
                    // age-group list and set its selection.
                    comboBox_EventItem.DataSource = Connection.GetData(GameManageIntf.EventItem.GetCommandText(AgeGroupID));
                    comboBox_EventItem.DisplayMember = GameManageIntf.EventItem.Name.FieldName;
                    comboBox_EventItem.ValueMember = GameManageIntf.EventItem.ID.FieldName;
                }
                finally
                {
                    Unlock();
                }
            }
        }

        #endregion

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public object GetCondition(object sender, EventArgs e)
        {
            // The condition starts empty and only gains fragments that begin with " and ". The
            // result is empty when no box is checked, or when only the name box is checked and the
            // name is blank.
            string condition = "";

            if (checkBox_Name.Checked && EntryName.Length > 0)
            {
                // Single quotes are doubled before the text goes inside the quoted LIKE pattern.
                // For example, the input a'b becomes like '%a''b%', which matches any name
                // containing a'b.
                condition += " and " + GameEntryIntf.Entry.Name.FieldName + " like '%" + EntryName.Replace("'", "''") + "%'";
            }

            if (checkBox_Event.Checked)
            {
                // A checked box with nothing selected still adds a filter, using the ID 0. For
                // example, with the event box checked and no event selected, the fragment is " and
                // <event field> = 0".
                condition += " and " + GameEntryIntf.Entry.EventID.FieldName + " = " + EventID;
            }

            if (checkBox_AgeGroup.Checked)
            {
                condition += " and " + GameEntryIntf.Entry.AgeGroupID.FieldName + " = " + AgeGroupID;
            }

            if (checkBox_EventItem.Checked)
            {
                condition += " and " + GameEntryIntf.Entry.EventItemID.FieldName + " = " + EventItemID;
            }

            if (checkBox_Delegation.Checked)
            {
                condition += " and " + GameEntryIntf.Entry.DelegationID.FieldName + " = " + DelegationID;
            }

            return condition;
        }

        #region 界面相关事件

        /// <summary>
        /// 查询项目发生改变时要对年龄组、小项重新取值显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Event_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Age groups are reloaded first because the event-item list is queried with the newly
            // selected age group.
            if (!Locked)
            {
                LoadAgeGroupList();
                LoadEventItemList();
            }
        }

        /// <summary>
        /// 查询年龄组发生改变时要对小项重新取值显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_AgeGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!Locked)
            {
                LoadEventItemList();
            }
        }

        #endregion

        #region 界面绑定属性

        /// <summary>
        /// 项目ID
        /// </summary>
        protected int EventID
        {
            get
            {
                // SelectedIndex is -1 when the list is empty or nothing is chosen, and then 0 is
                // returned without reading SelectedValue. Otherwise the value is converted through
                // its string form, so a boxed 12 becomes "12" and then 12.
                if (comboBox_Event.SelectedIndex >= 0)
                    return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());

                return 0;
            }
        }

        /// <summary>
        /// 年龄组ID
        /// </summary>
        protected int AgeGroupID
        {
            get
            {
                if (comboBox_AgeGroup.SelectedIndex >= 0)
                    return Convert.ToInt32(comboBox_AgeGroup.SelectedValue.ToString());

                return 0;
            }
        }

        /// <summary>
        /// 小项ID
        /// </summary>
        protected int EventItemID
        {
            get
            {
                if (comboBox_EventItem.SelectedIndex >= 0)
                    return Convert.ToInt32(comboBox_EventItem.SelectedValue.ToString());

                return 0;
            }
        }

        /// <summary>
        /// 代表团ID
        /// </summary>
        protected int DelegationID
        {
            get
            {
                if (comboBox_Delegation.SelectedIndex >= 0)
                    return Convert.ToInt32(comboBox_Delegation.SelectedValue.ToString());

                return 0;
            }
        }

        /// <summary>
        /// 参赛者姓名（简单查询）
        /// </summary>
        protected string EntryName
        {
            get
            {
                // The text is trimmed, so a name made only of spaces has length 0 and adds no name
                // filter.
                return textBox_Name.Text.Trim();
            }
        }

        /// <summary>
        /// 赛事ID
        /// </summary>
        protected int GameID
        {
            get
            {
                // The owning frame has to be an EntryFrame for this cast to yield a frame to read
                // GameID from.
                return (DataFrame as EntryFrame).GameID;
            }
        }

        #endregion
    }
}
