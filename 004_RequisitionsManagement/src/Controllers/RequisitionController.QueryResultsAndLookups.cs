/*
 * Serves the requisition item-search grid and a set of small lookups, each answering a POST with
 * JSON. GetQueryResults runs the user's saved item query through ExecuteQuery. ExecuteQuery adds a
 * filter on the creator and hands the conditions to the analytics layer. GetQueryResults then
 * drops duplicate rows, sorts by the grid's column and cuts out one page. The currency and
 * unit-of-measure lookups read the company named in the request, catch failures while shaping
 * their answer and return the message in an error field. The header lookup returns blank values
 * when the requisition is not found.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web.Mvc;
using mproveAnalytics;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Resources.Views.Logger;
using System.Collections.Generic;

namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionController : BaseController
    {
        /// <summary>
        /// Answers a paging grid request. sidx names the eDM_QueryItem property to sort by, sord
        /// gives the direction, page is 1-based and rows is the page size.
        /// </summary>
        [HttpPost]
        public ActionResult GetQueryResults(string sidx, string sord, int page, int rows)
        {
            // A missing "user" session entry leaves user null, so the Trim two lines down throws.
            string user = (string)Session["user"];
            string query = Request.Params.Get("query");
            // The query name is always "_items_" plus the trimmed user id, so the "query" request
            // value read above does not choose the query. For user "ab01 " the query run is
            // "_items_ab01".
            query = "_items_" + user.Trim();
            string error = string.Empty;
            var queryResult = ExecuteQuery(user, query, ref error);

            // Rows that agree on all twelve grouped columns fall into one group, and the group
            // keeps the smallest RowID as its representative. For example, three identical rows
            // with RowIDs 4, 7 and 9 become one entry with RowID 4.
            var r = (from q in queryResult
                     group q by new { q.Currency_ID, q.Item_Number, q.Item_Description, q.Cost_Category, q.Location, q.Project_Number, q.Quantity, q.Unit_Of_Measure, q.UnitCost, q.Account, q.Vendor_ID, q.Vendor_Name }
                         into gcs
                         select new
                         {
                             RowID = gcs.Min(x => x.RowID),
                             Currency_ID = gcs.Key.Currency_ID,
                             Item_Number = gcs.Key.Item_Number,
                             Item_Description = gcs.Key.Item_Description,
                             Cost_Category = gcs.Key.Cost_Category,
                             Location = gcs.Key.Location,
                             Project_Number = gcs.Key.Project_Number,
                             Quantity = gcs.Key.Quantity,
                             Unit_Of_Measure = gcs.Key.Unit_Of_Measure,
                             UnitCost = gcs.Key.UnitCost,
                             Account = gcs.Key.Account,
                             Vendor_ID = gcs.Key.Vendor_ID,
                             Vendor_Name = gcs.Key.Vendor_Name
                         }
                    );

            // The lookup is case-sensitive. When sidx is not a public property name of
            // eDM_QueryItem, propertyInfo is null, no sort or paging is done and the response
            // carries rows as null.
            var propertyInfo = typeof(eDM_QueryItem).GetProperty(sidx);

            // Joining the raw rows to the representatives on RowID keeps only the representative
            // rows. If RowIDs are unique, the count is therefore the number of distinct groups,
            // not the raw row count.
            int totalRecords = queryResult.Join(r,
                       myQueries => myQueries.RowID,
                       clst => clst.RowID,
                       (myQueries, clst) => myQueries).Count();

            object[] JsonData = null;
            int i = 0;
            string response = string.Empty;
            string sortorder = string.Empty;

            if (propertyInfo != null)
            {
                // Only the exact lowercase "desc" sorts descending; "DESC", an empty value or
                // anything else sorts ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    // The sort runs before Skip and Take, so the page is cut from the fully
                    // ordered list; page 3 with 10 rows skips 20. The nine cell strings follow a
                    // fixed column order, and the grid's columns must match it.
                    JsonData = queryResult.Join(r,
                       myQueries => myQueries.RowID,
                       clst => clst.RowID,
                       (myQueries, clst) => new { myQueries, clst })
                        .OrderByDescending(x => propertyInfo.GetValue(x.myQueries, null))
                        .Select(v => new
                        {
                            id = i++,
                            cell = new string[] { v.myQueries.Item_Number, v.myQueries.Item_Description, v.myQueries.Vendor_ID, v.myQueries.Vendor_Name, v.myQueries.Quantity.ToString(), v.myQueries.UnitCost.ToString(), v.myQueries.Unit_Of_Measure, v.myQueries.Location, v.myQueries.Account.ToString() }
                        }).Skip((page - 1) * rows)
                        .Take(rows)
                        .ToArray();
                }
                else
                {
                    JsonData = queryResult.Join(r,
                       myQueries => myQueries.RowID,
                       clst => clst.RowID,
                       (myQueries, clst) => new { myQueries, clst })
                        .OrderBy(x => propertyInfo.GetValue(x.myQueries, null))
                        .Select(v => new
                        {
                            id = i++,
                            cell = new string[] { v.myQueries.Item_Number, v.myQueries.Item_Description, v.myQueries.Vendor_ID, v.myQueries.Vendor_Name, v.myQueries.Quantity.ToString(), v.myQueries.UnitCost.ToString(), v.myQueries.Unit_Of_Measure, v.myQueries.Location, v.myQueries.Account.ToString() }
                        }).Skip((page - 1) * rows)
                        .Take(rows)
                        .ToArray();
                }
            }

            // total is the page count rounded up, so 23 records at 10 a page gives 3. records
            // carries the de-duplicated count from above.
            var d = new
            {
                total = (int)Math.Ceiling((double)totalRecords / (double)rows),
                page = page,
                records = totalRecords,
                rows = JsonData
            };
            return Json(d, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Method returns the Query Items given the user ID  and query name
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="queryname"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        private List<eDM_QueryItem> ExecuteQuery(string user_id, string queryname, ref string error)
        {
            // Loads every stored condition for this user and query name. Both sides are trimmed,
            // so padding in the stored columns does not stop a match. ToList gives a list the
            // creator condition can be added to.
            List<eDMQueryDetails> queryDetails = _queriesUnitOfWork.QueryDetailsRepository.Get().Where(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).ToList(); ;


            eDMQuery context = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim())
                .Select(q => q).FirstOrDefault();

            // The creator condition is added after the saved ones and joined with AND. It is added
            // whether or not any saved conditions or query header exist, so with none it is the
            // only filter.
            eDMQueryDetails queryDetailItem = new eDMQueryDetails();
            queryDetailItem.USERID = user_id.Trim();
            queryDetailItem.FieldName = "Creator";
            queryDetailItem.FromString = user_id.Trim();
            queryDetailItem.QueryOperation = mProveQuery.QueryOperationShort("Equals");
            queryDetailItem.QueryType = mProveQuery.QueryTypeShort("String");
            queryDetailItem.LinkOperation = mProveQuery.LinkOperationShort("AND");
            queryDetails.Add(queryDetailItem);

            // The analytics layer turns the condition list into result rows and writes any failure
            // message into error.
            var response = _queriesUnitOfWork.Analytics.GetQueryItemResults(queryDetails, ref error);

            return response;
        }

        [HttpPost]
        public ActionResult GetCurrencies()
        {
            // slctCompany picks the company. The repository call on the next line sits outside the
            // try, so only the projection into id, name and decplcur strings is guarded.
            string slctCompany = Request.Params.Get("slctCompany");
            var currencies = _unitOfWork.CompanyRepository.GetCompanyCurrencies(slctCompany).ToList();
            Array JsonData = null;
            string error = "";

            try
            {
                JsonData = currencies.Select(mylist => new { id = mylist.CURNCYID.ToString(), name = mylist.CRNCYDSC.ToString(), decplcur = mylist.DECPLCUR.ToString() }).ToArray();
            }
            catch (Exception ex)
            {
                // On failure the response still has the same shape: rows stays null and error
                // carries the message.
                error = ex.Message;
                Logger.Error(LoggerStrings.MSG3, ex);
            }

            var JsonResult = new { error = error, rows = JsonData };

            ActionResult Result = Json(JsonResult, JsonRequestBehavior.AllowGet);
            return Result;
        }

        [HttpPost]
        public ActionResult GetCurrencyForVendor()
        {
            // vendid is upper-cased before use; a missing vendid makes ToUpper throw before the
            // try is reached.
            string slctCompany = Request.Params.Get("slctCompany");
            string sVendorID = Request.Params.Get("vendid");
            string cur = string.Empty;
            string isocurrc = string.Empty;
            int? dec = 0;
            string error = "";
            sVendorID = sVendorID.ToUpper();

            // The vendor list for the company is loaded in full and filtered in memory. The
            // trimmed stored id must equal the upper-cased request value exactly, so a stored
            // lowercase id never matches.
            var vendor = _unitOfWork.VendorRepository.GetVendors(slctCompany).ToList().Where(mylist => mylist.VENDORID.Trim() == sVendorID).FirstOrDefault();

            try
            {
                // An unknown vendor gives an empty id and decplcur 0 with no error.
                if (vendor != null)
                {
                    // If the vendor's currency is not among the company's currencies, currency is
                    // null. cur has already been set on the next line when the read of ISOCURRC
                    // throws, so the response carries the vendor's currency id, decplcur 0 and the
                    // error message.
                    var currency = _unitOfWork.CompanyRepository.GetCompanyCurrencies(slctCompany).ToList().Where(mylist => mylist.CURNCYID.Trim() == vendor.CURNCYID.Trim()).FirstOrDefault();
                    cur = vendor.CURNCYID.Trim();
                    isocurrc = currency.ISOCURRC;
                    dec = currency.DECPLCUR;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Logger.Error(LoggerStrings.MSG3, ex);
            }

            var JsonResult = new { error = error, id = cur, decplcur = dec };

            return Json(JsonResult, JsonRequestBehavior.AllowGet);
        }
        [HttpPost]
        public ActionResult GetUofms()
        {
            // The units listed can be narrowed by the "UofM" application setting.
            string slctCompany = Request.Params.Get("slctCompany");
            var unitsOfMeasure = _unitOfWork.CompanyRepository.GetCompanyUofM(slctCompany);
            Array JsonData = null;
            string error = "";
            string restUofM = string.Empty;
            try
            {
                // A missing setting makes AppSettings return null and Trim throw. The exception is
                // logged, restUofM stays empty and every unit is returned.
                if (ConfigurationManager.AppSettings["UofM"].Trim() != string.Empty)
                    restUofM = ConfigurationManager.AppSettings["UofM"].Trim();
            }
            catch (Exception ex)
            {
                Logger.Error(LoggerStrings.MSG2 + " UofM", ex);
            }

            try
            {
                // The filter is a substring test on the setting's text. With "EACH,BOX", both
                // "EACH" and "EA" pass.
                if (restUofM != "")
                    JsonData = unitsOfMeasure.Where(mylist => restUofM.Contains(mylist.UOFM.ToString())).Select(mylist => new { id = mylist.UOFM.ToString() }).ToArray();
                else
                    JsonData = unitsOfMeasure.Select(mylist => new { id = mylist.UOFM.ToString() }).ToArray();
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Logger.Error(LoggerStrings.MSG4, ex);
            }

            var JsonResult = new { error = error, rows = JsonData };

            return Json(JsonResult, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetItemUofms()
        {
            // Lists the unit codes set up for the item named in sitem within the company; as in
            // GetCurrencies, only the projection is guarded.
            string slctCompany = Request.Params.Get("slctCompany");
            string sItem = Request.Params.Get("sitem");
            var itemUnitsOfMeasure = _unitOfWork.ItemRepository.GetUnitsOfMeasure(slctCompany, sItem);
            Array JsonData = null;
            string error = "";

            try
            {
                JsonData = itemUnitsOfMeasure.Select(mylist => new { id = mylist.UOFM.ToString() }).ToArray();
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Logger.Error(LoggerStrings.MSG4, ex);
            }

            var JsonResult = new { error = error, rows = JsonData };
            return Json(JsonResult, JsonRequestBehavior.AllowGet);
        }


        [HttpPost]
        public ActionResult GetRequisitionHdr()
        {
            // When no requisition has this id, every field is blank except DOCTYPE and LineCount,
            // which are "0", so the caller gets the same keys either way.
            string reqnumber = Request.Params.Get("slctReqnumber");
            Requisition myRequisition = _unitOfWork.RequisitionRepository.GetByID(reqnumber);

            var JsonResult = new
            {
                eDM_Requisition_ID = myRequisition == null ? "" : myRequisition.eDM_Requisition_ID.ToString(),
                DOCTYPE = myRequisition == null ? "0" : myRequisition.DOCTYPE.ToString(),
                DOCDATE = myRequisition == null ? "" : myRequisition.DOCDATE.ToString(),
                SUBTOTAL = myRequisition == null ? "" : myRequisition.SUBTOTAL.ToString(),
                ORSUBTOT = myRequisition == null ? "" : myRequisition.ORSUBTOT.ToString(),
                CURNCYID = myRequisition == null || myRequisition.CURNCYID == null ? "" : myRequisition.CURNCYID.ToString(),
                Status = myRequisition == null ? "" : myRequisition.Status.ToString(),
                USERID = myRequisition == null ? "" : myRequisition.USERID.ToString(),
                INTERID = myRequisition == null ? "" : myRequisition.INTERID.ToString(),
                LineCount = myRequisition == null || myRequisition.RequisitionLines == null? "0" : myRequisition.RequisitionLines.Count.ToString(),
            };
            return Json(JsonResult, JsonRequestBehavior.AllowGet);
        }
    }
}
