/*
 * Hosts an ASP.NET web service inside the test process so the client tests can call it over HTTP.
 * The constructor copies the service files and this assembly into a new temporary folder, starts
 * an ASP.NET application domain on that folder, and opens an HttpListener on a free loopback port.
 * Serve accepts requests on a background thread. Answer passes each request's verb, path, query,
 * headers and body to AppHost.Process, which runs the request through HttpRuntime with a
 * WorkerRequest and returns the status, headers and body. Dispose stops the listener and removes
 * the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace CyvaVik.Tests
{
    /// <summary>
    /// Serves a copy of the document store's stand-in (stubs/DocumentStore) on 127.0.0.1 inside
    /// the test process: ASP.NET runs the application in its own AppDomain and an HttpListener
    /// hands it each request. Url is the address of its Service1.asmx.
    /// </summary>
    public sealed class DocumentStoreHost : IDisposable
    {
        /// <summary>
        /// Bound to the loopback port chosen in the constructor; closing it is what ends the Serve
        /// loop.
        /// </summary>
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// A remoting proxy to the AppHost created inside the application domain; every request is
        /// handed across through it.
        /// </summary>
        private readonly AppHost app;

        /// <summary>
        /// The temporary application root; tests also write files here and read back files that the
        /// service returns by relative name.
        /// </summary>
        public string Folder { get; private set; }
        public string Url { get; private set; }

        public DocumentStoreHost()
        {
            string standIn = Path.Combine(RepositoryRoot(), "stubs", "DocumentStore");
            // A GUID in the name gives each fixture instance its own folder.
            Folder = Path.Combine(Path.GetTempPath(), "docstore-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Folder, "bin"));
            File.Copy(Path.Combine(standIn, "Service1.asmx"), Path.Combine(Folder, "Service1.asmx"));
            File.Copy(Path.Combine(standIn, "Web.config"), Path.Combine(Folder, "Web.config"));
            File.Copy(Path.Combine(standIn, "bin", "DocumentStore.dll"), Path.Combine(Folder, "bin", "DocumentStore.dll"));
            // ApplicationHost.CreateApplicationHost loads the host type in the new domain from the
            // application's bin folder, so the assembly holding AppHost is copied there first.
            File.Copy(typeof(AppHost).Assembly.Location, Path.Combine(Folder, "bin", Path.GetFileName(typeof(AppHost).Assembly.Location)));
            // The virtual path /DocumentStore is the part WorkerRequest strips from each request
            // path, and the reason Url contains /DocumentStore/.
            app = (AppHost)ApplicationHost.CreateApplicationHost(typeof(AppHost), "/DocumentStore", Folder);

            // Binding to port 0 lets the operating system pick a free loopback port; the probe is
            // then stopped so that the HttpListener can take the same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Marked as a background thread, so the accept loop does not keep the test process
            // alive.
            new Thread(Serve) { IsBackground = true }.Start();
            Url = "http://127.0.0.1:" + port + "/DocumentStore/Service1.asmx";
        }

        public void Dispose()
        {
            // Closing the listener makes a pending GetContext in Serve throw, which ends that
            // thread.
            listener.Close();
            // An IOException from the delete is swallowed, and in that case the folder is left
            // behind.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws either of these two types once the listener is closed; either
                // one ends the loop.
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                // Each request runs on the thread pool, so a request waiting on ASP.NET does not
                // hold up the next accept.
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            // Headers travel as one flat string array that alternates name and value, and
            // WorkerRequest reads it in steps of two.
            List<string> headers = new List<string>();
            foreach (string name in request.Headers.AllKeys)
            {
                headers.Add(name);
                headers.Add(request.Headers[name]);
            }
            MemoryStream body = new MemoryStream();
            // The whole body is read up front, because WorkerRequest hands it to ASP.NET as fully
            // preloaded.
            request.InputStream.CopyTo(body);
            int status;
            string[] responseHeaders;
            // The leading '?' is removed from the query here; WorkerRequest.GetRawUrl adds it back
            // when the query is not empty.
            byte[] output = app.Process(request.HttpMethod, request.Url.AbsolutePath, request.Url.Query.TrimStart('?'),
                headers.ToArray(), body.ToArray(), out status, out responseHeaders);
            context.Response.StatusCode = status;
            // Of the returned headers, only Content-Type is copied to the response; the others are
            // dropped.
            for (int i = 0; i < responseHeaders.Length; i += 2)
            {
                if (responseHeaders[i] == "Content-Type")
                    context.Response.ContentType = responseHeaders[i + 1];
            }
            // The content length is set from the complete buffer before any bytes are written.
            context.Response.ContentLength64 = output.Length;
            context.Response.OutputStream.Write(output, 0, output.Length);
            context.Response.Close();
        }

        private static string RepositoryRoot()
        {
            // BaseDirectory ends with a separator, which is why TrimEnd is needed: without it
            // GetDirectoryName would return the same folder and the loop would never climb.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Enterprise.slnx")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        /// <summary>
        /// Lives in the application's AppDomain and runs one request there.
        /// </summary>
        public class AppHost : MarshalByRefObject
        {
            /// <summary>
            /// Returning null gives the remoting object an unlimited lease, so the proxy held in
            /// app does not expire between requests.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public byte[] Process(string verb, string path, string query, string[] headers, byte[] body, out int status, out string[] responseHeaders)
            {
                WorkerRequest request = new WorkerRequest(verb, path, query, headers, body);
                // ProcessRequest can return before the response is finished; waiting on Done,
                // which EndOfRequest sets, ensures the status, headers and output are complete
                // before they are read.
                HttpRuntime.ProcessRequest(request);
                request.Done.WaitOne();
                status = request.Status;
                responseHeaders = request.ResponseHeaders.ToArray();
                return request.Output.ToArray();
            }
        }

        /// <summary>
        /// Feeds one request from the arrays given to Process into HttpRuntime and collects what
        /// ASP.NET sends back.
        /// </summary>
        private class WorkerRequest : SimpleWorkerRequest
        {
            private readonly string verb;
            private readonly string path;
            private readonly string query;
            private readonly string[] headers;
            private readonly byte[] body;

            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public readonly MemoryStream Output = new MemoryStream();
            public readonly List<string> ResponseHeaders = new List<string>();
            /// <summary>
            /// Stays 200 if ASP.NET never calls SendStatus.
            /// </summary>
            public int Status = 200;

            public WorkerRequest(string verb, string path, string query, string[] headers, byte[] body)
                : base(path.Substring(HttpRuntime.AppDomainAppVirtualPath.Length).TrimStart('/'), query, null)
            {
                this.verb = verb;
                this.path = path;
                this.query = query;
                this.headers = headers;
                this.body = body;
            }

            public override string GetHttpVerbName() { return verb; }
            public override string GetUriPath() { return path; }
            public override string GetQueryString() { return query; }
            /// <summary>
            /// With an empty query the raw URL is just the path, with no trailing '?'.
            /// </summary>
            public override string GetRawUrl() { return query.Length == 0 ? path : path + "?" + query; }
            public override string GetKnownRequestHeader(int index) { return Header(GetKnownRequestHeaderName(index)); }
            public override string GetUnknownRequestHeader(string name) { return Header(name); }

            /// <summary>
            /// Returns, as name/value pairs, only the headers that ASP.NET has no known-header
            /// index for; known headers reach it through GetKnownRequestHeader.
            /// </summary>
            public override string[][] GetUnknownRequestHeaders()
            {
                List<string[]> unknown = new List<string[]>();
                for (int i = 0; i < headers.Length; i += 2)
                {
                    if (GetKnownRequestHeaderIndex(headers[i]) < 0)
                        unknown.Add(new[] { headers[i], headers[i + 1] });
                }
                return unknown.ToArray();
            }

            public override byte[] GetPreloadedEntityBody() { return body; }
            /// <summary>
            /// Because the whole body is preloaded, ReadEntityBody has nothing more to deliver and
            /// returns 0.
            /// </summary>
            public override bool IsEntireEntityBodyIsPreloaded() { return true; }
            public override int ReadEntityBody(byte[] buffer, int size) { return 0; }
            public override void SendStatus(int statusCode, string statusDescription) { Status = statusCode; }
            /// <summary>
            /// Response headers are stored flat, name then value, which is the layout Answer reads
            /// in steps of two.
            /// </summary>
            public override void SendKnownResponseHeader(int index, string value) { ResponseHeaders.Add(GetKnownResponseHeaderName(index)); ResponseHeaders.Add(value); }
            public override void SendUnknownResponseHeader(string name, string value) { ResponseHeaders.Add(name); ResponseHeaders.Add(value); }
            public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }
            public override void EndOfRequest() { Done.Set(); }

            /// <summary>
            /// A case-insensitive lookup over the flat pairs; the first match wins, and a missing
            /// header gives null.
            /// </summary>
            private string Header(string name)
            {
                for (int i = 0; i < headers.Length; i += 2)
                {
                    if (string.Equals(headers[i], name, StringComparison.OrdinalIgnoreCase))
                        return headers[i + 1];
                }
                return null;
            }
        }
    }
}
