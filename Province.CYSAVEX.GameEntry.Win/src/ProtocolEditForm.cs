/*
 * Edits one athlete protocol record. The athlete, event, delegation and gender are chosen through
 * a selection dialog and shown read-only. The protocol delegation, protocol type and remark are
 * edited directly. The frame constructor fills the type list and the delegation list, and
 * DoShowData copies the current grid row into the controls and the ID fields. DoInsertData and
 * DoUpdateData validate through CheckValues before passing every value to the ProtocolFrame. IDs
 * live in private fields because the text boxes show only names, and 0 in any of them means
 * nothing has been chosen yet.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Database;
using Synelix.Enterprise;
using Province.CYSAVEX.GameEntry.Database;
using static Province.CYSAVEX.GameEntry.Database.GameEntryIntf;
using Province.CYSAVEX.GameManage.Database;
using static Province.CYSAVEX.GameManage.Database.GameManageIntf;
using Province.CYSAVEX.GameEntry.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    public partial class ProtocolEditForm : EditForm
    {
        /// <summary>
        /// These are the backing IDs for the read-only text boxes. They stay 0 until DoShowData or
        /// the athlete dialog fills them.
        /// </summary>
        private int FAthleteID;
        private int FEventID;
        private int FDelegationID;
        private int FGender;

        public ProtocolEditForm()
        {
            InitializeComponent();
        }

        public ProtocolEditForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
            // Both lists are filled here so that ProtocolProperty and OtherDelegationID have items
            // to select from.
            DoLoadPropertyList();
            DoLoadDelegationList();
        }

        #region Init
        private void DoLoadPropertyList()
        {
            // The position of each name is the stored property value, since ProtocolProperty reads
            // and writes SelectedIndex.
            string[] names = AthleteProtocolType.GetNameList();
            foreach (string name in names)
            {
                this.comboBox_Property.Items.Add(name);
            }
            // Preselects the first type, so a new record only starts at index -1 when the name
            // list is empty.
            if (this.comboBox_Property.Items.Count > 0)
            {
                this.comboBox_Property.SelectedIndex = 0;
            }
        }

        private void DoLoadDelegationList()
        {
            // Only delegations granted to the current user are offered. Under BusinessType2 they
            // come from all games; otherwise they are limited to the frame's game.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                this.comboBox_OtherDelegation.DataSource = this.Connection.GetData(
                    Delegation.GetCommandText_ByGrant(Connection.UserInfo.ID));
            }
            else
            {
                this.comboBox_OtherDelegation.DataSource = this.Connection.GetData(
                    Delegation.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
            }
            this.comboBox_OtherDelegation.DisplayMember = Delegation.Name.FieldName;
            this.comboBox_OtherDelegation.ValueMember = Delegation.ID.FieldName;
        }
        #endregion

        #region 检测及设置
        /// <summary>
        /// The messages say that no protocol athlete was selected, that no protocol delegation was
        /// selected, or that the current and protocol delegations must differ. A thrown exception
        /// stops the insert or update before the frame is called.
        /// </summary>
        private void CheckValues()
        {
            if (FAthleteID == 0)
            {
                throw new Exception("未选择协议运动员!");
            }
            if (OtherDelegationID == 0)
            {
                throw new Exception("未选择协议代表团!");
            }
            // For example, an athlete whose own delegation is 5 cannot also have 5 as the protocol
            // delegation.
            if (DelegationID == OtherDelegationID)
            {
                throw new Exception("现役代表团与协议代表团不能相同!");
            }
        }
        #endregion

        protected override void DoShowData()
        {
            base.DoShowData();
            // Every numeric column is parsed through ToString and Convert.ToInt32. A DBNull cell
            // stringifies to empty and throws FormatException, so these columns must hold values.
            AthleteID = Convert.ToInt32(Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as ProtocolIntf).AthleteID.FieldName].Value.ToString());
            AthleteName = Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as ProtocolIntf).Name.FieldName].Value.ToString();            
            Code =Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as ProtocolIntf).Code.FieldName].Value.ToString();
            DelegationID = Convert.ToInt32(Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as ProtocolIntf).DelegationID.FieldName].Value.ToString());
            DelegationName = Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as ProtocolIntf).DelegationName.FieldName].Value.ToString();
            EventID =Convert.ToInt32(Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as ProtocolIntf).EventID.FieldName].Value.ToString());
            EventName = Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as ProtocolIntf).EventName.FieldName].Value.ToString();
            Gender = Convert.ToInt32(Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as ProtocolIntf).Gender.FieldName].Value.ToString());
            GenderName = Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as ProtocolIntf).GenderName.FieldName].Value.ToString();
            // Setting OtherDelegationID and ProtocolProperty moves the combo selections rather
            // than filling text boxes. ProtocolProperty throws if the stored index lies outside
            // the type list.
            OtherDelegationID = Convert.ToInt32(Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as ProtocolIntf).OtherDelegationID.FieldName].Value.ToString());
            ProtocolProperty = Convert.ToInt32(Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as ProtocolIntf).Property.FieldName].Value.ToString());
            Remark = Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as ProtocolIntf).Remark.FieldName].Value.ToString();
        }

        protected override void DoInsertData()
        {
            CheckValues(); 
            (DataSetFrame as ProtocolFrame).Insert(
                DelegationID, DelegationName,
                AthleteID, AthleteName, Gender, Code, 
                EventID, EventName,
                OtherDelegationID, OtherDelegationName, 
                ProtocolProperty, Remark);
        }

        /// <summary>
        /// Passes the row's ID cell as an object key ahead of the same values that DoInsertData
        /// sends.
        /// </summary>
        protected override void DoUpdateData()
        {
            CheckValues();
            (DataSetFrame as ProtocolFrame).Update(Grid.CurrentRow.Cells[DataFrame.TableIntf.ID.FieldName].Value,
                DelegationID, DelegationName,
                AthleteID, AthleteName, Gender, Code,
                EventID, EventName,
                OtherDelegationID, OtherDelegationName, 
                ProtocolProperty, Remark);
        }

        #region 属性
        protected int AthleteID
        {
            get { return FAthleteID; }
            set { FAthleteID = value; }
        }

        protected int DelegationID
        {
            get { return FDelegationID; }
            set { FDelegationID = value; }
        }

        /// <summary>
        /// The text getters trim while the setters store values unchanged, so a padded value reads
        /// back without its spaces.
        /// </summary>
        protected string AthleteName
        {
            get { return this.textBox_Name.Text.Trim(); }
            set { textBox_Name.Text = value; }
        }

        protected string DelegationName
        {
            get { return this.textBox_Delegation.Text.Trim(); }
            set { textBox_Delegation.Text = value; }
        }

        protected string Code
        {
            get { return this.textBox_Code.Text.Trim(); }
            set { textBox_Code.Text = value; }
        }

        protected string GenderName
        {
            get { return this.textBox_Gender.Text.Trim(); }
            set { textBox_Gender.Text = value; } 
        }

        protected string EventName
        {
            get { return this.textBox_Event.Text.Trim(); }
            set { textBox_Event.Text = value; } 
        }

        protected int EventID
        {
            get { return FEventID; }
            set { FEventID = value; } 
        }

        protected int Gender
        {
            get { return FGender; }
            set { FGender = value; } 
        }

        protected string Remark
        {
            get { return this.textBox_Remark.Text.Trim(); }
            set { this.textBox_Remark.Text = value; }
        }

        protected string OtherDelegationName
        {
            get 
            {
                // Text is the displayed Name column of the selected delegation. It is paired with
                // OtherDelegationID in insert and update.
                return this.comboBox_OtherDelegation.Text.Trim();       
            }           
        }

        protected int OtherDelegationID
        {
            get 
            {
                // Returns 0 when nothing is selected, which CheckValues rejects.
                if (!ReferenceEquals(comboBox_OtherDelegation.SelectedItem, null))
                {
                    return Convert.ToInt32(comboBox_OtherDelegation.SelectedValue.ToString());
                }
                return 0;
            }
            set 
            {
                comboBox_OtherDelegation.SelectedValue = value;
            }
        }

        protected int ProtocolProperty
        {
            get
            {
                // Returns -1 when no type is selected.
                return this.comboBox_Property.SelectedIndex;
            }
            set
            {
                this.comboBox_Property.SelectedIndex = value;
            }
        }

        protected int GameID
        {
            get
            {
                // DataFrame must be a ProtocolFrame here. The athlete dialog casts the same frame
                // to ProtocolFrameWin.
                return (DataFrame as ProtocolFrame).GameID;
            }
        }
        #endregion

        #region 选择事件
        private void Button_Athlete_Click(object sender, EventArgs e)
        {
            // Both the selection frame and the dialog are disposed when the handler leaves,
            // whatever the dialog result.
            using (ProtocolFrameWin.AthleteSelectFrame frame = new global::Province.CYSAVEX.GameEntry.Win.ProtocolFrameWin.AthleteSelectFrame(DataFrame as ProtocolFrameWin))
            {
                using (ProtocolSelectForm form = new ProtocolSelectForm(frame))
                {
                    if (form.ShowSelect(null) == DialogResult.OK)
                    {
                        // Only an OK result copies the selected athlete's ID, name, event,
                        // delegation, gender and code. The protocol delegation, type and remark
                        // keep their current values.
                        DataGridViewRow row = (form.Grid as DataGridView).CurrentRow;
                        AthleteID = Convert.ToInt32(
                            row.Cells[Athlete.ID.FieldName].Value.ToString());
                        AthleteName = row.Cells[Athlete.Name.FieldName].Value.ToString();

                        EventID = Convert.ToInt32(
                           row.Cells[Athlete.EventID.FieldName].Value.ToString());
                        EventName = row.Cells[Athlete.EventName.FieldName].Value.ToString();

                        DelegationID = Convert.ToInt32(
                            row.Cells[Athlete.DelegationID.FieldName].Value.ToString());
                        DelegationName = row.Cells[Athlete.DelegationName.FieldName].Value.ToString();

                        this.FGender = Convert.ToInt32(
                            row.Cells[Athlete.Gender.FieldName].Value.ToString());
                        GenderName = row.Cells[Athlete.GenderName.FieldName].Value.ToString();

                        Code = row.Cells[Athlete.Code.FieldName].Value.ToString();
                     
                    }
                }
            }
        }

        #endregion
    }
}
