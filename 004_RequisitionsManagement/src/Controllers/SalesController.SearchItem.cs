namespace RequisitionsManagement.Controllers
{
    using System.Linq;
    using System.Web.Mvc;

    // The rows of the sale's item search (Sales/SearchItem): the sales lines the user's item query
    // "_items_<user>" selects, one a kind as AddFromSearch groups them, numbered by the RowID it takes.
    public partial class SalesController
    {
        [HttpPost]
        public ActionResult GetQueryResults()
        {
            string user = (string)Session["user"];
            string error = string.Empty;
            var rows = ExecuteQuery(user, "_items_" + user.Trim(), ref error)
                .GroupBy(q => new { q.Currency_ID, q.Item_Number, q.Item_Description, q.Cost_Category, q.Location, q.Project_Number, q.Quantity, q.Unit_Of_Measure, q.UnitCost, q.Account, q.Customer_PO_No, q.Document_Date })
                .Select(g => new { RowID = g.Min(x => x.RowID), g.Key.Item_Number, g.Key.Item_Description, g.Key.Quantity, g.Key.Unit_Of_Measure, g.Key.UnitCost, g.Key.Currency_ID, g.Key.Customer_PO_No, Document_Date = g.Key.Document_Date.ToShortDateString() })
                .OrderBy(r => r.RowID).ToList();
            return Json(new { rows, error });
        }
    }
}
