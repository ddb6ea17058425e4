using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;

namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// The site lists of the server-side site grids: a company's sites and delivery sites and a
    /// customer's delivery sites, through the program's units of work. The chain, user, session and
    /// type a grid sends are not needed to read them. Each list is read once, as the grids count it
    /// before they page it.
    /// </summary>
    public static class clsInt
    {
        public static IEnumerable<eDM_sp_GetCompanySitesResult> GetHSMCompanySites(string chainCode, string cmpyCode, string userID, string sessionID, string type)
        {
            return DependencyResolver.Current.GetService<IUnitOfWork>().CompanyRepository.GetAvailableSites(cmpyCode).ToList();
        }

        public static IEnumerable<eDM_sp_GetDeliverySitesResult> GetHSMDeliverySites(string chainCode, string cmpyCode, string userID, string sessionID, string type)
        {
            return DependencyResolver.Current.GetService<IUnitOfWork>().CompanyRepository.GetAvailableDeliverySites(cmpyCode).ToList();
        }

        public static IEnumerable<eDM_sp_GetCustomerDeliverySitesResult> GetHSMCustomerDeliverySites(string chainCode, string cmpyCode, string cusCode, string userID, string sessionID, string type)
        {
            return DependencyResolver.Current.GetService<ISalesUnitOfWork>().SalesRepository.getdeliverySites(cmpyCode, cusCode).ToList();
        }
    }
}
