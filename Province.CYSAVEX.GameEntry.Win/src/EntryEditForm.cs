/*
 * Windows form that creates or edits one entry. Four combos at the top pick the delegation, event,
 * age group and event item, and two grids let the user move athletes between a candidate list and
 * the entry's member list. The event combo feeds the age-group list through EventID, and the
 * age-group combo feeds the event-item list through AgeGroupID, so these lists load in that order.
 * Each load runs while the form is Locked, so the combos' change handlers skip their cascading
 * reloads. The selected event-item row supplies the match type and member-count limits; these
 * drive the generated entry name and the checks run before DoInsertData or DoUpdateData hands the
 * member list's first local table to EntryFrame.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using Game.Foundation.Database;
using Game.Foundation.Business;
using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameEntry.Business;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameEntry.Win {
    /// <summary>
    /// 报名编辑窗体
    /// </summary>
    public partial class EntryEditForm : EditForm {        
        //---------------------------------------------------DataMember
        /// <summary>
        /// 配置参数
        /// </summary>
        private AthleteParams FConfigParams;
        
        //---------------------------------------------------Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public EntryEditForm() {
            InitializeComponent();
        }        
        /// <summary>
        /// 构造函数
        /// </summary>
        public EntryEditForm(BSDataSetFrame frame) : base(frame) {
            InitializeComponent();
            // FConfigParams must exist before DoSetAgeGroupJudgeRule reads it. GameID is read by
            // casting DataFrame to EntryFrame, so the frame passed in has to be one.
            FConfigParams = new AthleteParams(Connection, GameID);
            DoLoadDelegationList();
            // Order matters here. DoLoadAgeGroupList filters by EventID from the event combo, and
            // DoLoadEventItemList filters by AgeGroupID from the age-group combo, so each parent
            // list must already be bound and selected before its child loads.
            DoLoadEventList();
            DoLoadAgeGroupList();
            DoLoadEventItemList();
            // MaxLength caps typed text at the widths declared for the Entry Result and
            // Description fields.
            textBox_Result.MaxLength = GameEntryIntf.Entry.Result.FieldWidth;
            textBox_Description.MaxLength = GameEntryIntf.Entry.Description.FieldWidth;
            // The radios must be set before RefreshSourceData, which reads them to pick the
            // age-group match type for the candidate list.
            DoSetAgeGroupJudgeRule();
            // Initial fill of both grids. In Insert mode EntryID is 0, so the member list is
            // filled for ID 0.
            RefreshSourceData();
            RefreshDestData();
            LoadAllControlImage = true; 
        }
        //---------------------------------------------------Methods
        /// <summary>
        /// 加载赛事列表
        /// </summary>
        private void DoLoadEventList() {
            // Assigning DataSource can raise SelectedIndexChanged. While Locked, the handlers
            // below return without reloading the age-group and item lists or refreshing the grids
            // in the middle of this load.
            if (!Locked) {
                Lock();
            }
            try {
                // In BusinessType2 the events come from the user's grants alone. Otherwise they
                // are also limited to the current GameID.
                if (FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2) {
                    //基础信息管理下，若为赛事工作人员，则只显示其管理的赛事
                    comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGrant(Connection.UserInfo.ID));
                }
                else {
                    //赛事类型表的ID号由赛会ID确定
                    comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
                }
                // ValueMember decides what SelectedValue returns, and EventID parses that value.
                comboBox_Event.DisplayMember = GameManageIntf.Event.Name.FieldName;
                comboBox_Event.ValueMember = GameManageIntf.Event.ID.FieldName;
            }
            finally {
                Unlock();
            }
        }
        /// <summary>
        /// 加载年龄段列表
        /// </summary>
        private void DoLoadAgeGroupList() {
            if (!Locked) {
                Lock();
            }
            try {
                // If no event is selected, EventID is 0 and the query is built with 0.
                comboBox_AgeGroup.DataSource = Connection.GetData(GameManageIntf.AgeGroup.GetCommandText_ByEventID(EventID));
                comboBox_AgeGroup.DisplayMember = GameManageIntf.AgeGroup.Name.FieldName;
                comboBox_AgeGroup.ValueMember = GameManageIntf.AgeGroup.ID.FieldName;
            }
            finally {
                Unlock();
            }
        }
        /// <summary>
        /// 代表团
        /// </summary>
        private void DoLoadDelegationList() {
            if (!Locked) {
                Lock();
            }
            try {
                // Same split as the event list: grants only under BusinessType2, grants plus
                // GameID otherwise.
                if (FrameworkGlobal.BusinessType == Synelix.Framework.BusinessType.DataType.BusinessType2) {
                    //基础信息下，代表团为当前用户权限范围内
                    comboBox_Delegation.DataSource = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGrant(Connection.UserInfo.ID));
                }
                else {
                    comboBox_Delegation.DataSource = Connection.GetData(GameManageIntf.Delegation.GetCommandText_ByGrant_ByGameID(Connection.UserInfo.ID, GameID));
                }
                // ShortName is the text shown. GetEntryName also returns it as the entry name for
                // group and relay items.
                comboBox_Delegation.DisplayMember = GameManageIntf.Delegation.ShortName.FieldName;
                comboBox_Delegation.ValueMember = GameManageIntf.Delegation.ID.FieldName;
            }
            finally {
                Unlock();
            }
        }
        /// <summary>
        /// 加载小项列表
        /// </summary>
        private void DoLoadEventItemList() {
            if (!Locked) {
                Lock();
            }
            try {                
                // If no age group is selected, AgeGroupID is 0. Each row of this list also carries
                // the MatchType and count-limit columns that MatchType, MaxNum and the other limit
                // properties read from the selected item.
                comboBox_EventItem.DataSource = Connection.GetData(GameManageIntf.EventItem.GetCommandText(AgeGroupID));
                comboBox_EventItem.DisplayMember = GameManageIntf.EventItem.Name.FieldName;
                comboBox_EventItem.ValueMember = GameManageIntf.EventItem.ID.FieldName;
            }
            finally {
                Unlock();
            }
        }     
        /// <summary>
        /// 向目标列表中添加当前行
        /// </summary>
        private void DoAddCurrent() {
            // If MaxNum is 4 and four members are listed, this message shows and nothing moves.
            // With no event item selected, MaxNum is -1, so any row count trips the check and
            // nothing can be added.
            if (Grid_Dest.Rows.Count >= MaxNum) {
                MessageBox.Show(this, string.Format("成员人数已达上限[{0}]!", MaxNum), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else {
                // Without a current row in the candidate grid, the call does nothing.
                if (!object.ReferenceEquals(Grid_Source.CurrentRow, null)) {
                    // All cells are read before AthleteList.LocalDelete removes the row. Each
                    // value goes through ToString, so an empty ID, Gender or Birthday cell makes
                    // the conversion throw.
                    int FAthleteID = Convert.ToInt32(Grid_Source.CurrentRow.Cells[GameEntryIntf.Athlete.ID.FieldName].Value.ToString());
                    string FAthleteName = Grid_Source.CurrentRow.Cells[GameEntryIntf.Athlete.Name.FieldName].Value.ToString();
                    string FAthleteCode = Grid_Source.CurrentRow.Cells[GameEntryIntf.Athlete.Code.FieldName].Value.ToString();
                    string FDescription = Grid_Source.CurrentRow.Cells[GameEntryIntf.Athlete.Description.FieldName].Value.ToString();
                    int FGender = Convert.ToInt32(Grid_Source.CurrentRow.Cells[GameEntryIntf.Athlete.Gender.FieldName].Value.ToString());
                    DateTime FBirthday = Convert.ToDateTime(Grid_Source.CurrentRow.Cells[GameEntryIntf.Athlete.Birthday.FieldName].Value.ToString());                    
                    (this.DataSetFrame as EntryFrameWin).MemberList.LocalInsert(0, 0, FAthleteID, FAthleteName, FGender, GenderType.ToLocal(FGender), FBirthday, FAthleteCode, Position, FDescription, 0);
                    (this.DataSetFrame as EntryFrameWin).AthleteList.LocalDelete(Grid_Source.CurrentRow.Index);
                    // By here the athlete has moved from AthleteList to MemberList, carrying the
                    // trimmed Position text. Only the member grid's columns are resized.
                    Grid_Dest.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                    // The name is regenerated only while auto-naming is on, so a hand-typed name
                    // survives when it is off.
                    if (checkBox_EntryName.Checked) {
                        textBox_EntryName.Text = GetEntryName();
                    }
                }
            }
        }
        /// <summary>
        /// 从目标列表中移除当前行
        /// </summary>
        private void DoRemoveCurrent() {
            // Mirror of DoAddCurrent. The member's Position is not passed back, so re-adding the
            // athlete takes whatever Position text is current then.
            if (!object.ReferenceEquals(Grid_Dest.CurrentRow, null)) {
                int FAthleteID = Convert.ToInt32(Grid_Dest.CurrentRow.Cells[GameEntryIntf.EntryMember.AthleteID.FieldName].Value.ToString());
                string FName = Grid_Dest.CurrentRow.Cells[GameEntryIntf.EntryMember.Name.FieldName].Value.ToString();
                string FCode = Grid_Dest.CurrentRow.Cells[GameEntryIntf.EntryMember.Code.FieldName].Value.ToString();
                string FDescription = Grid_Dest.CurrentRow.Cells[GameEntryIntf.EntryMember.Description.FieldName].Value.ToString();
                int FGender = Convert.ToInt32(Grid_Dest.CurrentRow.Cells[GameEntryIntf.EntryMember.Gender.FieldName].Value.ToString());
                DateTime FBirthday = Convert.ToDateTime(Grid_Dest.CurrentRow.Cells[GameEntryIntf.EntryMember.Birthday.FieldName].Value.ToString());                    
                (this.DataSetFrame as EntryFrameWin).AthleteList.LocalInsert(FAthleteID, FName, FGender, GenderType.ToLocal(FGender), FBirthday, FCode, FDescription);
                (this.DataSetFrame as EntryFrameWin).MemberList.LocalDelete(Grid_Dest.CurrentRow.Index);   
                // Only the candidate grid is resized after the row moves back.
                Grid_Source.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
                if (checkBox_EntryName.Checked) {
                    textBox_EntryName.Text = GetEntryName();
                }
            }
        }
        /// <summary>
        /// 刷新目标报名成员列表
        /// </summary>
        private void RefreshDestData() {
            // The grid is bound to MemberList only on the first call. FormClosed clears the
            // binding, so a later call binds again.
            if (object.ReferenceEquals(Grid_Dest.DataFrame, null)) {
                Grid_Dest.DataFrame = (this.DataFrame as EntryFrameWin).MemberList;
            }
            (this.DataFrame as EntryFrameWin).MemberList.EntryID = EntryID;
            (this.DataFrame as EntryFrameWin).MemberList.FillDataSet();
            // A refill can change the first name or the member set, so the auto name is
            // recomputed.
            if (checkBox_EntryName.Checked) {
                textBox_EntryName.Text = GetEntryName();
            }
        }
        /// <summary>
        /// 刷新源报名成员列表
        /// </summary>
        private void RefreshSourceData() {
            // The grid is bound to AthleteList once, the same way as the member grid.
            if (object.ReferenceEquals(Grid_Source.DataFrame, null)) {
                Grid_Source.DataFrame = (this.DataFrame as EntryFrameWin).AthleteList;
            }
            // Radio to match type: Birthday gives etBirthday, Bone gives etDetectionDate, and None
            // gives etBirthday_Or_DetectionDate.
            if (radio_Birthday.Checked) {                
                (this.DataFrame as EntryFrameWin).AthleteList.EntryAgeGroupType = EntryAgeGroupType.DataType.etBirthday;
            }
            else if (radio_Bone.Checked) {
                (this.DataFrame as EntryFrameWin).AthleteList.EntryAgeGroupType = EntryAgeGroupType.DataType.etDetectionDate;
            }
            else {
                (this.DataFrame as EntryFrameWin).AthleteList.EntryAgeGroupType = EntryAgeGroupType.DataType.etBirthday_Or_DetectionDate;
            }
            (this.DataFrame as EntryFrameWin).AthleteList.DelegationID = DelegationID;
            (this.DataFrame as EntryFrameWin).AthleteList.EventItemID = EventItemID;
            (this.DataFrame as EntryFrameWin).AthleteList.FillDataSet();
        }
        /// <summary>
        /// 设置年龄组成员匹配规则
        /// </summary>
        private void DoSetAgeGroupJudgeRule() {
            // Lock is taken here even if the form is already Locked.
            Lock();
            try {
                // When the configuration fixes the match type, one radio is checked and all three
                // are disabled. Any other value falls to the default branch, which checks None and
                // enables all three.
                switch (FConfigParams.Athlete_EntryAgeGroupType) {
                    case EntryAgeGroupType.DataType.etDetectionDate:
                        //按照检查日期匹配年龄组,此时不能修改
                        radio_Bone.Checked = true;
                        radio_Bone.Enabled = false;
                        radio_Birthday.Enabled = false;
                        radio_None.Enabled = false;
                    break;
                    case EntryAgeGroupType.DataType.etBirthday:
                        //按照出生年月匹配年龄组，此时不能修改
                        radio_Birthday.Checked = true;
                        radio_Bone.Enabled = false;
                        radio_Birthday.Enabled = false;
                        radio_None.Enabled = false;
                    break;
                    case EntryAgeGroupType.DataType.etBirthday_Or_DetectionDate:
                    default:
                        //按照创建任意方式匹配年龄组
                        radio_None.Checked = true;
                        radio_Bone.Enabled = true;
                        radio_Birthday.Enabled = true;
                        radio_None.Enabled = true;
                    break;
                }
            }
            finally {
                Unlock();
            }
        }
        /// <summary>
        /// 设置按钮状态
        /// </summary>
        private void SetOperationButtonState() {
            button_Add.Enabled = !object.ReferenceEquals(Grid_Source.CurrentRow, null);
            button_Remove.Enabled = !object.ReferenceEquals(Grid_Dest.CurrentRow, null);
        }
        /// <summary>
        /// 获取自动生成的代报名者名称
        /// </summary>
        private string GetEntryName() {            
            // MatchType is -1 when no event item is selected. Any value that matches no case below
            // yields an empty name.
            switch ((GameMatchType.DataType)MatchType) {
                case GameMatchType.DataType.Individual:
                case GameMatchType.DataType.NotSet:
                    if (Grid_Dest.Rows.Count > 0) {
                        // Individual and NotSet entries take the first member's name, or an empty
                        // string when the member grid is empty.
                        return Grid_Dest.Rows[0].Cells[GameEntryIntf.EntryMember.Name.FieldName].Value.ToString();
                    }
                    else {
                        return "";
                    }
                case GameMatchType.DataType.Eached:
                    // Members A, B and C give "A|B|C". No members give an empty string.
                    string FEntryName = "";
                    for (int i = 0; i < Grid_Dest.Rows.Count; i++) {
                        if (i == 0) {
                            FEntryName += Grid_Dest.Rows[i].Cells[GameEntryIntf.EntryMember.Name.FieldName].Value.ToString();
                        }
                        else {
                            FEntryName = FEntryName + "|" + Grid_Dest.Rows[i].Cells[GameEntryIntf.EntryMember.Name.FieldName].Value.ToString();
                        }
                    }
                    return FEntryName;
                case GameMatchType.DataType.Group:
                case GameMatchType.DataType.Relay:
                    // Group and relay entries are named after the delegation's short name, not
                    // after any member.
                    return comboBox_Delegation.Text;
                default:
                    return "";
            }
        }
        /// <summary>
        /// 获取当前代报名者中的男性人数
        /// </summary>
        private int GetMaleCount() {
            // Counts rows whose Gender cell parses to 1. A value other than 0 or 1 is counted by
            // neither this method nor GetFemaleCount.
            int FCount = 0;
            for (int i = 0; i < Grid_Dest.Rows.Count; i++) {
                if (Convert.ToInt32(Grid_Dest.Rows[i].Cells[GameEntryIntf.EntryMember.Gender.FieldName].Value.ToString()) == 1) {
                    FCount += 1;
                }
            }
            return FCount;
        }
        /// <summary>
        /// 获取当前代报名者中的女性人数
        /// </summary>
        private int GetFemaleCount() {
            // Counts rows whose Gender cell parses to 0.
            int FCount = 0;
            for (int i = 0; i < Grid_Dest.Rows.Count; i++) {
                if (Convert.ToInt32(Grid_Dest.Rows[i].Cells[GameEntryIntf.EntryMember.Gender.FieldName].Value.ToString()) == 0) {
                    FCount += 1;
                }
            }
            return FCount;
        }      
        /// <summary>
        /// 检查参数的有效性
        /// </summary>
        private void CheckValues() {
            // Checks run in order and the first failure throws. With MinNum 2, MaxNum 4 and one
            // member, the lower-bound check throws. With no event item selected, every limit is
            // -1, so even zero members fails the total upper-bound check (0 > -1).
            int FTotalCount = Grid_Dest.Rows.Count;
            int FMaleCount = GetMaleCount();
            int FFemaleCount = GetFemaleCount();
            if (FTotalCount < MinNum) {
                throw new Exception(string.Format("成员人数[{0}]少于下限[{1}]!", FTotalCount, MinNum));
            }
            if (FTotalCount > MaxNum) {
                throw new Exception(string.Format("成员人数[{0}]超过上限[{1}]!", FTotalCount, MaxNum));
            }
            if (FMaleCount < MinMale) {
                throw new Exception(string.Format("男人数[{0}]少于下限[{1}]!", FMaleCount, MinMale));
            }
            if (FMaleCount > MaxMale) {
                throw new Exception(string.Format("男人数[{0}]超过上限[{1}]!", FMaleCount, MaxMale));
            }
            if (FFemaleCount < MinFemale) {
                throw new Exception(string.Format("女人数[{0}]少于下限[{1}]!", FFemaleCount, MinFemale));
            }
            if (FFemaleCount > MaxFemale) {
                throw new Exception(string.Format("女人数[{0}]超过上限[{1}]!", FFemaleCount, MaxFemale));
            }
        }
        //---------------------------------------------------------Protected
        /// <summary>
        /// 显示数据
        /// </summary>
        protected override void DoShowData() {
            // SelectedValue is set from the IDs as integers, the type of the lists' ID columns (a
            // string matches no item under Mono). Each combo change is ignored while Locked,
            // otherwise the handlers reload child lists and refresh both grids.
            comboBox_Delegation.SelectedValue = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Entry.DelegationID.FieldName].Value.ToString());
            comboBox_Event.SelectedValue = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Entry.EventID.FieldName].Value.ToString());
            comboBox_AgeGroup.SelectedValue = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Entry.AgeGroupID.FieldName].Value.ToString());
            comboBox_EventItem.SelectedValue = Convert.ToInt32(Grid.CurrentRow.Cells[GameEntryIntf.Entry.EventItemID.FieldName].Value.ToString());
            // The text fields are copied straight from the main grid's current row. The auto-name
            // refresh in RefreshDestData may then overwrite the entry name if auto-naming is on.
            textBox_Result.Text = Grid.CurrentRow.Cells[GameEntryIntf.Entry.Result.FieldName].Value.ToString();
            textBox_Description.Text = Grid.CurrentRow.Cells[GameEntryIntf.Entry.Description.FieldName].Value.ToString();
            textBox_EntryName.Text = Grid.CurrentRow.Cells[GameEntryIntf.Entry.Name.FieldName].Value.ToString();
            // Both grids are refreshed after all four combos are set, so the filters use this
            // row's IDs even when the combo handlers were skipped.
            RefreshSourceData();
            RefreshDestData();
        }
        /// <summary>
        /// 显示插入对话框时的数据
        /// </summary>
        protected override void DoShowInsert() {
            // Setting Checked raises CheckedChanged only if the value changes, so ReadOnly is also
            // set directly for when the box was already checked.
            checkBox_EntryName.Checked = true;  //设置自动生成的选项
            textBox_EntryName.ReadOnly = true;
            textBox_Result.Clear();
            textBox_Description.Clear();
            textBox_Position.Clear();
        }
        /// <summary>
        /// 插入数据
        /// </summary>
        protected override void DoInsertData() {         
            // CheckValues throws before Insert is reached, so an entry that breaks a count limit
            // is never sent.
            CheckValues();               
            (this.DataFrame as EntryFrame).Insert(EntryName, DelegationID, comboBox_Delegation.Text, EventID, comboBox_Event.Text, AgeGroupID, comboBox_AgeGroup.Text, EventItemID, comboBox_EventItem.Text, textBox_Result.Text, textBox_Description.Text, (this.DataSetFrame as EntryFrameWin).MemberList.LocalDataSet.Tables[0]);
        }
        /// <summary>
        /// 插入数据之后
        /// </summary>
        protected override void DoAfterInsert() {
            //刷新
            RefreshDestData();
            // The combos keep their selection for the next entry. This clear runs after
            // RefreshDestData, so any name it generated is blanked.
            textBox_Result.Clear();
            textBox_Description.Clear();
            textBox_Position.Clear();
            textBox_EntryName.Clear();
        }          
        /// <summary>
        /// 更新数据
        /// </summary>
        protected override void DoUpdateData() {                
            // Only the entry ID, name, result, description and member table are passed.
            // Delegation, event, age group and item cannot change here, because their combos are
            // disabled outside Insert mode.
            CheckValues();   
            (this.DataFrame as EntryFrame).Update(Grid.CurrentRow.Cells[DataFrame.TableIntf.ID.FieldName].Value, EntryName, textBox_Result.Text, textBox_Description.Text, (this.DataSetFrame as EntryFrameWin).MemberList.LocalDataSet.Tables[0]);            
        }
        /// <summary>
        /// 设置控件状态
        /// </summary>
        protected override void DoShowControlsState() {
            // The four selector combos are enabled only in Insert mode.
            comboBox_Delegation.Enabled = (OperationMode == Synelix.Framework.DataOperatorType.DataType.Insert);
            comboBox_Event.Enabled = (OperationMode == Synelix.Framework.DataOperatorType.DataType.Insert);
            comboBox_AgeGroup.Enabled = (OperationMode == Synelix.Framework.DataOperatorType.DataType.Insert);
            comboBox_EventItem.Enabled = (OperationMode == Synelix.Framework.DataOperatorType.DataType.Insert);
        }
        //---------------------------------------------------Property
        /// <summary>
        /// 赛事标识
        /// </summary>
        protected int EventID {
            get {
                // SelectedIndex is -1 with no selection, and 0 is returned then.
                if (comboBox_Event.SelectedIndex >= 0) {
                    return int.Parse(comboBox_Event.SelectedValue.ToString());
                }
                else {
                    return 0;
                }
            }
        }
        /// <summary>
        /// 报名标识
        /// </summary>
        protected int EntryID {
            get {
                // In Insert mode there is no current entry, so 0 is used to load an empty member
                // list.
                if (OperationMode == Synelix.Framework.DataOperatorType.DataType.Insert) {
                    return 0;
                }
                else {
                    // Outside Insert mode, the ID is read from the main grid's current row.
                    return int.Parse(Grid.CurrentRow.Cells[GameEntryIntf.Entry.ID.FieldName].Value.ToString());
                }
            }
        }
        /// <summary>
        /// 代表团标识
        /// </summary>
        protected int DelegationID {
            get {
                // Same rule as EventID: 0 when nothing is selected, otherwise the parsed
                // SelectedValue.
                if (comboBox_Delegation.SelectedIndex >= 0) {
                    return Convert.ToInt32(comboBox_Delegation.SelectedValue.ToString());
                }
                else {
                    return 0;
                }
            }
        }
        /// <summary>
        /// 年龄组标识
        /// </summary>
        protected int AgeGroupID {
            get {
                if (comboBox_AgeGroup.SelectedIndex >= 0) {
                    return int.Parse(comboBox_AgeGroup.SelectedValue.ToString());
                }
                else {
                    return 0;
                }
            }
        }
        /// <summary>
        /// 小项标识
        /// </summary>
        protected int EventItemID {
            get {
                if (comboBox_EventItem.SelectedIndex >= 0) {
                    return int.Parse(comboBox_EventItem.SelectedValue.ToString());
                }
                else {
                    return 0;
                }
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        protected string Desciption {
            get {
                return textBox_Description.Text.Trim();
            }
            set {
                textBox_Description.Text = value;
            }
        }
        /// <summary>
        /// 报名成绩
        /// </summary>
        protected string Result {
            get {
                return textBox_Result.Text.Trim();
            }
            set {
                textBox_Result.Text = value;
            }
        }
        /// <summary>
        /// 位置
        /// </summary>
        protected string Position {
            get {
                // The trimmed text is stored on each member added by DoAddCurrent, so " 3 " is
                // stored as "3".
                return textBox_Position.Text.Trim();
            }
            set {
                textBox_Position.Text = value;
            }
        }
        /// <summary>
        /// 赛会标识号
        /// </summary>
        protected int GameID {
            get {
                // This requires DataFrame to be an EntryFrame. The constructor reads it before any
                // list loads.
                return ((this.DataFrame as EntryFrame).GameID);
            }
        }
        /// <summary>
        /// 项目参赛类型
        /// </summary>
        protected int MatchType {
            get {
                // The selected item is a DataRowView of the event-item list, so its MatchType
                // column is read directly. -1 marks no selection.
                if (comboBox_EventItem.SelectedIndex >= 0) {
                    System.Data.DataRowView FRowView = (comboBox_EventItem.SelectedItem as System.Data.DataRowView);
                    return Convert.ToInt32(FRowView[GameManageIntf.EventItem.MatchType.FieldName].ToString());
                }
                else {
                    return -1;
                }
            }
        }
        /// <summary>
        /// 每个代表团此项目人数上限
        /// </summary>
        protected int MaxNum {
            get {
                // Like the other limit properties, this returns -1 with no selection, which makes
                // DoAddCurrent and CheckValues refuse any member set.
                if (comboBox_EventItem.SelectedIndex >= 0) {
                    System.Data.DataRowView FRowView = (comboBox_EventItem.SelectedItem as System.Data.DataRowView);
                    return Convert.ToInt32(FRowView[GameManageIntf.EventItem.MaxNum.FieldName].ToString());
                }
                else {
                    return -1;
                }
            }
        }
        /// <summary>
        /// 每个团队此项目人数下限
        /// </summary>
        protected int MinNum {
            get {
                if (comboBox_EventItem.SelectedIndex >= 0) {
                    System.Data.DataRowView FRowView = (comboBox_EventItem.SelectedItem as System.Data.DataRowView);
                    return Convert.ToInt32(FRowView[GameManageIntf.EventItem.MinNum.FieldName].ToString());
                }
                else {
                    return -1;
                }
            }
        }
        /// <summary>
        /// 每个团队此项目女性总人数上限
        /// </summary>
        protected int MaxFemale {
            get {
                if (comboBox_EventItem.SelectedIndex >= 0) {
                    System.Data.DataRowView FRowView = (comboBox_EventItem.SelectedItem as System.Data.DataRowView);
                    return Convert.ToInt32(FRowView[GameManageIntf.EventItem.MaxFemale.FieldName].ToString());
                }
                else {
                    return -1;
                }
            }
        }                
        /// <summary>
        /// 每个团队此项目女性总人数下限
        /// </summary>
        protected int MinFemale {
            get {
                if (comboBox_EventItem.SelectedIndex >= 0) {
                    System.Data.DataRowView FRowView = (comboBox_EventItem.SelectedItem as System.Data.DataRowView);
                    return Convert.ToInt32(FRowView[GameManageIntf.EventItem.MinFemale.FieldName].ToString());
                }
                else {
                    return -1;
                }
            }
        }
        /// <summary>
        /// 每个团队此项目男性总人数上限
        /// </summary>
        protected int MaxMale {
            get {
                if (comboBox_EventItem.SelectedIndex >= 0) {
                    System.Data.DataRowView FRowView = (comboBox_EventItem.SelectedItem as System.Data.DataRowView);
                    return Convert.ToInt32(FRowView[GameManageIntf.EventItem.MaxMale.FieldName].ToString());
                }
                else {
                    return -1;
                }
            }
        }
        /// <summary>
        /// 每个团队此项目男性总人数下限
        /// </summary>
        protected int MinMale {
            get {
                if (comboBox_EventItem.SelectedIndex >= 0) {
                    System.Data.DataRowView FRowView = (comboBox_EventItem.SelectedItem as System.Data.DataRowView);
                    return Convert.ToInt32(FRowView[GameManageIntf.EventItem.MinMale.FieldName].ToString());
                }
                else {
                    return -1;
                }
            }
        }
        /// <summary>
        /// 团队项目性别
        /// </summary>
        protected int SportGender {
            get {
                if (comboBox_EventItem.SelectedIndex >= 0) {
                    System.Data.DataRowView FRowView = (comboBox_EventItem.SelectedItem as System.Data.DataRowView);
                    return Convert.ToInt32(FRowView[GameManageIntf.EventItem.Gender.FieldName].ToString());
                }
                else {
                    return -1;
                }
            }
        }
        /// <summary>
        /// 报名者名称
        /// </summary>
        public string EntryName {
            get {
                // Insert and Update receive this trimmed text, not the raw box contents.
                return textBox_EntryName.Text.Trim();
            }
            set {
                textBox_EntryName.Text = value;
            }
        }
        //-----------------------------------------------------EventHandler
        /// <summary>
        /// 当选择年龄组改变时
        /// </summary>
        private void ComboBox_AgeGroup_SelectedIndexChanged(object sender, EventArgs e) {                       
            // The item list depends on AgeGroupID and is reloaded first, so the grid refreshes use
            // the new item's ID.
            if (!Locked) {
                DoLoadEventItemList(); //小项列表刷新
                RefreshDestData();
                RefreshSourceData();
            }
        }
        /// <summary>
        /// 当小项改变时
        /// </summary>
        private void ComboBox_EventItem_SelectedIndexChanged(object sender, EventArgs e) {
            if (!Locked) {
                RefreshDestData();
                RefreshSourceData();
            }
        }
        /// <summary>
        /// 当赛事改变时
        /// </summary>
        private void ComboBox_Event_SelectedIndexChanged(object sender, EventArgs e) {
            // The age groups are reloaded before the items because the item list needs the new
            // AgeGroupID. DoLoadAgeGroupList runs Locked, so the age-group handler does not repeat
            // this work.
            if (!Locked) {
                DoLoadAgeGroupList();
                DoLoadEventItemList(); //小项列表刷新
                RefreshDestData();
                RefreshSourceData();
            }
        }
        /// <summary>
        /// 当代表团发生改变时
        /// </summary>
        private void ComboBox_Delegation_SelectedIndexChanged(object sender, EventArgs e) {
            // A delegation change alters the candidate filter and, for group or relay items, the
            // generated name.
            if (!Locked) {
                RefreshDestData();
                RefreshSourceData();
            }
        }
        /// <summary>
        /// 刷新目标数据点击后
        /// </summary>
        private void button_RefreshDest_Click(object sender, EventArgs e) {
            // Both refresh buttons refresh both grids, because the candidate list and the member
            // list change together.
            RefreshDestData();
            RefreshSourceData();
        }
        /// <summary>
        /// 刷新源数据点击后
        /// </summary>
        private void button_RefreshSource_Click(object sender, EventArgs e) {
            RefreshDestData();
            RefreshSourceData();
        }
        /// <summary>
        /// 移除点击后
        /// </summary>
        private void button_Remove_Click(object sender, EventArgs e) {
            DoRemoveCurrent();
        }
        /// <summary>
        /// 加入点击后
        /// </summary>
        private void button_Add_Click(object sender, EventArgs e) {
            DoAddCurrent();
        }
        /// <summary>
        /// 当在目的表格上双击时
        /// </summary>
        private void Grid_Dest_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            DoRemoveCurrent();
        }
        /// <summary>
        /// 当在源表格上双击时
        /// </summary>
        private void Grid_Source_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            DoAddCurrent();
        }
        /// <summary>
        /// Shows the candidate panel again if it was hidden.
        /// </summary>
        private void button_Collapsed1_Click(object sender, EventArgs e) {
            ContainerPanel.Panel2Collapsed = false;
        }

        /// <summary>
        /// Hides the candidate panel so the member grid fills the splitter.
        /// </summary>
        private void button_Expand1_Click(object sender, EventArgs e) {
            ContainerPanel.Panel2Collapsed = true;
        }

        /// <summary>
        /// Shows the member panel again if it was hidden.
        /// </summary>
        private void button_Collapsed2_Click(object sender, EventArgs e) {
            ContainerPanel.Panel1Collapsed = false;
        }
        /// <summary>
        /// Hides the member panel so the candidate grid fills the splitter.
        /// </summary>
        private void button_Expand2_Click(object sender, EventArgs e) {
            ContainerPanel.Panel1Collapsed = true;
        }

        /// <summary>
        /// Unbinding both grids lets RefreshDestData and RefreshSourceData bind them again on a
        /// later call.
        /// </summary>
        private void EntryEditForm_FormClosed(object sender, FormClosedEventArgs e) {
            Grid_Dest.DataFrame = null;
            Grid_Source.DataFrame = null;
        }

        /// <summary>
        /// This handler is attached to the Click event of the three radios, so checking a radio
        /// from code does not trigger it. Only the candidate list depends on the match type, so
        /// only that list is refreshed.
        /// </summary>
        private void AgeGroupOption_CheckedChanged(object sender, EventArgs e) {
            if (!Locked) {
                RefreshSourceData();
            }
        }

        /// <summary>
        /// Unchecking makes the name editable but keeps its current text. Checking locks the box
        /// and regenerates the name at once.
        /// </summary>
        private void checkBox_EntryName_CheckedChanged(object sender, EventArgs e) {
            textBox_EntryName.ReadOnly = checkBox_EntryName.Checked;
            if (checkBox_EntryName.Checked) {
                //当选择了自动生成报名者名称时，更新报名者名称
                textBox_EntryName.Text = GetEntryName();
            }
        }
    }
}
