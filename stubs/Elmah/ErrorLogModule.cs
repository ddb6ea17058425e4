// Stand-in for ELMAH (not served): the HTTP module that writes each unhandled error of the
// application to the error log. Registered in Web.config as "Elmah.ErrorLogModule, Elmah".
using System;
using System.Web;

namespace Elmah
{
    public class ErrorLogModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.Error += OnError;
        }

        public void Dispose()
        {
        }

        private static void OnError(object sender, EventArgs args)
        {
            var context = ((HttpApplication)sender).Context;
            var exception = context.Server.GetLastError();
            if (exception != null)
                ErrorLog.Default.Log(exception, context);
        }
    }
}
