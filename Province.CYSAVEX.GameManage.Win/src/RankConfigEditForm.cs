/*
 * Edits one rank-scoring record for a chosen event and rank: medal counts and a score for the rank
 * itself, plus three more scoring groups that also carry a member choice and a cumulation choice.
 * The form keeps no values of its own; every typed property reads or writes a control. Text boxes
 * are parsed through ConvertTool with a group-specific fallback (-1, -2 or -3), and CheckValues
 * rejects any text value equal to its fallback. The base EditForm drives the flow: DoShowData
 * copies the grid's current row into the controls, DoShowInsert seeds defaults, DoInsertData and
 * DoUpdateData validate and pass every value to RankConfigFrame, and DoAfterInsert prepares the
 * next rank. The combo lists are filled in the frame constructor, and the index-based properties
 * depend on those items being present.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;

using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Database;
using Synelix.Enterprise;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// RankConfigEditForm
    /// </summary>
    public partial class RankConfigEditForm : EditForm
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public RankConfigEditForm()
        {
            // Only the designer layout is built here. No event, member or cumulation list is
            // loaded, so setting a Prop or Multi property on a form made this way would find an
            // empty combo box.
            InitializeComponent(); 
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="frame">RankConfigBSFrame</param>
        public RankConfigEditForm(BSDataSetFrame frame) : base(frame) 
        {
            // InitializeComponent must run before the loaders below, because it creates the combo
            // boxes they fill.
            InitializeComponent(); 

            DoLoadEventList();
            //协议牌分
            DoLoadProp1List();
            // Each scoring group gets its own copy of the member list and the cumulation list. The
            // member defaults differ by group (index 1, 0 and 1), while every cumulation list
            // starts at index 0.
            DoLoadMulti1List();
            //双计牌分
            DoLoadProp2List();
            DoLoadMulti2List();
            //区县牌分
            DoLoadProp3List();
            DoLoadMulti3List();
        }

        /// <summary>
        /// 装载项目列表
        /// </summary>
        private void DoLoadEventList()
        {
            //编辑时所有项目都要显示
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // Under BusinessType2 every event is listed; otherwise only the events returned
                // for GameID, which is read from the owning RankConfigFrame.
                comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText());
            }
            else
            {
                comboBox_Event.DataSource = Connection.GetData(GameManageIntf.Event.GetCommandText_ByGameID(GameID));
            }

            // EventID reads SelectedValue, which yields the ID column named on the next line.
            // comboBox_Event.Text shows the name column, and that text is what Insert and Update
            // receive as the event name.
            comboBox_Event.DisplayMember = GameManageIntf.Event.Name.FieldName;
            comboBox_Event.ValueMember = GameManageIntf.Event.ID.FieldName;
        }

        private void DoLoadProp1List()
        {
            // The saved Prop value is the position in this name list, not the name, so the order
            // of ScoreMemberType's names decides what stored rows mean.
            string[] list = ScoreMemberType.GetNameList();
            foreach (string sValue in list)
            {
                comboBox_Prop1.Items.Add(sValue);
            }
            // Index 1 needs at least two names in the list; assigning an index past the last item
            // makes the combo box throw.
            comboBox_Prop1.SelectedIndex = 1;//代表队
        }

        private void DoLoadMulti1List()
        {
            // Multi is also stored as a list position, so the order of ScoreLimitType's names
            // fixes the meaning of each stored number.
            string[] list = ScoreLimitType.GetNameList();
            foreach (string sValue in list)
            {
                comboBox_Multi1.Items.Add(sValue);
            }
            comboBox_Multi1.SelectedIndex = 0;//累计
        }

        private void DoLoadProp2List()
        {
            string[] list = ScoreMemberType.GetNameList();
            foreach (string sValue in list)
            {
                comboBox_Prop2.Items.Add(sValue);
            }
            // The second group defaults to index 0, unlike the first and third groups, which
            // default to index 1.
            comboBox_Prop2.SelectedIndex = 0;//机构
        }

        private void DoLoadMulti2List()
        {
            string[] list = ScoreLimitType.GetNameList();
            foreach (string sValue in list)
            {
                comboBox_Multi2.Items.Add(sValue);
            }
            comboBox_Multi2.SelectedIndex = 0;//累计
        }

        private void DoLoadProp3List()
        {
            string[] list = ScoreMemberType.GetNameList();
            foreach (string sValue in list)
            {
                comboBox_Prop3.Items.Add(sValue);
            }
            comboBox_Prop3.SelectedIndex = 1;//代表队
        }

        private void DoLoadMulti3List()
        {
            string[] list = ScoreLimitType.GetNameList();
            foreach (string sValue in list)
            {
                comboBox_Multi3.Items.Add(sValue);
            }
            comboBox_Multi3.SelectedIndex = 0;//累计
        }

        /// <summary>
        /// 检查输入值
        /// </summary>
        private void CheckValues()
        {
            //不能为空
            if (EventID == 0)
            {
                // Validation stops at the first failing field and reports it by throwing; the
                // message text is all the caller receives. EventID returns 0 only when no event is
                // selected.
                throw new Exception("未选择项目!");
            }

            // Each check compares against the exact fallback passed to that field's getter: -1 for
            // the rank and the first two groups, -2 for the second cumulation group, -3 for the
            // third. If a fallback changes, the matching check here must change with it. A value
            // typed literally as that number is rejected the same way. Prop and Multi are not
            // checked here.
            if (Rank == -1)
            {
                throw new Exception("请正确输入名次!");
            }
            if (Gold == -1)
            {
                throw new Exception("请正确输入金牌!");
            }
            if (Silver == -1)
            {
                throw new Exception("请正确输入银牌!");
            }
            if (Bronze == -1)
            {
                throw new Exception("请正确输入铜牌!");
            }
            if (Score == -1)
            {
                throw new Exception("请正确输入得分!");
            }

            if (Gold1 == -1)
            {
                throw new Exception("请正确输入协议金牌!");
            }
            if (Silver1 == -1)
            {
                throw new Exception("请正确输入协议银牌!");
            }
            if (Bronze1 == -1)
            {
                throw new Exception("请正确输入协议铜牌!");
            }
            if (Score1 == -1)
            {
                throw new Exception("请正确输入协议得分!");
            }

            if (Gold2 == -2)
            {
                throw new Exception("请正确输入双计金牌!");
            }
            if (Silver2 == -2)
            {
                throw new Exception("请正确输入双计银牌!");
            }
            if (Bronze2 == -2)
            {
                throw new Exception("请正确输入双计铜牌!");
            }
            if (Score2 == -2)
            {
                throw new Exception("请正确输入双计得分!");
            }

            if (Gold3 == -3)
            {
                throw new Exception("请正确输入区县金牌!");
            }
            if (Silver3 == -3)
            {
                throw new Exception("请正确输入区县银牌!");
            }
            if (Bronze3 == -3)
            {
                throw new Exception("请正确输入区县铜牌!");
            }
            if (Score3 == -3)
            {
                throw new Exception("请正确输入区县得分!");
            }
        }

        /// <summary>
        /// 初始化参数/初始化牌发系数
        /// </summary>
        private void InitParams()
        {
            //初始化牌发系数
            Rank = 1;
            // These defaults apply to all four groups: gold 1, silver 0, bronze 0 and score 9,
            // with rank 1. DoAfterInsert counts down from them for each following rank.
            Gold = (float)1.0;
            Silver = (float)0.0;
            Bronze = (float)0.0;
            Score = (float)9.0;

            Gold1 = (float)1.0;
            Silver1 = (float)0.0;
            Bronze1 = (float)0.0;
            Score1 = (float)9.0;

            Gold2 = (float)1.0;
            Silver2 = (float)0.0;
            Bronze2 = (float)0.0;
            Score2 = (float)9.0;

            Gold3 = (float)1.0;
            Silver3 = (float)0.0;
            Bronze3 = (float)0.0;
            Score3 = (float)9.0;
        }

        /// <summary>
        /// 数据 显示方式 浏览
        /// </summary>
        protected override void DoShowData()
        {
            // EventID is assigned first. Its setter moves the combo selection, so if the
            // insert-mode reset in comboBox_Event_SelectedIndexChanged runs, it happens before the
            // other fields are written rather than after. Each cell is converted to a string and
            // then parsed, so every cell of the current row must hold a parseable value; an empty
            // cell throws FormatException.
            EventID = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.EventID.FieldName].Value.ToString());
            Rank = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Rank.FieldName].Value.ToString());
            Gold = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Gold.FieldName].Value.ToString());
            Silver = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Silver.FieldName].Value.ToString());
            Bronze = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Bronze.FieldName].Value.ToString());
            Score = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Score.FieldName].Value.ToString());
            // Prop and Multi cells are list positions written straight to SelectedIndex. A stored
            // number outside the combo box's item range throws.
            Prop1 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Prop1.FieldName].Value.ToString());
            Gold1 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Gold1.FieldName].Value.ToString());
            Silver1 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Silver1.FieldName].Value.ToString());
            Bronze1 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Bronze1.FieldName].Value.ToString());
            Score1 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Score1.FieldName].Value.ToString());
            Multi1 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Multi1.FieldName].Value.ToString());
            Prop2 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Prop2.FieldName].Value.ToString());
            Gold2 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Gold2.FieldName].Value.ToString());
            Silver2 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Silver2.FieldName].Value.ToString());
            Bronze2 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Bronze2.FieldName].Value.ToString());
            Score2 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Score2.FieldName].Value.ToString());
            Multi2 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Multi2.FieldName].Value.ToString());
            Prop3 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Prop3.FieldName].Value.ToString());
            Gold3 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Gold3.FieldName].Value.ToString());
            Silver3 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Silver3.FieldName].Value.ToString());
            Bronze3 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Bronze3.FieldName].Value.ToString());
            Score3 = Convert.ToSingle(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Score3.FieldName].Value.ToString());
            Multi3 = Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.Multi3.FieldName].Value.ToString());
        }

        /// <summary>
        /// 显示编辑页
        /// </summary>
        protected override void DoShowInsert()
        {
            // InitParams runs before EventID is set. If setting the event raises the selection
            // handler in insert mode, that handler calls InitParams again and writes the same
            // defaults, so the result is unchanged.
            InitParams();

            // When the work form is a RankConfigBrowseForm, the new record starts on that form's
            // event. Otherwise the event combo keeps its current selection.
            if (DataFrame.WorkForm is RankConfigBrowseForm)
            {
                EventID = (DataFrame.WorkForm as RankConfigBrowseForm).EventID;
            }
        }

        /// <summary>
        /// 插入记录 
        /// </summary>
        protected override void DoInsertData()
        {
            // CheckValues throws before the frame is called, so a field holding its fallback value
            // never reaches Insert. The argument order must match RankConfigFrame.Insert: event,
            // rank values, then each group as member, gold, silver, bronze, score, cumulation.
            CheckValues();

            (DataFrame as RankConfigFrame).Insert(EventID, comboBox_Event.Text, Rank, Gold, Silver, Bronze, Score,
                Prop1, Gold1, Silver1, Bronze1, Score1, Multi1, 
                Prop2, Gold2, Silver2, Bronze2, Score2, Multi2,
                Prop3, Gold3, Silver3, Bronze3, Score3, Multi3);
        }

        /// <summary>
        /// 插完记录后要做的工作
        /// </summary>
        protected override void DoAfterInsert()
        {
            //在插入完成后页面数据更新
            Rank++;

            //插入完成后把分数重新赋值
            Gold = 0;
            // All medal boxes are cleared after the rank advances, so only the medal matching the
            // new rank is set to 1 below. From rank 4 onward every medal box stays 0.
            Silver = 0;
            Bronze = 0;

            Gold1 = 0;
            Silver1 = 0;
            Bronze1 = 0;

            Gold2 = 0;
            Silver2 = 0;
            Bronze2 = 0;

            Gold3 = 0;
            Silver3 = 0;
            Bronze3 = 0;

            //重新赋值
            if (Rank == 1)//1
            {
                // After the increment, Rank is 1 here only if the record just inserted had rank 0.
                Gold = (float)1.0;
                Gold1 = (float)1.0;
                Gold2 = (float)1.0;
                Gold3 = (float)1.0;
            }
            if (Rank == 2)//2
            {
                Silver = (float)1.0;
                Silver1 = (float)1.0;
                Silver2 = (float)1.0;
                Silver3 = (float)1.0;
            }
            if (Rank == 3)//3
            {
                Bronze = (float)1.0;
                Bronze1 = (float)1.0;
                Bronze2 = (float)1.0;
                Bronze3 = (float)1.0;
            }
            if (Rank == 2)//2
            {
                // Trace from the InitParams defaults: inserting rank 1 with score 9 leaves rank 2,
                // silver 1 and score 7. Inserting that leaves rank 3, bronze 1 and score 6. The
                // next gives rank 4 with no medal and score 5, and each later rank lowers the
                // score by 1.
                Score = Score - 2;
                Score1 = Score1 - 2;
                Score2 = Score2 - 2;
                Score3 = Score3 - 2;
            }
            else
            {
                Score = Score - 1;
                Score1 = Score1 - 1;
                Score2 = Score2 - 1;
                Score3 = Score3 - 1;
            }

            // CheckValues passed just before the insert, so every score box holds a number here.
            // The clamp stops scores at 0; once a score reaches 0, each later rank keeps 0 in that
            // group.
            if (Score < 0)
            {
                Score = 0;
            }
            if (Score1 < 0)
            {
                Score1 = 0;
            }
            if (Score2 < 0)
            {
                Score2 = 0;
            }
            if (Score3 < 0)
            {
                Score3 = 0;
            }

        }

        /// <summary>
        /// 修改记录
        /// </summary>
        protected override void DoUpdateData()
        {
            // The record ID is taken from the grid's current row, so that row must still be the
            // record being edited when the update is saved.
            CheckValues();

            (DataFrame as RankConfigFrame).Update(Convert.ToInt32(Grid.CurrentRow.Cells[GameManageIntf.RankConfig.ID.FieldName].Value), EventID, comboBox_Event.Text, Rank, Gold, Silver, Bronze, Score,
                Prop1, Gold1, Silver1, Bronze1, Score1, Multi1,
                Prop2, Gold2, Silver2, Bronze2, Score2, Multi2,
                Prop3, Gold3, Silver3, Bronze3, Score3, Multi3);
        }

        /// <summary>
        /// 得到或设置项目ID
        /// </summary>
        protected int EventID
        {
            get
            {
                // The index check keeps SelectedValue from being read with no selection and turns
                // that case into 0, which CheckValues reports as no event chosen.
                if (comboBox_Event.SelectedIndex >= 0)
                {
                    return Convert.ToInt32(comboBox_Event.SelectedValue.ToString());
                }
                return 0;
            }
            set
            {
                comboBox_Event.SelectedValue = value;
            }
        }

        /// <summary>
        /// 得到或设置名次
        /// </summary>
        protected int Rank
        {
            get
            {
                // Text that does not parse as an integer yields the fallback -1, which is passed in
                // here.
                return ConvertTool.TryToInt32(textBox_Rank.Text, -1);
            }
            set
            {
                // The rank is written back as plain integer text, which the getter parses again on
                // the next read.
                textBox_Rank.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置金牌
        /// </summary>
        protected float Gold
        {
            get
            {
                // Text that does not parse yields the fallback -1. Values are written back with the
                // current culture's float formatting.
                return ConvertTool.TryToFloat(textBox_Gold.Text, -1);
            }
            set
            {
                textBox_Gold.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置银牌
        /// </summary>
        protected float Silver
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Silver.Text, -1);
            }
            set
            {
                textBox_Silver.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置铜牌
        /// </summary>
        protected float Bronze
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Bronze.Text, -1);
            }
            set
            {
                textBox_Bronze.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置得分
        /// </summary>
        protected float Score
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Score.Text, -1);
            }
            set
            {
                textBox_Score.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置成员/机构/团体
        /// </summary>
        protected int Prop1
        {
            get
            {
                // SelectedIndex is -1 when nothing is selected. CheckValues does not examine Prop
                // or Multi, so that -1 would be passed on to Insert or Update as it is.
                return comboBox_Prop1.SelectedIndex;
            }
            set
            {
                comboBox_Prop1.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 得到或设置金牌
        /// </summary>
        protected float Gold1
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Gold1.Text, -1);
            }
            set
            {
                textBox_Gold1.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置银牌
        /// </summary>
        protected float Silver1
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Silver1.Text, -1);
            }
            set
            {
                textBox_Silver1.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置铜牌
        /// </summary>
        protected float Bronze1
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Bronze1.Text, -1);
            }
            set
            {
                textBox_Bronze1.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置得分
        /// </summary>
        protected float Score1
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Score1.Text, -1);
            }
            set
            {
                textBox_Score1.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置累计/叠加
        /// </summary>
        protected int Multi1
        {
            get
            {
                return comboBox_Multi1.SelectedIndex;
            }
            set
            {
                comboBox_Multi1.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 得到或设置成员/机构/团体
        /// </summary>
        protected int Prop2
        {
            get
            {
                return comboBox_Prop2.SelectedIndex;
            }
            set
            {
                comboBox_Prop2.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 得到或设置金牌
        /// </summary>
        protected float Gold2
        {
            get
            {
                // Second-group getters fall back to -2 rather than -1, which matches the -2 checks
                // in CheckValues.
                return ConvertTool.TryToFloat(textBox_Gold2.Text, -2);
            }
            set
            {
                textBox_Gold2.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置银牌
        /// </summary>
        protected float Silver2
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Silver2.Text, -2);
            }
            set
            {
                textBox_Silver2.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置铜牌
        /// </summary>
        protected float Bronze2
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Bronze2.Text, -2);
            }
            set
            {
                textBox_Bronze2.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置得分
        /// </summary>
        protected float Score2
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Score2.Text, -2);
            }
            set
            {
                textBox_Score2.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置累计/叠加
        /// </summary>
        protected int Multi2
        {
            get
            {
                return comboBox_Multi2.SelectedIndex;
            }
            set
            {
                comboBox_Multi2.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 得到或设置成员/机构/团体
        /// </summary>
        protected int Prop3
        {
            get
            {
                return comboBox_Prop3.SelectedIndex;
            }
            set
            {
                comboBox_Prop3.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 得到或设置金牌
        /// </summary>
        protected float Gold3
        {
            get
            {
                // Third-group getters fall back to -3, which matches the -3 checks in CheckValues.
                return ConvertTool.TryToFloat(textBox_Gold3.Text, -3);
            }
            set
            {
                textBox_Gold3.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置银牌
        /// </summary>
        protected float Silver3
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Silver3.Text, -3);
            }
            set
            {
                textBox_Silver3.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置铜牌
        /// </summary>
        protected float Bronze3
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Bronze3.Text, -3);
            }
            set
            {
                textBox_Bronze3.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置得分
        /// </summary>
        protected float Score3
        {
            get
            {
                return ConvertTool.TryToFloat(textBox_Score3.Text, -3);
            }
            set
            {
                textBox_Score3.Text = value.ToString();
            }
        }

        /// <summary>
        /// 得到或设置累计/叠加
        /// </summary>
        protected int Multi3
        {
            get
            {
                return comboBox_Multi3.SelectedIndex;
            }
            set
            {
                comboBox_Multi3.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 得到游戏ID
        /// </summary>
        public int GameID
        {
            get
            {
                // The frame given to the constructor supplies this value, and DoLoadEventList
                // reads it during construction, so that frame must already have its game set.
                return (DataFrame as RankConfigFrame).GameID;
            }
        }

        private void comboBox_Event_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While inserting, picking another event resets every value to the InitParams defaults
            // and discards any numbers typed so far. When Locked is true, or the form is not in
            // insert mode, the typed values stay.
            if ((OperationMode == DataOperatorType.DataType.Insert) && (!Locked))
            {
                InitParams();
            }
        }
    }
}
