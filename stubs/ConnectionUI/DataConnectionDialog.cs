// Stand-in for Microsoft.Data.ConnectionUI (the data connection dialog, not served here): only the members the code calls.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Data.ConnectionUI
{
    /// <summary>
    /// A kind of data source the dialog offers, with the OLE DB provider it writes into the
    /// connection string.
    /// </summary>
    public class DataSource
    {
        public string DisplayName { get; private set; }
        public string ProviderName { get; private set; }

        public DataSource(string displayName, string providerName)
        {
            DisplayName = displayName;
            ProviderName = providerName;
        }

        public override string ToString()
        {
            return DisplayName;
        }

        public static readonly DataSource OracleDataSource = new DataSource("Oracle 数据库", "OraOLEDB.Oracle.1");
        public static readonly DataSource SqlDataSource = new DataSource("SQL Server 数据库", "SQLOLEDB.1");
        public static readonly DataSource AccessDataSource = new DataSource("Access 数据库", "Microsoft.Jet.OLEDB.4.0");

        /// <summary>
        /// Adds the standard data sources to the dialog and selects the first one.
        /// </summary>
        public static void AddStandardDataSources(DataConnectionDialog dialog)
        {
            // Adds only Oracle, SQL Server and Access, then picks Oracle if nothing is selected.
            // The library's list also offers ODBC and SQL Server database file sources.
            dialog.DataSources.Add(OracleDataSource);
            dialog.DataSources.Add(SqlDataSource);
            dialog.DataSources.Add(AccessDataSource);
            if (dialog.SelectedDataSource == null)
                dialog.SelectedDataSource = OracleDataSource;
        }
    }

    /// <summary>
    /// Asks for a data source, server, user, password and database and builds an OLE DB connection
    /// string from them.
    /// </summary>
    public class DataConnectionDialog : Form
    {
        private readonly List<DataSource> FDataSources = new List<DataSource>();
        private ComboBox cmbSource;
        private TextBox txtServer;
        private TextBox txtUser;
        private TextBox txtPassword;
        private TextBox txtDatabase;
        private CheckBox chkPersist;
        private string FConnectionString = "";

        public DataConnectionDialog()
        {
            Text = "连接属性";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 236);

            cmbSource = new ComboBox();
            cmbSource.DropDownStyle = ComboBoxStyle.DropDownList;
            txtServer = new TextBox();
            txtUser = new TextBox();
            txtPassword = new TextBox();
            txtPassword.UseSystemPasswordChar = true;
            txtDatabase = new TextBox();
            chkPersist = new CheckBox();
            chkPersist.Text = "保存密码";
            chkPersist.Checked = true;

            AddRow(0, "数据源", cmbSource);
            AddRow(1, "服务器名", txtServer);
            AddRow(2, "用户名", txtUser);
            AddRow(3, "密码", txtPassword);
            AddRow(4, "数据库", txtDatabase);
            chkPersist.Location = new Point(96, 12 + 5 * 30);
            chkPersist.AutoSize = true;
            Controls.Add(chkPersist);

            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.Location = new Point(192, 200);
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(274, 200);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void AddRow(int row, string caption, Control editor)
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Location = new Point(12, 15 + row * 30);
            editor.Location = new Point(96, 12 + row * 30);
            editor.Width = 252;
            Controls.Add(label);
            Controls.Add(editor);
        }

        public ICollection<DataSource> DataSources
        {
            get { return FDataSources; }
        }

        public DataSource SelectedDataSource { get; set; }

        /// <summary>
        /// The connection string built when the user pressed OK.
        /// </summary>
        public string ConnectionString
        {
            // This stub has no setter and the value stays empty until OK is pressed. The library's
            // ConnectionString can also be set, to preload the dialog.
            get { return FConnectionString; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            cmbSource.Items.Clear();
            foreach (DataSource source in FDataSources)
                cmbSource.Items.Add(source);
            if (SelectedDataSource != null)
                cmbSource.SelectedItem = SelectedDataSource;
            if (cmbSource.SelectedIndex < 0 && cmbSource.Items.Count > 0)
                cmbSource.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataSource source = cmbSource.SelectedItem as DataSource;
            SelectedDataSource = source;
            // This stub always writes the same OLE DB style keywords for every source and has no
            // test step. The library's dialog builds the string from the selected provider's own
            // connection properties and can test the connection.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            if (source != null)
                builder["Provider"] = source.ProviderName;
            builder["Data Source"] = txtServer.Text;
            if (txtUser.Text.Length > 0)
                builder["User ID"] = txtUser.Text;
            if (txtPassword.Text.Length > 0)
                builder["Password"] = txtPassword.Text;
            if (txtDatabase.Text.Length > 0)
                builder["Initial Catalog"] = txtDatabase.Text;
            builder["Persist Security Info"] = chkPersist.Checked ? "True" : "False";
            FConnectionString = builder.ConnectionString;
            DialogResult = DialogResult.OK;
        }

        public static DialogResult Show(DataConnectionDialog dialog)
        {
            return Show(dialog, null);
        }

        public static DialogResult Show(DataConnectionDialog dialog, IWin32Window owner)
        {
            return owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
        }
    }
}
