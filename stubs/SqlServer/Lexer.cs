// Part of the SQL Server stand-in (see README.md): splits T-SQL text into tokens.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Scans T-SQL text in one pass into tokens that keep their source line, skipping whitespace
    /// and comments, and offers helpers that find a matching parenthesis and split a token range at
    /// top-level commas.
    /// </summary>
    public enum TK { Word, QName, Var, SysVar, Str, NStr, Num, Hex, Op, LP, RP, Comma, Dot, Semi }

    public class Token
    {
        public TK Kind;
        public string Text;   // as written
        public string Value;  // identifier without quotes, string contents, variable name with @
        public int Line;

        public Token(TK kind, string text, string value, int line) { Kind = kind; Text = text; Value = value; Line = line; }

        /// <summary>True for an unquoted word equal (case-insensitive) to w.</summary>
        public bool Is(string w) { return Kind == TK.Word && string.Equals(Value, w, StringComparison.OrdinalIgnoreCase); }
        public bool IsOp(string op) { return Kind == TK.Op && Text == op; }
        public bool IsName { get { return Kind == TK.Word || Kind == TK.QName; } }
        public string Upper { get { return Kind == TK.Word ? Value.ToUpperInvariant() : null; } }
        public override string ToString() { return Text; }
    }

    public static class Lexer
    {
        public static List<Token> Lex(string s)
        {
            var list = new List<Token>();
            int i = 0, line = 1;
            while (i < s.Length)
            {
                char c = s[i];
                if (c == '\n') { line++; i++; continue; }
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    continue;
                }
                // A block comment left open just runs to the end of the text here with no error,
                // where SQL Server rejects the batch for the missing end comment mark.
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int depth = 0;
                    while (i < s.Length)
                    {
                        if (s[i] == '/' && i + 1 < s.Length && s[i + 1] == '*') { depth++; i += 2; continue; }
                        if (s[i] == '*' && i + 1 < s.Length && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; continue; }
                        if (s[i] == '\n') line++;
                        i++;
                    }
                    continue;
                }
                int start = i;
                if ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\'')
                {
                    i++;
                    string v = ReadQuoted(s, ref i, '\'', '\'', ref line);
                    list.Add(new Token(TK.NStr, s.Substring(start, i - start), v, line));
                    continue;
                }
                if (c == '\'')
                {
                    string v = ReadQuoted(s, ref i, '\'', '\'', ref line);
                    list.Add(new Token(TK.Str, s.Substring(start, i - start), v, line));
                    continue;
                }
                if (c == '[')
                {
                    string v = ReadQuoted(s, ref i, '[', ']', ref line);
                    list.Add(new Token(TK.QName, s.Substring(start, i - start), v, line));
                    continue;
                }
                // A double-quoted run always becomes a quoted name here, as with QUOTED_IDENTIFIER
                // ON; SQL Server with that option OFF reads it as a string literal instead.
                if (c == '"')
                {
                    string v = ReadQuoted(s, ref i, '"', '"', ref line);
                    list.Add(new Token(TK.QName, s.Substring(start, i - start), v, line));
                    continue;
                }
                if (c == '0' && i + 1 < s.Length && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    i += 2;
                    while (i < s.Length && Uri.IsHexDigit(s[i])) i++;
                    list.Add(new Token(TK.Hex, s.Substring(start, i - start), s.Substring(start + 2, i - start - 2), line));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && i + 1 < s.Length && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < s.Length && char.IsDigit(s[i + 2]))))
                    {
                        i += 2;
                        while (i < s.Length && char.IsDigit(s[i])) i++;
                    }
                    string t = s.Substring(start, i - start);
                    list.Add(new Token(TK.Num, t, t, line));
                    continue;
                }
                if (c == '@')
                {
                    bool sys = i + 1 < s.Length && s[i + 1] == '@';
                    i += sys ? 2 : 1;
                    while (i < s.Length && IsWordChar(s[i])) i++;
                    string t = s.Substring(start, i - start);
                    list.Add(new Token(sys ? TK.SysVar : TK.Var, t, t, line));
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < s.Length && (IsWordChar(s[i]) || s[i] == '#')) i++;
                    string t = s.Substring(start, i - start);
                    list.Add(new Token(TK.Word, t, t, line));
                    continue;
                }
                switch (c)
                {
                    case '(': list.Add(new Token(TK.LP, "(", "(", line)); i++; continue;
                    case ')': list.Add(new Token(TK.RP, ")", ")", line)); i++; continue;
                    case ',': list.Add(new Token(TK.Comma, ",", ",", line)); i++; continue;
                    case '.': list.Add(new Token(TK.Dot, ".", ".", line)); i++; continue;
                    case ';': list.Add(new Token(TK.Semi, ";", ";", line)); i++; continue;
                }
                string op = c.ToString();
                if (i + 1 < s.Length)
                {
                    string two = s.Substring(i, 2);
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "+=" || two == "-=" || two == "*=" || two == "/=" || two == "%=" || two == "||" || two == "&=" || two == "|=" || two == "^=")
                        op = two;
                }
                i += op.Length;
                list.Add(new Token(TK.Op, op, op, line));
            }
            return list;
        }

        static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '$'; }

        static string ReadQuoted(string s, ref int i, char open, char close, ref int line)
        {
            var sb = new StringBuilder();
            i++; // opening
            while (i < s.Length)
            {
                char c = s[i];
                if (c == close)
                {
                    if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                    i++;
                    return sb.ToString();
                }
                if (c == '\n') line++;
                sb.Append(c);
                i++;
            }
            throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.", 15);
        }

        /// <summary>Index of the parenthesis that closes the one at open.</summary>
        public static int Match(List<Token> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Kind == TK.LP) depth++;
                else if (t[i].Kind == TK.RP) { depth--; if (depth == 0) return i; }
            }
            throw new SqlError(102, "Incorrect syntax: missing ')'.", 15);
        }

        /// <summary>Splits t[s..e) at top-level commas.</summary>
        public static List<int[]> SplitCommas(List<Token> t, int s, int e)
        {
            var r = new List<int[]>();
            int depth = 0, caseDepth = 0, st = s;
            for (int i = s; i < e; i++)
            {
                var k = t[i];
                if (k.Kind == TK.LP) depth++;
                else if (k.Kind == TK.RP) depth--;
                else if (k.Is("CASE")) caseDepth++;
                else if (k.Is("END") && caseDepth > 0) caseDepth--;
                else if (k.Kind == TK.Comma && depth == 0 && caseDepth == 0) { r.Add(new[] { st, i }); st = i + 1; }
            }
            if (e > st || r.Count > 0) r.Add(new[] { st, e });
            return r;
        }
    }
}
