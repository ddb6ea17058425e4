/*
 * Displays an image named by the slctfile request parameter. Index sets a session value, then
 * builds an ImageModel from the file name with the injected HTTP context wrapper, configuration
 * and logger, and passes it to the view.
 */
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.ViewModels;
using RequisitionsManagement.Utils;
using System;
using System.Web.Mvc;

namespace RequisitionsManagement.Controllers
{
    public class ImageController : BaseController
    {
        private const bool saveTempImagesToFS = true;
        private readonly IHttpContextWrapper _httpContext;
        private readonly IConfigurationManager _configurationManager;

        #region Constructors

        public ImageController(IHttpContextWrapper httpContext, IConfigurationManager configurationManager, ILoggingService logger):base(logger)
        {
            _configurationManager = configurationManager;
            _httpContext = httpContext;

        }

        #endregion Constructors

        public ActionResult Index()
        {
            string fileName = Request.Params.Get("slctfile");
            //Session variable to help with problem of image view and session state
            Session["rememeber_session"] = 1;
            // The file name is passed as read and is null when slctfile is absent from the
            // request.
            ImageModel img = new ImageModel(true, fileName, _httpContext, _configurationManager, Logger);



            return View(img);
        }


    }
}
