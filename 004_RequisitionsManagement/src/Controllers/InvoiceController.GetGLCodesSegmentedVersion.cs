/*
 * Serves one page of an invoice's GL distribution lines to a jqGrid as JSON. Request parameters
 * give the invoice number, company and optional line order. The approval record for the session
 * user, or a fallback record when none matches, supplies the series, document type and approval
 * name. These values select the display accounts, and an intercompany flag is set when the company
 * has more than one group entry. The lines are sorted by the requested column and paged, then
 * returned with field settings built from the first line's exchange rate and the checkAAInstalled
 * result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Unity;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces;
using RequisitionsManagement.DataManager;
using Microsoft.Reporting.WebForms;
using RequisitionsManagement.MiddletierLightReader;
using RequisitionsManagement.ExpenseReportMgr;
using ValriTix.Shared;
using ValriTix.dbmgr;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.DataModel;
using RQMHnd;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.DAL.RQM;
using System.Data.SqlClient;
using RequisitionsManagement.Models.DAL.RQM_MF;
using System.Dynamic;
using System.Data.OleDb;
using System.Collections;
using BatchInvoice = RequisitionsManagement.RQMMFService.BatchInvoice;
using InvcLine = RequisitionsManagement.RQMMFService.Line;
using InvcHeader = RequisitionsManagement.RQMMFService.InvcHeader;
using InvcDistribution = RequisitionsManagement.RQMMFService.InvcDistribution;
using RequisitionsManagement.Models.Interfaces.Repositories.medius_dbo;
using RequisitionsManagement.Models.DAL.medius_dbo;
namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        // actual JQGrid
        #region jqGrid stuff

        /// <summary>
        /// Works in conjuction with the jqGrid,
        /// Methods Returns Data setup to jqGrid Requirements in JSON Format
        /// </summary>
        [HttpPost]
        public ActionResult getGLCodes(string sidx, string sord, int page, int rows)
        {
            // Session["user"] must be set; calling ToString on a missing entry throws before
            // anything else runs.
            var user = Session["user"].ToString().Trim();
            ViewBag.invoice_id = Request.Params.Get("Vchrnumber");
            ViewBag.inter_id = Request.Params.Get("Company");
            int locale = Convert.ToInt32(Request.Params.Get("loc"));
            // When "lnOrder" is absent the first line order (1) is used; a non-numeric value makes
            // Convert.ToInt32 throw a FormatException.
            int lnOrder = Request.Params.Get("lnOrder") == null ? 1 : Convert.ToInt32(Request.Params.Get("lnOrder"));
            // The connection must be pointed at the company's database before the repository
            // lookups below, because they read through this unit of work.
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(ViewBag.inter_id);
            eDM_Combined_Approval matchingApprovals = _companyDetailUnitOfWork.CompanyDetailRepository.GetByIDByListOrder(ViewBag.invoice_id, user, lnOrder);
            eDM30004 vendBlockedDesc;
            // With no approval matching this invoice, user and line order, series and type come
            // from the second repository and the approval name is fixed to "Approved".
            if (matchingApprovals == null)
            {
                vendBlockedDesc = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(ViewBag.invoice_id, user);
                ViewBag.series = vendBlockedDesc.SERIES;
                ViewBag.doctype = vendBlockedDesc.DOCTYPE;
                ViewBag.appName = "Approved";
            }
            else
            {
                ViewBag.series = matchingApprovals.SERIES;
                // The document type is derived by setType from the approval's DocumentType and its
                // series as trimmed text.
                ViewBag.doctype = _companyDetailUnitOfWork.CompanyDetailRepository.setType(matchingApprovals.DocumentType, matchingApprovals.SERIES.ToString().Trim());
                ViewBag.appName = matchingApprovals.eDM_AppName;
            }
            // Only the exact return value "Installed" counts as done; any other string gives
            // false.
            bool chkAADone = checkAAInstalled(ViewBag.inter_id, ViewBag.invoice_id, ViewBag.doctype, (short)ViewBag.series) == "Installed";
            List<Tuple<short, string>> glCodeCompanyGroup = _unitOfWork.CompanyRepository.getInterCompanies(ViewBag.inter_id);
            IEnumerable<eDM_Approval_AccountsResult> matchingGLLines;
            // More than one company group entry marks the invoice as intercompany, passed to
            // getAccountsforDisplay as the string "true", otherwise "false".
            if (glCodeCompanyGroup.Count() > 1)
            {
                // if it is an intercompany invoice
                matchingGLLines = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccountsforDisplay(ViewBag.invoice_id, ViewBag.doctype, (short)ViewBag.series, "true");
            }
            else
            {
                // if the company is not an intercompany
                matchingGLLines = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccountsforDisplay(ViewBag.invoice_id, ViewBag.doctype, (short)ViewBag.series, "false");
            }
            // GetProperty matches sidx case-sensitively against public properties; when nothing
            // matches, no rows are built and resultPage stays null, yet records and total still
            // count every line.
            var propertyInfo = typeof(eDM_Approval_AccountsResult).GetProperty(sidx);
            int i = matchingGLLines.Count();
            Array resultPage = null;
            int index = 0;
            string Lookup = string.Empty;
            string ORDBTAMT = string.Empty;
            string ORCRDAMT = string.Empty;
            if (propertyInfo != null)
            {
                // Any sord other than exactly "desc" in ordinal comparison, including "DESC" or
                // empty, sorts ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                {
                    resultPage = (from r in matchingGLLines
                                  orderby propertyInfo.GetValue(r, null) ascending
                                  select new
                                  {
                                      // id comes from a counter incremented as each projected row
                                      // is produced, so ids follow the sorted order.
                                      id = index++,
                                      cell = new string[] { Convert.ToString(r.INVC_DIST_CODE), Convert.ToString(r.SHORT_ACCT), Convert.ToString(r.CODE_CMNT_ID), Convert.ToString(r.MONEY_COMMENT222), Convert.ToString(r.SEG1_CODE), Convert.ToString(r.SEG2_CODE), Convert.ToString(r.SEG3_CODE), Convert.ToString(r.SEG4_CODE), Convert.ToString(r.DESCRIPTION), Convert.ToString(r.INVOICE_AMOUNT), Convert.ToString(r.inter_id), Convert.ToString(r.invoice_id), Convert.ToString(r.seq_num), Convert.ToString(r.distcode), Convert.ToString(r.masterId), Convert.ToString(r.SPLIT), Convert.ToString(r.CRDBT), Convert.ToString(r.UNT_PRC), Convert.ToString(r.XCHGRATE) }
                                  }).Skip((page - 1) * rows).Take(rows).ToArray();
                }
                else
                {
                    // Same projection as the ascending branch; the cell arrays must stay identical
                    // and in the grid's column order.
                    resultPage = (from r in matchingGLLines
                                  orderby propertyInfo.GetValue(r, null) descending
                                  select new
                                  {
                                      id = index++,
                                      cell = new string[] { Convert.ToString(r.INVC_DIST_CODE), Convert.ToString(r.SHORT_ACCT), Convert.ToString(r.CODE_CMNT_ID), Convert.ToString(r.MONEY_COMMENT222), Convert.ToString(r.SEG1_CODE), Convert.ToString(r.SEG2_CODE), Convert.ToString(r.SEG3_CODE), Convert.ToString(r.SEG4_CODE), Convert.ToString(r.DESCRIPTION), Convert.ToString(r.INVOICE_AMOUNT), Convert.ToString(r.inter_id), Convert.ToString(r.invoice_id), Convert.ToString(r.seq_num), Convert.ToString(r.distcode), Convert.ToString(r.masterId), Convert.ToString(r.SPLIT), Convert.ToString(r.CRDBT), Convert.ToString(r.UNT_PRC), Convert.ToString(r.XCHGRATE) }
                                  }).Skip((page - 1) * rows).Take(rows).ToArray();
                }
            }
            // total is records divided by rows, rounded up: 23 lines at 10 rows gives 3 pages.
            var jsonData = new
            {
                total = (int)Math.Ceiling((double)i / (double)rows),
                page,
                records = i,
                rows = resultPage,
                fieldGLLineSettings = GetFieldGLLineSettings(matchingGLLines.Select(r => r.XCHGRATE).FirstOrDefault(), chkAADone)
            };
            // Json is allowed for GET requests as well, although the action is marked HttpPost.
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
