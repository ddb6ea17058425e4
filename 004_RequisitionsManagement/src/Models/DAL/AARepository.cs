/*
 * Reads and writes AA code assignments for document lines, mostly through stored procedures on the
 * shared data context and partly through LINQ queries over the AAtrxes table. Lines are set up
 * with initializeAACodes, edited with the add, save and delete calls, and then committed per order
 * number by pushToDocumentbyNo, which calls processAATrx. Write calls wrap database failures in
 * ValriTixException. Most reads call ToList, so the query runs before the method returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared;

namespace RequisitionsManagement.Models.DAL
{
    public class AARepository : GenericInvoiceRepository<AAtrx>, IAARepository
    {
        /// <summary>
        /// Passes the context and logger to the base repository, then assigns the context that
        /// every query below uses.
        /// </summary>
        public AARepository(InvoiceDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// Trims the company and account before calling the procedure. The later procedure wrappers
        /// pass their arguments through untrimmed.
        /// </summary>
        public IEnumerable<eDM_sp_GetAACodesbyPositionResult> GetAACodes(string intercompanyid, string acct, int pos)
        {     
            return context.eDM_sp_GetAACodesbyPosition(intercompanyid.Trim(), acct.Trim(), pos).ToList();
        }

        /// <summary>
        /// Runs the same position query as GetAACodes and keeps the first code whose trimmed
        /// aaTrxDimCode equals the trimmed aanumber. It returns null when no code matches.
        /// </summary>
        public eDM_sp_GetAACodesbyPositionResult GetAACodeByID(string intercompanyid, string acct, int pos, string aanumber)
        {
            return context.eDM_sp_GetAACodesbyPosition(intercompanyid.Trim(), acct.Trim(), pos).Where(aas => aas.aaTrxDimCode.Trim() == aanumber.Trim()).FirstOrDefault();
        }

        public IEnumerable<eDM_sp_GetAACodesbyDimResult> GetAACodesD(string intercompanyid, string acct, string dim)
        {
            return context.eDM_sp_GetAACodesbyDim(intercompanyid.Trim(), acct.Trim(), dim.Trim()).ToList();
        }

        public void initializeAACodes(string comp,string id,int dist, int actindx, int ord,string user)
        {
            try
            {
                // Any database failure is wrapped in ValriTixException, and the original exception
                // is kept as the inner exception.
                context.eDM_AA_GetTRXLines_Init(comp, id, dist, actindx, ord, user);
            }
            catch (Exception ex)
            {
                throw new ValriTixException("error", ex);
            }        
        }

        public IEnumerable<eDM_AA_GetTRXLinesResult> getAALines(string comp, string id, int type, string user)
        {
            return context.eDM_AA_GetTRXLines(comp, id, type, user).ToList();
        }

        public IEnumerable<eDM_AA_GetTRXLineRowResult> getAALineRow(string comp, string id, int type, string user, int row)
        {
            return context.eDM_AA_GetTRXLineRow(comp, id, type, user, row).ToList();
        }

        /// <summary>
        /// Like initializeAACodes, this and the other void write methods rethrow any failure as
        /// ValriTixException with the cause attached.
        /// </summary>
        public void AddAALine(string comp, string id, int type, string user, int ord)
        {
            try
            {
                context.eDM_AA_AddTRXLine(comp, id, type, user, ord);
            }
            catch (Exception ex)
            {
                throw new ValriTixException("error", ex);
            }            
        }

        public void SaveAALine(string comp, string id, int type, string user, int ord, int line, decimal amt)
        {
            try
            {
                context.eDM_AA_SaveTRXLine(comp, id, type, user, ord, line, amt);
            }
            catch (Exception ex)
            {
                throw new ValriTixException("error", ex);
            }     
        }

        public void SaveAALineRow(string comp, string id, int type, string user, int ord, int line, string dim, string code)
        {
            try
            {
                context.eDM_AA_SaveTRXLineRow(comp, id, type, user, ord, line, dim, code);
            }
            catch (Exception ex)
            {
                throw new ValriTixException("error", ex);
            }
        }

        public void deleteAALineRow(string comp, string id, int type, string user, int row, int ord)
        {
            try
            {
                context.eDM_AA_DeleteTRXLine(comp, id, type, user, row, ord);
            }
            catch (Exception ex)
            {
                throw new ValriTixException("error", ex);
            }
            
        }

        public IEnumerable<eDM_sp_InsertAATransactionResult> processAATrx(string id, string comp, int type, string user, int ord)
        {
            return context.eDM_sp_InsertAATransaction(id, comp, type, user, ord).ToList();         
        }

        /// <summary>
        /// Loads this user's stored lines for the document and runs processAATrx once for each run
        /// of consecutive lines that share an ORD. Because ordx starts at 0, a leading run with ORD
        /// 0 is not processed. Returns false if any run reports errors or throws. Later runs are
        /// still processed after a failure.
        /// </summary>
        public bool pushToDocumentbyNo(string ID, string comp, string user, int docT)
        {
            bool success = true;
            int ordx = 0;
            string errdesc = string.Empty;

            var aalines = context.AAtrxes.Where(aas => aas.ID.Trim() == ID.Trim() && aas.DOCTYPE == docT && aas.USERID.Trim() == user.Trim() && aas.INTERID.Trim() == comp.Trim()).ToList();        

            foreach (var item  in aalines)
            {
                if (ordx != item.ORD)
                {
                    try
                    {
                        string errors = string.Empty;
                        // The Select is an identity projection, and ToList materializes the
                        // procedure results so they can be counted and scanned.
                        var sre = processAATrx(ID, comp, (int)docT, user, item.ORD).Select(apps => apps).ToList();
                        var err = sre.FirstOrDefault();

                        // Only the first result's ErrorDesc decides failure. Once it does, every
                        // non-blank description is appended. For example, results "Bad dim " and
                        // null build "Problem updating AA Codes: Bad dim. ".
                        if (sre.Count() != 0 && err.ErrorDesc != "")
                        {

                            errdesc = "Problem updating AA Codes: ";
                            foreach (var errl in sre)
                            {
                                errdesc += errl != null && errl.ErrorDesc != null && errl.ErrorDesc.Trim() != string.Empty ? errl.ErrorDesc.Trim() + ". " : string.Empty;
                            }
                            success = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are caught here, so one failing order does not stop the loop.
                        errdesc += ex.Message;
                        success = false;
                    }
                
                }
 
                ordx = item.ORD;
            }

            return success;         
        }

        public void SaveAAforFavs(string comp, int favid, string id, int type, string user, int dist)
        {
            
            
            try
            {
                context.eDM_AA_AddTRXLinetoFav(comp, favid, id, type, user, dist);
            }
            catch (Exception ex)
            {
                throw new ValriTixException("error", ex);
            }
        }

        public bool IsAARequired(string comp, string id, int series)
        {
            bool req = false;

            var required = context.eDM_AA_IsRequired(comp, id, series).FirstOrDefault();

            // Returns true only when the procedure returns a first row and its AARequired is 1. An
            // empty result gives false.
            req = required != null && required.AARequired == 1 ? true : false;

            return req;
        }

        /// <summary>
        /// Returns true only when the order has AA lines but none for the given account index. For
        /// example, if order 3 has lines only for account 100, acct 200 gives true, acct 100 gives
        /// false, and an order with no lines gives false.
        /// </summary>
        public bool validateAAAcount(string comp, string id, int series, int acct, int ord)
        {
            bool validate = false;
            var lines = context.AAtrxes.Where(aas => aas.ID.Trim() == id.Trim() && aas.DOCTYPE == series && aas.INTERID.Trim() == comp.Trim() && aas.ACTINDX == acct && aas.ORD == ord).ToList();

            if (lines.Count() == 0)
            {
                var total = context.AAtrxes.Where(aas => aas.ID.Trim() == id.Trim() && aas.DOCTYPE == series && aas.INTERID.Trim() == comp.Trim() && aas.ORD == ord).ToList();

                if (total.Count() > 0) { validate = true; }
            }


            return validate;
        }

        public bool DeleteAttachedAA(string comp, string id, int series, int acct, int ord)
        {
            bool success = false;
            int ordx = 0;
            // Every line here has ORD equal to ord, so the ordx check lets only the first line
            // through, and none when ord is 0.
            var lines = context.AAtrxes.Where(aas => aas.ID.Trim() == id.Trim() && aas.DOCTYPE == series && aas.INTERID.Trim() == comp.Trim() && aas.ORD == ord).ToList();

            foreach (var row in lines)
            {
                if (ordx != row.ORD)
                {
                    // Deletes using the first line's aaSubLedgerAssignID and an empty user. A
                    // failure surfaces as ValriTixException, and the method then returns true
                    // after a delete is issued.
                    deleteAALineRow(comp, id, series, "", row.aaSubLedgerAssignID, ord);
                    success = true;
                }

                ordx = row.ORD;
            }
            return success;
        }
    }
}
