using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.IO;

using Synelix.Enterprise;

namespace Synelix.Report
{
	/// <summary>
	/// Shared settings for the report designer: the standard paper table, default paper and font,
	/// grid line style, size limits and progress flags. They are read from and written to
	/// "Report.Ini" in the application folder, under the "ReportOption" section.
	/// </summary>
	public class ReportEnvironment
	{
		/// <summary>
		/// Builds the in-code defaults that LoadFromReportIniFile starts from. Any key missing from
		/// the INI file keeps the value set here.
		/// </summary>
		public ReportEnvironment()
		{ 
			// The grid line is created here because GridLine has no lazy initialiser, so
			// LoadFromReportIniFile reads its style, width and color straight away.
			FGridLine=new FrameLine();
			FGridLine.Style=DashStyle.Dot;
			FGridLine.Color=ReportColor.DarkGray;
			FGridLine.Width=5; 

			// MinSize and MaxSize are stored as given. Neither this class nor the loader checks
			// that MinSize is not greater than MaxSize.
			FMinSize=1; 
			FMaxSize=10;  

			// Reading Papers builds the paper table on first use. Index 9 is the A4 entry (210 x
			// 297 mm), so A4 is the default paper until the INI file names another one.
			FDefaultPaper=Papers[9];
		}
		
		/// <summary>
		/// Returns a copy of the shared default font. A caller can dispose or change its copy
		/// without touching the font the other callers share.
		/// </summary>
		public Font CreateDefaultFont()
		{
			return (Font)this.DefaultFont.Clone();
		}

		/// <summary>
		/// Matches either the internal name (the PaperKind name, such as "A4") or the local display
		/// name. When several entries match, the first in table order wins. Returns null when
		/// nothing matches.
		/// </summary>
		public Paper FindPaper(string papername)
		{
			for (int i=0;i<this.Papers.Length;i++)
			{
				if (this.Papers[i].PaperName==papername || this.Papers[i].DisplayName==papername)
				{
					return this.Papers[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first entry whose Kind equals the argument, or null when no entry has it.
		/// </summary>
		public Paper FindPaper(PaperKind kind)
		{
			for (int i=0;i<this.Papers.Length;i++)
			{
				if (this.Papers[i].Kind==kind)
				{
					return this.Papers[i];
				}
			}
			return null;
		}
		
		/// <summary>
		/// Uses the same name-or-display-name match as FindPaper(string), but returns the position
		/// in Papers, or -1 when nothing matches. The position stays valid because the table is
		/// built once and then cached.
		/// </summary>
		public int IndexOfPaper(string papername)
		{
			for (int i=0;i<this.Papers.Length;i++)
			{
				if (this.Papers[i].PaperName==papername || this.Papers[i].DisplayName==papername)
				{
					return i;
				}
			} 
			return -1;
		}


		/// <summary>
		/// 使用Report.Ini 文件中的信息来对报表环境进行配置
		/// </summary>
		public void LoadFromReportIniFile()
		{
			// GetApplicationPath(true) is joined straight to the file name, so it has to end with
			// a path separator. If the file does not exist, every setting keeps its current value.
			string filename=SysIO.GetApplicationPath(true) + "Report.Ini";
			if (File.Exists(filename))
			{
				// Each read passes the current value as its default, so a missing key leaves that
				// setting unchanged. The style is stored as the integer value of DashStyle and
				// cast back here.
				this.GridLine.Style = (DashStyle)IniFileTool.ReadInt32("ReportOption","GridStyle",(int)this.GridLine.Style,filename);
				this.GridLine.Width = IniFileTool.ReadInt32("ReportOption","GridWidth",this.GridLine.Width,filename);
				this.MinSize = IniFileTool.ReadInt32("ReportOption","MinSize",this.MinSize,filename);
				this.MaxSize = IniFileTool.ReadInt32("ReportOption","MaxSize",this.MaxSize,filename);

				// The name and size are read separately and then combined into a new Font. The new
				// font always uses the Font constructor's defaults for style and unit, not the
				// style and character set of the built-in default.
				string font_name=IniFileTool.ReadString("ReportOption","FontName",this.DefaultFont.Name,filename);
				float font_size=IniFileTool.ReadFloat("ReportOption","FontSize",this.DefaultFont.Size,filename);
				this.DefaultFont = new Font(font_name,font_size);
 
				// The color is stored by its Name and converted back to a report color with
				// ReportColors.ToReportColor.
				this.GridLine.Color=ReportColors.ToReportColor(IniFileTool.ReadString("ReportOption","LineColor",this.GridLine.Color.Name,filename));

				// The stored text is looked up with FindPaper. If no entry matches it,
				// DefaultPaper keeps its current value.
				Paper paper = this.FindPaper(IniFileTool.ReadString("ReportOption","Paper",this.DefaultPaper.PaperName,filename));
				if (paper != null)
				{
					this.DefaultPaper = paper;
				}
				this.PreviewProgress=IniFileTool.ReadBoolean("ReportOption","PreviewProgress",this.PreviewProgress,filename);
				this.PrintProgress=IniFileTool.ReadBoolean("ReportOption","PrintProgress",this.PrintProgress,filename);
			}
		}

		public void SaveToReportIniFile()
		{
			// This must build the same path as LoadFromReportIniFile so that saved settings are
			// read back on the next load.
			string filename=SysIO.GetApplicationPath(true) + "Report.Ini";

			// The keys written here mirror the keys read in LoadFromReportIniFile one for one. A
			// key renamed in one method has to be renamed in the other, or the setting falls back
			// to its default.
			IniFileTool.WriteInt32("ReportOption","GridStyle",(int)this.GridLine.Style,filename);
			IniFileTool.WriteInt32("ReportOption","GridWidth",this.GridLine.Width,filename);
			IniFileTool.WriteInt32("ReportOption","MinSize",this.MinSize,filename);
			IniFileTool.WriteInt32("ReportOption","MaxSize",this.MaxSize,filename);

			IniFileTool.WriteString("ReportOption","FontName",this.DefaultFont.Name,filename);
			IniFileTool.WriteFloat("ReportOption","FontSize",this.DefaultFont.Size,filename);
 
			IniFileTool.WriteString("ReportOption","LineColor",this.GridLine.Color.Name,filename);

			// The internal PaperName is saved rather than the display name, so the value does not
			// depend on the local display text. FindPaper accepts either form when the file is
			// read back.
			IniFileTool.WriteString("ReportOption","Paper",this.DefaultPaper.PaperName,filename);
			IniFileTool.WriteBoolean("ReportOption","PreviewProgress",this.PreviewProgress,filename);
			IniFileTool.WriteBoolean("ReportOption","PrintProgress",this.PrintProgress,filename);
		}

		/// <summary>
		/// Created on first read, so assigning a value before the first read means the built-in
		/// font is never built.
		/// </summary>
		private Font FDefaultFont=null;
		public Font DefaultFont
		{
			get 
			{
				if(FDefaultFont==null)
				{
					// The built-in default is 9-point regular 宋体. The last argument is the GDI
					// character set, and 1 is DEFAULT_CHARSET.
					FDefaultFont=new Font(new FontFamily("宋体"),9f,FontStyle.Regular,GraphicsUnit.Point,((Byte)(1)));
				}
				return FDefaultFont;
			}
			set{FDefaultFont=value;}
		}

		private Paper[] FPapers=null;
		/// <summary>
		/// The table is built once, on first access, and then cached. Every caller receives the
		/// same array instance. IndexOfPaper positions and the constructor's Papers[9] depend on
		/// this order.
		/// </summary>
		public Paper[] Papers
		{
			get
			{
				if(FPapers==null)
				{
					// 107 slots. Sizes are in millimetres, width first and then height. Inch-based
					// sizes are converted and rounded; for example, Letter is 8.5 x 11 in, giving
					// 215.89 and 279.39 before rounding to whole millimetres.
					Paper[] papers=new Paper[107];

					/// Specifies a custom paper size.
					papers[0] = new Paper(PaperKind.Custom, PaperKind.Custom.ToString(), "自定义纸张",0,0); 
					/// Letter, 8 1/2 x 11 in.
					papers[1] = new Paper(PaperKind.Letter, PaperKind.Letter.ToString(), "信纸(8.5英寸×11英寸)",Synelix.Enterprise.MathUtils.Round(215.89137172698975),Synelix.Enterprise.MathUtils.Round(279.3888339996338)); 
					/// Letter Small, 8 1/2 x 11 in.
					papers[2] = new Paper(PaperKind.LetterSmall, PaperKind.LetterSmall.ToString(), "小信纸(8.5英寸×11英寸)",Synelix.Enterprise.MathUtils.Round(215.89137172698975),Synelix.Enterprise.MathUtils.Round(279.3888339996338)); 
					/// Tabloid, 11 x 17 in.
					papers[3] = new Paper(PaperKind.Tabloid, PaperKind.Tabloid.ToString(), "小裁新闻纸(11英寸×17英寸)",Synelix.Enterprise.MathUtils.Round(279.3888339996338),Synelix.Enterprise.MathUtils.Round(431.7827434539795)); 
					/// Ledger, 17 x 11 in.
					papers[4] = new Paper(PaperKind.Ledger, PaperKind.Ledger.ToString(), "账本纸(17英寸×11英寸)",Synelix.Enterprise.MathUtils.Round(279.3888339996338),Synelix.Enterprise.MathUtils.Round(431.7827434539795)); 
					/// Legal, 8 1/2 x 14 in.
					papers[5] = new Paper(PaperKind.Legal, PaperKind.Legal.ToString(), "法律文书(8.5英寸×14英寸)",Synelix.Enterprise.MathUtils.Round(215.89137172698975),Synelix.Enterprise.MathUtils.Round(355.58578872680664)); 
					/// Statement, 5 1/2 x 8 1/2 in.
					papers[6] = new Paper(PaperKind.Statement, PaperKind.Statement.ToString(), "电报纸(5.5英寸×8.5英寸)",Synelix.Enterprise.MathUtils.Round(139.6944169998169),Synelix.Enterprise.MathUtils.Round(215.89137172698975)); 
					/// Executive, 7 1/4 x 10 1/2 in.
					papers[7] = new Paper(PaperKind.Executive, PaperKind.Executive.ToString(), "管理文书(7.25英寸×10.5英寸)",Synelix.Enterprise.MathUtils.Round(184.14264059066772),Synelix.Enterprise.MathUtils.Round(266.689341545105)); 
					/// A3 Sheet, 297 x 420 mm.==papers[8]
					papers[8] = new Paper(PaperKind.A3, PaperKind.A3.ToString(), "A3纸(297毫米×420毫米)",297,420); 
					/// A4 Sheet, 210 x 297 mm.
					papers[9] = new Paper(PaperKind.A4, PaperKind.A4.ToString(), "A4纸(210毫米×297毫米)",210,297); 
					/// A4 Small Sheet, 210 x 297 mm.
					papers[10] = new Paper(PaperKind.A4Small, PaperKind.A4Small.ToString(), "小A4纸(210毫米×297毫米)",210,297); 
					/// A5 Sheet, 148 x 210 mm.
					papers[11] = new Paper(PaperKind.A5, PaperKind.A5.ToString(), "A5纸(148毫米×210毫米)",148,210); 
					/// B4 Sheet, 250 x 353 mm.
					papers[12] = new Paper(PaperKind.B4, PaperKind.B4.ToString(), "B4纸(250毫米×353毫米)",250,353); 
					/// B5 Sheet, 176 x 250 mm.
					papers[13] = new Paper(PaperKind.B5, PaperKind.B5.ToString(), "B5纸(176毫米×250毫米)",176,250); 
					/// Folio, 8 1/2 x 13 in.
					papers[14] = new Paper(PaperKind.Folio, PaperKind.Folio.ToString(), "小开纸(8.5英寸×13英寸)",Synelix.Enterprise.MathUtils.Round(215.89137172698975),Synelix.Enterprise.MathUtils.Round(330.186803817749)); 
					/// Quarto, 215 x 275 mm.
					papers[15] = new Paper(PaperKind.Quarto, PaperKind.Quarto.ToString(), "四开纸(215毫米×275毫米)",215,275); 
					/// Standard, 10 x 14 in.
					papers[16] = new Paper(PaperKind.Standard10x14, PaperKind.Standard10x14.ToString(), "标准用纸(10英寸×14英寸)",Synelix.Enterprise.MathUtils.Round(253.98984909057617),Synelix.Enterprise.MathUtils.Round(355.58578872680664)); 
					/// Standard, 11 x 17 in.
					papers[17] = new Paper(PaperKind.Standard11x17, PaperKind.Standard11x17.ToString(), "标准用纸(11英寸×17英寸)",Synelix.Enterprise.MathUtils.Round(279.3888339996338),Synelix.Enterprise.MathUtils.Round(431.7827434539795)); 
					/// Note, 8 1/2 x 11 in.
					papers[18] = new Paper(PaperKind.Note, PaperKind.Note.ToString(), "便笺(8.5英寸×11英寸)",Synelix.Enterprise.MathUtils.Round(215.89137172698975),Synelix.Enterprise.MathUtils.Round(279.3888339996338)); 
					/// #9 Envelope, 3 7/8 x 8 7/8 in.
					papers[19] = new Paper(PaperKind.Number9Envelope, PaperKind.Number9Envelope.ToString(), "9号信封(3.875英寸×8.875英寸)",Synelix.Enterprise.MathUtils.Round(98.42106652259827),Synelix.Enterprise.MathUtils.Round(225.41599106788635)); 
					/// #10 Envelope, 4 1/8 x 9 1/2 in.
					papers[20] = new Paper(PaperKind.Number10Envelope, PaperKind.Number10Envelope.ToString(), "10号信封(4.125英寸×9.5英寸)",Synelix.Enterprise.MathUtils.Round(104.77081274986267),Synelix.Enterprise.MathUtils.Round(241.29035663604736)); 
					/// #11 Envelope, 4 1/2 x 10 3/8 in.
					papers[21] = new Paper(PaperKind.Number11Envelope, PaperKind.Number11Envelope.ToString(), "11号信封(4.5英寸×10.375英寸)",Synelix.Enterprise.MathUtils.Round(114.29543209075928),Synelix.Enterprise.MathUtils.Round(263.5144684314728)); 
					/// #12 Envelope, 4 3/4 x 11 in.
					papers[22] = new Paper(PaperKind.Number12Envelope, PaperKind.Number12Envelope.ToString(), "12号信封(4.75英寸×11英寸)",Synelix.Enterprise.MathUtils.Round(120.64517831802368),Synelix.Enterprise.MathUtils.Round(279.3888339996338)); 
					/// #14 Envelope, 5 x 11 1/2 in.
					papers[23] = new Paper(PaperKind.Number14Envelope, PaperKind.Number14Envelope.ToString(), "14号信封(5英寸×11.5英寸)",Synelix.Enterprise.MathUtils.Round(126.99492454528809),Synelix.Enterprise.MathUtils.Round(292.0883264541626)); 
					/// C Sheet, 17 x 22 in.
					papers[24] = new Paper(PaperKind.CSheet, PaperKind.CSheet.ToString(), "C型纸(17英寸×22英寸)",Synelix.Enterprise.MathUtils.Round(431.7827434539795),Synelix.Enterprise.MathUtils.Round(558.7776679992676)); 
					/// D Sheet, 22 x 34 in.
					papers[25] = new Paper(PaperKind.DSheet, PaperKind.DSheet.ToString(), "D型纸(22英寸×34英寸)",Synelix.Enterprise.MathUtils.Round(558.7776679992676),Synelix.Enterprise.MathUtils.Round(863.565486907959)); 
					/// E Sheet, 34 x 44 in.
					papers[27] = new Paper(PaperKind.ESheet, PaperKind.ESheet.ToString(), "E型纸(34英寸×44英寸)",Synelix.Enterprise.MathUtils.Round(863.565486907959),Synelix.Enterprise.MathUtils.Round(1117.5553359985352)); 
					/// DL Envelope, 110 x 220 mm.
					papers[26] = new Paper(PaperKind.DLEnvelope, PaperKind.DLEnvelope.ToString(), "DL信封(110毫米×220毫米)",110,220); 
					/// C5 Envelope, 162 x 229 mm.
					papers[28] = new Paper(PaperKind.C5Envelope, PaperKind.C5Envelope.ToString(), "C5信封(162毫米×229毫米)",162,229); 
					/// C3 Envelope, 324 x 458 mm.
					papers[29] = new Paper(PaperKind.C3Envelope, PaperKind.C3Envelope.ToString(), "C3信封(324毫米×458毫米)",324,458); 
					/// C4 Envelope, 229 x 324 mm.
					papers[30] = new Paper(PaperKind.C4Envelope, PaperKind.C4Envelope.ToString(), "C4信封(229毫米×324毫米)",229,324); 
					/// C6 Envelope, 114 x 162 mm.
					papers[31] = new Paper(PaperKind.C6Envelope, PaperKind.C6Envelope.ToString(), "C6信封(114毫米×162毫米)",114,162); 
					///  C65 Envelope, 114 x 229 mm.
					papers[32] = new Paper(PaperKind.C65Envelope, PaperKind.C65Envelope.ToString(), "C65信封(114毫米×229毫米)",114,229); 
					/// B4 Envelope, 250 x 353 mm.
					papers[33] = new Paper(PaperKind.B4Envelope, PaperKind.B4Envelope.ToString(), "B4信封(250毫米×353毫米)",250,353); 
					/// B5 Envelope, 176 x 250 mm.
					papers[34] = new Paper(PaperKind.B5Envelope, PaperKind.B5Envelope.ToString(), "B5信封(176毫米×250毫米)",176,250); 
					/// B6 Envelope, 176 x 125 mm.
					papers[35] = new Paper(PaperKind.B6Envelope, PaperKind.B6Envelope.ToString(), "B6信封(176毫米×125毫米)",176,125); 
					/// Italy Envelope, 110 x 230 mm.
					papers[36] = new Paper(PaperKind.ItalyEnvelope, PaperKind.ItalyEnvelope.ToString(), "意大利信封(110毫米×230毫米)",110,230); 
					/// Monarch Envelope, 3 7/8 x 7 1/2 in. 
					papers[37] = new Paper(PaperKind.MonarchEnvelope, PaperKind.MonarchEnvelope.ToString(), "御用信封(3.875英寸×7.5英寸)",Synelix.Enterprise.MathUtils.Round(98.42106652259827),Synelix.Enterprise.MathUtils.Round(190.49238681793213)); 
					/// 6 3/4 Envelope, 3 5/8 x 6 1/2 in.
					papers[38] = new Paper(PaperKind.PersonalEnvelope, PaperKind.PersonalEnvelope.ToString(), "6 3/4信封(3.625英寸×6.5英寸)",Synelix.Enterprise.MathUtils.Round(92.07132029533386),Synelix.Enterprise.MathUtils.Round(165.0934019088745)); 
					/// US Std Fanfold, 14 7/8 x 11 in.
					papers[39] = new Paper(PaperKind.USStandardFanfold, PaperKind.USStandardFanfold.ToString(), "美式办公表格纸(14.875英寸×11英寸)",Synelix.Enterprise.MathUtils.Round(377.80990052223206),Synelix.Enterprise.MathUtils.Round(279.3888339996338)); 
					/// German Std Fanfold, 8 1/2 x 12 in.
					papers[40] = new Paper(PaperKind.GermanStandardFanfold, PaperKind.GermanStandardFanfold.ToString(), "德式办公表格纸(8.5英寸×12英寸)",Synelix.Enterprise.MathUtils.Round(215.89137172698975),Synelix.Enterprise.MathUtils.Round(304.7878189086914)); 
					/// German Legal Fanfold, 8 1/2 x 13 in.
					papers[41] = new Paper(PaperKind.GermanLegalFanfold, PaperKind.GermanLegalFanfold.ToString(), "德式法律表格纸(8.5英寸×13英寸)",Synelix.Enterprise.MathUtils.Round(215.89137172698975),Synelix.Enterprise.MathUtils.Round(330.186803817749)); 
					/// ISO B4, 250 x 353 mm.
					papers[42] = new Paper(PaperKind.IsoB4, PaperKind.IsoB4.ToString(), "ISO-B4纸(250毫米×353毫米)",250,353); 
					/// Japanese Postcard, 100 x 148 mm.
					papers[43] = new Paper(PaperKind.JapanesePostcard, PaperKind.JapanesePostcard.ToString(), "日式明信片(100毫米×148毫米)",100,148); 
					/// Standard Paper, 9 x 11 in.
					papers[44] = new Paper(PaperKind.Standard9x11, PaperKind.Standard9x11.ToString(), "标准用纸(9英寸×11英寸)",Synelix.Enterprise.MathUtils.Round(228.59086418151855),Synelix.Enterprise.MathUtils.Round(279.3888339996338)); 
					/// Standard Paper, 10 x 11 in.
					papers[45] = new Paper(PaperKind.Standard10x11, PaperKind.Standard10x11.ToString(), "标准用纸(10英寸×11英寸)",Synelix.Enterprise.MathUtils.Round(253.98984909057617),Synelix.Enterprise.MathUtils.Round(279.3888339996338)); 
					/// Standard Paper, 15 x 11 in.
					papers[46] = new Paper(PaperKind.Standard15x11, PaperKind.Standard15x11.ToString(), "标准用纸(15英寸×11英寸)",Synelix.Enterprise.MathUtils.Round(380.98477363586426),Synelix.Enterprise.MathUtils.Round(279.3888339996338)); 
					/// Invite Envelope, 220 x 220 mm.
					papers[47] = new Paper(PaperKind.InviteEnvelope, PaperKind.InviteEnvelope.ToString(), "邀请函信封(220毫米×220毫米)",220,220); 
					/// Letter Extra Paper, 9 275 x 12 in.
					papers[48] = new Paper(PaperKind.LetterExtra, PaperKind.LetterExtra.ToString(), "扩展信纸(9.275英寸×12英寸)",Synelix.Enterprise.MathUtils.Round(235.5755850315094),Synelix.Enterprise.MathUtils.Round(304.7878189086914)); 
					/// Legal Extra Paper, 9 275 x 15 in.
					papers[49] = new Paper(PaperKind.LegalExtra, PaperKind.LegalExtra.ToString(), "扩展信纸(9.275英寸×15英寸)",Synelix.Enterprise.MathUtils.Round(235.5755850315094),Synelix.Enterprise.MathUtils.Round(380.98477363586426)); 
					/// Tabloid Extra Paper, 11.69 x 18 in.
					papers[50] = new Paper(PaperKind.TabloidExtra, PaperKind.TabloidExtra.ToString(), "扩展新闻纸(11.69英寸×18英寸)",Synelix.Enterprise.MathUtils.Round(296.9141335868835),Synelix.Enterprise.MathUtils.Round(457.1817283630371)); 
					/// A4 Extra Paper, 236 x 322 mm.
					papers[51] = new Paper(PaperKind.A4Extra, PaperKind.A4Extra.ToString(), "扩展A4纸(236毫米×322毫米)",236,322);  
					/// Letter Transverse Paper, 8 275 x 11 in.
					papers[52] = new Paper(PaperKind.LetterTransverse, PaperKind.LetterTransverse.ToString(), "横向信纸(8.275英寸×11英寸)",Synelix.Enterprise.MathUtils.Round(210.1766001224518),Synelix.Enterprise.MathUtils.Round(279.3888339996338)); 
					/// A4 Transverse Paper, 210 x 297 mm.
					papers[53] = new Paper(PaperKind.A4Transverse, PaperKind.A4Transverse.ToString(), "横向A4纸(210毫米×297毫米)",210,297); 
					/// Letter Extra Transverse Paper, 9275 x 12 in.
					papers[54] = new Paper(PaperKind.LetterExtraTransverse, PaperKind.LetterExtraTransverse.ToString(), "扩展横向信纸(9.275英寸×12英寸)",Synelix.Enterprise.MathUtils.Round(235.5755850315094),Synelix.Enterprise.MathUtils.Round(304.7878189086914)); 
					/// SuperA/SuperA/A4 227 x 356 mm.
					papers[55] = new Paper(PaperKind.APlus, PaperKind.APlus.ToString(), "超大A4纸(227毫米×356毫米)",227,356); 
					///  SuperB/SuperB/A3 305 x 487 mm.
					papers[56] = new Paper(PaperKind.BPlus, PaperKind.BPlus.ToString(), "超大A3纸(305毫米×487毫米)",305,487); 
					/// Letter Plus Paper, 8.5 x 12.69 in.
					papers[57] = new Paper(PaperKind.LetterPlus, PaperKind.LetterPlus.ToString(), "加强型信纸(8.5英寸×12.69英寸)",Synelix.Enterprise.MathUtils.Round(215.89137172698975),Synelix.Enterprise.MathUtils.Round(322.3131184959411)); 
					/// A4 Plus Paper, 210 x 330 mm.
					papers[58] = new Paper(PaperKind.A4Plus, PaperKind.A4Plus.ToString(), "加强型A4纸(210毫米×330毫米)",210,330); 
					/// A5 Transverse Paper, 148 x 210 mm.
					papers[59] = new Paper(PaperKind.A5Transverse, PaperKind.A5Transverse.ToString(), "横向A5纸(148毫米×210毫米)",148,210); 
					/// JIS B5 Transverse Paper, 182 x 257 mm.
					papers[60] = new Paper(PaperKind.B5Transverse, PaperKind.B5Transverse.ToString(), "JIS横向B5纸(182毫米×257毫米)",182,257); 
					/// A3 Extra Paper, 322 x 445 mm.
					papers[61] = new Paper(PaperKind.A3Extra, PaperKind.A3Extra.ToString(), "扩展A3纸(322毫米×445毫米)",322,445); 
					/// A5 Extra Paper, 174 x 235 mm.
					papers[62] = new Paper(PaperKind.A5Extra, PaperKind.A5Extra.ToString(), "扩展A5纸(174毫米×235毫米)",174,235);  
					/// ISO B5 Extra Paper, 201 x 276 mm.
					papers[63] = new Paper(PaperKind.B5Extra, PaperKind.B5Extra.ToString(), "ISO扩展B5纸(201毫米×276毫米)",201,276); 
					/// A2 Paper, 420 x 594 mm.
					papers[64] = new Paper(PaperKind.A2, PaperKind.A2.ToString(), "A2纸(420毫米×594毫米)",420,594); 
					/// A3 Transverse Paper, 297 x 420 mm.
					papers[65] = new Paper(PaperKind.A3Transverse, PaperKind.A3Transverse.ToString(), "横向A3纸(297毫米×420毫米)",297,420); 
					/// A3 Extra Transverse Paper, 322 x 445 mm.
					papers[66] = new Paper(PaperKind.A3ExtraTransverse, PaperKind.A3ExtraTransverse.ToString(), "横向扩展A3纸(322毫米×445毫米)",322,445); 
					///  Japanese Double Postcard, 200 x 148 mm.
					papers[67] = new Paper(PaperKind.JapaneseDoublePostcard, PaperKind.JapaneseDoublePostcard.ToString(), "日式双面明信片(200毫米×148毫米)",200,148); 
					/// A6 Paper, 105 x 148 mm.
					papers[68] = new Paper(PaperKind.A6, PaperKind.A6.ToString(), "A6纸(105毫米×148毫米)",105,148); 
					/// Letter Rotated, 11 x 8 1/2 in.
					papers[69] = new Paper(PaperKind.LetterRotated, PaperKind.LetterRotated.ToString(), "横向信纸(11英寸×8.5英寸)",Synelix.Enterprise.MathUtils.Round(279.3888339996338),Synelix.Enterprise.MathUtils.Round(215.89137172698975)); 
					/// A3 Rotated, 420 x 297 mm.
					papers[104] = new Paper(PaperKind.A3Rotated, PaperKind.A3Rotated.ToString(), "横向A3纸(420毫米×297毫米)",420,297); 
					/// A4 Rotated, 297 x 210 mm.
					papers[70] = new Paper(PaperKind.A4Rotated, PaperKind.A4Rotated.ToString(), "横向A4纸(297毫米×210毫米)",297,210); 
					/// A5 Rotated, 210 x 148 mm.
					papers[71] = new Paper(PaperKind.A5Rotated, PaperKind.A5Rotated.ToString(), "横向A5纸(210毫米×148毫米)",210,148); 
					/// B4 (JIS) Rotated, 364 x 257 mm.
					papers[105] = new Paper(PaperKind.B4JisRotated, PaperKind.B4JisRotated.ToString(), "JIS横向B4纸(364毫米×257毫米)",364,257); 
					/// B5 (JIS) Rotated, 257 x 182 mm.
					papers[72] = new Paper(PaperKind.B5JisRotated, PaperKind.B5JisRotated.ToString(), "JIS横向B5纸(257毫米×182毫米)",257,182); 
					/// Japanese Postcard Rotated, 148 x 100 mm.
					papers[106] = new Paper(PaperKind.JapanesePostcardRotated, PaperKind.JapanesePostcardRotated.ToString(), "日式横向明信片(148毫米×100毫米)",148,100); 
					/// Japanese Double Postcard Rotated, 148 x 200 mm.
					papers[73] = new Paper(PaperKind.JapaneseDoublePostcardRotated, PaperKind.JapaneseDoublePostcardRotated.ToString(), "日式横向双面明信片(148毫米×200毫米)",148,200); 
					/// A6 Rotated, 148 x 105 mm.
					papers[74] = new Paper(PaperKind.A6Rotated, PaperKind.A6Rotated.ToString(), "横向A6纸(148毫米×105毫米)",148,105); 
					/// JIS B6 Paper, 128 x 182 mm.
					papers[75] = new Paper(PaperKind.B6Jis, PaperKind.B6Jis.ToString(), "JIS-B6纸(128毫米×182毫米)",128,182); 
					/// JIS B6 Rotated, 182 x 128 mm.
					papers[76] = new Paper(PaperKind.B6JisRotated, PaperKind.B6JisRotated.ToString(), "JIS横几B6纸(182毫米×128毫米)",182,128); 
					/// Standard Paper, 12 x 11 in.
					papers[77] = new Paper(PaperKind.Standard12x11, PaperKind.Standard12x11.ToString(), "标准用纸(12英寸×11英寸)",Synelix.Enterprise.MathUtils.Round(304.7878189086914),Synelix.Enterprise.MathUtils.Round(279.3888339996338)); 
					/// Prc 16K Paper, 146 x 215 mm.
					papers[78] = new Paper(PaperKind.Prc16K, PaperKind.Prc16K.ToString(), "中式16开纸(146×215毫米)",146,215); 
					/// Prc 32K Paper, 97 x 151 mm.
					papers[79] = new Paper(PaperKind.Prc32K, PaperKind.Prc32K.ToString(), "中式32开纸(97×151毫米)",97,151); 
					/// Prc 32K Big Paper, 97 x 151 mm.
					papers[80] = new Paper(PaperKind.Prc32KBig, PaperKind.Prc32KBig.ToString(), "中式大32开纸(97×151毫米)",97,151); 
					/// Prc #1 Envelope, 102 x 165 mm.
					papers[81] = new Paper(PaperKind.PrcEnvelopeNumber1, PaperKind.PrcEnvelopeNumber1.ToString(), "中式1号信封(102×165毫米)",102,165); 
					/// Prc #2 Envelope, 102 x 176 mm.
					papers[82] = new Paper(PaperKind.PrcEnvelopeNumber2, PaperKind.PrcEnvelopeNumber2.ToString(), "中式2号信封(102×176毫米)",102,176);  
					/// Prc #3 Envelope, 125 x 176 mm.
					papers[83] = new Paper(PaperKind.PrcEnvelopeNumber3, PaperKind.PrcEnvelopeNumber3.ToString(), "中式3号信封(125×176毫米)",125,176); 
					/// Prc #4 Envelope, 110 x 208 mm.
					papers[84] = new Paper(PaperKind.PrcEnvelopeNumber4, PaperKind.PrcEnvelopeNumber4.ToString(), "中式4号信封(110×208毫米)",110,208); 
					/// Prc #5 Envelope, 110 x 220 mm.
					papers[85] = new Paper(PaperKind.PrcEnvelopeNumber5, PaperKind.PrcEnvelopeNumber5.ToString(), "中式5号信封(110×220毫米)",110,220); 
					/// Prc #6 Envelope, 120 x 230 mm.
					papers[86] = new Paper(PaperKind.PrcEnvelopeNumber6, PaperKind.PrcEnvelopeNumber6.ToString(), "中式6号信封(120×230毫米)",120,230); 
					/// Prc #7 Envelope, 160 x 230 mm.
					papers[87] = new Paper(PaperKind.PrcEnvelopeNumber7, PaperKind.PrcEnvelopeNumber7.ToString(), "中式7号信封(160×230毫米)",160,230); 
					/// Prc #8 Envelope, 120 x 309 mm.
					papers[88] = new Paper(PaperKind.PrcEnvelopeNumber8, PaperKind.PrcEnvelopeNumber8.ToString(), "中式8号信封(120×309毫米)",120,309); 
					/// Prc #9 Envelope, 229 x 324 mm.
					papers[89] = new Paper(PaperKind.PrcEnvelopeNumber9, PaperKind.PrcEnvelopeNumber9.ToString(), "中式9号信封(229×324毫米)",229,324); 
					/// Prc #10 Envelope, 324 x 458 mm.
					papers[90] = new Paper(PaperKind.PrcEnvelopeNumber10, PaperKind.PrcEnvelopeNumber10.ToString(), "中式10号信封(324×458毫米)",324,458); 
					/// Prc 16K Rotated, 146 x 215 mm.
					papers[91] = new Paper(PaperKind.Prc16KRotated, PaperKind.Prc16KRotated.ToString(), "中式横向16开纸(146×215毫米)",146,215);
					/// Prc 32K Rotated, 97 x 151 mm.
					papers[92] = new Paper(PaperKind.Prc32KRotated, PaperKind.Prc32KRotated.ToString(), "中式横向32开纸(97×151毫米)",97,151); 
					/// Prc 32K Big Rotated, 97 x 151 mm.
					papers[93] = new Paper(PaperKind.Prc32KBigRotated, PaperKind.Prc32KBigRotated.ToString(), "中式横向大32开纸(97×151毫米)",97,151); 
					/// Prc #1 Envelope Rotated, 165 x 102 mm.
					papers[94] = new Paper(PaperKind.PrcEnvelopeNumber1Rotated, PaperKind.PrcEnvelopeNumber1Rotated.ToString(), "中式横向1号信封(165×102毫米)",165,102); 
					/// Prc #2 Envelope Rotated, 176 x 102 mm.
					papers[95] = new Paper(PaperKind.PrcEnvelopeNumber2Rotated, PaperKind.PrcEnvelopeNumber2Rotated.ToString(), "中式横向2号信封(176×102毫米)",176,102); 
					/// Prc #3 Envelope Rotated, 176 x 125 mm.
					papers[96] = new Paper(PaperKind.PrcEnvelopeNumber3Rotated, PaperKind.PrcEnvelopeNumber3Rotated.ToString(), "中式横向3号信封(176×125毫米)",176,125); 
					/// Prc #4 Envelope Rotated, 208 x 110 mm.
					papers[97] = new Paper(PaperKind.PrcEnvelopeNumber4Rotated, PaperKind.PrcEnvelopeNumber4Rotated.ToString(), "中式横向4号信封(208×110毫米)",208,110); 
					/// Prc #5 Envelope Rotated, 220 x 110 mm.
					papers[98] = new Paper(PaperKind.PrcEnvelopeNumber5Rotated, PaperKind.PrcEnvelopeNumber5Rotated.ToString(), "中式横向5号信封(220×110毫米)",220,110); 
					/// Prc #6 Envelope Rotated, 230 x 120 mm.
					papers[99] = new Paper(PaperKind.PrcEnvelopeNumber6Rotated, PaperKind.PrcEnvelopeNumber6Rotated.ToString(), "中式横向6号信封(230×120毫米)",230,120); 
					/// Prc #7 Envelope Rotated, 230 x 160 mm.
					papers[100] = new Paper(PaperKind.PrcEnvelopeNumber7Rotated, PaperKind.PrcEnvelopeNumber7Rotated.ToString(), "中式横向7号信封(230×160毫米)",230,160); 
					/// Prc #8 Envelope Rotated, 309 x 120 mm.
					papers[101] = new Paper(PaperKind.PrcEnvelopeNumber8Rotated, PaperKind.PrcEnvelopeNumber8Rotated.ToString(), "中式横向8号信封(309×120毫米)",309,120); 
					/// Prc #9 Envelope Rotated, 229 x 324 mm.
					papers[102] = new Paper(PaperKind.PrcEnvelopeNumber9Rotated, PaperKind.PrcEnvelopeNumber9Rotated.ToString(), "中式横向9号信封(229×324毫米)",229,324); 
					/// Prc #10 Envelope Rotated, 458 x 324 mm.
					papers[103] = new Paper(PaperKind.PrcEnvelopeNumber10Rotated, PaperKind.PrcEnvelopeNumber10Rotated.ToString(), "中式横向10号信封(458×324毫米)",458,324); 
 
					// The cache is filled only after every slot has been assigned, so a reader
					// never sees a half-built table stored in FPapers.
					FPapers=papers;
				}
				return FPapers;
			}
		}

		private Paper FDefaultPaper;
		public Paper DefaultPaper
		{
			get {return FDefaultPaper;}
			set {FDefaultPaper=value;}
		}

		/// <summary>
		/// The width of the corner handles is a fixed 3 and cannot be configured.
		/// </summary>
		public int CornerHandleWidth
		{
			get{return 3;}
		}
        /// <summary>
        /// The form and compiler types below start as null. Whoever sets up the environment assigns
        /// them, so the designer can create these forms through their Type.
        /// </summary>
        private Type FReportDesignFormType = null;
        public Type ReportDesignFormType
        {
            get { return FReportDesignFormType; }
            set { FReportDesignFormType = value; }
        }

        private Type FReportInputFormType = null;
        public Type ReportInputFormType
        {
            get { return FReportInputFormType; }
            set { FReportInputFormType = value; }
        }


		private Type FReportPreviewFormType=null;
        public Type ReportPreviewFormType
		{
			get{return FReportPreviewFormType;}
			set{FReportPreviewFormType=value;}
		}

		private Type FReportPreviewType=null;
		public Type ReportPreviewType
		{
			get{return FReportPreviewType;} 
			set{FReportPreviewType=value;}
		}

		private Type FReportCompilerType=null;

		public Type ReportCompilerType
		{
			get{return FReportCompilerType;}
			set{FReportCompilerType=value;}
		}

		/// <summary>
		/// Names of the clipboard formats used for report, cell and page data. They are public
		/// fields, so a change here affects every reader that looks up the same format name.
		/// </summary>
		public string Report_Clipboard_Flag_Name="Synelix_Report_Clipboard_Flag";//剪贴板格式

		public string Report_Cell_Clipboard_Flag="Synelix_Report_Cell_Clipboard_Flag";//剪贴板格式

		public string Report_Page_Clipboard_Flag="Synelix_Report_Page_Clipboard_Flag";//剪贴板格式

		/// <summary>
		/// This is the same object that the constructor styles and the loader updates in place.
		/// Assigning a new FrameLine replaces it, and the replacement is what SaveToReportIniFile
		/// writes.
		/// </summary>
		private FrameLine FGridLine=null;
		public FrameLine GridLine
		{
			get{return FGridLine;}
			set{FGridLine=value;}
		}

		private int FMinSize;
		public int MinSize
		{
			get {return FMinSize;}
			set {FMinSize=value;}
		}

		private int FMaxSize;
		public int MaxSize
		{
			get {return FMaxSize;}
			set {FMaxSize=value;}
		}

		/// <summary>
		/// PreviewProgress and PrintProgress have no explicit default here, so they start as false
		/// unless the INI file sets them.
		/// </summary>
		private bool FPreviewProgress;
		public bool PreviewProgress
		{
			get{return FPreviewProgress;}
			set{FPreviewProgress=value;}
		}

		private bool FPrintProgress;
		public bool PrintProgress
		{
			get{return FPrintProgress;}
			set{FPrintProgress=value;}
		}
	}
}
