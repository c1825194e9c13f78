/*
 * Edits one BreakingConfig row through the EditForm base. The frame constructor fills every
 * drop-down, some from database queries and some from static name lists. Typed properties are the
 * only bridge between controls and values: IDs come from SelectedValue, codes come from
 * SelectedIndex, and numbers are parsed from text with -1f marking bad input. DoShowData pushes
 * the grid's current row into the controls through the setters. DoShowInsert zeroes the numeric
 * boxes. DoInsertData and DoUpdateData run CheckValues and then hand every property to
 * BreakingConfigFrame.Insert or Update.
 */
using System;
using System.Data;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;
using Game.Foundation.Database;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Win
{
    public partial class BreakingConfigEditForm : EditForm
    {
        /// <summary>
        /// 编辑窗口类的初始化方法。
        /// </summary>
        public BreakingConfigEditForm()
        {
            // This constructor builds the controls only and loads no lists, so every combo box
            // stays empty and no DataFrame-based member such as GameID is touched.
            InitializeComponent();
        }

        /// <summary>
        /// 编辑窗口类的初始化方法。
        /// </summary>
        /// <param name="frame">对话框数据层对象</param>
        public BreakingConfigEditForm(BSDataSetFrame frame)
            : base(frame)
        {
            // Must run before the loaders below, because they write to combo boxes that
            // InitializeComponent creates.
            InitializeComponent();

            // The loaders run after base(frame) has taken the frame, because DoLoadEventList may
            // read GameID, which casts DataFrame to BreakingConfigFrame.
            DoLoadEventList();
            DoLoadRecordTypeList();
            DoLoadPropertyList();
            // Each Prop/Multi pair is filled separately from the same two name lists, so all three
            // groups offer identical choices and defaults.
            DoLoadProp1List();
            DoLoadMulti1List();
            DoLoadProp2List();
            DoLoadMulti2List();
            DoLoadProp3List();
            DoLoadMulti3List();
        }

        #region 属性
        /// <summary>
        /// 纪录类别
        /// </summary>
        protected int RecordTypeID
        {
            get
            {
                // A SelectedIndex below zero means nothing is selected and is reported as 0, which
                // CheckValues treats as not chosen, so a record type whose ID really is 0 could
                // never be saved.
                if (this.comboBox_RecordType.SelectedIndex >= 0)
                {
                    // SelectedValue is read from the ValueMember column set in
                    // DoLoadRecordTypeList and converted through its string form, e.g. a value of
                    // 7 becomes "7" and then 7.
                    return Convert.ToInt32(this.comboBox_RecordType.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Selects the item whose ValueMember equals the given ID; DoShowData uses this to
                // restore the stored record type.
                this.comboBox_RecordType.SelectedValue = value;
            }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        protected int EventID
        {
            get
            {
                // Same no-selection-to-0 rule as RecordTypeID, checked by CheckValues before any
                // save.
                if (comboBox_Event.SelectedIndex >= 0)
                {
                    // Reads the event ID column named as ValueMember in DoLoadEventList.
                    return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // DoShowData restores the event by ID here, while DoAfterInsert moves the
                // selection by index instead.
                comboBox_Event.SelectedValue = value;
            }
        }

        /// <summary>
        /// 破纪录属性
        /// </summary>
        protected int Property
        {
            get
            {
                // The stored value is the list position, not a code from data, so it follows the
                // order of RecordBreakingType.GetNameList; reordering that list would change the
                // meaning of saved rows. It returns -1 when nothing is selected.
                return comboBox_Property.SelectedIndex;
            }
            set
            {
                // ComboBox throws ArgumentOutOfRangeException for values outside -1 to Items.Count
                // - 1, so stored codes must fit the loaded list.
                comboBox_Property.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 金牌牌分
        /// </summary>
        protected float Gold
        {
            get 
            {
                // Parsing goes through ConvertTool.TryToFloat; on failure the getter returns -1f,
                // the sentinel CheckValues looks for. For example, "abc" reads as -1f and
                // CheckValues throws, while "2.5" reads as 2.5f. Typed text of "-1" also yields
                // -1f and is rejected the same way.
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Gold.Text, out returnValue))
                {
                    return -1f;                
                }
                else
                {
                   return returnValue;
                }
            }
            set 
            {
                // float.ToString uses the current culture, so 0f is shown as "0" and 12.5f as
                // "12.5" or "12,5" depending on the culture.
                textBox_Gold.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 银牌牌分
        /// </summary>
        protected float Silver
        {
            get 
            {
                // Same parse-or-minus-one rule as Gold, applied to the silver box of the record
                // group.
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Silver.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }
            }
            set 
            {
                textBox_Silver.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 铜牌牌分
        /// </summary>
        protected float Bronze
        {
            get 
            {
                // Same parse-or-minus-one rule as Gold, applied to the bronze box of the record
                // group.
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Bronze.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                 
            }
            set 
            {
                textBox_Bronze.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 得分牌分
        /// </summary>
        protected float Score
        {
            get 
            {
                // Same parse-or-minus-one rule as Gold, applied to the score box of the record
                // group.
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Score.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                 
            }
            set 
            {
                textBox_Score.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 成员属性1
        /// </summary>
        protected int Prop1
        {
            get
            {
                // Returns the position in ScoreMemberType.GetNameList order; DoLoadProp1List
                // defaults it to 1.
                return comboBox_Prop1.SelectedIndex;                
            }
            set
            {
                comboBox_Prop1.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 金牌牌分1
        /// </summary>
        protected float Gold1
        {
            get 
            {
                // The first-group boxes (Gold1, Silver1, Bronze1, Score1) each repeat the -1f
                // sentinel so CheckValues can name the failing field.
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Gold1.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                 
            }
            set 
            {
                textBox_Gold1.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 银牌牌分1
        /// </summary>
        protected float Silver1
        {
            get 
            {
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Silver1.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                                 
            }
            set 
            {
                textBox_Silver1.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 铜牌牌分1
        /// </summary>
        protected float Bronze1
        {
            get 
            {
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Bronze1.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                                 
            }
            set 
            {
                textBox_Bronze1.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 得分牌分1
        /// </summary>
        protected float Score1
        {
            get 
            {
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Score1.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                                 
            }
            set 
            {
                textBox_Score1.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 累计次数1
        /// </summary>
        protected int Multi1
        {
            get
            {
                // Returns the position in ScoreLimitType.GetNameList order; DoLoadMulti1List
                // defaults it to 0.
                return comboBox_Multi1.SelectedIndex;                
            }
            set
            {
                comboBox_Multi1.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 成员属性2
        /// </summary>
        protected int Prop2
        {
            get
            {
                // Second-group member code, stored and restored by index like Prop1.
                return comboBox_Prop2.SelectedIndex;                
            }
            set
            {
                comboBox_Prop2.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 金牌牌分2
        /// </summary>
        protected float Gold2
        {
            get 
            {
                // The second-group numeric getters repeat the -1f sentinel; CheckValues checks
                // them after the first group.
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Gold2.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                                 
            }
            set 
            {
                textBox_Gold2.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 银牌牌分2
        /// </summary>
        protected float Silver2
        {
            get 
            {
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Silver2.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                                 
            }
            set 
            {
                textBox_Silver2.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 铜牌牌分2
        /// </summary>
        protected float Bronze2
        {
            get 
            {
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Bronze2.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                                  
            }
            set 
            {
                textBox_Bronze2.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 得分牌分2
        /// </summary>
        protected float Score2
        {
            get 
            {
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Score2.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                                  
            }
            set 
            {
                textBox_Score2.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 累计次数2
        /// </summary>
        protected int Multi2
        {
            get
            {
                // Second-group count code, stored and restored by index like Multi1.
                return comboBox_Multi2.SelectedIndex;                
            }
            set
            {
                comboBox_Multi2.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 成员属性3
        /// </summary>
        protected int Prop3
        {
            get
            {
                // Third-group member code, stored and restored by index like Prop1.
                return comboBox_Prop3.SelectedIndex;                
            }
            set
            {
                comboBox_Prop3.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 金牌牌分3
        /// </summary>
        protected float Gold3
        {
            get 
            {
                // The third-group numeric getters repeat the -1f sentinel; they are the last
                // fields CheckValues examines.
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Gold3.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                                  
            }
            set 
            {
                textBox_Gold3.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 银牌牌分3
        /// </summary>
        protected float Silver3
        {
            get 
            {
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Silver3.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                                  
            }
            set 
            {
                textBox_Silver3.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 铜牌牌分3
        /// </summary>
        protected float Bronze3
        {
            get 
            {
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Bronze3.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                                   
            }
            set 
            {
                textBox_Bronze3.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 得分牌分3
        /// </summary>
        protected float Score3
        {
            get 
            {
                float returnValue = 0f;
                if (!ConvertTool.TryToFloat(textBox_Score3.Text, out returnValue))
                {
                    return -1f;
                }
                else
                {
                   return returnValue;
                }                                                   
            }
            set 
            {
                textBox_Score3.Text = value.ToString();
            }                
        }

        /// <summary>
        /// 累计次数3
        /// </summary>
        protected int Multi3
        {
            get
            {
                // Third-group count code, stored and restored by index like Multi1.
                return comboBox_Multi3.SelectedIndex;                
            }
            set
            {
                comboBox_Multi3.SelectedIndex = value;
            }
        }
        #endregion

        /// <summary>
        /// 获取赛事ID
        /// </summary>
        public int GameID
        {
            get 
            {
                // The as-cast yields null when DataFrame is not a BreakingConfigFrame, and reading
                // GameID then throws NullReferenceException.
                return (DataFrame as BreakingConfigFrame).GameID;
            }
        }

        #region 添加窗体所需设备
        private void DoLoadEventList()
        {
            // Under BusinessType2 every event returned by Event.GetCommandText is listed; under
            // any other business type, only the events of this frame's GameID are listed.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                this.comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText());
            }
            else
            {
                this.comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGameID(this.GameID));
            }

            // The Name column is shown and the ID column becomes SelectedValue, which is what the
            // EventID getter and setter work with.
            this.comboBox_Event.DisplayMember = GameManageIntf.Event.Name.FieldName;
            this.comboBox_Event.ValueMember = GameManageIntf.Event.ID.FieldName;
        }       

        private void DoLoadRecordTypeList()
        {
            // The record-type query text is built for the connection's ProviderType before it is
            // run.
            this.comboBox_RecordType.DataSource = Connection.GetData(FoundationIntf.RecordType.GetCommandText(Connection.ProviderType));
            this.comboBox_RecordType.DisplayMember = FoundationIntf.RecordType.Name.FieldName;
            this.comboBox_RecordType.ValueMember = FoundationIntf.RecordType.ID.FieldName;
            // The first record type is selected only when the query returned rows; with none, the
            // index stays -1, RecordTypeID reads 0 and CheckValues blocks saving.
            if (this.comboBox_RecordType.Items.Count > 0)
            {
                this.comboBox_RecordType.SelectedIndex = 0;
            }
        }

        private void DoLoadPropertyList()
        {
            // Items are added as plain strings, so the Property value saved is just the position
            // of the chosen name.
            string[] names = RecordBreakingType.GetNameList();
            foreach (string name in names)
            {
                this.comboBox_Property.Items.Add(name);
            }
            // There is no empty check here, unlike the record types: an empty name list makes this
            // assignment throw ArgumentOutOfRangeException while the form is being built.
            this.comboBox_Property.SelectedIndex = 0;           
        }

        private void DoLoadProp1List()
        {
            string[] names = ScoreMemberType.GetNameList();
            foreach (string name in names)
            {
                this.comboBox_Prop1.Items.Add(name);
            }
            // Index 1 makes the second member-type name the default and requires at least two
            // names, otherwise the assignment throws.
            this.comboBox_Prop1.SelectedIndex = 1;
        }

        private void DoLoadMulti1List()
        {            
            string[] names = ScoreLimitType.GetNameList();
            foreach (string name in names)
            {
                this.comboBox_Multi1.Items.Add(name);
            }
            // The first count name is the default for a new record.
            this.comboBox_Multi1.SelectedIndex = 0;
        }

        private void DoLoadProp2List()
        {
            string[] names = ScoreMemberType.GetNameList();
            foreach (string name in names)
            {
                this.comboBox_Prop2.Items.Add(name);
            }
            // Same default of index 1 as Prop1, with the same two-name requirement.
            this.comboBox_Prop2.SelectedIndex = 1;
        }

        private void DoLoadMulti2List()
        {
            string[] names = ScoreLimitType.GetNameList();
            foreach (string name in names)
            {
                this.comboBox_Multi2.Items.Add(name);
            }
            // Same default of the first count name as Multi1.
            this.comboBox_Multi2.SelectedIndex = 0;
        }

        private void DoLoadProp3List()
        {
            string[] names = ScoreMemberType.GetNameList();
            foreach (string name in names)
            {
                this.comboBox_Prop3.Items.Add(name);
            }
            // Same default of index 1 as Prop1, with the same two-name requirement.
            this.comboBox_Prop3.SelectedIndex = 1;
        }

        private void DoLoadMulti3List()
        {
            string[] names = ScoreLimitType.GetNameList();
            foreach (string name in names)
            {
                this.comboBox_Multi3.Items.Add(name);
            }
            // Same default of the first count name as Multi1.
            this.comboBox_Multi3.SelectedIndex = 0;
        }        
        #endregion

        /// <summary>
        /// Checks run in a fixed order and throw on the first failure, so the user sees one message
        /// at a time and nothing is written. Only the event, the record type and the sixteen
        /// numeric fields are checked; the Property, Prop and Multi indexes are passed on as they
        /// are.
        /// </summary>
        private void CheckValues()
        {            
            // 0 is the EventID getter's no-selection value.
            if (EventID == 0)
            {
                throw new Exception("未选择项目!");
            }
            // 0 is the RecordTypeID getter's no-selection value.
            if (RecordTypeID == 0)
            {
                throw new Exception("未选择纪录各类!");
            }
            // Exact float comparison works here because the getters return the literal -1f on
            // parse failure.
            if (Gold == -1f)
            {
                throw new Exception("请正确输入金牌!");
            }                                     
            if (Silver == -1f)
            {
                throw new Exception("请正确输入银牌!");
            }                                     
            if (Bronze == -1f)
            {
                throw new Exception("请正确输入铜牌!");
            }                                     
            if (Score == -1f)
            {
                throw new Exception("请正确输入得分!");
            }                               
            // The first-group checks follow the record group; each message names its group so the
            // failing box can be found.
            if (Gold1 == -1f)
            {
                throw new Exception("请正确输入协议金牌!");
            }                                     
            if (Silver1 == -1f)
            {
                throw new Exception("请正确输入协议银牌!");
            }                                     
            if (Bronze1 == -1f)
            {
                throw new Exception("请正确输入协议铜牌!");
            }                                     
            if (Score1 == -1f)
            {
                throw new Exception("请正确输入协议得分!");
            }
            // The second-group checks come next, in the same gold, silver, bronze, score order.
            if (Gold2 == -1f)
            {
                throw new Exception("请正确输入双计金牌!");
            }
            if (Silver2 == -1f)
            {
                throw new Exception("请正确输入双计银牌!");
            }
            if (Bronze2 == -1f)
            {
                throw new Exception("请正确输入双计铜牌!");
            }
            if (Score2 == -1f)
            {
                throw new Exception("请正确输入双计得分!");
            }
            // The third-group checks come last; passing them lets the insert or update go ahead.
            if (Gold3 == -1f)
            {
                throw new Exception("请正确输入区县金牌!");
            }
            if (Silver3 == -1f)
            {
                throw new Exception("请正确输入区县银牌!");
            }
            if (Bronze3 == -1f)
            {
                throw new Exception("请正确输入区县铜牌!");
            }
            if (Score3 == -1f)
            {
                throw new Exception("请正确输入区县得分!");
            }
        }

        /// <summary>
        /// Copies the grid's current row into the controls through the property setters. Each cell
        /// value is turned into a string and then converted, so a DBNull cell gives "" and Convert
        /// throws FormatException. Example: a Gold cell of 12.5 becomes "12.5", then 12.5f, then
        /// the Gold setter writes it back into textBox_Gold.
        /// </summary>
        protected override void DoShowData()
        {            
            // Event and record type are restored through SelectedValue, so the stored IDs must
            // exist in the lists loaded by the constructor for the right item to be selected.
            EventID = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.EventID.FieldName].Value.ToString());
            RecordTypeID = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.RecordTypeID.FieldName].Value.ToString());
            // Property, Prop and Multi values are restored by index and must lie within the range
            // of their lists, or the ComboBox throws.
            Property = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Property.FieldName].Value.ToString());            
            Gold = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Gold.FieldName].Value.ToString());                        
            Silver = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Silver.FieldName].Value.ToString());                        
            Bronze = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Bronze.FieldName].Value.ToString());                        
            Score = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Score.FieldName].Value.ToString());                        
            Prop1 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Prop1.FieldName].Value.ToString());            
            Gold1 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Gold1.FieldName].Value.ToString());                        
            Silver1 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Silver1.FieldName].Value.ToString());                        
            Bronze1 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Bronze1.FieldName].Value.ToString());                        
            Score1 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Score1.FieldName].Value.ToString());                        
            Multi1 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Multi1.FieldName].Value.ToString());            
            Prop2 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Prop2.FieldName].Value.ToString());            
            Gold2 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Gold2.FieldName].Value.ToString());                        
            Silver2 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Silver2.FieldName].Value.ToString());                        
            Bronze2 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Bronze2.FieldName].Value.ToString());                        
            Score2 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Score2.FieldName].Value.ToString());                        
            Multi2 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Multi2.FieldName].Value.ToString());            
            Prop3 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Prop3.FieldName].Value.ToString());            
            Gold3 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Gold3.FieldName].Value.ToString());                        
            Silver3 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Silver3.FieldName].Value.ToString());                        
            Bronze3 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Bronze3.FieldName].Value.ToString());                        
            Score3 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Score3.FieldName].Value.ToString());                        
            Multi3 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.Multi3.FieldName].Value.ToString());            
        }

        /// <summary>
        /// Zeroes only the sixteen numeric text boxes; the event, record type, property, member and
        /// count selections keep their current values and carry over into the new record.
        /// </summary>
        protected override void DoShowInsert()
        {
            Gold = 0f;            
            Silver = 0f;        
            Bronze = 0f;        
            Score = 0f;
            Gold1 = 0f;
            Silver1 = 0f;
            Bronze1 = 0f;
            Score1 = 0f;
            Gold2 = 0f;
            Silver2 = 0f;
            Bronze2 = 0f;
            Score2 = 0f;
            Gold3 = 0f;
            Silver3 = 0f;
            Bronze3 = 0f;
            Score3 = 0f;
        }

        protected override void DoInsertData()
        {
            // Validation throws before Insert is reached, so bad input leaves the data untouched.
            // Insert receives both the ID and the display text of the event and the record type,
            // followed by every value in group order.
            CheckValues();
            (DataFrame as BreakingConfigFrame).Insert(EventID, comboBox_Event.Text, RecordTypeID, comboBox_RecordType.Text, Property, Gold, Silver, Bronze, Score,
                Prop1, Gold1, Silver1, Bronze1, Score1, Multi1, Prop2, Gold2, Silver2, Bronze2, Score2, Multi2, Prop3, Gold3, Silver3, Bronze3, Score3, Multi3);
        }

        protected override void DoAfterInsert()
        {
            // The base insert handling runs first; the event selection is then advanced for the
            // next entry.
            base.DoAfterInsert();

            // Moves to the next event unless the last one is selected. With 5 events, index 2
            // becomes 3 and index 4 stays. With an empty list, Count - 1 is -1 and -1 < -1 is
            // false, so nothing changes.
            if (comboBox_Event.SelectedIndex < comboBox_Event.Items.Count - 1)
            {
                comboBox_Event.SelectedIndex += 1;
            }
        }

        protected override void DoUpdateData()
        {
            // Runs the same validation as insert. The row ID is then read from the current grid
            // row's ID cell, converted from Value directly, and passed ahead of the same arguments
            // in the same order that Insert takes.
            CheckValues();

            (DataFrame as BreakingConfigFrame).Update(Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.BreakingConfig.ID.FieldName].Value),
               EventID, comboBox_Event.Text, RecordTypeID, comboBox_RecordType.Text, Property, Gold, Silver, Bronze, Score,
               Prop1, Gold1, Silver1, Bronze1, Score1, Multi1, Prop2, Gold2, Silver2, Bronze2, Score2, Multi2, Prop3, Gold3, Silver3, Bronze3, Score3, Multi3);
        }
    }
}
