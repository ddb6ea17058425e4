using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Utils;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// What the other parts call and no file held: the sort of the look-ups' rows, the item rows of
    /// the item grid, and the lists of the record search (DoSearch), which reads the company as "cm".
    /// </summary>
    public partial class SearchRecordsController
    {
        /// <summary>
        /// The cell of a look-up row (row number, id, description, id again) that each sorted
        /// column of the grid fills.
        /// </summary>
        private static readonly Dictionary<string, int> SortCells = new Dictionary<string, int>
        {
            { "rowID", 0 },
            { "ITEMNMBR", 1 }, { "VENDORID", 1 }, { "ACTNUMST", 1 },
            { "ITEMDESC", 2 }, { "VendorName", 2 }, { "ACTDESCR", 2 }
        };

        /// <summary>
        /// Sorts the rows ({ index, row }) in place by the cell of the column; the row number sorts
        /// as a number.
        /// </summary>
        private void Sort(Array rows, string column, bool ascending)
        {
            int cell = SortCells[column];
            Func<object, string> text = r => ((string[])r.GetType().GetProperty("row").GetValue(r, null))[cell];
            var items = rows.Cast<object>();
            var sorted = (cell == 0
                ? (ascending ? items.OrderBy(r => int.Parse(text(r))) : items.OrderByDescending(r => int.Parse(text(r))))
                : (ascending ? items.OrderBy(text, StringComparer.CurrentCultureIgnoreCase) : items.OrderByDescending(text, StringComparer.CurrentCultureIgnoreCase)))
                .ToArray();
            Array.Copy(sorted, rows, sorted.Length);
        }

        /// <summary>
        /// The item grid's rows: the items of the user's company (or the list kept in the session
        /// when inventorize) whose number or description holds the text, numbered in order; the
        /// second item is the rows, the third their count.
        /// </summary>
        private Tuple<List<eDM_sp_GetCompanyItemsForUserResult>, object[], int> BindItems(eDM_eConnect dbeM, string stext, string sender, int uom, bool inventorize, string soptype, string actionTaken, int departmentid)
        {
            var items = inventorize
                ? (List<eDM_sp_GetCompanyItemsForUserResult>)Session["Itemslist"]
                : dbeM.eDM_sp_GetCompanyItemsForUser(Convert.ToInt32(Session["User_CompanyId"]), (string)Session["user"]).ToList();
            int iRow = 0;
            var rows = items
                .Where(i => stext.Trim().Length == 0 || StringHelper.Contains(i.ITEMNMBR, stext.Trim(), StringComparison.CurrentCultureIgnoreCase)
                    || StringHelper.Contains(i.ITEMDESC, stext.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .Select(i => (object)new
                {
                    index = iRow,
                    row = new[] { (iRow++).ToString(), StringHelper.GetSafeJSString(i.ITEMNMBR), StringHelper.GetSafeJSString(i.ITEMDESC), StringHelper.GetSafeJSString(i.ITEMNMBR) }
                }).ToArray();
            return Tuple.Create(items, rows, rows.Length);
        }

        private IEnumerable<eDM_sp_GetAllCostCentersResult> SearchCostCentersGetList()
        {
            return DBUtil.db.eDM_sp_GetAllCostCenters(Request.Params.Get("cm")).ToList();
        }

        private IEnumerable<eDM_sp_GetAllCostCategoriesResult> SearchCostCategoriesGetList()
        {
            return _unitOfWork.ProjectRepository.GetAllCostCategories(Request.Params.Get("cm")).ToList();
        }

        private IEnumerable<eDM_sp_GetCompanySitesResult> SearchCompanySitesGetList()
        {
            return _unitOfWork.CompanyRepository.GetAvailableSites(Request.Params.Get("cm")).ToList();
        }

        private IEnumerable<eDM_sp_GetCompanySitesByUserResult> SearchCompanySitesByUserGetList()
        {
            return _unitOfWork.CompanyRepository.GetAvailableSitesByUser(Request.Params.Get("cm"), (string)Session["user"]).ToList();
        }

        /// <summary>The data context of the auto-complete look-ups (a new one each time, on the program's connection).</summary>
        private eDM_eConnect contextDB
        {
            get { return DBUtil.db; }
        }

        /// <summary>
        /// WebForms' page view state, which an MVC controller has not: kept in the session (one for
        /// the search actions), so that the document search's status list is written and read
        /// as its code does.
        /// </summary>
        private StateBag ViewState
        {
            get
            {
                var state = Session["SearchRecords.ViewState"] as StateBag;
                if (state == null)
                    Session["SearchRecords.ViewState"] = state = new StateBag();
                return state;
            }
        }

        /// <summary>The attachments page of a document the record search found alone.</summary>
        private ActionResult ViewAttachments(string transactionId, string component, string status)
        {
            return component == ApplicationConstants.XPENSE_INQ_SEARCH
                ? RedirectToAction("Expense", "Attachments", new { exp = transactionId, lne = "0" })
                : RedirectToAction("Index", "Attachments", new { req = transactionId, lne = "0" });
        }
    }
}
