using System;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The columns each user shows in the requisition lists, with their order and visibility.
    /// </summary>
    public class QueryColumnRepository : GenericRepository<QueryColumn>, IQueryColumnRepository
    {
        public QueryColumnRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// The key is the user and the column name, given as a Tuple of two strings.
        /// </summary>
        public override QueryColumn GetByID(object id)
        {
            var key = (Tuple<string, string>)id;
            return context.QueryColumns.Where(col => col.USERID.Trim() == key.Item1.Trim() && col.ColumnName.Trim() == key.Item2.Trim()).FirstOrDefault();
        }
    }
}
