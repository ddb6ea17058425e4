// Part of the SQL Server stand-in (see README.md): collects the reply tokens of one request.
using System.Collections.Generic;

namespace SqlServerStandIn
{
    /// <summary>
    /// Gathers one request's reply as TDS tokens until Take; unlike SQL Server, with Discard set
    /// nothing is kept, and Info messages go to standard error instead.
    /// </summary>
    public class Output
    {
        public const ushort More = 0x01, ErrorFlag = 0x02, Count = 0x10, Attn = 0x20;
        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;

        public TdsWriter W = new TdsWriter();
        public int ProcDepth;  // > 0 inside a stored procedure or sp_executesql: DONEINPROC
        public bool Discard;   // loading scripts: nothing is sent

        byte DoneToken { get { return ProcDepth > 0 ? (byte)0xFF : (byte)0xFD; } }

        public void ResultSet(List<Column> cols, List<object[]> rows, bool noCount)
        {
            if (Discard) return;
            W.ColMetadata(cols);
            foreach (var r in rows) W.Row(cols, r);
            W.Done(DoneToken, (ushort)(More | (noCount ? 0 : Count)), CmdSelect, rows.Count);
        }

        public void Affected(ushort cmd, long count, bool noCount)
        {
            if (Discard || noCount) return;
            W.Done(DoneToken, More | Count, cmd, count);
        }

        public void Info(string message)
        {
            if (Discard) { System.Console.Error.WriteLine(message); return; }
            W.Error(new SqlError(0, message, 0, 1), null, 1);
        }

        public void Error(SqlError e, string proc, int line)
        {
            if (Discard) return;
            W.Error(e, proc, line);
        }

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            if (Discard) return;
            W.EnvChangeBytes(type, newValue, oldValue);
        }

        public byte[] Take()
        {
            var b = W.ToArray();
            W = new TdsWriter();
            return b;
        }
    }
}
