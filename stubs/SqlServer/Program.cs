// Stand-in for SQL Server: a TDS listener on 127.0.0.1 that answers what SqlClient (and LINQ to
// SQL through it) sends, and keeps the data in a SQLite file (Microsoft.Data.Sqlite). It replaces
// the ERP's SQL Server, which cannot be had here. See README.md beside this file.
//
//   dotnet SqlServerStandIn.dll <port> <sqlite-file> [file.sql ...] [--procedures DIR] [--trace]
//
// Port 0 takes a free port. The .sql files (T-SQL, batches split by GO lines) run in order at the
// start, then the line "listening 127.0.0.1:<port>" is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public const string ServerName = "STANDIN";
        public const string VersionText = "Microsoft SQL Server 2012 (SP1) - 11.0.3000.0 (X64) - stand-in over SQLite";
        public static readonly byte[] Version = { 11, 0, 0x0B, 0xB8 }; // 11.0.3000

        public static int Main(string[] args)
        {
            var files = new List<string>();
            string procDir = null;
            var positional = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--procedures" && i + 1 < args.Length) procDir = args[++i];
                else if (args[i] == "--trace") Session.Trace = true;
                else positional.Add(args[i]);
            }
            if (positional.Count < 2)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn <port> <sqlite-file> [file.sql ...] [--procedures DIR] [--trace]");
                return 2;
            }
            int port = int.Parse(positional[0]);
            string db = Path.GetFullPath(positional[1]);
            files.AddRange(positional.GetRange(2, positional.Count - 2));
            Session.ProceduresDir = procDir ?? Path.Combine(AppContext.BaseDirectory, "Procedures");

            using (var s = new Session(db))
            {
                s.Exec("PRAGMA journal_mode=WAL");
                s.Out.Discard = true;
                foreach (var f in files)
                {
                    try { RunScript(s, File.ReadAllText(f)); }
                    catch (SqlError e)
                    {
                        Console.Error.WriteLine(f + ": " + e.Message);
                        return 1;
                    }
                }
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var t = new Thread(() => new Connection(client, db).Run()) { IsBackground = true };
                t.Start();
            }
        }

        /// <summary>Runs a T-SQL script; GO on a line of its own ends a batch.</summary>
        public static void RunScript(Session s, string text)
        {
            foreach (var batch in Regex.Split(text, @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                if (batch.Trim().Length > 0) s.ExecuteBatch(batch, null);
        }
    }
}
