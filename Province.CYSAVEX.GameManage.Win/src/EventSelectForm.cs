/*
 * A selection dialog built on SelectForm that places a bounded numeric input in the inherited
 * condition panel and returns its value as the single out parameter.
 */
using System.Windows.Forms;
using Province.CYSAVEX.GameManage.Business;
using Synelix.Framework;
namespace Province.CYSAVEX.GameManage.Win
{
	/// <summary>
	/// Summary description for EventSelectForm.
	/// </summary>
	public class EventSelectForm : Synelix.Framework.Win.SelectForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Label label_Order;
		/// <summary>
		/// Bounded to 1 through 1000 with a default of 1 in InitializeComponent, so the int cast in
		/// GetOutParams cannot overflow.
		/// </summary>
		private NumericUpDown num_Order;

		public EventSelectForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// The frame goes to the base constructor before the designer controls are built.
        /// </summary>
        public EventSelectForm(BSDataSetFrame frame)
            : base(frame)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override object[] GetOutParams()
		{
			// Returns a one-element array, e.g. a chosen value of 25 yields { 25 } as an int.
			return new object[]{(int)num_Order.Value};
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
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
            this.Pages.Size = new System.Drawing.Size(616, 419);
            // 
            // Page1
            // 
            this.Page1.Size = new System.Drawing.Size(608, 393);
            // 
            // Button_Close
            // 
            this.Button_Close.Location = new System.Drawing.Point(546, 431);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.num_Order);
            this.Panel_Condition.Controls.Add(this.label_Order);
            this.Panel_Condition.Location = new System.Drawing.Point(3, 354);
            this.Panel_Condition.Size = new System.Drawing.Size(602, 36);
            // 
            // Button_Selected
            // 
            this.Button_Selected.Location = new System.Drawing.Point(465, 431);
            // 
            // label_Order
            // 
            this.label_Order.AutoSize = true;
            this.label_Order.Location = new System.Drawing.Point(15, 12);
            this.label_Order.Name = "label_Order";
            this.label_Order.Size = new System.Drawing.Size(53, 12);
            this.label_Order.TabIndex = 0;
            this.label_Order.Text = "起始序号";
            // 
            // num_Order
            // 
            this.num_Order.Location = new System.Drawing.Point(74, 8);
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
            this.num_Order.Size = new System.Drawing.Size(64, 21);
            this.num_Order.TabIndex = 6;
            this.num_Order.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // SportSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(628, 466);
            this.Name = "SportSelectForm";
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
