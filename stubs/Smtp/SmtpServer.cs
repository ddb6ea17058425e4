// Stand-in for the mail server: a small SMTP listener on 127.0.0.1 that accepts every message
// and writes it, as received, to a folder (one .eml file a message). It replaces the real mail
// server that MailSend hands the workflow e-mails to.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpStandIn
{
    public class SmtpServer
    {
        private readonly TcpListener _listener;
        private readonly string _folder;
        private int _count;

        public SmtpServer(int port, string folder)
        {
            _folder = folder;
            Directory.CreateDirectory(folder);
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public void Start()
        {
            _listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                writer.WriteLine("220 localhost SMTP stand-in ready");
                string from = null;
                var to = new StringBuilder();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    switch (verb)
                    {
                        case "EHLO":
                        case "HELO":
                            writer.WriteLine("250 localhost");
                            break;
                        case "MAIL":
                            from = line.Substring(line.IndexOf(':') + 1).Trim();
                            to.Clear();
                            writer.WriteLine("250 OK");
                            break;
                        case "RCPT":
                            to.Append(line.Substring(line.IndexOf(':') + 1).Trim()).Append(' ');
                            writer.WriteLine("250 OK");
                            break;
                        // DATA is accepted even when no MAIL or RCPT came before it, whereas a
                        // real SMTP server answers a command out of sequence with 503.
                        case "DATA":
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            var data = new StringBuilder();
                            while ((line = reader.ReadLine()) != null && line != ".")
                            {
                                data.Append(line.StartsWith("..") ? line.Substring(1) : line).Append("\r\n");
                            }
                            Save(from, to.ToString().Trim(), data.ToString());
                            writer.WriteLine("250 OK queued");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 Bye");
                            return;
                        default:
                            // Any command it does not recognize gets "250 OK", whereas a real SMTP
                            // server answers an unrecognized command with 500.
                            writer.WriteLine("250 OK");
                            break;
                    }
                }
            }
        }

        private void Save(string from, string to, string data)
        {
            int n = Interlocked.Increment(ref _count);
            string name = string.Format("{0:yyyyMMddHHmmssfff}-{1}-{2}.eml", DateTime.Now, Guid.NewGuid().ToString("N").Substring(0, 8), n);
            File.WriteAllText(Path.Combine(_folder, name), "X-Envelope-From: " + from + "\r\nX-Envelope-To: " + to + "\r\n" + data);
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 2525;
            string folder = args.Length > 1 ? args[1] : "mail";
            var server = new SmtpServer(port, folder);
            server.Start();
            Console.WriteLine("SMTP stand-in listening on 127.0.0.1:" + server.Port + ", writing to " + Path.GetFullPath(folder));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
