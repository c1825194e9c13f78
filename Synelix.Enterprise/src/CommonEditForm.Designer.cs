namespace Synelix.Enterprise
{
    partial class CommonEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonEditForm));
            this.Pages = new System.Windows.Forms.TabControl();
            this.Page1 = new System.Windows.Forms.TabPage();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.Toolbar = new System.Windows.Forms.ToolStrip();
            this.button_First = new System.Windows.Forms.ToolStripButton();
            this.button_Prior = new System.Windows.Forms.ToolStripButton();
            this.button_Next = new System.Windows.Forms.ToolStripButton();
            this.button_Last = new System.Windows.Forms.ToolStripButton();
            this.button_Save = new System.Windows.Forms.ToolStripButton();
            this.EditPanel = new System.Windows.Forms.Panel();
            this.label_ModuleTypeName = new System.Windows.Forms.Label();
            this.button_Close = new System.Windows.Forms.Button();
            this.Pages.SuspendLayout();
            this.Page1.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.Toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // Pages
            // 
            this.Pages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Pages.Controls.Add(this.Page1);
            this.Pages.Location = new System.Drawing.Point(6, 11);
            this.Pages.Name = "Pages";
            this.Pages.SelectedIndex = 0;
            this.Pages.Size = new System.Drawing.Size(455, 222);
            this.Pages.TabIndex = 0;
            // 
            // Page1
            // 
            this.Page1.Controls.Add(this.BottomPanel);
            this.Page1.Controls.Add(this.EditPanel);
            this.Page1.Location = new System.Drawing.Point(4, 22);
            this.Page1.Name = "Page1";
            this.Page1.Padding = new System.Windows.Forms.Padding(3);
            this.Page1.Size = new System.Drawing.Size(447, 196);
            this.Page1.TabIndex = 0;
            this.Page1.Text = "模块框架";
            this.Page1.UseVisualStyleBackColor = true;
            // 
            // BottomPanel
            // 
            this.BottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BottomPanel.Controls.Add(this.Toolbar);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(3, 167);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(441, 26);
            this.BottomPanel.TabIndex = 2;
            // 
            // Toolbar
            // 
            this.Toolbar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.button_First,
            this.button_Prior,
            this.button_Next,
            this.button_Last,
            this.button_Save});
            this.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.Size = new System.Drawing.Size(439, 25);
            this.Toolbar.TabIndex = 2;
            // 
            // button_First
            // 
            this.button_First.Image = ((System.Drawing.Image)(resources.GetObject("button_First.Image")));
            this.button_First.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.button_First.Name = "button_First";
            this.button_First.Size = new System.Drawing.Size(67, 22);
            this.button_First.Text = "首行(&F)";
            this.button_First.Click += new System.EventHandler(this.button_First_Click);
            // 
            // button_Prior
            // 
            this.button_Prior.Image = ((System.Drawing.Image)(resources.GetObject("button_Prior.Image")));
            this.button_Prior.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.button_Prior.Name = "button_Prior";
            this.button_Prior.Size = new System.Drawing.Size(67, 22);
            this.button_Prior.Text = "上行(&P)";
            this.button_Prior.Click += new System.EventHandler(this.button_Prior_Click);
            // 
            // button_Next
            // 
            this.button_Next.Image = ((System.Drawing.Image)(resources.GetObject("button_Next.Image")));
            this.button_Next.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new System.Drawing.Size(67, 22);
            this.button_Next.Text = "下行(&N)";
            this.button_Next.Click += new System.EventHandler(this.button_Next_Click);
            // 
            // button_Last
            // 
            this.button_Last.Image = ((System.Drawing.Image)(resources.GetObject("button_Last.Image")));
            this.button_Last.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.button_Last.Name = "button_Last";
            this.button_Last.Size = new System.Drawing.Size(67, 22);
            this.button_Last.Text = "末行(&L)";
            this.button_Last.Click += new System.EventHandler(this.button_Last_Click);
            // 
            // button_Save
            // 
            this.button_Save.Image = ((System.Drawing.Image)(resources.GetObject("button_Save.Image")));
            this.button_Save.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(67, 22);
            this.button_Save.Text = "保存(&S)";
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // EditPanel
            // 
            this.EditPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EditPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EditPanel.Location = new System.Drawing.Point(3, 3);
            this.EditPanel.Name = "EditPanel";
            this.EditPanel.Size = new System.Drawing.Size(441, 190);
            this.EditPanel.TabIndex = 1;
            // 
            // label_ModuleTypeName
            // 
            this.label_ModuleTypeName.AutoSize = true;
            this.label_ModuleTypeName.Location = new System.Drawing.Point(40, 53);
            this.label_ModuleTypeName.Name = "label_ModuleTypeName";
            this.label_ModuleTypeName.Size = new System.Drawing.Size(29, 12);
            this.label_ModuleTypeName.TabIndex = 0;
            this.label_ModuleTypeName.Text = "类型";
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Image = ((System.Drawing.Image)(resources.GetObject("button_Close.Image")));
            this.button_Close.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.button_Close.Location = new System.Drawing.Point(386, 239);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 25);
            this.button_Close.TabIndex = 1;
            this.button_Close.Text = "关闭(&C)";
            this.button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // CommonEditForm
            // 
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(469, 276);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.Pages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommonEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建";
            this.Pages.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.BottomPanel.ResumeLayout(false);
            this.BottomPanel.PerformLayout();
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion 

        
        public System.Windows.Forms.TabControl Pages;
        private System.Windows.Forms.TabPage Page1;
        private System.Windows.Forms.Panel BottomPanel;
        public System.Windows.Forms.ToolStrip Toolbar;
        public System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Label label_ModuleTypeName;
        public System.Windows.Forms.Panel EditPanel;
        public System.Windows.Forms.ToolStripButton button_First;
        public System.Windows.Forms.ToolStripButton button_Prior;
        public System.Windows.Forms.ToolStripButton button_Next;
        public System.Windows.Forms.ToolStripButton button_Last;
        public System.Windows.Forms.ToolStripButton button_Save;
    }
}
