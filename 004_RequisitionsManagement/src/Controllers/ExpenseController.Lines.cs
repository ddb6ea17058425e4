/*
 * Builds the text of each cell of an expense line, looking up descriptions through the
 * controller's unit-of-work repositories by the company (INTERID) of the line's expense. Each
 * getter assigns its ref value and returns that same string. An empty key, or a lookup that finds
 * nothing, yields string.Empty. Database text is trimmed and passed through GetSafeJSString.
 * getDimDesc calls getStrAccNo for the account number, so its result depends on the line's
 * ACTINDX.
 */
using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Utils;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// The cells of an expense line in the lines grid (GetExpenseLines): each sets the named value
    /// and gives it as text. A line of an expense waiting for the user's own approval is viewed,
    /// not edited or deleted.
    /// </summary>
    public partial class ExpenseController
    {
        protected string getEditLink(ExpenseLine line, List<ExpensesApprovalsHeader_TEMP> pending)
        {
            // IDs are compared trimmed, so "EXP1 " matches "EXP1"; a line whose expense is in
            // pending gives "view", any other gives "edit".
            return pending.Any(p => p.eDM_Expense_ID.Trim() == line.eDM_Expense_ID.Trim()) ? "view" : "edit";
        }

        protected string getDeleteViewLink(ExpenseLine line, List<ExpensesApprovalsHeader_TEMP> pending)
        {
            // Same test as getEditLink: a pending line gets an empty string and so no delete link,
            // while the others get "del".
            return pending.Any(p => p.eDM_Expense_ID.Trim() == line.eDM_Expense_ID.Trim()) ? string.Empty : "del";
        }

        protected string getExpTypeDesc(ExpenseLine line, ref string value)
        {
            // All expense types of the company are read, and the first whose trimmed ID equals the
            // line's is taken.
            var type = _expenseUnitOfWork.ExpenseTypesRepository.GetExpenseTypes(line.Expense.INTERID).FirstOrDefault(t => t.eDM_ExpenseType_ID.Trim() == line.eDM_ExpenseType_ID.Trim());
            return value = type != null ? type.DSCRIPTN.Trim().GetSafeJSString() : string.Empty;
        }

        protected string getEDocDocumentPath(ExpenseLine line, ref string value)
        {
            return value = line.eDM_Document_Path != null ? line.eDM_Document_Path.GetSafeJSString() : string.Empty;
        }

        protected string getEDocCMNTS(ExpenseLine line, ref string value)
        {
            // The count is keyed by the expense ID and the line's ORD, so each line counts only
            // its own comments; 3 comments give "3".
            return value = _expenseUnitOfWork.ExpenseLineCommentsRepository.GetCommentsCount(line.eDM_Expense_ID, line.ORD).ToString();
        }

        protected string getMilRate(ExpenseLine line, ref string value)
        {
            return value = line.MileRate.ToString();
        }

        protected string getFavourite(ExpenseLine line, ref string value, IEnumerable<ExpenseFavouriteItem> favourites)
        {
            // The value is "1" only when a favourites list is given and InFavourites finds the
            // line; a null list gives "0".
            return value = favourites != null && InFavourites(favourites, line) ? "1" : "0";
        }

        protected string getStrAccNo(ExpenseLine line, ref string value)
        {
            // ACTINDX is nullable: null or 0 fails the > 0 test, so no lookup is made and the cell
            // is empty.
            var account = line.ACTINDX > 0 ? _unitOfWork.GLAccountRepository.GetAccountDetails(line.Expense.INTERID, line.ACTINDX.Value, string.Empty, (short)DataBaseACTNUMSDATypes.MainACTNUMST) : null;
            return value = account != null ? account.ACTNUMST.Trim().GetSafeJSString() : string.Empty;
        }

        protected string getGLAccountDesc(ExpenseLine line, ref string value)
        {
            // This is the same lookup as getStrAccNo, made again, but it gives the account's
            // description.
            var account = line.ACTINDX > 0 ? _unitOfWork.GLAccountRepository.GetAccountDetails(line.Expense.INTERID, line.ACTINDX.Value, string.Empty, (short)DataBaseACTNUMSDATypes.MainACTNUMST) : null;
            return value = account != null ? account.ACTDESCR.Trim().GetSafeJSString() : string.Empty;
        }

        protected string getStrProjName(ExpenseLine line, ref string value)
        {
            // The ?? keeps a project that isn't found from failing at Trim, so the cell is empty
            // instead.
            return value = string.IsNullOrEmpty(line.PAPROJNUMBER) ? string.Empty : (_unitOfWork.ProjectRepository.GetProjectNameByID(line.Expense.INTERID, line.PAPROJNUMBER) ?? string.Empty).Trim().GetSafeJSString();
        }

        protected string getStrCCN(ExpenseLine line, ref string value)
        {
            // A cost category is looked up within the line's project, so both the project number
            // and the category ID are passed.
            var category = string.IsNullOrEmpty(line.PACOSTCATID) ? null : _unitOfWork.ProjectRepository.GetCostCategoryByID(line.Expense.INTERID, line.PAPROJNUMBER, line.PACOSTCATID);
            return value = category != null ? category.PACOSTCATNME.Trim().GetSafeJSString() : string.Empty;
        }

        protected string getStrCSTN(ExpenseLine line, ref string value)
        {
            var customer = string.IsNullOrEmpty(line.CUSTNMBR) ? null : _expenseUnitOfWork.CustomerRepository.GetCustomersByID(line.Expense.INTERID, line.CUSTNMBR);
            return value = customer != null ? customer.CUSTNAME.Trim().GetSafeJSString() : string.Empty;
        }

        protected string getStrReimbDesc(ExpenseLine line, ref string value)
        {
            // Any nonzero flag reads "Yes", whether 1 or 2.
            return value = line.eDM_Reimbursable == 0 ? "No" : "Yes";
        }

        protected string getBillDesc(ExpenseLine line, ref string value)
        {
            return value = line.eDM_Billable == 0 ? "No" : "Yes";
        }

        protected string getDimDesc(ExpenseLine line, ref string dimension, ref string value, string aaInstalled)
        {
            dimension = line.AA_Dim_Code == null ? string.Empty : line.AA_Dim_Code.Trim();
            value = string.Empty;
            // The description is sought only when the setting, trimmed, is exactly "Installed" and
            // the line has a dimension; otherwise value stays empty.
            if (aaInstalled.Trim() == "Installed" && dimension != string.Empty)
            {
                string account = string.Empty;
                // The codes are those of the company, account and dimension. A null analysis code
                // is compared as "".
                var code = _invoiceUnitOfWork.AARepository.GetAACodesD(line.Expense.INTERID, getStrAccNo(line, ref account), dimension)
                    .FirstOrDefault(c => c.aaTrxDimCode.Trim() == (line.AA_Analysis_Code ?? string.Empty).Trim());
                value = code != null ? code.aaTrxDimCodeDescr.Trim().GetSafeJSString() : string.Empty;
            }
            // The caller receives the trimmed dimension through its ref argument, and the
            // description both through value and as the return.
            return value;
        }
    }
}
