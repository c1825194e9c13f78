/*
 * Defines four organization type values and maps each to its Chinese display label; any other
 * value falls back to the Root label.
 */
using static Synelix.Database.Provider;

namespace Synelix.Database
{
	/// <summary>
	/// Enum for organization's type.
	/// </summary>
	public static class OrgType
	{
		public enum DataType { Root = 0 , Subdivision = 1, Diretion = 2, All = 3}

		public static string ToLocal(DataType dt)
		{
			switch (dt)
			{
				case DataType.Root:
					return "组织机构";
				case DataType.Subdivision:
					return "下属机构";
				case DataType.Diretion:
					return "直属机构";
				case DataType.All:
					return "全部机构";
			}

			return "组织机构";
		}
	}
}
