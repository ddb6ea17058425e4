// Stand-in for ELMAH (not served): the error log. Each error is one XML file in App_Data/Elmah
// under the application's folder; entries are read back newest first.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml.Linq;

namespace Elmah
{
    public class ErrorLogEntry
    {
        public string Id { get; set; }
        public DateTime Time { get; set; }
        public string Type { get; set; }
        public string Message { get; set; }
        public string Detail { get; set; }
        public string Url { get; set; }
        public string User { get; set; }
        public int StatusCode { get; set; }
    }

    public class ErrorLog
    {
        private static readonly object FileLock = new object();

        public string Folder { get; private set; }

        public ErrorLog(string folder)
        {
            Folder = folder;
        }

        /// <summary>
        /// Always gives the XML file log in App_Data/Elmah, unlike ELMAH's
        /// ErrorLog.GetDefault(context), which gives the log set in Web.config, or an in-memory log
        /// when none is set.
        /// </summary>
        public static ErrorLog Default
        {
            get { return new ErrorLog(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Elmah")); }
        }

        public string Log(Exception exception, HttpContext context)
        {
            var baseException = exception.GetBaseException();
            var httpException = exception as HttpException;
            var entry = new ErrorLogEntry
            {
                Id = Guid.NewGuid().ToString("N"),
                Time = DateTime.UtcNow,
                Type = baseException.GetType().FullName,
                Message = baseException.Message,
                Detail = exception.ToString(),
                Url = context == null ? string.Empty : context.Request.RawUrl,
                User = context == null || context.User == null ? string.Empty : context.User.Identity.Name,
                StatusCode = httpException == null ? 500 : httpException.GetHttpCode()
            };

            var xml = new XElement("error",
                new XAttribute("id", entry.Id),
                new XAttribute("time", entry.Time.ToString("o", CultureInfo.InvariantCulture)),
                new XAttribute("type", entry.Type),
                new XAttribute("message", entry.Message),
                new XAttribute("url", entry.Url),
                new XAttribute("user", entry.User),
                new XAttribute("statusCode", entry.StatusCode),
                new XElement("detail", entry.Detail));

            lock (FileLock)
            {
                Directory.CreateDirectory(Folder);
                xml.Save(Path.Combine(Folder, string.Format("error-{0:yyyyMMddHHmmssfff}-{1}.xml", entry.Time, entry.Id)));
            }
            return entry.Id;
        }

        /// <summary>
        /// Returns every entry at once, newest first, unlike ELMAH's paged GetErrors, which fills
        /// one page of entries into a list and returns the total count.
        /// </summary>
        public IList<ErrorLogEntry> GetErrors()
        {
            if (!Directory.Exists(Folder))
                return new List<ErrorLogEntry>();
            return Directory.GetFiles(Folder, "error-*.xml")
                .OrderByDescending(f => f, StringComparer.Ordinal)
                .Select(Read)
                .ToList();
        }

        public ErrorLogEntry GetError(string id)
        {
            if (string.IsNullOrEmpty(id) || !Directory.Exists(Folder))
                return null;
            var file = Directory.GetFiles(Folder, "error-*-" + Path.GetFileName(id) + ".xml").FirstOrDefault();
            return file == null ? null : Read(file);
        }

        private static ErrorLogEntry Read(string file)
        {
            var xml = XElement.Load(file);
            return new ErrorLogEntry
            {
                Id = (string)xml.Attribute("id"),
                Time = DateTime.Parse((string)xml.Attribute("time"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                Type = (string)xml.Attribute("type"),
                Message = (string)xml.Attribute("message"),
                Url = (string)xml.Attribute("url"),
                User = (string)xml.Attribute("user"),
                StatusCode = (int)xml.Attribute("statusCode"),
                Detail = (string)xml.Element("detail")
            };
        }
    }
}
