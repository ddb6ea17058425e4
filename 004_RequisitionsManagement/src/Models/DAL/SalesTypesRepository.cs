/*
 * Reads sales types from the sales data context: all of them, one by ID, or the subset a user may
 * pick, which depends on the user's PAUser flag read through a separate unit of work.
 */
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace RequisitionsManagement.Models.DAL
{
    public class SalesTypesRepository : GenericReadOnlySalesRepository<SalesType>, ISalesTypesRepository
    {

        public SalesTypesRepository(SalesDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<SalesType> GetSalesTypes()
        {
            return context.SalesTypes.ToList();
        }
        
        public SalesType GetSalesTypeByID(int id)
        {
            // First throws when no sales type has this ID, so callers get an exception rather than
            // null.
            return this.context.SalesTypes.Where(st => st.SalesTypeID == id).First();
        }

        public IEnumerable<SalesType> GetSalesTypesForUser(string userid)
        {
            try
            {
                //WHen not PAUser then choose B2B & B2C for regular users. Else choose all the sales types if the user is a PAUser.
                int paUser = new UnitOfWork(Logger).UserRepository.GetUsers().Where(user => user.USERID == userid).Select(user=> user.PAUser).FirstOrDefault();
                // FirstOrDefault gives 0 when no user matches, so unknown users also get only IDs
                // 1 and 2; only a flag of exactly 1 returns every type.
                if (paUser != 1)
                    return context.SalesTypes.Where(saltype => saltype.SalesTypeID <= 2);
                else
                    return from saltype in context.SalesTypes select saltype;
            }
            catch (System.Exception ex)
            {
                // Lookup failures are logged and null is returned, so callers must handle null;
                // the returned queries are not run here, only when the caller enumerates them.
                Logger.Error("Retuning default", ex);
                return null;
            }
        }
        
    }
}
