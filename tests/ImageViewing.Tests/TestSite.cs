/*
 * Bundles the web context, server utility, request and configuration that the image code takes
 * into one object: Server and Request return the instance itself, so a caller reaching through the
 * context ends up at MapPath and Url defined here. Each instance makes its own temporary site
 * folder with Views and Docs inside, and Dispose deletes it recursively. Settings and connection
 * strings pass straight through to ConfigurationManager, so they come from App.config.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Security.Principal;
using System.Web;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;

namespace ImageViewing.Tests
{
    /// <summary>
    /// What GetImage is given by the program: the request (a site in a folder of its own, with its
    /// Views folder, asked at ImageViewer/GetURL), the settings of App.config and a logger.
    /// </summary>
    public sealed class TestSite : IHttpContextWrapper, IHttpServerUtilityWrapper, IHttpRequestWrapper, IConfigurationManager, IDisposable
    {
        /// <summary>
        /// Root ends with the directory separator so that the constructor and MapPath can append
        /// names by plain concatenation. The GUID keeps the folders of different instances apart.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "imgsite-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        public readonly ILoggingService Logger = new LoggingService();

        public TestSite()
        {
            Directory.CreateDirectory(Root + "Views");
            Directory.CreateDirectory(Root + "Docs");
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }

        public IHttpServerUtilityWrapper Server { get { return this; } }
        public IHttpRequestWrapper Request { get { return this; } }
        public HttpResponse Response { get { return null; } }
        public IHttpSessionWrapper Session { get { return null; } }
        public IPrincipal User { get { return null; } }

        public string MapPath(string path)
        {
            // Only the leading '~' and '/' characters are stripped. For example, "~/Views/a.png"
            // becomes "Views/a.png", which gives Root + "Views/a.png".
            return Root + path.TrimStart('~', '/');
        }

        /// <summary>
        /// This is a fixed address on the loopback host for the ImageViewer/GetURL action, and a
        /// new Uri is built on each read.
        /// </summary>
        public Uri Url { get { return new Uri("http://127.0.0.1/site/ImageViewer/GetURL"); } }

        public ConnectionStringSettingsCollection ConnectionStrings { get { return ConfigurationManager.ConnectionStrings; } }
        public NameValueCollection AppSettings { get { return ConfigurationManager.AppSettings; } }
    }
}
