/*
 * Competitor frame that sets its grid display options in the constructor and creates an
 * ATCompetitorBrowseForm as its work form.
 */
using System;
using Synelix.Framework.Win;
using Province.VRS.AT.Business;

namespace Province.VRS.AT.Win
{
    /// <summary>
    /// 径赛参赛对象Frame
    /// </summary>
    public class ATCompetitorFrameWin : ATCompetitorFrame
    {
        public ATCompetitorFrameWin()
            : base()
        {
            this.PageMode = false;
            this.ShowCheckBoxColumn = true;
            this.ShowImageColumn = true;
        }

        /// <summary>
        /// Every call returns a new browse form, constructed with this frame.
        /// </summary>
        public override object CreateWorkForm()
        {
            return new ATCompetitorBrowseForm(this);
        }
    }
}
