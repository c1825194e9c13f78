/*
 * A modal options dialog for the report designer. ShowEdit loads the current
 * ReportGlobal.ReportEnvironment settings into the controls and shows the dialog: grid line style,
 * width and colour, the two step sizes, the default font and paper, and the progress flags.
 * Nothing in this class calls SetDatas, so edits reach the environment only if the caller invokes
 * it after the dialog returns. The grid line colour is held in FLineColor between those calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Report;

namespace Synelix.Report.Design
{
	public class ReportOptionForm : Synelix.Report.ReportAncestorForm
	{
		/// <summary>
		/// Working copy of the grid line colour. panel_LineColor mirrors it, and it is written back
		/// only by SetDatas.
		/// </summary>
		private Synelix.Report.ReportColor FLineColor;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TabControl Pages;

		private System.Windows.Forms.TabPage Page_DesignSpace;

		private System.Windows.Forms.GroupBox groupBox_Grid;

		private System.Windows.Forms.Label label_LineStyle;

		private System.Windows.Forms.NumericUpDown num_GridWidth;

		private System.Windows.Forms.Label label_GridWidth;

		private System.Windows.Forms.GroupBox groupBox_Size;

		private System.Windows.Forms.NumericUpDown num_MinSize;

		private System.Windows.Forms.Label label_MinSize;

		private System.Windows.Forms.NumericUpDown num_MaxSize;

		private System.Windows.Forms.Label label_MaxSize;

		private System.Windows.Forms.GroupBox groupBox_Font;

		private System.Windows.Forms.NumericUpDown num_FontSize;

		private System.Windows.Forms.Label label_FontSize;

		private System.Windows.Forms.Label label_FontName;

		private System.Windows.Forms.GroupBox groupBox_Paper;

		private System.Windows.Forms.ComboBox comboBox_Paper;

		private System.Windows.Forms.Label label_Paper;

		private System.Windows.Forms.Button Button_Close;

		private System.Windows.Forms.Button Button_OK;

		private System.Windows.Forms.TabPage tabPage1;

		private System.Windows.Forms.CheckBox checkBox_PrintProgress;

		private System.Windows.Forms.CheckBox checkBox_PreviewProgress;

		private Synelix.Enterprise.FontComboBox comboBox_FontName;

		private Synelix.Report.LineComboBox comboBox_LineStyle;

		private System.Windows.Forms.Button button_LineColor;

		private System.Windows.Forms.Panel panel_LineColor;

		private System.Windows.Forms.Label label_LineColor;

		public ReportOptionForm()
		{
			this.InitializeComponent();
			// Gives the line style box a selection even before ShowDatas runs.
			this.comboBox_LineStyle.SelectedIndex = 0;
			this.LoadPapers();
		}

		/// <summary>
		/// Adds papers in array order, so a combo index equals an index into Papers, which SetDatas
		/// relies on.
		/// </summary>
		private void LoadPapers()
		{
			for (int i = 0; i < ReportGlobal.ReportEnvironment.Papers.Length; i++)
			{
				this.comboBox_Paper.Items.Add(ReportGlobal.ReportEnvironment.Papers[i]);
			}
			this.comboBox_Paper.DisplayMember = "DisplayName";
		}

		private void button_LineColor_Click(object sender, EventArgs e)
		{
			using (ReportColorEditorForm ReportColorEditorForm = new ReportColorEditorForm())
			{
				// On cancel, both FLineColor and the swatch stay unchanged.
				if (ReportColorEditorForm.ShowEditor("设置填充颜色", this.FLineColor, this) == DialogResult.OK)
				{
					this.FLineColor = ReportColorEditorForm.EditColor;
					this.panel_LineColor.BackColor = ReportColorEditorForm.EditColor.Color;
				}
			}
		}

		/// <summary>
		/// The NumericUpDown ranges set in InitializeComponent apply here: a stored width outside 2
		/// to 50, or a step size outside its range, makes the Value assignment throw.
		/// </summary>
		private void ShowDatas()
		{
			this.num_GridWidth.Value = (decimal)ReportGlobal.ReportEnvironment.GridLine.Width;
			// Item position maps straight to the DashStyle value; for example, index 1 becomes
			// DashStyle.Dash.
			this.comboBox_LineStyle.SelectedIndex = (int)ReportGlobal.ReportEnvironment.GridLine.Style;
			this.num_MinSize.Value = (decimal)ReportGlobal.ReportEnvironment.MinSize;
			this.num_MaxSize.Value = (decimal)ReportGlobal.ReportEnvironment.MaxSize;
			if (!object.ReferenceEquals(ReportGlobal.ReportEnvironment.DefaultFont.FontFamily, null))
			{
				this.comboBox_FontName.SelectedItem = ReportGlobal.ReportEnvironment.DefaultFont.FontFamily;
			}
			else
			{
				// With no stored family, the first font in the list is selected.
				this.comboBox_FontName.SelectedIndex = 0;
			}
			this.num_FontSize.Value = Convert.ToDecimal(ReportGlobal.ReportEnvironment.DefaultFont.Size);
			// An index of -1 leaves no paper selected, and SetDatas' guard then keeps the existing
			// DefaultPaper.
			this.comboBox_Paper.SelectedIndex = ReportGlobal.ReportEnvironment.IndexOfPaper(ReportGlobal.ReportEnvironment.DefaultPaper.PaperName);
			this.FLineColor = ReportGlobal.ReportEnvironment.GridLine.Color;
			this.panel_LineColor.BackColor = this.FLineColor.Color;
			this.checkBox_PreviewProgress.Checked = ReportGlobal.ReportEnvironment.PreviewProgress;
			this.checkBox_PrintProgress.Checked = ReportGlobal.ReportEnvironment.PrintProgress;
		}

		public void SetDatas()
		{
			ReportGlobal.ReportEnvironment.GridLine.Style = (System.Drawing.Drawing2D.DashStyle)this.comboBox_LineStyle.SelectedIndex;
			// The cast truncates toward zero; these boxes show no decimals, so their values are
			// normally whole.
			ReportGlobal.ReportEnvironment.GridLine.Width = (int)this.num_GridWidth.Value;
			ReportGlobal.ReportEnvironment.MinSize = (int)this.num_MinSize.Value;
			ReportGlobal.ReportEnvironment.MaxSize = (int)this.num_MaxSize.Value;
			// Builds a new font from the chosen family and the size, which may have one decimal
			// place.
			ReportGlobal.ReportEnvironment.DefaultFont = new Font(this.comboBox_FontName.SelectedItem, (float)this.num_FontSize.Value);
			ReportGlobal.ReportEnvironment.GridLine.Color = this.FLineColor;
			if (this.comboBox_Paper.SelectedIndex >= 0)
			{
				ReportGlobal.ReportEnvironment.DefaultPaper = ReportGlobal.ReportEnvironment.Papers[this.comboBox_Paper.SelectedIndex];
			}
			ReportGlobal.ReportEnvironment.PreviewProgress = this.checkBox_PreviewProgress.Checked;
			ReportGlobal.ReportEnvironment.PrintProgress = this.checkBox_PrintProgress.Checked;
		}

		public DialogResult ShowEdit(Form PF)
		{
			// Fills the controls first, so every ShowEdit shows the current environment rather
			// than earlier unsaved edits.
			this.ShowDatas();
			return this.ShowDialog(PF);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each numeric limit is a decimal built from four ints: the low 32 bits first, then scale
		/// 0. For example, {50,0,0,0} gives 50. Button_OK and Button_Close close the dialog with OK
		/// or Cancel, and are also bound to Enter and Esc.
		/// </summary>
		private void InitializeComponent()
		{
			this.Pages = new TabControl();
			this.Page_DesignSpace = new TabPage();
			this.groupBox_Paper = new GroupBox();
			this.comboBox_Paper = new ComboBox();
			this.label_Paper = new Label();
			this.groupBox_Font = new GroupBox();
			this.comboBox_FontName = new Synelix.Enterprise.FontComboBox();
			this.num_FontSize = new NumericUpDown();
			this.label_FontSize = new Label();
			this.label_FontName = new Label();
			this.groupBox_Size = new GroupBox();
			this.num_MaxSize = new NumericUpDown();
			this.label_MaxSize = new Label();
			this.num_MinSize = new NumericUpDown();
			this.label_MinSize = new Label();
			this.groupBox_Grid = new GroupBox();
			this.button_LineColor = new Button();
			this.panel_LineColor = new Panel();
			this.label_LineColor = new Label();
			this.comboBox_LineStyle = new Synelix.Report.LineComboBox();
			this.label_LineStyle = new Label();
			this.num_GridWidth = new NumericUpDown();
			this.label_GridWidth = new Label();
			this.tabPage1 = new TabPage();
			this.checkBox_PrintProgress = new CheckBox();
			this.checkBox_PreviewProgress = new CheckBox();
			this.Button_Close = new Button();
			this.Button_OK = new Button();
			this.Pages.SuspendLayout();
			this.Page_DesignSpace.SuspendLayout();
			this.groupBox_Paper.SuspendLayout();
			this.groupBox_Font.SuspendLayout();
			this.num_FontSize.BeginInit();
			this.groupBox_Size.SuspendLayout();
			this.num_MaxSize.BeginInit();
			this.num_MinSize.BeginInit();
			this.groupBox_Grid.SuspendLayout();
			this.num_GridWidth.BeginInit();
			this.tabPage1.SuspendLayout();
			base.SuspendLayout();
			this.Pages.Controls.Add(this.Page_DesignSpace);
			this.Pages.Controls.Add(this.tabPage1);
			this.Pages.Location = new Point(12, 12);
			this.Pages.Name = "Pages";
			this.Pages.SelectedIndex = 0;
			this.Pages.Size = new Size(449, 348);
			this.Pages.TabIndex = 0;
			this.Page_DesignSpace.Controls.Add(this.groupBox_Paper);
			this.Page_DesignSpace.Controls.Add(this.groupBox_Font);
			this.Page_DesignSpace.Controls.Add(this.groupBox_Size);
			this.Page_DesignSpace.Controls.Add(this.groupBox_Grid);
			this.Page_DesignSpace.Location = new Point(4, 22);
			this.Page_DesignSpace.Name = "Page_DesignSpace";
			this.Page_DesignSpace.Padding = new Padding(3);
			this.Page_DesignSpace.Size = new Size(441, 322);
			this.Page_DesignSpace.TabIndex = 0;
			this.Page_DesignSpace.Text = "设计区";
			this.Page_DesignSpace.UseVisualStyleBackColor = true;
			this.groupBox_Paper.Controls.Add(this.comboBox_Paper);
			this.groupBox_Paper.Controls.Add(this.label_Paper);
			this.groupBox_Paper.Location = new Point(15, 251);
			this.groupBox_Paper.Name = "groupBox_Paper";
			this.groupBox_Paper.Size = new Size(410, 57);
			this.groupBox_Paper.TabIndex = 3;
			this.groupBox_Paper.TabStop = false;
			this.groupBox_Paper.Text = "默认纸张";
			this.comboBox_Paper.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_Paper.FormattingEnabled = true;
			this.comboBox_Paper.Location = new Point(75, 20);
			this.comboBox_Paper.Name = "comboBox_Paper";
			this.comboBox_Paper.Size = new Size(316, 20);
			this.comboBox_Paper.TabIndex = 1;
			this.label_Paper.AutoSize = true;
			this.label_Paper.Location = new Point(33, 22);
			this.label_Paper.Name = "label_Paper";
			this.label_Paper.Size = new Size(29, 12);
			this.label_Paper.TabIndex = 0;
			this.label_Paper.Text = "纸张";
			this.groupBox_Font.Controls.Add(this.comboBox_FontName);
			this.groupBox_Font.Controls.Add(this.num_FontSize);
			this.groupBox_Font.Controls.Add(this.label_FontSize);
			this.groupBox_Font.Controls.Add(this.label_FontName);
			this.groupBox_Font.Location = new Point(15, 185);
			this.groupBox_Font.Name = "groupBox_Font";
			this.groupBox_Font.Size = new Size(410, 57);
			this.groupBox_Font.TabIndex = 2;
			this.groupBox_Font.TabStop = false;
			this.groupBox_Font.Text = "默认字体";
			this.comboBox_FontName.DisplayMember = "Name";
			this.comboBox_FontName.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboBox_FontName.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_FontName.FormattingEnabled = true;
			this.comboBox_FontName.Location = new Point(75, 17);
			this.comboBox_FontName.Name = "comboBox_FontName";
			this.comboBox_FontName.Size = new Size(121, 22);
			this.comboBox_FontName.TabIndex = 1;
			this.num_FontSize.DecimalPlaces = 1;
			this.num_FontSize.Location = new Point(308, 18);
			this.num_FontSize.Name = "num_FontSize";
			this.num_FontSize.Size = new Size(83, 21);
			this.num_FontSize.TabIndex = 3;
			this.label_FontSize.AutoSize = true;
			this.label_FontSize.Location = new Point(267, 22);
			this.label_FontSize.Name = "label_FontSize";
			this.label_FontSize.Size = new Size(29, 12);
			this.label_FontSize.TabIndex = 2;
			this.label_FontSize.Text = "字号";
			this.label_FontName.AutoSize = true;
			this.label_FontName.Location = new Point(33, 22);
			this.label_FontName.Name = "label_FontName";
			this.label_FontName.Size = new Size(29, 12);
			this.label_FontName.TabIndex = 0;
			this.label_FontName.Text = "字体";
			this.groupBox_Size.Controls.Add(this.num_MaxSize);
			this.groupBox_Size.Controls.Add(this.label_MaxSize);
			this.groupBox_Size.Controls.Add(this.num_MinSize);
			this.groupBox_Size.Controls.Add(this.label_MinSize);
			this.groupBox_Size.Location = new Point(15, 119);
			this.groupBox_Size.Name = "groupBox_Size";
			this.groupBox_Size.Size = new Size(410, 57);
			this.groupBox_Size.TabIndex = 1;
			this.groupBox_Size.TabStop = false;
			this.groupBox_Size.Text = "键盘步长";
			int[] maxSizeMaximum = new int[4];
			maxSizeMaximum[0] = 50;
			this.num_MaxSize.Location = new Point(308, 18);
			this.num_MaxSize.Maximum = new decimal(maxSizeMaximum);
			int[] maxSizeMinimum = new int[4];
			maxSizeMinimum[0] = 5;
			this.num_MaxSize.Minimum = new decimal(maxSizeMinimum);
			this.num_MaxSize.Name = "num_MaxSize";
			this.num_MaxSize.Size = new Size(83, 21);
			this.num_MaxSize.TabIndex = 3;
			int[] maxSizeValue = new int[4];
			maxSizeValue[0] = 5;
			this.num_MaxSize.Value = new decimal(maxSizeValue);
			this.label_MaxSize.AutoSize = true;
			this.label_MaxSize.Location = new Point(249, 22);
			this.label_MaxSize.Name = "label_MaxSize";
			this.label_MaxSize.Size = new Size(53, 12);
			this.label_MaxSize.TabIndex = 2;
			this.label_MaxSize.Text = "最大步长";
			int[] minSizeMaximum = new int[4];
			minSizeMaximum[0] = 10;
			this.num_MinSize.Location = new Point(75, 18);
			this.num_MinSize.Maximum = new decimal(minSizeMaximum);
			int[] minSizeMinimum = new int[4];
			minSizeMinimum[0] = 1;
			this.num_MinSize.Minimum = new decimal(minSizeMinimum);
			this.num_MinSize.Name = "num_MinSize";
			this.num_MinSize.Size = new Size(121, 21);
			this.num_MinSize.TabIndex = 1;
			int[] minSizeValue = new int[4];
			minSizeValue[0] = 1;
			this.num_MinSize.Value = new decimal(minSizeValue);
			this.label_MinSize.AutoSize = true;
			this.label_MinSize.Location = new Point(16, 22);
			this.label_MinSize.Name = "label_MinSize";
			this.label_MinSize.Size = new Size(53, 12);
			this.label_MinSize.TabIndex = 0;
			this.label_MinSize.Text = "最小步长";
			this.groupBox_Grid.Controls.Add(this.button_LineColor);
			this.groupBox_Grid.Controls.Add(this.panel_LineColor);
			this.groupBox_Grid.Controls.Add(this.label_LineColor);
			this.groupBox_Grid.Controls.Add(this.comboBox_LineStyle);
			this.groupBox_Grid.Controls.Add(this.label_LineStyle);
			this.groupBox_Grid.Controls.Add(this.num_GridWidth);
			this.groupBox_Grid.Controls.Add(this.label_GridWidth);
			this.groupBox_Grid.Location = new Point(15, 11);
			this.groupBox_Grid.Name = "groupBox_Grid";
			this.groupBox_Grid.Size = new Size(410, 95);
			this.groupBox_Grid.TabIndex = 0;
			this.groupBox_Grid.TabStop = false;
			this.groupBox_Grid.Text = "网格线";
			this.button_LineColor.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.button_LineColor.Location = new Point(171, 55);
			this.button_LineColor.Name = "button_LineColor";
			this.button_LineColor.Size = new Size(25, 25);
			this.button_LineColor.TabIndex = 4;
			this.button_LineColor.UseVisualStyleBackColor = true;
			this.button_LineColor.Click += new EventHandler(this.button_LineColor_Click);
			this.panel_LineColor.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.panel_LineColor.BackColor = Color.Black;
			this.panel_LineColor.BorderStyle = BorderStyle.FixedSingle;
			this.panel_LineColor.Location = new Point(75, 56);
			this.panel_LineColor.Name = "panel_LineColor";
			this.panel_LineColor.Size = new Size(94, 22);
			this.panel_LineColor.TabIndex = 3;
			this.label_LineColor.AutoSize = true;
			this.label_LineColor.Location = new Point(40, 61);
			this.label_LineColor.Name = "label_LineColor";
			this.label_LineColor.Size = new Size(29, 12);
			this.label_LineColor.TabIndex = 2;
			this.label_LineColor.Text = "颜色";
			this.comboBox_LineStyle.DrawMode = DrawMode.OwnerDrawFixed;
			this.comboBox_LineStyle.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_LineStyle.FormattingEnabled = true;
			this.comboBox_LineStyle.ItemHeight = 21;
			this.comboBox_LineStyle.Items.AddRange(new object[]
			{
				"实线",
				"划线",
				"虚线",
				"单点划线",
				"双点划线",
				"无"
			});
			this.comboBox_LineStyle.Location = new Point(75, 20);
			this.comboBox_LineStyle.Name = "comboBox_LineStyle";
			this.comboBox_LineStyle.Size = new Size(316, 27);
			this.comboBox_LineStyle.TabIndex = 1;
			this.label_LineStyle.AutoSize = true;
			this.label_LineStyle.Location = new Point(43, 27);
			this.label_LineStyle.Name = "label_LineStyle";
			this.label_LineStyle.Size = new Size(29, 12);
			this.label_LineStyle.TabIndex = 0;
			this.label_LineStyle.Text = "线型";
			int[] gridWidthMaximum = new int[4];
			gridWidthMaximum[0] = 50;
			this.num_GridWidth.Location = new Point(308, 56);
			this.num_GridWidth.Maximum = new decimal(gridWidthMaximum);
			int[] gridWidthMinimum = new int[4];
			gridWidthMinimum[0] = 2;
			this.num_GridWidth.Minimum = new decimal(gridWidthMinimum);
			this.num_GridWidth.Name = "num_GridWidth";
			this.num_GridWidth.Size = new Size(83, 21);
			this.num_GridWidth.TabIndex = 6;
			int[] gridWidthValue = new int[4];
			gridWidthValue[0] = 2;
			this.num_GridWidth.Value = new decimal(gridWidthValue);
			this.label_GridWidth.AutoSize = true;
			this.label_GridWidth.Location = new Point(273, 60);
			this.label_GridWidth.Name = "label_GridWidth";
			this.label_GridWidth.Size = new Size(29, 12);
			this.label_GridWidth.TabIndex = 5;
			this.label_GridWidth.Text = "宽度";
			this.tabPage1.Controls.Add(this.checkBox_PrintProgress);
			this.tabPage1.Controls.Add(this.checkBox_PreviewProgress);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(441, 322);
			this.tabPage1.TabIndex = 2;
			this.tabPage1.Text = "其它";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.checkBox_PrintProgress.AutoSize = true;
			this.checkBox_PrintProgress.Location = new Point(18, 48);
			this.checkBox_PrintProgress.Name = "checkBox_PrintProgress";
			this.checkBox_PrintProgress.Size = new Size(156, 16);
			this.checkBox_PrintProgress.TabIndex = 13;
			this.checkBox_PrintProgress.Text = "打印时显示报表生成进度";
			this.checkBox_PrintProgress.UseVisualStyleBackColor = true;
			this.checkBox_PreviewProgress.AutoSize = true;
			this.checkBox_PreviewProgress.Location = new Point(18, 17);
			this.checkBox_PreviewProgress.Name = "checkBox_PreviewProgress";
			this.checkBox_PreviewProgress.Size = new Size(156, 16);
			this.checkBox_PreviewProgress.TabIndex = 12;
			this.checkBox_PreviewProgress.Text = "预览时显示报表生成进度";
			this.checkBox_PreviewProgress.UseVisualStyleBackColor = true;
			this.Button_Close.DialogResult = DialogResult.Cancel;
			this.Button_Close.ImageAlign = ContentAlignment.MiddleLeft;
			this.Button_Close.Location = new Point(382, 369);
			this.Button_Close.Name = "Button_Close";
			this.Button_Close.Size = new Size(75, 25);
			this.Button_Close.TabIndex = 2;
			this.Button_Close.Text = "关闭(&C)";
			this.Button_Close.TextAlign = ContentAlignment.MiddleRight;
			this.Button_Close.UseVisualStyleBackColor = true;
			this.Button_OK.DialogResult = DialogResult.OK;
			this.Button_OK.ImageAlign = ContentAlignment.MiddleLeft;
			this.Button_OK.Location = new Point(300, 369);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new Size(75, 25);
			this.Button_OK.TabIndex = 1;
			this.Button_OK.Text = "确定(&O)";
			this.Button_OK.TextAlign = ContentAlignment.MiddleRight;
			this.Button_OK.UseVisualStyleBackColor = true;
			base.AcceptButton = this.Button_OK;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.Button_Close;
			base.ClientSize = new Size(472, 406);
			base.Controls.Add(this.Button_OK);
			base.Controls.Add(this.Button_Close);
			base.Controls.Add(this.Pages);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "ReportOptionForm";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			this.Text = "选项";
			this.Pages.ResumeLayout(false);
			this.Page_DesignSpace.ResumeLayout(false);
			this.groupBox_Paper.ResumeLayout(false);
			this.groupBox_Paper.PerformLayout();
			this.groupBox_Font.ResumeLayout(false);
			this.groupBox_Font.PerformLayout();
			this.num_FontSize.EndInit();
			this.groupBox_Size.ResumeLayout(false);
			this.groupBox_Size.PerformLayout();
			this.num_MaxSize.EndInit();
			this.num_MinSize.EndInit();
			this.groupBox_Grid.ResumeLayout(false);
			this.groupBox_Grid.PerformLayout();
			this.num_GridWidth.EndInit();
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
