/*
 * Holds one Code 128 entry: A and B characters, C text and a data string.
 */
namespace Synelix.Enterprise {
	public struct Code128_Data {
		public char A;
		public char B;
		public string C;
		public string Data;

		//初始化方法
		public Code128_Data(char a,char b,string c,string data) {
			A = a;
			B = b;
			C = c;
			Data = data;
		}
	}
}
