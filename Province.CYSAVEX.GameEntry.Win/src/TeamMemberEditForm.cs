/*
 * Edits one team member record in a form laid out in code, with identity fields, delegation, event
 * and member type pick lists, and two JPEG photo boxes. The constructor that takes a frame reads
 * the per-game team settings into FConfigParams and fills every pick list. DoShowData then copies
 * the grid's current row into the typed properties and fetches both photos by row ID. DoInsertData
 * and DoUpdateData run CheckValues and pass the property values, plus each combo's shown text, to
 * the TeamMemberFrame. The settings decide whether identity fields are typed in or read from an ID
 * card, and how the photo is checked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.CardII;
using Game.Foundation.Database;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 参赛单位人员录入窗体
    /// </summary>
    public class TeamMemberEditForm : EditForm
    {
        private IContainer components;
        private Label label_Code;
        private TextBox textBox_Code;
        private Label label_Name;
        private TextBox textBox_Name;
        private Label label_Gender;
        private ComboBox comboBox_Gender;
        private Label label_Birthday;
        private DateTimePicker dt_Birthday;
        private Label label_Nation;
        private ComboBox comboBox_Nation;
        private Label label_GrantDept;
        private TextBox textBox_GrantDept;
        private Label label_Address;
        private TextBox textBox_Address;
        private Label label_Link;
        private TextBox textBox_Link;
        private Label label_Delegation;
        private ComboBox comboBox_Delegation;
        private Label label_Event;
        private ComboBox comboBox_Event;
        private Label label_MemberType;
        private ComboBox comboBox_MemberType;
        private Label label_Description;
        private TextBox textBox_Description;
        private Label label_IDPhoto;
        /// <summary>
        /// Shows the ID-card photo. The IDPhoto property converts between its image and the stored
        /// byte array.
        /// </summary>
        private JPEGImageBox ImgIDPhoto;
        private Label label_Photo;
        /// <summary>
        /// Holds the registration photo. It is the only image that CheckValues tests against the
        /// null and size settings.
        /// </summary>
        private JPEGImageBox ImgPhoto;
        private ToolStripButton button_CardII;
        /// <summary>
        /// Card reader that button_CardII_Click connects on demand and disconnects in a finally
        /// block, so it stays connected only for a single read.
        /// </summary>
        private Reader CardIIReader;

        /// <summary>
        /// Team settings built in the frame constructor from Connection and GameID. They drive the
        /// photo rules in CheckValues and the input source in DoShowControlsState. The
        /// parameterless constructor leaves this unset.
        /// </summary>
        private TeamMemberParams FConfigParams;

        #region 窗体设计器生成代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds an auto-sized caption to EditPanel 4 pixels below the given y so it lines up with
        /// the 21-pixel control on that row; for example, y 264 places it at 268.
        /// </summary>
        private Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y + 4);
            label.Text = text;
            this.EditPanel.Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Places a control at x, y with the row height of 21, adds it to EditPanel and returns it
        /// typed as passed, so each call can be assigned directly to a field of the concrete type.
        /// </summary>
        private T NewControl<T>(T control, int x, int y, int width) where T : Control
        {
            control.Location = new Point(x, y);
            control.Size = new Size(width, 21);
            this.EditPanel.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Rows are 28 pixels apart, with captions at x 12 and inputs at x 96. The event row sits
        /// between delegation and member type, which pushes the description down to y 320. The
        /// photo boxes share the right-hand column. The card button is created here, and the
        /// constructors add it to the base Toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.EditPanel.SuspendLayout();

            this.label_Code = NewLabel(GameEntryIntf.TeamMember.Code.DisplayName, 12, 12);
            this.textBox_Code = NewControl(new TextBox(), 96, 12, 200);
            this.label_Name = NewLabel(GameEntryIntf.TeamMember.Name.DisplayName, 12, 40);
            this.textBox_Name = NewControl(new TextBox(), 96, 40, 200);
            this.label_Gender = NewLabel(GameEntryIntf.TeamMember.GenderName.DisplayName, 12, 68);
            this.comboBox_Gender = NewControl(new ComboBox(), 96, 68, 200);
            this.comboBox_Gender.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label_Birthday = NewLabel(GameEntryIntf.TeamMember.Birthday.DisplayName, 12, 96);
            this.dt_Birthday = NewControl(new DateTimePicker(), 96, 96, 200);
            this.label_Nation = NewLabel(GameEntryIntf.TeamMember.NationName.DisplayName, 12, 124);
            this.comboBox_Nation = NewControl(new ComboBox(), 96, 124, 200);
            this.comboBox_Nation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label_GrantDept = NewLabel(GameEntryIntf.TeamMember.GrantDept.DisplayName, 12, 152);
            this.textBox_GrantDept = NewControl(new TextBox(), 96, 152, 200);
            this.label_Address = NewLabel(GameEntryIntf.TeamMember.Address.DisplayName, 12, 180);
            this.textBox_Address = NewControl(new TextBox(), 96, 180, 200);
            this.label_Link = NewLabel(GameEntryIntf.TeamMember.Link.DisplayName, 12, 208);
            this.textBox_Link = NewControl(new TextBox(), 96, 208, 200);
            this.label_Delegation = NewLabel(GameEntryIntf.TeamMember.DelegationName.DisplayName, 12, 236);
            this.comboBox_Delegation = NewControl(new ComboBox(), 96, 236, 200);
            this.comboBox_Delegation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label_Event = NewLabel(GameEntryIntf.TeamMember.EventName.DisplayName, 12, 264);
            this.comboBox_Event = NewControl(new ComboBox(), 96, 264, 200);
            this.comboBox_Event.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label_MemberType = NewLabel(GameEntryIntf.TeamMember.MemberTypeName.DisplayName, 12, 292);
            this.comboBox_MemberType = NewControl(new ComboBox(), 96, 292, 200);
            this.comboBox_MemberType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.label_Description = NewLabel(GameEntryIntf.TeamMember.Description.DisplayName, 12, 320);
            this.textBox_Description = NewControl(new TextBox(), 96, 320, 408);
            this.textBox_Description.Multiline = true;
            this.textBox_Description.Size = new Size(408, 60);

            this.label_IDPhoto = NewLabel("身份证照片", 304, 12);
            this.ImgIDPhoto = new JPEGImageBox();
            this.ImgIDPhoto.Location = new Point(304, 36);
            this.ImgIDPhoto.Size = new Size(96, 126);
            this.EditPanel.Controls.Add(this.ImgIDPhoto);
            this.label_Photo = NewLabel("注册照片", 408, 12);
            this.ImgPhoto = new JPEGImageBox();
            this.ImgPhoto.Location = new Point(408, 36);
            this.ImgPhoto.Size = new Size(96, 126);
            this.EditPanel.Controls.Add(this.ImgPhoto);

            this.button_CardII = new ToolStripButton();
            this.button_CardII.Text = "读身份证";
            this.button_CardII.Click += new EventHandler(this.button_CardII_Click);
            this.CardIIReader = new Reader();

            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Builds only the controls and the toolbar button, with no pick lists or settings.
        /// </summary>
        public TeamMemberEditForm()
            : base()
        {
            InitializeComponent();

            this.Toolbar.Items.AddRange(new ToolStripItem[] { button_CardII });
        }

        public TeamMemberEditForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();

            this.Toolbar.Items.AddRange(new ToolStripItem[] { button_CardII });

            // GameID reads from the DataFrame that base(frame) set, so this line must follow the
            // base constructor. The event and delegation loads below also use GameID.
            FConfigParams = new TeamMemberParams(this.Connection, GameID);

            // All lists are filled before a record is shown, because DoShowData selects entries in
            // them by value.
            DoLoadGenderList();
            DoLoadNationList();
            DoLoadEventList();
            DoLoadDelegationList();
            DoLoadMemberTypeList();

            // Text lengths are capped at the database column widths.
            textBox_Code.MaxLength = GameEntryIntf.TeamMember.Code.FieldWidth;
            textBox_Name.MaxLength = GameEntryIntf.TeamMember.Name.FieldWidth;
            textBox_GrantDept.MaxLength = GameEntryIntf.TeamMember.GrantDept.FieldWidth;
            textBox_Address.MaxLength = GameEntryIntf.TeamMember.Address.FieldWidth;
            textBox_Link.MaxLength = GameEntryIntf.TeamMember.Link.FieldWidth;
            textBox_Description.MaxLength = GameEntryIntf.TeamMember.Description.FieldWidth;
        }

        #region 业务方法

        /// <summary>
        /// Adds the GenderType names in their returned order and preselects the second one.
        /// DoShowInsert does not reset this, so the choice carries over to new records.
        /// </summary>
        private void DoLoadGenderList()
        {
            string[] values = GenderType.GetNameList();
            foreach (string value in values)
            {
                comboBox_Gender.Items.Add(value);
            }
            // The stored Gender value is the list index.
            comboBox_Gender.SelectedIndex = 1;
        }

        /// <summary>
        /// Nation rows are bound with Name shown and ID as the SelectedValue that NationID uses.
        /// </summary>
        private void DoLoadNationList()
        {
            comboBox_Nation.DataSource = this.Connection.GetData(FoundationIntf.Nation.GetCommandText());
            comboBox_Nation.DisplayMember = FoundationIntf.Nation.Name.FieldName;
            comboBox_Nation.ValueMember = FoundationIntf.Nation.ID.FieldName;
        }

        /// <summary>
        /// Loads only the events granted to the current user, further limited to GameID outside
        /// BusinessType2. The combo shows Name and yields ID. Unlock in finally is reached even if
        /// the query throws.
        /// </summary>
        private void DoLoadEventList()
        {
            Lock();
            try
            {
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    comboBox_Event.DataSource = Connection.GetData(
                        GameManageIntf.Event.GetCommandText_ByGrant(Connection.UserInfo.ID));
                }
                else
                {
                    comboBox_Event.DataSource = Connection.GetData(
                        GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, this.GameID));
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
        /// Applies the same grant filter to delegations, showing ShortName and yielding ID. Unlock
        /// in finally runs on both success and failure.
        /// </summary>
        private void DoLoadDelegationList()
        {
            Lock();
            try
            {
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    comboBox_Delegation.DataSource = Connection.GetData(
                        GameManageIntf.Delegation.GetCommandText_ByGrant(Connection.UserInfo.ID));
                }
                else
                {
                    comboBox_Delegation.DataSource = Connection.GetData(
                        GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, this.GameID));
                }
                comboBox_Delegation.DisplayMember = GameManageIntf.Delegation.ShortName.FieldName;
                comboBox_Delegation.ValueMember = GameManageIntf.Delegation.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

        /// <summary>
        /// Reads member types directly, ordered by Code, so the list follows code order rather than
        /// name order.
        /// </summary>
        private void DoLoadMemberTypeList()
        {
            comboBox_MemberType.DataSource = this.Connection.GetData(
                " select " + FoundationIntf.MemberType.ID.FieldName
                + ", " + FoundationIntf.MemberType.Code.FieldName
                + ", " + FoundationIntf.MemberType.Name.FieldName
                + " from " + FoundationIntf.MemberType.TableName
                + " order by " + FoundationIntf.MemberType.Code.FieldName);
            comboBox_MemberType.DisplayMember = FoundationIntf.MemberType.Name.FieldName;
            comboBox_MemberType.ValueMember = FoundationIntf.MemberType.ID.FieldName;
        }

        #endregion

        /// <summary>
        /// Text properties trim on read, so leading and trailing spaces are never checked or saved.
        /// Writes store the value unchanged.
        /// </summary>
        protected string Code
        {
            get { return textBox_Code.Text.Trim(); }
            set { textBox_Code.Text = value; }
        }

        protected string MemberName
        {
            get { return textBox_Name.Text.Trim(); }
            set { textBox_Name.Text = value; }
        }

        /// <summary>
        /// Gender is the combo position. A value of -1 means nothing is selected, which CheckValues
        /// rejects.
        /// </summary>
        protected int Gender
        {
            get { return comboBox_Gender.SelectedIndex; }
            set { comboBox_Gender.SelectedIndex = value; }
        }

        /// <summary>
        /// Reading keeps only the date part of the picker value.
        /// </summary>
        protected DateTime Birthday
        {
            get { return dt_Birthday.Value.Date; }
            set { dt_Birthday.Value = value; }
        }

        /// <summary>
        /// Returns 0 when nothing is selected; otherwise it parses the bound ID column value.
        /// </summary>
        protected int NationID
        {
            get
            {
                if (comboBox_Nation.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_Nation.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
            set { comboBox_Nation.SelectedValue = value; }
        }

        protected string GrantDept
        {
            get { return textBox_GrantDept.Text.Trim(); }
            set { textBox_GrantDept.Text = value; }
        }

        protected string Address
        {
            get { return textBox_Address.Text.Trim(); }
            set { textBox_Address.Text = value; }
        }

        protected string Link
        {
            get { return textBox_Link.Text.Trim(); }
            set { textBox_Link.Text = value; }
        }

        /// <summary>
        /// Parses through ConvertTool.TryToInt32, with 0 as its fallback value.
        /// </summary>
        protected int DelegationID
        {
            get
            {
                if (comboBox_Delegation.SelectedIndex >= 0)
                {
                    return ConvertTool.TryToInt32(comboBox_Delegation.SelectedValue.ToString(), 0);
                }
                else
                {
                    return 0;
                }
            }
            set { comboBox_Delegation.SelectedValue = value; }
        }

        /// <summary>
        /// Returns 0 when no event is selected; otherwise it parses the bound event ID.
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
            set { comboBox_Event.SelectedValue = value; }
        }

        protected int MemberTypeID
        {
            get
            {
                if (comboBox_MemberType.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_MemberType.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
            set { comboBox_MemberType.SelectedValue = value; }
        }

        protected string Description
        {
            get { return textBox_Description.Text.Trim(); }
            set { textBox_Description.Text = value; }
        }

        /// <summary>
        /// Each read converts the displayed image to JPEG bytes, so the stored bytes come from the
        /// image box rather than from the bytes loaded earlier. A write accepts only a byte array;
        /// any other value, null included, clears the box.
        /// </summary>
        protected object IDPhoto
        {
            get
            {
                if (!object.ReferenceEquals(ImgIDPhoto.Image, null))
                {
                    return ConvertTool.ToBytes(ImgIDPhoto.Image, ImageFormat.Jpeg);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (!object.ReferenceEquals(value, null) && value is byte[])
                {
                    ImgIDPhoto.Image = ConvertTool.ToImage((byte[])value);
                }
                else
                {
                    ImgIDPhoto.Image = null;
                }
            }
        }

        /// <summary>
        /// Same conversion as IDPhoto, for the registration photo box.
        /// </summary>
        protected object Photo
        {
            get
            {
                if (!object.ReferenceEquals(ImgPhoto.Image, null))
                {
                    return ConvertTool.ToBytes(ImgPhoto.Image, ImageFormat.Jpeg);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (!object.ReferenceEquals(value, null) && value is byte[])
                {
                    ImgPhoto.Image = ConvertTool.ToImage((byte[])value);
                }
                else
                {
                    ImgPhoto.Image = null;
                }
            }
        }

        /// <summary>
        /// Taken from the DataFrame cast to TeamMemberFrame. The settings object and the event and
        /// delegation queries depend on it.
        /// </summary>
        public int GameID
        {
            get { return (DataFrame as TeamMemberFrame).GameID; }
        }

        #region 子类实现代码

        /// <summary>
        /// Copies the grid's current row into the typed properties. Numeric and date cells are
        /// converted from their string form.
        /// </summary>
        protected override void DoShowData()
        {
            Code = Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.Code.FieldName].Value.ToString();
            MemberName = Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.Name.FieldName].Value.ToString();
            Gender = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.Gender.FieldName].Value.ToString());
            Birthday = Convert.ToDateTime(Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.Birthday.FieldName].Value.ToString());
            NationID = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.NationID.FieldName].Value.ToString());
            GrantDept = Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.GrantDept.FieldName].Value.ToString();
            Address = Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.Address.FieldName].Value.ToString();
            Link = Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.Link.FieldName].Value.ToString();
            DelegationID = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.DelegationID.FieldName].Value.ToString());
            EventID = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.EventID.FieldName].Value.ToString());
            MemberTypeID = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.MemberTypeID.FieldName].Value.ToString());
            Description = Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.Description.FieldName].Value.ToString();
            // The photos are not in the list, so they are read from the stored row by its ID.
            IDPhoto = Connection.GetFieldValue(
                GameEntryIntf.TeamMember.TableName,
                GameEntryIntf.TeamMember.IDPhoto.FieldName,
                GameEntryIntf.TeamMember.ID.FieldName,
                Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.ID.FieldName].Value);
            // A second lookup by the same row ID, for the registration photo column.
            Photo = Connection.GetFieldValue(
                GameEntryIntf.TeamMember.TableName,
                GameEntryIntf.TeamMember.Photo.FieldName,
                GameEntryIntf.TeamMember.ID.FieldName,
                Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.ID.FieldName].Value);
        }

        /// <summary>
        /// Resets only the text fields and photos. Gender, birthday and the delegation, event and
        /// member type lists keep their selection, so consecutive entries for the same team need no
        /// reselection.
        /// </summary>
        protected override void DoShowInsert()
        {
            Code = "";
            MemberName = "";
            GrantDept = "";
            Address = "";
            Link = "";
            Description = "";
            IDPhoto = null;
            Photo = null;
        }

        /// <summary>
        /// CheckValues throws before the insert, so invalid input adds nothing. Delegation, event,
        /// nation and member type are each passed as an ID and as the shown text.
        /// </summary>
        protected override void DoInsertData()
        {
            CheckValues();
            (DataFrame as TeamMemberFrame).Insert(
                Code,
                MemberName,
                Gender,
                Birthday,
                NationID,
                comboBox_Nation.Text,
                GrantDept,
                Address,
                Link,
                DelegationID,
                comboBox_Delegation.Text,
                EventID,
                comboBox_Event.Text,
                MemberTypeID,
                comboBox_MemberType.Text,
                Description,
                IDPhoto,
                Photo);
        }

        /// <summary>
        /// Clears the form for the next entry once the insert has succeeded.
        /// </summary>
        protected override void DoAfterInsert()
        {
            DoShowInsert();
        }

        /// <summary>
        /// Validates first, then updates the record whose ID cell is in the grid's current row,
        /// passing that cell value as it is.
        /// </summary>
        protected override void DoUpdateData()
        {
            CheckValues();
            (DataFrame as TeamMemberFrame).Update(
                Grid.CurrentRow.Cells[GameEntryIntf.TeamMember.ID.FieldName].Value,
                Code,
                MemberName,
                Gender,
                Birthday,
                NationID,
                comboBox_Nation.Text,
                GrantDept,
                Address,
                Link,
                DelegationID,
                comboBox_Delegation.Text,
                EventID,
                comboBox_Event.Text,
                MemberTypeID,
                comboBox_MemberType.Text,
                Description,
                IDPhoto,
                Photo);
        }

        /// <summary>
        /// Throws on the first broken rule, in field order, with the event check between delegation
        /// and member type. Code must equal the column width after trimming; MaxLength prevents it
        /// from being longer, so it fails only when short. For example, a width of 18 rejects 17
        /// characters.
        /// </summary>
        private void CheckValues()
        {
            if (Code.Length != GameEntryIntf.TeamMember.Code.FieldWidth)
            {
                throw new Exception(string.Format("[{0}]必须为[{1}]位字符!",
                    GameEntryIntf.TeamMember.Code.DisplayName, GameEntryIntf.TeamMember.Code.FieldWidth));
            }
            if (MemberName.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", GameEntryIntf.TeamMember.Name.DisplayName));
            }
            if (comboBox_Gender.SelectedIndex == -1)
            {
                throw new Exception(string.Format("请选择[{0}]!", GameEntryIntf.TeamMember.GenderName.DisplayName));
            }
            if (comboBox_Nation.SelectedIndex == -1)
            {
                throw new Exception(string.Format("请选择[{0}]!", GameEntryIntf.TeamMember.NationName.DisplayName));
            }
            if (comboBox_Delegation.SelectedIndex == -1)
            {
                throw new Exception(string.Format("请选择[{0}]!", GameEntryIntf.TeamMember.DelegationName.DisplayName));
            }
            if (comboBox_Event.SelectedIndex == -1)
            {
                throw new Exception(string.Format("请选择[{0}]!", GameEntryIntf.TeamMember.EventName.DisplayName));
            }
            if (comboBox_MemberType.SelectedIndex == -1)
            {
                throw new Exception(string.Format("请选择[{0}]!", GameEntryIntf.TeamMember.MemberTypeName.DisplayName));
            }
            // Read once, because every read of Photo re-encodes the image.
            object photo = this.Photo;
            if (object.ReferenceEquals(photo, null))
            {
                if (!FConfigParams.Team_AllowNullPhoto)
                {
                    throw new Exception("照片不得为空!");
                }
            }
            else if (photo is byte[])
            {
                // The setting is in kilobytes; 0 (or a negative value) turns the limit off.
                if (FConfigParams.Team_PhotoSize > 0 &&
                    ((byte[])photo).Length > FConfigParams.Team_PhotoSize * 1024)
                {
                    // For example, a setting of 40 allows 40960 bytes, so a 41000-byte photo is
                    // rejected.
                    throw new Exception(string.Format("照片超出最大限制值[{0}K]!", FConfigParams.Team_PhotoSize));
                }
            }
        }

        /// <summary>
        /// Only the identity fields are overridden after the base state. The delegation, event and
        /// member type lists, address, link and description follow the base form. Button visibility
        /// depends on the source alone.
        /// </summary>
        protected override void DoShowControlsState()
        {
            base.DoShowControlsState();

            // The identity fields are typed in only when the source is manual input, and not in
            // view mode; with the card reader as source they come from the card.
            bool input = FConfigParams.Team_Source == TeamMemberSourceType.DataType.Input &&
                OperationMode != DataOperatorType.DataType.Property;
            textBox_Code.ReadOnly = !input;
            textBox_Name.ReadOnly = !input;
            comboBox_Gender.Enabled = input;
            comboBox_Nation.Enabled = input;
            textBox_GrantDept.ReadOnly = !input;
            dt_Birthday.Enabled = input;
            button_CardII.Visible = FConfigParams.Team_Source == TeamMemberSourceType.DataType.CardII;
        }

        #endregion

        /// <summary>
        /// Connects the reader if it is not already connected; finally disconnects it whatever the
        /// outcome of the read.
        /// </summary>
        private void button_CardII_Click(object sender, EventArgs e)
        {
            if (!CardIIReader.Connected)
            {
                CardIIReader.Connected = true;
            }
            CardInfo cardinfo;
            PersonInfo personinfo;
            try
            {
                // A failed read shows the reader's Message and leaves every field untouched.
                if (CardIIReader.ReadCard(out cardinfo))
                {
                    CardIIUtils.CardInfo2PersonInfo(cardinfo, out personinfo);
                    Code = personinfo.IDCardNo;
                    // Assigns the combo position directly, so the card's gender value must match
                    // the GenderType name order.
                    Gender = personinfo.Gender;
                    MemberName = personinfo.Name;
                    // The card gives the ethnic group without the trailing 族.
                    string nationName = personinfo.NationName + "族";
                    // Looks up the nation ID by exact name. If none is found, the exception leaves
                    // Code, Gender and MemberName already filled and the remaining fields
                    // unchanged.
                    object id = Connection.GetFieldValue(
                        FoundationIntf.Nation.TableName,
                        FoundationIntf.Nation.ID.FieldName,
                        FoundationIntf.Nation.Name.FieldName,
                        nationName);
                    if (object.ReferenceEquals(id, null))
                    {
                        throw new Exception(string.Format("未找到名称为[{0}]的民族!", nationName));
                    }
                    NationID = Convert.ToInt32(id.ToString());
                    GrantDept = personinfo.GrantDepartment;
                    Address = personinfo.Address;
                    Birthday = personinfo.Birthdate;
                    // The ID-card photo box is always overwritten. The registration photo is
                    // overwritten only when it is empty or the user answers yes.
                    IDPhoto = personinfo.Photo;
                    if (!object.ReferenceEquals(this.Photo, null))
                    {
                        if (MessageBox.Show(
                            this, "要替换照片为身份证的照片吗?", "询问信息",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            Photo = personinfo.Photo;
                    }
                    else
                    {
                        Photo = personinfo.Photo;
                    }
                }
                else
                {
                    MessageBox.Show(this, CardIIReader.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            finally
            {
                CardIIReader.Connected = false;
            }
        }
    }
}
