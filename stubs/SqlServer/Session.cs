// Part of the SQL Server stand-in (see README.md): one client session over its own SQLite
// connection. Runs T-SQL batches (the control flow itself, every other statement translated to
// SQLite), stored procedures from Procedures/NAME.sql, sp_executesql and transactions.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    /// <summary>
    /// Runs T-SQL for one client session over its own SQLite connection. The interpreter walks each
    /// parsed batch one statement at a time. It evaluates conditions and expressions by wrapping
    /// them in SELECTs, and hands every data statement to Translator before preparing it with raw
    /// SQLite calls. Stored procedures come from CREATE statements or from .sql files, which are
    /// cached by their last write time. Each procedure runs in a fresh Scope with its arguments
    /// bound, and its OUTPUT values are copied back to the caller afterwards. Transaction depth,
    /// row count, last error and nest level are kept as session state and read back through
    /// SystemVariable.
    /// </summary>
    public class Variable
    {
        public SqlType Type;
        public object Value;  // as SQLite keeps it
    }

    public class Scope
    {
        public readonly Dictionary<string, Variable> Vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        public long? Return;
        public string Proc;
    }

    public class ProcParam
    {
        public string Name;
        public SqlType Type;
        public List<Token> Default;
        public bool Output;
    }

    public class Procedure
    {
        public string Name;
        public List<ProcParam> Params = new List<ProcParam>();
        public BlockStmt Body;
        public DateTime Stamp;
    }

    /// <summary>An argument of a procedure call: by name (@x) or by position.</summary>
    public class Arg
    {
        public string Name;
        public object Value;
        public SqlType Type;
        public bool Default;
        public bool Output;
    }

    public class ProcResult
    {
        public long Return;
        public Procedure Proc;
        public Dictionary<string, object> Outputs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
    }

    public class ResultData
    {
        public List<Column> Columns = new List<Column>();
        public List<object[]> Rows = new List<object[]>();
    }

    enum Flow { Normal, Return, Break, Continue }

    public class Session : IContext, IDisposable
    {
        public static string ProceduresDir;
        public static bool Trace;
        public static readonly ConcurrentDictionary<string, Procedure> ScriptProcedures = new ConcurrentDictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase);
        static readonly ConcurrentDictionary<string, Procedure> FileProcedures = new ConcurrentDictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase);
        static long _nextTranId;

        readonly SqliteConnection _conn;
        readonly sqlite3 _db;
        public Output Out = new Output();
        public string Database = "DYNAMICS", User = "sa", Host = "", App = "";
        public SqlError CaughtError;
        public string CaughtErrorProc;
        public int TranCount;
        byte[] _tranId = new byte[8];
        long _rowCount;
        int _lastError;
        int _nest;
        public bool NoCount;
        Scope _scope = new Scope();
        Dictionary<string, Dictionary<string, SqlType>> _catalog;
        string _catalogVersion;

        public Session(string dbPath)
        {
            _conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = dbPath, Pooling = false }.ToString());
            _conn.Open();
            _db = _conn.Handle;
            // Lock waits end after 30 seconds and SqliteError turns them into error 1222, whereas
            // SQL Server's default LOCK_TIMEOUT of -1 waits indefinitely.
            raw.sqlite3_busy_timeout(_db, 30000);
            Functions.Register(_conn, this);
        }

        public void Dispose()
        {
            try { if (TranCount > 0) Exec("ROLLBACK"); } catch (Exception) { }
            _conn.Dispose();
        }

        /// <summary>Session reset (a pooled connection taken again): open transaction rolled back.</summary>
        public void Reset()
        {
            if (TranCount > 0) { try { Exec("ROLLBACK"); } catch (SqlError) { } TranCount = 0; }
            NoCount = false;
            foreach (var t in Catalog().Keys.ToList())
                if (t.StartsWith("#")) { try { Exec("DROP TABLE temp.\"" + t + "\""); } catch (SqlError) { } }
        }

        // ------------------------------------------------------------ entry points

        public void ExecuteBatch(string sql, Scope scope)
        {
            if (Trace) Console.Error.WriteLine(">> " + sql.Replace("\n", "\n   "));
            var block = Parser.Parse(Lexer.Lex(sql));
            var saved = _scope;
            _scope = scope ?? new Scope();
            try { RunBlock(block, _scope); }
            finally { _scope = saved; }
        }

        /// <summary>sp_executesql: statement, declarations ("@p0 int, @p1 nvarchar(10) OUTPUT"), arguments.</summary>
        public Dictionary<string, object> ExecuteSql(string statement, string declarations, List<Arg> args)
        {
            var sc = new Scope();
            var declared = new List<ProcParam>();
            if (!string.IsNullOrWhiteSpace(declarations)) declared = ParseParams(Lexer.Lex(declarations), 0, -1);
            int pos = 0;
            // A declared parameter that gets no argument simply stays NULL here, whereas
            // sp_executesql in SQL Server raises error 8178 when a declared parameter is not
            // supplied.
            foreach (var p in declared) sc.Vars[p.Name] = new Variable { Type = p.Type };
            foreach (var a in args)
            {
                ProcParam p = a.Name != null ? declared.FirstOrDefault(d => d.Name.Equals(a.Name, StringComparison.OrdinalIgnoreCase)) : pos < declared.Count ? declared[pos] : null;
                pos++;
                if (p == null) throw new SqlError(8145, (a.Name ?? "A parameter") + " is not a parameter for procedure sp_executesql.");
                if (!a.Default) sc.Vars[p.Name].Value = Functions.Assign(p.Type, a.Value);
            }
            Out.ProcDepth++;
            try { ExecuteBatch(statement ?? "", sc); }
            finally { Out.ProcDepth--; }
            var outs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in declared) outs[p.Name] = sc.Vars[p.Name].Value;
            return outs;
        }

        public ProcResult CallProcedure(string name, List<Arg> args)
        {
            var proc = FindProcedure(name);
            if (proc == null) throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
            if (Trace) Console.Error.WriteLine(">> EXEC " + proc.Name + " " + string.Join(", ", args.Select(a => (a.Name ?? "") + "=" + (a.Value ?? "NULL") + (a.Output ? " OUTPUT" : ""))));
            var sc = new Scope { Proc = proc.Name };
            int pos = 0;
            var bound = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (var a in args)
            {
                ProcParam p;
                if (a.Name != null)
                {
                    p = proc.Params.FirstOrDefault(x => x.Name.Equals(a.Name, StringComparison.OrdinalIgnoreCase));
                    if (p == null) throw new SqlError(8145, a.Name + " is not a parameter for procedure " + proc.Name + ".");
                }
                else
                {
                    if (pos >= proc.Params.Count) throw new SqlError(8144, "Procedure or function " + proc.Name + " has too many arguments specified.");
                    p = proc.Params[pos];
                }
                pos++;
                if (a.Default) continue;
                sc.Vars[p.Name] = new Variable { Type = p.Type, Value = Functions.Assign(p.Type, a.Value) };
                bound.Add(p.Name);
            }
            var saved = _scope;
            _scope = sc;
            bool savedNoCount = NoCount;
            Out.ProcDepth++;
            _nest++;
            try
            {
                foreach (var p in proc.Params)
                {
                    if (bound.Contains(p.Name)) continue;
                    if (p.Default == null) throw new SqlError(201, "Procedure or function '" + proc.Name + "' expects parameter '" + p.Name + "', which was not supplied.");
                    sc.Vars[p.Name] = new Variable { Type = p.Type, Value = Functions.Assign(p.Type, EvalValue(p.Default, sc)) };
                }
                RunBlock(proc.Body, sc);
            }
            catch (SqlError e)
            {
                if (CaughtErrorProc == null) CaughtErrorProc = proc.Name;
                throw new ProcError(e, proc.Name);
            }
            finally
            {
                Out.ProcDepth--;
                _nest--;
                _scope = saved;
                NoCount = savedNoCount;
            }
            var r = new ProcResult { Return = sc.Return ?? 0, Proc = proc };
            foreach (var p in proc.Params) if (p.Output) r.Outputs[p.Name] = sc.Vars[p.Name].Value;
            return r;
        }

        // ------------------------------------------------------------ procedures

        Procedure FindProcedure(string name)
        {
            Procedure p;
            if (ScriptProcedures.TryGetValue(name, out p)) return p;
            if (ProceduresDir == null || !Directory.Exists(ProceduresDir)) return null;
            string file = Directory.GetFiles(ProceduresDir, "*.sql").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase));
            if (file == null) return null;
            var stamp = File.GetLastWriteTimeUtc(file);
            if (FileProcedures.TryGetValue(file, out p) && p.Stamp == stamp) return p;
            p = ParseProcedure(Lexer.Lex(File.ReadAllText(file)));
            if (p == null) throw new SqlError(2812, "The file for stored procedure '" + name + "' holds no CREATE PROCEDURE.");
            p.Stamp = stamp;
            FileProcedures[file] = p;
            return p;
        }

        /// <summary>CREATE [OR ALTER] PROC[EDURE] name params AS body.</summary>
        public static Procedure ParseProcedure(List<Token> t)
        {
            int i = 0;
            while (i < t.Count && !(t[i].Is("PROC") || t[i].Is("PROCEDURE"))) i++;
            if (i >= t.Count) return null;
            i++;
            var proc = new Procedure { Name = t[i].Value };
            i++;
            while (i + 1 < t.Count && t[i].Kind == TK.Dot) { proc.Name = t[i + 1].Value; i += 2; }
            int asAt = -1, depth = 0;
            for (int j = i; j < t.Count; j++)
            {
                if (t[j].Kind == TK.LP) depth++;
                else if (t[j].Kind == TK.RP) depth--;
                else if (depth == 0 && t[j].Is("AS") && t[j - 1].Kind != TK.Var) { asAt = j; break; }
            }
            if (asAt < 0) throw new SqlError(102, "Incorrect syntax: CREATE PROCEDURE " + proc.Name + " has no AS.", 15);
            int end = asAt;
            for (int j = i; j < asAt; j++) if (t[j].Is("WITH") && (j + 1 >= t.Count || t[j + 1].Kind != TK.LP)) { end = j; break; }
            int s = i, e = end;
            if (s < e && t[s].Kind == TK.LP && Lexer.Match(t, s) == e - 1) { s++; e--; }
            proc.Params = ParseParams(t, s, e);
            var body = t.GetRange(asAt + 1, t.Count - asAt - 1);
            while (body.Count > 0 && (body[body.Count - 1].Is("GO") || body[body.Count - 1].Kind == TK.Semi)) body.RemoveAt(body.Count - 1);
            proc.Body = Parser.Parse(body);
            return proc;
        }

        static List<ProcParam> ParseParams(List<Token> t, int s, int e)
        {
            if (e < 0) e = t.Count;
            var list = new List<ProcParam>();
            if (e <= s) return list;
            foreach (var r in Lexer.SplitCommas(t, s, e))
            {
                int a = r[0], b = r[1];
                if (b <= a) continue;
                if (t[a].Kind != TK.Var) throw new SqlError(102, "Incorrect syntax near '" + t[a].Text + "'.", 15);
                var p = new ProcParam { Name = t[a].Value };
                int j = a + 1;
                if (j < b && t[j].Is("AS")) j++;
                int ts = j;
                while (j < b && !t[j].IsOp("=") && !t[j].Is("OUT") && !t[j].Is("OUTPUT") && !t[j].Is("READONLY") && !t[j].Is("VARYING")) j++;
                p.Type = Parser.ParseTypeTokens(t, ts, j);
                if (j < b && t[j].IsOp("="))
                {
                    int ds = ++j;
                    while (j < b && !t[j].Is("OUT") && !t[j].Is("OUTPUT") && !t[j].Is("READONLY")) j++;
                    p.Default = t.GetRange(ds, j - ds);
                }
                for (; j < b; j++) if (t[j].Is("OUT") || t[j].Is("OUTPUT")) p.Output = true;
                list.Add(p);
            }
            return list;
        }

        // ------------------------------------------------------------ control flow

        Flow RunBlock(BlockStmt b, Scope sc)
        {
            foreach (var s in b.Body)
            {
                var f = Run(s, sc);
                if (f != Flow.Normal) return f;
            }
            return Flow.Normal;
        }

        Flow Run(Stmt s, Scope sc)
        {
            try
            {
                return RunCore(s, sc);
            }
            catch (SqlError e)
            {
                _lastError = e.Number;
                throw;
            }
        }

        Flow RunCore(Stmt s, Scope sc)
        {
            var block = s as BlockStmt;
            if (block != null) return RunBlock(block, sc);
            var sql = s as SqlStmt;
            if (sql != null) { ExecSql(sql.Tokens, sc); _lastError = 0; return Flow.Normal; }
            var iff = s as IfStmt;
            if (iff != null)
            {
                if (EvalCond(iff.Cond, sc)) return Run(iff.Then, sc);
                return iff.Else != null ? Run(iff.Else, sc) : Flow.Normal;
            }
            var wh = s as WhileStmt;
            if (wh != null)
            {
                for (int n = 0; EvalCond(wh.Cond, sc); n++)
                {
                    // SQL Server puts no cap on the number of WHILE passes; here a loop that goes
                    // past a million passes raises error 50000.
                    if (n > 1000000) throw new SqlError(50000, "WHILE loop ran more than a million times.");
                    var f = Run(wh.Body, sc);
                    if (f == Flow.Break) break;
                    if (f == Flow.Return) return f;
                }
                return Flow.Normal;
            }
            var decl = s as DeclareStmt;
            if (decl != null)
            {
                foreach (var v in decl.Vars)
                    sc.Vars[v.Name] = new Variable { Type = v.Type, Value = v.Init == null ? null : Functions.Assign(v.Type, EvalValue(v.Init, sc)) };
                return Flow.Normal;
            }
            var set = s as SetVarStmt;
            if (set != null)
            {
                var v = Var(sc, set.Name);
                List<Token> expr = set.Value;
                if (set.Op != "=")
                {
                    expr = new List<Token> { new Token(TK.Var, set.Name, set.Name, s.Line), new Token(TK.Op, set.Op.Substring(0, 1), set.Op.Substring(0, 1), s.Line), new Token(TK.LP, "(", "(", s.Line) };
                    expr.AddRange(set.Value);
                    expr.Add(new Token(TK.RP, ")", ")", s.Line));
                }
                v.Value = Functions.Assign(v.Type, EvalValue(expr, sc));
                _rowCount = 1;
                return Flow.Normal;
            }
            var opt = s as SetOptionStmt;
            if (opt != null)
            {
                // Only NOCOUNT is honoured: every other SET option, such as XACT_ABORT or the ANSI
                // settings, is accepted and has no effect.
                if (opt.Tokens.Count >= 3 && opt.Tokens[1].Is("NOCOUNT")) NoCount = opt.Tokens[2].Is("ON");
                return Flow.Normal;
            }
            var tr = s as TryStmt;
            if (tr != null)
            {
                try
                {
                    return RunBlock(tr.Try, sc);
                }
                catch (SqlError e)
                {
                    var pe = e as ProcError;
                    // Any SqlError that reaches here is caught, including severities of 20 and
                    // above, which in SQL Server end the connection instead of reaching CATCH.
                    CaughtError = pe != null ? pe.Inner : e;
                    CaughtErrorProc = pe != null ? pe.Proc : sc.Proc;
                    return RunBlock(tr.Catch, sc);
                }
            }
            var ret = s as ReturnStmt;
            if (ret != null)
            {
                sc.Return = ret.Value == null ? 0 : System.Convert.ToInt64(SqlType.Int.FromStorage(EvalValue(ret.Value, sc)));
                return Flow.Return;
            }
            var br = s as BreakStmt;
            if (br != null) return br.Continue ? Flow.Continue : Flow.Break;
            var ex = s as ExecStmt;
            if (ex != null) { Exec(ex, sc); return Flow.Normal; }
            var tran = s as TranStmt;
            if (tran != null)
            {
                switch (tran.Kind)
                {
                    case "BEGIN": BeginTran(); break;
                    case "COMMIT": CommitTran(false); break;
                    case "ROLLBACK": RollbackTran(tran.Name); break;
                    // SQL Server refuses SAVE TRANSACTION outside a transaction with error 628;
                    // here the savepoint goes to SQLite without checking TranCount, and TranCount
                    // stays 0.
                    case "SAVE": Exec("SAVEPOINT \"" + tran.Name + "\""); break;
                }
                return Flow.Normal;
            }
            var pr = s as PrintStmt;
            if (pr != null) { Out.Info(System.Convert.ToString(EvalValue(pr.Value, sc), CultureInfo.InvariantCulture) ?? ""); return Flow.Normal; }
            var ra = s as RaiseStmt;
            if (ra != null)
            {
                var vals = ra.Args.Select(a => EvalValue(a, sc)).ToList();
                if (ra.Throw)
                {
                    if (vals.Count == 0 && CaughtError != null) throw CaughtError;
                    throw new SqlError((int)System.Convert.ToInt64(vals[0]), System.Convert.ToString(vals[1], CultureInfo.InvariantCulture), 16, (byte)System.Convert.ToInt64(vals[2]));
                }
                // With a numeric first argument, RAISERROR here uses that number both as the error
                // number and, turned into text, as the message, whereas SQL Server looks the
                // number up in sys.messages.
                string msg = System.Convert.ToString(vals[0], CultureInfo.InvariantCulture);
                int sev = vals.Count > 1 ? (int)System.Convert.ToInt64(vals[1]) : 16;
                int st = vals.Count > 2 ? (int)System.Convert.ToInt64(vals[2]) : 1;
                msg = FormatMessage(msg, vals.Skip(3).ToList());
                if (sev > 10) throw new SqlError(vals[0] is long ? (int)(long)vals[0] : 50000, msg, (byte)Math.Min(sev, 25), (byte)st);
                Out.Info(msg);
                return Flow.Normal;
            }
            throw new SqlError(50000, "Statement not supported by the stand-in.");
        }

        static string FormatMessage(string msg, List<object> args)
        {
            int n = 0;
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < msg.Length; i++)
            {
                if (msg[i] == '%' && i + 1 < msg.Length)
                {
                    int j = i + 1;
                    while (j < msg.Length && "-+ 0#123456789.".IndexOf(msg[j]) >= 0) j++;
                    if (j < msg.Length && "sdiuxXo".IndexOf(msg[j]) >= 0)
                    {
                        sb.Append(n < args.Count ? System.Convert.ToString(args[n], CultureInfo.InvariantCulture) : "(null)");
                        n++;
                        i = j;
                        continue;
                    }
                    if (msg[i + 1] == '%') { sb.Append('%'); i++; continue; }
                }
                sb.Append(msg[i]);
            }
            return sb.ToString();
        }

        void Exec(ExecStmt e, Scope sc)
        {
            if (e.Dynamic != null)
            {
                string text = System.Convert.ToString(EvalValue(e.Dynamic, sc), CultureInfo.InvariantCulture);
                Out.ProcDepth++;
                try { ExecuteBatch(text, new Scope()); }
                finally { Out.ProcDepth--; }
                return;
            }
            var args = e.Args.Select(a => new Arg { Name = a.Name, Default = a.Default, Output = a.Output, Value = a.Default ? null : EvalValue(a.Value, sc) }).ToList();
            if (e.Proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                if (args.Count == 0) throw new SqlError(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
                string stmt = System.Convert.ToString(args[0].Value, CultureInfo.InvariantCulture);
                string decl = args.Count > 1 ? System.Convert.ToString(args[1].Value, CultureInfo.InvariantCulture) : null;
                var outs = ExecuteSql(stmt, decl, args.Skip(2).ToList());
                for (int i = 2; i < e.Args.Count; i++)
                {
                    var a = e.Args[i];
                    object val;
                    if (a.Output && a.Name != null && a.Value.Count == 1 && a.Value[0].Kind == TK.Var && outs.TryGetValue(a.Name, out val))
                    {
                        var v = Var(sc, a.Value[0].Value);
                        v.Value = Functions.Assign(v.Type, val);
                    }
                }
                if (e.ReturnVar != null) Var(sc, e.ReturnVar).Value = 0L;
                return;
            }
            var r = CallProcedure(e.Proc, args);
            for (int i = 0; i < e.Args.Count; i++)
            {
                var a = e.Args[i];
                if (!a.Output || a.Value.Count != 1 || a.Value[0].Kind != TK.Var) continue;
                string pname = a.Name ?? (i < r.Proc.Params.Count ? r.Proc.Params[i].Name : null);
                object val;
                if (pname != null && r.Outputs.TryGetValue(pname, out val))
                {
                    var v = Var(sc, a.Value[0].Value);
                    v.Value = Functions.Assign(v.Type, val);
                }
            }
            if (e.ReturnVar != null)
            {
                var v = Var(sc, e.ReturnVar);
                v.Value = Functions.Assign(v.Type, r.Return);
            }
        }

        Variable Var(Scope sc, string name)
        {
            Variable v;
            if (sc.Vars.TryGetValue(name, out v)) return v;
            throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".", 15);
        }

        // ------------------------------------------------------------ transactions

        public void BeginTran()
        {
            if (TranCount == 0)
            {
                Exec("BEGIN IMMEDIATE");
                _tranId = BitConverter.GetBytes(System.Threading.Interlocked.Increment(ref _nextTranId));
                Out.EnvChangeBytes(8, _tranId, new byte[0]);
            }
            TranCount++;
        }

        public void CommitTran(bool all)
        {
            if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            TranCount = all ? 0 : TranCount - 1;
            if (TranCount == 0)
            {
                Exec("COMMIT");
                Out.EnvChangeBytes(9, new byte[0], _tranId);
            }
        }

        public void RollbackTran(string name)
        {
            if (name != null && TranCount > 0)
            {
                // A name that is not a savepoint falls through to a full rollback, whereas SQL
                // Server raises error 6401 when no transaction or savepoint has that name.
                try { Exec("ROLLBACK TO \"" + name + "\""); return; }
                catch (SqlError) { }
            }
            if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            TranCount = 0;
            Exec("ROLLBACK");
            Out.EnvChangeBytes(10, new byte[0], _tranId);
        }

        // ------------------------------------------------------------ expressions

        static Token W(string s) { return new Token(TK.Word, s, s, 0); }

        object EvalValue(List<Token> expr, Scope sc)
        {
            if (expr.Count == 1)
            {
                var k = expr[0];
                if (k.Kind == TK.Var) return Var(sc, k.Value).Value;
                if (k.Kind == TK.Str || k.Kind == TK.NStr) return k.Value;
                if (k.Is("NULL")) return null;
                long l;
                if (k.Kind == TK.Num && long.TryParse(k.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
            }
            var t = new List<Token> { W("SELECT") };
            t.AddRange(expr);
            var res = Query(t, sc, null);
            return res.Rows.Count > 0 ? res.Rows[0][0] : null;
        }

        bool EvalCond(List<Token> cond, Scope sc)
        {
            var t = new List<Token> { W("SELECT"), W("CASE"), W("WHEN") };
            t.AddRange(cond);
            t.Add(W("THEN")); t.Add(new Token(TK.Num, "1", "1", 0)); t.Add(W("ELSE")); t.Add(new Token(TK.Num, "0", "0", 0)); t.Add(W("END"));
            var res = Query(t, sc, null);
            return res.Rows.Count > 0 && res.Rows[0][0] is long && (long)res.Rows[0][0] == 1;
        }

        // ------------------------------------------------------------ statements

        void ExecSql(List<Token> t, Scope sc)
        {
            RefreshCatalog();
            string first = t[0].Upper ?? "";
            if (first == "CREATE" || first == "ALTER")
            {
                int i = 1;
                if (t.Count > 2 && t[1].Is("OR")) i = 3;
                if (t[i].Is("PROC") || t[i].Is("PROCEDURE"))
                {
                    var p = ParseProcedure(t);
                    // An existing procedure of the same name is replaced even without OR ALTER,
                    // whereas SQL Server's CREATE raises error 2714. ScriptProcedures is static,
                    // so the new definition is seen by every session.
                    ScriptProcedures[p.Name] = p;
                    return;
                }
                string ddl = Ddl.Translate(t, this);
                if (ddl != null)
                {
                    if (ddl.Length > 0) Exec(ddl);
                    return;
                }
            }
            if (first == "TRUNCATE")
            {
                t = new List<Token> { W("DELETE"), W("FROM") }.Concat(t.Skip(2)).ToList();
                first = "DELETE";
            }
            if (first == "INSERT" && t.Count > 1 && !t[1].Is("INTO")) { t = new List<Token>(t); t.Insert(1, W("INTO")); }
            if (first == "DELETE" && t.Count > 1 && !t[1].Is("FROM")) { t = new List<Token>(t); t.Insert(1, W("FROM")); }
            if (first == "SELECT" || first == "WITH")
            {
                var tr = new Translator(t, this);
                var items = tr.SelectItems(0, t.Count);
                if (items != null && items.Any(x => x.AssignTo != null)) { AssignSelect(t, items, sc); return; }
                int into = items != null && items.Count > 0 ? IntoAt(t, items) : -1;
                if (into >= 0) { SelectInto(t, into, sc); return; }
                var res = Query(t, sc, tr);
                _rowCount = res.Rows.Count;
                Out.ResultSet(res.Columns, WireRows(res), NoCount);
                return;
            }
            var r = Query(t, sc, null);
            if (r.Columns.Count > 0)
            {
                _rowCount = r.Rows.Count;
                Out.ResultSet(r.Columns, WireRows(r), NoCount);
                return;
            }
            if (first == "INSERT" || first == "UPDATE" || first == "DELETE" || first == "MERGE")
            {
                _rowCount = raw.sqlite3_changes(_db);
                Out.Affected(first == "INSERT" ? Output.CmdInsert : first == "UPDATE" ? Output.CmdUpdate : Output.CmdDelete, _rowCount, NoCount);
            }
            else _rowCount = 0;
        }

        static int IntoAt(List<Token> t, List<SelectItem> items)
        {
            int e = items[items.Count - 1].RawE;
            return e < t.Count && t[e].Is("INTO") ? e : -1;
        }

        static List<object[]> WireRows(ResultData r)
        {
            var rows = new List<object[]>(r.Rows.Count);
            foreach (var raw in r.Rows)
            {
                var w = new object[raw.Length];
                for (int i = 0; i < raw.Length; i++) w[i] = r.Columns[i].Type.FromStorage(raw[i]);
                rows.Add(w);
            }
            return rows;
        }

        void AssignSelect(List<Token> t, List<SelectItem> items, Scope sc)
        {
            if (items.Any(x => x.AssignTo == null)) throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.", 15);
            var nt = t.GetRange(0, items[0].RawS);
            for (int i = 0; i < items.Count; i++)
            {
                if (i > 0) nt.Add(new Token(TK.Comma, ",", ",", 0));
                nt.AddRange(t.GetRange(items[i].S, items[i].E - items[i].S));
            }
            nt.AddRange(t.Skip(items[items.Count - 1].RawE));
            var res = Query(nt, sc, null);
            _rowCount = res.Rows.Count;
            if (res.Rows.Count == 0) return;
            var last = res.Rows[res.Rows.Count - 1];
            for (int i = 0; i < items.Count; i++)
            {
                var v = Var(sc, items[i].AssignTo);
                v.Value = Functions.Assign(v.Type, last[i]);
            }
        }

        void SelectInto(List<Token> t, int into, Scope sc)
        {
            int j = into + 1;
            string name = t[j].Value;
            j++;
            while (j + 1 < t.Count && t[j].Kind == TK.Dot) { if (t[j + 1].Kind == TK.Dot) { j++; continue; } name = t[j + 1].Value; j += 2; }
            var nt = t.GetRange(0, into).Concat(t.Skip(j)).ToList();
            var res = Query(nt, sc, new Translator(nt, this));
            bool temp = name.StartsWith("#");
            var cols = res.Columns.Select(c => "\"" + c.Name.Replace("\"", "\"\"") + "\" " + c.Type.DdlName + (c.Type.IsString ? " COLLATE NOCASE" : ""));
            Exec("CREATE " + (temp ? "TEMP " : "") + "TABLE \"" + name + "\" (" + string.Join(", ", cols) + ")");
            string ins = "INSERT INTO \"" + name + "\" VALUES (" + string.Join(", ", res.Columns.Select(c => "?")) + ")";
            foreach (var row in res.Rows) Exec(ins, row);
            _rowCount = res.Rows.Count;
            Out.Affected(Output.CmdInsert, _rowCount, NoCount);
        }

        /// <summary>Translates and runs one statement on SQLite; returns its rows (as stored) and typed columns.</summary>
        ResultData Query(List<Token> t, Scope sc, Translator tr)
        {
            RefreshCatalog();
            if (tr == null) tr = new Translator(t, this);
            string sql = tr.Translate();
            if (Trace) Console.Error.WriteLine("   == " + sql);
            var res = new ResultData();
            sqlite3_stmt stmt;
            string tail;
            int rc = raw.sqlite3_prepare_v2(_db, sql, out stmt, out tail);
            if (rc != raw.SQLITE_OK) throw SqliteError(rc, sql);
            using (stmt)
            {
                int np = raw.sqlite3_bind_parameter_count(stmt);
                for (int p = 1; p <= np; p++)
                {
                    string name = raw.sqlite3_bind_parameter_name(stmt, p).utf8_to_string();
                    Bind(stmt, p, Var(sc, name).Value);
                }
                int nc = raw.sqlite3_column_count(stmt);
                while (true)
                {
                    rc = raw.sqlite3_step(stmt);
                    if (rc == raw.SQLITE_DONE) break;
                    if (rc != raw.SQLITE_ROW) throw SqliteError(rc, sql);
                    var row = new object[nc];
                    for (int c = 0; c < nc; c++) row[c] = ColumnValue(stmt, c);
                    res.Rows.Add(row);
                }
                if (nc > 0)
                {
                    List<SelectItem> items = null;
                    if (t.Count > 0 && (t[0].Is("SELECT") || t[0].Is("WITH"))) items = tr.SelectItems(0, t.Count);
                    if (items != null && (items.Any(x => x.Star) || items.Count != nc)) items = null;
                    for (int c = 0; c < nc; c++)
                    {
                        string decl = raw.sqlite3_column_decltype(stmt, c).utf8_to_string();
                        SqlType type = decl != null ? SqlType.Parse(decl) : null;
                        if (type == null && items != null)
                        {
                            try { type = tr.TypeOf(items[c].S, items[c].E); } catch (SqlError) { }
                        }
                        if (type == null) type = TypeFromValues(res.Rows, c);
                        string name = items != null ? items[c].Name : raw.sqlite3_column_name(stmt, c).utf8_to_string();
                        res.Columns.Add(new Column(name, type));
                    }
                }
            }
            if (!string.IsNullOrWhiteSpace(tail)) throw new SqlError(102, "Incorrect syntax: more than one statement after translation: " + tail, 15);
            return res;
        }

        static SqlType TypeFromValues(List<object[]> rows, int c)
        {
            SqlType t = null;
            foreach (var r in rows)
            {
                var v = r[c];
                if (v == null) continue;
                var vt = SqlType.OfValue(v);
                if (t == null || vt.Rank > t.Rank || (!vt.IsNumeric && t.IsNumeric)) t = vt;
            }
            return t ?? SqlType.Int;
        }

        static object ColumnValue(sqlite3_stmt stmt, int c)
        {
            switch (raw.sqlite3_column_type(stmt, c))
            {
                case raw.SQLITE_INTEGER: return raw.sqlite3_column_int64(stmt, c);
                case raw.SQLITE_FLOAT: return raw.sqlite3_column_double(stmt, c);
                case raw.SQLITE_TEXT: return raw.sqlite3_column_text(stmt, c).utf8_to_string();
                case raw.SQLITE_BLOB: return raw.sqlite3_column_blob(stmt, c).ToArray();
                default: return null;
            }
        }

        static void Bind(sqlite3_stmt stmt, int p, object v)
        {
            if (v == null) raw.sqlite3_bind_null(stmt, p);
            else if (v is long) raw.sqlite3_bind_int64(stmt, p, (long)v);
            else if (v is double) raw.sqlite3_bind_double(stmt, p, (double)v);
            else if (v is byte[]) raw.sqlite3_bind_blob(stmt, p, (byte[])v);
            else raw.sqlite3_bind_text(stmt, p, System.Convert.ToString(v, CultureInfo.InvariantCulture));
        }

        /// <summary>Runs plain SQLite SQL (no result), with positional values.</summary>
        public void Exec(string sql, params object[] values)
        {
            if (Trace) Console.Error.WriteLine("   == " + sql);
            string tail = sql;
            while (!string.IsNullOrWhiteSpace(tail))
            {
                sqlite3_stmt stmt;
                string part = tail;
                int rc = raw.sqlite3_prepare_v2(_db, part, out stmt, out tail);
                if (rc != raw.SQLITE_OK) throw SqliteError(rc, part);
                using (stmt)
                {
                    if (stmt == null || stmt.IsInvalid) continue;
                    for (int p = 0; p < values.Length; p++) Bind(stmt, p + 1, values[p]);
                    while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW) { }
                    if (rc != raw.SQLITE_DONE) throw SqliteError(rc, part);
                }
            }
        }

        SqlError SqliteError(int rc, string sql)
        {
            string msg = raw.sqlite3_errmsg(_db).utf8_to_string();
            if (Trace) Console.Error.WriteLine("   !! " + msg);
            if (msg.StartsWith("UNIQUE constraint failed"))
                return new SqlError(2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key (" + msg.Substring(msg.IndexOf(':') + 1).Trim() + "). The statement has been terminated.", 14);
            if (msg.StartsWith("NOT NULL constraint failed"))
            {
                string col = msg.Substring(msg.IndexOf(':') + 1).Trim();
                int dot = col.IndexOf('.');
                return new SqlError(515, "Cannot insert the value NULL into column '" + col.Substring(dot + 1) + "', table '" + Database + ".dbo." + col.Substring(0, Math.Max(0, dot)) + "'; column does not allow nulls. The statement has been terminated.");
            }
            if (msg.StartsWith("no such table:")) return new SqlError(208, "Invalid object name '" + msg.Substring(14).Trim() + "'.");
            if (msg.StartsWith("no such column:")) return new SqlError(207, "Invalid column name '" + msg.Substring(15).Trim() + "'.");
            if (msg.Contains("syntax error")) return new SqlError(102, "Incorrect syntax (" + msg + ") in: " + sql, 15);
            if (rc == raw.SQLITE_BUSY || rc == raw.SQLITE_LOCKED) return new SqlError(1222, "Lock request time out period exceeded (" + msg + ").");
            return new SqlError(50000, msg + " (in: " + sql + ")");
        }

        // ------------------------------------------------------------ catalog and IContext

        Dictionary<string, Dictionary<string, SqlType>> Catalog()
        {
            RefreshCatalog();
            return _catalog;
        }

        long PragmaLong(string sql)
        {
            sqlite3_stmt stmt;
            string tail;
            raw.sqlite3_prepare_v2(_db, sql, out stmt, out tail);
            using (stmt)
            {
                return raw.sqlite3_step(stmt) == raw.SQLITE_ROW ? raw.sqlite3_column_int64(stmt, 0) : 0;
            }
        }

        void RefreshCatalog()
        {
            string v = PragmaLong("PRAGMA main.schema_version") + "/" + PragmaLong("PRAGMA temp.schema_version");
            if (v == _catalogVersion && _catalog != null) return;
            var cat = new Dictionary<string, Dictionary<string, SqlType>>(StringComparer.OrdinalIgnoreCase);
            var names = new List<string>();
            foreach (var master in new[] { "sqlite_master", "sqlite_temp_master" })
            {
                sqlite3_stmt stmt;
                string tail;
                raw.sqlite3_prepare_v2(_db, "SELECT name FROM " + master + " WHERE type IN ('table','view') AND name NOT LIKE 'sqlite_%'", out stmt, out tail);
                using (stmt) { while (raw.sqlite3_step(stmt) == raw.SQLITE_ROW) names.Add(raw.sqlite3_column_text(stmt, 0).utf8_to_string()); }
            }
            foreach (var n in names)
            {
                var cols = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);
                sqlite3_stmt stmt;
                string tail;
                raw.sqlite3_prepare_v2(_db, "PRAGMA table_info(\"" + n.Replace("\"", "\"\"") + "\")", out stmt, out tail);
                using (stmt)
                {
                    while (raw.sqlite3_step(stmt) == raw.SQLITE_ROW)
                        cols[raw.sqlite3_column_text(stmt, 1).utf8_to_string()] = SqlType.Parse(raw.sqlite3_column_text(stmt, 2).utf8_to_string()) ?? SqlType.NVarCharMax;
                }
                cat[n] = cols;
            }
            Dictionary<string, SqlType> view;
            if (cat.ContainsKey("tsql_view_columns"))
            {
                // the types of a view's CAST/CONVERT columns (Ddl.ViewCasts)
                sqlite3_stmt stmt;
                string tail;
                raw.sqlite3_prepare_v2(_db, "SELECT view, name, type FROM tsql_view_columns", out stmt, out tail);
                using (stmt)
                {
                    while (raw.sqlite3_step(stmt) == raw.SQLITE_ROW)
                        if (cat.TryGetValue(raw.sqlite3_column_text(stmt, 0).utf8_to_string(), out view))
                            view[raw.sqlite3_column_text(stmt, 1).utf8_to_string()] = SqlType.Parse(raw.sqlite3_column_text(stmt, 2).utf8_to_string());
                }
            }
            _catalog = cat;
            _catalogVersion = v;
        }

        public SqlType VariableType(string name)
        {
            Variable v;
            return _scope.Vars.TryGetValue(name, out v) ? v.Type : null;
        }

        public SqlType ColumnType(string table, string column)
        {
            Dictionary<string, SqlType> cols;
            SqlType t;
            if (_catalog != null && _catalog.TryGetValue(table, out cols) && cols.TryGetValue(column, out t)) return t;
            return null;
        }

        public SqlType AnyColumnType(string column)
        {
            if (_catalog == null) return null;
            foreach (var cols in _catalog.Values)
            {
                SqlType t;
                if (cols.TryGetValue(column, out t)) return t;
            }
            return null;
        }

        public bool TableExists(string name) { return Catalog().ContainsKey(name); }

        public string SystemVariable(string name)
        {
            switch (name)
            {
                case "IDENTITY": return "last_insert_rowid()";
                case "ROWCOUNT": return _rowCount.ToString(CultureInfo.InvariantCulture);
                case "TRANCOUNT": return TranCount.ToString(CultureInfo.InvariantCulture);
                case "ERROR": return _lastError.ToString(CultureInfo.InvariantCulture);
                case "NESTLEVEL": return _nest.ToString(CultureInfo.InvariantCulture);
                // These are fixed values: every session reports SPID 51, and @@FETCH_STATUS is
                // always -1.
                case "SPID": return "51";
                case "FETCH_STATUS": return "-1";
                case "VERSION": return "'" + Program.VersionText + "'";
                case "SERVERNAME": case "SERVICENAME": return "'" + Program.ServerName + "'";
                case "LANGUAGE": return "'us_english'";
                case "DATEFIRST": return "7";
                // An unknown @@ name yields 0, whereas SQL Server raises "Must declare the scalar
                // variable".
                default: return "0";
            }
        }

        static string CleanName(string name)
        {
            if (name == null) return null;
            // Only the last dotted part is kept, so database and schema prefixes are ignored; SQL
            // Server's OBJECT_ID resolves them.
            var parts = name.Split('.').Select(p => p.Trim().Trim('[', ']', '"')).Where(p => p.Length > 0).ToList();
            return parts.Count == 0 ? null : parts[parts.Count - 1];
        }

        public object ObjectId(string name)
        {
            string n = CleanName(name);
            if (n == null) return null;
            var cat = Catalog();
            string key = cat.Keys.FirstOrDefault(k => k.Equals(n, StringComparison.OrdinalIgnoreCase));
            if (key == null && FindProcedure(n) != null) key = n;
            if (key == null) return null;
            // The id is a hash of the upper-cased name rather than a stored id. String hash codes
            // in .NET Core vary from one process run to the next, so an id holds only within one
            // process, and two different names can end up with the same id.
            return (long)(Math.Abs(key.ToUpperInvariant().GetHashCode()) % 1000000000 + 1);
        }

        public object ObjectName(long id)
        {
            // Only tables and views are searched, so a procedure's id from ObjectId gives null
            // here, whereas SQL Server's OBJECT_NAME returns the procedure's name.
            return Catalog().Keys.FirstOrDefault(k => (long)(Math.Abs(k.ToUpperInvariant().GetHashCode()) % 1000000000 + 1) == id);
        }
    }

    /// <summary>An error raised inside a stored procedure (its name goes into the ERROR token).</summary>
    public class ProcError : SqlError
    {
        public readonly SqlError Inner;
        public readonly string Proc;
        public ProcError(SqlError inner, string proc) : base(inner.Number, inner.Message, inner.Class, inner.State)
        {
            var pe = inner as ProcError;
            Inner = pe != null ? pe.Inner : inner;
            Proc = pe != null ? pe.Proc : proc;
        }
    }
}
