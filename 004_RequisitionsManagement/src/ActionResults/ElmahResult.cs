using Elmah;
using System;
using System.Web;
using System.Web.Mvc;

namespace RequisitionsManagement.ActionResults
{
    /// <summary>
    /// Serves the ELMAH error log page through an MVC action by running ELMAH's own handler against
    /// the current request.
    /// </summary>
    internal class ElmahResult : ActionResult
    {
        string _resouceType;

        public ElmahResult(string resouceType)
        {
            _resouceType = resouceType;
        }

        public override void ExecuteResult(ControllerContext context)
        {
            var elmahFactory = new ErrorLogPageFactory();

            // When a resource type is given, the request is rewritten so that the handler sees it
            // as path info. For example, type "js" gives path info "/js".
            if (!string.IsNullOrEmpty(_resouceType)) //css || js || image || stylesheet
            {
                string resouceType = string.Format("/{0}", _resouceType);
                string filePath = FilePath(context);
                context.HttpContext.RewritePath(filePath, resouceType, context.HttpContext.Request.QueryString.ToString());
            }

            // The handler runs on the HttpApplication's own HttpContext, not on the MVC
            // HttpContextBase wrapper.
            var httpApplication = (HttpApplication)context.HttpContext.GetService(typeof(HttpApplication));
            var httpContext = httpApplication.Context;
            var httpHandler = elmahFactory.GetHandler(httpContext, null, null, null);


            // An async handler is waited on synchronously, so the page is fully written before the
            // action result returns.
            if (httpHandler is IHttpAsyncHandler)
            {
                var asyncHandler = (IHttpAsyncHandler)httpHandler;
                var asyncResult = asyncHandler.BeginProcessRequest(httpContext, r => { }, null);
                asyncResult.AsyncWaitHandle.WaitOne();
                asyncHandler.EndProcessRequest(asyncResult);
            }
            else
            {
                httpHandler.ProcessRequest(httpContext);
            }
        }

        /// <summary>
        /// When loading stylesheet, ProcessRequest method tries to locate stylesheet file from file path that contains 'stylesheet' text
        /// so in this case, we should give original file path
        /// Other resources, such as image, js and css are handled in different ways even though the its path contains these text
        /// </summary>
        string FilePath(ControllerContext context)
        {
            // Example: with type "js", the path "/Elmah/js" becomes "/Elmah". A stylesheet keeps
            // its full path.
            return _resouceType != "stylesheet" ? context.HttpContext.Request.Path.Replace(string.Format("/{0}", _resouceType), string.Empty) : context.HttpContext.Request.Path;
        }
    }
}
