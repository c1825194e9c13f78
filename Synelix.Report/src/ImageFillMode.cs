/*
 * Converts image fill modes to localized display names and integers, and back from strings;
 * ToDataType accepts the digit, the English name or the localized name of each of the first four
 * modes.
 */
namespace Synelix.Report
{
	public class ImageFillMode
	{
		public enum DataType
		{
			None,
			Fill,
			Vertical,
			Horizontal,
			Auto
		}
		public static string ToLocalString(DataType dt)
		{
			switch (dt) {
				case DataType.None:
					return "原大";
				case DataType.Fill:
					return "全部填充";
				case DataType.Vertical:
					return "垂直填充";
				case DataType.Horizontal:
					return "水平填充";
				default :
					return "自动填充";
			}
		}
		public static int ToInteger(DataType dt)
		{
			return (int)dt;
		}
		public static DataType ToDataType(string dt)
		{
			// "Default" maps to None, while any other unrecognised text, including null and "4",
			// falls back to Auto, so parsing never throws.
			switch (dt) {
				case "0":
				case "None":
				case "原大":
				case "Default":
					return DataType.None;
				case "1":
				case "Fill":
				case "全部填充":
					return DataType.Fill;
				case "2":
				case "Vertical":
				case "垂直填充":
					return DataType.Vertical;
				case "3":
				case "Horizontal":
				case "水平填充":
					return DataType.Horizontal;
				default :
					return DataType.Auto;
			}
		}
		public ImageFillMode()
		{
		}
	}
}
