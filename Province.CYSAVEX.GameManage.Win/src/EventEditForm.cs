/*
 * Edits one event record in the grid. DoShowData copies the grid's current row into the controls
 * through the protected properties, and DoUpdateData runs CheckValues and then passes every
 * property, with the row's ID, to EventFrame.Update. The properties are the only link between
 * controls and data: they turn text boxes, numeric boxes, date pickers with check boxes, the image
 * box and the host check box into ints, strings and nullable objects. The symbol image is the one
 * value read through the connection rather than from a grid cell. Each property setter accepts
 * exactly what its getter returns, so values can be loaded and saved back without change.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Business;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameManage.Win
{
    /// <summary>
    /// 项目编辑窗体
    /// </summary>
    public partial class EventEditForm : EditForm
    {
        #region 构造函数
        /// <summary>
        /// 设计构造函数
        /// </summary>
        public EventEditForm()
        {
            // The design-time constructor only builds the controls, so no field-width limits apply
            // to the text boxes.
            InitializeComponent();
        }
        /// <summary>
        /// 业务构造函数 
        /// </summary>
        /// <param name="frame">业务框架</param>
        public EventEditForm(BSFrame frame)
            : base(frame)
        {
            // Must run before the MaxLength lines, because the text boxes are created inside
            // InitializeComponent.
            InitializeComponent();
            // Caps typed input at the database field width. CheckValues later requires Code to be
            // exactly this long, not just at most this long.
            textBox_Code.MaxLength = GameManageIntf.Event.Code.FieldWidth;
            textBox_Name.MaxLength = GameManageIntf.Event.Name.FieldWidth;
            textBox_Title.MaxLength = GameManageIntf.Event.Title.FieldWidth;
            textBox_Place.MaxLength = GameManageIntf.Event.Place.FieldWidth;
        }
        #endregion 构造函数

        #region 数据验证
        /// <summary>
        /// 验证所有输入量的合法性
        /// </summary>
        private void CheckValues()
        {
            // Rejects zero and negative values, so the order number must be a positive integer.
            if (Order <= 0)
            {
                // Throwing here stops DoUpdateData before EventFrame.Update is called, so nothing
                // is saved while any check fails.
                throw new Exception(string.Format("请正确输入[{0}]!", GameManageIntf.Event.Order.DisplayName));
            }

            // Code is compared after trimming, so padding spaces do not count. For example, with a
            // field width of 4, "A1" fails and "A001" passes.
            if (Code.Length != GameManageIntf.Event.Code.FieldWidth)
            {
                throw new Exception(string.Format("[{0}]的长度必须为[{1}]位!", GameManageIntf.Event.Code.DisplayName, GameManageIntf.Event.Code.FieldWidth));
            }

            // EventName is trimmed, so a name made only of spaces counts as empty and is rejected.
            if (EventName.Length == 0)
            {
                throw new Exception(string.Format("请输入[{0}]!", GameManageIntf.Event.Name.DisplayName));
            }
        }
        #endregion 数据验证

        #region 覆盖的编辑方法
        /// <summary>
        /// 加载选项信息
        /// </summary>
        protected override void DoShowData()
        {
            // The base display runs first, and then the fields of the current grid row overwrite
            // the controls.
            base.DoShowData();

            // Each integer cell is read through ToString and Convert.ToInt32. A DBNull cell
            // becomes an empty string, and Convert.ToInt32 then throws a FormatException.
            Order = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).Order.FieldName].Value.ToString());
            Code = Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).Code.FieldName].Value.ToString();
            EventName = Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).Name.FieldName].Value.ToString();
            Title = Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).Title.FieldName].Value.ToString();
            // The image comes from the database by the row's ID instead of from a grid cell. The
            // Symbol setter keeps it only if it is a byte array and clears the image box
            // otherwise.
            Symbol = this.DataSetFrame.Connection.GetFieldValue(this.DataSetFrame.TableIntf.TableName, (this.DataSetFrame.TableIntf as EventIntf).Symbol.FieldName,
                this.DataSetFrame.TableIntf.ID.FieldName, Grid.CurrentRow.Cells[this.DataSetFrame.TableIntf.ID.FieldName].Value);
            Place = Grid.CurrentRow.Cells[(this.DataFrame.TableIntf as EventIntf).Place.FieldName].Value.ToString();
            // The raw cell value is passed through unchanged. The StartDate setter treats null or
            // DBNull as "no date" and unchecks the picker.
            StartDate = Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).OpenDate.FieldName].Value;
            EndDate = Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).CloseDate.FieldName].Value;
            // The numeric boxes accept only 0 to 5000, since the minimum is left at its default of
            // 0 and the maximum is set to 5000. A stored value outside that range makes the Value
            // setter throw ArgumentOutOfRangeException.
            MaxNum = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).MaxNum.FieldName].Value.ToString());
            MaxMember = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).MaxMember.FieldName].Value.ToString());
            MaxAthlete = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).MaxAthlete.FieldName].Value.ToString());
            MaxMale = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).MaxMale.FieldName].Value.ToString());
            MaxFemale = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).MaxFemale.FieldName].Value.ToString());
            MaxTeamEntry = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).MaxTeamEntry.FieldName].Value.ToString());
            MaxTeamEntryInd = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).MaxTeamEntryInd.FieldName].Value.ToString());
            MaxTeamEntryGroup = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).MaxTeamEntryGroup.FieldName].Value.ToString());
            MaxAthleteEntry = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).MaxAthleteEntry.FieldName].Value.ToString());
            MaxAthleteEntryInd = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).MaxAthleteEntryInd.FieldName].Value.ToString());
            MaxAthleteEntryGroup = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).MaxAthleteEntryGroup.FieldName].Value.ToString());
            MaxIndInTeam = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).MaxIndInTeam.FieldName].Value.ToString());
            MaxGroupInTeam = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).MaxGroupInTeam.FieldName].Value.ToString());
            // The host exception is stored as an int. Only the value 1 ticks the check box, and
            // any other number leaves it unticked.
            HostException = Convert.ToInt32(Grid.CurrentRow.Cells[(this.DataSetFrame.TableIntf as EventIntf).HostException.FieldName].Value.ToString());
            
        }

        /// <summary>
        /// 表格编辑数据
        /// </summary>
        protected override void DoUpdateData()
        {
            // Validation comes first, so any bad input throws before the Update call. The update
            // identifies the record by the current row's ID cell and then writes every edited
            // value.
            CheckValues();

            (this.DataSetFrame as EventFrame).Update(Grid.CurrentRow.Cells[DataFrame.TableIntf.ID.FieldName].Value, Order, Code, EventName, Title,
                Symbol, StartDate, EndDate, Place, MaxNum, MaxMember, MaxAthlete, MaxMale, MaxFemale,
                MaxTeamEntry, MaxTeamEntryInd, MaxTeamEntryGroup, MaxAthleteEntry, MaxAthleteEntryInd, MaxAthleteEntryGroup, MaxIndInTeam, MaxGroupInTeam, HostException
                );
        }
        #endregion 覆盖的编辑方法

        #region 属性访问
        /// <summary>
        /// 项目号属性
        /// </summary>
        protected int Order
        {
            get
            {
                // ConvertTool.ToInteger is given 0 as its second argument. CheckValues rejects 0,
                // so a zero here blocks the save.
                return ConvertTool.ToInteger(textBox_Order.Text, 0);
            }
            set
            {
                textBox_Order.Text = value.ToString();
            }
        }

        /// <summary>
        /// 编码属性
        /// </summary>
        protected string Code
        {
            get
            {
                // The value is trimmed on read but written back unchanged on set. The Code box is
                // read-only, so its value normally comes from DoShowData.
                return textBox_Code.Text.Trim();
            }
            set
            {
                textBox_Code.Text = value;
            }
        }

        /// <summary>
        /// 名称属性
        /// </summary>
        protected string EventName
        {
            get
            {
                return textBox_Name.Text.Trim();
            }
            set
            {
                textBox_Name.Text = value;
            }
        }

        /// <summary>
        /// 冠名属性
        /// </summary>
        protected string Title
        {
            get
            {
                return textBox_Title.Text.Trim();
            }
            set
            {
                textBox_Title.Text = value;
            }
        }

        /// <summary>
        /// 符号属性
        /// </summary>
        protected object Symbol
        {
            get
            {
                // An empty image box saves a null symbol.
                if (object.ReferenceEquals(JPEGImageBox_Symbol.Image, null))
                {
                    return null;
                }

                // The image is re-encoded as JPEG on every read, so the saved bytes can differ
                // from the bytes that were loaded.
                return ConvertTool.ToBytes(JPEGImageBox_Symbol.Image, ImageFormat.Jpeg);
            }
            set
            {
                // Anything that is not a byte array, including DBNull, clears the image box.
                if ((object.ReferenceEquals(value, null) == false) && (value is Byte[]))
                {
                    JPEGImageBox_Symbol.Image = ConvertTool.ToImage((Byte[])value);
                }
                else
                {
                    JPEGImageBox_Symbol.Image = null;
                }
            }
        }

        /// <summary>
        /// 比赛地点
        /// </summary>
        protected string Place
        {
            get
            {
                return textBox_Place.Text.Trim();
            }
            set
            {
                textBox_Place.Text = value;
            }
        }

        /// <summary>
        /// 开始日期属性
        /// </summary>
        protected object StartDate
        {
            get
            {
                // An unchecked picker means "no date" and returns null. A checked one returns only
                // the date part, with the time set to midnight.
                if (dt_StartDate.Checked == true)
                {
                    return dt_StartDate.Value.Date;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // A null or DBNull value unchecks the picker, and its shown value is left as it
                // was.
                if (object.ReferenceEquals(value, null) || (value is DBNull))
                {
                    dt_StartDate.Checked = false;
                }
                else
                {
                    dt_StartDate.Checked = true;
                    // The value is converted through its string form, so any value whose text
                    // Convert.ToDateTime can parse is accepted.
                    dt_StartDate.Value = Convert.ToDateTime(value.ToString());
                }
            }
        }

        /// <summary>
        /// 结束日期属性
        /// </summary>
        protected object EndDate
        {
            get
            {
                // Works the same way as StartDate: an unchecked picker returns null and a checked
                // one returns the date part only.
                if (dt_EndDate.Checked == true)
                {
                    return dt_EndDate.Value.Date;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (object.ReferenceEquals(value, null) || (value is DBNull))
                {
                    dt_EndDate.Checked = false;
                }
                else
                {
                    dt_EndDate.Checked = true;
                    // Checked is set before Value, so the picker shows as active with the loaded
                    // date.
                    dt_EndDate.Value = Convert.ToDateTime(value.ToString());
                }
            }
        }

        /// <summary>
        /// 最大参赛人数
        /// </summary>
        protected int MaxNum
        {
            get
            {
                // The box keeps the default of zero decimal places, so the cast from decimal to
                // int keeps the whole value. A 0 here means no limit, as the group box caption
                // says.
                return (int)num_MaxNum.Value;
            }
            set
            {
                // Throws ArgumentOutOfRangeException for values below 0 or above 5000, the box's
                // maximum.
                num_MaxNum.Value = (decimal)value;
            }
        }

        /// <summary>
        /// 工作人员数
        /// </summary>
        protected int MaxMember
        {
            get
            {
                return (int)num_MaxMember.Value;
            }
            set
            {
                num_MaxMember.Value = (decimal)value;
            }
        }

        /// <summary>
        /// 最大运动员数
        /// </summary>
        protected int MaxAthlete
        {
            get
            {
                return (int)num_MaxAthlete.Value;
            }
            set
            {
                num_MaxAthlete.Value = (decimal)value;
            }
        }

        /// <summary>
        /// 最大男运动员数
        /// </summary>
        protected int MaxMale
        {
            get
            {
                return (int)num_MaxMale.Value;
            }
            set
            {
                num_MaxMale.Value = (decimal)value;
            }
        }

        /// <summary>
        /// 最大女运动员数
        /// </summary>
        protected int MaxFemale
        {
            get
            {
                // Backed by num_Female, which sits in the head-count group box next to the male
                // athlete count.
                return (int)num_Female.Value;
            }
            set
            {
                num_Female.Value = (decimal)value;
            }
        }

        /// <summary>
        /// 参赛项数
        /// </summary>
        protected int MaxTeamEntry
        {
            get
            {
                // The team entry limits in this property and the next two are read from the three
                // boxes in the team group box.
                return (int)num_TeamEntry.Value;
            }
            set
            {
                num_TeamEntry.Value = (decimal)value;
            }
        }

        /// <summary>
        /// 单人参赛项数
        /// </summary>
        protected int MaxTeamEntryInd
        {
            get
            {
                return (int)num_TeamEntryInd.Value;
            }
            set
            {
                num_TeamEntryInd.Value = (decimal)value;
            }
        }

        /// <summary>
        /// 多人参赛项数
        /// </summary>
        protected int MaxTeamEntryGroup
        {
            get
            {
                return (int)num_TeamEntryGroup.Value;
            }
            set
            {
                num_TeamEntryGroup.Value = (decimal)value;
            }
        }

        /// <summary>
        /// 最大报项数
        /// </summary>
        protected int MaxAthleteEntry
        {
            get
            {
                // The athlete entry limits in this property and the next two are read from the
                // three boxes in the athlete group box.
                return (int)num_AthleteEntry.Value;
            }
            set
            {
                num_AthleteEntry.Value = (decimal)value;
            }
        }

        /// <summary>
        /// 单人报项数
        /// </summary>
        protected int MaxAthleteEntryInd
        {
            get
            {
                return (int)num_AthleteEntryInd.Value;
            }
            set
            {
                num_AthleteEntryInd.Value = (decimal)value;
            }
        }

        /// <summary>
        /// 多人报项数
        /// </summary>
        protected int MaxAthleteEntryGroup
        {
            get
            {
                return (int)num_AthleteEntryGroup.Value;
            }
            set
            {
                num_AthleteEntryGroup.Value = (decimal)value;
            }
        }

        /// <summary>
        /// 个人项目每队最大项数
        /// </summary>
        protected int MaxIndInTeam
        {
            get
            {
                // The per-team entry limits in this property and MaxGroupInTeam come from the
                // sub-event group box, groupBox1.
                return (int)num_MaxIndInTeam.Value;
            }
            set
            {
                num_MaxIndInTeam.Value = (decimal)value;
            }
        }

        /// <summary>
        /// 集体项目每队最大项数
        /// </summary>
        protected int MaxGroupInTeam
        {
            get
            {
                return (int)num_MaxGroupInTeam.Value;
            }
            set
            {
                num_MaxGroupInTeam.Value = (decimal)value;
            }
        }

        /// <summary>
        /// 是否东道主例外
        /// </summary>
        protected int HostException
        {
            get
            {
                // Converts the check box to 1 or 0 for storage.
                if (checkBox_HostException.Checked == true)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Only 1 ticks the box. A stored 2, for example, loads as unticked and is saved
                // back as 0.
                checkBox_HostException.Checked = (value == 1);
            }
        }
        #endregion 属性访问

      
    }
}
