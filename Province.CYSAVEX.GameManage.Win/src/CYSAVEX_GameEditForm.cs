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
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 赛事编辑窗体类。
    /// </summary>
    public class CYSAVEX_GameEditForm : EditForm
    {
        private System.ComponentModel.IContainer components;
        private DateTimePicker DateTime_OpenDate;
        private GroupBox GroupBox_Mascot;
        private JPEGImageBox JpegImageBox_Mascot;        
        private GroupBox GroupBox_Symbol;
        private JPEGImageBox JpegImageBox_Symbol;        
        private ComboBox ComboBox_Level;
        private Label Lable_Level;
        private Label Lable_CloseDate;
        private DateTimePicker DateTime_CloseDate;
        private GroupBox GroupBox_Sponsor;
        private JPEGImageBox JpegImageBox_Sponsor;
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

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container. The base class handles its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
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
        #endregion

        /// <summary>
        /// 构造器。
        /// </summary>
        public CYSAVEX_GameEditForm()
        {
            // The parameterless constructor loads no lists and sets no length limits, so the combo
            // boxes start empty.
            InitializeComponent();
        }

        /// <summary>
        /// 构造器。
        /// </summary>
        /// <param name="frame">数据集构件。</param>
        public CYSAVEX_GameEditForm(BSDataSetFrame frame):base(frame)
        {
            InitializeComponent();

            //初始化下拉列表
            LoadGameTypeList();
            LoadGameLevelList();
            LoadGamePropertyList();

            //最大键入字符数赋值
            TextBox_Code.MaxLength = GameManageIntf.Game.Code.FieldWidth;
            TextBox_Name.MaxLength = GameManageIntf.Game.Name.FieldWidth;
            TextBox_ShortName.MaxLength = GameManageIntf.Game.ShortName.FieldWidth;
            TextBox_Primary.MaxLength = GameManageIntf.Game.Primary.FieldWidth;
            TextBox_Responsible.MaxLength = GameManageIntf.Game.Responsible.FieldWidth;
            TextBox_Place.MaxLength = GameManageIntf.Game.Place.FieldWidth;
        }

        //检查各项内容的输入值是否符合规范
        private void CheckValues()
        {
            //代码输入的位数必须符合要求
            if (Code.Length != GameManageIntf.Game.Code.FieldWidth)
            {
                // The code must have exactly FieldWidth characters after trimming, not merely at
                // most that many. MaxLength stops longer input, so in practice this rejects codes
                // that are too short.
                throw new Exception(string.Format("[{0}]必须为[{1}]位字符!", GameManageIntf.Game.Code.DisplayName, GameManageIntf.Game.Code.FieldWidth));
            }

            //名称不能为空
            if (GameName.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", GameManageIntf.Game.Name.DisplayName));
            }

            //简称不能为空
            if (ShortName.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", GameManageIntf.Game.ShortName.DisplayName));
            }

            //主办方不能为空
            if (Primary.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", GameManageIntf.Game.Primary.DisplayName));
            }

            //承办方不能为空
            if (Responsible.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", GameManageIntf.Game.Responsible.DisplayName));
            }

            //举办地不能为空
            if (Place.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", GameManageIntf.Game.Place.DisplayName));
            }

            //闭幕时间不能早于开幕时间
            if (DateTime_CloseDate.Value < DateTime_OpenDate.Value)
            {
                // The close date may equal the open date but not precede it. This compares the
                // full picker values, time of day included, while OpenDate and CloseDate pass on
                // only the date part.
                throw new Exception(string.Format("[{0}]不能小于[{1}]!", GameManageIntf.Game.CloseDate.DisplayName,
                    GameManageIntf.Game.OpenDate.DisplayName));
            }

            //赛事类型不能为空
            if (GameTypeID == 0)
            {
                // GameTypeID reads 0 when no type row is selected, so an empty or unloaded type
                // list is rejected here rather than saved with a zero type.
                throw new Exception("未选择赛事类型!");
            }
        }

        //赛事级别初始化下拉列表项的内容
        public void LoadGameLevelList()
        {
            string[] levelName = GameLevel.GetNameList();
            foreach (string name in levelName)
            {
                ComboBox_Level.Items.Add(name);
            }
            // Selecting index 0 throws if GetNameList returns an empty array, so the form cannot
            // open without at least one level.
            ComboBox_Level.SelectedIndex = 0;
        }

        //赛事属性初始化下拉列表项的内容
        public void LoadGamePropertyList()
        {
            string[] property = GameProperty.GetNameList();
            foreach (string pro in property)
            {
                comboBox_Property.Items.Add(pro);
            }
            // The same applies here: at least one property name is required.
            comboBox_Property.SelectedIndex = 0;
        }

        //赛事类型初始化下拉列表的内容
        private void LoadGameTypeList()
        {
            // Type rows come from the database when the form is built, so types added later appear
            // only in forms opened afterwards.
            comboBox_GameType.DataSource = Connection.GetData(FoundationIntf.GameType.GetCommandText());
            comboBox_GameType.DisplayMember = FoundationIntf.GameType.Name.FieldName;
            comboBox_GameType.ValueMember = FoundationIntf.GameType.ID.FieldName;
        }

        //显示当前记录的值
        protected override void DoShowData()
        {
            base.DoShowData();

            BSFrame frame = this.DataSetFrame;
            GameIntf intf = frame.TableIntf as GameIntf;
            Code = Grid.CurrentRow.Cells[intf.Code.FieldName].Value.ToString();
            GameName = Grid.CurrentRow.Cells[intf.Name.FieldName].Value.ToString();
            ShortName = Grid.CurrentRow.Cells[intf.ShortName.FieldName].Value.ToString();
            Primary = Grid.CurrentRow.Cells[intf.Primary.FieldName].Value.ToString();
            Responsible = Grid.CurrentRow.Cells[intf.Responsible.FieldName].Value.ToString();
            Place = Grid.CurrentRow.Cells[intf.Place.FieldName].Value.ToString();
            // The stored level must be a valid index into the loaded list. A value outside it
            // makes the SelectedIndex setter throw ArgumentOutOfRangeException.
            Level = Convert.ToInt32(Grid.CurrentRow.Cells[intf.Level.FieldName].Value.ToString());
            Property = Convert.ToInt32(Grid.CurrentRow.Cells[intf.Property.FieldName].Value.ToString());
            GameTypeID = Convert.ToInt32(Grid.CurrentRow.Cells[intf.GameTypeID.FieldName].Value.ToString());
            OpenDate = Convert.ToDateTime(Grid.CurrentRow.Cells[intf.OpenDate.FieldName].Value.ToString());
            CloseDate = Convert.ToDateTime(Grid.CurrentRow.Cells[intf.CloseDate.FieldName].Value.ToString());
            // Images are read from the table by record ID rather than from the grid cells.
            Symbol = DataSetFrame.Connection.GetFieldValue(frame.TableIntf.TableName, intf.Symbol.FieldName,
                                      frame.TableIntf.ID.FieldName, Grid.CurrentRow.Cells[intf.ID.FieldName].
                                      Value.ToString());
            Mascot = DataSetFrame.Connection.GetFieldValue(frame.TableIntf.TableName, intf.Mascot.FieldName,
                                            frame.TableIntf.ID.FieldName, Grid.CurrentRow.Cells[intf.ID.FieldName].
                                            Value.ToString());
            Sponsor = DataSetFrame.Connection.GetFieldValue(frame.TableIntf.TableName, intf.Sponsor.FieldName,
                                              frame.TableIntf.ID.FieldName, Grid.CurrentRow.Cells[intf.ID.FieldName].
                                              Value.ToString());
        }

        protected override void DoShowInsert()
        {
            base.DoShowInsert();

            // Only the text fields and images are cleared for a new record. Level, type, property
            // and dates keep their previous values.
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

        protected override void DoAfterInsert()
        {
            base.DoAfterInsert();

            // The same fields are cleared after a successful insert so the next entry starts
            // blank.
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

        protected override void DoInsertData()
        {
            // Validation runs first. Its exception stops the insert before any data reaches the
            // frame.
            CheckValues();
            (this.DataSetFrame as GameFrame).Insert(Code, GameName, ShortName,
                                                      Primary, Responsible, Place, Level, GameTypeID, comboBox_GameType.Text, Property, OpenDate,
                                                      CloseDate, Symbol, Mascot, Sponsor);
        }

        protected override void DoUpdateData()
        {
            // The record is located by the ID of the grid's current row, so that row must still be
            // the one being edited.
            CheckValues();
            (this.DataSetFrame as GameFrame).Update(Grid.CurrentRow.Cells[DataFrame.TableIntf.ID.FieldName].Value,
                                               Code, GameName, ShortName, Primary, Responsible, Place,Level,GameTypeID,comboBox_GameType.Text,Property,
                                               OpenDate, CloseDate, Symbol, Mascot, Sponsor);
        }

        //代码
        protected string Code
        {
            // Text is trimmed, so input made only of spaces counts as empty in CheckValues, and
            // the code's length is measured without edge spaces.
            get { return TextBox_Code.Text.Trim(); }
            set { TextBox_Code.Text = value; }
        }

        //名称
        protected string GameName
        {
            get { return TextBox_Name.Text.Trim(); }
            set { TextBox_Name.Text = value; }
        }

        //简称
        protected string ShortName
        {
            get { return TextBox_ShortName.Text.Trim(); }
            set { TextBox_ShortName.Text = value; }
        }

        //主办方
        protected string Primary
        {
            get { return TextBox_Primary.Text.Trim(); }
            set { TextBox_Primary.Text = value; }
        }

        //承办方
        protected string Responsible
        {
            get { return TextBox_Responsible.Text.Trim(); }
            set { TextBox_Responsible.Text = value; }
        }

        //举办地
        protected string Place
        {
            get { return TextBox_Place.Text.Trim(); }
            set { TextBox_Place.Text = value; }
        }

        //赛事级别
        protected int Level
        {
            // The level is stored as the position in GameLevel.GetNameList(), not as the name.
            // Reordering that list changes the meaning of every saved level.
            get { return ComboBox_Level.SelectedIndex; }
            set
            {
                ComboBox_Level.SelectedIndex = value;
            }
        }

        //赛事类型
        protected int GameTypeID
        {
            get
            {
                if (comboBox_GameType.SelectedIndex >= 0)
                {
                    // SelectedValue holds the row's ID column because ValueMember is set to the ID
                    // field when the list is bound.
                    return Convert.ToInt32(comboBox_GameType.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // If value matches no row's ID, the selection is not set to that type.
                comboBox_GameType.SelectedValue = value;
            }
        }

        //赛事属性
        protected int Property
        {
            // The property is likewise stored as its index in GameProperty.GetNameList().
            get { return comboBox_Property.SelectedIndex; }
            set
            {
                comboBox_Property.SelectedIndex = value;
            }
        }

        //开幕日期
        protected DateTime OpenDate
        {
            // Only the date part is returned, so times picked in the control are not saved.
            get { return DateTime_OpenDate.Value.Date; }
            set
            {
                DateTime_OpenDate.Value = value;
            }
        }

        //闭幕日期
        protected DateTime CloseDate
        {
            get { return DateTime_CloseDate.Value.Date; }
            set
            {
                DateTime_CloseDate.Value = value;
            }
        }

        //会徽图片
        protected object Symbol
        {
            get
            {
                // An empty box yields null for the image column. Otherwise the current image is
                // encoded again as JPEG on every read.
                if (object.ReferenceEquals(JpegImageBox_Symbol.Image, null))
                    return null;
                else
                    return ConvertTool.ToBytes(JpegImageBox_Symbol.Image, ImageFormat.Jpeg);
            }
            set
            {
                // Only byte arrays are shown. Null or any other value, such as a database null,
                // clears the box.
                if (!object.ReferenceEquals(value, null) && value is byte[])
                    JpegImageBox_Symbol.Image = ConvertTool.ToImage((byte[])value);
                else
                    JpegImageBox_Symbol.Image = null;
            }
        }

        //吉祥物图片
        protected object Mascot
        {
            get
            {
                if (object.ReferenceEquals(JpegImageBox_Mascot.Image, null))
                    return null;
                else
                    return ConvertTool.ToBytes(JpegImageBox_Mascot.Image, ImageFormat.Jpeg);
            }
            set
            {
                if (!object.ReferenceEquals(value, null) && value is byte[])
                    JpegImageBox_Mascot.Image = ConvertTool.ToImage((byte[])value);
                else
                    JpegImageBox_Mascot.Image = null;
            }
        }

        //赞助商Logo图片
        protected object Sponsor
        {
            get
            {
                if (object.ReferenceEquals(JpegImageBox_Sponsor.Image, null))
                    return null;
                else
                    return ConvertTool.ToBytes(JpegImageBox_Sponsor.Image, ImageFormat.Jpeg);
            }
            set
            {
                if (!object.ReferenceEquals(value, null) && value is byte[])
                    JpegImageBox_Sponsor.Image = ConvertTool.ToImage((byte[])value);
                else
                    JpegImageBox_Sponsor.Image = null;
            }
        }
    }
}
