/*
 * Serves the enquiry screens. Page actions put the session user, the request's id and a query name
 * into ViewBag for their views, and POST actions answer the page scripts with JSON. Saved
 * enquiries are kept in two repositories reached through the injected unit of work: a header row
 * (eDMQuery) that holds a query object, and numbered filter lines (eDMQueryDetails). Both are
 * matched on the trimmed user id and query name. When no query name is sent, most actions fall
 * back to "_" plus the user id, while the item actions always use "_items_" plus the user id.
 * Line-level actions rebuild QueryViewModel's display lines from the stored rows and map the
 * posted queryline back to a stored LineNumber before they read, change or delete it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System.Linq.Expressions;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using mproveAnalytics;
using RequisitionsManagement.ViewModel;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// NoStore with a zero duration asks that no response from these actions be cached, so each
    /// call reflects the current session and the stored filters.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class EnquiryDetailsController : BaseController
    {
        #region private fields
        /// <summary>
        /// Holds both repositories and the Save call. Inserts, updates and deletes made through its
        /// repositories are written only when an action calls Save.
        /// </summary>
        private IeDMQueriesUnitOfWork _queriesUnitOfWork;
        #endregion

        /// <summary>
        /// A null unit of work fails construction with a ValriTixException that wraps an
        /// ArgumentNullException. The logger is handed to the base controller, and the actions log
        /// through its Logger.
        /// </summary>
        public EnquiryDetailsController(
            IeDMQueriesUnitOfWork queriesUnitOfWork,
            ILoggingService logger) : base(logger)
        {
            if (queriesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));

            _queriesUnitOfWork = queriesUnitOfWork;
        }

        /// <summary>
        /// Needs a string in Session["user"]; without one the cast gives null and Trim throws.
        /// queryname falls back to "_" plus the trimmed user id, so user "AB12 " gets "_AB12". The
        /// Expenses and Sales session values go to the view as they are, or 0 when unset.
        /// </summary>
        public ViewResult EnquiryDetails()
        {
            string user_Id = (string)Session["user"];
            ViewBag.user_id = user_Id.Trim();
            ViewBag.search_id = Request.Params.Get("id");
            ViewBag.queryname = Request.Params.Get("queryname") != null ? Request.Params.Get("queryname").Trim() : "_" + user_Id.Trim();
            ViewBag.expsoptn = Session["Expenses"] != null ? Session["Expenses"] : 0;
            ViewBag.salsoptn = Session["Sales"] != null ? Session["Sales"] : 0;
            return View();
        }

        /// <summary>
        /// Same setup as EnquiryDetails without the expense and sales options. The id parameter is
        /// passed through unchecked and may be null.
        /// </summary>
        public ViewResult Search()
        {
            string user_Id = (string)Session["user"];
            ViewBag.user_id = user_Id.Trim();
            ViewBag.search_id = Request.Params.Get("id");
            ViewBag.queryname = Request.Params.Get("queryname") != null ? Request.Params.Get("queryname").Trim() : "_" + user_Id.Trim();
            return View();
        }

        /// <summary>
        /// Same ViewBag setup as Search, rendering its own view; the receipt, expense and sales
        /// pages below follow the same pattern.
        /// </summary>
        public ViewResult SearchInvoices()
        {
            string user_Id = (string)Session["user"];
            ViewBag.user_id = user_Id.Trim();
            ViewBag.search_id = Request.Params.Get("id");
            ViewBag.queryname = Request.Params.Get("queryname") != null ? Request.Params.Get("queryname").Trim() : "_" + user_Id.Trim();
            return View();
        }

        public ViewResult SearchReceipt()
        {
            string user_Id = (string)Session["user"];
            ViewBag.user_id = user_Id.Trim();
            ViewBag.search_id = Request.Params.Get("id");
            ViewBag.queryname = Request.Params.Get("queryname") != null ? Request.Params.Get("queryname").Trim() : "_" + user_Id.Trim();

            return View();
        }

        public ViewResult SearchExpense() 
        {
            string user_Id = (string)Session["user"];
            ViewBag.user_id = user_Id.Trim();
            ViewBag.search_id = Request.Params.Get("id");
            ViewBag.queryname = Request.Params.Get("queryname") != null ? Request.Params.Get("queryname").Trim() : "_" + user_Id.Trim();
            return View();
        }

        public ViewResult SearchSales()
        {
            string user_Id = (string)Session["user"];
            ViewBag.user_id = user_Id.Trim();
            ViewBag.search_id = Request.Params.Get("id");
            ViewBag.queryname = Request.Params.Get("queryname") != null ? Request.Params.Get("queryname").Trim() : "_" + user_Id.Trim();
            return View();
        }

        /// <summary>
        /// Item pages always use the per-user items query. SetItemQueryName ignores the empty name
        /// passed in and returns "_items_" plus the trimmed user id. When company is sent it is
        /// trimmed into usercmpn_id, otherwise that value is an empty string.
        /// </summary>
        public ViewResult RequisitionItemSearch()
        {
            string user_Id = (string)Session["user"];
            ViewBag.user_id = user_Id.Trim();
            ViewBag.search_id = Request.Params.Get("id");
            ViewBag.usercmpn_id = Request.Params.Get("company") != null ? Request.Params.Get("company").Trim() : string.Empty;
            string queryname = "";
            string iQueryname = SetItemQueryName(queryname, user_Id);
            ViewBag.queryname = iQueryname;
            return View();
        }

        /// <summary>
        /// Same items query name and company handling as RequisitionItemSearch, for the expense
        /// line view.
        /// </summary>
        public ViewResult ExpenseLineSearch()
        {
            string user_Id = (string)Session["user"];
            ViewBag.user_id = user_Id.Trim();
            ViewBag.search_id = Request.Params.Get("id");
            ViewBag.usercmpn_id = Request.Params.Get("company") != null ? Request.Params.Get("company").Trim() : string.Empty;
            string queryname = "";
            string iQueryname = SetItemQueryName(queryname, user_Id);
            ViewBag.queryname = iQueryname;
            return View();
        }
      
        /// <summary>
        /// Reads the query name from id rather than queryname, and defaults null or empty to "_"
        /// plus the trimmed user id. user_id goes to the view untrimmed here, unlike on the search
        /// pages, and queryline is passed on as sent.
        /// </summary>
        public ViewResult UpdateLine()
        {
            string user_Id = (string)Session["user"];
            string queryname = Request.Params.Get("id");
            if(queryname == null || queryname == string.Empty) queryname = "_" + user_Id.Trim();
            ViewBag.queryname = queryname;
            ViewBag.queryline = Request.Params.Get("queryline");
            ViewBag.user_id = user_Id;
            return View();
        }

        /// <summary>
        /// Like UpdateLine, plus the company value. The name still comes from id with the "_"
        /// default, so this page gets the items query name only if the caller sends it as id.
        /// </summary>
        public ViewResult UpdateItemLine()
        {
            string user_Id = (string)Session["user"];
            string queryname = Request.Params.Get("id");
            if (queryname == null || queryname == string.Empty) queryname = "_" + user_Id.Trim();
            ViewBag.queryname = queryname;
            ViewBag.queryline = Request.Params.Get("queryline");
            ViewBag.user_id = user_Id;
            ViewBag.usercmpn_id = Request.Params.Get("company") != null ? Request.Params.Get("company").Trim() : string.Empty;
            return View();
        }

        /// <summary>
        /// The library call and the array conversion both sit inside the try. Any failure is logged
        /// and returned as error, with data left null, instead of failing the request. Each element
        /// is a pair of strings from GetFieldNamesList.
        /// </summary>
        [HttpPost]
        public ActionResult GetFieldNames()
        {
            System.Array FieldNameList = null;
            string err = "";
            try
            {
                List<Tuple<string, string>> fields = mProveQuery.GetFieldNamesList();
                FieldNameList = fields.ToArray();
            }
            catch (Exception ex) 
            {
                err = ex.Message;
                Logger.Error("GetFieldNames error", ex);
            }
            var response = new { error = err, data = FieldNameList };
            return Json(response, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Here the mProveQuery call runs before the try, so an exception from it leaves the
        /// action; only the ToArray conversion is guarded. GetQueryTypes and GetQueryOperations
        /// have the same shape.
        /// </summary>
        [HttpPost]
        public ActionResult GetItemFieldNames()
        {
            List<string> items = mProveQuery.GetItemFieldNames();
            System.Array ItemFieldNameList = null;
            string err = "";
            try
            {
                ItemFieldNameList = items.ToArray();
            }
            catch (Exception ex)
            {
                err = ex.Message;
                Logger.Error(ex.Message, ex);
            }
            var response = new { error = err, data = ItemFieldNameList };
            return Json(response, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the query type names as {error, data}. The create and update actions turn a
        /// chosen name back into a stored code with QueryTypeShort.
        /// </summary>
        [HttpPost]
        public ActionResult GetQueryTypes()
        {
            List<string> qts = mProveQuery.GetQueryTypes();
            System.Array QueryTypesList = null;
            string err = "";
            try
            {
                QueryTypesList = qts.ToArray();
            }
            catch (Exception ex)
            {
                err = ex.Message;
                Logger.Error(ex.Message, ex);
            }
            var response = new { error = err, data = QueryTypesList };
            return Json(response, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the operation names. A posted operation is later turned into a stored code by
        /// QueryOperationShort.
        /// </summary>
        [HttpPost]
        public ActionResult GetQueryOperations()
        {
            List<string> qos = mProveQuery.GetQueryOperations();
            System.Array QueryOperationsList = null;
            string err = "";
            try
            {
                QueryOperationsList = qos.ToArray();
            }
            catch (Exception ex)
            {
                err = ex.Message;
                Logger.Error(ex.Message, ex);
            }
            var response = new { error = err, data = QueryOperationsList };
            return Json(response, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Looks up the type for one field name. error is always empty, and whatever mProveQuery
        /// returns is sent as data.
        /// </summary>
        [HttpPost]
        public ActionResult GetQueryType(string fieldName)
        {
            string qt = mProveQuery.GetQueryType(fieldName);
            string err = "";
            var response = new { error = err, data = qt };
            return Json(response, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Item variant of GetQueryType, with the same always-empty error.
        /// </summary>
        [HttpPost]
        public ActionResult GetQueryItemType(string fieldName)
        {
            string item = mProveQuery.GetQueryItemType(fieldName);
            string err = "";
            var response = new { error = err, data = item };
            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetQueryFilter()
        {
            string queryname = Request.Params.Get("queryname");
            string queryline = Request.Params.Get("queryline");
            string user_id = (string)Session["user"];
            if (queryname == null || queryname == string.Empty) queryname = "_" + user_id.Trim();
            mproveAnalytics.IeDMQueryDetailsRepository queriesDetailsManager = _queriesUnitOfWork.QueryDetailsRepository;
            // Both sides of each comparison are trimmed, so padding in stored or posted values
            // does not stop a match. The null second argument is passed straight to the
            // repository's Get.
            IEnumerable<eDMQueryDetails> myQuery = queriesDetailsManager.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim(),null);
            List<eDMQueryDetails> myTrimedQuery = myQuery.Select(q => q).ToList();
            QueryViewModel QueryVM = new QueryViewModel(myTrimedQuery);

            IEnumerable<FormattedFilter> myFormattedQuery = QueryVM.GetFormmattedQuery();
            FormattedFilter myLine = myFormattedQuery.Where(f => f.LineNumber.ToString() == queryline).FirstOrDefault();
            // An OriginalLine of -1 marks a display line with no stored row behind it. Such lines,
            // and a queryline that matches nothing, take the else branch.
            if (myLine != null && myLine.OriginalLine != -1)
            {
                // Maps the display line back to the stored row by LineNumber, then turns the
                // stored link, operation and type codes into text through mProveQuery. Dates use
                // the server culture's short format, so the 1900 placeholder written by the create
                // actions comes back here as a real date.
                eDMQueryDetails myFilter = myTrimedQuery.Where(qd => qd.LineNumber == myLine.OriginalLine).FirstOrDefault();
                var fl = myLine == null ? null : new
                {
                    Field = myFilter.FieldName.Trim(),
                    From = myFilter.FromDate.ToShortDateString(),
                    FromDecimal = myFilter.FromDecimal.ToString(),
                    FromString = myFilter.FromString,
                    LinkOperation = mProveQuery.LinkOperationSTR(myFilter.LinkOperation).Trim(),
                    Operation = mProveQuery.QueryOperationSTR(myFilter.QueryOperation).Trim(),
                    QueryType = mProveQuery.QueryTypeStr(myFilter.QueryType).Trim(),
                    To = myFilter.ToDate.ToShortDateString(),
                    ToDecimal = myFilter.ToDecimal.ToString(),
                    ToString = myFilter.ToString
                };
                return Json(fl, JsonRequestBehavior.AllowGet);
            }
            else
            {
                // Without a stored row, only the field name and the formatted operation are known.
                // The operation text fills both LinkOperation and Operation, and every other value
                // is empty. When no line matched at all, fl is null and the JSON body is null.
                var fl = myLine == null ? null : new
                {
                    Field = myLine.FieldName.Trim(),
                    From = string.Empty,
                    FromDecimal = string.Empty,
                    FromString = string.Empty,
                    LinkOperation = myLine.QueryOperation,
                    Operation = myLine.QueryOperation,
                    QueryType = string.Empty,
                    To = string.Empty,
                    ToDecimal = string.Empty,
                    ToString = string.Empty,
                };
                return Json(fl, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Returns the saved header's name and query object, or two empty strings when the user has
        /// no header under that name.
        /// </summary>
        [HttpPost]
        public ActionResult GetQueryHeader()
        {
            string queryname = Request.Params.Get("queryname");
            string user_id = (string)Session["user"];
            if (queryname == null || queryname == string.Empty) queryname = "_" + user_id.Trim();
            mproveAnalytics.IeDMQueryRepository queriesManager = _queriesUnitOfWork.QueryRepository;
            // Trimmed match on user and name; if several headers match, the first one the
            // repository returns is used.
            IEnumerable<eDMQuery> myQuery = queriesManager.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim(),null);
            eDMQuery QueryDetails = myQuery.Select(q => q).FirstOrDefault();

            var qh = new {
                myQueryName = QueryDetails != null ? QueryDetails.QueryName.ToString().Trim():"",
                myQueryObject = QueryDetails != null ? QueryDetails.QueryObject.ToString() : ""
                  };
            return Json(qh, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Serves one page of the filter grid. Only sord affects ordering, which is always by
        /// LineNumber. queryname is not defaulted here, so the caller must send it.
        /// </summary>
        [HttpPost]
        public ActionResult GetQueries(string sidx, string sord, int page, int rows)
        {
            string user_id = (string)Session["user"];
            string queryname = Request.Params.Get("queryname");

            mproveAnalytics.IeDMQueryDetailsRepository queriesDetailsManager = _queriesUnitOfWork.QueryDetailsRepository;
            IEnumerable<eDMQueryDetails> myQueryList = queriesDetailsManager.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim(),null);
            List<eDMQueryDetails> queriesDetails = myQueryList.Select(qd => qd).ToList();
            QueryViewModel formattedQueries = new QueryViewModel(queriesDetails);

            IEnumerable<FormattedFilter> myActiveQueries = formattedQueries.GetFormmattedQuery();
            // Counts display lines, not stored rows, so total and records follow what the grid
            // shows.
            int totalRecords = myActiveQueries.Count();

            Array jsonData = null;
            // i is captured by the projection and goes up for every row the projection runs on.
            // Skip pulls the skipped rows through the Select, so with page 2 and rows 10 the first
            // returned row has i equal to 10.
            int i = 0; 
            string field = "";
            string cell = "";

            // Ordinal comparison: only the exact lowercase "desc" sorts descending; "DESC" or any
            // other value sorts ascending.
            if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
            {
                // Each cell holds the query name, line number and field name, with Vendor ID and
                // Vendor Name swapped for localized resource strings. Then come the operation, the
                // type, the operation again, and From and To. For Date lines the first ten
                // characters are kept, and the 01/01/1900 placeholder is shown as blank.
                jsonData = myActiveQueries.OrderByDescending(myQueries => myQueries.LineNumber)
                  .Select(myQueries => new {
                      i = i++,
                      cell = new string[] {
                        queryname.Trim(),
                         myQueries.LineNumber.ToString(),
                        (myQueries.FieldName.Trim()=="Vendor ID")?RequisitionsManagement.Resources.Views.EnquiryDetailsStrings.VendorID:
                        (myQueries.FieldName.Trim()=="Vendor Name")?RequisitionsManagement.Resources.Views.EnquiryDetailsStrings.VendorName:myQueries.FieldName.Trim(),
                        myQueries.QueryOperation,myQueries.QueryType,
                        myQueries.QueryOperation,
                        (myQueries.QueryType=="Date")?((myQueries.From.Substring(0,10)=="01/01/1900")?"":myQueries.From.Substring(0,10)):myQueries.From,
                        (myQueries.QueryType=="Date")?((myQueries.To.Substring(0,10)=="01/01/1900")?"":myQueries.To.Substring(0,10)):myQueries.To
                    }
                  })
                  .Skip((page - 1) * rows)
                  .Take(rows)
                  .ToArray();
            }
            else
            {
                // Same projection as the descending branch, in ascending order, so a change to the
                // cell layout must be made in both branches.
                jsonData = myActiveQueries.OrderBy(myQueries => myQueries.LineNumber)
                  .Select(myQueries => new
                  {
                      i = i++,
                      cell = new string[] {
                        queryname.Trim(),
                        myQueries.LineNumber.ToString(),
                        (myQueries.FieldName.Trim()=="Vendor ID")?RequisitionsManagement.Resources.Views.EnquiryDetailsStrings.VendorID:
                        (myQueries.FieldName.Trim()=="Vendor Name")?RequisitionsManagement.Resources.Views.EnquiryDetailsStrings.VendorName:myQueries.FieldName.Trim(),
                        myQueries.QueryOperation,myQueries.QueryType,
                        myQueries.QueryOperation,
                        (myQueries.QueryType=="Date")?((myQueries.From.Substring(0,10)=="01/01/1900")?"":myQueries.From.Substring(0,10)):myQueries.From,
                        (myQueries.QueryType=="Date")?((myQueries.To.Substring(0,10)=="01/01/1900")?"":myQueries.To.Substring(0,10)):myQueries.To
                    }                      
                  })
                  .Skip((page - 1) * rows)
                  .Take(rows)
                  .ToArray();
            }

            // total is the page count rounded up: 25 records with rows 10 give 3 pages.
            var itemActionsTableData = new {total = (int)Math.Ceiling((double)totalRecords / (double)rows), page = page, records = totalRecords, rows = jsonData };
            return Json(itemActionsTableData, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Appends a filter line to the user's named or default query, numbered one past the
        /// highest stored LineNumber, and reports the outcome as {data, error}.
        /// </summary>
        [HttpPost]
        public ActionResult CreateFilter() 
        {
            string queryname = Request.Params.Get("queryname");
            string user_id = (string)Session["user"];
            DateTime dt;
            string msg = string.Empty;
            bool success = true;
            try
            {
                if (queryname == null || queryname == string.Empty) queryname = "_" + user_id.Trim();
                int maxlinenumber = 1;
                try
                {
                    mproveAnalytics.IeDMQueryDetailsRepository queriesDetailsManager = _queriesUnitOfWork.QueryDetailsRepository;
                    IEnumerable<eDMQueryDetails> myQuery = queriesDetailsManager.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim());
                    maxlinenumber = myQuery.Select(q => q.LineNumber).Max();

                }
                catch (Exception ex) 
                {
                    // For a query with no lines this fallback of 1 is then incremented, so the
                    // first line created here is numbered 2, whereas CreateItemFilter starts at 1.
                    maxlinenumber = 1;
                    Logger.Error("CreateFilter error", ex);
                }
                maxlinenumber++;

                eDMQueryDetails myFilter = new eDMQueryDetails();
                myFilter.QueryName = queryname.Trim();
                myFilter.USERID = user_id.Trim();
                myFilter.LineNumber = (short)(maxlinenumber);
                myFilter.FieldName = Request.Params.Get("fieldname");
                // Operation and type names are stored as codes through QueryOperationShort and
                // QueryTypeShort; GetQueryFilter converts them back to text.
                myFilter.QueryOperation = mProveQuery.QueryOperationShort(Request.Params.Get("operation"));
                myFilter.QueryType = mProveQuery.QueryTypeShort(Request.Params.Get("querytype"));

                try
                {
                    // An empty datefrom gives default(DateTime), year 1, and a missing one makes
                    // ToString throw. Parsing expects dd/MM/yyyy in the current culture, and any
                    // failure is logged and replaced by 1900-01-01.
                    dt = Request.Params["datefrom"].ToString() == "" ? default(DateTime) : DateTime.ParseExact(Request.Params["datefrom"], "dd/MM/yyyy", null);
                    // Years after 1900 keep only the date part. Year 1900 or earlier, including
                    // the empty case, becomes 1900-01-01, the value the grid shows as blank. For
                    // example, 15/03/1899 is stored as 1900-01-01.
                    if (dt.Year > 1900)
                        dt = dt.Date;
                    else
                        dt = new DateTime(1900, 1, 1);
                } catch (Exception ex) 
                {
                    dt = new DateTime(1900, 1, 1);
                    Logger.Error("CreateFilter error 2", ex);
                }
                myFilter.FromDate = dt;
                // Convert.ToDecimal parses in the current culture. Text that is not a number
                // throws, which skips the Insert and returns a failure message.
                myFilter.FromDecimal = (Request.Params.Get("decimalfrom") != null && Request.Params.Get("decimalfrom") != string.Empty) ? Convert.ToDecimal(Request.Params.Get("decimalfrom")) : Convert.ToDecimal(0);
                // A missing string bound is stored as empty text rather than null.
                myFilter.FromString = (Request.Params.Get("stringfrom") == null) ? "" : Request.Params.Get("stringfrom");
                try
                {
                    // The to date follows the same empty, parse and 1900 rules as the from date.
                    dt = Request.Params["dateto"].ToString() == "" ? default(DateTime) : DateTime.ParseExact(Request.Params["dateto"], "dd/MM/yyyy", null);
                    if (dt.Year > 1900)
                        dt = dt.Date;
                    else
                        dt = new DateTime(1900, 1, 1);
                } catch (Exception ex) 
                {
                    dt = new DateTime(1900, 1, 1);
                    Logger.Error("CreateFilter error 3", ex);
                }
                myFilter.ToDate = dt;
                myFilter.ToDecimal = (Request.Params.Get("decimalto") != null && Request.Params.Get("decimalto") != string.Empty) ? Convert.ToDecimal(Request.Params.Get("decimalto")) : Convert.ToDecimal(0);
                myFilter.ToString = (Request.Params.Get("stringto") == null) ? "" : Request.Params.Get("stringto");

                // Insert only stages the row; nothing reaches the store until Save.
                _queriesUnitOfWork.QueryDetailsRepository.Insert(myFilter);
                _queriesUnitOfWork.Save();
            }
            catch (Exception ex)
            {
                msg = "Operation failed. Error: " + ex.Message;
                success = false;
                Logger.Error("CreateFilter error 4", ex);
            }
            var result = new { data = success, error = msg };
            return Json(result, JsonRequestBehavior.AllowGet);
            
        }
  
        /// <summary>
        /// Changes the stored row behind a display line. When that line's operation is AND or OR
        /// and linkoperation is sent, only its link code changes. Otherwise the field, operation,
        /// type and bounds are replaced from the request.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateFilter()
        {
            DateTime dt;
            string msg = string.Empty;
            bool success = true; 
            string queryname = Request.Params.Get("queryname");
            string queryline = Request.Params.Get("queryline");
            string user_id = (string)Session["user"];
            try
            {
                if (queryname == null || queryname == string.Empty) queryname = "_" + user_id.Trim();
                string linkoperation = Request.Params.Get("linkoperation");
                eDMQueryDetails myFilter = null;
                mproveAnalytics.IeDMQueryDetailsRepository queriesDetailsManager = _queriesUnitOfWork.QueryDetailsRepository;
                IEnumerable<eDMQueryDetails> myQuery = queriesDetailsManager.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim(), null);
                List<eDMQueryDetails> myTrimedQuery = myQuery.Select(q => q).ToList();
                QueryViewModel QueryVM = new QueryViewModel(myTrimedQuery);

                IEnumerable<FormattedFilter> myFormattedQuery = QueryVM.GetFormmattedQuery();
                // The display line is mapped back through OriginatingLine here, while
                // GetQueryFilter and DeleteFilter use OriginalLine.
                FormattedFilter myLine = myFormattedQuery.Where(f => f.LineNumber.ToString() == queryline).FirstOrDefault();
                if (myLine != null)
                {
                    myFilter = myTrimedQuery.Where(qd => qd.LineNumber == myLine.OriginatingLine).FirstOrDefault();
                    // Any other line discards linkoperation, so sending it for an ordinary filter
                    // leads to a full edit instead.
                    linkoperation = (myLine.QueryOperation.Trim() == "AND" || myLine.QueryOperation.Trim() == "OR") ? linkoperation : string.Empty;

                }

                if (linkoperation != null && linkoperation != string.Empty && myFilter != null)
                {
                    // Only the trimmed text "0" gives link code 0; any other non-empty value, such
                    // as "1" or "OR", gives 1.
                    if (linkoperation.Trim() == "0")
                        myFilter.LinkOperation = 0;
                    else
                        myFilter.LinkOperation = 1;
                }
                else 
                {
                    if (myFilter != null)
                    {
                        // Posted values replace the stored ones outright, so leaving fieldname out
                        // of the request stores null rather than keeping the old field.
                        myFilter.FieldName = Request.Params.Get("fieldname");
                        myFilter.QueryOperation = mProveQuery.QueryOperationShort(Request.Params.Get("operation"));
                        myFilter.QueryType = mProveQuery.QueryTypeShort(Request.Params.Get("querytype"));
                        string operation = Request.Params.Get("operation");
                        try
                        {
                            // Unlike CreateFilter, this path stores the parsed date as given. An
                            // empty value gives the 1900 placeholder, and the time part is not
                            // cut off.
                            dt = Request.Params["datefrom"].ToString() == "" ? new DateTime(1900, 1, 1) : DateTime.ParseExact(Request.Params["datefrom"], "dd/MM/yyyy", null);
                        }
                        catch (Exception)
                        {
                            dt = new DateTime(1900, 1, 1);
                        }
                        myFilter.FromDate = dt;
                        // Convert.ToDecimal returns 0 for a null string but throws for an empty
                        // one, so a missing or empty field is stored as 0 here.
                        myFilter.FromDecimal = (Request.Params.Get("decimalfrom") != null && Request.Params.Get("decimalfrom") != string.Empty) ? Convert.ToDecimal(Request.Params.Get("decimalfrom")) : Convert.ToDecimal(0);
                        myFilter.FromString = (Request.Params.Get("stringfrom") == null) ? "" : Request.Params.Get("stringfrom");

                        try
                        {
                            dt = Request.Params["dateto"].ToString() == "" ? new DateTime(1900, 1, 1) : DateTime.ParseExact(Request.Params["dateto"], "dd/MM/yyyy", null);
                        }
                        catch (Exception)
                        {
                            dt = new DateTime(1900, 1, 1);
                        }
                        // Only the Between operation keeps upper bounds. Every other operation
                        // resets them to the 1900 date, zero and empty text, so no old To value
                        // remains on a single-value filter.
                        if (operation == "Between")
                        {
                            myFilter.ToDate = dt;
                            myFilter.ToDecimal = (Request.Params.Get("decimalto") != null && Request.Params.Get("decimalto") != string.Empty) ? Convert.ToDecimal(Request.Params.Get("decimalto")) : Convert.ToDecimal(0);
                            myFilter.ToString = (Request.Params.Get("stringto") == null) ? "" : Request.Params.Get("stringto");
                        }
                        else
                        {
                            myFilter.ToDate = new DateTime(1900, 1, 1);
                            myFilter.ToDecimal = Convert.ToDecimal(0);
                            myFilter.ToString = string.Empty;
                        }
                    }
                }

                // Update and Save run after either branch, so the link-only change and the full
                // edit are saved the same way.
                _queriesUnitOfWork.QueryDetailsRepository.Update(myFilter);
                _queriesUnitOfWork.Save();

            }
            catch (Exception ex)
            {
                msg = "Operation failed. Error: " + ex.Message;
                success = false;
                Logger.Error("UpdateFilter error", ex);
            }
            var result = new { data = success, error = msg };
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Removes the stored row behind the posted display line, found through OriginalLine. If no
        /// line or row matches, nothing is deleted and the response still reports success.
        /// </summary>
        [HttpPost]
        public ActionResult DeleteFilter()
        {
            string queryname = Request.Params.Get("queryname"); 
            string queryline = Request.Params.Get("queryline");
            string user_id = (string)Session["user"];
            string msg = string.Empty;
            bool success = true;
            eDMQueryDetails myQueryDetails = null;
            try
            {
                if (queryname == null || queryname == string.Empty) queryname = "_" + user_id.Trim();

                mproveAnalytics.IeDMQueryDetailsRepository queriesDetailsManager = _queriesUnitOfWork.QueryDetailsRepository;
                IEnumerable<eDMQueryDetails> myQuery = queriesDetailsManager.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim(), null);
                List<eDMQueryDetails> queriesDetails = myQuery.Select(q => q).ToList();
                if (queriesDetails != null)
                {
                    // The display lines are rebuilt from the current rows on every call, so a
                    // posted queryline points at the same row the grid showed only if the rows
                    // have not changed since the grid loaded.
                    QueryViewModel QueryVM = new QueryViewModel(queriesDetails);
                    IEnumerable<FormattedFilter> myFormattedQuery = QueryVM.GetFormmattedQuery();
                    FormattedFilter myLine = myFormattedQuery.Where(f => f.LineNumber.ToString() == queryline).FirstOrDefault();
                    if (myLine != null)
                    {
                        myQueryDetails = queriesDetails.Where(qd => qd.LineNumber == myLine.OriginalLine).FirstOrDefault();
                    }
                    if (myQueryDetails != null)
                    {
                        _queriesUnitOfWork.QueryDetailsRepository.Delete(myQueryDetails);
                        _queriesUnitOfWork.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                msg = "Operation failed. Error: " + ex.Message;
                success = false;
                Logger.Error("DeleteFilter error", ex);
            }
            var result = new { data = success, error = msg };
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Adds a line to the per-user items query. Any posted queryname is replaced by "_items_"
        /// plus the user id before the lookup.
        /// </summary>
        [HttpPost]
        public ActionResult CreateItemFilter()
        {
            string user_id = (string)Session["user"];
            string queryname = Request.Params.Get("queryname"); 
            DateTime dt;
            string msg = string.Empty;
            bool success = true;
            try
            {
                queryname = SetItemQueryName(queryname, user_id);
                
                int maxlinenumber = 1;
                try
                {
                    mproveAnalytics.IeDMQueryDetailsRepository queriesDetailsManager = _queriesUnitOfWork.QueryDetailsRepository;
                    IEnumerable<eDMQueryDetails> myQuery = queriesDetailsManager.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim());
                    maxlinenumber = myQuery.Select(q => q.LineNumber).Max();

                }
                catch (Exception ex) 
                {
                    // The fallback here is 0, so the first line of an empty items query is
                    // numbered 1 after the increment.
                    maxlinenumber = 0;
                    Logger.Error("CreateItemFilter error 1", ex);
                }
                maxlinenumber++;



                eDMQueryDetails myFilter = new eDMQueryDetails();
                myFilter.QueryName = queryname.Trim();
                myFilter.USERID = user_id.Trim();
                myFilter.LineNumber = (short)(maxlinenumber);
                myFilter.FieldName = Request.Params.Get("fieldname");
                myFilter.QueryOperation = mProveQuery.QueryOperationShort(Request.Params.Get("operation"));
                myFilter.QueryType = mProveQuery.QueryTypeShort(Request.Params.Get("querytype"));

                try
                {
                    // Same date rules as CreateFilter: an empty date, or a year of 1900 or
                    // earlier, stores 1900-01-01, and later dates keep only the date part.
                    dt = Request.Params["datefrom"].ToString() == "" ? default(DateTime) : DateTime.ParseExact(Request.Params["datefrom"], "dd/MM/yyyy", null);
                    if (dt.Year > 1900)
                        dt = dt.Date;
                    else
                        dt = new DateTime(1900, 1, 1);
                } catch (Exception ex) 
                {
                    dt = new DateTime(1900, 1, 1);
                    Logger.Error("CreateItemFilter error 2", ex);

                }
                myFilter.FromDate = dt;
                myFilter.FromDecimal = (Request.Params.Get("decimalfrom") != null && Request.Params.Get("decimalfrom") != string.Empty) ? Convert.ToDecimal(Request.Params.Get("decimalfrom")) : Convert.ToDecimal(0);
                myFilter.FromString = (Request.Params.Get("stringfrom") == null) ? "" : Request.Params.Get("stringfrom");
                try
                {
                    dt = Request.Params["dateto"].ToString() == "" ? default(DateTime) : DateTime.ParseExact(Request.Params["dateto"], "dd/MM/yyyy", null);
                    if (dt.Year > 1900)
                        dt = dt.Date;
                    else
                        dt = new DateTime(1900, 1, 1);
                } catch (Exception ex) 
                {
                    dt = new DateTime(1900, 1, 1);
                    Logger.Error("CreateItemFilter error 3", ex);
                }
                myFilter.ToDate = dt;
                myFilter.ToDecimal = (Request.Params.Get("decimalto") != null && Request.Params.Get("decimalto") != string.Empty) ? Convert.ToDecimal(Request.Params.Get("decimalto")) : Convert.ToDecimal(0);
                myFilter.ToString = (Request.Params.Get("stringto") == null) ? "" : Request.Params.Get("stringto");

                _queriesUnitOfWork.QueryDetailsRepository.Insert(myFilter);
                _queriesUnitOfWork.Save();
            }
            catch (Exception ex)
            {
                msg = "Operation failed. Error: " + ex.Message;
                success = false;
                Logger.Error("CreateItemFilter error", ex);

            }
            var result = new { data = success, error = msg };
            return Json(result, JsonRequestBehavior.AllowGet);

        }
        /// <summary>
        /// Ignores its queryname argument and always returns "_items_" plus the trimmed user id, so
        /// user "AB12 " gives "_items_AB12". A null user id throws on Trim.
        /// </summary>
        private static string SetItemQueryName(string queryname, string user_id)
        {
            queryname = "_items_" + user_id.Trim();
            return queryname;
        }

        /// <summary>
        /// Item version of UpdateFilter, with the same OriginatingLine mapping and link-code rule.
        /// Unlike UpdateFilter, it keeps the posted upper bounds for every operation, not just
        /// Between, and it logs date parse failures.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateItemFilter()
        {
            DateTime dt;
            string msg = string.Empty;
            bool success = true;
            string user_id = (string)Session["user"];
            string queryname = Request.Params.Get("queryname");
            string queryline = Request.Params.Get("queryline");
            
            try
            {
                queryname = SetItemQueryName(queryname, user_id);
                string linkoperation = Request.Params.Get("linkoperation");

                eDMQueryDetails myFilter = null;
                mproveAnalytics.IeDMQueryDetailsRepository queriesDetailsManager = _queriesUnitOfWork.QueryDetailsRepository;
                IEnumerable<eDMQueryDetails> myQuery = queriesDetailsManager.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim(), null);
                List<eDMQueryDetails> myTrimedQuery = myQuery.Select(q => q).ToList();
                QueryViewModel QueryVM = new QueryViewModel(myTrimedQuery);

                IEnumerable<FormattedFilter> myFormattedQuery = QueryVM.GetFormmattedQuery();
                FormattedFilter myLine = myFormattedQuery.Where(f => f.LineNumber.ToString() == queryline).FirstOrDefault();
                if (myLine != null)
                {
                    myFilter = myTrimedQuery.Where(qd => qd.LineNumber == myLine.OriginatingLine).FirstOrDefault();
                    linkoperation = (myLine.QueryOperation.Trim() == "AND" || myLine.QueryOperation.Trim() == "OR") ? linkoperation : string.Empty;

                }

                if (linkoperation != null && linkoperation != string.Empty && myFilter != null)
                {
                    if (linkoperation.Trim() == "0")
                        myFilter.LinkOperation = 0;
                    else
                        myFilter.LinkOperation = 1;
                }
                else
                {
                    if (myFilter != null)
                    {
                        myFilter.FieldName = Request.Params.Get("fieldname");
                        myFilter.QueryOperation = mProveQuery.QueryOperationShort(Request.Params.Get("operation"));
                        myFilter.QueryType = mProveQuery.QueryTypeShort(Request.Params.Get("querytype"));
                        try
                        {
                            // An empty date stores 1900-01-01 and a parsed date keeps any time
                            // part, as in UpdateFilter rather than the create actions.
                            dt = Request.Params["datefrom"].ToString() == "" ? new DateTime(1900, 1, 1) : DateTime.ParseExact(Request.Params["datefrom"], "dd/MM/yyyy", null);
                        }
                        catch (Exception ex)
                        {
                            dt = new DateTime(1900, 1, 1);
                            Logger.Error("UpdateItemFilter error", ex);
                        }
                        myFilter.FromDate = dt;
                        myFilter.FromDecimal = (Request.Params.Get("decimalfrom") != null && Request.Params.Get("decimalfrom") != string.Empty) ? Convert.ToDecimal(Request.Params.Get("decimalfrom")) : Convert.ToDecimal(0);
                        myFilter.FromString = (Request.Params.Get("stringfrom") == null) ? "" : Request.Params.Get("stringfrom");

                        try
                        {
                            dt = Request.Params["dateto"].ToString() == "" ? new DateTime(1900, 1, 1) : DateTime.ParseExact(Request.Params["dateto"], "dd/MM/yyyy", null);
                        }
                        catch (Exception ex)
                        {
                            dt = new DateTime(1900, 1, 1);
                            Logger.Error(ex.Message,ex);
                        }

                        myFilter.ToDate = dt;
                        myFilter.ToDecimal = (Request.Params.Get("decimalto") != null && Request.Params.Get("decimalto") != string.Empty) ? Convert.ToDecimal(Request.Params.Get("decimalto")) : Convert.ToDecimal(0);
                        myFilter.ToString = (Request.Params.Get("stringto") == null) ? "" : Request.Params.Get("stringto");

                    }
                }
                // Runs after either branch, as in UpdateFilter.
                _queriesUnitOfWork.QueryDetailsRepository.Update(myFilter);
                _queriesUnitOfWork.Save();

            }
            catch (Exception ex)
            {
                msg = "Operation failed. Error: " + ex.Message;
                Logger.Error("UpdateItemFilter error", ex);
                success = false;
            }
            var result = new { data = success, error = msg };
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same lookup and delete as DeleteFilter, on the items query. An unmatched line deletes
        /// nothing and still returns success.
        /// </summary>
        [HttpPost]
        public ActionResult DeleteItemFilter()
        {
            string user_id = (string)Session["user"];
            string queryname = Request.Params.Get("queryname");

            string queryline = Request.Params.Get("queryline");
            string msg = string.Empty;
            bool success = true;
            try
            {
                queryname = SetItemQueryName(queryname, user_id);
                eDMQueryDetails myQueryDetails = null;
                mproveAnalytics.IeDMQueryDetailsRepository queriesDetailsManager = _queriesUnitOfWork.QueryDetailsRepository;
                IEnumerable<eDMQueryDetails> myQuery = queriesDetailsManager.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim(), null);
                List<eDMQueryDetails> queriesDetails = myQuery.Select(q => q).ToList();

                if (queriesDetails != null)
                {
                    QueryViewModel QueryVM = new QueryViewModel(queriesDetails);
                    IEnumerable<FormattedFilter> myFormattedQuery = QueryVM.GetFormmattedQuery();
                    FormattedFilter myLine = myFormattedQuery.Where(f => f.LineNumber.ToString() == queryline).FirstOrDefault();
                    if (myLine != null)
                    {
                        myQueryDetails = queriesDetails.Where(qd => qd.LineNumber == myLine.OriginalLine).FirstOrDefault();
                    }
                }

                if (myQueryDetails != null)
                {
                    _queriesUnitOfWork.QueryDetailsRepository.Delete(myQueryDetails);
                    _queriesUnitOfWork.Save();
                }
            }
            catch (Exception ex)
            {
                msg = "Operation failed. Error: " + ex.Message;
                Logger.Error("DeleteItemFilter error", ex);
                success = false;
            }

            var result = new { data = success, error = msg };
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Removes every filter line of the query and then its header. A query with lines but no
        /// header still loses its lines.
        /// </summary>
        [HttpPost]
        public ActionResult DeleteEnquiry()
        {
            string msg = string.Empty;
            bool success = true;
            string user_id = (string)Session["user"];
            string queryname = Request.Params.Get("queryname");
            try
            {
                if (queryname == null || queryname == string.Empty) queryname = "_" + user_id.Trim();
                mproveAnalytics.IeDMQueryDetailsRepository queriesDetailsManager = _queriesUnitOfWork.QueryDetailsRepository;
                IEnumerable<eDMQueryDetails> myQuery = queriesDetailsManager.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim());
                List<eDMQueryDetails> queriesDetails = myQuery.Select(q => q).ToList();

                if (queriesDetails != null)
                {
                    foreach (eDMQueryDetails qd in queriesDetails)
                    {
                        // Each delete is staged on the unit of work; the Save below is the only
                        // commit for both the lines and the header.
                        _queriesUnitOfWork.QueryDetailsRepository.Delete(qd);
                    }

                    mproveAnalytics.IeDMQueryRepository queriesManager = _queriesUnitOfWork.QueryRepository;
                    IEnumerable<eDMQuery> myQueryHeader = queriesManager.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim());
                    eDMQuery QueryHeader = myQueryHeader.Select(q => q).FirstOrDefault();
                    if (QueryHeader != null)
                    {
                        _queriesUnitOfWork.QueryRepository.Delete(QueryHeader);
                    }
                    _queriesUnitOfWork.Save();
                }
            }
            catch (Exception ex)
            {
                msg = "Operation failed. Error: " + ex.Message;
                success = false;
                Logger.Error("DeleteEnquiry error", ex);
            }
            var result = new { data = success, error = msg };
            return Json(result, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Inserts a header for the user's query when none exists, otherwise replaces its
        /// QueryObject; either way one Save commits it.
        /// </summary>
        [HttpPost]
        public ActionResult SaveEnquiry()
        {
            string queryname = Request.Params.Get("queryname");
            string queryobject = Request.Params.Get("queryobject");
            string user_id = (string)Session["user"];

            string msg = string.Empty;
            bool success = true;

            try
            {
                if (queryname == null || queryname == string.Empty) queryname = "_" + user_id.Trim();
                mproveAnalytics.IeDMQueryRepository queriesManager = _queriesUnitOfWork.QueryRepository;
                IEnumerable<eDMQuery> myQuery = queriesManager.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim(),null);
                eDMQuery QueryDetails = myQuery.Select(q => q).FirstOrDefault();


                if (QueryDetails == null)
                {
                    QueryDetails = _queriesUnitOfWork.QueryRepository.CreateInstance();
                    QueryDetails.USERID = user_id.Trim();
                    QueryDetails.QueryName = queryname.Trim();
                    // A new header stores queryobject trimmed, while the update branch stores it
                    // as sent. A missing queryobject makes this Trim throw, so the action reports
                    // failure.
                    QueryDetails.QueryObject = queryobject.Trim();
                    _queriesUnitOfWork.QueryRepository.Insert(QueryDetails);
                }
                else
                {
                    QueryDetails.QueryObject = queryobject;
                    _queriesUnitOfWork.QueryRepository.Update(QueryDetails);
                }
                _queriesUnitOfWork.Save();
            }
            catch (Exception ex)
            {
                msg = "Operation failed. Error: " + ex.Message;
                success = false;
                Logger.Error("SaveEnquiry error", ex);
            }
            var result = new { data = success, error = msg };
            return Json(result, JsonRequestBehavior.AllowGet);
        }

    }
}
