/*
 * Converts between System.Drawing ImageFormat values and their text names for the nine built-in
 * formats, so a format can be stored as a string and read back. ImageFormat2String and
 * String2ImageFormat undo each other for those nine.
 */
using System;
using System.Drawing.Imaging;

namespace Synelix.Report
{
	/// <summary>
	/// ReportConvert 的摘要说明。
	/// </summary>
	public class ReportConvert
	{
		/// <summary>
		/// ImageFormat.Equals compares the format GUID, so a format built from the same GUID as a
		/// built-in one also matches. The returned text is that built-in's ToString, such as "Png".
		/// </summary>
		public string ImageFormat2String(ImageFormat ImgFmt)
		{
			if (ImgFmt.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
			{
				return System.Drawing.Imaging.ImageFormat.Bmp.ToString();
			}
			else if (ImgFmt.Equals(System.Drawing.Imaging.ImageFormat.Emf))
			{
				return System.Drawing.Imaging.ImageFormat.Emf.ToString();
			}
			else if (ImgFmt.Equals(System.Drawing.Imaging.ImageFormat.Exif))
			{
				return System.Drawing.Imaging.ImageFormat.Exif.ToString();
			}
			else if (ImgFmt.Equals(System.Drawing.Imaging.ImageFormat.Gif))
			{
				return System.Drawing.Imaging.ImageFormat.Gif.ToString();
			}
			else if (ImgFmt.Equals(System.Drawing.Imaging.ImageFormat.Icon))
			{
				return System.Drawing.Imaging.ImageFormat.Icon.ToString();
			}
			else if (ImgFmt.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
			{
				return System.Drawing.Imaging.ImageFormat.Jpeg.ToString();
			}
			else if (ImgFmt.Equals(System.Drawing.Imaging.ImageFormat.Png))
			{
				return System.Drawing.Imaging.ImageFormat.Png.ToString();
			}
			else if (ImgFmt.Equals(System.Drawing.Imaging.ImageFormat.Tiff))
			{
				return System.Drawing.Imaging.ImageFormat.Tiff.ToString();
			}
			else if (ImgFmt.Equals(System.Drawing.Imaging.ImageFormat.Wmf))
			{
				return System.Drawing.Imaging.ImageFormat.Wmf.ToString();
			}
			else
			{
				// Any other format, including one with a custom GUID, gets this fixed placeholder
				// text, which String2ImageFormat does not recognise and turns into null.
				return "(未知格式)";
			}
		}

		/// <summary>
		/// Matching is exact and case-sensitive through string ==, so "png" or " Png" fall through
		/// to null. A null input also returns null, since it equals none of the names.
		/// </summary>
		public ImageFormat String2ImageFormat(string ImgFmt)
		{
			if (ImgFmt == System.Drawing.Imaging.ImageFormat.Bmp.ToString())
			{
				return System.Drawing.Imaging.ImageFormat.Bmp;
			}
			else if (ImgFmt == System.Drawing.Imaging.ImageFormat.Emf.ToString())
			{
				return System.Drawing.Imaging.ImageFormat.Emf;
			}
			else if (ImgFmt == System.Drawing.Imaging.ImageFormat.Exif.ToString())
			{
				return System.Drawing.Imaging.ImageFormat.Exif;
			}
			else if (ImgFmt == System.Drawing.Imaging.ImageFormat.Gif.ToString())
			{
				return System.Drawing.Imaging.ImageFormat.Gif;
			}
			else if (ImgFmt == System.Drawing.Imaging.ImageFormat.Icon.ToString())
			{
				return System.Drawing.Imaging.ImageFormat.Icon;
			}
			else if (ImgFmt == System.Drawing.Imaging.ImageFormat.Jpeg.ToString())
			{
				return System.Drawing.Imaging.ImageFormat.Jpeg;
			}
			else if (ImgFmt == System.Drawing.Imaging.ImageFormat.Png.ToString())
			{
				return System.Drawing.Imaging.ImageFormat.Png;
			}
			else if (ImgFmt == System.Drawing.Imaging.ImageFormat.Tiff.ToString())
			{
				return System.Drawing.Imaging.ImageFormat.Tiff;
			}
			else if (ImgFmt == System.Drawing.Imaging.ImageFormat.Wmf.ToString())
			{
				return System.Drawing.Imaging.ImageFormat.Wmf;
			}
			else
			{
				// Callers get null for unknown text and must check for it before using the result.
				return null;
			}
		}

	}
}
