/*
 * Declares a narrow email admin contract: EmailSetup rows for one EmailSetupType, and Save.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IEmailAdminRepository 
    {
        IEnumerable<EmailSetup> getDefaultMailSetup(EmailSetupType type);
        void Save();
    }
}
