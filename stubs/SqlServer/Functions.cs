// Part of the SQL Server stand-in (see README.md): the T-SQL functions and the conversions
// (CONVERT/CAST, assignment to typed variables) that SQLite lacks, registered on each SQLite
// connection, and the NOCASE collation made to compare as SQL Server's default collation does
// (case-insensitive, trailing spaces ignored).
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class Functions
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly ConcurrentDictionary<string, SqlType> TypeCache = new ConcurrentDictionary<string, SqlType>();

        public static int CompareText(string a, string b)
        {
            return string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
        }

        static object A(object[] a, int i) { return i < a.Length && !(a[i] is DBNull) ? a[i] : null; }
        static string S(object v) { return v == null ? null : v is double ? SqlType.FormatDouble((double)v) : v is byte[] ? Encoding.UTF8.GetString((byte[])v) : System.Convert.ToString(v, Inv); }
        static long L(object v) { return v is long ? (long)v : (long)System.Convert.ToDouble(v, Inv); }
        static DateTime D(object v) { return v is string ? SqlType.ParseDate((string)v) : new DateTime(1900, 1, 1).AddDays(System.Convert.ToDouble(v, Inv)); }
        static string DS(DateTime d) { return d.ToString(SqlType.DateFormat, Inv); }

        public static void Register(SqliteConnection c, Session session)
        {
            c.CreateCollation("NOCASE", CompareText);
            c.CreateFunction("tsql_convert", (Func<object[], object>)(a => Convert(ParseType(S(A(a, 0))), A(a, 1), A(a, 2), a.Length > 3 && L(A(a, 3) ?? 0L) == 1)), true);
            c.CreateFunction("getdate", (Func<object[], object>)(a => DS(SqlType.RoundDateTime(DateTime.Now))));
            c.CreateFunction("getutcdate", (Func<object[], object>)(a => DS(SqlType.RoundDateTime(DateTime.UtcNow))));
            c.CreateFunction("sysdatetime", (Func<object[], object>)(a => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fffffff", Inv)));
            c.CreateFunction("len", (Func<object[], object>)(a => { var s = S(A(a, 0)); return s == null ? (object)null : (long)s.TrimEnd(' ').Length; }), true);
            c.CreateFunction("datalength", (Func<object[], object>)(a => { var v = A(a, 0); return v == null ? (object)null : v is byte[] ? ((byte[])v).Length : (long)S(v).Length * (a.Length > 1 && A(a, 1) != null ? L(A(a, 1)) : 1); }), true);
            c.CreateFunction("charindex", (Func<object[], object>)(a =>
            {
                string f = S(A(a, 0)), s = S(A(a, 1));
                if (f == null || s == null) return null;
                int start = a.Length > 2 && A(a, 2) != null ? Math.Max(1, (int)L(A(a, 2))) : 1;
                if (start > s.Length) return 0L;
                return (long)(s.IndexOf(f, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
            }), true);
            c.CreateFunction("patindex", (Func<object[], object>)(a =>
            {
                string p = S(A(a, 0)), s = S(A(a, 1));
                if (p == null || s == null) return null;
                var m = Regex.Match(s, LikeToRegex(p.Trim('%')), RegexOptions.IgnoreCase);
                return m.Success ? (long)(m.Index + 1) : 0L;
            }), true);
            c.CreateFunction("tsql_left", (Func<object[], object>)(a => { var s = S(A(a, 0)); if (s == null || A(a, 1) == null) return null; int n = (int)Math.Max(0, L(A(a, 1))); return s.Length <= n ? s : s.Substring(0, n); }), true);
            c.CreateFunction("tsql_right", (Func<object[], object>)(a => { var s = S(A(a, 0)); if (s == null || A(a, 1) == null) return null; int n = (int)Math.Max(0, L(A(a, 1))); return s.Length <= n ? s : s.Substring(s.Length - n); }), true);
            c.CreateFunction("replicate", (Func<object[], object>)(a => { var s = S(A(a, 0)); if (s == null || A(a, 1) == null) return null; return string.Concat(Enumerable.Repeat(s, (int)Math.Max(0, L(A(a, 1))))); }), true);
            c.CreateFunction("space", (Func<object[], object>)(a => A(a, 0) == null ? null : new string(' ', (int)Math.Max(0, L(A(a, 0))))), true);
            c.CreateFunction("reverse", (Func<object[], object>)(a => { var s = S(A(a, 0)); return s == null ? null : new string(s.Reverse().ToArray()); }), true);
            c.CreateFunction("stuff", (Func<object[], object>)(a =>
            {
                string s = S(A(a, 0)), r = S(A(a, 3)) ?? "";
                if (s == null || A(a, 1) == null || A(a, 2) == null) return null;
                int st = (int)L(A(a, 1)) - 1, n = (int)L(A(a, 2));
                if (st < 0 || st > s.Length || n < 0) return null;
                return s.Substring(0, st) + r + s.Substring(Math.Min(s.Length, st + n));
            }), true);
            c.CreateFunction("isnumeric", (Func<object[], object>)(a => { var v = A(a, 0); if (v == null) return 0L; if (v is long || v is double) return 1L; double d; return double.TryParse(S(v).Trim(), NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol, Inv, out d) ? 1L : 0L; }), true);
            c.CreateFunction("isdate", (Func<object[], object>)(a => { var v = A(a, 0); if (v == null) return 0L; try { SqlType.ParseDate(S(v)); return 1L; } catch (SqlError) { return 0L; } }), true);
            c.CreateFunction("str", (Func<object[], object>)(a =>
            {
                var v = A(a, 0);
                if (v == null) return null;
                int len = a.Length > 1 ? (int)L(A(a, 1)) : 10, dec = a.Length > 2 ? (int)L(A(a, 2)) : 0;
                string s = Math.Round(System.Convert.ToDouble(v, Inv), dec, MidpointRounding.AwayFromZero).ToString("F" + dec, Inv);
                return s.Length > len ? new string('*', len) : s.PadLeft(len);
            }), true);
            c.CreateFunction("square", (Func<object[], object>)(a => A(a, 0) == null ? (object)null : Math.Pow(System.Convert.ToDouble(A(a, 0), Inv), 2)), true);
            c.CreateFunction("round", (Func<object[], object>)(a =>
            {
                var v = A(a, 0);
                if (v == null || A(a, 1) == null) return null;
                int n = (int)L(A(a, 1));
                decimal m = System.Convert.ToDecimal(v is string ? double.Parse((string)v, Inv) : System.Convert.ToDouble(v, Inv));
                decimal f = (decimal)Math.Pow(10, n);
                bool trunc = a.Length > 2 && A(a, 2) != null && L(A(a, 2)) != 0;
                decimal r = trunc ? Math.Truncate(m * f) / f : Math.Round(m * f, MidpointRounding.AwayFromZero) / f;
                return v is long ? (object)(long)r : (double)r;
            }), true);
            c.CreateFunction("tsql_dateadd", (Func<object[], object>)(a =>
            {
                if (A(a, 1) == null || A(a, 2) == null) return null;
                return DS(DateAdd(S(A(a, 0)), L(A(a, 1)), D(A(a, 2))));
            }), true);
            c.CreateFunction("tsql_datediff", (Func<object[], object>)(a =>
            {
                if (A(a, 1) == null || A(a, 2) == null) return null;
                return DateDiff(S(A(a, 0)), D(A(a, 1)), D(A(a, 2)));
            }), true);
            c.CreateFunction("tsql_datepart", (Func<object[], object>)(a => A(a, 1) == null ? (object)null : DatePart(S(A(a, 0)), D(A(a, 1)))), true);
            c.CreateFunction("tsql_datename", (Func<object[], object>)(a =>
            {
                if (A(a, 1) == null) return null;
                string p = Part(S(A(a, 0))); var d = D(A(a, 1));
                if (p == "month") return d.ToString("MMMM", Inv);
                if (p == "weekday") return d.ToString("dddd", Inv);
                return DatePart(p, d).ToString(Inv);
            }), true);
            c.CreateFunction("year", (Func<object[], object>)(a => A(a, 0) == null ? (object)null : (long)D(A(a, 0)).Year), true);
            c.CreateFunction("month", (Func<object[], object>)(a => A(a, 0) == null ? (object)null : (long)D(A(a, 0)).Month), true);
            c.CreateFunction("day", (Func<object[], object>)(a => A(a, 0) == null ? (object)null : (long)D(A(a, 0)).Day), true);
            c.CreateFunction("eomonth", (Func<object[], object>)(a =>
            {
                if (A(a, 0) == null) return null;
                var d = D(A(a, 0)).Date.AddMonths(a.Length > 1 && A(a, 1) != null ? (int)L(A(a, 1)) : 0);
                return DS(new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month)));
            }), true);
            c.CreateFunction("datefromparts", (Func<object[], object>)(a => A(a, 0) == null || A(a, 1) == null || A(a, 2) == null ? null : DS(new DateTime((int)L(A(a, 0)), (int)L(A(a, 1)), (int)L(A(a, 2))))), true);
            c.CreateFunction("newid", (Func<object[], object>)(a => Guid.NewGuid().ToString("D").ToUpperInvariant()));
            c.CreateFunction("ascii", (Func<object[], object>)(a => { var s = S(A(a, 0)); return string.IsNullOrEmpty(s) ? null : (object)(long)s[0]; }), true);
            c.CreateFunction("nchar", (Func<object[], object>)(a => A(a, 0) == null ? null : ((char)L(A(a, 0))).ToString()), true);
            c.CreateFunction("format", (Func<object[], object>)(a =>
            {
                var v = A(a, 0); string f = S(A(a, 1));
                if (v == null || f == null) return null;
                if (v is string) { try { return D(v).ToString(f, Inv); } catch (SqlError) { return v; } }
                return System.Convert.ToDouble(v, Inv).ToString(f, Inv);
            }), true);
            c.CreateFunction("object_id", (Func<object[], object>)(a => session.ObjectId(S(A(a, 0)))));
            c.CreateFunction("object_name", (Func<object[], object>)(a => session.ObjectName(A(a, 0) == null ? 0 : L(A(a, 0)))));
            c.CreateFunction("db_name", (Func<object[], object>)(a => session.Database));
            c.CreateFunction("user_name", (Func<object[], object>)(a => "dbo"));
            c.CreateFunction("suser_sname", (Func<object[], object>)(a => session.User));
            c.CreateFunction("host_name", (Func<object[], object>)(a => session.Host));
            c.CreateFunction("app_name", (Func<object[], object>)(a => session.App));
            c.CreateFunction("error_message", (Func<object[], object>)(a => session.CaughtError == null ? null : session.CaughtError.Message));
            c.CreateFunction("error_number", (Func<object[], object>)(a => session.CaughtError == null ? (object)null : (long)session.CaughtError.Number));
            c.CreateFunction("error_severity", (Func<object[], object>)(a => session.CaughtError == null ? (object)null : (long)session.CaughtError.Class));
            c.CreateFunction("error_state", (Func<object[], object>)(a => session.CaughtError == null ? (object)null : (long)session.CaughtError.State));
            c.CreateFunction("error_procedure", (Func<object[], object>)(a => session.CaughtError == null ? null : session.CaughtErrorProc));
            c.CreateFunction("error_line", (Func<object[], object>)(a => session.CaughtError == null ? (object)null : 0L));
        }

        public static SqlType ParseType(string name)
        {
            return TypeCache.GetOrAdd(name, n => SqlType.Parse(n));
        }

        static string LikeToRegex(string p)
        {
            var sb = new StringBuilder();
            foreach (char ch in p)
            {
                if (ch == '%') sb.Append(".*");
                else if (ch == '_') sb.Append('.');
                else if (ch == '[' || ch == ']' || ch == '^' || ch == '-') sb.Append(ch);
                else sb.Append(Regex.Escape(ch.ToString()));
            }
            return sb.ToString();
        }

        static string Part(string p)
        {
            switch ((p ?? "").ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "dy": case "y": case "dayofyear": return "dayofyear";
                case "dd": case "d": case "day": return "day";
                case "wk": case "ww": case "week": return "week";
                case "dw": case "w": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
                default: throw new SqlError(155, "'" + p + "' is not a recognized datepart option.", 15);
            }
        }

        static DateTime DateAdd(string part, long n, DateTime d)
        {
            switch (Part(part))
            {
                case "year": return d.AddYears((int)n);
                case "quarter": return d.AddMonths((int)n * 3);
                case "month": return d.AddMonths((int)n);
                case "dayofyear": case "day": case "weekday": return d.AddDays(n);
                case "week": return d.AddDays(7 * n);
                case "hour": return d.AddHours(n);
                case "minute": return d.AddMinutes(n);
                case "second": return d.AddSeconds(n);
                default: return d.AddMilliseconds(n);
            }
        }

        static long DateDiff(string part, DateTime a, DateTime b)
        {
            switch (Part(part))
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year - a.Year) * 4 + ((b.Month - 1) / 3 - (a.Month - 1) / 3);
                case "month": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "dayofyear": case "day": case "weekday": return (long)(b.Date - a.Date).TotalDays;
                case "week": return (long)Math.Floor(((b.Date.AddDays(-(int)b.DayOfWeek)) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
                case "hour": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                case "minute": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                case "second": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                default: return (long)(b - a).TotalMilliseconds;
            }
        }

        static long Trunc(DateTime d, long unit) { return d.Ticks / unit * unit; }

        static long DatePart(string part, DateTime d)
        {
            switch (Part(part))
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "day": return d.Day;
                case "week": return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                default: return d.Millisecond;
            }
        }

        static readonly Regex Canonical = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}$");

        static string DateStyle(DateTime d, int style)
        {
            switch (style)
            {
                case 1: return d.ToString("MM/dd/yy", Inv);
                case 101: return d.ToString("MM/dd/yyyy", Inv);
                case 2: return d.ToString("yy.MM.dd", Inv);
                case 102: return d.ToString("yyyy.MM.dd", Inv);
                case 3: return d.ToString("dd/MM/yy", Inv);
                case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 4: return d.ToString("dd.MM.yy", Inv);
                case 104: return d.ToString("dd.MM.yyyy", Inv);
                case 5: return d.ToString("dd-MM-yy", Inv);
                case 105: return d.ToString("dd-MM-yyyy", Inv);
                case 6: return d.ToString("dd MMM yy", Inv);
                case 106: return d.ToString("dd MMM yyyy", Inv);
                case 7: return d.ToString("MMM dd, yy", Inv);
                case 107: return d.ToString("MMM dd, yyyy", Inv);
                case 8: case 108: return d.ToString("HH:mm:ss", Inv);
                case 10: return d.ToString("MM-dd-yy", Inv);
                case 110: return d.ToString("MM-dd-yyyy", Inv);
                case 11: return d.ToString("yy/MM/dd", Inv);
                case 111: return d.ToString("yyyy/MM/dd", Inv);
                case 12: return d.ToString("yyMMdd", Inv);
                case 112: return d.ToString("yyyyMMdd", Inv);
                case 13: case 113: return d.ToString("dd MMM yyyy HH:mm:ss:fff", Inv);
                case 14: case 114: return d.ToString("HH:mm:ss:fff", Inv);
                case 20: case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 21: case 121: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
                case 126: case 127: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                default:
                    return d.ToString("MMM", Inv) + " " + d.Day.ToString(Inv).PadLeft(2) + " " + d.Year + " " + d.ToString("h:mm", Inv).PadLeft(5) + d.ToString("tt", Inv);
            }
        }

        static DateTime ParseStyled(string s, int style)
        {
            string f = null;
            switch (style)
            {
                case 101: f = "MM/dd/yyyy"; break;
                case 103: f = "dd/MM/yyyy"; break;
                case 104: f = "dd.MM.yyyy"; break;
                case 105: f = "dd-MM-yyyy"; break;
                case 110: f = "MM-dd-yyyy"; break;
                case 111: f = "yyyy/MM/dd"; break;
                case 112: f = "yyyyMMdd"; break;
            }
            DateTime d;
            if (f != null && DateTime.TryParseExact(s.Trim(), new[] { f, f + " HH:mm:ss", f + " HH:mm" }, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            return SqlType.ParseDate(s);
        }

        /// <summary>CONVERT/CAST: a stored value as stored after conversion to type t.</summary>
        public static object Convert(SqlType t, object v, object style, bool tryOnly)
        {
            if (v == null || v is DBNull) return null;
            try
            {
                if (t.IsString)
                {
                    string s;
                    if (v is string && style != null && Canonical.IsMatch((string)v)) s = DateStyle(SqlType.ParseDate((string)v), (int)L(style));
                    else if (v is string && style == null && Canonical.IsMatch((string)v)) s = DateStyle(SqlType.ParseDate((string)v), 0);
                    else s = S(v);
                    if (t.Length > 0 && s.Length > t.Length) s = s.Substring(0, t.Length);
                    return s;
                }
                if (t.IsDate && v is string && style != null)
                {
                    var d = ParseStyled((string)v, (int)L(style));
                    return ToStorage(t, d);
                }
                return ToStorage(t, t.FromStorage(v is string && (t.IsNumeric) ? ((string)v).Trim() : v));
            }
            catch (SqlError)
            {
                if (tryOnly) return null;
                throw;
            }
        }

        /// <summary>A value of type t (as FromStorage gives it) in the form SQLite keeps.</summary>
        public static object ToStorage(SqlType t, object v)
        {
            if (v == null) return null;
            if (t.IsDate && v is DateTime)
            {
                var d = (DateTime)v;
                if (t.Name == "date") d = d.Date;
                return d.ToString(SqlType.DateFormat, Inv);
            }
            if (v is string && (t.Name == "char" || t.Name == "nchar")) return ((string)v).TrimEnd(' ');
            if (v is byte[] && t.Name == "binary") return v;
            return SqlType.ToStorage(v);
        }

        /// <summary>A value assigned to a variable or parameter of type t.</summary>
        public static object Assign(SqlType t, object stored)
        {
            if (t == null || stored == null) return stored;
            return ToStorage(t, t.FromStorage(stored));
        }
    }
}
