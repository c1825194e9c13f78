using System.Drawing;
using System.Windows.Forms;
namespace Synelix.Report.Design
{
    partial class ParagraphDesignForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 必需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Alignment = new System.Windows.Forms.Panel();
            this.Layout_Alignment = new System.Windows.Forms.TableLayoutPanel();
            this.button_Alignment_BottomLeft = new System.Windows.Forms.Button();
            this.button_Alignment_TopRight = new System.Windows.Forms.Button();
            this.button_Alignment_MiddleLeft = new System.Windows.Forms.Button();
            this.button_Alignment_BottomRight = new System.Windows.Forms.Button();
            this.button_Alignment_BottomCenter = new System.Windows.Forms.Button();
            this.button_Alignment_MiddleCenter = new System.Windows.Forms.Button();
            this.button_Alignment_TopCenter = new System.Windows.Forms.Button();
            this.button_Alignment_MiddleRight = new System.Windows.Forms.Button();
            this.button_Alignment_TopLeft = new System.Windows.Forms.Button();
            this.panel_Paragraph = new System.Windows.Forms.Panel();
            this.num_PaddingBottom = new System.Windows.Forms.NumericUpDown();
            this.num_PaddingTop = new System.Windows.Forms.NumericUpDown();
            this.num_PaddingRight = new System.Windows.Forms.NumericUpDown();
            this.num_PaddingLeft = new System.Windows.Forms.NumericUpDown();
            this.num_ParagraphGap = new System.Windows.Forms.NumericUpDown();
            this.num_LineGap = new System.Windows.Forms.NumericUpDown();
            this.num_CharGap = new System.Windows.Forms.NumericUpDown();
            this.lable_Cliped = new System.Windows.Forms.Label();
            this.label_AutoWrap = new System.Windows.Forms.Label();
            this.checkBox_Paragraph_Cliped = new System.Windows.Forms.CheckBox();
            this.checkBox_Paragraph_AutoWrap = new System.Windows.Forms.CheckBox();
            this.label_PaddingBottom = new System.Windows.Forms.Label();
            this.label_PaddingTop = new System.Windows.Forms.Label();
            this.label_PaddingRight = new System.Windows.Forms.Label();
            this.label_PaddingLeft = new System.Windows.Forms.Label();
            this.label_ParagraphGap = new System.Windows.Forms.Label();
            this.label_LineGap = new System.Windows.Forms.Label();
            this.label_CharGap = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel_Alignment.SuspendLayout();
            this.Layout_Alignment.SuspendLayout();
            this.panel_Paragraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaddingBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaddingTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaddingRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaddingLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParagraphGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_LineGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CharGap)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 402);
            this.panel1.Size = new System.Drawing.Size(154, 30);
            // 
            // Button_Dock
            // 
            this.Button_Dock.Location = new System.Drawing.Point(124, 0);
            // 
            // panel_Alignment
            // 
            this.panel_Alignment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Alignment.Controls.Add(this.Layout_Alignment);
            this.panel_Alignment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Alignment.Location = new System.Drawing.Point(0, 273);
            this.panel_Alignment.Name = "panel_Alignment";
            this.panel_Alignment.Size = new System.Drawing.Size(154, 129);
            this.panel_Alignment.TabIndex = 50;
            // 
            // Layout_Alignment
            // 
            this.Layout_Alignment.ColumnCount = 3;
            this.Layout_Alignment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.Layout_Alignment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.Layout_Alignment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.Layout_Alignment.Controls.Add(this.button_Alignment_BottomLeft, 0, 2);
            this.Layout_Alignment.Controls.Add(this.button_Alignment_TopRight, 2, 0);
            this.Layout_Alignment.Controls.Add(this.button_Alignment_MiddleLeft, 0, 1);
            this.Layout_Alignment.Controls.Add(this.button_Alignment_BottomRight, 2, 2);
            this.Layout_Alignment.Controls.Add(this.button_Alignment_BottomCenter, 1, 2);
            this.Layout_Alignment.Controls.Add(this.button_Alignment_MiddleCenter, 1, 1);
            this.Layout_Alignment.Controls.Add(this.button_Alignment_TopCenter, 0, 0);
            this.Layout_Alignment.Controls.Add(this.button_Alignment_MiddleRight, 2, 1);
            this.Layout_Alignment.Controls.Add(this.button_Alignment_TopLeft, 1, 0);
            this.Layout_Alignment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Layout_Alignment.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.Layout_Alignment.Location = new System.Drawing.Point(0, 0);
            this.Layout_Alignment.Name = "Layout_Alignment";
            this.Layout_Alignment.RowCount = 3;
            this.Layout_Alignment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.Layout_Alignment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.Layout_Alignment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.4F));
            this.Layout_Alignment.Size = new System.Drawing.Size(152, 127);
            this.Layout_Alignment.TabIndex = 46;
            // 
            // button_Alignment_BottomLeft
            // 
            this.button_Alignment_BottomLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button_Alignment_BottomLeft.Location = new System.Drawing.Point(3, 90);
            this.button_Alignment_BottomLeft.Name = "button_Alignment_BottomLeft";
            this.button_Alignment_BottomLeft.Size = new System.Drawing.Size(30, 30);
            this.button_Alignment_BottomLeft.TabIndex = 25;
            this.button_Alignment_BottomLeft.UseVisualStyleBackColor = true;
            this.button_Alignment_BottomLeft.Click += new System.EventHandler(this.Cell_Text_Alignment_Click);
            // 
            // button_Alignment_TopRight
            // 
            this.button_Alignment_TopRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button_Alignment_TopRight.Location = new System.Drawing.Point(119, 6);
            this.button_Alignment_TopRight.Name = "button_Alignment_TopRight";
            this.button_Alignment_TopRight.Size = new System.Drawing.Size(30, 30);
            this.button_Alignment_TopRight.TabIndex = 19;
            this.button_Alignment_TopRight.UseVisualStyleBackColor = true;
            this.button_Alignment_TopRight.Click += new System.EventHandler(this.Cell_Text_Alignment_Click);
            // 
            // button_Alignment_MiddleLeft
            // 
            this.button_Alignment_MiddleLeft.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button_Alignment_MiddleLeft.Location = new System.Drawing.Point(3, 48);
            this.button_Alignment_MiddleLeft.Name = "button_Alignment_MiddleLeft";
            this.button_Alignment_MiddleLeft.Size = new System.Drawing.Size(30, 30);
            this.button_Alignment_MiddleLeft.TabIndex = 20;
            this.button_Alignment_MiddleLeft.UseVisualStyleBackColor = true;
            this.button_Alignment_MiddleLeft.Click += new System.EventHandler(this.Cell_Text_Alignment_Click);
            // 
            // button_Alignment_BottomRight
            // 
            this.button_Alignment_BottomRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button_Alignment_BottomRight.Location = new System.Drawing.Point(119, 90);
            this.button_Alignment_BottomRight.Name = "button_Alignment_BottomRight";
            this.button_Alignment_BottomRight.Size = new System.Drawing.Size(30, 30);
            this.button_Alignment_BottomRight.TabIndex = 23;
            this.button_Alignment_BottomRight.UseVisualStyleBackColor = true;
            this.button_Alignment_BottomRight.Click += new System.EventHandler(this.Cell_Text_Alignment_Click);
            // 
            // button_Alignment_BottomCenter
            // 
            this.button_Alignment_BottomCenter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Alignment_BottomCenter.Location = new System.Drawing.Point(60, 90);
            this.button_Alignment_BottomCenter.Name = "button_Alignment_BottomCenter";
            this.button_Alignment_BottomCenter.Size = new System.Drawing.Size(30, 30);
            this.button_Alignment_BottomCenter.TabIndex = 24;
            this.button_Alignment_BottomCenter.UseVisualStyleBackColor = true;
            this.button_Alignment_BottomCenter.Click += new System.EventHandler(this.Cell_Text_Alignment_Click);
            // 
            // button_Alignment_MiddleCenter
            // 
            this.button_Alignment_MiddleCenter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Alignment_MiddleCenter.BackColor = System.Drawing.Color.SkyBlue;
            this.button_Alignment_MiddleCenter.Location = new System.Drawing.Point(60, 48);
            this.button_Alignment_MiddleCenter.Name = "button_Alignment_MiddleCenter";
            this.button_Alignment_MiddleCenter.Size = new System.Drawing.Size(30, 30);
            this.button_Alignment_MiddleCenter.TabIndex = 21;
            this.button_Alignment_MiddleCenter.UseVisualStyleBackColor = false;
            this.button_Alignment_MiddleCenter.Click += new System.EventHandler(this.Cell_Text_Alignment_Click);
            // 
            // button_Alignment_TopCenter
            // 
            this.button_Alignment_TopCenter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button_Alignment_TopCenter.BackColor = System.Drawing.Color.Transparent;
            this.button_Alignment_TopCenter.Location = new System.Drawing.Point(3, 6);
            this.button_Alignment_TopCenter.Name = "button_Alignment_TopCenter";
            this.button_Alignment_TopCenter.Size = new System.Drawing.Size(30, 30);
            this.button_Alignment_TopCenter.TabIndex = 26;
            this.button_Alignment_TopCenter.UseVisualStyleBackColor = false;
            this.button_Alignment_TopCenter.Click += new System.EventHandler(this.Cell_Text_Alignment_Click);
            // 
            // button_Alignment_MiddleRight
            // 
            this.button_Alignment_MiddleRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button_Alignment_MiddleRight.Location = new System.Drawing.Point(119, 48);
            this.button_Alignment_MiddleRight.Name = "button_Alignment_MiddleRight";
            this.button_Alignment_MiddleRight.Size = new System.Drawing.Size(30, 30);
            this.button_Alignment_MiddleRight.TabIndex = 22;
            this.button_Alignment_MiddleRight.UseVisualStyleBackColor = true;
            this.button_Alignment_MiddleRight.Click += new System.EventHandler(this.Cell_Text_Alignment_Click);
            // 
            // button_Alignment_TopLeft
            // 
            this.button_Alignment_TopLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button_Alignment_TopLeft.Location = new System.Drawing.Point(60, 6);
            this.button_Alignment_TopLeft.Name = "button_Alignment_TopLeft";
            this.button_Alignment_TopLeft.Size = new System.Drawing.Size(30, 30);
            this.button_Alignment_TopLeft.TabIndex = 12;
            this.button_Alignment_TopLeft.UseVisualStyleBackColor = true;
            this.button_Alignment_TopLeft.Click += new System.EventHandler(this.Cell_Text_Alignment_Click);
            // 
            // panel_Paragraph
            // 
            this.panel_Paragraph.Controls.Add(this.num_PaddingBottom);
            this.panel_Paragraph.Controls.Add(this.num_PaddingTop);
            this.panel_Paragraph.Controls.Add(this.num_PaddingRight);
            this.panel_Paragraph.Controls.Add(this.num_PaddingLeft);
            this.panel_Paragraph.Controls.Add(this.num_ParagraphGap);
            this.panel_Paragraph.Controls.Add(this.num_LineGap);
            this.panel_Paragraph.Controls.Add(this.num_CharGap);
            this.panel_Paragraph.Controls.Add(this.lable_Cliped);
            this.panel_Paragraph.Controls.Add(this.label_AutoWrap);
            this.panel_Paragraph.Controls.Add(this.checkBox_Paragraph_Cliped);
            this.panel_Paragraph.Controls.Add(this.checkBox_Paragraph_AutoWrap);
            this.panel_Paragraph.Controls.Add(this.label_PaddingBottom);
            this.panel_Paragraph.Controls.Add(this.label_PaddingTop);
            this.panel_Paragraph.Controls.Add(this.label_PaddingRight);
            this.panel_Paragraph.Controls.Add(this.label_PaddingLeft);
            this.panel_Paragraph.Controls.Add(this.label_ParagraphGap);
            this.panel_Paragraph.Controls.Add(this.label_LineGap);
            this.panel_Paragraph.Controls.Add(this.label_CharGap);
            this.panel_Paragraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Paragraph.Location = new System.Drawing.Point(0, 0);
            this.panel_Paragraph.Name = "panel_Paragraph";
            this.panel_Paragraph.Size = new System.Drawing.Size(154, 273);
            this.panel_Paragraph.TabIndex = 51;
            // 
            // num_PaddingBottom
            // 
            this.num_PaddingBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.num_PaddingBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.num_PaddingBottom.Location = new System.Drawing.Point(82, 192);
            this.num_PaddingBottom.Name = "num_PaddingBottom";
            this.num_PaddingBottom.Size = new System.Drawing.Size(54, 21);
            this.num_PaddingBottom.TabIndex = 47;
            this.num_PaddingBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // num_PaddingTop
            // 
            this.num_PaddingTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.num_PaddingTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.num_PaddingTop.Location = new System.Drawing.Point(82, 162);
            this.num_PaddingTop.Name = "num_PaddingTop";
            this.num_PaddingTop.Size = new System.Drawing.Size(54, 21);
            this.num_PaddingTop.TabIndex = 46;
            this.num_PaddingTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // num_PaddingRight
            // 
            this.num_PaddingRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.num_PaddingRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.num_PaddingRight.Location = new System.Drawing.Point(82, 132);
            this.num_PaddingRight.Name = "num_PaddingRight";
            this.num_PaddingRight.Size = new System.Drawing.Size(54, 21);
            this.num_PaddingRight.TabIndex = 45;
            this.num_PaddingRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // num_PaddingLeft
            // 
            this.num_PaddingLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.num_PaddingLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.num_PaddingLeft.Location = new System.Drawing.Point(82, 102);
            this.num_PaddingLeft.Name = "num_PaddingLeft";
            this.num_PaddingLeft.Size = new System.Drawing.Size(54, 21);
            this.num_PaddingLeft.TabIndex = 44;
            this.num_PaddingLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // num_ParagraphGap
            // 
            this.num_ParagraphGap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.num_ParagraphGap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.num_ParagraphGap.Location = new System.Drawing.Point(82, 72);
            this.num_ParagraphGap.Name = "num_ParagraphGap";
            this.num_ParagraphGap.Size = new System.Drawing.Size(54, 21);
            this.num_ParagraphGap.TabIndex = 43;
            this.num_ParagraphGap.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // num_LineGap
            // 
            this.num_LineGap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.num_LineGap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.num_LineGap.Location = new System.Drawing.Point(82, 42);
            this.num_LineGap.Name = "num_LineGap";
            this.num_LineGap.Size = new System.Drawing.Size(54, 21);
            this.num_LineGap.TabIndex = 42;
            this.num_LineGap.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // num_CharGap
            // 
            this.num_CharGap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.num_CharGap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.num_CharGap.Location = new System.Drawing.Point(82, 12);
            this.num_CharGap.Name = "num_CharGap";
            this.num_CharGap.Size = new System.Drawing.Size(54, 21);
            this.num_CharGap.TabIndex = 41;
            this.num_CharGap.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lable_Cliped
            // 
            this.lable_Cliped.AutoSize = true;
            this.lable_Cliped.Location = new System.Drawing.Point(15, 256);
            this.lable_Cliped.Name = "lable_Cliped";
            this.lable_Cliped.Size = new System.Drawing.Size(53, 12);
            this.lable_Cliped.TabIndex = 40;
            this.lable_Cliped.Text = "超长截断";
            // 
            // label_AutoWrap
            // 
            this.label_AutoWrap.AutoSize = true;
            this.label_AutoWrap.Location = new System.Drawing.Point(15, 226);
            this.label_AutoWrap.Name = "label_AutoWrap";
            this.label_AutoWrap.Size = new System.Drawing.Size(53, 12);
            this.label_AutoWrap.TabIndex = 39;
            this.label_AutoWrap.Text = "自动折行";
            // 
            // checkBox_Paragraph_Cliped
            // 
            this.checkBox_Paragraph_Cliped.AutoSize = true;
            this.checkBox_Paragraph_Cliped.Location = new System.Drawing.Point(82, 255);
            this.checkBox_Paragraph_Cliped.Name = "checkBox_Paragraph_Cliped";
            this.checkBox_Paragraph_Cliped.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Paragraph_Cliped.TabIndex = 38;
            this.checkBox_Paragraph_Cliped.UseVisualStyleBackColor = true;
            // 
            // checkBox_Paragraph_AutoWrap
            // 
            this.checkBox_Paragraph_AutoWrap.AutoSize = true;
            this.checkBox_Paragraph_AutoWrap.Location = new System.Drawing.Point(82, 225);
            this.checkBox_Paragraph_AutoWrap.Name = "checkBox_Paragraph_AutoWrap";
            this.checkBox_Paragraph_AutoWrap.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Paragraph_AutoWrap.TabIndex = 37;
            this.checkBox_Paragraph_AutoWrap.UseVisualStyleBackColor = true;
            // 
            // label_PaddingBottom
            // 
            this.label_PaddingBottom.AutoSize = true;
            this.label_PaddingBottom.Location = new System.Drawing.Point(15, 196);
            this.label_PaddingBottom.Name = "label_PaddingBottom";
            this.label_PaddingBottom.Size = new System.Drawing.Size(41, 12);
            this.label_PaddingBottom.TabIndex = 35;
            this.label_PaddingBottom.Text = "下缩进";
            // 
            // label_PaddingTop
            // 
            this.label_PaddingTop.AutoSize = true;
            this.label_PaddingTop.Location = new System.Drawing.Point(15, 166);
            this.label_PaddingTop.Name = "label_PaddingTop";
            this.label_PaddingTop.Size = new System.Drawing.Size(41, 12);
            this.label_PaddingTop.TabIndex = 33;
            this.label_PaddingTop.Text = "上缩进";
            // 
            // label_PaddingRight
            // 
            this.label_PaddingRight.AutoSize = true;
            this.label_PaddingRight.Location = new System.Drawing.Point(15, 136);
            this.label_PaddingRight.Name = "label_PaddingRight";
            this.label_PaddingRight.Size = new System.Drawing.Size(41, 12);
            this.label_PaddingRight.TabIndex = 31;
            this.label_PaddingRight.Text = "右缩进";
            // 
            // label_PaddingLeft
            // 
            this.label_PaddingLeft.AutoSize = true;
            this.label_PaddingLeft.Location = new System.Drawing.Point(15, 106);
            this.label_PaddingLeft.Name = "label_PaddingLeft";
            this.label_PaddingLeft.Size = new System.Drawing.Size(41, 12);
            this.label_PaddingLeft.TabIndex = 29;
            this.label_PaddingLeft.Text = "左缩进";
            // 
            // label_ParagraphGap
            // 
            this.label_ParagraphGap.AutoSize = true;
            this.label_ParagraphGap.Location = new System.Drawing.Point(15, 76);
            this.label_ParagraphGap.Name = "label_ParagraphGap";
            this.label_ParagraphGap.Size = new System.Drawing.Size(41, 12);
            this.label_ParagraphGap.TabIndex = 27;
            this.label_ParagraphGap.Text = "段间距";
            // 
            // label_LineGap
            // 
            this.label_LineGap.AutoSize = true;
            this.label_LineGap.Location = new System.Drawing.Point(15, 46);
            this.label_LineGap.Name = "label_LineGap";
            this.label_LineGap.Size = new System.Drawing.Size(41, 12);
            this.label_LineGap.TabIndex = 25;
            this.label_LineGap.Text = "行间距";
            // 
            // label_CharGap
            // 
            this.label_CharGap.AutoSize = true;
            this.label_CharGap.Location = new System.Drawing.Point(15, 16);
            this.label_CharGap.Name = "label_CharGap";
            this.label_CharGap.Size = new System.Drawing.Size(41, 12);
            this.label_CharGap.TabIndex = 23;
            this.label_CharGap.Text = "字间距";
            // 
            // ParagraphDesignForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(154, 432);
            this.Controls.Add(this.panel_Paragraph);
            this.Controls.Add(this.panel_Alignment);
            this.MinimumSize = new System.Drawing.Size(170, 470);
            this.Name = "ParagraphDesignForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "文本段落";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel_Alignment, 0);
            this.Controls.SetChildIndex(this.panel_Paragraph, 0);
            this.panel1.ResumeLayout(false);
            this.panel_Alignment.ResumeLayout(false);
            this.Layout_Alignment.ResumeLayout(false);
            this.panel_Paragraph.ResumeLayout(false);
            this.panel_Paragraph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaddingBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaddingTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaddingRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_PaddingLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ParagraphGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_LineGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_CharGap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panel_Alignment;
        private TableLayoutPanel Layout_Alignment;
        private Button button_Alignment_BottomLeft;
        private Button button_Alignment_TopRight;
        private Button button_Alignment_MiddleLeft;
        private Button button_Alignment_BottomRight;
        private Button button_Alignment_BottomCenter;
        private Button button_Alignment_MiddleCenter;
        private Button button_Alignment_TopCenter;
        private Button button_Alignment_MiddleRight;
        private Button button_Alignment_TopLeft;
        private Panel panel_Paragraph;
        private NumericUpDown num_PaddingBottom;
        private NumericUpDown num_PaddingTop;
        private NumericUpDown num_PaddingRight;
        private NumericUpDown num_PaddingLeft;
        private NumericUpDown num_ParagraphGap;
        private NumericUpDown num_LineGap;
        private NumericUpDown num_CharGap;
        private Label lable_Cliped;
        private Label label_AutoWrap;
        private CheckBox checkBox_Paragraph_Cliped;
        private CheckBox checkBox_Paragraph_AutoWrap;
        private Label label_PaddingBottom;
        private Label label_PaddingTop;
        private Label label_PaddingRight;
        private Label label_PaddingLeft;
        private Label label_ParagraphGap;
        private Label label_LineGap;
        private Label label_CharGap;
    }
}
