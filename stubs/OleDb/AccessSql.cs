// Stand-in for the Access database engine: Mono does not implement System.Data.OleDb (it throws
// "OleDb is not implemented"), so this class hands the work on to SQLite through Mono.Data.Sqlite.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// What makes SQLite behave like Access for the program's SQL: the text rewrites done before
    /// a statement runs, the values handed to parameters, and the .NET types of a result.
    /// Text compares without case because the schema declares text columns COLLATE NOCASE.
    /// </summary>
    internal static class AccessSql
    {
        /// <summary>
        /// Dates are stored as this text; Mono.Data.Sqlite reads it back as DateTime from
        /// columns declared DATETIME.
        /// </summary>
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Rewrites Access SQL for SQLite. Quoted text ('...', "...") and [names] are copied
        /// unchanged; elsewhere:
        ///   select [distinct] top n ...  ->  select [distinct] ... limit n  (outermost select)
        ///   now()                        ->  the local time as 'yyyy-MM-dd HH:mm:ss'
        ///   IsNull(x)                    ->  ((x) is null)
        ///   a / b                        ->  a *1.0/ b  (Access divides as real numbers)
        /// iif(c, a, b) and true/false run as they are (SQLite 3.32 and later).
        /// </summary>
        internal static string Translate(string sql)
        {
            StringBuilder sb = new StringBuilder();
            // What to write at each open parenthesis's ')': ")" or the end of an IsNull.
            Stack<string> closers = new Stack<string>();
            string limit = null;
            string lastWord = "";
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '[')
                {
                    int end = QuotedEnd(sql, i);
                    sb.Append(sql, i, end - i);
                    i = end;
                    lastWord = "";
                    continue;
                }
                if (char.IsLetter(c) || c == '_')
                {
                    int end = i;
                    while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_'))
                    {
                        end++;
                    }
                    string word = sql.Substring(i, end - i).ToLowerInvariant();
                    int next = SkipSpaces(sql, end);
                    if (word == "top" && limit == null && closers.Count == 0 && (lastWord == "select" || lastWord == "distinct"))
                    {
                        int digits = next;
                        while (digits < sql.Length && char.IsDigit(sql[digits]))
                        {
                            digits++;
                        }
                        if (digits > next)
                        {
                            limit = sql.Substring(next, digits - next);
                            i = digits;
                            lastWord = "";
                            continue;
                        }
                    }
                    if (word == "now" && next < sql.Length && sql[next] == '(')
                    {
                        int close = SkipSpaces(sql, next + 1);
                        if (close < sql.Length && sql[close] == ')')
                        {
                            sb.Append("'" + DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture) + "'");
                            i = close + 1;
                            lastWord = "";
                            continue;
                        }
                    }
                    if (word == "isnull" && next < sql.Length && sql[next] == '(')
                    {
                        sb.Append("((");
                        closers.Push(") is null)");
                        i = next + 1;
                        lastWord = "";
                        continue;
                    }
                    sb.Append(sql, i, end - i);
                    i = end;
                    lastWord = word;
                    continue;
                }
                if (c == '(')
                {
                    closers.Push(")");
                }
                else if (c == ')' && closers.Count > 0)
                {
                    sb.Append(closers.Pop());
                    i++;
                    lastWord = "";
                    continue;
                }
                else if (c == '/')
                {
                    // Multiplying the left operand by 1.0 makes the division real; * and / bind
                    // alike from the left, so the operand is exactly what came before.
                    sb.Append("*1.0");
                }
                if (!char.IsWhiteSpace(c))
                {
                    lastWord = "";
                }
                sb.Append(c);
                i++;
            }
            string result = sb.ToString().Trim();
            if (limit != null)
            {
                result = result.TrimEnd(';').TrimEnd() + " limit " + limit;
            }
            return result;
        }

        private static int SkipSpaces(string sql, int i)
        {
            while (i < sql.Length && char.IsWhiteSpace(sql[i]))
            {
                i++;
            }
            return i;
        }

        /// <summary>
        /// The index just after the quoted part that starts at i; a doubled quote stays inside.
        /// </summary>
        private static int QuotedEnd(string sql, int i)
        {
            char close = sql[i] == '[' ? ']' : sql[i];
            int end = i + 1;
            while (end < sql.Length)
            {
                if (sql[end] == close)
                {
                    if (close != ']' && end + 1 < sql.Length && sql[end + 1] == close)
                    {
                        end += 2;
                        continue;
                    }
                    return end + 1;
                }
                end++;
            }
            return end;
        }

        /// <summary>
        /// Dates go in as the stored date text, Yes/No as 1 or 0, decimals as exact text.
        /// </summary>
        internal static object ToSqliteValue(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            }
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            if (value is decimal)
            {
                return ((decimal)value).ToString(CultureInfo.InvariantCulture);
            }
            return value;
        }

        /// <summary>
        /// Reads a result into a table typed as Access would type it. A table column takes the
        /// type Mono.Data.Sqlite gives its declared type (BIT Boolean, TINYINT Byte, INT Int32,
        /// DOUBLE Double, CURRENCY Decimal, DATETIME DateTime, TEXT String). An expression has no
        /// declared type and takes the type of its values (integer and real mixed give Double;
        /// none at all gives Double). Integers are Int32 throughout, as Access has no 64-bit
        /// integers: AutoNumber (INTEGER PRIMARY KEY), Count(...) and literals like 0 as bSelect.
        /// </summary>
        internal static DataTable Load(SqliteDataReader reader, string tableName)
        {
            int count = reader.FieldCount;
            Type[] types = new Type[count];
            for (int i = 0; i < count; i++)
            {
                types[i] = string.IsNullOrEmpty(reader.GetDataTypeName(i)) ? null : reader.GetFieldType(i);
            }
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] values = new object[count];
                reader.GetValues(values);
                rows.Add(values);
            }

            DataTable table = new DataTable(tableName);
            for (int i = 0; i < count; i++)
            {
                Type type = types[i];
                if (type == null)
                {
                    foreach (object[] values in rows)
                    {
                        if (values[i] == DBNull.Value)
                        {
                            continue;
                        }
                        Type t = values[i].GetType();
                        if (type == null || type == t)
                        {
                            type = t;
                        }
                        else
                        {
                            type = IsNumber(type) && IsNumber(t) ? typeof(double) : typeof(string);
                        }
                    }
                }
                if (type == null)
                {
                    type = typeof(double);
                }
                if (type == typeof(long))
                {
                    type = typeof(int);
                }
                string name = reader.GetName(i);
                string unique = name;
                for (int n = 1; table.Columns.Contains(unique); n++)
                {
                    unique = name + n;
                }
                table.Columns.Add(unique, type);
            }

            foreach (object[] values in rows)
            {
                for (int i = 0; i < count; i++)
                {
                    if (values[i] != DBNull.Value && values[i].GetType() != table.Columns[i].DataType)
                    {
                        values[i] = Convert.ChangeType(values[i], table.Columns[i].DataType, CultureInfo.InvariantCulture);
                    }
                }
                table.Rows.Add(values);
            }
            return table;
        }

        private static bool IsNumber(Type t)
        {
            return t == typeof(long) || t == typeof(int) || t == typeof(double) || t == typeof(byte) || t == typeof(decimal);
        }
    }
}
