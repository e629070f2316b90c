// SQL Server stand-in for CMS: value conversions between T-SQL types, TDS values and SQLite storage,
// result-column typing, and the T-SQL functions added to SQLite.
// This is a small test double that keeps its data in SQLite files; it is not SQL Server.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Maps values between declared T-SQL types, SQLite storage and the typed values returned to
    /// clients. Store and CoerceLiteral turn incoming values into SQLite forms: longs, doubles and
    /// invariant date strings. FromDecl or FromValues then pick a Col for each result column.
    /// Convert reads stored values back and widens that Col's kind, size, precision or scale in
    /// place when a value does not fit, so one Col must be shared by all rows of its column.
    /// Register adds T-SQL style functions to a SqliteConnection and must run on each connection
    /// before queries call them.
    /// </summary>
    static class Values
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly CultureInfo Us = new CultureInfo("en-US");
        public const string DateFmt = "yyyy-MM-dd", DateTimeFmt = "yyyy-MM-dd HH:mm:ss.fff";

        static readonly string[] IsoFormats = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFFK" };

        public static bool TryDate(object v, out DateTime dt)
        {
            dt = default;
            if (v is DateTime d) { dt = d; return true; }
            if (v is string s)
            {
                s = s.Trim();
                if (s.Length == 0) { dt = new DateTime(1900, 1, 1); return true; }
                return DateTime.TryParseExact(s, IsoFormats, Inv, DateTimeStyles.None, out dt)
                    || DateTime.TryParse(s, Us, DateTimeStyles.None, out dt)
                    || DateTime.TryParse(s, Inv, DateTimeStyles.None, out dt);
            }
            return false;
        }

        static bool IsInt(string bt) => bt == "int" || bt == "integer" || bt == "bigint" || bt == "smallint" || bt == "tinyint";
        static bool IsNum(string bt) => bt == "decimal" || bt == "numeric" || bt == "money" || bt == "smallmoney" || bt == "float" || bt == "real";
        static bool IsDateTime(string bt) => bt == "datetime" || bt == "smalldatetime" || bt == "datetime2" || bt == "datetimeoffset";

        /// <summary>
        /// Non-whole decimals become double here, so the exact fixed-point values that SQL Server
        /// keeps for decimal, numeric and money are only approximated.
        /// </summary>
        static object Number(decimal d) => d == decimal.Truncate(d) && d >= long.MinValue && d <= long.MaxValue ? (object)(long)d : (double)d;

        static SqlError ConvErr(object v, string decl) =>
            new SqlError(245, "Conversion failed when converting the nvarchar value '" + v + "' to data type " + TSql.BaseType(decl) + ".", false);

        /// <summary>Converts a value to what SQLite stores for a column of the declared T-SQL type (null: no known column).</summary>
        public static object Store(object v, string decl, string sqlType)
        {
            if (v == null || v is DBNull) return null;
            string bt = TSql.BaseType(decl);
            if (v is bool b) v = b ? 1L : 0L;
            if (decl != null)
            {
                if (IsInt(bt))
                {
                    if (v is string s)
                    {
                        s = s.Trim();
                        if (s.Length == 0) return 0L;
                        if (long.TryParse(s, NumberStyles.Integer, Inv, out long l)) return l;
                        throw ConvErr(v, decl);
                    }
                    if (v is double dd) return (long)Math.Truncate(dd);
                    if (v is decimal dm) return (long)decimal.Truncate(dm);
                    return v;
                }
                if (bt == "bit")
                {
                    if (v is string s)
                    {
                        s = s.Trim().ToLowerInvariant();
                        if (s == "true" || s == "1") return 1L;
                        if (s == "false" || s == "0" || s == "") return 0L;
                        throw ConvErr(v, decl);
                    }
                    if (v is long l) return l != 0 ? 1L : 0L;
                    if (v is double d) return d != 0 ? 1L : 0L;
                    if (v is decimal m) return m != 0 ? 1L : 0L;
                    return v;
                }
                if (IsNum(bt))
                {
                    if (v is string s)
                    {
                        // A blank string becomes 0 here for every numeric type, whereas SQL Server
                        // raises error 8114 when converting an empty string to decimal or numeric.
                        if (s.Trim().Length == 0) return 0L;
                        if (decimal.TryParse(s, NumberStyles.Float, Inv, out decimal m)) return Number(m);
                        throw new SqlError(8114, "Error converting data type nvarchar to numeric.", false);
                    }
                    if (v is decimal dm) return Number(dm);
                    return v;
                }
                if (bt == "date" || IsDateTime(bt))
                {
                    if (v is TimeSpan) return v.ToString();
                    if (!TryDate(v, out DateTime dt))
                        throw new SqlError(241, "Conversion failed when converting date and/or time from character string.", false);
                    // Every datetime type is written with milliseconds only. Digits of datetime2
                    // beyond three and the offset of a datetimeoffset are dropped. Datetime is not
                    // rounded to the 1/300-second steps SQL Server uses.
                    return dt.ToString(bt == "date" ? DateFmt : DateTimeFmt, Inv);
                }
                if (bt == "time")
                {
                    if (v is DateTime dt) v = dt.TimeOfDay;
                    if (v is TimeSpan ts) return ts.ToString("hh\\:mm\\:ss\\.fffffff", Inv);
                    return v;
                }
            }
            switch (v)
            {
                case DateTime dt: return dt.ToString(sqlType == "date" ? DateFmt : DateTimeFmt, Inv);
                case TimeSpan ts: return ts.ToString("hh\\:mm\\:ss\\.fffffff", Inv);
                case decimal m: return TSql.IsText(decl) ? m.ToString(Inv) : Number(m);
            }
            return v;
        }

        /// <summary>A string literal written into (or compared with) a typed column.</summary>
        public static Tok CoerceLiteral(Tok lit, string decl)
        {
            string bt = TSql.BaseType(decl);
            if (!(IsInt(bt) || bt == "bit" || bt == "date" || IsDateTime(bt))) return lit;
            object v = Store(lit.V, decl, "string");
            return v is long l ? new Tok(TK.Num, l.ToString(Inv)) : new Tok(TK.Str, v.ToString());
        }

        // ---------------------------------------------------------------- result typing
        static (int, int) Args(string decl, int p, int s)
        {
            int a = decl.IndexOf('('), e = decl.IndexOf(')');
            if (a < 0 || e < a) return (p, s);
            var parts = decl.Substring(a + 1, e - a - 1).Split(',');
            if (int.TryParse(parts[0].Trim(), out int x)) p = x; else p = -1;
            if (parts.Length > 1 && int.TryParse(parts[1].Trim(), out int y)) s = y;
            return (p, s);
        }

        /// <summary>The TDS column for a declared T-SQL type, or null when the type is unknown.</summary>
        public static Col FromDecl(string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return null;
            string bt = TSql.BaseType(decl);
            var c = new Col();
            switch (bt)
            {
                case "int": case "integer": c.Kind = Kind.Int4; break;
                case "bigint": c.Kind = Kind.Int8; break;
                case "smallint": c.Kind = Kind.Int2; break;
                case "tinyint": c.Kind = Kind.Int1; break;
                case "bit": c.Kind = Kind.Bit; break;
                case "decimal": case "numeric":
                    c.Kind = Kind.Dec; (c.Prec, c.Scale) = Args(decl, 18, 0);
                    if (c.Prec < 1 || c.Prec > 38) c.Prec = 38;
                    break;
                case "money": c.Kind = Kind.Dec; c.Prec = 19; c.Scale = 4; break;
                case "smallmoney": c.Kind = Kind.Dec; c.Prec = 10; c.Scale = 4; break;
                case "float": case "real": case "double": c.Kind = Kind.Float; break;
                case "date": c.Kind = Kind.Date; break;
                case "time": c.Kind = Kind.Time; break;
                case "image": case "varbinary": case "binary": case "timestamp": case "rowversion":
                    c.Kind = Kind.VarBinary; c.Size = bt == "image" ? -1 : Args(decl, -1, 0).Item1; break;
                default:
                    if (IsDateTime(bt)) { c.Kind = Kind.DateTime; break; }
                    if (!TSql.IsText(decl)) return null;
                    c.Kind = Kind.NVarChar;
                    c.Size = bt.EndsWith("text") || bt == "xml" ? -1 : Args(decl, -1, 0).Item1;
                    if (c.Size > 4000) c.Size = -1;
                    break;
            }
            return c;
        }

        /// <summary>A column type guessed from the values alone (expressions of unknown type).</summary>
        public static Col FromValues(List<object[]> rows, int i)
        {
            bool anyText = false, anyReal = false, anyBlob = false, anyInt = false, big = false;
            foreach (var r in rows)
            {
                switch (r[i])
                {
                    case string _: anyText = true; break;
                    case double _: anyReal = true; break;
                    case byte[] _: anyBlob = true; break;
                    case long l: anyInt = true; if (l > int.MaxValue || l < int.MinValue) big = true; break;
                }
            }
            if (anyBlob) return new Col { Kind = Kind.VarBinary, Size = -1 };
            if (anyText) return new Col { Kind = Kind.NVarChar, Size = 4000 };
            if (anyReal) return new Col { Kind = Kind.Float };
            return new Col { Kind = anyInt && big ? Kind.Int8 : Kind.Int4 };
        }

        /// <summary>Converts a stored SQLite value to the column's .NET type; throws if it does not fit.</summary>
        public static object Convert(Col c, object v)
        {
            if (v == null) return DBNull.Value;
            switch (c.Kind)
            {
                case Kind.Null: return DBNull.Value;
                case Kind.Int1: case Kind.Int2: case Kind.Int4: case Kind.Int8:
                    {
                        long l;
                        if (v is long x) l = x;
                        else if (v is double d) l = (long)Math.Truncate(d);
                        else if (v is string s && (s.Trim().Length == 0)) l = 0;
                        else if (v is string s2 && decimal.TryParse(s2, NumberStyles.Float, Inv, out decimal m)) l = (long)decimal.Truncate(m);
                        else throw new FormatException();
                        if (c.Kind == Kind.Int1 && (l < 0 || l > 255)) c.Kind = Kind.Int4;
                        if (c.Kind == Kind.Int2 && (l < short.MinValue || l > short.MaxValue)) c.Kind = Kind.Int4;
                        if (c.Kind == Kind.Int4 && (l < int.MinValue || l > int.MaxValue)) c.Kind = Kind.Int8;
                        return l;
                    }
                case Kind.Bit:
                    if (v is long bl) return bl != 0;
                    if (v is double bd) return bd != 0;
                    if (v is string bs)
                    {
                        bs = bs.Trim().ToLowerInvariant();
                        if (bs == "true" || bs == "1") return true;
                        if (bs == "false" || bs == "0" || bs == "") return false;
                    }
                    throw new FormatException();
                case Kind.Dec:
                    {
                        decimal m;
                        if (v is long l) m = l;
                        else if (v is double d) m = (decimal)d;
                        else if (v is string s && decimal.TryParse(s, NumberStyles.Float, Inv, out decimal p)) m = p;
                        else throw new FormatException();
                        if (c.Scale > 28) c.Scale = 28;
                        m = Math.Round(m, c.Scale, MidpointRounding.AwayFromZero);
                        while (c.Scale > 0) // the magnitude sent is m * 10^scale: it must fit in a decimal
                        {
                            try { decimal x = Math.Abs(m); for (int k = 0; k < c.Scale; k++) x *= 10; break; }
                            catch (OverflowException) { c.Scale--; m = Math.Round(m, c.Scale, MidpointRounding.AwayFromZero); }
                        }
                        decimal max = 1; for (int k = 0; k < Math.Min(c.Prec - c.Scale, 28); k++) max *= 10;
                        if (Math.Abs(m) >= max) c.Prec = 38;
                        return m;
                    }
                case Kind.Float:
                    if (v is long fl) return (double)fl;
                    if (v is double fd) return fd;
                    if (v is string fs && double.TryParse(fs, NumberStyles.Float, Inv, out double fp)) return fp;
                    throw new FormatException();
                case Kind.Date: case Kind.DateTime:
                    // The 1753 floor applies to every Kind.DateTime column, and FromDecl maps
                    // datetime2 and datetimeoffset to that kind too, while SQL Server accepts
                    // years from 1 for those two types.
                    if (v is string ds && TryDate(ds, out DateTime dt) && dt.Year >= (c.Kind == Kind.DateTime ? 1753 : 1)) return c.Kind == Kind.Date ? dt.Date : dt;
                    throw new FormatException();
                case Kind.Time:
                    if (v is string ts && TimeSpan.TryParse(ts, Inv, out TimeSpan span) && span.Ticks >= 0 && span.Days == 0) return span;
                    if (v is string ts2 && TryDate(ts2, out DateTime tdt)) return tdt.TimeOfDay;
                    throw new FormatException();
                case Kind.NVarChar:
                    {
                        string s = v is string x ? x : v is double d ? d.ToString("R", Inv) : v is byte[] bytes ? Encoding.UTF8.GetString(bytes) : System.Convert.ToString(v, Inv);
                        if (c.Size >= 0 && s.Length > c.Size) c.Size = s.Length <= 4000 ? 4000 : -1;
                        return s;
                    }
                case Kind.VarBinary:
                    {
                        var b = v is byte[] x ? x : Encoding.UTF8.GetBytes(System.Convert.ToString(v, Inv));
                        if (c.Size >= 0 && b.Length > c.Size) c.Size = b.Length <= 8000 ? 8000 : -1;
                        return b;
                    }
            }
            return DBNull.Value;
        }

        // ---------------------------------------------------------------- T-SQL functions inside SQLite
        static string Part(string p)
        {
            switch ((p ?? "").Trim().ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "dy": case "y": case "dayofyear": return "dayofyear";
                case "dd": case "d": case "day": return "day";
                case "wk": case "ww": case "week": return "week";
                case "dw": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
                default: throw new ArgumentException("'" + p + "' is not a recognized datepart option.");
            }
        }

        static DateTime D(object v)
        {
            if (TryDate(v, out DateTime d)) return d;
            if (v is long l) return new DateTime(1900, 1, 1).AddDays(l);
            if (v is double x) return new DateTime(1900, 1, 1).AddDays(x);
            throw new ArgumentException("Conversion failed when converting date and/or time from character string.");
        }

        static bool Null(object v) => v == null || v is DBNull;

        static long DatePart(string part, DateTime d)
        {
            switch (Part(part))
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "day": return d.Day;
                // Week and weekday assume Sunday as the first day and ignore SET DATEFIRST, which
                // SQL Server applies to both, so results agree with SQL Server only under its
                // us_english default.
                case "week": return Us.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                default: return d.Millisecond;
            }
        }

        static readonly Dictionary<int, string> Styles = new Dictionary<int, string>
        {
            [1] = "MM/dd/yy", [101] = "MM/dd/yyyy", [2] = "yy.MM.dd", [102] = "yyyy.MM.dd", [3] = "dd/MM/yy", [103] = "dd/MM/yyyy",
            [4] = "dd.MM.yy", [104] = "dd.MM.yyyy", [5] = "dd-MM-yy", [105] = "dd-MM-yyyy", [6] = "dd MMM yy", [106] = "dd MMM yyyy",
            [7] = "MMM dd, yy", [107] = "MMM dd, yyyy", [8] = "HH:mm:ss", [108] = "HH:mm:ss", [10] = "MM-dd-yy", [110] = "MM-dd-yyyy",
            [11] = "yy/MM/dd", [111] = "yyyy/MM/dd", [12] = "yyMMdd", [112] = "yyyyMMdd", [20] = "yyyy-MM-dd HH:mm:ss", [120] = "yyyy-MM-dd HH:mm:ss",
            [21] = DateTimeFmt, [121] = DateTimeFmt, [23] = DateFmt, [126] = "yyyy-MM-ddTHH:mm:ss.fff", [127] = "yyyy-MM-ddTHH:mm:ss.fff",
        };

        /// <summary>CONVERT(type, value[, style]) and CAST(value AS type).</summary>
        static object ConvertTo(string type, object v, long style)
        {
            if (Null(v)) return null;
            string bt = TSql.BaseType(type);
            if (TSql.IsText(type))
            {
                string s;
                if (v is string vs)
                {
                    s = vs;
                    if (style > 0 && Styles.TryGetValue((int)style, out string f) && vs.Length >= 8 && char.IsDigit(vs[0]) && vs.IndexOf('-') == 4 && TryDate(vs, out DateTime dt)) s = dt.ToString(f, Us);
                }
                else if (v is double d) s = d.ToString("R", Inv);
                else if (v is byte[] b) s = Encoding.UTF8.GetString(b);
                else s = System.Convert.ToString(v, Inv);
                // A text target without a length is not truncated here, while SQL Server's CAST or
                // CONVERT to varchar or nvarchar without a length cuts the value to 30 characters.
                var (n, _) = Args(type, -1, 0);
                return n > 0 && s.Length > n ? s.Substring(0, n) : s;
            }
            if ((bt == "date" || IsDateTime(bt)) && v is string ds && style > 0 && Styles.TryGetValue((int)style, out string pf)
                && DateTime.TryParseExact(ds.Trim(), pf, Us, DateTimeStyles.None, out DateTime pd))
                v = pd;
            if (bt == "decimal" || bt == "numeric")
            {
                var (p, sc) = Args(type, 18, 0);
                decimal m = v is long l ? l : v is double x ? (decimal)x : decimal.Parse(v.ToString().Trim(), NumberStyles.Float, Inv);
                return Number(Math.Round(m, sc, MidpointRounding.AwayFromZero));
            }
            if (bt == "float" || bt == "real") return v is string fs ? double.Parse(fs, Inv) : System.Convert.ToDouble(v, Inv);
            try { return Store(v is double dd && IsInt(bt) ? (object)(long)Math.Truncate(dd) : v, type, "string"); }
            catch (SqlError e) { throw new ArgumentException(e.Message); }
        }

        static object Str(object v) => Null(v) ? null : v is string s ? s : System.Convert.ToString(v, Inv);

        public static void Register(SqliteConnection c)
        {
            c.CreateFunction("tsql_convert", (string t, object v) => ConvertTo(t, v, 0));
            c.CreateFunction("tsql_convert", (string t, object v, object style) => ConvertTo(t, v, Null(style) ? 0 : System.Convert.ToInt64(style, Inv)));
            // A negative length gives an empty string here, where SQL Server's LEFT and RIGHT
            // raise an invalid length error.
            c.CreateFunction("tsql_left", (object s, long n) => Null(s) ? null : (object)(Str(s) is string x ? x.Substring(0, (int)Math.Max(0, Math.Min(n, x.Length))) : null));
            c.CreateFunction("tsql_right", (object s, long n) => Null(s) ? null : (object)(Str(s) is string x ? x.Substring(x.Length - (int)Math.Max(0, Math.Min(n, x.Length))) : null));
            // Matching here always ignores case, whereas SQL Server's CHARINDEX follows the
            // collation of its arguments.
            c.CreateFunction("tsql_charindex", (object f, object s) => Null(f) || Null(s) ? null : (object)(long)(((string)Str(s)).IndexOf((string)Str(f), StringComparison.OrdinalIgnoreCase) + 1));
            c.CreateFunction("tsql_charindex", (object f, object s, long st) => Null(f) || Null(s) ? null : (object)(long)(((string)Str(s)).IndexOf((string)Str(f), (int)Math.Min(Math.Max(st - 1, 0), ((string)Str(s)).Length), StringComparison.OrdinalIgnoreCase) + 1));
            c.CreateFunction("year", (object d) => Null(d) ? null : (object)(long)D(d).Year);
            c.CreateFunction("month", (object d) => Null(d) ? null : (object)(long)D(d).Month);
            c.CreateFunction("day", (object d) => Null(d) ? null : (object)(long)D(d).Day);
            c.CreateFunction("datepart", (string p, object d) => Null(d) ? null : (object)DatePart(p, D(d)));
            c.CreateFunction("tsql_datename", (string p, object d) => Null(d) ? null : Part(p) == "month" ? D(d).ToString("MMMM", Us) : Part(p) == "weekday" ? D(d).ToString("dddd", Us) : (object)DatePart(p, D(d)).ToString(Inv));
            c.CreateFunction("dateadd", (string p, long n, object d) =>
            {
                if (Null(d)) return null;
                var x = D(d);
                switch (Part(p))
                {
                    case "year": x = x.AddYears((int)n); break;
                    case "quarter": x = x.AddMonths(3 * (int)n); break;
                    case "month": x = x.AddMonths((int)n); break;
                    case "week": x = x.AddDays(7 * n); break;
                    case "hour": x = x.AddHours(n); break;
                    case "minute": x = x.AddMinutes(n); break;
                    case "second": x = x.AddSeconds(n); break;
                    case "millisecond": x = x.AddMilliseconds(n); break;
                    default: x = x.AddDays(n); break;
                }
                return (object)x.ToString(d is string s && s.Trim().Length <= 10 && Part(p) != "hour" && Part(p) != "minute" && Part(p) != "second" ? DateFmt : DateTimeFmt, Inv);
            });
            c.CreateFunction("datediff", (string p, object a, object b) =>
            {
                if (Null(a) || Null(b)) return null;
                DateTime x = D(a), y = D(b);
                switch (Part(p))
                {
                    case "year": return (object)(long)(y.Year - x.Year);
                    case "quarter": return (long)((y.Year - x.Year) * 4 + (y.Month - 1) / 3 - (x.Month - 1) / 3);
                    case "month": return (long)((y.Year - x.Year) * 12 + y.Month - x.Month);
                    case "week": return (long)((y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).TotalDays / 7);
                    case "hour": return (long)(new DateTime(y.Year, y.Month, y.Day, y.Hour, 0, 0) - new DateTime(x.Year, x.Month, x.Day, x.Hour, 0, 0)).TotalHours;
                    case "minute": return (long)(new DateTime(y.Year, y.Month, y.Day, y.Hour, y.Minute, 0) - new DateTime(x.Year, x.Month, x.Day, x.Hour, x.Minute, 0)).TotalMinutes;
                    case "second": return (long)(y.AddTicks(-(y.Ticks % TimeSpan.TicksPerSecond)) - x.AddTicks(-(x.Ticks % TimeSpan.TicksPerSecond))).TotalSeconds;
                    case "millisecond": return (long)(y - x).TotalMilliseconds;
                    default: return (long)(y.Date - x.Date).TotalDays;
                }
            });
        }
    }
}
