/*
 * Serves the pages and JSON endpoints for viewing and editing the user-defined fields of a sale.
 * Index and IndexMap render views with the user, sale and company in ViewBag, plus a flag saying
 * whether a UDF row exists. GetSalesUDFs and GetSalesMapUDFs read the company's field labels and
 * the sale's stored UDF row, then flatten them into one JSON object with short keys.
 * UpdateSalesUDFs takes the same keys back. It creates the sale header if needed through
 * InitializeSale, upserts the UDF row through AddSaleUDFs, then saves the sale. Dates travel as
 * strings in the current culture's short date pattern.
 */
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Responses are never cached, so every load reads the current labels and UDF values from the
    /// database.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class UserDefinedController : BaseController
    {
        /// <summary>
        /// Holds the sale and sale-UDF repositories and their Save; required, so the constructor
        /// rejects null.
        /// </summary>
        private readonly ISalesUnitOfWork _salesUnitOfWork;
        /// <summary>
        /// Used only to look up a company's functional currency when InitializeSale creates a new
        /// sale.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        public UserDefinedController(IUnitOfWork unitOfWork, ISalesUnitOfWork salesUnitOfWork, ILoggingService logger)
            : base(logger)
        {
            if (salesUnitOfWork == null)
            {
                throw new ValriTixException(new ArgumentNullException("salesUnitOfWork"));
            }
            _salesUnitOfWork = salesUnitOfWork;
            _unitOfWork = unitOfWork;
        }
        /// <summary>
        /// The sal and scompany query values must be present: Get returns null for a missing key,
        /// and Trim would then throw.
        /// </summary>
        public ActionResult Index()
        {
            ViewBag.user_id = (string)Session["user"];
            ViewBag.sales_id = Request.Params.Get("sal").Trim();
            ViewBag.cmp = Request.Params.Get("scompany").Trim();
            ViewBag.udfopen = 0;
            try
            {
                // The session value decides whether the view opens the UDF panel. A missing
                // session entry yields null here rather than keeping the 0 default.
                ViewBag.udfopen = Session["SalesOption"];
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            // Sets ViewBag.udfs for the view so it can show or hide the comment icon.
            CommentIconVisibility(ViewBag.sales_id);
            return View();
        }
        /// <summary>
        /// Same as Index except that udfopen stays 0 and no session option is read.
        /// </summary>
        public ActionResult IndexMap()
        {
            ViewBag.user_id = (string)Session["user"];
            string sales_id = Request.Params.Get("sal").Trim();
            ViewBag.sales_id = sales_id;
            ViewBag.cmp = Request.Params.Get("scompany").Trim();
            ViewBag.udfopen = 0;
            CommentIconVisibility(sales_id);
            return View();
        }
        /// <summary>
        /// Sets ViewBag.udfs to 1 when any UDF row exists for the sale, otherwise 0. Both sides are
        /// trimmed before comparing, so stored IDs with padding still match.
        /// </summary>
        private void CommentIconVisibility(string salid)
        {
            var udf_Notes = _salesUnitOfWork.SalesUDFRespository.Get(c => c.eDM_Sales_ID.Trim() == salid.Trim()).FirstOrDefault();
            if (udf_Notes != null)
            {
                ViewBag.udfs = 1;
            }
            else
            {
                ViewBag.udfs = 0;
            }
        }
        /// <summary>
        /// Returns the company's field labels as ud1 to ud10 and the sale's values under the keys
        /// the update form posts back. If a lookup fails or finds nothing, the matching fields fall
        /// back to empty strings.
        /// </summary>
        [HttpPost]
        public ActionResult GetSalesUDFs()
        {
            string salid = Request.Params.Get("slctSalnumber").Trim();
            string compid = Request.Params.Get("scompany").Trim();
            // The same pattern is tried first by ParseUdfDate, so dates sent out here parse back
            // unchanged when posted.
            string dt_f = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            eDM_sp_GetSalesUserDefLabelsResult udf = null;
            SaleUDF Sales_udf = null;
            // A lookup failure is only logged, and the fields built from it become empty strings.
            try
            {
                udf = _salesUnitOfWork.SalesUDFRespository.GetUserDefLabels(compid.Trim()).FirstOrDefault();
                Sales_udf = _salesUnitOfWork.SalesUDFRespository.GetByID(salid);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            string USRDFPR1 = (udf != null) ? udf.USRDFPR1.Trim() : "";
            string USRDRPR2 = (udf != null) ? udf.USRDRPR2.Trim() : "";
            string USRDRPR3 = (udf != null) ? udf.USRDRPR3.Trim() : "";
            string USRDRPR4 = (udf != null) ? udf.USRDRPR4.Trim() : "";
            string USRDRPR5 = (udf != null) ? udf.USRDRPR5.Trim() : "";
            string USRDRPR6 = (udf != null) ? udf.USRDRPR6.Trim() : "";
            string USRDRPR7 = (udf != null) ? udf.USRDRPR7.Trim() : "";
            string USRDRPR8 = (udf != null) ? udf.USRDRPR8.Trim() : "";
            string USRDRPR9 = (udf != null) ? udf.USRDRPR9.Trim() : "";
            string USRDRP10 = (udf != null) ? udf.USRDRP10.Trim() : "";
            string USRTAB01 = (Sales_udf != null) ? Sales_udf.USRTAB01.Trim() : "";
            string USRTAB09 = (Sales_udf != null) ? Sales_udf.USRTAB09.Trim() : "";
            string USRTAB03 = (Sales_udf != null) ? Sales_udf.USRTAB03.Trim() : "";
            // A null date becomes an empty string, which UpdateSalesUDFs turns back into null.
            string USRDAT01 = (Sales_udf != null) ? (Sales_udf.USRDAT01.HasValue ? Convert.ToDateTime(Sales_udf.USRDAT01).ToString(dt_f) : "") : "";
            string USRDAT02 = (Sales_udf != null) ? (Sales_udf.USRDAT02.HasValue ? Convert.ToDateTime(Sales_udf.USRDAT02).ToString(dt_f) : "") : "";
            string USERDEF1 = (Sales_udf != null) ? Sales_udf.USERDEF1.Trim() : "";
            string USERDEF2 = (Sales_udf != null) ? Sales_udf.USERDEF2.Trim() : "";
            string USRDEF03 = (Sales_udf != null) ? Sales_udf.USRDEF03.Trim() : "";
            string USRDEF04 = (Sales_udf != null) ? Sales_udf.USRDEF04.Trim() : "";
            string USRDEF05 = (Sales_udf != null) ? Sales_udf.USRDEF05.Trim() : "";
            // The second argument selects the table field: 1 for USRTAB01, 2 for USRTAB09, 3 for
            // USRTAB03. The result tells the client whether to show a lookup list for that field.
            // These calls sit outside the try, so their exceptions are not caught here.
            bool USRTAB01_Lookup = _salesUnitOfWork.SalesUDFRespository.isLookup(compid.Trim(), 1);
            bool USRTAB09_Lookup = _salesUnitOfWork.SalesUDFRespository.isLookup(compid.Trim(), 2);
            bool USRTAB03_Lookup = _salesUnitOfWork.SalesUDFRespository.isLookup(compid.Trim(), 3);
            var sUDFs = new
            {
                ud1 = USRDFPR1,
                ud2 = USRDRPR2,
                ud3 = USRDRPR3,
                ud4 = USRDRPR4,
                ud5 = USRDRPR5,
                ud6 = USRDRPR6,
                ud7 = USRDRPR7,
                ud8 = USRDRPR8,
                ud9 = USRDRPR9,
                ud10 = USRDRP10,
                uT1 = USRTAB01,
                uT2 = USRTAB09,
                uT3 = USRTAB03,
                udT1 = USRDAT01,
                udT2 = USRDAT02,
                udf1 = USERDEF1,
                udf2 = USERDEF2,
                udf3 = USRDEF03,
                udf4 = USRDEF04,
                udf5 = USRDEF05,
                isudf1 = USRTAB01_Lookup,
                isudf2 = USRTAB09_Lookup,
                isudf3 = USRTAB03_Lookup,
                udfs = ViewBag.udfs
            };
            return Json(sUDFs, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Builds the same JSON shape as GetSalesUDFs, so the client can share its handling, but
        /// fills only a subset and leaves the rest empty or false.
        /// </summary>
        [HttpPost]
        public ActionResult GetSalesMapUDFs()
        {
            string salid = Request.Params.Get("slctSalnumber").Trim();
            string compid = Request.Params.Get("scompany").Trim();
            string dt_f = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            eDM_sp_GetSalesUserDefLabelsResult udf = null;
            SaleUDF Sales_udf = null;
            try
            {
                udf = _salesUnitOfWork.SalesUDFRespository.GetUserDefLabels(compid.Trim()).FirstOrDefault();
                Sales_udf = _salesUnitOfWork.SalesUDFRespository.GetByID(salid);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            string USRDFPR1 = "";
            string USRDRPR2 = "";
            // ud3 carries the tenth label instead of the third.
            string USRDRPR3 = (udf != null) ? udf.USRDRP10.Trim() : "";
            string USRDRPR4 = (udf != null) ? udf.USRDRPR4.Trim() : "";
            string USRDRPR5 = "";
            string USRDRPR6 = "";
            string USRDRPR7 = (udf != null) ? udf.USRDRPR7.Trim() : "";
            string USRDRPR8 = "";
            string USRDRPR9 = "";
            string USRDRP10 = "";
            string USRTAB01 = "";
            string USRTAB09 = "";
            // uT3 is read from USRDEF05. For sales option 3, UpdateSalesUDFs stores the posted uT3
            // into USRDEF05, so the map form reads back what it saved.
            string USRTAB03 = (Sales_udf != null) ? Sales_udf.USRDEF05.Trim() : "";
            string USRDAT01 = (Sales_udf != null) ? (Sales_udf.USRDAT01.HasValue ? Convert.ToDateTime(Sales_udf.USRDAT01).ToString(dt_f) : "") : "";
            string USRDAT02 = "";
            string USERDEF1 = "";
            string USERDEF2 = (Sales_udf != null) ? Sales_udf.USERDEF2.Trim() : "";
            string USRDEF03 = "";
            string USRDEF04 = "";
            string USRDEF05 = "";
            bool USRTAB01_Lookup = false;
            bool USRTAB09_Lookup = false;
            // Fixed to true so the client always offers a lookup list for uT3.
            bool USRTAB03_Lookup = true;
            var sUDFs = new
            {
                ud1 = USRDFPR1,
                ud2 = USRDRPR2,
                ud3 = USRDRPR3,
                ud4 = USRDRPR4,
                ud5 = USRDRPR5,
                ud6 = USRDRPR6,
                ud7 = USRDRPR7,
                ud8 = USRDRPR8,
                ud9 = USRDRPR9,
                ud10 = USRDRP10,
                uT1 = USRTAB01,
                uT2 = USRTAB09,
                uT3 = USRTAB03,
                udT1 = USRDAT01,
                udT2 = USRDAT02,
                udf1 = USERDEF1,
                udf2 = USERDEF2,
                udf3 = USRDEF03,
                udf4 = USRDEF04,
                udf5 = USRDEF05,
                isudf1 = USRTAB01_Lookup,
                isudf2 = USRTAB09_Lookup,
                isudf3 = USRTAB03_Lookup,
                udfs = ViewBag.udfs
            };
            return Json(sUDFs, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Reads the posted fields, then creates or updates the sale and its UDF row. It answers
        /// with istrue and msg instead of throwing. Parsing happens before the try, so a failed
        /// date conversion or a missing session option escapes as an exception.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateSalesUDFs()
        {
            string sSalId = Request.Params["slctSalnumber"];
            // Unboxing requires the session to hold a boxed Int16. Any other type or null throws
            // here.
            Int16 minimalMode = (Int16)Session["SalesOption"];
            string sFuncCurr;// Functional currency
            Sale sale = _salesUnitOfWork.SalesRepository.GetByID(sSalId);
            string scompanyid = Request.Params["slctCompany"];
            int sSaltype = Convert.ToInt32(Request.Params["slctSaltype"]);
            string ssuser_id = Session["user"] as string;
            string stab1 = Request.Params.Get("uT1");
            string stab2 = Request.Params.Get("uT2");
            string stab3 = Request.Params.Get("uT3");
            DateTime? data1=null;
            if (!string.IsNullOrEmpty(Request.Params["udT1"]))
            {
                data1= ParseUdfDate(Request.Params["udT1"]);
            }
            DateTime? data2 =null;
            if (!string.IsNullOrEmpty(Request.Params["udT2"]))
            {
                data2 = ParseUdfDate(Request.Params["udT2"]); 
            }
            string sudf1 = Request.Params.Get("udf1");
            string sudf2 = Request.Params.Get("udf2");
            string sudf3 = Request.Params.Get("udf3");
            string sudf4 = Request.Params.Get("udf4");
            string sudf5 = Request.Params.Get("udf5");
            string scust = Request.Params.Get("cust");
            string scustpono = Request.Params.Get("custpo");
            // An empty docdate defaults to now and an empty sduedate to 30 days ahead. Both are
            // used only if the sale has to be created.
            DateTime sdocdate = (Request.Params["docdate"].ToString() != "") ? Convert.ToDateTime(Request.Params["docdate"]) : DateTime.Now;
            DateTime sduedate = (Request.Params["sduedate"].ToString() != "") ? Convert.ToDateTime(Request.Params["sduedate"]) : DateTime.Now.AddDays(30);
            string scurr = Request.Params.Get("curr");
            DateTime GLobalPostingDate = System.DateTime.Now; // Global Posting date
            string err_message = string.Empty;
            bool response = true;
            object respData = null;
            try
            {
                sFuncCurr = string.Empty;
                // In option 3 an empty udf2 is filled with the current user id. The posted uT3
                // value is moved into udf5 and the uT3 column is cleared.
                if (minimalMode == 3)
                {
                    if (sudf2.Trim() == string.Empty)
                        sudf2 = ssuser_id;

                    sudf5 = stab3;
                    stab3 = string.Empty;
                }
                // After this call sale is never null, because a missing sale is created and saved
                // first.
                InitializeSale(sSalId, ref sFuncCurr, ref sale, scompanyid, sSaltype, ssuser_id, scust, scustpono, sdocdate, scurr, sduedate);
                // Company and document type are reloaded from the stored sale, so for an existing
                // sale its own values win over the posted ones.
                scompanyid = sale.INTERID.Trim();
                sSaltype = (int)sale.DOCTYPE;
                // A false result only sets the message. The sale is still updated and saved below.
                response = AddSaleUDFs(sSalId, ssuser_id, sSaltype, scompanyid, stab1, stab2, stab3, data1, data2, sudf1, sudf2, sudf3, sudf4, sudf5, ref err_message);
                _salesUnitOfWork.SalesRepository.Update(sale);
                _salesUnitOfWork.Save();
            }
            catch (Exception e)
            {
                err_message = "Operation failed. Error: " + e.Message;
                response = false;
                Logger.Error(err_message, e);
            }
            respData = new { istrue = response, msg = err_message };
            return Json(respData, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Tries the current culture's short date pattern first, then falls back to dd/MM/yyyy. For
        /// example, under a month-first culture a value with a day above 12 in the first position
        /// fails the first pattern and passes the second. If both fail, ParseExact throws
        /// FormatException.
        /// </summary>
        private static DateTime ParseUdfDate(string value)
        {
            DateTime parsed;
            if (DateTime.TryParseExact(value, CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed))
                return parsed;
            return DateTime.ParseExact(value, "dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo);
        }
        /// <summary>
        /// Acts only when sale is null. It builds the header from the posted values, sets the
        /// posting date to the document date, and inserts and saves it straight away. The currency
        /// is the posted one, or the company's functional currency when the posted one is blank.
        /// sFuncCurr is assigned only in that case.
        /// </summary>
        private void InitializeSale(string sSalId, ref string sFuncCurr, ref Sale sale, string sInterid, int iSaltype, string sUserId, string scust, string scustpono, DateTime sdocdate, string scurr, DateTime sduedate)
        {
            if (sale == null)
            {
                sale = new Sale();
                sale.eDM_Sales_ID = sSalId;
                sale.DOCDATE = sdocdate;
                sale.USERID = sUserId;
                sale.DOCTYPE = iSaltype;
                sale.INTERID = sInterid;
                sale.SUBTOTAL = 0;
                sale.ORSUBTOT = 0;
                sale.DUEDATE = sduedate;
                sale.GLPOSTDT = sdocdate;
                // The customer and PO number must not be null here, since Trim is called on them.
                sale.CUSTNMBR = scust.Trim();
                sale.CSTPONBR = scustpono.Trim();
                sFuncCurr = _unitOfWork.CompanyRepository.GetFunctionalCurrency(sale.INTERID);
                if (scurr.Trim() != string.Empty)
                    sale.CURNCYID = scurr;
                else
                    sale.CURNCYID = sFuncCurr;
                _salesUnitOfWork.SalesRepository.Insert(sale);
                _salesUnitOfWork.Save();
            }
        }
        /// <summary>
        /// Upserts the UDF row for the sale and saves. On any exception it logs, sets err_message
        /// and returns false instead of throwing. Parameters are stored as given, so null form
        /// values become nulls in the row.
        /// </summary>
        public bool AddSaleUDFs(string sal_id, string user_id, int doc_type, string cmp_id, string uTab1, string uTab2, string uTab3, DateTime? udt1, DateTime? udt2, string UDF1, string UDF2, string UDF3, string UDF4, string UDF5, ref string err_message)
        {
            try
            {
                Sale sales = _salesUnitOfWork.SalesRepository.GetByID(sal_id);
                // If the header is still missing, it is inserted with placeholder values: empty
                // currency and customer, zero subtotal, and a fixed placeholder date for due and
                // posting dates. It is saved together with the UDF row.
                if (sales == null)
                {
                    sales = new Sale();
                    sales.eDM_Sales_ID = sal_id;
                    sales.DOCDATE = DateTime.Now;
                    sales.USERID = user_id;
                    sales.DOCTYPE = doc_type;
                    sales.INTERID = cmp_id;
                    sales.CURNCYID = "";
                    sales.SUBTOTAL = 0;
                    sales.DUEDATE = new DateTime(1900, 01, 01);
                    sales.GLPOSTDT = new DateTime(1900, 01, 01);
                    sales.CUSTNMBR = "";
                    sales.CSTPONBR = "";
                    _salesUnitOfWork.SalesRepository.Insert(sales);
                }
                SaleUDF sales_udf = _salesUnitOfWork.SalesUDFRespository.GetByID(sal_id);
                if (sales_udf == null)
                {
                    sales_udf = new SaleUDF();
                    sales_udf.eDM_Sales_ID = sal_id;
                    // DOCTYPE is set only when the row is created. The update branch leaves it
                    // unchanged.
                    sales_udf.DOCTYPE = doc_type;
                    sales_udf.USRTAB01 = uTab1;
                    sales_udf.USRTAB09 = uTab2;
                    sales_udf.USRTAB03 = uTab3;
                    sales_udf.USRDAT01 = udt1;
                    sales_udf.USRDAT02 = udt2;
                    sales_udf.USERDEF1 = UDF1;
                    sales_udf.USERDEF2 = UDF2;
                    sales_udf.USRDEF03 = UDF3;
                    sales_udf.USRDEF04 = UDF4;
                    sales_udf.USRDEF05 = UDF5;
                    _salesUnitOfWork.SalesUDFRespository.Insert(sales_udf);
                }
                else
                {
                    // Every field is overwritten, so a value left empty in the form clears the
                    // stored one.
                    sales_udf.USRTAB01 = uTab1;
                    sales_udf.USRTAB09 = uTab2;
                    sales_udf.USRTAB03 = uTab3;
                    sales_udf.USRDAT01 = udt1;
                    sales_udf.USRDAT02 = udt2;
                    sales_udf.USERDEF1 = UDF1;
                    sales_udf.USERDEF2 = UDF2;
                    sales_udf.USRDEF03 = UDF3;
                    sales_udf.USRDEF04 = UDF4;
                    sales_udf.USRDEF05 = UDF5;
                    _salesUnitOfWork.SalesUDFRespository.Update(sales_udf);
                }
                // One Save persists both the optional header insert and the UDF insert or update.
                _salesUnitOfWork.Save();
            }
            catch (Exception ex)
            {
                err_message = "Failed to insert comment. Error: " + ex.Message;
                Logger.Error(err_message, ex);
                return false;
            }
            return true;
        }
    }
}
