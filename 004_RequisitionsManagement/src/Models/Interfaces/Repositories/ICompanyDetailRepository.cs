/*
 * Declares the repository contract for eDM_Combined_Approval rows. It has approval-workflow
 * queries keyed by a string id and user, status checks and update members that take document type
 * and series codes, and a generic filtered Get. Insert, Delete and Update are declared alongside
 * it, and Save is a separate member from those three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface ICompanyDetailRepository 
    {
        IEnumerable<eDM_Combined_Approval> GetInvoices();
        IEnumerable<eDM_Combined_Approval> GetMyPendingInvoices(string user, int status);
        eDM_Combined_Approval GetByID(string id, string user);
        eDM_Combined_Approval GetByIDByListOrder(string id, string user, int line);
        IEnumerable<eDM_Combined_Approval> GetMyApproversForInvoices(string id);

        /// <summary>
        /// Each approver comes back as an unnamed int, string and bool tuple, so callers read the
        /// parts as Item1, Item2 and Item3.
        /// </summary>
        IEnumerable<Tuple<int, string, bool>> GetApprovers(string id);

        int ApproversUnapproved(string id);

        bool getOnHold(string id);

        bool firstNonVerticleList(string id, int order);

        void updateApprovalValue(string vchr, int doctype, int series, string user, int apptype, int checktype);

        /// <summary>
        /// setType takes document type and series as strings and returns a short, the type that
        /// updateDetails and updateCostCat take for docType.
        /// </summary>
        short setType(string docType, string series);

        void updateDetails(string id, short docType, short series, string fld, string val);

        IEnumerable<eDMGetCostCatIDbyProject_ItemResult> getCatCat(string project, string costcat, string item);

        string updateCostCat(string rctNo, short docType, int line, string costcat, string approver);

        bool accountsChanged(string id);

        /// <summary>
        /// Every parameter has a default, so Get() with no arguments is a valid call.
        /// </summary>
        IEnumerable<eDM_Combined_Approval> Get(
            Expression<Func<eDM_Combined_Approval, bool>> filter = null,
            Func<IQueryable<eDM_Combined_Approval>, IOrderedQueryable<eDM_Combined_Approval>> orderBy = null,
            string includeProperties = "");

        /// <summary>
        /// This GetByID takes a single object key and no user, so a one-argument call binds here
        /// rather than to the string, string overload.
        /// </summary>
        eDM_Combined_Approval GetByID(object id);

        void Insert(eDM_Combined_Approval entity);

        void Delete(eDM_Combined_Approval entityToDelete);
        void Delete(object id);

        void Update(eDM_Combined_Approval entityToUpdate);
        eDM_Combined_Approval CreateInstance();

        void Save();


        bool AllowMultiCurrency { get; }
    }
}
