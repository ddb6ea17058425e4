using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The screens a user can choose to see first, by number and name.
    /// </summary>
    public class FormOptionsRepository : GenericInvoiceRepository<FormOptions>, IFormOptionsRepository
    {
        public FormOptionsRepository(InvoiceDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<FormOptions> GetFormOptions()
        {
            return context.FormOptions.OrderBy(frm => frm.ID).ToList();
        }

        public FormOptions GetFormOptionsByID(int id)
        {
            return context.FormOptions.Where(frm => frm.ID == id).FirstOrDefault();
        }

        /// <summary>
        /// The options table holds no per-user column, so every user is offered every screen.
        /// </summary>
        public IEnumerable<FormOptions> GetFormOptionsForUser(string userid)
        {
            return GetFormOptions();
        }

        /// <summary>
        /// The name of the screen with that number, or null when there is none.
        /// </summary>
        public string GetFormNameFromID(int id)
        {
            return context.FormOptions.Where(frm => frm.ID == id).Select(frm => frm.NAME).FirstOrDefault();
        }
    }
}
