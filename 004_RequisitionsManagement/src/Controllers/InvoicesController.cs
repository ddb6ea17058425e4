/*
 * Serves invoice-related pages that do no data work: each action only returns its view.
 * CreditMemo, CreditMemoAttachment, GroupMonetaryMaterialReportInfo and GroupPrintPODialog pass an
 * empty MoreInfoViewModel, while Test and InvoicesBySupplierForReportViewer pass no model.
 */
using System.Web;
using ImageViewing;
using System.Web.Mvc;
using RequisitionsManagement.Utils;
using Utilities.Interfaces;
using RequisitionsManagement.Models;
using RequisitionsManagement.ViewModels;
using Microsoft.Office.Interop.Excel;
using RequisitionsManagement.Hubs;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.DAL.Entities;
using RequisitionsManagement.CashReceiptsService;
using RequisitionsManagement.ScannedInvoiceService;
using RequisitionsManagement.Models.ScannedInvoice.BusinessLogic;
using RequisitionsManagement.RequisitionsManagementService;
using Utilities;
using Newtonsoft.Json;
using RequisitionsManagement.Models.DAL.Entities.ForViews;
using System.Net.Mail;
using Stimulsoft.Report;
using System.Web.Configuration;
using System.Configuration;
using RequisitionsManagement.InvoiceViewModels;
using System.Web.Hosting;
using System.Net.Mime;
using RequisitionsManagement.FormViewModels;
using Configuration = System.Configuration.Configuration;


namespace RequisitionsManagement.Controllers
{
    using Globalization = RequisitionsManagement.Localization.Globalization;

    /// <summary>
    /// Output caching is disabled and responses are marked no-store, so each page is rendered again
    /// on every request.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class InvoicesController : BaseController
    {

        public ActionResult CreditMemo()
        {
            return View(new MoreInfoViewModel());
        }

        public ActionResult CreditMemoAttachment()
        {
            return View(new MoreInfoViewModel());
        }

        /// <summary>
        /// No model is passed, so this view must not depend on Model.
        /// </summary>
        public ActionResult Test()
        {
            return View();
        }

        public ActionResult InvoicesBySupplierForReportViewer()
        {
            return View();
        }

        public ActionResult GroupMonetaryMaterialReportInfo()
        {
            return View(new MoreInfoViewModel());
        }

        public ActionResult GroupPrintPODialog()

        {
            return View(new MoreInfoViewModel());
        }
    }
}
