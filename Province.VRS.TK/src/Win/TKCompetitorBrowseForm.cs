/*
 * Browses competitors with a toolbar that picks the list ordering and filters an embedded bracket
 * view. The constructor turns the duel frame's WorkForm into a borderless child form that fills
 * the Page_Duel tab. Ordering radio changes push ListViewType into the TKCompetitorFrameWin and
 * refill the main data set. The section and round controls refill only the duel frame.
 */
using System;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;

namespace Province.VRS.TK.Win
{
	/// <summary>
	/// TKCompetitorBrowseForm
	/// </summary>
	public partial class TKCompetitorBrowseForm : BrowseForm
	{
		public TKCompetitorBrowseForm()
		{
			InitializeComponent();
		}

        public TKCompetitorBrowseForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
            // Selecting the first entry fires comboBox_Section_SelectedIndexChanged. Because
            // checkBox_Section starts checked, this already refills the duel frame.
            this.comboBox_Section.SelectedIndex = 0;
            (this.CompetitorDuelFrame.WorkForm as System.Windows.Forms.Form).TopLevel = false;
            (this.CompetitorDuelFrame.WorkForm as System.Windows.Forms.Form).FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            (this.CompetitorDuelFrame.WorkForm as System.Windows.Forms.Form).Dock = System.Windows.Forms.DockStyle.Fill;
            (this.CompetitorDuelFrame.WorkForm as System.Windows.Forms.Form).Parent = this.Page_Duel;
            (this.CompetitorDuelFrame.WorkForm as System.Windows.Forms.Form).Visible = true;
        }

        private void CompetitorListViewType_Changed(object sender, EventArgs e)
        {
            // Skips the change while the form is locked, so a refill never re-enters itself.
            // Unlock in finally keeps the form usable if FillDataSet throws.
            if (Locked == false)
            {
                Lock();
                try
                {
                    ((DataSetFrame as TKCompetitorFrameWin)).ListViewType = this.ListViewType;
                    DataSetFrame.FillDataSet();
                }
                finally
                {
                    Unlock();
                }
            }
        }

        /// <summary>
        /// Wired to CheckedChanged, so it refills both when the round filter is switched on and
        /// when it is switched off.
        /// </summary>
        private void checkBox_Round_Click(object sender, EventArgs e)
        {
            this.CompetitorDuelFrame.FillDataSet();
        }

        /// <summary>
        /// Only refills while the round filter is active, so the spinner can be adjusted freely
        /// while the filter is off.
        /// </summary>
        private void num_Round_ValueChanged(object sender, EventArgs e)
        {
            if (checkBox_Round.Checked)
            {
                this.CompetitorDuelFrame.FillDataSet();
            }
        }

        private void checkBox_Section_Click(object sender, EventArgs e)
        {
            this.CompetitorDuelFrame.FillDataSet();
        }

        private void comboBox_Section_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (checkBox_Section.Checked)
            {
                this.CompetitorDuelFrame.FillDataSet();
            }
        }

        /// <summary>
        /// Order maps to NONE and Rank to MEDAL. Any other state, including Delegation, falls
        /// through to DelegationList.
        /// </summary>
        protected Game.Foundation.Database.MatchReportType.DataType ListViewType
        {
            get
            {
                if (radio_Order.Checked)
                {
                    return Game.Foundation.Database.MatchReportType.DataType.NONE;
                }
                else if (radio_Rank.Checked)
                {
                    return Game.Foundation.Database.MatchReportType.DataType.MEDAL;
                }
                else 
                {
                    return Game.Foundation.Database.MatchReportType.DataType.DelegationList;
                }
            }
        }

        protected int Round
        {
            get
            {
                // The spinner is limited to 1–99 in steps of 1, so the cast yields a whole round
                // number.
                return (int)num_Round.Value;
            }
        }

        protected TKCompetitorFrameWin CompetitorFrame
        {
            get { return DataFrame as TKCompetitorFrameWin; }
        }

        /// <summary>
        /// Requires DataFrame to be a TKCompetitorFrameWin; otherwise CompetitorFrame is null and
        /// this getter throws.
        /// </summary>
        protected TKCompetitorFrameWin.TKCompetitorDuelFrameWin CompetitorDuelFrame
        {
            get { return CompetitorFrame.CompetitorDuel; }
        }
	}
}
