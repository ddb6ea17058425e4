/*
 * Declares the contract for setup data. It covers the RequisitionsSetup record itself, receivings
 * setup per company, the receipt-all user list, companies with budgets and their budgets,
 * consolidated e-mail users, and InsertPostEmail. Generic query, lookup, insert, update, delete,
 * save and First members cover RequisitionsSetup.
 */
#region SYSTEM

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

#endregion
#region LIB
#endregion

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IRequisitionSetupRepository
    {


        RequisitionsSetup GetByID(Object id);
        /// <summary>
        /// Parameterless overload that returns a single RequisitionsSetup, unlike the filtered Get,
        /// which returns a sequence.
        /// </summary>
        RequisitionsSetup Get();

        eDM_sp_GetReceivingsSetupResult GetReceivingsSetup(string company);

        IEnumerable<RequisitionsSetupReceiptAllUser> GetReceiptAllUsers();

        IEnumerable<eDM_sp_GetCompaniesWithBudgetsResult> GetCompaniesWithBudgets();

        IEnumerable<eDM_sp_GetCompanyBudgetsResult> GetCompanyBudgets(string intercompanyid);

        void Update(RequisitionsSetup entity);

        void Insert(RequisitionsSetup entity);

        void DeleteReceiptSelectedUser(RequisitionsSetupReceiptAllUser user);

        /// <summary>
        /// Takes no argument, unlike DeleteReceiptSelectedUser, which takes one
        /// RequisitionsSetupReceiptAllUser.
        /// </summary>
        void DeleteAllReceiptSelectedUser();


        void DeleteCompanyCheckBudget(RequisitionsSetupBudget budgetrelationship);
        /// <summary>
        /// Overload that takes only interid rather than a RequisitionsSetupBudget entity.
        /// </summary>
        void DeleteCompanyCheckBudget(string interid);

        /// <summary>
        /// Returns a concrete List of strings for one company rather than a lazy sequence.
        /// </summary>
        List<String> GetConsolidatedEmailsUsers(string company);

        /// <summary>
        /// Reports success as a Boolean and any error text through the errMessage ref string, the
        /// same pattern as CreateRequisition in the marketplace repository.
        /// </summary>
        Boolean InsertPostEmail(string company, string userID, string eDMUser, string eMail, string eMailmsg1, string eMailmsg2, ref string errMessage);

        IEnumerable<RequisitionsSetup> Get(Expression<Func<RequisitionsSetup, bool>> filter = null, Func<IQueryable<RequisitionsSetup>, IOrderedQueryable<RequisitionsSetup>> orderBy = null, string includeProperties = "");
        void Delete(RequisitionsSetup entityToDelete);
        void Delete(Object id);
        RequisitionsSetup CreateInstance();
        void Save();
        RequisitionsSetup First(Func<RequisitionsSetup, bool> exp);
    }
}
