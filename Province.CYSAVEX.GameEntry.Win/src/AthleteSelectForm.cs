/*
 * Athlete selection form that turns its condition panel into a filter string and returns the
 * chosen event and delegation. The frame-taking constructor registers GetCondition as the data
 * frame's value callback, then fills the sport, registration-unit, gender, delegation and event
 * lists under Lock, so the combo-box change handlers stay idle while data sources are bound.
 * Afterwards, changing the registration unit reloads the delegation list, and changing the sport
 * moves the event selection. Each filter property turns an unticked box or an empty selection into
 * 0, -1 or null, and GetCondition joins the active filters into " and ..." clauses.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Enterprise;
using Synelix.Framework.Win;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.Registration.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
	/// 选择运动员
	/// </summary>
    public partial class AthleteSelectForm : Synelix.Framework.Win.SelectForm
	{
		/// <summary>
		/// Returns the selected row's SportID, converted from its string form to int, when the
		/// sport box is ticked and a row is selected; otherwise returns 0.
		/// </summary>
		protected int SportID
		{
			get
			{
				if ((checkBox_Sport.Checked) && (comboBox_Sport.SelectedIndex >= 0))
				{
					return Convert.ToInt32(comboBox_Sport.SelectedValue.ToString());
				}
				else
				{
					return 0;
				}
			}
		}
		
		/// <summary>
		/// Returns the selected registration unit's ID, or 0 when nothing is selected; unlike
		/// SportID it does not look at its check box.
		/// </summary>
		protected int RegOrgID
		{
			get
			{
				if (comboBox_RegOrg.SelectedIndex >= 0)
				{
					return Convert.ToInt32(comboBox_RegOrg.SelectedValue.ToString());
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// EventID and DelegationID follow the same rule and feed GetOutParams, so 0 there means
		/// the combo had no selection.
		/// </summary>
		protected int EventID
		{
			get
			{
				if (comboBox_Event.SelectedIndex >= 0)
				{
					return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());
				}
				else
				{
					return 0;
				}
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
				else
				{
					return 0;
				}
			}
		}
		
		/// <summary>
		/// Returns the combo's selected index, which is a position in GenderType.GetNameList
		/// because LoadGenderList adds the names in that order, or -1 when the gender box is
		/// unticked.
		/// </summary>
		protected int Gender
		{
			get
			{
				if ((checkBox_Gender.Checked) && (comboBox_Gender.Items.Count != null))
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
        /// Returns the trimmed name text when the name box is ticked and the text is not blank,
        /// otherwise null; for example "  abc  " gives "abc" and "   " gives null.
        /// </summary>
        protected string AthleteName
        {
            get
            {
                if ((textBox_Name.Text != null) && (textBox_Name.Text.Trim().Length > 0) && (checkBox_Name.Checked))
                {
                    return textBox_Name.Text.Trim();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Follows the same rule as AthleteName, applied to the code text box and its check box.
        /// </summary>
        protected string Code
        {
            get
            {
                if ((textBox_Code.Text != null) && (textBox_Code.Text.Trim().Length > 0) && (checkBox_Code.Checked))
                {
                    return textBox_Code.Text.Trim();
                }
                else
                {
                    return null;
                }
            }
        }

		/// <summary>
		/// Reads the game ID from the owning frame, which requires DataFrame to be an
		/// AthleteFrameWin.SelectFrame.
		/// </summary>
		protected int GameID
		{
			get
			{
				return (this.DataFrame as AthleteFrameWin.SelectFrame).GameID;
			}
		}

		/// <summary>
		/// This designer constructor loads no lists and registers no condition callback.
		/// </summary>
		public AthleteSelectForm() : base()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

        public AthleteSelectForm(BSDataSetFrame frame)
            : base(frame)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Lets the frame ask this form for its filter text.
			this.DataSetFrame.GetValueEvent = new GetValueEventHandler(GetCondition);
			// The order matters: LoadRegOrgList must run before LoadDelegationList, because
			// delegations are queried for the unit that RegOrgID reads from the already bound
			// registration-unit combo; LoadEventList reads GameID from the frame.
			LoadSportList();
			LoadRegOrgList();
			LoadGenderList();
			LoadDelegationList();
			LoadEventList();
            // The game's configuration switch decides whether the user may change the event;
            // EventID reads the combo's selection either way.
            if (Province.CYSAVEX.GameManage.Database.GameConfigGlobal.Get_Switch_AthleteData_Event_Value(this.Connection, GameID))
            {
                comboBox_Event.Enabled = true;
            }
            else
            {
                comboBox_Event.Enabled = false;
            }
		}
		
		/// <summary>
		/// 加载性别
		/// </summary>
		private void LoadGenderList()
		{
			string[] genderNames = GenderType.GetNameList();
			foreach(string genderName in genderNames)
			{
				comboBox_Gender.Items.Add(genderName);
			}
            // Index 1 preselects the second name in GenderType's list, so the list needs at least
            // two names; Gender returns this index once the gender box is ticked.
            comboBox_Gender.SelectedIndex = 1;
        }
		
		/// <summary>
		/// 加载注册单位
		/// </summary>
		private void LoadRegOrgList()
		{
			// Lock makes comboBox_RegOrg_SelectedIndexChanged skip its reload while the data
			// source is bound, since binding raises SelectedIndexChanged before DisplayMember and
			// ValueMember are set.
			Lock();
			try
			{
				// Lists only the registration units granted to the logged-in operator, showing the
				// unit name and using the unit ID as value.
				comboBox_RegOrg.DataSource = Connection.GetData(Province.CYSAVEX.Security.Database.CYSAVEXSecurityIntf.OperatorRegOrg.GetCommandText_ByGrant(Connection.UserInfo.ID));
				comboBox_RegOrg.DisplayMember = Province.CYSAVEX.Security.Database.CYSAVEXSecurityIntf.OperatorRegOrg.GrantOrgName.FieldName;
				comboBox_RegOrg.ValueMember = Province.CYSAVEX.Security.Database.CYSAVEXSecurityIntf.OperatorRegOrg.GrantOrgID.FieldName;
			}
			finally
			{
				Unlock();
			}
		}
		
		/// <summary>
		/// 加载项目
		/// </summary>
		private void LoadSportList()
		{
			Lock();
			try
			{
                // Fills the list from granted Event rows, shows the event name and uses SportID as
                // value, so SportID yields a sport ID while comboBox_Sport_SelectedIndexChanged
                // can still read the row's event ID.
                comboBox_Sport.DataSource = Connection.GetData(Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetCommandText_ByGrant(Connection.UserInfo.ID));
				comboBox_Sport.DisplayMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName;
                comboBox_Sport.ValueMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.SportID.FieldName;
			}
			finally
			{
				Unlock();
			}
		}
		
		/// <summary>
		/// 加载代表团
		/// </summary>
		private void LoadDelegationList()
		{
			Lock();
			try
			{
				// Lists the delegations granted to the operator within the selected registration
				// unit; RegOrgID passes 0 when no unit is selected.
				comboBox_Delegation.DataSource = Connection.GetData(Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.GetCommandText_ByGrant_ByOrgID(Connection.UserInfo.ID, RegOrgID));
				comboBox_Delegation.DisplayMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.Name.FieldName;
                comboBox_Delegation.ValueMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName;
			}
			finally
			{
				Unlock();
			}
		}

        /// <summary>
        /// 加载小项
        /// </summary>
        private void LoadEventList()
        {
            Lock();
            try
            {
                // Under BusinessType2 the event list is not narrowed to the current game;
                // otherwise only the granted events of GameID are listed.
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    comboBox_Event.DataSource = Connection.GetData(Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetCommandText_ByGrant(Connection.UserInfo.ID));
                }
                else
                {
                    comboBox_Event.DataSource = Connection.GetData(Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
                }
                comboBox_Event.DisplayMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.Name.FieldName;
                comboBox_Event.ValueMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

		/// <summary>
		/// Returns {EventID, DelegationID}, with 0 in a slot whose combo has no selection; for
		/// example event 12 with no delegation gives {12, 0}.
		/// </summary>
		protected override object[] GetOutParams()
		{
			object[] result = new Object[2];
            result[0] = EventID;
            result[1] = DelegationID;
			return result;
		}

		/// <summary>
		/// Builds a WHERE fragment in which each active filter adds " and &lt;field&gt; ...", so
		/// the result is empty when no filter applies and the caller must append it after an
		/// existing condition. For example, name "abc" ticked and gender index 1 ticked give " and
		/// &lt;Name&gt; like '%abc%' and &lt;Gender&gt; = 1", followed by the sport and
		/// registration-unit clauses whose boxes the designer ticks.
		/// </summary>
		public Object GetCondition(Object sender, EventArgs e)
		{
			string result = "";
            if ((checkBox_Code.Checked) && (Code != null) && (Code.Length > 0))
            {
                // Single quotes in the typed text are doubled so the text stays one SQL string
                // literal, and the %...% pattern matches it anywhere in the field.
                result = result + " and " + RegistrationIntf.RegAthlete.Code.FieldName + " like '%" + Code.Replace("'", "''") + "%'";
            }
            if ((checkBox_Name.Checked) && (AthleteName != null) && (AthleteName.Length > 0))
            {
                result = result + " and " + RegistrationIntf.RegAthlete.Name.FieldName + " like '%" + AthleteName.Replace("'", "''") + "%'";
            }
			if (checkBox_Gender.Checked) 
			{
				// When the gender box is unticked this clause is skipped, so the -1 that Gender
				// returns in that case never reaches the SQL.
				result = result + " and " + RegistrationIntf.RegAthlete.Gender.FieldName + " = " + Gender;
			}
			if (checkBox_Sport.Checked)
			{
				// The designer ticks and disables the sport and registration-unit boxes, so the
				// user cannot drop these two clauses; with no selection they compare against 0.
				result = result + " and " + RegistrationIntf.RegAthlete.SportID.FieldName + " = " + SportID.ToString();
			}
			if (checkBox_RegOrg.Checked)
			{
				result = result + " and " + RegistrationIntf.RegAthlete.RegOrgID.FieldName + " = " + RegOrgID.ToString();
			}
			return result;
		}

		/// <summary>
		/// Reloads delegations for the newly chosen unit, but only outside Lock, which skips the
		/// reload raised while LoadRegOrgList binds its data source.
		/// </summary>
		private void comboBox_RegOrg_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!Locked)
			{
				LoadDelegationList();
			}
		}

		private void comboBox_Sport_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!Locked)
			{
				// Selects the event whose ID matches the chosen sport row; no event is selected
				// when that ID is not in the event list.
				if (comboBox_Sport.SelectedIndex >= 0)
				{
					object sportItem = comboBox_Sport.SelectedItem;
					// Reads the event ID column from the bound row through its property
					// descriptor, because the combo's SelectedValue holds the SportID instead.
					comboBox_Event.SelectedValue = TypeDescriptor.GetProperties(sportItem)[Province.CYSAVEX.GameManage.Database.GameManageIntf.Event.ID.FieldName].GetValue(sportItem);
				}
			}
		}
    }
}
