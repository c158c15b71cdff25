// Stands in for SQL Server: runs the T-SQL the program sends on SQLite (Mono.Data.Sqlite). Table hints go,
// isnull becomes ifnull, @@IDENTITY the last inserted row id, + beside a text literal joins text, date
// literals become the ISO text the datetime columns hold, and declare/set variables live for one batch.
// Foreign keys are enforced, as SQL Server does.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public enum SqlType { Int, SmallInt, Bit, DateTime, NVarChar }

    public class ResultSet
    {
        public List<string> Names = new List<string>();
        public List<SqlType> Types = new List<SqlType>();
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>One statement's outcome: a result set, or the count of rows it touched.</summary>
    public class StatementResult
    {
        public ResultSet Rows;
        public int Count;
    }

    public class SqlError : Exception
    {
        public SqlError(int number, string message) : base(message) { Number = number; }
        public int Number { get; }
    }

    public class Database : IDisposable
    {
        private const string IsoFormat = "yyyy-MM-dd HH:mm:ss";
        private readonly SqliteConnection connection;
        private readonly object gate = new object();

        /// <summary>Opens the SQLite file (":memory:" for none); a new database is made from the schema and data scripts.</summary>
        public Database(string path, string schemaFile, string dataFile)
        {
            bool isNew = path == ":memory:" || !File.Exists(path);
            connection = new SqliteConnection("Data Source=" + path);
            connection.Open();
            using (var cmd = new SqliteCommand("pragma foreign_keys = on", connection))
                cmd.ExecuteNonQuery();
            if (!isNew) return;
            foreach (string chunk in Regex.Split(File.ReadAllText(schemaFile), @"^\s*go\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (chunk.Trim().Length == 0) continue;
                using (var cmd = new SqliteCommand(TranslateSchema(chunk), connection))
                    cmd.ExecuteNonQuery();
            }
            if (dataFile != null)
                Execute(File.ReadAllText(dataFile), new Dictionary<string, object>());
        }

        /// <summary>Identity keys become SQLite row ids, and text compares without case as in SQL Server.</summary>
        private static string TranslateSchema(string sql)
        {
            sql = Regex.Replace(sql, @"\bint\s+identity\s*\(\s*1\s*,\s*1\s*\)(\s+not\s+null)?(\s+primary\s+key)?", "integer primary key autoincrement", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\(\s*max\s*\)", "", RegexOptions.IgnoreCase);
            // SQLite's nocase folds only ASCII letters, so accented text still compares with case,
            // unlike a case-insensitive SQL Server collation.
            return Regex.Replace(sql, @"\b(n?(var)?char\s*\(\s*\d+\s*\)|n?(var)?char\b|n?text\b)", "$1 collate nocase", RegexOptions.IgnoreCase);
        }

        /// <summary>Runs a batch: one statement a line (or between semicolons); parameters and declared variables are bound by name.</summary>
        public List<StatementResult> Execute(string batch, IDictionary<string, object> parameters)
        {
            lock (gate)
            {
                var variables = new Dictionary<string, object>(parameters, StringComparer.OrdinalIgnoreCase);
                var results = new List<StatementResult>();
                // Each line is read on its own, so a statement, string literal or expression that
                // SQL Server would read across lines fails here.
                foreach (string line in batch.Split('\n'))
                    foreach (List<Token> statement in SplitStatements(Tokenize(line)))
                    {
                        StatementResult result = Run(statement, variables);
                        if (result != null) results.Add(result);
                    }
                return results;
            }
        }

        private StatementResult Run(List<Token> tokens, Dictionary<string, object> variables)
        {
            string first = tokens[0].Text.ToLowerInvariant();
            if (first == "declare")
            {
                // Only the first name is taken and set to NULL; a type is ignored, and unlike SQL
                // Server no further listed variable or = initial value is applied.
                variables[tokens[1].Text] = DBNull.Value;
                return null;
            }
            if (first == "set")
            {
                // Only set @name = expression runs, as a select whose first cell (NULL if no row)
                // becomes the value; other set statements, such as session options, are skipped.
                if (tokens.Count > 1 && tokens[1].Kind == TokenKind.Variable && tokens.Count > 3 && tokens[2].Text == "=")
                {
                    ResultSet value = Query("select " + Translate(tokens.Skip(3).ToList()), tokens, variables);
                    variables[tokens[1].Text] = value.Rows.Count > 0 ? value.Rows[0][0] ?? DBNull.Value : DBNull.Value;
                }
                return null;
            }
            string sql = Translate(tokens);
            // IF is understood only as if exists (...) select ... else select ..., rewritten as
            // one select case when exists ... then ... else ... end.
            Match ifExists = Regex.Match(sql, @"^\s*if\s+exists\s*(\(.*\))\s*select\s+(.+?)\s+else\s+select\s+(.+)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (ifExists.Success)
                sql = string.Format("select case when exists {0} then {1} else {2} end", ifExists.Groups[1].Value, ifExists.Groups[2].Value, ifExists.Groups[3].Value);
            if (Regex.IsMatch(sql, @"^\s*select\b", RegexOptions.IgnoreCase))
                return new StatementResult { Rows = Query(sql, tokens, variables) };
            using (SqliteCommand cmd = Command(sql, tokens, variables))
                return new StatementResult { Count = Wrap(() => cmd.ExecuteNonQuery()) };
        }

        private SqliteCommand Command(string sql, List<Token> tokens, Dictionary<string, object> variables)
        {
            var cmd = new SqliteCommand(sql, connection);
            foreach (Token t in tokens.Where(t => t.Kind == TokenKind.Variable).GroupBy(t => t.Text.ToLowerInvariant()).Select(g => g.First()))
            {
                object value;
                if (!variables.TryGetValue(t.Text, out value))
                    throw new SqlError(137, string.Format("Must declare the scalar variable \"{0}\".", t.Text));
                cmd.Parameters.AddWithValue(t.Text, value ?? DBNull.Value);
            }
            return cmd;
        }

        private static T Wrap<T>(Func<T> action)
        {
            try { return action(); }
            catch (SqliteException ex) { throw new SqlError(50000, ex.Message); }
        }

        private ResultSet Query(string sql, List<Token> tokens, Dictionary<string, object> variables)
        {
            var result = new ResultSet();
            var declared = new List<string>();
            using (SqliteCommand cmd = Command(sql, tokens, variables))
                Wrap(() =>
                {
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            result.Names.Add(reader.GetName(i));
                            declared.Add((reader.GetDataTypeName(i) ?? "").ToLowerInvariant());
                        }
                        while (reader.Read())
                        {
                            var row = new object[reader.FieldCount];
                            for (int i = 0; i < row.Length; i++)
                                row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                            result.Rows.Add(row);
                        }
                    }
                    return 0;
                });
            for (int i = 0; i < declared.Count; i++)
            {
                SqlType type = TypeOf(declared[i], result.Rows.Select(r => r[i]).Where(v => v != null).ToList());
                result.Types.Add(type);
                foreach (object[] row in result.Rows)
                    row[i] = Convert(row[i], type);
            }
            return result;
        }

        /// <summary>The declared column type where there is one; a computed column (count(*), @@IDENTITY, isnull, a variable) is text when it holds text, else int.</summary>
        private static SqlType TypeOf(string declared, List<object> values)
        {
            if (declared.Contains("smallint")) return SqlType.SmallInt;
            if (declared.Contains("int")) return SqlType.Int;
            if (declared == "bit") return SqlType.Bit;
            if (declared.Contains("date")) return SqlType.DateTime;
            if (declared.Contains("char") || declared.Contains("text")) return SqlType.NVarChar;
            // SQL Server reports a computed column's real type; here it is guessed from the
            // values, so a column with no non-null value comes back as NVarChar.
            return values.Count == 0 || values.Any(v => v is string) ? SqlType.NVarChar : SqlType.Int;
        }

        private static object Convert(object value, SqlType type)
        {
            if (value == null) return null;
            switch (type)
            {
                case SqlType.Int: return System.Convert.ToInt32(value);
                case SqlType.SmallInt: return System.Convert.ToInt16(value);
                case SqlType.Bit: return System.Convert.ToBoolean(value is string ? (object)((string)value != "0") : value);
                case SqlType.DateTime: return value is DateTime ? value : DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture);
                default: return value is DateTime ? ((DateTime)value).ToString(IsoFormat, CultureInfo.InvariantCulture) : System.Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        private static readonly string[] Hints = { "nolock", "rowlock" };
        private const string DateFormat = "M/d/yyyy H:mm:ss";

        /// <summary>The statement's text with the T-SQL that SQLite reads otherwise rewritten, token by token.</summary>
        private static string Translate(List<Token> tokens)
        {
            tokens = QualifyOrderBy(tokens);
            var sb = new StringBuilder();
            for (int i = 0; i < tokens.Count; i++)
            {
                Token t = tokens[i];
                string text = t.Text;
                string lower = text.ToLowerInvariant();
                // Only a single nolock or rowlock in with (...) is removed; other hints SQL Server
                // accepts, or several in one list, reach SQLite unchanged.
                if (lower == "with" && i + 3 < tokens.Count && tokens[i + 1].Text == "(" && Hints.Contains(tokens[i + 2].Text.ToLowerInvariant()) && tokens[i + 3].Text == ")")
                {
                    i += 3;
                    continue;
                }
                if (t.Kind == TokenKind.Word && lower == "isnull") text = "ifnull";
                else if (lower == "@@identity") text = "last_insert_rowid()";
                else if (text == "+" && ((i > 0 && tokens[i - 1].Kind == TokenKind.String) || (i + 1 < tokens.Count && tokens[i + 1].Kind == TokenKind.String))) text = "||";
                else if (t.Kind == TokenKind.String)
                {
                    DateTime date;
                    string inner = text.Substring(1, text.Length - 2);
                    // Only literals in exactly this month/day/year form are rewritten; other date
                    // forms SQL Server accepts stay plain text.
                    if (DateTime.TryParseExact(inner, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        text = "'" + date.ToString(IsoFormat, CultureInfo.InvariantCulture) + "'";
                }
                sb.Append(' ').Append(text);
            }
            return sb.ToString();
        }

        /// <summary>
        /// SQL Server reads a bare name in ORDER BY as the select list's column of that name; SQLite finds
        /// it ambiguous when two joined tables have it, so it is qualified as the select list writes it.
        /// </summary>
        private static List<Token> QualifyOrderBy(List<Token> tokens)
        {
            int depth = 0, from = -1, orderBy = -1;
            for (int i = 0; i < tokens.Count; i++)
            {
                string word = tokens[i].Text.ToLowerInvariant();
                if (word == "(") depth++;
                else if (word == ")") depth--;
                else if (depth == 0 && word == "union") return tokens;
                else if (depth == 0 && word == "from" && from < 0) from = i;
                else if (depth == 0 && word == "order" && i + 1 < tokens.Count && tokens[i + 1].Text.ToLowerInvariant() == "by") orderBy = i + 2;
            }
            if (from < 0 || orderBy < 0 || tokens[0].Text.ToLowerInvariant() != "select") return tokens;
            var qualified = new Dictionary<string, Token[]>(StringComparer.OrdinalIgnoreCase);
            for (int i = 1; i + 2 < from; i++)
                if (tokens[i + 1].Text == "." && (i == 1 || tokens[i - 1].Text == "," || tokens[i - 1].Text.ToLowerInvariant() == "distinct") && (i + 3 == from || tokens[i + 3].Text == ","))
                    qualified[tokens[i + 2].Text] = new[] { tokens[i], tokens[i + 1], tokens[i + 2] };
            var result = tokens.Take(orderBy).ToList();
            for (int i = orderBy; i < tokens.Count; i++)
            {
                Token[] full;
                bool bare = tokens[i].Kind == TokenKind.Word && tokens[i - 1].Text != "." && (i + 1 == tokens.Count || tokens[i + 1].Text != ".");
                if (bare && qualified.TryGetValue(tokens[i].Text, out full)) result.AddRange(full);
                else result.Add(tokens[i]);
            }
            return result;
        }

        private enum TokenKind { Word, String, Number, Variable, Symbol }

        private class Token
        {
            public TokenKind Kind;
            public string Text;
        }

        private static List<List<Token>> SplitStatements(List<Token> tokens)
        {
            var statements = new List<List<Token>> { new List<Token>() };
            foreach (Token t in tokens)
            {
                if (t.Text == ";") statements.Add(new List<Token>());
                else statements[statements.Count - 1].Add(t);
            }
            return statements.Where(s => s.Count > 0).ToList();
        }

        private static List<Token> Tokenize(string sql)
        {
            var tokens = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-') break;
                if (c == '\'')
                {
                    i++;
                    while (i < sql.Length && !(sql[i] == '\'' && (i + 1 >= sql.Length || sql[i + 1] != '\''))) i += sql[i] == '\'' ? 2 : 1;
                    i++;
                    tokens.Add(new Token { Kind = TokenKind.String, Text = sql.Substring(start, Math.Min(i, sql.Length) - start) });
                }
                else if (c == '@')
                {
                    i++;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@')) i++;
                    string name = sql.Substring(start, i - start);
                    tokens.Add(new Token { Kind = name.StartsWith("@@") ? TokenKind.Word : TokenKind.Variable, Text = name });
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '$')) i++;
                    tokens.Add(new Token { Kind = TokenKind.Word, Text = sql.Substring(start, i - start) });
                }
                else if (char.IsDigit(c))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    tokens.Add(new Token { Kind = TokenKind.Number, Text = sql.Substring(start, i - start) });
                }
                else
                {
                    string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
                    i += two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "||" ? 2 : 1;
                    tokens.Add(new Token { Kind = TokenKind.Symbol, Text = sql.Substring(start, i - start) });
                }
            }
            return tokens;
        }

        public void Dispose() { connection.Dispose(); }
    }
}
