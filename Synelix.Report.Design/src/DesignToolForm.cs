/*
 * Provides a base tool window for the report designer that edits the report's current selection.
 * The window lives as a child inside a host form or fills a tab page of a tab control, and the
 * dock button switches between the two. The full constructor hooks the report's selection-changed
 * event, and Dispose unhooks it. OK runs DoApplySet, may broadcast a selection change, then
 * refocuses the design space. Cancel runs DoCancel, and closing only hides the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Synelix.Report;
using Synelix.Report.Design;


namespace Synelix.Report.Design
{
	public class DesignToolForm : Synelix.Report.ReportAncestorForm
	{
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button Button_Dock;
		public System.Windows.Forms.Button Button_OK;
		public System.Windows.Forms.Button Button_Cancel;
		private Synelix.Report.GridReport FReport;
		private ReportDesignSpace FDesignSpace;
		private Form FDockForm;
		private TabControl FDockControl;
		private bool FDockInControl;
		private TabPage FDockPage;
		private Control FFirstControl;			// 工具窗体的首焦点，返回设计区前将它的焦点设置为元素焦点
		private ReportCommand FReportCommand = null;    // 维护撤销用
		/// <summary>
		/// When true, OK raises the report's SelectionChanged so views refresh. The full
		/// constructor sets it to true; the parameterless constructor leaves it false.
		/// </summary>
		private bool FApplyChange;

		protected override void Dispose( bool disposing )
		{
			// FReport stays null when only the parameterless constructor ran, so the handler is
			// removed only if it was added.
			if (!object.ReferenceEquals(FReport, null))
			{
				FReport.OnSelectionChanged -= new EventHandler(ReportSelectionChanged);
			}

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_Dock = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Button_Cancel);
            this.panel1.Controls.Add(this.Button_Dock);
            this.panel1.Controls.Add(this.Button_OK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 443);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(334, 30);
            this.panel1.TabIndex = 10;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.Button_Cancel.Location = new System.Drawing.Point(30, 0);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(30, 30);
            this.Button_Cancel.TabIndex = 2;
            this.Button_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // Button_Dock
            // 
            this.Button_Dock.Dock = System.Windows.Forms.DockStyle.Right;
            this.Button_Dock.Location = new System.Drawing.Point(304, 0);
            this.Button_Dock.Name = "Button_Dock";
            this.Button_Dock.Size = new System.Drawing.Size(30, 30);
            this.Button_Dock.TabIndex = 1;
            this.Button_Dock.UseVisualStyleBackColor = true;
            this.Button_Dock.Click += new System.EventHandler(this.Button_Dock_Click);
            // 
            // Button_OK
            // 
            this.Button_OK.Dock = System.Windows.Forms.DockStyle.Left;
            this.Button_OK.Location = new System.Drawing.Point(0, 0);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(30, 30);
            this.Button_OK.TabIndex = 0;
            this.Button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // DesignToolForm
            // 
            this.AcceptButton = this.Button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(334, 473);
            this.Controls.Add(panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DesignToolForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "报表设计工具窗体";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DesignToolForm_FormClosing);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		public DesignToolForm()
		{
			InitializeComponent();

			FDockInControl = false;
		}

		/// <summary>
		/// Report and DockForm are dereferenced here, so neither may be null. The window starts at
		/// the host's top-right: a 800-wide host puts Left at 800 minus Width.
		/// </summary>
		public DesignToolForm(Form DockForm, TabControl DockControl, Synelix.Report.GridReport report, ReportDesignSpace designspace, ReportCommand command): this()
		{
			FReport = report;
			FDesignSpace = designspace;
			FDockForm = DockForm;
			FDockControl = DockControl;
			FReportCommand = command;

            // A non-top-level form can be parented to the host form or a tab page.
            this.TopLevel = false;

			FReport.OnSelectionChanged += new EventHandler(ReportSelectionChanged);

			this.Left = DockForm.Width - this.Width;
			this.Top = 0;
            FApplyChange = true;
        }

		/// <summary>
		/// A tool window is not top level: it is a part of the designer that hosts it and is
		/// enabled with it. Mono's ShowDialog disables every open form, such parts included, so
		/// the window enables itself again.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			if (!Enabled && !TopLevel)
			{
				Enabled = true;
				return;
			}
			base.OnEnabledChanged(e);
		}

		public void DockToDockControl()
		{
			this.Hide();

			// Removing any earlier page first keeps repeated docking from leaving duplicate tabs.
			if (!object.ReferenceEquals(FDockPage, null))
			{
				FDockControl.TabPages.Remove(FDockPage);
				FDockPage = null;
			}

			FDockPage = new TabPage(this.Text);
			FDockControl.TabPages.Add(FDockPage);
			this.Parent = FDockPage;

			this.FormBorderStyle = FormBorderStyle.None;
			this.Dock = DockStyle.Fill;
            this.SendToBack();

			FDockInControl = true;

			this.Show();
		}

		public void DockToDockForm()
		{
			this.Hide();

			// Floating again: the window gets a sizable border, the host form as parent, its tab
			// removed and its size reset to MinimumSize.
			this.FormBorderStyle = FormBorderStyle.Sizable;

			this.Dock = DockStyle.None;

			this.Parent = FDockForm;
			if (!object.ReferenceEquals(FDockPage, null))
			{
				FDockControl.TabPages.Remove(FDockPage);
				FDockPage = null;
			}

			this.Left = FDockForm.Width - this.Width;
			this.Top = 0;
			this.Width = this.MinimumSize.Width;
			this.Height = this.MinimumSize.Height; 
            this.BringToFront();

			FDockInControl = false;
			this.Show();

		}

		/// <summary>
		/// Runs on every report selection change; this base class does nothing here.
		/// </summary>
		protected virtual void ReportSelectionChanged(Object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Runs first on OK; the base version applies nothing.
		/// </summary>
		protected virtual void DoApplySet()
		{
		}

		/// <summary>
		/// By default the selection handler runs again, so a subclass that loads its fields there
		/// drops edits not yet applied.
		/// </summary>
		protected virtual void DoCancel()
		{
			ReportSelectionChanged(this, new System.EventArgs());
		}

		private void Button_Dock_Click(object sender, System.EventArgs e)
		{
			// FDockInControl records which of the two placements is current, so each click toggles
			// it.
			if (FDockInControl)
			{
				DockToDockForm();
			}
			else
			{
				DockToDockControl();
			}
		}

		public void Button_OK_Click(object sender, System.EventArgs e)
		{
			// Applying comes before the selection broadcast, so refreshed views see the applied
			// values.
			DoApplySet();

			if (FApplyChange)
			{
				FReport.SelectionChanged(); // Idle不工作，随时刷新
			}
			FDesignSpace.Focus();
		}

		private void Button_Cancel_Click(object sender, System.EventArgs e)
		{
			DoCancel();
            FDesignSpace.Focus();
		}
	
		public Synelix.Report.GridReport Report
		{
			get
			{
				return FReport;
			}
		}

		public ReportDesignSpace DesignSpace
		{
			get
			{
				return FDesignSpace;
			}
		}

		public Form DockForm
		{
			get
			{
				return FDockForm;
			}
		}

		public System.Windows.Forms.TabControl DockControl
		{
			get
			{
				return FDockControl;
			}
		}

		public bool DockInControl
		{
			get
			{
				return FDockInControl;
			}
		}

		public TabPage DockPage
		{
			get
			{
				return FDockPage;
			}

			set
			{
				FDockPage = value;
			}
		}

		// 工具窗体先焦点
		public Control FirstControl
		{
			get
			{
				return FFirstControl;
			}

			set
			{
				FFirstControl = value;
			}
		}

		public bool ApplyChange
		{
			get
			{
				return FApplyChange;
			}
			set
			{
				FApplyChange = value;
			}
		}

		public ReportCommand ReportCommand
		{
			get
			{
				return FReportCommand;
			}
			set
			{
				FReportCommand = value;
			}
		}

        private void DesignToolForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the instance and its event subscription alive, so it can
            // be shown again.
            this.Hide();    // 其他非WinControl都不准Close，只能最小化
            e.Cancel = true;
        }

    }
}
