/*
 * Deletes competitor records by ID. The scope comes from one of three radio options: the browse
 * grid's current row (checked by default), its checked rows, or every row of the frame's local
 * data set. OK runs the deletion and then closes the form. Each delete calls
 * GameGatherIntf.Competitor.Delete on the form's Connection and raises a counter that callers read
 * through OperCount.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;

using Province.CYSAVEX.Gather.Database;

namespace Province.VRS.Forms
{
    public partial class CompetitorDeleteForm : WorkForm
    {
        public CompetitorDeleteForm()
        {
            InitializeComponent();
        } 
        /// <summary>
        /// The frame supplies DataSetFrame; the current and checked options cast its work form to
        /// BrowseForm to reach the grid.
        /// </summary>
        public CompetitorDeleteForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();

            FOperCount = 0;
        }
         private int FOperCount;
        /// <summary>
        /// Counts DoDeleteByID calls. The counter rises only after Delete returns, so an ID whose
        /// Delete throws is not counted.
        /// </summary>
        public int OperCount
        {
            get { return FOperCount; }
        }
        /// <summary>
        /// Closes once DoDelete returns, including when nothing was deleted.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            DoDelete();

            this.Close();
        }
        private void DoDelete()
        {
            if (radio_Current.Checked)
            {
                DoDeleteCurrent();//当前数据
            }
            else if (radio_Selected.Checked)
            {
                DoDeleteSelected();//选中数据
            }
            else if (radio_All.Checked)
            {
                DoDeleteAll();//全部数据
            }
        }
        /// <summary>
        /// Walks table 0 of the local data set by index. Each ID is parsed from the cell's string
        /// form, so an empty or non-numeric value makes Convert.ToInt32 throw.
        /// </summary>
        private void DoDeleteAll()
        {
            DataSet mDataset = DataSetFrame.LocalDataSet;

            for (int i = 0; i < mDataset.Tables[0].Rows.Count; i++)
            {
                int mKey = Convert.ToInt32(mDataset.Tables[0].Rows[i][GameGatherIntf.Competitor.ID.FieldName].ToString());
                DoDeleteByID(mKey);
            }
        }
        /// <summary>
        /// An empty CheckedList deletes nothing.
        /// </summary>
        private void DoDeleteSelected()
        {
            FrameGridView mGrid = (this.DataSetFrame.WorkForm as BrowseForm).Grid;

            DataGridViewRowList mRowList = mGrid.CheckedList;
            for (int i = 0; i < mRowList.Count; i++)
            {
                int mKey = Convert.ToInt32(mRowList[i].Cells[GameGatherIntf.Competitor.ID.FieldName].Value.ToString());
                DoDeleteByID(mKey);
            }
        }
        private void DoDeleteCurrent()
        {
            FrameGridView mGrid = (this.DataSetFrame.WorkForm as BrowseForm).Grid;

            // With no current row, nothing is deleted and OperCount stays as it was.
            if (mGrid.CurrentRow == null)
            {
                return;
            }
            int mKey = Convert.ToInt32(mGrid.CurrentRow.Cells[GameGatherIntf.Competitor.ID.FieldName].Value.ToString());
            DoDeleteByID(mKey);
        }
        private void DoDeleteByID(int AID)
        {
            GameGatherIntf.Competitor.Delete(Connection, GameGatherIntf.GrantCode.Competitor, new object[] { AID });
            FOperCount++;
        }
    }
}
