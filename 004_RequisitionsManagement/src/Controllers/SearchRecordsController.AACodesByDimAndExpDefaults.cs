/*
 * Supplies two lookup answers. SearchAACodesByDim filters a company's analysis codes for one
 * account and dimension by free text, sorts them by code or description, writes one page of grid
 * rows into its ref argument and returns the full match count. GetExpDefaults reads the expense
 * type named in the request and gathers the user's field settings for it, the functional
 * currency's decimal places, mileage rates and the type's limits and flags. It packs them into one
 * JSON object, reading the field settings by position. Most of its lookups are wrapped so that a
 * failure is logged and leaves a default in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using mproveAnalytics;
namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController:BaseController
    {
       /// <summary>
       /// Returns the number of matching codes while results receives only the requested page;
       /// ipage is 1-based and irows is the page size.
       /// </summary>
       public int SearchAACodesByDim(string sidx, string sord, string scompany, string dim, string acct, string stext, int ipage,int irows,ref Array results)
       {
           // acct is trimmed but scompany and dim are passed as given; a null acct throws here,
           // outside the try.
           var _colitems = _invoiceUnitOfWork.AARepository.GetAACodesD(scompany, acct.Trim(), dim).ToList();

           int _count = _colitems.Count();
           // With search text, the count covers only the codes whose code or description contains
           // it, ignoring case, with the text trimmed. An empty, non-null stext matches
           // everything, because every string contains "".
           if (stext != null)
               _count = _colitems.Where(x => (x.aaTrxDimCode.ToUpper().Contains(stext.ToUpper().Trim()) || (x.aaTrxDimCodeDescr.ToUpper().Contains(stext.ToUpper().Trim())))).Count();

           string O = sord == string.Empty ? "desc" : sord;
           // An empty sidx or "rec_id" sorts by code. Any other value, including an unknown name,
           // sorts by description, so propertyInfo always names a real property.
           string S = sidx == string.Empty ? "aaTrxDimCode" : sidx == "rec_id" ? "aaTrxDimCode" : "aaTrxDimCodeDescr";
           var propertyInfo = typeof(eDM_sp_GetAACodesbyDimResult).GetProperty(S);
           try
           {
               int j = 0;
               int i = 0;
               string rowID, rec_id, rec_desc, rec_id_hidden;
               // Only the exact value "desc" sorts descending; an empty sord sorts ascending.
               if (sord != "desc")
               {
                   if (stext == null || stext == string.Empty)
                   {
                       // Each row's cell holds a running row number, the code, the description and
                       // the code again, the last three passed through GetSafeJSString. Paging
                       // comes after sorting, so ipage 2 with irows 10 skips the first 10 sorted
                       // codes.
                       results = _colitems.OrderBy(aca => propertyInfo.GetValue(aca, null)).Select(mylist
                                                                             => new
                                                                             {
                                                                                 id = i++,
                                                                                 cell = new string[]
                                                                                 {
                                                                                     rowID = (j++).ToString(),
                                                                                     rec_id = StringHelper.GetSafeJSString(mylist.aaTrxDimCode.ToString()),
                                                                                     rec_desc = StringHelper.GetSafeJSString(mylist.aaTrxDimCodeDescr.ToString()),
                                                                                     rec_id_hidden = StringHelper.GetSafeJSString(mylist.aaTrxDimCode.ToString())
                                                                                 }
                                                                             }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                   }
                   else
                   {
                       // The filter is the same test used for the count, so the count and the
                       // pages agree.
                       results = _colitems.OrderBy(aca => propertyInfo.GetValue(aca, null)).Where(items => (items.aaTrxDimCode.ToUpper().Contains(stext.ToUpper().Trim()) || (items.aaTrxDimCodeDescr.ToUpper().Contains(stext.ToUpper().Trim())))).Select(mylist
                                                                      => new
                                                                      {
                                                                          id = i++,
                                                                          cell = new string[]
                                                                          {
                                                                              rowID = (j++).ToString(),
                                                                              rec_id = StringHelper.GetSafeJSString(mylist.aaTrxDimCode.ToString()),
                                                                              rec_desc = StringHelper.GetSafeJSString(mylist.aaTrxDimCodeDescr.ToString()),
                                                                              rec_id_hidden = StringHelper.GetSafeJSString(mylist.aaTrxDimCode.ToString())
                                                                          }
                                                                      }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                   }
               }
               else
               {
                   if (stext == null || stext == string.Empty)
                   {
                       results = _colitems.OrderByDescending(aca => propertyInfo.GetValue(aca, null)).Select(mylist
                                                                             => new
                                                                             {
                                                                                 id = i++,
                                                                                 cell = new string[]
                                                                                 {
                                                                                     rowID = (j++).ToString(),
                                                                                     rec_id = StringHelper.GetSafeJSString(mylist.aaTrxDimCode.ToString()),
                                                                                     rec_desc = StringHelper.GetSafeJSString(mylist.aaTrxDimCodeDescr.ToString()),
                                                                                     rec_id_hidden = StringHelper.GetSafeJSString(mylist.aaTrxDimCode.ToString())
                                                                                 }
                                                                             }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                   }
                   else
                   {
                       results = _colitems.OrderByDescending(aca => propertyInfo.GetValue(aca, null)).Where(items => (items.aaTrxDimCode.ToUpper().Contains(stext.ToUpper().Trim()) || (items.aaTrxDimCodeDescr.ToUpper().Contains(stext.ToUpper().Trim())))).Select(mylist
                                                                      => new
                                                                      {
                                                                          id = i++,
                                                                          cell = new string[]
                                                                          {
                                                                              rowID = (j++).ToString(),
                                                                              rec_id = StringHelper.GetSafeJSString(mylist.aaTrxDimCode.ToString()),
                                                                              rec_desc = StringHelper.GetSafeJSString(mylist.aaTrxDimCodeDescr.ToString()),
                                                                              rec_id_hidden = StringHelper.GetSafeJSString(mylist.aaTrxDimCode.ToString())
                                                                          }
                                                                      }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                   }

               }
           }
           catch (Exception ex)
           {
               // On failure results keeps whatever it held before, and the count computed above is
               // still returned.
               Logger.Error(ex, null);
           }
           return _count;
       }

        /// <summary>
        /// sexptype names the expense type and scompany the company; the user comes from the
        /// session.
        /// </summary>
        [HttpPost]
        public ActionResult GetExpDefaults()
        {
            string userid = (string)Session["user"];
            string company = Request.Params.Get("scompany");
            string sitem = Request.Params.Get("sexptype");
            Array results = null;
            var expResult = "";
            // The search runs with page 1 and page size 1, and results is filled through the ref
            // argument.
            SearchExpenseTypes(string.Empty, string.Empty, company, sitem, 1, 1, ref results);
            List<eDM_sp_GetExpTypeUserDefaultsResult> expusers = null;
            if (sitem != "")
            {
                // Only when exactly one row comes back is the first value of its cell used as the
                // key for the user's field settings; otherwise expusers stays null and the
                // response is null.
                if (results != null && results.Length == 1)
                {
                    PropertyInfo propertyInfo = results.GetValue(0).GetType().GetProperty("cell");
                    string[] avalues = (string[])propertyInfo.GetValue(results.GetValue(0), null);
                    //values contains all propoerties data of user with defaults
                    expusers = _expenseUnitOfWork.ExpenseTypesRepository.GetExpTypeUser(company, userid, avalues[0]).ToList();
                    try
                    {

                        // When no expense type matches, FirstOrDefault gives null, the exception
                        // is logged and expResult stays "".
                        expResult = _expenseUnitOfWork.ExpenseTypesRepository.GetExpenseTypes(company).ToList().Where(mylist => (mylist.ExpType.Trim() == sitem.Trim())).FirstOrDefault().eDM_Hint_Description;

                    }
                    catch (Exception exp)
                    {
                        Logger.Error("Continuing", exp);
                    }


                }
            }

            //find if multicurrency is switched on 
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);
            // The multicurrency flag is read after the connection string has been set for this
            // company.
            bool _multicurrency = _companyDetailUnitOfWork.CompanyDetailRepository.AllowMultiCurrency;
         
            var tmp1 = new List<Tuple<int, string, string, string, string, string>>();
            if (expusers != null)
            {
                foreach (var exp in expusers)
                {


                    // With multicurrency off, any field whose name starts with "currency",
                    // ignoring case (such as "Currency ID"), is made optional and hidden.
                    if (!_multicurrency && exp.FIELDNAM.ToLower().StartsWith("currency"))
                    {
                        exp.eDM_Mandetory = 0;
                        exp.Visible = 0;


                    }
                    string b = exp.Visible.ToString();
                    // A mandatory field is always reported as visible ("1"), even when its Visible
                    // value is 0.
                    if (exp.eDM_Mandetory == 1)
                    {
                        b = "1";
                    }
                    //data to linq object and create a list
                    var tmp = new Tuple<int, string, string, string, string, string>(exp.LNITMSEQ, b, exp.eDM_Mandetory.ToString(), exp.eDM_New_Name, exp.eDM_Hint.ToString(), exp.eDM_Hint_Description);
                    // Each entry holds the sequence number, the visible flag, the mandatory flag,
                    // the display name, the hint flag and the hint text. Entries keep the
                    // repository's order, which the positional reads below rely on.
                    tmp1.Add(tmp);
                }

            }
            string functionalCurrency = _unitOfWork.CompanyRepository.GetFunctionalCurrency(company);

        


         //need to find the decimal point for this 
           List<eDM_sp_GetCurrenciesResult> resultdecplcur = _unitOfWork.CompanyRepository.GetCompanyCurrencies(company).ToList();
           // The precision stays 2 when the functional currency is not among the company's
           // currencies or its DECPLCUR is null, since either case throws inside the try.
           int _precision = 2;
           try
           {
               _precision = resultdecplcur.Where(x => x.CURNCYID.Trim() == functionalCurrency.Trim()).FirstOrDefault().DECPLCUR.Value;
               
             
           }
           catch (Exception ex)
           {
               Logger.Error("Continuing", ex);
           }
           decimal _amountmr1 = 0.00M;
           decimal _amountmr2 = 0.00M;
           decimal _maxmr1 = 0.00M;
           decimal _a1 = 0.00M;
           decimal _maxmr2 = 0.00M;
           // Each date becomes today at midnight, by formatting the current time as dd/MM/yyyy and
           // parsing it back.
           DateTime? _d1 = DateTime.ParseExact(DateTime.Now.ToString("dd/MM/yyyy"),"dd/MM/yyyy",null);
            DateTime? _d2 = DateTime.ParseExact(DateTime.Now.ToString("dd/MM/yyyy"),"dd/MM/yyyy",null);
           try
           {

               // Mileage rates load only when the second field's visible flag is "1". With fewer
               // than two entries, or no rate row, the exception is logged and every rate stays 0
               // with today's dates.
               if (tmp1[1].Item2.Trim() == "1")
               {
                   var _data = _expenseUnitOfWork.ExpenseTypesRepository.getMileageRate(company, userid).FirstOrDefault();
                   _amountmr1 = _data.AmountperMR1;
                   _amountmr2 = _data.AmountperMR2;
                   _maxmr1 = _data.eDM_Maximum_Mileage;
                   _a1 = _data.A1;
                   _maxmr2 = _data.A2;
                   _d1 = _data.D1;
                   _d2 = _data.D2;
               }
           }
           catch (Exception ex)
           {
               Logger.Error(ex.Message, ex);
             
           }

           // A rate row with no start or end date falls back to the current time.
           DateTime _dtStart = _d1==null?DateTime.Now:(DateTime)_d1;
           DateTime _dtEnd = _d2 == null ? DateTime.Now : (DateTime)_d2;
           decimal _maximumamount = 0.00M;
            bool _vatable = true;
            bool _nonreimbursable = true;
            int _allowovermax = 0;
            int _negexpense = 0;
           decimal _exemptamt = 0.00M;
           int _exemptvat = 0;
           int _limittomax = 0;
                try
                {  var _data = _expenseUnitOfWork.ExpenseTypesRepository.GetExpenseTypes(company).ToList().Where(mylist => (mylist.ExpType.Trim() == sitem.Trim())).FirstOrDefault();
                    // If no expense type matches, the first read throws and all of these keep
                    // their defaults: maximum 0, _vatable and _nonreimbursable true, and zero
                    // flags.
                    _maximumamount = _data.MAXAMOUNT;
                    _allowovermax = _data.eDM_AllowOverMax;
                    // An eDM_Vatable of 0 clears _vatable, and the raw value is also sent as
                    // exemptvat. An eDM_NonReimbursable of 1 clears _nonreimbursable.
                    if (_data.eDM_Vatable == 0)
                        _vatable = false;
                    _exemptvat = _data.eDM_Vatable;
                    if (_data.eDM_NonReimbursable == 1)
                        _nonreimbursable = false;
                    _negexpense = _data.eDM_Expense_Neg_Amt;
                    _exemptamt = _data.eDM_Milage_Extra_Person;
                    _limittomax = _data.eDM_LimitToMax;

                }
                catch (Exception ex)
                {
                    Logger.Error("Continuing", ex);
                }
            // The object is built only when expusers exists and has more than 20 entries, because
            // positions up to 20 are read; otherwise the JSON is null. site becomes "0" when
            // _nonreimbursable is false, both upload fields become "0" when not vatable, and a
            // hint is blank when its hint flag is "0".
            var t = expusers != null && tmp1.Count > 20 ? new { expType = expResult, reference = tmp1[0].Item2, ponumber = tmp1[1].Item2, location = tmp1[2].Item2, period = tmp1[3].Item2, site = !_nonreimbursable ? "0" : tmp1[4].Item2, department = tmp1[5].Item2,task = tmp1[6].Item2, contract = tmp1[8].Item2, channel = tmp1[9].Item2, geographical = tmp1[10].Item2, productgroup = tmp1[11].Item2, product = tmp1[12].Item2, customer = tmp1[13].Item2, blank = tmp1[14].Item2, blank1 = tmp1[15].Item2, blank2 = tmp1[16].Item2, blank3 = tmp1[17].Item2, blank4 = tmp1[18].Item2, uploadsvisible = !_vatable ? "0" : tmp1[19].Item2, uploadscount = !_vatable ? "0" : tmp1[20].Item2, expSpenderType = tmp1[0].Item3, ponumberType = tmp1[1].Item3, locationType = tmp1[2].Item3, periodType = tmp1[3].Item3, siteType = tmp1[4].Item3, departmentType = tmp1[5].Item3, TaskType = tmp1[6].Item3, contractType = tmp1[8].Item3, channelType = tmp1[9].Item3, geographicalType = tmp1[10].Item3, productgroupType = tmp1[11].Item3, productType = tmp1[12].Item3, customerType = tmp1[13].Item3, blankType = tmp1[14].Item3, blank1Type = tmp1[15].Item3, blank2Type = tmp1[16].Item3, blank3Type = tmp1[17].Item3, blank4Type = tmp1[18].Item3, uploadsvisibleType = tmp1[19].Item3, uploadscountType = tmp1[20].Item3, expTypeVisible = tmp1[0].Item4.Trim(), referenceVisible = tmp1[1].Item4.Trim(), ponumberVisible = tmp1[2].Item4.Trim(), locationVisible = tmp1[3].Item4.Trim(), periodVisible = tmp1[4].Item4.Trim(), siteVisible = tmp1[5].Item4.Trim(), departmentVisible = tmp1[6].Item4.Trim(),  TaskVisible = tmp1[8].Item4.Trim(), contractVisible = tmp1[9].Item4.Trim(), channelVisible = tmp1[10].Item4.Trim(), geographicalVisible = tmp1[11].Item4.Trim(), productgroupVisible = tmp1[12].Item4.Trim(), productVisible = tmp1[13].Item4.Trim(), customerVisible = tmp1[14].Item4.Trim(), blankVisible = tmp1[15].Item4.Trim(), blank1Visible = tmp1[16].Item4.Trim(), blank2Visible = tmp1[17].Item4.Trim(), blank3Visible = tmp1[18].Item4.Trim(), blank4Visible = tmp1[19].Item4.Trim(), uploadsvisibleVisible = tmp1[20].Item4.Trim(), expTypeHint = tmp1[0].Item5 == "0" ? "" : tmp1[0].Item6, referenceHint = tmp1[1].Item5 == "0" ? "" : tmp1[1].Item6, ponumberHint = tmp1[2].Item5 == "0" ? "" : tmp1[2].Item6, locationHint = tmp1[3].Item5 == "0" ? "" : tmp1[3].Item6, periodHint = tmp1[4].Item5 == "0" ? "" : tmp1[4].Item6, siteHint = tmp1[5].Item5 == "0" ? "" : tmp1[5].Item6, departmentHint = tmp1[6].Item5 == "0" ? "" : tmp1[6].Item6,  TaskHint = tmp1[8].Item5 == "0" ? "" : tmp1[8].Item6, contractHint = tmp1[9].Item5 == "0" ? "" : tmp1[9].Item6, channelHint = tmp1[10].Item5 == "0" ? "" : tmp1[10].Item6, geographicalHint = tmp1[11].Item5 == "0" ? "" : tmp1[11].Item6, productgroupHint = tmp1[12].Item5 == "0" ? "" : tmp1[12].Item6, productHint = tmp1[13].Item5 == "0" ? "" : tmp1[13].Item6, customerHint = tmp1[14].Item5 == "0" ? "" : tmp1[14].Item6, blankHint = tmp1[15].Item5 == "0" ? "" : tmp1[15].Item6, blank1Hint = tmp1[16].Item5 == "0" ? "" : tmp1[16].Item6, blank2Hint = tmp1[17].Item5 == "0" ? "" : tmp1[17].Item6, blank3Hint = tmp1[18].Item5 == "0" ? "" : tmp1[18].Item6, blank4Hint = tmp1[19].Item5 == "0" ? "" : tmp1[19].Item6, uploadsvisibleHint = tmp1[20].Item5 == "0" ? "" : tmp1[20].Item6, expn_precision = _precision, functionalCurrency = StringHelper.GetSafeJSString(functionalCurrency), amountmr = _amountmr1, maximumamount = _maximumamount, allowovermax = _allowovermax, negexpense = _negexpense, exemptamt = _exemptamt, exemptvat = _exemptvat, limittomax = _limittomax, amountmrperfor = _amountmr2, maxmr = _maxmr1, a1 = _a1, maxmrperfor = _maxmr2, d1 = _dtStart.ToString("dd/MM/yyyy"), d2 = _dtEnd.ToString("dd/MM/yyyy") } : null;

            return Json(t, JsonRequestBehavior.AllowGet);
        }
       
    }
}
