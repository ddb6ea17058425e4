/*
 * Declares the repository contract for eDM_AA_GetAAG00401Result rows. It has a lookup of AA codes
 * by a code string and two setup checks: aaSetupExists returns an int and aaEnabled returns a
 * bool. The shared Get, CRUD and Save members complete it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface ICompanyDetailRepositoryV
    {
        IEnumerable<eDM_AA_GetAAG00401Result> getAACodes(string code);

        int aaSetupExists();

        bool aaEnabled();

        IEnumerable<eDM_AA_GetAAG00401Result> Get(
                                Expression<Func<eDM_AA_GetAAG00401Result, bool>> filter = null,
                                Func<IQueryable<eDM_AA_GetAAG00401Result>, IOrderedQueryable<eDM_AA_GetAAG00401Result>> orderBy = null,
                                string includeProperties = "");

        eDM_AA_GetAAG00401Result GetByID(object id);

        void Insert(eDM_AA_GetAAG00401Result entity);

        void Delete(eDM_AA_GetAAG00401Result entityToDelete);
        void Delete(object id);

        void Update(eDM_AA_GetAAG00401Result entityToUpdate);

        eDM_AA_GetAAG00401Result CreateInstance();

        void Save();
    }
}
