using RequisitionsManagement.Models.Search;

namespace RequisitionsManagement.Utils.Storage.XMLSearchers.SearchImplementation
{
    /// <summary>
    /// The searcher of a search's component: the expenses (eDM10600) for the expense inquiry and
    /// report, the requisitions (eDM10400) for the others.
    /// </summary>
    public static class SearchImplementationCreator
    {
        public static DocumentSearch GetSearchImplementation(SearchPreferences preferences)
        {
            return preferences.Component == ApplicationConstants.XPENSE_INQ_SEARCH || preferences.Component == ApplicationConstants.XPENSE_NGN_SRH
                ? new DocumentSearch("eDM10600", "eDM_Expense_ID")
                : new DocumentSearch("eDM10400", "eDM_Requisition_ID");
        }
    }
}
