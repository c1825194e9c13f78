/*
 * Shows one entry read-only: its delegation, event, age group, item, name, result, state and
 * description, plus a grid of its members. DoShowData copies the grid's current row into the text
 * boxes, then points the frame's MemberList at that entry's ID and refills it. The member grid is
 * bound to that list on first use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;
using Province.CYSAVEX.GameEntry.Database;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// 报名属性窗体
    /// </summary>
    public class EntryPropertyForm : EditForm
    {
        private IContainer components;
        private TextBox textBox_Name;
        private TextBox textBox_Delegation;
        private TextBox textBox_Event;
        private TextBox textBox_AgeGroup;
        private TextBox textBox_EventItem;
        private TextBox textBox_Result;
        private TextBox textBox_State;
        private TextBox textBox_Description;
        private Label label_Member;
        private FrameGridView Grid_Member;

        #region 窗体设计器生成代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds a caption and a read-only text box 84 pixels to its right on the same row, and
        /// returns the box. The caption sits 4 pixels lower so its text lines up.
        /// </summary>
        private TextBox NewField(string caption, int x, int y, int width)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y + 4);
            label.Text = caption;
            this.EditPanel.Controls.Add(label);

            TextBox textBox = new TextBox();
            textBox.Location = new Point(x + 84, y);
            textBox.Size = new Size(width, 21);
            textBox.ReadOnly = true;
            this.EditPanel.Controls.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// Two columns at x 12 and 264, rows 28 pixels apart. The description spans both columns,
        /// and the member grid below is anchored on all sides so it grows with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.EditPanel.SuspendLayout();

            this.textBox_Delegation = NewField(GameEntryIntf.Entry.DelegationName.DisplayName, 12, 12, 156);
            this.textBox_Event = NewField(GameEntryIntf.Entry.EventName.DisplayName, 264, 12, 156);
            this.textBox_AgeGroup = NewField(GameEntryIntf.Entry.AgeGroupName.DisplayName, 12, 40, 156);
            this.textBox_EventItem = NewField(GameEntryIntf.Entry.EventItemName.DisplayName, 264, 40, 156);
            this.textBox_Name = NewField(GameEntryIntf.Entry.Name.DisplayName, 12, 68, 156);
            this.textBox_Result = NewField(GameEntryIntf.Entry.Result.DisplayName, 264, 68, 156);
            this.textBox_State = NewField(GameEntryIntf.Entry.StateName.DisplayName, 12, 96, 156);
            this.textBox_Description = NewField(GameEntryIntf.Entry.Description.DisplayName, 12, 124, 408);

            this.label_Member = new Label();
            this.label_Member.AutoSize = true;
            this.label_Member.Location = new Point(12, 156);
            this.label_Member.Text = GameEntryIntf.EntryMember.DisplayName;
            this.EditPanel.Controls.Add(this.label_Member);

            this.Grid_Member = new FrameGridView();
            this.Grid_Member.Location = new Point(12, 176);
            this.Grid_Member.Size = new Size(492, 199);
            this.Grid_Member.ReadOnly = true;
            this.Grid_Member.AllowUserToAddRows = false;
            this.Grid_Member.AllowUserToDeleteRows = false;
            this.Grid_Member.BackgroundColor = SystemColors.Window;
            this.Grid_Member.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.EditPanel.Controls.Add(this.Grid_Member);

            this.EditPanel.ResumeLayout(false);
            this.EditPanel.PerformLayout();
        }

        #endregion

        public EntryPropertyForm()
            : base()
        {
            InitializeComponent();
        }

        public EntryPropertyForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the fields from the grid's current row and loads that entry's members through
        /// the frame's member list.
        /// </summary>
        protected override void DoShowData()
        {
            // Each cell goes through ToString unchanged, so the boxes show the grid's text form of
            // each value.
            textBox_Name.Text = Grid.CurrentRow.Cells[GameEntryIntf.Entry.Name.FieldName].Value.ToString();
            textBox_Delegation.Text = Grid.CurrentRow.Cells[GameEntryIntf.Entry.DelegationName.FieldName].Value.ToString();
            textBox_Event.Text = Grid.CurrentRow.Cells[GameEntryIntf.Entry.EventName.FieldName].Value.ToString();
            textBox_AgeGroup.Text = Grid.CurrentRow.Cells[GameEntryIntf.Entry.AgeGroupName.FieldName].Value.ToString();
            textBox_EventItem.Text = Grid.CurrentRow.Cells[GameEntryIntf.Entry.EventItemName.FieldName].Value.ToString();
            textBox_Result.Text = Grid.CurrentRow.Cells[GameEntryIntf.Entry.Result.FieldName].Value.ToString();
            textBox_State.Text = Grid.CurrentRow.Cells[GameEntryIntf.Entry.StateName.FieldName].Value.ToString();
            textBox_Description.Text = Grid.CurrentRow.Cells[GameEntryIntf.Entry.Description.FieldName].Value.ToString();

            // The grid is bound only once; later calls only change the entry ID and refill the
            // same list.
            if (object.ReferenceEquals(Grid_Member.DataFrame, null))
            {
                Grid_Member.DataFrame = (this.DataFrame as EntryFrameWin).MemberList;
            }
            (this.DataFrame as EntryFrameWin).MemberList.EntryID = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Entry.ID.FieldName].Value.ToString());
            (this.DataFrame as EntryFrameWin).MemberList.FillDataSet();
        }

        /// <summary>
        /// The member grid stays enabled in the read-only form so that it can be scrolled.
        /// </summary>
        protected override void DoShowControlsState()
        {
            base.DoShowControlsState();

            Grid_Member.Enabled = true;
        }
    }
}
