/*
 * Provides a two-tab find and replace panel for the report designer, built on DesignToolForm. Each
 * action reads the active tab's text, check boxes, target radios and scope list into
 * FindTextOption values and passes them to ReportCommand.FindText or ReportCommand.ReplaceText.
 * The Find button picks its handler from the selected tab index. The two replace buttons run the
 * replacement, then call Report.Compile and invalidate the design space. Each search string is
 * added to that tab's combo box history if it is not already listed.
 */
using System;
using System.Collections.Generic;
using Synelix.Report;
using System.Windows.Forms;
namespace Synelix.Report.Design
{
	/// <summary>
	/// The Find tab and the Replace tab each have their own copies of every control, so both tabs
	/// keep separate settings and history.
	/// </summary>
	public class TextFindForm : DesignToolForm
	{
		private System.ComponentModel.IContainer components;
        private TabPage tabPage_Find;
        private TabPage tabPage_Replace;
        private ImageList imageList;
        private Label label_Find_Scope;
        private ComboBox comboBox_Find_Scope;
        private Label label_Find_Find;
        private GroupBox groupBox_Find_Option;
        private CheckBox checkBox_Find_Up;
        private CheckBox checkBox_Find_Word;
        private CheckBox checkBox_Find_Case;      
        private Label label__Replace_Replace;
        private ComboBox comboBox_Replace_Replace;
        private GroupBox groupBox_Replace_Dest;
        private RadioButton radio_Replace_AfterPrint;
        private RadioButton radio_Replace_BeforePrint;       
        private RadioButton radio_Replace_Text;
        private RadioButton radio_Replace_All;
        private GroupBox groupBox_Replace_Option;
        private CheckBox checkBox_Replace_Up;
        private CheckBox checkBox_Replace_Word;
        private CheckBox checkBox_Replace_Case;
        private Label label_Replace_Scope;
        private ComboBox comboBox_Replace_Scope;
        private Label label_Replace_Find;
        public System.Windows.Forms.Button Button_Find;
        public System.Windows.Forms.TabControl Pages;
        public System.Windows.Forms.ComboBox comboBox_Find_Find;
        public System.Windows.Forms.ComboBox comboBox_Replace_Find;
        public System.Windows.Forms.Button Button_ReplaceAll;
        public System.Windows.Forms.Button Button_Replace;
        private GroupBox groupBox_Find_Dest;
        private RadioButton radio_Find_AfterPrint;
        private RadioButton radio_Find_BeforePrint;

        private RadioButton radio_Find_Text;
        private RadioButton radio_Find_All;
        private RadioButton radio_Find_DataSource;
        private RadioButton radio_Replace_DataSource;

        /// <summary>
        /// Leaves both scope combo boxes at SelectedIndex -1, so the scope switches fall through
        /// and keep ScopeOption.All.
        /// </summary>
        public TextFindForm()
        {
            InitializeComponent();
        }
        
		/// <summary>
		/// Passes the docking host, report, design space and command object to the base form, which
		/// exposes them as Report, DesignSpace and ReportCommand for the handlers below.
		/// </summary>
		public TextFindForm(Form DockForm, TabControl DockControl, 
			Synelix.Report.GridReport report,
			ReportDesignSpace designspace, 
			ReportCommand command)
			: base(DockForm, DockControl, report, designspace, command)
		{
            InitializeComponent();
            // Index 0 maps to ScopeOption.Page in the scope switches, so a new form starts out
            // searching the current page.
            comboBox_Find_Scope.SelectedIndex = 0;
            comboBox_Replace_Scope.SelectedIndex = 0;        
        }



        /// <summary>
        /// Runs only when the tab selection changes. Index 1 is the replace tab, so moving to it
        /// shows the Replace and Replace All buttons and moving back to the find tab hides them.
        /// </summary>
        private void Pages_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Button_Replace.Visible = (this.Pages.SelectedIndex == 1 ? true : false);
            this.Button_ReplaceAll.Visible = (this.Pages.SelectedIndex == 1 ? true : false);
        }

        /// <summary>
        /// On the replace tab the Find button still only searches, using the replace tab's
        /// settings; it does not change any text.
        /// </summary>
        private void Button_Find_Click(object sender, EventArgs e)
        {
            //查找
            if (this.Pages.SelectedIndex == 0)
            {
                this.Find_FindText();
                return;
            }
            //替换
            this.Replace_FindText();
            
            
        }
        /// <summary>
        /// 查找文本
        /// </summary>
        private void Find_FindText()
        {
            string findtxt = this.comboBox_Find_Find.Text;
            // An empty search string shows a warning and returns before the history list or any
            // option is touched.
            if (findtxt == null || findtxt.Length == 0)
            {
                MessageBox.Show(this, "查找内容不得为空!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if ((object)findtxt == null || findtxt.Length == 0) return;

            //选项
            FindTextOption.TextOption textoption = FindTextOption.TextOption.None;

            //内容
            FindTextOption.ContentOption contentoption = FindTextOption.ContentOption.All;

            string s = this.comboBox_Find_Find.Text;
            // Items.IndexOf compares with string equality, which is case-sensitive, so "Total" and
            // "total" become two separate history entries.
            if (this.comboBox_Find_Find.Items.IndexOf(s) == -1)
            {
                this.comboBox_Find_Find.Items.Add(s);
            }

            //选项
            if (this.checkBox_Find_Case.Checked)
            {
                // The check boxes add flags independently; for example, with Case and Up checked,
                // textoption becomes Case | Up and Word stays clear.
                textoption |= FindTextOption.TextOption.Case;
            }
            if (this.checkBox_Find_Word.Checked)
            {
                textoption |= FindTextOption.TextOption.Word;
            }
            if (this.checkBox_Find_Up.Checked)
            {
                textoption |= FindTextOption.TextOption.Up;
            }
            //内容
            if (this.radio_Find_DataSource.Checked)
            {
                // The radios are tested in this order. When radio_Find_All is checked, none of
                // these branches match, so contentoption keeps its All default.
                contentoption = FindTextOption.ContentOption.DataSource;
            }
             else if (this.radio_Find_Text.Checked)
            {
                contentoption = FindTextOption.ContentOption.Text;
            }
           
            else if (this.radio_Find_BeforePrint.Checked)
            {
                contentoption = FindTextOption.ContentOption.BeforePrint;
            }
            else if (this.radio_Find_AfterPrint.Checked)
            {
                contentoption = FindTextOption.ContentOption.AfterPrint;
            }

            // Scope indices follow the order of the combo box items: 0 current page, 1 all pages,
            // 2 selection. Any other index, such as -1, keeps All.
            FindTextOption.ScopeOption scopeoption = FindTextOption.ScopeOption.All;
            //查找范围
            switch(this.comboBox_Find_Scope.SelectedIndex)
            {
                //当前页
                case 0:
                    scopeoption = FindTextOption.ScopeOption.Page;
                break;
                //所有页
                case 1:
                    scopeoption = FindTextOption.ScopeOption.All;
                break;
                //所选区域
                case 2:
                    scopeoption = FindTextOption.ScopeOption.Selection;
                break;
            }
            // Passes the whole search request to the command object; matching, moving to the
            // result and reporting a missing match all happen there.
            this.ReportCommand.FindText(findtxt, textoption, contentoption, scopeoption);
        }


        /// <summary>
        /// 替换
        /// </summary>
        private void Replace_FindText()
        {
            // Uses the replace tab's controls but calls FindText, so it moves to the next match
            // without replacing anything.
            string findtxt = this.comboBox_Replace_Find.Text;
            if (findtxt == null || findtxt.Length == 0)
            {
                MessageBox.Show(this, "查找内容不得为空!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if ((object)findtxt == null || findtxt.Length == 0) return;

            //选项
            FindTextOption.TextOption textoption = FindTextOption.TextOption.None;

            //内容
            FindTextOption.ContentOption contentoption = FindTextOption.ContentOption.All;

            string s = this.comboBox_Replace_Find.Text;
            if (this.comboBox_Replace_Find.Items.IndexOf(s) == -1)
            {
                this.comboBox_Replace_Find.Items.Add(s);
            }

            //选项
            if (this.checkBox_Replace_Case.Checked)
            {
                textoption |= FindTextOption.TextOption.Case;
            }
            if (this.checkBox_Replace_Word.Checked)
            {
                textoption |= FindTextOption.TextOption.Word;
            }
            if (this.checkBox_Replace_Up.Checked)
            {
                textoption |= FindTextOption.TextOption.Up;
            }
            //内容
            if (this.radio_Replace_DataSource.Checked)
            {
                contentoption = FindTextOption.ContentOption.DataSource;
            }
            else if (this.radio_Replace_Text.Checked)
            {
                contentoption = FindTextOption.ContentOption.Text;
            }
            
            else if (this.radio_Replace_BeforePrint.Checked)
            {
                contentoption = FindTextOption.ContentOption.BeforePrint;
            }
            else if (this.radio_Replace_AfterPrint.Checked)
            {
                contentoption = FindTextOption.ContentOption.AfterPrint;
            }

            FindTextOption.ScopeOption scopeoption = FindTextOption.ScopeOption.All;
            //查找范围
            switch (this.comboBox_Replace_Scope.SelectedIndex)
            {
                //当前页
                case 0:
                    scopeoption = FindTextOption.ScopeOption.Page;
                    break;
                //所有页
                case 1:
                    scopeoption = FindTextOption.ScopeOption.All;
                    break;
                //所选区域
                case 2:
                    scopeoption = FindTextOption.ScopeOption.Selection;
                    break;
            }
            this.ReportCommand.FindText(findtxt, textoption, contentoption, scopeoption);
        }

        /// <summary>
        /// 替换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Replace_Click(object sender, EventArgs e)
        {
            // A single replacement: the text is replaced first, then the report is compiled so it
            // reflects the new text, then the design surface is redrawn. Compile and Invalidate
            // still run when Replace_ReplaceText returns early on a validation message.
            this.Replace_ReplaceText(false);
            this.Report.Compile();
            this.DesignSpace.Invalidate();
        }
        /// <summary>
        /// 全部替换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_ReplaceAll_Click(object sender, EventArgs e)
        {
            // Same sequence as a single replace, but passes true so ReplaceText is asked to
            // replace every match in the chosen scope.
            this.Replace_ReplaceText(true);
            this.Report.Compile();
            this.DesignSpace.Invalidate();
        }

        /// <summary>
        /// 替换文本
        /// </summary>
        /// <param name="AllReplace"></param>
        private void Replace_ReplaceText(bool AllReplace)
        {
            // Validates the request, builds the same options as Replace_FindText, and passes them
            // to ReplaceText with the AllReplace flag.
            string findtxt = this.comboBox_Replace_Find.Text;
            if (findtxt == null || findtxt.Length == 0)
            {
                MessageBox.Show(this, "查找内容不得为空!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            string replacetxt = this.comboBox_Replace_Replace.Text;
            // Uses ordinal string equality, so replacing "abc" with "ABC" is allowed. An empty
            // replacement is never equal to a non-empty search string, so it passes this check.
            if (findtxt == replacetxt)
            {
                MessageBox.Show(this, "查找与替换的内容不得相同!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if ((object)findtxt == null || findtxt.Length == 0) return;

            //选项
            FindTextOption.TextOption textoption = FindTextOption.TextOption.None;

            //内容
            FindTextOption.ContentOption contentoption = FindTextOption.ContentOption.All;

            // Only the search string is added to history; the replacement combo box never gets new
            // items from this code.
            string s = this.comboBox_Replace_Find.Text;
            if (this.comboBox_Replace_Find.Items.IndexOf(s) == -1)
            {
                this.comboBox_Replace_Find.Items.Add(s);
            }

            //选项
            if (this.checkBox_Replace_Case.Checked)
            {
                textoption |= FindTextOption.TextOption.Case;
            }
            if (this.checkBox_Replace_Word.Checked)
            {
                textoption |= FindTextOption.TextOption.Word;
            }
            if (this.checkBox_Replace_Up.Checked)
            {
                textoption |= FindTextOption.TextOption.Up;
            }
            //内容
            if (this.radio_Replace_DataSource.Checked)
            {
                contentoption = FindTextOption.ContentOption.DataSource;
            }
            else if (this.radio_Replace_Text.Checked)
            {
                contentoption = FindTextOption.ContentOption.Text;
            }
            
            else if (this.radio_Replace_BeforePrint.Checked)
            {
                contentoption = FindTextOption.ContentOption.BeforePrint;
            }
            else if (this.radio_Replace_AfterPrint.Checked)
            {
                contentoption = FindTextOption.ContentOption.AfterPrint;
            }

            FindTextOption.ScopeOption scopeoption = FindTextOption.ScopeOption.All;
            //查找范围
            switch (this.comboBox_Replace_Scope.SelectedIndex)
            {
                //当前页
                case 0:
                    scopeoption = FindTextOption.ScopeOption.Page;
                    break;
                //所有页
                case 1:
                    scopeoption = FindTextOption.ScopeOption.All;
                    break;
                //所选区域
                case 2:
                    scopeoption = FindTextOption.ScopeOption.Selection;
                    break;
            }
            // The AllReplace argument is the only difference between the Replace and Replace All
            // buttons.
            this.ReportCommand.ReplaceText(findtxt, replacetxt, textoption, contentoption, scopeoption,AllReplace);            
        }


		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the component container only on an explicit Dispose; the base class then
			// releases its own resources.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Adds the Find, Replace and Replace All buttons to the inherited panel1 and hides the
        /// inherited OK and Cancel buttons. It sets up two tabs whose ImageIndex values 0 and 1
        /// refer to the two images loaded into imageList. The scope combo boxes are DropDownList,
        /// so users cannot type a value, and their three items must stay in the order the scope
        /// switches expect. The search combo boxes autocomplete from their own item lists, which
        /// are the histories built up by the handlers. All three buttons dock Left inside panel1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(TextFindForm));
            this.Pages = new System.Windows.Forms.TabControl();
            this.tabPage_Find = new System.Windows.Forms.TabPage();
            this.groupBox_Find_Dest = new System.Windows.Forms.GroupBox();
            this.radio_Find_DataSource = new System.Windows.Forms.RadioButton();
            this.radio_Find_AfterPrint = new System.Windows.Forms.RadioButton();
            this.radio_Find_BeforePrint = new System.Windows.Forms.RadioButton();
            this.radio_Find_Text = new System.Windows.Forms.RadioButton();
            this.radio_Find_All = new System.Windows.Forms.RadioButton();
            this.groupBox_Find_Option = new System.Windows.Forms.GroupBox();
            this.checkBox_Find_Up = new System.Windows.Forms.CheckBox();
            this.checkBox_Find_Word = new System.Windows.Forms.CheckBox();
            this.checkBox_Find_Case = new System.Windows.Forms.CheckBox();
            this.label_Find_Scope = new System.Windows.Forms.Label();
            this.comboBox_Find_Scope = new System.Windows.Forms.ComboBox();
            this.label_Find_Find = new System.Windows.Forms.Label();
            this.comboBox_Find_Find = new System.Windows.Forms.ComboBox();
            this.tabPage_Replace = new System.Windows.Forms.TabPage();
            this.label__Replace_Replace = new System.Windows.Forms.Label();
            this.comboBox_Replace_Replace = new System.Windows.Forms.ComboBox();
            this.groupBox_Replace_Dest = new System.Windows.Forms.GroupBox();
            this.radio_Replace_DataSource = new System.Windows.Forms.RadioButton();
            this.radio_Replace_AfterPrint = new System.Windows.Forms.RadioButton();
            this.radio_Replace_BeforePrint = new System.Windows.Forms.RadioButton();
            this.radio_Replace_Text = new System.Windows.Forms.RadioButton();
            this.radio_Replace_All = new System.Windows.Forms.RadioButton();
            this.groupBox_Replace_Option = new System.Windows.Forms.GroupBox();
            this.checkBox_Replace_Up = new System.Windows.Forms.CheckBox();
            this.checkBox_Replace_Word = new System.Windows.Forms.CheckBox();
            this.checkBox_Replace_Case = new System.Windows.Forms.CheckBox();
            this.label_Replace_Scope = new System.Windows.Forms.Label();
            this.comboBox_Replace_Scope = new System.Windows.Forms.ComboBox();
            this.label_Replace_Find = new System.Windows.Forms.Label();
            this.comboBox_Replace_Find = new System.Windows.Forms.ComboBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.Button_Find = new System.Windows.Forms.Button();
            this.Button_Replace = new System.Windows.Forms.Button();
            this.Button_ReplaceAll = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.Pages.SuspendLayout();
            this.tabPage_Find.SuspendLayout();
            this.groupBox_Find_Dest.SuspendLayout();
            this.groupBox_Find_Option.SuspendLayout();
            this.tabPage_Replace.SuspendLayout();
            this.groupBox_Replace_Dest.SuspendLayout();
            this.groupBox_Replace_Option.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Button_ReplaceAll);
            this.panel1.Controls.Add(this.Button_Replace);
            this.panel1.Controls.Add(this.Button_Find);
            this.panel1.Location = new System.Drawing.Point(0, 462);
            this.panel1.Size = new System.Drawing.Size(273, 30);
            this.panel1.Controls.SetChildIndex(this.Button_OK, 0);
            this.panel1.Controls.SetChildIndex(this.Button_Cancel, 0);
            this.panel1.Controls.SetChildIndex(this.Button_Dock, 0);
            this.panel1.Controls.SetChildIndex(this.Button_Find, 0);
            this.panel1.Controls.SetChildIndex(this.Button_Replace, 0);
            this.panel1.Controls.SetChildIndex(this.Button_ReplaceAll, 0);
            // 
            // Button_Dock
            // 
            this.Button_Dock.Location = new System.Drawing.Point(243, 0);
            this.Button_Dock.TabIndex = 5;
            // 
            // Button_OK
            // 
            this.Button_OK.Visible = false;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.TabIndex = 1;
            this.Button_Cancel.Visible = false;
            // 
            // Pages
            // 
            this.Pages.Controls.Add(this.tabPage_Find);
            this.Pages.Controls.Add(this.tabPage_Replace);
            this.Pages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pages.ImageList = this.imageList;
            this.Pages.Location = new System.Drawing.Point(0, 0);
            this.Pages.Name = "Pages";
            this.Pages.SelectedIndex = 0;
            this.Pages.Size = new System.Drawing.Size(273, 492);
            this.Pages.TabIndex = 11;
            this.Pages.SelectedIndexChanged += new System.EventHandler(this.Pages_SelectedIndexChanged);
            // 
            // tabPage_Find
            // 
            this.tabPage_Find.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Find.Controls.Add(this.groupBox_Find_Dest);
            this.tabPage_Find.Controls.Add(this.groupBox_Find_Option);
            this.tabPage_Find.Controls.Add(this.label_Find_Scope);
            this.tabPage_Find.Controls.Add(this.comboBox_Find_Scope);
            this.tabPage_Find.Controls.Add(this.label_Find_Find);
            this.tabPage_Find.Controls.Add(this.comboBox_Find_Find);
            this.tabPage_Find.ImageIndex = 0;
            this.tabPage_Find.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Find.Name = "tabPage_Find";
            this.tabPage_Find.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Find.Size = new System.Drawing.Size(265, 465);
            this.tabPage_Find.TabIndex = 0;
            this.tabPage_Find.Text = "快速查找";
            // 
            // groupBox_Find_Dest
            // 
            this.groupBox_Find_Dest.Anchor =
                ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                            | AnchorStyles.Right)));
            this.groupBox_Find_Dest.Controls.Add(this.radio_Find_DataSource);
            this.groupBox_Find_Dest.Controls.Add(this.radio_Find_AfterPrint);
            this.groupBox_Find_Dest.Controls.Add(this.radio_Find_BeforePrint);
            this.groupBox_Find_Dest.Controls.Add(this.radio_Find_Text);
            this.groupBox_Find_Dest.Controls.Add(this.radio_Find_All);
            this.groupBox_Find_Dest.Location = new System.Drawing.Point(12, 254);
            this.groupBox_Find_Dest.Name = "groupBox_Find_Dest";
            this.groupBox_Find_Dest.Size = new System.Drawing.Size(241, 169);
            this.groupBox_Find_Dest.TabIndex = 12;
            this.groupBox_Find_Dest.TabStop = false;
            this.groupBox_Find_Dest.Text = "目标选项(&D)";
            // 
            // radio_Find_AfterPrint
            // 
            this.radio_Find_AfterPrint.AutoSize = true;
            this.radio_Find_AfterPrint.Location = new System.Drawing.Point(16, 144);
            this.radio_Find_AfterPrint.Name = "radio_Find_AfterPrint";
            this.radio_Find_AfterPrint.Size = new System.Drawing.Size(101, 16);
            this.radio_Find_AfterPrint.TabIndex = 4;
            this.radio_Find_AfterPrint.TabStop = true;
            this.radio_Find_AfterPrint.Text = "打印后事件(&F)";
            this.radio_Find_AfterPrint.UseVisualStyleBackColor = true;
            // 
            // radio_Find_BeforePrint
            // 
            this.radio_Find_BeforePrint.AutoSize = true;
            this.radio_Find_BeforePrint.Location = new System.Drawing.Point(16, 114);
            this.radio_Find_BeforePrint.Name = "radio_Find_BeforePrint";
            this.radio_Find_BeforePrint.Size = new System.Drawing.Size(101, 16);
            this.radio_Find_BeforePrint.TabIndex = 3;
            this.radio_Find_BeforePrint.TabStop = true;
            this.radio_Find_BeforePrint.Text = "打印前事件(&B)";
            this.radio_Find_BeforePrint.UseVisualStyleBackColor = true;
            // 
            // radio_Find_Text
            // 
            this.radio_Find_Text.AutoSize = true;
            this.radio_Find_Text.Location = new System.Drawing.Point(16, 54);
            this.radio_Find_Text.Name = "radio_Find_Text";
            this.radio_Find_Text.Size = new System.Drawing.Size(65, 16);
            this.radio_Find_Text.TabIndex = 1;
            this.radio_Find_Text.TabStop = true;
            this.radio_Find_Text.Text = "文本(&T)";
            this.radio_Find_Text.UseVisualStyleBackColor = true;
            // 
            // radio_Find_All
            // 
            this.radio_Find_All.AutoSize = true;
            this.radio_Find_All.Checked = true;
            this.radio_Find_All.Location = new System.Drawing.Point(16, 24);
            this.radio_Find_All.Name = "radio_Find_All";
            this.radio_Find_All.Size = new System.Drawing.Size(89, 16);
            this.radio_Find_All.TabIndex = 0;
            this.radio_Find_All.TabStop = true;
            this.radio_Find_All.Text = "全部内容(&A)";
            this.radio_Find_All.UseVisualStyleBackColor = true;
            // 
            // groupBox_Find_Option
            // 
            this.groupBox_Find_Option.Anchor = 
            ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.groupBox_Find_Option.Controls.Add(this.checkBox_Find_Up);
            this.groupBox_Find_Option.Controls.Add(this.checkBox_Find_Word);
            this.groupBox_Find_Option.Controls.Add(this.checkBox_Find_Case);
            this.groupBox_Find_Option.Location = new System.Drawing.Point(12, 117);
            this.groupBox_Find_Option.Name = "groupBox_Find_Option";
            this.groupBox_Find_Option.Size = new System.Drawing.Size(241, 121);
            this.groupBox_Find_Option.TabIndex = 4;
            this.groupBox_Find_Option.TabStop = false;
            this.groupBox_Find_Option.Text = "查找选项(&O)";
            // 
            // checkBox_Find_Up
            // 
            this.checkBox_Find_Up.AutoSize = true;
            this.checkBox_Find_Up.Location = new System.Drawing.Point(16, 89);
            this.checkBox_Find_Up.Name = "checkBox_Find_Up";
            this.checkBox_Find_Up.Size = new System.Drawing.Size(90, 16);
            this.checkBox_Find_Up.TabIndex = 2;
            this.checkBox_Find_Up.Text = "向上搜索(&U)";
            this.checkBox_Find_Up.UseVisualStyleBackColor = true;
            // 
            // checkBox_Find_Word
            // 
            this.checkBox_Find_Word.AutoSize = true;
            this.checkBox_Find_Word.Location = new System.Drawing.Point(16, 58);
            this.checkBox_Find_Word.Name = "checkBox_Find_Word";
            this.checkBox_Find_Word.Size = new System.Drawing.Size(90, 16);
            this.checkBox_Find_Word.TabIndex = 1;
            this.checkBox_Find_Word.Text = "全字匹配(&W)";
            this.checkBox_Find_Word.UseVisualStyleBackColor = true;
            // 
            // checkBox_Find_Case
            // 
            this.checkBox_Find_Case.AutoSize = true;
            this.checkBox_Find_Case.Location = new System.Drawing.Point(16, 26);
            this.checkBox_Find_Case.Name = "checkBox_Find_Case";
            this.checkBox_Find_Case.Size = new System.Drawing.Size(102, 16);
            this.checkBox_Find_Case.TabIndex = 0;
            this.checkBox_Find_Case.Text = "大小写匹配(&C)";
            this.checkBox_Find_Case.UseVisualStyleBackColor = true;
            // 
            // label_Find_Scope
            // 
            this.label_Find_Scope.AutoSize = true;
            this.label_Find_Scope.Location = new System.Drawing.Point(12, 66);
            this.label_Find_Scope.Name = "label_Find_Scope";
            this.label_Find_Scope.Size = new System.Drawing.Size(71, 12);
            this.label_Find_Scope.TabIndex = 2;
            this.label_Find_Scope.Text = "查找范围(&L)";
            // 
            // comboBox_Find_Scope
            // 
            this.comboBox_Find_Scope.Anchor = 
            ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.comboBox_Find_Scope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Find_Scope.FormattingEnabled = true;
            this.comboBox_Find_Scope.Items.AddRange(new object[] {
            "当前页",
            "全部页",
            "所选区域"});
            this.comboBox_Find_Scope.Location = new System.Drawing.Point(12, 84);
            this.comboBox_Find_Scope.Name = "comboBox_Find_Scope";
            this.comboBox_Find_Scope.Size = new System.Drawing.Size(241, 20);
            this.comboBox_Find_Scope.TabIndex = 3;
            // 
            // label_Find_Find
            // 
            this.label_Find_Find.AutoSize = true;
            this.label_Find_Find.Location = new System.Drawing.Point(12, 12);
            this.label_Find_Find.Name = "label_Find_Find";
            this.label_Find_Find.Size = new System.Drawing.Size(71, 12);
            this.label_Find_Find.TabIndex = 0;
            this.label_Find_Find.Text = "查找内容(&N)";
            // 
            // comboBox_Find_Find
            // 
            this.comboBox_Find_Find.Anchor = 
            ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.comboBox_Find_Find.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox_Find_Find.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_Find_Find.FormattingEnabled = true;
            this.comboBox_Find_Find.Location = new System.Drawing.Point(12, 30);
            this.comboBox_Find_Find.Name = "comboBox_Find_Find";
            this.comboBox_Find_Find.Size = new System.Drawing.Size(241, 20);
            this.comboBox_Find_Find.TabIndex = 1;
            // 
            // tabPage_Replace
            // 
            this.tabPage_Replace.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_Replace.Controls.Add(this.label__Replace_Replace);
            this.tabPage_Replace.Controls.Add(this.comboBox_Replace_Replace);
            this.tabPage_Replace.Controls.Add(this.groupBox_Replace_Dest);
            this.tabPage_Replace.Controls.Add(this.groupBox_Replace_Option);
            this.tabPage_Replace.Controls.Add(this.label_Replace_Scope);
            this.tabPage_Replace.Controls.Add(this.comboBox_Replace_Scope);
            this.tabPage_Replace.Controls.Add(this.label_Replace_Find);
            this.tabPage_Replace.Controls.Add(this.comboBox_Replace_Find);
            this.tabPage_Replace.ImageIndex = 1;
            this.tabPage_Replace.Location = new System.Drawing.Point(4, 23);
            this.tabPage_Replace.Name = "tabPage_Replace";
            this.tabPage_Replace.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Replace.Size = new System.Drawing.Size(265, 465);
            this.tabPage_Replace.TabIndex = 1;
            this.tabPage_Replace.Text = "快速替换";
            // 
            // label__Replace_Replace
            // 
            this.label__Replace_Replace.AutoSize = true;
            this.label__Replace_Replace.Location = new System.Drawing.Point(14, 56);
            this.label__Replace_Replace.Name = "label__Replace_Replace";
            this.label__Replace_Replace.Size = new System.Drawing.Size(59, 12);
            this.label__Replace_Replace.TabIndex = 2;
            this.label__Replace_Replace.Text = "替换为(&P)";
            // 
            // comboBox_Replace_Replace
            // 
            this.comboBox_Replace_Replace.Anchor = 
            ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.comboBox_Replace_Replace.FormattingEnabled = true;
            this.comboBox_Replace_Replace.Location = new System.Drawing.Point(14, 74);
            this.comboBox_Replace_Replace.Name = "comboBox_Replace_Replace";
            this.comboBox_Replace_Replace.Size = new System.Drawing.Size(241, 20);
            this.comboBox_Replace_Replace.TabIndex = 3;
            // 
            // groupBox_Replace_Dest
            // 
            this.groupBox_Replace_Dest.Anchor = 
            ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.groupBox_Replace_Dest.Controls.Add(this.radio_Replace_DataSource);
            this.groupBox_Replace_Dest.Controls.Add(this.radio_Replace_AfterPrint);
            this.groupBox_Replace_Dest.Controls.Add(this.radio_Replace_BeforePrint);
            this.groupBox_Replace_Dest.Controls.Add(this.radio_Replace_Text);
            this.groupBox_Replace_Dest.Controls.Add(this.radio_Replace_All);
            this.groupBox_Replace_Dest.Location = new System.Drawing.Point(12, 288);
            this.groupBox_Replace_Dest.Name = "groupBox_Replace_Dest";
            this.groupBox_Replace_Dest.Size = new System.Drawing.Size(241, 141);
            this.groupBox_Replace_Dest.TabIndex = 7;
            this.groupBox_Replace_Dest.TabStop = false;
            this.groupBox_Replace_Dest.Text = "目标选项(&D)";
            // 
            // radio_Replace_AfterPrint
            // 
            this.radio_Replace_AfterPrint.AutoSize = true;
            this.radio_Replace_AfterPrint.Location = new System.Drawing.Point(15, 111);
            this.radio_Replace_AfterPrint.Name = "radio_Replace_AfterPrint";
            this.radio_Replace_AfterPrint.Size = new System.Drawing.Size(101, 16);
            this.radio_Replace_AfterPrint.TabIndex = 4;
            this.radio_Replace_AfterPrint.TabStop = true;
            this.radio_Replace_AfterPrint.Text = "打印后事件(&F)";
            this.radio_Replace_AfterPrint.UseVisualStyleBackColor = true;
            // 
            // radio_Replace_BeforePrint
            // 
            this.radio_Replace_BeforePrint.AutoSize = true;
            this.radio_Replace_BeforePrint.Location = new System.Drawing.Point(15, 82);
            this.radio_Replace_BeforePrint.Name = "radio_Replace_BeforePrint";
            this.radio_Replace_BeforePrint.Size = new System.Drawing.Size(101, 16);
            this.radio_Replace_BeforePrint.TabIndex = 3;
            this.radio_Replace_BeforePrint.TabStop = true;
            this.radio_Replace_BeforePrint.Text = "打印前事件(&B)";
            this.radio_Replace_BeforePrint.UseVisualStyleBackColor = true;
            // 
            // radio_Replace_Text
            // 
            this.radio_Replace_Text.AutoSize = true;
            this.radio_Replace_Text.Location = new System.Drawing.Point(15, 53);
            this.radio_Replace_Text.Name = "radio_Replace_Text";
            this.radio_Replace_Text.Size = new System.Drawing.Size(65, 16);
            this.radio_Replace_Text.TabIndex = 1;
            this.radio_Replace_Text.TabStop = true;
            this.radio_Replace_Text.Text = "文本(&T)";
            this.radio_Replace_Text.UseVisualStyleBackColor = true;
            // 
            // radio_Replace_All
            // 
            this.radio_Replace_All.AutoSize = true;
            this.radio_Replace_All.Checked = true;
            this.radio_Replace_All.Location = new System.Drawing.Point(15, 24);
            this.radio_Replace_All.Name = "radio_Replace_All";
            this.radio_Replace_All.Size = new System.Drawing.Size(89, 16);
            this.radio_Replace_All.TabIndex = 0;
            this.radio_Replace_All.TabStop = true;
            this.radio_Replace_All.Text = "全部内容(&A)";
            this.radio_Replace_All.UseVisualStyleBackColor = true;
            // 
            // groupBox_Replace_Option
            // 
            this.groupBox_Replace_Option.Anchor = 
            ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.groupBox_Replace_Option.Controls.Add(this.checkBox_Replace_Up);
            this.groupBox_Replace_Option.Controls.Add(this.checkBox_Replace_Word);
            this.groupBox_Replace_Option.Controls.Add(this.checkBox_Replace_Case);
            this.groupBox_Replace_Option.Location = new System.Drawing.Point(12, 157);
            this.groupBox_Replace_Option.Name = "groupBox_Replace_Option";
            this.groupBox_Replace_Option.Size = new System.Drawing.Size(241, 121);
            this.groupBox_Replace_Option.TabIndex = 6;
            this.groupBox_Replace_Option.TabStop = false;
            this.groupBox_Replace_Option.Text = "查找选项(&O)";
            // 
            // checkBox_Replace_Up
            // 
            this.checkBox_Replace_Up.AutoSize = true;
            this.checkBox_Replace_Up.Location = new System.Drawing.Point(16, 89);
            this.checkBox_Replace_Up.Name = "checkBox_Replace_Up";
            this.checkBox_Replace_Up.Size = new System.Drawing.Size(90, 16);
            this.checkBox_Replace_Up.TabIndex = 2;
            this.checkBox_Replace_Up.Text = "向上搜索(&U)";
            this.checkBox_Replace_Up.UseVisualStyleBackColor = true;
            // 
            // checkBox_Replace_Word
            // 
            this.checkBox_Replace_Word.AutoSize = true;
            this.checkBox_Replace_Word.Location = new System.Drawing.Point(16, 58);
            this.checkBox_Replace_Word.Name = "checkBox_Replace_Word";
            this.checkBox_Replace_Word.Size = new System.Drawing.Size(90, 16);
            this.checkBox_Replace_Word.TabIndex = 1;
            this.checkBox_Replace_Word.Text = "全字匹配(&W)";
            this.checkBox_Replace_Word.UseVisualStyleBackColor = true;
            // 
            // checkBox_Replace_Case
            // 
            this.checkBox_Replace_Case.AutoSize = true;
            this.checkBox_Replace_Case.Location = new System.Drawing.Point(16, 26);
            this.checkBox_Replace_Case.Name = "checkBox_Replace_Case";
            this.checkBox_Replace_Case.Size = new System.Drawing.Size(102, 16);
            this.checkBox_Replace_Case.TabIndex = 0;
            this.checkBox_Replace_Case.Text = "大小写匹配(&C)";
            this.checkBox_Replace_Case.UseVisualStyleBackColor = true;
            // 
            // label_Replace_Scope
            // 
            this.label_Replace_Scope.AutoSize = true;
            this.label_Replace_Scope.Location = new System.Drawing.Point(12, 106);
            this.label_Replace_Scope.Name = "label_Replace_Scope";
            this.label_Replace_Scope.Size = new System.Drawing.Size(71, 12);
            this.label_Replace_Scope.TabIndex = 4;
            this.label_Replace_Scope.Text = "查找范围(&L)";
            // 
            // comboBox_Replace_Scope
            // 
            this.comboBox_Replace_Scope.Anchor = 
            ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.comboBox_Replace_Scope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Replace_Scope.FormattingEnabled = true;
            this.comboBox_Replace_Scope.Items.AddRange(new object[] {
            "当前页",
            "全部页",
            "所选区域"});
            this.comboBox_Replace_Scope.Location = new System.Drawing.Point(12, 124);
            this.comboBox_Replace_Scope.Name = "comboBox_Replace_Scope";
            this.comboBox_Replace_Scope.Size = new System.Drawing.Size(241, 20);
            this.comboBox_Replace_Scope.TabIndex = 5;
            // 
            // label_Replace_Find
            // 
            this.label_Replace_Find.AutoSize = true;
            this.label_Replace_Find.Location = new System.Drawing.Point(12, 12);
            this.label_Replace_Find.Name = "label_Replace_Find";
            this.label_Replace_Find.Size = new System.Drawing.Size(71, 12);
            this.label_Replace_Find.TabIndex = 0;
            this.label_Replace_Find.Text = "查找内容(&N)";
            // 
            // comboBox_Replace_Find
            // 
            this.comboBox_Replace_Find.Anchor = 
            ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right)));
            this.comboBox_Replace_Find.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox_Replace_Find.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_Replace_Find.FormattingEnabled = true;
            this.comboBox_Replace_Find.Location = new System.Drawing.Point(12, 30);
            this.comboBox_Replace_Find.Name = "comboBox_Replace_Find";
            this.comboBox_Replace_Find.Size = new System.Drawing.Size(241, 20);
            this.comboBox_Replace_Find.TabIndex = 1;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "find_quick.png");
            this.imageList.Images.SetKeyName(1, "find_replace.png");
            // 
            // Button_Find
            // 
            this.Button_Find.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Find.Dock = DockStyle.Left;
            this.Button_Find.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_Find.Location = new System.Drawing.Point(60, 0);
            this.Button_Find.Name = "Button_Find";
            this.Button_Find.Size = new System.Drawing.Size(52, 30);
            this.Button_Find.TabIndex = 2;
            this.Button_Find.Text = "查找";
            this.Button_Find.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Find.UseVisualStyleBackColor = true;
            this.Button_Find.Click += new System.EventHandler(this.Button_Find_Click);
            // 
            // Button_Replace
            // 
            this.Button_Replace.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Replace.Dock = DockStyle.Left;
            this.Button_Replace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_Replace.Location = new System.Drawing.Point(112, 0);
            this.Button_Replace.Name = "Button_Replace";
            this.Button_Replace.Size = new System.Drawing.Size(52, 30);
            this.Button_Replace.TabIndex = 3;
            this.Button_Replace.Text = "替换";
            this.Button_Replace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Replace.UseVisualStyleBackColor = true;
            this.Button_Replace.Click += new System.EventHandler(this.Button_Replace_Click);
            // 
            // Button_ReplaceAll
            // 
            this.Button_ReplaceAll.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_ReplaceAll.Dock = DockStyle.Left;
            this.Button_ReplaceAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Button_ReplaceAll.Location = new System.Drawing.Point(164, 0);
            this.Button_ReplaceAll.Name = "Button_ReplaceAll";
            this.Button_ReplaceAll.Size = new System.Drawing.Size(52, 30);
            this.Button_ReplaceAll.TabIndex = 4;
            this.Button_ReplaceAll.Text = "全换";
            this.Button_ReplaceAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_ReplaceAll.UseVisualStyleBackColor = true;
            this.Button_ReplaceAll.Click += new System.EventHandler(this.Button_ReplaceAll_Click);
            // 
            // radio_Find_DataSource
            // 
            this.radio_Find_DataSource.AutoSize = true;
            this.radio_Find_DataSource.Location = new System.Drawing.Point(16, 84);
            this.radio_Find_DataSource.Name = "radio_Find_DataSource";
            this.radio_Find_DataSource.Size = new System.Drawing.Size(125, 16);
            this.radio_Find_DataSource.TabIndex = 2;
            this.radio_Find_DataSource.TabStop = true;
            this.radio_Find_DataSource.Text = "数据源与数据列(&D)";
            this.radio_Find_DataSource.UseVisualStyleBackColor = true;
            // 
            // radio_Replace_DataSource
            // 
            this.radio_Replace_DataSource.AutoSize = true;
            this.radio_Replace_DataSource.Location = new System.Drawing.Point(110, 53);
            this.radio_Replace_DataSource.Name = "radio_Replace_DataSource";
            this.radio_Replace_DataSource.Size = new System.Drawing.Size(125, 16);
            this.radio_Replace_DataSource.TabIndex = 2;
            this.radio_Replace_DataSource.TabStop = true;
            this.radio_Replace_DataSource.Text = "数据源与数据列(&D)";
            this.radio_Replace_DataSource.UseVisualStyleBackColor = true;
            // 
            // TextFindForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(273, 492);
            this.Controls.Add(this.Pages);
            this.MinimumSize = new System.Drawing.Size(220, 530);
            this.Name = "TextFindForm";
            this.Text = "查找和替换";
            this.Controls.SetChildIndex(this.Pages, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.Pages.ResumeLayout(false);
            this.tabPage_Find.ResumeLayout(false);
            this.tabPage_Find.PerformLayout();
            this.groupBox_Find_Dest.ResumeLayout(false);
            this.groupBox_Find_Dest.PerformLayout();
            this.groupBox_Find_Option.ResumeLayout(false);
            this.groupBox_Find_Option.PerformLayout();
            this.tabPage_Replace.ResumeLayout(false);
            this.tabPage_Replace.PerformLayout();
            this.groupBox_Replace_Dest.ResumeLayout(false);
            this.groupBox_Replace_Dest.PerformLayout();
            this.groupBox_Replace_Option.ResumeLayout(false);
            this.groupBox_Replace_Option.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion
	}
}
