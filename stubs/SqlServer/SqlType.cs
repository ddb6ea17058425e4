// Part of the SQL Server stand-in (see README.md): a T-SQL data type as declared in the schema,
// in a parameter declaration or in CONVERT/CAST, and how its values look on the TDS wire and
// in the SQLite file.
using System;
using System.Globalization;
using System.Text;

namespace SqlServerStandIn
{
    public class SqlType
    {
        public string Name;      // lower-case T-SQL name: int, char, decimal, ...
        public int Length;       // chars (char types) or bytes (binary types); -1 = max
        public byte Precision;
        public byte Scale;

        public SqlType(string name, int length = 0, byte precision = 0, byte scale = 0)
        {
            Name = name; Length = length; Precision = precision; Scale = scale;
        }

        public static readonly SqlType Int = new SqlType("int");
        public static readonly SqlType BigInt = new SqlType("bigint");
        public static readonly SqlType Bit = new SqlType("bit");
        public static readonly SqlType Float = new SqlType("float");
        public static readonly SqlType DateTime = new SqlType("datetime");
        public static readonly SqlType NVarCharMax = new SqlType("nvarchar", -1);
        public static readonly SqlType VarBinaryMax = new SqlType("varbinary", -1);

        public bool IsString { get { return Name == "char" || Name == "varchar" || Name == "nchar" || Name == "nvarchar" || Name == "text" || Name == "ntext" || Name == "sysname"; } }
        public bool IsUnicode { get { return Name == "nchar" || Name == "nvarchar" || Name == "ntext" || Name == "sysname"; } }
        public bool IsBinary { get { return Name == "binary" || Name == "varbinary" || Name == "image" || Name == "timestamp" || Name == "rowversion"; } }
        public bool IsInteger { get { return Name == "int" || Name == "bigint" || Name == "smallint" || Name == "tinyint"; } }
        public bool IsDecimal { get { return Name == "decimal" || Name == "numeric" || Name == "money" || Name == "smallmoney"; } }
        public bool IsFloat { get { return Name == "float" || Name == "real"; } }
        public bool IsNumeric { get { return IsInteger || IsDecimal || IsFloat || Name == "bit"; } }
        public bool IsDate { get { return Name == "datetime" || Name == "smalldatetime" || Name == "date" || Name == "datetime2" || Name == "time" || Name == "datetimeoffset"; } }

        /// <summary>Rank for the result type of arithmetic between two types (higher wins).</summary>
        public int Rank
        {
            get
            {
                switch (Name)
                {
                    // time and datetimeoffset are not in this group, so they fall to -1 with the
                    // strings. SQL Server's type precedence puts datetimeoffset above every type
                    // listed here, and time above float.
                    case "datetime": case "datetime2": case "smalldatetime": case "date": return 10;
                    case "float": return 9;
                    case "real": return 8;
                    case "decimal": case "numeric": return 7;
                    case "money": return 6;
                    case "smallmoney": return 5;
                    case "bigint": return 4;
                    case "int": return 3;
                    case "smallint": return 2;
                    case "tinyint": return 1;
                    case "bit": return 0;
                    default: return -1;
                }
            }
        }

        /// <summary>Parses a declared type: "Char(15) NOT NULL", "numeric(19,5)", "varchar(max)", "INTEGER".</summary>
        public static SqlType Parse(string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return null;
            string s = decl.Trim();
            int i = 0;
            while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == ' ' || s[i] == '[' || s[i] == ']'))
            {
                if (s[i] == ' ')
                {
                    // allow "double precision", "national char varying"; stop before NOT NULL, IDENTITY ...
                    string rest = s.Substring(i + 1).TrimStart().ToLowerInvariant();
                    if (!(rest.StartsWith("precision") || rest.StartsWith("varying"))) break;
                }
                i++;
            }
            string name = s.Substring(0, i).Replace("[", "").Replace("]", "").Trim().ToLowerInvariant();
            int length = 0; byte prec = 0, scale = 0;
            string args = null;
            int p = s.IndexOf('(', i);
            if (p >= 0 && s.Substring(i, p - i).Trim().Length == 0)
            {
                int q = s.IndexOf(')', p);
                if (q > p) args = s.Substring(p + 1, q - p - 1).Trim();
            }
            // The aliases boolean and blob become bit and varbinary(max). Any name no branch below
            // knows becomes nvarchar(max). SQL Server rejects both aliases and any other type name
            // it does not know.
            switch (name)
            {
                case "integer": name = "int"; break;
                case "double precision": case "double": name = "float"; break;
                case "character": name = "char"; break;
                case "char varying": case "character varying": name = "varchar"; break;
                case "national char": case "national character": name = "nchar"; break;
                case "national char varying": case "national character varying": name = "nvarchar"; break;
                case "dec": name = "decimal"; break;
                case "boolean": name = "bit"; break;
                case "blob": return VarBinaryMax;
                case "sysname": return new SqlType("nvarchar", 128);
            }
            var t = new SqlType(name);
            if (t.IsString || t.IsBinary)
            {
                // A string or binary type with no length in parentheses gets length 1 in every
                // context, CAST and CONVERT included. SQL Server uses 1 only in declarations and
                // uses 30 in CAST and CONVERT.
                if (name == "text" || name == "ntext" || name == "image") t.Length = -1;
                else if (args == null) t.Length = 1;
                else if (args.Equals("max", StringComparison.OrdinalIgnoreCase)) t.Length = -1;
                else t.Length = int.Parse(args, CultureInfo.InvariantCulture);
                if (name == "timestamp" || name == "rowversion") { t.Name = "binary"; t.Length = 8; }
            }
            else if (name == "decimal" || name == "numeric")
            {
                prec = 18; scale = 0;
                if (args != null)
                {
                    var parts = args.Split(',');
                    prec = byte.Parse(parts[0].Trim(), CultureInfo.InvariantCulture);
                    if (parts.Length > 1) scale = byte.Parse(parts[1].Trim(), CultureInfo.InvariantCulture);
                }
                t.Precision = prec; t.Scale = scale;
            }
            else if (name == "money") { t.Precision = 19; t.Scale = 4; }
            else if (name == "smallmoney") { t.Precision = 10; t.Scale = 4; }
            else if (name == "datetime2" || name == "time" || name == "datetimeoffset")
            {
                t.Scale = args != null ? byte.Parse(args, CultureInfo.InvariantCulture) : (byte)7;
            }
            else if (name == "float" && args != null)
            {
                if (int.Parse(args, CultureInfo.InvariantCulture) <= 24) t.Name = "real";
            }
            else if (!t.IsNumeric && !t.IsDate && name != "uniqueidentifier" && name != "sql_variant" && name != "xml")
            {
                // any other name (SQLite's own, user types): text
                return NVarCharMax;
            }
            return t;
        }

        /// <summary>The name written into SQLite's DDL (SQLite takes no "(max)": -1 stands for it).</summary>
        public string DdlName
        {
            get
            {
                if (Name == "text" || Name == "ntext" || Name == "image") return Name;
                return Length < 0 ? Name + "(-1)" : ToString();
            }
        }

        public override string ToString()
        {
            if (Name == "text" || Name == "ntext" || Name == "image") return Name;
            if (IsString || IsBinary) return Name + "(" + (Length < 0 ? "max" : Length.ToString(CultureInfo.InvariantCulture)) + ")";
            if (Name == "decimal" || Name == "numeric") return Name + "(" + Precision + "," + Scale + ")";
            return Name;
        }

        // ---------------------------------------------------------------- values

        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        static readonly string[] DateFormats = {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
            "yyyy-MM-ddTHH:mm:ss", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.FFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss" };

        public static DateTime ParseDate(string s)
        {
            DateTime d;
            s = s.Trim();
            if (System.DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            if (System.DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d)) return d;
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        /// <summary>A .NET value (from a TDS parameter or a conversion) as SQLite stores it.</summary>
        public static object ToStorage(object v)
        {
            if (v == null || v is DBNull) return null;
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, Inv);
            if (v is DateTimeOffset) return ((DateTimeOffset)v).DateTime.ToString(DateFormat, Inv);
            if (v is TimeSpan) return ((TimeSpan)v).ToString("c", Inv);
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is decimal) return (double)(decimal)v;
            if (v is Guid) return ((Guid)v).ToString("D").ToUpperInvariant();
            if (v is byte || v is short || v is int || v is long || v is sbyte || v is ushort || v is uint) return Convert.ToInt64(v, Inv);
            if (v is float) return (double)(float)v;
            return v;
        }

        /// <summary>A stored (SQLite) value converted to this type, as a .NET value for the wire.</summary>
        public object FromStorage(object v)
        {
            if (v == null || v is DBNull) return null;
            try
            {
                if (IsInteger)
                {
                    long l;
                    if (v is long) l = (long)v;
                    else if (v is double) l = (long)Math.Truncate((double)v);
                    else if (v is byte[]) l = BytesToLong((byte[])v);
                    else
                    {
                        string s = Convert.ToString(v, Inv).Trim();
                        double d;
                        // Text such as '1.5' is parsed as a double and truncated to 1 when
                        // converted to an integer type. SQL Server instead fails with error 245
                        // for a varchar that is not a whole number.
                        if (!long.TryParse(s, NumberStyles.Integer, Inv, out l))
                        {
                            if (double.TryParse(s, NumberStyles.Float, Inv, out d)) l = (long)Math.Truncate(d);
                            else throw new SqlError(245, "Conversion failed when converting the varchar value '" + s + "' to data type " + Name + ".");
                        }
                    }
                    switch (Name)
                    {
                        case "tinyint": if (l < 0 || l > 255) throw Overflow(); return (byte)l;
                        case "smallint": if (l < short.MinValue || l > short.MaxValue) throw Overflow(); return (short)l;
                        case "int": if (l < int.MinValue || l > int.MaxValue) throw Overflow(); return (int)l;
                        default: return l;
                    }
                }
                if (Name == "bit")
                {
                    if (v is long) return (long)v != 0;
                    if (v is double) return (double)v != 0;
                    string s = Convert.ToString(v, Inv).Trim();
                    if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                    if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
                    return double.Parse(s, Inv) != 0;
                }
                if (IsDecimal)
                {
                    decimal m;
                    if (v is long) m = (long)v;
                    else if (v is double) m = (decimal)(double)v;
                    else m = decimal.Parse(Convert.ToString(v, Inv).Trim(), NumberStyles.Float, Inv);
                    return Math.Round(m, Scale, MidpointRounding.AwayFromZero);
                }
                if (IsFloat)
                {
                    double d = v is long ? (long)v : v is double ? (double)v : double.Parse(Convert.ToString(v, Inv).Trim(), NumberStyles.Float, Inv);
                    if (Name == "real") return (float)d;
                    return d;
                }
                if (IsDate)
                {
                    // A date written as yyyyMMdd ('19000101') is kept by SQLite's numeric affinity as
                    // the number 19000101: far beyond any count of days since 1900.
                    if (v is long && (long)v >= 10000101) v = Convert.ToString(v, Inv);
                    DateTime d = v is string ? ParseDate((string)v) : v is double ? new DateTime(1900, 1, 1).AddDays((double)v) : v is long ? new DateTime(1900, 1, 1).AddDays((long)v) : ParseDate(Convert.ToString(v, Inv));
                    if (Name == "date") return d.Date;
                    if (Name == "time") return d.TimeOfDay;
                    if (Name == "datetime") return RoundDateTime(d);
                    if (Name == "smalldatetime") return new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, 0).AddMinutes(d.Second >= 30 ? 1 : 0);
                    return d;
                }
                if (Name == "uniqueidentifier")
                {
                    if (v is byte[] && ((byte[])v).Length == 16) return new Guid((byte[])v);
                    return Guid.Parse(Convert.ToString(v, Inv).Trim());
                }
                if (IsString || Name == "sql_variant" || Name == "xml")
                {
                    string s;
                    if (v is byte[]) s = Encoding.UTF8.GetString((byte[])v);
                    else if (v is double) s = FormatDouble((double)v);
                    else s = Convert.ToString(v, Inv);
                    if ((Name == "char" || Name == "nchar") && Length > 0 && s.Length < Length) s = s.PadRight(Length);
                    if (Length > 0 && s.Length > Length) s = s.Substring(0, Length);
                    return s;
                }
                if (IsBinary)
                {
                    byte[] b;
                    if (v is byte[]) b = (byte[])v;
                    else if (v is long) { b = BitConverter.GetBytes((long)v); Array.Reverse(b); }
                    else b = Encoding.UTF8.GetBytes(Convert.ToString(v, Inv));
                    if (Name == "binary" && Length > 0 && b.Length != Length)
                    {
                        var nb = new byte[Length];
                        Array.Copy(b, nb, Math.Min(b.Length, Length));
                        b = nb;
                    }
                    return b;
                }
            }
            catch (SqlError) { throw; }
            catch (Exception e)
            {
                throw new SqlError(8114, "Error converting value '" + Convert.ToString(v, Inv) + "' to data type " + ToString() + ". " + e.Message);
            }
            return v;
        }

        static SqlError Overflow() { return new SqlError(8115, "Arithmetic overflow error converting expression to data type int."); }

        static long BytesToLong(byte[] b)
        {
            long l = 0;
            foreach (byte x in b) l = (l << 8) | x;
            return l;
        }

        public static string FormatDouble(double d)
        {
            if (d == Math.Floor(d) && Math.Abs(d) < 1e15) return ((long)d).ToString(Inv);
            return d.ToString("R", Inv);
        }

        /// <summary>SQL Server's datetime keeps 1/300 s.</summary>
        public static DateTime RoundDateTime(DateTime d)
        {
            long ticks = d.TimeOfDay.Ticks;
            long t300 = (long)Math.Round(ticks * 300.0 / TimeSpan.TicksPerSecond);
            return d.Date.AddTicks((long)Math.Round(t300 * (double)TimeSpan.TicksPerSecond / 300.0));
        }

        /// <summary>The CLR type that SqlDataReader gives for this type (for typing expressions).</summary>
        public static SqlType OfValue(object v)
        {
            if (v == null) return null;
            if (v is long) { long l = (long)v; return l >= int.MinValue && l <= int.MaxValue ? Int : BigInt; }
            if (v is double) return Float;
            if (v is byte[]) return VarBinaryMax;
            return NVarCharMax;
        }
    }

    /// <summary>An error reported to the client as a TDS ERROR token (a SqlException there).</summary>
    public class SqlError : Exception
    {
        public int Number;
        public byte Class;
        public byte State;
        public SqlError(int number, string message, byte cls = 16, byte state = 1) : base(message)
        {
            Number = number; Class = cls; State = state;
        }
    }
}
