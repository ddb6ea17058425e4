// Part of the SQL Server stand-in (see README.md): the TDS wire format that SqlClient speaks
// (packets, tokens, TYPE_INFO and values), written from the protocol's published description.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    public static class TdsType
    {
        public const byte Null = 0x1F, Int1 = 0x30, Bit = 0x32, Int2 = 0x34, Int4 = 0x38, DateTim4 = 0x3A, Flt4 = 0x3B,
            Money = 0x3C, DateTime = 0x3D, Flt8 = 0x3E, Money4 = 0x7A, Int8 = 0x7F,
            Guid = 0x24, IntN = 0x26, Decimal = 0x37, Numeric = 0x3F, BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C,
            FltN = 0x6D, MoneyN = 0x6E, DateTimN = 0x6F, Date = 0x28, Time = 0x29, DateTime2 = 0x2A, DateTimeOffset = 0x2B,
            Char = 0x2F, VarChar = 0x27, Binary = 0x2D, VarBinary = 0x25,
            BigVarBinary = 0xA5, BigVarChar = 0xA7, BigBinary = 0xAD, BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF,
            Xml = 0xF1, Udt = 0xF0, Text = 0x23, Image = 0x22, NText = 0x63, SsVariant = 0x62;
    }

    /// <summary>Little-endian writer for TDS tokens.</summary>
    public class TdsWriter
    {
        public readonly MemoryStream Buf = new MemoryStream();
        /// <summary>
        /// Every char, varchar, text, nchar and nvarchar TYPE_INFO written by TypeInfo carries this
        /// one collation. SQL Server sends each column's own collation.
        /// </summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General, CI_AS, code page 1252
        public static readonly Encoding Ansi;

        static TdsWriter()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Ansi = Encoding.GetEncoding(1252);
        }

        public void Byte(int b) { Buf.WriteByte((byte)b); }
        public void Bytes(byte[] b) { Buf.Write(b, 0, b.Length); }
        public void UShort(int v) { Byte(v & 0xFF); Byte((v >> 8) & 0xFF); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void UInt(uint v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void BVarChar(string s) { s = s ?? ""; Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void USVarChar(string s) { s = s ?? ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void BVarByte(byte[] b) { Byte(b.Length); Bytes(b); }

        public byte[] ToArray() { return Buf.ToArray(); }

        // ------------------------------------------------------------ tokens

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            var t = new TdsWriter();
            t.Byte(type); t.BVarChar(newValue); t.BVarChar(oldValue);
            Byte(0xE3); UShort((int)t.Buf.Length); Bytes(t.ToArray());
        }

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            Byte(0xE3); UShort(1 + 1 + newValue.Length + 1 + oldValue.Length);
            Byte(type); BVarByte(newValue); BVarByte(oldValue);
        }

        public void Done(byte token, ushort status, ushort curCmd, long count)
        {
            Byte(token); UShort(status); UShort(curCmd); Long(count);
        }

        public void Error(SqlError e, string procName, int line)
        {
            var t = new TdsWriter();
            t.Int(e.Number); t.Byte(e.State); t.Byte(e.Class);
            string msg = e.Message.Length > 4000 ? e.Message.Substring(0, 4000) : e.Message;
            t.USVarChar(msg); t.BVarChar(Program.ServerName); t.BVarChar(procName ?? ""); t.Int(line);
            Byte(e.Class > 10 ? 0xAA : 0xAB); UShort((int)t.Buf.Length); Bytes(t.ToArray());
        }

        public void ColMetadata(IList<Column> cols)
        {
            Byte(0x81); UShort(cols.Count);
            foreach (var c in cols)
            {
                Int(0); // user type
                // Every column is flagged nullable whatever its declaration, where SQL Server
                // reports each column's real nullability.
                UShort(0x0001 | 0x0008); // nullable, updateable unknown
                TypeInfo(c.Type);
                BVarChar(c.Name ?? "");
            }
        }

        public void Row(IList<Column> cols, object[] values)
        {
            Byte(0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i].Type, values[i]);
        }

        public void ReturnValue(int ordinal, string name, SqlType type, object value)
        {
            Byte(0xAC); UShort(ordinal); BVarChar(name); Byte(0x01); Int(0); UShort(0x0001);
            TypeInfo(type); Value(type, value);
        }

        // ------------------------------------------------------------ TYPE_INFO and values

        public void TypeInfo(SqlType t)
        {
            switch (t.Name)
            {
                case "tinyint": Byte(TdsType.IntN); Byte(1); return;
                case "smallint": Byte(TdsType.IntN); Byte(2); return;
                case "int": Byte(TdsType.IntN); Byte(4); return;
                case "bigint": Byte(TdsType.IntN); Byte(8); return;
                case "bit": Byte(TdsType.BitN); Byte(1); return;
                case "decimal": case "numeric":
                    Byte(t.Name == "decimal" ? TdsType.DecimalN : TdsType.NumericN); Byte(DecimalLength(t.Precision)); Byte(t.Precision); Byte(t.Scale); return;
                case "money": Byte(TdsType.MoneyN); Byte(8); return;
                case "smallmoney": Byte(TdsType.MoneyN); Byte(4); return;
                case "float": Byte(TdsType.FltN); Byte(8); return;
                case "real": Byte(TdsType.FltN); Byte(4); return;
                case "datetime": Byte(TdsType.DateTimN); Byte(8); return;
                case "smalldatetime": Byte(TdsType.DateTimN); Byte(4); return;
                case "date": Byte(TdsType.Date); return;
                case "time": Byte(TdsType.Time); Byte(t.Scale); return;
                case "datetime2": Byte(TdsType.DateTime2); Byte(t.Scale); return;
                case "uniqueidentifier": Byte(TdsType.Guid); Byte(16); return;
                case "char": case "varchar": case "text":
                    Byte(t.Name == "char" ? TdsType.BigChar : TdsType.BigVarChar);
                    UShort(t.Length < 0 || t.Length > 8000 ? 0xFFFF : t.Length); Bytes(Collation); return;
                case "binary": case "varbinary": case "image":
                    Byte(t.Name == "binary" ? TdsType.BigBinary : TdsType.BigVarBinary);
                    UShort(t.Length < 0 || t.Length > 8000 ? 0xFFFF : t.Length); return;
                // datetimeoffset, xml and sql_variant columns also land in this branch. SqlClient
                // therefore reads them as nvarchar strings, where SQL Server describes them with
                // their own TDS types.
                default: // nchar, nvarchar, ntext and anything else as text
                    Byte(t.Name == "nchar" ? TdsType.NChar : TdsType.NVarChar);
                    UShort(t.Length < 0 || t.Length > 4000 ? 0xFFFF : t.Length * 2); Bytes(Collation); return;
            }
        }

        static bool IsPlp(SqlType t)
        {
            if (t.Name == "text" || t.Name == "ntext" || t.Name == "image") return true;
            if (t.Name == "char" || t.Name == "varchar" || t.Name == "binary" || t.Name == "varbinary") return t.Length < 0 || t.Length > 8000;
            if (t.Name == "nchar" || t.Name == "nvarchar") return t.Length < 0 || t.Length > 4000;
            return !(t.IsNumeric || t.IsDate || t.Name == "uniqueidentifier");
        }

        public static byte DecimalLength(int precision)
        {
            return (byte)(precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17);
        }

        /// <summary>Writes a value (already converted by SqlType.FromStorage) of type t.</summary>
        public void Value(SqlType t, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (t.Name)
            {
                case "tinyint": case "smallint": case "int": case "bigint":
                    if (isNull) { Byte(0); return; }
                    if (t.Name == "tinyint") { Byte(1); Byte(Convert.ToByte(v)); }
                    else if (t.Name == "smallint") { Byte(2); UShort(Convert.ToInt16(v)); }
                    else if (t.Name == "int") { Byte(4); Int(Convert.ToInt32(v)); }
                    else { Byte(8); Long(Convert.ToInt64(v)); }
                    return;
                case "bit":
                    if (isNull) { Byte(0); return; }
                    Byte(1); Byte(Convert.ToBoolean(v) ? 1 : 0); return;
                case "decimal": case "numeric":
                    if (isNull) { Byte(0); return; }
                    DecimalValue(Convert.ToDecimal(v), t.Precision, t.Scale); return;
                case "money": case "smallmoney":
                    if (isNull) { Byte(0); return; }
                    long m = (long)Math.Round(Convert.ToDecimal(v) * 10000m, MidpointRounding.AwayFromZero);
                    if (t.Name == "smallmoney") { Byte(4); Int((int)m); }
                    else { Byte(8); Int((int)(m >> 32)); UInt((uint)(m & 0xFFFFFFFF)); }
                    return;
                case "float":
                    if (isNull) { Byte(0); return; }
                    Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); return;
                case "real":
                    if (isNull) { Byte(0); return; }
                    Byte(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); return;
                case "datetime":
                    if (isNull) { Byte(0); return; }
                    {
                        var d = (DateTime)v;
                        int days = (int)(d.Date - new DateTime(1900, 1, 1)).TotalDays;
                        long ticks = (long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        Byte(8); Int(days); UInt((uint)ticks);
                    }
                    return;
                case "smalldatetime":
                    if (isNull) { Byte(0); return; }
                    {
                        var d = (DateTime)v;
                        Byte(4); UShort((int)(d.Date - new DateTime(1900, 1, 1)).TotalDays); UShort((int)d.TimeOfDay.TotalMinutes);
                    }
                    return;
                case "date":
                    if (isNull) { Byte(0); return; }
                    Byte(3); Date3(((DateTime)v).Date); return;
                case "time":
                    if (isNull) { Byte(0); return; }
                    {
                        int n = TimeLength(t.Scale);
                        Byte(n); TimeValue(v is TimeSpan ? (TimeSpan)v : ((DateTime)v).TimeOfDay, t.Scale, n);
                    }
                    return;
                case "datetime2":
                    if (isNull) { Byte(0); return; }
                    {
                        var d = (DateTime)v; int n = TimeLength(t.Scale);
                        Byte(n + 3); TimeValue(d.TimeOfDay, t.Scale, n); Date3(d.Date);
                    }
                    return;
                case "uniqueidentifier":
                    if (isNull) { Byte(0); return; }
                    Byte(16); Bytes(((Guid)v).ToByteArray()); return;
            }
            byte[] data = null;
            if (!isNull)
            {
                if (t.IsBinary) data = (byte[])v;
                else if (t.Name == "char" || t.Name == "varchar" || t.Name == "text") data = Ansi.GetBytes(Convert.ToString(v));
                else data = Encoding.Unicode.GetBytes(Convert.ToString(v));
            }
            if (IsPlp(t))
            {
                if (data == null) { Long(-1); return; }
                Long(data.Length);
                if (data.Length > 0) { Int(data.Length); Bytes(data); }
                Int(0);
            }
            else
            {
                if (data == null) { UShort(0xFFFF); return; }
                UShort(data.Length); Bytes(data);
            }
        }

        void DecimalValue(decimal d, int precision, int scale)
        {
            decimal r = Math.Abs(Math.Round(d, scale, MidpointRounding.AwayFromZero));
            for (int i = 0; i < scale; i++) r *= 10;
            var bi = new BigInteger(r);
            int len = DecimalLength(precision);
            byte[] mag = bi.ToByteArray(); // little-endian, may have a trailing 0 sign byte
            Byte(len); Byte(d < 0 ? 0 : 1);
            for (int i = 0; i < len - 1; i++) Byte(i < mag.Length ? mag[i] : 0);
        }

        void Date3(DateTime d)
        {
            int days = (int)(d - DateTime.MinValue).TotalDays;
            Byte(days & 0xFF); Byte((days >> 8) & 0xFF); Byte((days >> 16) & 0xFF);
        }

        static int TimeLength(int scale) { return scale <= 2 ? 3 : scale <= 4 ? 4 : 5; }

        void TimeValue(TimeSpan ts, int scale, int n)
        {
            long units = ts.Ticks / (long)Math.Pow(10, 7 - scale);
            for (int i = 0; i < n; i++) Byte((int)((units >> (8 * i)) & 0xFF));
        }
    }

    /// <summary>A column of a result set.</summary>
    public class Column
    {
        public string Name;
        public SqlType Type;
        public Column(string name, SqlType type) { Name = name; Type = type; }
    }

    /// <summary>Reads the client's request payloads.</summary>
    public class TdsReader
    {
        readonly byte[] _b;
        public int Pos;

        public TdsReader(byte[] b, int pos = 0) { _b = b; Pos = pos; }

        public bool AtEnd { get { return Pos >= _b.Length; } }
        public int Remaining { get { return _b.Length - Pos; } }
        public byte Byte() { return _b[Pos++]; }
        public byte PeekByte() { return _b[Pos]; }
        public ushort UShort() { ushort v = BitConverter.ToUInt16(_b, Pos); Pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(_b, Pos); Pos += 4; return v; }
        public uint UInt() { uint v = BitConverter.ToUInt32(_b, Pos); Pos += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(_b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(_b, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) { string s = Encoding.Unicode.GetString(_b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() { return Unicode(Byte()); }

        /// <summary>Skips ALL_HEADERS (TDS 7.2+) and returns the transaction descriptor if any.</summary>
        public void SkipAllHeaders()
        {
            int total = BitConverter.ToInt32(_b, Pos);
            if (total >= 4 && total <= Remaining) Pos += total;
        }

        /// <summary>Reads a TYPE_INFO; returns the SQL type and the wire details needed for the value.</summary>
        public WireType TypeInfo()
        {
            var w = new WireType { Tds = Byte() };
            switch (w.Tds)
            {
                case TdsType.Null: w.Sql = SqlType.Int; w.FixedLen = 0; break;
                case TdsType.Int1: w.Sql = new SqlType("tinyint"); w.FixedLen = 1; break;
                case TdsType.Bit: w.Sql = SqlType.Bit; w.FixedLen = 1; break;
                case TdsType.Int2: w.Sql = new SqlType("smallint"); w.FixedLen = 2; break;
                case TdsType.Int4: w.Sql = SqlType.Int; w.FixedLen = 4; break;
                case TdsType.Int8: w.Sql = SqlType.BigInt; w.FixedLen = 8; break;
                case TdsType.DateTim4: w.Sql = new SqlType("smalldatetime"); w.FixedLen = 4; break;
                case TdsType.DateTime: w.Sql = SqlType.DateTime; w.FixedLen = 8; break;
                case TdsType.Flt4: w.Sql = new SqlType("real"); w.FixedLen = 4; break;
                case TdsType.Flt8: w.Sql = SqlType.Float; w.FixedLen = 8; break;
                case TdsType.Money: w.Sql = new SqlType("money", 0, 19, 4); w.FixedLen = 8; break;
                case TdsType.Money4: w.Sql = new SqlType("smallmoney", 0, 10, 4); w.FixedLen = 4; break;
                case TdsType.IntN:
                    w.Len = Byte();
                    w.Sql = w.Len == 1 ? new SqlType("tinyint") : w.Len == 2 ? new SqlType("smallint") : w.Len == 8 ? SqlType.BigInt : SqlType.Int; break;
                case TdsType.BitN: w.Len = Byte(); w.Sql = SqlType.Bit; break;
                case TdsType.FltN: w.Len = Byte(); w.Sql = w.Len == 4 ? new SqlType("real") : SqlType.Float; break;
                case TdsType.MoneyN: w.Len = Byte(); w.Sql = w.Len == 4 ? new SqlType("smallmoney", 0, 10, 4) : new SqlType("money", 0, 19, 4); break;
                case TdsType.DateTimN: w.Len = Byte(); w.Sql = w.Len == 4 ? new SqlType("smalldatetime") : SqlType.DateTime; break;
                case TdsType.Guid: w.Len = Byte(); w.Sql = new SqlType("uniqueidentifier"); break;
                case TdsType.DecimalN: case TdsType.NumericN: case TdsType.Decimal: case TdsType.Numeric:
                    w.Len = Byte(); { byte p = Byte(), s = Byte(); w.Sql = new SqlType("decimal", 0, p, s); }
                    break;
                case TdsType.Date: w.Sql = new SqlType("date"); break;
                case TdsType.Time: w.Sql = new SqlType("time", 0, 0, Byte()); break;
                case TdsType.DateTime2: w.Sql = new SqlType("datetime2", 0, 0, Byte()); break;
                case TdsType.DateTimeOffset: w.Sql = new SqlType("datetimeoffset", 0, 0, Byte()); break;
                case TdsType.BigVarChar: case TdsType.BigChar: case TdsType.NVarChar: case TdsType.NChar:
                    {
                        int max = UShort(); Bytes(5);
                        bool uni = w.Tds == TdsType.NVarChar || w.Tds == TdsType.NChar;
                        string name = w.Tds == TdsType.BigChar ? "char" : w.Tds == TdsType.NChar ? "nchar" : uni ? "nvarchar" : "varchar";
                        w.Sql = new SqlType(name, max == 0xFFFF ? -1 : uni ? max / 2 : max);
                        w.Plp = max == 0xFFFF; w.UShortLen = true; w.Unicode = uni;
                    }
                    break;
                case TdsType.BigVarBinary: case TdsType.BigBinary:
                    {
                        int max = UShort();
                        w.Sql = new SqlType(w.Tds == TdsType.BigBinary ? "binary" : "varbinary", max == 0xFFFF ? -1 : max);
                        w.Plp = max == 0xFFFF; w.UShortLen = true; w.IsBinary = true;
                    }
                    break;
                case TdsType.Text: case TdsType.NText: case TdsType.Image:
                    Int();
                    if (w.Tds != TdsType.Image) Bytes(5);
                    w.Sql = new SqlType(w.Tds == TdsType.Text ? "varchar" : w.Tds == TdsType.NText ? "nvarchar" : "varbinary", -1);
                    w.IntLen = true; w.Unicode = w.Tds == TdsType.NText; w.IsBinary = w.Tds == TdsType.Image;
                    break;
                case TdsType.Xml:
                    if (Byte() != 0) { BVarChar(); BVarChar(); Unicode(UShort()); }
                    w.Sql = new SqlType("nvarchar", -1); w.Plp = true; w.Unicode = true;
                    break;
                default:
                    // Parameters sent as sql_variant, UDT or any other type not matched above are
                    // refused with this error. SQL Server accepts sql_variant and UDT parameters.
                    throw new SqlError(8009, "The stand-in does not take parameters of TDS type 0x" + w.Tds.ToString("X2") + ".");
            }
            return w;
        }

        /// <summary>Reads a value of the given wire type into a .NET value (null for NULL).</summary>
        public object Value(WireType w)
        {
            if (w.Plp)
            {
                ulong total = (ulong)Long();
                if (total == ulong.MaxValue) return null;
                var ms = new MemoryStream();
                while (true)
                {
                    int n = Int();
                    if (n == 0) break;
                    ms.Write(_b, Pos, n); Pos += n;
                }
                return Decode(w, ms.ToArray());
            }
            if (w.UShortLen)
            {
                int n = UShort();
                if (n == 0xFFFF) return null;
                return Decode(w, Bytes(n));
            }
            if (w.IntLen)
            {
                int n = Int();
                if (n < 0) return null;
                return Decode(w, Bytes(n));
            }
            int len;
            if (w.FixedLen >= 0) len = w.FixedLen;
            else len = Byte();
            if (len == 0 && w.Tds != TdsType.Null) return null;
            if (w.Tds == TdsType.Null) return null;
            byte[] d = Bytes(len);
            switch (w.Sql.Name)
            {
                case "tinyint": return d[0];
                case "smallint": return BitConverter.ToInt16(d, 0);
                case "int": return BitConverter.ToInt32(d, 0);
                case "bigint": return BitConverter.ToInt64(d, 0);
                case "bit": return d[0] != 0;
                case "real": return BitConverter.ToSingle(d, 0);
                case "float": return BitConverter.ToDouble(d, 0);
                case "money":
                    { long hi = BitConverter.ToInt32(d, 0); uint lo = BitConverter.ToUInt32(d, 4); return ((hi << 32) | lo) / 10000m; }
                case "smallmoney": return BitConverter.ToInt32(d, 0) / 10000m;
                case "datetime":
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(d, 4) * (double)TimeSpan.TicksPerSecond / 300.0));
                case "smalldatetime":
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2));
                case "uniqueidentifier": return new Guid(d);
                case "decimal":
                    {
                        var mag = new byte[d.Length];
                        Array.Copy(d, 1, mag, 0, d.Length - 1);
                        var bi = new BigInteger(mag);
                        decimal v = (decimal)bi / (decimal)BigInteger.Pow(10, w.Sql.Scale);
                        return d[0] == 0 ? -v : v;
                    }
                case "date": return DateTime.MinValue.AddDays(d[0] | d[1] << 8 | d[2] << 16);
                case "time": return new TimeSpan(TimeUnits(d, 0, d.Length, w.Sql.Scale));
                case "datetime2":
                    {
                        int n = d.Length - 3;
                        return DateTime.MinValue.AddDays(d[n] | d[n + 1] << 8 | d[n + 2] << 16).AddTicks(TimeUnits(d, 0, n, w.Sql.Scale));
                    }
                case "datetimeoffset":
                    {
                        int n = d.Length - 5;
                        var utc = DateTime.MinValue.AddDays(d[n] | d[n + 1] << 8 | d[n + 2] << 16).AddTicks(TimeUnits(d, 0, n, w.Sql.Scale));
                        short offset = BitConverter.ToInt16(d, n + 3);
                        // The value comes back as a plain DateTime in the offset's local time, and
                        // the offset itself is dropped. SQL Server keeps the parameter as a
                        // datetimeoffset.
                        return utc.AddMinutes(offset);
                    }
            }
            return d;
        }

        static long TimeUnits(byte[] d, int start, int n, int scale)
        {
            long units = 0;
            for (int i = n - 1; i >= 0; i--) units = (units << 8) | d[start + i];
            return units * (long)Math.Pow(10, 7 - scale);
        }

        object Decode(WireType w, byte[] data)
        {
            if (w.IsBinary) return data;
            if (w.Unicode) return Encoding.Unicode.GetString(data);
            return TdsWriter.Ansi.GetString(data);
        }
    }

    public class WireType
    {
        public byte Tds;
        public SqlType Sql;
        public int FixedLen = -1;
        public int Len;
        public bool Plp, UShortLen, IntLen, Unicode, IsBinary;
    }

    /// <summary>Packets: 8-byte header, messages split over packets up to the negotiated size.</summary>
    public class TdsStream
    {
        readonly Stream _s;
        public int PacketSize = 4096;
        byte _packetId;

        public TdsStream(Stream s) { _s = s; }

        /// <summary>Reads one whole message; returns null at end of stream.</summary>
        public byte[] ReadMessage(out byte type, out byte status)
        {
            var ms = new MemoryStream();
            type = 0; status = 0;
            bool first = true;
            while (true)
            {
                var h = new byte[8];
                if (!ReadFull(h, 8)) return null;
                int len = (h[2] << 8) | h[3];
                if (first) { type = h[0]; status = h[1]; first = false; }
                var body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) break;
            }
            return ms.ToArray();
        }

        bool ReadFull(byte[] b, int n)
        {
            int off = 0;
            while (off < n)
            {
                int r = _s.Read(b, off, n - off);
                if (r <= 0) return false;
                off += r;
            }
            return true;
        }

        public void WriteMessage(byte type, byte[] payload)
        {
            int max = PacketSize - 8;
            int off = 0;
            _packetId = 1;
            var ms = new MemoryStream();
            do
            {
                int n = Math.Min(max, payload.Length - off);
                bool last = off + n >= payload.Length;
                ms.WriteByte(type); ms.WriteByte((byte)(last ? 1 : 0));
                ms.WriteByte((byte)((n + 8) >> 8)); ms.WriteByte((byte)((n + 8) & 0xFF));
                // The session id in header bytes 4 and 5 is the same constant on every packet of
                // every connection. SQL Server puts each connection's own session id there.
                ms.WriteByte(0); ms.WriteByte(0x33); ms.WriteByte(_packetId++); ms.WriteByte(0);
                ms.Write(payload, off, n);
                off += n;
            } while (off < payload.Length);
            var all = ms.ToArray();
            _s.Write(all, 0, all.Length);
            _s.Flush();
        }
    }
}
