/*
 * Pairs a font style with a colour and supplies a TypeConverter that turns such a pair into
 * "style,colorName" text and back. The converter can also produce an InstanceDescriptor naming the
 * (FontStyle, Color) constructor, so a designer can emit constructor code. GetPropertiesSupported
 * and GetProperties expose Style and Color as expandable sub-properties.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Globalization;

namespace Synelix.Enterprise.SyntaxEditor {
	public class FontTable {
		private System.Drawing.Color FColor;
		private FontStyle FStyle;

		public FontTable(FontStyle style, Color color) {
			FStyle = style;
			FColor = color;
		}

		public Color Color {
			get { return FColor; }
			set { FColor = value; }
		}

		public FontStyle Style {
			get { return FStyle; }
			set { FStyle = value; }
		}

		/// <summary>
		/// Gives "style,colorName", e.g. "Bold, Italic,Red"; a combined style's ToString uses ", "
		/// as separator, which ConvertFrom also accepts.
		/// </summary>
		public override String ToString() {
			return String.Format("{0},{1}", FStyle.ToString(), FColor.Name);
		}
	}

	class FontTableConverter : TypeConverter  {
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			if (sourceType == typeof(string)) {
				return true;
			}

			return base.CanConvertFrom(context,sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			if (destinationType == typeof(string)) {
				return true;
			}

			if (destinationType == typeof(InstanceDescriptor)) {
				return true;
			}

			return base.CanConvertTo(context,destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
			Type destinationType) {

			if (destinationType == typeof(string)) {
				FontTable ft = (FontTable) value;
				return ft.ToString();
			}

			if (destinationType == typeof(InstanceDescriptor)) {
				// The descriptor points at the two-argument constructor with the current Style and
				// Color, which is enough to rebuild an equal FontTable.
				ConstructorInfo ctor = typeof(FontTable).GetConstructor(new Type[]{typeof(FontStyle),typeof(Color)});
				FontTable ft = (FontTable) value;
				return new InstanceDescriptor(ctor,new object[]{ft.Style,ft.Color});
			}

			return base.ConvertTo(context,culture,value,destinationType);
		}

		/// <summary>
		/// Maps one style name to its flag. "Regular" and any name it does not recognize give
		/// FontStyle.Regular, which is zero and so adds nothing when ORed in.
		/// </summary>
		private FontStyle Chinese2FontStyle(String FontStyleName) {
			switch (FontStyleName) {
				case "Regular":
					break;
				case "Bold":
					return FontStyle.Bold;
				case "Italic":
					return FontStyle.Italic;
				case "Underline":
					return FontStyle.Underline;
				case "Strikeout":
					return FontStyle.Strikeout;
			}
			return FontStyle.Regular;
		}

		/// <summary>
		/// Expects "style,colorName", e.g. "Bold|Italic,Red" gives Bold|Italic in red; the text after
		/// the last comma is the color, earlier commas separate styles; no comma throws ArgumentException.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			if (value is string) {
				String tx = value.ToString();
				String[] Parts = tx.Split(',');
				// Fewer than two parts means there is no comma, so there is no colour to read.
				if (Parts.GetLength(0) < 2) {
					throw new ArgumentException("非法参数格式");
				}

				// Everything before the last comma is style text, and joining with '|' then
				// splitting again lets both separators work. Example: "Bold, Italic,Red" splits
				// into "Bold", " Italic" and "Red"; the first two become "Bold| Italic", then
				// "Bold" and " Italic", which the loop below trims.
				String[] tFontStyle = String.Join("|", Parts, 0, Parts.Length - 1).Split('|');
				FontStyle fs = FontStyle.Regular;
				for (int i = 0; i < tFontStyle.Length; i++) {
					fs |= Chinese2FontStyle(tFontStyle[i].Trim());
				}

				Color c = Color.FromName(Parts[Parts.Length - 1]);
				FontTable ft = new FontTable(fs,c);
				System.Diagnostics.Debug.WriteLine("OK");
				return ft;
			}

			System.Diagnostics.Debug.WriteLine("Other");
			return base.ConvertFrom(context,culture, value);
		}

		public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
			return true;
		}

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context,
			object value, Attribute[] attributes) {

			// Returns the properties of FontTable itself, filtered by the given attributes.
			return TypeDescriptor.GetProperties(typeof(FontTable),attributes);
		}
	}
}
