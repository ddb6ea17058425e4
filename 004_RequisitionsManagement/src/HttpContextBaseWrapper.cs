/*
 * Exposes the current ASP.NET request's URL, server path mapping, response, session and user
 * through the shared wrapper interfaces. HttpRequestWrapper and HttpServerUtilityBaseWrapper look
 * up HttpContext.Current on every access instead of caching it. HttpContextBaseWrapper holds the
 * injected request, server and session wrappers, but reads Response and User directly from
 * HttpContext.Current. Those members therefore need an active request on the calling thread.
 */
using System;
using ValriTix.Shared;
using System.Web;
using ValriTix.Shared.Interfaces;
using System.Security.Principal;

namespace RequisitionsManagement
{
    public class HttpRequestWrapper:IHttpRequestWrapper
    {
        public Uri Url
        {
            // Read on each get, so the value follows whichever request is current on the calling
            // thread.
            get { return System.Web.HttpContext.Current.Request.Url; }
        }

    }

    public class HttpServerUtilityBaseWrapper:IHttpServerUtilityWrapper
    {
        public string MapPath(string path)
        {
            // Turns a virtual path such as "~/App_Data" into a physical path, resolved against the
            // current request.
            return HttpContext.Current.Server.MapPath(path);
        }
    }

    public class HttpContextBaseWrapper : IHttpContextWrapper
    {
        private readonly IHttpServerUtilityWrapper _httpServerUtility;
        private readonly IHttpSessionWrapper _httpSession;
        private readonly IHttpRequestWrapper _requestWrapper;

        /// <summary>
        /// Only these three collaborators are stored; Response and User are looked up live when
        /// read.
        /// </summary>
        public HttpContextBaseWrapper(IHttpServerUtilityWrapper httpServerUtility, IHttpRequestWrapper  requestWrapper, IHttpSessionWrapper httpSession)
        {
            _requestWrapper = requestWrapper;
            _httpSession = httpSession;
            _httpServerUtility = httpServerUtility;
        }
        public IHttpServerUtilityWrapper Server
        {
            get { return _httpServerUtility; }
        }
          

        public IHttpRequestWrapper Request
        {
            get { return _requestWrapper; }
        }

        public HttpResponse Response
        {
            get 
            {
                // Returns the concrete System.Web response rather than a wrapper interface, unlike
                // Request and Server.
                return System.Web.HttpContext.Current.Response;
            }

        }

        public IHttpSessionWrapper Session
        {
            get { return _httpSession; }
        }

        public IPrincipal User
        {
            get { return HttpContext.Current.User; }
        }
    }
}
