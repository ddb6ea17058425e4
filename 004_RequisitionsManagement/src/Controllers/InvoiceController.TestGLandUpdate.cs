using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Utils;
using RequisitionsManagement.ViewModel;
using RequisitionsManagement.Filters;
using System.IO.Compression;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models;
using mproveAnalytics;
namespace RequisitionsManagement.Controllers
{
	/// <summary>
	/// This is not really just the Invoice Controller.  This is a combo controller that deals with many things
	/// </summary>
	public partial class InvoiceController : BaseController
	{
		/// <summary>
		/// Posted form fields slctInvnumber, slctCompany and slctAcct drive the check, and the JSON
		/// reply always carries ok, msg and slctdSeq; when accountsChanged reports false for the
		/// voucher, the reply is ok true, an empty message and sequence 0, with no further
		/// repository work.
		/// </summary>
		[HttpPost()]
		public ActionResult TestGLandUpdate()
		{
			string message = string.Empty;
			bool _update = true;
			decimal _exchg_rate = (decimal)0.00;
			byte _rate_type = 0;
			int _dist_seq = 0;
			ViewBag.user_id = Session["user"].ToString().Trim();
			string invnumber = Request.Params.Get("slctInvnumber") != null ? Request.Params.Get("slctInvnumber").Trim() : "";
			string company = Request.Params.Get("slctCompany") != null ? Request.Params.Get("slctCompany").Trim() : "";
			var acct = Request.Params.Get("slctAcct") != null ? Request.Params.Get("slctAcct").Trim() : "";
			// The company detail unit of work must be pointed at the chosen company's connection
			// before any of its repositories are queried below.
			_companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);
			if (_companyDetailUnitOfWork.CompanyDetailRepository.accountsChanged(invnumber))
			{
				eDM_Combined_Approval invoice = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(invnumber, ViewBag.user_id);
				// When the first source has no row for this voucher and user, the second source gives
				// the series and type, as InitialiseGLCodes reads them.
				short series, type;
				if (invoice == null)
				{
					eDM30004 invoiceII = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(invnumber, ViewBag.user_id);
					series = invoiceII.SERIES;
					type = invoiceII.DOCTYPE;
				}
				else
				{
					series = (short)invoice.SERIES;
					type = _companyDetailUnitOfWork.CompanyDetailRepository.setType(invoice.DocumentType, invoice.SERIES.ToString().Trim());
				}

				var companies = _unitOfWork.CompanyRepository.getInterCompanies(company);
				IEnumerable<eDM_Approval_AccountsResult> accounts;
				// The string flag is "true" only when getInterCompanies returns more than one
				// company for this company.
				if (companies.Count() > 1)
					accounts = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(invnumber, type, series, "true");
				else
					accounts = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(invnumber, type, series, "false");
				if (accounts.Count() > 0)
				{
					// A "Missing" account blocks the update, but the loop keeps going, so the
					// exchange rate and rate type left at the end come from the last account
					// listed; for rates 1.25 then 0, the result is 1.00, since a zero rate is
					// replaced by 1.
					foreach(var  act in accounts)
					{
						if (act.ACTNUMST.Trim() == "Missing")
						{
							_update = false;
							message = InvoiceStrings.MSG33;
						}
						_exchg_rate = act.XCHGRATE;
						if (_exchg_rate == (decimal)0.00)
							_exchg_rate = (decimal)1.00;
						_rate_type = (byte)act.RTCLCMTD;

					}
				var _document_type = type;
				if (_update)
				{
					int res = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateAccounts(3, (decimal)0.00, (decimal)0.00, _exchg_rate, _rate_type, 2, 
						invnumber.Trim(), 0, ViewBag.user_id.Trim(), "", "false", "");
					// The update counts as done only when the call returns 3, the same value
					// passed as its first argument; any other result skips the smartlist step and
					// reports MSG31.
					if (res != 3)
					{
						_update = false;
						message = InvoiceStrings.MSG31;
					}
					if (_update)
					{
						bool smt = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateSmartlists(invnumber.Trim(), _document_type, series);
						if (!smt)
						{
							_update = false;
							message = InvoiceStrings.MSG32;

						}
					}
				}
				// This runs whether or not the update went through, so the accounts are
				// reinitialised and re-read with the "false" flag before the selected account is
				// looked up.
				_companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.initAccountB4View(invnumber, _document_type, series);
				var accounts2 = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(invnumber, _document_type, series, "false");
				// The selected account is matched on its trimmed account number; with no match,
				// the sequence sent back stays 0.
				var _slctd_row = accounts2.Where(act => act.ACTNUMST.Trim() == acct).FirstOrDefault<eDM_Approval_AccountsResult>();
				_dist_seq = _slctd_row != null ? _slctd_row.DSTSQNUM : 0;

				}
			}
			var result = new { ok = _update, msg = message, slctdSeq = _dist_seq };
			return Json(result, JsonRequestBehavior.AllowGet);
		}
    }
}
