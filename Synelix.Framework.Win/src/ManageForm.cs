/*
 * Work form that shows a business frame's data in one grid docked over the whole client area. The
 * frame-taking constructor passes the frame to WorkForm and also binds it to the grid. Dispose
 * unbinds the grid before the components and the base form are disposed. The parameterless
 * constructor leaves both the base frame and the grid unbound.
 */
namespace Synelix.Framework.Win
{
    using System;
    using System.Windows.Forms;
    using Synelix.Enterprise;

    /// <summary>
    /// 管理窗体：列出管理框架的下属分类，双击某一行时展开对应的子模块。
    /// </summary>
    public class ManageForm : WorkForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public, so code outside the form can reach the grid directly.
        /// </summary>
        public FrameGridView Grid;

        #region 构造函数
        public ManageForm()
        {
            this.InitializeComponent();
        }

        public ManageForm(BSFrame frame)
            : base(frame)
        {
            this.InitializeComponent();
            // The grid binds to the frame's page table on every fill, and a double-click on a row
            // calls the frame's Expand with that row's index.
            this.Grid.DataFrame = frame;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The grid's link to the frame is cleared before base.Dispose disposes the form
                // and its controls.
                if (!object.ReferenceEquals(this.Grid, null))
                {
                    this.Grid.DataFrame = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code
        private void InitializeComponent()
        {
            this.Grid = new Synelix.Framework.Win.FrameGridView();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // Grid
            // 
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(627, 419);
            this.Grid.TabIndex = 0;
            // 
            // ManageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 419);
            this.Controls.Add(this.Grid);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "ManageForm";
            this.Text = "管理窗体";
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
