/*
 * Dialog that asks for one number, the highest rank to store, in a spin box that starts at 1 and
 * defaults to 8. The form does no work itself: OK and Cancel only set the dialog result, and the
 * value is read back through MaxRank.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Framework.Win;
using Synelix.Framework;

namespace Province.VRS.Forms
{
    /// <summary>
    /// 存入名次成绩窗口
    /// </summary>
    public class CompetitorRankingForm : Synelix.Framework.Win.WorkForm
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.GroupBox groupBox_Option;
        public System.Windows.Forms.Button Button_Close;
        public System.Windows.Forms.Button Button_OK;
        public System.Windows.Forms.Label label_Group;
        private System.Windows.Forms.NumericUpDown num_MaxRank;

        /// <summary>
        /// 构造方法
        /// </summary>
        public CompetitorRankingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public CompetitorRankingForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取或设置最大名次
        /// </summary>
        public int MaxRank
        {
            // The spin box keeps its default of no decimal places, so the cast loses nothing.
            get { return (int)num_MaxRank.Value; }
            // A value outside the spin box's range, 1 up to its default maximum of 100, throws
            // ArgumentOutOfRangeException.
            set { num_MaxRank.Value = value; }
        }

        /// <summary>
        /// 清除使用的所有资源。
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

        /// <summary>
        /// 初始化窗口控件
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Option = new System.Windows.Forms.GroupBox();
            this.label_Group = new System.Windows.Forms.Label();
            this.num_MaxRank = new System.Windows.Forms.NumericUpDown();
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Close = new System.Windows.Forms.Button();
            this.groupBox_Option.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxRank)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_Option
            // 
            this.groupBox_Option.Controls.Add(this.label_Group);
            this.groupBox_Option.Controls.Add(this.num_MaxRank);
            this.groupBox_Option.Location = new System.Drawing.Point(17, 19);
            this.groupBox_Option.Name = "groupBox_Option";
            this.groupBox_Option.Size = new System.Drawing.Size(180, 68);
            this.groupBox_Option.TabIndex = 0;
            this.groupBox_Option.TabStop = false;
            this.groupBox_Option.Text = "选项";
            // 
            // label_Group
            // 
            this.label_Group.AutoSize = true;
            this.label_Group.Location = new System.Drawing.Point(25, 33);
            this.label_Group.Name = "label_Group";
            this.label_Group.Size = new System.Drawing.Size(53, 12);
            this.label_Group.TabIndex = 2;
            this.label_Group.Text = "录入名次";
            // 
            // num_MaxRank
            // 
            this.num_MaxRank.Location = new System.Drawing.Point(84, 29);
            this.num_MaxRank.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_MaxRank.Name = "num_MaxRank";
            this.num_MaxRank.Size = new System.Drawing.Size(68, 21);
            this.num_MaxRank.TabIndex = 8;
            this.num_MaxRank.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.num_MaxRank.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // Button_OK
            // 
            this.Button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_OK.ImageKey = "Write.bmp";
            this.Button_OK.Location = new System.Drawing.Point(23, 99);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(80, 25);
            this.Button_OK.TabIndex = 1;
            this.Button_OK.Text = "确定(&O)";
            this.Button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_OK.UseVisualStyleBackColor = true;
            // 
            // Button_Close
            // 
            this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_Close.ImageKey = "Close.bmp";
            this.Button_Close.Location = new System.Drawing.Point(114, 99);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(80, 25);
            this.Button_Close.TabIndex = 2;
            this.Button_Close.Text = "取消(&C)";
            this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Close.UseVisualStyleBackColor = true;
            // 
            // CompetitorRankingForm
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.Button_Close;
            this.ClientSize = new System.Drawing.Size(210, 136);
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.groupBox_Option);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompetitorRankingForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "存入到名次成绩";
            this.groupBox_Option.ResumeLayout(false);
            this.groupBox_Option.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_MaxRank)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
