/*
 * Declares the email repository contract for StoredEmails rows. SendEmails takes a user, an
 * invoice and a company-detail unit of work and a list of EmailDetail, and returns an
 * EmailPackage. Per-user queries return StoredEmailsReqs, StoredEmailsExps and StoredEmailsSales
 * rows filtered by a send type. Default mail setup and the shared Get, CRUD, Save and First
 * members complete it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System.Web;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IEmailRepository 
    {
        EmailPackage SendEmails(string user, IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork,List<EmailDetail> rejtype);

        IEnumerable<StoredEmailsReqs> getEmailsToSendReqs(string user,string sendType);

        IEnumerable<StoredEmailsExps> getEmailsToSendExps(string user, string sendType);

        IEnumerable<StoredEmailsSales> getEmailsToSendSales(string user, string sendType);
        
        IEnumerable<StoredEmails> Get(
            Expression<Func<StoredEmails, bool>> filter = null,
            Func<IQueryable<StoredEmails>, IOrderedQueryable<StoredEmails>> orderBy = null,
            string includeProperties = "");
        /// <summary>
        /// Same signature as getDefaultMailSetup on IEmailAdminRepository.
        /// </summary>
        IEnumerable<EmailSetup> getDefaultMailSetup(EmailSetupType type);
        StoredEmails GetByID(object id);
        void Insert(StoredEmails entity);
        void Delete(StoredEmails entityToDelete);
        void Delete(object id);
        void Update(StoredEmails entityToUpdate);
        StoredEmails CreateInstance();
        void Save();
        StoredEmails First(Func<StoredEmails, bool> exp);
    }
}
