/*
 * Defines the team-member screens. Frame subclasses differ only in constructor settings: a
 * workflow stage (WorkState), a permission code (AuthorityCode) and a data state. The data state's
 * localized name becomes the window caption. TeamMemberBrowseForm registers GetCondition as the
 * frame's GetValueEvent handler and builds an SQL condition fragment from the checked filter
 * boxes. EntryStat_Entry_TeamMember_AthleteBrowseForm registers its own GetCondition, which
 * returns the selected delegation and event IDs as an int array. Both forms fill their event and
 * delegation drop-downs in the constructor, using a grant-only query or a grant-plus-game query
 * depending on the global business type.
 */
using System;
using System.Threading;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Framework.Win;

using Synelix.Enterprise;

using Synelix.Database;

using Province.CYSAVEX.GameEntry.Business;

using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
  /// <summary>
  /// 报名窗口类
  /// </summary>
  public class TeamMember_Apply_FrameWin : TeamMemberFrameWin
  {
    /// <summary>
    /// Base for the apply-stage screens: it fixes the workflow stage to Apply and the apply
    /// permission code, so each subclass only has to pick a DataState.
    /// </summary>
    public TeamMember_Apply_FrameWin() : base()
    {
      WorkState = Synelix.Framework.WorkFlowState2.DataType.Apply;
      AuthorityCode = GameEntryIntf.GrantCode.TeamMember_Apply;
    }
  }

  /// <summary>
  /// 队部人员报名界面_报名界定类
  /// </summary>
  public class TeamMember_Apply_Apply_FrameWin : TeamMember_Apply_FrameWin
  {
    public TeamMember_Apply_Apply_FrameWin()
      : base()
    {
      DataState = DataFlowState2.DataType.Apply;
      // Caption is computed from DataState, so this line must follow the assignment above;
      // swapped, the caption would localize whatever DataState held before.
      Caption = DataFlowState2.ToLocal(DataState);
    }
  }

  /// <summary>
  /// 队部人员报名界面_报名退回类
  /// </summary>
  public class TeamMember_Apply_Refer_FrameWin : TeamMember_Apply_FrameWin
  {
    public TeamMember_Apply_Refer_FrameWin()
      : base()
    {
      // The return screen lists records in the ReferForAudit state while staying in the apply
      // workflow set by the base constructor.
      DataState = DataFlowState2.DataType.ReferForAudit;
      Caption = DataFlowState2.ToLocal(DataState);
    }
  }

  /// <summary>
  /// 队部人员报名界面_报名审核类
  /// </summary>
  public class TeamMember_Apply_Audit_FrameWin : TeamMember_Apply_FrameWin
  {
    public TeamMember_Apply_Audit_FrameWin()
      : base()
    {
      DataState = DataFlowState2.DataType.Audit;
      Caption = DataFlowState2.ToLocal(DataState);
    }
  }

  /// <summary>
  /// 队部人员报名界面_报名通过类
  /// </summary>
  public class TeamMember_Apply_Pass_FrameWin : TeamMember_Apply_FrameWin
  {
    public TeamMember_Apply_Pass_FrameWin()
      : base()
    {
      DataState = DataFlowState2.DataType.Pass;
      Caption = DataFlowState2.ToLocal(DataState);
    }
  }

  /// <summary>
  /// 队部人员报名界面_报名查询类
  /// </summary>
  public class TeamMember_Apply_All_FrameWin : TeamMember_Apply_FrameWin
  {
    public TeamMember_Apply_All_FrameWin()
      : base()
    {
      DataState = DataFlowState2.DataType.All;
      Caption = DataFlowState2.ToLocal(DataState);
    }
  }

  /// <summary>
  /// 审核窗口类
  /// </summary>
  public class TeamMember_Audit_FrameWin : TeamMemberFrameWin
  {
    /// <summary>
    /// Base for the audit-stage screens: the same five DataState subclasses as the apply side, but
    /// under the Audit workflow stage and the audit permission code.
    /// </summary>
    public TeamMember_Audit_FrameWin()
      : base()
    {
      WorkState = Synelix.Framework.WorkFlowState2.DataType.Audit;
      AuthorityCode = GameEntryIntf.GrantCode.TeamMember_Audit;
    }
  }

  /// <summary>
  /// 队部人员审核界面_审核界定类
  /// </summary>
  public class TeamMember_Audit_Apply_FrameWin : TeamMember_Audit_FrameWin
  {
    public TeamMember_Audit_Apply_FrameWin()
      : base()
    {
      DataState = DataFlowState2.DataType.Apply;
      Caption = DataFlowState2.ToLocal(DataState);
    }
  }

  /// <summary>
  /// 队部人员审核界面_审核退回类
  /// </summary>
  public class TeamMember_Audit_Refer_FrameWin : TeamMember_Audit_FrameWin
  {
    public TeamMember_Audit_Refer_FrameWin()
      : base()
    {
      DataState = DataFlowState2.DataType.ReferForAudit;
      Caption = DataFlowState2.ToLocal(DataState);
    }
  }

  /// <summary>
  /// 队部人员审核界面_审核审核类
  /// </summary>
  public class TeamMember_Audit_Audit_FrameWin : TeamMember_Audit_FrameWin
  {
    public TeamMember_Audit_Audit_FrameWin()
      : base()
    {
      DataState = DataFlowState2.DataType.Audit;
      Caption = DataFlowState2.ToLocal(DataState);
    }
  }

  /// <summary>
  /// 队部人员审核界面_审核通过类
  /// </summary>
  public class TeamMember_Audit_Pass_FrameWin : TeamMember_Audit_FrameWin
  {
    public TeamMember_Audit_Pass_FrameWin()
      : base()
    {
      DataState = DataFlowState2.DataType.Pass;
      Caption = DataFlowState2.ToLocal(DataState);
    }
  }

  /// <summary>
  /// 队部人员审核界面_审核查询类
  /// </summary>
  public class TeamMember_Audit_All_FrameWin : TeamMember_Audit_FrameWin
  {
    public TeamMember_Audit_All_FrameWin()
      : base()
    {
      DataState = DataFlowState2.DataType.All;
      Caption = DataFlowState2.ToLocal(DataState);
    }
  }

  /// <summary>
  /// 查询窗口类
  /// </summary>
  public class TeamMember_Query_FrameWin : TeamMemberFrameWin
  {
    /// <summary>
    /// The query screen has no workflow stage and always shows every data state; unlike the stage
    /// leaf classes, it sets DataState here without setting Caption.
    /// </summary>
    public TeamMember_Query_FrameWin()
      : base()
    {
      WorkState = Synelix.Framework.WorkFlowState2.DataType.None;
      AuthorityCode = GameEntryIntf.GrantCode.TeamMember_Query;
      DataState = DataFlowState2.DataType.All;
    }
  }

  /// <summary>
  /// 参赛报名系统队部人员管理界面类
  /// </summary>
  public class TeamMember_Admin_FrameWin : TeamMemberFrameWin
  {
    /// <summary>
    /// The admin screen uses the Admin workflow stage over all data states, with its own permission
    /// code.
    /// </summary>
    public TeamMember_Admin_FrameWin()
      : base()
    {
      WorkState = Synelix.Framework.WorkFlowState2.DataType.Admin;
      DataState = DataFlowState2.DataType.All;
      AuthorityCode = GameEntryIntf.GrantCode.TeamMember_Admin;
    }
  }

  /// <summary>
  /// Browse form for team members: its condition panel pairs each filter check box with an input,
  /// and GetCondition turns the checked pairs into a query fragment for the frame.
  /// </summary>
  public class TeamMemberBrowseForm : Synelix.Framework.Win.BrowseForm
  {
    /// <summary>
    /// Designer container; it is only used in Dispose and is released there when non-null.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private CheckBox checkBox_Gender;
    private ComboBox comboBox_Event;
    private ComboBox comboBox_Gender;
    private TextBox textBox_Name;
    private CheckBox checkBox_Event;
    private CheckBox checkBox_Name;
    private TextBox textBox_CardID;
    private CheckBox checkBox_CardID;
    private CheckBox checkBox_Delegation;
    private ComboBox comboBox_Delegation;

    protected override void Dispose( bool disposing )
    {
        if ( disposing && (components != null) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }
		
    #region Windows Form 设计器生成的代码
    /// <summary>
    /// Delegation is the only filter checked at start, so a freshly opened form already filters by
    /// the first delegation the list selects.
    /// </summary>
    private void InitializeComponent()
    {
        this.textBox_Name = new System.Windows.Forms.TextBox();
        this.comboBox_Gender = new System.Windows.Forms.ComboBox();
        this.comboBox_Event = new System.Windows.Forms.ComboBox();
        this.checkBox_Gender = new System.Windows.Forms.CheckBox();
        this.checkBox_Event = new System.Windows.Forms.CheckBox();
        this.checkBox_Name = new System.Windows.Forms.CheckBox();
        this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
        this.checkBox_Delegation = new System.Windows.Forms.CheckBox();
        this.checkBox_CardID = new System.Windows.Forms.CheckBox();
        this.textBox_CardID = new System.Windows.Forms.TextBox();
        this.Panel_Condition.SuspendLayout();
        this.SuspendLayout();
        // 
        // Panel_Condition
        // 
        this.Panel_Condition.Controls.Add(this.textBox_CardID);
        this.Panel_Condition.Controls.Add(this.checkBox_CardID);
        this.Panel_Condition.Controls.Add(this.checkBox_Delegation);
        this.Panel_Condition.Controls.Add(this.comboBox_Delegation);
        this.Panel_Condition.Controls.Add(this.checkBox_Name);
        this.Panel_Condition.Controls.Add(this.checkBox_Event);
        this.Panel_Condition.Controls.Add(this.checkBox_Gender);
        this.Panel_Condition.Controls.Add(this.comboBox_Event);
        this.Panel_Condition.Controls.Add(this.comboBox_Gender);
        this.Panel_Condition.Controls.Add(this.textBox_Name);
        this.Panel_Condition.Location = new System.Drawing.Point(0, 431);
        this.Panel_Condition.Size = new System.Drawing.Size(851, 44);
        // 
        // textBox_Name
        // 
        this.textBox_Name.Location = new System.Drawing.Point(60, 10);
        this.textBox_Name.Name = "textBox_Name";
        this.textBox_Name.Size = new System.Drawing.Size(87, 21);
        this.textBox_Name.TabIndex = 1;
        // 
        // comboBox_Gender
        // 
        this.comboBox_Gender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_Gender.FormattingEnabled = true;
        this.comboBox_Gender.Location = new System.Drawing.Point(205, 10);
        this.comboBox_Gender.Name = "comboBox_Gender";
        this.comboBox_Gender.Size = new System.Drawing.Size(57, 20);
        this.comboBox_Gender.TabIndex = 3;
        // 
        // comboBox_Event
        // 
        this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_Event.FormattingEnabled = true;
        this.comboBox_Event.Location = new System.Drawing.Point(551, 8);
        this.comboBox_Event.Name = "comboBox_Event";
        this.comboBox_Event.Size = new System.Drawing.Size(90, 20);
        this.comboBox_Event.TabIndex = 7;
        // 
        // checkBox_Gender
        // 
        this.checkBox_Gender.AutoSize = true;
        this.checkBox_Gender.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.checkBox_Gender.Location = new System.Drawing.Point(151, 12);
        this.checkBox_Gender.Name = "checkBox_Gender";
        this.checkBox_Gender.Size = new System.Drawing.Size(48, 16);
        this.checkBox_Gender.TabIndex = 2;
        this.checkBox_Gender.Text = "性别";
        this.checkBox_Gender.UseVisualStyleBackColor = true;
        // 
        // checkBox_Event
        // 
        this.checkBox_Event.AutoSize = true;
        this.checkBox_Event.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.checkBox_Event.Location = new System.Drawing.Point(499, 10);
        this.checkBox_Event.Name = "checkBox_Event";
        this.checkBox_Event.Size = new System.Drawing.Size(48, 16);
        this.checkBox_Event.TabIndex = 6;
        this.checkBox_Event.Text = "项目";
        this.checkBox_Event.UseVisualStyleBackColor = true;
        // 
        // checkBox_Name
        // 
        this.checkBox_Name.AutoSize = true;
        this.checkBox_Name.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.checkBox_Name.Location = new System.Drawing.Point(8, 12);
        this.checkBox_Name.Name = "checkBox_Name";
        this.checkBox_Name.Size = new System.Drawing.Size(48, 16);
        this.checkBox_Name.TabIndex = 0;
        this.checkBox_Name.Text = "姓名";
        this.checkBox_Name.UseVisualStyleBackColor = true;
        // 
        // comboBox_Delegation
        // 
        this.comboBox_Delegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_Delegation.FormattingEnabled = true;
        this.comboBox_Delegation.Location = new System.Drawing.Point(714, 8);
        this.comboBox_Delegation.Name = "comboBox_Delegation";
        this.comboBox_Delegation.Size = new System.Drawing.Size(125, 20);
        this.comboBox_Delegation.TabIndex = 9;
        // 
        // checkBox_Delegation
        // 
        this.checkBox_Delegation.AutoSize = true;
        this.checkBox_Delegation.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.checkBox_Delegation.Checked = true;
        this.checkBox_Delegation.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkBox_Delegation.Location = new System.Drawing.Point(648, 10);
        this.checkBox_Delegation.Name = "checkBox_Delegation";
        this.checkBox_Delegation.Size = new System.Drawing.Size(60, 16);
        this.checkBox_Delegation.TabIndex = 8;
        this.checkBox_Delegation.Text = "代表团";
        this.checkBox_Delegation.UseVisualStyleBackColor = true;
        // 
        // checkBox_CardID
        // 
        this.checkBox_CardID.AutoSize = true;
        this.checkBox_CardID.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.checkBox_CardID.Location = new System.Drawing.Point(281, 12);
        this.checkBox_CardID.Name = "checkBox_CardID";
        this.checkBox_CardID.Size = new System.Drawing.Size(72, 16);
        this.checkBox_CardID.TabIndex = 4;
        this.checkBox_CardID.Text = "身份证号";
        this.checkBox_CardID.UseVisualStyleBackColor = true;
        // 
        // textBox_CardID
        // 
        this.textBox_CardID.Location = new System.Drawing.Point(359, 10);
        this.textBox_CardID.Name = "textBox_CardID";
        this.textBox_CardID.Size = new System.Drawing.Size(124, 21);
        this.textBox_CardID.TabIndex = 5;
        // 
        // TeamMemberBrowseForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.ClientSize = new System.Drawing.Size(851, 475);
        this.Name = "TeamMemberBrowseForm";
        this.Text = "队部人员";
        this.Panel_Condition.ResumeLayout(false);
        this.Panel_Condition.PerformLayout();
        this.ResumeLayout(false);

    }
    #endregion
	
    /// <summary>
    /// This constructor only builds the controls: it neither hooks GetCondition nor fills any list,
    /// so the drop-downs stay empty.
    /// </summary>
    public TeamMemberBrowseForm() : base()
    {
      InitializeComponent();
    }

    /// <summary>
    /// 队部人员浏览窗口类
    /// </summary>
    /// <param name="frame">队部人员帧类（引用）</param>
    public TeamMemberBrowseForm( BSDataSetFrame frame ) : base( frame )
    {
      // Controls must exist before the loaders below assign their data sources, so
      // InitializeComponent comes first.
      InitializeComponent();

      DataSetFrame.GetValueEvent = new Synelix.Enterprise.GetValueEventHandler( GetCondition );

      LoadEventList();

      LoadGenderList();

      LoadDelegationList();
    }
    
    /// <summary>
    /// 加载性别表
    /// </summary>
    private void LoadGenderList()
    {
      // Because GetCondition compares the gender field with the selected index, the order of these
      // names must match the stored gender codes.
      string[] names = Game.Foundation.Database.GenderType.GetNameList();

      foreach ( string name in names )
      {
        comboBox_Gender.Items.Add( name );
      }

      // Preselects the second name; a list with fewer than two names makes this assignment throw
      // ArgumentOutOfRangeException.
      comboBox_Gender.SelectedIndex = 1;
    }

    private void LoadEventList()
    {
      // Unlock sits in finally, so the form is released even when the query or the data binding
      // throws.
      Lock();
      try
      {
        if ( FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2 )
        {
          // Under BusinessType2 the events are filtered only by the user's grant; otherwise they
          // are also limited to the frame's game through GameID.
          comboBox_Event.DataSource = Connection.GetData( GameManageIntf.Event.GetCommandText_ByGrant( Connection.UserInfo.ID ) );
        }
        else
        {
          comboBox_Event.DataSource = Connection.GetData( GameManageIntf.Event.GetCommandText_ByGrant_ByGameID( Connection.UserInfo.ID, this.GameID ) );
        }
        comboBox_Event.DisplayMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName;  // comboBox. 和 DataGrid.的DisplayMember不一样
        comboBox_Event.ValueMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName;
      }
      finally
      {
        Unlock();
      }
    }

    private void LoadDelegationList()
    {
      // Same pattern as LoadEventList: lock, query by grant (plus game when not BusinessType2),
      // bind name and ID columns, unlock in finally.
      Lock();
      try
      {
        if ( FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2 )
        {
          comboBox_Delegation.DataSource = Connection.GetData( GameManageIntf.Delegation.GetCommandText_ByGrant( Connection.UserInfo.ID ) );
        }
        else
        {
          comboBox_Delegation.DataSource = Connection.GetData( GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID( Connection.UserInfo.ID, this.GameID ) );
        }
        comboBox_Delegation.DisplayMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.Name.FieldName;  // comboBox. 和 DataGrid.的DisplayMember不一样
        comboBox_Delegation.ValueMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName;
      }
      finally
      {
        Unlock();
      }
    }

    /// <summary>
    /// Each clause starts with " and ", so the result is empty when nothing is checked and
    /// otherwise extends an existing condition. Example: Name checked with "O'Neil" gives " and
    /// &lt;name field&gt; like '%O''Neil%'", because single quotes are doubled.
    /// </summary>
    public object GetCondition( object sender, EventArgs e )
    {
      string condition = "";

      // TeamMemberName already returns null when the box is unchecked or the text is blank, so a
      // blank name adds no clause.
      if ( checkBox_Name.Checked && (TeamMemberName != null) && (TeamMemberName.Length > 0) )
      {
        condition = condition + " and " + GameEntryIntf.TeamMember.Name.FieldName + " like " + "'%" + TeamMemberName.Replace( "'", "''" ) + "%'";
      }

      if ( checkBox_Gender.Checked )
      {
        // The selected index itself is the compared value, e.g. index 1 yields " and <gender
        // field> = 1".
        condition = condition + " and " + GameEntryIntf.TeamMember.Gender.FieldName + " = " + comboBox_Gender.SelectedIndex;
      }
      if ( checkBox_CardID.Checked && (CardID != null) && (CardID.Length > 0) )
      {
        condition = condition + " and " + GameEntryIntf.TeamMember.Code.FieldName + " = " + "'" + CardID.Replace( "'", "''" ) + "'";
      }
      if ( checkBox_Event.Checked )
      {
        // EventID yields 0 when no event is selected, so a checked box with an empty list produces
        // "= 0".
        condition = condition + " and " + GameEntryIntf.TeamMember.EventID.FieldName + " = " + EventID;
      }
      if ( checkBox_Delegation.Checked )
      {
        condition = condition + " and " + GameEntryIntf.TeamMember.DelegationID.FieldName + " = " + DelegationID;
      }

      return condition;
    }

    /// <summary>
    /// Reads the bound ID column through SelectedValue; 0 stands for unchecked or nothing selected.
    /// </summary>
    protected int EventID
    {
      get
      {
        if ( checkBox_Event.Checked && (comboBox_Event.SelectedItem != null) )
        {
          return Convert.ToInt32( comboBox_Event.SelectedValue.ToString() );
        }
        else
        {
          return 0;
        }
      }
    }

    /// <summary>
    /// Same rule as EventID for the delegation list: the bound ID when checked and selected,
    /// otherwise 0.
    /// </summary>
    protected int DelegationID
    {
      get
      {
        if ( checkBox_Delegation.Checked && (comboBox_Delegation.SelectedItem != null) )
        {
          return Convert.ToInt32( comboBox_Delegation.SelectedValue.ToString() );
        }
        else
        {
          return 0;
        }
      }
    }

    /// <summary>
    /// Returns -1 when the gender box is unchecked, otherwise the selected index.
    /// </summary>
    protected int Gender
    {
      get
      {
        if ( checkBox_Gender.Checked && (comboBox_Gender.Items.Count != null) )
        {
          return comboBox_Gender.SelectedIndex;
          
        }
        else
        {
          return -1;
        }
      }
    }

    /// <summary>
    /// Returns the trimmed text only when the box is checked and the text is not blank, else null;
    /// CardID below follows the same rule.
    /// </summary>
    protected String TeamMemberName
    {
      get
      {
        if ( (textBox_Name.Text != null) && (textBox_Name.Text.Trim().Length > 0) && checkBox_Name.Checked )
        {
          return textBox_Name.Text.Trim();
        }
        else
        {
          return null;
        }
      }
    }

    protected String CardID
    {
      get
      {
        if ((textBox_CardID.Text != null) && (textBox_CardID.Text.Trim().Length > 0) && checkBox_CardID.Checked)
        {
          return textBox_CardID.Text.Trim();
        }
        else
        {
          return null;
        }
      }
    }

    /// <summary>
    /// The frame must be a TeamMemberFrame; with any other frame the as-cast yields null and
    /// reading GameID throws.
    /// </summary>
    public int GameID
    {
      get
      {
        return ( this.DataFrame as TeamMemberFrame ).GameID;
      }
    }

  }
  
  /// <summary>
  /// Statistics browse form with two unconditional filters, event and delegation, shown as labelled
  /// drop-downs instead of check boxes.
  /// </summary>
  public class EntryStat_Entry_TeamMember_AthleteBrowseForm : EntryStatBrowseForm
  {
    private System.ComponentModel.Container components = null;
    private ComboBox comboBox_Event;
    private Label label_Event;
    private Label label_Delegation;
    private ComboBox comboBox_Delegation;

    public EntryStat_Entry_TeamMember_AthleteBrowseForm()
    {
      InitializeComponent();
    }

    public EntryStat_Entry_TeamMember_AthleteBrowseForm( BSDataSetFrame frame ) : base( frame )
    {
      this.InitializeComponent();

        DataSetFrame.GetValueEvent = new Synelix.Enterprise.GetValueEventHandler( GetCondition );

        LoadEventList();

        this.LoadDelegationList();
      }

      /// <summary>
      /// Same loading rules as the team-member form: grant-only under BusinessType2, otherwise
      /// grant plus game, with Unlock in finally.
      /// </summary>
      private void LoadEventList()
      {
        this.Lock();
        try
        {
          if (Synelix.Framework.FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
          {
            comboBox_Event.DataSource = Connection.GetData(Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetCommandText_ByGrant(Connection.UserInfo.ID));
          }
          else
          {
            comboBox_Event.DataSource = Connection.GetData(Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, this.GameID));
          }
          comboBox_Event.DisplayMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName;  // comboBox. 和 DataGrid.的DisplayMember不一样
          comboBox_Event.ValueMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName;
        }
        finally
        {
          Unlock();
        }
      }

      private void LoadDelegationList()
      {
        this.Lock();
        try
        {
          if (Synelix.Framework.FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
          {
            comboBox_Delegation.DataSource = Connection.GetData(Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetCommandText_ByGrant(Connection.UserInfo.ID));
          }
          else
          {
            comboBox_Delegation.DataSource = Connection.GetData(Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, this.GameID));
          }
          comboBox_Delegation.DisplayMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.Name.FieldName;  // comboBox. 和 DataGrid.的DisplayMember不一样
          comboBox_Delegation.ValueMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName;
        }
        finally
        {
          Unlock();
        }
      }

      /// <summary>
      /// The order is fixed: index 0 holds the delegation ID and index 1 the event ID, and each is
      /// 0 when its list has no selection.
      /// </summary>
      public object GetCondition(object sender, EventArgs e)
      {
        return new int[] { this.DelegationID, this.EventID };
      }

      protected int EventID
      {
        get
        {
          // Filters by SelectedIndex rather than a check box, so any selection counts; an empty
          // list gives 0.
          if (comboBox_Event.SelectedIndex >= 0)
          {
            return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());
          }
          return 0;
        }
      }

      protected int DelegationID
      {
        get
        {
          if (comboBox_Delegation.SelectedIndex >= 0)
          {
            return Convert.ToInt32(comboBox_Delegation.SelectedValue.ToString());
          }

          return 0;
        }
      }

      /// <summary>
      /// Requires an EntryStatChildFrame; any other frame makes the as-cast null and this getter
      /// throws.
      /// </summary>
      protected int GameID
      {
        get
        {
          return (this.DataFrame as EntryStatChildFrame).GameID;
        }
      }

      protected override void Dispose(bool disposing)
      {
        if (disposing && (components != null))
        {
          components.Dispose();
        }
        base.Dispose(disposing);
      }

      #region Windows Form 设计器生成的代码

			/// <summary>
			/// Each SetChildIndex(…, 0) moves a control to the front, so after the four calls
			/// label_Event is first and the new controls sit above the base panel's own controls.
			/// </summary>
			private void InitializeComponent()
			{
        this.comboBox_Event = new System.Windows.Forms.ComboBox();
        this.label_Event = new System.Windows.Forms.Label();
        this.label_Delegation = new System.Windows.Forms.Label();
        this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
        this.Panel.SuspendLayout();
        this.Panel_Condition.SuspendLayout();
        this.SuspendLayout();
        // 
        // Panel_Condition
        // 
        this.Panel_Condition.Controls.Add(this.label_Event);
        this.Panel_Condition.Controls.Add(this.comboBox_Event);
        this.Panel_Condition.Controls.Add(this.label_Delegation);
        this.Panel_Condition.Controls.Add(this.comboBox_Delegation);
        this.Panel_Condition.Controls.SetChildIndex(this.comboBox_Delegation, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.label_Delegation, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.comboBox_Event, 0);
        this.Panel_Condition.Controls.SetChildIndex(this.label_Event, 0);
        // 
        // comboBox_Event
        // 
        this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_Event.FormattingEnabled = true;
        this.comboBox_Event.Location = new System.Drawing.Point(285, 12);
        this.comboBox_Event.Name = "comboBox_Event";
        this.comboBox_Event.Size = new System.Drawing.Size(142, 20);
        this.comboBox_Event.TabIndex = 1;
        // 
        // label_Event
        // 
        this.label_Event.AutoSize = true;
        this.label_Event.Location = new System.Drawing.Point(250, 16);
        this.label_Event.Name = "label_Event";
        this.label_Event.Size = new System.Drawing.Size(29, 12);
        this.label_Event.TabIndex = 0;
        this.label_Event.Text = "项目";
        // 
        // label_Delegation
        // 
        this.label_Delegation.AutoSize = true;
        this.label_Delegation.Location = new System.Drawing.Point(465, 16);
        this.label_Delegation.Name = "label_Delegation";
        this.label_Delegation.Size = new System.Drawing.Size(41, 12);
        this.label_Delegation.TabIndex = 2;
        this.label_Delegation.Text = "代表团";
        // 
        // comboBox_Delegation
        // 
        this.comboBox_Delegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboBox_Delegation.FormattingEnabled = true;
        this.comboBox_Delegation.Location = new System.Drawing.Point(512, 12);
        this.comboBox_Delegation.Name = "comboBox_Delegation";
        this.comboBox_Delegation.Size = new System.Drawing.Size(142, 20);
        this.comboBox_Delegation.TabIndex = 3;
        // 
        // EntryStat_Entry_TeamMember_AthleteBrowseForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.ClientSize = new System.Drawing.Size(851, 475);
        this.Name = "EntryStat_Entry_TeamMember_AthleteBrowseForm";
        this.Panel.ResumeLayout(false);
        this.Panel.PerformLayout();
        this.Panel_Condition.ResumeLayout(false);
        this.Panel_Condition.PerformLayout();
        this.ResumeLayout(false);

			}		
			#endregion
  }

  public class EntryStat_TeamMember_Gender_DelegationModuleWin : EntryStat_TeamMember_Gender_DelegationModule
  {
    /// <summary>
    /// The module creates exactly one frame, the Windows variant below.
    /// </summary>
    protected override void DoCreateFrames()
    {
      base.AddFrame(new EntryStat_TeamMember_Gender_DelegationFrameWin());
    }
  }
  public class EntryStat_TeamMember_Gender_DelegationFrameWin : EntryStat_TeamMember_Gender_DelegationFrame
  {
    public override object CreateWorkForm()
    {
      // Passes itself as the frame; this uses the general EntryStatBrowseForm, not the athlete
      // form above.
      return new EntryStatBrowseForm(this);
    }
  }
}
