/*
 * A user control that shows one image in a picture box docked to fill, with an operation strip to
 * open, save as or clear that image and a view strip whose buttons switch the picture box's size
 * mode. Most designer-visible properties pass straight through to the picture box or the two
 * strips. The two display-style properties keep their own backing fields and push each new value
 * onto every button of one strip. Button icons are taken by position from the image list once
 * InitializeComponent has built the controls, and saving picks a GDI+ encoder from the extension
 * of the chosen file name.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace Synelix.Enterprise
{
    public partial class JPEGImageBox : UserControl
    {
        /// <summary>
        /// The designer does not read the button styles back from this field, so the constructor
        /// copies the style the operation buttons start with; the setter updates it later.
        /// </summary>
        private ToolStripItemDisplayStyle FOperBarDisplayStyle;

        /// <summary>
        /// The constructor copies no starting value into this field, so until ViewBarDisplayStyle
        /// is set its getter returns the enum's default rather than the style the view buttons use.
        /// </summary>
        private ToolStripItemDisplayStyle FViewBarDisplayStyle;

        public JPEGImageBox()
        {
            // Must run first: the buttons, strips, image list and picture box are all created
            // here, and the next two steps read them.
            InitializeComponent();

            LoadButtonImages();

            // Open's style stands for all three operation buttons, which the designer gives the
            // same style.
            FOperBarDisplayStyle = Tool_Button_Open.DisplayStyle;
        }
        private void LoadButtonImages()
        {
            // Icons are fetched by index, not by key, so the image list order (keyed Normal,
            // AutoSize, Horizontal, Center, Open, SaveAs, Delete in the designer) must stay in
            // step with these lines; reordering the list swaps icons, and a list with fewer than
            // seven images makes the indexer throw.
            Tool_Button_Normal.Image = ImageList.Images[0];
            Tool_Button_Stretch.Image = ImageList.Images[1];
            Tool_Button_Zoom.Image = ImageList.Images[2];
            Tool_Button_Center.Image = ImageList.Images[3];

            Tool_Button_Open.Image = ImageList.Images[4];
            Tool_Button_SaveAs.Image = ImageList.Images[5];
            Tool_Button_Clear.Image = ImageList.Images[6];
        }
        [System.ComponentModel.DisplayName("图像")]
        [System.ComponentModel.Category("数据")]
        public System.Drawing.Image Image
        {
            // This is the same image the open, clear and save buttons work on, so a value set from
            // outside is what Save As writes.
            get { return PictureBox.Image; }
            set { PictureBox.Image = value; }
        }

        [System.ComponentModel.Category("版式")]
        [System.ComponentModel.DisplayName("缩放模式")]
        public PictureBoxSizeMode ImageSizeMode
        {
            get
            {
                // This is the mode the four view buttons also set, so a button click and this
                // property overwrite each other; the designer starts it at StretchImage.
                return PictureBox.SizeMode;
            }
            set
            {
                PictureBox.SizeMode = value;
            }
        }

        [System.ComponentModel.DisplayName("像框高度")]
        [System.ComponentModel.Category("版式")]
        public int BoxHeight
        {
            // The picture box fills what the docked strips leave, so this changes with strip
            // docking and visibility; in the designer layout, 276 minus the 25-pixel operation
            // strip gives 251.
            get { return PictureBox.Height; }
        }

        [System.ComponentModel.Category("版式")]
        [System.ComponentModel.DisplayName("像框宽度")]
        public int BoxWidth
        {
            get
            {
                // Likewise, in the designer layout 246 minus the 24-pixel view strip docked right
                // gives 222.
                return PictureBox.Width;
            }
        }

        [System.ComponentModel.Category("版式")]
        [System.ComponentModel.DisplayName("功能条可见")]
        public bool OperToolBarVisible
        {
            get
            {
                return Toolbar_Operation.Visible;
            }
            set
            {
                Toolbar_Operation.Visible = value;
            }
        }

        [System.ComponentModel.DisplayName("功能条停靠")]
        [System.ComponentModel.Category("版式")]
        public DockStyle OperToolBarDock
        {
            get
            {
                return Toolbar_Operation.Dock;
            }
            set
            {
                // Top and Bottom keep the text horizontal, while Left turns it with Vertical270
                // and Right with Vertical90. Fill and None reach the default branch, which only
                // shows a notice, so Dock keeps its old value.
                switch (value)
                {
                    case DockStyle.Bottom:
                        Toolbar_Operation.Dock = value;
                        Toolbar_Operation.TextDirection = ToolStripTextDirection.Horizontal;
                        break;

                    case DockStyle.Top:
                        Toolbar_Operation.Dock = value;
                        Toolbar_Operation.TextDirection = ToolStripTextDirection.Horizontal;
                        break;

                    case DockStyle.Left:
                        Toolbar_Operation.Dock = value;
                        Toolbar_Operation.TextDirection = ToolStripTextDirection.Vertical270;
                        break;

                    case DockStyle.Right:
                        Toolbar_Operation.Dock = value;

                        Toolbar_Operation.TextDirection = ToolStripTextDirection.Vertical90;
                        break;
                    default:
                        MessageBox.Show("此工具条不支持这种停靠方式!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                }
            }
        }

        [System.ComponentModel.DisplayName("功能条风格")]
        [System.ComponentModel.Category("版式")]
        public ToolStripItemDisplayStyle OperBarDisplayStyle
        {
            get
            {
                return FOperBarDisplayStyle;
            }
            set
            {
                // The field is written before the buttons because the getter answers from the
                // field and never reads the buttons back.
                FOperBarDisplayStyle = value;

                Tool_Button_Open.DisplayStyle = value;
                Tool_Button_SaveAs.DisplayStyle = value;
                Tool_Button_Clear.DisplayStyle = value;
            }
        }

        [System.ComponentModel.Category("版式")]
        [System.ComponentModel.DisplayName("视图条可见")]
        public bool ViewToolBarVisible
        {
            get
            {
                return Toolbar_View.Visible;
            }
            set
            {
                Toolbar_View.Visible = value;
            }
        }

        [System.ComponentModel.DisplayName("视图条停靠")]
        [System.ComponentModel.Category("版式")]
        public DockStyle ViewToolBarDock
        {
            get
            {
                return Toolbar_View.Dock;
            }
            set
            {
                // The same rules as OperToolBarDock apply here; the designer already places this
                // strip on the right with Vertical90, which matches the Right case.
                switch (value)
                {
                    case DockStyle.Bottom:
                        Toolbar_View.Dock = value;
                        Toolbar_View.TextDirection = ToolStripTextDirection.Horizontal;
                        break;

                    case DockStyle.Top:
                        Toolbar_View.Dock = value;
                        Toolbar_View.TextDirection = ToolStripTextDirection.Horizontal;
                        break;

                    case DockStyle.Left:
                        Toolbar_View.Dock = value;
                        Toolbar_View.TextDirection = ToolStripTextDirection.Vertical270;
                        break;

                    case DockStyle.Right:
                        Toolbar_View.Dock = value;

                        Toolbar_View.TextDirection = ToolStripTextDirection.Vertical90;
                        break;
                    default:
                        MessageBox.Show("此工具条不支持这种停靠方式!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                }
            }
        }

        [System.ComponentModel.DisplayName("视图条风格")]
        [System.ComponentModel.Category("版式")]
        public ToolStripItemDisplayStyle ViewBarDisplayStyle
        {
            get
            {
                return FViewBarDisplayStyle;
            }
            set
            {
                // Every one of the four view buttons gets the value, and the getter answers from
                // the field only.
                FViewBarDisplayStyle = value;

                Tool_Button_Normal.DisplayStyle = value;
                Tool_Button_Stretch.DisplayStyle = value;
                Tool_Button_Center.DisplayStyle = value;
                Tool_Button_Zoom.DisplayStyle = value;
            }
        }

        [System.ComponentModel.Category("版式")]
        public bool OpenButtonEnabled
        {
            // Disabling the button only blocks the toolbar path; Image can still be set through
            // its property.
            get { return Tool_Button_Open.Enabled; }
            set { Tool_Button_Open.Enabled = value; }
        }

        [System.ComponentModel.Category("版式")]
        public bool SaveAsButtonEnabled
        {
            get { return Tool_Button_SaveAs.Enabled; }
            set { Tool_Button_SaveAs.Enabled = value; }
        }

        [System.ComponentModel.Category("版式")]
        public bool ClearButtonEnabled
        {
            get { return Tool_Button_Clear.Enabled; }
            set { Tool_Button_Clear.Enabled = value; }
        }

        private void Tool_Button_Normal_Click(object sender, EventArgs e)
        {
            // Normal draws the image at its own size from the top-left corner and clips whatever
            // does not fit.
            PictureBox.SizeMode = PictureBoxSizeMode.Normal;
        }

        private void Tool_Button_Stretch_Click(object sender, EventArgs e)
        {
            // The image is stretched to the box size without keeping its aspect ratio.
            PictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        private void Tool_Button_Center_Click(object sender, EventArgs e)
        {
            // The image is centered at its own size, so one larger than the box is cropped on
            // every side.
            PictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        }

        private void Tool_Button_Zoom_Click(object sender, EventArgs e)
        {
            // The image is scaled to fit while keeping its aspect ratio, which leaves empty bands
            // along one axis.
            PictureBox.SizeMode = PictureBoxSizeMode.Zoom;
        }

        private void Tool_Button_Open_Click(object sender, EventArgs e)
        {
            // Passing the parent form makes the dialog modal to it; Cancel skips loading.
            if (OpenFileDialog.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                // FromFile keeps the file open for as long as the returned image lives, so a clone
                // is shown and the loaded image is disposed at once. A file that is not a readable
                // image makes FromFile throw, and nothing here catches it.
                System.Drawing.Image  H_Image = System.Drawing.Image.FromFile(OpenFileDialog.FileName);
                PictureBox.Image = (System.Drawing.Image)H_Image.Clone();
                H_Image.Dispose();               
            }
            OpenFileDialog.Dispose();
        }

        private void Tool_Button_SaveAs_Click(object sender, EventArgs e)
        {
            if (SaveFileDialog.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                // The extension is taken without its dot: "a.Jpeg" gives "Jpeg", which is
                // uppercased below to "JPEG" and matched to image/jpeg. A name with no extension
                // gives an empty string and lands in the PNG default.
                string exeName = Path.GetExtension(SaveFileDialog.FileName).TrimStart('.');
                System.Drawing.Imaging.ImageCodecInfo encode;

                // Only the encoder varies; the file is written under the name exactly as chosen,
                // so an unlisted extension gets PNG data.
                switch (exeName.ToUpper())
                {
                    case "PNG":
                        System.Drawing.Imaging.ImageFormat imgFormat_Png = System.Drawing.Imaging.ImageFormat.Png;
                        encode = GetEncoderInfo("image/png");
                        break;

                    case "JPG":
                    case "JPEG":
                        System.Drawing.Imaging.ImageFormat imgFormat_Jpg = System.Drawing.Imaging.ImageFormat.Jpeg;
                        encode = GetEncoderInfo("image/jpeg");
                        break;

                    case "BMP":
                        System.Drawing.Imaging.ImageFormat imgFormat_Bmp = System.Drawing.Imaging.ImageFormat.Bmp;
                        encode = GetEncoderInfo("image/bmp");
                        break;

                    case "EMF":
                        System.Drawing.Imaging.ImageFormat imgFormat_Emf = System.Drawing.Imaging.ImageFormat.Emf;
                        encode = GetEncoderInfo("image/emf");
                        break;

                    case "EXIF":
                        System.Drawing.Imaging.ImageFormat imgFormat_Exif = System.Drawing.Imaging.ImageFormat.Exif;
                        encode = GetEncoderInfo("image/exif");
                        break;

                    case "GIF":
                        System.Drawing.Imaging.ImageFormat imgFormat_Gif = System.Drawing.Imaging.ImageFormat.Gif;
                        encode = GetEncoderInfo("image/gif");
                        break;

                    case "ICON":
                        System.Drawing.Imaging.ImageFormat imgFormat_Icon = System.Drawing.Imaging.ImageFormat.Icon;
                        encode = GetEncoderInfo("image/icon");
                        break;

                    case "TIFF":
                    case "TIF":
                        System.Drawing.Imaging.ImageFormat imgFormat_Tiff = System.Drawing.Imaging.ImageFormat.Tiff;
                        encode = GetEncoderInfo("image/tiff");
                        break;

                    case "WMF":
                        System.Drawing.Imaging.ImageFormat imgFormat_Wmf = System.Drawing.Imaging.ImageFormat.Wmf;
                        encode = GetEncoderInfo("image/wmf");
                        break;

                    default:
                        System.Drawing.Imaging.ImageFormat imgFormat_PngDef = System.Drawing.Imaging.ImageFormat.Png;
                        encode = GetEncoderInfo("image/png");
                        break;
                }

                // GetEncoderInfo returns null for a MIME type that no installed encoder reports,
                // so any such case falls back to PNG here.
                if (encode == null)
                    encode = GetEncoderInfo("image/png");

                System.Drawing.Imaging.EncoderParameters ep = new System.Drawing.Imaging.EncoderParameters(1);
                // Quality 100 is passed to whichever encoder was picked.
                ep.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L);

                // Nothing is saved if no image is shown, because PictureBox.Image is null after Clear
                // or before Open.
                if (PictureBox.Image != null)
                    PictureBox.Image.Save(SaveFileDialog.FileName, encode, ep);
            }
        }

        /// <summary>
        /// Scans the installed encoders in order and compares MimeType with exact, case-sensitive
        /// string equality. The first match wins, and null means no encoder matched.
        /// </summary>
        private System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            System.Drawing.Imaging.ImageCodecInfo[] encoders;
            encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        private void Tool_Button_Clear_Click(object sender, EventArgs e)
        {
            // The size mode is kept, so the next image opened uses the same view.
            PictureBox.Image = null;
        }
    }
}
