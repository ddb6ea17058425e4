/*
 * Serves JSON endpoints for expense entry: a paged, sorted grid of the session user's item query,
 * a tax calculation for one expense line, and expense submission. GetQueryResults runs the
 * per-user query through ExecuteQuery. ExecuteQuery adds a Requisitioner filter for the session
 * user when the saved query header exists. GetQueryResults then collapses duplicate rows before
 * sorting and paging them. GetTaxValue chooses between the enhanced VAT and the standard tax
 * repository calls, and it zeroes the tax when the expense type's eDM_Vatable flag is 0.
 * SubmitExpense checks the analytical accounting requirement, submits, hands off to finance and
 * only then sends the submission e-mail; each step uses the session "user" as the acting employee.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Resources.Views.Logger;
using RequisitionsManagement.Models;
using System.Globalization;

namespace RequisitionsManagement.Controllers
{
    public partial class ExpenseController : BaseController
    {
        /// <summary>
        /// Returns one page of the session user's item query as total, page, records and rows. sidx
        /// names a property of eDM_QueryExpItem to sort by, sord gives the direction, page is
        /// 1-based and rows is the page size.
        /// </summary>
        [HttpPost]
        public ActionResult GetQueryResults(string sidx, string sord, int page, int rows)
        {
            string user_id = (string)Session["user"];
            string queryname = Request.Params.Get("query");
            // The name read from the request is replaced, so the query that runs is always
            // "_items_" plus the trimmed session user id; for example, user "U01 " gives
            // "_items_U01".
            queryname = "_items_" + user_id.Trim();
            string error = string.Empty;

            List<mproveAnalytics.eDM_QueryExpItem> queryResult = ExecuteQuery(user_id, queryname, ref error);

            // Rows that are equal in all thirteen listed fields collapse into one group, and the
            // group keeps the smallest RowID, so repeated rows from the query appear once.
            // finalresult is a deferred LINQ query, so it is regrouped each time it is enumerated
            // below.
            var finalresult = queryResult.GroupBy(q => new
            {
                q.Currency_ID,
                q.Expense_Type_ID,
                q.Requisitioner,
                q.Description,
                q.Cost_Category,
                q.Mileage,
                q.Project_Number,
                q.Document_Date,
                q.Document_Amount,
                q.GLCode,
                q.Has_Receipt,
                q.Billable,
                q.Reimbursable
            }).Select(gcs => new
            { RowID = gcs.Min(x => x.RowID), gcs.Key.Currency_ID, gcs.Key.Expense_Type_ID, gcs.Key.Requisitioner, gcs.Key.Description, gcs.Key.Cost_Category, gcs.Key.Mileage, gcs.Key.Project_Number, gcs.Key.Document_Date, gcs.Key.Document_Amount, gcs.Key.GLCode, gcs.Key.Has_Receipt, gcs.Key.Billable, gcs.Key.Reimbursable });

            // Type.GetProperty(string) matches public instance properties case-sensitively. An
            // sidx that matches no property leaves Data null, so the response sends rows as null
            // while total and records are still filled.
            var propertyInfo = typeof(mproveAnalytics.eDM_QueryExpItem).GetProperty(sidx);

            // Counts the source rows whose RowID equals the minimum RowID of some group; this
            // count is the number of rows the grid pages through.
            int totalRecords = queryResult.Join(finalresult, myQueries => myQueries.RowID, clst => clst.RowID, (myQueries, clst) => myQueries).Count();
            object Data = null;

            int i = 0;
            string Rcpt = string.Empty;
            string Bill = string.Empty;
            string Reimb = string.Empty;
            if (propertyInfo != null)
            {
                // Any sord other than exactly "desc" (ordinal, case-sensitive) sorts ascending.
                // The sort key is read by reflection from the original row, while the values sent
                // come from the grouped row. Paging skips (page - 1) * rows, so page 3 with rows
                // 10 skips 20 and takes up to 10.
                Data = (
                    (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                        ?
                            (

                                from myQueries in queryResult
                                                .Join(finalresult, myQueries => myQueries.RowID, clst => clst.RowID, (myQueries, clst) => new { myQueries, clst })
                                orderby propertyInfo.GetValue(myQueries.myQueries, null)
                                select new
                                {
                                    myQueries.clst.RowID,
                                    myQueries.clst.Currency_ID,
                                    myQueries.clst.Expense_Type_ID,
                                    myQueries.clst.Requisitioner,
                                    myQueries.clst.Description,
                                    myQueries.clst.Cost_Category,
                                    myQueries.clst.Mileage,
                                    myQueries.clst.Project_Number,
                                    myQueries.clst.Document_Date,
                                    myQueries.clst.Document_Amount,
                                    myQueries.clst.GLCode,
                                    myQueries.clst.Has_Receipt,
                                    myQueries.clst.Billable,
                                    myQueries.clst.Reimbursable,
                                }).Skip((page - 1) * rows).Take(rows).ToArray()
                        :
                            (

                                from myQueries in queryResult
                                                .Join(finalresult, myQueries => myQueries.RowID, clst => clst.RowID, (myQueries, clst) => new { myQueries, clst })
                                orderby propertyInfo.GetValue(myQueries.myQueries, null) descending
                                select new
                                {
                                    myQueries.clst.RowID,
                                    myQueries.clst.Currency_ID,
                                    myQueries.clst.Expense_Type_ID,
                                    myQueries.clst.Requisitioner,
                                    myQueries.clst.Description,
                                    myQueries.clst.Cost_Category,
                                    myQueries.clst.Mileage,
                                    myQueries.clst.Project_Number,
                                    myQueries.clst.Document_Date,
                                    myQueries.clst.Document_Amount,
                                    myQueries.clst.GLCode,
                                    myQueries.clst.Has_Receipt,
                                    myQueries.clst.Billable,
                                    myQueries.clst.Reimbursable,
                                }).Skip((page - 1) * rows).Take(rows).ToArray()
                );
            }

            // total is the page count; for example, 25 records at 10 rows give Math.Ceiling(2.5) =
            // 3 pages.
            var jsonData = new
            {
                total = (int)Math.Ceiling((double)totalRecords / (double)rows), // Calculate total page
                page,
                records = totalRecords,
                rows = Data
            };
            // Convert the data into Json format

            return Json(jsonData, JsonRequestBehavior.AllowGet);    // Return the Json format
        }

        /// <summary>
        /// Computes the tax for one expense line from the posted form values. It returns the tax
        /// amount and, when the final tax id is 9999, the posted total net of that tax.
        /// </summary>
        [HttpPost]
        public ActionResult GetTaxValue()
        {
            string error = String.Empty;
            string login_id = (string)Session["user"];
            string expense_id = Request.Params.Get("slctExpnumber");
            string company_id = Request.Params.Get("slctCompany");
            // A missing or empty id defaults the tax id to 1; a non-numeric id makes
            // Convert.ToInt32 throw FormatException.
            int taxId = (Request.Params.Get("id") == null || Request.Params.Get("id") == String.Empty) ? 1 : Convert.ToInt32(Request.Params.Get("id"));
            string currency_Id = Request.Params.Get("slctCurrency");
            decimal total_Price = 0;
            // A missing or unparsable total_price leaves total_Price at 0, because TryParse writes
            // 0 when it fails.
            Decimal.TryParse(Request.Params.Get("total_price"), out total_Price);
            decimal? nTotalPrice = total_Price;
            // fCPrice keeps the posted total even if total_Price is later set to 0 for a foreign
            // currency, because the nullable holds its own copy of the decimal value.
            decimal? fCPrice = nTotalPrice;
            string acctno = Request.Params.Get("acctno");
            DateTime? documentDate = null;
            string date = Request.Params["slctDate"];
            // The date is parsed with a fresh format object that copies only the current culture's
            // short date pattern and date separator; text that does not parse makes
            // Convert.ToDateTime throw.
            var dtfi = new DateTimeFormatInfo();
            string datePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            dtfi.ShortDatePattern = datePattern;
            dtfi.DateSeparator = CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
            DateTime Tdate = Convert.ToDateTime(date, dtfi);
            documentDate = Tdate;

            // The tax repositories receive the employee id from the PM employee setup of the
            // login, trimmed, and not the login id itself.
            string Employee_Id = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEmpSetup(login_id).EMPLOYID.Trim();
            decimal? testRate = 0;
            decimal? testAmt = 0;
            string errorMsg = string.Empty;
            string sTDetail = string.Empty;
            decimal? taxRate = 0.00M, taxAmount = 0.00M;
            Nullable<int> taxHold;
            // taxHold is 1 only for the literal "1"; any other value, or a missing one, gives 0.
            taxHold = Request.Params.Get("taxHold") == null ? 0 :
                    (Request.Params.Get("taxHold") == "1" ? 1 : 0);
           
            // Seeds both amounts with the posted taxamt. Every branch below overwrites both of
            // them, so the posted value never reaches the response.
            decimal? apitaxamt = Request.Params.Get("taxamt") == null ? 0 :
                (Request.Params.Get("taxamt") == "" ? 0 : Convert.ToDecimal(Request.Params.Get("taxamt")));
            decimal? apckTaxAmt = apitaxamt;
            var sExpTypeID = Request.Params.Get("slctExptypeID");

            var allUserExp = _expenseUnitOfWork.ExpenseTypesRepository.GetExpenseTypes(company_id).ToList();
            // Matches the expense type on its trimmed id, ignoring case. The company id must also
            // match, and eDM_Company_ID must be null; only the first match is used.
            var filterExpType = allUserExp.Where(x => x.eDM_ExpenseType_ID.Trim().ToUpper() == sExpTypeID.Trim().ToUpper() && (x.COMPANYID.Trim() == company_id.Trim() && x.eDM_Company_ID == null)).FirstOrDefault();

            // A hold value of 2 marks an expense type whose eDM_Vatable flag is 0. It forces a
            // zero tax in both branches below, whatever taxHold value was posted.
            if (filterExpType != null && filterExpType.eDM_Vatable == 0) taxHold = 2;
            // Check Enhance Tax Installed
            if (_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(company_id))
            {
                // A missing dplaces gives 0 decimal places, because Convert.ToInt32 returns 0 for
                // a null string.
                int nDecPlaces = Convert.ToInt32(Request.Params.Get("dplaces"));
                // When the line currency differs from the company's functional currency, the
                // functional amount is passed as 0, and only fCPrice carries the posted total into
                // the VAT lookup.
                if (_unitOfWork.CompanyRepository.GetFunctionalCurrency(company_id).Trim() != currency_Id)
                {
                    total_Price = 0;
                }
                _expenseUnitOfWork.ExpenseLineRepository.GetVatValues(expense_id, taxId, company_id,
                                                      Employee_Id, sExpTypeID, acctno, total_Price, fCPrice, currency_Id, documentDate.Value,
                                                      ref taxRate, ref taxAmount,
                                                      ref testRate, ref testAmt,
                                                      ref errorMsg, ref sTDetail);

                // Math.Round on a decimal rounds a midpoint to the nearest even digit, so 2.345
                // rounded to 2 places gives 2.34.
                apitaxamt = Math.Round(taxRate.Value, nDecPlaces);
                apckTaxAmt = Math.Round(taxAmount.Value, nDecPlaces);
                // The VAT lookup still runs for held lines, but its amounts are thrown away here.
                if (taxHold == 2)
                {
                    apitaxamt = (decimal?)0.00M;
                    apckTaxAmt = (decimal?)0.00M;
                }
                
                testRate = Math.Round(testRate.Value, nDecPlaces);
                testAmt = Math.Round(testAmt.Value, nDecPlaces);
            }
            else
            {
                // Standard tax path; unlike the enhanced branch, its amounts are not rounded to
                // dplaces.
                _expenseUnitOfWork.ExpenseLineRepository.GetStdTaxValues(expense_id, taxId, company_id,
                                                       Employee_Id, sExpTypeID, acctno, total_Price, fCPrice, currency_Id, documentDate.Value,
                                                       ref taxRate, ref taxAmount,
                                                       ref testRate, ref testAmt,
                                                       ref errorMsg, ref sTDetail);
                if (taxHold < 2) // Do calculation if tax holder not equal 2
                {
                    try
                    {
                        // If no tax detail of the expense has TXDTLBSE 1, FirstOrDefault yields
                        // null and reading TXDTLBSE throws. The catch below then logs MSG20a, and
                        // the amounts from the first lookup are kept.
                        int txdtlbase = _expenseUnitOfWork.ExpenseLineRepository.getTaxDetails(company_id, expense_id).Where(s => s.TXDTLBSE == 1).FirstOrDefault().TXDTLBSE;
                        if (txdtlbase == 1 && taxId != 9999) // If its base tax and only one exists, we need to set the taxId to 9999 to make sure we recalculate for the base
                        {
                            taxId = 9999;
                            _expenseUnitOfWork.ExpenseLineRepository.GetStdTaxValues(expense_id, taxId, company_id,
                                                           Employee_Id, sExpTypeID, acctno, total_Price, fCPrice, currency_Id, documentDate.Value,
                                                           ref taxRate, ref taxAmount,
                                                           ref testRate, ref testAmt,
                                                           ref errorMsg, ref sTDetail);
                        }
                    }
                    catch { Logger.Info(LoggerStrings.MSG20a); } // SCM Error Messages 20a

                    // apitaxamt takes the rate and apckTaxAmt takes the amount, as in the enhanced
                    // branch; only apckTaxAmt is sent in the response.
                    apitaxamt = taxRate;
                    apckTaxAmt = taxAmount;
                }
                else {
                    apitaxamt = (decimal?)0.00M;
                    apckTaxAmt = (decimal?)0.00M;     
                }
            }
            // slctTax carries error, which this method never assigns, so it is sent as an empty
            // string. fcSubTotal is the posted total minus the tax only when taxId ends as 9999,
            // from the request or the base-tax recalculation, so 110 - 10 gives 100; otherwise it
            // is 0.
            var keyValueFormat = new
            {
                slctTax = error,
                taxamt = apckTaxAmt,
                fcSubTotal = (taxId == 9999) ? (fCPrice - apckTaxAmt) : (decimal?)0,
            };

            return Json(keyValueFormat, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Query Execute method.
        /// </summary>
        /// <param name="user_id">user id</param>
        /// <param name="queryname">query name</param>
        /// <param name="error">error message</param>
        /// <returns>result</returns>
        private List<mproveAnalytics.eDM_QueryExpItem> ExecuteQuery(string user_id, string queryname, ref string error)
        {
            //get all the fields from query
            List<mproveAnalytics.eDMQueryDetails> fields = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim()).Where(q => q.QueryName.Trim() == queryname.Trim()).ToList();

            //get the required fields of query
            mproveAnalytics.eDMQuery query = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault();

            // The condition Requisitioner equals the session user, linked by AND, is added only
            // when the saved query header exists. Without a header, the saved fields are passed to
            // the engine unchanged.
            if (query != null)
            {
                // Adding User condition
                mproveAnalytics.eDMQueryDetails myFields = new mproveAnalytics.eDMQueryDetails();
                myFields.USERID = user_id.Trim();
                myFields.FieldName = "Requisitioner";
                myFields.FromString = user_id.Trim();
                myFields.QueryOperation = mproveAnalytics.mProveQuery.QueryOperationShort("Equals");
                myFields.QueryType = mproveAnalytics.mProveQuery.QueryTypeShort("String");
                myFields.LinkOperation = mproveAnalytics.mProveQuery.LinkOperationShort("AND");
                fields.Add(myFields);
            }

            //calling query engines
            return _queriesUnitOfWork.Analytics.GetQueryExpItemResults(fields, ref error);
        }       

        /// <summary>
        /// Submits the expense named by slctExpnumber for the session user and returns Result and
        /// ErrorMsg. ErrorMsg can collect text from several of the steps below.
        /// </summary>
        [HttpPost]
        public ActionResult SubmitExpense()
        {

            string Expense_ID = Request.Params.Get("slctExpnumber");
            string Employee_ID = (string)Session["user"];
            string CMPID = Request.Params.Get("scompany");

            string errorMsg = string.Empty;
            bool result = true;

            try
            {
                // If this pre-check throws, the error is only logged and result stays true, so the
                // submission still goes ahead.
                var inst = _expenseUnitOfWork.ExpenseRepository.GetByID(Expense_ID);
                string INTERID = inst.INTERID;
                // Submission is blocked with MSG6 only when analytical accounting is reported as
                // "Installed" and is still required for this expense.
                if (checkAAInstalled(INTERID, Expense_ID, 1, AppPages.Expense) == "Installed")
                {
                    bool AAreq = _invoiceUnitOfWork.AARepository.IsAARequired(INTERID, Expense_ID, AppPages.Expense);
                    if (AAreq == true)
                    {
                        result = false;
                        errorMsg = LoggerStrings.MSG6;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(LoggerStrings.MSG7, ex);
            }


            if (result)
            {
                try
                {

                    // The overload that takes a ref message performs the submission. The audit
                    // trail, the finance hand-off, the holiday check and proxy logging all run
                    // only when it returns true.
                    result = this.SubmitExpense(Expense_ID, ref errorMsg);
                    if (result)
                    {
                        InsertAuditTrail(Expense_ID, Employee_ID);
                        string errorMsgForDynamicApproval = string.Empty;
                        // If the finance hand-off fails, its message replaces errorMsg, and the
                        // expense is reloaded with its Status set back to 0 and saved. The holiday
                        // check below still runs, but the e-mail step is skipped because result is
                        // now false.
                        if (!ProcessToFinance(Expense_ID, Employee_ID, ref errorMsgForDynamicApproval))
                        {
                            result = false;
                            errorMsg = errorMsgForDynamicApproval;
                            var valObj = _expenseUnitOfWork.ExpenseRepository.GetByID(Expense_ID);
                            valObj.Status = 0;
                            _expenseUnitOfWork.Save();
                        }
                        _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.checkHolidays(Employee_ID, Expense_ID, AppPages.Expense);

                        //BEGIN Proxy Login record insert
                        if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                        {
                            var expObj = _expenseUnitOfWork.ExpenseRepository.GetByID(Expense_ID);
                            // A proxy record is written only when the session proxy option
                            // converts to 1 and the trimmed acting user differs from the trimmed
                            // original login.
                            if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                            {
                                _unitOfWork.UserRepository.updateProxyLoggingTable(Expense_ID, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), expObj.INTERID, "Exp-SubmitExpense");
                            }
                        }
                        //END Proxy Login record insert
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the submission onward replaces errorMsg with MSG9ex plus
                    // the exception text and sets the result to false.
                    errorMsg = LoggerStrings.MSG9ex + ex.Message;
                    result = false;
                    Logger.Error(LoggerStrings.MSG9ex, ex);
                }
            }

            try
            {
                if (result)
                {
                    // The submission e-mail is skipped when errorMsg is exactly "ShowApprovers".
                    // Otherwise the mail handler's result text is appended to errorMsg.
                    if (errorMsg != "ShowApprovers")
                    {
                        _eMailsHandler.UserId = Employee_ID;
                        string EMailResult = string.Empty;
                        _eMailsHandler.OnSubmitExpense(Expense_ID.Trim(), ref EMailResult);
                        errorMsg += EMailResult;
                    }
                }

            }
            catch (Exception ex)
            {
                // An e-mail failure is only logged; it does not change Result or ErrorMsg.
                Logger.Error(LoggerStrings.MSG10, ex);
            }

            var keyValueFormat = new
            {
                Result = result,
                ErrorMsg = errorMsg,
            };

            return Json(keyValueFormat, JsonRequestBehavior.AllowGet);
        }
    }
}
