/*
 * Declares a repository contract over ProcessingError entities with generic query, lookup, insert,
 * update, delete, save and First members. It adds getErrors, which returns errors for one id and
 * type as pairs instead of entities.
 */
#region SYSTEM

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

#endregion
#region LIB
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Common;
#endregion

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IProcessErrorsRepository
    {
        
        ProcessingError GetByID(Object id);

        /// <summary>
        /// Each tuple pairs an int with a string; the interface does not name the two parts, so
        /// callers must know which is which.
        /// </summary>
        IEnumerable<Tuple<int, string>> getErrors(string id, string type);
        IEnumerable<ProcessingError> Get(Expression<Func<ProcessingError, bool>> filter = null, Func<IQueryable<ProcessingError>, IOrderedQueryable<ProcessingError>> orderBy = null, string includeProperties = "");
        void Insert(ProcessingError entity);
        void Delete(ProcessingError entityToDelete);
        void Delete(Object id);
        void Update(ProcessingError entityToUpdate);
        ProcessingError CreateInstance();
        void Save();
        ProcessingError First(Func<ProcessingError, bool> exp);
    }
}
