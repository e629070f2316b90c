// SQL Server stand-in for CMS: T-SQL tokenizer, statement splitter and translator to SQLite.
// This is a small test double that keeps its data in SQLite files; it is not SQL Server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>
    /// Turns T-SQL batch text into SQLite statements. Split cuts a batch into token lists at GO
    /// lines, semicolons and statement-start keywords. CreateTable and AlterTable rewrite DDL. Dml
    /// rewrites queries: it renames functions, drops table hints, turns TOP into LIMIT, turns '+'
    /// into '||' where an operand looks textual, and coerces literals or records parameter column
    /// types through the ICtx lookups. Many T-SQL forms are rewritten loosely or dropped, so
    /// results can differ from SQL Server.
    /// </summary>
    enum TK { Word, QIdent, Str, Num, Var, SysVar, Op, LP, RP, Comma, Dot, Semi, Raw }

    class Tok
    {
        public TK K;
        public string V; // word text, identifier name, string contents, variable name without '@'
        public Tok(TK k, string v) { K = k; V = v; }
        public bool Is(string w) => K == TK.Word && string.Equals(V, w, StringComparison.OrdinalIgnoreCase);
        public bool IsName => K == TK.Word || K == TK.QIdent;
        public string Up => K == TK.Word ? V.ToUpperInvariant() : null;
        public string Render()
        {
            switch (K)
            {
                case TK.QIdent: return V.Contains(']') ? "\"" + V.Replace("\"", "\"\"") + "\"" : "[" + V + "]";
                case TK.Str: return "'" + V.Replace("'", "''") + "'";
                case TK.Var: return "@" + V.ToLowerInvariant();
                default: return V;
            }
        }
        public override string ToString() => Render();
    }

    /// <summary>What the translator needs to know about the session's database.</summary>
    interface ICtx
    {
        string ColumnType(IList<string> tables, string qualifier, string column);
        List<KeyValuePair<string, string>> Columns(string table);
        bool IsTable(string name);
        bool IsDatabase(string name);
        Param GetParam(string name);
    }

    /// <summary>An error to be sent to the client as a TDS ERROR token.</summary>
    class SqlError : Exception
    {
        public int Number;
        public bool AbortBatch;
        public SqlError(int number, string msg, bool abort = true) : base(msg) { Number = number; AbortBatch = abort; }
    }

    /// <summary>One translated statement: SQLite text and the column types its parameters go into.</summary>
    class Translated
    {
        public List<string> Sql = new List<string>();
        public Dictionary<string, string> ParamTargets = new Dictionary<string, string>();
        public List<List<Tok>> SelectItems;
        public List<string> Tables = new List<string>();
    }

    static class TSql
    {
        // ---------------------------------------------------------------- tokenizer
        public static List<Tok> Tokenize(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int depth = 0;
                    while (i < n)
                    {
                        if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                        else i++;
                    }
                    continue;
                }
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; c = '\''; }
                if (c == '\'')
                {
                    var sb = new StringBuilder(); i++;
                    while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                    r.Add(new Tok(TK.Str, sb.ToString())); continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder(); i++;
                    while (i < n) { if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                    r.Add(new Tok(TK.QIdent, sb.ToString())); continue;
                }
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    int st = i + 2; i = st; while (i < n && Uri.IsHexDigit(s[i])) i++;
                    string hex = s.Substring(st, i - st); if (hex.Length % 2 == 1) hex = "0" + hex;
                    r.Add(new Tok(TK.Raw, "X'" + hex + "'")); continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    r.Add(new Tok(TK.Num, s.Substring(st, i - st))); continue;
                }
                if (c == '@')
                {
                    bool sys = i + 1 < n && s[i + 1] == '@';
                    int st = i + (sys ? 2 : 1); i = st;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                    r.Add(sys ? new Tok(TK.SysVar, "@@" + s.Substring(st, i - st)) : new Tok(TK.Var, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    int st = i;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                    r.Add(new Tok(TK.Word, s.Substring(st, i - st))); continue;
                }
                switch (c)
                {
                    case '(': r.Add(new Tok(TK.LP, "(")); i++; continue;
                    case ')': r.Add(new Tok(TK.RP, ")")); i++; continue;
                    case ',': r.Add(new Tok(TK.Comma, ",")); i++; continue;
                    case '.': r.Add(new Tok(TK.Dot, ".")); i++; continue;
                    case ';': r.Add(new Tok(TK.Semi, ";")); i++; continue;
                }
                string two = i + 1 < n ? s.Substring(i, 2) : "";
                if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "||" || two == "!<" || two == "!>")
                {
                    r.Add(new Tok(TK.Op, two == "!<" ? ">=" : two == "!>" ? "<=" : two)); i += 2; continue;
                }
                r.Add(new Tok(TK.Op, c.ToString())); i++;
            }
            return r;
        }

        public static string Render(IEnumerable<Tok> t) => string.Join(" ", t.Select(x => x.Render()));

        /// <summary>Index of the parenthesis matching the one at lp (or the last index).</summary>
        public static int Match(List<Tok> t, int lp)
        {
            int d = 0;
            for (int i = lp; i < t.Count; i++)
            {
                if (t[i].K == TK.LP) d++;
                else if (t[i].K == TK.RP && --d == 0) return i;
            }
            return t.Count - 1;
        }

        static int MatchBack(List<Tok> t, int rp)
        {
            int d = 0;
            for (int i = rp; i >= 0; i--)
            {
                if (t[i].K == TK.RP) d++;
                else if (t[i].K == TK.LP && --d == 0) return i;
            }
            return 0;
        }

        /// <summary>Splits [a,b) at top-level commas.</summary>
        public static List<(int a, int b)> SplitTop(List<Tok> t, int a, int b)
        {
            var r = new List<(int, int)>(); int d = 0, st = a;
            for (int i = a; i < b; i++)
            {
                if (t[i].K == TK.LP) d++; else if (t[i].K == TK.RP) d--;
                else if (t[i].K == TK.Comma && d == 0) { r.Add((st, i)); st = i + 1; }
            }
            if (b > st) r.Add((st, b));
            return r;
        }

        // ---------------------------------------------------------------- splitting
        static readonly Regex GoLine = new Regex(@"^[ \t]*GO[ \t]*(?:\d+)?[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);

        /// <summary>Splits a batch into statements: at GO lines, ';' and statement-start keywords.</summary>
        public static List<List<Tok>> Split(string batch)
        {
            var res = new List<List<Tok>>();
            foreach (var part in GoLine.Split(batch)) SplitTokens(Tokenize(part), res);
            return res;
        }

        static void SplitTokens(List<Tok> t, List<List<Tok>> res)
        {
            var cur = new List<Tok>();
            int depth = 0; string kind = null; bool absorbed = false, whole = false;
            void Flush() { if (cur.Count > 0) res.Add(cur); cur = new List<Tok>(); depth = 0; kind = null; absorbed = false; }
            for (int i = 0; i < t.Count; i++)
            {
                var k = t[i];
                if (whole) { cur.Add(k); continue; }
                if (k.K == TK.Semi && depth == 0) { Flush(); continue; }
                if (depth == 0 && k.K == TK.Word && cur.Count > 0)
                {
                    string w = k.Up, prev = cur[cur.Count - 1].Up;
                    bool start;
                    switch (w)
                    {
                        case "SELECT":
                            start = !(prev == "UNION" || prev == "ALL" || prev == "EXCEPT" || prev == "INTERSECT");
                            if (start && (kind == "INSERT" || kind == "WITH") && !absorbed) { absorbed = true; start = false; }
                            break;
                        case "VALUES": start = false; if (kind == "INSERT") absorbed = true; break;
                        case "INSERT": case "UPDATE": case "DELETE":
                            start = !(kind == "WITH" && !absorbed);
                            if (!start) { absorbed = w != "INSERT"; if (w == "INSERT") kind = "INSERT"; }
                            break;
                        case "SET": start = !((kind == "UPDATE" && !absorbed) || kind == "ALTER"); if (kind == "UPDATE") absorbed = true; break;
                        case "ALTER": start = !(kind == "ALTER" && i + 1 < t.Count && t[i + 1].Is("COLUMN")); break;
                        case "DROP": start = kind != "ALTER"; break;
                        case "CREATE": case "USE": case "BACKUP": case "DECLARE": case "EXEC": case "EXECUTE": case "PRINT":
                        case "TRUNCATE": case "COMMIT": case "ROLLBACK": case "IF": case "RESTORE": case "GRANT": case "BEGIN": case "WHILE":
                            start = true; break;
                        default: start = false; break;
                    }
                    if (start) Flush();
                }
                if (cur.Count == 0) kind = k.Up;
                cur.Add(k);
                if ((kind == "CREATE" || kind == "ALTER") && cur.Count <= 4 && k.K == TK.Word &&
                    (k.Is("PROC") || k.Is("PROCEDURE") || k.Is("FUNCTION") || k.Is("TRIGGER") || k.Is("VIEW")))
                    whole = true; // the body of a procedure runs to the end of the batch
                if (k.K == TK.LP) depth++; else if (k.K == TK.RP) depth--;
            }
            Flush();
        }

        // ---------------------------------------------------------------- helpers
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly CultureInfo Us = new CultureInfo("en-US");

        public static string Now() => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);

        /// <summary>Removes "dbo." and database-name qualifiers; maps INFORMATION_SCHEMA views.</summary>
        public static void StripQualifiers(List<Tok> t, ICtx ctx)
        {
            for (int i = 0; i + 1 < t.Count; i++)
            {
                if (!t[i].IsName || t[i + 1].K != TK.Dot || (i > 0 && t[i - 1].K == TK.Dot)) continue;
                if (t[i].V.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase) && i + 2 < t.Count && t[i + 2].IsName)
                {
                    t[i] = new Tok(TK.QIdent, "INFORMATION_SCHEMA_" + t[i + 2].V.ToUpperInvariant()); t.RemoveRange(i + 1, 2); continue;
                }
                bool dbDot = i + 2 < t.Count && t[i + 2].K == TK.Dot; // db..table
                if (t[i].V.Equals("dbo", StringComparison.OrdinalIgnoreCase) || dbDot || (!ctx.IsTable(t[i].V) && ctx.IsDatabase(t[i].V)))
                {
                    t.RemoveRange(i, dbDot ? 3 : 2);
                    i--;
                }
            }
        }

        public static bool IsText(string decl)
        {
            if (decl == null) return false;
            var d = decl.ToLowerInvariant();
            return d.Contains("char") || d.Contains("text") || d.StartsWith("uniqueidentifier") || d.StartsWith("xml") || d.StartsWith("sysname");
        }

        public static string BaseType(string decl)
        {
            if (decl == null) return "";
            var d = decl.ToLowerInvariant().Replace("[", "").Replace("]", "").Trim();
            int p = d.IndexOf('(');
            return (p >= 0 ? d.Substring(0, p) : d).Trim();
        }

        static string TypeText(List<Tok> t, int a, int b)
        {
            var name = t[a].V.ToLowerInvariant();
            if (a + 1 < b && t[a + 1].K == TK.LP)
            {
                var args = t.Skip(a + 2).Take(b - a - 3).ToList();
                if (args.Count == 1 && args[0].Is("max")) return name;
                return name + "(" + string.Concat(args.Select(x => x.K == TK.Comma ? ", " : x.V)) + ")";
            }
            return name;
        }

        // ---------------------------------------------------------------- DDL
        static readonly string[] TableConstraintWords = { "CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK" };

        static List<Tok> CleanConstraint(List<Tok> t, int a, int b)
        {
            var r = new List<Tok>();
            for (int i = a; i < b; i++)
            {
                var k = t[i];
                if (k.Is("CLUSTERED") || k.Is("NONCLUSTERED")) continue;
                if (k.Is("WITH") && i + 1 < b && t[i + 1].K == TK.LP) { i = Match(t, i + 1); continue; }
                if (k.Is("ON") && i + 1 < b && !(t[i + 1].Is("DELETE") || t[i + 1].Is("UPDATE"))) { i++; continue; }
                r.Add(k);
            }
            return r;
        }

        /// <summary>Translates one column definition; returns null for items SQLite has no use for.</summary>
        static string ColumnDef(List<Tok> t, int a, int b, bool forAdd)
        {
            if (TableConstraintWords.Any(w => t[a].Is(w)))
                return forAdd ? null : Render(CleanConstraint(t, a, b));
            // An inline INDEX item is dropped, so no index is created, unlike SQL Server, which
            // builds it with the table.
            if (t[a].Is("INDEX")) return null;
            string name = new Tok(TK.QIdent, t[a].V).Render();
            int i = a + 1, typeEnd = i + 1;
            if (typeEnd < b && t[typeEnd].K == TK.LP) typeEnd = Match(t, typeEnd) + 1;
            string type = i < b ? TypeText(t, i, typeEnd) : "";
            var rest = new List<Tok>();
            bool identity = false, notNull = false, hasDefault = false, pk = false;
            for (int j = typeEnd; j < b; j++)
            {
                var k = t[j];
                if (k.Is("IDENTITY")) { identity = true; if (j + 1 < b && t[j + 1].K == TK.LP) j = Match(t, j + 1); continue; }
                if (k.Is("CLUSTERED") || k.Is("NONCLUSTERED") || k.Is("ROWGUIDCOL") || k.Is("SPARSE") || k.Is("FILESTREAM")) continue;
                if (k.Is("WITH") && j + 1 < b && t[j + 1].K == TK.LP) { j = Match(t, j + 1); continue; }
                // The declared collation is skipped here, and every text column gets NOCASE, so a
                // case-sensitive collation still compares case-insensitively, unlike SQL Server.
                if (k.Is("COLLATE")) { j++; continue; }
                if (k.Is("ON") && j + 1 < b) { j++; continue; }
                if (k.Is("NOT") && j + 1 < b && t[j + 1].Is("NULL")) notNull = true;
                if (k.Is("PRIMARY")) pk = true;
                if (k.Is("DEFAULT"))
                {
                    hasDefault = true; rest.Add(k);
                    int e = j + 1;
                    if (e < b && t[e].K == TK.LP) e = Match(t, e);
                    else if (e + 1 < b && t[e + 1].K == TK.LP) e = Match(t, e + 1);
                    var expr = t.Skip(j + 1).Take(e - j).ToList();
                    var s = Render(expr);
                    s = Regex.Replace(s, @"\b(getdate|sysdatetime|getutcdate)\s*\(\s*\)|\bcurrent_timestamp\b", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')", RegexOptions.IgnoreCase);
                    rest.Add(new Tok(TK.Raw, expr.Count > 0 && expr[0].K == TK.LP ? s : "(" + s + ")"));
                    j = e; continue;
                }
                rest.Add(k);
            }
            // IDENTITY seed and increment are ignored, and only an IDENTITY column that is also
            // PRIMARY KEY becomes a SQLite rowid alias that numbers itself. An IDENTITY column
            // without PRIMARY KEY gets no generated values, whereas SQL Server always generates
            // them.
            if (identity && pk) type = "integer";
            var sb = new StringBuilder(name + " " + type);
            if (IsText(type)) sb.Append(" COLLATE NOCASE");
            if (rest.Count > 0) sb.Append(" " + Render(rest));
            // A NOT NULL column added without DEFAULT gets a filler default, so the ADD always
            // succeeds. SQL Server refuses such an ADD on a table that already has rows.
            if (forAdd && notNull && !hasDefault) sb.Append(" DEFAULT " + DefaultFor(type));
            return sb.ToString();
        }

        static string DefaultFor(string type)
        {
            var bt = BaseType(type);
            if (IsText(type)) return "''";
            if (bt == "date") return "'1900-01-01'";
            if (bt.StartsWith("datetime") || bt == "smalldatetime") return "'1900-01-01 00:00:00.000'";
            if (bt == "time") return "'00:00:00'";
            if (bt == "image" || bt.Contains("binary")) return "X''";
            return "0";
        }

        /// <summary>CREATE TABLE name (...) [ON ...] [TEXTIMAGE_ON ...] to SQLite.</summary>
        public static string CreateTable(List<Tok> t)
        {
            int lp = t.FindIndex(x => x.K == TK.LP);
            if (lp < 3) throw new SqlError(102, "Incorrect syntax near '" + (t.Count > 2 ? t[2].V : "TABLE") + "'.");
            int rp = Match(t, lp);
            var defs = SplitTop(t, lp + 1, rp).Select(r => ColumnDef(t, r.a, r.b, false)).Where(x => x != null);
            return "CREATE TABLE " + string.Join(" ", t.Skip(2).Take(lp - 2).Select(x => x.IsName && !x.Is("EXISTS") && !x.Is("IF") && !x.Is("NOT") ? new Tok(TK.QIdent, x.V).Render() : x.Render()))
                + " (" + string.Join(", ", defs) + ")";
        }

        /// <summary>ALTER TABLE t ADD ... / DROP COLUMN ...; other forms are accepted and ignored.</summary>
        public static List<string> AlterTable(List<Tok> t)
        {
            var r = new List<string>();
            if (t.Count < 4 || !t[1].Is("TABLE")) return r;
            string table = new Tok(TK.QIdent, t[2].V).Render();
            if (t[3].Is("ADD"))
            {
                int a = 4; if (a < t.Count && t[a].Is("COLUMN")) a++;
                foreach (var (x, y) in SplitTop(t, a, t.Count))
                {
                    var def = ColumnDef(t, x, y, true);
                    if (def != null) r.Add("ALTER TABLE " + table + " ADD COLUMN " + def);
                }
            }
            else if (t[3].Is("DROP") && t.Count > 5 && t[4].Is("COLUMN"))
                foreach (var (x, y) in SplitTop(t, 5, t.Count)) r.Add("ALTER TABLE " + table + " DROP COLUMN " + new Tok(TK.QIdent, t[x].V).Render());
            return r;
        }

        // ---------------------------------------------------------------- DML / queries
        static readonly HashSet<string> StringFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "LTRIM", "RTRIM", "TRIM", "UPPER", "LOWER", "SUBSTRING", "SUBSTR", "REPLACE", "TSQL_LEFT", "TSQL_RIGHT", "CONCAT", "CHAR", "NCHAR",
          "STR", "FORMAT", "REPLICATE", "SPACE", "STUFF", "REVERSE", "QUOTENAME", "TSQL_DATENAME" };

        static readonly HashSet<string> DatePartFuncs = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "DATEADD", "DATEDIFF", "DATEPART", "DATENAME" };

        /// <summary>Translates a SELECT/INSERT/UPDATE/DELETE (or other pass-through) statement.</summary>
        public static Translated Dml(List<Tok> t, ICtx ctx)
        {
            var tr = new Translated();
            tr.Tables = t.Where(x => x.IsName && ctx.IsTable(x.V)).Select(x => x.V).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            if (t[0].Is("SELECT")) tr.SelectItems = SelectItems(t);
            string now = Now();

            for (int i = 0; i < t.Count; i++)
            {
                var k = t[i];
                bool call = i + 1 < t.Count && t[i + 1].K == TK.LP;
                if (k.K == TK.SysVar)
                {
                    switch (k.V.ToUpperInvariant())
                    {
                        case "@@VERSION": t[i] = new Tok(TK.Str, "CMS SQL stand-in 15.0 (SQLite " + SQLitePCL.raw.sqlite3_libversion().utf8_to_string() + ")"); break;
                        // SQLite changes() counts only rows changed by the last INSERT, UPDATE or
                        // DELETE. SQL Server's @@ROWCOUNT also counts rows returned by a SELECT.
                        case "@@ROWCOUNT": t[i] = new Tok(TK.Raw, "changes()"); break;
                        // @@IDENTITY and SCOPE_IDENTITY both become last_insert_rowid(), so SQL
                        // Server's split between scope and trigger inserts is lost, and a session
                        // with no insert reads 0 rather than NULL.
                        case "@@IDENTITY": t[i] = new Tok(TK.Raw, "last_insert_rowid()"); break;
                        // @@SPID is always 51 and @@SERVERNAME is a fixed name, whatever the
                        // connection, unlike SQL Server's per-session values.
                        case "@@SPID": t[i] = new Tok(TK.Num, "51"); break;
                        case "@@SERVERNAME": t[i] = new Tok(TK.Str, "CMS"); break;
                        // Any other @@ name, such as @@TRANCOUNT or @@ERROR, reads as 0 whatever
                        // the session state, whereas SQL Server reports live values.
                        default: t[i] = new Tok(TK.Num, "0"); break;
                    }
                    continue;
                }
                if (k.K != TK.Word) continue;
                string u = k.Up;
                // CURRENT_TIMESTAMP and GETDATE-style calls become a text literal fixed when the
                // statement is translated, not a datetime value as in SQL Server.
                if (u == "CURRENT_TIMESTAMP") { t[i] = new Tok(TK.Str, now); continue; }
                if (call && (u == "GETDATE" || u == "SYSDATETIME" || u == "GETUTCDATE" || u == "SYSUTCDATETIME") && i + 2 < t.Count && t[i + 2].K == TK.RP)
                {
                    t[i] = new Tok(TK.Str, u.Contains("UTC") ? DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv) : now); t.RemoveRange(i + 1, 2); continue;
                }
                if (!call)
                {
                    // Every COLLATE in a query is replaced by NOCASE, so a case-sensitive or
                    // binary collation compares case-insensitively here.
                    if (u == "COLLATE" && i + 1 < t.Count) t[i + 1] = new Tok(TK.Word, "NOCASE");
                    continue;
                }
                switch (u)
                {
                    case "ISNULL": t[i] = new Tok(TK.Word, "IFNULL"); break;
                    // SQLite LENGTH counts characters and keeps trailing spaces. SQL Server LEN
                    // ignores trailing spaces, and DATALENGTH counts bytes.
                    case "LEN": case "DATALENGTH": t[i] = new Tok(TK.Word, "LENGTH"); break;
                    case "LEFT": t[i] = new Tok(TK.Word, "tsql_left"); break;
                    case "RIGHT": t[i] = new Tok(TK.Word, "tsql_right"); break;
                    case "CHARINDEX": t[i] = new Tok(TK.Word, "tsql_charindex"); break;
                    case "DATENAME": t[i] = new Tok(TK.Word, "tsql_datename"); goto case "DATEADD";
                    case "SCOPE_IDENTITY": t[i] = new Tok(TK.Word, "last_insert_rowid"); break;
                    // The id is 32 lowercase hex digits without hyphens, unlike SQL Server's
                    // 36-character hyphenated uniqueidentifier.
                    case "NEWID": t[i] = new Tok(TK.Raw, "lower(hex(randomblob(16)))"); t.RemoveRange(i + 1, 2); break;
                    case "DATEADD": case "DATEDIFF": case "DATEPART":
                        if (i + 2 < t.Count && t[i + 2].K == TK.Word) t[i + 2] = new Tok(TK.Str, t[i + 2].V);
                        break;
                    case "CONVERT":
                        {
                            var args = SplitTop(t, i + 2, Match(t, i + 1));
                            if (args.Count < 2) break;
                            var type = TypeText(t, args[0].a, args[0].b);
                            t.RemoveRange(args[0].a, args[0].b - args[0].a);
                            t.Insert(args[0].a, new Tok(TK.Str, type));
                            t[i] = new Tok(TK.Word, "tsql_convert");
                        }
                        break;
                    case "CAST":
                        {
                            int rp = Match(t, i + 1), asIdx = -1, d = 0;
                            for (int j = i + 2; j < rp; j++)
                            {
                                if (t[j].K == TK.LP) d++; else if (t[j].K == TK.RP) d--; else if (d == 0 && t[j].Is("AS")) asIdx = j;
                            }
                            if (asIdx < 0) break;
                            var type = TypeText(t, asIdx + 1, rp);
                            t.RemoveRange(asIdx, rp - asIdx);
                            t.Insert(i + 2, new Tok(TK.Str, type)); t.Insert(i + 3, new Tok(TK.Comma, ","));
                            t[i] = new Tok(TK.Word, "tsql_convert");
                        }
                        break;
                }
            }
            // table hints: WITH (NOLOCK) and (NOLOCK)
            for (int i = 0; i + 2 < t.Count; i++)
            {
                if (t[i].K == TK.LP && (t[i + 1].Is("NOLOCK") || t[i + 1].Is("ROWLOCK") || t[i + 1].Is("UPDLOCK") || t[i + 1].Is("HOLDLOCK") || t[i + 1].Is("READPAST") || t[i + 1].Is("TABLOCK") || t[i + 1].Is("READUNCOMMITTED")))
                {
                    int rp = Match(t, i);
                    int from = i > 0 && t[i - 1].Is("WITH") ? i - 1 : i;
                    t.RemoveRange(from, rp - from + 1); i = from - 1;
                }
            }
            Top(t);
            Concat(t, tr, ctx);
            Coerce(t, tr, ctx);
            tr.Sql.Add(Render(t));
            return tr;
        }

        /// <summary>The top-level select list of a SELECT statement, one token list per item.</summary>
        static List<List<Tok>> SelectItems(List<Tok> t)
        {
            int a = 1;
            while (a < t.Count && (t[a].Is("DISTINCT") || t[a].Is("ALL"))) a++;
            if (a < t.Count && t[a].Is("TOP"))
            {
                a++;
                if (a < t.Count && t[a].K == TK.LP) a = Match(t, a) + 1; else a++;
                if (a < t.Count && t[a].Is("PERCENT")) a++;
                if (a + 1 < t.Count && t[a].Is("WITH") && t[a + 1].Is("TIES")) a += 2;
            }
            int b = a, d = 0;
            for (; b < t.Count; b++)
            {
                if (t[b].K == TK.LP) d++; else if (t[b].K == TK.RP) d--;
                else if (d == 0 && (t[b].Is("FROM") || t[b].Is("INTO") || t[b].Is("WHERE") || t[b].Is("UNION") || t[b].Is("ORDER") || t[b].Is("GROUP") || t[b].Is("HAVING"))) break;
            }
            return SplitTop(t, a, b).Select(r => t.Skip(r.a).Take(r.b - r.a).ToList()).ToList();
        }

        /// <summary>SELECT TOP n / TOP (n) becomes LIMIT n at the end of that SELECT.</summary>
        static void Top(List<Tok> t)
        {
            for (int i = t.Count - 1; i > 0; i--)
            {
                if (!t[i].Is("TOP")) continue;
                var prev = t[i - 1];
                bool sel = prev.Is("SELECT") || prev.Is("DISTINCT") || prev.Is("ALL");
                if (!sel && !(prev.Is("UPDATE") || prev.Is("DELETE") || prev.Is("INSERT"))) continue;
                int e = i + 1; List<Tok> expr;
                if (e < t.Count && t[e].K == TK.LP) { int rp = Match(t, e); expr = t.Skip(e + 1).Take(rp - e - 1).ToList(); e = rp + 1; }
                else { expr = new List<Tok> { t[e] }; e++; }
                // PERCENT and WITH TIES are dropped, so TOP 10 PERCENT gives at most 10 rows here
                // rather than a tenth of the rows.
                if (e < t.Count && t[e].Is("PERCENT")) e++;
                if (e + 1 < t.Count && t[e].Is("WITH") && t[e + 1].Is("TIES")) e += 2;
                t.RemoveRange(i, e - i);
                // For UPDATE, DELETE and INSERT, TOP is removed with no LIMIT added, so every
                // matching row is affected, whereas SQL Server limits the count.
                if (!sel) continue;
                int d = 0, at = t.Count;
                for (int j = i; j < t.Count; j++)
                {
                    if (t[j].K == TK.LP) d++;
                    else if (t[j].K == TK.RP) { if (d == 0) { at = j; break; } d--; }
                    else if (d == 0 && (t[j].Is("UNION") || t[j].Is("EXCEPT") || t[j].Is("INTERSECT"))) { at = j; break; }
                }
                t.Insert(at, new Tok(TK.Word, "LIMIT"));
                t.InsertRange(at + 1, expr);
            }
        }

        // ----- string concatenation: '+' with a string operand becomes '||'
        static bool EndsOperand(Tok k) => k.IsName || k.K == TK.Str || k.K == TK.Num || k.K == TK.Var || k.K == TK.RP || k.K == TK.Raw || k.K == TK.SysVar;

        static void Concat(List<Tok> t, Translated tr, ICtx ctx)
        {
            for (int i = 1; i + 1 < t.Count; i++)
            {
                if (t[i].K != TK.Op || t[i].V != "+" || !EndsOperand(t[i - 1])) continue;
                if (LeftIsString(t, i - 1, tr, ctx) || RightIsString(t, i + 1, tr, ctx)) t[i] = new Tok(TK.Op, "||");
            }
        }

        static string ChainType(List<Tok> t, int first, int last, Translated tr, ICtx ctx)
        {
            string col = t[last].V, qual = last - 2 >= first ? t[last - 2].V : null;
            return ctx.ColumnType(tr.Tables, qual, col);
        }

        static bool LeftIsString(List<Tok> t, int j, Translated tr, ICtx ctx)
        {
            var k = t[j];
            int start = j;
            bool s = false;
            if (k.K == TK.Str) s = true;
            else if (k.K == TK.Var) s = ctx.GetParam(k.V)?.SqlType == "string";
            else if (k.IsName)
            {
                while (start >= 2 && t[start - 1].K == TK.Dot && t[start - 2].IsName) start -= 2;
                s = IsText(ChainType(t, start, j, tr, ctx));
            }
            else if (k.K == TK.RP)
            {
                start = MatchBack(t, j);
                if (start > 0 && t[start - 1].K == TK.Word && !IsKeyword(t[start - 1])) { start--; s = FuncIsString(t, start, tr, ctx); }
                else s = GroupIsString(t, start, j, tr, ctx);
            }
            if (!s && start > 0 && t[start - 1].K == TK.Op && t[start - 1].V == "||") s = true;
            return s;
        }

        static bool RightIsString(List<Tok> t, int j, Translated tr, ICtx ctx)
        {
            var k = t[j];
            if (k.K == TK.Str) return true;
            if (k.K == TK.Var) return ctx.GetParam(k.V)?.SqlType == "string";
            if (k.K == TK.LP) return GroupIsString(t, j, Match(t, j), tr, ctx);
            if (k.K == TK.Word && j + 1 < t.Count && t[j + 1].K == TK.LP) return FuncIsString(t, j, tr, ctx);
            if (k.IsName)
            {
                int last = j;
                while (last + 2 < t.Count && t[last + 1].K == TK.Dot && t[last + 2].IsName) last += 2;
                return IsText(ChainType(t, j, last, tr, ctx));
            }
            return false;
        }

        static bool IsKeyword(Tok k) => k.Is("IN") || k.Is("AND") || k.Is("OR") || k.Is("NOT") || k.Is("EXISTS") || k.Is("THEN") || k.Is("ELSE") || k.Is("WHEN") || k.Is("SELECT") || k.Is("ON") || k.Is("WHERE") || k.Is("AS") || k.Is("VALUES");

        static bool FuncIsString(List<Tok> t, int f, Translated tr, ICtx ctx)
        {
            string name = t[f].V;
            if (StringFuncs.Contains(name)) return true;
            int rp = Match(t, f + 1);
            var args = SplitTop(t, f + 2, rp);
            if (args.Count == 0) return false;
            if (name.Equals("tsql_convert", StringComparison.OrdinalIgnoreCase)) return IsText(t[args[0].a].V);
            if (name.Equals("IFNULL", StringComparison.OrdinalIgnoreCase) || name.Equals("COALESCE", StringComparison.OrdinalIgnoreCase) ||
                name.Equals("NULLIF", StringComparison.OrdinalIgnoreCase) || name.Equals("MAX", StringComparison.OrdinalIgnoreCase) || name.Equals("MIN", StringComparison.OrdinalIgnoreCase))
                return args.Any(a => RightIsString(t, a.a, tr, ctx));
            return false;
        }

        static bool GroupIsString(List<Tok> t, int lp, int rp, Translated tr, ICtx ctx)
        {
            if (lp + 1 < t.Count && t[lp + 1].Is("SELECT")) return false;
            for (int i = lp + 1; i < rp; i++) if (t[i].K == TK.Op && t[i].V == "||") return true;
            return rp - 1 > lp && LeftIsString(t, rp - 1, tr, ctx);
        }

        static bool IsCmp(Tok k) => k.K == TK.Op && (k.V == "=" || k.V == "<>" || k.V == "!=" || k.V == "<" || k.V == ">" || k.V == "<=" || k.V == ">=");

        // ----- values going into typed columns: parameters are coerced at bind time, literals now
        static void Coerce(List<Tok> t, Translated tr, ICtx ctx)
        {
            void Pair(string qual, string col, int v)
            {
                if (v < 0 || v >= t.Count || (t[v].K != TK.Var && t[v].K != TK.Str)) return;
                if (v + 1 < t.Count && t[v + 1].K == TK.Op && !IsCmp(t[v + 1])) return;
                if (v > 0 && t[v - 1].K == TK.Op && !IsCmp(t[v - 1])) return;
                if (v + 1 < t.Count && (t[v + 1].K == TK.Dot || t[v + 1].K == TK.LP)) return;
                var decl = ctx.ColumnType(tr.Tables, qual, col);
                if (decl == null) return;
                if (t[v].K == TK.Var) { var key = t[v].V.ToLowerInvariant(); if (!tr.ParamTargets.ContainsKey(key)) tr.ParamTargets[key] = decl; }
                else t[v] = Values.CoerceLiteral(t[v], decl);
            }
            bool SingleValue(int a, int b) => b - a == 1;

            // INSERT [INTO] t [(cols)] VALUES (...),(...) | SELECT ...
            if (t[0].Is("INSERT"))
            {
                int i = 1; if (i < t.Count && t[i].Is("INTO")) i++;
                if (i < t.Count && t[i].IsName)
                {
                    string table = t[i].V; i++;
                    List<string> cols;
                    if (i < t.Count && t[i].K == TK.LP && !(i + 1 < t.Count && t[i + 1].Is("SELECT")))
                    {
                        int rp = Match(t, i);
                        cols = SplitTop(t, i + 1, rp).Select(r => t[r.b - 1].V).ToList();
                        i = rp + 1;
                    }
                    else cols = ctx.Columns(table).Select(c => c.Key).ToList();
                    var one = new List<string> { table };
                    void Items(List<(int a, int b)> items)
                    {
                        for (int k = 0; k < items.Count && k < cols.Count; k++)
                            if (SingleValue(items[k].a, items[k].b))
                            {
                                var decl = ctx.ColumnType(one, table, cols[k]);
                                int v = items[k].a;
                                if (decl == null) continue;
                                if (t[v].K == TK.Var) { var key = t[v].V.ToLowerInvariant(); if (!tr.ParamTargets.ContainsKey(key)) tr.ParamTargets[key] = decl; }
                                else if (t[v].K == TK.Str) t[v] = Values.CoerceLiteral(t[v], decl);
                            }
                    }
                    if (i < t.Count && t[i].Is("VALUES"))
                    {
                        i++;
                        while (i < t.Count && t[i].K == TK.LP)
                        {
                            int rp = Match(t, i);
                            Items(SplitTop(t, i + 1, rp));
                            i = rp + 1;
                            if (i < t.Count && t[i].K == TK.Comma) i++;
                        }
                    }
                    else if (i < t.Count && t[i].Is("SELECT"))
                    {
                        int b = i + 1, d = 0;
                        for (; b < t.Count; b++)
                        {
                            if (t[b].K == TK.LP) d++; else if (t[b].K == TK.RP) d--;
                            else if (d == 0 && (t[b].Is("FROM") || t[b].Is("WHERE") || t[b].Is("UNION"))) break;
                        }
                        Items(SplitTop(t, i + 1, b));
                    }
                }
            }
            // col <op> value, value <op> col, col BETWEEN v AND v, col IN (v, ...)
            for (int i = 1; i < t.Count; i++)
            {
                var k = t[i];
                bool cmp = IsCmp(k);
                if (!cmp && !k.Is("BETWEEN") && !k.Is("IN") && !k.Is("LIKE")) continue;
                if (t[i - 1].IsName && !IsKeyword(t[i - 1]))
                {
                    string qual = i >= 3 && t[i - 2].K == TK.Dot ? t[i - 3].V : null, col = t[i - 1].V;
                    if (k.Is("IN"))
                    {
                        if (i + 1 < t.Count && t[i + 1].K == TK.LP && !(i + 2 < t.Count && t[i + 2].Is("SELECT")))
                            foreach (var r in SplitTop(t, i + 2, Match(t, i + 1))) if (SingleValue(r.a, r.b)) Pair(qual, col, r.a);
                    }
                    else if (k.Is("LIKE")) { }
                    else
                    {
                        Pair(qual, col, i + 1);
                        if (k.Is("BETWEEN")) Pair(qual, col, i + 3);
                    }
                }
                else if (cmp && (t[i - 1].K == TK.Var || t[i - 1].K == TK.Str) && i + 1 < t.Count && t[i + 1].IsName && !(i >= 2 && t[i - 2].K == TK.Op && t[i - 2].V != "="))
                {
                    int last = i + 1;
                    while (last + 2 < t.Count && t[last + 1].K == TK.Dot && t[last + 2].IsName) last += 2;
                    if (last + 1 < t.Count && t[last + 1].K == TK.LP) continue;
                    Pair(last > i + 1 ? t[last - 2].V : null, t[last].V, i - 1);
                }
            }
        }
    }
}
