/*
 * Supplies the browse form's extra SQL filter, which narrows rows to one event. A combo box is
 * filled with events when the form is built with a frame. The frame's GetValueEvent then calls
 * GetCondition to add an event clause whenever the event check box is ticked. EventID reads the
 * combo box's selected value, and GameID reads the owning BreakingConfigFrame.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Database;
using Synelix.Enterprise;

using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameManage.Win
{
    public partial class BreakingConfigBrowseForm : BrowseForm
    {
        public BreakingConfigBrowseForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor registers the condition handler and loads the event list. Built
        /// with the parameterless one, the form has an empty combo box and adds no filter.
        /// </summary>
        public BreakingConfigBrowseForm(BSDataSetFrame frame) : base(frame)
        {
            InitializeComponent();
            //设置取sql条件的事件
            DataSetFrame.GetValueEvent = new Synelix.Enterprise.GetValueEventHandler(GetCondition);
            DoLoadEventList();
        }
        #region 数据加载
        private void DoLoadEventList()
        {
            // Under BusinessType2 every event is listed. Otherwise only the events of the current
            // frame's GameID are listed.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText());
            }
            else
            {
                comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGameID(GameID));
            }
            
            comboBox_Event.DisplayMember = GameManageIntf.Event.Name.FieldName;
            comboBox_Event.ValueMember = GameManageIntf.Event.ID.FieldName;
        }
        #endregion
        /// <summary>
        /// With the box ticked and event 7 selected, this returns " and &lt;EventID field&gt; = 7".
        /// Unticked, it returns an empty string, so no clause is added.
        /// </summary>
        private object GetCondition(object sender,ValueEventArgs e)
        {
            string condition = "";
            if (checkBox_Event.Checked)
            {
                condition += " and " + GameManageIntf.RankConfig.EventID.FieldName + " = " + EventID;
            }
            return condition;

        }
        #region 属性

        /// <summary>
        /// 竞赛项目
        /// </summary>
        protected int EventID
        {
            get
            {
                // With no selection this yields 0, so a ticked box then filters on event ID 0.
                if (comboBox_Event.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());
                }
                return 0;
            }
            set { comboBox_Event.SelectedValue = value; }
        }
        #endregion

        protected int GameID
        {
            get
            {
                // DataFrame must be a BreakingConfigFrame, or the cast gives null before GameID is
                // read.
                return (DataFrame as BreakingConfigFrame).GameID;
            }
        }
    }
}
