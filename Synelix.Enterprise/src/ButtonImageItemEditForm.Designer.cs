namespace Synelix.Enterprise
{
    partial class ButtonImageItemEditForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.comboBox_Control = new System.Windows.Forms.ComboBox();
            this.comboBox_Form = new System.Windows.Forms.ComboBox();
            this.comboBox_NameSpace = new System.Windows.Forms.ComboBox();
            this.label_NameSpace = new System.Windows.Forms.Label();
            this.checkBox_Background = new System.Windows.Forms.CheckBox();
            this.label_Form = new System.Windows.Forms.Label();
            this.comboBox_ImageIndex = new System.Windows.Forms.ComboBox();
            this.textBox_DisplayName = new System.Windows.Forms.TextBox();
            this.label_ImageIndex = new System.Windows.Forms.Label();
            this.label_DisplayName = new System.Windows.Forms.Label();
            this.label_Control = new System.Windows.Forms.Label();
            this.EditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(449, 254);
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.comboBox_Control);
            this.EditPanel.Controls.Add(this.comboBox_Form);
            this.EditPanel.Controls.Add(this.comboBox_NameSpace);
            this.EditPanel.Controls.Add(this.label_NameSpace);
            this.EditPanel.Controls.Add(this.checkBox_Background);
            this.EditPanel.Controls.Add(this.label_Form);
            this.EditPanel.Controls.Add(this.comboBox_ImageIndex);
            this.EditPanel.Controls.Add(this.textBox_DisplayName);
            this.EditPanel.Controls.Add(this.label_ImageIndex);
            this.EditPanel.Controls.Add(this.label_DisplayName);
            this.EditPanel.Controls.Add(this.label_Control);
            this.EditPanel.Size = new System.Drawing.Size(435, 222);
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(380, 271);
            // 
            // comboBox_Control
            // 
            this.comboBox_Control.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Control.FormattingEnabled = true;
            this.comboBox_Control.Location = new System.Drawing.Point(78, 83);
            this.comboBox_Control.Name = "comboBox_Control";
            this.comboBox_Control.Size = new System.Drawing.Size(340, 20);
            this.comboBox_Control.TabIndex = 26;
            this.comboBox_Control.SelectedIndexChanged += new System.EventHandler(this.comboBox_Control_SelectedIndexChanged);
            // 
            // comboBox_Form
            // 
            this.comboBox_Form.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Form.FormattingEnabled = true;
            this.comboBox_Form.Location = new System.Drawing.Point(78, 46);
            this.comboBox_Form.Name = "comboBox_Form";
            this.comboBox_Form.Size = new System.Drawing.Size(340, 20);
            this.comboBox_Form.TabIndex = 25;
            this.comboBox_Form.SelectedIndexChanged += new System.EventHandler(this.comboBox_Form_SelectedIndexChanged);
            // 
            // comboBox_NameSpace
            // 
            this.comboBox_NameSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NameSpace.FormattingEnabled = true;
            this.comboBox_NameSpace.Location = new System.Drawing.Point(78, 12);
            this.comboBox_NameSpace.Name = "comboBox_NameSpace";
            this.comboBox_NameSpace.Size = new System.Drawing.Size(340, 20);
            this.comboBox_NameSpace.TabIndex = 24;
            this.comboBox_NameSpace.SelectedIndexChanged += new System.EventHandler(this.comboBox_NameSpace_SelectedIndexChanged);
            // 
            // label_NameSpace
            // 
            this.label_NameSpace.AutoSize = true;
            this.label_NameSpace.Location = new System.Drawing.Point(18, 16);
            this.label_NameSpace.Name = "label_NameSpace";
            this.label_NameSpace.Size = new System.Drawing.Size(53, 12);
            this.label_NameSpace.TabIndex = 23;
            this.label_NameSpace.Text = "命名空间";
            // 
            // checkBox_Background
            // 
            this.checkBox_Background.AutoSize = true;
            this.checkBox_Background.Location = new System.Drawing.Point(78, 161);
            this.checkBox_Background.Name = "checkBox_Background";
            this.checkBox_Background.Size = new System.Drawing.Size(84, 16);
            this.checkBox_Background.TabIndex = 22;
            this.checkBox_Background.Text = "应用于背景";
            this.checkBox_Background.UseVisualStyleBackColor = true;
            // 
            // label_Form
            // 
            this.label_Form.AutoSize = true;
            this.label_Form.Location = new System.Drawing.Point(42, 50);
            this.label_Form.Name = "label_Form";
            this.label_Form.Size = new System.Drawing.Size(29, 12);
            this.label_Form.TabIndex = 16;
            this.label_Form.Text = "窗体";
            // 
            // comboBox_ImageIndex
            // 
            this.comboBox_ImageIndex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_ImageIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ImageIndex.FormattingEnabled = true;
            this.comboBox_ImageIndex.ItemHeight = 18;
            this.comboBox_ImageIndex.Location = new System.Drawing.Point(330, 120);
            this.comboBox_ImageIndex.MaxDropDownItems = 30;
            this.comboBox_ImageIndex.Name = "comboBox_ImageIndex";
            this.comboBox_ImageIndex.Size = new System.Drawing.Size(88, 24);
            this.comboBox_ImageIndex.TabIndex = 21;
            this.comboBox_ImageIndex.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_ImageIndex_DrawItem);
            // 
            // textBox_DisplayName
            // 
            this.textBox_DisplayName.Location = new System.Drawing.Point(78, 122);
            this.textBox_DisplayName.Name = "textBox_DisplayName";
            this.textBox_DisplayName.ReadOnly = true;
            this.textBox_DisplayName.Size = new System.Drawing.Size(197, 21);
            this.textBox_DisplayName.TabIndex = 19;
            // 
            // label_ImageIndex
            // 
            this.label_ImageIndex.AutoSize = true;
            this.label_ImageIndex.Location = new System.Drawing.Point(295, 126);
            this.label_ImageIndex.Name = "label_ImageIndex";
            this.label_ImageIndex.Size = new System.Drawing.Size(29, 12);
            this.label_ImageIndex.TabIndex = 20;
            this.label_ImageIndex.Text = "图标";
            // 
            // label_DisplayName
            // 
            this.label_DisplayName.AutoSize = true;
            this.label_DisplayName.Location = new System.Drawing.Point(42, 126);
            this.label_DisplayName.Name = "label_DisplayName";
            this.label_DisplayName.Size = new System.Drawing.Size(29, 12);
            this.label_DisplayName.TabIndex = 18;
            this.label_DisplayName.Text = "名称";
            // 
            // label_Control
            // 
            this.label_Control.AutoSize = true;
            this.label_Control.Location = new System.Drawing.Point(42, 87);
            this.label_Control.Name = "label_Control";
            this.label_Control.Size = new System.Drawing.Size(29, 12);
            this.label_Control.TabIndex = 17;
            this.label_Control.Text = "控件";
            // 
            // ButtonImageItemEditForm
            // 
            this.ClientSize = new System.Drawing.Size(467, 308);
            this.Name = "ButtonImageItemEditForm";
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_Control;
        private System.Windows.Forms.ComboBox comboBox_Form;
        private System.Windows.Forms.ComboBox comboBox_NameSpace;
        private System.Windows.Forms.Label label_NameSpace;
        private System.Windows.Forms.CheckBox checkBox_Background;
        private System.Windows.Forms.Label label_Form;
        private System.Windows.Forms.ComboBox comboBox_ImageIndex;
        private System.Windows.Forms.TextBox textBox_DisplayName;
        private System.Windows.Forms.Label label_ImageIndex;
        private System.Windows.Forms.Label label_DisplayName;
        private System.Windows.Forms.Label label_Control;




    }
}
