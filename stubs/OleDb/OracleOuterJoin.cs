// Stand-in part of System.Data.OleDb (Mono has no OLE DB): Oracle's "(+)" outer joins, which MariaDB can't run, written as LEFT JOINs before OleDbCommand hands its text on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    /// <summary>
    /// Oracle's outer join: in "from a, b where a.x = b.y(+)" every row of a is kept, with b's
    /// columns null where no b matches. Each query block whose where clause holds such conditions
    /// becomes "from a left join b on a.x = b.y"; the other conditions and the rest of the text
    /// stay as they are. A text this can't read is handed on unchanged.
    /// </summary>
    internal static class OracleOuterJoin
    {
        private const char Mark = '\u0001';

        public static string Rewrite(string sql)
        {
            if (sql.IndexOf("(+)", StringComparison.Ordinal) < 0)
                return sql;
            string text = Regex.Replace(sql, @"\(\s*\+\s*\)", Mark.ToString());
            while (text.IndexOf(Mark) >= 0)
            {
                // The deepest block first, so no block rewritten holds an unread inner one.
                int[] depth = Depths(text);
                int at = -1;
                for (int i = 0; i < text.Length; i++)
                    if (text[i] == Mark && (at < 0 || depth[i] > depth[at]))
                        at = i;
                text = RewriteBlock(text, depth, at);
                if (text == null)
                    return sql;
            }
            return text;
        }

        /// <summary>Each character's parenthesis depth; -1 inside quoted text.</summary>
        private static int[] Depths(string text)
        {
            int[] depth = new int[text.Length];
            int d = 0;
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\'')
                    quoted = !quoted;
                if (quoted || text[i] == '\'')
                {
                    depth[i] = -1;
                    continue;
                }
                if (text[i] == ')')
                    d--;
                depth[i] = d;
                if (text[i] == '(')
                    d++;
            }
            return depth;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '#';
        }

        /// <summary>Where the keyword stands at depth d within [from, to), or -1.</summary>
        private static int Find(string text, int[] depth, int d, int from, int to, string word)
        {
            for (int i = Math.Max(from, 0); i + word.Length <= to; i++)
                if (depth[i] == d && string.Compare(text, i, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                    && (i == 0 || !IsWordChar(text[i - 1])) && (i + word.Length == text.Length || !IsWordChar(text[i + word.Length])))
                    return i;
            return -1;
        }

        /// <summary>The pieces of [from, to) between the separators found at depth d.</summary>
        private static List<string> Split(string text, int[] depth, int d, int from, int to, Func<int, int> separatorLength)
        {
            List<string> parts = new List<string>();
            int start = from;
            for (int i = from; i < to; i++)
            {
                int length = depth[i] == d ? separatorLength(i) : 0;
                if (length > 0)
                {
                    parts.Add(text.Substring(start, i - start).Trim());
                    start = i + length;
                    i = start - 1;
                }
            }
            parts.Add(text.Substring(start, to - start).Trim());
            return parts;
        }

        private static string RewriteBlock(string text, int[] depth, int at)
        {
            int d = depth[at];
            int s = at, e = at;
            while (s > 0 && !(depth[s - 1] >= 0 && depth[s - 1] < d))
                s--;
            while (e < text.Length && !(depth[e] >= 0 && depth[e] < d))
                e++;
            // The select of a union that holds the mark.
            foreach (string op in new[] { "union", "minus", "intersect", "except" })
                for (int i = Find(text, depth, d, s, e, op); i >= 0; i = Find(text, depth, d, i + op.Length, e, op))
                {
                    if (i < at)
                        s = i + op.Length;
                    else
                        e = Math.Min(e, i);
                }
            int select = Find(text, depth, d, s, e, "select");
            int from = select < 0 ? -1 : Find(text, depth, d, select, e, "from");
            int where = from < 0 ? -1 : Find(text, depth, d, from, e, "where");
            int end = e;
            foreach (string word in new[] { "group", "order", "having" })
            {
                int i = where < 0 ? -1 : Find(text, depth, d, where, end, word);
                if (i >= 0)
                    end = i;
            }
            if (where < 0 || where > at || at > end || Find(text, depth, d, where, end, "or") >= 0)
                return null;

            List<string> tables = Split(text, depth, d, from + 4, where, i => text[i] == ',' ? 1 : 0);
            List<string> aliases = tables.Select(t => Regex.Match(t, @"[\w$#]+$").Value).ToList();
            // "and" splits the conditions, but not the one of "between x and y".
            int between = 0;
            List<string> conditions = Split(text, depth, d, where + 5, end, i =>
            {
                if (Find(text, depth, d, i, i + 7, "between") == i)
                    between++;
                if (Find(text, depth, d, i, i + 3, "and") != i)
                    return 0;
                return between-- > 0 ? 0 : 3;
            });

            List<string>[] on = tables.Select(t => new List<string>()).ToArray();
            List<string> rest = new List<string>();
            foreach (string condition in conditions)
            {
                int mark = condition.IndexOf(Mark);
                if (mark < 0)
                {
                    rest.Add(condition);
                    continue;
                }
                Match column = Regex.Match(condition.Substring(0, mark), @"([\w$#]+)\s*\.\s*[\w$#]+\s*$");
                int table = column.Success ? aliases.FindIndex(a => string.Equals(a, column.Groups[1].Value, StringComparison.OrdinalIgnoreCase)) : -1;
                if (table < 0)
                    return null;
                on[table].Add(condition.Replace(Mark.ToString(), ""));
            }

            // The kept tables, then each outer-joined one once the tables its conditions name are in.
            List<int> placed = Enumerable.Range(0, tables.Count).Where(i => on[i].Count == 0).ToList();
            if (placed.Count == 0)
                return null;
            string joined = placed.Count == 1 ? tables[placed[0]] : "(" + string.Join(", ", placed.Select(i => tables[i])) + ")";
            List<int> outer = Enumerable.Range(0, tables.Count).Where(i => on[i].Count > 0).ToList();
            while (outer.Count > 0)
            {
                int next = outer.Where(i => on[i].All(c => Regex.Matches(c, @"([\w$#]+)\s*\.").Cast<Match>()
                    .Select(m => aliases.FindIndex(a => string.Equals(a, m.Groups[1].Value, StringComparison.OrdinalIgnoreCase)))
                    .All(t => t < 0 || t == i || placed.Contains(t)))).DefaultIfEmpty(outer[0]).First();
                joined += "\n left join " + tables[next] + " on " + string.Join(" and ", on[next]);
                placed.Add(next);
                outer.Remove(next);
            }
            return text.Substring(0, from + 4) + " " + joined + "\n"
                + (rest.Count > 0 ? " where " + string.Join("\n   and ", rest) + "\n" : "")
                + text.Substring(end);
        }
    }
}
