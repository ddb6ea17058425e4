/*
 * These tests exercise BaseController's error handling and its check for expired sessions. They
 * call the controller's IExceptionFilter and IActionFilter methods directly on contexts built by
 * hand, so no MVC pipeline runs. One test expects a plain action's exception to be logged and
 * shown in the shared error view. Another expects an exception in an action returning JsonResult
 * to be answered as JSON text. A third expects an AJAX request on a new session to get status 403.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using RequisitionsManagement.Controllers;
using ValriTix.Shared;
using Xunit;

namespace Web.Tests
{
    public class BaseControllerTests
    {
        // A controller of the program's kind whose action answers JSON, as the grids' data actions do.
        private class LinesController : BaseController
        {
            public LinesController() : base(new LoggingService())
            {
            }

            public JsonResult Lines()
            {
                // The body never runs. The test expects an exception routed to this action to be
                // answered with JSON, unlike the view that ErrorController gets.
                return Json(null);
            }
        }

        /// <summary>
        /// Puts the given controller and action names into the route values, calls OnException
        /// itself, and returns the context so the test can check Result and ExceptionHandled.
        /// </summary>
        private static ExceptionContext Throw(ControllerBase controller, string controllerName, string actionName, Exception exception)
        {
            var http = new HttpContextWrapper(new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(new StringWriter())));
            var route = new RouteData();
            route.Values["controller"] = controllerName;
            route.Values["action"] = actionName;
            var context = new ExceptionContext(new ControllerContext(http, route, controller), exception);
            ((IExceptionFilter)controller).OnException(context);
            return context;
        }

        [Fact]
        public void An_exception_in_an_action_is_logged_and_shows_the_error_view()
        {
            // A fresh Guid makes the message unique, so finding it in the log file shows that this
            // run wrote it.
            var exception = new InvalidOperationException("voucher " + Guid.NewGuid() + " not found");

            var context = Throw(new ErrorController(new LoggingService()), "Error", "Index", exception);

            Assert.True(context.ExceptionHandled);
            var view = Assert.IsType<ViewResult>(context.Result);
            Assert.Equal("~/Views/Shared/Error.cshtml", view.ViewName);
            var info = Assert.IsType<HandleErrorInfo>(view.ViewData.Model);
            Assert.Same(exception, info.Exception);
            Assert.Equal("Error", info.ControllerName);
            Assert.Equal("Index", info.ActionName);
            // A new LoggingService is used only for its LogFile path, which the test expects to be
            // the file the controller's logger wrote to.
            Assert.Contains(exception.Message, File.ReadAllText(new LoggingService().LogFile));
        }

        [Fact]
        public void An_exception_in_a_JSON_action_answers_JSON_not_the_error_view()
        {
            var context = Throw(new LinesController(), "Lines", "Lines", new InvalidOperationException("timeout"));

            Assert.True(context.ExceptionHandled);
            var json = Assert.IsType<JsonResult>(context.Result);
            // The text is "An error occured in ", then the routed action name, then " : ", then
            // the exception message. For action "Lines" and "timeout" that gives the expected
            // string.
            Assert.Equal("An error occured in Lines : timeout", json.Data);

            // the address may name the action in another case, as MVC finds it
            json = Assert.IsType<JsonResult>(Throw(new LinesController(), "lines", "lines", new InvalidOperationException("timeout")).Result);
            Assert.Equal("An error occured in lines : timeout", json.Data);
        }

        [Fact]
        public void An_ajax_request_after_the_session_expired_answers_403_without_running_the_action()
        {
            // A new session although the browser still sends the cookie of its earlier one.
            var http = new Moq.Mock<HttpContextBase> { DefaultValue = Moq.DefaultValue.Mock };
            // A new session alongside a request that still sends a session cookie is what the
            // filter treats as an expired session. The X-Requested-With header marks the request
            // as AJAX.
            http.Setup(c => c.Session.IsNewSession).Returns(true);
            http.Setup(c => c.Request.Headers).Returns(new System.Collections.Specialized.NameValueCollection
                { { "Cookie", "ASP.NET_SessionId=4E7ED70F33AC551939DDC6AA" }, { "X-Requested-With", "XMLHttpRequest" } });
            var controller = new LinesController();
            var context = new ActionExecutingContext(new ControllerContext(http.Object, new RouteData(), controller),
                new Moq.Mock<ActionDescriptor>().Object, new System.Collections.Generic.Dictionary<string, object>());

            ((IActionFilter)controller).OnActionExecuting(context);

            // With Result set during OnActionExecuting, MVC does not run the action.
            Assert.Equal(403, Assert.IsType<HttpStatusCodeResult>(context.Result).StatusCode);
        }
    }
}
