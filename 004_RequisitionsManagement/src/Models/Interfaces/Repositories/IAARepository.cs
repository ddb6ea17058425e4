/*
 * Declares the calls that look up analytical accounting codes, build and edit a user's working
 * lines for a document, and then post those lines. Most calls take the company, the document id, a
 * numeric type or series and the user together, so a caller must pass the same values across a
 * sequence of calls on one document.
 */
using System.Collections.Generic;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    /// <summary>
    /// Analytical accounting codes of a document's distributions: the codes a company offers, the
    /// lines kept while they are edited, and posting them to the document.
    /// </summary>
    public interface IAARepository
    {
        /// <summary>
        /// GetAACodes picks codes by an int position and GetAACodesD by a dimension name string.
        /// Both take the company and an account.
        /// </summary>
        IEnumerable<eDM_sp_GetAACodesbyPositionResult> GetAACodes(string intercompanyid, string acct, int pos);
        IEnumerable<eDM_sp_GetAACodesbyDimResult> GetAACodesD(string intercompanyid, string acct, string dim);
        void initializeAACodes(string comp, string id, int dist, int actindx, int ord, string user);
        IEnumerable<eDM_AA_GetTRXLinesResult> getAALines(string comp, string id, int type, string user);
        IEnumerable<eDM_AA_GetTRXLineRowResult> getAALineRow(string comp, string id, int type, string user, int row);
        void AddAALine(string comp, string id, int type, string user, int ord);
        void SaveAALine(string comp, string id, int type, string user, int ord, int line, decimal amt);
        void SaveAALineRow(string comp, string id, int type, string user, int ord, int line, string dim, string code);
        void deleteAALineRow(string comp, string id, int type, string user, int row, int ord);
        /// <summary>
        /// processAATrx and pushToDocumentbyNo take the document id before the company, unlike the
        /// calls above that take the company first. Both are strings, so swapped arguments still
        /// compile. processAATrx returns rows whose ErrorDesc can be null.
        /// </summary>
        IEnumerable<eDM_sp_InsertAATransactionResult> processAATrx(string id, string comp, int type, string user, int ord);
        bool pushToDocumentbyNo(string ID, string comp, string user, int docT);
        void SaveAAforFavs(string comp, int favid, string id, int type, string user, int dist);
        bool IsAARequired(string comp, string id, int series);
        /// <summary>
        /// These calls take a series, where the line-editing calls take a type.
        /// </summary>
        bool validateAAAcount(string comp, string id, int series, int acct, int ord);
        bool DeleteAttachedAA(string comp, string id, int series, int acct, int ord);
    }
}
