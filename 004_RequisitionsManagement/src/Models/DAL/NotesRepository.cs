using System;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Utils;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Record notes of the company database, found by their note index.
    /// </summary>
    public class NotesRepository : GenericCompanyDetailRepository<Notes>, INotesRepository
    {
        public NotesRepository(CompanyDetailDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public override Notes GetByID(object id)
        {
            var index = Convert.ToDecimal(id);
            return context.Notes.Where(note => note.NOTEINDX == index).FirstOrDefault();
        }

        /// <summary>
        /// The note of the document as comment rows for the page: the document number and user
        /// given, the note's date and its text made safe for a script.
        /// </summary>
        public object GetCommentsByID(int idx, string id, string user)
        {
            return context.Notes.Where(note => note.NOTEINDX == idx).ToList()
                .Select(note => new { CommentID = note.DEX_ROW_ID, DateTimeEntered = note.DATE1.ToString(), eDM_Requisition_ID = id, Note = (note.TXTFIELD).GetSafeJSString(), USERID = user });
        }
    }
}
