// Part of the SQL Server stand-in (see README.md): cuts a T-SQL batch into statements and the
// control flow the stand-in runs itself (DECLARE, SET, IF/ELSE, WHILE, BEGIN/END, TRY/CATCH,
// RETURN, EXEC, transactions, PRINT, RAISERROR); every other statement goes to SQLite.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
    /// <summary>
    /// Builds a statement tree from the lexer's tokens: control-flow statements get their own
    /// nodes, and any other statement stays a raw token run cut where the next statement keyword
    /// begins, so semicolons are optional.
    /// </summary>
    public abstract class Stmt { public int Line; }
    public class SqlStmt : Stmt { public List<Token> Tokens; }
    public class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    public class IfStmt : Stmt { public List<Token> Cond; public Stmt Then, Else; }
    public class WhileStmt : Stmt { public List<Token> Cond; public Stmt Body; }
    public class TryStmt : Stmt { public BlockStmt Try, Catch; }
    public class ReturnStmt : Stmt { public List<Token> Value; }
    public class BreakStmt : Stmt { public bool Continue; }
    public class DeclareStmt : Stmt { public List<DeclaredVar> Vars = new List<DeclaredVar>(); }
    public class DeclaredVar { public string Name; public SqlType Type; public List<Token> Init; }
    public class SetVarStmt : Stmt { public string Name; public string Op; public List<Token> Value; }
    public class SetOptionStmt : Stmt { public List<Token> Tokens; }
    public class TranStmt : Stmt { public string Kind; public string Name; }
    public class PrintStmt : Stmt { public List<Token> Value; }
    public class RaiseStmt : Stmt { public List<List<Token>> Args; public bool Throw; }
    public class ExecStmt : Stmt { public string ReturnVar; public string Proc; public List<Token> Dynamic; public List<ExecArg> Args = new List<ExecArg>(); }
    public class ExecArg { public string Name; public List<Token> Value; public bool Output; public bool Default; }

    public class Parser
    {
        readonly List<Token> _t;
        int _i;

        Parser(List<Token> t) { _t = t; }

        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "WHILE", "BEGIN", "END", "RETURN",
            "EXEC", "EXECUTE", "PRINT", "RAISERROR", "THROW", "COMMIT", "ROLLBACK", "SAVE", "BREAK", "CONTINUE", "GO",
            "USE", "CREATE", "ALTER", "DROP", "TRUNCATE", "MERGE", "WITH", "GRANT", "DENY", "REVOKE" };

        public static BlockStmt Parse(List<Token> tokens)
        {
            var p = new Parser(tokens);
            var block = new BlockStmt();
            while (p._i < p._t.Count)
            {
                if (p.Peek.Kind == TK.Semi) { p._i++; continue; }
                block.Body.Add(p.Statement());
            }
            return block;
        }

        Token Peek { get { return _i < _t.Count ? _t[_i] : null; } }
        Token PeekAt(int k) { return _i + k < _t.Count ? _t[_i + k] : null; }
        bool PeekIs(string w) { return Peek != null && Peek.Is(w); }

        Exception Syntax(string near)
        {
            return new SqlError(102, "Incorrect syntax near '" + near + "'.", 15);
        }

        Stmt Statement()
        {
            var k = Peek;
            int line = k.Line;
            Stmt s = StatementCore();
            s.Line = line;
            while (Peek != null && Peek.Kind == TK.Semi) _i++;
            return s;
        }

        Stmt StatementCore()
        {
            var k = Peek;
            string u = k.Upper;
            switch (u)
            {
                case "BEGIN":
                    {
                        var n = PeekAt(1);
                        if (n != null && (n.Is("TRAN") || n.Is("TRANSACTION")))
                        {
                            _i += 2;
                            return new TranStmt { Kind = "BEGIN", Name = OptionalName() };
                        }
                        if (n != null && n.Is("DISTRIBUTED")) throw new SqlError(8501, "Distributed transactions are not supported by the stand-in.");
                        if (n != null && n.Is("TRY"))
                        {
                            _i += 2;
                            var tryBlock = BlockUntil("END", "TRY");
                            if (!(PeekIs("BEGIN") && PeekAt(1) != null && PeekAt(1).Is("CATCH"))) throw Syntax("END TRY");
                            _i += 2;
                            var catchBlock = BlockUntil("END", "CATCH");
                            return new TryStmt { Try = tryBlock, Catch = catchBlock };
                        }
                        _i++;
                        return BlockUntil("END", null);
                    }
                case "IF":
                    {
                        _i++;
                        var cond = Expression();
                        var then = Statement();
                        Stmt els = null;
                        if (PeekIs("ELSE")) { _i++; els = Statement(); }
                        return new IfStmt { Cond = cond, Then = then, Else = els };
                    }
                case "WHILE":
                    {
                        _i++;
                        var cond = Expression();
                        return new WhileStmt { Cond = cond, Body = Statement() };
                    }
                case "BREAK": _i++; return new BreakStmt();
                case "CONTINUE": _i++; return new BreakStmt { Continue = true };
                case "RETURN":
                    {
                        _i++;
                        List<Token> v = null;
                        if (Peek != null && Peek.Kind != TK.Semi && !IsBoundary(_i, null)) v = Expression();
                        return new ReturnStmt { Value = v };
                    }
                // GO is accepted here as an empty statement, whereas SQL Server itself knows no GO
                // and reports a syntax error when a batch sent to it contains one.
                case "GO": _i++; return new BlockStmt();
                // USE is skipped with its database name and changes nothing, where SQL Server
                // would switch the connection's database.
                case "USE": _i += 2; return new BlockStmt();
                case "DECLARE": return Declare();
                case "SET": return Set();
                case "COMMIT":
                case "ROLLBACK":
                    {
                        _i++;
                        if (PeekIs("TRAN") || PeekIs("TRANSACTION") || PeekIs("WORK")) _i++;
                        return new TranStmt { Kind = u, Name = OptionalName() };
                    }
                case "SAVE":
                    _i++;
                    if (PeekIs("TRAN") || PeekIs("TRANSACTION")) _i++;
                    return new TranStmt { Kind = "SAVE", Name = OptionalName() };
                case "EXEC":
                case "EXECUTE":
                    return Exec();
                case "PRINT":
                    _i++;
                    return new PrintStmt { Value = Expression() };
                case "RAISERROR":
                    {
                        _i++;
                        if (Peek == null || Peek.Kind != TK.LP) throw Syntax("RAISERROR");
                        int close = Lexer.Match(_t, _i);
                        var args = Lexer.SplitCommas(_t, _i + 1, close).Select(r => _t.GetRange(r[0], r[1] - r[0])).ToList();
                        _i = close + 1;
                        // The NOWAIT, LOG and SETERROR options are read past and dropped; in SQL
                        // Server they send the message at once, write it to the error log and set
                        // @@ERROR.
                        if (PeekIs("WITH")) { _i++; while (Peek != null && (Peek.Is("NOWAIT") || Peek.Is("LOG") || Peek.Is("SETERROR") || Peek.Kind == TK.Comma)) _i++; }
                        return new RaiseStmt { Args = args };
                    }
                case "THROW":
                    {
                        _i++;
                        // A bare THROW, with no arguments, finds no expression and fails as a
                        // syntax error here, while SQL Server allows it inside a CATCH block to
                        // rethrow the caught error.
                        var rest = Expression();
                        var args = Lexer.SplitCommas(rest, 0, rest.Count).Select(r => rest.GetRange(r[0], r[1] - r[0])).ToList();
                        return new RaiseStmt { Args = args, Throw = true };
                    }
            }
            return new SqlStmt { Tokens = SqlTokens() };
        }

        string OptionalName()
        {
            if (Peek != null && (Peek.IsName || Peek.Kind == TK.Var) && !IsBoundary(_i, null))
                return _t[_i++].Value;
            return null;
        }

        BlockStmt BlockUntil(string end, string second)
        {
            var b = new BlockStmt();
            while (true)
            {
                if (Peek == null) throw new SqlError(102, "Incorrect syntax: missing END.", 15);
                if (Peek.Kind == TK.Semi) { _i++; continue; }
                if (Peek.Is(end) && (second == null || (PeekAt(1) != null && PeekAt(1).Is(second))))
                {
                    _i += second == null ? 1 : 2;
                    return b;
                }
                b.Body.Add(Statement());
            }
        }

        Stmt Declare()
        {
            _i++;
            var d = new DeclareStmt();
            while (true)
            {
                if (Peek == null || Peek.Kind != TK.Var) throw Syntax(Peek == null ? "DECLARE" : Peek.Text);
                var v = new DeclaredVar { Name = _t[_i++].Value };
                if (PeekIs("AS")) _i++;
                if (PeekIs("TABLE")) throw new SqlError(8501, "Table variables are not supported by the stand-in; use a #temp table.");
                if (PeekIs("CURSOR")) throw new SqlError(8501, "Cursors are not supported by the stand-in.");
                v.Type = TypeName();
                if (Peek != null && Peek.IsOp("="))
                {
                    _i++;
                    v.Init = Expression(true);
                }
                d.Vars.Add(v);
                if (Peek != null && Peek.Kind == TK.Comma) { _i++; continue; }
                break;
            }
            return d;
        }

        /// <summary>Reads a type name such as varchar(10), decimal(19,5), [int], dbo.MyType.</summary>
        public SqlType TypeName()
        {
            int s = _i;
            if (Peek == null || !Peek.IsName) throw Syntax(Peek == null ? "" : Peek.Text);
            string name = _t[_i++].Value;
            // Only the last part of a qualified type name is kept, so dbo.MyType is looked up as
            // MyType and the schema is dropped, unlike SQL Server, which resolves the type in that
            // schema.
            while (Peek != null && Peek.Kind == TK.Dot) { _i++; name = _t[_i++].Value; }
            if (PeekIs("VARYING") || PeekIs("PRECISION")) name += " " + _t[_i++].Value;
            string args = "";
            if (Peek != null && Peek.Kind == TK.LP)
            {
                int close = Lexer.Match(_t, _i);
                args = "(" + string.Join("", _t.GetRange(_i + 1, close - _i - 1).Select(x => x.Text)) + ")";
                _i = close + 1;
            }
            return SqlType.Parse(name + args);
        }

        public static SqlType ParseTypeTokens(List<Token> t, int s, int e)
        {
            var p = new Parser(t.GetRange(s, e - s));
            return p.TypeName();
        }

        Stmt Set()
        {
            var n = PeekAt(1);
            if (n != null && n.Kind == TK.Var)
            {
                var op = PeekAt(2);
                if (op == null || op.Kind != TK.Op || !(op.Text == "=" || op.Text.Length == 2 && op.Text[1] == '=')) throw Syntax(n.Text);
                _i += 3;
                return new SetVarStmt { Name = n.Value, Op = op.Text, Value = Expression(true) };
            }
            // SET NOCOUNT ON, SET TRANSACTION ISOLATION LEVEL ..., SET ANSI_NULLS ON, ...
            int s = _i;
            _i++;
            while (Peek != null && Peek.Kind != TK.Semi && !(IsBoundary(_i, null) && !Peek.Is("SET")))
            {
                _i++;
                if (_t[_i - 1].Is("ON") || _t[_i - 1].Is("OFF")) break;
            }
            return new SetOptionStmt { Tokens = _t.GetRange(s, _i - s) };
        }

        Stmt Exec()
        {
            _i++;
            var e = new ExecStmt();
            if (Peek != null && Peek.Kind == TK.LP)
            {
                int close = Lexer.Match(_t, _i);
                e.Dynamic = _t.GetRange(_i + 1, close - _i - 1);
                _i = close + 1;
                return e;
            }
            if (Peek != null && Peek.Kind == TK.Var && PeekAt(1) != null && PeekAt(1).IsOp("="))
            {
                e.ReturnVar = Peek.Value;
                _i += 2;
            }
            if (Peek == null || !(Peek.IsName || Peek.Kind == TK.Var)) throw Syntax("EXEC");
            string name = _t[_i++].Value;
            // Database and schema parts of the procedure name are dropped, db..proc included, so
            // only the last part names the procedure, where SQL Server resolves it in the given
            // database and schema.
            while (Peek != null && Peek.Kind == TK.Dot)
            {
                _i++;
                if (Peek != null && Peek.Kind == TK.Dot) continue;
                name = _t[_i++].Value;
            }
            e.Proc = name;
            while (Peek != null && Peek.Kind != TK.Semi && !IsBoundary(_i, null))
            {
                var a = new ExecArg();
                if (Peek.Kind == TK.Var && PeekAt(1) != null && PeekAt(1).IsOp("="))
                {
                    a.Name = Peek.Value;
                    _i += 2;
                }
                int s = _i;
                int depth = 0;
                while (Peek != null)
                {
                    if (Peek.Kind == TK.LP) depth++;
                    else if (Peek.Kind == TK.RP) depth--;
                    else if (depth == 0 && (Peek.Kind == TK.Comma || Peek.Kind == TK.Semi || Peek.Is("OUTPUT") || Peek.Is("OUT") || (_i > s && IsBoundary(_i, null)))) break;
                    _i++;
                }
                a.Value = _t.GetRange(s, _i - s);
                if (a.Value.Count == 1 && a.Value[0].Is("DEFAULT")) a.Default = true;
                if (PeekIs("OUTPUT") || PeekIs("OUT")) { a.Output = true; _i++; }
                e.Args.Add(a);
                if (Peek != null && Peek.Kind == TK.Comma) { _i++; continue; }
                break;
            }
            return e;
        }

        /// <summary>Tokens of an expression, up to the next statement.</summary>
        List<Token> Expression(bool allowSelectStart = false)
        {
            int s = _i;
            int depth = 0, caseDepth = 0;
            while (_i < _t.Count)
            {
                var k = _t[_i];
                if (k.Kind == TK.LP) depth++;
                else if (k.Kind == TK.RP) { if (depth == 0) break; depth--; }
                else if (depth == 0 && k.Kind == TK.Semi) break;
                else if (k.Is("CASE")) caseDepth++;
                else if (k.Is("END") && caseDepth > 0) { caseDepth--; _i++; continue; }
                else if (depth == 0 && caseDepth == 0 && _i > s && IsBoundary(_i, null)) break;
                _i++;
            }
            if (_i == s) throw Syntax(Peek == null ? "" : Peek.Text);
            return _t.GetRange(s, _i - s);
        }

        /// <summary>The tokens of one SQL statement (SELECT, INSERT, UPDATE, DELETE, CREATE, ...).</summary>
        List<Token> SqlTokens()
        {
            int s = _i;
            string first = _t[s].Upper ?? "";
            bool sawSet = false, sawValuesOrSelect = false, cteMain = false, sawAs = false;
            int depth = 0, caseDepth = 0;
            _i++;
            if (first == "WITH")
            {
                // WITH name [(cols)] AS ( ... ) [, name AS ( ... )] main statement
                while (_i < _t.Count)
                {
                    var k = _t[_i];
                    if (k.Kind == TK.LP) { _i = Lexer.Match(_t, _i) + 1; continue; }
                    if (k.Is("SELECT") || k.Is("INSERT") || k.Is("UPDATE") || k.Is("DELETE") || k.Is("MERGE")) { first = k.Upper; _i++; cteMain = true; break; }
                    _i++;
                }
            }
            while (_i < _t.Count)
            {
                var k = _t[_i];
                if (k.Kind == TK.LP) { depth++; _i++; continue; }
                if (k.Kind == TK.RP) { depth--; _i++; continue; }
                if (depth > 0) { _i++; continue; }
                if (k.Kind == TK.Semi) break;
                if (k.Is("CASE")) { caseDepth++; _i++; continue; }
                if (k.Is("END") && caseDepth > 0) { caseDepth--; _i++; continue; }
                if (caseDepth == 0 && k.Kind == TK.Word && Starters.Contains(k.Value))
                {
                    var prev = _t[_i - 1];
                    string u = k.Upper;
                    bool belongs = false;
                    // A CREATE or ALTER statement takes only SELECT after AS as its own, so a
                    // procedure body of several statements, or one wrapped in BEGIN ... END, is
                    // split into separate statements here; SQL Server takes the rest of the batch
                    // as the body.
                    if (u == "SELECT")
                        belongs = prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT")
                            || (first == "INSERT" && !sawValuesOrSelect) || ((first == "CREATE" || first == "ALTER") && sawAs);
                    else if (u == "SET") belongs = (first == "UPDATE" && !sawSet) || prev.Is("DELETE") || prev.Is("UPDATE");
                    else if (u == "UPDATE" || u == "DELETE") belongs = prev.Is("ON") || prev.Is("FOR");
                    else if (u == "IF") belongs = prev.Is("TABLE") || prev.Is("VIEW") || prev.Is("PROCEDURE") || prev.Is("INDEX") || prev.Is("DROP");
                    else if (u == "WITH") belongs = !IsCteStart(_i);
                    else if (u == "EXEC" || u == "EXECUTE") belongs = first == "INSERT" && !sawValuesOrSelect;
                    if (!belongs) break;
                    if (u == "SET") sawSet = true;
                    if (u == "SELECT") sawValuesOrSelect = true;
                }
                if (k.Is("VALUES")) sawValuesOrSelect = true;
                if (k.Is("AS")) sawAs = true;
                _i++;
            }
            return _t.GetRange(s, _i - s);
        }

        bool IsCteStart(int i)
        {
            // WITH name [ ( cols ) ] AS (
            int j = i + 1;
            if (j >= _t.Count || !_t[j].IsName) return false;
            j++;
            if (j < _t.Count && _t[j].Kind == TK.LP) j = Lexer.Match(_t, j) + 1;
            return j + 1 < _t.Count && _t[j].Is("AS") && _t[j + 1].Kind == TK.LP;
        }

        /// <summary>Whether a statement starts at token i (used to end expressions).</summary>
        bool IsBoundary(int i, string first)
        {
            var k = _t[i];
            if (k.Kind != TK.Word || !Starters.Contains(k.Value)) return false;
            if (k.Is("WITH")) return IsCteStart(i);
            if (i > 0)
            {
                var prev = _t[i - 1];
                if (k.Is("SELECT") && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"))) return false;
            }
            return true;
        }
    }
}
