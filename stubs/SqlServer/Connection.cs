// Part of the SQL Server stand-in (see README.md): one client connection. Answers pre-login
// (no encryption), login (LOGINACK as SQL Server 2012, TDS 7.4), SQL batches, RPC requests
// (sp_executesql, sp_prepexec/sp_execute, stored procedures by name), transaction manager
// requests and attention.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    public class Connection
    {
        const byte Batch = 0x01, Rpc = 0x03, Attention = 0x06, TransMgr = 0x0E, Login7 = 0x10, PreLogin = 0x12, Reply = 0x04;

        readonly TcpClient _client;
        readonly string _db;
        TdsStream _tds;
        Session _session;
        readonly Dictionary<int, string[]> _prepared = new Dictionary<int, string[]>();
        int _nextHandle = 1;

        public Connection(TcpClient client, string db) { _client = client; _db = db; }

        public void Run()
        {
            try
            {
                using (_client)
                {
                    _tds = new TdsStream(_client.GetStream());
                    while (true)
                    {
                        byte type, status;
                        var msg = _tds.ReadMessage(out type, out status);
                        if (msg == null) break;
                        if (_session != null && (status & 0x18) != 0) _session.Reset();
                        switch (type)
                        {
                            case PreLogin: _tds.WriteMessage(Reply, PreLoginReply()); break;
                            case Login7: Login(msg); break;
                            case Batch: _tds.WriteMessage(Reply, Handle(msg, SqlBatch, 0xFD)); break;
                            case Rpc: _tds.WriteMessage(Reply, Handle(msg, RpcRequest, 0xFE)); break;
                            case TransMgr: _tds.WriteMessage(Reply, Handle(msg, Transaction, 0xFD)); break;
                            case Attention:
                                {
                                    var w = new TdsWriter();
                                    w.Done(0xFD, Output.Attn, 0, 0);
                                    _tds.WriteMessage(Reply, w.ToArray());
                                }
                                break;
                            default:
                                {
                                    var w = new TdsWriter();
                                    w.Error(new SqlError(4801, "The stand-in does not take TDS messages of type 0x" + type.ToString("X2") + "."), null, 1);
                                    w.Done(0xFD, Output.ErrorFlag, 0, 0);
                                    _tds.WriteMessage(Reply, w.ToArray());
                                }
                                break;
                        }
                    }
                }
            }
            catch (System.IO.IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e)
            {
                Console.Error.WriteLine("connection failed: " + e);
            }
            finally
            {
                if (_session != null) _session.Dispose();
            }
        }

        static byte[] PreLoginReply()
        {
            // options: VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then their data
            var w = new TdsWriter();
            int offset = 5 * 5 + 1;
            int[][] opts = { new[] { 0x00, 6 }, new[] { 0x01, 1 }, new[] { 0x02, 1 }, new[] { 0x03, 0 }, new[] { 0x04, 1 } };
            foreach (var o in opts)
            {
                w.Byte(o[0]); w.Byte(offset >> 8); w.Byte(offset & 0xFF); w.Byte(o[1] >> 8); w.Byte(o[1] & 0xFF);
                offset += o[1];
            }
            w.Byte(0xFF);
            w.Bytes(Program.Version); w.Byte(0); w.Byte(0);
            w.Byte(0x02); // ENCRYPT_NOT_SUP
            w.Byte(0x00); // instance ok
            w.Byte(0x00); // no MARS
            return w.ToArray();
        }

        static string LoginString(byte[] m, int at)
        {
            int off = BitConverter.ToUInt16(m, at), len = BitConverter.ToUInt16(m, at + 2);
            if (len == 0 || off + len * 2 > m.Length) return "";
            return Encoding.Unicode.GetString(m, off, len * 2);
        }

        void Login(byte[] m)
        {
            int packetSize = BitConverter.ToInt32(m, 8);
            string host = LoginString(m, 36), user = LoginString(m, 40), app = LoginString(m, 48), database = LoginString(m, 68);
            var w = new TdsWriter();
            // The login is accepted without reading or checking the password, whereas SQL Server
            // refuses bad credentials with error 18456.
            try
            {
                _session = new Session(_db) { Host = host, User = user.Length > 0 ? user : "sa", App = app };
                if (database.Length > 0) _session.Database = database;
            }
            catch (Exception e)
            {
                w.Error(new SqlError(4060, "Cannot open database \"" + database + "\" requested by the login. " + e.Message, 11), null, 1);
                w.Done(0xFD, Output.ErrorFlag, 0, 0);
                _tds.WriteMessage(Reply, w.ToArray());
                return;
            }
            if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
            w.EnvChange(1, _session.Database, "master");
            w.EnvChange(2, "us_english", "");
            w.EnvChangeBytes(7, TdsWriter.Collation, new byte[0]);
            // LOGINACK: interface, TDS version 7.4 (big-endian), program name, program version
            string prog = "Microsoft SQL Server";
            w.Byte(0xAD); w.UShort(1 + 4 + 1 + prog.Length * 2 + 4);
            w.Byte(1); w.Byte(0x74); w.Byte(0x00); w.Byte(0x00); w.Byte(0x04);
            w.BVarChar(prog); w.Bytes(Program.Version);
            w.EnvChange(4, packetSize.ToString(), "4096");
            w.Done(0xFD, 0, 0, 0);
            var reply = w.ToArray();
            _tds.WriteMessage(Reply, reply);
            _tds.PacketSize = packetSize;
        }

        byte[] Handle(byte[] msg, Action<TdsReader> body, byte final)
        {
            var o = _session.Out;
            o.ProcDepth = 0;
            try
            {
                body(new TdsReader(msg));
                o.W.Done(final, 0, 0, 0);
            }
            catch (SqlError e)
            {
                var pe = e as ProcError;
                o.ProcDepth = 0;
                o.Error(pe != null ? pe.Inner : e, pe != null ? pe.Proc : null, 1);
                o.W.Done(final, Output.ErrorFlag, 0, 0);
            }
            catch (Exception e)
            {
                if (Session.Trace) Console.Error.WriteLine(e);
                o.ProcDepth = 0;
                o.Error(new SqlError(50000, "Stand-in failure: " + e.Message), null, 1);
                o.W.Done(final, Output.ErrorFlag, 0, 0);
            }
            return o.Take();
        }

        void SqlBatch(TdsReader r)
        {
            r.SkipAllHeaders();
            string sql = r.Unicode(r.Remaining / 2);
            _session.ExecuteBatch(sql, null);
        }

        class RpcParam
        {
            public string Name;
            public bool Output;
            public WireType Type;
            public object Value;  // .NET value from the wire
        }

        void RpcRequest(TdsReader r)
        {
            r.SkipAllHeaders();
            while (!r.AtEnd)
            {
                int nameLen = r.UShort();
                string name = null;
                int procId = 0;
                if (nameLen == 0xFFFF) procId = r.UShort();
                else name = r.Unicode(nameLen);
                r.UShort(); // option flags
                var ps = new List<RpcParam>();
                while (!r.AtEnd)
                {
                    byte b = r.PeekByte();
                    if (b == 0x80 || b == 0xFF || b == 0xFE) { r.Byte(); break; }
                    var p = new RpcParam { Name = r.BVarChar() };
                    p.Output = (r.Byte() & 0x01) != 0;
                    p.Type = r.TypeInfo();
                    p.Value = r.Value(p.Type);
                    ps.Add(p);
                }
                OneRpc(name, procId, ps);
                if (!r.AtEnd) _session.Out.W.Done(0xFE, Output.More, 0, 0);
            }
        }

        static Arg ToArg(RpcParam p)
        {
            return new Arg { Name = string.IsNullOrEmpty(p.Name) ? null : p.Name, Value = SqlType.ToStorage(p.Value), Type = p.Type.Sql, Output = p.Output };
        }

        static string Str(RpcParam p) { return p.Value == null ? null : Convert.ToString(p.Value); }

        void OneRpc(string name, int procId, List<RpcParam> ps)
        {
            var o = _session.Out;
            if (name != null)
            {
                string n = name.Split('.').Last().Trim('[', ']');
                switch (n.ToLowerInvariant())
                {
                    case "sp_executesql": procId = 10; break;
                    case "sp_prepexec": procId = 13; break;
                    case "sp_prepare": procId = 11; break;
                    case "sp_execute": procId = 12; break;
                    case "sp_unprepare": procId = 15; break;
                    default: name = n; break;
                }
            }
            long status = 0;
            var outputs = new Dictionary<int, object>();
            switch (procId)
            {
                case 0:
                    {
                        var res = _session.CallProcedure(name, ps.Select(ToArg).ToList());
                        status = res.Return;
                        for (int i = 0; i < ps.Count; i++)
                        {
                            if (!ps[i].Output) continue;
                            string pname = ps[i].Name;
                            if (string.IsNullOrEmpty(pname) && i < res.Proc.Params.Count) pname = res.Proc.Params[i].Name;
                            object v;
                            outputs[i] = pname != null && res.Outputs.TryGetValue(pname, out v) ? v : null;
                        }
                    }
                    break;
                case 10: // sp_executesql @stmt, @params, values...
                    {
                        var outs = _session.ExecuteSql(Str(ps[0]), ps.Count > 1 ? Str(ps[1]) : null, ps.Skip(2).Select(ToArg).ToList());
                        CollectOutputs(ps, 2, outs, outputs);
                    }
                    break;
                case 11: // sp_prepare @handle OUTPUT, @params, @stmt, @options
                    {
                        int h = _nextHandle++;
                        _prepared[h] = new[] { Str(ps[2]), Str(ps[1]) };
                        outputs[0] = (long)h;
                    }
                    break;
                case 13: // sp_prepexec @handle OUTPUT, @params, @stmt, values...
                    {
                        int h = _nextHandle++;
                        _prepared[h] = new[] { Str(ps[2]), Str(ps[1]) };
                        outputs[0] = (long)h;
                        var outs = _session.ExecuteSql(Str(ps[2]), Str(ps[1]), ps.Skip(3).Select(ToArg).ToList());
                        CollectOutputs(ps, 3, outs, outputs);
                    }
                    break;
                case 12: // sp_execute @handle, values...
                    {
                        string[] prep;
                        if (!_prepared.TryGetValue(Convert.ToInt32(ps[0].Value), out prep)) throw new SqlError(8179, "Could not find prepared statement with handle " + ps[0].Value + ".");
                        var outs = _session.ExecuteSql(prep[0], prep[1], ps.Skip(1).Select(ToArg).ToList());
                        CollectOutputs(ps, 1, outs, outputs);
                    }
                    break;
                case 15:
                    _prepared.Remove(Convert.ToInt32(ps[0].Value));
                    break;
                default:
                    throw new SqlError(2812, "The stand-in does not take system procedure number " + procId + ".");
            }
            o.W.Byte(0x79); o.W.Int((int)status);
            foreach (var kv in outputs)
            {
                var p = ps[kv.Key];
                var t = p.Type.Sql;
                o.W.ReturnValue(kv.Key, p.Name ?? "", t, t.FromStorage(kv.Value));
            }
        }

        static void CollectOutputs(List<RpcParam> ps, int from, Dictionary<string, object> outs, Dictionary<int, object> outputs)
        {
            for (int i = from; i < ps.Count; i++)
            {
                if (!ps[i].Output) continue;
                object v;
                outputs[i] = ps[i].Name != null && outs.TryGetValue(ps[i].Name, out v) ? v : null;
            }
        }

        void Transaction(TdsReader r)
        {
            r.SkipAllHeaders();
            int type = r.UShort();
            switch (type)
            {
                case 5: // begin
                    // The isolation-level byte of the begin request is read and ignored, whereas
                    // SQL Server applies it to the new transaction.
                    r.Byte(); if (!r.AtEnd) r.BVarChar();
                    _session.BeginTran();
                    break;
                case 7: // commit [and begin]
                case 8: // rollback [and begin]
                    {
                        string name = r.AtEnd ? "" : r.BVarChar();
                        int flags = r.AtEnd ? 0 : r.Byte();
                        if (type == 7) _session.CommitTran(true);
                        else _session.RollbackTran(name.Length > 0 ? name : null);
                        if ((flags & 1) != 0) { r.Byte(); _session.BeginTran(); }
                    }
                    break;
                case 9: // save
                    _session.Exec("SAVEPOINT \"" + r.BVarChar() + "\"");
                    break;
                default:
                    throw new SqlError(8501, "Distributed transactions are not supported by the stand-in.");
            }
        }
    }
}
