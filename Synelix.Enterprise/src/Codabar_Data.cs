/*
 * Pairs one Codabar character with its data string.
 */
namespace Synelix.Enterprise {
	public struct Codabar_Data {
		public char C;
		public string Data;

		public Codabar_Data(char c,string data) {
			C = c;
			Data = data;
		}
	}
}
