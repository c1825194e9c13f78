/*
 * Filters an entry statistics grid by event, age group, event item, delegation, ID number and
 * name, and chooses its sort order. The constructor hooks GetCondition and OnGetDataSortMode into
 * the frame, then fills the four combo boxes in dependency order. Choosing an event reloads the
 * age groups and event items, and choosing an age group reloads the event items. Lock and the
 * Locked flag stop the SelectedIndexChanged handlers from cascading while a combo box is being
 * filled.
 */
using System;
using System.Windows.Forms;

using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameEntry.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
  public partial class EntryStat_Entry_Athlete_EventItemBrowseForm : EntryStatBrowseForm
  {
    public EntryStat_Entry_Athlete_EventItemBrowseForm()
    {
      InitializeComponent();
    }

    public EntryStat_Entry_Athlete_EventItemBrowseForm(BSDataSetFrame frame)
      : base(frame)
    {
      InitializeComponent();
      // The frame pulls the filter text through this handler each time it asks for values.
      DataSetFrame.GetValueEvent = new GetValueEventHandler(GetCondition);
      (frame as EntryStat_Entry_Athlete_EventItemFrame).OnGetDataSortMode = OnGetDataSortMode;
      // Order matters: age groups are queried by the selected EventID and event items by the
      // selected AgeGroupID, so each list must load after the one it depends on.
      LoadDelegationList();
      LoadEventList();
      LoadAgeGroupList();
      LoadEventItemList();
    }

    private void LoadEventList()
    {
      // Setting DataSource raises SelectedIndexChanged; while the lock is held, the handler skips
      // its reloads, so the constructor loads the dependent lists itself afterwards.
      Lock();
      try
      {
        // Under BusinessType2 every event granted to the user is listed; otherwise the list is
        // narrowed to the current GameID.
        if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
        {
          comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGrant(Connection.UserInfo.ID));
        }
        else
        {
          comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
        }
        comboBox_Event.DisplayMember = GameManageIntf.Event.Name.FieldName;
        comboBox_Event.ValueMember = GameManageIntf.Event.ID.FieldName;
      }
      finally
      {
        Unlock();
      }
    }

    private void LoadDelegationList()
    {
      Lock();
      try
      {
        if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
        {
          comboBox_Delegation.DataSource = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGrant(Connection.UserInfo.ID));
        }
        else
        {
          comboBox_Delegation.DataSource = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
        }
        comboBox_Delegation.DisplayMember = GameManageIntf.Delegation.Name.FieldName;
        comboBox_Delegation.ValueMember = GameManageIntf.Delegation.ID.FieldName;
      }
      finally
      {
        Unlock();
      }
    }

    private void LoadAgeGroupList()
    {
      // Does nothing while the form is locked, so an in-progress load is not re-entered.
      if (!Locked)
      {
        Lock();
        try
        {
          // Binding here fires comboBox_AgeGroup_SelectedIndexChanged, which the lock silences, so
          // callers must run LoadEventItemList next.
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

    private void LoadEventItemList()
    {
      if (!Locked)
      {
        Lock();
        try
        {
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

    public Object GetCondition(Object sender, EventArgs e)
    {
      // The event clause is always present, and each checked box appends one more clause. Example:
      // EventID 3, age group 7 checked and name O'Neil checked gives " and EventID = 3 and
      // AgeGroupID = 7 and Name like '%O''Neil%'". A checked filter with nothing selected compares
      // against 0.
      String _Condition = " and " + GameEntryIntf.Athlete.EventID.FieldName + " = " + EventID;
      if (checkBox_AgeGroup.Checked)
      {
        _Condition += " and " + GameManageIntf.EventItem.AgeGroupID.FieldName + " = " + AgeGroupID;
      }
      if (checkBox_EventItem.Checked)
      {
        _Condition += " and " + GameEntryIntf.Entry.EventItemID.FieldName + " = " + EventItemID;
      }
      if (checkBox_Delegation.Checked)
      {
        _Condition += " and " + GameEntryIntf.Athlete.DelegationID.FieldName + " = " + DelegationID;
      }
      if (checkBox_Code.Checked)
      {
        // Single quotes are doubled so the typed text stays inside the SQL literal; the ID clauses
        // use Int32 values and need no quotes.
        _Condition += " and " + GameEntryIntf.Athlete.Code.FieldName + " = '" + Code.Replace("'", "''") + "'";
      }
      if (checkBox_Name.Checked)
      {
        // The name is matched as a substring, while the ID number above must match exactly.
        _Condition += " and " + GameEntryIntf.Athlete.Name.FieldName + " like '%" + AthleteName.Replace("'", "''") + "%'";
      }
      return _Condition;
    }

    public Int32 OnGetDataSortMode(Object sender, EventArgs e)
    {
      // Unbinding the grid and clearing its rows and columns first means no columns from the
      // previous sort layout remain.
      Grid.DataSource = null;
      Grid.Rows.Clear();
      Grid.Columns.Clear();
      return (Int32)SortMode;
    }

    #region 事件
    /// <summary>
    /// Both reloads are needed because the lock silences the age group handler during rebinding, so
    /// without the second call the event items would belong to the old age group.
    /// </summary>
    private void comboBox_Event_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!Locked)
      {
        LoadAgeGroupList();
        LoadEventItemList();
      }
    }

    private void comboBox_AgeGroup_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!Locked)
      {
        LoadEventItemList();
      }
    }
    #endregion

    #region 扩展属性
    protected Int32 GameID
    {
      get
      {
        // Throws if DataFrame is not an EntryStatChildFrame.
        return (DataFrame as EntryStatChildFrame).GameID;
      }
    }

    protected Int32 DelegationID
    {
      get
      {
        // Returns 0 when nothing is selected, for example when the list is empty; otherwise the
        // selected ID is parsed from its string form.
        if (comboBox_Delegation.SelectedIndex >= 0)
        {
          return Convert.ToInt32(comboBox_Delegation.SelectedValue.ToString());
        }
        return 0;
      }
    }

    protected Int32 EventID
    {
      get
      {
        if (comboBox_Event.SelectedIndex >= 0)
        {
          return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());
        }
        return 0;
      }
    }

    protected Int32 AgeGroupID
    {
      get
      {
        if (comboBox_AgeGroup.SelectedIndex >= 0)
        {
          return Convert.ToInt32(comboBox_AgeGroup.SelectedValue.ToString());
        }
        return 0;
      }
    }

    protected Int32 EventItemID
    {
      get
      {
        if (comboBox_EventItem.SelectedIndex >= 0)
        {
          return Convert.ToInt32(comboBox_EventItem.SelectedValue.ToString());
        }
        return 0;
      }
    }

    protected String AthleteName
    {
      get
      {
        return textBox_Name.Text.Trim();
      }
    }

    protected String Code
    {
      get
      {
        return textBox_Code.Text.Trim();
      }
    }

    protected DataSortMode.DataType SortMode
    {
      get
      {
        // The designer checks the athlete radio by default, so Standard is the initial mode.
        if (radio_SortByAthlete.Checked)
        {
          return DataSortMode.DataType.Standard;
        }
        return DataSortMode.DataType.EventItem;
      }
    }
    #endregion
  }
}
