namespace Synelix.Enterprise {
    partial class ModuleImageItemEditForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.comboBox_ModuleType = new System.Windows.Forms.ComboBox();
            this.comboBox_NameSpace = new System.Windows.Forms.ComboBox();
            this.label_NameSpace = new System.Windows.Forms.Label();
            this.comboBox_ImageIndex = new System.Windows.Forms.ComboBox();
            this.textBox_DisplayName = new System.Windows.Forms.TextBox();
            this.textBox_ModuleName = new System.Windows.Forms.TextBox();
            this.label_ImageIndex = new System.Windows.Forms.Label();
            this.label_DisplayName = new System.Windows.Forms.Label();
            this.label_ModuleType = new System.Windows.Forms.Label();
            this.label_Module = new System.Windows.Forms.Label();
            this.EditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(450, 220);
            // 
            // EditPanel
            // 
            this.EditPanel.Controls.Add(this.comboBox_ModuleType);
            this.EditPanel.Controls.Add(this.comboBox_NameSpace);
            this.EditPanel.Controls.Add(this.label_NameSpace);
            this.EditPanel.Controls.Add(this.comboBox_ImageIndex);
            this.EditPanel.Controls.Add(this.textBox_DisplayName);
            this.EditPanel.Controls.Add(this.textBox_ModuleName);
            this.EditPanel.Controls.Add(this.label_ImageIndex);
            this.EditPanel.Controls.Add(this.label_DisplayName);
            this.EditPanel.Controls.Add(this.label_ModuleType);
            this.EditPanel.Controls.Add(this.label_Module);
            this.EditPanel.Size = new System.Drawing.Size(436, 188);
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(381, 237);
            // 
            // comboBox_ModuleType
            // 
            this.comboBox_ModuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ModuleType.FormattingEnabled = true;
            this.comboBox_ModuleType.Location = new System.Drawing.Point(78, 49);
            this.comboBox_ModuleType.Name = "comboBox_ModuleType";
            this.comboBox_ModuleType.Size = new System.Drawing.Size(340, 20);
            this.comboBox_ModuleType.TabIndex = 13;
            this.comboBox_ModuleType.SelectedIndexChanged += new System.EventHandler(this.comboBox_ModuleType_SelectedIndexChanged);
            // 
            // comboBox_NameSpace
            // 
            this.comboBox_NameSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NameSpace.FormattingEnabled = true;
            this.comboBox_NameSpace.Location = new System.Drawing.Point(78, 12);
            this.comboBox_NameSpace.Name = "comboBox_NameSpace";
            this.comboBox_NameSpace.Size = new System.Drawing.Size(340, 20);
            this.comboBox_NameSpace.TabIndex = 11;
            this.comboBox_NameSpace.SelectedIndexChanged += new System.EventHandler(this.comboBox_NameSpace_SelectedIndexChanged);
            // 
            // label_NameSpace
            // 
            this.label_NameSpace.AutoSize = true;
            this.label_NameSpace.Location = new System.Drawing.Point(18, 16);
            this.label_NameSpace.Name = "label_NameSpace";
            this.label_NameSpace.Size = new System.Drawing.Size(53, 12);
            this.label_NameSpace.TabIndex = 10;
            this.label_NameSpace.Text = "命名空间";
            // 
            // comboBox_ImageIndex
            // 
            this.comboBox_ImageIndex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_ImageIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ImageIndex.FormattingEnabled = true;
            this.comboBox_ImageIndex.ItemHeight = 18;
            this.comboBox_ImageIndex.Location = new System.Drawing.Point(330, 119);
            this.comboBox_ImageIndex.MaxDropDownItems = 30;
            this.comboBox_ImageIndex.Name = "comboBox_ImageIndex";
            this.comboBox_ImageIndex.Size = new System.Drawing.Size(88, 24);
            this.comboBox_ImageIndex.TabIndex = 19;
            this.comboBox_ImageIndex.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_ImageIndex_DrawItem);
            // 
            // textBox_DisplayName
            // 
            this.textBox_DisplayName.Location = new System.Drawing.Point(78, 121);
            this.textBox_DisplayName.Name = "textBox_DisplayName";
            this.textBox_DisplayName.ReadOnly = true;
            this.textBox_DisplayName.Size = new System.Drawing.Size(197, 21);
            this.textBox_DisplayName.TabIndex = 17;
            // 
            // textBox_ModuleName
            // 
            this.textBox_ModuleName.Location = new System.Drawing.Point(78, 84);
            this.textBox_ModuleName.Name = "textBox_ModuleName";
            this.textBox_ModuleName.ReadOnly = true;
            this.textBox_ModuleName.Size = new System.Drawing.Size(340, 21);
            this.textBox_ModuleName.TabIndex = 15;
            // 
            // label_ImageIndex
            // 
            this.label_ImageIndex.AutoSize = true;
            this.label_ImageIndex.Location = new System.Drawing.Point(295, 125);
            this.label_ImageIndex.Name = "label_ImageIndex";
            this.label_ImageIndex.Size = new System.Drawing.Size(29, 12);
            this.label_ImageIndex.TabIndex = 18;
            this.label_ImageIndex.Text = "图标";
            // 
            // label_DisplayName
            // 
            this.label_DisplayName.AutoSize = true;
            this.label_DisplayName.Location = new System.Drawing.Point(42, 124);
            this.label_DisplayName.Name = "label_DisplayName";
            this.label_DisplayName.Size = new System.Drawing.Size(29, 12);
            this.label_DisplayName.TabIndex = 16;
            this.label_DisplayName.Text = "显示";
            // 
            // label_ModuleType
            // 
            this.label_ModuleType.AutoSize = true;
            this.label_ModuleType.Location = new System.Drawing.Point(42, 88);
            this.label_ModuleType.Name = "label_ModuleType";
            this.label_ModuleType.Size = new System.Drawing.Size(29, 12);
            this.label_ModuleType.TabIndex = 14;
            this.label_ModuleType.Text = "名称";
            // 
            // label_Module
            // 
            this.label_Module.AutoSize = true;
            this.label_Module.Location = new System.Drawing.Point(42, 52);
            this.label_Module.Name = "label_Module";
            this.label_Module.Size = new System.Drawing.Size(29, 12);
            this.label_Module.TabIndex = 12;
            this.label_Module.Text = "类型";
            // 
            // ModuleImageItemEditForm
            // 
            this.ClientSize = new System.Drawing.Size(464, 274);
            this.Name = "ModuleImageItemEditForm";
            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox_ModuleType;
        private System.Windows.Forms.ComboBox comboBox_NameSpace;
        private System.Windows.Forms.Label label_NameSpace;
        private System.Windows.Forms.ComboBox comboBox_ImageIndex;
        private System.Windows.Forms.TextBox textBox_DisplayName;
        private System.Windows.Forms.TextBox textBox_ModuleName;
        private System.Windows.Forms.Label label_ImageIndex;
        private System.Windows.Forms.Label label_DisplayName;
        private System.Windows.Forms.Label label_ModuleType;
        private System.Windows.Forms.Label label_Module;
    }
}
