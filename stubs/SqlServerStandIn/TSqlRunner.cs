// Stand-in for SQL Server: runs the T-SQL that the console program sends on a SQLite database.
// It rewrites what SQLite lacks: MEDICARE..table names, IF [NOT] EXISTS (...) BEGIN ... END
// [ELSE BEGIN ... END], SELECT TOP n, and CAST/CONVERT to DATE, DATETIME, BIGINT or VARCHAR(n)
// (run by the function tsql_convert). GETDATE() and LEFT() are added as SQLite functions; SQLite
// has REPLACE and [bracketed] names itself. Every answer is read from the tables.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>An error as SQL Server numbers and words it.</summary>
    public class SqlServerError : Exception
    {
        public int Number { get; }

        public SqlServerError(int number, string message) : base(message)
        {
            Number = number;
        }
    }

    /// <summary>What one statement gave back: a result set (Names, Types, Rows) or a row count.</summary>
    public class StatementResult
    {
        public string[] Names;
        public string[] Types; // nvarchar, int, bigint, float or datetime
        public List<object[]> Rows;
        public long Count = -1; // -1: no count (CREATE, ...)
        public byte Command;    // TDS CurCmd: 0xC1 SELECT, 0xC3 INSERT, 0xC4 DELETE, 0xC5 UPDATE
    }

    public class TSqlRunner
    {
        // The stand-in keeps dates and datetimes as text in these forms, so they compare in order.
        public const string DateFormat = "yyyy-MM-dd";
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";

        private readonly SqliteConnection _db;
        private SqlServerError _functionError;
        private DateTime _now; // GETDATE() of the statement running: one value for all its rows

        public TSqlRunner(string file)
        {
            _db = new SqliteConnection("Data Source=" + file);
            _db.Open();
            _db.CreateFunction("getdate", () => _now.ToString(DateTimeFormat), false);
            _db.CreateFunction<string, long, string>("left", (text, length) => text == null ? null : text.Substring(0, (int)Math.Min(length, text.Length)), true);
            // An error thrown inside a SQLite function reaches the caller as SQLite's text; it is kept
            // here to be answered with its own number.
            _db.CreateFunction<string, object, object>("tsql_convert", (type, value) =>
            {
                try { return Convert(type, value); }
                catch (SqlServerError e) { _functionError = e; throw; }
            }, true);
        }

        public bool HasTables()
        {
            using (var command = _db.CreateCommand())
            {
                command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'";
                return (long)command.ExecuteScalar() > 0;
            }
        }

        /// <summary>
        /// Runs the schema script, then adds triggers that store every value written to a DATE or
        /// DATETIME column in the stand-in's date form, as SQL Server converts text it is given.
        /// </summary>
        public void CreateSchema(string script)
        {
            Run(script, new Dictionary<string, object>(), new List<StatementResult>());
            var dateColumns = new List<string[]>();
            using (var command = _db.CreateCommand())
            {
                command.CommandText = "SELECT m.name, c.name, c.type FROM sqlite_master m JOIN pragma_table_info(m.name) c WHERE m.type = 'table' AND upper(c.type) LIKE '%DATE%'";
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        dateColumns.Add(new[] { reader.GetString(0), reader.GetString(1), reader.GetString(2).ToUpperInvariant() == "DATE" ? "DATE" : "DATETIME" });
                    }
                }
            }
            foreach (var c in dateColumns)
            {
                string set = string.Format("BEGIN UPDATE [{0}] SET [{1}] = tsql_convert('{2}', NEW.[{1}]) WHERE rowid = NEW.rowid; END", c[0], c[1], c[2]);
                Execute(string.Format("CREATE TRIGGER [{0}_{1}_insert] AFTER INSERT ON [{0}] {2}", c[0], c[1], set));
                Execute(string.Format("CREATE TRIGGER [{0}_{1}_update] AFTER UPDATE OF [{1}] ON [{0}] {2}", c[0], c[1], set));
            }
        }

        /// <summary>Runs a batch, adding each statement's result; throws SqlServerError at the first error.</summary>
        public void Run(string batch, Dictionary<string, object> parameters, List<StatementResult> results)
        {
            _functionError = null;
            try
            {
                RunBlock(batch, parameters, results);
            }
            catch (SqliteException e)
            {
                throw _functionError ?? Translate(e.Message);
            }
        }

        // SQLite's words for an error, in SQL Server's.
        private static SqlServerError Translate(string message)
        {
            var m = Regex.Match(message, @"no such table: (?:\w+\.)?(\w+)");
            if (m.Success) return new SqlServerError(208, "Invalid object name '" + m.Groups[1].Value + "'.");
            m = Regex.Match(message, @"no such column: (\S+)");
            if (m.Success) return new SqlServerError(207, "Invalid column name '" + m.Groups[1].Value.Trim('\'', '.') + "'.");
            m = Regex.Match(message, @"near ""(.*?)"": syntax error");
            if (m.Success) return new SqlServerError(102, "Incorrect syntax near '" + m.Groups[1].Value + "'.");
            m = Regex.Match(message, @"UNIQUE constraint failed: (\w+)\.");
            if (m.Success) return new SqlServerError(2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key in object 'dbo." + m.Groups[1].Value + "'.");
            m = Regex.Match(message, @"NOT NULL constraint failed: (\w+)\.(\w+)");
            if (m.Success) return new SqlServerError(515, "Cannot insert the value NULL into column '" + m.Groups[2].Value + "', table 'MEDICARE.dbo." + m.Groups[1].Value + "'; column does not allow nulls.");
            return new SqlServerError(50000, message);
        }

        private void RunBlock(string batch, Dictionary<string, object> parameters, List<StatementResult> results)
        {
            int pos = 0;
            while (true)
            {
                pos = SkipSpace(batch, pos);
                if (pos >= batch.Length) return;
                if (WordAt(batch, pos, "IF"))
                {
                    pos = RunIf(batch, pos, parameters, results);
                    continue;
                }
                int depth = 0;
                int end = Scan(batch, pos, i =>
                {
                    if (batch[i] == '(') depth++;
                    if (batch[i] == ')') depth--;
                    return batch[i] == ';' && depth == 0;
                });
                if (end < 0) end = batch.Length;
                results.Add(RunStatement(batch.Substring(pos, end - pos), parameters));
                pos = end;
            }
        }

        // IF [NOT] EXISTS (query) BEGIN ... END [ELSE BEGIN ... END]; returns the index after it.
        private int RunIf(string batch, int pos, Dictionary<string, object> parameters, List<StatementResult> results)
        {
            int i = SkipSpace(batch, pos + 2);
            bool not = WordAt(batch, i, "NOT");
            if (not) i = SkipSpace(batch, i + 3);
            if (!WordAt(batch, i, "EXISTS")) throw new SqlServerError(156, "The stand-in takes only IF [NOT] EXISTS (...).");
            i = SkipSpace(batch, i + 6);
            int close = i < batch.Length && batch[i] == '(' ? MatchingParen(batch, i) : -1;
            if (close < 0) throw new SqlServerError(102, "Incorrect syntax near 'EXISTS'.");
            string query = batch.Substring(i + 1, close - i - 1);
            bool exists;
            using (var command = Command("SELECT EXISTS (" + Rewrite(query) + ")", parameters))
            {
                exists = (long)command.ExecuteScalar() == 1;
            }
            i = close + 1;
            string thenBlock = Block(batch, ref i);
            string elseBlock = null;
            int next = SkipSpace(batch, i);
            if (WordAt(batch, next, "ELSE"))
            {
                i = next + 4;
                elseBlock = Block(batch, ref i);
            }
            string chosen = exists != not ? thenBlock : elseBlock;
            if (chosen != null) RunBlock(chosen, parameters, results);
            return i;
        }

        // BEGIN ... END at pos: returns the text between them and moves pos past END.
        private static string Block(string batch, ref int pos)
        {
            int begin = SkipSpace(batch, pos);
            if (!WordAt(batch, begin, "BEGIN")) throw new SqlServerError(156, "The stand-in takes IF and ELSE only with BEGIN ... END.");
            int depth = 0;
            int end = Scan(batch, begin, i =>
            {
                if (WordAt(batch, i, "BEGIN") || WordAt(batch, i, "CASE")) depth++;
                else if (WordAt(batch, i, "END")) depth--;
                return depth == 0;
            });
            if (end < 0) throw new SqlServerError(102, "Incorrect syntax near 'BEGIN'.");
            pos = end + 3;
            return batch.Substring(begin + 5, end - begin - 5);
        }

        private StatementResult RunStatement(string statement, Dictionary<string, object> parameters)
        {
            string sql = Rewrite(statement);
            Console.WriteLine(sql.Trim());
            var result = new StatementResult();
            switch (FirstWord(sql))
            {
                case "SELECT": result.Command = 0xC1; break;
                case "INSERT": result.Command = 0xC3; break;
                case "DELETE": result.Command = 0xC4; break;
                case "UPDATE": result.Command = 0xC5; break;
            }
            using (var command = Command(sql, parameters))
            using (var reader = command.ExecuteReader())
            {
                if (reader.FieldCount == 0)
                {
                    if (result.Command != 0) result.Count = reader.RecordsAffected;
                    return result;
                }
                int n = reader.FieldCount;
                result.Names = new string[n];
                var declared = new string[n];
                for (int i = 0; i < n; i++)
                {
                    result.Names[i] = reader.GetName(i);
                    declared[i] = reader.GetDataTypeName(i).ToUpperInvariant();
                }
                result.Rows = new List<object[]>();
                while (reader.Read())
                {
                    var row = new object[n];
                    reader.GetValues(row);
                    result.Rows.Add(row);
                }
                result.Count = result.Rows.Count;
                result.Types = new string[n];
                for (int i = 0; i < n; i++) result.Types[i] = ColumnType(declared[i], result.Rows, i);
            }
            return result;
        }

        // A column of a table has the type the schema declares. A computed column has none, and SQLite
        // names the type of its value instead: INTEGER, REAL, TEXT (sent as datetime when every value is
        // in the stand-in's datetime form, as GETDATE() gives) or BLOB (for NULL).
        private static string ColumnType(string declared, List<object[]> rows, int column)
        {
            if (declared.Contains("DATE") || declared.Contains("TIME")) return "datetime";
            if (declared.Contains("BIGINT")) return "bigint";
            if (declared.Contains("INT"))
            {
                return rows.TrueForAll(r => !(r[column] is long) || ((long)r[column] >= int.MinValue && (long)r[column] <= int.MaxValue)) ? "int" : "bigint";
            }
            if (declared.Contains("REAL") || declared.Contains("FLOA") || declared.Contains("DOUB")) return "float";
            DateTime unused;
            if (declared == "TEXT" && rows.Count > 0 && rows.TrueForAll(r => r[column] is DBNull || (r[column] is string && DateTime.TryParseExact((string)r[column], DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out unused))))
            {
                return "datetime";
            }
            return "nvarchar";
        }

        private SqliteCommand Command(string sql, Dictionary<string, object> parameters)
        {
            var command = _db.CreateCommand();
            command.CommandText = sql;
            _now = DateTime.Now;
            // Each @name in the code takes the parameter of that name; a name no parameter gives is
            // an error, as in SQL Server.
            int at = 0;
            while ((at = Scan(sql, at, i => sql[i] == '@' && (i == 0 || !IsWordChar(sql[i - 1])))) >= 0)
            {
                string name = Regex.Match(sql.Substring(at), @"^@+\w*").Value;
                object value;
                if (!parameters.TryGetValue(name, out value)) throw new SqlServerError(137, "Must declare the scalar variable \"" + name + "\".");
                if (!command.Parameters.Contains(name)) command.Parameters.AddWithValue(name, value ?? DBNull.Value);
                at += name.Length;
            }
            return command;
        }

        private void Execute(string sql)
        {
            using (var command = _db.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Rewrites one T-SQL statement for SQLite.</summary>
        public static string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"\bMEDICARE\.(dbo)?\.", "", RegexOptions.IgnoreCase);
            sql = RewriteConversions(sql);
            // SELECT TOP n ... becomes SELECT ... LIMIT n, the LIMIT put where that SELECT ends:
            // at the parenthesis that closes around it, or at the end of the statement.
            while (true)
            {
                var top = Regex.Match(sql, @"\bSELECT\s+TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
                if (!top.Success) return sql;
                int from = top.Index + top.Length;
                int depth = 0;
                int end = Scan(sql, from, i =>
                {
                    if (sql[i] == '(') depth++;
                    if (sql[i] == ')' && depth-- == 0) return true;
                    return false;
                });
                if (end < 0) end = sql.TrimEnd().Length;
                sql = sql.Substring(0, top.Index) + "SELECT " + sql.Substring(from, end - from) + " LIMIT " + top.Groups[1].Value + sql.Substring(end);
            }
        }

        // CAST(expr AS type) and CONVERT(type, expr) become tsql_convert('TYPE', expr).
        private static string RewriteConversions(string sql)
        {
            while (true)
            {
                var m = Regex.Match(sql, @"\b(CAST|CONVERT)\s*\(", RegexOptions.IgnoreCase);
                if (!m.Success) return sql;
                int open = m.Index + m.Length - 1;
                int close = MatchingParen(sql, open);
                if (close < 0) throw new SqlServerError(102, "Incorrect syntax near '" + m.Groups[1].Value + "'.");
                string inner = sql.Substring(open + 1, close - open - 1);
                int depth = 0;
                int split = -1;
                bool cast = m.Groups[1].Value.ToUpperInvariant() == "CAST";
                Scan(inner, 0, i =>
                {
                    if (inner[i] == '(') depth++;
                    if (inner[i] == ')') depth--;
                    if (depth == 0 && (cast ? WordAt(inner, i, "AS") : inner[i] == ',')) split = i;
                    return !cast && split >= 0;
                });
                if (split < 0) throw new SqlServerError(102, "Incorrect syntax near '" + m.Groups[1].Value + "'.");
                string type = cast ? inner.Substring(split + 2) : inner.Substring(0, split);
                string expr = cast ? inner.Substring(0, split) : inner.Substring(split + 1);
                type = Regex.Replace(type, @"\s", "").ToUpperInvariant();
                sql = sql.Substring(0, m.Index) + "tsql_convert('" + type + "', " + RewriteConversions(expr) + ")" + sql.Substring(close + 1);
            }
        }

        /// <summary>Converts a value as SQL Server's CAST and CONVERT do, for the types the console uses.</summary>
        public static object Convert(string type, object value)
        {
            if (value == null || value is DBNull) return null;
            var length = Regex.Match(type, @"^N?(VAR)?CHAR(\((\d+)\))?$");
            if (length.Success)
            {
                string text = value is double ? ((double)value).ToString(CultureInfo.InvariantCulture) : value.ToString();
                int max = length.Groups[3].Success ? int.Parse(length.Groups[3].Value) : 30;
                return text.Length > max ? text.Substring(0, max) : text;
            }
            switch (type)
            {
                case "DATE":
                    return ToDateTime(value).ToString(DateFormat);
                case "DATETIME":
                case "SMALLDATETIME":
                case "DATETIME2":
                    return ToDateTime(value).ToString(DateTimeFormat);
                case "INT":
                case "BIGINT":
                    if (value is long) return value;
                    if (value is double) return (long)(double)value;
                    long number;
                    if (long.TryParse(value.ToString().Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out number)) return number;
                    throw new SqlServerError(245, "Conversion failed when converting the nvarchar value '" + value + "' to data type " + type.ToLowerInvariant() + ".");
            }
            throw new SqlServerError(50000, "The stand-in does not convert to " + type + ".");
        }

        private static DateTime ToDateTime(object value)
        {
            string text = value.ToString().Trim();
            DateTime date;
            if (text == "") return new DateTime(1900, 1, 1);
            if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out date)) return date;
            if (DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)) return date;
            throw new SqlServerError(241, "Conversion failed when converting date and/or time from character string.");
        }

        // ---- scanning T-SQL text: quoted text, [names] and comments are skipped ----

        // Calls found(i) for each character of code from start on; returns the first i it accepts, or -1.
        private static int Scan(string s, int start, Func<int, bool> found)
        {
            int i = start;
            while (i < s.Length)
            {
                int skipped = SkipQuoted(s, i);
                if (skipped != i) { i = skipped; continue; }
                if (found(i)) return i;
                i++;
            }
            return -1;
        }

        private static int SkipQuoted(string s, int i)
        {
            char c = s[i];
            if (c == '\'')
            {
                for (i++; i < s.Length; i++)
                {
                    if (s[i] != '\'') continue;
                    if (i + 1 < s.Length && s[i + 1] == '\'') i++;
                    else return i + 1;
                }
                return s.Length;
            }
            if (c == '[' || c == '"') return End(s.IndexOf(c == '[' ? ']' : '"', i + 1), 1, s);
            return SkipComment(s, i);
        }

        private static int SkipComment(string s, int i)
        {
            char next = i + 1 < s.Length ? s[i + 1] : '\0';
            if (s[i] == '-' && next == '-') return End(s.IndexOf('\n', i), 1, s);
            if (s[i] == '/' && next == '*') return End(s.IndexOf("*/", i + 2, StringComparison.Ordinal), 2, s);
            return i;
        }

        private static int End(int found, int length, string s)
        {
            return found < 0 ? s.Length : found + length;
        }

        // Skips white space, semicolons and comments.
        private static int SkipSpace(string s, int i)
        {
            while (i < s.Length)
            {
                int skipped = SkipComment(s, i);
                if (skipped != i) i = skipped;
                else if (char.IsWhiteSpace(s[i]) || s[i] == ';') i++;
                else break;
            }
            return i;
        }

        private static int MatchingParen(string s, int open)
        {
            int depth = 0;
            return Scan(s, open, i =>
            {
                if (s[i] == '(') depth++;
                return s[i] == ')' && --depth == 0;
            });
        }

        private static bool WordAt(string s, int i, string word)
        {
            return i + word.Length <= s.Length
                && string.Compare(s, i, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                && (i == 0 || !IsWordChar(s[i - 1]))
                && (i + word.Length == s.Length || !IsWordChar(s[i + word.Length]));
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';
        }

        private static string FirstWord(string sql)
        {
            var m = Regex.Match(sql, @"^\s*(\w+)");
            return m.Success ? m.Groups[1].Value.ToUpperInvariant() : "";
        }
    }
}
