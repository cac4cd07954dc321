// Stand-in for System.Data.OleDb on SQLite: rewrites the Access SQL forms that SQLite does not
// read. Outside quoted text: "@@IDENTITY" becomes last_insert_rowid(), the n-th positional "?"
// becomes "?n", and a leading "select top N" becomes "select ... LIMIT N".
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class AccessSql
    {
        private static readonly Regex Top = new Regex(@"^\s*select\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);

        internal static string ToSqlite(string sql)
        {
            StringBuilder result = new StringBuilder();
            bool quoted = false;
            int parameter = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                    quoted = !quoted;
                if (!quoted && c == '?')
                    result.Append('?').Append(++parameter);
                else if (!quoted && string.Compare(sql, i, "@@IDENTITY", 0, 10, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    result.Append("last_insert_rowid()");
                    i += 9;
                }
                else
                    result.Append(c);
            }
            sql = result.ToString();

            Match top = Top.Match(sql);
            if (top.Success)
                sql = "select " + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            return sql;
        }
    }
}
