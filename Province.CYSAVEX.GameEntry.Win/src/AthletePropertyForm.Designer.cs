namespace Province.CYSAVEX.GameEntry.Win
{
    partial class AthletePropertyForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label_Code = new System.Windows.Forms.Label();
            this.label_Gender = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_Nation = new System.Windows.Forms.Label();
            this.label_Birthday = new System.Windows.Forms.Label();
            this.textBox_Height = new System.Windows.Forms.TextBox();
            this.label_Height = new System.Windows.Forms.Label();
            this.textBox_Weight = new System.Windows.Forms.TextBox();
            this.label_Weight = new System.Windows.Forms.Label();
            this.label_Delegation = new System.Windows.Forms.Label();
            this.label_Event = new System.Windows.Forms.Label();
            this.textBox_Code = new System.Windows.Forms.TextBox();
            this.textBox_RegCode = new System.Windows.Forms.TextBox();
            this.label_RegCode = new System.Windows.Forms.Label();
            this.textBox_Bib = new System.Windows.Forms.TextBox();
            this.label_Bib = new System.Windows.Forms.Label();
            this.label_County = new System.Windows.Forms.Label();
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
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ImgIDPhoto = new Synelix.Enterprise.JPEGImageBox();
            this.ImgPhoto = new Synelix.Enterprise.JPEGImageBox();
            this.textBox_Gender = new System.Windows.Forms.TextBox();
            this.textBox_Nation = new System.Windows.Forms.TextBox();
            this.textBox_Event = new System.Windows.Forms.TextBox();
            this.textBox_Delegation = new System.Windows.Forms.TextBox();
            this.textBox_County = new System.Windows.Forms.TextBox();
            this.textBox_TechRank = new System.Windows.Forms.TextBox();
            this.textBox_Birthday = new System.Windows.Forms.TextBox();
            this.Page1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.EditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(580, 461);
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(588, 487);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(3, 432);
            this.BottomPanel.Size = new System.Drawing.Size(574, 26);
            // 
            // Button_Close
            // 
            this.Button_Close.ImageIndex = -1;
            this.Button_Close.Location = new System.Drawing.Point(519, 505);
            this.Button_Close.TabIndex = 2;
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.textBox_Birthday);
            this.EditPanel.Controls.Add(this.textBox_Event);
            this.EditPanel.Controls.Add(this.textBox_Delegation);
            this.EditPanel.Controls.Add(this.textBox_County);
            this.EditPanel.Controls.Add(this.textBox_TechRank);
            this.EditPanel.Controls.Add(this.textBox_Nation);
            this.EditPanel.Controls.Add(this.textBox_Gender);
            this.EditPanel.Controls.Add(this.label5);
            this.EditPanel.Controls.Add(this.label6);
            this.EditPanel.Controls.Add(this.ImgIDPhoto);
            this.EditPanel.Controls.Add(this.ImgPhoto);
            this.EditPanel.Controls.Add(this.label4);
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
            this.EditPanel.Controls.Add(this.textBox_Bib);
            this.EditPanel.Controls.Add(this.label_Bib);
            this.EditPanel.Controls.Add(this.textBox_RegCode);
            this.EditPanel.Controls.Add(this.label_RegCode);
            this.EditPanel.Controls.Add(this.textBox_Code);
            this.EditPanel.Controls.Add(this.label_Event);
            this.EditPanel.Controls.Add(this.label_Delegation);
            this.EditPanel.Controls.Add(this.textBox_Weight);
            this.EditPanel.Controls.Add(this.label_Weight);
            this.EditPanel.Controls.Add(this.textBox_Height);
            this.EditPanel.Controls.Add(this.label_Height);
            this.EditPanel.Controls.Add(this.label_Birthday);
            this.EditPanel.Controls.Add(this.label_Nation);
            this.EditPanel.Controls.Add(this.textBox_Name);
            this.EditPanel.Controls.Add(this.label_Name);
            this.EditPanel.Controls.Add(this.label_Gender);
            this.EditPanel.Controls.Add(this.label_Code);
            this.EditPanel.Size = new System.Drawing.Size(574, 429);
            // 
            // label_Code
            // 
            this.label_Code.AutoSize = true;
            this.label_Code.Location = new System.Drawing.Point(36, 14);
            this.label_Code.Name = "label_Code";
            this.label_Code.Size = new System.Drawing.Size(29, 12);
            this.label_Code.TabIndex = 0;
            this.label_Code.Text = "代码";
            this.label_Code.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Gender
            // 
            this.label_Gender.AutoSize = true;
            this.label_Gender.Location = new System.Drawing.Point(228, 14);
            this.label_Gender.Name = "label_Gender";
            this.label_Gender.Size = new System.Drawing.Size(29, 12);
            this.label_Gender.TabIndex = 2;
            this.label_Gender.Text = "性别";
            this.label_Gender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(71, 47);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(121, 21);
            this.textBox_Name.TabIndex = 5;
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(36, 51);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(29, 12);
            this.label_Name.TabIndex = 4;
            this.label_Name.Text = "姓名";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Nation
            // 
            this.label_Nation.AutoSize = true;
            this.label_Nation.Location = new System.Drawing.Point(228, 51);
            this.label_Nation.Name = "label_Nation";
            this.label_Nation.Size = new System.Drawing.Size(29, 12);
            this.label_Nation.TabIndex = 6;
            this.label_Nation.Text = "民族";
            this.label_Nation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Birthday
            // 
            this.label_Birthday.AutoSize = true;
            this.label_Birthday.Location = new System.Drawing.Point(12, 162);
            this.label_Birthday.Name = "label_Birthday";
            this.label_Birthday.Size = new System.Drawing.Size(53, 12);
            this.label_Birthday.TabIndex = 12;
            this.label_Birthday.Text = "出生日期";
            this.label_Birthday.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Height
            // 
            this.textBox_Height.Location = new System.Drawing.Point(71, 195);
            this.textBox_Height.Name = "textBox_Height";
            this.textBox_Height.Size = new System.Drawing.Size(121, 21);
            this.textBox_Height.TabIndex = 17;
            // 
            // label_Height
            // 
            this.label_Height.AutoSize = true;
            this.label_Height.Location = new System.Drawing.Point(24, 199);
            this.label_Height.Name = "label_Height";
            this.label_Height.Size = new System.Drawing.Size(41, 12);
            this.label_Height.TabIndex = 16;
            this.label_Height.Text = "身高cm";
            this.label_Height.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Weight
            // 
            this.textBox_Weight.Location = new System.Drawing.Point(262, 195);
            this.textBox_Weight.Name = "textBox_Weight";
            this.textBox_Weight.Size = new System.Drawing.Size(121, 21);
            this.textBox_Weight.TabIndex = 19;
            // 
            // label_Weight
            // 
            this.label_Weight.AutoSize = true;
            this.label_Weight.Location = new System.Drawing.Point(216, 199);
            this.label_Weight.Name = "label_Weight";
            this.label_Weight.Size = new System.Drawing.Size(41, 12);
            this.label_Weight.TabIndex = 18;
            this.label_Weight.Text = "体重kg";
            // 
            // label_Delegation
            // 
            this.label_Delegation.AutoSize = true;
            this.label_Delegation.Location = new System.Drawing.Point(24, 310);
            this.label_Delegation.Name = "label_Delegation";
            this.label_Delegation.Size = new System.Drawing.Size(41, 12);
            this.label_Delegation.TabIndex = 28;
            this.label_Delegation.Text = "代表团";
            this.label_Delegation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Event
            // 
            this.label_Event.AutoSize = true;
            this.label_Event.Location = new System.Drawing.Point(204, 310);
            this.label_Event.Name = "label_Event";
            this.label_Event.Size = new System.Drawing.Size(53, 12);
            this.label_Event.TabIndex = 30;
            this.label_Event.Text = "参赛项目";
            this.label_Event.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Code
            // 
            this.textBox_Code.Location = new System.Drawing.Point(71, 10);
            this.textBox_Code.Name = "textBox_Code";
            this.textBox_Code.Size = new System.Drawing.Size(121, 21);
            this.textBox_Code.TabIndex = 1;
            this.textBox_Code.Text = "00000000000000000X";
            // 
            // textBox_RegCode
            // 
            this.textBox_RegCode.Location = new System.Drawing.Point(71, 232);
            this.textBox_RegCode.Name = "textBox_RegCode";
            this.textBox_RegCode.Size = new System.Drawing.Size(121, 21);
            this.textBox_RegCode.TabIndex = 21;
            // 
            // label_RegCode
            // 
            this.label_RegCode.AutoSize = true;
            this.label_RegCode.Location = new System.Drawing.Point(12, 236);
            this.label_RegCode.Name = "label_RegCode";
            this.label_RegCode.Size = new System.Drawing.Size(53, 12);
            this.label_RegCode.TabIndex = 20;
            this.label_RegCode.Text = "注册证号";
            this.label_RegCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Bib
            // 
            this.textBox_Bib.Location = new System.Drawing.Point(71, 343);
            this.textBox_Bib.Name = "textBox_Bib";
            this.textBox_Bib.Size = new System.Drawing.Size(121, 21);
            this.textBox_Bib.TabIndex = 33;
            // 
            // label_Bib
            // 
            this.label_Bib.AutoSize = true;
            this.label_Bib.Location = new System.Drawing.Point(24, 347);
            this.label_Bib.Name = "label_Bib";
            this.label_Bib.Size = new System.Drawing.Size(41, 12);
            this.label_Bib.TabIndex = 32;
            this.label_Bib.Text = "参赛号";
            this.label_Bib.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_County
            // 
            this.label_County.AutoSize = true;
            this.label_County.Location = new System.Drawing.Point(204, 273);
            this.label_County.Name = "label_County";
            this.label_County.Size = new System.Drawing.Size(53, 12);
            this.label_County.TabIndex = 26;
            this.label_County.Text = "代表区县";
            this.label_County.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Description
            // 
            this.textBox_Description.Location = new System.Drawing.Point(71, 380);
            this.textBox_Description.Name = "textBox_Description";
            this.textBox_Description.Size = new System.Drawing.Size(315, 21);
            this.textBox_Description.TabIndex = 35;
            // 
            // label_Description
            // 
            this.label_Description.AutoSize = true;
            this.label_Description.Location = new System.Drawing.Point(36, 384);
            this.label_Description.Name = "label_Description";
            this.label_Description.Size = new System.Drawing.Size(29, 12);
            this.label_Description.TabIndex = 34;
            this.label_Description.Text = "备注";
            this.label_Description.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Bone
            // 
            this.textBox_Bone.Location = new System.Drawing.Point(262, 232);
            this.textBox_Bone.Name = "textBox_Bone";
            this.textBox_Bone.Size = new System.Drawing.Size(121, 21);
            this.textBox_Bone.TabIndex = 23;
            // 
            // label_Bone
            // 
            this.label_Bone.AutoSize = true;
            this.label_Bone.Location = new System.Drawing.Point(228, 236);
            this.label_Bone.Name = "label_Bone";
            this.label_Bone.Size = new System.Drawing.Size(29, 12);
            this.label_Bone.TabIndex = 22;
            this.label_Bone.Text = "骨龄";
            this.label_Bone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_GrantDept
            // 
            this.textBox_GrantDept.Location = new System.Drawing.Point(71, 84);
            this.textBox_GrantDept.Name = "textBox_GrantDept";
            this.textBox_GrantDept.Size = new System.Drawing.Size(312, 21);
            this.textBox_GrantDept.TabIndex = 9;
            // 
            // label_GrantDept
            // 
            this.label_GrantDept.AutoSize = true;
            this.label_GrantDept.Location = new System.Drawing.Point(12, 88);
            this.label_GrantDept.Name = "label_GrantDept";
            this.label_GrantDept.Size = new System.Drawing.Size(53, 12);
            this.label_GrantDept.TabIndex = 8;
            this.label_GrantDept.Text = "发证机关";
            this.label_GrantDept.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Address
            // 
            this.textBox_Address.Location = new System.Drawing.Point(71, 121);
            this.textBox_Address.Name = "textBox_Address";
            this.textBox_Address.Size = new System.Drawing.Size(312, 21);
            this.textBox_Address.TabIndex = 11;
            // 
            // label_Adress
            // 
            this.label_Adress.AutoSize = true;
            this.label_Adress.Location = new System.Drawing.Point(36, 125);
            this.label_Adress.Name = "label_Adress";
            this.label_Adress.Size = new System.Drawing.Size(29, 12);
            this.label_Adress.TabIndex = 10;
            this.label_Adress.Text = "地址";
            this.label_Adress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_Link
            // 
            this.textBox_Link.Location = new System.Drawing.Point(262, 158);
            this.textBox_Link.Name = "textBox_Link";
            this.textBox_Link.Size = new System.Drawing.Size(121, 21);
            this.textBox_Link.TabIndex = 15;
            // 
            // label_Link
            // 
            this.label_Link.AutoSize = true;
            this.label_Link.Location = new System.Drawing.Point(204, 162);
            this.label_Link.Name = "label_Link";
            this.label_Link.Size = new System.Drawing.Size(53, 12);
            this.label_Link.TabIndex = 14;
            this.label_Link.Text = "联系方式";
            this.label_Link.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 273);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 24;
            this.label4.Text = "技术等级";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(444, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 38;
            this.label5.Text = "身份证照片";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(450, 163);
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
            this.ImgIDPhoto.Location = new System.Drawing.Point(425, 25);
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
            this.ImgPhoto.Location = new System.Drawing.Point(398, 184);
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
            // textBox_Gender
            // 
            this.textBox_Gender.Location = new System.Drawing.Point(262, 10);
            this.textBox_Gender.Name = "textBox_Gender";
            this.textBox_Gender.Size = new System.Drawing.Size(121, 21);
            this.textBox_Gender.TabIndex = 3;
            // 
            // textBox_Nation
            // 
            this.textBox_Nation.Location = new System.Drawing.Point(262, 47);
            this.textBox_Nation.Name = "textBox_Nation";
            this.textBox_Nation.Size = new System.Drawing.Size(121, 21);
            this.textBox_Nation.TabIndex = 7;
            // 
            // textBox_Event
            // 
            this.textBox_Event.Location = new System.Drawing.Point(262, 306);
            this.textBox_Event.Name = "textBox_Event";
            this.textBox_Event.Size = new System.Drawing.Size(121, 21);
            this.textBox_Event.TabIndex = 31;
            // 
            // textBox_Delegation
            // 
            this.textBox_Delegation.Location = new System.Drawing.Point(71, 306);
            this.textBox_Delegation.Name = "textBox_Delegation";
            this.textBox_Delegation.Size = new System.Drawing.Size(121, 21);
            this.textBox_Delegation.TabIndex = 29;
            // 
            // textBox_County
            // 
            this.textBox_County.Location = new System.Drawing.Point(262, 269);
            this.textBox_County.Name = "textBox_County";
            this.textBox_County.Size = new System.Drawing.Size(121, 21);
            this.textBox_County.TabIndex = 27;
            // 
            // textBox_TechRank
            // 
            this.textBox_TechRank.Location = new System.Drawing.Point(71, 269);
            this.textBox_TechRank.Name = "textBox_TechRank";
            this.textBox_TechRank.Size = new System.Drawing.Size(121, 21);
            this.textBox_TechRank.TabIndex = 25;
            // 
            // textBox_Birthday
            // 
            this.textBox_Birthday.Location = new System.Drawing.Point(71, 158);
            this.textBox_Birthday.Name = "textBox_Birthday";
            this.textBox_Birthday.Size = new System.Drawing.Size(121, 21);
            this.textBox_Birthday.TabIndex = 13;
            // 
            // AthletePropertyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(602, 541);
            this.Name = "AthletePropertyForm";
            this.Page1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_Code;
        private System.Windows.Forms.TextBox textBox_Weight;
        private System.Windows.Forms.Label label_Weight;
        private System.Windows.Forms.TextBox textBox_Height;
        private System.Windows.Forms.Label label_Height;
        private System.Windows.Forms.Label label_Birthday;
        private System.Windows.Forms.Label label_Nation;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.Label label_Gender;
        private System.Windows.Forms.TextBox textBox_Bib;
        private System.Windows.Forms.Label label_Bib;
        private System.Windows.Forms.TextBox textBox_RegCode;
        private System.Windows.Forms.Label label_RegCode;
        private System.Windows.Forms.TextBox textBox_Code;
        private System.Windows.Forms.Label label_Event;
        private System.Windows.Forms.Label label_Delegation;
        private System.Windows.Forms.Label label_County;
        private System.Windows.Forms.TextBox textBox_Bone;
        private System.Windows.Forms.Label label_Bone;
        private System.Windows.Forms.TextBox textBox_Description;
        private System.Windows.Forms.Label label_Description;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_Link;
        private System.Windows.Forms.Label label_Link;
        private System.Windows.Forms.TextBox textBox_Address;
        private System.Windows.Forms.Label label_Adress;
        private System.Windows.Forms.TextBox textBox_GrantDept;
        private System.Windows.Forms.Label label_GrantDept;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Synelix.Enterprise.JPEGImageBox ImgIDPhoto;
        private Synelix.Enterprise.JPEGImageBox ImgPhoto;
        private System.Windows.Forms.TextBox textBox_Event;
        private System.Windows.Forms.TextBox textBox_Delegation;
        private System.Windows.Forms.TextBox textBox_County;
        private System.Windows.Forms.TextBox textBox_TechRank;
        private System.Windows.Forms.TextBox textBox_Nation;
        private System.Windows.Forms.TextBox textBox_Gender;
        private System.Windows.Forms.TextBox textBox_Birthday;
    }
}
