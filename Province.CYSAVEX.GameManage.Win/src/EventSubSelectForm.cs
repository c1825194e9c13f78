/*
 * Selection dialog that adds a "起始序号" (starting order) field to the framework's condition panel,
 * so the caller can read the first order number for the rows the user checks. The number box is
 * limited to whole values from 1 to 1000 and starts at 1. The rest of the layout is designer code
 * that resizes the inherited pages and buttons to fit the extra field.
 */
using System.Windows.Forms;
using System.Drawing;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.CYSAVEX.GameManage.Win
{
	/// <summary>
	/// EventSubSelectForm 的摘要说明。
	/// </summary>
	public class EventSubSelectForm : SelectForm
	{
        private System.Windows.Forms.Label label_Order;
        private System.Windows.Forms.NumericUpDown num_Order;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Parameterless constructor, needed by the forms designer; at run time the frame overload
        /// is used.
        /// </summary>
        public EventSubSelectForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        
		public EventSubSelectForm(BSFrame frame) : base(frame)
		{
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
		}
		
		/// <summary>
        /// <para>起始序号</para>
        /// </summary>
        public int StartOrder
        {
            // The box allows 1 to 1000, so the value is always in that range.
            get { return (int)num_Order.Value; }
            // Setting a value below 1 or above 1000 throws, because NumericUpDown rejects values
            // outside its Minimum and Maximum.
            set { num_Order.Value = value; }
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Order = new System.Windows.Forms.Label();
            this.num_Order = new System.Windows.Forms.NumericUpDown();
            this.Pages.SuspendLayout();
            this.Page1.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_Order)).BeginInit();
            this.SuspendLayout();
            // 
            // Pages
            // 
            this.Pages.Size = new System.Drawing.Size(614, 419);
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(606, 393);
            // 
            // Button_Close
            // 
            this.Button_Close.Location = new System.Drawing.Point(544, 431);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.AutoScroll = true;
            this.Panel_Condition.Controls.Add(this.num_Order);
            this.Panel_Condition.Controls.Add(this.label_Order);
            this.Panel_Condition.Location = new System.Drawing.Point(3, 354);
            this.Panel_Condition.Size = new System.Drawing.Size(600, 36);
            // 
            // Button_Selected
            // 
            this.Button_Selected.Location = new System.Drawing.Point(463, 431);
            // 
            // label_Order
            // 
            this.label_Order.AutoSize = true;
            this.label_Order.Location = new System.Drawing.Point(15, 13);
            this.label_Order.Name = "label_Order";
            this.label_Order.Size = new System.Drawing.Size(53, 12);
            this.label_Order.TabIndex = 0;
            this.label_Order.Text = "起始序号";
            // 
            // num_Order
            // 
            this.num_Order.Location = new System.Drawing.Point(74, 9);
            this.num_Order.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_Order.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_Order.Name = "num_Order";
            this.num_Order.Size = new System.Drawing.Size(53, 21);
            this.num_Order.TabIndex = 1;
            this.num_Order.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // EventSubSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(626, 466);
            this.Name = "EventSubSelectForm";
            this.Pages.ResumeLayout(false);
            this.Page1.ResumeLayout(false);
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_Order)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
