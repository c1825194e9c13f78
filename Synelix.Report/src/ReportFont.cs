/*
 * Holds a report font as name, point size, style flags and character set. It creates GDI+ Font
 * objects from these values and converts them to and from a "name,size,style,charset" text form.
 * The parameterless constructor and RestoreToDefault take every value from
 * ReportGlobal.ReportEnvironment.DefaultFont, and IsDefault compares against the same source.
 * SaveToXmlNode writes the text form to an attribute only when the font differs from that default.
 * LoadFromXmlNode restores the default when the attribute is absent, so the two methods
 * round-trip.
 */
using System;
using System.Xml;
using System.Globalization;
using System.Drawing;

namespace Synelix.Report
{
	public class ReportFont : DataElement
	{
		private string FName;
		private float FSize;
		private FontStyle FStyle;
		private FontCharSet.DataType FCharSet;

		public ReportFont()
		{			
			FName = ReportGlobal.ReportEnvironment.DefaultFont.Name;
			FSize = ReportGlobal.ReportEnvironment.DefaultFont.Size;
			FStyle = ReportGlobal.ReportEnvironment.DefaultFont.Style;
			FCharSet = (FontCharSet.DataType)ReportGlobal.ReportEnvironment.DefaultFont.GdiCharSet;
		}

		/// <summary>
		/// Fonts built from a name and size get Regular style and the Local character set, not the
		/// environment default.
		/// </summary>
		public ReportFont(string name, float size)
		{
			FName = name;
			FSize = size;
			FStyle = FontStyle.Regular;
			FCharSet = FontCharSet.DataType.Local;
		}
		public ReportFont(string name, float size, FontStyle style)
		{
			FName = name;
			FSize = size;
			FStyle = style;
			FCharSet = FontCharSet.DataType.Local;
		}
		public ReportFont(string name, float size, FontStyle style, FontCharSet.DataType fcs)
		{
			FName = name;
			FSize = size;
			FStyle = style;
			FCharSet = fcs;
		}

		public Font CreateFont()
		{			
			// Size is in points, and the character set is passed as the GDI charset byte.
			return new Font(FName, FSize, FStyle, GraphicsUnit.Point,(byte)FCharSet);
		}

		/// <summary>
		/// Scale is a percentage: size 10 at Scale 150 gives 10*150/100 = 15 points, computed in
		/// float because FSize is float.
		/// </summary>
		public Font CreateFont(int Scale)
		{			
			return new Font(FName, FSize * Scale / 100, this.FStyle, GraphicsUnit.Point,(byte)FCharSet);
		}

		#region DataElement 成员

		/// <summary>
		/// 是否是默认值
		/// </summary>
		public override bool IsDefault
		{
			// Size is compared as an exact float, so any difference from the default size, however
			// small, counts as non-default.
			get { return (FName == ReportGlobal.ReportEnvironment.DefaultFont.Name)
					&& (FSize == ReportGlobal.ReportEnvironment.DefaultFont.Size)
					&& (FStyle == ReportGlobal.ReportEnvironment.DefaultFont.Style)
					&& ((int)FCharSet == ReportGlobal.ReportEnvironment.DefaultFont.GdiCharSet);
			}
		}

		/// <summary>
		/// 转化为默认字符串
		/// </summary>
		/// <returns></returns>
		public override string ToDefaultString()
		{
			// Invariant culture keeps the decimal separator a dot, as in "10.5", which FromString
			// parses back with the same culture; the character set is written as its integer.
			return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", 
									Name, Size, 
									ReportFontStyle.ToDefaultString(FStyle), 
									(int)CharSet);
		}

		/// <summary>
		/// 转化为本地化字符串
		/// </summary>
		/// <returns></returns>
		public override string ToLocalString()
		{
			// Uses the current culture and localized style and charset names, for display.
			return string.Format("{0},{1},{2},{3}", 
									Name, Size, 
									ReportFontStyle.ToLocalString(FStyle) , 
									FontCharSet.ToLocalString(CharSet));
		}

		/// <summary>
		/// 恢复为默认值
		/// </summary>
		public override void RestoreToDefault()
		{
			FName = ReportGlobal.ReportEnvironment.DefaultFont.Name;
			FSize = ReportGlobal.ReportEnvironment.DefaultFont.Size;
			FStyle = ReportGlobal.ReportEnvironment.DefaultFont.Style;
			FCharSet = (FontCharSet.DataType)ReportGlobal.ReportEnvironment.DefaultFont.GdiCharSet;
		}

		/// <summary>
		/// 由字符串转化为字体
		/// </summary>
		/// <param name="Value"></param>
		public override void FromString(string Value)
		{			
			string[] rgbs = Value.Split(',');
			// Any count other than exactly four comma-separated parts, including a font name that
			// contains a comma, resets the font to the default instead of throwing.
			if (rgbs.GetLength(0) != 4)
			{
				this.RestoreToDefault();
				return;
			}
			Name = rgbs[0].ToString();	
			// A "点" suffix on the size part is removed first; any other non-numeric text makes
			// Convert.ToSingle throw.
			Size = Convert.ToSingle(rgbs[1].Replace("点",""), CultureInfo.InvariantCulture);	
			Style = ReportFontStyle.ToDataType(rgbs[2]);	
			CharSet = FontCharSet.ToDataType(rgbs[3]);	
		}

		/// <summary>
		/// 保存为XML文档格式
		/// </summary>
		/// <param name="Node"></param>
		/// <param name="Prefix"></param>
		public override void SaveToXmlNode(XmlElement Node, string Prefix)
		{
			if (!IsDefault)
			{
				Node.SetAttribute(Prefix, ToDefaultString());
			}
		}

		/// <summary>
		/// 由XML文档格式载入
		/// </summary>
		/// <param name="Node"></param>
		/// <param name="Prefix"></param>
		public override void LoadFromXmlNode(XmlElement Node, string Prefix)
		{
			if (Node.HasAttribute(Prefix)) { this.FromString(Node.GetAttribute(Prefix)); }
			else { this.RestoreToDefault(); }			
		}

		/// <summary>
		/// 由数据源复制数据
		/// </summary>
		/// <param name="Source"></param>
		public override void Assign(DataElement Source)
		{
			base.Assign (Source);
			// Only a ReportFont source copies the four font values; any other source gets the base
			// Assign alone.
			if (Source is ReportFont)
			{
				FName = (Source as ReportFont).FName;
				FSize = (Source as ReportFont).FSize;
				FStyle = (Source as ReportFont).FStyle;
				FCharSet = (Source as ReportFont).FCharSet;
			}
		}
		#endregion

		#region Event

		/// <summary>
		/// 大小
		/// </summary>
		public float Size
		{
			get { return FSize; }
			set { FSize = value; }
		}
	
		/// <summary>
		/// 粗体
		/// </summary>
		public bool Bold
		{
			// Each style property tests or sets one FontStyle bit and leaves the other bits
			// unchanged.
			get { return ((FStyle & FontStyle.Bold) == FontStyle.Bold); }
			set 
			{ 
				if (value) { FStyle |= FontStyle.Bold; }
				else { FStyle &= ~FontStyle.Bold; }
			}
		}

		/// <summary>
		/// 斜体
		/// </summary>
		public bool Italic
		{
			get { return ((FStyle & FontStyle.Italic) == FontStyle.Italic); }
			set 
			{ 
				if (value) { FStyle |= FontStyle.Italic; }
				else { FStyle &= ~FontStyle.Italic; }
			}
		}

		/// <summary>
		/// 下划线
		/// </summary>
		public bool Underline
		{
			get { return ((FStyle & FontStyle.Underline)  == FontStyle.Underline); }
			set 
			{ 
				if (value) { FStyle |= FontStyle.Underline; }
				else { FStyle &= ~FontStyle.Underline; }
			}
		}

		/// <summary>
		/// 删除线
		/// </summary>
		public bool Strikeout
		{
			get { return ( (FStyle & FontStyle.Strikeout) == FontStyle.Strikeout); }
			set 
			{ 
				if (value) { FStyle |= FontStyle.Strikeout; }
				else { FStyle &= ~FontStyle.Strikeout; }
			}
		}

		/// <summary>
		/// 字体名称
		/// </summary>
		public string Name
		{
			get { return FName; }
			set { if (FName != value) { FName = value; } }
		}

		/// <summary>
		/// 字符集
		/// </summary>
		public FontCharSet.DataType CharSet
		{
			get { return FCharSet; }
			set { if (FCharSet != value) { FCharSet = value; } }
		}

		/// <summary>
		/// 样式
		/// </summary>
		public FontStyle Style
		{
			get { return FStyle; }
			set { if (FStyle != value) { FStyle = value; } }
		}
		#endregion
	}
}
