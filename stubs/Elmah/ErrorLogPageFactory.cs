// Stand-in for ELMAH (not served): the pages of the error log. The resource named by the
// request's path info is served: none for the list of errors, "/detail" (with ?id=) for one
// error, "/stylesheet" for the pages' style sheet. Links keep the page's own path and pass the
// resource as ?type=, the parameter the program's Elmah action reads.
using System.Globalization;
using System.Text;
using System.Web;

namespace Elmah
{
    public class ErrorLogPageFactory : IHttpHandlerFactory
    {
        /// <summary>
        /// Every request gets the pages with no access check, unlike ELMAH, whose factory refuses
        /// remote requests unless its configuration allows remote access.
        /// </summary>
        public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
        {
            return new ErrorLogPage();
        }

        public void ReleaseHandler(IHttpHandler handler)
        {
        }

        private class ErrorLogPage : IHttpHandler
        {
            private const string Style = "body{font-family:sans-serif;font-size:small}table{border-collapse:collapse}td,th{border:1px solid #ccc;padding:2px 6px;text-align:left}pre{background:#f4f4f4;padding:6px}";

            public bool IsReusable
            {
                get { return false; }
            }

            public void ProcessRequest(HttpContext context)
            {
                var resource = context.Request.PathInfo.TrimStart('/').ToLowerInvariant();
                var log = ErrorLog.Default;
                var response = context.Response;

                if (resource == "stylesheet")
                {
                    response.ContentType = "text/css";
                    response.Write(Style);
                    return;
                }

                var basePage = context.Request.FilePath;
                var html = new StringBuilder();
                html.Append("<!DOCTYPE html><html><head><title>Error log</title>");
                html.AppendFormat("<link rel=\"stylesheet\" href=\"{0}?type=stylesheet\" /></head><body>", HttpUtility.HtmlAttributeEncode(basePage));

                // Only the list, the detail and the stylesheet exist here, and any other path info
                // gets the list, while ELMAH also serves resources such as RSS feeds, a CSV
                // download and an error as XML or JSON.
                if (resource == "detail")
                {
                    var error = log.GetError(context.Request.QueryString["id"]);
                    if (error == null)
                    {
                        response.StatusCode = 404;
                        html.Append("<h1>Error not found</h1>");
                    }
                    else
                    {
                        html.AppendFormat("<h1>{0}: {1}</h1>", Encode(error.Type), Encode(error.Message));
                        html.AppendFormat("<p>{0} UTC, {1}, {2}, HTTP {3}</p>", error.Time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), Encode(error.Url), Encode(error.User), error.StatusCode);
                        html.AppendFormat("<pre>{0}</pre>", Encode(error.Detail));
                    }
                    html.AppendFormat("<p><a href=\"{0}\">Error log</a></p>", HttpUtility.HtmlAttributeEncode(basePage));
                }
                else
                {
                    var errors = log.GetErrors();
                    html.AppendFormat("<h1>Error log ({0})</h1>", errors.Count);
                    html.Append("<table><tr><th>Time (UTC)</th><th>Code</th><th>Type</th><th>Message</th><th>URL</th><th>User</th></tr>");
                    foreach (var error in errors)
                    {
                        html.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td><a href=\"{3}?type=detail&amp;id={4}\">{5}</a></td><td>{6}</td><td>{7}</td></tr>",
                            error.Time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), error.StatusCode, Encode(error.Type),
                            HttpUtility.HtmlAttributeEncode(basePage), error.Id, Encode(error.Message), Encode(error.Url), Encode(error.User));
                    }
                    html.Append("</table>");
                }

                html.Append("</body></html>");
                response.ContentType = "text/html";
                response.Write(html.ToString());
            }

            private static string Encode(string text)
            {
                return HttpUtility.HtmlEncode(text);
            }
        }
    }
}
