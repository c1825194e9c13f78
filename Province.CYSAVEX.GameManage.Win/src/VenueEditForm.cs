/*
 * Edit dialog for venues, each with a code and a name. Insert mode proposes a code from the grid's
 * row count. After each insert, DoAfterInsert advances the code with StringTool.PlusString and
 * clears the name for the next entry. DoInsertData and DoUpdateData both run CheckValues before
 * calling the VenueFrame, and they pass the untrimmed text. Update also passes the current row's
 * ID.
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
    public partial class VenueEditForm : EditForm
    {
        public VenueEditForm()
            : base()
        {
            InitializeComponent();
        }
        

        public VenueEditForm(BSDataSetFrame frame)
            : base(frame)
        {
            InitializeComponent();
            TextBox_Code.MaxLength = GameManageIntf.Venue.Code.FieldWidth;
            TextBox_Name.MaxLength = GameManageIntf.Venue.Name.FieldWidth;

        }

        private void CheckValues()
        {
            // The trimmed code must be exactly FieldWidth characters long. Shorter codes are
            // rejected, not padded.
            if (TextBox_Code.Text.Trim().Length != GameManageIntf.Venue.Code.FieldWidth)
                throw new Exception(string.Format("[{0}]必须为[{1}]位字符!", GameManageIntf.Venue.Code.DisplayName,GameManageIntf.Venue.Code.FieldWidth));

            if (TextBox_Name.Text.Trim().Length == 0)
                throw new Exception(string.Format("请输入[{0}]!", GameManageIntf.Venue.Name.DisplayName));
            

        }

        protected override void DoShowInsert()
        {
            base.DoShowInsert();

            // Row count plus one, left-padded with zeros to two characters. With 4 rows this gives
            // "05". With 120 rows it gives "121", because PadLeft never truncates.
            TextBox_Code.Text = (Grid.Rows.Count + 1).ToString().PadLeft(2, '0');
        }

        protected override void DoShowData()
        {
            base.DoShowData();

            TextBox_Code.Text = Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as VenueIntf).Code.FieldName].Value.ToString();
            TextBox_Name.Text = Grid.CurrentRow.Cells[(DataSetFrame.TableIntf as VenueIntf).Name.FieldName].Value.ToString();
        }

        protected override void DoAfterInsert()
        {
            base.DoAfterInsert();

            // The next code is derived from the one just entered, not from the row count again.
            TextBox_Code.Text = StringTool.PlusString(TextBox_Code.Text);
            TextBox_Name.Clear();

        }

        protected override void DoInsertData()
        {
            CheckValues();

            (DataSetFrame as VenueFrame).Insert(TextBox_Code.Text, TextBox_Name.Text);
        }

        protected override void DoUpdateData()
        {
            CheckValues();

            (DataSetFrame as VenueFrame).Update(Grid.CurrentRow.Cells[DataFrame.TableIntf.ID.FieldName].Value,
                                                 TextBox_Code.Text,
                                                 TextBox_Name.Text);
        }

    }
}
