/*
 * Groups the company-detail repositories behind one object with a settable connection string.
 * These include company detail variants II to V, POP details, invoice approval and GL codes, and
 * notes. It declares Dispose but no Save and does not extend IDisposable, so a variable typed as
 * this interface cannot go directly in a using statement.
 */
namespace RequisitionsManagement.Models.Interfaces.UnitOfWork
{
    using RequisitionsManagement.Models.Interfaces.Repositories;

    public interface ICompanyDetailUnitOfWork
    {
        string ConnectionString { get; set; }
        
         ICompanyDetailRepository CompanyDetailRepository  { get; }
         IPOPDetailsRepository POPDetailsRepository { get; }
         IInvoiceApproveSubmitRepository InvoiceApproveSubmitRepository { get; }
         INotesRepository NotesRepository { get; }
         ICompanyDetailRepositoryII CompanyDetailRepositoryII { get; }
         IInvoiceApprovalsGLCodesRepository InvoiceApprovalsGLCodesRepository { get; }
         ICompanyDetailRepositoryIII CompanyDetailRepositoryIII { get; }
         ICompanyDetailRepositoryIV CompanyDetailRepositoryIV { get; }
         ICompanyDetailRepositoryV CompanyDetailRepositoryV { get; }



        void Dispose();

    }
}
