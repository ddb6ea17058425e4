/*
 * Declares the steps of approving and submitting a document, each keyed by an id string with a
 * series and often a user and approval order. Most members return bool, checkDuplicateApprovers
 * returns an int, UpdateApprovalCheck returns nothing, and updateRejections returns EmailDetail
 * rows. A generic block typed on eDM_Update_ApprovalsCheckResult follows, without First.
 */
using RequisitionsManagement.Models.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IInvoiceApproveSubmitRepository
    {
        void UpdateApprovalCheck(string id, short doctype, short series, string user, short apptype, short checktype);
        /// <summary>
        /// Series is an int here and in updateSmartlists, checkHolidays and
        /// updateSmartlistNotification, but a short elsewhere. A short argument fits both kinds,
        /// while an int needs a cast for the short ones.
        /// </summary>
        int checkDuplicateApprovers(string id, int series, int order);
        bool changeStatusOfSubmitted(string id, short series, string list_id, int order, string user);
        bool addNoteToApproval(string user, int noteidx, string comment);
        
        /// <summary>
        /// Has a different signature from the three-argument updateSmartlists on the GL codes
        /// repository, so the two cannot be called interchangeably.
        /// </summary>
        bool updateSmartlists(string id, int series);
        bool checkHolidays(string user, string id, int series);
        bool updateSmartlistNotification(string id, int series);
        /// <summary>
        /// Is the only non-generic member returning a sequence. Its last four arguments are all
        /// strings, so their order is not checked by the compiler.
        /// </summary>
        IEnumerable<EmailDetail> updateRejections(string id, string user, short series, int order, string vendid, string amt, string rejtype, string interid);
        bool readyToSubmit(string id, short status, string user, int order, short series);
        bool restoreRejection(string id, string user, short series, int order);
        bool checkViewed(string id, short docType, short series, string user);
        bool clearApprovalStatus(string user, short series);

        #region "GenericMethods"

        IEnumerable<eDM_Update_ApprovalsCheckResult> Get(
       Expression<Func<eDM_Update_ApprovalsCheckResult, bool>> filter = null,
       Func<IQueryable<eDM_Update_ApprovalsCheckResult>, IOrderedQueryable<eDM_Update_ApprovalsCheckResult>> orderBy = null,
       string includeProperties = "");
        eDM_Update_ApprovalsCheckResult GetByID(object id);
        void Insert(eDM_Update_ApprovalsCheckResult entity);
        void Delete(eDM_Update_ApprovalsCheckResult entityToDelete);
        void Delete(object id);
        void Update(eDM_Update_ApprovalsCheckResult entityToUpdate);

        eDM_Update_ApprovalsCheckResult CreateInstance();
        void Save();
       
        #endregion
    }
}
