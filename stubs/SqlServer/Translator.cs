// Part of the SQL Server stand-in (see README.md): rewrites the T-SQL that LINQ to SQL and the
// program send into SQLite's dialect (TOP, CONVERT/CAST, ISNULL, LEFT/RIGHT, DATEADD & co.,
// SCOPE_IDENTITY(), @@IDENTITY, [dbo]. prefixes, table hints, string +, N'...') and works out
// the SQL type of each selected expression, as SQL Server would report it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>What the translator needs from the running session.</summary>
    public interface IContext
    {
        SqlType VariableType(string name);
        SqlType ColumnType(string table, string column);     // null if unknown
        SqlType AnyColumnType(string column);                // from any table
        string SystemVariable(string name);                  // SQLite text for @@NAME
    }

    public class Source
    {
        public string Table;   // a table or view
        public int S = -1, E;  // or a subquery / CTE body t[S..E)
    }

    public class SelectItem
    {
        public string Name = "";
        public string AssignTo;   // SELECT @v = expr
        public int S, E;          // expression tokens
        public int RawS, RawE;    // the whole item
        public bool Star;
        public string StarQualifier;
    }

    public class Translator
    {
        readonly List<Token> _t;
        readonly IContext _ctx;
        readonly Dictionary<string, Source> _aliases = new Dictionary<string, Source>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<int> _concat = new HashSet<int>();

        static readonly HashSet<string> NotAlias = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "WHERE", "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "FULL", "CROSS", "ON", "GROUP", "ORDER", "HAVING", "UNION",
            "SET", "VALUES", "SELECT", "WITH", "OPTION", "EXCEPT", "INTERSECT", "FOR", "OUTPUT", "DEFAULT", "FROM", "AS",
            "WHEN", "THEN", "ELSE", "END", "AND", "OR", "NOT", "IS", "NULL", "LIKE", "IN", "BETWEEN", "EXISTS", "INTO", "APPLY",
            "DELETE", "UPDATE", "INSERT", "LIMIT", "ASC", "DESC", "BY" };

        static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "NOLOCK", "ROWLOCK", "UPDLOCK", "READPAST", "HOLDLOCK", "NOWAIT", "TABLOCK", "TABLOCKX", "PAGLOCK", "XLOCK",
            "READUNCOMMITTED", "READCOMMITTED", "REPEATABLEREAD", "SERIALIZABLE", "INDEX", "FORCESEEK", "NOEXPAND", "READCOMMITTEDLOCK" };

        public Translator(List<Token> tokens, IContext ctx)
        {
            _t = tokens;
            _ctx = ctx;
            CollectSources();
            MarkInsertDates();
        }

        readonly HashSet<int> _dateLiterals = new HashSet<int>();
        static readonly HashSet<string> Comparisons = new HashSet<string> { "=", "<>", "!=", "<", ">", "<=", ">=" };

        /// <summary>INSERT INTO t (cols) VALUES ('2024-01-05', ...): date literals into date columns.</summary>
        void MarkInsertDates()
        {
            if (_t.Count < 4 || !_t[0].Is("INSERT")) return;
            int i = 1;
            if (_t[i].Is("INTO")) i++;
            string table = null;
            while (i < _t.Count && (_t[i].IsName || _t[i].Kind == TK.Dot)) { if (_t[i].IsName) table = _t[i].Value; i++; }
            if (table == null || i >= _t.Count || _t[i].Kind != TK.LP) return;
            int close = Lexer.Match(_t, i);
            var cols = Lexer.SplitCommas(_t, i + 1, close).Select(r => _t[r[0]].Value).ToList();
            i = close + 1;
            if (i >= _t.Count || !_t[i].Is("VALUES")) return;
            i++;
            while (i < _t.Count && _t[i].Kind == TK.LP)
            {
                int end = Lexer.Match(_t, i);
                var vals = Lexer.SplitCommas(_t, i + 1, end);
                for (int v = 0; v < vals.Count && v < cols.Count; v++)
                {
                    if (vals[v][1] - vals[v][0] != 1 || (_t[vals[v][0]].Kind != TK.Str && _t[vals[v][0]].Kind != TK.NStr)) continue;
                    var ty = _ctx.ColumnType(table, cols[v]);
                    if (ty != null && ty.IsDate) _dateLiterals.Add(vals[v][0]);
                }
                i = end + 1;
                if (i < _t.Count && _t[i].Kind == TK.Comma) i++;
            }
        }

        /// <summary>A text literal compared with (or assigned to) a date column is written as the stored dates are.</summary>
        bool IsDateLiteral(int i, int s, int e)
        {
            if (_dateLiterals.Contains(i)) return true;
            if (i - 1 >= s && _t[i - 1].Kind == TK.Op && Comparisons.Contains(_t[i - 1].Text))
            {
                int ls = OperandStart(i - 2, s);
                if (ls >= 0) { var ty = TypeOf(ls, i - 1); if (ty != null && ty.IsDate) return true; }
            }
            if (i + 1 < e && _t[i + 1].Kind == TK.Op && Comparisons.Contains(_t[i + 1].Text))
            {
                var ty = TypeOf(i + 2, OperandEnd(i + 2, e));
                if (ty != null && ty.IsDate) return true;
            }
            return false;
        }

        static string DateLiteral(string v)
        {
            try { return "'" + SqlType.ParseDate(v).ToString(SqlType.DateFormat, System.Globalization.CultureInfo.InvariantCulture) + "'"; }
            catch (SqlError) { return "'" + v.Replace("'", "''") + "'"; }
        }

        public List<Token> Tokens { get { return _t; } }

        // ------------------------------------------------------------ sources (FROM/JOIN/UPDATE/INTO, CTEs)

        void CollectSources()
        {
            for (int i = 0; i < _t.Count; i++)
            {
                var k = _t[i];
                if (k.Is("WITH") && i + 1 < _t.Count && _t[i + 1].IsName)
                {
                    int j = i + 2;
                    if (j < _t.Count && _t[j].Kind == TK.LP) j = Lexer.Match(_t, j) + 1;
                    if (j + 1 < _t.Count && _t[j].Is("AS") && _t[j + 1].Kind == TK.LP)
                    {
                        int close = Lexer.Match(_t, j + 1);
                        _aliases[_t[i + 1].Value] = new Source { S = j + 2, E = close };
                    }
                }
                else if (k.Is("FROM") || k.Is("JOIN") || k.Is("APPLY") || (k.Is("UPDATE") && i == 0) || (k.Is("INTO") && i > 0 && _t[i - 1].Is("INSERT")) || (k.Is("INSERT") && i + 1 < _t.Count && !_t[i + 1].Is("INTO")))
                {
                    int j = i + 1;
                    if (j >= _t.Count) continue;
                    var src = new Source();
                    if (_t[j].Kind == TK.LP)
                    {
                        int close = Lexer.Match(_t, j);
                        src.S = j + 1; src.E = close;
                        j = close + 1;
                    }
                    else if (_t[j].IsName)
                    {
                        string name = _t[j].Value;
                        j++;
                        while (j + 1 < _t.Count && _t[j].Kind == TK.Dot)
                        {
                            j++;
                            if (_t[j].Kind == TK.Dot) continue;
                            name = _t[j].Value; j++;
                        }
                        src.Table = name;
                        _aliases[name] = src;
                    }
                    else continue;
                    if (j < _t.Count && _t[j].Is("AS")) j++;
                    if (j < _t.Count && _t[j].IsName && !NotAlias.Contains(_t[j].Value) && !(_t[j].Kind == TK.Word && Hints.Contains(_t[j].Value)))
                        _aliases[_t[j].Value] = src;
                }
            }
        }

        // ------------------------------------------------------------ translation

        public string Translate() { return Seq(0, _t.Count); }

        public string Translate(int s, int e) { return Seq(s, e); }

        static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        static string Emit(Token k)
        {
            switch (k.Kind)
            {
                case TK.QName: return Quote(k.Value);
                case TK.Word: return k.Value.StartsWith("#") ? Quote(k.Value) : k.Value;
                case TK.Str: case TK.NStr: return "'" + k.Value.Replace("'", "''") + "'";
                case TK.Hex: return "X'" + (k.Value.Length % 2 == 1 ? "0" : "") + k.Value + "'";
                default: return k.Text;
            }
        }

        bool IsHintGroup(int open, int close)
        {
            if (close == open + 1) return false;
            var first = _t[open + 1];
            return first.Kind == TK.Word && Hints.Contains(first.Value);
        }

        string Seq(int s, int e)
        {
            var o = new StringBuilder();
            string limit = null;
            int i = s;
            while (i < e)
            {
                var k = _t[i];
                if (k.Kind == TK.LP)
                {
                    int j = Lexer.Match(_t, i);
                    // Table hints in parentheses after a table name are dropped without effect,
                    // while SQL Server applies them as locking or index hints.
                    if (IsHintGroup(i, j)) { i = j + 1; continue; }
                    o.Append('(').Append(Seq(i + 1, j)).Append(") ");
                    i = j + 1;
                    continue;
                }
                if (k.Is("WITH") && i + 1 < e && _t[i + 1].Kind == TK.LP)
                {
                    int j = Lexer.Match(_t, i + 1);
                    if (IsHintGroup(i + 1, j)) { i = j + 1; continue; }
                }
                // The whole OPTION (...) clause is skipped, so query hints SQL Server would honour
                // have no effect here.
                if (k.Is("OPTION") && i + 1 < e && _t[i + 1].Kind == TK.LP)
                {
                    i = Lexer.Match(_t, i + 1) + 1;
                    continue;
                }
                if (k.Is("SELECT"))
                {
                    o.Append("SELECT ");
                    i++;
                    if (i < e && (_t[i].Is("DISTINCT") || _t[i].Is("ALL"))) { o.Append(_t[i].Value).Append(' '); i++; }
                    if (i < e && _t[i].Is("TOP"))
                    {
                        i++;
                        string n;
                        if (_t[i].Kind == TK.LP)
                        {
                            int j = Lexer.Match(_t, i);
                            n = Seq(i + 1, j);
                            i = j + 1;
                        }
                        else n = Emit(_t[i++]);
                        // TOP ... PERCENT raises error 8501 here, while SQL Server returns that
                        // percentage of the rows.
                        if (i < e && _t[i].Is("PERCENT")) throw new SqlError(8501, "TOP ... PERCENT is not supported by the stand-in.");
                        // WITH TIES is skipped, so the LIMIT stops at n rows even where SQL Server
                        // would return extra rows that tie on the ORDER BY value.
                        if (i + 1 < e && _t[i].Is("WITH") && _t[i + 1].Is("TIES")) i += 2;
                        if (limit == null) limit = n;
                    }
                    continue;
                }
                if (k.Is("COLLATE") && i + 1 < e)
                {
                    // Only case and binary sensitivity carry over: a collation name containing _CS
                    // or BIN becomes BINARY and any other becomes NOCASE, so accent and kana
                    // sensitivity that SQL Server collations set are lost.
                    o.Append(_t[i + 1].Value.IndexOf("_CS", StringComparison.OrdinalIgnoreCase) >= 0 || _t[i + 1].Value.IndexOf("BIN", StringComparison.OrdinalIgnoreCase) >= 0 ? "COLLATE BINARY " : "COLLATE NOCASE ");
                    i += 2;
                    continue;
                }
                if (k.Is("CURRENT_TIMESTAMP")) { o.Append("getdate() "); i++; continue; }
                if (k.IsName)
                {
                    // a (possibly dotted) name; dbo. and database prefixes go
                    var parts = new List<Token> { k };
                    int j = i + 1;
                    while (j + 1 < e && _t[j].Kind == TK.Dot && (_t[j + 1].IsName || _t[j + 1].Kind == TK.Dot || _t[j + 1].IsOp("*")))
                    {
                        if (_t[j + 1].Kind == TK.Dot) { parts.Add(null); j++; continue; }
                        parts.Add(_t[j + 1]);
                        j += 2;
                    }
                    int cut = -1;
                    for (int p = 0; p < parts.Count - 1; p++)
                        if (parts[p] == null || parts[p].Value.Equals("dbo", StringComparison.OrdinalIgnoreCase)) cut = p;
                    if (cut >= 0) parts = parts.GetRange(cut + 1, parts.Count - cut - 1);
                    parts = parts.Where(x => x != null).ToList();
                    if (j < e && _t[j].Kind == TK.LP && parts.Count == 1 && parts[0].Kind == TK.Word)
                    {
                        int close = Lexer.Match(_t, j);
                        o.Append(Function(parts[0].Value, j, close)).Append(' ');
                        i = close + 1;
                        continue;
                    }
                    o.Append(string.Join(".", parts.Select(Emit))).Append(' ');
                    i = j;
                    continue;
                }
                switch (k.Kind)
                {
                    case TK.Str:
                    case TK.NStr:
                        o.Append(IsDateLiteral(i, s, e) ? DateLiteral(k.Value) : Emit(k)).Append(' ');
                        i++;
                        continue;
                    case TK.SysVar: o.Append(_ctx.SystemVariable(k.Value.Substring(2).ToUpperInvariant())).Append(' '); i++; continue;
                    case TK.Op:
                        if (k.Text == "+" && IsConcat(i, s, e)) { o.Append("|| "); _concat.Add(i); i++; continue; }
                        if (k.Text == "!<") { o.Append(">= "); i++; continue; }
                        if (k.Text == "!>") { o.Append("<= "); i++; continue; }
                        o.Append(k.Text).Append(' ');
                        i++;
                        continue;
                }
                o.Append(Emit(k)).Append(' ');
                i++;
            }
            if (limit != null) o.Append("LIMIT ").Append(limit).Append(' ');
            return o.ToString();
        }

        string Args(int open, int close)
        {
            return string.Join(", ", Lexer.SplitCommas(_t, open + 1, close).Select(r => Seq(r[0], r[1])));
        }

        string Function(string name, int open, int close)
        {
            var args = Lexer.SplitCommas(_t, open + 1, close);
            switch (name.ToUpperInvariant())
            {
                case "CONVERT":
                case "TRY_CONVERT":
                    {
                        var type = CastType(args[0][0], args[0][1]);
                        string style = args.Count > 2 ? Seq(args[2][0], args[2][1]) : "NULL";
                        return "tsql_convert('" + type + "', " + Seq(args[1][0], args[1][1]) + ", " + style + (name.Length > 7 ? ", 1" : ", 0") + ")";
                    }
                case "CAST":
                case "TRY_CAST":
                    {
                        int asAt = LastTopLevel(open + 1, close, "AS");
                        var type = CastType(asAt + 1, close);
                        return "tsql_convert('" + type + "', " + Seq(open + 1, asAt) + ", NULL" + (name.Length > 4 ? ", 1" : ", 0") + ")";
                    }
                // ifnull keeps the replacement value as it is, while SQL Server's ISNULL converts
                // it to the first argument's type, which can truncate it.
                case "ISNULL": return "ifnull(" + Args(open, close) + ")";
                // The result always compares case-insensitively here, even for a BINARY-collated
                // argument, while SQL Server keeps the collation of the input.
                case "LEFT": return "(tsql_left(" + Args(open, close) + ") COLLATE NOCASE)";
                case "RIGHT": return "(tsql_right(" + Args(open, close) + ") COLLATE NOCASE)";
                case "COUNT_BIG": return "count(" + Args(open, close) + ")";
                case "DATALENGTH":
                    {
                        // bytes: two a character for the Unicode types
                        var ty = TypeOf(args[0][0], args[0][1]);
                        return "datalength(" + Seq(args[0][0], args[0][1]) + ", " + (ty != null && ty.IsUnicode ? "2" : "1") + ")";
                    }
                case "SCOPE_IDENTITY":
                case "IDENT_CURRENT":
                    // IDENT_CURRENT's table argument is ignored and the connection's last inserted
                    // rowid is returned, while SQL Server returns the last identity generated for
                    // the named table in any session.
                    return "last_insert_rowid()";
                case "DATEADD":
                case "DATEDIFF":
                case "DATEPART":
                case "DATENAME":
                    {
                        var sb = new StringBuilder("tsql_" + name.ToLowerInvariant() + "('" + _t[args[0][0]].Value.ToLowerInvariant() + "'");
                        for (int a = 1; a < args.Count; a++) sb.Append(", ").Append(Seq(args[a][0], args[a][1]));
                        return sb.Append(')').ToString();
                    }
                case "IIF":
                    return "CASE WHEN " + Seq(args[0][0], args[0][1]) + " THEN " + Seq(args[1][0], args[1][1]) + " ELSE " + Seq(args[2][0], args[2][1]) + " END";
                // text made from a column compares as the column does (SQLite drops the collation)
                case "LTRIM": case "RTRIM": case "TRIM": case "UPPER": case "LOWER": case "SUBSTRING": case "REPLACE":
                    return "(" + name + "(" + Seq(open + 1, close) + ") COLLATE NOCASE)";
            }
            return name + "(" + Seq(open + 1, close) + ")";
        }

        /// <summary>CONVERT/CAST's type: a char type with no length is 30 long there (1 in a declaration).</summary>
        SqlType CastType(int s, int e)
        {
            var type = Parser.ParseTypeTokens(_t, s, e);
            if (type.IsString && type.Length == 1 && !_t.GetRange(s, e - s).Any(x => x.Kind == TK.LP)) type.Length = 30;
            return type;
        }

        int LastTopLevel(int s, int e, string word)
        {
            int depth = 0, found = -1;
            for (int i = s; i < e; i++)
            {
                if (_t[i].Kind == TK.LP) depth++;
                else if (_t[i].Kind == TK.RP) depth--;
                else if (depth == 0 && _t[i].Is(word)) found = i;
            }
            if (found < 0) throw new SqlError(102, "Incorrect syntax near 'CAST'.", 15);
            return found;
        }

        // ------------------------------------------------------------ string +

        bool IsConcat(int i, int s, int e)
        {
            int ls = OperandStart(i - 1, s);
            if (ls < 0) return false; // unary
            if (ls > s && _t[ls - 1].IsOp("+") && _concat.Contains(ls - 1)) return true;
            int re = OperandEnd(i + 1, e);
            var l = TypeOf(ls, i);
            var r = TypeOf(i + 1, re);
            return (l != null && l.IsString) || (r != null && r.IsString);
        }

        /// <summary>First token of the operand that ends at index end (or -1 if there is none).</summary>
        int OperandStart(int end, int s)
        {
            if (end < s) return -1;
            var k = _t[end];
            if (k.Kind == TK.Op || k.Kind == TK.LP || k.Kind == TK.Comma) return -1;
            if (k.Kind == TK.Word && !k.Is("END") && NotAlias.Contains(k.Value)) return -1;
            int i = end;
            if (k.Kind == TK.RP)
            {
                int depth = 0;
                for (; i >= s; i--)
                {
                    if (_t[i].Kind == TK.RP) depth++;
                    else if (_t[i].Kind == TK.LP) { depth--; if (depth == 0) break; }
                }
                if (i - 1 >= s && _t[i - 1].Is("OVER") && i - 2 >= s && _t[i - 2].Kind == TK.RP) return OperandStart(i - 2, s);
                if (i - 1 >= s && _t[i - 1].Kind == TK.Word && !NotAlias.Contains(_t[i - 1].Value)) i--;
                else return i;
            }
            else if (k.Is("END"))
            {
                int depth = 0;
                for (; i >= s; i--)
                {
                    if (_t[i].Is("END")) depth++;
                    else if (_t[i].Is("CASE")) { depth--; if (depth == 0) return i; }
                }
                return s;
            }
            while (i - 2 >= s && _t[i - 1].Kind == TK.Dot && _t[i - 2].IsName) i -= 2;
            return i;
        }

        /// <summary>One past the last token of the operand that starts at start.</summary>
        int OperandEnd(int start, int e)
        {
            int i = start;
            while (i < e && _t[i].Kind == TK.Op && (_t[i].Text == "-" || _t[i].Text == "+")) i++;
            if (i >= e) return e;
            var k = _t[i];
            if (k.Kind == TK.LP) return Lexer.Match(_t, i) + 1;
            if (k.Is("CASE"))
            {
                int depth = 0;
                for (; i < e; i++)
                {
                    if (_t[i].Is("CASE")) depth++;
                    else if (_t[i].Is("END")) { depth--; if (depth == 0) return i + 1; }
                }
                return e;
            }
            if (k.IsName)
            {
                i++;
                while (i + 1 < e && _t[i].Kind == TK.Dot) i += 2;
                if (i < e && _t[i].Kind == TK.LP)
                {
                    i = Lexer.Match(_t, i) + 1;
                    if (i < e && _t[i].Is("OVER") && i + 1 < e && _t[i + 1].Kind == TK.LP) i = Lexer.Match(_t, i + 1) + 1;
                }
                return i;
            }
            return i + 1;
        }

        // ------------------------------------------------------------ select lists

        /// <summary>The items of the outermost SELECT in t[s..e).</summary>
        public List<SelectItem> SelectItems(int s, int e)
        {
            int depth = 0, i = s;
            for (; i < e; i++)
            {
                if (_t[i].Kind == TK.LP) depth++;
                else if (_t[i].Kind == TK.RP) depth--;
                else if (depth == 0 && _t[i].Is("SELECT")) break;
            }
            if (i >= e) return null;
            i++;
            if (i < e && (_t[i].Is("DISTINCT") || _t[i].Is("ALL"))) i++;
            if (i < e && _t[i].Is("TOP"))
            {
                i++;
                i = _t[i].Kind == TK.LP ? Lexer.Match(_t, i) + 1 : i + 1;
                if (i < e && _t[i].Is("PERCENT")) i++;
                if (i + 1 < e && _t[i].Is("WITH") && _t[i + 1].Is("TIES")) i += 2;
            }
            int end = i, d = 0, cd = 0;
            for (; end < e; end++)
            {
                var k = _t[end];
                if (k.Kind == TK.LP) d++;
                else if (k.Kind == TK.RP) d--;
                else if (k.Is("CASE")) cd++;
                else if (k.Is("END") && cd > 0) cd--;
                else if (d == 0 && cd == 0 && k.Kind == TK.Word && (k.Is("FROM") || k.Is("INTO") || k.Is("WHERE") || k.Is("GROUP") || k.Is("ORDER") || k.Is("HAVING")
                    || k.Is("UNION") || k.Is("EXCEPT") || k.Is("INTERSECT") || k.Is("FOR") || k.Is("OPTION"))) break;
                else if (d < 0 || k.Kind == TK.Semi) break;
            }
            var items = new List<SelectItem>();
            foreach (var r in Lexer.SplitCommas(_t, i, end))
            {
                int a = r[0], b = r[1];
                var it = new SelectItem { S = a, E = b, RawS = a, RawE = b };
                if (b - a >= 3 && _t[a].Kind == TK.Var && _t[a + 1].Kind == TK.Op && (_t[a + 1].Text == "=" || (_t[a + 1].Text.Length == 2 && _t[a + 1].Text[1] == '=')))
                {
                    it.AssignTo = _t[a].Value; it.S = a + 2;
                    // Compound assignment such as SELECT @v += expr raises error 8501 here, while
                    // SQL Server accepts it.
                    if (_t[a + 1].Text != "=") throw new SqlError(8501, "Compound assignment in SELECT is not supported by the stand-in.");
                }
                else if (b - a >= 3 && (_t[a].IsName || _t[a].Kind == TK.Str) && _t[a + 1].IsOp("="))
                {
                    it.Name = _t[a].Value; it.S = a + 2;
                }
                else if (b - a >= 3 && _t[b - 2].Is("AS") && (_t[b - 1].IsName || _t[b - 1].Kind == TK.Str))
                {
                    it.Name = _t[b - 1].Value; it.E = b - 2;
                }
                else if (b - a >= 2 && _t[b - 1].IsName && !(_t[b - 1].Kind == TK.Word && NotAlias.Contains(_t[b - 1].Value)) && _t[b - 2].Kind != TK.Dot && _t[b - 2].Kind != TK.Op && _t[b - 2].Kind != TK.LP && _t[b - 2].Kind != TK.Comma
                    && !(_t[b - 2].Kind == TK.Word && NotAlias.Contains(_t[b - 2].Value) && !_t[b - 2].Is("END")))
                {
                    it.Name = _t[b - 1].Value; it.E = b - 1;
                }
                else if (_t[b - 1].IsOp("*"))
                {
                    it.Star = true;
                    if (b - a >= 3) it.StarQualifier = _t[b - 3].Value;
                }
                else
                {
                    int c = it.S;
                    if (_t[c].IsName)
                    {
                        while (c + 2 < it.E && _t[c + 1].Kind == TK.Dot && _t[c + 2].IsName) c += 2;
                        if (c == it.E - 1) it.Name = _t[c].Value;
                    }
                }
                items.Add(it);
            }
            return items;
        }

        // ------------------------------------------------------------ types

        /// <summary>The SQL type of the expression t[s..e), or null if unknown.</summary>
        public SqlType TypeOf(int s, int e)
        {
            if (e <= s) return null;
            if (_t[s].Kind == TK.LP && Lexer.Match(_t, s) == e - 1)
            {
                if (_t[s + 1].Is("SELECT") || _t[s + 1].Is("WITH")) return SubqueryType(s + 1, e - 1, null);
                return TypeOf(s + 1, e - 1);
            }
            // binary arithmetic at top level: split at the last additive, else multiplicative operator
            int depth = 0, cd = 0, add = -1, mul = -1;
            for (int i = s; i < e; i++)
            {
                var k = _t[i];
                if (k.Kind == TK.LP) depth++;
                else if (k.Kind == TK.RP) depth--;
                else if (k.Is("CASE")) cd++;
                else if (k.Is("END") && cd > 0) cd--;
                else if (depth == 0 && cd == 0 && k.Kind == TK.Op && i > s && IsOperandEnd(_t[i - 1]))
                {
                    if (k.Text == "+" || k.Text == "-" || k.Text == "||") add = i;
                    else if (k.Text == "*" || k.Text == "/" || k.Text == "%") mul = i;
                }
            }
            int split = add >= 0 ? add : mul;
            if (split >= 0)
            {
                var l = TypeOf(s, split);
                var r = TypeOf(split + 1, e);
                return Combine(l, r, _t[split].Text == "+" || _t[split].Text == "||");
            }
            var t0 = _t[s];
            if (t0.Kind == TK.Op && (t0.Text == "-" || t0.Text == "+")) return TypeOf(s + 1, e);
            if (e - s == 1)
            {
                switch (t0.Kind)
                {
                    case TK.Num:
                        if (t0.Text.IndexOfAny(new[] { 'e', 'E' }) >= 0) return SqlType.Float;
                        if (t0.Text.Contains("."))
                        {
                            int scale = t0.Text.Length - t0.Text.IndexOf('.') - 1;
                            return new SqlType("numeric", 0, (byte)Math.Max(t0.Text.Replace(".", "").Length, scale + 1), (byte)scale);
                        }
                        long l;
                        return long.TryParse(t0.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l) && l <= int.MaxValue ? SqlType.Int : new SqlType("numeric", 0, (byte)Math.Min(38, t0.Text.Length), 0);
                    case TK.Str: return new SqlType("varchar", Math.Max(1, t0.Value.Length));
                    case TK.NStr: return new SqlType("nvarchar", Math.Max(1, t0.Value.Length));
                    case TK.Hex: return new SqlType("varbinary", Math.Max(1, t0.Value.Length / 2));
                    case TK.Var: return _ctx.VariableType(t0.Value);
                    case TK.SysVar:
                        {
                            string n = t0.Value.ToUpperInvariant();
                            if (n == "@@IDENTITY") return new SqlType("numeric", 0, 38, 0);
                            if (n == "@@VERSION" || n == "@@SERVERNAME" || n == "@@SERVICENAME" || n == "@@LANGUAGE") return new SqlType("nvarchar", 128);
                            return SqlType.Int;
                        }
                    case TK.Word:
                        // An untyped NULL gives null (unknown) here, while SQL Server reports such
                        // a column as int.
                        if (t0.Is("NULL")) return null;
                        if (t0.Is("CURRENT_TIMESTAMP")) return SqlType.DateTime;
                        break;
                }
            }
            if (t0.Is("CASE"))
            {
                SqlType found = null;
                int d2 = 0, pd = 0;
                for (int i = s; i < e; i++)
                {
                    var k = _t[i];
                    if (k.Kind == TK.LP) pd++;
                    else if (k.Kind == TK.RP) pd--;
                    else if (k.Is("CASE")) d2++;
                    else if (k.Is("END")) d2--;
                    else if (d2 == 1 && pd == 0 && (k.Is("THEN") || k.Is("ELSE")))
                    {
                        int j = i + 1, d3 = 0, p3 = 0;
                        for (; j < e; j++)
                        {
                            var q = _t[j];
                            if (q.Kind == TK.LP) p3++;
                            else if (q.Kind == TK.RP) p3--;
                            else if (q.Is("CASE")) d3++;
                            else if (q.Is("END")) { if (d3 == 0 && p3 == 0) break; d3--; }
                            else if (d3 == 0 && p3 == 0 && (q.Is("WHEN") || q.Is("ELSE"))) break;
                        }
                        var ty = TypeOf(i + 1, j);
                        if (ty != null && (found == null || ty.Rank > found.Rank)) found = ty;
                    }
                }
                return found;
            }
            if (t0.IsName)
            {
                var parts = new List<string> { t0.Value };
                int j = s + 1;
                while (j + 1 < e && _t[j].Kind == TK.Dot && _t[j + 1].IsName) { parts.Add(_t[j + 1].Value); j += 2; }
                if (j < e && _t[j].Kind == TK.LP)
                {
                    int close = Lexer.Match(_t, j);
                    return FunctionType(parts[parts.Count - 1], j, close);
                }
                if (j == e)
                {
                    string col = parts[parts.Count - 1];
                    string qual = parts.Count > 1 ? parts[parts.Count - 2] : null;
                    return ColumnType(qual, col);
                }
            }
            return null;
        }

        static bool IsOperandEnd(Token k)
        {
            switch (k.Kind)
            {
                case TK.Op: case TK.LP: case TK.Comma: return false;
                case TK.Word: return k.Is("END") || !NotAlias.Contains(k.Value);
                default: return true;
            }
        }

        static SqlType Combine(SqlType l, SqlType r, bool plus)
        {
            if (l == null) return r;
            if (r == null) return l;
            if (plus && (l.IsString || r.IsString))
            {
                bool uni = l.IsUnicode || r.IsUnicode;
                int len = l.Length < 0 || r.Length < 0 || !l.IsString || !r.IsString ? -1 : l.Length + r.Length;
                // A concatenation longer than 8000 bytes is typed as max length here, while SQL
                // Server types it as at most 8000 bytes and truncates non-max strings there.
                if (len > (uni ? 4000 : 8000)) len = -1;
                return new SqlType(uni ? "nvarchar" : "varchar", len);
            }
            if (l.IsDecimal && r.IsDecimal && l.Name != "money" && r.Name != "money")
                return new SqlType("decimal", 0, 38, Math.Max(l.Scale, r.Scale));
            return l.Rank >= r.Rank ? l : r;
        }

        SqlType ColumnType(string qual, string col)
        {
            Source src;
            if (qual != null)
            {
                if (_aliases.TryGetValue(qual, out src)) return SourceColumnType(src, col);
                return _ctx.ColumnType(qual, col) ?? _ctx.AnyColumnType(col);
            }
            foreach (var a in _aliases.Values.Distinct())
            {
                var ty = SourceColumnType(a, col);
                if (ty != null) return ty;
            }
            return _ctx.AnyColumnType(col);
        }

        readonly HashSet<Source> _resolving = new HashSet<Source>(); // derived tables being typed: a column named as in its own subquery must not loop

        SqlType SourceColumnType(Source src, string col)
        {
            if (src.Table != null) return _ctx.ColumnType(src.Table, col);
            if (!_resolving.Add(src)) return null;
            try { return SubqueryType(src.S, src.E, col); } finally { _resolving.Remove(src); }
        }

        /// <summary>Type of the named (or, with name null, the first) item of the SELECT in t[s..e).</summary>
        SqlType SubqueryType(int s, int e, string name)
        {
            var items = SelectItems(s, e);
            if (items == null) return null;
            foreach (var it in items)
            {
                if (it.Star)
                {
                    if (name == null) return null;
                    Source src;
                    if (it.StarQualifier != null && _aliases.TryGetValue(it.StarQualifier, out src)) { var ty = SourceColumnType(src, name); if (ty != null) return ty; }
                    continue;
                }
                if (name == null || string.Equals(it.Name, name, StringComparison.OrdinalIgnoreCase)) return TypeOf(it.S, it.E);
            }
            return name == null ? null : _ctx.AnyColumnType(name);
        }

        SqlType FunctionType(string name, int open, int close)
        {
            var args = Lexer.SplitCommas(_t, open + 1, close);
            Func<int, SqlType> arg = n => n < args.Count ? TypeOf(args[n][0], args[n][1]) : null;
            switch (name.ToUpperInvariant())
            {
                case "CONVERT": case "TRY_CONVERT": return CastType(args[0][0], args[0][1]);
                case "CAST": case "TRY_CAST":
                    {
                        int asAt = LastTopLevel(open + 1, close, "AS");
                        return CastType(asAt + 1, close);
                    }
                case "COUNT": case "LEN": case "DATALENGTH": case "CHARINDEX": case "PATINDEX": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY":
                case "ASCII": case "UNICODE": case "ISNUMERIC": case "ISDATE": case "OBJECT_ID": case "ERROR_NUMBER": case "ERROR_SEVERITY": case "ERROR_STATE": case "ERROR_LINE":
                    return SqlType.Int;
                case "COUNT_BIG": case "ROW_NUMBER": case "RANK": case "DENSE_RANK": case "NTILE": return SqlType.BigInt;
                case "SUM":
                    {
                        var ty = arg(0);
                        if (ty == null) return null;
                        if (ty.Name == "tinyint" || ty.Name == "smallint" || ty.Name == "bit") return SqlType.Int;
                        if (ty.Name == "decimal" || ty.Name == "numeric") return new SqlType("decimal", 0, 38, ty.Scale);
                        if (ty.Name == "real") return SqlType.Float;
                        return ty;
                    }
                case "AVG":
                    {
                        var ty = arg(0);
                        if (ty == null) return null;
                        if (ty.Name == "tinyint" || ty.Name == "smallint" || ty.Name == "bit") return SqlType.Int;
                        if (ty.Name == "decimal" || ty.Name == "numeric") return new SqlType("decimal", 0, 38, (byte)Math.Max((int)ty.Scale, 6));
                        return ty;
                    }
                case "MIN": case "MAX": case "ABS": case "ROUND": case "FLOOR": case "CEILING": case "SIGN":
                    {
                        var ty = arg(0);
                        if (ty != null && ty.IsString && name.Length > 3) return SqlType.Float;
                        return ty;
                    }
                case "ISNULL": return arg(0) ?? arg(1);
                case "COALESCE":
                    {
                        SqlType best = null;
                        for (int a = 0; a < args.Count; a++) { var ty = arg(a); if (ty != null && (best == null || ty.Rank > best.Rank)) best = ty; }
                        return best;
                    }
                case "NULLIF": return arg(0);
                case "IIF": return arg(1) ?? arg(2);
                case "GETDATE": case "GETUTCDATE": case "DATEADD": case "EOMONTH": case "DATEFROMPARTS":
                    return name.Equals("DATEADD", StringComparison.OrdinalIgnoreCase) ? (arg(2) != null && arg(2).IsDate ? arg(2) : SqlType.DateTime) : name.Equals("EOMONTH", StringComparison.OrdinalIgnoreCase) || name.Equals("DATEFROMPARTS", StringComparison.OrdinalIgnoreCase) ? new SqlType("date") : SqlType.DateTime;
                case "SYSDATETIME": return new SqlType("datetime2", 0, 0, 7);
                case "SUBSTRING": case "LEFT": case "RIGHT": case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM": case "REPLACE": case "STUFF": case "REVERSE": case "REPLICATE":
                    {
                        var ty = arg(0);
                        if (ty != null && ty.IsString) return new SqlType(ty.IsUnicode ? "nvarchar" : "varchar", name.Equals("REPLACE", StringComparison.OrdinalIgnoreCase) || name.Equals("REPLICATE", StringComparison.OrdinalIgnoreCase) || name.Equals("STUFF", StringComparison.OrdinalIgnoreCase) ? -1 : ty.Length);
                        return new SqlType("varchar", -1);
                    }
                case "SPACE": case "STR": case "CHAR": return new SqlType("varchar", -1);
                case "NCHAR": case "DATENAME": case "FORMAT": case "CONCAT": case "DB_NAME": case "USER_NAME": case "SUSER_SNAME": case "HOST_NAME": case "APP_NAME": case "ERROR_MESSAGE": case "ERROR_PROCEDURE": case "OBJECT_NAME":
                    return new SqlType("nvarchar", -1);
                case "NEWID": return new SqlType("uniqueidentifier");
                case "SCOPE_IDENTITY": case "IDENT_CURRENT": return new SqlType("numeric", 0, 38, 0);
                case "POWER": return arg(0);
                case "SQUARE": case "SQRT": case "LOG": case "LOG10": case "EXP": case "PI": case "RAND": return SqlType.Float;
            }
            // Any function not listed above gives null (unknown), while SQL Server always reports
            // a type for a function's result.
            return null;
        }
    }
}
