namespace Synelix.Enterprise
{
    partial class JPEGImageBox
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JPEGImageBox));
            this.Toolbar_Operation = new System.Windows.Forms.ToolStrip();
            this.Tool_Button_Open = new System.Windows.Forms.ToolStripButton();
            this.Tool_Button_SaveAs = new System.Windows.Forms.ToolStripButton();
            this.Tool_Button_Clear = new System.Windows.Forms.ToolStripButton();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.Toolbar_View = new System.Windows.Forms.ToolStrip();
            this.Tool_Button_Normal = new System.Windows.Forms.ToolStripButton();
            this.Tool_Button_Stretch = new System.Windows.Forms.ToolStripButton();
            this.Tool_Button_Center = new System.Windows.Forms.ToolStripButton();
            this.Tool_Button_Zoom = new System.Windows.Forms.ToolStripButton();
            this.PictureBox = new System.Windows.Forms.PictureBox();
            this.Toolbar_Operation.SuspendLayout();
            this.Toolbar_View.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // Toolbar_Operation
            // 
            this.Toolbar_Operation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Toolbar_Operation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Toolbar_Operation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tool_Button_Open,
            this.Tool_Button_SaveAs,
            this.Tool_Button_Clear});
            this.Toolbar_Operation.Location = new System.Drawing.Point(0, 251);
            this.Toolbar_Operation.Name = "Toolbar_Operation";
            this.Toolbar_Operation.Size = new System.Drawing.Size(246, 25);
            this.Toolbar_Operation.TabIndex = 1;
            this.Toolbar_Operation.Text = "操作";
            // 
            // Tool_Button_Open
            // 
            this.Tool_Button_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_Button_Open.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Tool_Button_Open.Name = "Tool_Button_Open";
            this.Tool_Button_Open.Size = new System.Drawing.Size(23, 22);
            this.Tool_Button_Open.Text = "打开";
            this.Tool_Button_Open.Click += new System.EventHandler(this.Tool_Button_Open_Click);
            // 
            // Tool_Button_SaveAs
            // 
            this.Tool_Button_SaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_Button_SaveAs.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Tool_Button_SaveAs.Name = "Tool_Button_SaveAs";
            this.Tool_Button_SaveAs.Size = new System.Drawing.Size(23, 22);
            this.Tool_Button_SaveAs.Text = "另存";
            this.Tool_Button_SaveAs.Click += new System.EventHandler(this.Tool_Button_SaveAs_Click);
            // 
            // Tool_Button_Clear
            // 
            this.Tool_Button_Clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_Button_Clear.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Tool_Button_Clear.Name = "Tool_Button_Clear";
            this.Tool_Button_Clear.Size = new System.Drawing.Size(23, 22);
            this.Tool_Button_Clear.Text = "清空";
            this.Tool_Button_Clear.Click += new System.EventHandler(this.Tool_Button_Clear_Click);
            // 
            // ImageList
            // 
            this.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList.ImageStream")));
            this.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList.Images.SetKeyName(0, "Normal.png");
            this.ImageList.Images.SetKeyName(1, "AutoSize.png");
            this.ImageList.Images.SetKeyName(2, "Horizontal.png");
            this.ImageList.Images.SetKeyName(3, "Center.png");
            this.ImageList.Images.SetKeyName(4, "Open.png");
            this.ImageList.Images.SetKeyName(5, "SaveAs.png");
            this.ImageList.Images.SetKeyName(6, "Delete.png");
            // 
            // OpenFileDialog
            // 
            this.OpenFileDialog.DefaultExt = "png";
            this.OpenFileDialog.Filter = resources.GetString("OpenFileDialog.Filter");
            this.OpenFileDialog.ShowReadOnly = true;
            this.OpenFileDialog.Title = "导入图像文件";
            // 
            // SaveFileDialog
            // 
            this.SaveFileDialog.DefaultExt = "png";
            this.SaveFileDialog.Filter = resources.GetString("SaveFileDialog.Filter");
            this.SaveFileDialog.Title = "另存图像文件";
            // 
            // Toolbar_View
            // 
            this.Toolbar_View.Dock = System.Windows.Forms.DockStyle.Right;
            this.Toolbar_View.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Toolbar_View.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Tool_Button_Normal,
            this.Tool_Button_Stretch,
            this.Tool_Button_Center,
            this.Tool_Button_Zoom});
            this.Toolbar_View.Location = new System.Drawing.Point(222, 0);
            this.Toolbar_View.Name = "Toolbar_View";
            this.Toolbar_View.Size = new System.Drawing.Size(24, 251);
            this.Toolbar_View.TabIndex = 3;
            this.Toolbar_View.Text = "视图";
            this.Toolbar_View.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // Tool_Button_Normal
            // 
            this.Tool_Button_Normal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_Button_Normal.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Tool_Button_Normal.Name = "Tool_Button_Normal";
            this.Tool_Button_Normal.Size = new System.Drawing.Size(21, 4);
            this.Tool_Button_Normal.Text = "原始";
            this.Tool_Button_Normal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Tool_Button_Normal.Click += new System.EventHandler(this.Tool_Button_Normal_Click);
            // 
            // Tool_Button_Stretch
            // 
            this.Tool_Button_Stretch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_Button_Stretch.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Tool_Button_Stretch.Name = "Tool_Button_Stretch";
            this.Tool_Button_Stretch.Size = new System.Drawing.Size(21, 4);
            this.Tool_Button_Stretch.Text = "填充";
            this.Tool_Button_Stretch.Click += new System.EventHandler(this.Tool_Button_Stretch_Click);
            // 
            // Tool_Button_Center
            // 
            this.Tool_Button_Center.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_Button_Center.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Tool_Button_Center.Name = "Tool_Button_Center";
            this.Tool_Button_Center.Size = new System.Drawing.Size(21, 4);
            this.Tool_Button_Center.Text = "居中";
            this.Tool_Button_Center.Click += new System.EventHandler(this.Tool_Button_Center_Click);
            // 
            // Tool_Button_Zoom
            // 
            this.Tool_Button_Zoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Tool_Button_Zoom.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.Tool_Button_Zoom.Name = "Tool_Button_Zoom";
            this.Tool_Button_Zoom.Size = new System.Drawing.Size(21, 4);
            this.Tool_Button_Zoom.Text = "缩放";
            this.Tool_Button_Zoom.Click += new System.EventHandler(this.Tool_Button_Zoom_Click);
            // 
            // PictureBox
            // 
            this.PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PictureBox.ErrorImage = null;
            this.PictureBox.InitialImage = null;
            this.PictureBox.Location = new System.Drawing.Point(0, 0);
            this.PictureBox.Name = "PictureBox";
            this.PictureBox.Size = new System.Drawing.Size(222, 251);
            this.PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox.TabIndex = 4;
            this.PictureBox.TabStop = false;
            // 
            // JPEGImageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.PictureBox);
            this.Controls.Add(this.Toolbar_View);
            this.Controls.Add(this.Toolbar_Operation);
            this.Name = "JPEGImageBox";
            this.Size = new System.Drawing.Size(246, 276);
            this.Toolbar_Operation.ResumeLayout(false);
            this.Toolbar_Operation.PerformLayout();
            this.Toolbar_View.ResumeLayout(false);
            this.Toolbar_View.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ToolStrip Toolbar_Operation;
        public System.Windows.Forms.ToolStripButton Tool_Button_SaveAs;
        public System.Windows.Forms.ToolStripButton Tool_Button_Open;
        public System.Windows.Forms.ImageList ImageList;
        public System.Windows.Forms.ToolStripButton Tool_Button_Clear;
        public System.Windows.Forms.OpenFileDialog OpenFileDialog;
        public System.Windows.Forms.SaveFileDialog SaveFileDialog;
        public System.Windows.Forms.ToolStrip Toolbar_View;
        public System.Windows.Forms.ToolStripButton Tool_Button_Normal;
        public System.Windows.Forms.ToolStripButton Tool_Button_Stretch;
        public System.Windows.Forms.ToolStripButton Tool_Button_Center;
        public System.Windows.Forms.ToolStripButton Tool_Button_Zoom;
        public System.Windows.Forms.PictureBox PictureBox;
    }
}
