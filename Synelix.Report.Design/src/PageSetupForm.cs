/*
 * A modal dialog that shows a page's paper and margins, checks the typed values and, on OK, keeps
 * them in its own fields for the caller to read back through read-only properties; the page itself
 * is not changed here. ShowEditor fills the controls while FLocked is set, then shows the dialog.
 * Picking a non-custom paper copies its size into the size boxes and makes them read-only.
 * Button_OK reads each box in turn and stops at the first invalid one.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Synelix.Enterprise;

namespace Synelix.Report.Design
{
    /// <summary>
    /// 页面设置窗口：纸张、方向和页边距（毫米）。只在确定时把输入的值交给调用者，页面本身不在这里修改。
    /// </summary>
    public class PageSetupForm : ReportAncestorForm
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox GroupBox_Paper;
        private Label Label_Paper;
        private ComboBox ComboBox_Paper;
        private Label Label_Width;
        private TextBox TextBox_Width;
        private Label Label_Height;
        private TextBox TextBox_Height;
        private RadioButton Radio_Portrait;
        private RadioButton Radio_Landscape;
        private GroupBox GroupBox_Margins;
        private Label Label_Left;
        private TextBox TextBox_Left;
        private Label Label_Right;
        private TextBox TextBox_Right;
        private Label Label_Top;
        private TextBox TextBox_Top;
        private Label Label_Bottom;
        private TextBox TextBox_Bottom;
        private Button Button_OK;
        private Button Button_Cancel;

        /// <summary>
        /// Until OK succeeds these fields keep their initial values: a default Paper and zeros.
        /// </summary>
        private Paper FPaper = new Paper();
        private int FPaperWidth;
        private int FPaperHeight;
        private bool FLandscape;
        private int FLeftMargin;
        private int FTopMargin;
        private int FRightMargin;
        private int FBottomMargin;
        /// <summary>
        /// While true, ComboBox_Paper_SelectedIndexChanged returns at once.
        /// </summary>
        private bool FLocked;

        public PageSetupForm()
        {
            InitializeComponent();
            // Items are added in ReportEnvironment.Papers order, and ShowEditor uses the index
            // from IndexOfPaper directly as the combo box index.
            for (int I = 0; I < ReportGlobal.ReportEnvironment.Papers.Length; I++)
            {
                ComboBox_Paper.Items.Add(ReportGlobal.ReportEnvironment.Papers[I]);
            }
            ComboBox_Paper.DisplayMember = "DisplayName";
        }

        /// <summary>
        /// 显示页面的当前设置；返回 OK 时各属性为输入的值
        /// </summary>
        public DialogResult ShowEditor(ReportPage Page, Form PF)
        {
            // The lock suppresses the combo box handler while the controls are filled; the finally
            // block clears it even if filling throws. UpdateSizeState then runs once at the end.
            FLocked = true;
            try
            {
                // If this yields -1, the combo box has no selection, the size boxes stay editable,
                // and OK will ask for a paper.
                ComboBox_Paper.SelectedIndex = ReportGlobal.ReportEnvironment.IndexOfPaper(Page.Paper.PaperName);
                TextBox_Width.Text = Page.Paper.Width.ToString();
                TextBox_Height.Text = Page.Paper.Height.ToString();
                Radio_Landscape.Checked = Page.Paper.Landscape;
                Radio_Portrait.Checked = !Page.Paper.Landscape;
                TextBox_Left.Text = Page.Margins.Left.ToString();
                TextBox_Top.Text = Page.Margins.Top.ToString();
                TextBox_Right.Text = Page.Margins.Right.ToString();
                TextBox_Bottom.Text = Page.Margins.Bottom.ToString();
                UpdateSizeState();
            }
            finally
            {
                FLocked = false;
            }
            // Without an owner form the dialog is shown with no parent.
            if (PF == null)
                return ShowDialog();
            else
                return ShowDialog(PF);
        }

        public Paper Paper { get { return FPaper; } }
        public int PaperWidth { get { return FPaperWidth; } }
        public int PaperHeight { get { return FPaperHeight; } }
        public bool Landscape { get { return FLandscape; } }
        public int LeftMargin { get { return FLeftMargin; } }
        public int TopMargin { get { return FTopMargin; } }
        public int RightMargin { get { return FRightMargin; } }
        public int BottomMargin { get { return FBottomMargin; } }

        /// <summary>
        /// 只有自定义纸张可以输入宽度和高度
        /// </summary>
        private void UpdateSizeState()
        {
            Paper Selected = ComboBox_Paper.SelectedItem as Paper;
            // No selection is treated like a custom paper, so the size stays editable.
            bool Custom = Selected == null || Selected.Kind == PaperKind.Custom;
            TextBox_Width.ReadOnly = !Custom;
            TextBox_Height.ReadOnly = !Custom;
        }

        private void ComboBox_Paper_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FLocked) return;
            Paper Selected = ComboBox_Paper.SelectedItem as Paper;
            // A custom paper keeps whatever width and height are already typed.
            if (Selected != null && Selected.Kind != PaperKind.Custom)
            {
                TextBox_Width.Text = Selected.Width.ToString();
                TextBox_Height.Text = Selected.Height.ToString();
            }
            UpdateSizeState();
        }

        private bool ReadValue(TextBox Box, string Caption, out int Value)
        {
            // Negative numbers such as -3 are rejected along with text that does not convert; zero
            // is accepted.
            if (!ConvertTool.TryToInteger(Box.Text, out Value) || Value < 0)
            {
                MessageBox.Show(this, Caption + "数据错误!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Box.Focus();
                return false;
            }
            return true;
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            Paper Selected = ComboBox_Paper.SelectedItem as Paper;
            if (Selected == null)
            {
                MessageBox.Show(this, "请选择纸张!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Each out argument writes straight into its field, so a failed attempt leaves the
            // values read so far in the fields. DialogResult is set only after all six pass.
            if (!ReadValue(TextBox_Width, "纸张宽度", out FPaperWidth)) return;
            if (!ReadValue(TextBox_Height, "纸张高度", out FPaperHeight)) return;
            if (!ReadValue(TextBox_Left, "左边距", out FLeftMargin)) return;
            if (!ReadValue(TextBox_Top, "上边距", out FTopMargin)) return;
            if (!ReadValue(TextBox_Right, "右边距", out FRightMargin)) return;
            if (!ReadValue(TextBox_Bottom, "下边距", out FBottomMargin)) return;
            // A new Paper is built from the selected item; width, height and orientation are kept
            // in their own fields and are not set on it.
            FPaper = new Paper(Selected);
            FLandscape = Radio_Landscape.Checked;
            // Setting DialogResult closes the modal dialog with OK; Cancel closes through the
            // Cancel button's own DialogResult.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.GroupBox_Paper = new GroupBox();
            this.Label_Paper = new Label();
            this.ComboBox_Paper = new ComboBox();
            this.Label_Width = new Label();
            this.TextBox_Width = new TextBox();
            this.Label_Height = new Label();
            this.TextBox_Height = new TextBox();
            this.Radio_Portrait = new RadioButton();
            this.Radio_Landscape = new RadioButton();
            this.GroupBox_Margins = new GroupBox();
            this.Label_Left = new Label();
            this.TextBox_Left = new TextBox();
            this.Label_Right = new Label();
            this.TextBox_Right = new TextBox();
            this.Label_Top = new Label();
            this.TextBox_Top = new TextBox();
            this.Label_Bottom = new Label();
            this.TextBox_Bottom = new TextBox();
            this.Button_OK = new Button();
            this.Button_Cancel = new Button();
            this.GroupBox_Paper.SuspendLayout();
            this.GroupBox_Margins.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox_Paper
            // 
            this.GroupBox_Paper.Controls.Add(this.Label_Paper);
            this.GroupBox_Paper.Controls.Add(this.ComboBox_Paper);
            this.GroupBox_Paper.Controls.Add(this.Label_Width);
            this.GroupBox_Paper.Controls.Add(this.TextBox_Width);
            this.GroupBox_Paper.Controls.Add(this.Label_Height);
            this.GroupBox_Paper.Controls.Add(this.TextBox_Height);
            this.GroupBox_Paper.Controls.Add(this.Radio_Portrait);
            this.GroupBox_Paper.Controls.Add(this.Radio_Landscape);
            this.GroupBox_Paper.Location = new Point(12, 8);
            this.GroupBox_Paper.Name = "GroupBox_Paper";
            this.GroupBox_Paper.Size = new Size(336, 110);
            this.GroupBox_Paper.TabIndex = 0;
            this.GroupBox_Paper.TabStop = false;
            this.GroupBox_Paper.Text = "纸张";
            // 
            // Label_Paper
            // 
            this.Label_Paper.AutoSize = true;
            this.Label_Paper.Location = new Point(12, 24);
            this.Label_Paper.Name = "Label_Paper";
            this.Label_Paper.Text = "纸张类型";
            // 
            // ComboBox_Paper
            // 
            this.ComboBox_Paper.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ComboBox_Paper.Location = new Point(80, 20);
            this.ComboBox_Paper.Name = "ComboBox_Paper";
            this.ComboBox_Paper.Size = new Size(240, 20);
            this.ComboBox_Paper.TabIndex = 1;
            this.ComboBox_Paper.SelectedIndexChanged += new EventHandler(this.ComboBox_Paper_SelectedIndexChanged);
            // 
            // Label_Width
            // 
            this.Label_Width.AutoSize = true;
            this.Label_Width.Location = new Point(12, 54);
            this.Label_Width.Name = "Label_Width";
            this.Label_Width.Text = "宽度(毫米)";
            // 
            // TextBox_Width
            // 
            this.TextBox_Width.Location = new Point(80, 50);
            this.TextBox_Width.Name = "TextBox_Width";
            this.TextBox_Width.Size = new Size(70, 21);
            this.TextBox_Width.TabIndex = 2;
            // 
            // Label_Height
            // 
            this.Label_Height.AutoSize = true;
            this.Label_Height.Location = new Point(172, 54);
            this.Label_Height.Name = "Label_Height";
            this.Label_Height.Text = "高度(毫米)";
            // 
            // TextBox_Height
            // 
            this.TextBox_Height.Location = new Point(250, 50);
            this.TextBox_Height.Name = "TextBox_Height";
            this.TextBox_Height.Size = new Size(70, 21);
            this.TextBox_Height.TabIndex = 3;
            // 
            // Radio_Portrait
            // 
            this.Radio_Portrait.AutoSize = true;
            this.Radio_Portrait.Location = new Point(80, 80);
            this.Radio_Portrait.Name = "Radio_Portrait";
            this.Radio_Portrait.TabIndex = 4;
            this.Radio_Portrait.Text = "纵向";
            // 
            // Radio_Landscape
            // 
            this.Radio_Landscape.AutoSize = true;
            this.Radio_Landscape.Location = new Point(172, 80);
            this.Radio_Landscape.Name = "Radio_Landscape";
            this.Radio_Landscape.TabIndex = 5;
            this.Radio_Landscape.Text = "横向";
            // 
            // GroupBox_Margins
            // 
            this.GroupBox_Margins.Controls.Add(this.Label_Left);
            this.GroupBox_Margins.Controls.Add(this.TextBox_Left);
            this.GroupBox_Margins.Controls.Add(this.Label_Right);
            this.GroupBox_Margins.Controls.Add(this.TextBox_Right);
            this.GroupBox_Margins.Controls.Add(this.Label_Top);
            this.GroupBox_Margins.Controls.Add(this.TextBox_Top);
            this.GroupBox_Margins.Controls.Add(this.Label_Bottom);
            this.GroupBox_Margins.Controls.Add(this.TextBox_Bottom);
            this.GroupBox_Margins.Location = new Point(12, 124);
            this.GroupBox_Margins.Name = "GroupBox_Margins";
            this.GroupBox_Margins.Size = new Size(336, 80);
            this.GroupBox_Margins.TabIndex = 6;
            this.GroupBox_Margins.TabStop = false;
            this.GroupBox_Margins.Text = "页边距(毫米)";
            // 
            // Label_Left
            // 
            this.Label_Left.AutoSize = true;
            this.Label_Left.Location = new Point(12, 24);
            this.Label_Left.Name = "Label_Left";
            this.Label_Left.Text = "左";
            // 
            // TextBox_Left
            // 
            this.TextBox_Left.Location = new Point(80, 20);
            this.TextBox_Left.Name = "TextBox_Left";
            this.TextBox_Left.Size = new Size(70, 21);
            this.TextBox_Left.TabIndex = 7;
            // 
            // Label_Right
            // 
            this.Label_Right.AutoSize = true;
            this.Label_Right.Location = new Point(172, 24);
            this.Label_Right.Name = "Label_Right";
            this.Label_Right.Text = "右";
            // 
            // TextBox_Right
            // 
            this.TextBox_Right.Location = new Point(250, 20);
            this.TextBox_Right.Name = "TextBox_Right";
            this.TextBox_Right.Size = new Size(70, 21);
            this.TextBox_Right.TabIndex = 8;
            // 
            // Label_Top
            // 
            this.Label_Top.AutoSize = true;
            this.Label_Top.Location = new Point(12, 52);
            this.Label_Top.Name = "Label_Top";
            this.Label_Top.Text = "上";
            // 
            // TextBox_Top
            // 
            this.TextBox_Top.Location = new Point(80, 48);
            this.TextBox_Top.Name = "TextBox_Top";
            this.TextBox_Top.Size = new Size(70, 21);
            this.TextBox_Top.TabIndex = 9;
            // 
            // Label_Bottom
            // 
            this.Label_Bottom.AutoSize = true;
            this.Label_Bottom.Location = new Point(172, 52);
            this.Label_Bottom.Name = "Label_Bottom";
            this.Label_Bottom.Text = "下";
            // 
            // TextBox_Bottom
            // 
            this.TextBox_Bottom.Location = new Point(250, 48);
            this.TextBox_Bottom.Name = "TextBox_Bottom";
            this.TextBox_Bottom.Size = new Size(70, 21);
            this.TextBox_Bottom.TabIndex = 10;
            // 
            // Button_OK
            // 
            this.Button_OK.Location = new Point(192, 214);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new Size(75, 25);
            this.Button_OK.TabIndex = 11;
            this.Button_OK.Text = "确定(&O)";
            this.Button_OK.Click += new EventHandler(this.Button_OK_Click);
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = DialogResult.Cancel;
            this.Button_Cancel.Location = new Point(273, 214);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new Size(75, 25);
            this.Button_Cancel.TabIndex = 12;
            this.Button_Cancel.Text = "取消(&C)";
            // 
            // PageSetupForm
            // 
            this.AcceptButton = this.Button_OK;
            this.CancelButton = this.Button_Cancel;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 250);
            this.Controls.Add(this.GroupBox_Paper);
            this.Controls.Add(this.GroupBox_Margins);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.Button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageSetupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "页面设置";
            this.GroupBox_Paper.ResumeLayout(false);
            this.GroupBox_Paper.PerformLayout();
            this.GroupBox_Margins.ResumeLayout(false);
            this.GroupBox_Margins.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
