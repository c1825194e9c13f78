/*
 * Holds a column chosen for a report header: its title, source table and column, and display
 * width.
 */
namespace Synelix.Report.Design {
	/// <summary>
	/// 报表抬头选择列的辅助数据结构。
	/// </summary>
	internal class ReportHeaderColumn {
		public ReportHeaderColumn( string ATitle, string ATable, string AColumn, int AWidth ) {
			Title = ATitle;
			Table = ATable;
			Column = AColumn;
            Width = AWidth;
        }

		public string Title {
			get;
			set;
		}

		public string Table {
			get;
			set;
		}

		public string Column {
			get;
			set;
		}

		public int Width {
			get;
			set;
		}
	}
}
