/*
 * Serves the approver's invoice grid and removes saved searches. The POST action reads the session
 * user, the grid's sort and paging arguments and several request values. When a saved query name
 * is given, it loads that user's saved criteria in memory and appends an approver condition plus a
 * bracketed group of four document statuses, then runs them through the analytics query. Those
 * results go to CreateApprovedModel, whose list is sorted by the requested property through
 * reflection, paged, and turned into rows of string cells. The reply is JSON holding page count,
 * page, record count, rows and field settings, while DeleteSearch removes a named saved query and
 * its detail rows for the session user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Globalization;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.ViewModel;
using RequisitionsManagement.Filters;
using mproveAnalytics;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System.Xml.Serialization;

namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        /// <summary>
        /// Deletes the session user's saved query with the given name: first every matching detail
        /// row, then the matching header row, then one Save after all Delete calls have been made.
        /// </summary>
        private void DeleteSearch(string queryname)
        {

            IEnumerable<eDMQueryDetails> lstQueryDetails = null;

               string user_id;
               // The session must hold a "user" entry; if it is missing, ToString on the null
               // value throws before anything is deleted.
               user_id = Session["user"].ToString();

            // A null or empty name falls back to the user's default query name, for example user
            // "u1" gives "_u1".
            if(queryname == null || queryname == string.Empty)
                    queryname = "_" + user_id.Trim();

            // Both the stored values and the arguments are trimmed before comparing, so padded
            // names still match. ToList fills the list before any Delete call, so the loop below
            // does not enumerate a query while rows are being removed.
            lstQueryDetails = _queriesUnitOfWork.QueryDetailsRepository
                .Get(q => q.USERID.Trim() == user_id.Trim()
                    && q.QueryName.Trim() == queryname.Trim()).Select(q => q).ToList();


            if (lstQueryDetails != null)
            {
                foreach (eDMQueryDetails qrydtls in lstQueryDetails)
                {
                    // Detail rows are passed to Delete before their header query is looked up and
                    // deleted.
                    _queriesUnitOfWork.QueryDetailsRepository.Delete(qrydtls);
                }

                eDMQuery qry = _queriesUnitOfWork.QueryRepository
                    .Get(q => q.USERID.Trim() == user_id.Trim()
                        && q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault();

                // The header may be absent while detail rows exist; the details are still deleted
                // and saved.
                if (qry != null)
                {
                    _queriesUnitOfWork.QueryRepository.Delete(qry);
                }

                _queriesUnitOfWork.Save();
            }
        }

        


        /// <summary>
        /// Grid data endpoint: sidx names the view-model property to sort on, sord gives the
        /// direction, page is 1-based and rows is the page size. The other inputs come from request
        /// values rather than parameters.
        /// </summary>
        [SessionExpireFilter]
        [HttpPost]
        public ActionResult getInvoices(string sidx, string sord, int page, int rows)
        {
            string user_id = Session["user"].ToString().Trim();
            // An empty or whitespace "query" value skips the analytics query, leaving results null
            // for CreateApprovedModel.
            string queryname = Request.Params.Get("query");
            string selectedBatch = Request.Params.Get("slctBatch") != null ? Request.Params.Get("slctBatch").Trim() : "";
            string selectedBatchSource = Request.Params.Get("btchsource") != null ? Request.Params.Get("btchsource").Trim() : "";
            // slctCall defaults to "0" and is later passed to Convert.ToInt32 for the checkbox
            // handler and for GetFieldSettings, so it must be integer text or those calls throw
            // FormatException.
            string invtype = Request.Params.Get("slctCall") != null ? Request.Params.Get("slctCall").Trim() : "0";
            ViewBag.caller = invtype;

            List<eDM_QueryInvoiceToApprove> results = null;
            if (queryname.Trim() != "")
            {
                string err = String.Empty;
                // The saved criteria are copied into a list so extra conditions can be appended in
                // memory. Nothing here calls Save, so the appended details are used only for this
                // request.
                List<eDMQueryDetails> lstQueryDetails = _queriesUnitOfWork.QueryDetailsRepository
                    .Get(q => q.USERID.Trim() == user_id.Trim())
                    .Where(q => q.USERID.Trim() == user_id.Trim()
                        && q.QueryName.Trim() == queryname.Trim()).ToList();


                eDMQuery qry = _queriesUnitOfWork.QueryRepository
                    .Get(q => q.USERID.Trim() == user_id.Trim()
                        && q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault();

                // Restricts results to invoices whose Approver equals the session user, joined to
                // the following criteria with AND.
                eDMQueryDetails newSearchDetail = new eDMQueryDetails();
                newSearchDetail.USERID = user_id.Trim();
                newSearchDetail.FieldName = "Approver";
                newSearchDetail.FromString = user_id.Trim();
                newSearchDetail.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                newSearchDetail.QueryType = mProveQuery.QueryTypeShort("String");
                newSearchDetail.LinkOperation = mProveQuery.LinkOperationShort("AND");

                lstQueryDetails.Add(newSearchDetail);

                // Opening bracket of the status group; it carries only the user and a bracket
                // query type, with no field or value.
                eDMQueryDetails OpenBracketSearchDetail = new eDMQueryDetails()
                {
                    USERID = user_id.Trim(),
                    QueryType = mProveQuery.QueryTypeShort("("),
                };


                // Each status entry carries its own link operation: In Progress, Rejected and
                // Approved use OR, and In Query, the last one before the closing bracket, uses
                // AND.
                eDMQueryDetails newSearchDetailForInprogress = new eDMQueryDetails();
                newSearchDetailForInprogress.USERID = user_id.Trim();
                newSearchDetailForInprogress.FieldName = "Document_Status";
                newSearchDetailForInprogress.FromString = "In Progress";
                newSearchDetailForInprogress.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                newSearchDetailForInprogress.QueryType = mProveQuery.QueryTypeShort("String");
                newSearchDetailForInprogress.LinkOperation = mProveQuery.LinkOperationShort("OR");

                eDMQueryDetails newSearchDetailForRejected = new eDMQueryDetails();
                newSearchDetailForRejected.USERID = user_id.Trim();
                newSearchDetailForRejected.FieldName = "Document_Status";
                newSearchDetailForRejected.FromString = "Rejected";
                newSearchDetailForRejected.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                newSearchDetailForRejected.QueryType = mProveQuery.QueryTypeShort("String");
                newSearchDetailForRejected.LinkOperation = mProveQuery.LinkOperationShort("OR");

                eDMQueryDetails newSearchDetailForApproved = new eDMQueryDetails();
                newSearchDetailForApproved.USERID = user_id.Trim();
                newSearchDetailForApproved.FieldName = "Document_Status";
                newSearchDetailForApproved.FromString = "Approved";
                newSearchDetailForApproved.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                newSearchDetailForApproved.QueryType = mProveQuery.QueryTypeShort("String");
                newSearchDetailForApproved.LinkOperation = mProveQuery.LinkOperationShort("OR");

                eDMQueryDetails newSearchDetailForInquery = new eDMQueryDetails();
                newSearchDetailForInquery.USERID = user_id.Trim();
                newSearchDetailForInquery.FieldName = "Document_Status";
                newSearchDetailForInquery.FromString = "In Query";
                newSearchDetailForInquery.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                newSearchDetailForInquery.QueryType = mProveQuery.QueryTypeShort("String");
                newSearchDetailForInquery.LinkOperation = mProveQuery.LinkOperationShort("AND");

                // Closing bracket of the status group opened above.
                eDMQueryDetails StatusCloseBracketSearchDetail = new eDMQueryDetails()
                {
                    USERID = user_id.Trim(),
                    QueryType = mProveQuery.QueryTypeShort(")"),
                    QueryOperation = mProveQuery.QueryOperationShort("AND")
                };

                // The order of these adds decides the shape of the condition: saved criteria,
                // approver, open bracket, four statuses, close bracket.
                lstQueryDetails.Add(OpenBracketSearchDetail);
                lstQueryDetails.Add(newSearchDetailForInprogress);
                lstQueryDetails.Add(newSearchDetailForRejected);
                lstQueryDetails.Add(newSearchDetailForApproved);
                lstQueryDetails.Add(newSearchDetailForInquery);
                lstQueryDetails.Add(StatusCloseBracketSearchDetail);



                // err is passed by reference to receive any message; it is not read afterwards in
                // this method.
                results = _queriesUnitOfWork.Analytics.GetInvoicesToApproveQueryResults(lstQueryDetails, ref err);
            }

            IEnumerable<eDM_InvoicestoApprove_PMResult> totalRecords;
            IEnumerable<eDM_InvoicestoApprove_PM_VATResult> totalRecordsWithVAT;
            List<ToApproveInvoiceViewModel> LstApprovedInvoices;

            // Of the outputs, only LstApprovedInvoices is read below. It holds the full unpaged
            // list, so its count becomes the record total.
            CreateApprovedModel(user_id, invtype, selectedBatch, selectedBatchSource, results, out totalRecords, out LstApprovedInvoices, out totalRecordsWithVAT);

            // The grid's "applabel" column has no property of that name on the view model, so it
            // is sorted by eDM_AppName.
            if (sidx == "applabel")
                sidx = "eDM_AppName";

            // GetProperty is case-sensitive and finds only public properties. An unknown name
            // gives null, and a null sidx makes it throw ArgumentNullException.
            var propertyInfo = typeof(ToApproveInvoiceViewModel).GetProperty(sidx);
            // Counted before paging, so records and total describe the whole result, not just the
            // page returned.
            var totalRecordsCount = LstApprovedInvoices.Count();

            Array approvedInvoices = null;
            // Dates in the ascending branch use the current culture's short date pattern, for
            // example "M/d/yyyy" under en-US.
            string dtFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            // i is shared by both Select lambdas. TryParse writes it for each row just before that
            // row's object is built, so id holds that row's key, or 0 when parsing fails.
            int i = 0;

            string applabel = string.Empty;
            string restore = string.Empty;
            string matched = string.Empty;

            // When the sort property is unknown, neither branch runs and rows stays null, while
            // page, records and total are still sent.
            if (propertyInfo != null)
            {
                // Only the exact ordinal text "desc" sorts descending; "DESC", an empty value or
                // anything else sorts ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                {
                    // Sorts by the raw property value, so dates and amounts compare by their own
                    // type. Each row becomes 17 cells: a link to InvoiceProcess Details with the
                    // key, the source invoice (or the sender when that is empty), document fields,
                    // formatted dates, amounts as en-US currency (1234.5 becomes "$1,234.50" under
                    // any culture), currency, processing center, department, and a checkbox. The
                    // checkbox calls checkBoxClicked with the key, caller type, JavaScript-encoded
                    // batch and source, and its checked state, and is prechecked when __CHECKED__
                    // is set. Both sides of the conditional build objects with the same member
                    // names and types, so they share one anonymous type.
                    approvedInvoices =
                        LstApprovedInvoices.OrderBy(x => x.GetType().GetProperty(sidx).GetValue(x, null))
                            .Select(x =>
                                (int.TryParse(x.GetType().GetProperty("eDM_KeyID").GetValue(x, null).ToString(),
                                    out i)
                                    ? new
                                    {
                                        id = i,
                                        cell =
                                            new string[]
                                            {
                                                "\\<a href=" + Url.Action("Details", "InvoiceProcess") +
                                                "?invoiceID=" +
                                                x.GetType().GetProperty("eDM_KeyID").GetValue(x, null) + ">" +
                                                x.GetType().GetProperty("eDM_KeyID").GetValue(x, null) + "\\<a/>",
                                                ((x.eDM_SourceInvoice == null || x.eDM_SourceInvoice == "")
                                                    ? x.eDM_Sender
                                                    : x.eDM_SourceInvoice),
                                                x.eDM_DocNum, 
                                                x.eDM_AppName,
                                                x.eDM_DocAlias,
                                                x.eDM_VendorCode,
                                                x.eDM_PORefNumber,
                                                x.eDM_DeliveryNoteNumber,
                                                x.eDM_DocDate.ToString(dtFormat),
                                                x.eDM_PostDate.ToString(dtFormat),
                                                String.Format(new System.Globalization.CultureInfo("en-US"), "{0:c}",
                                                    x.eDM_nSubTotal),
                                                String.Format(new System.Globalization.CultureInfo("en-US"), "{0:c}",
                                                    x.eDM_VATAmount),
                                                String.Format(new System.Globalization.CultureInfo("en-US"), "{0:c}",
                                                    x.eDM_TotalAmt),
                                                x.eDM_Currency,
                                                x.eDM_ProcessingCenter,
                                                x.eDM_Department,
                                                "<INPUT type='CHECKBOX' id='" + x.eDM_KeyID + "' name='chk_" + x.eDM_KeyID + "' " + "onclick='checkBoxClicked(\"" + x.eDM_KeyID + "\"," + Convert.ToInt32(invtype) + ",\"" + System.Web.HttpUtility.JavaScriptStringEncode(selectedBatch) + "\",\"" + System.Web.HttpUtility.JavaScriptStringEncode(selectedBatchSource) + "\",this.checked)'" + (x.__CHECKED__ ? "checked='checked'" : "") + "/>"
                                            }
                                    }
                                    : new
                                    {
                                        id = i,
                                        cell =
                                            new string[]
                                            {
                                                x.GetType().GetProperty("eDM_KeyID").GetValue(x, null).ToString(),
                                                x.GetType().GetProperty("eDM_Sender").GetValue(x, null).ToString(),
                                                x.GetType().GetProperty("Date of Document").GetValue(x, null).ToString(),
                                                x.GetType().GetProperty("Post Date").GetValue(x, null).ToString(),
                                                x.GetType().GetProperty("Net Sub-Total").GetValue(x, null).ToString(),
                                                x.GetType().GetProperty("Tax/VAT").GetValue(x, null).ToString(),
                                                x.GetType().GetProperty("Total Amount").GetValue(x, null).ToString(),
                                                x.GetType().GetProperty("Invoice Currency").GetValue(x, null).ToString(),
                                                x.GetType().GetProperty("Processing Center").GetValue(x, null).ToString(),
                                                x.GetType().GetProperty("Department").GetValue(x, null).ToString()
                                            }
                                    })).Skip((page - 1) * rows).Take(rows).ToArray();
                }
                else
                {
                    // Sorts by each value's trimmed text, with null as "", so numbers and dates
                    // compare as strings: amounts 9 and 10 come out as "9" then "10". Its 20 cells
                    // read each property by reflection, print null as an empty string and use
                    // default ToString for dates and amounts. They add system reference, workflow
                    // ID and user ID before the same checkbox. Skip((page - 1) * rows).Take(rows)
                    // returns one page: page 3 with 20 rows skips 40 and returns items 41 to 60,
                    // or fewer at the end.
                    approvedInvoices =
                        LstApprovedInvoices.OrderByDescending(
                            x =>
                                (x.GetType().GetProperty(sidx.Trim()).GetValue(x,
                                    null) ?? "").ToString().Trim())
                            .Select(x =>
                                (int.TryParse(x.GetType().GetProperty("eDM_KeyID").GetValue(x, null).ToString(), out i)
                                    ? new
                                    {
                                        id = i,
                                        cell =
                                            new string[]
                                            {
                                                "\\<a href=" + Url.Action("Details", "InvoiceProcess") +
                                                "?invoiceID=" +
                                                x.GetType().GetProperty("eDM_KeyID").GetValue(x, null) + ">" +
                                                x.GetType().GetProperty("eDM_KeyID").GetValue(x, null) + "\\<a/>",
                                                (x.GetType().GetProperty("eDM_Sender").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType().GetProperty("eDM_DocNum").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType().GetProperty("eDM_InvoiceType").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType().GetProperty("eDM_DocAlias").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType().GetProperty("eDM_VendorCode").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType().GetProperty("eDM_PORefNumber").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType().GetProperty("eDM_DeliveryNoteNumber").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType().GetProperty("eDM_DocDate").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType().GetProperty("eDM_PostDate").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType().GetProperty("eDM_nSubTotal").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType().GetProperty("eDM_VATAmount").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType().GetProperty("eDM_TotalAmt").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType().GetProperty("eDM_Currency").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType()
                                                    .GetProperty("eDM_ProcessingCenter")
                                                    .GetValue(x, null) ?? "")
                                                    .ToString(),
                                                (x.GetType().GetProperty("eDM_Department").GetValue(x, null) ?? "").ToString(),
                                                (x.GetType()
                                                    .GetProperty("eDM_vc_SystemRef").GetValue(x, null) ?? "")
                                                    .ToString(),
                                                (x.GetType()
                                                    .GetProperty("eDM_WorkFlowID").GetValue(x, null) ?? "")
                                                    .ToString(),
                                                (x.GetType().GetProperty("eDM_nUserID").GetValue(x, null) ?? "").ToString(),
                                                "<INPUT type='CHECKBOX' id='" + x.eDM_KeyID + "' name='chk_" + x.eDM_KeyID + "' " + "onclick='checkBoxClicked(\"" + x.eDM_KeyID + "\"," + Convert.ToInt32(invtype) + ",\"" + System.Web.HttpUtility.JavaScriptStringEncode(selectedBatch) + "\",\"" + System.Web.HttpUtility.JavaScriptStringEncode(selectedBatchSource) + "\",this.checked)'" + (x.__CHECKED__ ? "checked='checked'" : "") + "/>"
                                            }
                                    }
                                    : new
                                    {
                                        id = i,
                                        cell = new string[]
                                        {
                                            x.GetType().GetProperty("eDM_KeyID").GetValue(x, null).ToString(),
                                            x.GetType().GetProperty("eDM_Sender").GetValue(x, null).ToString(),
                                            x.GetType().GetProperty("Date of Document").GetValue(x, null).ToString(),
                                            x.GetType().GetProperty("Post Date").GetValue(x, null).ToString(),
                                            x.GetType().GetProperty("Net Sub-Total").GetValue(x, null).ToString(),
                                            x.GetType().GetProperty("Tax/VAT").GetValue(x, null).ToString(),
                                            x.GetType().GetProperty("Total Amount").GetValue(x, null).ToString(),
                                            x.GetType().GetProperty("Invoice Currency").GetValue(x, null).ToString(),
                                            x.GetType().GetProperty("Processing Center").GetValue(x, null).ToString(),
                                            x.GetType().GetProperty("Department").GetValue(x, null).ToString()
                                        }
                                    })).Skip((page - 1) * rows).Take(rows).ToArray();
                }
            }

            // total is the page count rounded up: 45 records at 20 rows gives 2.25, so 3. settings
            // is looked up from the caller type parsed from slctCall.
            var jsonData = new
            {
                total = (int)Math.Ceiling((double)totalRecordsCount / rows),
                page,
                records = totalRecordsCount,
                rows = approvedInvoices,
                settings = GetFieldSettings(Convert.ToInt32(invtype.Trim()))
            };
            // AllowGet only lifts Json's block on GET responses; the HttpPost attribute still
            // limits this action to POST requests.
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }
    }
}
