namespace Synelix.Enterprise.Filter
{
	/// <summary>
	/// DataTableExportExcelForm 的说明。
	/// </summary>
	public class DataTableExportExcelForm : Synelix.Enterprise.Filter.DataTableExportForm
	{
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 列清单
        /// </summary>
        public System.Windows.Forms.ListBox listBox_Columns;
        /// <summary>
        /// 到首按钮
        /// </summary>
        public System.Windows.Forms.Button button_First;
        /// <summary>
        /// 下移按钮
        /// </summary>
        public System.Windows.Forms.Button button_Down;
        /// <summary>
        /// 上移按钮
        /// </summary>
        public System.Windows.Forms.Button button_Up;
        /// <summary>
        /// 到末按钮
        /// </summary>
        public System.Windows.Forms.Button button_Last;
        /// <summary>
        /// 导出列清单
        /// </summary>
        public System.Windows.Forms.Label label_Columns;

		/// <summary>
		/// 导出Excel处理窗体 初始化。
		/// </summary>
		public DataTableExportExcelForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

        /// <summary>
        /// 显示数据
        /// </summary>
        protected override void ShowDatas()
        {
            base.ShowDatas();

            ShowExportColumns();
        }

        /// <summary>
        /// 显示导出列清单
        /// </summary>
        private void ShowExportColumns()
        {
            for (int i = 0; i < ExcelFilter.ExportColumns.Count; i++)
            {// 导出列清单
                ExportColumnItem Item = new ExportColumnItem(ExcelFilter.ExportColumns[i].ColumnName, ExcelFilter.ExportColumns[i].Caption);

                listBox_Columns.Items.Add(Item);
            }
            if (listBox_Columns.Items.Count > 0)
            {
                listBox_Columns.SelectedIndex = 0;
            }

            ShowButtonState();
        }

        /// <summary>
        /// 导出过滤器
        /// </summary>
        protected DataTableExcelFilter ExcelFilter
        {
            get
            {
                return Filter as DataTableExcelFilter;
            }
        }

        /// <summary>
        /// 检查数值
        /// </summary>
        protected override void CheckValues()
        {
            // 导出列清单
            ExcelFilter.ExportColumns.Clear();
            for (int i = 0; i < listBox_Columns.Items.Count; i++)
            {
                ExcelFilter.ExportColumns.Add(new ExportColumnItem((listBox_Columns.Items[i] as ExportColumnItem).ColumnName, (listBox_Columns.Items[i] as ExportColumnItem).Caption));
            }
        }

        #region 列操作按钮
        /// <summary>
        /// 上移
        /// </summary>
        private void button_Up_Click(object sender, System.EventArgs e)
        {
            if (listBox_Columns.SelectedIndex > 0)
            {
                ExportColumnItem item1 = listBox_Columns.SelectedItem as ExportColumnItem;
                ExportColumnItem item0 = listBox_Columns.Items[listBox_Columns.SelectedIndex - 1] as ExportColumnItem;

                listBox_Columns.Items[listBox_Columns.SelectedIndex] = item0;
                listBox_Columns.Items[listBox_Columns.SelectedIndex - 1] = item1;

                listBox_Columns.SelectedIndex = listBox_Columns.SelectedIndex - 1;

                ShowButtonState();
            }
        }

        /// <summary>
        /// 到首
        /// </summary>
        private void button_First_Click(object sender, System.EventArgs e)
        {
            if (listBox_Columns.SelectedIndex > 0)
            {
                ExportColumnItem item = listBox_Columns.SelectedItem as ExportColumnItem;
                listBox_Columns.Items.RemoveAt(listBox_Columns.SelectedIndex);
                listBox_Columns.Items.Insert(0, item);

                listBox_Columns.SelectedIndex = 0;

                ShowButtonState();
            }
        }

        /// <summary>
        /// 显示按钮状态
        /// </summary>
        private void ShowButtonState()
        {
            button_First.Enabled = listBox_Columns.SelectedIndex > 0; ;
            button_Up.Enabled = listBox_Columns.SelectedIndex > 0;

            button_Down.Enabled = listBox_Columns.SelectedIndex < listBox_Columns.Items.Count - 1;
            button_Last.Enabled = listBox_Columns.SelectedIndex < listBox_Columns.Items.Count - 1;
        }

        /// <summary>
        /// 下移
        /// </summary>
        private void button_Down_Click(object sender, System.EventArgs e)
        {
            if (listBox_Columns.SelectedIndex >= 0 && listBox_Columns.SelectedIndex < listBox_Columns.Items.Count - 1)
            {
                ExportColumnItem item1 = listBox_Columns.SelectedItem as ExportColumnItem;
                ExportColumnItem item0 = listBox_Columns.Items[listBox_Columns.SelectedIndex + 1] as ExportColumnItem;

                listBox_Columns.Items[listBox_Columns.SelectedIndex] = item0;
                listBox_Columns.Items[listBox_Columns.SelectedIndex + 1] = item1;

                listBox_Columns.SelectedIndex = listBox_Columns.SelectedIndex + 1;

                ShowButtonState();
            }
        }

        /// <summary>
        /// 到末
        /// </summary>
        private void button_Last_Click(object sender, System.EventArgs e)
        {
            if (listBox_Columns.SelectedIndex >= 0 && listBox_Columns.SelectedIndex < listBox_Columns.Items.Count - 1)
            {
                ExportColumnItem item = listBox_Columns.SelectedItem as ExportColumnItem;
                listBox_Columns.Items.RemoveAt(listBox_Columns.SelectedIndex);
                listBox_Columns.Items.Add(item);

                listBox_Columns.SelectedIndex = listBox_Columns.Items.Count - 1;

                ShowButtonState();
            }
        }

        /// <summary>
        /// 选中项变化
        /// </summary>
        private void listBox_Columns_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ShowButtonState();
        }
        #endregion

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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
        private void InitializeComponent() {
            this.listBox_Columns = new System.Windows.Forms.ListBox();
            this.button_First = new System.Windows.Forms.Button();
            this.button_Down = new System.Windows.Forms.Button();
            this.button_Up = new System.Windows.Forms.Button();
            this.button_Last = new System.Windows.Forms.Button();
            this.label_Columns = new System.Windows.Forms.Label();
            this.GroupBoxFile.SuspendLayout();
            this.GroupBox_Progress.SuspendLayout();
            this.SuspendLayout();
            // 
            // Button_File
            // 
            this.Button_File.TabIndex = 4;
            // 
            // Label_File
            // 
            this.Label_File.TabIndex = 2;
            // 
            // Label_Path
            // 
            this.Label_Path.TabIndex = 0;
            // 
            // TextBox_File
            // 
            this.TextBox_File.TabIndex = 3;
            // 
            // TextBox_Path
            // 
            this.TextBox_Path.TabIndex = 1;
            // 
            // Button_Close
            // 
            this.Button_Close.Location = new System.Drawing.Point(377, 387);
            this.Button_Close.TabIndex = 9;
            // 
            // GroupBox_Progress
            // 
            this.GroupBox_Progress.Location = new System.Drawing.Point(11, 300);
            this.GroupBox_Progress.TabIndex = 7;
            // 
            // Label_Progress
            // 
            this.Label_Progress.TabIndex = 0;
            // 
            // Button_Stop
            // 
            this.Button_Stop.TabIndex = 2;
            // 
            // ProgressBar
            // 
            this.ProgressBar.TabIndex = 1;
            // 
            // Button_Export
            // 
            this.Button_Export.Location = new System.Drawing.Point(296, 387);
            this.Button_Export.TabIndex = 8;
            // 
            // listBox_Columns
            // 
            this.listBox_Columns.FormattingEnabled = true;
            this.listBox_Columns.ItemHeight = 12;
            this.listBox_Columns.Location = new System.Drawing.Point(12, 139);
            this.listBox_Columns.Name = "listBox_Columns";
            this.listBox_Columns.Size = new System.Drawing.Size(359, 148);
            this.listBox_Columns.TabIndex = 2;
            this.listBox_Columns.SelectedIndexChanged += new System.EventHandler(this.listBox_Columns_SelectedIndexChanged);
            // 
            // button_First
            // 
            this.button_First.Location = new System.Drawing.Point(377, 221);
            this.button_First.Name = "button_First";
            this.button_First.Size = new System.Drawing.Size(75, 23);
            this.button_First.TabIndex = 5;
            this.button_First.Text = "到首";
            this.button_First.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_First.UseVisualStyleBackColor = true;
            this.button_First.Click += new System.EventHandler(this.button_First_Click);
            // 
            // button_Down
            // 
            this.button_Down.Location = new System.Drawing.Point(377, 180);
            this.button_Down.Name = "button_Down";
            this.button_Down.Size = new System.Drawing.Size(75, 23);
            this.button_Down.TabIndex = 4;
            this.button_Down.Text = "下移";
            this.button_Down.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Down.UseVisualStyleBackColor = true;
            this.button_Down.Click += new System.EventHandler(this.button_Down_Click);
            // 
            // button_Up
            // 
            this.button_Up.Location = new System.Drawing.Point(377, 139);
            this.button_Up.Name = "button_Up";
            this.button_Up.Size = new System.Drawing.Size(75, 23);
            this.button_Up.TabIndex = 3;
            this.button_Up.Text = "上移";
            this.button_Up.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Up.UseVisualStyleBackColor = true;
            this.button_Up.Click += new System.EventHandler(this.button_Up_Click);
            // 
            // button_Last
            // 
            this.button_Last.Location = new System.Drawing.Point(377, 262);
            this.button_Last.Name = "button_Last";
            this.button_Last.Size = new System.Drawing.Size(75, 23);
            this.button_Last.TabIndex = 6;
            this.button_Last.Text = "到末";
            this.button_Last.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_Last.UseVisualStyleBackColor = true;
            this.button_Last.Click += new System.EventHandler(this.button_Last_Click);
            // 
            // label_Columns
            // 
            this.label_Columns.AutoSize = true;
            this.label_Columns.Location = new System.Drawing.Point(13, 118);
            this.label_Columns.Name = "label_Columns";
            this.label_Columns.Size = new System.Drawing.Size(65, 12);
            this.label_Columns.TabIndex = 1;
            this.label_Columns.Text = "导出列清单";
            // 
            // DataTableExportExcelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(463, 424);
            this.Controls.Add(this.label_Columns);
            this.Controls.Add(this.button_Up);
            this.Controls.Add(this.listBox_Columns);
            this.Controls.Add(this.button_Down);
            this.Controls.Add(this.button_First);
            this.Controls.Add(this.button_Last);
            this.Name = "DataTableExportExcelForm";
            this.Text = "导出到Excel";
            this.Controls.SetChildIndex(this.button_Last, 0);
            this.Controls.SetChildIndex(this.button_First, 0);
            this.Controls.SetChildIndex(this.button_Down, 0);
            this.Controls.SetChildIndex(this.listBox_Columns, 0);
            this.Controls.SetChildIndex(this.button_Up, 0);
            this.Controls.SetChildIndex(this.label_Columns, 0);
            this.Controls.SetChildIndex(this.GroupBoxFile, 0);
            this.Controls.SetChildIndex(this.Button_Close, 0);
            this.Controls.SetChildIndex(this.GroupBox_Progress, 0);
            this.Controls.SetChildIndex(this.Button_Export, 0);
            this.GroupBoxFile.ResumeLayout(false);
            this.GroupBoxFile.PerformLayout();
            this.GroupBox_Progress.ResumeLayout(false);
            this.GroupBox_Progress.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
