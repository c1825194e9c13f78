using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Synelix.Report.Design
{
    partial class ReportPrintEventForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportPrintEventForm));
            this.imageList_CodeCompetion = new System.Windows.Forms.ImageList(this.components);
            this.Button_OK = new System.Windows.Forms.Button();
            this.Button_Close = new System.Windows.Forms.Button();
            this.CodeEditorControl_Editor = new Synelix.CodeEditor.CodeEditorControl();
            this.SuspendLayout();
            //
            // imageList_CodeCompetion
            //
            this.imageList_CodeCompetion.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_CodeCompetion.ImageStream")));
            this.imageList_CodeCompetion.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_CodeCompetion.Images.SetKeyName(0, "Class.png");
            this.imageList_CodeCompetion.Images.SetKeyName(1, "Mothed.png");
            this.imageList_CodeCompetion.Images.SetKeyName(2, "Property.png");
            this.imageList_CodeCompetion.Images.SetKeyName(3, "Field.png");
            this.imageList_CodeCompetion.Images.SetKeyName(4, "Enum.png");
            this.imageList_CodeCompetion.Images.SetKeyName(5, "NameSpace.png");
            this.imageList_CodeCompetion.Images.SetKeyName(6, "Event.png");
            this.imageList_CodeCompetion.Images.SetKeyName(7, "Interface.png");
            //
            // Button_OK
            //
            this.Button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_OK.Location = new System.Drawing.Point(540, 517);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(75, 25);
            this.Button_OK.TabIndex = 3;
            this.Button_OK.Text = "保存(&S)";
            this.Button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            //
            // Button_Close
            //
            this.Button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_Close.Location = new System.Drawing.Point(622, 517);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(75, 25);
            this.Button_Close.TabIndex = 4;
            this.Button_Close.Text = "关闭(&C)";
            this.Button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Close.UseVisualStyleBackColor = true;
            //
            // CodeEditorControl_Editor
            //
            this.CodeEditorControl_Editor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CodeEditorControl_Editor.GetCodesEvent = null;
            this.CodeEditorControl_Editor.IsReadOnly = false;
            this.CodeEditorControl_Editor.LineViewerStyle = Synelix.CodeEditor.Document.LineViewerStyle.FullRow;
            this.CodeEditorControl_Editor.Location = new System.Drawing.Point(12, 10);
            this.CodeEditorControl_Editor.Name = "CodeEditorControl_Editor";
            this.CodeEditorControl_Editor.PrefixLength = 0;
            this.CodeEditorControl_Editor.PrefixLine = 0;
            this.CodeEditorControl_Editor.ShowLineNumbers = false;
            this.CodeEditorControl_Editor.Size = new System.Drawing.Size(685, 499);
            this.CodeEditorControl_Editor.TabIndex = 5;
            //
            // ReportPrintEventForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 554);
            this.Controls.Add(this.CodeEditorControl_Editor);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.Button_Close);
            this.MinimizeBox = false;
            this.Name = "ReportPrintEventForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "报表事件编辑";
            this.Load += new System.EventHandler(this.ReportPrintEventForm_Load);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.ImageList imageList_CodeCompetion;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.Button Button_Close;
        public Synelix.CodeEditor.CodeEditorControl CodeEditorControl_Editor;

    }
}
