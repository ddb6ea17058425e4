/*
 * Reads requisition types through the data context shared with the read-only base class, returning
 * all of them, one by ID, or a set filtered by a user's flag.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

#endregion

namespace RequisitionsManagement.Models.DAL
{
    public class RequisitionTypesRepository : GenericReadOnlyRepository<RequisitionType>, IRequisitionTypesRepository
    {
        public RequisitionTypesRepository(RequisitionsDataModelDataContext context,ILoggingService logger) : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<RequisitionType> GetRequisitionTypes()
        {
            // ToList runs the query at once, so callers get a filled list.
            return context.RequisitionTypes.ToList();
        }

        public RequisitionType GetRequisitionTypeByID(int id)
        {
            var reqType =
                context.RequisitionTypes.Where(rt => rt.RequisitionTypeID == id).First();
            return reqType;
        }

        public IEnumerable<RequisitionType> GetRequisitionTypesForUser(string userid)
        {
            IEnumerable<RequisitionType> RetVal;
            try
            {
                // With no matching user, FirstOrDefault yields the default value, which is not 1,
                // so the filtered branch is taken.
                var dbuser = (from user in context.Users
                    where user.USERID == userid
                    select user.PAUser).FirstOrDefault();
                // Both branches stay unexecuted queries, so errors raised when they are enumerated
                // escape this try.
                RetVal = dbuser != 1
                    ? context.RequisitionTypes.Where(reqtype => reqtype.RequisitionTypeID != 2)
                    : context.RequisitionTypes.Select(reqtype => reqtype);
            }
            catch (Exception ex)
            { 

                Logger.Error("Continuing", ex);
                // Callers must handle a null result after a logged failure.
                RetVal = null; }
            return RetVal;
        }

    }
}
