using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Moq;
using RequisitionsManagement;
using RequisitionsManagement.Controllers;
using Xunit;

namespace Web.Tests
{
    public class StartTests
    {
        // Application_Start calls DependancyContainer.Initialise(); MVC's controller factory then
        // asks the resolver it set for each controller, whose constructor takes the logger.
        [Fact]
        public void The_start_chain_builds_a_controller_through_the_container()
        {
            DependancyContainer.Initialise();

            var controller = DependencyResolver.Current.GetService(typeof(ErrorController));

            Assert.IsType<ErrorController>(controller);
        }

        // ImageAdminController gives the error log as <application>/admin/elmah; the log's pages
        // add the page (detail, stylesheet) and take the error as ?id=.
        [Fact]
        public void The_route_table_sends_the_error_log_address_to_ElmahController()
        {
            var routes = new RouteCollection();
            MvcApplication.RegisterRoutes(routes);
            var http = new Mock<HttpContextBase>();
            http.Setup(c => c.Request.AppRelativeCurrentExecutionFilePath).Returns("~/admin/elmah/detail");
            http.Setup(c => c.Request.PathInfo).Returns("");

            var route = routes.GetRouteData(http.Object);

            Assert.Equal("Elmah", route.Values["controller"]);
            Assert.Equal("Index", route.Values["action"]);
            Assert.Equal("detail", route.Values["type"]);
        }
    }
}
