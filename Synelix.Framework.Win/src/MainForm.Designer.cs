using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.IO;
using Synelix.Database;
using Synelix.Enterprise;

namespace Synelix.Framework.Win
{
	public partial class MainForm : Synelix.Enterprise.AncestorForm
	{
		private System.ComponentModel.IContainer components;

        public ToolStripMenuItem MenuItem_File_Login;
        public ToolStripMenuItem MenuItem_File_Import;
        public ToolStripMenuItem MenuItem_File_Export;
        public ToolStripMenuItem MenuItem_File_ReportPrint;
		public ToolStripSeparator MenuItem_File_Line3;
        public ToolStripMenuItem MenuItem_File_Exit;
        public ToolStripMenuItem MenuItem_Operation_Back;
        public ToolStripMenuItem MenuItem_Operation_Forward;
        public ToolStripMenuItem MenuItem_Operation_GoUp;
		public ToolStripMenuItem MenuItem_Operation_Expand;
		public ToolStripMenuItem MenuItem_About;
		public ToolStripMenuItem MenuItem_File_ExportToWord;
		public ToolStripMenuItem MenuItem_File_ExportToPDF;
		public ToolStripMenuItem MenuItem_File_ExportToHTML;
		public ToolStripSeparator muOperation_Line;
		public ToolStripSeparator MenuItem_File_Line1;
		public ContextMenuStrip ContextMenu_Main;
        public ToolStripMenuItem MenuItem_Operation_Refresh;
        public ToolStripMenuItem MenuItem_View_Toolbar;
        public ToolStripMenuItem MenuItem_View_Folder;
        public ToolStripMenuItem MenuItem_View_Statusbar;
        public ToolStrip Toolbar_Main;
        public ToolStripButton ToolButton_Back;
        public ToolStripButton ToolButton_Forward;
        public ToolStripSeparator MainTool_Line1;
        public ToolStripButton ToolButton_GoUp;
		public ToolStripButton ToolButton_Expand;
		public ToolStripSeparator toolStripSeparator1;
        public ToolStripButton ToolButton_Refresh;
        public StatusStrip Statusbar_Main;
		public ToolStripStatusLabel label_Task;
		public ToolStripStatusLabel label_LoginInfo;
		public SplitContainer splitContainer;
		public Panel Panel_Folder;
		public ModuleTreeView TreeView;
		public ToolStrip Toolbar_Folder;
		public ToolStripLabel label_Folder;
        public ToolStripButton Button_Folder;
		public TabControl Page;
		public ImageList ImageList;
        public ToolStripLabel label_Server;
        public MenuStrip Menu_Main;
        public ToolStripMenuItem MenuItem_Tools;
        public ToolStripMenuItem MenuItem_File_Import_XML;
        public ToolStripMenuItem MenuItem_File_Import_Excel;
        public ToolStripMenuItem MenuItem_File_ExportToExcel;
        public ToolStripMenuItem MenuItem_File_ExportToXML;
        public ToolStripMenuItem MenuItem_Tools_Licence;
		public ToolStripStatusLabel label_VersionInfo;
        public ToolStripMenuItem MenuItem_File;
        public ToolStripMenuItem MenuItem_Operation;
		public ToolStripMenuItem MenuItem_Tools_ConfigLocal;
		public ToolStripMenuItem MenuItem_Help;
		public ToolStripMenuItem MenuItem_View;
		public ToolStripMenuItem MenuItem_Tools_ChangePassword;
		public ToolStripSeparator toolStripMenuItem1;
		public ToolStripMenuItem MenuItem_Tools_Update;
        public ToolStripMenuItem MenuItem_Tools_ConfigRemote;
		
		private BSModule FMasterModule = null;

        private NodeOperCollection FOperList;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.Menu_Main = new System.Windows.Forms.MenuStrip();
            this.MenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_File_Login = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_File_Line1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_File_Import = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_File_Import_XML = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_File_Import_Excel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_File_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_File_ExportToXML = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_File_ExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_File_ExportToWord = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_File_ExportToPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_File_ExportToHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_File_ReportPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_File_Line3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_File_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Operation = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Operation_Back = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Operation_Forward = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Operation_GoUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Operation_Expand = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Operation_Refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.muOperation_Line = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_View = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_View_Toolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_View_Folder = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_View_Statusbar = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Tools = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Tools_ConfigLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Tools_ConfigRemote = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Tools_ChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_Tools_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Tools_Licence = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_About = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenu_Main = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Toolbar_Main = new System.Windows.Forms.ToolStrip();
            this.ToolButton_Back = new System.Windows.Forms.ToolStripButton();
            this.ToolButton_Forward = new System.Windows.Forms.ToolStripButton();
            this.MainTool_Line1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolButton_GoUp = new System.Windows.Forms.ToolStripButton();
            this.ToolButton_Expand = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolButton_Refresh = new System.Windows.Forms.ToolStripButton();
            this.Statusbar_Main = new System.Windows.Forms.StatusStrip();
            this.label_Task = new System.Windows.Forms.ToolStripStatusLabel();
            this.label_LoginInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.label_Server = new System.Windows.Forms.ToolStripLabel();
            this.label_VersionInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.Panel_Folder = new System.Windows.Forms.Panel();
            this.TreeView = new ModuleTreeView();
            this.ImageList = new System.Windows.Forms.ImageList(this.components);
            this.Toolbar_Folder = new System.Windows.Forms.ToolStrip();
            this.label_Folder = new System.Windows.Forms.ToolStripLabel();
            this.Button_Folder = new System.Windows.Forms.ToolStripButton();
            this.Page = new System.Windows.Forms.TabControl();
            this.Menu_Main.SuspendLayout();
            this.Toolbar_Main.SuspendLayout();
            this.Statusbar_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.Panel_Folder.SuspendLayout();
            this.Toolbar_Folder.SuspendLayout();
            this.SuspendLayout();
            // 
            // Menu_Main
            // 
            this.Menu_Main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Menu_Main.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.Menu_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_File,
            this.MenuItem_Operation,
            this.MenuItem_View,
            this.MenuItem_Tools,
            this.MenuItem_Help});
            this.Menu_Main.Location = new System.Drawing.Point(0, 0);
            this.Menu_Main.Name = "Menu_Main";
            this.Menu_Main.Size = new System.Drawing.Size(608, 25);
            this.Menu_Main.TabIndex = 0;
            // 
            // MenuItem_File
            // 
            this.MenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_File_Login,
            this.MenuItem_File_Line1,
            this.MenuItem_File_Import,
            this.MenuItem_File_Export,
            this.MenuItem_File_ReportPrint,
            this.MenuItem_File_Line3,
            this.MenuItem_File_Exit});
            this.MenuItem_File.Name = "MenuItem_File";
            this.MenuItem_File.Size = new System.Drawing.Size(58, 21);
            this.MenuItem_File.Text = "文件(&F)";
            // 
            // MenuItem_File_Login
            // 
            this.MenuItem_File_Login.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItem_File_Login.Name = "MenuItem_File_Login";
            this.MenuItem_File_Login.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.MenuItem_File_Login.Size = new System.Drawing.Size(159, 22);
            this.MenuItem_File_Login.Text = "登录(&L)";
            this.MenuItem_File_Login.Click += new System.EventHandler(this.MenuItem_File_Login_Click);
            // 
            // MenuItem_File_Line1
            // 
            this.MenuItem_File_Line1.Name = "MenuItem_File_Line1";
            this.MenuItem_File_Line1.Size = new System.Drawing.Size(156, 6);
            this.MenuItem_File_Line1.Visible = false;
            // 
            // MenuItem_File_Import
            // 
            this.MenuItem_File_Import.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_File_Import_XML,
            this.MenuItem_File_Import_Excel});
            this.MenuItem_File_Import.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItem_File_Import.Name = "MenuItem_File_Import";
            this.MenuItem_File_Import.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.MenuItem_File_Import.Size = new System.Drawing.Size(159, 22);
            this.MenuItem_File_Import.Text = "导入(&I)";
            this.MenuItem_File_Import.Visible = false;
            // 
            // MenuItem_File_Import_XML
            // 
            this.MenuItem_File_Import_XML.Name = "MenuItem_File_Import_XML";
            this.MenuItem_File_Import_XML.Size = new System.Drawing.Size(129, 22);
            this.MenuItem_File_Import_XML.Text = "&XML文件";
            this.MenuItem_File_Import_XML.Click += new System.EventHandler(this.MenuItem_File_Import_XML_Click);
            // 
            // MenuItem_File_Import_Excel
            // 
            this.MenuItem_File_Import_Excel.Name = "MenuItem_File_Import_Excel";
            this.MenuItem_File_Import_Excel.Size = new System.Drawing.Size(129, 22);
            this.MenuItem_File_Import_Excel.Text = "&Excel文件";
            this.MenuItem_File_Import_Excel.Click += new System.EventHandler(this.MenuItem_File_Import_Excel_Click);
            // 
            // MenuItem_File_Export
            // 
            this.MenuItem_File_Export.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_File_ExportToXML,
            this.MenuItem_File_ExportToExcel,
            this.MenuItem_File_ExportToWord,
            this.MenuItem_File_ExportToPDF,
            this.MenuItem_File_ExportToHTML});
            this.MenuItem_File_Export.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItem_File_Export.Name = "MenuItem_File_Export";
            this.MenuItem_File_Export.Size = new System.Drawing.Size(159, 22);
            this.MenuItem_File_Export.Text = "导出(&E)";
            this.MenuItem_File_Export.Visible = false;
            // 
            // MenuItem_File_ExportToXML
            // 
            this.MenuItem_File_ExportToXML.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItem_File_ExportToXML.Name = "MenuItem_File_ExportToXML";
            this.MenuItem_File_ExportToXML.Size = new System.Drawing.Size(150, 22);
            this.MenuItem_File_ExportToXML.Text = "X&ML数据文档";
            this.MenuItem_File_ExportToXML.Click += new System.EventHandler(this.MenuItem_File_ExportToXML_Click);
            // 
            // MenuItem_File_ExportToExcel
            // 
            this.MenuItem_File_ExportToExcel.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItem_File_ExportToExcel.Name = "MenuItem_File_ExportToExcel";
            this.MenuItem_File_ExportToExcel.Size = new System.Drawing.Size(150, 22);
            this.MenuItem_File_ExportToExcel.Text = "E&xcel文档";
            this.MenuItem_File_ExportToExcel.Click += new System.EventHandler(this.MenuItem_File_ExportToExcel_Click);
            // 
            // MenuItem_File_ExportToWord
            // 
            this.MenuItem_File_ExportToWord.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItem_File_ExportToWord.Name = "MenuItem_File_ExportToWord";
            this.MenuItem_File_ExportToWord.Size = new System.Drawing.Size(150, 22);
            this.MenuItem_File_ExportToWord.Text = "&Word文档";
            this.MenuItem_File_ExportToWord.Visible = false;
            this.MenuItem_File_ExportToWord.Click += new System.EventHandler(this.MenuItem_File_ExportToWord_Click);
            // 
            // MenuItem_File_ExportToPDF
            // 
            this.MenuItem_File_ExportToPDF.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItem_File_ExportToPDF.Name = "MenuItem_File_ExportToPDF";
            this.MenuItem_File_ExportToPDF.Size = new System.Drawing.Size(150, 22);
            this.MenuItem_File_ExportToPDF.Text = "&PDF文件";
            this.MenuItem_File_ExportToPDF.Visible = false;
            this.MenuItem_File_ExportToPDF.Click += new System.EventHandler(this.MeuItem_File_ExportToPDF_Click);
            // 
            // MenuItem_File_ExportToHTML
            // 
            this.MenuItem_File_ExportToHTML.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItem_File_ExportToHTML.Name = "MenuItem_File_ExportToHTML";
            this.MenuItem_File_ExportToHTML.Size = new System.Drawing.Size(150, 22);
            this.MenuItem_File_ExportToHTML.Text = "&HTML网页";
            this.MenuItem_File_ExportToHTML.Visible = false;
            this.MenuItem_File_ExportToHTML.Click += new System.EventHandler(this.MenuItem_File_ExportToHTML_Click);
            // 
            // MenuItem_File_ReportPrint
            // 
            this.MenuItem_File_ReportPrint.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItem_File_ReportPrint.Name = "MenuItem_File_ReportPrint";
            this.MenuItem_File_ReportPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.MenuItem_File_ReportPrint.Size = new System.Drawing.Size(159, 22);
            this.MenuItem_File_ReportPrint.Text = "打印(&P)";
            this.MenuItem_File_ReportPrint.Visible = false;
            this.MenuItem_File_ReportPrint.Click += new System.EventHandler(this.MenuItem_File_ReportPrint_Click);
            // 
            // MenuItem_File_Line3
            // 
            this.MenuItem_File_Line3.Name = "MenuItem_File_Line3";
            this.MenuItem_File_Line3.Size = new System.Drawing.Size(156, 6);
            // 
            // MenuItem_File_Exit
            // 
            this.MenuItem_File_Exit.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItem_File_Exit.Name = "MenuItem_File_Exit";
            this.MenuItem_File_Exit.Size = new System.Drawing.Size(159, 22);
            this.MenuItem_File_Exit.Text = "退出(&X)";
            this.MenuItem_File_Exit.Click += new System.EventHandler(this.MenuItem_File_Exit_Click);
            // 
            // MenuItem_Operation
            // 
            this.MenuItem_Operation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Operation_Back,
            this.MenuItem_Operation_Forward,
            this.MenuItem_Operation_GoUp,
            this.MenuItem_Operation_Expand,
            this.MenuItem_Operation_Refresh,
            this.muOperation_Line});
            this.MenuItem_Operation.Name = "MenuItem_Operation";
            this.MenuItem_Operation.Size = new System.Drawing.Size(62, 21);
            this.MenuItem_Operation.Text = "操作(&O)";
            // 
            // MenuItem_Operation_Back
            // 
            this.MenuItem_Operation_Back.Name = "MenuItem_Operation_Back";
            this.MenuItem_Operation_Back.ShortcutKeyDisplayString = "";
            this.MenuItem_Operation_Back.Size = new System.Drawing.Size(137, 22);
            this.MenuItem_Operation_Back.Text = "后退(&B)";
            this.MenuItem_Operation_Back.Click += new System.EventHandler(this.MenuItem_Operation_Back_Click);
            // 
            // MenuItem_Operation_Forward
            // 
            this.MenuItem_Operation_Forward.Name = "MenuItem_Operation_Forward";
            this.MenuItem_Operation_Forward.Size = new System.Drawing.Size(137, 22);
            this.MenuItem_Operation_Forward.Text = "前进(&W)";
            this.MenuItem_Operation_Forward.Click += new System.EventHandler(this.MenuItem_Operation_Forward_Click);
            // 
            // MenuItem_Operation_GoUp
            // 
            this.MenuItem_Operation_GoUp.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItem_Operation_GoUp.Name = "MenuItem_Operation_GoUp";
            this.MenuItem_Operation_GoUp.Size = new System.Drawing.Size(137, 22);
            this.MenuItem_Operation_GoUp.Text = "向上(&U)";
            this.MenuItem_Operation_GoUp.Click += new System.EventHandler(this.MenuItem_Operation_GoUp_Click);
            // 
            // MenuItem_Operation_Expand
            // 
            this.MenuItem_Operation_Expand.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.MenuItem_Operation_Expand.Name = "MenuItem_Operation_Expand";
            this.MenuItem_Operation_Expand.Size = new System.Drawing.Size(137, 22);
            this.MenuItem_Operation_Expand.Text = "展开(&P)";
            this.MenuItem_Operation_Expand.Click += new System.EventHandler(this.MenuItem_Operation_Expand_Click);
            // 
            // MenuItem_Operation_Refresh
            // 
            this.MenuItem_Operation_Refresh.Name = "MenuItem_Operation_Refresh";
            this.MenuItem_Operation_Refresh.ShortcutKeyDisplayString = "";
            this.MenuItem_Operation_Refresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.MenuItem_Operation_Refresh.Size = new System.Drawing.Size(137, 22);
            this.MenuItem_Operation_Refresh.Text = "刷新(&R)";
            this.MenuItem_Operation_Refresh.Click += new System.EventHandler(this.MenuItem_Operation_Refresh_Click);
            // 
            // muOperation_Line
            // 
            this.muOperation_Line.Name = "muOperation_Line";
            this.muOperation_Line.Size = new System.Drawing.Size(134, 6);
            // 
            // MenuItem_View
            // 
            this.MenuItem_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_View_Toolbar,
            this.MenuItem_View_Folder,
            this.MenuItem_View_Statusbar});
            this.MenuItem_View.Name = "MenuItem_View";
            this.MenuItem_View.Size = new System.Drawing.Size(60, 21);
            this.MenuItem_View.Text = "视图(&V)";
            this.MenuItem_View.Click += new System.EventHandler(this.MenuItem_View_Click);
            // 
            // MenuItem_View_Toolbar
            // 
            this.MenuItem_View_Toolbar.Checked = true;
            this.MenuItem_View_Toolbar.CheckOnClick = true;
            this.MenuItem_View_Toolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_View_Toolbar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuItem_View_Toolbar.Name = "MenuItem_View_Toolbar";
            this.MenuItem_View_Toolbar.Size = new System.Drawing.Size(112, 22);
            this.MenuItem_View_Toolbar.Text = "工具条";
            this.MenuItem_View_Toolbar.Click += new System.EventHandler(this.MenuItem_View_Toolbar_Click);
            // 
            // MenuItem_View_Folder
            // 
            this.MenuItem_View_Folder.Checked = true;
            this.MenuItem_View_Folder.CheckOnClick = true;
            this.MenuItem_View_Folder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_View_Folder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuItem_View_Folder.Name = "MenuItem_View_Folder";
            this.MenuItem_View_Folder.Size = new System.Drawing.Size(112, 22);
            this.MenuItem_View_Folder.Text = "文件夹";
            this.MenuItem_View_Folder.Click += new System.EventHandler(this.MenuItem_View_Folder_Click);
            // 
            // MenuItem_View_Statusbar
            // 
            this.MenuItem_View_Statusbar.Checked = true;
            this.MenuItem_View_Statusbar.CheckOnClick = true;
            this.MenuItem_View_Statusbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItem_View_Statusbar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MenuItem_View_Statusbar.Name = "MenuItem_View_Statusbar";
            this.MenuItem_View_Statusbar.Size = new System.Drawing.Size(112, 22);
            this.MenuItem_View_Statusbar.Text = "状态条";
            this.MenuItem_View_Statusbar.Click += new System.EventHandler(this.MenuItem_View_Statusbar_Click);
            // 
            // MenuItem_Tools
            // 
            this.MenuItem_Tools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Tools_ConfigLocal,
            this.MenuItem_Tools_ConfigRemote,
            this.MenuItem_Tools_ChangePassword,
            this.toolStripMenuItem1,
            this.MenuItem_Tools_Update,
            this.MenuItem_Tools_Licence});
            this.MenuItem_Tools.Name = "MenuItem_Tools";
            this.MenuItem_Tools.Size = new System.Drawing.Size(59, 21);
            this.MenuItem_Tools.Text = "工具(&T)";
            // 
            // MenuItem_Tools_ConfigLocal
            // 
            this.MenuItem_Tools_ConfigLocal.Name = "MenuItem_Tools_ConfigLocal";
            this.MenuItem_Tools_ConfigLocal.Size = new System.Drawing.Size(164, 22);
            this.MenuItem_Tools_ConfigLocal.Text = "本地连接配置(&C)";
            this.MenuItem_Tools_ConfigLocal.Click += new System.EventHandler(this.MenuItem_Tools_Config_Click);
            // 
            // MenuItem_Tools_ConfigRemote
            // 
            this.MenuItem_Tools_ConfigRemote.Name = "MenuItem_Tools_ConfigRemote";
            this.MenuItem_Tools_ConfigRemote.Size = new System.Drawing.Size(164, 22);
            this.MenuItem_Tools_ConfigRemote.Text = "远程连接配置(&R)";
            this.MenuItem_Tools_ConfigRemote.Visible = false;
            this.MenuItem_Tools_ConfigRemote.Click += new System.EventHandler(this.MenuItem_Tools_ConfigRemote_Click);
            // 
            // MenuItem_Tools_ChangePassword
            // 
            this.MenuItem_Tools_ChangePassword.Enabled = false;
            this.MenuItem_Tools_ChangePassword.Name = "MenuItem_Tools_ChangePassword";
            this.MenuItem_Tools_ChangePassword.Size = new System.Drawing.Size(164, 22);
            this.MenuItem_Tools_ChangePassword.Text = "修改密码(&P)";
            this.MenuItem_Tools_ChangePassword.Click += new System.EventHandler(this.MenuItem_Tools_ChangePassword_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(161, 6);
            // 
            // MenuItem_Tools_Update
            // 
            this.MenuItem_Tools_Update.Name = "MenuItem_Tools_Update";
            this.MenuItem_Tools_Update.Size = new System.Drawing.Size(164, 22);
            this.MenuItem_Tools_Update.Text = "检查更新(&U)";
            this.MenuItem_Tools_Update.Click += new System.EventHandler(this.MenuItem_Tools_Update_Click);
            // 
            // MenuItem_Tools_Licence
            // 
            this.MenuItem_Tools_Licence.Name = "MenuItem_Tools_Licence";
            this.MenuItem_Tools_Licence.Size = new System.Drawing.Size(164, 22);
            this.MenuItem_Tools_Licence.Text = "软件注册(&G)";
            this.MenuItem_Tools_Licence.Visible = false;
            this.MenuItem_Tools_Licence.Click += new System.EventHandler(this.MenuItem_Tools_Licence_Click);
            // 
            // MenuItem_Help
            // 
            this.MenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_About});
            this.MenuItem_Help.Name = "MenuItem_Help";
            this.MenuItem_Help.Size = new System.Drawing.Size(61, 21);
            this.MenuItem_Help.Text = "帮助(&H)";
            // 
            // MenuItem_About
            // 
            this.MenuItem_About.Name = "MenuItem_About";
            this.MenuItem_About.Size = new System.Drawing.Size(125, 22);
            this.MenuItem_About.Text = "关于(&A)...";
            // 
            // ContextMenu_Main
            // 
            this.ContextMenu_Main.Name = "ContextMenu_Main";
            this.ContextMenu_Main.Size = new System.Drawing.Size(61, 4);
            // 
            // Toolbar_Main
            // 
            this.Toolbar_Main.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Toolbar_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolButton_Back,
            this.ToolButton_Forward,
            this.MainTool_Line1,
            this.ToolButton_GoUp,
            this.ToolButton_Expand,
            this.toolStripSeparator1,
            this.ToolButton_Refresh});
            this.Toolbar_Main.Location = new System.Drawing.Point(0, 25);
            this.Toolbar_Main.Name = "Toolbar_Main";
            this.Toolbar_Main.Padding = new System.Windows.Forms.Padding(1);
            this.Toolbar_Main.Size = new System.Drawing.Size(608, 26);
            this.Toolbar_Main.TabIndex = 25;
            // 
            // ToolButton_Back
            // 
            this.ToolButton_Back.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.ToolButton_Back.Name = "ToolButton_Back";
            this.ToolButton_Back.Size = new System.Drawing.Size(36, 21);
            this.ToolButton_Back.Text = "后退";
            this.ToolButton_Back.Click += new System.EventHandler(this.MenuItem_Operation_Back_Click);
            // 
            // ToolButton_Forward
            // 
            this.ToolButton_Forward.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.ToolButton_Forward.Name = "ToolButton_Forward";
            this.ToolButton_Forward.Size = new System.Drawing.Size(36, 21);
            this.ToolButton_Forward.Text = "前进";
            this.ToolButton_Forward.Click += new System.EventHandler(this.MenuItem_Operation_Forward_Click);
            // 
            // MainTool_Line1
            // 
            this.MainTool_Line1.Name = "MainTool_Line1";
            this.MainTool_Line1.Size = new System.Drawing.Size(6, 24);
            // 
            // ToolButton_GoUp
            // 
            this.ToolButton_GoUp.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.ToolButton_GoUp.Name = "ToolButton_GoUp";
            this.ToolButton_GoUp.Size = new System.Drawing.Size(36, 21);
            this.ToolButton_GoUp.Text = "向上";
            this.ToolButton_GoUp.Click += new System.EventHandler(this.MenuItem_Operation_GoUp_Click);
            // 
            // ToolButton_Expand
            // 
            this.ToolButton_Expand.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.ToolButton_Expand.Name = "ToolButton_Expand";
            this.ToolButton_Expand.Size = new System.Drawing.Size(36, 21);
            this.ToolButton_Expand.Text = "展开";
            this.ToolButton_Expand.Click += new System.EventHandler(this.MenuItem_Operation_Expand_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 24);
            // 
            // ToolButton_Refresh
            // 
            this.ToolButton_Refresh.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.ToolButton_Refresh.Name = "ToolButton_Refresh";
            this.ToolButton_Refresh.Size = new System.Drawing.Size(36, 21);
            this.ToolButton_Refresh.Text = "刷新";
            this.ToolButton_Refresh.Click += new System.EventHandler(this.MenuItem_Operation_Refresh_Click);
            // 
            // Statusbar_Main
            // 
            this.Statusbar_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.label_Task,
            this.label_LoginInfo,
            this.label_Server,
            this.label_VersionInfo});
            this.Statusbar_Main.Location = new System.Drawing.Point(0, 394);
            this.Statusbar_Main.Name = "Statusbar_Main";
            this.Statusbar_Main.Size = new System.Drawing.Size(608, 22);
            this.Statusbar_Main.TabIndex = 28;
            this.Statusbar_Main.Text = "statusStrip1";
            // 
            // label_Task
            // 
            this.label_Task.AutoSize = false;
            this.label_Task.Name = "Label_Task";
            this.label_Task.Size = new System.Drawing.Size(35, 17);
            this.label_Task.Text = "当前:";
            this.label_Task.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LoginInfo
            // 
            this.label_LoginInfo.Name = "Label_LoginInfo";
            this.label_LoginInfo.Size = new System.Drawing.Size(83, 17);
            this.label_LoginInfo.Text = "操作员:未登录";
            this.label_LoginInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Server
            // 
            this.label_Server.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.label_Server.Name = "Label_Server";
            this.label_Server.Size = new System.Drawing.Size(71, 20);
            this.label_Server.Text = "服务器:未知";
            // 
            // label_VersionInfo
            // 
            this.label_VersionInfo.Name = "Label_VersionInfo";
            this.label_VersionInfo.Size = new System.Drawing.Size(59, 17);
            this.label_VersionInfo.Text = "版本:未知";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 51);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.Panel_Folder);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.Page);
            this.splitContainer.Size = new System.Drawing.Size(608, 343);
            this.splitContainer.SplitterDistance = 199;
            this.splitContainer.TabIndex = 29;
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer_SplitterMoved);
            // 
            // Panel_Folder
            // 
            this.Panel_Folder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_Folder.Controls.Add(this.TreeView);
            this.Panel_Folder.Controls.Add(this.Toolbar_Folder);
            this.Panel_Folder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Folder.Location = new System.Drawing.Point(0, 0);
            this.Panel_Folder.Name = "Panel_Folder";
            this.Panel_Folder.Size = new System.Drawing.Size(199, 343);
            this.Panel_Folder.TabIndex = 19;
            // 
            // TreeView
            // 
            this.TreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeView.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TreeView.HideSelection = false;
            this.TreeView.ImageIndex = 0;
            this.TreeView.ImageList = this.ImageList;
            this.TreeView.ItemHeight = 20;
            this.TreeView.Location = new System.Drawing.Point(0, 25);
            this.TreeView.Module = null;
            this.TreeView.Name = "TreeView";
            this.TreeView.SelectedImageIndex = 0;
            this.TreeView.Size = new System.Drawing.Size(197, 316);
            this.TreeView.TabIndex = 7;
            this.TreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView_BeforeSelect);
            this.TreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
            // 
            // ImageList
            // 
            this.ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.ImageList.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // Toolbar_Folder
            // 
            this.Toolbar_Folder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Toolbar_Folder.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Toolbar_Folder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.label_Folder,
            this.Button_Folder});
            this.Toolbar_Folder.Location = new System.Drawing.Point(0, 0);
            this.Toolbar_Folder.Name = "Toolbar_Folder";
            this.Toolbar_Folder.Size = new System.Drawing.Size(197, 25);
            this.Toolbar_Folder.TabIndex = 6;
            this.Toolbar_Folder.Text = "Toolbar_TreeView";
            // 
            // label_Folder
            // 
            this.label_Folder.Name = "Label_Folder";
            this.label_Folder.Size = new System.Drawing.Size(44, 22);
            this.label_Folder.Text = "文件夹";
            // 
            // Button_Folder
            // 
            this.Button_Folder.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Button_Folder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Button_Folder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Button_Folder.Name = "Button_Folder";
            this.Button_Folder.Size = new System.Drawing.Size(23, 22);
            this.Button_Folder.Click += new System.EventHandler(this.Button_Folder_Click);
            // 
            // Page
            // 
            this.Page.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Page.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Page.ImageList = this.ImageList;
            this.Page.Location = new System.Drawing.Point(0, 0);
            this.Page.Name = "Page";
            this.Page.SelectedIndex = 0;
            this.Page.Size = new System.Drawing.Size(405, 343);
            this.Page.TabIndex = 24;
            this.Page.SelectedIndexChanged += new System.EventHandler(this.Page_SelectedIndexChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 416);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.Statusbar_Main);
            this.Controls.Add(this.Toolbar_Main);
            this.Controls.Add(this.Menu_Main);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "主窗体";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Menu_Main.ResumeLayout(false);
            this.Menu_Main.PerformLayout();
            this.Toolbar_Main.ResumeLayout(false);
            this.Toolbar_Main.PerformLayout();
            this.Statusbar_Main.ResumeLayout(false);
            this.Statusbar_Main.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.Panel_Folder.ResumeLayout(false);
            this.Panel_Folder.PerformLayout();
            this.Toolbar_Folder.ResumeLayout(false);
            this.Toolbar_Folder.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

		public MainForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            EnterpriseGlobal.ModuleImageManage.ImageList.CopyToImageList(this.ImageList);

            FrameworkGlobal.ImageList = this.ImageList;

            Toolbar_Folder.BackgroundImage = ImageResources.ToolbarBackImage1;
            Menu_Main.BackgroundImage = ImageResources.ToolbarBackImage1;
            Toolbar_Main.BackgroundImage = ImageResources.ToolbarBackImage1;
            Statusbar_Main.BackgroundImage = ImageResources.ToolbarBackImage1;

            Button_Folder.Image = ImageResources.CloseButtonImage;

            this.splitContainer.SplitterDistance = 100;

            label_Folder.Width = splitContainer.Panel1.Width;

            FOperList = new NodeOperCollection();
		}

		private void LoadPages()
		{
			this.Lock();
			try
			{
				// Deselect first: Mono's TabControl throws when the page holding the focused control is
				// removed while it is still the selected tab.
				Page.SelectedIndex = -1;

				Page.TabPages.Clear();

				if (SelectedModule != null)
				{
					if (SelectedModule.AuthorizationGrant == AuthorityGrant.GrantType.Unknown)
					{
						SelectedModule.LoadDataFrames();

						SelectedModule.AuthorizationGrant = AuthorityGrant.GrantType.None;
					}

					for (int i = 0; i < SelectedModule.FrameList.Count; i++)
					{
						Page.TabPages.Add(SelectedModule.FrameList[i].Caption);

						SetPageImageIndex(Page.TabPages[Page.TabPages.Count - 1], SelectedModule.FrameList[i]);
					}
				}
			}
			finally
			{
				this.Unlock();
			}
		}

		private void SetPageImageIndex(TabPage tabPage, BSFrame frame)
		{
			if (frame.ImageIndex >= 0)
			{
				tabPage.ImageIndex = frame.ImageIndex;

				return;
			}
			if (!object.ReferenceEquals(frame.Module, null))
			{
				tabPage.ImageIndex = frame.Module.ImageIndex;

				return;
			}

			tabPage.ImageIndex = 0;
		}

		public void PutVerbs(BSFrame frame)
		{
			for (int i = 0; i < frame.GetVerbCount(); i++)
			{
				int iSubVerbCount = frame.GetSubVerbCount(i);

				ToolStripItem toolStripButton;

				if (iSubVerbCount > 0)
				{
					toolStripButton = new ToolStripDropDownButton();
				}
				else
				{
					toolStripButton = new ToolStripButton();
				}

				toolStripButton.Text = frame.GetVerbTitle(i);
				toolStripButton.Image = frame.GetImage(i);
				toolStripButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
				toolStripButton.Tag = i;
				toolStripButton.Click += new EventHandler(frame.VerbButtonClick);
			

				Toolbar_Main.Items.Add(toolStripButton);

				ToolStripMenuItem menuItem = new ToolStripMenuItem();

				menuItem.Text = toolStripButton.Text;
				menuItem.ImageTransparentColor = toolStripButton.ImageTransparentColor;
				menuItem.Image = toolStripButton.Image;
				menuItem.DisplayStyle = toolStripButton.DisplayStyle;
				menuItem.Tag = toolStripButton.Tag;
				menuItem.ShowShortcutKeys = true;
				menuItem.ShortcutKeys = frame.GetVerbShortcutKeys(i);
				menuItem.Click += new EventHandler(frame.VerbButtonClick);

				ContextMenu_Main.Items.Add(menuItem);

				ToolStripMenuItem muVerbOper = new ToolStripMenuItem();

				muVerbOper.Text = toolStripButton.Text;
				muVerbOper.ImageTransparentColor = toolStripButton.ImageTransparentColor;
				muVerbOper.Image = toolStripButton.Image;
				muVerbOper.DisplayStyle = toolStripButton.DisplayStyle;
				muVerbOper.Tag = toolStripButton.Tag;
				muVerbOper.ShowShortcutKeys = true;
				muVerbOper.ShortcutKeys = frame.GetVerbShortcutKeys(i);
				muVerbOper.Click += new EventHandler(frame.VerbButtonClick);

				this.MenuItem_Operation.DropDownItems.Add(muVerbOper);

				for (int j = 0; j < iSubVerbCount; j++)
				{
					ToolStripMenuItem toolStripSubButton = new ToolStripMenuItem();

					toolStripSubButton.Text = frame.GetSubVerbTitle(i, j);
					toolStripSubButton.Image = frame.GetSubVerbImage(i, j);
					toolStripSubButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
					toolStripSubButton.Tag = string.Format("{0},{1}", i.ToString(), j.ToString());
					toolStripSubButton.Click += new EventHandler(frame.SubVerbButtonClick);
					(toolStripButton as ToolStripDropDownButton).DropDownItems.Add(toolStripSubButton);

					ToolStripMenuItem subMenuItem = new ToolStripMenuItem();

					subMenuItem.Text = toolStripSubButton.Text;
					subMenuItem.ImageTransparentColor = toolStripSubButton.ImageTransparentColor;
					subMenuItem.Image = toolStripSubButton.Image;
					subMenuItem.DisplayStyle = toolStripSubButton.DisplayStyle;
					subMenuItem.Tag = toolStripSubButton.Tag;
					subMenuItem.ShowShortcutKeys = true;
					subMenuItem.ShortcutKeys = frame.GetSubVerbShortcutKeys(i, j);
					subMenuItem.Click += new EventHandler(frame.SubVerbButtonClick);
					menuItem.DropDownItems.Add(subMenuItem);

					ToolStripMenuItem muSubVerbOper = new ToolStripMenuItem();

					muSubVerbOper.Text = toolStripSubButton.Text;
					muSubVerbOper.ImageTransparentColor = toolStripSubButton.ImageTransparentColor;
					muSubVerbOper.Image = toolStripSubButton.Image;
					muSubVerbOper.DisplayStyle = toolStripSubButton.DisplayStyle;
					muSubVerbOper.Tag = toolStripSubButton.Tag;
					muSubVerbOper.ShowShortcutKeys = true;
					muSubVerbOper.ShortcutKeys = frame.GetSubVerbShortcutKeys(i, j);
					muSubVerbOper.Click += new EventHandler(frame.SubVerbButtonClick);
					muVerbOper.DropDownItems.Add(muSubVerbOper);
				}
			}
		}
		
		private void muOperation_Button_Click(object sender, EventArgs e)
		{
			if (sender is ToolStripMenuItem && !object.ReferenceEquals(this.SelectedDataFrame, null))
			{
				this.SelectedDataFrame.ExecuteVerb(System.Convert.ToInt16((sender as ToolStripMenuItem).Tag.ToString()));
			}
		}
		
		private void muOperation_SubButton_Click(object sender, EventArgs e)
		{
			if (sender is ToolStripMenuItem && !object.ReferenceEquals(this.SelectedDataFrame, null))
			{
				string selectedTags = (sender as ToolStripMenuItem).Tag.ToString();

				int selectedVerb = System.Convert.ToInt16(selectedTags.Substring(0, 1));
				
				int selectedSubVerb = System.Convert.ToInt16(selectedTags.Substring(2, 1));

				this.SelectedDataFrame.ExecuteSubVerb(selectedVerb, selectedSubVerb);
			}
		}

		protected virtual void ShowLogin()
		{
            GlobalDatabase.LocalConnection.OnLogin += new ConnectionLoginEventHandler(DoAfterLogin);

            try
            {
                GlobalDatabase.LocalConnection.ShowLogin(this, "本地登录");
            }
            finally
            {
                GlobalDatabase.LocalConnection.OnLogin -= new ConnectionLoginEventHandler(DoAfterLogin);
            }
		}


		protected virtual void ShowConfig(WSConnection conn, string Title)
		{
			using (ConnectionConfigQueryForm frmConfig = new ConnectionConfigQueryForm())
			{
                if (frmConfig.ShowSelect(conn, this) == DialogResult.OK)
				{
					if (frmConfig.ConnectionType == ConnectionInfo.ConnectionType.Local)
						conn.ShowLocalDesign(Title);
					else
						conn.ShowRemoteDesign(Title);
				}
			}

			if (this.SelectedDataFrame != null)
				this.SetMenuItem_File_Items_Status();
		}

		protected virtual void SetMenuItem_File_Items_Status()
		{
            MenuItem_File_Login.Enabled = !GlobalDatabase.LocalConnection.Connected;

            MenuItem_File_Export.Visible = SelectedDataFrame.CanExport;

            MenuItem_File_Import.Visible = SelectedDataFrame.CanImport;

            MenuItem_File_ExportToExcel.Visible = SelectedDataFrame.CanExportToExcel;

            MenuItem_File_ExportToXML.Visible = SelectedDataFrame.CanExportToXml;

            MenuItem_File_Import_XML.Visible = SelectedDataFrame.CanImportFromXml;

            MenuItem_File_Import_Excel.Visible = SelectedDataFrame.CanImportFromExcel;

            MenuItem_File_ReportPrint.Visible = SelectedDataFrame.CanPrint;

            MenuItem_File_Line1.Visible = MenuItem_File_Export.Visible || MenuItem_File_Import.Visible || MenuItem_File_ReportPrint.Visible;
		}

		protected virtual void SetMenuItem_Tools_Items_Status()
		{
			
		}

		protected virtual void SetToolbar_Buttons_Status()
		{
            if (!object.ReferenceEquals(SelectedDataFrame, null))
            {
                for (int i = 7; i < Toolbar_Main.Items.Count; i++)
                {
                    Toolbar_Main.Items[i].Enabled = SelectedDataFrame.GetVerbStatus(i - 7);

                    Toolbar_Main.Items[i].Visible = SelectedDataFrame.GetVerbVisible(i - 7);

                    if (Toolbar_Main.Items[i] is ToolStripDropDownButton)
                    {
                        ToolStripDropDownButton toolStripDropDownButton = Toolbar_Main.Items[i] as ToolStripDropDownButton;

                        for (int j = 0; j < toolStripDropDownButton.DropDownItems.Count; j++)
                        {
                            toolStripDropDownButton.DropDownItems[j].Enabled = SelectedDataFrame.GetSubVerbStatus(i - 7, j);

                            toolStripDropDownButton.DropDownItems[j].Visible = SelectedDataFrame.GetSubVisible(i - 7, j);
                        }
                    }
                }

                for (int k = 5; k < MenuItem_Operation.DropDownItems.Count; k++)
                {
                    MenuItem_Operation.DropDownItems[k].Enabled = SelectedDataFrame.GetVerbStatus(k - 5);

                    MenuItem_Operation.DropDownItems[k].Visible = SelectedDataFrame.GetVerbVisible(k - 5);

                    if (MenuItem_Operation.DropDownItems[k] is ToolStripMenuItem)
                    {
                        ToolStripMenuItem subMenuItem = MenuItem_Operation.DropDownItems[k] as ToolStripMenuItem;

                        for (int j = 0; j < subMenuItem.DropDownItems.Count; j++)
                        {
                            subMenuItem.DropDownItems[j].Enabled = SelectedDataFrame.GetSubVerbStatus(k - 5, j);

                            subMenuItem.DropDownItems[j].Visible = SelectedDataFrame.GetSubVisible(k - 5, j);
                        }
                    }
                }

                for (int i = 0; i < ContextMenu_Main.Items.Count; i++)
                {
                    ContextMenu_Main.Items[i].Enabled = SelectedDataFrame.GetVerbStatus(i);

                    ContextMenu_Main.Items[i].Visible = SelectedDataFrame.GetVerbVisible(i);

                    if (ContextMenu_Main.Items[i] is ToolStripMenuItem)
                    {
                        ToolStripMenuItem toolStripMenuItem = ContextMenu_Main.Items[i] as ToolStripMenuItem;

                        for (int j = 0; j < toolStripMenuItem.DropDownItems.Count; j++)
                        {
                            toolStripMenuItem.DropDownItems[j].Enabled = SelectedDataFrame.GetSubVerbStatus(i, j);

                            toolStripMenuItem.DropDownItems[j].Visible = SelectedDataFrame.GetSubVisible(i, j);
                        }
                    }
                }
            }
		}
		protected virtual void DoGetLicence()
        {
        }
		protected virtual bool DoBeforeTreeViewSelect(BSModule AModule)
		{
            if (!GlobalDatabase.LocalConnection.Connected)
            {
                MessageBox.Show(this, "请先登录!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return true;
            }

            if (AModule.FrameList.Count == 0)
            {
                AModule.LoadDataFrames();
            }

            if (AModule.FrameList.Count > 0 && AModule.FrameList[0] is BSDataSetFrame)
            {
                BSFrame frame = AModule.FrameList[0];

                if (object.ReferenceEquals(frame.AuthorityCode, null))
                {
                    throw new System.Exception(string.Format("业务框架[{0}]未设置权限代码！", frame.Caption));
                }

                if (frame.AuthorityCode.Length == 0)
                {
                    frame.AuthorityCode = frame.TableIntf.GrantCode;
                }

                if (frame.AuthorizationGrant == AuthorityGrant.GrantType.None)
                {
                    UserLogin.DataType ut = GlobalDatabase.LocalConnection.CheckWriteAuthority(GlobalDatabase.LocalConnection.UserInfo.Code, frame.AuthorityCode);

                    if (ut == UserLogin.DataType.OK)
                    {
                        frame.AuthorizationGrant = AuthorityGrant.GrantType.Write;
                    }
                    else if (ut == UserLogin.DataType.AuthorityReadonly)
                    {
                        frame.AuthorizationGrant = AuthorityGrant.GrantType.Readonly;
                    }
                    else
                    {
                        frame.AuthorizationGrant = AuthorityGrant.GrantType.Unknown;
                    }
                }

                if (frame.AuthorizationGrant == AuthorityGrant.GrantType.Unknown)
                {
                    MessageBox.Show(this, string.Format("[{0}-{1}]未授权!", frame.Caption, frame.AuthorityCode), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return true;
                }
            }
            else if (AModule.FrameList.Count == 0)
            {
                MessageBox.Show(this, string.Format("[{0}]未定义业务框架!", AModule.Caption), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);

                return true;
            }

            return false;
		}

		protected virtual void DoAfterLogin(object sender, ConnectionLoginEventArgs e)
		{
            if (e.LoginResult == UserLogin.DataType.OK)
            {
                label_LoginInfo.Text = string.Format("操作员：[{0}, {1}]", GlobalDatabase.LocalConnection.UserInfo.Code, GlobalDatabase.LocalConnection.UserInfo.Name);

                label_Server.Text = GetServerInfo();

                label_VersionInfo.Text = GetVersionInfo();

                MenuItem_Tools_ChangePassword.Enabled = true;

                this.ShowCaptionInfo();

                this.DoCheckPasswordFlag();

                this.CheckUpdate();
            }
            else
            {
                MenuItem_Tools_ChangePassword.Enabled = false;
            }
		}

        protected virtual void DoCheckPasswordFlag()
        {
            OperatorInfo oper = new OperatorInfo(GlobalDatabase.LocalConnection, GlobalDatabase.LocalConnection.UserInfo.ID);

            if (oper.Flag == 1)
            {
                System.Windows.Forms.MessageBox.Show("你的登录密码处于初始状态，需要更改！", "提示信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                ChangePasswordForm changeForm = new ChangePasswordForm();
                changeForm.ShowDialog();
            }
        }

		protected virtual string GetServerInfo()
		{
            #region local
            string providerType = Synelix.Database.Provider.ToLocal(GlobalDatabase.LocalParams.ProviderType);

            if (GlobalDatabase.LocalParams.ProviderType == Provider.DataType.Access
                && GlobalDatabase.LocalConnection.ConfigParams.ConnectionType == Synelix.Database.ConnectionInfo.ConnectionType.Local)
            {
                FrameworkGlobal.VersionType = VersionType.DataType.Standalone;
            }
            else if ((GlobalDatabase.LocalParams.ProviderType == Provider.DataType.SQLServer ||
               GlobalDatabase.LocalParams.ProviderType == Provider.DataType.Oracle) &&
                GlobalDatabase.LocalConnection.ConfigParams.ConnectionType == Synelix.Database.ConnectionInfo.ConnectionType.Local)
            {
                FrameworkGlobal.VersionType = VersionType.DataType.Network;
            }
            else if ((GlobalDatabase.LocalParams.ProviderType == Provider.DataType.SQLServer ||
                GlobalDatabase.LocalParams.ProviderType == Provider.DataType.Oracle) &&
                GlobalDatabase.LocalConnection.ConfigParams.ConnectionType == Synelix.Database.ConnectionInfo.ConnectionType.Remote)
            {
                FrameworkGlobal.VersionType = VersionType.DataType.Web;
            }
            else
            {
                FrameworkGlobal.VersionType = VersionType.DataType.None;
            }

            string ss = VersionType.ToLocal(FrameworkGlobal.VersionType);

            string serverInfo = "";
            if (FrameworkGlobal.VersionType == VersionType.DataType.Web)
            {
                serverInfo = GlobalDatabase.LocalConnection.URL;
            }
            else
            {
                serverInfo = GlobalDatabase.LocalConnection.GetDataSourceName();

                if (object.ReferenceEquals(serverInfo, null) || serverInfo.Trim().Length == 0)
                {
                    serverInfo = "本机";
                }
            }

            return string.Format("数据服务器：[{0}, {1}:{2}]", providerType, ss, serverInfo);
            #endregion
        }

        protected virtual string GetVersionInfo()
        {
            string Version = GlobalDatabase.LocalConnection.VersionInfo.Number.ToString();

            string licenceType = LicenceType.ToLocal(GlobalDatabase.LocalConnection.ConfigParams.LicenceInfo.LicenceDataType);

            return string.Format("版本：{0}({1})", Version, licenceType);
        }

		protected virtual void ShowCaptionInfo()
		{
			
		}

		public BSModule SelectedModule
		{
            get
            {
                return (TreeView.SelectedNode != null && TreeView.SelectedNode.Tag is BSModule) ? (BSModule)TreeView.SelectedNode.Tag : null;
            }
		}

		public BSFrame SelectedDataFrame
		{
            get
            {
                return SelectedModule != null ? SelectedModule.SelectedFrame : null;
            }
		}

		public BSModule MasterModule
		{
			get
			{
				return FMasterModule;
			}
			set
			{
				FMasterModule = value;

				this.LoadPages();
			}
		}

		#region Event for Form Class

		#region TreeView Event
		private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
            if (!this.DesignMode && !object.ReferenceEquals(e.Node, null))
            {
                LoadPages();

                if (SelectedDataFrame != null)
                {
                    Page.SelectedIndex = SelectedModule.SelectedIndex;

                    this.Page_SelectedIndexChanged(this.Page, System.EventArgs.Empty);
                }

                label_Task.Text = "当前：" + e.Node.Text;

                FOperList.AddOper(e.Node);
            }
		}

		private void TreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
            if (!object.ReferenceEquals(e.Node, this.TreeView.Nodes[0]))
            {
                e.Cancel = DoBeforeTreeViewSelect((BSModule)e.Node.Tag);
            }
		}
		#endregion

		#region Page Event

		private void Page_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!this.Locked)
			{
				SelectedModule.SelectedIndex = Page.SelectedIndex;

                if (this.SelectedDataFrame != null)
				{
                    if (SelectedDataFrame is BSDataSetFrame)
                    {
                        if (object.ReferenceEquals((this.SelectedDataFrame as BSDataSetFrame).Connection, null))
                        {
                            (this.SelectedDataFrame as BSDataSetFrame).Connection = GlobalDatabase.LocalConnection;
                        }

                        if (object.ReferenceEquals((this.SelectedDataFrame as BSDataSetFrame).SiteForm, null))
                        {
                            (this.SelectedDataFrame as BSDataSetFrame).SiteForm = this;
                        }

                        if (object.ReferenceEquals((this.SelectedDataFrame as BSDataSetFrame).SiteControl, null))
                        {
                            (this.SelectedDataFrame as BSDataSetFrame).SiteControl = Page.TabPages[Page.SelectedIndex];
                        }
                    }

                    if (object.ReferenceEquals(this.SelectedDataFrame.WorkForm, null))
                    {
                        if (object.ReferenceEquals(this.SelectedDataFrame.DataSet, null))
                        {
                            this.SelectedDataFrame.CreateDataSet();
                        }

                        this.SelectedDataFrame.WorkForm = this.SelectedDataFrame.CreateWorkForm();

                        if (this.SelectedDataFrame.WorkForm is Form)
                        {
                            (this.SelectedDataFrame.WorkForm as Form).TopLevel = false;
                            (this.SelectedDataFrame.WorkForm as Form).FormBorderStyle = FormBorderStyle.None;
                            (this.SelectedDataFrame.WorkForm as Form).Dock = DockStyle.Fill;
                        }
                    }

                    if (this.SelectedDataFrame.WorkForm is Form)
                    {
			    		(this.SelectedDataFrame.WorkForm as Form).Parent = Page.TabPages[Page.SelectedIndex] as Control;

                        (this.SelectedDataFrame.WorkForm as Form).Visible = true;
                    }

					this.SelectedDataFrame.OnFillDataSet += new DataSetEventHandler(this.MainForm_OnFillDataSet);

					if (this.SelectedDataFrame is BSDataSetFrame)
                    {
                        (this.SelectedDataFrame as BSDataSetFrame).OnInsertRecord += new EventHandler(this.MainForm_OnRecordChanged);

                        (this.SelectedDataFrame as BSDataSetFrame).OnUpdateRecord += new EventHandler(this.MainForm_OnRecordChanged);

                        (this.SelectedDataFrame as BSDataSetFrame).OnDeleteRecord += new EventHandler(this.MainForm_OnRecordChanged);

                        (this.SelectedDataFrame as BSDataSetFrame).OnRowIndexChanged += new EventHandler(this.MainForm_OnRecordChanged);
                    }

                    this.SelectedDataFrame.FillDataSet();
                    
                    if (this.SelectedDataFrame.WorkControl is Control && object.ReferenceEquals((this.SelectedDataFrame.WorkControl as Control).ContextMenuStrip, null))
                    {
                        (this.SelectedDataFrame.WorkControl as Control).ContextMenuStrip = this.ContextMenu_Main;
                    }

                    while (this.Toolbar_Main.Items.Count > 7)
				    {
					    this.Toolbar_Main.Items.Remove(this.Toolbar_Main.Items[this.Toolbar_Main.Items.Count - 1]);
				    }

				    this.ContextMenu_Main.Items.Clear();

				    while(this.MenuItem_Operation.DropDownItems.Count > 5)
				    {
					    this.MenuItem_Operation.DropDownItems.Remove(this.MenuItem_Operation.DropDownItems[this.MenuItem_Operation.DropDownItems.Count - 1]);
				    }

				    this.PutVerbs(this.SelectedDataFrame);

				    this.SetToolbar_Buttons_Status();

				    this.SetMenuItem_File_Items_Status();
				}
			}
		}

		#endregion

		#region DataSetFrame Event

		private void MainForm_OnFillDataSet(object sender, DataSetEventArgs e)
		{
			this.SetToolbar_Buttons_Status();
		}

		private void MainForm_OnRecordChanged(object sender, EventArgs e)
		{
			this.SetToolbar_Buttons_Status();
		}

		#endregion

		#region Form Event

		private void MainForm_Shown(object sender, System.EventArgs e)
		{
			if (this.TreeView.TopNode != null)
			{
				this.TreeView.SelectedNode = this.TreeView.TopNode;
			}
		}

		private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
		{
            this.label_Task.Width = this.splitContainer.Panel1.Width;
		}

		#endregion

		#region MainMenu Event

		private void MenuItem_View_Click(object sender, System.EventArgs e)
		{
			this.MenuItem_View_Toolbar.Checked = this.Toolbar_Main.Visible;

			this.MenuItem_View_Folder.Checked = !this.splitContainer.Panel1Collapsed;

			this.MenuItem_View_Statusbar.Checked = this.Statusbar_Main.Visible;
		}

		private void MenuItem_File_Import_XML_Click(object sender, EventArgs e)
		{
            if (!object.ReferenceEquals(this.SelectedDataFrame, null))
            {
                this.SelectedDataFrame.ImportFromXML();
            }
		}

		private void MenuItem_File_Import_Excel_Click(object sender, EventArgs e)
		{
            if (!object.ReferenceEquals(this.SelectedDataFrame, null) && this.SelectedDataFrame is BSDataSetFrame)
            {
                (this.SelectedDataFrame as BSDataSetFrame).DoImportFromExcel();
            }
		}

		private void MenuItem_File_ExportToExcel_Click(object sender, EventArgs e)
		{
            if (!object.ReferenceEquals(this.SelectedDataFrame, null))
            {
                this.SelectedDataFrame.ExportToExcel();
            }
		}

		private void MenuItem_File_ExportToWord_Click(object sender, EventArgs e)
		{
            if (!object.ReferenceEquals(this.SelectedDataFrame, null))
            {
                this.SelectedDataFrame.ExportToWord();
            }
		}

		private void MeuItem_File_ExportToPDF_Click(object sender, EventArgs e)
		{
            if (!object.ReferenceEquals(this.SelectedDataFrame, null))
            {
                this.SelectedDataFrame.ExportToPDF();
            }
		}

		private void MenuItem_File_ExportToXML_Click(object sender, EventArgs e)
		{
            if (!object.ReferenceEquals(this.SelectedDataFrame, null))
            {
                this.SelectedDataFrame.ExportToXML();
            }
		}

		private void MenuItem_File_ExportToHTML_Click(object sender, EventArgs e)
		{
            if (!object.ReferenceEquals(this.SelectedDataFrame, null))
            {
                this.SelectedDataFrame.ExportToHTML();
            }
		}
		
		private void MenuItem_File_Exit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void MenuItem_Operation_Back_Click(object sender, EventArgs e)
		{
            if (!object.ReferenceEquals(this.TreeView.SelectedNode, null))
            {
                this.FOperList.Back(this.TreeView.SelectedNode);
            }
		}

		private void MenuItem_Operation_Forward_Click(object sender, EventArgs e)
		{
			if (!object.ReferenceEquals(this.TreeView.SelectedNode, null))
            {
                this.FOperList.Forward(this.TreeView.SelectedNode);
            }
		}

		private void MenuItem_Operation_GoUp_Click(object sender, EventArgs e)
		{
            if (!object.ReferenceEquals(this.SelectedModule, null) && this.SelectedModule.Lodging is TreeNode)
            {
                TreeNode node = this.SelectedModule.Lodging as TreeNode;

                if (!object.ReferenceEquals(node.Parent, null))
                {
                    node.TreeView.SelectedNode = node.Parent;
                }
            }
		}

		private void MenuItem_Operation_Expand_Click(object sender, EventArgs e)
		{
		}
		
		private void MenuItem_File_Login_Click(object sender, EventArgs e)
		{
            this.ShowLogin();
		}

		private void MenuItem_Tools_Config_Click(object sender, EventArgs e)
		{
            this.ShowConfig(GlobalDatabase.LocalConnection, "本地连接配置");
		}

        private void MenuItem_Tools_ConfigRemote_Click(object sender, EventArgs e)
        {
            this.ShowConfig(GlobalDatabase.RemoteConnection, "远程连接配置");
        }

		private void MenuItem_Operation_Refresh_Click(object sender, EventArgs e)
		{
            if (!object.ReferenceEquals(this.SelectedDataFrame, null))
            {
                this.SelectedDataFrame.FillDataSet();
            }
		}

		private void MenuItem_View_Toolbar_Click(object sender, EventArgs e)
		{
            this.Toolbar_Main.Visible = !this.Toolbar_Main.Visible;
		}

		private void MenuItem_View_Folder_Click(object sender, EventArgs e)
		{
            this.splitContainer.Panel1Collapsed = !this.splitContainer.Panel1Collapsed;

		}

		private void MenuItem_View_Statusbar_Click(object sender, EventArgs e)
		{
            this.Statusbar_Main.Visible = !this.Statusbar_Main.Visible;
		}

		private void MenuItem_File_ReportPrint_Click(object sender, EventArgs e)
		{
			if (!object.ReferenceEquals(this.SelectedDataFrame, null))
            {
				this.SelectedDataFrame.PrintReport();
            }
		}

		#endregion

		private void Button_Folder_Click(object sender, EventArgs e)
		{
			this.splitContainer.Panel1Collapsed = true;
		}

		private void MenuItem_Tools_ChangePassword_Click(object sender, EventArgs e)
		{
			ChangePasswordForm password = new ChangePasswordForm();

			password.ShowDialog();
		}

		private void MenuItem_Tools_Update_Click(object sender, EventArgs e)
		{
			LiveUpdateForm liveUpdate = new LiveUpdateForm(GlobalDatabase.LocalConnection);

			if (liveUpdate.ShowDialog() == DialogResult.OK) this.Close();
		}

		private void MenuItem_Tools_Licence_Click(object sender, System.EventArgs e)
		{
			this.DoGetLicence();
		}
		
		private void CheckUpdate()
		{
            if (FrameworkGlobal.VersionType == VersionType.DataType.Web)
            {
                string VersionCode = GlobalDatabase.LocalConnection.VersionInfo.Code;

                string str = GlobalDatabase.LocalConnection.GetDownloadFileList(VersionCode) as string;

                if (!object.ReferenceEquals(str, null) && !string.IsNullOrWhiteSpace(str))
                {
                    XmlDocument _doc = new XmlDocument();
                    _doc.XmlResolver = null;
                    _doc.InnerXml = str;

                    string rootPath = AppDomain.CurrentDomain.BaseDirectory;

                    List<string> updateFiles = new List<string>();

                    foreach (XmlNode node in _doc.DocumentElement.ChildNodes)
                    {
                        string strFileName = node.Attributes["FileName"].Value;

                        string sFullFileName = Path.Combine(rootPath, strFileName);

                        if (File.Exists(sFullFileName))
                        {
                            FileInfo currentFileInfo = new FileInfo(sFullFileName);

                            FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(sFullFileName);

                            string version = fileInfo.FileVersion == null ? "" : fileInfo.FileVersion;

                            if ((currentFileInfo.Length != Convert.ToInt64(node.Attributes["Length"].Value))
                            || (currentFileInfo.LastWriteTime < Convert.ToDateTime(node.Attributes["DateTime"].Value))
                            || (version != node.Attributes["Version"].Value))
                            {
                                updateFiles.Add(strFileName);
                            }
                        }
                        else
                        {
                            updateFiles.Add(strFileName);
                        }
                    }

                    {
                        if (updateFiles.Count > 0)
                        {
                            string Info = "共有" + updateFiles.Count + "个文件需要更新，请及时更新软件...";

                            if (System.Windows.Forms.MessageBox.Show(Info, "软件更新提示",
                                System.Windows.Forms.MessageBoxButtons.OKCancel,
                                System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK)
                            {
                                LiveUpdateForm liveUpdate = new LiveUpdateForm(GlobalDatabase.LocalConnection);

                                // Closed once the login that runs this has finished with the window.
                                if (liveUpdate.ShowDialog() == DialogResult.OK) this.BeginInvoke(new MethodInvoker(this.Close));
                            }
                        }
                    }
                }
            }
		}
		#endregion
	}
}
