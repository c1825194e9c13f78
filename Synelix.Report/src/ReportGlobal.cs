/*
 * Holds shared report-wide state. It defines unit conversion factors between inches, centimetres,
 * millimetres, pixels and points. It also holds lazily created single instances of the
 * environment, the converter, the paint tools, the filter and embed registries and the image
 * manager. Each instance is built by its property getter on first read and then reused. The
 * getters use a plain null check without locking. The embed registry and the image manager are
 * filled when they are created, so their first read does the loading.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Report.Design;
using Synelix.Report.Filter;

namespace Synelix.Report
{
    /// <summary>
    /// 设置工程化报表全局变量
    /// </summary>
    public static class ReportGlobal
    {
        #region 常变量
        /// <summary>
        /// Every factor derives from 96 pixels per inch and 72 points per inch plus the
        /// inch-to-centimetre value: Point2Pixel = 96/72 ≈ 1.333 and MM2Pixel = 96/25.398985 ≈
        /// 3.78.
        /// </summary>
        public const float Inch2Pixel = 96;
        public const float Inch2CM = 2.539898f;
        public const float Inch2MM = 25.398985f;
        /// <summary>
        /// Ten times Inch2MM, the count of tenth-millimetres per inch as TenthMM2Inch and
        /// Pixel2TenchMM use it: Pixel2TenchMM = 253.98984/96 ≈ 2.65.
        /// </summary>
        public const float InchToCM = 253.98984f;
        public const float Inch2Point = 72.0F;
        /// <summary>
        /// These factors scale the inch factors down to a tenth of an inch: TechthInch2Pixel =
        /// 96/10 = 9.6.
        /// </summary>
        public const float TechthInch2Pixel = Inch2Pixel / 10;
        public const float TechthInch2CM = Inch2CM / 10;
        public const float TechthInch2MM = Inch2MM / 10;
        public const float TechthInchToCM = InchToCM / 10;
        public const float TechthInch2Point = Inch2Point / 10;
        /// <summary>
        /// Reverse factors are reciprocals or ratios of the base ones: CM2Pixel = 96/2.539898 ≈
        /// 37.8 and Pixel2CM is about 0.0265.
        /// </summary>
        public const float CM2Pixel = Inch2Pixel / Inch2CM;
        public const float CM2Inch = 1 / Inch2CM;
        public const float CM2TenthInch = 10 / Inch2CM;
        public const float CM2Point = Inch2Point / Inch2CM;
        public const float MM2Pixel = Inch2Pixel / Inch2MM;
        public const float MM2Inch = 1 / Inch2MM;
        public const float MM2TenthInch = 10 / Inch2MM;
        public const float MM2Point = Inch2Point / Inch2MM;
        public const float TenthMM2Pixel = MM2Pixel / 10;
        public const float TenthMM2Inch = 1 / InchToCM;
        public const float TenthMM2TenthInch = 10 / InchToCM;
        public const float TenthMM2Point = Inch2Point / InchToCM;
        public const float Pixel2Inch = 1 / Inch2Pixel;
        public const float Pixel2TenthInch = 10 / Inch2Pixel;
        public const float Pixel2CM = Inch2CM / Inch2Pixel;
        public const float Pixel2MM = Inch2MM / Inch2Pixel;
        public const float Pixel2TenchMM = InchToCM / Inch2Pixel;
        public const float Pixel2Point = Inch2Point / Inch2Pixel;
        public const float Point2Inch = 1 / Inch2Point;
        public const float Point2TenthInch = 10 / Inch2Point;
        public const float Point2CM = Inch2CM / Inch2Point;
        public const float Point2MM = Inch2MM / Inch2Point;
        public const float Point2TenchMM = InchToCM / Inch2Point;
        public const float Point2Pixel = Inch2Pixel / Inch2Point;
        #endregion

        /// <summary>
        /// Backing fields, null until the matching property is first read.
        /// </summary>
        private static ReportEnvironment FReportEnvironment;
        private static ReportConvert FReportConvert;
        private static PaintStringsTool FReportPaintStringsTool;
        private static ReportPaintImageTool FReportPaintImageTool;
        private static FilterRegistryCollection FFilterRegistry;
        private static EmbedRegistryCollection FEmbedRegistry;
        private static ModuleImageManage FModuleImageManage;

        public static ReportEnvironment ReportEnvironment
        {
            get
            {
                // Created on first read, and later reads return the same instance; ReportFont
                // takes its default font values from here.
                if (FReportEnvironment == null)
                {
                    FReportEnvironment = new ReportEnvironment();
                }
                return FReportEnvironment;
            }

        }

        public static ReportConvert ReportConvert
        {
            get
            {
                if (FReportConvert == null)
                {
                    FReportConvert = new ReportConvert();
                }
                return FReportConvert;
            }
        }

        public static PaintStringsTool ReportPaintStringsTool
        {
            get
            {
                if (FReportPaintStringsTool == null) { FReportPaintStringsTool = new PaintStringsTool(); }
                return FReportPaintStringsTool;
            }
        }

        public static ReportPaintImageTool ReportPaintImageTool
        {
            get
            {
                if (FReportPaintImageTool == null)
                {
                    FReportPaintImageTool = new ReportPaintImageTool();
                }
                return FReportPaintImageTool;
            }
        }

        public static FilterRegistryCollection FilterRegistry
        {
            get
            {
                if (FFilterRegistry == null)
                {
                    FFilterRegistry = new FilterRegistryCollection();
                }
                return FFilterRegistry;
            }
		}

        /// <summary>
        /// 报表图片管理器
        /// </summary>
        public static ModuleImageManage ModuleImageManage
        {
            get
            {
                // The first read also loads images from the file Report.Image in the application
                // directory.
                if (ReportGlobal.FModuleImageManage == null)
                {
                    ReportGlobal.FModuleImageManage = new ModuleImageManage();
                    ReportGlobal.FModuleImageManage.LoadFromFile(System.IO.Path.Combine(SysIO.GetApplicationPath(), @"Report.Image"));
                }
                return ReportGlobal.FModuleImageManage;
            }
        }

        public static EmbedRegistryCollection EmbedRegistry
        {
            get
            {

                // On first read, registers nine embed types in this order, each with a display
                // name and an image key; later reads reuse the filled collection.
                if (FEmbedRegistry == null)
                {								
                    FEmbedRegistry = new EmbedRegistryCollection();
                    FEmbedRegistry.Add(typeof(EmbedImage),"图像", EmbedImageRegisterImage.Key);
                    FEmbedRegistry.Add(typeof(DataImage),"数据图像",DataImageRegisterImage.Key);
                    FEmbedRegistry.Add(typeof(ReportChart),"图表",ReportChartRegisterImage.Key);
                    FEmbedRegistry.Add(typeof(ReportEllipse),"楕圆形",ReportEllipseRegisterImage.Key);
                    FEmbedRegistry.Add(typeof(ReportArc),"弧形",ReportArcRegisterImage.Key);
                    FEmbedRegistry.Add(typeof(ReportBezier),"贝塞尔曲线",ReportBezierRegisterImage.Key);
                    FEmbedRegistry.Add(typeof(ReportPie),"扇形",ReportPieRegisterImage.Key);
                    FEmbedRegistry.Add(typeof(ReportRectangle),"矩形",ReportRectangleRegisterImage.Key);
                    FEmbedRegistry.Add(typeof(ReportPolygon),"多边形",ReportPolygonRegisterImage.Key);
                }
                return FEmbedRegistry;
            }
        }
    }
}
