/*
 * Adds an event filter to an entry-statistics browse form. The frame constructor fills the event
 * drop-down from the database. It also registers GetCondition as the frame's value callback, which
 * reports the selected event ID, or 0 when none is selected. Only the frame constructor does this
 * wiring; the parameterless one just builds the controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;
using static Province.CYSAVEX.GameEntry.Database.GameEntryIntf;
using static Province.CYSAVEX.GameManage.Database.GameManageIntf;
using Province.CYSAVEX.GameEntry.Business;


namespace Province.CYSAVEX.GameEntry.Win
{
    public partial class EntryStat_Entry_EventItem_DelegationBrowseForm : EntryStatBrowseForm
    {
        public EntryStat_Entry_EventItem_DelegationBrowseForm()
        {
            InitializeComponent();
        }
        public EntryStat_Entry_EventItem_DelegationBrowseForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
            DataSetFrame.GetValueEvent = new GetValueEventHandler(GetCondition);
            LoadEventList();
        }

        private void LoadEventList()
        {
            // Unlock sits in finally, so the form is released even when the query throws.
            Lock();
            try
            {
                // BusinessType2 lists every event; any other business type lists only the events
                // of the frame's game.
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    this.comboBox_Event.DataSource = Connection.GetData(Event.GetCommandText());
                }
                else
                {
                    this.comboBox_Event.DataSource = Connection.GetData(Event.GetCommandText_ByGameID(GameID));
                }
                this.comboBox_Event.DisplayMember = Event.Name.FieldName;
                // ValueMember makes SelectedValue the event ID column that EventID converts to
                // int.
                this.comboBox_Event.ValueMember = Event.ID.FieldName;
            }
            finally
            {
                Unlock();
            }
        }

		public object GetCondition(object sender, EventArgs e)
        {
            return EventID;
		}


        protected int EventID
        {
            get
            {
                // A negative index means no event is selected, and that yields 0.
                if (comboBox_Event.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(this.comboBox_Event.SelectedValue.ToString());
                }
                return 0;
            }
        }

        protected int GameID
        {
            get
            {
                // DataFrame must be an EntryStatChildFrame; otherwise the as cast gives null and
                // this line throws.
                return (DataFrame as EntryStatChildFrame).GameID;
            }
        }
    }
}
