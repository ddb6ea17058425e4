/*
 * These tests check that ImageAdminController turns a document number into a viewer address and
 * then opens only that address. The unit of work is a Moq mock whose set-up reports document
 * storage 7, and the controller is built directly rather than through the container. The request
 * has a real HttpContext with an in-process session holding the user. In the second test, Index
 * runs before OpenDocument on the same controller and session, so OpenDocument is checked against
 * the address that Index found.
 */
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Moq;
using RequisitionsManagement;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.ViewModel;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using Xunit;

namespace Web.Tests
{
    public class ImageAdminControllerTests
    {
        // The EASY back end (document storage 7) builds the viewer's address without a server.
        [Fact]
        public void Index_finds_a_document_by_its_number_and_shows_the_conversation()
        {
            // DefaultValue.Mock makes every repository that is not set up return a further mock
            // instead of null, so only getsetupExtras needs an answer.
            var invoices = new Mock<IInvoiceUnitOfWork> { DefaultValue = DefaultValue.Mock };
            invoices.Setup(u => u.SetupRepository.getsetupExtras()).Returns(new[] { new SetupDM { eDMOption = 7 } });
            var configuration = new ConfigurationManagerWrapper();
            var controller = new ImageAdminController(invoices.Object, new Mock<IHttpContextWrapper>().Object, configuration, new LoggingService());
            var http = new HttpContext(new HttpRequest("", "http://127.0.0.1/ImageAdmin", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            http.Session["user"] = "anna ";
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(http), new RouteData(), controller);

            // The part before the underscore becomes the voucher number in the query, and the part
            // after it is placed inside the viewer name, as the assertions at 447 and 449 show.
            var view = (ViewResult)controller.Index(new ImageAdminViewModel { DocumentNumber = "V400_ACME", DocumentPath = "Trial/" });

            var model = (ImageAdminViewModel)view.Model;
            Assert.EndsWith("vw=GP_ACME_PLEDGER&q_VoucherNo=V400", model.DocumentUrl);
            // An empty string, not null, means no error.
            Assert.Equal("", model.ErrorMessage);
            // The conversation is the lookup summary, then "<br>", then the address.
            Assert.Equal("GetUrl id:V400 user:anna image type:7<br>" + model.DocumentUrl, model.Conversation);
        }

        [Fact]
        public void OpenDocument_opens_the_address_Index_found_and_refuses_another()
        {
            var invoices = new Mock<IInvoiceUnitOfWork> { DefaultValue = DefaultValue.Mock };
            invoices.Setup(u => u.SetupRepository.getsetupExtras()).Returns(new[] { new SetupDM { eDMOption = 7 } });
            var controller = new ImageAdminController(invoices.Object, new Mock<IHttpContextWrapper>().Object, new ConfigurationManagerWrapper(), new LoggingService());
            var http = new HttpContext(new HttpRequest("", "http://127.0.0.1/ImageAdmin", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            http.Session["user"] = "anna ";
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(http), new RouteData(), controller);
            // Index must run first so that its address is the one OpenDocument accepts.
            var model = (ImageAdminViewModel)((ViewResult)controller.Index(new ImageAdminViewModel { DocumentNumber = "V400_ACME", DocumentPath = "Trial/" })).Model;

            Assert.Equal(model.DocumentUrl, ((RedirectResult)controller.OpenDocument(model.DocumentUrl)).Url);
            // Any other address is answered with status 400 instead of a redirect.
            Assert.Equal(400, ((HttpStatusCodeResult)controller.OpenDocument("http://other.example.test/")).StatusCode);
        }
    }
}
