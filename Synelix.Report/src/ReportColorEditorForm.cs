/*
 * A modal dialog that shows a ColorEditList for one ReportColor and closes with OK when the list
 * raises its color-button click. The caller then reads the list's current color through EditColor.
 */
using System;
using System.Windows.Forms;

namespace Synelix.Report
{
    public partial class ReportColorEditorForm : ReportAncestorForm
    {
        public ReportColorEditorForm()
        {
            InitializeComponent();
            this.ColorEditList.OnColorButtonClick += OnColorButtonClick;
        }

        private void OnColorButtonClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        public ReportColor EditColor
        {
            get { return ColorEditList.Color; }
        }

        public DialogResult ShowEditor(String Title, ReportColor dsColor, Form F)
        {
            // The color is assigned before the buttons are created and before its LocalName fills
            // the top label, so dsColor must not be null.
            this.ColorEditList.Color = dsColor;
            this.ColorEditList.CreateColorButtons();
            this.ColorEditList.TopLabel.Text = "当前颜色:" + dsColor.LocalName;
            this.ColorEditList.FFirstShow = true;
            this.Text = Title;
            return this.ShowDialog(F);
        }
    }
}
