/*
 * Modal dialog for choosing a reader's port. The constructor fills the combo box from
 * CardIIPort.GetNameList and then selects the Reader's current port. The Port property converts
 * between the combo box position and a DataType through CardIIPort's index tables, and
 * Reader.ShowConfig reads it after OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Synelix.CardII
{
    public partial class CardIIReaderConfigForm : Form
    {
        Reader FReader;

        public CardIIReaderConfigForm(Reader reader)
            : base()
        {
            InitializeComponent();
            button_OK.Image = imageList.Images[0];
            button_Close.Image = imageList.Images[1];

            FReader = reader;
            // Must run before ShowData, because setting SelectedIndex on an empty list throws.
            LoadPortList();
            ShowData();
        }

        private void ShowData()
        {
            Port = FReader.Port;
        }

        private void LoadPortList()
        {
            string[] list = CardIIPort.GetNameList();
            for (int i = 0; i < list.Length; i++)
            {
                comboBox_Port.Items.Add(list[i]);
            }
            if (comboBox_Port.Items.Count > 0)
            {
                comboBox_Port.SelectedIndex = 0;
            }
        }

        public CardIIPort.DataType Port
        {
            get { return CardIIPort.IndexToDataType(comboBox_Port.SelectedIndex); }
            set { comboBox_Port.SelectedIndex = CardIIPort.DataTypeToIndex(value); }
        }
    }
}
