/*
 * Helpers for the end of the Word document: GotoDocLast collapses the whole content range to its
 * end point, and InsertBreakNextPage inserts a next-page section break there, so later content
 * starts on a new page.
 */
using System;
using Microsoft.Office.Interop.Word;

namespace Synelix.Report.Filter.Word
{
    public partial class WordFilter
    {
        /// <summary>
        /// 取得文档末尾位置(折叠到文档结尾的范围)
        /// </summary>
        private Range GotoDocLast()
        {
            Range TempRange = FWordDocument.Content;
            // Collapse and InsertBreak take their arguments as ref object, hence the boxed locals.
            object TempDirection = WdCollapseDirection.wdCollapseEnd;
            TempRange.Collapse(ref TempDirection);
            return TempRange;
        }

        /// <summary>
        /// 在文档末尾插入分节符(下一页), 使下一页的表格从新的一页开始
        /// </summary>
        private void InsertBreakNextPage()
        {
            Range TempRange = GotoDocLast();
            object TempBreakType = WdBreakType.wdSectionBreakNextPage;
            TempRange.InsertBreak(ref TempBreakType);
        }
    }
}
