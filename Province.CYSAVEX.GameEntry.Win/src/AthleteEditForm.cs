using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using Game.Foundation.Database;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Win;
using Province.CYSAVEX.Security.Database;
using Province.CYSAVEX.Registration.Database;
using Synelix.CardII;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class AthleteEditForm : EditForm
    {
        private IContainer components;
        private Label label_Code;
        private TextBox textBox_Weight;
        private Label label_Weight;
        private TextBox textBox_Height;
        private Label label_Height;
        private Label label_Birthday;
        private DateTimePicker dt_Birthday;
        private Label label_Nation;
        private TextBox textBox_Name;
        private Label label_Name;
        private Label label_Gender;
        private TextBox textBox_Bib;
        private Label label_Bib;
        private TextBox textBox_RegCode;
        private Label label_RegCode;
        private TextBox textBox_Code;
        private Label label_Event;
        private ComboBox comboBox_Event;
        private Label label_Delegation;
        private ComboBox comboBox_Delegation;
        private ComboBox comboBox_County;
        private TextBox textBox_Bone;
        private Label label_Bone;
        private TextBox textBox_Description;
        private Label label_Description;
        private Label label4;
        private ComboBox comboBox_TechRank;
        private TextBox textBox_Link;
        private Label label_Link;
        private TextBox textBox_Address;
        private Label label_Adress;
        private TextBox textBox_GrantDept;
        private Label label_GrantDept;
        private Label label5;
        private Label label6;
        private JPEGImageBox ImgIDPhoto;
        private JPEGImageBox ImgPhoto;
        private ComboBox comboBox_Nation;
        private ComboBox comboBox_Gender;
        private ToolStripButton button_CardII;
        private Reader CardIIReader;
        private CheckBox checkBox_County;
        private Label label_County;
        private Button button_RegAthleteInfo;

        private AthleteParams FConfigParams;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Code = new System.Windows.Forms.Label();
            this.label_Gender = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_Nation = new System.Windows.Forms.Label();
            this.dt_Birthday = new System.Windows.Forms.DateTimePicker();
            this.label_Birthday = new System.Windows.Forms.Label();
            this.textBox_Height = new System.Windows.Forms.TextBox();
            this.label_Height = new System.Windows.Forms.Label();
            this.textBox_Weight = new System.Windows.Forms.TextBox();
            this.label_Weight = new System.Windows.Forms.Label();
            this.label_Delegation = new System.Windows.Forms.Label();
            this.comboBox_Delegation = new System.Windows.Forms.ComboBox();
            this.label_Event = new System.Windows.Forms.Label();
            this.comboBox_Event = new System.Windows.Forms.ComboBox();
            this.textBox_Code = new System.Windows.Forms.TextBox();
            this.textBox_RegCode = new System.Windows.Forms.TextBox();
            this.label_RegCode = new System.Windows.Forms.Label();
            this.textBox_Bib = new System.Windows.Forms.TextBox();
            this.label_Bib = new System.Windows.Forms.Label();
            this.comboBox_County = new System.Windows.Forms.ComboBox();
            this.textBox_Description = new System.Windows.Forms.TextBox();
            this.label_Description = new System.Windows.Forms.Label();
            this.textBox_Bone = new System.Windows.Forms.TextBox();
            this.label_Bone = new System.Windows.Forms.Label();
            this.textBox_GrantDept = new System.Windows.Forms.TextBox();
            this.label_GrantDept = new System.Windows.Forms.Label();
            this.textBox_Address = new System.Windows.Forms.TextBox();
            this.label_Adress = new System.Windows.Forms.Label();
            this.textBox_Link = new System.Windows.Forms.TextBox();
            this.label_Link = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox_TechRank = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ImgIDPhoto = new Synelix.Enterprise.JPEGImageBox();
            this.ImgPhoto = new Synelix.Enterprise.JPEGImageBox();
            this.comboBox_Nation = new System.Windows.Forms.ComboBox();
            this.comboBox_Gender = new System.Windows.Forms.ComboBox();
            this.button_CardII = new System.Windows.Forms.ToolStripButton();
            this.CardIIReader = new Synelix.CardII.Reader();
            this.label_County = new System.Windows.Forms.Label();
            this.checkBox_County = new System.Windows.Forms.CheckBox();
            this.button_RegAthleteInfo = new System.Windows.Forms.Button();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(603, 456);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(611, 482);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 427);
            this.BottomPanel.Size = new System.Drawing.Size(597, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(542, 500);
            this.Button_Close.TabIndex = 2;
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.button_RegAthleteInfo);
            this.EditPanel.Controls.Add(this.checkBox_County);
            this.EditPanel.Controls.Add(this.comboBox_Gender);
            this.EditPanel.Controls.Add(this.comboBox_Nation);
            this.EditPanel.Controls.Add(this.label5);
            this.EditPanel.Controls.Add(this.label6);
            this.EditPanel.Controls.Add(this.ImgIDPhoto);
            this.EditPanel.Controls.Add(this.ImgPhoto);
            this.EditPanel.Controls.Add(this.label4);
            this.EditPanel.Controls.Add(this.comboBox_TechRank);
            this.EditPanel.Controls.Add(this.textBox_Link);
            this.EditPanel.Controls.Add(this.label_Link);
            this.EditPanel.Controls.Add(this.textBox_Address);
            this.EditPanel.Controls.Add(this.label_Adress);
            this.EditPanel.Controls.Add(this.textBox_GrantDept);
            this.EditPanel.Controls.Add(this.label_GrantDept);
            this.EditPanel.Controls.Add(this.textBox_Bone);
            this.EditPanel.Controls.Add(this.label_Bone);
            this.EditPanel.Controls.Add(this.textBox_Description);
            this.EditPanel.Controls.Add(this.label_Description);
            this.EditPanel.Controls.Add(this.label_County);
            this.EditPanel.Controls.Add(this.comboBox_County);
            this.EditPanel.Controls.Add(this.textBox_Bib);
            this.EditPanel.Controls.Add(this.label_Bib);
            this.EditPanel.Controls.Add(this.textBox_RegCode);
            this.EditPanel.Controls.Add(this.label_RegCode);
            this.EditPanel.Controls.Add(this.textBox_Code);
            this.EditPanel.Controls.Add(this.label_Event);
            this.EditPanel.Controls.Add(this.comboBox_Event);
            this.EditPanel.Controls.Add(this.label_Delegation);
            this.EditPanel.Controls.Add(this.comboBox_Delegation);
            this.EditPanel.Controls.Add(this.textBox_Weight);
            this.EditPanel.Controls.Add(this.label_Weight);
            this.EditPanel.Controls.Add(this.textBox_Height);
            this.EditPanel.Controls.Add(this.label_Height);
            this.EditPanel.Controls.Add(this.label_Birthday);
            this.EditPanel.Controls.Add(this.dt_Birthday);
            this.EditPanel.Controls.Add(this.label_Nation);
            this.EditPanel.Controls.Add(this.textBox_Name);
            this.EditPanel.Controls.Add(this.label_Name);
            this.EditPanel.Controls.Add(this.label_Gender);
            this.EditPanel.Controls.Add(this.label_Code);
            this.EditPanel.Size = new System.Drawing.Size(597, 424);
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.Location = new System.Drawing.Point(36, 25);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(29, 12);
            this.label_Code.TabIndex = 0;
            this.label_Code.Text = "代码";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Gender
            // 
            this.label_Gender.AutoSize = true;
            this.label_Gender.Location = new System.Drawing.Point(228, 25);
            this.label_Gender.Name = "label_Gender";
            this.label_Gender.Size = new System.Drawing.Size(29, 12);
            this.label_Gender.TabIndex = 3;
            this.label_Gender.Text = "性别";
            this.label_Gender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(71, 57);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(121, 21);
            this.textBox_Name.TabIndex = 6;
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(36, 61);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(29, 12);
            this.label_Name.TabIndex = 5;
            this.label_Name.Text = "姓名";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Nation
            // 
            this.label_Nation.AutoSize = true;
            this.label_Nation.Location = new System.Drawing.Point(228, 61);
            this.label_Nation.Name = "label_Nation";
            this.label_Nation.Size = new System.Drawing.Size(29, 12);
            this.label_Nation.TabIndex = 7;
            this.label_Nation.Text = "民族";
            this.label_Nation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dt_Birthday
            // 
            this.dt_Birthday.Location = new System.Drawing.Point(71, 165);
            this.dt_Birthday.Name = "dt_Birthday";
            this.dt_Birthday.Size = new System.Drawing.Size(121, 21);
            this.dt_Birthday.TabIndex = 14;
            // 
            // label_Birthday
            // 
            this.label_Birthday.AutoSize = true;
            this.label_Birthday.Location = new System.Drawing.Point(12, 169);
            this.label_Birthday.Name = "label_Birthday";
            this.label_Birthday.Size = new System.Drawing.Size(53, 12);
            this.label_Birthday.TabIndex = 13;
            this.label_Birthday.Text = "出生日期";
            this.label_Birthday.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Height
            // 
            this.textBox_Height.Location = new System.Drawing.Point(71, 201);
            this.textBox_Height.Name = "textBox_Height";
            this.textBox_Height.Size = new System.Drawing.Size(121, 21);
            this.textBox_Height.TabIndex = 18;
            // 
            // label_Height
            // 
            this.label_Height.AutoSize = true;
            this.label_Height.Location = new System.Drawing.Point(24, 205);
            this.label_Height.Name = "label_Height";
            this.label_Height.Size = new System.Drawing.Size(41, 12);
            this.label_Height.TabIndex = 17;
            this.label_Height.Text = "身高cm";
            this.label_Height.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Weight
            // 
            this.textBox_Weight.Location = new System.Drawing.Point(265, 201);
            this.textBox_Weight.Name = "textBox_Weight";
            this.textBox_Weight.Size = new System.Drawing.Size(121, 21);
            this.textBox_Weight.TabIndex = 20;
            // 
            // label_Weight
            // 
            this.label_Weight.AutoSize = true;
            this.label_Weight.Location = new System.Drawing.Point(216, 205);
            this.label_Weight.Name = "label_Weight";
            this.label_Weight.Size = new System.Drawing.Size(41, 12);
            this.label_Weight.TabIndex = 19;
            this.label_Weight.Text = "体重kg";
            // 
            // label_Delegation
            // 
            this.label_Delegation.AutoSize = true;
            this.label_Delegation.Location = new System.Drawing.Point(24, 277);
            this.label_Delegation.Name = "label_Delegation";
            this.label_Delegation.Size = new System.Drawing.Size(41, 12);
            this.label_Delegation.TabIndex = 25;
            this.label_Delegation.Text = "代表团";
            this.label_Delegation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_Delegation
            // 
            this.comboBox_Delegation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Delegation.FormattingEnabled = true;
            this.comboBox_Delegation.Location = new System.Drawing.Point(71, 273);
            this.comboBox_Delegation.Name = "comboBox_Delegation";
            this.comboBox_Delegation.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Delegation.TabIndex = 26;
            this.comboBox_Delegation.SelectedIndexChanged += new System.EventHandler(this.comboBox_Delegation_SelectedIndexChanged);
            // 
            // label_Event
            // 
            this.label_Event.AutoSize = true;
            this.label_Event.Location = new System.Drawing.Point(12, 313);
            this.label_Event.Name = "label_Event";
            this.label_Event.Size = new System.Drawing.Size(53, 12);
            this.label_Event.TabIndex = 30;
            this.label_Event.Text = "参赛项目";
            this.label_Event.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_Event
            // 
            this.comboBox_Event.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Event.FormattingEnabled = true;
            this.comboBox_Event.Location = new System.Drawing.Point(71, 309);
            this.comboBox_Event.Name = "comboBox_Event";
            this.comboBox_Event.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Event.TabIndex = 31;
            // 
            // textBox_Code
            // 
            this.textBox_Code.Location = new System.Drawing.Point(71, 21);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new System.Drawing.Size(121, 21);
            this.textBox_Code.TabIndex = 1;
            this.textBox_Code.Text = "000000200001010000";
            // 
            // textBox_RegCode
            // 
            this.textBox_RegCode.Location = new System.Drawing.Point(71, 237);
            this.textBox_RegCode.Name = "textBox_RegCode";
            this.textBox_RegCode.Size = new System.Drawing.Size(121, 21);
            this.textBox_RegCode.TabIndex = 22;
            // 
            // label_RegCode
            // 
            this.label_RegCode.AutoSize = true;
            this.label_RegCode.Location = new System.Drawing.Point(12, 241);
            this.label_RegCode.Name = "label_RegCode";
            this.label_RegCode.Size = new System.Drawing.Size(53, 12);
            this.label_RegCode.TabIndex = 21;
            this.label_RegCode.Text = "注册证号";
            this.label_RegCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Bib
            // 
            this.textBox_Bib.Location = new System.Drawing.Point(71, 345);
            this.textBox_Bib.Name = "textBox_Bib";
            this.textBox_Bib.Size = new System.Drawing.Size(121, 21);
            this.textBox_Bib.TabIndex = 35;
            // 
            // label_Bib
            // 
            this.label_Bib.AutoSize = true;
            this.label_Bib.Location = new System.Drawing.Point(24, 349);
            this.label_Bib.Name = "label_Bib";
            this.label_Bib.Size = new System.Drawing.Size(41, 12);
            this.label_Bib.TabIndex = 34;
            this.label_Bib.Text = "参赛号";
            this.label_Bib.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_County
            // 
            this.comboBox_County.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_County.FormattingEnabled = true;
            this.comboBox_County.Location = new System.Drawing.Point(265, 273);
            this.comboBox_County.Name = "comboBox_County";
            this.comboBox_County.Size = new System.Drawing.Size(121, 20);
            this.comboBox_County.TabIndex = 28;
            // 
            // textBox_Description
            // 
            this.textBox_Description.Location = new System.Drawing.Point(71, 379);
            this.textBox_Description.Name = "textBox_Description";
            this.textBox_Description.Size = new System.Drawing.Size(315, 21);
            this.textBox_Description.TabIndex = 37;
            // 
            // label_Description
            // 
            this.label_Description.AutoSize = true;
            this.label_Description.Location = new System.Drawing.Point(36, 385);
            this.label_Description.Name = "label_Description";
            this.label_Description.Size = new System.Drawing.Size(29, 12);
            this.label_Description.TabIndex = 36;
            this.label_Description.Text = "备注";
            this.label_Description.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Bone
            // 
            this.textBox_Bone.Location = new System.Drawing.Point(265, 237);
            this.textBox_Bone.Name = "textBox_Bone";
            this.textBox_Bone.Size = new System.Drawing.Size(121, 21);
            this.textBox_Bone.TabIndex = 24;
            // 
            // label_Bone
            // 
            this.label_Bone.AutoSize = true;
            this.label_Bone.Location = new System.Drawing.Point(228, 241);
            this.label_Bone.Name = "label_Bone";
            this.label_Bone.Size = new System.Drawing.Size(29, 12);
            this.label_Bone.TabIndex = 23;
            this.label_Bone.Text = "骨龄";
            this.label_Bone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_GrantDept
            // 
            this.textBox_GrantDept.Location = new System.Drawing.Point(71, 93);
            this.textBox_GrantDept.Name = "textBox_GrantDept";
            this.textBox_GrantDept.Size = new System.Drawing.Size(312, 21);
            this.textBox_GrantDept.TabIndex = 10;
            // 
            // label_GrantDept
            // 
            this.label_GrantDept.AutoSize = true;
            this.label_GrantDept.Location = new System.Drawing.Point(12, 97);
            this.label_GrantDept.Name = "label_GrantDept";
            this.label_GrantDept.Size = new System.Drawing.Size(53, 12);
            this.label_GrantDept.TabIndex = 9;
            this.label_GrantDept.Text = "发证机关";
            this.label_GrantDept.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Address
            // 
            this.textBox_Address.Location = new System.Drawing.Point(71, 129);
            this.textBox_Address.Name = "textBox_Address";
            this.textBox_Address.Size = new System.Drawing.Size(312, 21);
            this.textBox_Address.TabIndex = 12;
            // 
            // label_Adress
            // 
            this.label_Adress.AutoSize = true;
            this.label_Adress.Location = new System.Drawing.Point(36, 133);
            this.label_Adress.Name = "label_Adress";
            this.label_Adress.Size = new System.Drawing.Size(29, 12);
            this.label_Adress.TabIndex = 11;
            this.label_Adress.Text = "地址";
            this.label_Adress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Link
            // 
            this.textBox_Link.Location = new System.Drawing.Point(265, 165);
            this.textBox_Link.Name = "textBox_Link";
            this.textBox_Link.Size = new System.Drawing.Size(121, 21);
            this.textBox_Link.TabIndex = 16;
            // 
            // label_Link
            // 
            this.label_Link.AutoSize = true;
            this.label_Link.Location = new System.Drawing.Point(204, 169);
            this.label_Link.Name = "label_Link";
            this.label_Link.Size = new System.Drawing.Size(53, 12);
            this.label_Link.TabIndex = 15;
            this.label_Link.Text = "联系方式";
            this.label_Link.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(206, 313);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 32;
            this.label4.Text = "技术等级";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_TechRank
            // 
            this.comboBox_TechRank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TechRank.FormattingEnabled = true;
            this.comboBox_TechRank.Location = new System.Drawing.Point(265, 309);
            this.comboBox_TechRank.Name = "comboBox_TechRank";
            this.comboBox_TechRank.Size = new System.Drawing.Size(121, 20);
            this.comboBox_TechRank.TabIndex = 33;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(466, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 38;
            this.label5.Text = "身份证照片";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(472, 163);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 40;
            this.label6.Text = "登记照片";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ImgIDPhoto
            // 
            this.ImgIDPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImgIDPhoto.ClearButtonEnabled = true;
            this.ImgIDPhoto.Image = null;
            this.ImgIDPhoto.ImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ImgIDPhoto.Location = new System.Drawing.Point(447, 25);
            this.ImgIDPhoto.Name = "ImgIDPhoto";
            this.ImgIDPhoto.OpenButtonEnabled = true;
            this.ImgIDPhoto.OperBarDisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ImgIDPhoto.OperToolBarDock = System.Windows.Forms.DockStyle.Bottom;
            this.ImgIDPhoto.OperToolBarVisible = false;
            this.ImgIDPhoto.SaveAsButtonEnabled = true;
            this.ImgIDPhoto.Size = new System.Drawing.Size(102, 130);
            this.ImgIDPhoto.TabIndex = 39;
            this.ImgIDPhoto.ViewBarDisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ImgIDPhoto.ViewToolBarDock = System.Windows.Forms.DockStyle.Right;
            this.ImgIDPhoto.ViewToolBarVisible = false;
            // 
            // ImgPhoto
            // 
            this.ImgPhoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImgPhoto.ClearButtonEnabled = true;
            this.ImgPhoto.Image = null;
            this.ImgPhoto.ImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ImgPhoto.Location = new System.Drawing.Point(420, 184);
            this.ImgPhoto.Name = "ImgPhoto";
            this.ImgPhoto.OpenButtonEnabled = true;
            this.ImgPhoto.OperBarDisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ImgPhoto.OperToolBarDock = System.Windows.Forms.DockStyle.Bottom;
            this.ImgPhoto.OperToolBarVisible = true;
            this.ImgPhoto.SaveAsButtonEnabled = true;
            this.ImgPhoto.Size = new System.Drawing.Size(157, 227);
            this.ImgPhoto.TabIndex = 41;
            this.ImgPhoto.ViewBarDisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ImgPhoto.ViewToolBarDock = System.Windows.Forms.DockStyle.Right;
            this.ImgPhoto.ViewToolBarVisible = false;
            // 
            // comboBox_Nation
            // 
            this.comboBox_Nation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Nation.FormattingEnabled = true;
            this.comboBox_Nation.Location = new System.Drawing.Point(262, 57);
            this.comboBox_Nation.Name = "comboBox_Nation";
            this.comboBox_Nation.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Nation.TabIndex = 8;
            // 
            // comboBox_Gender
            // 
            this.comboBox_Gender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Gender.FormattingEnabled = true;
            this.comboBox_Gender.Location = new System.Drawing.Point(262, 21);
            this.comboBox_Gender.Name = "comboBox_Gender";
            this.comboBox_Gender.Size = new System.Drawing.Size(121, 20);
            this.comboBox_Gender.TabIndex = 4;
            // 
            // button_CardII
            // 
            this.button_CardII.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.button_CardII.Name = "button_CardII";
            this.button_CardII.Size = new System.Drawing.Size(51, 22);
            this.button_CardII.Text = "读卡(&R)";
            this.button_CardII.Click += new System.EventHandler(this.button_CardII_Click);
            // 
            // CardIIReader
            // 
            this.CardIIReader.Connected = false;
            this.CardIIReader.Port = ((Synelix.CardII.CardIIPort.DataType)(1001));
            // 
            // label_County
            // 
            this.label_County.AutoSize = true;
            this.label_County.Location = new System.Drawing.Point(204, 277);
            this.label_County.Name = "label_County";
            this.label_County.Size = new System.Drawing.Size(53, 12);
            this.label_County.TabIndex = 27;
            this.label_County.Text = "代表区县";
            this.label_County.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox_County
            // 
            this.checkBox_County.AutoSize = true;
            this.checkBox_County.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox_County.Location = new System.Drawing.Point(390, 276);
            this.checkBox_County.Name = "checkBox_County";
            this.checkBox_County.Size = new System.Drawing.Size(15, 14);
            this.checkBox_County.TabIndex = 29;
            this.checkBox_County.UseVisualStyleBackColor = true;
            // 
            // button_RegAthleteInfo
            // 
            this.button_RegAthleteInfo.Location = new System.Drawing.Point(197, 20);
            this.button_RegAthleteInfo.Name = "button_RegAthleteInfo";
            this.button_RegAthleteInfo.Size = new System.Drawing.Size(23, 23);
            this.button_RegAthleteInfo.TabIndex = 2;
            this.button_RegAthleteInfo.UseVisualStyleBackColor = true;
            this.button_RegAthleteInfo.Click += new System.EventHandler(this.button_RegAthleteInfo_Click);
            // 
            // AthleteEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(625, 536);
            this.Name = "AthleteEditForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        public AthleteEditForm()
            : base()
        {
            InitializeComponent();

            this.Toolbar.Items.AddRange(new ToolStripItem[] { button_CardII });
        }

        public AthleteEditForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();

            this.Toolbar.Items.AddRange(new ToolStripItem[] { button_CardII });

            // The settings must be loaded before the list loaders, because DoLoadCountyList reads
            // them.
            FConfigParams = new AthleteParams(this.Connection, GameID);

            DoLoadGenderList();
            DoLoadNationList();
            DoLoadEventList();
            DoLoadDelegationList();
            DoLoadCountyList();
            DoLoadTechRankList();

            // Text lengths are capped at the database column widths. For Code, CheckValues also
            // requires exactly this length.
            textBox_Code.MaxLength = GameEntryIntf.Athlete.Code.FieldWidth;
            textBox_Name.MaxLength = GameEntryIntf.Athlete.Name.FieldWidth;
            textBox_GrantDept.MaxLength = GameEntryIntf.Athlete.GrantDept.FieldWidth;
            textBox_Address.MaxLength = GameEntryIntf.Athlete.Address.FieldWidth;
            textBox_Link.MaxLength = GameEntryIntf.Athlete.Link.FieldWidth;
            textBox_Description.MaxLength = GameEntryIntf.Athlete.Description.FieldWidth;
        }

        #region 业务方法

        private void DoLoadGenderList()
        {
            string[] values = GenderType.GetNameList();
            foreach (string value in values)
            {
                comboBox_Gender.Items.Add(value);
            }
            // Index 1 is the default choice. The stored Gender value is the list index, so
            // GenderType's name order must match the stored codes.
            comboBox_Gender.SelectedIndex = 1;
        }

        private void DoLoadNationList()
        {
            comboBox_Nation.DataSource = this.Connection.GetData(FoundationIntf.Nation.GetCommandText());
            comboBox_Nation.DisplayMember = FoundationIntf.Nation.Name.FieldName;
            comboBox_Nation.ValueMember = FoundationIntf.Nation.ID.FieldName;
        }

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

        private void DoLoadCountyList()
        {
            // When the configuration has no county, the list is never bound, and its DisplayMember
            // stays empty for the GrantDept matching.
            if (FConfigParams.Athlete_CountyType != AthleteCountyType.DataType.MustNull)
            {
                if (FConfigParams.Athlete_CountyLinkToDelegation)
                {
                    // CityID is worked out from the currently selected delegation's organisation,
                    // so this list depends on the delegation and is reloaded when it changes.
                    comboBox_County.DataSource = Connection.GetData(
                        SecurityIntf.District.GetCommandTextByCityID(this.CityID));
                }
                else
                {
                    OrgInfo info = SecurityIntf.Org.GetAdministrationInfo(this.Connection);
                    comboBox_County.DataSource = Connection.GetData(
                        SecurityIntf.District.GetCommandTextByCounty(Connection.ProviderType, info.Level, info.Code));
                }
                comboBox_County.DisplayMember = SecurityIntf.District.ShortName.FieldName;
                comboBox_County.ValueMember = SecurityIntf.District.ID.FieldName;
            }
        }

        private void DoLoadTechRankList()
        {
            string[] values = AthleteTechRank.GetNameList();
            foreach (string value in values)
            {
                comboBox_TechRank.Items.Add(value);
            }
            // Index 5 is the default tech rank. As with gender, the index itself is what gets
            // stored.
            comboBox_TechRank.SelectedIndex = 5;
        }
        #endregion

        protected string Code
        {
            get { return textBox_Code.Text.Trim(); }
            set { textBox_Code.Text = value; }
        }

        protected string AthleteName
        {
            get { return textBox_Name.Text.Trim(); }
            set { textBox_Name.Text = value; }
        }

        protected int Gender
        {
            get { return comboBox_Gender.SelectedIndex; }
            set { comboBox_Gender.SelectedIndex = value; }
        }

        protected int NationID
        {
            get
            {
                if (comboBox_Nation.SelectedIndex >= 0)
                {
                    // SelectedValue comes from the bound Nation ID column and is parsed through
                    // its text form.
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
            set
            {
                textBox_GrantDept.Text = value;
                if (FConfigParams.Athlete_GetCountyByCardID)
                {
                    // The selection is cleared first, so a previous county never survives when no
                    // entry matches the new text.
                    comboBox_County.SelectedIndex = -1;
                    for (int i = 0; i < comboBox_County.Items.Count; i++)
                    {
                        string shortName = (comboBox_County.Items[i] as System.Data.DataRowView)[comboBox_County.DisplayMember].ToString();
                        // A county matches if its full short name, or just its first two
                        // characters, appears anywhere in the issuing-authority text. The first
                        // county in list order that matches wins. Substring(0, 2) throws when a
                        // short name has fewer than two characters.
                        if (textBox_GrantDept.Text.IndexOf(shortName) >= 0 ||
                            textBox_GrantDept.Text.IndexOf(shortName.Substring(0, 2)) >= 0)
                        {
                            comboBox_County.SelectedIndex = i;
                            return;
                        }
                    }
                }
            }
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

        protected DateTime Birthday
        {
            get { return dt_Birthday.Value.Date; }
            set { dt_Birthday.Value = value; }
        }

        protected int AthleteHeight
        {
            get
            {
                int intValue = 0;
                if (ConvertTool.TryToInt32(textBox_Height.Text, out intValue))
                {
                    return intValue;
                }
                else
                {
                    // Empty text gives 0, which passes CheckValues and is stored as "no value".
                    // Text that is not a number gives -1, so CheckValues rejects it instead of
                    // quietly saving 0.
                    if (textBox_Height.Text.Trim().Length == 0)
                        return 0;
                    else
                        return -1;
                }
            }
            set { textBox_Height.Text = value.ToString(); }
        }

        protected int AthleteWeight
        {
            get
            {
                int intValue = 0;
                if (ConvertTool.TryToInt32(textBox_Weight.Text, out intValue))
                {
                    return intValue;
                }
                else
                {
                    // Same rule as height: blank means 0 and accepted, non-numeric means -1 and
                    // rejected.
                    if (textBox_Weight.Text.Trim().Length == 0)
                        return 0;
                    else
                        return -1;
                }
            }
            set { textBox_Weight.Text = value.ToString(); }
        }

        protected string RegCode
        {
            get { return textBox_RegCode.Text.Trim(); }
            set { textBox_RegCode.Text = value; }
        }

        protected int Bone
        {
            // Non-numeric text quietly becomes 0, and CheckValues treats 0 as "no bone age", so
            // bad input skips the bone-age check instead of failing.
            get { return ConvertTool.TryToInt32(textBox_Bone.Text, 0); }
            set { textBox_Bone.Text = value.ToString(); }
        }

        protected int TechRank
        {
            get { return comboBox_TechRank.SelectedIndex; }
            set { comboBox_TechRank.SelectedIndex = value; }
        }

        protected object CountyID
        {
            get
            {
                // The county only counts when the checkbox is ticked. Otherwise null is returned
                // and saved, even if a county is still shown in the list.
                if (checkBox_County.Checked && comboBox_County.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_County.SelectedValue.ToString());
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Null, DBNull and blank strings from the grid or registration records all mean
                // "no county" and untick the checkbox.
                if (object.ReferenceEquals(value, null) || value is System.DBNull || value.ToString().Trim().Length == 0)
                {
                    comboBox_County.SelectedIndex = -1;
                    checkBox_County.Checked = false;
                }
                else
                {
                    comboBox_County.SelectedValue = value;
                    checkBox_County.Checked = true;
                }
            }
        }

        protected int DelegationID
        {
            get
            {
                if (comboBox_Delegation.SelectedIndex >= 0)
                {
                    // Unlike NationID and EventID, a non-numeric value here gives 0 instead of
                    // throwing.
                    return ConvertTool.TryToInt32(comboBox_Delegation.SelectedValue.ToString(), 0);
                }
                else
                {
                    return 0;
                }
            }
            set { comboBox_Delegation.SelectedValue = value; }
        }

        protected int OrgID
        {
            get
            {
                // Each call queries the database, and CityID adds a second query on top of it.
                return GameManageIntf.Delegation.GetOrgIDByID(this.Connection, DelegationID);
            }
        }

        protected int CityID
        {
            get
            {
                return SecurityIntf.Org.GetDistrictIDByID(this.Connection, OrgID, true);
            }
        }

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

        protected int Bib
        {
            get { return ConvertTool.TryToInt32(textBox_Bib.Text, 0); }
            set { textBox_Bib.Text = value.ToString(); }
        }

        protected string Description
        {
            get { return textBox_Description.Text.Trim(); }
            set { textBox_Description.Text = value; }
        }

        protected object IDPhoto
        {
            get
            {
                if (!object.ReferenceEquals(ImgIDPhoto.Image, null))
                {
                    // Every read re-encodes the image as JPEG, so the saved bytes can differ from
                    // the original file.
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

        #region 可选属性和赋值规则

        public int GameID
        {
            // This only works when the data frame is an AthleteFrame. In the parameterless
            // constructor, FConfigParams stays null.
            get { return (DataFrame as AthleteFrame).GameID; }
        }

        #endregion

        #region 子类实现代码

        protected override void DoShowData()
        {
            Code = Grid.CurrentRow.Cells[GameEntryIntf.Athlete.Code.FieldName].Value.ToString();
            Gender = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Athlete.Gender.FieldName].Value.ToString());
            AthleteName = Grid.CurrentRow.Cells[GameEntryIntf.Athlete.Name.FieldName].Value.ToString();
            NationID = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Athlete.NationID.FieldName].Value.ToString());
            GrantDept = Grid.CurrentRow.Cells[GameEntryIntf.Athlete.GrantDept.FieldName].Value.ToString();
            Address = Grid.CurrentRow.Cells[GameEntryIntf.Athlete.Address.FieldName].Value.ToString();
            // The grid value is converted to text and parsed back, which depends on the current
            // culture's date format.
            Birthday = Convert.ToDateTime(Grid.CurrentRow.Cells[GameEntryIntf.Athlete.Birthday.FieldName].Value.ToString());
            Link = Grid.CurrentRow.Cells[GameEntryIntf.Athlete.Link.FieldName].Value.ToString();
            AthleteHeight = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Athlete.Height.FieldName].Value.ToString());
            AthleteWeight = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Athlete.Weight.FieldName].Value.ToString());
            RegCode = Grid.CurrentRow.Cells[GameEntryIntf.Athlete.RegCode.FieldName].Value.ToString();
            Bone = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Athlete.Bone.FieldName].Value.ToString());
            TechRank = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Athlete.TechRank.FieldName].Value.ToString());
            // CountyID is set after DelegationID, as in ShowRegAthleteInfo: when counties follow the
            // delegation, the delegation change reloads the county list first. The raw cell value
            // is passed on, so the CountyID setter can tell DBNull apart from a real ID.
            DelegationID = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Athlete.DelegationID.FieldName].Value.ToString());
            CountyID = Grid.CurrentRow.Cells[GameEntryIntf.Athlete.CountyID.FieldName].Value;
            EventID = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Athlete.EventID.FieldName].Value.ToString());
            Bib = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Athlete.Bib.FieldName].Value.ToString());
            Description = Grid.CurrentRow.Cells[GameEntryIntf.Athlete.Description.FieldName].Value.ToString();
            // Outside Data mode the photos come from the registration table, matched by the
            // athlete code.
            if (FrameworkGlobal.BusinessType != BusinessType.DataType.BusinessType2)
            {
                IDPhoto = Connection.GetFieldValue(
                    RegistrationIntf.RegAthlete.TableName,
                    RegistrationIntf.RegAthlete.IDPhoto.FieldName,
                    RegistrationIntf.RegAthlete.Code.FieldName,
                    Grid.CurrentRow.Cells[GameEntryIntf.Athlete.Code.FieldName].Value);

                Photo = Connection.GetFieldValue(
                    RegistrationIntf.RegAthlete.TableName,
                    RegistrationIntf.RegAthlete.Photo.FieldName,
                    RegistrationIntf.RegAthlete.Code.FieldName,
                    Grid.CurrentRow.Cells[GameEntryIntf.Athlete.Code.FieldName].Value);
            }
            // In Data mode, and for an athlete with no registration row (typed in or read from the
            // card), they come from the entry table by row ID.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2 || Photo == null || Photo is DBNull)
            {
                IDPhoto = Connection.GetFieldValue(
                    GameEntryIntf.Athlete.TableName,
                    GameEntryIntf.Athlete.IDPhoto.FieldName,
                    GameEntryIntf.Athlete.ID.FieldName,
                    Grid.CurrentRow.Cells[GameEntryIntf.Athlete.ID.FieldName].Value);

                Photo = Connection.GetFieldValue(
                    GameEntryIntf.Athlete.TableName,
                    GameEntryIntf.Athlete.Photo.FieldName,
                    GameEntryIntf.Athlete.ID.FieldName,
                    Grid.CurrentRow.Cells[GameEntryIntf.Athlete.ID.FieldName].Value);
            }
        }

        protected override void DoShowInsert()
        {
            Code = "";
            AthleteName = "";
            // Assigning an empty GrantDept still runs the county match, which clears the county
            // selection when matching by card is turned on.
            GrantDept = "";
            Address = "";
            Link = "";
            AthleteHeight = 0;
            AthleteWeight = 0;
            RegCode = "";
            Bib = 0;
            Description = "";
            Photo = null;
            IDPhoto = null;
        }

        protected override void DoInsertData()
        {
            // Every rule throws with a user-facing message, so nothing is saved until all of them
            // pass.
            CheckValues();
            (DataFrame as AthleteFrame).Insert(
                Code,
                AthleteName,
                Gender,
                Birthday,
                NationID,
                comboBox_Nation.Text,
                GrantDept,
                Address,
                Link,
                AthleteHeight,
                AthleteWeight,
                CountyID,
                comboBox_County.Text,
                RegCode,
                TechRank,
                Bone,
                DelegationID,
                comboBox_Delegation.Text,
                EventID,
                comboBox_Event.Text,
                Bib,
                Description,
                IDPhoto,
                Photo);
        }

        protected override void DoAfterInsert()
        {
            Code = "";
            AthleteName = "";
            GrantDept = "";
            Address = "";
            Link = "";
            AthleteHeight = 0;
            AthleteWeight = 0;
            RegCode = "";
            Bib = 0;
            Description = "";
            Photo = null;
            IDPhoto = null;
        }

        protected override void DoUpdateData()
        {
            CheckValues();
            (DataFrame as AthleteFrame).Update(
                Grid.CurrentRow.Cells[GameEntryIntf.Athlete.ID.FieldName].Value,
                Code,
                AthleteName,
                Gender,
                Birthday,
                NationID,
                comboBox_Nation.Text,
                GrantDept,
                Address,
                Link,
                AthleteHeight,
                AthleteWeight,
                CountyID,
                comboBox_County.Text,
                RegCode,
                TechRank,
                Bone,
                DelegationID,
                comboBox_Delegation.Text,
                EventID,
                comboBox_Event.Text,
                Bib,
                Description,
                IDPhoto,
                Photo);
        }

        private void CheckValues()
        {
            // The length must match exactly, so an empty or shorter code is rejected. The
            // designer's default text is the same length as the field.
            if (Code.Length != GameEntryIntf.Athlete.Code.FieldWidth)
            {
                throw new Exception(string.Format("[{0}]必须为[{1}]位字符!",
                    GameEntryIntf.Athlete.Code.DisplayName, GameEntryIntf.Athlete.Code.FieldWidth));
            }
            if (AthleteName.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", GameEntryIntf.Athlete.Name.DisplayName));
            }
            if (comboBox_Gender.SelectedIndex == -1)
            {
                throw new Exception(string.Format("请选择[{0}]!", GameEntryIntf.Athlete.GenderName.DisplayName));
            }
            if (comboBox_Nation.SelectedIndex == -1)
            {
                throw new Exception(string.Format("请选择[{0}]!", GameEntryIntf.Athlete.NationName.DisplayName));
            }
            // Height is in cm and must be between 0 and 250. Weight is in kg and must be between 0
            // and 500. The value -1 means the text could not be parsed.
            if (AthleteHeight < 0 || AthleteHeight > 250)
            {
                throw new Exception(string.Format("请正确输入[{0}]!", GameEntryIntf.Athlete.Height.DisplayName));
            }
            if (AthleteWeight < 0 || AthleteWeight > 500)
            {
                throw new Exception(string.Format("请正确输入[{0}]!", GameEntryIntf.Athlete.Weight.DisplayName));
            }
            if (comboBox_TechRank.SelectedIndex == -1)
            {
                throw new Exception(string.Format("请选择[{0}]!", GameEntryIntf.Athlete.TechRank.DisplayName));
            }
            if (checkBox_County.Checked && comboBox_County.SelectedIndex == -1)
            {
                throw new Exception(string.Format("请选择[{0}]!", GameEntryIntf.Athlete.CountyName.DisplayName));
            }
            if (comboBox_Event.SelectedIndex == -1)
            {
                throw new Exception(string.Format("请选择[{0}]!", GameEntryIntf.Athlete.EventName.DisplayName));
            }
            if (comboBox_Delegation.SelectedIndex == -1)
            {
                throw new Exception(string.Format("请选择[{0}]!", GameEntryIntf.Athlete.DelegationName.DisplayName));
            }
            if (Bone != 0)
            {
                // Bone is compared against the birth year, so it acts as a year value here, not an
                // age. Example: born 2005, bone 2008, a limit of 3 gives |2005-2008| = 3, which is
                // rejected because the test is >=, so the allowed gap is strictly less than the
                // limit.
                if (Math.Abs(dt_Birthday.Value.Year - Bone) >= FConfigParams.Athlete_MaxBoneDIFF)
                {
                    throw new Exception(string.Format("年龄和骨龄相差不应超过[{0}]!", FConfigParams.Athlete_MaxBoneDIFF));
                }
            }
            // When counties are required, a selected county still counts as empty if the checkbox
            // is unchecked, because CountyID only returns a value when both are set.
            if (FConfigParams.Athlete_CountyType != AthleteCountyType.DataType.MustNull &&
                object.ReferenceEquals(CountyID, null))
            {
                throw new Exception("根据注册要求，代表区县不得为空！");
            }
            // The photo is measured after JPEG re-encoding by the Photo getter, not at the size of
            // the file the user loaded.
            object photo = this.Photo;
            if (!object.ReferenceEquals(photo, null) && photo is byte[])
            {
                // A size setting of 0 (or a negative one) turns the limit off. The setting is in
                // kilobytes: 50 allows up to 51200 bytes.
                if (FConfigParams.Athlete_PhotoSize > 0 &&
                    ((byte[])photo).Length > FConfigParams.Athlete_PhotoSize * 1024)
                {
                    throw new Exception(string.Format("照片超出最大限制值[{0}K]!", FConfigParams.Athlete_PhotoSize));
                }
            }
        }

        protected override void DoShowControlsState()
        {
            base.DoShowControlsState();

            // Identity fields can only be edited when the data source is Input. For other
            // sources they come from the card or from registration records.
            textBox_Code.ReadOnly = !(FConfigParams.Athlete_Source == AthleteSourceType.DataType.Input);
            textBox_Name.ReadOnly = !(FConfigParams.Athlete_Source == AthleteSourceType.DataType.Input);
            comboBox_Gender.Enabled = FConfigParams.Athlete_Source == AthleteSourceType.DataType.Input;
            comboBox_Nation.Enabled = FConfigParams.Athlete_Source == AthleteSourceType.DataType.Input;
            textBox_GrantDept.ReadOnly = !(FConfigParams.Athlete_Source == AthleteSourceType.DataType.Input);
            dt_Birthday.Enabled = FConfigParams.Athlete_Source == AthleteSourceType.DataType.Input;
            comboBox_TechRank.Enabled = FConfigParams.Athlete_Source == AthleteSourceType.DataType.Input;
            // This overwrites the line above, so only this rule decides whether the tech-rank list
            // is enabled.
            comboBox_TechRank.Enabled = !(FConfigParams.Athlete_Source == AthleteSourceType.DataType.Registration);
            textBox_RegCode.ReadOnly = FConfigParams.Athlete_Source == AthleteSourceType.DataType.Registration && (!FConfigParams.Athlete_CanEditRegCode);
            textBox_Bone.ReadOnly = FConfigParams.Athlete_Source == AthleteSourceType.DataType.Registration && (!FConfigParams.Athlete_CanEditBone);
            comboBox_Delegation.Enabled = FConfigParams.Athlete_Source != AthleteSourceType.DataType.Registration || FConfigParams.Athlete_CanChangeDelegation;
            // The event list is gated on the same flag as the bone-age field.
            comboBox_Event.Enabled = FConfigParams.Athlete_Source != AthleteSourceType.DataType.Registration || FConfigParams.Athlete_CanEditBone;
            textBox_Bib.ReadOnly = !FConfigParams.Athlete_CanEditBib;
            button_CardII.Visible = !(FConfigParams.Athlete_Source == AthleteSourceType.DataType.Registration);
            // Only the registration photo's open and clear buttons are controlled here.
            ImgPhoto.Tool_Button_Open.Enabled = FConfigParams.Athlete_Source == AthleteSourceType.DataType.Input || FConfigParams.Athlete_CanEditPhoto;
            ImgPhoto.Tool_Button_Clear.Enabled = FConfigParams.Athlete_Source == AthleteSourceType.DataType.Input || FConfigParams.Athlete_CanEditPhoto;
            button_RegAthleteInfo.Visible = FConfigParams.Athlete_Source == AthleteSourceType.DataType.Input;

            // Types not named here leave the county controls as they were.
            switch (FConfigParams.Athlete_CountyType)
            {
                case AthleteCountyType.DataType.MustNeed:
                    comboBox_County.Enabled = true;
                    checkBox_County.Checked = true;
                    checkBox_County.Enabled = false;
                    break;
                case AthleteCountyType.DataType.MustNull:
                    comboBox_County.Enabled = false;
                    comboBox_County.SelectedIndex = -1;
                    checkBox_County.Checked = false;
                    checkBox_County.Enabled = false;
                    break;
                case AthleteCountyType.DataType.AnyValue:
                    comboBox_County.Enabled = true;
                    checkBox_County.Checked = true;
                    checkBox_County.Enabled = true;
                    break;
            }
            // This runs after the county-type switch and can disable the list that the switch just
            // enabled. The checkbox state set by the switch is kept.
            if (!FConfigParams.Athlete_CanEditCounty)
            {
                comboBox_County.Enabled = false;
            }
        }

        #endregion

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
                if (CardIIReader.ReadCard(out cardinfo))
                {
                    CardIIUtils.CardInfo2PersonInfo(cardinfo, out personinfo);
                    Code = personinfo.IDCardNo;
                    Gender = personinfo.Gender;
                    AthleteName = personinfo.Name;
                    // The card supplies the ethnic group name without the trailing 族, so it is
                    // appended before matching the Nation table's Name column.
                    string nationName = personinfo.NationName + "族";
                    object id = Connection.GetFieldValue(
                        FoundationIntf.Nation.TableName,
                        FoundationIntf.Nation.ID.FieldName,
                        FoundationIntf.Nation.Name.FieldName,
                        nationName);
                    // An unknown ethnic group stops the read after code, gender and name are
                    // already filled in. Those fields keep the new card values.
                    if (object.ReferenceEquals(id, null))
                    {
                        throw new Exception(string.Format("未找到名称为[{0}]的民族!", nationName));
                    }
                    NationID = Convert.ToInt32(id.ToString());
                    GrantDept = personinfo.GrantDepartment;
                    Address = personinfo.Address;
                    Birthday = personinfo.Birthdate;
                    IDPhoto = personinfo.Photo;
                    // An existing registration photo is only replaced after the user agrees. If
                    // there is no photo yet, the card photo is used directly.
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
                    // Registration records, when found by the card number, then overwrite the card
                    // values, including both photos, without asking.
                    ShowRegAthleteInfo();
                }
                else
                {
                    MessageBox.Show(this, CardIIReader.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            finally
            {
                // The reader is always disconnected afterwards, even when reading or the nation
                // lookup throws, so every click opens a fresh connection.
                CardIIReader.Connected = false;
            }
        }

        private void ShowRegAthleteInfo()
        {
            // The lookup is by the current Code text. An ID of 0 or less means no record was
            // found, and then the form is left unchanged.
            RegAthleteInfo regInfo = new RegAthleteInfo(this.Connection, this.Code, false);
            if (regInfo.ID > 0)
            {
                TechRank = regInfo.TechRank;
                EventID = GameManageIntf.Event.GetIDBySportID(this.Connection, regInfo.SportID);
                // CountyID is set after DelegationID. When counties follow the delegation, the
                // delegation change reloads the county list first, and only then is the county
                // value selected.
                DelegationID = GameManageIntf.Delegation.GetIDByOrgID(this.Connection, regInfo.RegOrgID);
                CountyID = regInfo.CountyID;
                RegCode = regInfo.RegCode;
                Link = regInfo.Link;
                AthleteHeight = regInfo.Height;
                AthleteWeight = regInfo.Weight;
                Bone = regInfo.Bone;
                AthleteName = regInfo.Name;
                Gender = regInfo.Gender;
                NationID = regInfo.NationID;
                // Setting GrantDept may pick a county from the authority text and override the
                // CountyID that was just set.
                GrantDept = regInfo.GrantDept;
                IDPhoto = regInfo.IDPhoto;
                Photo = regInfo.Photo;
                Birthday = regInfo.Birthday;
                Address = regInfo.Address;
            }
        }

        private void comboBox_Delegation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lock() is held while the lists are being filled, so changes to the data source at
            // that time do not trigger a county reload.
            if (!Locked)
            {
                if (FConfigParams.Athlete_CountyLinkToDelegation)
                {
                    DoLoadCountyList();
                }
            }
        }

        private void button_RegAthleteInfo_Click(object sender, EventArgs e)
        {
            ShowRegAthleteInfo();
        }

    }
}
