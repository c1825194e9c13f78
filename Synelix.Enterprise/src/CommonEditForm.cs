/*
 * Base dialog for adding or editing one row of a DataGridView, which subclasses fill in by
 * overriding the Do* hooks. ShowInsert and ShowUpdate set the mode flag, run the hooks in a fixed
 * order and then open the form modally. Save calls the insert or update hook according to that
 * mode. The navigation buttons move the grid's current cell and call DoShowData again. The Lock
 * flag is shared state that subclasses check to suppress their own change handlers.
 */
using System;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    public partial class CommonEditForm : Form
    {
        private DataGridView FGrid;                   // 网格
        private ModuleImageManage FModuleManage;      // 模块管理器
        private bool FOperMode;                       // true 为插入, false 为修改
        private UpdateItemsEvent FUpdateEvent;        // 修改项目事件
        private bool FLocked;                         // 锁定
        private Form FParentForm;                     // 父窗口

        public CommonEditForm()
        {
            InitializeComponent();
        }

        public CommonEditForm(DataGridView AGrid, ModuleImageManage AModuleManage, UpdateItemsEvent AEvent, Form AParentForm = null)
        {
            InitializeComponent();

            this.FGrid = AGrid;
            this.FModuleManage = AModuleManage;
            this.FUpdateEvent = AEvent;
            this.FParentForm = AParentForm;
        }

        private void UpdateData()
        {
            DoUpdateData();
        }

        private void InsertData()
        {
            DoInsertData();
            // Runs after DoInsertData so the subclass can reset the form for another entry; the
            // dialog is not closed.
            DoAfterShowInsert();
        }

        protected virtual void DoFirstShow()
        {
        }

        protected virtual void DoShowInsert()
        {
        }

        protected virtual void DoAfterShowInsert()
        {
        }

        protected virtual void DoShowData()
        {
        }

        /// <summary>
        /// Insert mode hides row navigation because there is no current row to move through; Save
        /// is visible in both modes.
        /// </summary>
        protected virtual void DoShowControlsState()
        {
            if (FOperMode)
            {
                button_First.Visible = false;
                button_Prior.Visible = false;
                button_Next.Visible = false;
                button_Last.Visible = false;
                button_Save.Visible = true;
            }
            else
            {
                button_First.Visible = true;
                button_Prior.Visible = true;
                button_Next.Visible = true;
                button_Last.Visible = true;
                button_Save.Visible = true;
            }
        }

        protected virtual void DoInsertData()
        {
        }

        protected virtual void DoUpdateData()
        {
        }

        public void ShowInsert()
        {
            this.Text = "新建";
            // The mode must be set before the hooks run, since DoShowControlsState and the Save
            // button read it.
            FOperMode = true;

            DoFirstShow();
            DoShowInsert();
            DoShowControlsState();
            // Blocks until the dialog closes.
            ShowDialog(FParentForm);
        }

        public void ShowUpdate()
        {
            this.Text = "修改";
            FOperMode = false;

            DoFirstShow();
            DoShowData();
            DoShowControlsState();
            ShowDialog(FParentForm);
        }

        /// <summary>
        /// A plain flag, not a counter: a single UnLock clears any number of earlier Lock calls.
        /// </summary>
        public void Lock()
        {
            FLocked = true;
        }

        public void UnLock()
        {
            FLocked = false;
        }

        /// <summary>
        /// Navigation keeps the current column and always redisplays, even when the row does not
        /// change. For example, Next on the last row shows the same row again.
        /// </summary>
        private void button_First_Click(object sender, EventArgs e)
        {
            if (FGrid.Rows.Count > 0)
                FGrid.CurrentCell = FGrid.Rows[0].Cells[FGrid.CurrentCell.ColumnIndex];
            DoShowData();
        }

        private void button_Prior_Click(object sender, EventArgs e)
        {
            if (FGrid.CurrentRow.Index > 0)
                FGrid.CurrentCell = FGrid.Rows[FGrid.CurrentRow.Index - 1].Cells[FGrid.CurrentCell.ColumnIndex];
            DoShowData();
        }

        private void button_Next_Click(object sender, EventArgs e)
        {
            if (FGrid.CurrentRow.Index < FGrid.Rows.Count - 1)
                FGrid.CurrentCell = FGrid.Rows[FGrid.CurrentRow.Index + 1].Cells[FGrid.CurrentCell.ColumnIndex];
            DoShowData();
        }

        private void button_Last_Click(object sender, EventArgs e)
        {
            if (FGrid.Rows.Count > 0)
                FGrid.CurrentCell = FGrid.Rows[FGrid.Rows.Count - 1].Cells[FGrid.CurrentCell.ColumnIndex];
            DoShowData();
        }

        /// <summary>
        /// Save does not close the dialog in either mode.
        /// </summary>
        private void button_Save_Click(object sender, EventArgs e)
        {
            if (FOperMode)
                InsertData();
            else
                UpdateData();
        }

        public bool Locked
        {
            get
            {
                return FLocked;
            }
        }

        public DataGridView Grid
        {
            get
            {
                return FGrid;
            }
        }

        public ModuleImageManage ModuleManage
        {
            get
            {
                return FModuleManage;
            }
        }

        public bool OperMode
        {
            get
            {
                return FOperMode;
            }
        }

        public UpdateItemsEvent UpdateEvent
        {
            get
            {
                return FUpdateEvent;
            }
        }
        
        public Form MainForm
        {
            get
            {
                return FParentForm;
            }
        }
    }
}
