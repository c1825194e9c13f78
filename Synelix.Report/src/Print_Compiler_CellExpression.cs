namespace Synelix.Report
{
    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public static class CompilerGlobal
    {
        /// <summary>
        /// Markers that wrap a data source or expression inside cell text; each pair must match
        /// exactly.
        /// </summary>
        public const string CellDataSourceLeft = "<DataSource>";
        public const string CellDataSourceRight = "</DataSource>";
        public const string CellDataSourceDefault = "<DataSource/>";
        public const string CellExpressionLeft = "<Expr>";
        public const string CellExpressionRight = "</Expr>";
        public const char CellCodeDotChar = '.';
        public const char CellCodeSpace = ' ';
        /// <summary>
        /// Character used to show a cell whose value cannot be evaluated.
        /// </summary>
        public const char CellErrorChar = '∞';
        public const string MainProgramName = "Synelix_MainProgram";
    }
}
