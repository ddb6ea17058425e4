/*
 * Validates a voucher's corrected GL distribution and writes it back, returning JSON with success
 * and msg. It points the company-detail unit of work at the posted company's database, resolves
 * series and document type, and reads the account rows. A "Missing" account stops the write;
 * otherwise updateAccounts runs, and only a return of 3 leads on to the smartlist refresh. When
 * proxy login is on and the session user differs from the original user, the change is logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System.Data.SqlClient;
using System.Web.Configuration;
using System.Web.Caching;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {

        [HttpPost]
        public ActionResult SubmitGLs()
        {
            // This throws when the session holds no "user", before any work is done.
            ViewBag.user_id = Session["user"].ToString().Trim();
            ViewBag.invoice_id =  Request.Params.Get("Vchrnumber");
            ViewBag.inter_id = Request.Params.Get("Company");

            string msg = string.Empty;
            bool success=true;
            decimal xchgrate = 0.00M;
            byte rtclcmtd = 0;
            // Every company-detail repository call below uses this connection, so it has to be set
            // first.
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(ViewBag.inter_id);

            eDM_Combined_Approval apv = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(ViewBag.invoice_id, ViewBag.user_id);
            // When the first source has no row for this voucher and user, the second source gives
            // the series and type, as InitialiseGLCodes reads them.
            short series, type;
            if (apv == null)
            {
                eDM30004 apvII = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(ViewBag.invoice_id, ViewBag.user_id);
                series = apvII.SERIES;
                type = apvII.DOCTYPE;
            }
            else
            {
                series = (short)apv.SERIES;
                type = _companyDetailUnitOfWork.CompanyDetailRepository.setType(apv.DocumentType, apv.SERIES.ToString().Trim());
            }

            List<Tuple<short, string>> getInterDis = _unitOfWork.CompanyRepository.getInterCompanies(ViewBag.inter_id);

            IEnumerable<eDM_Approval_AccountsResult> account;
            // The "true" flag is passed only when the company has more than one intercompany
            // entry.
            if (getInterDis.Count() > 1)
            {
                 account = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(ViewBag.invoice_id, type, series, "true");

            }
            else
            {

                 account = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(ViewBag.invoice_id, type, series, "false");

            }
             
            // With no account rows nothing is written, and the response is success true with an
            // empty message.
            if (account.Count() > 0)
            {
                foreach (var dt in account)
                {
                    // A missing account sets the failure but the loop keeps going, so later rows
                    // still supply the rate values.
                    if (dt.ACTNUMST.Trim() == "Missing")
                    {
                        success = false;
                        msg = "You have not corrected the missing accounts!";
                    }
                    // The rate and rate type come from the last row read. For example, rates 1.25
                    // then 0 end as 1, because a zero rate becomes 1.
                    xchgrate = dt.XCHGRATE;
                    if (xchgrate == 0.00M)
                        xchgrate = 1.00M;
                    rtclcmtd = (byte)dt.RTCLCMTD;
                }

                if (success)
                {

                    int g = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateAccounts(
                        3, 0.00M, 0.00M, xchgrate, rtclcmtd, 2, ViewBag.invoice_id.Trim(), 0, ViewBag.user_id.Trim(), "", "false", "");
                    // Any count other than exactly 3 is reported as amounts that do not tie up,
                    // and the smartlist refresh is skipped.
                    if (g != 3)
                    {
                        success = false;
                        msg = "The submitted amounts do not tie up with the original distribution amounts!";
                    }

                    if (success)
                    {
                        var typee = type;

                        // Smartlists are refreshed only after the accounts were written
                        // successfully.
                        bool result = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateSmartlists(ViewBag.invoice_id.Trim(), typee, series);
                        if (!result)
                        {
                            success = false;
                            msg = "Failed to update Smartlist table!";

                        }


                    }

                    //added 2019 03-21 for proxy logging -----------------
                    if (Convert.ToInt16(Session["ProxLoginOp"]) == Convert.ToInt16(1))
                    {
                        // This runs whenever no account was missing, even when the update or the
                        // smartlist refresh failed.
                        if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                        {
                            //update proxy logging table here
                            var cid = ViewBag.invoice_id.Trim();
                            // The original user is passed untrimmed, while the proxy user is
                            // trimmed.
                            string orgUser = Session["orginalUser"].ToString();
                            string proxUser = Session["user"].ToString().Trim();
                            _unitOfWork.UserRepository.updateProxyLoggingTable(cid, orgUser, proxUser, ViewBag.inter_id, "Inv-GLUpdated");

                        }
                    }
                }
            }

            var rs = new
            {
                success = success,
                msg = msg
            };
            return Json(rs, JsonRequestBehavior.AllowGet);

        }
    }
}
