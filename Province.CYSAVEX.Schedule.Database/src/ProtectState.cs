/*
 * Maps the protection state enum (0 none, 1 protect) to Chinese display text. It passes that
 * mapping as a callback to library helpers that build name lists and enum SQL text.
 */
using Synelix.Database;

namespace  Province.CYSAVEX.Schedule.Database
{
	public static class ProtectState
	{
		public static string ToLocal(DataType dt)
		{
			return ToLocal((int)dt);
		}

		public static string ToLocal(int dt)
		{
			switch (dt)
			{
				case (int)DataType.None:
					return "无";
				case (int)DataType.Protect:
					return "保护";
				// Any integer other than 0 or 1 gives an empty string, not an error.
				default:
					return "";
			}
		}

		public static string[] GetNameList()
		{
			return Synelix.Enterprise.StringTool.GetEnumNameList(typeof(DataType), new Synelix.Enterprise.GetEnumNameEventHandle(ToLocal));
		}

		public static string GetEnumCommandText(Provider.DataType pt, string EnumField, string NameField)
		{
			return Provider.GetEnumCommandText(pt, EnumField, NameField, typeof(DataType), new Synelix.Enterprise.GetEnumNameEventHandle(ToLocal));
		}

		public enum DataType
		{
			None = 0,
			Protect = 1
		}

	}

}
