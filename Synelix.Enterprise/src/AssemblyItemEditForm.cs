/*
 * Edits one assembly entry of the module manager's assembly list in a dialog built on
 * CommonEditForm, which drives the overridden show, insert and update steps. A file is vetted by
 * loading it as an assembly. This happens after it is picked in the open dialog, or from the typed
 * text when the check button is pressed. Success fills the file box with the bare file name and
 * the read-only name box with the assembly's simple name. Edit views and updates address the list
 * by the grid's current row index, and each write raises the optional update callback.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.ComponentModel;

namespace Synelix.Enterprise
{
	/// <summary>
	/// 程序集编辑窗体
	/// </summary>
	public class AssemblyItemEditForm : CommonEditForm
	{
		private System.ComponentModel.IContainer components;
		private OpenFileDialog dlgOpen;
		private Button button_Check;
		private Button button_Open;
		private TextBox textBox_File;
		private Label label_File;
		private TextBox textBox_Name;
		private Label label_ModuleTypeName;


		public AssemblyItemEditForm()
		{
			InitializeComponent();
		}

		public AssemblyItemEditForm(DataGridView AGrid, ModuleImageManage AModuleManage, UpdateItemsEvent AEvent, Form AParentForm = null)
			: base (AGrid, AModuleManage, AEvent, AParentForm)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns false after a message for null, empty or whitespace-only text and for any load
		/// failure, leaving both boxes unchanged; both callers ignore the result. Assembly.LoadFrom
		/// keeps the loaded assembly in the process.
		/// </summary>
		private bool CheckAsseblyFileName(string AssemblyFileName)
		{
			if (object.ReferenceEquals(AssemblyFileName, null) || (AssemblyFileName.Trim().Length == 0))
			{
                MessageBox.Show(this, "未指定关联文件!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
			}

            try
            {
                Assembly Asm = Assembly.LoadFrom(AssemblyFileName);
                if (object.ReferenceEquals(Asm, null))
                {
                    MessageBox.Show(this, string.Format("关联文件[{0}]检查失败!", AssemblyFileName), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

            	// Only the file name is kept, so a later check on this text resolves the bare name
            	// against the current working directory.
            	textBox_File.Text = Path.GetFileName(AssemblyFileName);
            	textBox_Name.Text = Asm.GetName().Name;
                return true;
            }
            catch (Exception E)
            {
                MessageBox.Show(this, string.Format("关联文件[{0}]检查失败, 原因是:\n{1}", AssemblyFileName, E.Message), "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
		}

        /// <summary>
        /// 显示插入录入界面
        /// </summary>
        protected override void DoShowInsert()
        {
            textBox_Name.Clear();
        }

        /// <summary>
        /// 显示修改界面
        /// </summary>
        protected override void DoShowData()
        {
        	Text = "修改";
        	// The grid row index doubles as the list index, so grid rows must stay in list order
        	// and a current cell must exist.
        	textBox_File.Text = ModuleManage.AssemblyList[Grid.CurrentCell.RowIndex].AssemblyFile;
        	textBox_Name.Text = ModuleManage.AssemblyList[Grid.CurrentCell.RowIndex].AssemblyName;
        }

        protected override void DoInsertData()
        {
            // Stores the box texts as they are; no check runs here, and the read-only name box is
            // filled only by a check or by DoShowData.
            ModuleManage.AssemblyList.Add(textBox_File.Text, textBox_Name.Text);

            if (!object.ReferenceEquals(UpdateEvent, null))
            {
                UpdateEvent();
            }
        }

        protected override void DoUpdateData()
        {
            ModuleManage.AssemblyList[Grid.CurrentCell.RowIndex].AssemblyFile = textBox_File.Text;
            ModuleManage.AssemblyList[Grid.CurrentCell.RowIndex].AssemblyName = textBox_Name.Text;
            
            if (!object.ReferenceEquals(UpdateEvent, null))
            {
                UpdateEvent();
            }
        }

		private void button_Open_Click(object sender, EventArgs e)
		{
			if (dlgOpen.ShowDialog(this) == DialogResult.OK)
			{
				CheckAsseblyFileName(dlgOpen.FileName);
			}
		}

		private void button_Check_Click(object sender, EventArgs e)
		{
			// Checks the path taken from the file box, which holds the chosen or typed file.
			CheckAsseblyFileName(textBox_File.Text);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AssemblyItemEditForm));
			this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
			this.button_Check = new System.Windows.Forms.Button();
			this.button_Open = new System.Windows.Forms.Button();
			this.textBox_File = new System.Windows.Forms.TextBox();
			this.label_File = new System.Windows.Forms.Label();
			this.textBox_Name = new System.Windows.Forms.TextBox();
			this.label_ModuleTypeName = new System.Windows.Forms.Label();
			this.EditPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Pages
			// 
			this.Pages.Size = new System.Drawing.Size(410, 149);
			// 
			// EditPanel
			// 
			this.EditPanel.Controls.Add(this.button_Check);
			this.EditPanel.Controls.Add(this.button_Open);
			this.EditPanel.Controls.Add(this.textBox_File);
			this.EditPanel.Controls.Add(this.label_File);
			this.EditPanel.Controls.Add(this.textBox_Name);
			this.EditPanel.Controls.Add(this.label_ModuleTypeName);
			this.EditPanel.Size = new System.Drawing.Size(396, 117);
			// 
			// Button_Close
			// 
			this.button_Close.Image = ((System.Drawing.Image)(resources.GetObject("Button_Close.Image")));
			this.button_Close.Location = new System.Drawing.Point(336, 166);
			// 
			// dlgOpen
			// 
			this.dlgOpen.DefaultExt = "dll";
			this.dlgOpen.Filter = "类库(*.dll)|*.dll|可执行文件(*.exe)|*.exe|所有文件(*.*)|*.*";
			this.dlgOpen.Title = "程序集文件";
			// 
			// button_Check
			// 
			this.button_Check.Image = ((System.Drawing.Image)(resources.GetObject("button_Check.Image")));
			this.button_Check.ImageKey = "(无)";
			this.button_Check.Location = new System.Drawing.Point(345, 47);
			this.button_Check.Name = "button_Check";
			this.button_Check.Size = new System.Drawing.Size(30, 25);
			this.button_Check.TabIndex = 11;
			this.button_Check.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_Check.UseVisualStyleBackColor = true;
			this.button_Check.Click += new System.EventHandler(this.button_Check_Click);
			// 
			// button_Open
			// 
			this.button_Open.Image = ((System.Drawing.Image)(resources.GetObject("button_Open.Image")));
			this.button_Open.ImageKey = "(无)";
			this.button_Open.Location = new System.Drawing.Point(345, 12);
			this.button_Open.Name = "button_Open";
			this.button_Open.Size = new System.Drawing.Size(30, 25);
			this.button_Open.TabIndex = 8;
			this.button_Open.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button_Open.UseVisualStyleBackColor = true;
			this.button_Open.Click += new System.EventHandler(this.button_Open_Click);
			// 
			// textBox_File
			// 
			this.textBox_File.Location = new System.Drawing.Point(71, 13);
			this.textBox_File.Name = "textBox_File";
			this.textBox_File.Size = new System.Drawing.Size(269, 21);
			this.textBox_File.TabIndex = 7;
			// 
			// label_File
			// 
			this.label_File.AutoSize = true;
			this.label_File.Location = new System.Drawing.Point(12, 17);
			this.label_File.Name = "label_File";
			this.label_File.Size = new System.Drawing.Size(53, 12);
			this.label_File.TabIndex = 6;
			this.label_File.Text = "关联文件";
			// 
			// textBox_Name
			// 
			this.textBox_Name.Location = new System.Drawing.Point(71, 48);
			this.textBox_Name.Name = "textBox_Name";
			this.textBox_Name.ReadOnly = true;
			this.textBox_Name.Size = new System.Drawing.Size(269, 21);
			this.textBox_Name.TabIndex = 10;
			// 
			// label_ModuleTypeName
			// 
			this.label_ModuleTypeName.AutoSize = true;
			this.label_ModuleTypeName.Location = new System.Drawing.Point(24, 52);
			this.label_ModuleTypeName.Name = "label_ModuleTypeName";
			this.label_ModuleTypeName.Size = new System.Drawing.Size(41, 12);
			this.label_ModuleTypeName.TabIndex = 9;
			this.label_ModuleTypeName.Text = "程序集";
			// 
			// AssemblyItemEditForm
			// 
			this.ClientSize = new System.Drawing.Size(428, 203);
			this.Name = "AssemblyItemEditForm";
			this.EditPanel.ResumeLayout(false);
			this.EditPanel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
