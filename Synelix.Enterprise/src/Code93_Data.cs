/*
 * Pairs one Code 93 character with its data string.
 */
namespace Synelix.Enterprise {
	public struct Code93_Data {
		public char C;
		public string Data;

		public Code93_Data(char c,string data) {
			C = c;
			Data = data;
		}
	}
}
