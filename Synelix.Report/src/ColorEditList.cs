/*
 * Shows the report palette as a grid of clickable swatches inside a user control, with a title bar
 * above and a status bar below. The control is built with the color currently in use, and
 * CreateColorButtons is then called to lay out one button per ReportColors.Colors entry and mark
 * the button for that color. Hovering over a swatch shows its name and RGB in the status bar. On
 * the first paint the marked swatch takes focus. A click stores a copy of the chosen entry in
 * Color and raises OnColorButtonClick.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Synelix.Report
{
    /// <summary>
    /// 颜色编辑控件
    /// 由4个部分组成：
    ///                上为标题
    ///                左为颜色编辑列表
    ///                右为颜色编辑器
    ///                下为状态栏
    /// </summary>
    internal class ColorEditList : UserControl
    {
        /// <summary>
        /// 标题栏
        /// </summary>
        public Panel Panel_Top;
        /// <summary>
        /// 标题文字
        /// </summary>
        public Label Label_Top;
        /// <summary>
        /// 状态栏
        /// </summary>
        public Panel Panel_Bottom;
        /// <summary>
        /// 状态信息
        /// </summary>
        public Label Label_Bottom;
        /// <summary>
        /// 工作区
        /// </summary>
        public Panel Panel_Client;

        /// <summary>
        /// 当前结果
        /// </summary>
        internal ReportColor FColor;

        /// <summary>
        /// 初始化显示的事件处理
        /// </summary>
        public bool FFirstShow;

        /// <summary>
        /// 当前匹配按钮
        /// </summary>
        public Button ActiveButton;

        /// <summary>
        /// 敲击事件
        /// </summary>
        public event EventHandler OnColorButtonClick;


        /// <summary>
        /// Leaves FColor null and FFirstShow false, so Color must be assigned before
        /// CreateColorButtons runs, and the first paint moves no focus.
        /// </summary>
        public ColorEditList()
        {
            this.InitializeComponent();
        }



        /// <summary>
        /// Keeps the passed color so its swatch can be marked, and sets FFirstShow so the first
        /// paint can focus that swatch.
        /// </summary>
        internal ColorEditList(ReportColor color)
        {
            this.InitializeComponent();
            this.FColor = color;
            this.FFirstShow = true;
        }

        /// <summary>
        /// Stores each button's palette index in Tag so the mouse handlers can map back to
        /// ReportColors.Colors. Swatches are 20 pixels wide but placed every 19, so neighbouring
        /// borders overlap by one pixel. The layout uses Panel_Client.Width at call time and is not
        /// redone on resize.
        /// </summary>
        public void CreateColorButtons()
        {

            int x = 0;
            int y = 0;
            for (int index = 0; index < ReportColors.Colors.Length; index++)
            {
                Button button = new Button();
                button.Tag = index;
                button.MouseEnter += new EventHandler(Button_MouseEnter);
                button.MouseLeave += new EventHandler(Button_MouseLeave);
                button.MouseClick += new MouseEventHandler(Button_MouseClick);
                button.FlatStyle = FlatStyle.Flat;
                button.Location = new Point(x, y);
                button.Size = new Size(20, 20);
                button.Parent = this.Panel_Client;
                // A later match overwrites an earlier one, so if two entries share a color the
                // last one becomes ActiveButton.
                if (this.Color.Color == ReportColors.Colors[index].Color)
                {
                    this.ActiveButton = button;
                }
                // Index 0 gets a white face with a painted cross instead of its own color.
                if (index == 0)
                {
                    button.BackColor = System.Drawing.Color.White;
                    button.Paint += new PaintEventHandler(Button_Paint);
                }
                else
                {
                    button.BackColor = ReportColors.Colors[index].Color;
                }
                x += 19;
                // Wraps once another 19-pixel step would pass the right edge. With a width of 190
                // the limit is 171, so buttons sit at x = 0, 19, …, 171, ten to a row, and the
                // eleventh starts at x = 0 one row down.
                if (x > this.Panel_Client.Width - 19)
                {
                    x = 0;
                    y += 19;
                }
            }
        }

        /// <summary>
        /// Panel_Top is added last, so it docks first, then Panel_Bottom, and Panel_Client fills
        /// what remains: 25 + 267 + 24 = 316, the minimum height.
        /// </summary>
        private void InitializeComponent()
        {
            this.Panel_Top = new global::System.Windows.Forms.Panel();
            this.Label_Top = new global::System.Windows.Forms.Label();
            this.Panel_Bottom = new global::System.Windows.Forms.Panel();
            this.Label_Bottom = new global::System.Windows.Forms.Label();
            this.Panel_Client = new global::System.Windows.Forms.Panel();
            this.Panel_Top.SuspendLayout();
            this.Panel_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel_Top
            // 
            this.Panel_Top.BackColor = System.Drawing.Color.SkyBlue;
            this.Panel_Top.Controls.Add(this.Label_Top);
            this.Panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Top.Location = new System.Drawing.Point(0, 0);
            this.Panel_Top.Name = "Panel_Top";
            this.Panel_Top.Size = new System.Drawing.Size(190, 25);
            this.Panel_Top.TabIndex = 0;
            // 
            // Label_Top
            // 
            this.Label_Top.AutoSize = true;
            this.Label_Top.Location = new System.Drawing.Point(3, 6);
            this.Label_Top.Name = "Label_Top";
            this.Label_Top.Size = new System.Drawing.Size(65, 12);
            this.Label_Top.TabIndex = 2;
            this.Label_Top.Text = "颜色编辑器";
            // 
            // Panel_Bottom
            // 
            this.Panel_Bottom.BackColor = System.Drawing.Color.SkyBlue;
            this.Panel_Bottom.Controls.Add(this.Label_Bottom);
            this.Panel_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Panel_Bottom.Location = new System.Drawing.Point(0, 292);
            this.Panel_Bottom.Name = "Panel_Bottom";
            this.Panel_Bottom.Size = new System.Drawing.Size(190, 24);
            this.Panel_Bottom.TabIndex = 2;
            // 
            // Label_Bottom
            // 
            this.Label_Bottom.AutoSize = true;
            this.Label_Bottom.Location = new System.Drawing.Point(3, 6);
            this.Label_Bottom.Name = "Label_Bottom";
            this.Label_Bottom.Size = new System.Drawing.Size(47, 12);
            this.Label_Bottom.TabIndex = 1;
            this.Label_Bottom.Text = "颜色值:";
            // 
            // Panel_Client
            // 
            this.Panel_Client.BackColor = System.Drawing.Color.Gray;
            this.Panel_Client.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Client.Location = new System.Drawing.Point(0, 25);
            this.Panel_Client.Name = "Panel_Client";
            this.Panel_Client.Size = new System.Drawing.Size(190, 267);
            this.Panel_Client.TabIndex = 1;
            // 
            // ColorEditList
            // 
            this.Controls.Add(this.Panel_Client);
            this.Controls.Add(this.Panel_Bottom);
            this.Controls.Add(this.Panel_Top);
            this.MinimumSize = new System.Drawing.Size(190, 316);
            this.Name = "ColorEditList";
            this.Size = new System.Drawing.Size(190, 316);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ColorEditList_Paint);
            this.Panel_Top.ResumeLayout(false);
            this.Panel_Top.PerformLayout();
            this.Panel_Bottom.ResumeLayout(false);
            this.Panel_Bottom.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 当前对象设置的颜色
        /// </summary>
        internal ReportColor Color
        {
            get { return FColor; }
            set { FColor = value; }
        }

        /// <summary>
        /// 标题栏
        /// </summary>
        public Panel TopPanel
        {
            get { return Panel_Top; }
        }

        /// <summary>
        /// 状态栏
        /// </summary>
        public Panel BottomPanel
        {
            get { return Panel_Bottom; }
        }

        /// <summary>
        /// 工作区
        /// </summary>
        public Panel ClientPanel
        {
            get { return Panel_Client; }
        }

        /// <summary>
        /// 标题栏的标题文字
        /// </summary>
        public Label TopLabel
        {
            get { return Label_Top; }
        }

        /// <summary>
        /// 状态栏的状态信息
        /// </summary>
        public Label LabelBottom
        {
            get { return Label_Bottom; }
        }

        /// <summary>
        /// Reads the palette index back from Tag and shows that entry's local name and RGB, e.g.
        /// [255,0,0] for pure red; alpha is not shown.
        /// </summary>
        private void Button_MouseEnter(object sender, EventArgs e)
        {
            int index = Convert.ToInt32((sender as Button).Tag.ToString());
            this.Label_Bottom.Text = string.Format("颜色:{0}[{1},{2},{3}]",
                            ReportColors.Colors[index].LocalName,
                            ReportColors.Colors[index].Color.R.ToString(),
                            ReportColors.Colors[index].Color.G.ToString(),
                            ReportColors.Colors[index].Color.B.ToString());
        }

        /// <summary>
        /// Restores the idle status text.
        /// </summary>
        private void Button_MouseLeave(object sender, EventArgs e)
        {
            this.Label_Bottom.Text = "颜色值:";
        }

        /// <summary>
        /// Copies the chosen entry into a new ReportColor, so later changes to Color don't touch
        /// the shared palette entry. Return is then passed through dialog-key processing before
        /// OnColorButtonClick is raised.
        /// </summary>
        private void Button_MouseClick(object sender, MouseEventArgs e)
        {
            int index = Convert.ToInt32((sender as Button).Tag.ToString());
            this.Color = new ReportColor();
            this.Color.Color = ReportColors.Colors[index].Color;
            this.Color.Name = ReportColors.Colors[index].Name;
            this.Color.LocalName = ReportColors.Colors[index].LocalName;
            this.Color.Value = ReportColors.Colors[index].Value;
            this.ProcessDialogKey(Keys.Return);
            if (OnColorButtonClick != null)
            {
                OnColorButtonClick.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Focus is moved on the first paint rather than in the constructor, since the buttons
        /// can't take focus before they are shown. FFirstShow then stays false, so later repaints
        /// don't move focus again.
        /// </summary>
        private void ColorEditList_Paint(object sender, PaintEventArgs e)
        {
            if (this.FFirstShow)
            {
                if (this.ActiveButton != null)
                {
                    this.ActiveButton.Focus();
                }
                this.FFirstShow = false;
            }
        }

        /// <summary>
        /// Draws two black diagonals between the corners of the button's Bounds, giving the index-0
        /// swatch its cross.
        /// </summary>
        private void Button_Paint(object sender, PaintEventArgs e)
        {
            Button button = sender as Button;
            Point p1 = new Point();
            Point p2 = new Point();
            p1.X = button.Bounds.Left;
            p1.Y = button.Bounds.Top;
            p2.X = button.Bounds.Right;
            p2.Y = button.Bounds.Bottom;
            e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), p1, p2);
            p1.X = button.Bounds.Right;
            p1.Y = button.Bounds.Top;
            p2.X = button.Bounds.Left;
            p2.Y = button.Bounds.Bottom;
            e.Graphics.DrawLine(new Pen(System.Drawing.Color.Black), p1, p2);
        }

    }
}
