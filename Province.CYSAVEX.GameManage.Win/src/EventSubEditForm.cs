/*
 * Edit dialog for an event sub-item's order and name. DoShowData copies the current grid row's
 * values into two text boxes. DoUpdateData validates them and passes the row's ID and the new
 * values to the owning EventSubFrame's Update. Both methods read Grid.CurrentRow, so a row must be
 * selected before data is shown or saved.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Synelix.Database;
using Synelix.Framework;
using Synelix.Framework.Win;
using Synelix.Enterprise;
using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.GameManage.Win
{
    public partial class EventSubEditForm : EditForm
    {
        public EventSubEditForm()
            : base()
        {
            InitializeComponent();
        }

        public EventSubEditForm(BSFrame frame)
            : base(frame)
        {
            InitializeComponent();
            // Caps typed names at the database field width, so input cannot be longer than the
            // column.
            TextBox_Name.MaxLength = GameManageIntf.EventSub.Name.FieldWidth;

        }

        private void CheckValues()
        {
            // Only negative values are rejected, so an order of 0 passes this check.
            if (Order < 0)
                throw new Exception(string.Format("请正确输入[{0}]!", GameManageIntf.EventSub.Order.DisplayName));

            // EventSubName is already trimmed, so a name of only spaces counts as empty and is
            // rejected.
            if (EventSubName.Length == 0)
                throw new Exception(string.Format("请输入[{0}]!", GameManageIntf.EventSub.Name.DisplayName));
        }

        #region protected override

        protected override void DoShowData()
        {
            base.DoShowData();

            // Convert.ToInt32 throws FormatException when the cell text is not an integer, for
            // example an empty cell.
            Order = Convert.ToInt32(Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as EventSubIntf).Order.FieldName].Value.ToString());
            EventSubName = Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as EventSubIntf).Name.FieldName].Value.ToString();
        }

        protected override void DoUpdateData()
        {
            // Validation runs first. A failing check throws before Update is called, so nothing is
            // written.
            CheckValues();

            (DataSetFrame as EventSubFrame).Update(Grid.CurrentRow.Cells[DataFrame.TableIntf.ID.FieldName].Value,
                                                    Order,
                                                    EventSubName);
        }

        #endregion

        #region protected Property

        protected int Order
        {
            get
            {
                // The text is parsed with 0 passed as the fallback value.
                return ConvertTool.TryToInt32(TextBox_Order.Text, 0);
            }
            set
            {
                TextBox_Order.Text = value.ToString();
            }
        }

        protected string EventSubName
        {
            get
            {
                return TextBox_Name.Text.Trim();
            }
            set
            {
                TextBox_Name.Text = value;
            }
        }

        #endregion

    }
}
