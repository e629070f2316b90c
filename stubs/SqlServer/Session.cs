// SQL Server stand-in for CMS: one client session (its SQLite database) and statement execution.
// This is a small test double that keeps its data in SQLite files; it is not SQL Server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    class Session : ICtx
    {
        public static string DataDir;
        /// <summary>All SQLite work of all sessions runs under this lock, so writers never meet.</summary>
        public static readonly object Gate = new object();
        static readonly Dictionary<string, Dictionary<string, List<KeyValuePair<string, string>>>> Schemas =
            new Dictionary<string, Dictionary<string, List<KeyValuePair<string, string>>>>();

        public string Db, LoginDb;
        SqliteConnection conn;
        bool noCount, xactAbort;
        Dictionary<string, Param> pars = new Dictionary<string, Param>();

        static string PathOf(string db) => Path.Combine(DataDir, db + ".db");

        /// <summary>The existing database whose name matches case-insensitively, or null.</summary>
        static string Find(string db)
        {
            if (string.IsNullOrEmpty(db) || db.IndexOfAny(new[] { '/', '\\' }) >= 0) return null;
            if (File.Exists(PathOf(db))) return db;
            foreach (var f in Directory.GetFiles(DataDir, "*.db"))
            {
                var n = Path.GetFileNameWithoutExtension(f);
                if (n.Equals(db, StringComparison.OrdinalIgnoreCase)) return n;
            }
            return null;
        }

        static void CreateFile(string db)
        {
            using (var c = new SqliteConnection("Data Source=" + PathOf(db) + ";Pooling=False"))
            {
                c.Open();
                using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA journal_mode=WAL"; cmd.ExecuteNonQuery(); }
            }
        }

        /// <summary>Login: the database named in LOGIN7 (created empty if it does not exist yet).</summary>
        public void Login(string db)
        {
            if (string.IsNullOrWhiteSpace(db)) db = "master";
            lock (Gate)
            {
                var found = Find(db);
                // A database named at login that does not exist is created as an empty file here,
                // whereas SQL Server fails such a login with 4060; only names with characters
                // invalid in a file name get that error.
                if (found == null) { if (db.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new SqlError(4060, "Cannot open database \"" + db + "\" requested by the login. The login failed."); CreateFile(db); found = db; }
                LoginDb = found;
                Open(found);
            }
        }

        void Open(string db)
        {
            conn?.Dispose();
            conn = new SqliteConnection("Data Source=" + PathOf(db) + ";Pooling=False");
            conn.Open();
            Db = db;
            raw.sqlite3_busy_timeout(conn.Handle, 10000);
            string q = db.Replace("'", "''");
            Exec("PRAGMA journal_mode=WAL");
            // These temp views report every object in schema dbo and leave out names starting with
            // an underscore, such as _procedures, while SQL Server's views list all user tables
            // under their real schemas.
            Exec("CREATE TEMP VIEW INFORMATION_SCHEMA_TABLES AS SELECT '" + q + "' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name COLLATE NOCASE AS TABLE_NAME, " +
                 "CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM main.sqlite_master " +
                 "WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\\_%' ESCAPE '\\'");
            // DATA_TYPE is the declared SQLite type lower-cased with any length cut off, so
            // NVARCHAR(50) gives nvarchar, and there are no length or precision columns, unlike
            // SQL Server's CHARACTER_MAXIMUM_LENGTH and NUMERIC_PRECISION.
            Exec("CREATE TEMP VIEW INFORMATION_SCHEMA_COLUMNS AS SELECT '" + q + "' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, " +
                 "p.name COLLATE NOCASE AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT, " +
                 "CASE WHEN p.\"notnull\" THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, " +
                 "lower(trim(CASE WHEN instr(p.type, '(') > 0 THEN substr(p.type, 1, instr(p.type, '(') - 1) ELSE p.type END)) AS DATA_TYPE " +
                 "FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite%' AND m.name NOT LIKE '\\_%' ESCAPE '\\'");
            Values.Register(conn);
        }

        void Exec(string sql)
        {
            using (var cmd = conn.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
        }

        /// <summary>sp_reset_connection: a pooled connection is handed to a new user.</summary>
        public void Reset()
        {
            // Only NOCOUNT, XACT_ABORT and the current database are reset, unlike SQL Server's
            // reset, which also restores the other SET options and drops temporary tables.
            noCount = xactAbort = false;
            lock (Gate) if (Db != LoginDb) Open(Find(LoginDb) ?? "master");
        }

        public void Close() { lock (Gate) conn?.Dispose(); }

        // ---------------------------------------------------------------- ICtx
        Dictionary<string, List<KeyValuePair<string, string>>> Schema()
        {
            var key = PathOf(Db);
            if (Schemas.TryGetValue(key, out var s)) return s;
            s = new Dictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT m.name, p.name, p.type FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table','view') ORDER BY m.name, p.cid";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        if (!s.TryGetValue(r.GetString(0), out var cols)) s[r.GetString(0)] = cols = new List<KeyValuePair<string, string>>();
                        cols.Add(new KeyValuePair<string, string>(r.GetString(1), r.IsDBNull(2) ? "" : r.GetString(2)));
                    }
            }
            Schemas[key] = s;
            return s;
        }

        void SchemaChanged() => Schemas.Remove(PathOf(Db));

        public List<KeyValuePair<string, string>> Columns(string table) =>
            Schema().TryGetValue(table, out var c) ? c : new List<KeyValuePair<string, string>>();

        public string ColumnType(IList<string> tables, string qualifier, string column)
        {
            var s = Schema();
            IEnumerable<string> order = qualifier != null && s.ContainsKey(qualifier) ? new[] { qualifier } : tables;
            foreach (var t in order)
                if (s.TryGetValue(t, out var cols))
                    foreach (var c in cols)
                        if (c.Key.Equals(column, StringComparison.OrdinalIgnoreCase)) return c.Value;
            return null;
        }

        public bool IsTable(string name) => Schema().ContainsKey(name);
        public bool IsDatabase(string name) => name.Equals(Db, StringComparison.OrdinalIgnoreCase) || name.Equals("master", StringComparison.OrdinalIgnoreCase) || Find(name) != null;
        public Param GetParam(string name) => pars.TryGetValue(name.ToLowerInvariant(), out var p) ? p : null;

        // ---------------------------------------------------------------- batches
        /// <summary>Runs a SQL batch or an sp_executesql call and writes the whole response.</summary>
        public void ExecBatch(string sql, List<Param> ps, bool rpc, TdsWriter w)
        {
            pars = new Dictionary<string, Param>();
            foreach (var p in ps ?? new List<Param>()) pars[p.Name.TrimStart('@').ToLowerInvariant()] = p;
            int done = rpc ? 0xFF : 0xFD;
            bool failed = false;
            lock (Gate)
            {
                List<List<Tok>> stmts;
                try { stmts = TSql.Split(sql ?? ""); }
                catch (Exception) { stmts = new List<List<Tok>>(); failed = true; w.Message(true, 102, "Incorrect syntax near the end of the batch.", 15); }
                foreach (var st in stmts)
                {
                    try { Statement(st, w, done); }
                    catch (Exception e)
                    {
                        var err = e as SqlError ?? MapError(e.Message);
                        w.Message(true, err.Number, err.Message, err.Number == 102 ? 15 : 16);
                        w.Done(done, TdsWriter.DoneError | TdsWriter.DoneMore, 0, 0);
                        failed = true;
                        // SET XACT_ABORT ON: an error rolls back the open transaction and ends the batch.
                        if (xactAbort && raw.sqlite3_get_autocommit(conn.Handle) == 0) Exec("ROLLBACK");
                        if (err.AbortBatch || xactAbort) break;
                    }
                }
            }
            if (rpc) { w.ReturnStatus(failed ? -6 : 0); w.Done(0xFE, failed ? TdsWriter.DoneError : 0, 0, 0); }
            else w.Done(0xFD, failed ? TdsWriter.DoneError : 0, 0, 0);
        }

        static SqlError MapError(string m)
        {
            Match x;
            // Every SQLite uniqueness failure becomes 2627 with a constraint named PK_ plus the
            // table, even for a unique index, whereas SQL Server names the real constraint and
            // reports a unique index as 2601.
            if ((x = Regex.Match(m, @"UNIQUE constraint failed: ([^.,\s]+)\.")).Success)
                return new SqlError(2627, "Violation of PRIMARY KEY constraint 'PK_" + x.Groups[1].Value + "'. Cannot insert duplicate key in object 'dbo." + x.Groups[1].Value + "'.", false);
            if ((x = Regex.Match(m, @"NOT NULL constraint failed: ([^.]+)\.(\S+)")).Success)
                return new SqlError(515, "Cannot insert the value NULL into column '" + x.Groups[2].Value + "', table 'dbo." + x.Groups[1].Value + "'; column does not allow nulls. INSERT fails.", false);
            if ((x = Regex.Match(m, @"no such table: (?:\w+\.)?(\S+)")).Success) return new SqlError(208, "Invalid object name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"no such column: (?:.*\.)?(\S+)")).Success) return new SqlError(207, "Invalid column name '" + x.Groups[1].Value + "'.");
            if ((x = Regex.Match(m, @"near ""(.*)"": syntax error")).Success) return new SqlError(102, "Incorrect syntax near '" + x.Groups[1].Value + "'.");
            if (m.Contains("incomplete input") || m.Contains("syntax error")) return new SqlError(102, "Incorrect syntax near the end of the statement.");
            if ((x = Regex.Match(m, @"(?:table|view) (\S+) already exists")).Success) return new SqlError(2714, "There is already an object named '" + x.Groups[1].Value.Trim('"', '[', ']') + "' in the database.");
            if ((x = Regex.Match(m, @"duplicate column name: (\S+)")).Success) return new SqlError(2705, "Column names in each table must be unique. Column name '" + x.Groups[1].Value + "' is specified more than once.");
            if ((x = Regex.Match(m, @"no such function: (\S+)")).Success) return new SqlError(195, "'" + x.Groups[1].Value + "' is not a recognized built-in function name.");
            if ((x = Regex.Match(m, @"ambiguous column name: (?:.*\.)?(\S+)")).Success) return new SqlError(209, "Ambiguous column name '" + x.Groups[1].Value + "'.");
            if (m.Contains("values for") && m.Contains("columns") || m.Contains("values were supplied"))
                return new SqlError(213, "Column name or number of supplied values does not match table definition.");
            if (m.Contains("Conversion failed") || m.Contains("not a recognized datepart")) return new SqlError(245, m.Replace("SQLite Error 1: ", "").Trim('\'', ' ', '.') + ".", false);
            return new SqlError(50000, m);
        }

        static int CurCmd(string first)
        {
            switch (first)
            {
                case "SELECT": case "WITH": return 0xC1;
                case "INSERT": return 0xC3;
                case "DELETE": return 0xC4;
                case "UPDATE": return 0xC5;
                default: return 0;
            }
        }

        void DoneNoCount(TdsWriter w, int done) => w.Done(done, TdsWriter.DoneMore, 0, 0);

        /// <summary>Runs one statement: the special T-SQL forms here, the rest translated to SQLite.</summary>
        void Statement(List<Tok> t, TdsWriter w, int done)
        {
            string k0 = t[0].Up ?? "", k1 = t.Count > 1 ? t[1].Up ?? "" : "", k2 = t.Count > 2 ? t[2].Up ?? "" : "";
            bool isProc = k1 == "PROC" || k1 == "PROCEDURE" || k1 == "FUNCTION" || k1 == "TRIGGER" || k1 == "VIEW" ||
                          (k1 == "OR" && (t.Count > 3 && (t[3].Is("PROC") || t[3].Is("PROCEDURE") || t[3].Is("FUNCTION") || t[3].Is("TRIGGER") || t[3].Is("VIEW"))));
            // Procedures, functions, triggers and views are only stored as text in _procedures, so
            // a view so created cannot be queried and a trigger never fires, unlike SQL Server.
            if ((k0 == "CREATE" || k0 == "ALTER") && isProc) { StoreProc(t, k0 == "ALTER" || k1 == "OR"); DoneNoCount(w, done); return; }
            if (k0 == "DROP" && (k1 == "PROC" || k1 == "PROCEDURE" || k1 == "FUNCTION" || k1 == "TRIGGER" || k1 == "VIEW")) { DropProc(t); DoneNoCount(w, done); return; }
            if (k0 == "USE") { Use(NameOf(t, 1), w); DoneNoCount(w, done); return; }
            if (k0 == "CREATE" && k1 == "DATABASE") { CreateDatabase(NameOf(t, 2)); DoneNoCount(w, done); return; }
            if (k0 == "DROP" && k1 == "DATABASE") { DropDatabase(NameOf(t, 2)); DoneNoCount(w, done); return; }
            if (k0 == "BACKUP") { Backup(t, w); DoneNoCount(w, done); return; }
            if (k0 == "SET")
            {
                // Only NOCOUNT and XACT_ABORT are kept; any other SET option, such as DATEFORMAT
                // or ANSI_NULLS, is accepted and ignored, while SQL Server applies it.
                if (k1 == "NOCOUNT") noCount = k2 == "ON";
                else if (k1 == "XACT_ABORT") xactAbort = k2 == "ON";
                else if (t.Count > 1 && t[1].K == TK.Var) throw new SqlError(50000, "SET @variable is not supported by the SQL stand-in.");
                DoneNoCount(w, done); return;
            }
            // PRINT sends only the token after it, so PRINT 'a' + 'b' shows a, where SQL Server
            // prints the whole expression's value.
            if (k0 == "PRINT") { w.Message(false, 0, t.Count > 1 ? t[1].V : "", 0); DoneNoCount(w, done); return; }
            // EXEC always ends in error 2812 here, even for a procedure stored by CREATE PROC,
            // while SQL Server runs it.
            if (k0 == "EXEC" || k0 == "EXECUTE") throw new SqlError(2812, "Could not find stored procedure '" + (t.Count > 1 ? t[1].V : "") + "'.");
            if (k0 == "IF" || k0 == "WHILE" || k0 == "DECLARE" || k0 == "RESTORE" || k0 == "GRANT" || (k0 == "BEGIN" && k1 != "TRAN" && k1 != "TRANSACTION"))
                throw new SqlError(50000, k0 + " is not supported by the SQL stand-in.");

            TSql.StripQualifiers(t, this);
            k1 = t.Count > 1 ? t[1].Up ?? "" : "";
            Translated tr;
            if (k0 == "BEGIN" || k0 == "COMMIT" || k0 == "ROLLBACK")
            {
                bool inTx = raw.sqlite3_get_autocommit(conn.Handle) == 0;
                // Transactions do not nest: a BEGIN inside a transaction, and a COMMIT or ROLLBACK
                // outside one, do nothing. SQL Server instead counts nested BEGINs in @@TRANCOUNT,
                // commits only at the outermost COMMIT and raises an error for COMMIT or ROLLBACK
                // with no transaction.
                if (k0 == "BEGIN" ? !inTx : inTx) Run(new Translated { Sql = { k0 == "BEGIN" ? "BEGIN" : k0 } }, 0, w, done);
                else DoneNoCount(w, done);
                return;
            }
            if (k0 == "CREATE" && k1 == "TABLE") tr = new Translated { Sql = { TSql.CreateTable(t) } };
            else if (k0 == "ALTER" && k1 == "TABLE") tr = new Translated { Sql = TSql.AlterTable(t) };
            else if (k0 == "TRUNCATE" && k1 == "TABLE") tr = new Translated { Sql = { "DELETE FROM " + t[2].Render() } };
            else if (k0 == "CREATE" && (k1 == "INDEX" || k2 == "INDEX" || t.Count > 3 && t[3].Is("INDEX")))
            {
                // CLUSTERED and NONCLUSTERED are dropped, and everything after the column list
                // (INCLUDE, WHERE, WITH, ON filegroup) is cut, so those index options have no
                // effect here.
                var keep = t.Where(x => !x.Is("CLUSTERED") && !x.Is("NONCLUSTERED")).ToList();
                int on = keep.FindIndex(x => x.Is("ON")), lp = keep.FindIndex(on, x => x.K == TK.LP);
                tr = new Translated { Sql = { TSql.Render(keep.Take(TSql.Match(keep, lp) + 1)) } };
            }
            else tr = TSql.Dml(t, this);
            if (k0 == "WITH")
            {
                int d = 0;
                foreach (var x in t.Skip(1))
                {
                    if (x.K == TK.LP) d++; else if (x.K == TK.RP) d--;
                    else if (d == 0 && CurCmd(x.Up) != 0) { k0 = x.Up; break; }
                }
            }
            Run(tr, CurCmd(k0), w, done);
            if (k0 == "CREATE" || k0 == "ALTER" || k0 == "DROP") SchemaChanged();
        }

        static string NameOf(List<Tok> t, int i)
        {
            if (i >= t.Count) throw new SqlError(102, "Incorrect syntax near '" + t[t.Count - 1].V + "'.");
            return t[i].V;
        }

        // ---------------------------------------------------------------- special statements
        void Use(string name, TdsWriter w)
        {
            var db = Find(name);
            if (db == null) throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            var old = Db;
            if (db != Db) Open(db);
            w.EnvChange(1, db, old);
            w.Message(false, 5701, "Changed database context to '" + db + "'.", 0);
        }

        void CreateDatabase(string name)
        {
            if (Find(name) != null) throw new SqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new SqlError(102, "Incorrect syntax near '" + name + "'.");
            // Only the name is used; file specifications, collation and other CREATE DATABASE
            // options after it are ignored.
            CreateFile(name);
        }

        void DropDatabase(string name)
        {
            var db = Find(name);
            if (db == null) throw new SqlError(3701, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission.");
            if (db == Db) throw new SqlError(3702, "Cannot drop database \"" + db + "\" because it is currently in use.");
            // The files are deleted even if another session has this database open, while SQL
            // Server refuses to drop a database any connection is using.
            SqliteConnection.ClearAllPools();
            foreach (var suffix in new[] { "", "-wal", "-shm" }) File.Delete(PathOf(db) + suffix);
            Schemas.Remove(PathOf(db));
        }

        /// <summary>A Windows path such as D:\backupdb\x.Bak becomes data-folder/D/backupdb/x.Bak.</summary>
        static string MapPath(string p)
        {
            p = p.Trim();
            var m = Regex.Match(p, @"^([A-Za-z]):[\\/]*(.*)$");
            if (m.Success) return Path.Combine(DataDir, m.Groups[1].Value.ToUpperInvariant(), m.Groups[2].Value.Replace('\\', '/'));
            if (p.StartsWith("\\\\")) return Path.Combine(DataDir, "UNC", p.TrimStart('\\').Replace('\\', '/'));
            if (p.StartsWith("/")) return p;
            return Path.Combine(DataDir, p.Replace('\\', '/'));
        }

        string ValueOf(Tok k)
        {
            if (k.K == TK.Var)
            {
                var p = GetParam(k.V);
                if (p == null) throw new SqlError(137, "Must declare the scalar variable \"@" + k.V + "\".");
                return p.Value as string ?? Convert.ToString(p.Value, CultureInfo.InvariantCulture);
            }
            return k.V;
        }

        /// <summary>BACKUP DATABASE name TO DISK = 'path' (name and path may be parameters).</summary>
        void Backup(List<Tok> t, TdsWriter w)
        {
            if (t.Count < 3 || !t[1].Is("DATABASE")) throw new SqlError(50000, "Only BACKUP DATABASE is supported by the SQL stand-in.");
            string name = ValueOf(t[2]);
            int disk = t.FindIndex(x => x.Is("DISK"));
            if (disk < 0 || disk + 2 >= t.Count) throw new SqlError(102, "Incorrect syntax near '" + t[t.Count - 1].V + "'.");
            string target = MapPath(ValueOf(t[disk + 2]));
            var db = Find(name);
            if (db == null) throw new SqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            // An existing file is always replaced, while SQL Server by default appends a new
            // backup set; the file written is an SQLite copy, not a SQL Server backup.
            if (File.Exists(target)) File.Delete(target);
            using (var dest = new SqliteConnection("Data Source=" + target + ";Pooling=False"))
            {
                if (db == Db) conn.BackupDatabase(dest);
                else using (var src = new SqliteConnection("Data Source=" + PathOf(db) + ";Pooling=False")) { src.Open(); src.BackupDatabase(dest); }
            }
            // Pages are counted in 4096-byte units of the SQLite copy, so the number differs from
            // SQL Server's 8 KB pages.
            long pages = new FileInfo(target).Length / 4096;
            w.Message(false, 3014, "BACKUP DATABASE successfully processed " + pages + " pages.", 0);
        }

        /// <summary>CREATE PROC ...: the text is kept in a table of the database, not run.</summary>
        void StoreProc(List<Tok> t, bool replace)
        {
            int i = t.FindIndex(x => x.Is("PROC") || x.Is("PROCEDURE") || x.Is("FUNCTION") || x.Is("TRIGGER") || x.Is("VIEW")) + 1;
            string name = i < t.Count ? t[i].V : "";
            if (i + 2 < t.Count && t[i + 1].K == TK.Dot) name = t[i + 2].V;
            Exec("CREATE TABLE IF NOT EXISTS _procedures (name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, body TEXT)");
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = (replace ? "INSERT OR REPLACE" : "INSERT") + " INTO _procedures VALUES ($n, $k, $b)";
                cmd.Parameters.AddWithValue("$n", name);
                cmd.Parameters.AddWithValue("$k", t[i - 1].Up);
                cmd.Parameters.AddWithValue("$b", TSql.Render(t));
                try { cmd.ExecuteNonQuery(); }
                catch (SqliteException) { throw new SqlError(2714, "There is already an object named '" + name + "' in the database."); }
            }
        }

        void DropProc(List<Tok> t)
        {
            string name = t[t.Count - 1].V;
            Exec("CREATE TABLE IF NOT EXISTS _procedures (name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, body TEXT)");
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM _procedures WHERE name = $n";
                cmd.Parameters.AddWithValue("$n", name);
                // The kind named in DROP is not checked against the stored kind, so DROP VIEW also
                // removes a procedure of that name. DROP ... IF EXISTS on a missing name still
                // raises 3701 here, where SQL Server does nothing.
                if (cmd.ExecuteNonQuery() == 0) throw new SqlError(3701, "Cannot drop the " + t[1].V.ToLowerInvariant() + " '" + name + "', because it does not exist or you do not have permission.");
            }
        }

        // ---------------------------------------------------------------- running SQLite statements
        void Run(Translated tr, int curCmd, TdsWriter w, int done)
        {
            var db = conn.Handle;
            foreach (var text in tr.Sql)
            {
                string rest = text;
                while (!string.IsNullOrWhiteSpace(rest))
                {
                    if (raw.sqlite3_prepare_v2(db, rest, out sqlite3_stmt stmt, out string tail) != raw.SQLITE_OK)
                        throw MapError(raw.sqlite3_errmsg(db).utf8_to_string());
                    rest = tail;
                    if (stmt == null || stmt.IsInvalid) break;
                    using (stmt)
                    {
                        Bind(stmt, tr);
                        int n = raw.sqlite3_column_count(stmt);
                        if (n > 0) Query(stmt, n, tr, w, done);
                        else
                        {
                            int rc = raw.sqlite3_step(stmt);
                            if (rc != raw.SQLITE_DONE && rc != raw.SQLITE_ROW) throw MapError(raw.sqlite3_errmsg(db).utf8_to_string());
                            if (curCmd != 0 && !noCount) w.Done(done, TdsWriter.DoneMore | TdsWriter.DoneCount, curCmd, raw.sqlite3_changes(db));
                            else w.Done(done, TdsWriter.DoneMore, curCmd, 0);
                        }
                    }
                }
            }
        }

        void Bind(sqlite3_stmt stmt, Translated tr)
        {
            int count = raw.sqlite3_bind_parameter_count(stmt);
            for (int i = 1; i <= count; i++)
            {
                string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string() ?? "";
                string key = name.TrimStart('@', '$', ':').ToLowerInvariant();
                if (!pars.TryGetValue(key, out var p)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                tr.ParamTargets.TryGetValue(key, out var target);
                object v = Values.Store(p.Value, target, p.SqlType);
                switch (v)
                {
                    case null: raw.sqlite3_bind_null(stmt, i); break;
                    case long l: raw.sqlite3_bind_int64(stmt, i, l); break;
                    case double d: raw.sqlite3_bind_double(stmt, i, d); break;
                    case byte[] b: raw.sqlite3_bind_blob(stmt, i, b); break;
                    default: raw.sqlite3_bind_text(stmt, i, Convert.ToString(v, CultureInfo.InvariantCulture)); break;
                }
            }
        }

        void Query(sqlite3_stmt stmt, int n, Translated tr, TdsWriter w, int done)
        {
            var db = conn.Handle;
            var rows = new List<object[]>();
            int rc;
            while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                {
                    switch (raw.sqlite3_column_type(stmt, i))
                    {
                        case raw.SQLITE_INTEGER: row[i] = raw.sqlite3_column_int64(stmt, i); break;
                        case raw.SQLITE_FLOAT: row[i] = raw.sqlite3_column_double(stmt, i); break;
                        case raw.SQLITE_TEXT: row[i] = raw.sqlite3_column_text(stmt, i).utf8_to_string(); break;
                        case raw.SQLITE_BLOB: row[i] = raw.sqlite3_column_blob(stmt, i).ToArray(); break;
                        default: row[i] = null; break;
                    }
                }
                rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE) throw MapError(raw.sqlite3_errmsg(db).utf8_to_string());

            var items = tr.SelectItems != null && tr.SelectItems.Count == n ? tr.SelectItems : null;
            var cols = new List<Col>();
            var outRows = rows.Select(r => new object[n]).ToList();
            for (int i = 0; i < n; i++)
            {
                string decl = raw.sqlite3_column_decltype(stmt, i).utf8_to_string();
                string origin = raw.sqlite3_column_origin_name(stmt, i).utf8_to_string();
                string name = raw.sqlite3_column_name(stmt, i).utf8_to_string();
                Col c = Values.FromDecl(decl);
                if (items != null)
                {
                    var (expr, alias) = Typing.Split(items[i]);
                    if (c == null) c = new Typing(this, tr).Expr(expr, 0, expr.Count);
                    if (alias == null && origin == null && !Typing.IsColumnRef(expr)) name = "";
                }
                c = c ?? Values.FromValues(rows, i);
                c.Name = name;
                if (!TryConvert(c, rows, outRows, i))
                {
                    var f = Values.FromValues(rows, i); f.Name = name; c = f;
                    if (!TryConvert(c, rows, outRows, i)) { c = new Col { Name = name, Kind = Kind.NVarChar, Size = -1 }; TryConvert(c, rows, outRows, i); }
                }
                cols.Add(c);
            }
            w.ColMetadata(cols);
            foreach (var r in outRows) w.Row(cols, r);
            w.Done(done, TdsWriter.DoneMore | (noCount ? 0 : TdsWriter.DoneCount), 0xC1, rows.Count);
        }

        static bool TryConvert(Col c, List<object[]> rows, List<object[]> outRows, int i)
        {
            try
            {
                for (int r = 0; r < rows.Count; r++) outRows[r][i] = Values.Convert(c, rows[r][i]);
                return true;
            }
            catch (Exception) { return false; }
        }
    }

    /// <summary>Types a select-list expression the way T-SQL would (COUNT(*) is int, MAX(col) is col's type...).</summary>
    class Typing
    {
        readonly ICtx ctx; readonly Translated tr;
        public Typing(ICtx c, Translated t) { ctx = c; tr = t; }

        /// <summary>Separates "expr AS alias" / "expr alias" / "alias = expr".</summary>
        public static (List<Tok>, string) Split(List<Tok> item)
        {
            int n = item.Count;
            if (n >= 3 && item[1].K == TK.Op && item[1].V == "=" && (item[0].IsName || item[0].K == TK.Str)) return (item.Skip(2).ToList(), item[0].V);
            if (n >= 2 && (item[n - 1].IsName || item[n - 1].K == TK.Str))
            {
                if (item[n - 2].Is("AS")) return (item.Take(n - 2).ToList(), item[n - 1].V);
                var p = item[n - 2];
                if (p.K != TK.Dot && p.K != TK.Op && (p.IsName || p.K == TK.RP || p.K == TK.Str || p.K == TK.Num || p.K == TK.Var) && !p.Is("CASE") && !item[n - 1].Is("END"))
                    return (item.Take(n - 1).ToList(), item[n - 1].V);
            }
            return (item, null);
        }

        public static bool IsColumnRef(List<Tok> e)
        {
            if (e.Count == 0 || e.Count % 2 == 0) return false;
            for (int i = 0; i < e.Count; i++) if (i % 2 == 0 ? !e[i].IsName : e[i].K != TK.Dot) return false;
            return true;
        }

        static int Rank(Kind k)
        {
            switch (k)
            {
                case Kind.Float: return 7; case Kind.Dec: return 6; case Kind.Int8: return 5; case Kind.Int4: return 4;
                case Kind.Int2: return 3; case Kind.Int1: return 2; case Kind.Bit: return 1; default: return 0;
            }
        }

        public Col Expr(List<Tok> e, int a, int b)
        {
            if (b <= a) return null;
            var parts = new List<(int, int)>(); var ops = new List<string>();
            int d = 0, st = a;
            for (int i = a; i < b; i++)
            {
                var k = e[i];
                if (k.K == TK.LP) d++;
                else if (k.K == TK.RP) d--;
                else if (d == 0 && k.K == TK.Op && "+-*/%||".Contains(k.V) && i > st && (e[i - 1].IsName || e[i - 1].K == TK.RP || e[i - 1].K == TK.Num || e[i - 1].K == TK.Str || e[i - 1].K == TK.Var))
                { parts.Add((st, i)); ops.Add(k.V); st = i + 1; }
            }
            if (parts.Count > 0)
            {
                parts.Add((st, b));
                var types = parts.Select(p => Expr(e, p.Item1, p.Item2)).ToList();
                if (ops.Contains("||") || (ops.Contains("+") && types.Any(x => x?.Kind == Kind.NVarChar))) return new Col { Kind = Kind.NVarChar, Size = 4000 };
                var dt = types.FirstOrDefault(x => x != null && (x.Kind == Kind.DateTime || x.Kind == Kind.Date));
                if (dt != null) return new Col { Kind = Kind.DateTime };
                var known = types.Where(x => x != null && Rank(x.Kind) > 0).ToList();
                if (known.Count == 0) return null;
                var best = known.OrderByDescending(x => Rank(x.Kind)).First();
                if (best.Kind == Kind.Dec) return new Col { Kind = Kind.Dec, Prec = 38, Scale = known.Where(x => x.Kind == Kind.Dec).Max(x => x.Scale) };
                return new Col { Kind = Rank(best.Kind) < 4 ? Kind.Int4 : best.Kind };
            }
            var t = e[a];
            if (t.K == TK.Op && (t.V == "-" || t.V == "+")) return Expr(e, a + 1, b);
            if (b - a == 1)
            {
                switch (t.K)
                {
                    case TK.Num:
                        if (t.V.Contains('e') || t.V.Contains('E')) return new Col { Kind = Kind.Float };
                        int dot = t.V.IndexOf('.');
                        if (dot >= 0) return new Col { Kind = Kind.Dec, Prec = Math.Max(1, t.V.Length - 1), Scale = t.V.Length - dot - 1 };
                        // An integer literal above int's range is typed bigint here, whereas SQL
                        // Server types it as numeric, for example 3000000000 as numeric(10,0).
                        return new Col { Kind = long.TryParse(t.V, out long l) && l > int.MaxValue ? Kind.Int8 : Kind.Int4 };
                    case TK.Str: return new Col { Kind = Kind.NVarChar, Size = Math.Max(1, t.V.Length) };
                    case TK.Var:
                        {
                            var p = ctx.GetParam(t.V);
                            switch (p?.SqlType)
                            {
                                case "int": return new Col { Kind = Kind.Int4 };
                                case "bit": return new Col { Kind = Kind.Bit };
                                case "decimal": return new Col { Kind = Kind.Dec, Prec = 38, Scale = 4 };
                                case "float": return new Col { Kind = Kind.Float };
                                case "date": return new Col { Kind = Kind.Date };
                                case "datetime": return new Col { Kind = Kind.DateTime };
                                case "string": return new Col { Kind = Kind.NVarChar };
                                default: return null;
                            }
                        }
                    case TK.SysVar: return new Col { Kind = t.V.Equals("@@VERSION", StringComparison.OrdinalIgnoreCase) || t.V.Equals("@@SERVERNAME", StringComparison.OrdinalIgnoreCase) ? Kind.NVarChar : Kind.Int4 };
                }
                if (t.Is("CURRENT_TIMESTAMP")) return new Col { Kind = Kind.DateTime };
                if (t.Is("NULL")) return null;
            }
            if (IsColumnRef(e.GetRange(a, b - a)))
                return Values.FromDecl(ctx.ColumnType(tr.Tables, b - a >= 3 ? e[b - 3].V : null, e[b - 1].V));
            if (t.K == TK.LP && TSql.Match(e, a) == b - 1)
                return a + 1 < b && e[a + 1].Is("SELECT") ? null : Expr(e, a + 1, b - 1);
            if (t.Is("CASE"))
            {
                int th = -1; d = 0;
                for (int i = a + 1; i < b; i++)
                {
                    if (e[i].K == TK.LP) d++; else if (e[i].K == TK.RP) d--;
                    else if (d == 0 && th < 0 && e[i].Is("THEN")) th = i + 1;
                    else if (d == 0 && th >= 0 && (e[i].Is("WHEN") || e[i].Is("ELSE") || e[i].Is("END"))) return Expr(e, th, i);
                }
                return null;
            }
            if (t.K == TK.Word && a + 1 < b && e[a + 1].K == TK.LP && TSql.Match(e, a + 1) == b - 1) return Func(t.Up, e, a + 1, b - 1);
            return null;
        }

        Col Func(string name, List<Tok> e, int lp, int rp)
        {
            var args = TSql.SplitTop(e, lp + 1, rp);
            Col Arg(int i) => i < args.Count ? Expr(e, args[i].a, args[i].b) : null;
            switch (name)
            {
                case "COUNT": return new Col { Kind = Kind.Int4 };
                case "COUNT_BIG": return new Col { Kind = Kind.Int8 };
                case "SUM": case "AVG":
                    {
                        var x = Arg(0) ?? (args.Count > 0 && e[args[0].a].Is("DISTINCT") ? Expr(e, args[0].a + 1, args[0].b) : null);
                        if (x == null) return null;
                        if (x.Kind == Kind.Dec) return new Col { Kind = Kind.Dec, Prec = 38, Scale = name == "AVG" ? Math.Max(6, x.Scale) : x.Scale };
                        if (x.Kind == Kind.Int8 || x.Kind == Kind.Float) return new Col { Kind = x.Kind };
                        if (Rank(x.Kind) > 0) return new Col { Kind = Kind.Int4 };
                        return null;
                    }
                case "MAX": case "MIN": case "ISNULL": case "IFNULL": case "COALESCE": case "ABS": case "ROUND": case "FLOOR": case "CEILING": case "NULLIF":
                    for (int i = 0; i < args.Count; i++) { var x = Arg(i); if (x != null) return x; }
                    return null;
                case "IIF": return Arg(1) ?? Arg(2);
                // All four give datetime here, whereas in SQL Server SYSDATETIME returns datetime2
                // and DATEADD returns the type of its date argument.
                case "GETDATE": case "SYSDATETIME": case "GETUTCDATE": case "DATEADD": return new Col { Kind = Kind.DateTime };
                case "LEN": case "DATALENGTH": case "CHARINDEX": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY": case "ROW_NUMBER": case "RANK": case "DENSE_RANK":
                    return new Col { Kind = Kind.Int4 };
                case "CONVERT": return args.Count > 0 ? Values.FromDecl(TypeOf(e, args[0].a, args[0].b)) : null;
                case "CAST":
                    for (int i = rp - 1; i > lp; i--) if (e[i].Is("AS")) return Values.FromDecl(TypeOf(e, i + 1, rp));
                    return null;
                case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM": case "SUBSTRING": case "LEFT": case "RIGHT": case "REPLACE":
                case "CONCAT": case "STR": case "FORMAT": case "REPLICATE": case "SPACE": case "STUFF": case "REVERSE": case "DATENAME": case "NEWID":
                    return new Col { Kind = Kind.NVarChar, Size = 4000 };
                default: return null;
            }
        }

        static string TypeOf(List<Tok> e, int a, int b) => string.Concat(e.Skip(a).Take(b - a).Select(x => x.K == TK.Comma ? "," : x.V));
    }
}
