/*
 * Extends the browse form with a toolbar of verbs supplied by DataFrame. DoCreated subscribes to
 * the data set's record and page events and builds the toolbar. After that, record inserts,
 * updates, deletes and row moves, as well as DoOnFillDataSet, re-read each verb's enabled and
 * visible state, while a page change rebinds the grid to the current page. DoClosed removes the
 * same subscriptions, so the two run as a pair.
 */
namespace Synelix.Framework.Win
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for VerbForm.
    /// </summary>
    public class VerbForm : Synelix.Framework.Win.BrowseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.ToolStrip Toolbar_Verb;  // 特殊功能工具条

        #region 构造函数
        public VerbForm()
        {
            // Places the toolbar inside the inherited Panel_Condition, so that panel must already
            // exist when this runs.
            this.InitializeComponent();
        }

        public VerbForm(BSDataSetFrame frame) : base(frame)
        {
            this.InitializeComponent();
        }
        #endregion

        #region Created/Closed
        protected override void DoCreated()
        {
            base.DoCreated();
            DataSetFrame.OnInsertRecord  += new EventHandler(DataSetFrame_OnRecordChange);
            DataSetFrame.OnUpdateRecord  += new EventHandler(DataSetFrame_OnRecordChange);
            DataSetFrame.OnDeleteRecord  += new EventHandler(DataSetFrame_OnRecordChange);
            DataSetFrame.OnRowIndexChanged  += new EventHandler(DataSetFrame_OnRecordChange);
            DataSetFrame.OnPageIndexChanged  += new EventHandler(DataSetFrame_OnPageIndexChanged);

            // SetVerbToolbar sets no enabled or visible state, so items keep their defaults until
            // a record change or fill refreshes them.
            SetVerbToolbar();
        }

        private void DataSetFrame_OnRecordChange(object sender, EventArgs e)
        {
            this.DoRecordChange();
        }

        protected override void DoClosed()
        {
            base.DoClosed();
            // Fresh delegates compare equal by target and method, so each -= detaches the handler
            // added in DoCreated.
            DataSetFrame.OnInsertRecord  -= new EventHandler(DataSetFrame_OnRecordChange);
            DataSetFrame.OnUpdateRecord  -= new EventHandler(DataSetFrame_OnRecordChange);
            DataSetFrame.OnDeleteRecord  -= new EventHandler(DataSetFrame_OnRecordChange);
            DataSetFrame.OnRowIndexChanged  -= new EventHandler(DataSetFrame_OnRecordChange);
            DataSetFrame.OnPageIndexChanged  -= new EventHandler(DataSetFrame_OnPageIndexChanged);
        }

        /// <summary>
        /// Virtual hook for record changes; an override that skips the base call loses the toolbar
        /// refresh.
        /// </summary>
        protected virtual void DoRecordChange()
        {
            this.SetVerbToolbar_Buttons_Status();
        }

        protected override void DoOnFillDataSet()
        {
            this.SetVerbToolbar_Buttons_Status();
        }

        private void DataSetFrame_OnPageIndexChanged(object sender, EventArgs e)
        {
            Grid.DataSource =DataSetFrame.PageTable;

            // PageIndex is zero-based, so page 0 shows as "1".
            this.TextBox_PageIndex.Text = (DataSetFrame.PageIndex + 1).ToString();

        }
        #endregion

        #region SetVerbToolbar
        protected virtual void SetVerbToolbar()
        {
            if (!object.ReferenceEquals(DataFrame, null))
            {
                this.Toolbar_Verb.Visible = true;
                // Clearing first lets a repeat call rebuild the toolbar rather than append
                // duplicates.
                this.Toolbar_Verb.Items.Clear();
                for (int i = 0; i < DataFrame.GetVerbCount(); i++)
                {
                    int SubCount = DataFrame.GetSubVerbCount(i);

                    ToolStripItem Button;

                    // A verb with no sub-verbs becomes a plain button, and any other count gives a
                    // drop-down. The cast below relies on this, since its loop only runs when
                    // SubCount is positive.
                    switch (SubCount)
                    {
                        case 0: Button = new ToolStripButton(); break;
                        default: Button = new ToolStripDropDownButton(); break;
                    }

                    Button.Text = DataFrame.GetVerbTitle(i);
                    Button.Image = DataFrame.GetImage(i);
                    Button.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    // The Tag carries the verb index for VerbButtonClick; a drop-down button's own
                    // click is wired too.
                    Button.Tag = i;
                    Button.Click += new EventHandler(DataFrame.VerbButtonClick);

                    this.Toolbar_Verb.Items.Add(Button);

                    for (int n = 0; n < SubCount; n++)
                    {
                        ToolStripMenuItem subItem = new ToolStripMenuItem();
                        subItem.Text = DataFrame.GetSubVerbTitle(i, n);
                        subItem.Image = DataFrame.GetSubVerbImage(i, n);
                        subItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                        // Sub-verb tags are the two indices joined by a comma; for example, verb
                        // 2, sub-verb 0 gives "2,0".
                        subItem.Tag = string.Format("{0},{1}", i.ToString(), n.ToString());

                        subItem.Click += new EventHandler(DataFrame.SubVerbButtonClick);
                        (Button as ToolStripDropDownButton).DropDownItems.Add(subItem);
                    }
                }
            }
        }

        protected virtual void SetVerbToolbar_Buttons_Status()
        {
            if (!object.ReferenceEquals(DataFrame, null))
            {
                // Control.Visible reads false while the form or a parent control is hidden, so no
                // refresh happens then.
                if (this.Toolbar_Verb.Visible)
                {
                    // Item position is taken as the verb index, which holds because SetVerbToolbar
                    // adds exactly one item per verb, in order.
                    for (int i = 0; i < this.Toolbar_Verb.Items.Count; i++)
                    {
                        this.Toolbar_Verb.Items[i].Enabled = DataFrame.GetVerbStatus(i);
                        this.Toolbar_Verb.Items[i].Visible = DataFrame.GetVerbVisible(i);
                        if (this.Toolbar_Verb.Items[i] is ToolStripDropDownButton)
                        {
                            ToolStripDropDownButton tbb = this.Toolbar_Verb.Items[i] as ToolStripDropDownButton;
                            for (int n = 0; n < tbb.DropDownItems.Count; n++)
                            {
                                tbb.DropDownItems[n].Enabled = DataFrame.GetSubVerbStatus(i, n);
                                tbb.DropDownItems[n].Visible = DataFrame.GetSubVisible(i, n);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Owned components are released only on explicit disposal, not from a finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Designer generated code
        #pragma warning disable 1591
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Toolbar_Verb = new System.Windows.Forms.ToolStrip();
            this.Panel.SuspendLayout();
            this.Panel_Condition.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Location = new System.Drawing.Point(0, 328);
            this.Panel.Size = new System.Drawing.Size(827, 191);
            // 
            // Panel_Condition
            // 
            this.Panel_Condition.Controls.Add(this.Toolbar_Verb);
            this.Panel_Condition.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Condition.Location = new System.Drawing.Point(0, 25);
            this.Panel_Condition.Size = new System.Drawing.Size(827, 30);
            this.Panel_Condition.TabIndex = 1;
            // 
            // Toolbar_Verb
            // 
            this.Toolbar_Verb.BackColor = System.Drawing.SystemColors.Window;
            this.Toolbar_Verb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Toolbar_Verb.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Toolbar_Verb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Toolbar_Verb.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Toolbar_Verb.Location = new System.Drawing.Point(0, 5);
            this.Toolbar_Verb.Name = "Toolbar_Verb";
            this.Toolbar_Verb.Size = new System.Drawing.Size(827, 25);
            this.Toolbar_Verb.TabIndex = 50;
            // 
            // VerbForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 519);
            this.Name = "VerbForm";
            this.Text = "操作功能窗体";
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Panel_Condition.ResumeLayout(false);
            this.Panel_Condition.PerformLayout();
            this.ResumeLayout(false);

        }

        #pragma warning restore 1591
        #endregion

    }
}
