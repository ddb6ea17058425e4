using System.Web.Mvc;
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
    }
}
