/*
 * Edits one game record in a Windows Forms dialog built on EditForm. The frame constructor fills
 * the level, property, year and type lists and caps each text box at its column width. DoShowData
 * copies the grid's current row into the controls through the protected properties, then reads the
 * three image columns from the table by the row's ID. DoInsertData and DoUpdateData first run
 * CheckValues, which throws on the first invalid field, and then pass the property values to
 * GameFrame's Insert or Update. The properties trim text, map list positions and IDs, and convert
 * images to and from JPEG bytes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Framework.Win;
using Game.Foundation.Database;
using Synelix.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;
using Synelix.Enterprise;

namespace Province.CYSAVEX.GameManage.Win
{
    public class RSS_GameEditForm : EditForm
    {
        /// <summary>
        /// Only builds the controls. No list is filled and no length is capped, so the data paths
        /// below need the frame constructor.
        /// </summary>
        public RSS_GameEditForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// InitializeComponent must run first because each Load method writes into combo boxes it
        /// creates.
        /// </summary>
        public RSS_GameEditForm(Synelix.Framework.BSDataSetFrame frame) : base(frame)
        {
            InitializeComponent();
            LoadGameTypeList();
            LoadGameLevelList();
            LoadGamePropertyList();
            LoadYearList();
            // MaxLength stops typing past the column width. CheckValues adds the lower bound,
            // because Code must be exactly FieldWidth characters long after trimming.
            TextBox_Code.MaxLength = GameManageIntf.Game.Code.FieldWidth;
            TextBox_Name.MaxLength = GameManageIntf.Game.Name.FieldWidth;
            TextBox_ShortName.MaxLength = GameManageIntf.Game.ShortName.FieldWidth;
            TextBox_Primary.MaxLength = GameManageIntf.Game.Primary.FieldWidth;
            TextBox_Responsible.MaxLength = GameManageIntf.Game.Responsible.FieldWidth;
            TextBox_Place.MaxLength = GameManageIntf.Game.Place.FieldWidth;
        }
        #region 校核数据是否有效
        /// <summary>
        /// Throws an Exception with a display-ready message at the first rule that fails, in this
        /// order: code length, name, short name, primary, responsible, place, dates, type. Getters
        /// trim, so whitespace-only input counts as empty. For a width of 6, " AB12 " trims to 4
        /// characters and is rejected.
        /// </summary>
        private void CheckValues()
        {
            if (this.Code.Length != Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.Code.FieldWidth)
            {
                throw new Exception(string.Format("[{0}]必须为[{1}]位字符!", Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.Code.DisplayName, Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.Code.FieldWidth));
            }
            if (this.GameName.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.Name.DisplayName));
            }
            if (this.ShortName.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.ShortName.DisplayName));
            }
            if (this.Primary.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.Primary.DisplayName));
            }
            if (this.Responsible.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.Responsible.DisplayName));
            }
            if (this.Place.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.Place.DisplayName));
            }
            // Compares the raw picker values. Equal values pass, and only a close value earlier
            // than the open value is rejected.
            if (this.DateTime_CloseDate.Value < this.DateTime_OpenDate.Value)
            {
                throw new Exception(string.Format("[{0}]不能小于[{1}]!", Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.CloseDate.DisplayName, Province.CYSAVEX.GameManage.Database.GameManageIntf.Game.OpenDate.DisplayName));
            }
            // GameTypeID yields 0 when no item is selected, so 0 is treated here as no choice.
            if (GameTypeID == 0)
            {
                throw new Exception("未选择赛事类型!");
            }
        }
        #endregion

        #region 运动会级别
        /// <summary>
        /// Items are appended in the order GetNameList returns them. The Level property stores the
        /// list position, so that order defines the saved level values. Selecting index 0 needs the
        /// name list to be non-empty.
        /// </summary>
        public void LoadGameLevelList()
        {
            string[] values = Game.Foundation.Database.GameLevel.GetNameList();
            foreach (string value in values)
            {
                ComboBox_Level.Items.Add(value);
            }
            ComboBox_Level.SelectedIndex = 0;
        }
        #endregion

        #region 运动会赛事属性
        /// <summary>
        /// Same scheme as the level list: Property saves the list position, so GetNameList order
        /// fixes the stored numbers, and the list must have at least one name.
        /// </summary>
        public void LoadGamePropertyList()
        {
            string[] values = Province.CYSAVEX.GameManage.Database.GameProperty.GetNameList();
            foreach (string value in values)
            {
                comboBox_Property.Items.Add(value);
            }
            comboBox_Property.SelectedIndex = 0;
        }
        #endregion

        #region 年度表
        /// <summary>
        /// Binds the query result as the data source. The year column is shown and the ID column is
        /// the value, so YearID reads the ID and Year parses the shown text.
        /// </summary>
        private void LoadYearList()
        {
            this.comboBox_Year.DataSource = Connection.GetData(Province.CYSAVEX.GameManage.Database.GameManageIntf.Year.GetCommandText());
            this.comboBox_Year.DisplayMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Year.Year.FieldName;
            this.comboBox_Year.ValueMember = Province.CYSAVEX.GameManage.Database.GameManageIntf.Year.ID.FieldName;
        }
        #endregion

        #region 运动会/赛事类型表
        /// <summary>
        /// Shows the type name and uses the ID as the value. GameTypeID reads the ID, while
        /// comboBox_GameType.Text supplies the name that Insert and Update also receive.
        /// </summary>
        private void LoadGameTypeList()
        {
            this.comboBox_GameType.DataSource = Connection.GetData(Game.Foundation.Database.FoundationIntf.GameType.GetCommandText());
            this.comboBox_GameType.DisplayMember = Game.Foundation.Database.FoundationIntf.GameType.Name.FieldName;
            this.comboBox_GameType.ValueMember = Game.Foundation.Database.FoundationIntf.GameType.ID.FieldName;
        }
        #endregion

        #region 编辑操作方法
        /// <summary>
        /// Runs after base.DoShowData. Each cell is found by the column name taken from TableIntf
        /// cast to GameIntf and read as a string, so the numeric and date columns must hold
        /// parseable text. An empty cell makes Convert throw.
        /// </summary>
        protected override void DoShowData()
        {
            base.DoShowData();

            Code = Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).Code.FieldName)].Value.ToString();
            GameName = Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).Name.FieldName)].Value.ToString();
            ShortName = Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).ShortName.FieldName)].Value.ToString();
            Primary = Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).Primary.FieldName)].Value.ToString();
            Responsible = Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).Responsible.FieldName)].Value.ToString();
            Place = Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).Place.FieldName)].Value.ToString();
            // Level and Property are list positions, so the stored number must be below the
            // combo's item count.
            Level = Convert.ToInt32(Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).Level.FieldName)].Value.ToString());
            Property = Convert.ToInt32(Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).Property.FieldName)].Value.ToString());
            OpenDate = Convert.ToDateTime(Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).OpenDate.FieldName)].Value.ToString());
            CloseDate = Convert.ToDateTime(Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).CloseDate.FieldName)].Value.ToString());
            // Setting SelectedValue selects the item whose ID column matches, through the
            // ValueMember set in LoadYearList and LoadGameTypeList.
            YearID = Convert.ToInt32(Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).YearID.FieldName)].Value.ToString());
            GameTypeID = Convert.ToInt32(Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).GameTypeID.FieldName)].Value.ToString());

            #region 图片数据
            // Image columns are not taken from the grid. Each one is read with a separate
            // GetFieldValue call keyed on the table name, the column, the ID column and the
            // current row's ID as a string. The result goes straight to the setter, which clears
            // the box for anything that is not a byte array.
            Symbol = DataSetFrame.Connection.GetFieldValue(DataSetFrame.TableIntf.TableName, (((this.DataSetFrame.TableIntf) as GameIntf).Symbol.FieldName), this.DataSetFrame.TableIntf.ID.FieldName, Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).ID.FieldName)].Value.ToString());
            Mascot = DataSetFrame.Connection.GetFieldValue(DataSetFrame.TableIntf.TableName, (((this.DataSetFrame.TableIntf) as GameIntf).Mascot.FieldName), this.DataSetFrame.TableIntf.ID.FieldName, Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).ID.FieldName)].Value.ToString());
            Sponsor = DataSetFrame.Connection.GetFieldValue(DataSetFrame.TableIntf.TableName, (((this.DataSetFrame.TableIntf) as GameIntf).Sponsor.FieldName), this.DataSetFrame.TableIntf.ID.FieldName, Grid.CurrentRow.Cells[(((this.DataSetFrame.TableIntf) as GameIntf).ID.FieldName)].Value.ToString());
            #endregion
        }
        /// <summary>
        /// Clears text and images for a new record. The combo boxes and date pickers keep whatever
        /// they last showed.
        /// </summary>
        protected override void DoShowInsert()
        {
            base.DoShowInsert();

            Code = "";
            GameName = "";
            ShortName = "";
            Primary = "";
            Responsible = "";
            Place = "";
            Symbol = null;
            Mascot = null;
            Sponsor = null;
            
        }
        /// <summary>
        /// Repeats the clearing after an insert so the next entry starts with blank text and no
        /// images.
        /// </summary>
        protected override void DoAfterInsert()
        {
            base.DoAfterInsert();

            Code = "";
            GameName = "";
            ShortName = "";
            Primary = "";
            Responsible = "";
            Place = "";
            Symbol = null;
            Mascot = null;
            Sponsor = null;
        }
        /// <summary>
        /// CheckValues throws before Insert is reached, so invalid input never reaches the frame.
        /// The year goes in both as ID and as the parsed year, and the type both as ID and as its
        /// display text.
        /// </summary>
        protected override void DoInsertData()
        {
            ///检查输入是否正确
            CheckValues();

            ((GameFrame)DataSetFrame).Insert(YearID, Year, Code, GameName, ShortName, Primary, Responsible, Place, Level, GameTypeID, comboBox_GameType.Text, Property, OpenDate, CloseDate, Symbol, Mascot, Sponsor);
        }
        /// <summary>
        /// The record to change is identified by the ID cell of the grid's current row, which must
        /// still be the row shown in DoShowData.
        /// </summary>
        protected override void DoUpdateData()
        {
            ///检查输入是否正确
            CheckValues();

            ((GameFrame)DataSetFrame).Update(Grid.CurrentRow.Cells[DataFrame.TableIntf.ID.FieldName].Value, YearID, Year, Code, GameName, ShortName, Primary, Responsible, Place, Level, GameTypeID, comboBox_GameType.Text, Property, OpenDate, CloseDate, Symbol, Mascot, Sponsor);
        }
        #endregion

        #region 自定义属性
        /// <summary>
        /// The getter trims and the setter writes the value unchanged. Every text property below
        /// follows this pattern.
        /// </summary>
        protected string Code
        {
            get
            {
                return TextBox_Code.Text.Trim();
            }
            set
            {
                TextBox_Code.Text = value;
            }
        }
        protected string GameName
        {
            get
            {
                return TextBox_Name.Text.Trim();
            }
            set
            {
                TextBox_Name.Text = value;
            }
        }
        protected string ShortName
        {
            get
            {
                return TextBox_ShortName.Text.Trim();
            }
            set
            {
                TextBox_ShortName.Text = value;
            }
        }
        protected string Primary
        {
            get
            {
                return TextBox_Primary.Text.Trim();
            }
            set
            {
                TextBox_Primary.Text = value;
            }
        }
        protected string Responsible
        {
            get
            {
                return TextBox_Responsible.Text.Trim();
            }
            set
            {
                TextBox_Responsible.Text = value;
            }
        }
        protected string Place
        {
            get
            {
                return TextBox_Place.Text.Trim();
            }
            set
            {
                TextBox_Place.Text = value;
            }
        }
        /// <summary>
        /// 级别
        /// </summary>
        protected int Level
        {
            get
            {
                // Returns the list position, which is -1 only if nothing is selected.
                return this.ComboBox_Level.SelectedIndex;
            }
            set
            {
                this.ComboBox_Level.SelectedIndex = value;
            }
        }
        /// <summary>
        /// 类型
        /// </summary>
        protected int GameTypeID
        {
            get
            {
                // Guards the -1 position and returns 0 instead. Otherwise it parses SelectedValue
                // through its string form, so an ID of 7 becomes "7" and then 7.
                if (comboBox_GameType.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_GameType.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                this.comboBox_GameType.SelectedValue = value;
            }
        }
        /// <summary>
        /// 年度ID
        /// </summary>
        protected int YearID
        {
            get
            {
                if (comboBox_Year.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_Year.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                comboBox_Year.SelectedValue = value;
            }
        }
        /// <summary>
        /// 年度
        /// </summary>
        protected int Year
        {
            get
            {
                // Parses the shown text instead of the ID, so the year column must display only
                // digits. Nothing selected gives 0.
                if (comboBox_Year.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_Year.Text.ToString());
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// 赛事属性
        /// </summary>
        protected int Property
        {
            get
            {
                // Returns the list position, so GameProperty.GetNameList order defines the saved
                // value.
                return comboBox_Property.SelectedIndex;
            }
            set
            {
                comboBox_Property.SelectedIndex = value;
            }
        }
        protected DateTime OpenDate
        {
            get
            {
                // .Date drops the time of day, so the saved open date is at midnight. CloseDate
                // does the same.
                return this.DateTime_OpenDate.Value.Date;
            }
            set
            {
                this.DateTime_OpenDate.Value = value;
            }
        }
        protected DateTime CloseDate
        {
            get
            {
                return this.DateTime_CloseDate.Value.Date;
            }
            set
            {
                this.DateTime_CloseDate.Value = value;
            }
        }
        /// <summary>
        /// The getter returns null for an empty box and JPEG bytes otherwise, via ConvertTool. The
        /// setter only decodes a byte array; any other value, including a non-byte database value,
        /// clears the box.
        /// </summary>
        protected object Symbol
        {
            get
            {
                if (object.ReferenceEquals(JpegImageBox_Symbol.Image, null)) return null;
                return ConvertTool.ToBytes(JpegImageBox_Symbol.Image, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            set
            {
                if ((!object.ReferenceEquals(value, null)) && (value is byte[]))
                {
                    JpegImageBox_Symbol.Image = ConvertTool.ToImage((byte[])value);
                }
                else
                {
                    JpegImageBox_Symbol.Image = null;
                }
            }
        }
        /// <summary>
        /// Same conversion as Symbol, applied to the mascot box.
        /// </summary>
        protected object Mascot
        {
            get
            {
                if (object.ReferenceEquals(JpegImageBox_Mascot.Image, null)) return null;
                return ConvertTool.ToBytes(JpegImageBox_Mascot.Image, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            set
            {
                if ((!object.ReferenceEquals(value, null)) && (value is byte[]))
                {
                    JpegImageBox_Mascot.Image = ConvertTool.ToImage((byte[])value);
                }
                else
                {
                    JpegImageBox_Mascot.Image = null;
                }
            }
        }
        /// <summary>
        /// Same conversion as Symbol, applied to the sponsor box.
        /// </summary>
        protected object Sponsor
        {
            get
            {
                if (object.ReferenceEquals(JpegImageBox_Sponsor.Image, null)) return null;
                return ConvertTool.ToBytes(JpegImageBox_Sponsor.Image, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            set
            {
                if ((!object.ReferenceEquals(value, null)) && (value is byte[]))
                {
                    JpegImageBox_Sponsor.Image = ConvertTool.ToImage((byte[])value);
                }
                else
                {
                    JpegImageBox_Sponsor.Image = null;
                }
            }
        }
        #endregion

        #region 自动生成代码

        /// <summary>
        /// Stays null in the code here, so Dispose only reaches base.Dispose.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and suspends layout on the inherited Page1, Pages and EditPanel
        /// while it sets positions, sizes and tab order. It then resumes layout in the same order.
        /// The three image boxes start with no image.
        /// </summary>
        private void InitializeComponent()
        {
            this.DateTime_OpenDate = new System.Windows.Forms.DateTimePicker();
            this.GroupBox_Mascot = new System.Windows.Forms.GroupBox();
            this.JpegImageBox_Mascot = new Synelix.Enterprise.JPEGImageBox();
            this.GroupBox_Symbol = new System.Windows.Forms.GroupBox();
            this.JpegImageBox_Symbol = new Synelix.Enterprise.JPEGImageBox();
            this.ComboBox_Level = new System.Windows.Forms.ComboBox();
            this.Lable_Level = new System.Windows.Forms.Label();
            this.Lable_CloseDate = new System.Windows.Forms.Label();
            this.DateTime_CloseDate = new System.Windows.Forms.DateTimePicker();
            this.GroupBox_Sponsor = new System.Windows.Forms.GroupBox();
            this.JpegImageBox_Sponsor = new Synelix.Enterprise.JPEGImageBox();
            this.Lable_OpenDate = new System.Windows.Forms.Label();
            this.TextBox_Place = new System.Windows.Forms.TextBox();
            this.TextBox_Responsible = new System.Windows.Forms.TextBox();
            this.TextBox_Primary = new System.Windows.Forms.TextBox();
            this.Lable_Place = new System.Windows.Forms.Label();
            this.Lable_Responsible = new System.Windows.Forms.Label();
            this.Lable_Primary = new System.Windows.Forms.Label();
            this.Lable_ShortName = new System.Windows.Forms.Label();
            this.TextBox_ShortName = new System.Windows.Forms.TextBox();
            this.TextBox_Name = new System.Windows.Forms.TextBox();
            this.TextBox_Code = new System.Windows.Forms.TextBox();
            this.Lable_Code = new System.Windows.Forms.Label();
            this.Lable_Name = new System.Windows.Forms.Label();
            this.comboBox_GameType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_Property = new System.Windows.Forms.ComboBox();
            this.label_Property = new System.Windows.Forms.Label();
            this.label_Year = new System.Windows.Forms.Label();
            this.comboBox_Year = new System.Windows.Forms.ComboBox();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.GroupBox_Mascot.SuspendLayout();
            this.GroupBox_Symbol.SuspendLayout();
            this.GroupBox_Sponsor.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(590, 515);
            // 
            // Pages
            // 
            this.Pages.Location = new System.Drawing.Point(12, 12);
            this.Pages.Size = new System.Drawing.Size(598, 541);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 486);
            this.BottomPanel.Size = new System.Drawing.Size(584, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.Location = new System.Drawing.Point(535, 559);
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.comboBox_Year);
            this.EditPanel.Controls.Add(this.label_Year);
            this.EditPanel.Controls.Add(this.comboBox_Property);
            this.EditPanel.Controls.Add(this.label_Property);
            this.EditPanel.Controls.Add(this.comboBox_GameType);
            this.EditPanel.Controls.Add(this.label1);
            this.EditPanel.Controls.Add(this.DateTime_OpenDate);
            this.EditPanel.Controls.Add(this.GroupBox_Mascot);
            this.EditPanel.Controls.Add(this.GroupBox_Symbol);
            this.EditPanel.Controls.Add(this.ComboBox_Level);
            this.EditPanel.Controls.Add(this.Lable_Level);
            this.EditPanel.Controls.Add(this.Lable_CloseDate);
            this.EditPanel.Controls.Add(this.DateTime_CloseDate);
            this.EditPanel.Controls.Add(this.GroupBox_Sponsor);
            this.EditPanel.Controls.Add(this.Lable_OpenDate);
            this.EditPanel.Controls.Add(this.TextBox_Place);
            this.EditPanel.Controls.Add(this.TextBox_Responsible);
            this.EditPanel.Controls.Add(this.TextBox_Primary);
            this.EditPanel.Controls.Add(this.Lable_Place);
            this.EditPanel.Controls.Add(this.Lable_Responsible);
            this.EditPanel.Controls.Add(this.Lable_Primary);
            this.EditPanel.Controls.Add(this.Lable_ShortName);
            this.EditPanel.Controls.Add(this.TextBox_ShortName);
            this.EditPanel.Controls.Add(this.TextBox_Name);
            this.EditPanel.Controls.Add(this.TextBox_Code);
            this.EditPanel.Controls.Add(this.Lable_Code);
            this.EditPanel.Controls.Add(this.Lable_Name);
            this.EditPanel.Size = new System.Drawing.Size(584, 483);
            this.EditPanel.TabIndex = 0;
            // 
            // DateTime_OpenDate
            // 
            this.DateTime_OpenDate.Location = new System.Drawing.Point(81, 281);
            this.DateTime_OpenDate.Name = "DateTime_OpenDate";
            this.DateTime_OpenDate.Size = new System.Drawing.Size(140, 21);
            this.DateTime_OpenDate.TabIndex = 21;
            // 
            // GroupBox_Mascot
            // 
            this.GroupBox_Mascot.Controls.Add(this.JpegImageBox_Mascot);
            this.GroupBox_Mascot.Location = new System.Drawing.Point(423, 156);
            this.GroupBox_Mascot.Name = "GroupBox_Mascot";
            this.GroupBox_Mascot.Size = new System.Drawing.Size(146, 146);
            this.GroupBox_Mascot.TabIndex = 25;
            this.GroupBox_Mascot.TabStop = false;
            this.GroupBox_Mascot.Text = "吉祥物";
            // 
            // JpegImageBox_Mascot
            // 
            this.JpegImageBox_Mascot.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.JpegImageBox_Mascot.Image = null;
            this.JpegImageBox_Mascot.ImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.JpegImageBox_Mascot.Location = new System.Drawing.Point(6, 14);
            this.JpegImageBox_Mascot.Name = "JpegImageBox_Mascot";
            this.JpegImageBox_Mascot.OperBarDisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.JpegImageBox_Mascot.OperToolBarDock = System.Windows.Forms.DockStyle.Bottom;
            this.JpegImageBox_Mascot.OperToolBarVisible = true;
            this.JpegImageBox_Mascot.Size = new System.Drawing.Size(134, 122);
            this.JpegImageBox_Mascot.TabIndex = 0;
            this.JpegImageBox_Mascot.ViewBarDisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.JpegImageBox_Mascot.ViewToolBarDock = System.Windows.Forms.DockStyle.Right;
            this.JpegImageBox_Mascot.ViewToolBarVisible = true;
            // 
            // GroupBox_Symbol
            // 
            this.GroupBox_Symbol.Controls.Add(this.JpegImageBox_Symbol);
            this.GroupBox_Symbol.Location = new System.Drawing.Point(422, 10);
            this.GroupBox_Symbol.Name = "GroupBox_Symbol";
            this.GroupBox_Symbol.Size = new System.Drawing.Size(146, 144);
            this.GroupBox_Symbol.TabIndex = 24;
            this.GroupBox_Symbol.TabStop = false;
            this.GroupBox_Symbol.Text = "会徽";
            // 
            // JpegImageBox_Symbol
            // 
            this.JpegImageBox_Symbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.JpegImageBox_Symbol.Image = null;
            this.JpegImageBox_Symbol.ImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.JpegImageBox_Symbol.Location = new System.Drawing.Point(6, 16);
            this.JpegImageBox_Symbol.Name = "JpegImageBox_Symbol";
            this.JpegImageBox_Symbol.OperBarDisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.JpegImageBox_Symbol.OperToolBarDock = System.Windows.Forms.DockStyle.Bottom;
            this.JpegImageBox_Symbol.OperToolBarVisible = true;
            this.JpegImageBox_Symbol.Size = new System.Drawing.Size(134, 120);
            this.JpegImageBox_Symbol.TabIndex = 0;
            this.JpegImageBox_Symbol.ViewBarDisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.JpegImageBox_Symbol.ViewToolBarDock = System.Windows.Forms.DockStyle.Right;
            this.JpegImageBox_Symbol.ViewToolBarVisible = true;
            // 
            // ComboBox_Level
            // 
            this.ComboBox_Level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_Level.FormattingEnabled = true;
            this.ComboBox_Level.Location = new System.Drawing.Point(270, 208);
            this.ComboBox_Level.Name = "ComboBox_Level";
            this.ComboBox_Level.Size = new System.Drawing.Size(140, 20);
            this.ComboBox_Level.TabIndex = 15;
            // 
            // Lable_Level
            // 
            this.Lable_Level.AutoSize = true;
            this.Lable_Level.Location = new System.Drawing.Point(235, 212);
            this.Lable_Level.Name = "Lable_Level";
            this.Lable_Level.Size = new System.Drawing.Size(29, 12);
            this.Lable_Level.TabIndex = 14;
            this.Lable_Level.Text = "级别";
            // 
            // Lable_CloseDate
            // 
            this.Lable_CloseDate.AutoSize = true;
            this.Lable_CloseDate.Location = new System.Drawing.Point(235, 285);
            this.Lable_CloseDate.Name = "Lable_CloseDate";
            this.Lable_CloseDate.Size = new System.Drawing.Size(29, 12);
            this.Lable_CloseDate.TabIndex = 22;
            this.Lable_CloseDate.Text = "闭幕";
            // 
            // DateTime_CloseDate
            // 
            this.DateTime_CloseDate.Location = new System.Drawing.Point(270, 281);
            this.DateTime_CloseDate.Name = "DateTime_CloseDate";
            this.DateTime_CloseDate.Size = new System.Drawing.Size(140, 21);
            this.DateTime_CloseDate.TabIndex = 23;
            // 
            // GroupBox_Sponsor
            // 
            this.GroupBox_Sponsor.Controls.Add(this.JpegImageBox_Sponsor);
            this.GroupBox_Sponsor.Location = new System.Drawing.Point(20, 315);
            this.GroupBox_Sponsor.Name = "GroupBox_Sponsor";
            this.GroupBox_Sponsor.Size = new System.Drawing.Size(549, 159);
            this.GroupBox_Sponsor.TabIndex = 26;
            this.GroupBox_Sponsor.TabStop = false;
            this.GroupBox_Sponsor.Text = "赞助商Logo";
            // 
            // JpegImageBox_Sponsor
            // 
            this.JpegImageBox_Sponsor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.JpegImageBox_Sponsor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.JpegImageBox_Sponsor.Image = null;
            this.JpegImageBox_Sponsor.ImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.JpegImageBox_Sponsor.Location = new System.Drawing.Point(19, 20);
            this.JpegImageBox_Sponsor.Name = "JpegImageBox_Sponsor";
            this.JpegImageBox_Sponsor.OperBarDisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.JpegImageBox_Sponsor.OperToolBarDock = System.Windows.Forms.DockStyle.Bottom;
            this.JpegImageBox_Sponsor.OperToolBarVisible = true;
            this.JpegImageBox_Sponsor.Size = new System.Drawing.Size(524, 133);
            this.JpegImageBox_Sponsor.TabIndex = 0;
            this.JpegImageBox_Sponsor.ViewBarDisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.JpegImageBox_Sponsor.ViewToolBarDock = System.Windows.Forms.DockStyle.Right;
            this.JpegImageBox_Sponsor.ViewToolBarVisible = true;
            // 
            // Lable_OpenDate
            // 
            this.Lable_OpenDate.AutoSize = true;
            this.Lable_OpenDate.Location = new System.Drawing.Point(43, 285);
            this.Lable_OpenDate.Name = "Lable_OpenDate";
            this.Lable_OpenDate.Size = new System.Drawing.Size(29, 12);
            this.Lable_OpenDate.TabIndex = 20;
            this.Lable_OpenDate.Text = "开幕";
            this.Lable_OpenDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox_Place
            // 
            this.TextBox_Place.Location = new System.Drawing.Point(80, 170);
            this.TextBox_Place.Name = "TextBox_Place";
            this.TextBox_Place.Size = new System.Drawing.Size(330, 21);
            this.TextBox_Place.TabIndex = 11;
            // 
            // TextBox_Responsible
            // 
            this.TextBox_Responsible.Location = new System.Drawing.Point(80, 132);
            this.TextBox_Responsible.Name = "TextBox_Responsible";
            this.TextBox_Responsible.Size = new System.Drawing.Size(330, 21);
            this.TextBox_Responsible.TabIndex = 9;
            // 
            // TextBox_Primary
            // 
            this.TextBox_Primary.Location = new System.Drawing.Point(81, 94);
            this.TextBox_Primary.Name = "TextBox_Primary";
            this.TextBox_Primary.Size = new System.Drawing.Size(330, 21);
            this.TextBox_Primary.TabIndex = 7;
            // 
            // Lable_Place
            // 
            this.Lable_Place.AutoSize = true;
            this.Lable_Place.Location = new System.Drawing.Point(31, 174);
            this.Lable_Place.Name = "Lable_Place";
            this.Lable_Place.Size = new System.Drawing.Size(41, 12);
            this.Lable_Place.TabIndex = 10;
            this.Lable_Place.Text = "举办地";
            this.Lable_Place.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lable_Responsible
            // 
            this.Lable_Responsible.AutoSize = true;
            this.Lable_Responsible.Location = new System.Drawing.Point(19, 136);
            this.Lable_Responsible.Name = "Lable_Responsible";
            this.Lable_Responsible.Size = new System.Drawing.Size(53, 12);
            this.Lable_Responsible.TabIndex = 8;
            this.Lable_Responsible.Text = "承办机构";
            this.Lable_Responsible.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lable_Primary
            // 
            this.Lable_Primary.AutoSize = true;
            this.Lable_Primary.Location = new System.Drawing.Point(19, 98);
            this.Lable_Primary.Name = "Lable_Primary";
            this.Lable_Primary.Size = new System.Drawing.Size(53, 12);
            this.Lable_Primary.TabIndex = 6;
            this.Lable_Primary.Text = "主办机构";
            this.Lable_Primary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lable_ShortName
            // 
            this.Lable_ShortName.AutoSize = true;
            this.Lable_ShortName.Location = new System.Drawing.Point(235, 22);
            this.Lable_ShortName.Name = "Lable_ShortName";
            this.Lable_ShortName.Size = new System.Drawing.Size(29, 12);
            this.Lable_ShortName.TabIndex = 2;
            this.Lable_ShortName.Text = "简称";
            this.Lable_ShortName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TextBox_ShortName
            // 
            this.TextBox_ShortName.Location = new System.Drawing.Point(270, 18);
            this.TextBox_ShortName.Name = "TextBox_ShortName";
            this.TextBox_ShortName.Size = new System.Drawing.Size(140, 21);
            this.TextBox_ShortName.TabIndex = 3;
            // 
            // TextBox_Name
            // 
            this.TextBox_Name.Location = new System.Drawing.Point(81, 56);
            this.TextBox_Name.Name = "TextBox_Name";
            this.TextBox_Name.Size = new System.Drawing.Size(330, 21);
            this.TextBox_Name.TabIndex = 5;
            // 
            // TextBox_Code
            // 
            this.TextBox_Code.Location = new System.Drawing.Point(81, 18);
            this.TextBox_Code.Name = "TextBox_Code";
            this.TextBox_Code.Size = new System.Drawing.Size(140, 21);
            this.TextBox_Code.TabIndex = 1;
            // 
            // Lable_Code
            // 
            this.Lable_Code.AutoSize = true;
            this.Lable_Code.Location = new System.Drawing.Point(43, 22);
            this.Lable_Code.Name = "Lable_Code";
            this.Lable_Code.Size = new System.Drawing.Size(29, 12);
            this.Lable_Code.TabIndex = 0;
            this.Lable_Code.Text = "代码";
            this.Lable_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lable_Name
            // 
            this.Lable_Name.AutoSize = true;
            this.Lable_Name.Location = new System.Drawing.Point(43, 60);
            this.Lable_Name.Name = "Lable_Name";
            this.Lable_Name.Size = new System.Drawing.Size(29, 12);
            this.Lable_Name.TabIndex = 4;
            this.Lable_Name.Text = "名称";
            this.Lable_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_GameType
            // 
            this.comboBox_GameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GameType.FormattingEnabled = true;
            this.comboBox_GameType.Location = new System.Drawing.Point(81, 208);
            this.comboBox_GameType.Name = "comboBox_GameType";
            this.comboBox_GameType.Size = new System.Drawing.Size(140, 20);
            this.comboBox_GameType.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 212);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "类型";
            // 
            // comboBox_Property
            // 
            this.comboBox_Property.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Property.FormattingEnabled = true;
            this.comboBox_Property.Location = new System.Drawing.Point(81, 246);
            this.comboBox_Property.Name = "comboBox_Property";
            this.comboBox_Property.Size = new System.Drawing.Size(140, 20);
            this.comboBox_Property.TabIndex = 17;
            // 
            // label_Property
            // 
            this.label_Property.AutoSize = true;
            this.label_Property.Location = new System.Drawing.Point(43, 250);
            this.label_Property.Name = "label_Property";
            this.label_Property.Size = new System.Drawing.Size(29, 12);
            this.label_Property.TabIndex = 16;
            this.label_Property.Text = "属性";
            // 
            // label_Year
            // 
            this.label_Year.AutoSize = true;
            this.label_Year.Location = new System.Drawing.Point(235, 249);
            this.label_Year.Name = "label_Year";
            this.label_Year.Size = new System.Drawing.Size(29, 12);
            this.label_Year.TabIndex = 18;
            this.label_Year.Text = "年度";
            this.label_Year.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_Year
            // 
            this.comboBox_Year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Year.FormattingEnabled = true;
            this.comboBox_Year.Location = new System.Drawing.Point(270, 246);
            this.comboBox_Year.Name = "comboBox_Year";
            this.comboBox_Year.Size = new System.Drawing.Size(140, 20);
            this.comboBox_Year.TabIndex = 19;
            // 
            // GameEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(622, 596);
            this.Name = "GameEditForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.GroupBox_Mascot.ResumeLayout(false);
            this.GroupBox_Symbol.ResumeLayout(false);
            this.GroupBox_Sponsor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// These controls are read through the properties above, and directly in the constructor,
        /// the Load methods and CheckValues.
        /// </summary>
        private DateTimePicker DateTime_OpenDate;
        private GroupBox GroupBox_Mascot;
        private Synelix.Enterprise.JPEGImageBox JpegImageBox_Mascot;
        private GroupBox GroupBox_Symbol;
        private Synelix.Enterprise.JPEGImageBox JpegImageBox_Symbol;
        private ComboBox ComboBox_Level;
        private Label Lable_Level;
        private Label Lable_CloseDate;
        private DateTimePicker DateTime_CloseDate;
        private GroupBox GroupBox_Sponsor;
        private Synelix.Enterprise.JPEGImageBox JpegImageBox_Sponsor;
        private Label Lable_OpenDate;
        private TextBox TextBox_Place;
        private TextBox TextBox_Responsible;
        private TextBox TextBox_Primary;
        private Label Lable_Place;
        private Label Lable_Responsible;
        private Label Lable_Primary;
        private Label Lable_ShortName;
        private TextBox TextBox_ShortName;
        private TextBox TextBox_Name;
        private TextBox TextBox_Code;
        private Label Lable_Code;
        private Label Lable_Name;
        private ComboBox comboBox_GameType;
        private Label label1;
        private ComboBox comboBox_Property;
        private Label label_Property;
        private ComboBox comboBox_Year;
        private Label label_Year;
        #endregion
    }
}
