/*
 * Holds one Code 39 character with its data string and check number.
 */
namespace Synelix.Enterprise {
	public struct Code39_Data {
		public char C;
		public string Data;
		public int CheckNum;

		public Code39_Data(char c,string data,int checknum) {
			C = c;
			Data = data;
			CheckNum = checknum;
		}
	}
}
