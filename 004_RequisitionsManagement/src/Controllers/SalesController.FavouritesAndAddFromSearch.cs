/*
 * Handles the sales screen's AJAX posts for building a sale from search results or saved
 * favourites, managing a user's favourite items, and deleting a sale. Each action reads its inputs
 * from Request.Params and the session user, works through the sales and general units of work, and
 * answers with JSON. All actions except GetFavourites return a success flag and a message, and
 * exceptions raised inside their try blocks become failure messages instead of propagating. The
 * two add actions first check that the selected rows share one currency, then call InitializeSale
 * to create and save the header when no sale with that ID exists yet, and only then add one line
 * per selection through AddSalesLine. DelFromFavourites, AddToFavourites and DeleteSale also write
 * a proxy-log entry when the session flag ProxLoginOp is 1 and the acting user differs from the
 * original login user.
 */
namespace RequisitionsManagement.Controllers
{
    #region Namespaces
    using System;
    using System.Linq;
    using System.Web.Mvc;
    using RequisitionsManagement.Models.DAL;
    using RequisitionsManagement.Models;
    using RequisitionsManagement.Models.Interfaces.UnitOfWork;
    using System.Reflection;
    using mproveAnalytics;
    #endregion

    public partial class SalesController : BaseController
    {
        /// <summary>
        /// Add new sale from the search screen results.
        /// </summary>
        /// <returns>Json result</returns>
        [HttpPost]
        public ActionResult AddFromSearch()
        {
            string salid = Request.Params.Get("sal");
            string selitems = Request.Params.Get("sel");
            // "sel" holds the comma-separated row IDs picked in the search grid. This split runs
            // before the try block, so an exception here is not turned into a JSON failure
            // message.
            string[] items = selitems.Split(new[] { ',' }); // get all selected rows
            string sFuncCurr = string.Empty;
            string errorMessage = string.Empty;
            string currency = string.Empty;
            bool success = true;

            try
            {
                // This is null when no sale with this ID exists yet; InitializeSale creates the
                // header in that case.
                RequisitionsManagement.Models.DAL.Sale sales = _salesUnitOfWork.SalesRepository.GetByID(salid);

                string comppany = Request.Params.Get("cmp");
                int iSalestype = Convert.ToInt32(Request.Params.Get("stp"));
                string userid = (string)Session["user"];
                string customer = Request.Params.Get("scust");
                string custpono = string.Empty;

                //this is to get the items and the currency of those items
                string sSuffix = "_items_" + userid.Trim();
                string sOuterQuery = string.Empty;
                // The rows come from ExecuteQuery for this user, identified by the suffix
                // "_items_" plus the trimmed session user ID. sOuterQuery is passed by ref and is
                // not read again in this method.
                var sitems = ExecuteQuery(userid, sSuffix, ref sOuterQuery);

                // Rows that are identical on every listed field collapse into one entry that keeps
                // the smallest RowID. For example, if rows 5 and 9 match on all fields, only RowID
                // 5 remains, so a selection of 9 finds no entry in the lookups below.
                var validateItems = (from q in sitems 
                                     group q by new { q.Currency_ID, q.Item_Number, q.Item_Description, q.Cost_Category, q.Location, q.Project_Number, q.Quantity, q.Unit_Of_Measure, q.UnitCost, q.Account, q.Customer_PO_No, q.Document_Date } into gcs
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
                                              Customer_PO_No = gcs.Key.Customer_PO_No,
                                              Document_Date = gcs.Key.Document_Date
                                          });

                string curr = string.Empty;

                DateTime docdate = DateTime.Now;

                // This loop compares each row's trimmed currency with the previous one. A mismatch
                // sets the error but does not stop the loop, so curr, custpono and docdate end up
                // with the last selected row's values. These become the currency, customer PO and
                // document date of a newly created header.
                foreach (var item in items)
                {
                    // Each selected ID is converted to a long and must equal the RowID of one
                    // grouped entry.
                    var query = validateItems.Where(q => q.RowID == Convert.ToInt64(item)).FirstOrDefault();
                    
                    //currency check
                    if (query.Currency_ID.Trim() != curr && curr != string.Empty)
                    {
                        errorMessage = "All selected items must share the same currency.";
                        success = false;
                    }

                    curr = query.Currency_ID.Trim();
                    custpono = query.Customer_PO_No.Trim();
                    docdate = query.Document_Date;
                }

                if (success)
                {
                    // InitializeSale only builds a header when sales is null. A new header takes
                    // curr as its currency, so the check below passes for it and only applies to
                    // an already existing sale.
                    InitializeSale(salid, ref sFuncCurr, ref sales, comppany, iSalestype, userid, customer, custpono, docdate, curr);

                    // For example, an existing sale in USD with selected items in EUR gives this
                    // message, and no lines are added.
                    if (sales.CURNCYID.Trim() != string.Empty && sales.CURNCYID.Trim() != curr)
                    {
                        errorMessage = "The sale was created using currency " + sales.CURNCYID.Trim() + ". Items of a different currency cannot be inserted.";
                        success = false;
                    }

                    if (success)
                    {
                        foreach (var sItem in items)
                        {
                            // The row is looked up again by ID. A missing entry throws, which ends
                            // the loop and is reported as a failure by the catch block.
                            var query = validateItems.Where(q => q.RowID == Convert.ToInt64(sItem)).FirstOrDefault();

                            //insert the sales line
                            if (query != null)
                            {
                                //basic operational params
                                string sActName = _unitOfWork.RequisitionLineRepository.GetAccountNumberFromIndex(comppany, query.Account);
                                string sItemNmber = query.Item_Number;
                                decimal? dExtndCost = (query.Quantity * query.UnitCost);
                                decimal? dxtndcost = dExtndCost;
                                string sDocCurr = query.Currency_ID;
                                DateTime? dtDate = new DateTime?();
                                dtDate = DateTime.Now;
                                decimal? dYear1 = 0;
                                decimal? dYear2 = 0;
                                string sSerLots = string.Empty;
                                string sInternalSaleFacility =string.Empty;

                                decimal functionalAmount = 0;
                                decimal dCost = 0;
                                // The extended cost is quantity times unit cost; for example, 4 ×
                                // 12.50 gives 50.00.
                                dCost = query.Quantity * query.UnitCost;

                                //basic operational setup
                                sFuncCurr = _unitOfWork.CompanyRepository.GetFunctionalCurrency(sales.INTERID);
                                    
                                //functional cost
                                if (sFuncCurr.Trim() == sales.CURNCYID.Trim())
                                {
                                    // When the sale currency is the functional currency, both
                                    // amounts are the raw extended cost. Otherwise
                                    // functionalAmount keeps the unconverted cost, and dCost is
                                    // replaced by ConvertToFunctional's result for the sale's
                                    // currency at the current time. Both values are passed to
                                    // AddSalesLine in that order.
                                    functionalAmount = dCost;
                                }
                                else
                                {
                                    functionalAmount = dCost;
                                    dCost = _salesUnitOfWork.SalesLineRepository.ConvertToFunctional(sales.INTERID, sales.CURNCYID.Trim(), DateTime.Now, dCost);
                                }

                                // A null account index is passed as 0.
                                int acct = !query.Account.HasValue ? 0 : query.Account.Value;

                                // User, type, company, customer and customer PO come from the sale
                                // header, not from the request. The comment, project and
                                // cost-category arguments are empty here, while AddFromFavourites
                                // passes the favourite's values.
                                AddSalesLine(sales.eDM_Sales_ID, sales.USERID, sales.DOCTYPE, sales.INTERID, query.Item_Description.Trim(),
                                    "", sales.CUSTNMBR, sales.CSTPONBR, acct, query.Location.Trim(),
                                    string.Empty, query.Quantity, query.Unit_Of_Measure,
                                    query.UnitCost, dCost, functionalAmount, query.Currency_ID, query.Item_Number,
                                    string.Empty, dYear1.Value, dYear2.Value, sSerLots , sInternalSaleFacility, docdate, ref errorMessage);

                                // errorMessage is shared by ref across iterations. Both an empty
                                // message and the earlier success text count as success, so one
                                // line's success text does not mark the next line as failed. Once
                                // success is false it stays false, and the loop continues with the
                                // remaining items.
                                if (errorMessage.Trim() == "" || errorMessage.Trim() == "Selected item(s) have been successfully added.")
                                    errorMessage = "Selected item(s) have been successfully added.";
                                else
                                    success = false;
                            }
                            else
                            {
                                throw new Exception("Item does not exist.");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the try block, including repository errors and the
                // missing-item exception, ends the action with success false and the exception
                // text in the message.
                errorMessage = "Operation failed. Error: " + ex.Message;
                success = false;
            }

            // return info
            var info = new
            {
                success = success,
                message = errorMessage
            };

            // The client receives an object with a success flag and a message.
            return Json(info);
        }

        /// <summary>
        /// Creates and saves a sale header only when sales is null; an existing header is left
        /// unchanged and sFuncCurr keeps its value. For a new header, the posting date equals the
        /// document date, the due date is 30 days later, and both totals start at zero.
        /// </summary>
        private void InitializeSale(string sSalId, ref string sFuncCurr, ref RequisitionsManagement.Models.DAL.Sale sales, string sInterid, int iSaltype, string sUserId, string customer, string custpono, DateTime sdocdate, string curr)
        {
            if (sales == null)
            {
                //first timeInitialize
                sales = new Sale();
                sales.eDM_Sales_ID = sSalId;
                sales.DOCDATE = sdocdate;
                sales.DUEDATE = sdocdate.AddDays(30);
                sales.GLPOSTDT = sdocdate;
                sales.USERID = sUserId;
                sales.DOCTYPE = iSaltype;
                sales.INTERID = sInterid;
                sales.SUBTOTAL = 0;
                sales.ORSUBTOT = 0;
                sales.CUSTNMBR = customer;
                sales.CSTPONBR = custpono;

                // The functional currency of the company is read here and returned to the caller
                // through sFuncCurr.
                sFuncCurr = _unitOfWork.CompanyRepository.GetFunctionalCurrency(sales.INTERID);

                // A non-empty requested currency becomes the sale currency; an empty one falls
                // back to the company's functional currency.
                if (curr.Trim() != string.Empty)
                    sales.CURNCYID = curr;
                else
                    sales.CURNCYID = sFuncCurr;

                // The header is inserted and saved here, before the caller adds any lines against
                // eDM_Sales_ID.
                _salesUnitOfWork.SalesRepository.Insert(sales);
                _salesUnitOfWork.Save();
            }
        }

        /// <summary>
        /// Deletes an item from the favorites section.
        /// </summary>
        /// <returns>Json with the outcome of the operation.</returns>
        [HttpPost]
        public ActionResult DelFromFavourites()
        {
            // reqLine and sItem both read "itm"; reqLine becomes the key of the proxy-log entry.
            var reqLine = Request.Params.Get("itm");
            string userid = Request.Params.Get("usr");
            int iSalestype = Convert.ToInt32(Request.Params.Get("stp"));
            string interid = Request.Params.Get("cmp");
            string errorMessage = string.Empty;
            bool success = true;

            try
            {
                string sItem = Request.Params.Get("itm");

                // The match compares FavouriteID as a string with the raw request value.
                SalesFavouriteItem item = _salesUnitOfWork.SalesFavouriteItemRepository.Get(x => x.FavouriteID.ToString() == sItem).FirstOrDefault();

                // An item is deleted only when its trimmed USERID, with null treated as empty,
                // equals the trimmed session user. Any other case, including another user's
                // favourite, gets the same "does not exist" failure.
                if (item != null && (item.USERID ?? string.Empty).Trim() == ((string)Session["user"]).Trim())
                {
                    _salesUnitOfWork.SalesFavouriteItemRepository.Delete(item);
                    _salesUnitOfWork.Save();

                    errorMessage = "Favourite item has been successfully deleted.";

                    // The proxy log is written only when ProxLoginOp is 1 and the session user
                    // differs from the original login user.
                    if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                    {
                        if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                        {
                            _unitOfWork.UserRepository.updateProxyLoggingTable(reqLine, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interid,"Sal-DeleteFromFavourites. Item: " + sItem);
                        }
                    }
                   
                }
                else
                {
                    throw new Exception("Favourite item does not exist.");
                }
            }
            catch (Exception ex)
            {
                errorMessage = "Operation failed. Error: " + ex.Message;
                success = false;
            }

            // return info
            var info = new
            {
                success = success,
                message = errorMessage
            };

            return Json(info);
        }

        /// <summary>
        /// Gets a list of favourite items for the current user.
        /// </summary>
        /// <param name="sidx">String that describes the index of the sort column.</param>
        /// <param name="sord">String that describes the direction of the sorting.</param>
        /// <param name="page">Int with the current page.</param>
        /// <param name="rows">Int with the number of items per page.</param>
        /// <param name="_search">Boolean that determines if a search will be made.</param>
        /// <returns>Json with the results of the query.</returns>
        [HttpPost]
        public ActionResult GetFavourites(string sidx, string sord, int page, int rows, bool _search, string filters)
        {
            string user = (string)Session["user"];
            // A missing company, sales type or currency parameter defaults to an empty string, 0
            // and an empty string.
            string company = (Request.Params.Get("cmp") != null) ? Request.Params.Get("cmp").Trim() : string.Empty;
            int salestype = (Request.Params.Get("stp") != null) ? Convert.ToInt32(Request.Params.Get("stp").Trim()) : 0;
            string currencyID = (Request.Params.Get("currency") != null) ? Request.Params.Get("currency").Trim() : string.Empty;

            // An empty currency keeps every favourite of this company, user and type; otherwise
            // only favourites whose trimmed CURNCYID equals it are kept.
            var items = _salesUnitOfWork.SalesFavouriteItemRepository.GetByCompanyByUserByType(company, user, salestype).Where(b => b.CURNCYID.Trim() == currencyID || currencyID == string.Empty).ToList();
            // sidx is matched by reflection to a public property name of SalesFavouriteItem, with
            // case-sensitive matching. When nothing matches, array stays null, so rows is null
            // while the record and page counts are still reported.
            var propertyInfo = typeof(SalesFavouriteItem).GetProperty(sidx);

            // The count is taken before paging, so it covers every filtered favourite.
            int totalTransactions = items.Count();
            Array array = null; //result array
            var i = 0;

            if (propertyInfo != null)
            {
                // Any sort direction other than exactly "desc" (ordinal comparison) sorts
                // ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                {
                    // Paging skips (page - 1) * rows items and takes rows; for example, page 3
                    // with 10 rows returns items 21 to 30. Select runs lazily before Skip, so the
                    // id counter also advances over skipped items, and page 3's ids start at 20.
                    array = items.OrderBy(x => propertyInfo.GetValue(x, null)).Select(item => new { id = i++, cell = new string[] { item.FavouriteID.ToString(), item.DOCTYPE.ToString(), item.INTERID, item.ITEMNMBR, item.ITEMDESC, item.SignatureLabel, item.ITEMCMMT, item.LOCNCODE, item.PACOSTCATID, item.PAPROJNUMBER, item.QUANTITY.ToString(), item.UOFM.ToString(),  item.UNITCOST.ToString(), item.ISIVITEM.ToString(), item.ACTINDX.ToString(), item.CURNCYID.ToString() } }).Skip((page - 1) * rows).Take(rows).ToArray();
                }
                else
                {
                    array = items.OrderByDescending(x => propertyInfo.GetValue(x, null)).Select(item => new { id = i++, cell = new string[] { item.FavouriteID.ToString(), item.DOCTYPE.ToString(), item.INTERID, item.ITEMNMBR, item.ITEMDESC, item.SignatureLabel, item.ITEMCMMT, item.LOCNCODE, item.PACOSTCATID, item.PAPROJNUMBER, item.QUANTITY.ToString(), item.UOFM.ToString(), item.UNITCOST.ToString(), item.ISIVITEM.ToString(), item.ACTINDX.ToString(), item.CURNCYID.ToString() } }).Skip((page - 1) * rows).Take(rows).ToArray();
                }
            }
            
            //return info
            var info = new
            {
                total = (int)Math.Ceiling((double)totalTransactions / rows),
                page = page,
                records = totalTransactions,
                rows = array
            };
            
            // total is the page count rounded up; for example, 23 records at 10 rows per page
            // gives 3.
            return Json(info);
        }

        /// <summary>
        /// Adds an item to the favourites.
        /// </summary>
        /// <returns>Json result with the outcome of this operation.</returns>
        [HttpPost]
        public ActionResult AddToFavourites()
        {
            string salid = Request.Params.Get("sal");
            // "lne" is the line number within the sale; together with the sale ID it forms the
            // line's composite key.
            int lne = Convert.ToInt32(Request.Params.Get("lne"));
            string errorMessage = string.Empty;
            bool success = true;

            try
            {
                // The line is fetched by the (sale ID, line number) tuple.
                SaleLine current = _salesUnitOfWork.SalesLineRepository.GetByID(new Tuple<string, int>(salid, lne));

                if (current == null)
                {
                    throw new Exception("Line does not exist.");
                }

                SalesFavouriteItem sfitem = null;

                // The favourite copies the line's item, quantity, cost, unit, account, currency,
                // location, project, cost category and comment. Its user, type and company come
                // from the parent sale, not from the session.
                sfitem = new SalesFavouriteItem();
                sfitem.USERID = current.Sale.USERID;
                sfitem.DOCTYPE = current.Sale.DOCTYPE;
                sfitem.INTERID = current.Sale.INTERID;
                sfitem.ITEMNMBR = current.ITEMNMBR;
                sfitem.ITEMDESC = current.ITEMDESC;
                // ISIVITEM is true exactly when the item number starts with "SAL-".
                sfitem.ISIVITEM = sfitem.ITEMNMBR.StartsWith("SAL-");
                sfitem.QUANTITY = current.QUANTITY;
                sfitem.UNITCOST = current.UNITCOST;
                sfitem.UOFM = current.UOFM;
                sfitem.ACTINDX = current.ACTINDX;
                sfitem.CURNCYID = current.CURNCYID;
                sfitem.LOCNCODE = current.LOCNCODE;
                sfitem.PACOSTCATID = current.PACOSTCATID;
                sfitem.PAPROJNUMBER = current.PAPROJNUMBER;
                sfitem.ITEMCMMT = current.ITEMCMMT;
                _salesUnitOfWork.SalesFavouriteItemRepository.Insert(sfitem);

                // The success text is set before Save; if Save throws, the catch block replaces it
                // with a failure message.
                errorMessage = "Favourite item has been successfully added with the selected line values.";

                _salesUnitOfWork.Save();

                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        // The proxy log entry is keyed by the sale ID and records the copied
                        // item's description.
                        _unitOfWork.UserRepository.updateProxyLoggingTable(salid, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), current.Sale.INTERID, "Sal-AddToFavourites. Item: " + current.ITEMDESC);
                    }
                }
            }
            catch (Exception ex)
            {
                errorMessage = "Operation failed. Error: " + ex.Message;
                success = false;
            }

            // return info
            var info = new
            {
                success = success,
                message = errorMessage
            };

            return Json(info);
        }

        /// <summary>
        /// Add new sale from the favourites list
        /// </summary>
        /// <returns>Result of the operation</returns>
        [HttpPost]
        public ActionResult AddFromFavourites()
        {
            string salid = Request.Params.Get("sal");
            string selitems = Request.Params.Get("sel");
            string[] items = selitems.Split(new[] { ',' }); // get all selected rows
            string errorMessage = string.Empty;
            string docCurr = string.Empty;
            bool success = true;

            try
            {
                RequisitionsManagement.Models.DAL.Sale sales = _salesUnitOfWork.SalesRepository.GetByID(salid);

                string comppany = Request.Params.Get("cmp");
                int iSalestype = Convert.ToInt32(Request.Params.Get("stp"));
                string userid = (string)Session["user"];
                string customer = Request.Params.Get("scust");
                // Unlike AddFromSearch, the customer PO and currency for a new header come from
                // the request, not from the selected rows.
                string custpono = Request.Params.Get("custpo");
                // An empty "docdate" falls back to the current time; otherwise the value is parsed
                // with Convert.ToDateTime.
                DateTime docdate = (Request.Params["docdate"].ToString() != "") ? Convert.ToDateTime(Request.Params["docdate"]) : DateTime.Now;
                string curr = Request.Params.Get("curr");

                // The currency check runs before InitializeSale, so a mixed selection fails
                // without creating a header.
                success = ValidateFavouritesSelection(items, ref errorMessage);

                if (success)
                {
                    /*to initiate the sale in sl interface*/
                    InitializeSale(salid, ref docCurr, ref sales, comppany, iSalestype, userid, customer, custpono, docdate, curr);

                    //get favourite items selected
                    SalesFavouriteItem sitem = null;

                    foreach (var sItem in items)
                    {
                        // A favourite that cannot be found throws, which ends the loop and is
                        // reported by the catch block.
                        sitem = _salesUnitOfWork.SalesFavouriteItemRepository.Get(x => x.FavouriteID.ToString() == sItem).FirstOrDefault();

                        if (sitem != null)
                        {
                            string sGLActNumber = _unitOfWork.RequisitionLineRepository.GetAccountNumberFromIndex(comppany, sitem.ACTINDX);
                            string sItemNum = sitem.ITEMNMBR;
                            decimal? dExtndCost = (sitem.QUANTITY * sitem.UNITCOST);
                            decimal? dxtndcost = dExtndCost;
                            string sDocCurr = sitem.CURNCYID;
                            DateTime? dtDate = new DateTime?();
                            dtDate = docdate;
                            decimal? dYear1 = 0;
                            decimal? dYear2 = 0;
                            string sSerLots = string.Empty;
                            string sInternalSaleFacility = string.Empty;

                            decimal functionalAmount = 0;
                            decimal dCost = 0;
                            // The extended cost is quantity times unit cost, as in AddFromSearch.
                            dCost = sitem.QUANTITY * sitem.UNITCOST;

                            // docCurr first receives the functional currency from InitializeSale
                            // for a new sale, and is then overwritten with it on each iteration.
                            // Unlike AddFromSearch, it is compared with the favourite's own
                            // currency, and conversion starts from that currency. A
                            // foreign-currency item keeps its raw cost in functionalAmount and
                            // passes the converted value as dCost.
                            docCurr = _unitOfWork.CompanyRepository.GetFunctionalCurrency(sales.INTERID);

                            //functional cost
                            if (docCurr.Trim() == sitem.CURNCYID.Trim())
                            {
                                functionalAmount = dCost;
                            }
                            else
                            {
                                functionalAmount = dCost;
                                dCost = _salesUnitOfWork.SalesLineRepository.ConvertToFunctional(sales.INTERID, sitem.CURNCYID.Trim(), DateTime.Now, dCost);
                            }

                            // A null account index is passed as 0.
                            int acct = !sitem.ACTINDX.HasValue ? 0 : sitem.ACTINDX.Value;

                            // This passes the favourite's trimmed comment, project and cost
                            // category, which AddFromSearch leaves empty. Customer and customer PO
                            // still come from the sale header.
                            AddSalesLine(sales.eDM_Sales_ID, sales.USERID, sales.DOCTYPE, sales.INTERID, sitem.ITEMDESC.Trim(),
                                            sitem.ITEMCMMT.Trim(), sales.CUSTNMBR, sales.CSTPONBR, acct, sitem.LOCNCODE.Trim(),
                                            sitem.PAPROJNUMBER.Trim(), sitem.QUANTITY, sitem.UOFM,
                                            sitem.UNITCOST, dCost, functionalAmount, sitem.CURNCYID, sitem.ITEMNMBR,
                                            sitem.PACOSTCATID.Trim(), dYear1.Value, dYear2.Value,sSerLots ,
                                            sInternalSaleFacility, docdate, ref errorMessage);


                            // Same success-text handling as in AddFromSearch: after a failure,
                            // success stays false while the remaining items are still processed.
                            if (errorMessage.Trim() == "" || errorMessage.Trim() == "Selected item(s) have been successfully added.")
                                errorMessage = "Selected item(s) have been successfully added.";
                            else
                                success = false;
                        }
                        else
                        {
                            throw new Exception("Favourite item does not exist.");
                        }
                    }

                }

                // return info
                var info = new
                {
                    success = success,
                    message = errorMessage
                };

                // The success path returns from inside the try block; the catch block builds its
                // own failure response.
                return Json(info);
            }
            catch (Exception ex)
            {
                errorMessage = "Operation failed. Error: " + ex.Message;
                success = false;

                var info = new
                {
                    success = success,
                    message = errorMessage
                };

                return Json(info);
            }
        }

        /// <summary>
        /// Validates that all of the selected items for the insertion on the sale are of the same currency.
        /// </summary>
        /// <param name="selitems">Items selected to add</param>
        /// <param name="errorMessage">Error in operations</param>
        /// <returns>Boolean that determines if all items share the currency.</returns>
        private bool ValidateFavouritesSelection(string[] selitems, ref string errorMessage)
        {
            // The first favourite sets the reference currency, and checking stops at the first
            // different trimmed currency. For example, USD, USD, EUR returns false at the third
            // item. An empty selection returns true with an empty message.
            bool success = true;
            errorMessage = string.Empty;

            string currency = string.Empty;

            SalesFavouriteItem current = null;

            // run through the selected items to check the currency
            foreach (var sItem in selitems)
            {
                // Each ID is matched against FavouriteID as a string, as in AddFromFavourites.
                current = _salesUnitOfWork.SalesFavouriteItemRepository.Get(x => x.FavouriteID.ToString() == sItem).FirstOrDefault();

                // if the currency of the current iteration is not equal to the previous one and the previous one is not an empty string then it is not a valid operation
                if (current.CURNCYID.Trim() != currency && currency != string.Empty)
                {
                    errorMessage = "All selected items must share the same currency.";
                    success = false;
                    return success;
                }

                currency = current.CURNCYID.Trim();
            }

            return success;
        }

        /// <summary>
        /// Action to delete a Sale
        /// </summary>
        /// <returns>Json object with the result of the operation</returns>
        [HttpPost]
        public ActionResult DeleteSale()
        {
            string sSlnumber = Request.Params.Get("slctSalnumber");
            string sInterid = Request.Params.Get("scompany");
            string errorMessage = string.Empty;
            bool success = true;

            try
            {
                // The sale is read before DelSale runs, so its INTERID is still available for the
                // proxy log afterwards.
                var sales = _salesUnitOfWork.SalesRepository.GetByID(sSlnumber);

                // DelSale reports its outcome through the return value and fills errorMessage by
                // ref. The proxy log below is written whatever that outcome is.
                success = DelSale(sSlnumber, ref errorMessage);

                //notify the logging strategy
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        // The proxy log entry is keyed by the sale number and tagged
                        // "Sal-DeleteSale".
                        _unitOfWork.UserRepository.updateProxyLoggingTable(sSlnumber, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), sales.INTERID, "Sal-DeleteSale");
                    }
                }
            }
            catch (Exception ex)
            {
                errorMessage = "Operation failed. Error: " + ex.Message;
                success = false;
            }

            // return info
            var info = new
            {
                success = success,
                message = errorMessage
            };

            return Json(info);
        }
    }
}
