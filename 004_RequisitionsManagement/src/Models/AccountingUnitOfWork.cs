/*
 * Unit of work built on MasterUnitOfWork for accounting work, adding a UserRepository. Each read
 * of that property creates a new repository over the master, requisitions and scanned-invoice data
 * contexts and the configuration manager. Repositories therefore share those contexts but no
 * repository state. Both constructors only pass their arguments to the base class.
 */
using RequisitionsManagement.Models.Interfaces.Repositories;
using Unity;
using RequisitionsManagement.Utils;
using Utilities;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models
{
    public class AccountingUnitOfWork : MasterModule.Models.MasterUnitOfWork
    {
        public IUserRepository UserRepository
        {
            get
            {
                // A new instance on every get means two reads of UserRepository give two separate
                // objects.
                return new UserRepository(MasterDataContext, RequisitionsDataContext, ScannedInvoiceDataContext, _configurationManager);
            }
        }

        public AccountingUnitOfWork(RequisitionsManagementDataContext masterDataContext)
            : base(masterDataContext)
        {
        }

        public AccountingUnitOfWork(RequisitionsManagementDataContext masterDataContext, IConfigurationManager configurationManager, ILogger logger)
            : base(masterDataContext, configurationManager, logger)
        {

        }
    }
}
